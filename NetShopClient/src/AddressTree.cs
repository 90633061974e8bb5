/*
 * A modal picker that builds a two-level tree from BaseController.GetAddrDt. Each node's Tag holds
 * its DataRow. On confirm, the rows of the chosen second-level node and its parent are read back
 * from those tags.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 从平台的地址（省、市）树中选择所在地：选中一个市后确定，SelectedProince / SelectedCity 为省、市的地址行
    /// </summary>
    public class AddressTree : BaseForm
    {
        /// <summary>
        /// Passed unchanged to every GetAddrDt call.
        /// </summary>
        private int sysId;

        public AddressTree(int sysId)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.sysId = sysId;
        }

        /// <summary>
        /// 选中的省
        /// </summary>
        public DataRow SelectedProince { get; private set; }

        /// <summary>
        /// 选中的市
        /// </summary>
        public DataRow SelectedCity { get; private set; }

        private void AddressTree_Load(object sender, EventArgs e)
        {
            BaseController controller = new BaseController();
            // Rows returned for "0" become first-level nodes. A null table leaves the tree empty.
            DataTable dtProvince = controller.GetAddrDt("0", sysId);
            if (dtProvince == null)
            {
                return;
            }
            foreach (DataRow province in dtProvince.Rows)
            {
                TreeNode provinceNode = tvAddress.Nodes.Add(province["address"].ToString());
                provinceNode.Tag = province;
                // Children are queried by the parent's address text, one query per first-level
                // row. A null result leaves that node childless, so it can never be confirmed.
                DataTable dtCity = controller.GetAddrDt(province["address"].ToString(), sysId);
                if (dtCity == null)
                {
                    continue;
                }
                foreach (DataRow city in dtCity.Rows)
                {
                    provinceNode.Nodes.Add(city["address"].ToString()).Tag = city;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            TreeNode node = tvAddress.SelectedNode;
            // Only a node with a parent can be confirmed. An empty selection or a first-level node
            // shows the prompt and keeps the form open.
            if (node == null || node.Parent == null)
            {
                MessageBox.Show("请选择所在的城市", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SelectedProince = node.Parent.Tag as DataRow;
            SelectedCity = node.Tag as DataRow;
            // Setting DialogResult closes the form when it is shown modally.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void tvAddress_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Double-clicking a first-level node is ignored here, so only second-level nodes
            // confirm on double-click.
            if (e.Node.Parent != null)
            {
                btnOK_Click(sender, e);
            }
        }

        #region 设计器生成的代码

        private TreeView tvAddress;
        private NetShop.Controls.MyButton btnOK;
        private NetShop.Controls.MyButton btnCancel;

        private void InitializeComponent()
        {
            this.tvAddress = new TreeView();
            this.btnOK = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.SuspendLayout();
            // 
            // tvAddress
            // 
            this.tvAddress.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tvAddress.HideSelection = false;
            this.tvAddress.Location = new System.Drawing.Point(12, 12);
            this.tvAddress.Name = "tvAddress";
            this.tvAddress.Size = new System.Drawing.Size(270, 330);
            this.tvAddress.TabIndex = 0;
            this.tvAddress.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.tvAddress_NodeMouseDoubleClick);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(126, 350);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(207, 350);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // AddressTree
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(294, 385);
            this.Controls.Add(this.tvAddress);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddressTree";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择所在地";
            this.Load += new EventHandler(this.AddressTree_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
