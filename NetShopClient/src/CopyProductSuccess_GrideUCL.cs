/*
 * Wizard finishing page that only shows a fixed message that the product was copied to the chosen
 * shops.
 */
namespace NetShop.Client
{
    /// <summary>
    /// 新建商品向导的完成页：商品已复制到所选的其他网店。
    /// </summary>
    public class CopyProductSuccess_GrideUCL : BaseUC
    {
        private NetShop.Controls.MyLabel lblMsg;

        public CopyProductSuccess_GrideUCL()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblMsg = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(43, 34);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.ShowSuffix = false;
            this.lblMsg.SuffixColor = System.Drawing.Color.Red;
            this.lblMsg.SuffixText = "";
            this.lblMsg.TabIndex = 1;
            this.lblMsg.Text = "复制商品成功！商品已复制到所选的网店并保存到本地，上传后即发布到这些网店。\r\n\r\n点击【继续添加】新增下一个商品。";
            // 
            // CopyProductSuccess_GrideUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblMsg);
            this.Name = "CopyProductSuccess_GrideUCL";
            this.Size = new System.Drawing.Size(807, 401);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
