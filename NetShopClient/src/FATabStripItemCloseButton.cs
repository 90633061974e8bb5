/*
 * Paints a tab's close button into Bounds, chosen by the IsMouseOver flag, which are both set from
 * outside before DrawCloseButton is called. When hovered it fills the area with the renderer's
 * selected-menu-item color, outlines it and draws the hover image; otherwise it draws only Image,
 * if one is set.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms.Design;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Design;

namespace NetShop.Client
{
    /// <summary>
    /// 关闭标签页的小按钮
    /// </summary>
    public class FATabStripItemCloseButton
    {
        private Rectangle closeRect = Rectangle.Empty;
        private bool isMouseOver; //是否为鼠标hover状态
        private ToolStripProfessionalRenderer renderer;

        /// <summary>
        /// 鼠标是否hover在关闭按钮上
        /// </summary>
        public bool IsMouseOver
        {
            get { return isMouseOver; }
            set { isMouseOver = value; }
        }
        /// <summary>
        /// 关闭按钮所在位置
        /// </summary>
        public Rectangle Bounds
        {
            get { return closeRect; }
            set { closeRect = value; }
        }
        public Image Image { get; set; }
        private Image MouseOverImage { get; set; }


        internal FATabStripItemCloseButton(ToolStripProfessionalRenderer renderer)
        {
            this.renderer = renderer;
            this.MouseOverImage = Properties.Resources.浏览器_关闭1;
        }

        public void DrawCloseButton(Graphics g)
        {

            if (isMouseOver)
            {
                Color backColor = renderer.ColorTable.MenuItemSelected;
                g.FillRectangle(new SolidBrush(backColor), closeRect);
                Rectangle borderRect = closeRect;
                // Shrinking by one keeps the outline inside the area, since DrawRectangle spans
                // Width+1 pixels: for 18x18 bounds the border covers exactly 18 pixels.
                borderRect.Width -= 1;
                borderRect.Height -= 1;
                g.DrawRectangle(SystemPens.Highlight, borderRect);
                Rectangle imgeRect = new Rectangle();
                // The image is fixed at 16x16, one pixel in from the top-left, so 18x18 bounds fit
                // it just inside the border.
                imgeRect.X = Bounds.Left + 1;
                imgeRect.Y = Bounds.Top + 1;
                imgeRect.Width = 16;
                imgeRect.Height = 16;
                g.DrawImage(this.MouseOverImage, imgeRect);
            }
            else
            {
                // With no Image set, nothing is drawn in the non-hovered state.
                if (Image != null)
                {
                    Rectangle imgeRect = new Rectangle();
                    imgeRect.X = Bounds.Left + 1;
                    imgeRect.Y = Bounds.Top + 1;
                    imgeRect.Width = 16;
                    imgeRect.Height = 16;
                    g.DrawImage(this.Image, imgeRect);
                }
            }
        }

    }
}
