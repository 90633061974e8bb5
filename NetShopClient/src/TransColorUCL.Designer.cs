namespace NetShop.Client {
    partial class TransColorUCL {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Controls.MyLabel lblEditColorProp;
        private Controls.MyPanel oldColorPanel;
        private Controls.MyLabel lblOldProp;
        private Controls.MyPanel helpPanel;
        private Controls.MyPanel newColorPanel;
        private Controls.MyLabel lblOldColor;
        private Controls.MyLabel lblNewProp;
        private Controls.MyLabel lblhelp;
        private Controls.MyLabel lblMessage1;
        private Controls.MyLabel lblMessage2;
        private Controls.MyLabel lblMessage3;
        private Controls.MyLabel lblNewColor;
        private Controls.MyPanel comparePanel;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.newColorPanel = new Controls.MyPanel();
            this.comparePanel = new Controls.MyPanel();
            this.lblNewProp = new Controls.MyLabel();
            this.lblNewColor = new Controls.MyLabel();
            this.helpPanel = new Controls.MyPanel();
            this.lblMessage3 = new Controls.MyLabel();
            this.lblMessage2 = new Controls.MyLabel();
            this.lblMessage1 = new Controls.MyLabel();
            this.lblhelp = new Controls.MyLabel();
            this.oldColorPanel = new Controls.MyPanel();
            this.lblOldProp = new Controls.MyLabel();
            this.lblOldColor = new Controls.MyLabel();
            this.lblEditColorProp = new Controls.MyLabel();
            this.newColorPanel.SuspendLayout();
            this.helpPanel.SuspendLayout();
            this.oldColorPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // newColorPanel
            // 
            this.newColorPanel.Controls.Add(this.comparePanel);
            this.newColorPanel.Controls.Add(this.lblNewProp);
            this.newColorPanel.Controls.Add(this.lblNewColor);
            this.newColorPanel.Location = new System.Drawing.Point(8, 148);
            this.newColorPanel.Name = "newColorPanel";
            this.newColorPanel.Size = new System.Drawing.Size(780, 269);
            this.newColorPanel.TabIndex = 3;
            this.newColorPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Paint);
            // 
            // comparePanel
            // 
            this.comparePanel.AutoScroll = true;
            this.comparePanel.Location = new System.Drawing.Point(63, 34);
            this.comparePanel.Name = "comparePanel";
            this.comparePanel.Size = new System.Drawing.Size(712, 229);
            this.comparePanel.TabIndex = 3;
            this.comparePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Paint);
            // 
            // lblNewProp
            // 
            this.lblNewProp.AutoSize = true;
            this.lblNewProp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNewProp.Location = new System.Drawing.Point(9, 14);
            this.lblNewProp.Name = "lblNewProp";
            this.lblNewProp.ShowSuffix = false;
            this.lblNewProp.Size = new System.Drawing.Size(44, 12);
            this.lblNewProp.SuffixColor = System.Drawing.Color.Red;
            this.lblNewProp.SuffixText = "";
            this.lblNewProp.TabIndex = 0;
            this.lblNewProp.Text = "新数据";
            // 
            // lblNewColor
            // 
            this.lblNewColor.AutoSize = true;
            this.lblNewColor.Location = new System.Drawing.Point(25, 35);
            this.lblNewColor.Name = "lblNewColor";
            this.lblNewColor.ShowSuffix = false;
            this.lblNewColor.Size = new System.Drawing.Size(41, 12);
            this.lblNewColor.SuffixColor = System.Drawing.Color.Red;
            this.lblNewColor.SuffixText = "";
            this.lblNewColor.TabIndex = 2;
            this.lblNewColor.Text = "颜色：";
            // 
            // helpPanel
            // 
            this.helpPanel.Controls.Add(this.lblMessage3);
            this.helpPanel.Controls.Add(this.lblMessage2);
            this.helpPanel.Controls.Add(this.lblMessage1);
            this.helpPanel.Controls.Add(this.lblhelp);
            this.helpPanel.Location = new System.Drawing.Point(405, 44);
            this.helpPanel.Name = "helpPanel";
            this.helpPanel.Size = new System.Drawing.Size(383, 100);
            this.helpPanel.TabIndex = 2;
            this.helpPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Paint);
            // 
            // lblMessage3
            // 
            this.lblMessage3.AutoSize = true;
            this.lblMessage3.ForeColor = System.Drawing.Color.Blue;
            this.lblMessage3.Location = new System.Drawing.Point(8, 66);
            this.lblMessage3.Name = "lblMessage3";
            this.lblMessage3.ShowSuffix = false;
            this.lblMessage3.Size = new System.Drawing.Size(125, 12);
            this.lblMessage3.SuffixColor = System.Drawing.Color.Red;
            this.lblMessage3.SuffixText = "";
            this.lblMessage3.TabIndex = 3;
            this.lblMessage3.Text = "在搜索结果中的展现。";
            // 
            // lblMessage2
            // 
            this.lblMessage2.AutoSize = true;
            this.lblMessage2.ForeColor = System.Drawing.Color.Blue;
            this.lblMessage2.Location = new System.Drawing.Point(8, 49);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.ShowSuffix = false;
            this.lblMessage2.Size = new System.Drawing.Size(371, 12);
            this.lblMessage2.SuffixColor = System.Drawing.Color.Red;
            this.lblMessage2.SuffixText = "";
            this.lblMessage2.TabIndex = 2;
            this.lblMessage2.Text = "新系统使用色系进行颜色聚类管理，请准确选择色系,这将影响到商品";
            // 
            // lblMessage1
            // 
            this.lblMessage1.AutoSize = true;
            this.lblMessage1.ForeColor = System.Drawing.Color.Blue;
            this.lblMessage1.Location = new System.Drawing.Point(8, 27);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.ShowSuffix = false;
            this.lblMessage1.Size = new System.Drawing.Size(269, 12);
            this.lblMessage1.SuffixColor = System.Drawing.Color.Red;
            this.lblMessage1.SuffixText = "";
            this.lblMessage1.TabIndex = 1;
            this.lblMessage1.Text = "新系统中，颜色属性是唯一支持上传图片的属性。";
            // 
            // lblhelp
            // 
            this.lblhelp.AutoSize = true;
            this.lblhelp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblhelp.Location = new System.Drawing.Point(4, 6);
            this.lblhelp.Name = "lblhelp";
            this.lblhelp.ShowSuffix = false;
            this.lblhelp.Size = new System.Drawing.Size(57, 12);
            this.lblhelp.SuffixColor = System.Drawing.Color.Red;
            this.lblhelp.SuffixText = "";
            this.lblhelp.TabIndex = 0;
            this.lblhelp.Text = "帮助说明";
            // 
            // oldColorPanel
            // 
            this.oldColorPanel.AutoScroll = true;
            this.oldColorPanel.Controls.Add(this.lblOldProp);
            this.oldColorPanel.Controls.Add(this.lblOldColor);
            this.oldColorPanel.Location = new System.Drawing.Point(8, 44);
            this.oldColorPanel.Name = "oldColorPanel";
            this.oldColorPanel.Size = new System.Drawing.Size(396, 100);
            this.oldColorPanel.TabIndex = 1;
            this.oldColorPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Paint);
            // 
            // lblOldProp
            // 
            this.lblOldProp.AutoSize = true;
            this.lblOldProp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOldProp.Location = new System.Drawing.Point(9, 6);
            this.lblOldProp.Name = "lblOldProp";
            this.lblOldProp.ShowSuffix = false;
            this.lblOldProp.Size = new System.Drawing.Size(57, 12);
            this.lblOldProp.SuffixColor = System.Drawing.Color.Red;
            this.lblOldProp.SuffixText = "";
            this.lblOldProp.TabIndex = 0;
            this.lblOldProp.Text = "原有数据";
            // 
            // lblOldColor
            // 
            this.lblOldColor.AutoSize = true;
            this.lblOldColor.Location = new System.Drawing.Point(25, 27);
            this.lblOldColor.Name = "lblOldColor";
            this.lblOldColor.ShowSuffix = false;
            this.lblOldColor.Size = new System.Drawing.Size(41, 12);
            this.lblOldColor.SuffixColor = System.Drawing.Color.Red;
            this.lblOldColor.SuffixText = "";
            this.lblOldColor.TabIndex = 1;
            this.lblOldColor.Text = "颜色：";
            // 
            // lblEditColorProp
            // 
            this.lblEditColorProp.AutoSize = true;
            this.lblEditColorProp.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEditColorProp.Location = new System.Drawing.Point(12, 13);
            this.lblEditColorProp.Name = "lblEditColorProp";
            this.lblEditColorProp.ShowSuffix = false;
            this.lblEditColorProp.Size = new System.Drawing.Size(119, 16);
            this.lblEditColorProp.SuffixColor = System.Drawing.Color.Red;
            this.lblEditColorProp.SuffixText = "";
            this.lblEditColorProp.TabIndex = 0;
            this.lblEditColorProp.Text = "编辑属性-颜色";
            // 
            // TransColorUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.newColorPanel);
            this.Controls.Add(this.helpPanel);
            this.Controls.Add(this.oldColorPanel);
            this.Controls.Add(this.lblEditColorProp);
            this.Name = "TransColorUCL";
            this.Size = new System.Drawing.Size(791, 420);
            this.newColorPanel.ResumeLayout(false);
            this.newColorPanel.PerformLayout();
            this.helpPanel.ResumeLayout(false);
            this.helpPanel.PerformLayout();
            this.oldColorPanel.ResumeLayout(false);
            this.oldColorPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
