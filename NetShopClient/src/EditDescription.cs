/*
 * Rewrites the descriptions of a batch of product entities in one of four modes: find and replace,
 * cut a head or tail fragment, add head and foot text, or replace with new content. On load, a
 * hidden WebBrowser opens about:blank. Once that page is ready, the batch controller prepares the
 * list, and any entity without a "contentFormat" field gets a browser-normalised copy of its
 * content. Each mode's radio button swaps a sub-control into panel1 and reads its inputs from that
 * sub-control's Tag array. Preview and Save both run ExeEdit first, and Save then drops the
 * flagged items, saves the rest and may reload failed items for another round.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Common;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// User control hosted by a batch editor that calls Preview, Reset and Save through
    /// IBatchEditUCL.
    /// </summary>
    public class EditDescription : BaseUC, IBatchEditUCL
    {
        #region 变量
        /// <summary>
        /// Shared by the load-time preparation and by Save; its Exc properties are set again before
        /// each BeginExc so the wait form runs the intended operation.
        /// </summary>
        private BatchEditController batchEditController;
        /// <summary>
        /// Created in Load, not in the constructor, so Preview, Reset and Save must not run before
        /// the control has loaded.
        /// </summary>
        private EditDescriptionController descriptionController;
        /// <summary>
        /// Mutated in place by RemoveCheckFailPrd and RemoveSavedDatas, and replaced by the
        /// prepared list in wb_DocumentCompleted.
        /// </summary>
        private IList<EntityCustom> lstBatchEditInfo;
        private SysInfoEnum sysInfo;
        /// <summary>
        /// Overwritten for every entity in the constructor, so it holds the shopId of the last one.
        /// </summary>
        private int shopId;
        private BatchEditTypeEnum batchEditType;
        private bool isPre;
        /// <summary>
        /// itemIds whose TmpDescription failed the content check in the last ExeEdit; Save hands
        /// this same list object out and appends server failures to it.
        /// </summary>
        private List<int> lstCheckFailIds;
        /// <summary>
        /// Holds only the message of the last failing entity; empty when every entity passed.
        /// </summary>
        private string checkResult;
        ICheckProduct checkProduct;
        #endregion

        #region 控件
        private EditDescription2 editDescription2;
        private EditDescription3 editDescription3;
        private EditDescription4 editDescription4;
        private EditDescription1 editDescription1;
        /// <summary>
        /// These references come from the sub-controls' Tag arrays and stay null until their mode
        /// has been shown.
        /// </summary>
        private RichTextBox rtxtFragment;
        private RichTextBox richTextBox2;
        private CheckBox chkIgnoreBlank;
        private CheckBox chkIgnoreCase;
        private CheckBox chkIgnoreDBC;
        private CheckBox chkIgnoreLineBreak;
        private Button btnLookAtRes;
        private CheckBox chkIgnoreBlank1;
        private CheckBox chkIgnoreCase1;
        private CheckBox chkIgnoreDBC1;
        private CheckBox chkIgnoreLineBreak1;
        private RadioButton rdoFoot;
        private RadioButton rdoHead;
        private RichTextBox rtxtCutFragment;
        private RichTextBox rtxtFoot;
        private RichTextBox rtxtHead;
        private HtmlEditor htmlEditor1;
        /// <summary>
        /// Created in Load and used as an HTML normaliser rather than for display.
        /// </summary>
        private WebBrowser wb;
        private IContainer components;
        private DataGridView dgvPrdList;
        private TabControl tabControl2;
        private TabPage tabPage6;
        private Panel panel1;
        private RadioButton radioButton4;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private MyLabel lblMessageCount;
        private MyLabel lblError;
        private DataGridViewTextBoxColumn SortId;
        private DataGridViewTextBoxColumn itemid;
        private DataGridViewTextBoxColumn ProductName;
        private DataGridViewTextBoxColumn MatchInfo;
        #endregion

        public EditDescription(IList<EntityCustom> lstBatchEditInfo, SysInfoEnum sysInfo,
                               BatchEditTypeEnum batchEditType)
        {
            InitializeComponent();
            this.lstBatchEditInfo = lstBatchEditInfo;
            batchEditController = new BatchEditController();
            // The loop leaves shopId set from the last entity.
            if (lstBatchEditInfo != null && lstBatchEditInfo.Count > 0)
            {
                foreach (EntityCustom custom in lstBatchEditInfo)
                {
                    shopId = DataConvert.ToInt(custom["shopId"]);
                }
            }
            this.sysInfo = sysInfo;
            lblError.Text = string.Empty;
            lblMessageCount.Text = string.Format("您当前批量修改{0}个商品",lstBatchEditInfo.Count);
            this.batchEditType = batchEditType;
            // The content checker depends on sysInfo and is used on every entity in ExeEdit.
            checkProduct = CheckProductFactory.GetCheckProduct(sysInfo);
            // The grid is filled before Load, so it shows the items even before any edit runs.
            BindGrid();
        }

        private void EditDescription_Disposed(object sender, EventArgs e)
        {
            // The state checks keep the browser from being stopped or disposed a second time.
            if ((wb != null) && !wb.Disposing && !wb.IsDisposed)
            {
                wb.Stop();
                wb.Dispose();
                wb = null;
            }
        }

        private void wb_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (wb.Document != null && lstBatchEditInfo != null)
            {
                // A detached body element: assigning InnerHtml and reading it back gives the
                // browser's serialisation of the HTML.
                HtmlElement element = wb.Document.CreateElement("body");
                batchEditController.ExcCode = "wb_DocumentCompleted";
                batchEditController.ExcText = "优化批量修改数据";
                batchEditController.ExcName = "优化批量修改数据";
                batchEditController.CurOpereateInfo = "正在优化批量修改数据，请稍候";
                WaitExcFinishForm w = new WaitExcFinishForm();
                // The wait form runs the controller with the list and the element, then leaves an
                // ExcResult in its Tag.
                w.BeginExc(batchEditController, new object[] { lstBatchEditInfo, element });
                ExcResult result = w.Tag as ExcResult;
                if (result != null)
                {
                    // On failure the exception is only logged and the unprepared list is kept.
                    if (!result.ExcSuc)
                        ExceptionLog.WriteLog(result.Ex);
                    else
                        lstBatchEditInfo = result.ResultList[0] as IList<EntityCustom>;
                }
                // Only entities without a contentFormat field get one, so values set during
                // preparation are kept.
                for (int i = 0; i < lstBatchEditInfo.Count; i++)
                {
                    if (lstBatchEditInfo[i].GetField("contentFormat") == null)
                    {
                        lstBatchEditInfo[i].SetValue("contentFormat", FormatHtml(element, lstBatchEditInfo[i].GetString("content")));
                    }
                }
            }
        }

        private void EditDescription_Load(object sender, EventArgs e)
        {
            wb = new WebBrowser();
            wb.DocumentCompleted += wb_DocumentCompleted;
            // Navigation makes wb.Document available; until then FormatHtml(string) returns its
            // input unchanged.
            wb.Navigate("about:blank");
            descriptionController = new EditDescriptionController(lstBatchEditInfo);
            Disposed += EditDescription_Disposed;
            // radioButton1 is already checked when its handler is attached, so no CheckedChanged
            // is raised and the default mode must be shown by hand.
            radioButton1_Click(null, null);

        }
        /// <summary>
        /// 查看匹配结果
        /// </summary>
        private void btnLookAtRes_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(rtxtFragment.Text))
            {
                // Passes both the raw fragment and its normalised form, so content stored either
                // way can match.
                descriptionController.FindAndReplace(chkIgnoreCase.Checked, chkIgnoreDBC.Checked,
                     chkIgnoreBlank.Checked, chkIgnoreLineBreak.Checked, rtxtFragment.Text,
                    FormatHtml(rtxtFragment.Text));
                dgvPrdList.Invalidate();
                // Rebuilding the grid makes it re-read each entity's MatchInfo field.
                BindGrid();
            }
            else
            {
                MessageBox.Show("请输入需要匹配的HTML片段");
            }
        }

        private void BindGrid()
        {
            // Rows are rebuilt from the list, so removals from lstBatchEditInfo show only after
            // this runs.
            dgvPrdList.Rows.Clear();
            DataGridViewRow dgvr = null;
            int index = 0;
            foreach (EntityCustom ec in lstBatchEditInfo)
            {
                index = dgvPrdList.Rows.Add();
                dgvr = dgvPrdList.Rows[index];
                // SortId is 1-based: the first row added has index 0 and displays 1.
                dgvr.Cells["SortId"].Value = index + 1;
                // The hidden itemid column is the key that ExeEdit and RemoveSavedDatas use to
                // match rows to entities.
                dgvr.Cells["itemid"].Value = ec.GetInt("itemid");
                dgvr.Cells["ProductName"].Value = ec.GetString("name");
                dgvr.Cells["MatchInfo"].Value = ec.GetString("MatchInfo");
            }
        }
        private void radioButton1_Click(object sender, EventArgs e)
        {
            // Each mode handler discards the previous sub-control and builds a new one, so inputs
            // typed in another mode are lost.
            panel1.Controls.Clear();
            editDescription2 = new EditDescription2();
            panel1.Controls.Add(editDescription2);
            editDescription2.Dock = DockStyle.Fill;
            Control[] cons = editDescription2.Tag as Control[];
            if (cons != null && cons.Length > 0)
            {
                // Tag array positions are fixed: 0 is the fragment, 1 the replacement, 2 to 5 the
                // ignore options and 6 the match button.
                rtxtFragment = cons[0] as RichTextBox;
                richTextBox2 = cons[1] as RichTextBox;
                chkIgnoreBlank = cons[2] as CheckBox;
                chkIgnoreCase = cons[3] as CheckBox;
                chkIgnoreDBC = cons[4] as CheckBox;
                chkIgnoreLineBreak = cons[5] as CheckBox;
                btnLookAtRes = cons[6] as Button;
                // The button is new on each call, so this never subscribes the same button twice.
                btnLookAtRes.Click += btnLookAtRes_Click;

            }
        }
        /// <summary>
        /// 删除首尾
        /// </summary>
        private void radioButton2_Click(object sender, EventArgs e)
        {
            panel1.Controls.Clear();
            editDescription3 = new EditDescription3();
            panel1.Controls.Add(editDescription3);
            editDescription3.Dock = DockStyle.Fill;
            Control[] cons = editDescription3.Tag as Control[];
            if (cons != null && cons.Length > 0)
            {
                // Positions in this Tag array differ from mode 1: the options come first, then the
                // foot and head choice, then the fragment at 6.
                chkIgnoreBlank1 = cons[0] as CheckBox;
                chkIgnoreCase1 = cons[1] as CheckBox;
                chkIgnoreDBC1 = cons[2] as CheckBox;
                chkIgnoreLineBreak1 = cons[3] as CheckBox;
                rdoFoot = cons[4] as RadioButton;
                rdoHead = cons[5] as RadioButton;
                rtxtCutFragment = cons[6] as RichTextBox;
            }
        }

        /// <summary>
        /// 文首文末添加
        /// </summary>
        private void radioButton3_Click(object sender, EventArgs e)
        {
            panel1.Controls.Clear();
            // The shopId is passed on to the add-content editor.
            editDescription4 = new EditDescription4(shopId);
            panel1.Controls.Add(editDescription4);
            editDescription4.Dock = DockStyle.Fill;
            Control[] cons = editDescription4.Tag as Control[];
            if (cons != null && cons.Length > 0)
            {
                // Index 0 is the foot text and index 1 the head text.
                rtxtFoot = cons[0] as RichTextBox;
                rtxtHead = cons[1] as RichTextBox;
            }
        }

        /// <summary>
        /// 插入新内容
        /// </summary>
        private void radioButton4_Click(object sender, EventArgs e)
        {
            panel1.Controls.Clear();
            editDescription1 = new EditDescription1();
            panel1.Controls.Add(editDescription1);
            editDescription1.Dock = DockStyle.Fill;
            Control[] cons = editDescription1.Tag as Control[];
            if (cons != null && cons.Length > 0)
            {
                htmlEditor1 = cons[0] as HtmlEditor;
                htmlEditor1.ShopId = shopId;
                // Opens the editor on its source-code page, so BodyHtml is edited as raw HTML.
                htmlEditor1.SelectPageOfSourceCode();
            }
        }
        /// <summary>
        /// 预览，用于点击修改器上预览按钮的情况
        /// </summary>
        public void Preview()
        {
            try
            {
                this.ExeEdit();
                // The preview opens only when every entity passed the content check; otherwise the
                // label shows the last failure.
                if (string.IsNullOrEmpty(checkResult))
                {
                    DescriptionPreviewForm previewForm = new DescriptionPreviewForm(lstBatchEditInfo);
                    previewForm.ShowDialog();
                }
                lblError.Text = checkResult;
                isPre = true;
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
                MessageBox.Show("预览过程中发生异常.");
            }
        }
        private string FormatHtml(HtmlElement he,string html)
        {
            // A null element or empty input skips normalisation and is returned unchanged.
            if (he == null || string.IsNullOrEmpty(html))
            {
                return html;
            }
            he.InnerHtml = html;
            if (he.InnerHtml == null)
            {
                return html;
            }
            // The round-tripped markup may differ from the input, which is why callers compare the
            // two.
            return he.InnerHtml;
        }
        private string FormatHtml(string html)
        {
            if (wb.Document != null)
            {
                // A fresh detached element is used on each call, so no state carries over between
                // calls.
                HtmlElement element = wb.Document.CreateElement("body");
                return FormatHtml(element, html);
            }
            return html;
        }
        private void ExeEdit()
        {
            // The same call Reset uses to restore pre-edit descriptions, so each run starts over
            // instead of stacking on the last one.
            descriptionController.ResetDesc();
            if (this.radioButton1.Checked)
            {
                if (!string.IsNullOrEmpty(this.rtxtFragment.Text))
                {
                    descriptionController.ExeFindReplace(this.chkIgnoreCase.Checked, this.chkIgnoreDBC.Checked, this.chkIgnoreBlank.Checked, this.chkIgnoreLineBreak.Checked, this.rtxtFragment.Text, this.richTextBox2.Text);
                    //未格式化的匹配之后，格式化再匹配一次
                    string newFragment = FormatHtml(this.rtxtFragment.Text);
                    // The second pass runs only when normalising changed the fragment; if the
                    // browser returns it unchanged, one pass is enough.
                    if (this.rtxtFragment.Text != newFragment)
                    {
                        descriptionController.ExeFindReplace(this.chkIgnoreCase.Checked, this.chkIgnoreDBC.Checked, this.chkIgnoreBlank.Checked, this.chkIgnoreLineBreak.Checked, newFragment, this.richTextBox2.Text);
                    }                   
                }
            }
            else if (this.radioButton2.Checked)
            {
                if (!string.IsNullOrEmpty(this.rtxtCutFragment.Text))
                {
                    // The last argument picks the head when rdoHead is checked, otherwise the
                    // tail.
                    descriptionController.ExeCutHeadFood(this.chkIgnoreCase1.Checked, this.chkIgnoreDBC1.Checked, this.chkIgnoreBlank1.Checked, this.chkIgnoreLineBreak1.Checked, this.rtxtCutFragment.Text, this.rdoHead.Checked);
                    //未格式化的匹配之后，格式化再匹配一次
                    string newFragment = FormatHtml(this.rtxtCutFragment.Text);
                    if (this.rtxtCutFragment.Text != newFragment)
                    {
                        descriptionController.ExeCutHeadFood(this.chkIgnoreCase1.Checked, this.chkIgnoreDBC1.Checked, this.chkIgnoreBlank1.Checked, this.chkIgnoreLineBreak1.Checked, newFragment, this.rdoHead.Checked);
                    }
                }
                
            }
            else if (this.radioButton3.Checked)
            {

                // Unlike the other modes there is no empty check, so empty head or foot text is
                // still passed on.
                descriptionController.ExeAddHeadFood(this.rtxtHead.Text, this.rtxtFoot.Text);
            }
            else if (this.radioButton4.Checked)
            {
                descriptionController.ExeNewDescription(this.htmlEditor1.BodyHtml);
            }

            this.checkResult = string.Empty;
            this.lstCheckFailIds = new List<int>();
            foreach (EntityCustom custom in lstBatchEditInfo)
            {
                // Every entity's edited text is checked; a non-empty result is an error message.
                string desc = this.checkProduct.CheckSpContent(custom.GetString("TmpDescription"));
                if (!string.IsNullOrEmpty(desc))
                {
                    this.checkResult = desc;
                    this.lstCheckFailIds.Add(custom.GetInt("itemId"));
                    // A failing entity's TmpDescription is set back to its original content.
                    custom["TmpDescription"] = custom.GetString("content");
                }
            }
            int prdId = 0;
            foreach (DataGridViewRow row in dgvPrdList.Rows)
            {
                prdId = DataConvert.ToInt(row.Cells["itemid"].Value);
                if (lstCheckFailIds.Contains(prdId))
                {
                    // Failed rows are drawn blue and all others black, matched through the hidden
                    // itemid column.
                    row.DefaultCellStyle.ForeColor = Color.Blue;
                }
                else
                {
                    row.DefaultCellStyle.ForeColor = Color.Black;
                }
            }
        }
        /// <summary>
        /// 重设处理前的描述
        /// </summary>
        public void Reset()
        {
            // Restores the descriptions, then clears only the inputs of the visible mode.
            descriptionController.ResetDesc();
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

        public void Save(out IList<EntityCustom> lstNewPrdInfo, out List<int> lstSaveFailIds, out bool isContinue)
        {
            // Order matters: ExeEdit fills lstCheckFailIds, RemoveCheckFailPrd drops those items,
            // and only the rest are sent to be saved.
            this.ExeEdit();
            this.isPre = true;
            lstNewPrdInfo = new List<EntityCustom>();
            lstSaveFailIds = new List<int>();
            lblError.Text = this.checkResult;
            // This replaces the list created above with the field's list, so check failures come
            // first and server failures are appended to them.
            lstSaveFailIds = this.lstCheckFailIds;
            isContinue = true;
            this.RemoveCheckFailPrd(); //删除检测失败的商品
            //处理
            WaitExcFinishForm w;
            ExcResult result;
            int count = 0;
            string msg;
            try
            {
                // ExcCode carries the edit type as a number, so the controller knows which save to
                // run.
                batchEditController.ExcCode = ((int)batchEditType).ToString();
                batchEditController.ExcText = "保存批量修改结果";
                batchEditController.ExcName = "保存批量修改结果";
                batchEditController.CurOpereateInfo = "正在保存批量修改结果，请稍候";
                w = new WaitExcFinishForm();
                w.BeginExc(batchEditController, new object[] { lstBatchEditInfo, false });
                result = w.Tag as ExcResult;
                if (result != null)
                {
                    // Rethrowing sends the failure to the catch below; lstNewPrdInfo then stays
                    // empty and only check failures are counted.
                    if (!result.ExcSuc)
                        throw result.Ex;
                    lstNewPrdInfo = result.ResultList[0] as IList<EntityCustom>;
                    // ResultList[1] holds the itemIds the save rejected; it is appended to the
                    // check failures.
                    lstSaveFailIds.AddRange(result.ResultList[1] as List<int>);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存批量修改失败，" + ex.Message, "错误提示", MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
            }
            count = lstSaveFailIds.Count;
            // With no failures of either kind, isContinue is false and the caller ends the batch.
            if (count <= 0)
            {
                isContinue = false;
                return;
            }
            // Example: 2 check failures plus 1 rejected save give a count of 3, which the message
            // shows.
            msg = GetMsg(count);
            isContinue = MessageBox.Show(msg, "批量修改提示", MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Asterisk) == DialogResult.Yes;
            if (isContinue)
            {
                lblError.Text = this.checkResult;
                // Confirming narrows the control to the failed items for another round.
                RemoveSavedDatas(lstSaveFailIds);
            }
        }
        private void RemoveCheckFailPrd()
        {
            int prdId = 0;
            // Iterates over a copy because removing from the list during its own foreach would
            // throw.
            EntityCustom[] ecs = new EntityCustom[this.lstBatchEditInfo.Count];
            this.lstBatchEditInfo.CopyTo(ecs, 0);
            foreach (EntityCustom ec in ecs)
            {
                prdId = ec.GetInt("itemId");
                if (lstCheckFailIds.Contains(prdId))
                {
                    this.lstBatchEditInfo.Remove(ec);
                }
            }
        }
        /// <summary>
        /// 获得下一次批量修改的提示信息
        /// </summary>
        /// <param name="failCount">修改失败的数目</param>
        private string GetMsg(int failCount)
        {
            string msg = string.Empty;
            // checkResult holds only the last check message, even when several items failed.
            msg = string.Format("有{0}个商品的描述批量修改失败，{1},您是否需要重新修改这些商品的描述?", failCount, this.checkResult);
            return msg;
        }

        private void RemoveSavedDatas(List<int> lstSaveFailIds)
        {
            int prdId = 0;
            // Rows are copied to an array for the same reason: the row collection changes inside
            // the loop.
            DataGridViewRow[] prdRws = new DataGridViewRow[dgvPrdList.Rows.Count];
            dgvPrdList.Rows.CopyTo(prdRws, 0);
            foreach (DataGridViewRow rw in prdRws)
            {
                prdId = DataConvert.ToInt(rw.Cells["itemid"].Value);
                // Rows that saved successfully are removed, leaving only the failed items in the
                // grid.
                if (!lstSaveFailIds.Contains(prdId))
                {
                    dgvPrdList.Rows.Remove(rw);
                }
            }
            EntityCustom[] ecs = new EntityCustom[lstBatchEditInfo.Count];
            lstBatchEditInfo.CopyTo(ecs, 0);
            // Every item is removed: the failed ones are replaced by their reloaded copies below.
            foreach (EntityCustom ec in ecs)
            {
                lstBatchEditInfo.Remove(ec);
            }
            BatchEditController editCon = new BatchEditController();
            // Reloads fresh description data for only the failed ids, so the next round does not
            // start from this round's edits.
            IList<EntityCustom> lstTem = editCon.GetBatchEditInfo(lstSaveFailIds,
                                                                  DataConvert.ToInt(sysInfo),
                                                                  BatchEditTypeEnum.Description);
            foreach (EntityCustom custom in lstTem)
            {
                lstBatchEditInfo.Add(custom);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and event wiring; the mode buttons use CheckedChanged, which fires both when a
        /// button is checked and when it is unchecked.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvPrdList = new DataGridView();
            this.tabControl2 = new TabControl();
            this.tabPage6 = new TabPage();
            this.lblError = new MyLabel();
            this.panel1 = new Panel();
            this.radioButton4 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.lblMessageCount = new MyLabel();
            this.SortId = new DataGridViewTextBoxColumn();
            this.itemid = new DataGridViewTextBoxColumn();
            this.ProductName = new DataGridViewTextBoxColumn();
            this.MatchInfo = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgvPrdList)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvPrdList
            // 
            this.dgvPrdList.AllowUserToAddRows = false;
            this.dgvPrdList.AllowUserToDeleteRows = false;
            this.dgvPrdList.AllowUserToResizeRows = false;
            this.dgvPrdList.BackgroundColor = Color.White;
            this.dgvPrdList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPrdList.Columns.AddRange(new DataGridViewColumn[] {
                this.SortId,
                this.itemid,
                this.ProductName,
                this.MatchInfo});
            this.dgvPrdList.Location = new Point(3, 3);
            this.dgvPrdList.Name = "dgvPrdList";
            this.dgvPrdList.RowHeadersVisible = false;
            this.dgvPrdList.RowTemplate.Height = 23;
            this.dgvPrdList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvPrdList.Size = new Size(588, 130);
            this.dgvPrdList.TabIndex = 1;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Location = new Point(3, 151);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new Size(595, 291);
            this.tabControl2.TabIndex = 24;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.lblError);
            this.tabPage6.Controls.Add(this.panel1);
            this.tabPage6.Controls.Add(this.radioButton4);
            this.tabPage6.Controls.Add(this.radioButton3);
            this.tabPage6.Controls.Add(this.radioButton2);
            this.tabPage6.Controls.Add(this.radioButton1);
            this.tabPage6.Location = new Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new Padding(3);
            this.tabPage6.Size = new Size(587, 265);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "商品描述";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = Color.Red;
            this.lblError.Location = new Point(7, 247);
            this.lblError.Name = "lblError";
            this.lblError.ShowSuffix = false;
            this.lblError.Size = new Size(89, 12);
            this.lblError.SuffixColor = Color.Red;
            this.lblError.SuffixText = "";
            this.lblError.TabIndex = 5;
            this.lblError.Text = "错误信息提示区";
            // 
            // panel1
            // 
            this.panel1.Location = new Point(4, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(577, 214);
            this.panel1.TabIndex = 4;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new Point(332, 7);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new Size(83, 16);
            this.radioButton4.TabIndex = 3;
            this.radioButton4.Text = "使用新内容";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new EventHandler(this.radioButton4_Click);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new Point(221, 7);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(107, 16);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.Text = "首尾添加新内容";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new EventHandler(this.radioButton3_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(108, 6);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(95, 16);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "去除首尾内容";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new EventHandler(this.radioButton2_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new Point(9, 7);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(83, 16);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "查找并替换";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_Click);
            // 
            // lblMessageCount
            // 
            this.lblMessageCount.AutoSize = true;
            this.lblMessageCount.ForeColor = Color.Blue;
            this.lblMessageCount.Location = new Point(5, 136);
            this.lblMessageCount.Name = "lblMessageCount";
            this.lblMessageCount.ShowSuffix = false;
            this.lblMessageCount.Size = new Size(0, 12);
            this.lblMessageCount.SuffixColor = Color.Red;
            this.lblMessageCount.SuffixText = "";
            this.lblMessageCount.TabIndex = 25;
            // 
            // SortId
            // 
            this.SortId.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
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
            this.ProductName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ProductName.DataPropertyName = "ProductName";
            this.ProductName.FillWeight = 127.1574F;
            this.ProductName.HeaderText = "商品名称";
            this.ProductName.Name = "ProductName";
            // 
            // MatchInfo
            // 
            this.MatchInfo.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.MatchInfo.DataPropertyName = "MatchInfo";
            this.MatchInfo.FillWeight = 127.1574F;
            this.MatchInfo.HeaderText = "匹配情况";
            this.MatchInfo.Name = "MatchInfo";
            this.MatchInfo.Width = 78;
            // 
            // EditDescription
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblMessageCount);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.dgvPrdList);
            this.Name = "EditDescription";
            this.Size = new Size(615, 487);
            this.Load += new EventHandler(this.EditDescription_Load);
            ((ISupportInitialize)(this.dgvPrdList)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
