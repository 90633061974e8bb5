/*
 * Dialog that splits logistics templates into a not-shown tree (tvHidden) and a shown tree
 * (tvShow), loaded from LogisticsTemplateController.OnLoadTmp with false and true. The add and
 * remove buttons move the selected node from one tree to the other, and since each node carries
 * its LogisticsTemplateDTO in Tag, the DTO moves with it. Nothing is stored until OK, which sets
 * Show on every DTO by the tree it ends in and saves each one through the same controller; Cancel
 * closes without saving.
 */
namespace NetShop.OrderCommon
{
    using NetShop.Client.Controller;
    using NetShop.Client.DTO;
    using NetShop.Controls;
    using NetShop.OperateUtil;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class SetLogisticsTemplateVisible : Form
    {
        private IContainer components;
        private MyLabel myLabel1;
        private MyLabel myLabel2;
        private MyLabel myLabel3;
        private TreeView tvHidden;
        private TreeView tvShow;
        private Button btnOk;
        private Button btnCancel;
        private Button btnShow;
        private Button btnHidden;
        private LogisticsTemplateController logisticsTemplateController;

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SetLogisticsTemplateVisible));
            myLabel1 = new MyLabel();
            myLabel2 = new MyLabel();
            myLabel3 = new MyLabel();
            tvHidden = new TreeView();
            tvShow = new TreeView();
            btnOk = new Button();
            btnCancel = new Button();
            btnShow = new Button();
            btnHidden = new Button();
            SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Font = new System.Drawing.Font("新宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel1.ForeColor = System.Drawing.Color.Blue;
            this.myLabel1.Location = new System.Drawing.Point(6, 9);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(472, 16);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "常用快递单模板会在您打印快递单的快递单模板选择框内供您选择";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(7, 34);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(65, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 1;
            this.myLabel2.Text = "不常用模板";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(320, 34);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(53, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 1;
            this.myLabel3.Text = "常用模板";
            // 
            // tvHidden
            // 
            this.tvHidden.Location = new System.Drawing.Point(9, 49);
            this.tvHidden.Name = "tvHidden";
            this.tvHidden.Size = new System.Drawing.Size(198, 322);
            this.tvHidden.TabIndex = 2;
            // 
            // tvShow
            // 
            this.tvShow.Location = new System.Drawing.Point(322, 49);
            this.tvShow.Name = "tvShow";
            this.tvShow.Size = new System.Drawing.Size(198, 322);
            this.tvShow.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(349, 384);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(445, 384);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(226, 103);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(75, 23);
            this.btnShow.TabIndex = 3;
            this.btnShow.Text = "添加-->";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnHidden
            // 
            this.btnHidden.Location = new System.Drawing.Point(226, 272);
            this.btnHidden.Name = "btnHidden";
            this.btnHidden.Size = new System.Drawing.Size(75, 23);
            this.btnHidden.TabIndex = 3;
            this.btnHidden.Text = "<--删除";
            this.btnHidden.UseVisualStyleBackColor = true;
            this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
            // 
            // SetLogisticsTemplateVisible
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 412);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnHidden);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tvShow);
            this.Controls.Add(this.tvHidden);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.myLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetLogisticsTemplateVisible";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "请选择需要经常使用的快递单模板";
            this.Load += new System.EventHandler(this.SetLogisticsTemplateVisible_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public SetLogisticsTemplateVisible()
        {
            InitializeComponent();

            this.Icon = LoginOnLine.GetIcon();

            // One controller serves both the loading in Initial and the saving in btnOk_Click.
            logisticsTemplateController = new LogisticsTemplateController();
        }

        private void SetLogisticsTemplateVisible_Load(object sender, EventArgs e)
        {
            Initial();
        }

        private void Initial()
        {
            // Both trees are cleared before filling, so running Initial again does not duplicate
            // nodes.
            tvShow.Nodes.Clear();
            List<LogisticsTemplateDTO> lstDt;
            logisticsTemplateController.OnLoadTmp(true, out lstDt);
            if (lstDt != null)
            {
                foreach (var item in lstDt)
                {
                    // Name and Text both take the LogisticsCode, and Tag keeps the DTO that
                    // btnOk_Click later updates and saves.
                    TreeNode tn = new TreeNode()
                    {
                        Name = item.LogisticsCode,
                        Text = item.LogisticsCode,
                        Tag = item
                    };
                    this.tvShow.Nodes.Add(tn);
                }
            }
            tvHidden.Nodes.Clear();
            List<LogisticsTemplateDTO> lstDt2;
            logisticsTemplateController.OnLoadTmp(false, out lstDt2);
            if (lstDt2 != null)
            {
                foreach (var item in lstDt2)
                {
                    TreeNode tn = new TreeNode()
                    {
                        Name = item.LogisticsCode,
                        Text = item.LogisticsCode,
                        Tag = item
                    };
                    this.tvHidden.Nodes.Add(tn);
                }
            }
        }
        /// <summary>
        /// 添加到常用模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShow_Click(object sender, EventArgs e)
        {
            TreeNode node = tvHidden.SelectedNode;
            if (node == null) return;
            // The neighbours are read before removal, because once removed the node no longer has
            // siblings in tvHidden.
            TreeNode prevNode = node.PrevNode;
            TreeNode nextNode = node.NextNode;
            tvHidden.Nodes.Remove(node);
            // The moved node goes to the end of tvShow with its Tag intact.
            tvShow.Nodes.Add(node);
            // Selection passes to the previous node, or to the next one if the moved node was
            // first, so repeated clicks keep moving items.
            if (prevNode != null)
            {
                this.tvHidden.SelectedNode = prevNode;
            }
            else if (nextNode != null)
            {
                this.tvHidden.SelectedNode = nextNode;
            }
        }

        /// <summary>
        /// 从常用模板删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHidden_Click(object sender, EventArgs e)
        {
            TreeNode node = tvShow.SelectedNode;
            if (node == null) return;
            TreeNode prevNode = node.PrevNode;
            TreeNode nextNode = node.NextNode;
            // Mirror of btnShow_Click: the node moves from tvShow to the end of tvHidden, and the
            // selection passes to a neighbour in tvShow.
            tvShow.Nodes.Remove(node);
            tvHidden.Nodes.Add(node);
            if (prevNode != null)
            {
                this.tvShow.SelectedNode = prevNode;
            }
            else if (nextNode != null)
            {
                this.tvShow.SelectedNode = nextNode;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Every template is saved, moved or not, with one OnSave call each: the hidden ones
            // first with Show false, then the shown ones with Show true.
            foreach (TreeNode tn in tvHidden.Nodes)
            {
                LogisticsTemplateDTO item = tn.Tag as LogisticsTemplateDTO;
                item.Show = false;
                logisticsTemplateController.OnSave(item);
            }
            foreach (TreeNode tn in tvShow.Nodes)
            {
                LogisticsTemplateDTO item = tn.Tag as LogisticsTemplateDTO;
                item.Show = true;
                logisticsTemplateController.OnSave(item);
            }
            // DialogResult OK tells the form that opened the dialog that the choices were saved.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes with DialogResult Cancel; nodes moved in the dialog are not saved.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
