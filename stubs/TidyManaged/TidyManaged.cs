// Stand-in for TidyManaged (HTML Tidy for .NET), with only what NetShopCommon's ObdeVioCommonHelper calls:
// Document.FromStream, OutputBodyOnly, NewLine, Input/OutputCharacterEncoding, CleanAndRepair, Save.
// The clean-up is handed to HtmlAgilityPack: it closes unclosed and misnested tags; Save returns the body's
// content when OutputBodyOnly is Yes, else the whole document.
using System;
using System.IO;
using System.Text;
using HtmlAgilityPack;

namespace TidyManaged
{
    public enum AutoBool
    {
        No,
        Yes
    }

    public enum NewlineType
    {
        Unix
    }

    public enum EncodingType
    {
        Utf8
    }

    public class Document : IDisposable
    {
        private readonly Stream stream;
        private HtmlDocument html;

        private Document(Stream stream)
        {
            this.stream = stream;
            OutputBodyOnly = AutoBool.No;
            NewLine = NewlineType.Unix;
            InputCharacterEncoding = EncodingType.Utf8;
            OutputCharacterEncoding = EncodingType.Utf8;
        }

        public static Document FromStream(Stream stream)
        {
            return new Document(stream);
        }

        public AutoBool OutputBodyOnly { get; set; }

        public NewlineType NewLine { get; set; }

        public EncodingType InputCharacterEncoding { get; set; }

        public EncodingType OutputCharacterEncoding { get; set; }

        public void CleanAndRepair()
        {
            string text;
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8, true, 4096, true))
            {
                text = reader.ReadToEnd();
            }
            html = new HtmlDocument();
            html.OptionFixNestedTags = true;
            html.OptionAutoCloseOnEnd = true;
            html.OptionWriteEmptyNodes = true;
            html.LoadHtml(text);
        }

        public string Save()
        {
            if (html == null)
            {
                CleanAndRepair();
            }
            HtmlNode body = html.DocumentNode.SelectSingleNode("//body");
            string result = OutputBodyOnly == AutoBool.Yes && body != null ? body.InnerHtml : html.DocumentNode.OuterHtml;
            // NewlineType.Unix：换行一律为 \n
            return result.Replace("\r\n", "\n").Replace("\r", "\n");
        }

        public void Dispose()
        {
        }
    }
}
