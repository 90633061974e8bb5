/*
 * Shows one fixed multi-line message label on a BaseUC. The control has no behaviour beyond
 * building that label.
 */
namespace NetShop.Client
{
    /// <summary>
    /// 新建商品向导的完成页：新增商品已保存到本地。
    /// </summary>
    public class NewProductSuccess_GrideUCL : BaseUC
    {
        private NetShop.Controls.MyLabel lblMsg;

        public NewProductSuccess_GrideUCL()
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
            this.lblMsg.Text = "新增商品成功！商品已保存到本地，上传后即发布到网店。\r\n\r\n点击【继续添加】新增下一个商品，点击【复制到其它网店】把它复制到其他网店。";
            // 
            // NewProductSuccess_GrideUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblMsg);
            this.Name = "NewProductSuccess_GrideUCL";
            this.Size = new System.Drawing.Size(807, 401);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
