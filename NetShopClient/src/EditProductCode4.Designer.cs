using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NetShop.Client
{
    partial class EditProductCode4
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
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.chkUpdateSell4 = new NetShop.Controls.MyCheckBox();
            this.txtReplaceCode = new NetShop.Controls.MyTextBox();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(6, 16);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(77, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "全部更换为：";
            // 
            // chkUpdateSell4
            // 
            this.chkUpdateSell4.AutoSize = true;
            this.chkUpdateSell4.Location = new System.Drawing.Point(88, 50);
            this.chkUpdateSell4.Name = "chkUpdateSell4";
            this.chkUpdateSell4.Size = new System.Drawing.Size(168, 16);
            this.chkUpdateSell4.TabIndex = 1;
            this.chkUpdateSell4.Text = "同时修改销售属性商家编码";
            this.chkUpdateSell4.UseVisualStyleBackColor = true;
            // 
            // txtReplaceCode
            // 
            this.txtReplaceCode.Location = new System.Drawing.Point(88, 12);
            this.txtReplaceCode.Name = "txtReplaceCode";
            this.txtReplaceCode.ShowWaterMark = false;
            this.txtReplaceCode.Size = new System.Drawing.Size(328, 21);
            this.txtReplaceCode.TabIndex = 2;
            this.txtReplaceCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtReplaceCode.WaterMarkText = "";
            // 
            // EditProductCode4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtReplaceCode);
            this.Controls.Add(this.chkUpdateSell4);
            this.Controls.Add(this.myLabel1);
            this.Name = "EditProductCode4";
            this.Size = new System.Drawing.Size(571, 162);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.MyLabel myLabel1;
        private Controls.MyCheckBox chkUpdateSell4;
        private Controls.MyTextBox txtReplaceCode;
    }
}
