/*
 * Turns a label into an on-screen object that the mouse can move or resize, with its text drawn
 * rotated about the centre. A left press records the screen position, size and location, and picks
 * a mode based on whether it hit the corner grip. OnMouseMove then applies the screen-space delta
 * to those saved values until OnMouseUp clears the mode. IsSelected, set on press and cleared on
 * focus loss, decides whether OnPaint adds the frame and grip.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NetShop.Controls
{
    /// <summary>
    /// 文字旋转的方向
    /// </summary>
    public enum Direction
    {
        Clockwise,
        AntiClockwise
    }

    /// <summary>
    /// 文字的排布方式：Rotate 为整行文字绕中心旋转
    /// </summary>
    public enum Orientation
    {
        Rotate
    }

    /// <summary>
    /// 可拖动、可改大小、文字可旋转的标签（图片水印用）：按住拖动标签移动它，拖右下角改大小；
    /// 文字按 RotationAngle 度、TextDirection 的方向绕中心旋转；IsSelected 为真时画出虚线框和右下角的手柄。
    /// </summary>
    public class MyResizeableLabel : Label
    {
        /// <summary>
        /// Side length in pixels of the square grip in the bottom-right corner; twice this value is
        /// the smallest width and height a resize allows.
        /// </summary>
        private const int GripSize = 6;

        private double rotationAngle = 0;
        private bool isSelected = false;
        private Direction textDirection = Direction.Clockwise;
        private Orientation textOrientation = Orientation.Rotate;

        /// <summary>
        /// A snapshot taken at mouse-down; every move is computed from it, not from the previous
        /// move.
        /// </summary>
        private Point dragStart;
        private Size sizeStart;
        private Point locationStart;
        private bool moving = false;
        private bool resizing = false;

        public MyResizeableLabel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// 旋转角度（度）
        /// </summary>
        public double RotationAngle
        {
            get { return rotationAngle; }
            set { rotationAngle = value; Invalidate(); }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; Invalidate(); }
        }

        /// <summary>
        /// 旋转方向
        /// </summary>
        public Direction TextDirection
        {
            get { return textDirection; }
            set { textDirection = value; Invalidate(); }
        }

        /// <summary>
        /// 文字排布方式
        /// </summary>
        public Orientation TextOrientation
        {
            get { return textOrientation; }
            set { textOrientation = value; Invalidate(); }
        }

        private Rectangle GripRectangle
        {
            get { return new Rectangle(Width - GripSize, Height - GripSize, GripSize, GripSize); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // GDI+ turns positive angles clockwise on screen, so AntiClockwise negates the angle:
            // 30 becomes -30.
            float angle = (float)(textDirection == Direction.Clockwise ? rotationAngle : -rotationAngle);
            // Saving the graphics state keeps the rotation off the frame and grip drawn below.
            GraphicsState state = g.Save();
            g.TranslateTransform(Width / 2f, Height / 2f);
            g.RotateTransform(angle);
            SizeF textSize = g.MeasureString(Text, Font);
            using (Brush brush = new SolidBrush(ForeColor))
            {
                // Drawing at minus half the measured size centres the text on the control's
                // middle.
                g.DrawString(Text, Font, brush, -textSize.Width / 2f, -textSize.Height / 2f);
            }
            g.Restore(state);
            if (isSelected)
            {
                using (Pen pen = new Pen(Color.Gray))
                {
                    pen.DashStyle = DashStyle.Dash;
                    // Width - 1 and Height - 1 keep the right and bottom border inside the client
                    // area.
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
                g.FillRectangle(Brushes.Gray, GripRectangle);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            IsSelected = true;
            // Screen coordinates are used because e.Location is relative to a control that moves
            // during the drag.
            dragStart = Control.MousePosition;
            sizeStart = Size;
            locationStart = Location;
            resizing = GripRectangle.Contains(e.Location);
            moving = !resizing;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // The resize cursor also shows over the grip while idle and for the whole resize drag.
            Cursor = GripRectangle.Contains(e.Location) || resizing ? Cursors.SizeNWSE : Cursors.SizeAll;
            if (!moving && !resizing)
            {
                return;
            }
            Point now = Control.MousePosition;
            int dx = now.X - dragStart.X;
            int dy = now.Y - dragStart.Y;
            if (resizing)
            {
                // Example: a 100×40 label dragged left by 95 becomes max(12, 5) = 12 wide.
                Size = new Size(Math.Max(GripSize * 2, sizeStart.Width + dx), Math.Max(GripSize * 2, sizeStart.Height + dy));
            }
            else
            {
                Location = new Point(locationStart.X + dx, locationStart.Y + dy);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            moving = false;
            resizing = false;
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Losing focus hides the frame and grip.
            IsSelected = false;
        }
    }
}
