/*
 * Draws grey hint text over an empty, unfocused text box without ever putting that text into Text.
 * Every change to the watermark settings, to the text or to the focus calls Invalidate, which
 * queues a new WM_PAINT. WndProc lets the native control paint first and then draws the hint on
 * top of it. The hint is drawn only while IsWaterMarkShown holds, so it disappears as soon as the
 * user focuses the box or types anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NetShop.Controls
{
    /// <summary>
    /// 文本框：ShowWaterMark 为真、内容为空且没有焦点时，用 WaterMarkColor 显示提示文字 WaterMarkText。
    /// 提示文字只是画出来的，Text 仍为空。
    /// </summary>
    public class MyTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;

        private bool showWaterMark = false;
        private Color waterMarkColor = Color.Gray;
        private string waterMarkText = string.Empty;

        /// <summary>
        /// 是否显示水印
        /// </summary>
        public bool ShowWaterMark
        {
            get { return showWaterMark; }
            set { showWaterMark = value; Invalidate(); }
        }

        /// <summary>
        /// 水印颜色
        /// </summary>
        public Color WaterMarkColor
        {
            get { return waterMarkColor; }
            set { waterMarkColor = value; Invalidate(); }
        }

        /// <summary>
        /// 水印文字
        /// </summary>
        public string WaterMarkText
        {
            get { return waterMarkText; }
            set { waterMarkText = value ?? string.Empty; Invalidate(); }
        }

        /// <summary>
        /// 当前是否该画水印
        /// </summary>
        private bool IsWaterMarkShown
        {
            // Every condition must hold. An empty WaterMarkText or any typed character means no
            // hint, and so does focus, so the caret always sits in a box without hint text.
            get { return showWaterMark && waterMarkText.Length > 0 && TextLength == 0 && !Focused; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // TextLength and Focused both feed IsWaterMarkShown, so text and focus changes must
            // force a repaint; without it a stale hint would stay on screen.
            Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // The base paint runs first so the native text box paints itself, and the hint is then
            // drawn over it. Drawing before the base call would be painted over.
            if (m.Msg == WM_PAINT && IsWaterMarkShown && IsHandleCreated)
            {
                using (Graphics g = CreateGraphics())
                {
                    TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.EndEllipsis;
                    flags |= Multiline ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
                    Rectangle rect = ClientRectangle;
                    // The rectangle shrinks by one pixel on the left and right only; a
                    // 100-pixel-wide client area gives x+1 with width 98.
                    rect.Inflate(-1, 0);
                    TextRenderer.DrawText(g, waterMarkText, Font, rect, waterMarkColor, flags);
                }
            }
        }
    }
}
