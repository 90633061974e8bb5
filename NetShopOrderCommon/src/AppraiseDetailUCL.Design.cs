/*
 * Builds the appraisal control's layout: a group box docked to fill the control holds a product
 * picture, a panel of three level radio buttons, a panel for bad-appraisal reasons, a content text
 * box and their labels. Dispose frees the components container when it is not null, then disposes
 * the base control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Controls;
using NetShop.OrderCommon.Properties;
namespace NetShop.OrderCommon
{
    public partial class AppraiseDetailUCL
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All three radio buttons share the rdoGood_CheckedChanged handler. The asterisks lb2 and
        /// lb3, the reason label and the title start hidden, so that handler decides which of them
        /// appear.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new NetShop.Controls.MyGroupBox();
            this.lb3 = new NetShop.Controls.MyLabel();
            this.lb2 = new NetShop.Controls.MyLabel();
            this.lbl1 = new NetShop.Controls.MyLabel();
            this.paneappraiseLevel = new NetShop.Controls.MyPanel();
            this.rdoGood = new NetShop.Controls.MyRadioButton();
            this.rdoMiddle = new NetShop.Controls.MyRadioButton();
            this.rdoBad = new NetShop.Controls.MyRadioButton();
            this.panelBadReason = new NetShop.Controls.MyPanel();
            this.lbAppraiseReason = new NetShop.Controls.MyLabel();
            this.labelTitle = new NetShop.Controls.MyLabel();
            this.txtContent = new NetShop.Controls.MyRichTextBox();
            this.label2 = new NetShop.Controls.MyLabel();
            this.label1 = new NetShop.Controls.MyLabel();
            this.picImg = new NetShop.Controls.MyPictureBox();
            this.groupBox1.SuspendLayout();
            this.paneappraiseLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImg)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lb3);
            this.groupBox1.Controls.Add(this.lb2);
            this.groupBox1.Controls.Add(this.lbl1);
            this.groupBox1.Controls.Add(this.paneappraiseLevel);
            this.groupBox1.Controls.Add(this.panelBadReason);
            this.groupBox1.Controls.Add(this.lbAppraiseReason);
            this.groupBox1.Controls.Add(this.labelTitle);
            this.groupBox1.Controls.Add(this.txtContent);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.picImg);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(729, 165);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lb3
            // 
            this.lb3.AutoSize = true;
            this.lb3.ForeColor = System.Drawing.Color.Red;
            this.lb3.Location = new System.Drawing.Point(165, 94);
            this.lb3.Name = "lb3";
            this.lb3.ShowSuffix = false;
            this.lb3.Size = new System.Drawing.Size(11, 12);
            this.lb3.SuffixColor = System.Drawing.Color.Red;
            this.lb3.SuffixText = "";
            this.lb3.TabIndex = 59;
            this.lb3.Text = "*";
            this.lb3.Visible = false;
            // 
            // lb2
            // 
            this.lb2.AutoSize = true;
            this.lb2.ForeColor = System.Drawing.Color.Red;
            this.lb2.Location = new System.Drawing.Point(165, 66);
            this.lb2.Name = "lb2";
            this.lb2.ShowSuffix = false;
            this.lb2.Size = new System.Drawing.Size(11, 12);
            this.lb2.SuffixColor = System.Drawing.Color.Red;
            this.lb2.SuffixText = "";
            this.lb2.TabIndex = 58;
            this.lb2.Text = "*";
            this.lb2.Visible = false;
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.ForeColor = System.Drawing.Color.Red;
            this.lbl1.Location = new System.Drawing.Point(165, 28);
            this.lbl1.Name = "lbl1";
            this.lbl1.ShowSuffix = false;
            this.lbl1.Size = new System.Drawing.Size(11, 12);
            this.lbl1.SuffixColor = System.Drawing.Color.Red;
            this.lbl1.SuffixText = "";
            this.lbl1.TabIndex = 57;
            this.lbl1.Text = "*";
            // 
            // paneappraiseLevel
            // 
            this.paneappraiseLevel.Controls.Add(this.rdoGood);
            this.paneappraiseLevel.Controls.Add(this.rdoMiddle);
            this.paneappraiseLevel.Controls.Add(this.rdoBad);
            this.paneappraiseLevel.Location = new System.Drawing.Point(179, 22);
            this.paneappraiseLevel.Name = "paneappraiseLevel";
            this.paneappraiseLevel.Size = new System.Drawing.Size(541, 23);
            this.paneappraiseLevel.TabIndex = 0;
            // 
            // rdoGood
            // 
            this.rdoGood.Image = global::NetShop.OrderCommon.Properties.Resources.工作区_批量;
            this.rdoGood.Location = new System.Drawing.Point(3, -1);
            this.rdoGood.Name = "rdoGood";
            this.rdoGood.Size = new System.Drawing.Size(95, 25);
            this.rdoGood.TabIndex = 0;
            this.rdoGood.Text = "好评";
            this.rdoGood.UseVisualStyleBackColor = true;
            this.rdoGood.CheckedChanged += new System.EventHandler(this.rdoGood_CheckedChanged);
            // 
            // rdoMiddle
            // 
            this.rdoMiddle.Image = global::NetShop.OrderCommon.Properties.Resources.工作区_批量;
            this.rdoMiddle.Location = new System.Drawing.Point(101, -1);
            this.rdoMiddle.Name = "rdoMiddle";
            this.rdoMiddle.Size = new System.Drawing.Size(95, 25);
            this.rdoMiddle.TabIndex = 0;
            this.rdoMiddle.Text = "中评";
            this.rdoMiddle.UseVisualStyleBackColor = true;
            this.rdoMiddle.CheckedChanged += new System.EventHandler(this.rdoGood_CheckedChanged);
            // 
            // rdoBad
            // 
            this.rdoBad.Image = global::NetShop.OrderCommon.Properties.Resources.备注_0;
            this.rdoBad.Location = new System.Drawing.Point(200, -1);
            this.rdoBad.Name = "rdoBad";
            this.rdoBad.Size = new System.Drawing.Size(95, 25);
            this.rdoBad.TabIndex = 0;
            this.rdoBad.Text = "差评";
            this.rdoBad.UseVisualStyleBackColor = true;
            this.rdoBad.CheckedChanged += new System.EventHandler(this.rdoGood_CheckedChanged);
            // 
            // panelBadReason
            // 
            this.panelBadReason.Location = new System.Drawing.Point(179, 63);
            this.panelBadReason.Name = "panelBadReason";
            this.panelBadReason.Size = new System.Drawing.Size(541, 20);
            this.panelBadReason.TabIndex = 7;
            // 
            // lbAppraiseReason
            // 
            this.lbAppraiseReason.AutoSize = true;
            this.lbAppraiseReason.Location = new System.Drawing.Point(111, 66);
            this.lbAppraiseReason.Name = "lbAppraiseReason";
            this.lbAppraiseReason.ShowSuffix = false;
            this.lbAppraiseReason.Size = new System.Drawing.Size(53, 12);
            this.lbAppraiseReason.SuffixColor = System.Drawing.Color.Red;
            this.lbAppraiseReason.SuffixText = "";
            this.lbAppraiseReason.TabIndex = 12;
            this.lbAppraiseReason.Text = "差评原因";
            this.lbAppraiseReason.Visible = false;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.ForeColor = System.Drawing.Color.Blue;
            this.labelTitle.Location = new System.Drawing.Point(177, 48);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.ShowSuffix = false;
            this.labelTitle.Size = new System.Drawing.Size(365, 12);
            this.labelTitle.SuffixColor = System.Drawing.Color.Red;
            this.labelTitle.SuffixText = "";
            this.labelTitle.TabIndex = 11;
            this.labelTitle.Text = "请您在作出差评前，先与买家进行沟通。请认真选择真实的差评原因";
            this.labelTitle.Visible = false;
            // 
            // txtContent
            // 
            this.txtContent.Location = new System.Drawing.Point(179, 89);
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new System.Drawing.Size(541, 67);
            this.txtContent.TabIndex = 6;
            this.txtContent.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(111, 94);
            this.label2.Name = "label2";
            this.label2.ShowSuffix = false;
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.SuffixColor = System.Drawing.Color.Red;
            this.label2.SuffixText = "";
            this.label2.TabIndex = 6;
            this.label2.Text = "评价内容";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(135, 28);
            this.label1.Name = "label1";
            this.label1.ShowSuffix = false;
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.SuffixColor = System.Drawing.Color.Red;
            this.label1.SuffixText = "";
            this.label1.TabIndex = 5;
            this.label1.Text = "评价";
            // 
            // picImg
            // 
            this.picImg.Location = new System.Drawing.Point(12, 29);
            this.picImg.Name = "picImg";
            this.picImg.Size = new System.Drawing.Size(89, 106);
            this.picImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImg.TabIndex = 3;
            this.picImg.TabStop = false;
            // 
            // AppraiseDetailUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "AppraiseDetailUCL";
            this.Size = new System.Drawing.Size(729, 165);
            this.Load += new System.EventHandler(this.AppraiseDetailUCL_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.paneappraiseLevel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImg)).EndInit();
            this.ResumeLayout(false);

        }



        #region 界面成员变量

        private System.ComponentModel.IContainer components = null;
        private NetShop.Controls.MyGroupBox groupBox1;
        private NetShop.Controls.MyPanel panelBadReason;
        private NetShop.Controls.MyPanel paneappraiseLevel;
        private NetShop.Controls.MyLabel lbAppraiseReason;
        private NetShop.Controls.MyLabel labelTitle;
        private NetShop.Controls.MyRichTextBox txtContent;
        private NetShop.Controls.MyLabel label2;
        private NetShop.Controls.MyLabel label1;
        private NetShop.Controls.MyPictureBox picImg;
        private NetShop.Controls.MyRadioButton rdoGood;
        private NetShop.Controls.MyRadioButton rdoMiddle;
        private NetShop.Controls.MyRadioButton rdoBad;
        private NetShop.Controls.MyLabel lb3;
        private NetShop.Controls.MyLabel lb2;
        private NetShop.Controls.MyLabel lbl1;

        #endregion
    }
}
