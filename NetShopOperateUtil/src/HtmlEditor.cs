/*
 * Edits a product description as HTML on two tabs. The source tab's TextBox is the only store, and
 * BodyHtml reads and writes it directly. The design tab is a read-only RichTextBox showing plain
 * text derived from that source: breaks are added after block-ending tags, then all tags are
 * stripped and entities decoded. It is refreshed whenever BodyHtml is set or the design tab is
 * selected. FontSize and FontName only change how that preview text is rendered.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// HTML 的字号（font size="1" 到 "7"）
    /// </summary>
    public enum FontSize
    {
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4,
        Five = 5,
        Six = 6,
        Seven = 7
    }

    /// <summary>
    /// 商品描述的 HTML 编辑器：“设计”页显示描述的文字，“源代码”页编辑 HTML 源码（插入链接经 LinkDialog）。
    /// BodyHtml 读写的是 body 里的 HTML：赋给它一整页时只留 body 的内容。
    /// </summary>
    public class HtmlEditor : UserControl
    {
        /// <summary>
        /// The greedy, single-line capture runs from the first body tag to the last closing body
        /// tag, newlines included.
        /// </summary>
        private static readonly Regex bodyRegex = new Regex(@"<body[^>]*>(.*)</body>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex tagRegex = new Regex(@"<[^>]*>", RegexOptions.Singleline);
        /// <summary>
        /// Matches br tags and closing p, div, li and tr tags, so BodyText can keep line breaks
        /// where the HTML had them.
        /// </summary>
        private static readonly Regex breakRegex = new Regex(@"<(br|/p|/div|/li|/tr)[^>]*>", RegexOptions.IgnoreCase);

        private TabControl tabEditor;
        private TabPage tabDesign;
        private TabPage tabSource;
        private RichTextBox rtxtDesign;
        private TextBox txtSource;
        private ToolStrip tsSource;
        private ToolStripButton tsbLink;

        private FontSize fontSize = FontSize.Three;
        private string fontName;

        public HtmlEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// body 中的 HTML
        /// </summary>
        public string BodyHtml
        {
            get { return txtSource.Text; }
            set
            {
                string html = value ?? string.Empty;
                Match match = bodyRegex.Match(html);
                if (match.Success)
                {
                    // With no body element the whole value is kept as is.
                    html = match.Groups[1].Value;
                }
                txtSource.Text = html;
                RefreshDesign();
            }
        }

        /// <summary>
        /// body 中的文字（去掉标签）；赋值时作为纯文字写入
        /// </summary>
        public string BodyText
        {
            get
            {
                // The CRLF is appended after each matched tag before tags are removed; for
                // example, a<br>b becomes a<br>\r\nb and then a\r\nb.
                string text = breakRegex.Replace(txtSource.Text, "$0\r\n");
                return HttpUtility.HtmlDecode(tagRegex.Replace(text, string.Empty));
            }
            // Encoding means plain text such as a<b is stored as a&lt;b and is not read as markup;
            // BodyText decodes it back.
            set { BodyHtml = HttpUtility.HtmlEncode(value ?? string.Empty); }
        }

        public Color EditorBackColor
        {
            get { return rtxtDesign.BackColor; }
            set
            {
                rtxtDesign.BackColor = value;
                txtSource.BackColor = value;
            }
        }

        public Color EditorForeColor
        {
            get { return rtxtDesign.ForeColor; }
            set
            {
                rtxtDesign.ForeColor = value;
                txtSource.ForeColor = value;
            }
        }

        /// <summary>
        /// 设计页文字的字号
        /// </summary>
        public FontSize FontSize
        {
            get { return fontSize; }
            set
            {
                fontSize = value;
                ApplyFont();
            }
        }

        /// <summary>
        /// 设计页文字的字体，空为控件的字体
        /// </summary>
        public string FontName
        {
            get { return fontName; }
            set
            {
                fontName = value;
                ApplyFont();
            }
        }

        /// <summary>
        /// 图片空间的地址
        /// </summary>
        public string PhotoSpaceUrl { get; set; }

        /// <summary>
        /// 当前登录的序列号
        /// </summary>
        public string LogSequence { get; set; }

        public int ShopId { get; set; }

        /// <summary>
        /// 切换到源代码页
        /// </summary>
        public void SelectPageOfSourceCode()
        {
            tabEditor.SelectedTab = tabSource;
        }

        private void ApplyFont()
        {
            // HTML 字号 1-7 对应的磅值
            float[] points = { 7.5f, 10f, 12f, 13.5f, 18f, 24f, 36f };
            // Clamping guards against casts outside 1..7: Three gives index 2, so 12pt, and an
            // out-of-range 9 falls to index 6, so 36pt.
            int index = Math.Min(Math.Max((int)fontSize, 1), 7) - 1;
            string family = string.IsNullOrEmpty(fontName) ? Font.FontFamily.Name : fontName;
            rtxtDesign.Font = new Font(family, points[index]);
        }

        private void RefreshDesign()
        {
            rtxtDesign.Text = BodyText;
        }

        private void tabEditor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabEditor.SelectedTab == tabDesign)
            {
                // Edits made on the source tab reach the design tab only through this refresh.
                RefreshDesign();
            }
        }

        private void tsbLink_Click(object sender, EventArgs e)
        {
            using (LinkDialog dialog = new LinkDialog(null))
            {
                dialog.ShowDialog(this);
                if (dialog.Accepted && dialog.URL.Length > 0)
                {
                    string url = HttpUtility.HtmlAttributeEncode(dialog.URL);
                    // Selected source text is wrapped as is, since it is already HTML; with no
                    // selection, the encoded URL becomes the link text. The anchor replaces the
                    // selection or is inserted at the caret.
                    string text = txtSource.SelectionLength > 0 ? txtSource.SelectedText : HttpUtility.HtmlEncode(dialog.URL);
                    txtSource.SelectedText = string.Format("<a href=\"{0}\" target=\"_blank\">{1}</a>", url, text);
                }
            }
        }

        private void InitializeComponent()
        {
            this.tabEditor = new TabControl();
            this.tabDesign = new TabPage();
            this.tabSource = new TabPage();
            this.rtxtDesign = new RichTextBox();
            this.txtSource = new TextBox();
            this.tsSource = new ToolStrip();
            this.tsbLink = new ToolStripButton();
            this.tabEditor.SuspendLayout();
            this.tabDesign.SuspendLayout();
            this.tabSource.SuspendLayout();
            this.tsSource.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabEditor
            // 
            this.tabEditor.Alignment = TabAlignment.Bottom;
            this.tabEditor.Controls.Add(this.tabDesign);
            this.tabEditor.Controls.Add(this.tabSource);
            this.tabEditor.Dock = DockStyle.Fill;
            this.tabEditor.Name = "tabEditor";
            this.tabEditor.SelectedIndexChanged += new EventHandler(this.tabEditor_SelectedIndexChanged);
            // 
            // tabDesign
            // 
            this.tabDesign.Controls.Add(this.rtxtDesign);
            this.tabDesign.Name = "tabDesign";
            this.tabDesign.Text = "设计";
            this.tabDesign.UseVisualStyleBackColor = true;
            // 
            // rtxtDesign
            // 
            this.rtxtDesign.BorderStyle = BorderStyle.None;
            this.rtxtDesign.Dock = DockStyle.Fill;
            this.rtxtDesign.Name = "rtxtDesign";
            this.rtxtDesign.ReadOnly = true;
            // 
            // tabSource
            // 
            this.tabSource.Controls.Add(this.txtSource);
            this.tabSource.Controls.Add(this.tsSource);
            this.tabSource.Name = "tabSource";
            this.tabSource.Text = "源代码";
            this.tabSource.UseVisualStyleBackColor = true;
            // 
            // txtSource
            // 
            this.txtSource.BorderStyle = BorderStyle.None;
            this.txtSource.Dock = DockStyle.Fill;
            this.txtSource.MaxLength = 0;
            this.txtSource.Multiline = true;
            this.txtSource.Name = "txtSource";
            this.txtSource.ScrollBars = ScrollBars.Both;
            // 
            // tsSource
            // 
            this.tsSource.GripStyle = ToolStripGripStyle.Hidden;
            this.tsSource.Items.Add(this.tsbLink);
            this.tsSource.Name = "tsSource";
            // 
            // tsbLink
            // 
            this.tsbLink.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbLink.Name = "tsbLink";
            this.tsbLink.Text = "插入链接";
            this.tsbLink.Click += new EventHandler(this.tsbLink_Click);
            // 
            // HtmlEditor
            // 
            this.Controls.Add(this.tabEditor);
            this.Name = "HtmlEditor";
            this.Size = new Size(600, 300);
            this.tsSource.ResumeLayout(false);
            this.tsSource.PerformLayout();
            this.tabSource.ResumeLayout(false);
            this.tabSource.PerformLayout();
            this.tabDesign.ResumeLayout(false);
            this.tabEditor.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
