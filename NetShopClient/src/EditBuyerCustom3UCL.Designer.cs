namespace NetShop.Client
{
    partial class EditBuyerCustom3UCL
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtBuyerCustom3 = new NetShop.Controls.MyTextBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // txtBuyerCustom3
            // 
            this.txtBuyerCustom3.Location = new System.Drawing.Point(91, 27);
            this.txtBuyerCustom3.Name = "txtBuyerCustom3";
            this.txtBuyerCustom3.ShowWaterMark = false;
            this.txtBuyerCustom3.Size = new System.Drawing.Size(449, 21);
            this.txtBuyerCustom3.TabIndex = 3;
            this.txtBuyerCustom3.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBuyerCustom3.WaterMarkText = "";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(14, 30);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(71, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 2;
            this.myLabel1.Text = "买家自定义3";
            // 
            // EditBuyerCustom3UCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtBuyerCustom3);
            this.Controls.Add(this.myLabel1);
            this.Name = "EditBuyerCustom3UCL";
            this.Size = new System.Drawing.Size(620, 224);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.MyTextBox txtBuyerCustom3;
        private Controls.MyLabel myLabel1;
    }
}
