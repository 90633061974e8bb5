/*
 * A WinForms user control for batch-editing one description field across a list of product
 * entities. The field is chosen in a combo box, and radio buttons pick one of four modes: find and
 * replace, cut head or foot, add head and foot, or replace with new HTML. Each radio click swaps a
 * child editor into panel1 and takes its input controls from the child's Tag array. ExeEdit reads
 * those inputs, drives EditDescriptionController, then checks each item's TmpDescription length
 * and colours failing grid rows. A hidden WebBrowser, created on Load, supplies a body element
 * whose InnerHtml round trip normalizes HTML, both for stored content and for typed fragments.
 * Preview and Save are the public entry points; Save sends the passing items to
 * QQBatchEditController through a wait form and can shrink the grid and list down to the failed
 * items for another round.
 */
namespace NetShop.Client
{
    using Renrafen.CommonUtil;
    using DataUtil;
    using NetShop.Common;
    using NetShop.Controls;
    using NetShop.Client.Controller;
    using NetShop.OperateUtil;
    using NetShopEngine;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Implements IBatchEditUCL. The public Preview, Reset and Save each act on whichever mode
    /// radio button is checked.
    /// </summary>
    public class QQEditDescriptionUCL : NetShop.Client.BaseUC, IBatchEditUCL
    {
        /// <summary>
        /// Runs the jobs selected by ExcCode through WaitExcFinishForm: the HTML optimization step
        /// after the blank page loads, and the final save, whose ExcCode is the numeric
        /// batchEditType.
        /// </summary>
        private QQBatchEditController batchEditController;
        private EditDescription2 editDescription2;
        private QQEditDescription3 editDescription3;
        private EditDescription4 editDescription4;
        /// <summary>
        /// Created in Load over the same list the grid shows; its operations run before ExeEdit
        /// checks each item's TmpDescription.
        /// </summary>
        private EditDescriptionController descriptionController;
        /// <summary>
        /// Entities being edited, identified by their "id" field. The grid's hidden itemid column
        /// holds the same ids, which is how rows and entities are matched.
        /// </summary>
        private IList<EntityCustom> lstBatchEditInfo;
        private SysInfoEnum sysInfo;
        private QQBatchEditTypeEnum batchEditType;
        private bool isPre = false;
        /// <summary>
        /// Ids whose TmpDescription failed the length check in the last ExeEdit. Save hands this
        /// same list object out as its save-failure list and appends to it.
        /// </summary>
        private List<int> lstCheckFailIds;
        /// <summary>
        /// Message from the last failing check, or empty. When several items fail, only the last
        /// message is kept.
        /// </summary>
        private string checkResult;
        private NetShop.Common.CheckProductOfObdeVio checkProduct;
        private EditDescription1 editDescription1;
        /// <summary>
        /// This field and the input controls below are not created here. The radio click handlers
        /// take them from the current child editor's Tag array, so they refer to the last editor
        /// shown for each mode.
        /// </summary>
        private System.Windows.Forms.RichTextBox rtxtFragment;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.CheckBox chkIgnoreBlank;
        private System.Windows.Forms.CheckBox chkIgnoreCase;
        private System.Windows.Forms.CheckBox chkIgnoreDBC;
        private System.Windows.Forms.CheckBox chkIgnoreLineBreak;
        private System.Windows.Forms.Button btnLookAtRes;
        private System.Windows.Forms.CheckBox chkIgnoreBlank1;
        private System.Windows.Forms.CheckBox chkIgnoreCase1;
        private System.Windows.Forms.CheckBox chkIgnoreDBC1;
        private System.Windows.Forms.CheckBox chkIgnoreLineBreak1;
        private System.Windows.Forms.RadioButton rdoFoot;
        private System.Windows.Forms.RadioButton rdoHead;
        private System.Windows.Forms.RichTextBox rtxtCutFragment;
        private System.Windows.Forms.RichTextBox rtxtFoot;
        private System.Windows.Forms.RichTextBox rtxtHead;
        private HtmlEditor htmlEditor1;
        private MyLabel lblError;
        /// <summary>
        /// Hidden browser used for its HTML parser; null until Load and again after
        /// EditDescription_Disposed runs.
        /// </summary>
        private WebBrowser wb;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.DataGridView dgvPrdList;
        private System.Windows.Forms.DataGridViewTextBoxColumn SortId;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MatchInfo;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.TabPage tabPage6;
        private MyLabel lblMessageCount;
        private System.Windows.Forms.TabControl tabControl2;
        private MyLabel myLabel1;
        private MyComboBox cmbEditType;

