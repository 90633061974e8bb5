/*
 * Dialog that hosts DefaultValueUC for one shop. Save runs the control's own validation and then
 * its save, and shows any message while keeping the dialog open. It closes with OK only when both
 * steps report no error.
 */
using System;
using System.Windows.Forms;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 设置网店商品的默认值（承载 DefaultValueUC），保存成功后以 OK 关闭
    /// </summary>
    public class DefaultValueForm : BaseForm
    {
        public DefaultValueForm(int shopId)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.defaultValueUC1.ShopId = shopId;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // SaveDefaultValue runs only when CheckData returned no message, so one block below
            // reports whichever step failed.
            string error = defaultValueUC1.CheckData();
            if (string.IsNullOrEmpty(error))
            {
                error = defaultValueUC1.SaveDefaultValue();
            }
            if (!string.IsNullOrEmpty(error))
            {
                MessageBox.Show(error, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Setting DialogResult on a modal form closes it, and callers see OK only after a
            // successful save.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region 设计器生成的代码

        private DefaultValueUC defaultValueUC1;
        private NetShop.Controls.MyButton btnSave;
        private NetShop.Controls.MyButton btnCancel;

        private void InitializeComponent()
        {
            this.defaultValueUC1 = new DefaultValueUC();
            this.btnSave = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.SuspendLayout();
            // 
            // defaultValueUC1
            // 
            this.defaultValueUC1.Location = new System.Drawing.Point(12, 12);
            this.defaultValueUC1.Name = "defaultValueUC1";
            this.defaultValueUC1.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new System.Drawing.Point(200, 185);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(281, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // DefaultValueForm
            // 
            this.AutoScroll = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(368, 220);
            this.Controls.Add(this.defaultValueUC1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DefaultValueForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "设置默认值";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
