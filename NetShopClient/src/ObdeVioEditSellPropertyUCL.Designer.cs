using NetShop.Controls;
namespace NetShop.Client
{
    partial class ObdeVioEditSellPropertyUCL
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSellName = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.lstSellPro = new NetShop.Controls.MyListBox();
            this.lsbSelect = new NetShop.Controls.MyListBox();
            this.btnAdd = new NetShop.Controls.MyButton();
            this.btnDel = new NetShop.Controls.MyButton();
            this.txtSearchTxt = new NetShop.Controls.MyTextBox();
            this.SuspendLayout();
            // 
            // lblSellName
            // 
            this.lblSellName.AutoSize = true;
            this.lblSellName.Location = new System.Drawing.Point(9, 13);
            this.lblSellName.Name = "lblSellName";
            this.lblSellName.ShowSuffix = false;
            this.lblSellName.Size = new System.Drawing.Size(0, 12);
            this.lblSellName.SuffixColor = System.Drawing.Color.Red;
            this.lblSellName.SuffixText = "";
            this.lblSellName.TabIndex = 0;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(222, 13);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(41, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 1;
            this.myLabel2.Text = "已选：";
            // 
            // lstSellPro
            // 
            this.lstSellPro.FormattingEnabled = true;
            this.lstSellPro.ItemHeight = 12;
            this.lstSellPro.Location = new System.Drawing.Point(6, 51);
            this.lstSellPro.Name = "lstSellPro";
            this.lstSellPro.Size = new System.Drawing.Size(105, 124);
            this.lstSellPro.TabIndex = 2;
            // 
            // lsbSelect
            // 
            this.lsbSelect.FormattingEnabled = true;
            this.lsbSelect.ItemHeight = 12;
            this.lsbSelect.Location = new System.Drawing.Point(224, 27);
            this.lsbSelect.Name = "lsbSelect";
            this.lsbSelect.Size = new System.Drawing.Size(105, 148);
            this.lsbSelect.TabIndex = 3;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(134, 87);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "添加>>";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(134, 125);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 5;
            this.btnDel.Text = "<<删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // txtSearchTxt
            // 
            this.txtSearchTxt.Location = new System.Drawing.Point(6, 28);
            this.txtSearchTxt.Name = "txtSearchTxt";
            this.txtSearchTxt.ShowWaterMark = false;
            this.txtSearchTxt.Size = new System.Drawing.Size(105, 21);
            this.txtSearchTxt.TabIndex = 6;
            this.txtSearchTxt.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSearchTxt.WaterMarkText = "";
            this.txtSearchTxt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearchTxt_KeyUp);
            // 
            // ObdeVioEditSellPropertyUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtSearchTxt);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lsbSelect);
            this.Controls.Add(this.lstSellPro);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.lblSellName);
            this.Name = "ObdeVioEditSellPropertyUCL";
            this.Size = new System.Drawing.Size(357, 190);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MyLabel lblSellName;
        private MyLabel myLabel2;
        private MyListBox lstSellPro;
        private MyListBox lsbSelect;
        private MyButton btnAdd;
        private MyButton btnDel;
        private MyTextBox txtSearchTxt;
    }
}