        /// <summary>
        /// Builds the grid right away, but the browser and description controller are only created
        /// in Load. Preview, Reset and Save therefore rely on the control having loaded.
        /// </summary>
        public QQEditDescriptionUCL(IList<EntityCustom> lstBatchEditInfo, SysInfoEnum sysInfo, QQBatchEditTypeEnum batchEditType)
        {
            this.InitializeComponent();
            this.lstBatchEditInfo = lstBatchEditInfo;
            this.batchEditController = new QQBatchEditController();
            this.sysInfo = sysInfo;
            this.lblError.Text = string.Empty;
            this.lblMessageCount.Text = "您当前批量修改" + lstBatchEditInfo.Count + "个商品";
            this.batchEditType = batchEditType;
            checkProduct = new NetShop.Common.CheckProductOfObdeVio();
            BindGrid();
        }

        private void EditDescription_Disposed(object sender, EventArgs e)
        {
            // Stops navigation, disposes the browser and nulls the field; the checks make this act
            // only on a live browser.
            if (((wb != null) && !wb.Disposing) && !wb.IsDisposed)
            {
                wb.Stop();
                wb.Dispose();
                wb = null;
            }
        }

        private void wb_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Runs when about:blank has loaded, which is when the browser first has a Document
            // that can create elements.
            if (((wb.Document != null) && (lstBatchEditInfo != null)))
            {
                // One detached body element serves as a scratch parser for every item below.
                HtmlElement body = wb.Document.CreateElement("body");

                //优化批量修改数据
                batchEditController.ExcCode = "wb_DocumentCompleted";
                batchEditController.ExcText = "优化批量修改数据";
                batchEditController.ExcName = "优化批量修改数据";
                batchEditController.CurOpereateInfo = "正在优化批量修改数据，请稍候";
                WaitExcFinishForm batchEditFinishForm = new WaitExcFinishForm();
                // BeginExc runs the job through the wait form, and the outcome is then read from
                // the form's Tag. A null Tag leaves the list as it was.
                batchEditFinishForm.BeginExc(batchEditController, new object[] { lstBatchEditInfo, body });
                ExcResult batchResult = batchEditFinishForm.Tag as ExcResult;
                if (batchResult != null)
                {
                    if (!batchResult.ExcSuc)
                    {
                        // This runs inside a browser event handler, so the failure is logged and
                        // the list passed to the constructor is kept.
                        NetShopEngine.ExceptionLog.WriteLog(batchResult.Ex);
                    }
                    else
                    {
                        // On success, the list reference is replaced by the first result entry.
                        lstBatchEditInfo = batchResult.ResultList[0] as IList<EntityCustom>;
                    }
                }
                // Fills contentFormat only where it is missing, so items that already carry it
                // keep their value. The new value is the item's content after a round trip through
                // the browser's parser.
                for (int i = 0; i < lstBatchEditInfo.Count; i++)
                {
                    if (lstBatchEditInfo[i].GetField("contentFormat") == null)
                    {
                        lstBatchEditInfo[i].SetValue("contentFormat", this.FormatHtml(body, lstBatchEditInfo[i].GetString("content")));
                    }
                }
            }
        }

