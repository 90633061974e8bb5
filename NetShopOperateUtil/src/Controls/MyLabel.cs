/*
 * Extends a label with an optional suffix drawn after its text. Every suffix setter goes through
 * SuffixChanged, which resizes an auto-sized label via GetPreferredSize and repaints. OnPaint lays
 * out the text and suffix itself whenever HasSuffix is true.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NetShop.Controls
{
    /// <summary>
    /// 标签：ShowSuffix 为真时，在文字后面用 SuffixColor 画出 SuffixText（如必填项的红色“*”）。
    /// </summary>
    public class MyLabel : Label
    {
        private bool showSuffix = false;
        private Color suffixColor = Color.Red;
        private string suffixText = string.Empty;

        /// <summary>
        /// 是否显示后缀
        /// </summary>
        public bool ShowSuffix
        {
            get { return showSuffix; }
            set { showSuffix = value; SuffixChanged(); }
        }

        /// <summary>
        /// 后缀颜色
        /// </summary>
        public Color SuffixColor
        {
            get { return suffixColor; }
            set { suffixColor = value; SuffixChanged(); }
        }

        /// <summary>
        /// 后缀文字
        /// </summary>
        public string SuffixText
        {
            get { return suffixText; }
            // Null becomes empty so HasSuffix can read Length without a null check.
            set { suffixText = value ?? string.Empty; SuffixChanged(); }
        }

        private bool HasSuffix
        {
            get { return showSuffix && suffixText.Length > 0; }
        }

        private Size SuffixSize()
        {
            return TextRenderer.MeasureText(suffixText, Font, new Size(int.MaxValue, int.MaxValue), TextFormatFlags.NoPadding);
        }

        private void SuffixChanged()
        {
            // Skipped while the label has no parent, in which case only Invalidate runs.
            if (AutoSize && Parent != null)
            {
                // 自动大小时按新的后缀重新计算宽度
                Size = GetPreferredSize(Size.Empty);
            }
            Invalidate();
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = base.GetPreferredSize(proposedSize);
            if (HasSuffix)
            {
                // Example: text measuring 60×15 and a "*" suffix of 7×15 give a preferred size of
                // 67×15.
                Size suffix = SuffixSize();
                size.Width += suffix.Width;
                size.Height = System.Math.Max(size.Height, suffix.Height);
            }
            return size;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!HasSuffix)
            {
                // With a suffix, base.OnPaint is skipped, so Label's own text and image drawing
                // and the Paint event are bypassed.
                base.OnPaint(e);
                return;
            }
            // 文字占去后缀以外的部分，后缀紧跟在文字之后
            Size suffix = SuffixSize();
            TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.SingleLine;
            Size text = TextRenderer.MeasureText(e.Graphics, Text, Font, new Size(int.MaxValue, int.MaxValue), flags);
            Rectangle rect = ClientRectangle;
            // The text is cut to leave room for the suffix. A 50 px client area, an 8 px suffix
            // and 70 px of text give a textWidth of 42, drawn with an ellipsis.
            int textWidth = System.Math.Min(text.Width, System.Math.Max(0, rect.Width - suffix.Width));
            int x = rect.Left + Padding.Left;
            int y = rect.Top + Padding.Top;
            if (TextAlign == ContentAlignment.MiddleCenter || TextAlign == ContentAlignment.TopCenter || TextAlign == ContentAlignment.BottomCenter)
            {
                // Centred layouts centre the text and suffix together and ignore Padding.
                x = rect.Left + (rect.Width - textWidth - suffix.Width) / 2;
            }
            else if (TextAlign == ContentAlignment.MiddleRight || TextAlign == ContentAlignment.TopRight || TextAlign == ContentAlignment.BottomRight)
            {
                // Right-aligned layouts end the suffix at the right padding edge.
                x = rect.Right - Padding.Right - textWidth - suffix.Width;
            }
            if (TextAlign == ContentAlignment.MiddleLeft || TextAlign == ContentAlignment.MiddleCenter || TextAlign == ContentAlignment.MiddleRight)
            {
                // Middle rows centre on the text height, not the suffix height.
                y = rect.Top + (rect.Height - text.Height) / 2;
            }
            else if (TextAlign == ContentAlignment.BottomLeft || TextAlign == ContentAlignment.BottomCenter || TextAlign == ContentAlignment.BottomRight)
            {
                y = rect.Bottom - Padding.Bottom - text.Height;
            }
            // Only the text turns gray when disabled; the suffix keeps SuffixColor.
            Color foreColor = Enabled ? ForeColor : SystemColors.GrayText;
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(x, y, textWidth, text.Height), foreColor, flags | TextFormatFlags.EndEllipsis);
            // The suffix starts where the clipped text ends, on the same top line.
            TextRenderer.DrawText(e.Graphics, suffixText, Font, new Point(x + textWidth, y), suffixColor, TextFormatFlags.NoPadding);
        }
    }
}
