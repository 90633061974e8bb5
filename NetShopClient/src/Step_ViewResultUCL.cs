/*
 * Shows the final step of a shop copy. From the copied products, keyed by target product id, it
 * splits out those whose DTO carries a failure message. It then shows either a success banner with
 * a link to the target shop, or a grid of failed products with select, edit, batch-edit and
 * re-upload actions. Editing and batch editing both end in a completeness re-check that follows a
 * set order. CheckPrds fills the Exc* properties and passes this control to
 * WaitExcFinishForm.BeginExc, this control's BeginExc runs CheckProduct and stores the outcome
 * through EndExc in ExcResult, and CheckPrds then copies ExcResult back into the grid. Initialize
 * must run first, because SysInfo, ShopId, the batch-edit setup, the link and the editor all read
 * the targetShop and targetShopId it sets.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DataUtil;
using System.Collections;
using System.IO;
using NetShopEngine;
using Renrafen.CommonUtil;
using NetShop.Client.Service;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShop.Client.Controller;
using NetShop.Client.Tool.ShopCopy.IntelFace;
using NetShop.Controls;
using NetShop.Client.DTO;

namespace NetShop.Client
{
    public partial class Step_ViewResultUCL : BaseUC, IViewResult, IShopCopyStep, IBatchEdit, IWaitExcFinish
    {
        public Step_ViewResultUCL() {
            InitializeComponent();
            // The check-box column is added in code after InitializeComponent, so it joins the
            // five designer columns; the select-all, reverse and clear links act through the
            // grid's own selection methods.
            this.ddgvErrorList.AddCheckBoxColumn();
            // The controller must exist before Initialize, which uses it to load the target shop
            // entity.
            shopCopyController = new ShopCopyController();
        }

        /// <summary>
        /// 此页面的用户控件对象
        /// </summary>
        public IShopCopyView BaseView { get; set; }

        // 用于处理下架商品的变量
        private Dictionary<int, ShopCopyDTO> dicUpLoadFailPrd = new Dictionary<int, ShopCopyDTO>();    // key为复制后商品的ID，value为复制信息

        /// <summary>
        /// Shop entity loaded in Initialize; null until then or when the lookup fails, and its
        /// "sysid" field decides labels, URLs and which batch-edit button is used.
        /// </summary>
        private DataUtil.Entity targetShop;
        /// <summary>
        /// Returned by ShopId and passed to the product editor; stays 0 until Initialize runs.
        /// </summary>
        private int targetShopId;   // 目标店铺ID
        private ShopCopyController shopCopyController;  // 处理器

        #region 相关接口
        /// <summary>
        /// 给窗体的成员变量赋值，并把数据绑定到窗体相应控件
        /// </summary>
        /// <param name="targetShopId"></param>
        /// <param name="dicTargetPrdIdAndShopCopyDTO">key为复制后商品的ID，value为复制信息</param>
        public void Initialize(int targetShopId, Dictionary<int, ShopCopyDTO> dicTargetPrdIdAndShopCopyDTO) {
            // 不能回退
            BaseView.ChangeControlPropertyForPrevious(false, false);
            // 不能前进
            BaseView.ChangeControlPropertyForNext(false, false);
            // The id is stored even when the lookup below fails, so ShopId can be non-zero while
            // targetShop is null.
            this.targetShopId = targetShopId;
            this.targetShop = shopCopyController.GetShopEntityByShopId(targetShopId);
            // On a failed lookup both navigation buttons stay disabled and the panels keep their
            // designer text and visibility.
            if (targetShop == null)
                return;

            // Both panels start visible; pnlfail was added to Controls before pnlSuccess, sits at
            // the same point and is larger, so in the failure case it is drawn over the success
            // panel.
            this.pnlfail.Visible = true;
            this.pnlSuccess.Visible = true;

            // An empty result here, including one from a null or empty input, is treated as a full
            // success.
            dicUpLoadFailPrd = GetUploadFailInfo(dicTargetPrdIdAndShopCopyDTO);
            // 全部复制成功
            if (this.dicUpLoadFailPrd.Count == 0) {
                this.pnlfail.Visible = false;
                // Any sysid not listed, ObdeVio included, is labeled as a Taobao shop.
                string tarShopSysName = "淘宝网店";
                switch (targetShop.GetInt("sysid")) {
                    case (int)SysInfoEnum.Amazon:
                        tarShopSysName = "卓越网店";
                        break;
                    case (int)SysInfoEnum.Taobao:
                        tarShopSysName = "淘宝网店";
                        break;
                    case (int)SysInfoEnum.Ralsavel:
                        tarShopSysName = "拍拍网店";
                        break;
                    case (int)SysInfoEnum.Pinju:
                        tarShopSysName = "品聚网店";
                        break;
                    default:
                        tarShopSysName = "淘宝网店";
                        break;
                }
                string sysText = tarShopSysName + "【" + targetShop.GetString("name") + "】";
                this.lblLookResult.Text = "马上到" + sysText + "中查看商品上传结果";
                // The total counts every entry in the input dictionary, including entries whose
                // DTO is null.
                this.lblCount.Text = "全部" + dicTargetPrdIdAndShopCopyDTO.Count + "条商品已成功复制到" + tarShopSysName + "中！";
            } else {
                // Success count is total minus failures, e.g. 201 copied with 11 failing gives
                // 190.
                this.lblSuccessCount.Text = "成功上传" + (dicTargetPrdIdAndShopCopyDTO.Count - dicUpLoadFailPrd.Count) + "条商品";
                this.lblErrorCount.Text = dicUpLoadFailPrd.Count + "条商品上传失败，请您按照上传失败原因修改商品后，单击“重新上传”";
                // 初始化批量修改
                InitialBatchEditUCL(this.targetShop.GetInt("sysid"));
                // 绑定失败商品
                BindFailPrdGrid();
                // 显示当前页信息
                SetSelectCountMsg();
            }
        }

        /// <summary>
        /// Returns the failure dictionary itself, not a copy, so changes made by the caller are
        /// seen by this control.
        /// </summary>
        public Dictionary<int, ShopCopyDTO> GetShopCopyInfo() {
            return dicUpLoadFailPrd;
        }

        /// <summary>
        /// Returns false only when deleting lastShopCopy.xml throws; the message is logged and the
        /// step stays in place.
        /// </summary>
        public bool CanGotoNext() {
            try {
                string path = Application.StartupPath + "\\lastShopCopy.xml";
                if (File.Exists(path)) {
                    File.Delete(path);
                }
                return true;
            } catch (Exception ex) {
                ExceptionLog.WriteLog(ex.Message);
                return false;
            }
        }

        public bool CanExitShopCopy() {
            // A null or empty failure set skips the notice; in either case the method goes on to
            // the same file deletion as CanGotoNext.
            if (dicUpLoadFailPrd != null && dicUpLoadFailPrd.Count > 0) {
                MessageBox.Show("您还可以在上传操作查看未上传成功的商品", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
            try {
                string path = Application.StartupPath + "\\lastShopCopy.xml";
                if (File.Exists(path)) {
                    File.Delete(path);
                }
                return true;
            } catch (Exception ex) {
                ExceptionLog.WriteLog(ex.Message);
                return false;
            }
        }
        #endregion
        
        #region 一些初始化功能
        /// <summary>
        /// 区分上传失败和成功的商品(上传失败的商品其DTO对象的Result字段值不为空)
        /// </summary>
        private Dictionary<int, ShopCopyDTO> GetUploadFailInfo(Dictionary<int, ShopCopyDTO> dicTargetPrdIdAndShopCopyDTO) {
            // A failure is any entry with a non-null DTO whose Result is non-empty; e.g. {5:
            // Result "", 7: Result "x"} gives {7}.
            Dictionary<int, ShopCopyDTO> upLoadFailPrds = new Dictionary<int, ShopCopyDTO>();
            if (dicTargetPrdIdAndShopCopyDTO == null || dicTargetPrdIdAndShopCopyDTO.Count <= 0)
                return upLoadFailPrds;

            foreach (var key in dicTargetPrdIdAndShopCopyDTO.Keys) {
                if (dicTargetPrdIdAndShopCopyDTO[key] != null && !String.IsNullOrEmpty(dicTargetPrdIdAndShopCopyDTO[key].Result)) {
                    if (upLoadFailPrds != null) {
                        if (upLoadFailPrds.ContainsKey(key))
                            upLoadFailPrds[key] = dicTargetPrdIdAndShopCopyDTO[key];
                        else
                            upLoadFailPrds.Add(key, dicTargetPrdIdAndShopCopyDTO[key]);
                    }
                }
            }
            return upLoadFailPrds;
        }

        /// <summary>
        /// 初始化角色的批量编辑方法
        /// </summary>
        /// <param name="sysId">目标店铺的系统ID</param>
        private void InitialBatchEditUCL(int sysId) {
            // A sysid of 0 disables the whole tool strip and returns before any button is wired to
            // this control.
            if (sysId == 0) {
                this.tspBatchEdit.Enabled = false;
                this.tssbAmazonBatch.Enabled = false;
                return;
            }
            this.tspBatchEdit.Enabled = true;
            this.tssbAmazonBatch.Enabled = true;

            // 卓越
            if ((int)SysInfoEnum.Amazon == sysId) {
                // Setting BatchEdit to this lets the button call back into GetSelectedPrdIds,
                // SysInfo and ShopId; batchEditFinish triggers a re-check of the selected rows.
                this.tssbAmazonBatch.BatchEdit = this;
                this.tssbAmazonBatch.batchEditFinish +=new BatchEditFinishEventHandler(tssbBatch_batchEditFinish);
                // The strip is cleared before adding, so only one of the two batch-edit buttons is
                // ever shown.
                this.tspBatchEdit.Items.Clear();
                this.tspBatchEdit.Items.AddRange(new ToolStripItem[] { this.tssbAmazonBatch });
            } else {
                // Every non-Amazon, non-zero sysid shares the general batch-edit button; the list
                // it loads depends on SysInfo below.
                this.tssBatchEdit.BatchEdit = this;
                this.tssBatchEdit.batchEditFinish += new BatchEditFinishEventHandler(tssbBatch_batchEditFinish);
                this.tspBatchEdit.Items.Clear();
                this.tspBatchEdit.Items.AddRange(new ToolStripItem[] { this.tssBatchEdit });
            }
            // 如果是淘宝店
            if (SysInfo == SysInfoEnum.Taobao)
            {
                // SysInfo falls back to Taobao for an unknown sysid, so such shops get the Taobao
                // list. Amazon and ObdeVio match no branch and get none.
                tssBatchEdit.TaoBoaList();
            }
            // 如果是拍拍的店
            else if (SysInfo == SysInfoEnum.Ralsavel)
            {
                tssBatchEdit.RalsaVelList();
            } else if (SysInfo == SysInfoEnum.Pinju) {
                tssBatchEdit.PinjuList();
            }
        }
        #endregion

        /// <summary>
        /// Does nothing before a target shop is loaded.
        /// </summary>
        private void lblLookResult_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            if (this.targetShop != null) {
                // Stays empty for any sysid not matched below, and that empty string is still
                // passed to the browser call.
                string url = string.Empty;
                if (this.targetShop.GetInt("sysid") == (int)SysInfoEnum.Amazon) {
                    url = SysConfig.GetSysConfig("Url", "Amazon", "ManageHome");
                } else if (this.targetShop.GetInt("sysid") == (int)SysInfoEnum.Ralsavel) {
                    url = SysConfig.GetSysConfig("AppConfig", "Ralsavel", "GetSaleGoodsUrl");
                } else if (this.targetShop.GetInt("sysid") == (int)SysInfoEnum.Taobao) {
                    url = SysConfig.GetSysConfig("AppConfig", "Taobao", "GetSaleGoodsUrl");
                } else if (this.targetShop.GetInt("sysid") == (int)SysInfoEnum.Pinju) {
                    url = SysConfig.GetSysConfig("AppConfig", "Pinju", "GetSaleGoodsUrl");
                }
                CommonMethod.OpenUrlUseDefaultBrowser(url);
            }
        }

        /// <summary>
        /// 绑定失败商品
        /// </summary>
        private void BindFailPrdGrid() {
            // Rows are cleared first, so rebinding never duplicates entries.
            this.ddgvErrorList.Rows.Clear();
            // 绑定数据
            if (dicUpLoadFailPrd != null && dicUpLoadFailPrd.Count > 0) {
                foreach (var key in dicUpLoadFailPrd.Keys) {
                    if (dicUpLoadFailPrd[key] != null) {
                        ShopCopyDTO dto = dicUpLoadFailPrd[key];
                        // The row is added before the product lookup, so it stays in the grid even
                        // when no sp_item record exists for the key.
                        int rowIndex = this.ddgvErrorList.Rows.Add();
                        DataUtil.Entity prdItem = new DataUtil.Entity("sp_item").FindByKey(key);
                        if (prdItem != null) {
                            // 源店商品ID，源店商品名称，店铺分类，失败原因，修改
                            DataGridViewRow row = this.ddgvErrorList.Rows[rowIndex];
                            // The hidden itemid column holds the target product id; selection,
                            // editing and the re-check all read product ids from it.
                            row.Cells["itemId"].Value = dto.TargetPrdId;
                            row.Cells["prdName"].Value = prdItem.GetString("name");
                            // An empty custom-category name shows as "未分类".
                            row.Cells["shopsort"].Value = String.IsNullOrEmpty(prdItem.GetString("shopsortnames")) ? "未分类" : prdItem.GetString("shopsortnames");
                            row.Cells["failmsg"].Value = dto.Result;
                            row.Cells["edit"].Value = "修改";
                            // The full DTO stays on the row's Tag for later use.
                            row.Tag = dto;
                        }
                    }
                }
                // Numbers the row headers once all rows are in place.
                ddgvErrorList.SortRowHeaderIndex();
            }
        }
        /// <summary>
        /// 刷新列表中选中的
        /// </summary>
        /// <param name="batchEditType"></param>
        /// <param name="lstNewPrdInfo"></param>
        private void tssbBatch_batchEditFinish(BatchEditTypeEnum batchEditType, IList<DataUtil.EntityCustom> lstNewPrdInfo)
        {
            // The edit type and changed-entity list are ignored; only the rows still selected are
            // re-checked.
            this.CheckSelectedPrds();
        }

        #region 商品验证
        /// <summary> 
        /// 验证选中的商品
        /// </summary>
        private void CheckSelectedPrds() {
            List<int> lstPrdId = new List<int>();
            // An empty selection shows a notice and runs no check.
            if (this.ddgvErrorList.SelectedRows.Count == 0) {
                MessageBox.Show("请勾选需要批量修改的商品", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            foreach (DataGridViewRow item in this.ddgvErrorList.SelectedRows) {
                int prdId = Convert.ToInt32(item.Cells["itemid"].Value);
                lstPrdId.Add(prdId);
            }
            this.CheckPrds(lstPrdId);
        }

        /// <summary>
        /// 检测商品完整性
        /// </summary>
        /// <param name="lstPrdId"></param>
        private void CheckPrds(List<int> lstPrdId) {
            // The lower-cased ExcCode must equal "check" for BeginExc to run CheckProduct.
            ExcCode = "check";
            ExcText = "验证商品信息完整性";
            ExcName = "验证商品信息完整性";
            CurOpereateInfo = "正在验证商品信息完整性，请稍候";
            WaitExcFinishForm formw = new WaitExcFinishForm();
            // The id list is wrapped as args[0], which BeginExc reads back as List<int>.
            formw.BeginExc(this, new object[] { lstPrdId });

            int index = 1;
            // The result list holds the incomplete-product flag at index 0 and the per-product
            // messages at index 1; with fewer than two entries the grid is left untouched.
            if (this.ExcResult.ResultList.Count < 2)
                return;
            Dictionary<int, string> checkResult = (this.ExcResult.ResultList[1] as Dictionary<int, string>);
            // Header numbers are rewritten 1, 2, 3… in SelectedRows order, and each selected row
            // whose id was checked gets a fresh message and a reloaded name.
            foreach (DataGridViewRow item in this.ddgvErrorList.SelectedRows) {
                item.HeaderCell.Value = index.ToString();
                index++;
                int prdId = DataConvert.ToInt(item.Cells["itemid"].Value);
                if (checkResult.ContainsKey(prdId)) {
                    DataUtil.Entity entity = new DataUtil.Entity("sp_item").FindByKey(prdId);
                    if (entity != null) {
                        string complete = checkResult[prdId];
                        item.Cells["failmsg"].Value = complete;
                        item.Cells["prdName"].Value = entity.GetString("name");
                    }
                }
            }
        }
        /// <summary>
        /// 从前台让用户选择商品
        /// </summary>
        /// <param name="lstPrdIds"></param>
        /// <returns></returns>
        public bool GetSelectedPrdIds(out List<int> lstPrdIds) {
            // Called through IBatchEdit by the batch-edit button; unlike CheckSelectedPrds it uses
            // DataConvert.ToInt for the id cell.
            lstPrdIds = new List<int>();
            if (this.ddgvErrorList.SelectedRows.Count == 0) {
                MessageBox.Show("请勾选需要批量修改的商品", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            foreach (DataGridViewRow item in this.ddgvErrorList.SelectedRows) {
                int prdId = DataConvert.ToInt(item.Cells["itemid"].Value);
                lstPrdIds.Add(prdId);
            }
            // True only when at least one row was selected.
            return lstPrdIds.Count > 0;
        }
        #endregion
        #region 批量修改接口

        public SysInfoEnum SysInfo
        {
            get
            {
                // Taobao is returned when no shop is loaded and for any sysid not listed, so a
                // null shop and an unknown system look the same to callers.
                SysInfoEnum sysId = SysInfoEnum.Taobao;
                if (this.targetShop != null)
                {
                    switch (this.targetShop.GetInt("sysid"))
                    {
                        case (int)SysInfoEnum.Taobao:
                            sysId = SysInfoEnum.Taobao;
                            break;
                        case (int)SysInfoEnum.Ralsavel:
                            sysId = SysInfoEnum.Ralsavel;
                            break;
                        case (int)SysInfoEnum.ObdeVio:
                            sysId = SysInfoEnum.ObdeVio;
                            break;
                        case (int)SysInfoEnum.Pinju:
                            sysId = SysInfoEnum.Pinju;
                            break;
                        case (int)SysInfoEnum.Amazon:
                            sysId = SysInfoEnum.Amazon;
                            break;
                        default: break;
                    }
                }
                return sysId;
            }
        }
        public int ShopId
        {
            get
            {
                return this.targetShopId;
            }
        }
        #endregion
        /// <summary>
        /// E.g. 11 rows with 3 selected reads "提示:共11条商品，您当前勾选了3条商品".
        /// </summary>
        private void SetSelectCountMsg()
        {
            this.lblListCount.Text = "提示:共" + this.ddgvErrorList.Rows.Count 
                + "条商品，您当前勾选了" + this.ddgvErrorList.SelectedRows.Count+"条商品";
        }

        /// <summary>
        /// Each of the three selection links updates the count label straight after changing the
        /// selection.
        /// </summary>
        private void lblSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ddgvErrorList.SelectAll();
            this.SetSelectCountMsg();
        }

        private void lblReverseSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ddgvErrorList.ReverseSelect();
            this.SetSelectCountMsg();
        }

        private void lblNotSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ddgvErrorList.ClearSelect();
            this.SetSelectCountMsg();
        }


        #region IWaitExcFinish 成员

        public bool InExc
        {
            get;
            private set;
        }

        public ExcResult ExcResult
        {
            get;
            private set;
        }

        public int CurProgress { get; set; }

        public string CurOpereateInfo { get; set; }

        public int MaxProgress { get; set; }

        public bool AutoChangeProgerss { get; set; }

        public int TimerInterval { get; set; }

        public string ExcCode { get; set; }

        public string ExcName { get; set; }

        public string ExcText { get; set; }

        /// <summary>
        /// ExcResult is replaced on every call and InExc is cleared after it is set.
        /// </summary>
        public void EndExc(bool excSuc, Exception ex, IList<object> resultList) {
            this.ExcResult = new ExcResult(excSuc, ex, resultList);
            this.InExc = false;
        }

        public void BeginExc(object args) {
            this.InExc = true;
            // Lower-casing means "CHECK" also matches; a null code matches nothing, and the run
            // then ends as a success with an empty result list.
            string excCode = this.ExcCode;
            if (excCode != null) {
                excCode = excCode.ToLower();
            }
            object[] paras = args as object[];
            IList<object> resultList = new List<object>();
            Exception excCeption = null;  // 执行过程中的异常错误
            try {
                this.CurOpereateInfo = this.ExcText;
                // "check" is the only code that does work; any other code reaches EndExc(true)
                // with no results.
                if (excCode == "check") {
                    List<int> lstPrdId = paras[0] as List<int>;
                    resultList = CheckProduct(lstPrdId, out excCeption);
                } 
                // A non-null exception from CheckProduct marks the run as failed, yet the partial
                // result list is still kept and later read by CheckPrds.
                if (excCeption == null) {
                    EndExc(true, excCeption, resultList);
                } else {
                    EndExc(false, excCeption, resultList);
                }
            } catch (Exception ex) {
                EndExc(false, ex, resultList);
            }
        }
        #endregion

        /// <summary>
        /// Returns [incomplete-product flag, id-to-message dictionary]. An empty id list still
        /// returns both entries, with an empty dictionary.
        /// </summary>
        private IList<object> CheckProduct(List<int> lstPrdId, out Exception ex) {
            ex = null;
            int errorCount = 0;
            // 用于存储执行结果
            IList<object> resultList = new List<object>();
            // 用于存储检测结果
            Dictionary<int, string> checkResult = new Dictionary<int,string>();
            // 检测单个商品完整性的业务类型
            CheckOneCompleteWayController cprdCompleteWayController =
                            new CheckOneCompleteWayController();
            if (lstPrdId.Count > 0) {
                int index = 0;
                int count = lstPrdId.Count;
                // MaxProgress is the number of requested ids, while CurProgress advances once per
                // fetched entity, so the two can differ when some ids load no entity.
                MaxProgress = count;
                // 当前商品检测状态
                string statusInfo = "共有" + count + "个商品需要检测," + System.Environment.NewLine;

                #region 先取出所有相关信息
                IList<Entity> prdEntities = new List<Entity>();
                IList<Entity> prdComplement = new List<Entity>();
                Dictionary<int, Dictionary<int, string>> prdustomDefinedProperty = new Dictionary<int, Dictionary<int, string>>();
                IList<Entity> lstPrdPurchaseRule = new List<Entity>();
                IList<Entity> lstPrdCategoryProperty = new List<Entity>();
                IList<Entity> lstPrdShopCateMap = new List<Entity>();
                IList<Entity> lstPrdBrandMapping = new List<Entity>();
                IList<Entity> lstPrdMainImage = new List<Entity>();
                // One bulk fetch fills every list by ref, so the loop below makes no per-product
                // queries.
                cprdCompleteWayController.GetEntitysForPrd(lstPrdId, 
                    ref prdEntities, ref prdComplement, ref prdustomDefinedProperty, 
                    ref lstPrdPurchaseRule, ref lstPrdCategoryProperty, ref lstPrdShopCateMap, ref lstPrdBrandMapping,ref lstPrdMainImage);
                // The four per-item lists are indexed by itemId, keeping only the first entity
                // seen for each item.
                Dictionary<int, Entity> dicPrdCategoryProperty = new Dictionary<int, Entity>();
                Dictionary<int, Entity> dicPrdShopCateMaps = new Dictionary<int, Entity>();
                Dictionary<int, Entity> dicPrdBrandMappings = new Dictionary<int, Entity>();
                Dictionary<int, Entity> dicPrdMainImage = new Dictionary<int, Entity>();
                foreach (Entity prdCategoryPropertyItem in lstPrdCategoryProperty) {
                    if (!dicPrdCategoryProperty.ContainsKey(prdCategoryPropertyItem.GetInt("itemId"))) {
                        dicPrdCategoryProperty.Add(prdCategoryPropertyItem.GetInt("itemId"), prdCategoryPropertyItem);
                    }
                }
                foreach (Entity prdShopCateMapItem in lstPrdShopCateMap) {
                    if (!dicPrdShopCateMaps.ContainsKey(prdShopCateMapItem.GetInt("itemId"))) {
                        dicPrdShopCateMaps.Add(prdShopCateMapItem.GetInt("itemId"), prdShopCateMapItem);
                    }
                }
                foreach (Entity prdBrandMappingItem in lstPrdBrandMapping) {
                    if (!dicPrdBrandMappings.ContainsKey(prdBrandMappingItem.GetInt("itemId"))) {
                        dicPrdBrandMappings.Add(prdBrandMappingItem.GetInt("itemId"), prdBrandMappingItem);
                    }
                }
                foreach (Entity mainImageItem in lstPrdMainImage) {
                    if (!dicPrdMainImage.ContainsKey(mainImageItem.GetInt("itemId"))) {
                        dicPrdMainImage.Add(mainImageItem.GetInt("itemId"), mainImageItem);
                    }
                }
                #endregion
                // 逐条检测商品完整性
                foreach (Entity prdItem in prdEntities) {
                    // 更新信息
                    index++;
                    // E.g. with 3 products the second pass reads "共有3个商品需要检测," plus a new line,
                    // then "正在检测第2个商品".
                    this.CurOpereateInfo = statusInfo + "正在检测第" + index + "个商品";
                    try {
                        int prdItemId = prdItem.GetInt("id");
                        Entity prdCategoryProperty = null;
                        Entity prdShopCateMap = null;
                        Entity prdBrandMapping = null;
                        Entity prdMainImage = null;
                        Dictionary<int, string> customDefined = new Dictionary<int, string>();
                        if (dicPrdCategoryProperty.ContainsKey(prdItemId)) {
                            prdCategoryProperty = dicPrdCategoryProperty[prdItemId];
                        }
                        if (dicPrdShopCateMaps.ContainsKey(prdItemId)) {
                            prdShopCateMap = dicPrdShopCateMaps[prdItemId];
                        }
                        if (dicPrdBrandMappings.ContainsKey(prdItemId)) {
                            prdBrandMapping = dicPrdBrandMappings[prdItemId];
                        }
                        if (dicPrdMainImage.ContainsKey(prdItemId)) {
                            prdMainImage = dicPrdMainImage[prdItemId];
                        }
                        // Products with no custom properties are checked against an empty
                        // dictionary rather than null.
                        if (prdustomDefinedProperty.ContainsKey(prdItem.GetInt("id"))) {
                            customDefined = prdustomDefinedProperty[prdItem.GetInt("id")];
                        }
                        // The complement and purchase-rule lists are passed whole, not filtered
                        // per product.
                        string failMsg = cprdCompleteWayController
                               .CheckPrdComplete(prdItem, prdComplement, customDefined
                               , lstPrdPurchaseRule, prdCategoryProperty, prdShopCateMap, prdBrandMapping, prdMainImage);
                        // A repeated product id would make Add throw, which the catch below counts
                        // as a failed check.
                        checkResult.Add(prdItem.GetInt("id"), failMsg);
                    } catch (Exception excep) {
                        // A product that fails is logged and skipped, so it has no entry in
                        // checkResult and its grid row keeps its old message.
                        ExceptionLog.WriteLog(excep);
                        errorCount++;
                    }

                    // 进度改变
                    this.CurProgress++;
                }
            }
            // E.g. 5 products with 1 throwing gives 4 results and the exception "共有1个商品检测失败".
            if (errorCount > 0) {
                ex = new Exception("共有" + errorCount + "个商品检测失败");
            }
            // Index 0 is the controller's flag and index 1 the messages; CheckPrds depends on this
            // order.
            resultList.Add(cprdCompleteWayController.isUnablePrdComplete);
            resultList.Add(checkResult);
            return resultList;
        }

        private void ddgvErrorList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            CompleteController controller = new CompleteController();
            // Header rows and cells (index -1) are ignored, and only the "edit" link column opens
            // the editor.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 &&
                this.ddgvErrorList.Columns[e.ColumnIndex].Name == "edit") {
                int prdId = Convert.ToInt32(this.ddgvErrorList.Rows[e.RowIndex].Cells["itemid"].Value);
                EditProductInfoForm editform = new EditProductInfoForm();
                editform.FillControl(this.targetShopId, prdId);
                // Only an OK result re-checks, and CheckPrds writes its results into the rows that
                // are currently selected.
                if (editform.ShowDialog() == DialogResult.OK) {
                    List<int> lstPrdId = new List<int>();
                    lstPrdId.Add(prdId);
                    CheckPrds(lstPrdId);
                }
            }
        }

        /// <summary>
        /// Re-uploading is delegated to the hosting view.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e) {
            BaseView.ReUpload();
        }
        

        /// <summary>
        /// Keeps the count label in step with selection made by clicking rows as well as by the
        /// links.
        /// </summary>
        private void ddgvErrorList_SelectionChanged(object sender, EventArgs e) {
            SetSelectCountMsg();
        }

    }
}
