/*
 * Holds a tab-shaped add button's hover state, bounds and icon, and paints it on request. The
 * owner sets Bounds and IsMouseOver, then calls DrawAddTab with a Graphics object. The outline and
 * gradient are drawn every time, and the icon only while the mouse is over the button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NetShop.Client
{
    /// <summary>
    /// 新建标签窗口按钮类
    /// </summary>
    public class FATabStripAddButton
    {
        /// <summary>
        /// 新建标签窗口按钮类
        /// </summary>
        /// <param name="renderer"></param>
        internal FATabStripAddButton(ToolStripProfessionalRenderer renderer)
        {
            this.renderer = renderer;
        }

        private bool isMouseOver;
        /// <summary>
        /// 是否鼠标移动上去
        /// </summary>
        public bool IsMouseOver
        {
            get { return isMouseOver; }
            set
            {
                isMouseOver = value;
            }
        }

        private Rectangle addRect = Rectangle.Empty;
        /// <summary>
        /// 获取或设置绘制范围
        /// </summary>
        public Rectangle Bounds
        {
            get { return addRect; }
            set
            {
                addRect = value;
            }
        }

        /// <summary>
        /// 获取或设置Image
        /// </summary>
        public Image Image { get; set; }

        private System.Windows.Forms.ToolStripProfessionalRenderer renderer;
        /// <summary>
        /// 画图
        /// </summary>
        public void DrawAddTab(Graphics g)
        {
            // The top edge uses absolute y values, Inflate + 2 = 5 and Inflate + 4 = 7, not values
            // relative to Bounds.Top. For Bounds (10,0,20,25): the left side runs (10,24)-(10,7),
            // the top (12,5)-(28,5), the right (30,7)-(30,24) and the bottom (12,24)-(28,24).
            // GraphicsPath joins consecutive lines, which bevels the top corners.
            int Inflate = 3;

            System.Drawing.Drawing2D.GraphicsPath addRectPath = new System.Drawing.Drawing2D.GraphicsPath();
            addRectPath.AddLine(Bounds.Left, Bounds.Bottom - 1, Bounds.Left, Inflate + 4);
            addRectPath.AddLine(Bounds.Left + 2, Inflate + 2, Bounds.Left + Bounds.Width - 2, Inflate + 2);
            addRectPath.AddLine(Bounds.Left + Bounds.Width, Inflate + 4, Bounds.Left + Bounds.Width, Bounds.Bottom - 1);
            addRectPath.AddLine(Bounds.Left + 2, Bounds.Bottom - 1, Bounds.Left + Bounds.Width - 2, Bounds.Bottom - 1);
            addRectPath.CloseFigure();
            // A vertical gradient across Bounds, from ControlLightLight at the top to Window at
            // the bottom.
            System.Drawing.Drawing2D.LinearGradientBrush brushAdd = new System.Drawing.Drawing2D.LinearGradientBrush(Bounds, SystemColors.ControlLightLight, SystemColors.Window, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            g.FillPath(brushAdd, addRectPath);
            g.DrawPath(SystemPens.ControlDark, addRectPath);

            if (isMouseOver == true && Image != null)
            {
                Rectangle addTip = new Rectangle();
                addTip.X = Bounds.Left + 4;
                // The icon is always drawn 16×16, 4 px from the left edge, and centred vertically
                // using the image's own height plus 2. With Top 0, Height 25 and a 16-pixel image,
                // the result is Y = 0 + 12 − 8 + 2 = 6.
                addTip.Y = Bounds.Top + Bounds.Height / 2 - Image.Height / 2 + 2;
                addTip.Width = 16;
                addTip.Height = 16;
                g.DrawImage(Image, addTip);
            }
        }

    }
}
