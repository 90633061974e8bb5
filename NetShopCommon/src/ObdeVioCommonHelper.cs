/*
 * Cleans an HTML fragment with TidyManaged, then appends an explicit closing tag after certain
 * void elements such as img and input. RepairHtml passes the text to Tidy as UTF-8 and keeps only
 * the body output. It then runs a regex whose MatchEvaluator picks, for each matched tag, which
 * closing tag to append. Empty input, or an empty Tidy result, returns the original text
 * unchanged.
 */
using System;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Data.SqlServerCe;
using TidyManaged;
namespace NetShop.Common
{
    public class ObdeVioCommonHelper
    {
        public string RepairHtml(string detail)
        {
            if (string.IsNullOrEmpty(detail))
            {
                return detail;
            }
            string strContent = string.Empty;
            MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(detail));
            using (Document doc = Document.FromStream(stream))
            {
                doc.OutputBodyOnly = AutoBool.Yes;
                doc.NewLine = NewlineType.Unix;
                doc.InputCharacterEncoding = EncodingType.Utf8;
                doc.OutputCharacterEncoding = EncodingType.Utf8;
                doc.CleanAndRepair();
                strContent = doc.Save();
                // Matches an opening tag of one of six element names together with its attributes.
                // Because of IgnoreCase, "<IMG src=x>" also matches.
                Regex regexObj = new Regex("<(area|base|br|hr|img|input)([^>]*)>", RegexOptions.IgnoreCase);
                strContent = regexObj.Replace(strContent, new MatchEvaluator(MatchEvaluator));
            }
            stream.Close();
            stream.Dispose();
            if (string.IsNullOrEmpty(strContent))
            {
                return detail;
            }
            return strContent;
        }
        private string MatchEvaluator(Match match)
        {
            if (match == null)
            {
                return string.Empty;
            }
            string strText = match.ToString();
            string strRep = string.Empty;
            // Index 1 is just after '<', so each test checks the tag name itself, and the first
            // name found there picks the closing tag. For example, "<img src=x>" returns "<img
            // src=x></img>".
            if (strText.IndexOf("area", StringComparison.OrdinalIgnoreCase) == 1)
            {
                strRep = "</area>";
            }
            else if (strText.IndexOf("base", StringComparison.OrdinalIgnoreCase) == 1)
            {
                strRep = "</base>";
            }
            else if (strText.IndexOf("br", StringComparison.OrdinalIgnoreCase) == 1)
            {
            }
            else if (strText.IndexOf("hr", StringComparison.OrdinalIgnoreCase) == 1)
            {
                strRep = "</hr>";
            }
            else if (strText.IndexOf("img", StringComparison.OrdinalIgnoreCase) == 1)
            {
                strRep = "</img>";
            }
            else if (strText.IndexOf("input", StringComparison.OrdinalIgnoreCase) == 1)
            {
                strRep = "</input>";
            }
            // The br case sets no strRep, so "<br>" comes back exactly as matched, with nothing
            // appended.
            return strText + strRep;
        }
    }
}
