/*
 * Lets the user rate a batch of orders as 好评, 中评 or 差评 at once and submit the rating through
 * OrderBatchAppraiseController. The constructor restores the last chosen level from user config,
 * Load asks the controller for the level values and bad-rating reasons, and AfterOnLoad turns them
 * into radio Tags and panel checkboxes. BindGrid fills the grid and the shared DTO with the orders
 * to rate. btnCommit_Click checks the text and reasons, fills the DTO and runs the "OnCommit"
 * operation through WaitExcFinishForm. Orders that could not be added stay in the grid for a later
 * retry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.Controls;
using NetShop.OperateUtil;
using System.Linq;
using NetShop.OrderCommon.Properties;
using NetShopEngine;
namespace NetShop.OrderCommon
{
    public partial class OrderBatchAppraiseForm : Form
    {
        /// <summary>
        /// Does the loading and the commit; its ExcCode/ExcText fields are set before each commit
        /// run.
        /// </summary>
        private OrderBatchAppraiseController controller;
        /// <summary>
        /// Request object shared by BindGrid (Orders) and btnCommit_Click (level, content,
        /// reasons); it is the first argument passed to the commit run.
        /// </summary>
        private OrderBatchAppraiseDTO dto;
        /// <summary>
        /// Radio button that raised CheckedChanged most recently; btnCommit_Click reads its Text to
        /// choose the checks and its Tag for the numeric level.
        /// </summary>
        private RadioButton rdoAppraiseLevel;
        private bool isUpload;
        /// <summary>
        /// Bad-rating reason checkboxes built in AfterOnLoad; their Tags hold the reason values
        /// joined on commit.
        /// </summary>
        private List<MyCheckBox> lstBadAppraiseReason;
        private int sysId;
        private string orderCode;

        /// <summary>
        /// Distinct shop ids of the bound orders, in first-seen order.
        /// </summary>
        private IList<int> listShopId = new List<int>();
        /// <summary>
        /// Comma-joined ids of every bound order, e.g. rows with ids 5 and 7 give "5,7".
        /// </summary>
        private string orderIds = string.Empty;
        private string orderId = string.Empty;

        public OrderBatchAppraiseForm(int sysid)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();

            sysId = sysid;
            this.controller = new OrderBatchAppraiseController();
            this.dto = new OrderBatchAppraiseDTO();

            // The last saved level is read here; an unknown or missing value falls back to 好评
            // through the default branch.
            string appraiseLevel = this.controller.GetUserConfig("AppConfig", "AppraiseMark", "AppraiseLevel", "好评") ;
            switch(appraiseLevel)
            {
                case "好评":
                    // Setting Checked raises rdoAppraiseLevel_CheckedChanged, so the label, tip
                    // and panel visibility are already set before the platform check below.
                    rdoGood.Checked = true;
                    rdoAppraiseLevel = rdoGood;
                    break;
                case "中评":
                    rdoMiddle.Checked = true;
                    rdoAppraiseLevel = rdoMiddle;
                    break;
                case "差评":
                    rdoBad.Checked = true;
                    rdoAppraiseLevel = rdoBad;
                    break;
                default:
                    rdoGood.Checked = true;
                    rdoAppraiseLevel = rdoGood;
                    break;
            }

            // The reason panel is only shown for the Ralsavel platform, matching the reason-count
            // check that runs on commit for that platform only.
            if (sysId == (int)SysInfoEnum.Taobao)
            {
                this.palBadAppraiseReason.Visible = false;
            }
            else if (sysId == (int)SysInfoEnum.Ralsavel)
            {
                this.palBadAppraiseReason.Visible = true;
            }
        }

        private void OrderBatchAppraiseForm_Load(object sender, EventArgs e)
        {
            DataTable dtAppraise;
            DataTable dtBadAppraiseReason;
            // Both tables come back through out parameters; AfterOnLoad needs dtAppraise to be
            // non-null because it iterates it directly.
            controller.OnLoad(sysId, out dtAppraise, out dtBadAppraiseReason);
            AfterOnLoad(dtAppraise, dtBadAppraiseReason);
        }

        /// <summary>
        /// A null list is ignored and leaves the current grid and DTO untouched. Each order gets a
        /// 1-based row header, and its id goes into the row Tag so that clicks and the commit
        /// result can match rows to orders.
        /// </summary>
        public void BindGrid(List<DataRow> rows)
        {
            if (rows == null) return;
            dgBillList.Rows.Clear();
            int rowIndex = 0;
            foreach (DataRow row in rows)
            {
                rowIndex = dgBillList.Rows.Add();
                DataGridViewRow dgRow = dgBillList.Rows[rowIndex];
                dgRow.HeaderCell.Value = (rowIndex + 1).ToString();
                // The remark flag number picks an image resource by name, e.g. flag 2 looks up
                // "备注_2"; a name with no resource gives a null cell image.
                string imageName = string.Format("备注_{0}", DataConvert.ToInt(row["orderRemarkFlag"]));

                dgRow.Cells["remarkFlag"].Value = (Bitmap)NetShop.OrderCommon.Properties.Resources.ResourceManager.GetObject(imageName);
                dgRow.Cells["remarkFlag"].ToolTipText = row["orderRemark"].ToString();
                dgRow.Cells["shopName"].Value = row["shopName"].ToString();
                dgRow.Cells["product"].Value = row["productName"].ToString();

                dgRow.Cells["payment"].Value = row["payment"];
                dgRow.Cells["tradeTime"].Value = row["tradeTime"].ToString();
                dgRow.Cells["buyerNick"].Value = row["buyerNick"].ToString();
                dgRow.Cells["state"].Value = OrderStateDictionary.Instance[OrderStatusGetter.GetOrderStatus(row["state"])];

                int shopId = (int)row["shopId"];
                if (!this.listShopId.Contains(shopId))
                {
                    this.listShopId.Add(shopId);
                }

                int curId = (int)row["id"];
                dgRow.Tag = curId;
                // orderCode and orderId are overwritten on each row, so after the loop they hold
                // the last order's values.
                orderCode = row["orderCode"].ToString();
                orderId = DataConvert.ToString(row["id"]);

                // orderIds is only initialized at construction, so a second BindGrid call appends
                // to the ids from the first.
                if (orderIds == string.Empty)
                {
                    orderIds = curId.ToString();
                }
                else
                {
                    orderIds = orderIds + "," + curId.ToString();
                }
            }

            dgBillList.ClearSelection();
            // The DTO keeps the caller's row list itself; this is what the commit operation
            // receives as the orders.
            dto.Orders = rows;
        }

        private void dgBillList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Column index 2 is the product column (third in the grid's column order); clicking it
            // opens that order's details modally, using the id stored in the row Tag.
            if (e.RowIndex >= 0 && e.ColumnIndex == 2)
            {
                int clickedOrderId = (int)dgBillList.Rows[e.RowIndex].Tag;
                OrderDetailForm frm = new OrderDetailForm(clickedOrderId.ToString());
                frm.ShowDialog();
            }
        }

        private void rdoAppraiseLevel_CheckedChanged(object sender, EventArgs e)
        {
            // The field is assigned before the Checked test, so the handler for the button being
            // unchecked also writes it. Only the checked button updates the layout.
            rdoAppraiseLevel = sender as RadioButton;

            if (!rdoAppraiseLevel.Checked) return;
            switch (rdoAppraiseLevel.Text)
            {
                case "好评":
                    // 好评 needs no reasons and has no minimum text, so the required-field asterisks
                    // and the tip are hidden.
                    this.lblBadAppraiseReason.Visible = false;
                    this.lbl2.Visible = false;
                    this.lbl3.Visible = false;

                    if (this.palBadAppraiseReason.Visible)
                    {
                        this.palBadAppraiseReason.Visible = false;
                    }

                    this.txtTip.Visible = false;
                    break;
                case "中评":
                    this.lblBadAppraiseReason.Visible = false;
                    this.lbl2.Visible = false;
                    // lbl3 marks the content box as required, since 中评 and 差评 need at least 10
                    // characters on commit.
                    this.lbl3.Visible = true;

                    if (this.palBadAppraiseReason.Visible)
                    {
                        this.palBadAppraiseReason.Visible = false;
                    }

                    this.txtTip.Visible = true;
                    this.txtTip.Text = "请您在作出中评前，先与买家进行沟通。并在评价内容中说明真实的原因。";
                    break;
                case "差评":
                    this.lblBadAppraiseReason.Visible = true;
                    this.lbl2.Visible = true;
                    this.lbl3.Visible = true;

                    // The panel is only reopened for Ralsavel, so for other platforms 差评 shows the
                    // tip and asterisks without reason checkboxes.
                    if (!this.palBadAppraiseReason.Visible 
                        && sysId==(int)SysInfoEnum.Ralsavel)
                    {
                        this.palBadAppraiseReason.Visible = true;
                    }
                    
                    this.txtTip.Visible = true;
                    this.txtTip.Text = "您在作出差评前，先与买家进行沟通。请认真选择真实的差评原因，并填写评价内容。";
                    break;
            }
        }

        private void btnCommit_Click(object sender, EventArgs e)
        {          
            switch (rdoAppraiseLevel.Text)
            {
                case "好评":
                    // Lengths are measured after Trim, so leading and trailing spaces neither
                    // count toward the 10-character minimum nor push past 120.
                    if (this.txtContent.Text.Trim().Length > 120)
                    {
                        MessageBox.Show("评价内容不能多于120个字!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    break;
                case "中评":
                    if (this.txtContent.Text.Trim().Length < 10)
                    {
                        MessageBox.Show("评价内容不能少于10个字!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }


                    if (this.txtContent.Text.Trim().Length > 120)
                    {
                        MessageBox.Show("评价内容不能多于120个字!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    break;
                case "差评":
                    if (this.txtContent.Text.Trim().Length < 10)
                    {
                        MessageBox.Show("评价内容不能少于10个字!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }


                    if (this.txtContent.Text.Trim().Length > 120)
                    {
                        MessageBox.Show("评价内容不能多于120个字!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    int selCount = 0;
                    string badAppraiseReason = "";
                    // Checked reasons are joined by "|" in list order, e.g. boxes tagged "3" and
                    // "5" give "3|5". Relies on AfterOnLoad having created the list.
                    foreach (MyCheckBox cbx in lstBadAppraiseReason)
                    {
                        if (cbx.Checked)
                        {
                            if (badAppraiseReason == "")
                            {
                                badAppraiseReason = cbx.Tag.ToString();
                            }
                            else
                            {
                                badAppraiseReason = badAppraiseReason + "|" + cbx.Tag.ToString(); 
                            }

                            selCount++;
                        }
                    }

                    // For Ralsavel one or two reasons are required; other platforms accept any
                    // count, including none.
                    if (sysId == (int)SysInfoEnum.Ralsavel)
                    {
                        if (selCount == 0)
                        {
                            MessageBox.Show("请选择差评原因!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        if (selCount > 2)
                        {
                            MessageBox.Show("差评原因不能多于2个!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }

                    dto.BadAppraiseReason = badAppraiseReason;

                    break;
            }
            // The chosen level is saved as soon as validation passes, even if the commit below
            // later returns with failures.
            this.controller.SetUserConfig("AppConfig", "AppraiseMark", "AppraiseLevel", rdoAppraiseLevel.Text);
            // Throws if AfterOnLoad found no matching enum row for this level, because the Tag is
            // then null or not a number.
            dto.AppraiseLevel = int.Parse(rdoAppraiseLevel.Tag.ToString());
            dto.AppraiseContent = txtContent.Text.Trim();

            controller.ExcCode = "OnCommit";
            controller.ExcText = "保存数据";
            controller.ExcName = "保存数据";
            controller.CurOpereateInfo = "正在保存数据，请稍候";

            WaitExcFinishForm frm = new WaitExcFinishForm();

            // The commit run receives the DTO first and the upload flag second.
            object[] objs = new object[2];
            objs[0] = dto;
            objs[1] = isUpload;
            frm.BeginExc(controller, objs);
            List<int> lstFailAdd = new List<int>();
            ExcResult Exres = frm.Tag as ExcResult;
            // No result object means the run produced nothing to read; the form stays open
            // unchanged.
            if (null == Exres)
            {
                return;
            }
            // The first result entry lists the order ids that could not be added because another
            // task is uploading them.
            lstFailAdd = (Exres.ResultList[0]) as List<int>;
            if (lstFailAdd.Count != 0)
            {
                MessageBox.Show("列表中的评价操作已有任务正在上传，请稍后再保存", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                int rowIndex1 = 1;
                // Iterates over a copied list so rows can be removed during the loop. Rows whose
                // order succeeded are dropped and the rest are renumbered from 1, e.g. ids 5, 7, 9
                // with failures [7] leave one row headed "1".
                foreach (DataGridViewRow rowRemove in this.dgBillList.Rows.Cast<DataGridViewRow>().ToList())
                {
                    int id = DataConvert.ToInt(rowRemove.Tag);
                    if (!lstFailAdd.Contains(id))
                    {
                        dgBillList.Rows.Remove(rowRemove);
                    }
                    else
                    {
                        rowRemove.HeaderCell.Value = rowIndex1.ToString();
                        rowIndex1++;
                    }
                }
            }
            else
            {
                // Setting DialogResult closes the form when it is shown modally.
                this.DialogResult = DialogResult.OK;
            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public void AfterOnLoad(DataTable dtAppraise, DataTable dtBadAppraiseReason)
        {
            // Each radio's Tag gets the numeric level value whose enumItemName matches its text;
            // btnCommit_Click parses this Tag.
            foreach (DataRow row in dtAppraise.Rows)
            {
                if (row["enumItemName"].ToString() == "好评")
                {
                    this.rdoGood.Tag = row["value"].ToString();
                }

                if (row["enumItemName"].ToString() == "中评")
                {
                    this.rdoMiddle.Tag = row["value"].ToString();
                }

                if (row["enumItemName"].ToString() == "差评")
                {
                    this.rdoBad.Tag = row["value"].ToString();
                }
            }

            // Checkboxes start at the content box's X and the reason label's Y inside the panel
            // and run left to right, each placed its Width plus 10 pixels after the previous one;
            // with Width at 130 they start at x 82, 222, 362.
            int x = this.txtContent.Location.X;
            int y = lblBadAppraiseReason.Location.Y;
            int intSpacing = 10;
            // The list is created even when no reason table comes back, so the commit loop finds
            // an empty list rather than null.
            lstBadAppraiseReason = new List<MyCheckBox>();

            if (dtBadAppraiseReason != null)
            {
                foreach (DataRow row in dtBadAppraiseReason.Rows)
                {
                    MyCheckBox cbx = new MyCheckBox();
                    cbx.AutoSize = true;
                    cbx.Text = row["enumItemName"].ToString();
                    cbx.Tag = row["value"].ToString();
                    cbx.Width = 130;
                    cbx.Height = 21;
                    cbx.Location = new Point(x, y);
                    x = x + cbx.Width + intSpacing;

                    lstBadAppraiseReason.Add(cbx);
                    this.palBadAppraiseReason.Controls.Add(cbx);
                }

                // Runs after the constructor, so this hides the panel and tip again whatever the
                // constructor and the radio handler set.
                this.palBadAppraiseReason.Visible = false;
                this.txtTip.Visible = false;
            }
        }

        /// <summary>
        /// Same handling as the end of btnCommit_Click: it keeps only the rows whose ids are in the
        /// failure list and renumbers them, or sets DialogResult to OK when there are none.
        /// </summary>
        public void AfterOnCommit(List<int> lstFailAdd)
        {
            if (lstFailAdd.Count != 0)
            {
                MessageBox.Show("列表中的评价操作已有任务正在上传，请稍后再保存", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                int rowIndex = 1;
                foreach (DataGridViewRow row in this.dgBillList.Rows.Cast<DataGridViewRow>().ToList())
                {
                    int id = DataConvert.ToInt(row.Tag);
                    if (!lstFailAdd.Contains(id))
                    {
                        dgBillList.Rows.Remove(row);
                    }
                    else
                    {
                        row.HeaderCell.Value = rowIndex.ToString();
                        rowIndex++;
                    }
                }
            }
            else
            {
                DialogResult = DialogResult.OK;
            }

        }
    }
}
