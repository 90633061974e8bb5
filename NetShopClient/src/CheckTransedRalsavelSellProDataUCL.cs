/*
 * Shows two columns of product property data, old on the left and new on the right, each with a
 * color panel above a size panel. The constructor takes four entity lists and turns each entity
 * into a bordered label on its matching panel. Labels flow left to right after the panel's last
 * control and wrap to a new row when the next one would not fit. Each panel has its own row
 * counter, which AddNewLabel advances by reference. After all labels are placed, the constructor
 * sets each panel's vertical scrollbar, and Panel_Paint draws a gray frame on the four inner
 * panels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataUtil;
namespace NetShop.Client
{
    /// <summary>
    /// 核对拍拍宝贝数据UCL
    /// </summary>
    public class CheckTransedRalsavelSellProDataUCL : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Disposed only when non-null; the labels and panels are reached through the Controls tree
        /// when base.Dispose runs.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #region Designer generated code

        /// <summary>
        /// Bold title shown in the strip across the top of the control.
        /// </summary>
        private NetShop.Controls.MyLabel lblCheckData;
        private NetShop.Controls.MyPanel myPanel2;
        private NetShop.Controls.MyLabel lblOldData;
        private NetShop.Controls.MyLabel lblOldSize;
        /// <summary>
        /// The four inner panels (oldColorPanel, oldSizePanel, newColorPanel, newSizePanel) receive
        /// the entity labels, and each starts with one caption label as its only child.
        /// </summary>
        private NetShop.Controls.MyPanel oldColorPanel;
        private NetShop.Controls.MyLabel lblOldColor;
        private NetShop.Controls.MyPanel oldSizePanel;
        private NetShop.Controls.MyPanel OldDataPanel;
        private NetShop.Controls.MyLabel lblNewData;
        private NetShop.Controls.MyPanel newDataPanel;
        private NetShop.Controls.MyPanel newColorPanel;
        private NetShop.Controls.MyLabel lblNewColor;
        private NetShop.Controls.MyPanel newSizePanel;
        private NetShop.Controls.MyLabel lblNewSize;
        /// <summary>
        /// Releases the component container first and then lets the base class dispose the control
        /// and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both checks are needed: components may be null, and managed objects must not be
            // touched when called from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixed layout: the left column sits at X 3 and the right column at X 396. In both columns
        /// the color panel is at Y 30 with height 143 and the size panel is at Y 176 with height
        /// 196. Each caption label is added alone to its panel, so it is Controls[0] and the last
        /// control until labels are appended.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCheckData = new NetShop.Controls.MyLabel();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.lblOldData = new NetShop.Controls.MyLabel();
            this.lblOldSize = new NetShop.Controls.MyLabel();
            this.oldColorPanel = new NetShop.Controls.MyPanel();
            this.lblOldColor = new NetShop.Controls.MyLabel();
            this.oldSizePanel = new NetShop.Controls.MyPanel();
            this.OldDataPanel = new NetShop.Controls.MyPanel();
            this.lblNewData = new NetShop.Controls.MyLabel();
            this.newDataPanel = new NetShop.Controls.MyPanel();
            this.newSizePanel = new NetShop.Controls.MyPanel();
            this.lblNewSize = new NetShop.Controls.MyLabel();
            this.newColorPanel = new NetShop.Controls.MyPanel();
            this.lblNewColor = new NetShop.Controls.MyLabel();
            this.myPanel2.SuspendLayout();
            this.oldColorPanel.SuspendLayout();
            this.oldSizePanel.SuspendLayout();
            this.OldDataPanel.SuspendLayout();
            this.newDataPanel.SuspendLayout();
            this.newSizePanel.SuspendLayout();
            this.newColorPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCheckData
            // 
            this.lblCheckData.AutoSize = true;
            this.lblCheckData.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCheckData.Location = new System.Drawing.Point(5, 5);
            this.lblCheckData.Name = "lblCheckData";
            this.lblCheckData.ShowSuffix = false;
            this.lblCheckData.Size = new System.Drawing.Size(76, 16);
            this.lblCheckData.SuffixColor = System.Drawing.Color.Red;
            this.lblCheckData.SuffixText = "";
            this.lblCheckData.TabIndex = 0;
            this.lblCheckData.Text = "核对信息";
            // 
            // myPanel2
            // 
            this.myPanel2.Controls.Add(this.lblCheckData);
            this.myPanel2.Location = new System.Drawing.Point(3, 3);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(785, 24);
            this.myPanel2.TabIndex = 3;
            // 
            // lblOldData
            // 
            this.lblOldData.AutoSize = true;
            this.lblOldData.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOldData.Location = new System.Drawing.Point(5, 10);
            this.lblOldData.Name = "lblOldData";
            this.lblOldData.ShowSuffix = false;
            this.lblOldData.Size = new System.Drawing.Size(67, 14);
            this.lblOldData.SuffixColor = System.Drawing.Color.Red;
            this.lblOldData.SuffixText = "";
            this.lblOldData.TabIndex = 0;
            this.lblOldData.Text = "原有数据";
            // 
            // lblOldSize
            // 
            this.lblOldSize.AutoSize = true;
            this.lblOldSize.Location = new System.Drawing.Point(4, 4);
            this.lblOldSize.Name = "lblOldSize";
            this.lblOldSize.ShowSuffix = false;
            this.lblOldSize.Size = new System.Drawing.Size(41, 12);
            this.lblOldSize.SuffixColor = System.Drawing.Color.Red;
            this.lblOldSize.SuffixText = "";
            this.lblOldSize.TabIndex = 2;
            this.lblOldSize.Text = "尺码：";
            // 
            // oldColorPanel
            // 
            this.oldColorPanel.AutoScroll = true;
            this.oldColorPanel.Controls.Add(this.lblOldColor);
            this.oldColorPanel.Location = new System.Drawing.Point(9, 30);
            this.oldColorPanel.Name = "oldColorPanel";
            this.oldColorPanel.Size = new System.Drawing.Size(375, 143);
            this.oldColorPanel.TabIndex = 3;
            this.oldColorPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Paint);
            // 
            // lblOldColor
            // 
            this.lblOldColor.AutoSize = true;
            this.lblOldColor.Location = new System.Drawing.Point(4, 4);
            this.lblOldColor.Name = "lblOldColor";
            this.lblOldColor.ShowSuffix = false;
            this.lblOldColor.Size = new System.Drawing.Size(41, 12);
            this.lblOldColor.SuffixColor = System.Drawing.Color.Red;
            this.lblOldColor.SuffixText = "";
            this.lblOldColor.TabIndex = 1;
            this.lblOldColor.Text = "颜色：";
            // 
            // oldSizePanel
            // 
            this.oldSizePanel.AutoScroll = true;
            this.oldSizePanel.Controls.Add(this.lblOldSize);
            this.oldSizePanel.Location = new System.Drawing.Point(9, 176);
            this.oldSizePanel.Name = "oldSizePanel";
            this.oldSizePanel.Size = new System.Drawing.Size(375, 196);
            this.oldSizePanel.TabIndex = 4;
            this.oldSizePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Paint);
            // 
            // OldDataPanel
            // 
            this.OldDataPanel.Controls.Add(this.oldSizePanel);
            this.OldDataPanel.Controls.Add(this.oldColorPanel);
            this.OldDataPanel.Controls.Add(this.lblOldData);
            this.OldDataPanel.Location = new System.Drawing.Point(3, 32);
            this.OldDataPanel.Name = "OldDataPanel";
            this.OldDataPanel.Size = new System.Drawing.Size(387, 375);
            this.OldDataPanel.TabIndex = 1;
            // 
            // lblNewData
            // 
            this.lblNewData.AutoSize = true;
            this.lblNewData.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNewData.Location = new System.Drawing.Point(5, 10);
            this.lblNewData.Name = "lblNewData";
            this.lblNewData.ShowSuffix = false;
            this.lblNewData.Size = new System.Drawing.Size(52, 14);
            this.lblNewData.SuffixColor = System.Drawing.Color.Red;
            this.lblNewData.SuffixText = "";
            this.lblNewData.TabIndex = 1;
            this.lblNewData.Text = "新数据";
            // 
            // newDataPanel
            // 
            this.newDataPanel.Controls.Add(this.newSizePanel);
            this.newDataPanel.Controls.Add(this.newColorPanel);
            this.newDataPanel.Controls.Add(this.lblNewData);
            this.newDataPanel.Location = new System.Drawing.Point(396, 32);
            this.newDataPanel.Name = "newDataPanel";
            this.newDataPanel.Size = new System.Drawing.Size(392, 375);
            this.newDataPanel.TabIndex = 2;
            // 
            // newSizePanel
            // 
            this.newSizePanel.AutoScroll = true;
            this.newSizePanel.Controls.Add(this.lblNewSize);
            this.newSizePanel.Location = new System.Drawing.Point(9, 176);
            this.newSizePanel.Name = "newSizePanel";
            this.newSizePanel.Size = new System.Drawing.Size(379, 196);
            this.newSizePanel.TabIndex = 5;
            this.newSizePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Paint);
            // 
            // lblNewSize
            // 
            this.lblNewSize.AutoSize = true;
            this.lblNewSize.Location = new System.Drawing.Point(4, 4);
            this.lblNewSize.Name = "lblNewSize";
            this.lblNewSize.ShowSuffix = false;
            this.lblNewSize.Size = new System.Drawing.Size(41, 12);
            this.lblNewSize.SuffixColor = System.Drawing.Color.Red;
            this.lblNewSize.SuffixText = "";
            this.lblNewSize.TabIndex = 2;
            this.lblNewSize.Text = "尺码：";
            // 
            // newColorPanel
            // 
            this.newColorPanel.AutoScroll = true;
            this.newColorPanel.Controls.Add(this.lblNewColor);
            this.newColorPanel.Location = new System.Drawing.Point(9, 30);
            this.newColorPanel.Name = "newColorPanel";
            this.newColorPanel.Size = new System.Drawing.Size(379, 143);
            this.newColorPanel.TabIndex = 4;
            this.newColorPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Paint);
            // 
            // lblNewColor
            // 
            this.lblNewColor.AutoSize = true;
            this.lblNewColor.Location = new System.Drawing.Point(4, 3);
            this.lblNewColor.Name = "lblNewColor";
            this.lblNewColor.ShowSuffix = false;
            this.lblNewColor.Size = new System.Drawing.Size(41, 12);
            this.lblNewColor.SuffixColor = System.Drawing.Color.Red;
            this.lblNewColor.SuffixText = "";
            this.lblNewColor.TabIndex = 1;
            this.lblNewColor.Text = "颜色：";
            // 
            // CheckTransedRalsavelSellProDataUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myPanel2);
            this.Controls.Add(this.newDataPanel);
            this.Controls.Add(this.OldDataPanel);
            this.Name = "CheckTransedRalsavelSellProDataUCL";
            this.Size = new System.Drawing.Size(791, 420);
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            this.oldColorPanel.ResumeLayout(false);
            this.oldColorPanel.PerformLayout();
            this.oldSizePanel.ResumeLayout(false);
            this.oldSizePanel.PerformLayout();
            this.OldDataPanel.ResumeLayout(false);
            this.OldDataPanel.PerformLayout();
            this.newDataPanel.ResumeLayout(false);
            this.newDataPanel.PerformLayout();
            this.newSizePanel.ResumeLayout(false);
            this.newSizePanel.PerformLayout();
            this.newColorPanel.ResumeLayout(false);
            this.newColorPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 旧颜色行数
        /// </summary>
        private int oldColorRowNumber = 1;
        /// <summary>
        /// 新颜色行数
        /// </summary>
        private int newColorRowNumber = 1;
        /// <summary>
        /// 旧尺码行数
        /// </summary>
        private int oldSizeRowNumber = 1;
        /// <summary>
        /// 新尺码行数
        /// </summary>
        private int newSizeRowNumber = 1;
        /// <summary>
        /// Lists map to panels in this order: old color, new color, old size, new size. Each list
        /// is laid out in its own order, so list order is the reading order of the labels.
        /// </summary>
        public CheckTransedRalsavelSellProDataUCL(IList<Entity> oldColorEntityList,
            IList<Entity> newColorEntityList, IList<Entity> oldSizeEntityList, IList<Entity> newSizeEntityList)
        {
            // InitializeComponent must run first so every panel already has the caption label that
            // AddNewLabel places tags after.
            InitializeComponent();
            // A null list is treated as empty, and that panel shows only its caption.
            if (oldColorEntityList == null)
            {
                // Replacing null with an empty list lets the loops below run with no extra checks.
                oldColorEntityList = new List<Entity>();
            }
            if (newColorEntityList == null)
            {
                newColorEntityList = new List<Entity>();
            }
            if (oldSizeEntityList == null)
            {
                oldSizeEntityList = new List<Entity>();
            }
            if (newSizeEntityList == null)
            {
                newSizeEntityList = new List<Entity>();
            }
            // Each loop passes its own row-count field by ref, so filling one panel never moves
            // the rows of another, and the loop order does not matter.
            foreach (Entity entity in oldColorEntityList)
            {
                AddNewLabel(oldColorPanel, ref oldColorRowNumber, entity);
            }
            foreach (Entity entity in newColorEntityList)
            {
                AddNewLabel(newColorPanel, ref newColorRowNumber, entity);
            }
            foreach (Entity entity in oldSizeEntityList)
            {
                AddNewLabel(oldSizePanel, ref oldSizeRowNumber, entity);
            }
            foreach (Entity entity in newSizeEntityList)
            {
                AddNewLabel(newSizePanel, ref newSizeRowNumber, entity);
            }

            //该部分左边实现 旧颜色panel的滚动条问题
            Control lastControl = oldColorPanel.Controls[oldColorPanel.Controls.Count - 1];
            // The last control is the last tag, or the caption when the list is empty. The
            // scrollbar shows only when it reaches past the panel's bottom.
            if (lastControl.Location.Y + lastControl.Height > oldColorPanel.Height)
            {
                oldColorPanel.VerticalScroll.Visible = true;
            }
            else
            {
                // Also covers the empty-list case, where the caption is the last control and
                // always fits.
                oldColorPanel.VerticalScroll.Visible = false;
            }

            //该部分右边实现 新颜色panel的滚动条问题
            lastControl = newColorPanel.Controls[newColorPanel.Controls.Count - 1];
            // Same test as above, measured against this panel's own height: 143 for the color
            // panels and 196 for the size panels.
            if (lastControl.Location.Y + lastControl.Height > newColorPanel.Height)
            {
                newColorPanel.VerticalScroll.Visible = true;
            }
            else
            {
                newColorPanel.VerticalScroll.Visible = false;
            }


            //该部分左边实现 旧尺码panel的滚动条问题
            lastControl = oldSizePanel.Controls[oldSizePanel.Controls.Count - 1];
            if (lastControl.Location.Y + lastControl.Height > oldSizePanel.Height)
            {
                oldSizePanel.VerticalScroll.Visible = true;
            }
            else
            {
                oldSizePanel.VerticalScroll.Visible = false;
            }

            //该部分右边实现 新尺码panel的滚动条问题
            lastControl = newSizePanel.Controls[newSizePanel.Controls.Count - 1];
            if (lastControl.Location.Y + lastControl.Height > newSizePanel.Height)
            {
                newSizePanel.VerticalScroll.Visible = true;
            }
            else
            {
                newSizePanel.VerticalScroll.Visible = false;
            }
        }

        /// <summary>
        /// 在当前panel最后一个Label之后添加新的Label控件，显示颜色或尺码，放不下时换行
        /// </summary>
        /// <param name="currentPanel">当前panel</param>
        /// <param name="rowNumber">该颜色或尺码显示的行数</param>
        /// <param name="entity">Entity</param>
        private void AddNewLabel(Panel currentPanel,
            ref int rowNumber, Entity entity)
        {
            // Each panel always holds its caption label from InitializeComponent, so
            // Controls[count - 1] exists. The cast expects the last control to be a Label; any
            // other control gives null here.
            int count = currentPanel.Controls.Count;
            //获取当前panel最后一个label
            Label currentLabel = currentPanel.Controls[count - 1] as Label;


            //添加新的label
            System.Windows.Forms.Label newSizeLabel = new System.Windows.Forms.Label();
            // The value name is shown when present. A null or empty name falls back to the raw
            // value.
            if (entity.GetString("customPropertyValueName") != null && entity.GetString("customPropertyValueName") != "")
            {
                // GetString is called twice for the check and once more here, and all three calls
                // use the same key.
                newSizeLabel.Text = entity.GetString("customPropertyValueName");
            }
            else
            {
                newSizeLabel.Text = entity.GetString("customPropertyValue");
            }
            // Tag names are built from the panel name and the entity id. Two entities with the
            // same id give two controls with the same name.
            if (currentPanel.Name.Equals("oldColorPanel"))
            {
                // The prefix matches the caption label's name, so the new name does not clash with
                // the caption unless the id is empty.
                newSizeLabel.Name = "lblOldColor" + entity.GetString("id");
            }
            else if (currentPanel.Name.Equals("newColorPanel"))
            {
                newSizeLabel.Name = "lblNewColor" + entity.GetString("id");
            }
            else if (currentPanel.Name.Equals("oldSizePanel"))
            {
                newSizeLabel.Name = "lblOldSize" + entity.GetString("id");
            }
            else
            {
                newSizeLabel.Name = "lblNewSize" + entity.GetString("id");
            }
            // The entity id is kept in Tag so a tag can be mapped back to its entity.
            newSizeLabel.Tag = entity.GetString("id");
            // No size is set and AutoSize stays off, so the Width and Height used below are the
            // label's default size, the same for every label whatever its text.
            newSizeLabel.BorderStyle = BorderStyle.FixedSingle;
            // A tag joins the current row only if it fits with a 10-pixel gap. Example: previous
            // tag at X 4 and width 41, new width 100: 4 + 41 + 100 + 10 = 155 < 375, so it is
            // placed at X 55.
            if (currentLabel.Location.X + currentLabel.Width + newSizeLabel.Width + 10
                < currentPanel.Width)
            {
                // A label on the same row copies the previous label's Y. The first row therefore
                // sits at the caption's Y, which is 4 in most panels and 3 in newColorPanel.
                newSizeLabel.Location = new System.Drawing.Point(currentLabel.Location.X + currentLabel.Width + 10,
                    currentLabel.Location.Y);
            }
            else
            {
                // rowNumber is passed by ref so each panel keeps its own row count across calls.
                // It starts at 1 for the caption row, so the first wrap moves to row 2.
                rowNumber += 1;
                // Wrapped tags go back to the left margin, one row height plus 5 pixels further
                // down per row. With rows of height h, row 3 sits at Y = 4 + (h + 5) * 2.
                newSizeLabel.Location = new System.Drawing.Point(this.lblOldSize.Location.X,
                    this.lblOldSize.Location.Y + (newSizeLabel.Height + 5) * (rowNumber - 1));
            }
            // Once added, this label becomes the last control, so the next call chains after it
            // and the constructor's scrollbar check measures it.
            currentPanel.Controls.Add(newSizeLabel);
            //超出高度时显示滚动条
            if (newSizeLabel.Location.Y + newSizeLabel.Height > oldSizePanel.Height)
            {
                // Scrolling is turned on as soon as a label crosses the height. The constructor
                // sets Visible again for each panel after all labels are in, so its result is the
                // one that stays.
                currentPanel.VerticalScroll.Enabled = true;
                currentPanel.VerticalScroll.Visible = true;
            }
        }

        /// <summary>
        /// 重绘事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        void Panel_Paint(object sender, PaintEventArgs e)
        {
            //灰色边框
            Panel panel = sender as Panel;
            // The rectangle is inset 2 pixels with Width - 5 and Height - 5, so the border stays
            // inside the panel's client area.
            e.Graphics.DrawRectangle(System.Drawing.Pens.Gray, new System.Drawing.Rectangle(2, 2, panel.Width - 5, panel.Height - 5));
        }
    }
}
