/*
 * Builds strings holding HTML script tags for a page to write out: an alert, a caller-supplied
 * script body, or a window.open call with an optional query string.
 */
namespace Renrafen.CommonUtil
{
    using System.Text;
    using System.Web;

    public class ScriptOperate
    {
        public static string AlertScript(string strValue)
        {
            StringBuilder builder = new StringBuilder(200);
            builder.Append("<script language=\"JavaScript\" type=\"text/javascript\">");
            builder.Append("alert('");
            // Encoding escapes quotes and similar characters so the message cannot end the
            // single-quoted JavaScript literal early.
            builder.Append(HttpUtility.JavaScriptStringEncode(strValue));
            builder.Append("');");
            builder.Append("</script>");
            return builder.ToString();
        }

        public static string BuildScript(string strValue)
        {
            StringBuilder builder = new StringBuilder(200);
            builder.Append("<script language=\"JavaScript\" type=\"text/javascript\">");
            // Unlike the other builders, this one inserts the text unencoded, so it must already
            // be valid script.
            builder.Append(strValue);
            builder.Append("</script>");
            return builder.ToString();
        }

        public static string OpenWindow(string strUrl, string[] strValue)
        {
            StringBuilder builder = new StringBuilder(200);
            builder.Append("<script language=\"JavaScript\" type=\"text/javascript\">");
            builder.Append("window.open('");
            builder.Append(HttpUtility.JavaScriptStringEncode(strUrl));

            // Each element should be a ready key=value pair. A null or empty array adds no '?'.
            // For "a.aspx" and {"id=1","n=2"} the output is window.open('a.aspx?id=1&n=2').
            if ((strValue != null) && (strValue.Length > 0))
            {
                builder.Append("?");
                for (int i = 0; i < strValue.Length; i++)
                {
                    builder.Append(HttpUtility.JavaScriptStringEncode(strValue[i]));
                    // The separator goes only between elements, so none follows the last one.
                    if (i < (strValue.Length - 1))
                    {
                        builder.Append("&");
                    }
                }
            }

            builder.Append("');");
            builder.Append("</script>");
            return builder.ToString();
        }
    }
}
