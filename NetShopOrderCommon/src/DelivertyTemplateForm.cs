/*
 * Lets the user pick a delivery template from a tree, edit its report layout in the embedded
 * designer, and write it to a .grf file under the Report folder. On load, the tree is filled from
 * the controller and one node is preselected. Each selection runs BeforeSelect, which offers to
 * save the outgoing template, then AfterSelect, which loads the incoming one. The fields report,
 * reportFileName and currentDeliveryTemplateDTO describe the template last loaded. NeedSave
 * decides from the two flags and the designer's Dirty state whether Save writes anything.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AxgrdesLib;
using Renrafen.CommonUtil;
using grproLib;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShop.Common;
using NetShop.OperateUtil;

#endregion

namespace NetShop.OrderCommon
{
    public partial class DelivertyTemplateForm : Form
    {
        private DeliveryTmpController deliveryTmpController;
        /// <summary>
        /// One report object is shared by all templates; LoadTemplate reloads it from file and
        /// hands it back to the designer on each load.
        /// </summary>
        private GridppReport report = new GridppReportClass();

        /// <summary>
        /// Template name to preselect. It is matched against node text, and when null or empty the
        /// first node is chosen instead.
        /// </summary>
        private string tmpCode;

        /// <summary>
        /// New and Update set these flags to force a save even when the designer is not dirty;
        /// AfterSelect clears both.
        /// </summary>
        private bool currentTemplateIsChanged;
        private bool currentTemplateIsSaved;

        private DeliveryTemplateDTO currentDeliveryTemplateDTO;

        /// <summary>
        /// Path of the selected template's own .grf file, set before any fallback. Saves go here,
        /// not to the base or default file that may have been read.
        /// </summary>
        private string reportFileName = string.Empty;

        private LoginService loginService = new LoginService();

        public DelivertyTemplateForm(string tmpCode)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.tmpCode = tmpCode;

            deliveryTmpController = new DeliveryTmpController();

            // Routes the designer's own save command through this form so that it targets
            // reportFileName.
            axGRDesigner1.SaveReport += axGRDesigner1_SaveReport;
        }

        private void axGRDesigner1_SaveReport(object sender, EventArgs e)
        {
            // Post commits pending designer edits into report before anything is written.
            if (axGRDesigner1.Dirty)
            {
                axGRDesigner1.Post();
            }

            if (report == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(reportFileName))
            {
                return;
            }

            axGRDesigner1.DefaultAction = false;

            // An existing file is overwritten in place. Only a template with no file yet asks the
            // user for a path, and cancelling that dialog writes nothing.
            if (File.Exists(reportFileName))
            {
                report.SaveToFile(reportFileName);
                MessageBox.Show("保存成功");
                return;
            }

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "grf|*.grf";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                report.SaveToFile(dlg.FileName);
            }
        }

        private void InitializetvTmp()
        {
            // The tree is cleared and refilled; each node keeps its DTO in Tag, which AfterSelect
            // needs to load a template.
            tvTmp.Nodes.Clear();

            List<DeliveryTemplateDTO> lstTmpDTO;
            // A null list leaves the tree empty and nothing is selected.
            deliveryTmpController.OnLoadTmp(true, out lstTmpDTO);

            if (lstTmpDTO != null)
            {
                foreach (var item in lstTmpDTO)
                {
                    AddTreeNode(item);
                }
            }

            // Setting SelectedNode inside this call fires BeforeSelect and AfterSelect, so the
            // preselected template is loaded here.
            InitializeSelectesNode();
        }

        private TreeNode AddTreeNode(DeliveryTemplateDTO deliveryTemplateDTO)
        {
            TreeNode newTreeNode = new TreeNode();
            // Name and Text both take TmpName, and InitializeSelectesNode matches on Text.
            newTreeNode.Name = deliveryTemplateDTO.TmpName;
            newTreeNode.Text = deliveryTemplateDTO.TmpName;
            newTreeNode.Tag = deliveryTemplateDTO;
            tvTmp.Nodes.Add(newTreeNode);

            return newTreeNode;
        }

        private void InitializeSelectesNode()
        {
            tvTmp.SelectedNode = null;

            // With tmpCode empty and three nodes, node 0 is chosen. With tmpCode set but no node
            // text equal to it, nothing stays selected and no template loads.
            if (string.IsNullOrEmpty(this.tmpCode) && tvTmp.Nodes.Count > 0)
            {
                tvTmp.SelectedNode = tvTmp.Nodes[0];
                return;
            }

            foreach (TreeNode item in tvTmp.Nodes)
            {
                if (item.Text == this.tmpCode)
                {
                    tvTmp.SelectedNode = item;
                    break;
                }
            }
        }

        private void tvTmp_AfterSelect(object sender, TreeViewEventArgs e)
        {
            var node = tvTmp.SelectedNode;
            // Tints the newly selected node; BeforeSelect resets the old one to Color.Empty.
            node.BackColor = System.Drawing.SystemColors.Control;

            // Buttons stay disabled for a node without a DTO. For a DTO node they are enabled, and
            // LoadTemplate then sets Delete from IsSystemTmp.
            SetButtonState(false);

            if (e.Node.Tag != null)
            {
                SetButtonState(true);
                // Flags are reset before loading, which is why New and Update set them again after
                // selecting.
                currentTemplateIsChanged = false;
                currentTemplateIsSaved = false;

                this.currentDeliveryTemplateDTO = e.Node.Tag as DeliveryTemplateDTO;
                LoadTemplate(this.currentDeliveryTemplateDTO);
            }

            // Import is shown only for one named node and only when the login check passes; every
            // other selection hides it.
            if (loginService.IsPellevoUser() && "佛山图书配货单" == e.Node.Text)
            {
                this.btnImport.Visible = true;
            }
            else
            {
                this.btnImport.Visible = false;
            }
        }

        private void LoadTemplate(DeliveryTemplateDTO deliveryTemplateDTO)
        {
            if (deliveryTemplateDTO != null)
            {
                var fileName = AppConfig.CurrentDomainDirectory + "Report\\" + deliveryTemplateDTO.TmpName + ".grf";
                this.reportFileName = fileName;

                // Lookup order is the template's own file, then the base template's file when
                // BaseTmpId is above zero, else the default delivery file. Example: a new template
                // A based on B reads B.grf, but reportFileName stays A.grf.
                if (!File.Exists(fileName))
                {
                    if (deliveryTemplateDTO.BaseTmpId > 0)
                    {
                        fileName = AppConfig.CurrentDomainDirectory + "Report\\" + deliveryTemplateDTO.BaseTmpName + ".grf";
                    }
                    else
                    {
                        fileName = AppConfig.CurrentDomainDirectory + "Report\\发货单.grf";
                    }
                }

                // If the fallback file is missing too, nothing is loaded into the designer.
                if (!File.Exists(fileName))
                {
                    MessageBox.Show("加载模板失败");
                    return;
                }

                report.LoadFromFile(fileName);
                report.PrintAsDesignPaper = true;
                report.PrintToStretch = false;
                axGRDesigner1.Report = report;

                if (deliveryTemplateDTO.IsSystemTmp)
                {
                    this.btnDel.Enabled = false;
                }
                else
                {
                    this.btnDel.Enabled = true;
                }
            }
        }

        private void SetButtonState(bool state)
        {
            this.btnDel.Enabled = state;
            this.btnSave.Enabled = state;
            this.btnUpdate.Enabled = state;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            InitializetvTmp();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            DeliveryTemplateDTO newDeliveryTemplateDTO = new DeliveryTemplateDTO();
            AddDelivertyTmpForm frm = new AddDelivertyTmpForm(newDeliveryTemplateDTO);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The dialog fills newDeliveryTemplateDTO, and selecting the node loads its base
                // or default layout. The flags are set afterwards because AfterSelect clears them,
                // so Save creates the new template's own file.
                var newTreeNode = AddTreeNode(newDeliveryTemplateDTO);
                tvTmp.SelectedNode = newTreeNode;
                currentTemplateIsChanged = true;
                currentTemplateIsSaved = false;
                Save();
            }
        }

        private bool NeedSave()
        {
            // Designer edits that are still dirty always need a save. Otherwise, only a New or
            // Update that has not been written yet does.
            if (currentDeliveryTemplateDTO == null)
            {
                return false;
            }

            if (axGRDesigner1.Dirty)
            {
                return true;
            }

            if ((currentTemplateIsChanged) && !currentTemplateIsSaved)
            {
                return true;
            }

            return false;
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            var node = tvTmp.SelectedNode;
            if (node == null)
            {
                return;
            }
            var info = "确认要删除模板: [" + tvTmp.SelectedNode.Text + "] 吗？";
            DialogResult dr = MessageBox.Show(info, "提示信息", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                // The record is deleted by the current DTO's id first. A neighbour (previous, else
                // next) is then selected before removal so that its template loads.
                this.deliveryTmpController.OnDelete(currentDeliveryTemplateDTO.TmpId);
                var lastNode = node.PrevNode;
                var nextNode = node.NextNode;
                if (lastNode != null)
                {
                    tvTmp.SelectedNode = lastNode;
                }
                else if (nextNode != null)
                {
                    tvTmp.SelectedNode = nextNode;
                }

                node.Remove();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
            MessageBox.Show("保存成功");
        }

        private void Save()
        {
            if (NeedSave())
            {
                // Post runs before SaveToFile so unposted designer edits reach the file.
                if (axGRDesigner1.Dirty)
                {
                    axGRDesigner1.Post();
                }
                report.SaveToFile(reportFileName);

                currentTemplateIsChanged = false;
                currentTemplateIsSaved = true;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (this.NeedSave())
            {
                // The question appears only when NeedSave reports pending changes; answering No
                // closes without saving.
                DialogResult dr = MessageBox.Show("模板有修改，是否先保存？", "提示信息", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    Save();
                }
            }

            this.Close();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            AddDelivertyTmpForm frm = new AddDelivertyTmpForm(currentDeliveryTemplateDTO);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The template is reloaded after the dialog so that reportFileName follows any
                // changed TmpName, then saved under that path.
                LoadTemplate(currentDeliveryTemplateDTO);
                currentTemplateIsChanged = true;
                currentTemplateIsSaved = false;
                Save();
            }
        }

        private void tvTmp_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            var node = tvTmp.SelectedNode;
            if (node != null)
            {
                node.BackColor = System.Drawing.Color.Empty;
            }

            // This runs before SelectedNode changes, so a save here still writes the outgoing
            // template to its own reportFileName.
            if (NeedSave())
            {
                DialogResult dr = MessageBox.Show("模板有修改，是否先保存？", "提示信息", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    Save();
                }
            }
        }

        private void btnCntSetting_Click(object sender, EventArgs e)
        {
            // Passes the selected template's own file path, which may not exist yet if it was
            // never saved.
            DeleverBillSetCntForm setCntForm = new DeleverBillSetCntForm(this.reportFileName);
            setCntForm.ShowDialog();
        }

        private void lnkToTemp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CommonMethod.OpenUrlUseDefaultBrowser("http://www.helpdesk.example/help.aspx?id=2463");
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            ImportPellevoBkInfoForm importFbceForm = new ImportPellevoBkInfoForm();
            importFbceForm.ShowDialog();
        }
    }
}
