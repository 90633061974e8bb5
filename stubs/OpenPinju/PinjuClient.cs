// Stand-in of Pinju's client library (Open.Pinju): the API client and the sign-in dialog. The client never
// calls the platform's address it is given: each request is answered in this process by the platform
// stand-in (PinjuServer.cs) for the shop the session token was issued to. The sign-in dialog issues the token
// for the shop account it is opened for and closes at once (no password: a plain stand-in of the sign-in).
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Open.Pinju.Request;
using Open.Pinju.Response;

namespace Open.Pinju
{
    public class PinjuClient
    {
        /// <param name="serverUrl">the platform's API address (not called)</param>
        public PinjuClient(string serverUrl, string appKey, string appSecret)
        {
        }

        public T Execute<T>(IPinjuRequest<T> request, string sessionToken) where T : PinjuResponse, new()
        {
            T response = new PinjuServer(sessionToken).Handle(request);
            StringWriter body = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(body, response);
            response.Body = body.ToString();
            return response;
        }
    }

    public class TokenGetter : Form
    {
        private readonly string account;

        public TokenGetter(string appKey, string appSecret, string authUrl, string account)
        {
            this.account = account;
            Text = account;
        }

        /// <summary>The session token of the shop account (set when the dialog ends with OK).</summary>
        public string Token { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Token = PinjuServer.IssueToken(account);
            DialogResult = DialogResult.OK;
        }
    }
}
