/*
 * Defines the hit-test, cursor-region and progress enums for the tab strip, and a full-screen
 * toggle button that paints itself on request. Drawing reads Bounds, IsMouseOver and IsFullScreen
 * at the moment it is called, so changes to them only show after the next DrawFullScreenButton
 * call. The hover background takes its color from the renderer given to the internal constructor.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;

namespace NetShop.Client
{
    #region 枚举

    #region Struct HitTestResult

    /// <summary>
    /// Specifies result of the hit test.
    /// </summary>
    public enum HitTestResult
    {
        /// <summary>
        /// Close button.
        /// </summary>
        CloseButton,

        /// <summary>
        /// Menu glyph.
        /// </summary>
        MenuGlyph,

        /// <summary>
        /// TabStripItem.
        /// </summary>
        TabItem,

        /// <summary>
        /// Add button.
        /// </summary>
        AddButton,

        /// <summary>
        /// Full Screen.
        /// </summary>
        FullScreen,

        /// <summary>
        /// None of any item.
        /// </summary>
        None
    }

    #endregion
    #endregion

    #region 不关注
    #region Struct CursorRegion

    /// <summary>
    /// Specifies cursor over mainBottomLineRegion
    /// </summary>
    internal enum CursorRegion
    {
        /// <summary>
        /// none
        /// </summary>
        None,
        /// <summary>
        /// Left
        /// </summary>
        Left,

        /// <summary>
        /// Right
        /// </summary>
        Right,
    }

    #endregion

    /// <summary>
    /// 进度条的类型
    /// </summary>
    internal enum ProgressType
    {
        /// <summary>
        /// 啥也不干
        /// </summary>
        None,
        /// <summary>
        /// 移动产品
        /// </summary>
        MovePrd,
        /// <summary>
        /// 检查产品
        /// </summary>
        CheckPrd,
        /// <summary>
        /// 显示明细
        /// </summary>
        ShowDetail,
    }
    #endregion

    public class FATabStripItemFullScreenButton
    {
        private Rectangle fullScreenRect = Rectangle.Empty;

        /// <summary>
        /// Starts true, so hover drawing picks the 全屏显示 image until IsFullScreen is set to false.
        /// </summary>
        private bool isFullScreen = true;
        private bool isMouseOver;

        /// <summary>
        /// Supplies ColorTable.MenuItemSelected for the hover background and is set only by the
        /// constructor; a null renderer fails only when a hovered draw reads it.
        /// </summary>
        private ToolStripProfessionalRenderer renderer;

        #region Properties

        public bool IsMouseOver
        {
            get { return this.isMouseOver; }
            set { this.isMouseOver = value; }
        }

        public bool IsFullScreen
        {
            get { return this.isFullScreen; }
            set { this.isFullScreen = value; }
        }

        public Rectangle Bounds
        {
            get { return this.fullScreenRect; }
            set { this.fullScreenRect = value; }
        }

        public Image Image { get; set; }

        /// <summary>
        /// Set inside DrawFullScreenButton on each hovered draw, just before it is drawn.
        /// </summary>
        private Image MouseOverImage { get; set; }
        #endregion
        internal FATabStripItemFullScreenButton(ToolStripProfessionalRenderer renderer)
        {
            this.renderer = renderer;
        }


        /// <summary>
        /// Paints the button into g. When hovered, it ignores img and draws the state image over a
        /// filled and outlined background. Otherwise it draws img alone with no background, and
        /// draws nothing when img is null.
        /// </summary>
        public void DrawFullScreenButton(Graphics g, Image img)
        {
            if (this.isMouseOver)
            {
                if (this.IsFullScreen)
                {
                    this.MouseOverImage = Properties.Resources.全屏显示;
                }
                else
                {
                    this.MouseOverImage = Properties.Resources.退出全屏;
                }

                // The background fills the whole of Bounds, while the icon below is drawn at a
                // fixed size.
                Color backColor = this.renderer.ColorTable.MenuItemSelected;
                g.FillRectangle(
                    new SolidBrush(backColor), this.fullScreenRect);

                Rectangle rect = this.fullScreenRect;
                // DrawRectangle covers Width+1 by Height+1 pixels, so shrinking by one keeps the
                // border on the filled pixels: Bounds (10,5,80,20) gives a border over x 10..89
                // and y 5..24, matching the fill.
                rect.Width -= 1;
                rect.Height -= 1;
                g.DrawRectangle(SystemPens.Highlight, rect);

                Rectangle rectIcon = new Rectangle();
                rectIcon.X = this.Bounds.Left;
                rectIcon.Y = this.Bounds.Top;
                // The icon is always 72 by 16 at the top-left of Bounds, whatever the size of
                // Bounds; a smaller Bounds leaves the icon extending past it.
                rectIcon.Width = 72;
                rectIcon.Height = 16;
                g.DrawImage(this.MouseOverImage, rectIcon);
            }
            else
            {
                if (img != null)
                {
                    Rectangle rectIcon = new Rectangle();
                    rectIcon.X = this.Bounds.Left;
                    rectIcon.Y = this.Bounds.Top;
                    rectIcon.Width = 72;
                    rectIcon.Height = 16;
                    g.DrawImage(img, rectIcon);
                }
                
            }
           
         }
    }
}
