using System;
using System.Windows.Forms;

namespace NetShop.Client {
    partial class EditProCode {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.txtCodePrefixes = new NetShop.Controls.MyTextBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.txtSellCutting = new NetShop.Controls.MyTextBox();
            this.txtSuffix = new NetShop.Controls.MyTextBox();
            this.txtSellSuffix = new NetShop.Controls.MyTextBox();
            this.chkUpdateSell = new NetShop.Controls.MyCheckBox();
            this.lblHowToSet = new NetShop.Controls.MyLinkLabel();
            this.numSuffixCount = new System.Windows.Forms.NumericUpDown();
            this.numSellSuffixCount = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numSuffixCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSellSuffixCount)).BeginInit();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(48, 16);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = true;
            this.myLabel1.Size = new System.Drawing.Size(59, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "*";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "编码前缀*";
            // 
            // txtCodePrefixes
            // 
            this.txtCodePrefixes.Location = new System.Drawing.Point(113, 12);
            this.txtCodePrefixes.Name = "txtCodePrefixes";
            this.txtCodePrefixes.ShowWaterMark = false;
            this.txtCodePrefixes.Size = new System.Drawing.Size(135, 21);
            this.txtCodePrefixes.TabIndex = 1;
            this.txtCodePrefixes.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtCodePrefixes.WaterMarkText = "";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(48, 44);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(53, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 2;
            this.myLabel2.Text = "后缀位数";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(18, 95);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(89, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 3;
            this.myLabel3.Text = "销售属性分割符";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(6, 123);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(101, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 4;
            this.myLabel4.Text = "销售属性后缀位数";
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(322, 22);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(65, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 5;
            this.myLabel5.Text = "后缀起始值";
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Location = new System.Drawing.Point(274, 101);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(113, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 6;
            this.myLabel6.Text = "销售属性后缀起始值";
            // 
            // txtSellCutting
            // 
            this.txtSellCutting.Location = new System.Drawing.Point(113, 91);
            this.txtSellCutting.Name = "txtSellCutting";
            this.txtSellCutting.ShowWaterMark = false;
            this.txtSellCutting.Size = new System.Drawing.Size(135, 21);
            this.txtSellCutting.TabIndex = 8;
            this.txtSellCutting.Text = "-";
            this.txtSellCutting.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSellCutting.WaterMarkText = "";
            // 
            // txtSuffix
            // 
            this.txtSuffix.Location = new System.Drawing.Point(393, 18);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.ShowWaterMark = false;
            this.txtSuffix.Size = new System.Drawing.Size(100, 21);
            this.txtSuffix.TabIndex = 10;
            this.txtSuffix.Text = "1";
            this.txtSuffix.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSuffix.WaterMarkText = "";
            // 
            // txtSellSuffix
            // 
            this.txtSellSuffix.Location = new System.Drawing.Point(393, 96);
            this.txtSellSuffix.Name = "txtSellSuffix";
            this.txtSellSuffix.ShowWaterMark = false;
            this.txtSellSuffix.Size = new System.Drawing.Size(100, 21);
            this.txtSellSuffix.TabIndex = 11;
            this.txtSellSuffix.Text = "1";
            this.txtSellSuffix.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSellSuffix.WaterMarkText = "";
            // 
            // chkUpdateSell
            // 
            this.chkUpdateSell.AutoSize = true;
            this.chkUpdateSell.Checked = true;
            this.chkUpdateSell.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUpdateSell.Location = new System.Drawing.Point(113, 68);
            this.chkUpdateSell.Name = "chkUpdateSell";
            this.chkUpdateSell.Size = new System.Drawing.Size(168, 16);
            this.chkUpdateSell.TabIndex = 12;
            this.chkUpdateSell.Text = "批量修改销售属性商家编码";
            this.chkUpdateSell.UseVisualStyleBackColor = true;
            this.chkUpdateSell.CheckedChanged += new System.EventHandler(this.chkUpdateSell_CheckedChanged);
            // 
            // lblHowToSet
            // 
            this.lblHowToSet.AutoSize = true;
            this.lblHowToSet.Location = new System.Drawing.Point(427, 131);
            this.lblHowToSet.Name = "lblHowToSet";
            this.lblHowToSet.Size = new System.Drawing.Size(65, 12);
            this.lblHowToSet.TabIndex = 13;
            this.lblHowToSet.TabStop = true;
            this.lblHowToSet.Text = "如何设置？";
            this.lblHowToSet.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblHowToSet_LinkClicked);
            // 
            // numSuffixCount
            // 
            this.numSuffixCount.Location = new System.Drawing.Point(113, 40);
            this.numSuffixCount.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numSuffixCount.Name = "numSuffixCount";
            this.numSuffixCount.Size = new System.Drawing.Size(75, 21);
            this.numSuffixCount.TabIndex = 15;
            this.numSuffixCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numSellSuffixCount
            // 
            this.numSellSuffixCount.Location = new System.Drawing.Point(113, 119);
            this.numSellSuffixCount.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numSellSuffixCount.Name = "numSellSuffixCount";
            this.numSellSuffixCount.Size = new System.Drawing.Size(75, 21);
            this.numSellSuffixCount.TabIndex = 16;
            this.numSellSuffixCount.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(193, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 17;
            this.label1.Text = "(0-9)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(194, 123);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 18;
            this.label2.Text = "(0-9)";
            // 
            // EditProCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numSellSuffixCount);
            this.Controls.Add(this.numSuffixCount);
            this.Controls.Add(this.lblHowToSet);
            this.Controls.Add(this.chkUpdateSell);
            this.Controls.Add(this.txtSellSuffix);
            this.Controls.Add(this.txtSuffix);
            this.Controls.Add(this.txtSellCutting);
            this.Controls.Add(this.myLabel6);
            this.Controls.Add(this.myLabel5);
            this.Controls.Add(this.myLabel4);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.txtCodePrefixes);
            this.Controls.Add(this.myLabel1);
            this.Name = "EditProCode";
            this.Size = new System.Drawing.Size(571, 162);
            ((System.ComponentModel.ISupportInitialize)(this.numSuffixCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSellSuffixCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyTextBox txtCodePrefixes;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyTextBox txtSellCutting;
        private NetShop.Controls.MyTextBox txtSuffix;
        private NetShop.Controls.MyTextBox txtSellSuffix;
        private NetShop.Controls.MyCheckBox chkUpdateSell;
        private NetShop.Controls.MyLinkLabel lblHowToSet;
        private System.Windows.Forms.NumericUpDown numSuffixCount;
        private System.Windows.Forms.NumericUpDown numSellSuffixCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
