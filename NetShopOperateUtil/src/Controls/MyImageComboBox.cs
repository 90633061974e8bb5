/*
 * Owner-draws each combo item as an icon followed by its text. Item height is sized to fit
 * whichever is taller, the font or the icon.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NetShop.Controls
{
    /// <summary>
    /// 带图标的下拉框：第 i 项前面画 ImageList 的第 i 个图标，后面是该项的显示文字
    /// （绑定 Bean 列表时 DisplayMember 为 "Name"）。
    /// </summary>
    public class MyImageComboBox : ComboBox
    {
        private ImageList imageList;

        public MyImageComboBox()
        {
            // Variable mode makes the control call OnMeasureItem for each item.
            DrawMode = DrawMode.OwnerDrawVariable;
        }

        /// <summary>
        /// 各项的图标，与项同序
        /// </summary>
        public ImageList ImageList
        {
            get { return imageList; }
            set { imageList = value; Invalidate(); }
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            // Example: a font 13 px high and 16 px icons give max(15, 18) = 18 px rows.
            int height = Font.Height + 2;
            if (imageList != null)
            {
                height = System.Math.Max(height, imageList.ImageSize.Height + 2);
            }
            e.ItemHeight = height;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                int x = e.Bounds.Left + 2;
                // Items without a matching icon are still indented by ImageSize.Width + 2, so
                // their text lines up with items that have one. With no ImageList, the text starts
                // 2 px in.
                if (imageList != null && e.Index < imageList.Images.Count)
                {
                    Image image = imageList.Images[e.Index];
                    int y = e.Bounds.Top + (e.Bounds.Height - image.Height) / 2;
                    e.Graphics.DrawImage(image, x, y, image.Width, image.Height);
                    x += image.Width + 2;
                }
                else if (imageList != null)
                {
                    x += imageList.ImageSize.Width + 2;
                }
                // The width is clamped at 0 when the icon pushes x past the right edge.
                Rectangle textRect = new Rectangle(x, e.Bounds.Top, System.Math.Max(0, e.Bounds.Right - x), e.Bounds.Height);
                // GetItemText applies DisplayMember when one is set.
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, textRect, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
