/*
 * Converts an inter-process command between its object form (an enum value plus a string-to-string
 * parameter map) and the text stored in sys_cmd. ToCommondText and Parse are inverses.
 * ToCommondText escapes the five characters the syntax uses so that Parse can split on commas and
 * colons, and Parse undoes that escaping. Text that Parse cannot map to a ProcessSycnCmdEnum name
 * gives null rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace NetShopEngine
{
    /// <summary>
    /// 进程间命令：命令枚举及参数。文本形式为“名称”或“名称(KEY:值,KEY:值)”（表 sys_cmd 的 commandText）
    /// </summary>
    public class ProcessSycnCmd
    {
        /// <summary>
        /// Never null, because the setter swaps null for an empty map, so ToCommondText can read
        /// Count directly.
        /// </summary>
        private Dictionary<string, string> cmdParms = new Dictionary<string, string>();

        /// <summary>
        /// 命令在 sys_cmd 中的编号（接收时填写）
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 命令
        /// </summary>
        public ProcessSycnCmdEnum CmdEnum { get; set; }

        /// <summary>
        /// 命令参数
        /// </summary>
        public Dictionary<string, string> CmdParms
        {
            get { return this.cmdParms; }
            set { this.cmdParms = value ?? new Dictionary<string, string>(); }
        }

        /// <summary>
        /// 命令文本：没有参数时即命令名称，否则为“名称(KEY:值,...)”；
        /// 参数中的 % ( ) , : 以 %XX 写出
        /// </summary>
        public string ToCommondText()
        {
            if (this.cmdParms.Count == 0)
            {
                return this.CmdEnum.ToString();
            }
            StringBuilder sb = new StringBuilder(this.CmdEnum.ToString());
            sb.Append('(');
            bool first = true;
            foreach (KeyValuePair<string, string> parm in this.cmdParms)
            {
                if (!first)
                {
                    sb.Append(',');
                }
                first = false;
                // Both key and value are escaped. A null value is written as empty text and comes
                // back from Parse as an empty string, not null. For example, key A with value
                // "x,y" gives "A:x%2Cy".
                sb.Append(Escape(parm.Key)).Append(':').Append(Escape(parm.Value));
            }
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// 由命令文本还原命令，文本不是命令时返回 null
        /// </summary>
        public static ProcessSycnCmd Parse(string commandText)
        {
            if (string.IsNullOrEmpty(commandText))
            {
                return null;
            }
            string text = commandText.Trim();
            string name = text;
            string parms = null;
            // Parameters lie between the first '(' and the last ')', and anything after that ')'
            // is ignored.
            int start = text.IndexOf('(');
            if (start >= 0)
            {
                int end = text.LastIndexOf(')');
                // A '(' with no ')' after it makes the text invalid.
                if (end < start)
                {
                    return null;
                }
                name = text.Substring(0, start).Trim();
                parms = text.Substring(start + 1, end - start - 1);
            }
            ProcessSycnCmd cmd = new ProcessSycnCmd();
            try
            {
                // Enum.Parse here is case-sensitive and throws ArgumentException for an empty or
                // unknown name, for instance when the text starts with '('. That case returns
                // null.
                cmd.CmdEnum = (ProcessSycnCmdEnum)Enum.Parse(typeof(ProcessSycnCmdEnum), name);
            }
            catch (ArgumentException)
            {
                return null;
            }
            if (!string.IsNullOrEmpty(parms))
            {
                foreach (string pair in parms.Split(','))
                {
                    int colon = pair.IndexOf(':');
                    // A pair with no colon becomes a key with an empty value. Keys are trimmed but
                    // values are not, and a repeated key keeps its last value.
                    string key = colon < 0 ? pair : pair.Substring(0, colon);
                    string value = colon < 0 ? string.Empty : pair.Substring(colon + 1);
                    cmd.CmdParms[Unescape(key.Trim())] = Unescape(value);
                }
            }
            return cmd;
        }

        private static string Escape(string value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '%' || c == '(' || c == ')' || c == ',' || c == ':')
                {
                    // Every escaped character is ASCII, so two hex digits are enough: ',' becomes
                    // %2C, ':' becomes %3A and '%' becomes %25.
                    sb.Append('%').Append(((int)c).ToString("X2"));
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        private static string Unescape(string value)
        {
            if (value.IndexOf('%') < 0)
            {
                return value;
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                int code;
                // Decodes only a '%' followed by two more characters that parse as hex. For
                // example, "x%2Cy" gives "x,y", while "50%" and "%zz" are copied unchanged.
                if (value[i] == '%' && i + 2 < value.Length
                    && int.TryParse(value.Substring(i + 1, 2), System.Globalization.NumberStyles.HexNumber, null, out code))
                {
                    sb.Append((char)code);
                    i += 2;
                }
                else
                {
                    sb.Append(value[i]);
                }
            }
            return sb.ToString();
        }
    }
}
