/*
 * Exercises two platform SDKs outside the app: the Paipai parser RalsaVelXmlParser on handwritten
 * replies, and the QQ side, where a request builds its parameters, WebUtils.DoPost sends them to a
 * local HttpListener and ObdeVioXmlParser reads the reply. The two parsers handle faulty input
 * differently. The Paipai parser turns a missing errorCode or a body that is not XML into an error
 * result. The QQ parser treats a missing errorCode as success and throws ObdeVioException on a
 * body that is not XML. Each test builds its own parsers, and the upload test builds its own
 * listener.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Open.Ralsavel.Parser;
using Open.Ralsavel.Response;
using SelneNo;
using SelneNo.Parser;
using SelneNo.Request;
using SelneNo.Response;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// The platform SDK parts: Paipai (OpenRalsavel) replies read by its XML parser, QQ (SelneNo) requests sent by WebUtils and read back.
    /// </summary>
    public class SdkTests
    {
        [Fact]
        public void Ralsavel_FaultyReplies()
        {
            RalsaVelXmlParser<SellerSearchDealListResponse> parser = new RalsaVelXmlParser<SellerSearchDealListResponse>();

            // a bare '&' is replaced on the second attempt; "&amp;" stays
            SellerSearchDealListResponse amp = parser.Parse("<r><errorCode>0</errorCode><dealList><dealInfo><buyerRemark>A&B &amp; C</buyerRemark></dealInfo></dealList></r>");
            // The bare '&' in "A&B" keeps the first XML read from succeeding; the expected "A*B &
            // C" shows that character turned into '*', while the escaped "&amp;" is read as a
            // plain '&'.
            Assert.Equal("A*B & C", amp.DealList[0].BuyerRemark);

            // an error reply
            SellerSearchDealListResponse err = parser.Parse("<r><errorCode>2005</errorCode><errorMessage>token expired</errorMessage></r>");
            Assert.True(err.IsError);
            // ErrMsg carries the errorMessage text of the reply unchanged.
            Assert.Equal("token expired", err.ErrMsg);

            // a reply that is no XML at all becomes an error result, not an exception
            SellerSearchDealListResponse broken = parser.Parse("<html><body>502 Bad Gateway");
            // A body the parser cannot read as XML gets ErrCode "00" rather than a platform code.
            Assert.Equal("00", broken.ErrCode);
            Assert.True(broken.IsError);

            // no errorCode element counts as an error too
            Assert.True(parser.Parse("<r><countTotal>0</countTotal></r>").IsError);
            // Input with no tags at all yields null rather than an error result, so a caller has
            // to check for null as well as IsError.
            Assert.Null(parser.Parse("no tags"));
        }

        [Fact]
        public void QQ_PictureUpload_PostsMultipartAndReadsReply()
        {
            int port;
            // Binding to port 0 lets the system pick a free port; the probe is stopped at once so
            // that the HttpListener can take the same port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = "http://localhost:" + port + "/item/addSKUPic.xhtml";

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            try
            {
                string received = null, contentType = null;
                // The server task handles exactly one request: it keeps the content type and the
                // whole body, then answers with an errorCode 0 reply for the parser.
                Task server = Task.Run(() =>
                {
                    HttpListenerContext ctx = listener.GetContext();
                    contentType = ctx.Request.ContentType;
                    using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    {
                        received = reader.ReadToEnd();
                    }
                    byte[] reply = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?><addSKUPicResponse><errorCode>0</errorCode></addSKUPicResponse>");
                    ctx.Response.ContentType = "text/xml;charset=utf-8";
                    ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                    ctx.Response.Close();
                });

                AddSKUPicRequest request = new AddSKUPicRequest();
                request.CooperatorId = 855001;
                request.SkuId = 42;
                request.Option = 0;
                request.Index = 1;
                // Url is left unset, so the multipart body is expected to carry no url part.
                request.Pic = new FileItem("a.jpg", new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3 });

                // DoPost returns only once the reply is written, and the server task writes it
                // only after reading the whole request, so received is filled by the time the
                // assertions run.
                string body = new WebUtils().DoPost(url, request.GetParameters(), request.GetFileParameters(), request.GetListParameters());
                // The wait caps the test at ten seconds should the server task hang; its result is
                // not checked.
                server.Wait(10000);
                AddSKUPicResponse rsp = new ObdeVioXmlParser<AddSKUPicResponse>().Parse(body);

                Assert.False(rsp.IsError);
                Assert.StartsWith("multipart/form-data", contentType);
                // The assertions pin the exact part layout: CRLF line ends, no space after
                // "Content-Type:" and no space before filename.
                Assert.Contains("name=\"skuId\"\r\nContent-Type:text/plain\r\n\r\n42", received);
                Assert.Contains("name=\"pic\";filename=\"a.jpg\"\r\nContent-Type:image/jpeg", received);
                Assert.DoesNotContain("name=\"url\"", received);
            }
            finally
            {
                // Closing in finally frees the port even when an assertion fails.
                listener.Close();
            }
        }

        [Fact]
        public void QQ_BaseInfoReply_AndFaults()
        {
            GetCooperatorBaseInfoResponse rsp = new ObdeVioXmlParser<GetCooperatorBaseInfoResponse>().Parse(
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?><getCooperatorBaseInfoResponse><baseInfo><uid>855001</uid>"
                + "<subAccountList><subAccount><subId>11</subId></subAccount><subAccount><subId>12</subId></subAccount></subAccountList>"
                + "</baseInfo></getCooperatorBaseInfoResponse>");

            // QQ replies without an errorCode are no error (unlike Paipai's)
            Assert.False(rsp.IsError);
            Assert.Equal(855001, rsp.baseInfo.Uid);
            Assert.Equal(new[] { "11", "12" }, rsp.baseInfo.SubAccountList.ConvertAll(a => a.SubId).ToArray());

            // A non-zero errorCode element still makes a QQ reply an error.
            Assert.True(new ObdeVioXmlParser<GetCooperatorBaseInfoResponse>().Parse("<r><errorCode>1427</errorCode></r>").IsError);
            // Here the caller, not the result object, has to deal with a body that is not XML.
            Assert.Throws<ObdeVioException>(() => new ObdeVioXmlParser<GetCooperatorBaseInfoResponse>().Parse("Service Unavailable"));
        }

        [Fact]
        public void QQ_Requests_PostToTheAddressOfTheirName()
        {
            // OpenApiOauth posts to the path of GetApiName: <business>/<request name>.xhtml, as the sister requests do.
            Assert.Equal("/afterservice/addService.xhtml", new Uri(new AddServiceRequest().GetApiName()).AbsolutePath);
            Assert.Equal("/promotion/queryCollocationStoreList.xhtml", new Uri(new QueryCollocationStoreListRequest().GetApiName()).AbsolutePath);
            Assert.Equal("/deal/signCheckResultV2.xhtml", new Uri(new SignCheckResultV2Request().GetApiName()).AbsolutePath);
            Assert.Equal("/deal/signRecvStateV2.xhtml", new Uri(new SignRecvStateV2Request().GetApiName()).AbsolutePath);
        }
    }
}