        private void EditDescription_Load(object sender, EventArgs e)
        {
            this.wb = new WebBrowser();
            this.wb.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.wb_DocumentCompleted);
            this.wb.Navigate("about:blank");
            this.descriptionController = new EditDescriptionController(this.lstBatchEditInfo);
            this.Disposed += new EventHandler(this.EditDescription_Disposed);
            // Builds the find-and-replace editor first, matching radioButton1 being checked at
            // design time, so the fields ExeEdit reads for that mode exist before any Preview.
            this.radioButton1_Click(null, null);
            // Binding the combo comes last. If its SelectedIndexChanged handler runs during
            // binding, it calls Reset, which uses descriptionController and the find-and-replace
            // boxes, both set up above.
            BindEditType();
        }
        /// <summary>
        /// 查看结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLookAtRes_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.rtxtFragment.Text))
            {
                // Passes both the fragment as typed and its browser-normalized form. BindGrid then
                // rereads each item's MatchInfo field into the grid.
                this.descriptionController.FindAndReplace(this.chkIgnoreCase.Checked, this.chkIgnoreDBC.Checked, this.chkIgnoreBlank.Checked, this.chkIgnoreLineBreak.Checked, this.rtxtFragment.Text, this.FormatHtml(this.rtxtFragment.Text));
                dgvPrdList.Invalidate();//刷新行的颜色
                BindGrid();//重绑定数据源
            }
            else
            {
                MessageBox.Show("请输入需要匹配的HTML片段");
            }
        }

        /// <summary>
        /// Offers seven Bean entries whose Value strings run from "0" to "6" in the order listed,
        /// since n++ hands out its value before incrementing. cmbEditType_SelectedIndexChanged
        /// converts the Value to an int and casts it to QQBatchEditContontTypeEnum, so this order
        /// and numbering link each shown name to the enum member used later.
        /// </summary>
        public void BindEditType()
        {
            int n = 0;
            List<Bean> lst = new List<Bean>();
            Bean bean = null;

            bean = new Bean(QQBatchEditContentTypGetter.GetBatchEditContentTypName(QQBatchEditContontTypeEnum.商品描述), n++.ToString());
            lst.Add(bean);
            bean = new Bean(QQBatchEditContentTypGetter.GetBatchEditContentTypName(QQBatchEditContontTypeEnum.商品详情), n++.ToString());
            lst.Add(bean);
            bean = new Bean(QQBatchEditContentTypGetter.GetBatchEditContentTypName(QQBatchEditContontTypeEnum.性能参数), n++.ToString());
            lst.Add(bean);
            bean = new Bean(QQBatchEditContentTypGetter.GetBatchEditContentTypName(QQBatchEditContontTypeEnum.故障维修), n++.ToString());
            lst.Add(bean);
            bean = new Bean(QQBatchEditContentTypGetter.GetBatchEditContentTypName(QQBatchEditContontTypeEnum.包装清单), n++.ToString());

            lst.Add(bean);
            bean = new Bean(QQBatchEditContentTypGetter.GetBatchEditContentTypName(QQBatchEditContontTypeEnum.售后声明), n++.ToString());
            lst.Add(bean);
            bean = new Bean(QQBatchEditContentTypGetter.GetBatchEditContentTypName(QQBatchEditContontTypeEnum.使用说明), n++.ToString());
            lst.Add(bean);

            this.cmbEditType.DataSource = lst;
            this.cmbEditType.DisplayMember = "Name";
            this.cmbEditType.ValueMember = "Value";
            this.cmbEditType.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds every row from the list. SortId is the 1-based position (row 0 shows 1), and
        /// itemid is the hidden entity id that ExeEdit and RemoveSavedDatas use to find rows.
        /// </summary>
        private void BindGrid()
        {

            this.dgvPrdList.Rows.Clear();
            DataGridViewRow row = null;
            int rowIndex = 0;
            foreach (var item in this.lstBatchEditInfo)
            {
                rowIndex = this.dgvPrdList.Rows.Add();
                row = this.dgvPrdList.Rows[rowIndex];
                row.Cells["SortId"].Value = rowIndex+1;
                row.Cells["itemid"].Value = item.GetInt("id");
                row.Cells["ProductName"].Value = item.GetString("skutitle");
                row.Cells["MatchInfo"].Value = item.GetString("MatchInfo");
            }
        }
        /// <summary>
        /// Each mode handler discards the current child editor and creates a new one. Text typed in
        /// the previous editor is dropped, and the stored control references now point at the new
        /// editor.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            this.panel1.Controls.Clear();
            this.editDescription2 = new EditDescription2();
            this.panel1.Controls.Add(this.editDescription2);
            this.editDescription2.Dock = DockStyle.Fill;
            // The child publishes its inputs as a Control array in Tag. The index positions used
            // below must match the order in which the child stores them.
            Control[] ctrls = editDescription2.Tag as Control[];
            if (ctrls != null && ctrls.Length > 0)
            {
                this.rtxtFragment = ctrls[0] as System.Windows.Forms.RichTextBox;
                this.richTextBox2 = ctrls[1] as System.Windows.Forms.RichTextBox;
                this.chkIgnoreBlank = ctrls[2] as System.Windows.Forms.CheckBox;
                this.chkIgnoreCase = ctrls[3] as System.Windows.Forms.CheckBox;
                this.chkIgnoreDBC = ctrls[4] as System.Windows.Forms.CheckBox;
                this.chkIgnoreLineBreak = ctrls[5] as System.Windows.Forms.CheckBox;
                this.btnLookAtRes = ctrls[6] as System.Windows.Forms.Button;
                // Each new editor brings a new button, so the handler is attached once per editor
                // instance.
                this.btnLookAtRes.Click += new EventHandler(this.btnLookAtRes_Click);
            }
        }

        private void radioButton2_Click(object sender, EventArgs e)
        {
            this.panel1.Controls.Clear();
            this.editDescription3 = new QQEditDescription3();
            this.panel1.Controls.Add(this.editDescription3);
            this.editDescription3.Dock = DockStyle.Fill;
            Control[] ctrls = editDescription3.Tag as Control[];
            if (ctrls != null && ctrls.Length > 0)
            {
                this.chkIgnoreBlank1 = ctrls[0] as System.Windows.Forms.CheckBox;
                this.chkIgnoreCase1 = ctrls[1] as System.Windows.Forms.CheckBox;
                this.chkIgnoreDBC1 = ctrls[2] as System.Windows.Forms.CheckBox;
                this.chkIgnoreLineBreak1 = ctrls[3] as System.Windows.Forms.CheckBox;
                this.rdoFoot = ctrls[4] as System.Windows.Forms.RadioButton;
                this.rdoHead = ctrls[5] as System.Windows.Forms.RadioButton;
                this.rtxtCutFragment = ctrls[6] as System.Windows.Forms.RichTextBox;
            }
        }

        private void radioButton3_Click(object sender, EventArgs e)
        {
            this.panel1.Controls.Clear();
            this.editDescription4 = new EditDescription4(0);
            this.panel1.Controls.Add(this.editDescription4);
            this.editDescription4.Dock = DockStyle.Fill;
            Control[] ctrls = editDescription4.Tag as Control[];
            if (ctrls != null && ctrls.Length > 0)
            {
                this.rtxtFoot = ctrls[0] as System.Windows.Forms.RichTextBox;
                this.rtxtHead = ctrls[1] as System.Windows.Forms.RichTextBox;
            }
        }

        private void radioButton4_Click(object sender, EventArgs e)
        {
            this.panel1.Controls.Clear();
            this.editDescription1 = new EditDescription1();
            this.panel1.Controls.Add(this.editDescription1);
            this.editDescription1.Dock = DockStyle.Fill;
            Control[] ctrls = editDescription1.Tag as Control[];
            if (ctrls != null && ctrls.Length > 0)
            {
                this.htmlEditor1 = ctrls[0] as HtmlEditor;
                // Opens the HTML editor on its source-code page for this mode.
                this.htmlEditor1.SelectPageOfSourceCode();
            }
        }

        /// <summary>
        /// Runs the edit and the length check. The preview dialog opens only when no item failed;
        /// otherwise the failure message appears in lblError, and the failing rows are already blue
        /// from ExeEdit.
        /// </summary>
        public void Preview()
        {
            try
            {
                this.ExeEdit();
                if (string.IsNullOrEmpty(this.checkResult))
                {
                    QQDescriptionPreviewForm form = new QQDescriptionPreviewForm(this.lstBatchEditInfo);
                    form.ShowDialog();
                }
                this.lblError.Text = this.checkResult;
                this.isPre = true;
            }
            catch (Exception exc)
            {
                NetShopEngine.ExceptionLog.WriteLog(exc);
                MessageBox.Show("预览过程中发生异常.");
            }
        }

        /// <summary>
        /// Normalizes HTML by assigning it to the element's InnerHtml and reading it back, so the
        /// result is the browser's own serialization. Null or empty input, a null element or a null
        /// read-back returns the input unchanged.
        /// </summary>
        private string FormatHtml(HtmlElement he, string html)
        {
            if ((he == null) || string.IsNullOrEmpty(html))
            {
                return html;
            }
            he.InnerHtml = html;
            if (he.InnerHtml == null)
            {
                return html;
            }
            return he.InnerHtml;
        }
        /// <summary>
        /// 对HTML片段进行处理
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        private string FormatHtml(string html)
        {
            // Before the blank page has finished loading there is no Document, and the fragment is
            // returned as typed. A fresh body element is made on each call.
            if (this.wb.Document != null)
            {
                HtmlElement body = this.wb.Document.CreateElement("body");
                return this.FormatHtml(body, html);
            }
            return html;
        }

        /// <summary>
        /// Shared by Preview and Save: applies the checked mode's operation, then checks every item
        /// and colours the grid.
        /// </summary>
        private void ExeEdit()
        {
            // ResetDesc runs before the mode's operation each time Preview or Save calls in.
            this.descriptionController.ResetDesc();
            if (this.radioButton1.Checked)
            {
                if (!string.IsNullOrEmpty(this.rtxtFragment.Text))
                {
                    this.descriptionController.ExeFindReplace(this.chkIgnoreCase.Checked, this.chkIgnoreDBC.Checked, this.chkIgnoreBlank.Checked, this.chkIgnoreLineBreak.Checked, this.rtxtFragment.Text, this.richTextBox2.Text);
                    // A second pass with the browser-normalized fragment runs only when
                    // normalization changed the text, so a fragment that comes back identical is
                    // not applied twice.
                    string oldStrFormat = this.FormatHtml(this.rtxtFragment.Text);
                    if (rtxtFragment.Text != oldStrFormat)
                    {
                        this.descriptionController.ExeFindReplace(this.chkIgnoreCase.Checked, this.chkIgnoreDBC.Checked, this.chkIgnoreBlank.Checked, this.chkIgnoreLineBreak.Checked, oldStrFormat, this.richTextBox2.Text);
                    }
                }
            }
            else if (this.radioButton2.Checked)
            {
                if (!string.IsNullOrEmpty(this.rtxtCutFragment.Text))
                {
                    // Same two-pass pattern as find and replace, using the cut fragment and the
                    // state of rdoHead.
                    this.descriptionController.ExeCutHeadFood(this.chkIgnoreCase1.Checked, this.chkIgnoreDBC1.Checked, this.chkIgnoreBlank1.Checked, this.chkIgnoreLineBreak1.Checked, this.rtxtCutFragment.Text, this.rdoHead.Checked);
                    string oldStrFormat = this.FormatHtml(this.rtxtCutFragment.Text);
                    if (this.rtxtCutFragment.Text != oldStrFormat)
                    {
                        this.descriptionController.ExeCutHeadFood(this.chkIgnoreCase1.Checked, this.chkIgnoreDBC1.Checked, this.chkIgnoreBlank1.Checked, this.chkIgnoreLineBreak1.Checked, oldStrFormat, this.rdoHead.Checked);
                    }
                }
            }
            else if (this.radioButton3.Checked)
            {
                // No emptiness check here; both boxes are passed as they are, even if empty.
                this.descriptionController.ExeAddHeadFood(this.rtxtHead.Text, this.rtxtFoot.Text);
            }
            else if (this.radioButton4.Checked)
            {
                this.descriptionController.ExeNewDescription(this.htmlEditor1.BodyHtml);
            }
            // The check state is rebuilt on each run, so only failures from this run are reported.
            this.checkResult = string.Empty;
            this.lstCheckFailIds = new List<int>();
            foreach (EntityCustom item in this.lstBatchEditInfo)
            {
                // Checks each item's TmpDescription against a limit of 50000, together with the
                // display name of its EditType. A non-empty return is the failure message.
                string spDescription = this.checkProduct.CheckSpDataCharNum(item.GetString("TmpDescription"), 50000, QQBatchEditContentTypGetter.GetBatchEditContentTypName((QQBatchEditContontTypeEnum)item.GetInt("EditType")));
                if (!string.IsNullOrEmpty(spDescription))
                {
                    this.checkResult = spDescription;
                    this.lstCheckFailIds.Add(item.GetInt("id"));
                    // A failing item's TmpDescription is put back to its unedited content, and its
                    // id is recorded so that Save leaves it out.
                    item["TmpDescription"] = item.GetString("content");
                }
            }

            int skuId = 0;
            // Rows are matched to failures by the hidden itemid. For example, with failures {7},
            // the row for id 7 turns blue and every other row turns black.
            foreach (DataGridViewRow row in this.dgvPrdList.Rows)
            {
                skuId = DataConvert.ToInt(row.Cells["itemid"].Value);
                if (this.lstCheckFailIds.Contains(skuId))
                {
                    row.DefaultCellStyle.ForeColor = Color.Blue;
                }
                else
                {
                    row.DefaultCellStyle.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Clears only the inputs of the checked mode after ResetDesc; the other modes' references
        /// are left untouched.
        /// </summary>
        public void Reset()
        {
            this.descriptionController.ResetDesc();
            if (this.radioButton1.Checked)
            {
                this.rtxtFragment.Text = string.Empty;
                this.richTextBox2.Text = string.Empty;
            }
            else if (this.radioButton2.Checked)
            {
                this.rtxtCutFragment.Text = string.Empty;
            }
            else if (this.radioButton3.Checked)
            {
                this.rtxtHead.Text = string.Empty;
                this.rtxtFoot.Text = string.Empty;
            }
            else if (this.radioButton4.Checked)
            {
                this.htmlEditor1.BodyHtml = string.Empty;
            }
        }

        /// <summary>
        /// Runs ExeEdit, drops the items that failed the check, saves the rest through the wait
        /// form, then reports how many failed overall. isContinue tells the caller whether the user
        /// chose to rework the failures.
        /// </summary>
        public void Save(out IList<EntityCustom> lstNewPrdInfo, out List<int> lstSaveFailIds,out bool isContinue)
        {
            this.ExeEdit();
            this.isPre = true;
            lstNewPrdInfo = new List<EntityCustom>();
            lstSaveFailIds = new List<int>();
            this.lblError.Text = this.checkResult;
            // This makes the output the same list object as lstCheckFailIds, so save failures
            // appended below also land in lstCheckFailIds. The empty list created just above is
            // discarded.
            lstSaveFailIds = this.lstCheckFailIds;
            isContinue = true;

            // Failed items must leave the list before the save job receives it, so only passing
            // items are sent.
            RemoveCheckFailPrd();

            try
            {
                this.batchEditController.ExcCode = ((int)this.batchEditType).ToString();
                this.batchEditController.ExcText = "保存批量修改结果";
                this.batchEditController.ExcName = "保存批量修改结果";
                this.batchEditController.CurOpereateInfo = "正在保存批量修改结果，请稍候";
                WaitExcFinishForm batchEditFinishForm = new WaitExcFinishForm();
                batchEditFinishForm.BeginExc(this.batchEditController, new object[] { this.lstBatchEditInfo });
                ExcResult batchResult = batchEditFinishForm.Tag as ExcResult;
                if (batchResult != null)
                {
                    if (!batchResult.ExcSuc)
                    {
                        // A failed job is rethrown into the catch below, which only shows a
                        // message. Control still reaches the failure count, so check failures are
                        // still reported.
                        throw batchResult.Ex;
                    }
                    lstNewPrdInfo = batchResult.ResultList[0] as IList<EntityCustom>;
                    // Result entry 1 holds the ids the save rejected, added after the check
                    // failures. For example, check failures {3} plus save failures {8, 9} give a
                    // failCount of 3.
                    lstSaveFailIds.AddRange(batchResult.ResultList[1] as List<int>);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("保存批量修改失败，" + exc.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            int failCount = lstSaveFailIds.Count;
            // With no failures, Save ends with isContinue false and leaves the grid and list as
            // they are.
            if (failCount <= 0)
            {
                isContinue = false;
                return;
            }

            string message = GetMsg(failCount);
            // Yes narrows the control to the failed products for another round; No leaves
            // everything as it is and returns isContinue false.
            isContinue = MessageBox.Show(message, "批量修改提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes;
            if (isContinue)
            {
                lblError.Text = this.checkResult;
                RemoveSavedDatas(lstSaveFailIds);
            }
        }

        /// <summary>
        /// Iterates over an array copy because removing from the list while enumerating it directly
        /// would throw.
        /// </summary>
        private void RemoveCheckFailPrd()
        {
            int skuId = 0;
            EntityCustom[] dataArr = new EntityCustom[this.lstBatchEditInfo.Count];
            this.lstBatchEditInfo.CopyTo(dataArr, 0);
            foreach (EntityCustom data in dataArr)
            {
                skuId = data.GetInt("id");
                if (this.lstCheckFailIds.Contains(skuId))
                {
                    this.lstBatchEditInfo.Remove(data);
                }
            }
        }

        /// <summary>
        /// The text embeds the total failure count and the last check message. If only the save
        /// rejected items, checkResult is empty and that part of the text is blank.
        /// </summary>
        private string GetMsg(int failCount)
        {
            string message = string.Empty;

            message = "有" + failCount + "个商品的描述批量修改失败，" + this.checkResult + ",您是否需要重新修改这些商品的描述?";
            return message;
        }

        /// <summary>
        /// Keeps only the grid rows and list entries whose id is in the failure list. It then asks
        /// BatchEditController for fresh edit data for those ids, under the sysInfo given to the
        /// constructor, and appends each returned entity to the list.
        /// </summary>
        private void RemoveSavedDatas(List<int> lstSaveFailIds)
        {
            int id = 0;
            // Both loops walk array copies, since removing rows or entries while enumerating them
            // directly would throw.
            DataGridViewRow[] rowArr = new DataGridViewRow[this.dgvPrdList.Rows.Count];
            this.dgvPrdList.Rows.CopyTo(rowArr, 0);
            foreach (DataGridViewRow row in rowArr)
            {
                id = DataConvert.ToInt(row.Cells["itemid"].Value);
                if (!lstSaveFailIds.Contains(id))
                {
                    this.dgvPrdList.Rows.Remove(row);
                }
            }
            EntityCustom[] dataArr = new EntityCustom[this.lstBatchEditInfo.Count];
            this.lstBatchEditInfo.CopyTo(dataArr, 0);
            foreach (EntityCustom data in dataArr)
            {
                id = data.GetInt("id");
                if (!lstSaveFailIds.Contains(id))
                {
                    this.lstBatchEditInfo.Remove(data);
                }
            }

            BatchEditController batchEditController = new BatchEditController();
            IList<EntityCustom> batchEditInfo = batchEditController.GetBatchEditInfo(lstSaveFailIds, DataConvert.ToInt(this.sysInfo), NetShop.OperateUtil.BatchEditTypeEnum.批量修改商品描述);
            foreach (EntityCustom item in batchEditInfo)
            {
                this.lstBatchEditInfo.Add(item);
            }
        }

        /// <summary>
        /// Sets EditType on every item to the chosen value and copies one source field into content
        /// according to that value. Reset runs first, so the checked mode's inputs are cleared
        /// whenever the edited field changes. A value with no matching case leaves content as it
        /// was.
        /// </summary>
        private void cmbEditType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int editType = DataConvert.ToInt(this.cmbEditType.SelectedValue);
            lblError.Text = string.Empty;
            this.Reset();
            foreach (EntityCustom item in this.lstBatchEditInfo)
            {
                item["EditType"] = editType;
                QQBatchEditContontTypeEnum etEnum = (QQBatchEditContontTypeEnum)editType;
                switch (etEnum)
                {
                    case QQBatchEditContontTypeEnum.商品描述:
                        item["content"] = item["Skudetail"];
                        break;
                    case QQBatchEditContontTypeEnum.商品详情:
                        item["content"] = item["Skuperformance"];
                        break;
                    case QQBatchEditContontTypeEnum.性能参数:
                        item["content"] = item["Skurepair"];
                        break;
                    case QQBatchEditContontTypeEnum.故障维修:
                        item["content"] = item["Skupackage"];
                        break;
                    case QQBatchEditContontTypeEnum.包装清单:
                        item["content"] = item["Skunotice"];
                        break;
                    case QQBatchEditContontTypeEnum.售后声明:
                        item["content"] = item["Skuuse"];
                        break;
                    case QQBatchEditContontTypeEnum.使用说明:
                        item["content"] = item["Skucomment"];
                        break;
                }
            }


        }
        /// <summary>
        /// 重载dispose方法
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the browser is disposed by
            // EditDescription_Disposed through the Disposed event.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化设计器
        /// </summary>
        private void InitializeComponent()
        {
            this.lblError = new NetShop.Controls.MyLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.dgvPrdList = new System.Windows.Forms.DataGridView();
            this.SortId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MatchInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.lblMessageCount = new NetShop.Controls.MyLabel();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.cmbEditType = new NetShop.Controls.MyComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrdList)).BeginInit();
            this.tabPage6.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(7, 247);
            this.lblError.Name = "lblError";
            this.lblError.ShowSuffix = false;
            this.lblError.Size = new System.Drawing.Size(89, 12);
            this.lblError.SuffixColor = System.Drawing.Color.Red;
            this.lblError.SuffixText = "";
            this.lblError.TabIndex = 5;
            this.lblError.Text = "错误信息提示区";
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(4, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(577, 214);
            this.panel1.TabIndex = 4;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(332, 7);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(83, 16);
            this.radioButton4.TabIndex = 3;
            this.radioButton4.Text = "使用新内容";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.Click += new System.EventHandler(this.radioButton4_Click);
            // 
            // dgvPrdList
            // 
            this.dgvPrdList.AllowUserToAddRows = false;
            this.dgvPrdList.AllowUserToDeleteRows = false;
            this.dgvPrdList.AllowUserToResizeRows = false;
            this.dgvPrdList.BackgroundColor = System.Drawing.Color.White;
            this.dgvPrdList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPrdList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SortId,
            this.itemid,
            this.ProductName,
            this.MatchInfo});
            this.dgvPrdList.Location = new System.Drawing.Point(10, 3);
            this.dgvPrdList.Name = "dgvPrdList";
            this.dgvPrdList.RowHeadersVisible = false;
            this.dgvPrdList.RowTemplate.Height = 23;
            this.dgvPrdList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPrdList.Size = new System.Drawing.Size(588, 130);
            this.dgvPrdList.TabIndex = 26;
            // 
            // SortId
            // 
            this.SortId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.SortId.DataPropertyName = "SortId";
            this.SortId.HeaderText = "序号";
            this.SortId.Name = "SortId";
            this.SortId.Width = 54;
            // 
            // itemid
            // 
            this.itemid.HeaderText = "itemid";
            this.itemid.Name = "itemid";
            this.itemid.Visible = false;
            // 
            // ProductName
            // 
            this.ProductName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ProductName.DataPropertyName = "ProductName";
            this.ProductName.FillWeight = 127.1574F;
            this.ProductName.HeaderText = "商品名称";
            this.ProductName.Name = "ProductName";
            // 
            // MatchInfo
            // 
            this.MatchInfo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.MatchInfo.DataPropertyName = "MatchInfo";
            this.MatchInfo.FillWeight = 127.1574F;
            this.MatchInfo.HeaderText = "匹配情况";
            this.MatchInfo.Name = "MatchInfo";
            this.MatchInfo.Width = 78;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(221, 7);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(107, 16);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.Text = "首尾添加新内容";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Click += new System.EventHandler(this.radioButton3_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(108, 6);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(95, 16);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "去除首尾内容";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(9, 7);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(83, 16);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "查找并替换";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.lblError);
            this.tabPage6.Controls.Add(this.panel1);
            this.tabPage6.Controls.Add(this.radioButton4);
            this.tabPage6.Controls.Add(this.radioButton3);
            this.tabPage6.Controls.Add(this.radioButton2);
            this.tabPage6.Controls.Add(this.radioButton1);
            this.tabPage6.Location = new System.Drawing.Point(4, 21);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(587, 266);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "商品描述";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // lblMessageCount
            // 
            this.lblMessageCount.AutoSize = true;
            this.lblMessageCount.ForeColor = System.Drawing.Color.Blue;
            this.lblMessageCount.Location = new System.Drawing.Point(12, 157);
            this.lblMessageCount.Name = "lblMessageCount";
            this.lblMessageCount.ShowSuffix = false;
            this.lblMessageCount.Size = new System.Drawing.Size(0, 12);
            this.lblMessageCount.SuffixColor = System.Drawing.Color.Red;
            this.lblMessageCount.SuffixText = "";
            this.lblMessageCount.TabIndex = 28;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Location = new System.Drawing.Point(10, 172);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(595, 291);
            this.tabControl2.TabIndex = 27;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(235, 170);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(41, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 29;
            this.myLabel1.Text = "修改项";
            // 
            // cmbEditType
            // 
            this.cmbEditType.FormattingEnabled = true;
            this.cmbEditType.Location = new System.Drawing.Point(282, 167);
            this.cmbEditType.Name = "cmbEditType";
            this.cmbEditType.Size = new System.Drawing.Size(147, 20);
            this.cmbEditType.TabIndex = 30;
            this.cmbEditType.SelectedIndexChanged += new System.EventHandler(this.cmbEditType_SelectedIndexChanged);
            // 
            // QQEditDescriptionUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbEditType);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.dgvPrdList);
            this.Controls.Add(this.lblMessageCount);
            this.Controls.Add(this.tabControl2);
            this.Name = "QQEditDescriptionUCL";
            this.Size = new System.Drawing.Size(615, 487);
            this.Load += new System.EventHandler(this.EditDescription_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrdList)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
