/*
 * Runs the product-detail step of a shop copy. Initialize starts a product move through
 * ShopCopyController, and InitializeByLastShopCopyInfo instead reloads the target ids saved in
 * lastShopCopy.xml. A timer polls the move's progress. When the move stops, the timer saves the
 * ids to that file and starts a completeness check through CheckProductWayController. The check's
 * MessageSend events store the latest ProductCheckDTO, which the same timer reads to drive the
 * progress bar and, on type 5, fill the grid with products that still need manual edits.
 * ChangeDisplayInfo switches between the progress panel and the edit panel and sets the host
 * view's previous/next buttons, and CanGotoNext refuses to advance while any grid row remains.
 */
#region
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Client.Properties;
using NetShop.Client.Tool.ShopCopy;
using NetShop.Client.Tool.ShopCopy.IntelFace;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShopEngine;
using System;
using System.IO;
#endregion

namespace NetShop.Client
{
    public partial class Step_CopyPrdDetailUCL : BaseUC, ICopyPrdDetail, IShopCopyStep, IBatchEdit
    {
        #region 界面属性

        /// <summary>
        /// 当前UC属于哪个窗体
        /// </summary>
        public IShopCopyView BaseView { get; set; }

        #endregion

        #region 私有并已初始化的字典数据

        /// <summary>
        /// Set to true by Initialize and false by InitializeByLastShopCopyInfo, so a resumed copy
        /// keeps the host's Previous button disabled. It is read in the ShowDetail state and
        /// whenever the control becomes visible.
        /// </summary>
        private bool canGotoPrevious = true;

        #endregion

        #region 构造方法

        public Step_CopyPrdDetailUCL()
        {
            InitializeComponent();
            // Adds the grid's checkbox column after the designer columns exist, so the column is
            // present before BindDataGrid adds any rows.
            dgvCheckCompleteInfo.AddCheckBoxColumn();
            shopCopyController = new ShopCopyController();
            completeController = new CompleteController();
            checkProductWayController = new CheckProductWayController();

            // Subscribed once for the control's lifetime, so every check run started by
            // CheckProduct reports into productCheckDTO, which the timer reads.
            checkProductWayController.MessageSend += checkProductWayController_MessageSend;
        }
        #endregion

        #region 初始化批量修改对象
        /// <summary>
        ///  初始化批量修改对象
        /// </summary>
        /// <param name="sysId"></param>
        private void InitialBatchEditUCL(int sysId)
        {

            // An id of 0 disables both batch buttons and returns early, leaving the toolbar and
            // the BatchEdit links unchanged.
            if (0 == sysId)
            {
                this.tssbBatch.Enabled = false;
                this.tssbAmazonBatch.Enabled = false;
                return;
            }

            this.tssbBatch.Enabled = true;
            this.tssbAmazonBatch.Enabled = true;

            // Exactly one of the two buttons ends up in toolStrip1. An id of 5 uses
            // tssbAmazonBatch and any other nonzero id uses tssbBatch, and the chosen button gets
            // this control as its IBatchEdit source.
            if (5 == sysId)
            {
                this.tssbAmazonBatch.BatchEdit = this;
                // Removing the handler before adding it keeps a single subscription when
                // Initialize runs again, so one batch edit triggers one recheck.
                this.tssbAmazonBatch.batchEditFinish -= new BatchEditFinishEventHandler(tssbAmazonBatch_batchEditFinish);
                this.tssbAmazonBatch.batchEditFinish += new BatchEditFinishEventHandler(tssbAmazonBatch_batchEditFinish);
                // Clearing the toolbar before adding the chosen button swaps out whichever button
                // was shown for the previous target shop.
                this.toolStrip1.Items.Clear();
                this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssbAmazonBatch});
            }
            else
            {
                this.tssbBatch.BatchEdit = this;
                this.tssbBatch.batchEditFinish -= new BatchEditFinishEventHandler(tssbBatch_batchEditFinish);
                this.tssbBatch.batchEditFinish += new BatchEditFinishEventHandler(tssbBatch_batchEditFinish);
                this.toolStrip1.Items.Clear();
                this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssbBatch});
            }


            // SysInfo returns targetSysInfo, which the callers assign just before this method
            // runs. Only the three listed values load a menu on tssbBatch, and any other value
            // adds none.
            switch (this.SysInfo)
            {
                case SysInfoEnum.淘宝:
                    this.tssbBatch.TaoBoaList();
                    break;
                case SysInfoEnum.拍拍:
                    this.tssbBatch.RalsaVelList();
                    break;
                case SysInfoEnum.品聚:
                    this.tssbBatch.PinjuList();
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 数据操作、方法

        /// <summary>
        /// 检测选中的商品是否需要编辑
        /// </summary>
        private void CheckSelectedPrds()
        {
            List<int> lstPrdId = new List<int>();
            int prdId = 0;
            // With no selected rows, nothing is rechecked and the grid is left as it is.
            if (this.dgvCheckCompleteInfo.SelectedRows.Count == 0) return;
            
                foreach (DataGridViewRow dgvrow in this.dgvCheckCompleteInfo.SelectedRows)
                {
                    // Product ids come from the hidden itemid column, which BindDataGrid fills
                    // from each entity's itemid value.
                    prdId = Renrafen.CommonUtil.DataConvert.ToInt(dgvrow.Cells["itemid"].Value);
                    lstPrdId.Add(prdId);
                }

            CheckSelectedProducts(lstPrdId);
        }

        /// <summary>
        /// 检测商品的完整性
        /// </summary>
        /// <param name="lstPrdId"></param>
        private void CheckSelectedProducts(List<int> lstPrdId)
        {
            // These four controller properties are set before BeginExc hands the controller to the
            // wait form with the id list as its only argument. CheckPrdExist sets the same
            // properties with its own values, so each call must set them again.
            this.shopCopyController.ExcCode = "CheckSelectedProducts";
            this.shopCopyController.ExcText = "检测商品完整性";
            this.shopCopyController.ExcName = "检测商品完整性";
            this.shopCopyController.CurOpereateInfo = "正在检测检测商品完整性，请稍候";

            WaitExcFinishForm waitForm = new WaitExcFinishForm();
            waitForm.BeginExc(this.shopCopyController, new object[] { lstPrdId });

            // Rebinding afterwards reloads the grid from GetCheckCompleteInfo for the target shop,
            // so the rows show the state after the recheck.
            BindDataGrid();
        }

        /// <summary>
        /// 移动商品
        /// </summary>
        /// <param name="sourceShopId"></param>
        /// <param name="targetShopId"></param>
        private void MoveProduct(int sourceShopId, int targetShopId, bool autoCreateShopSorts, Dictionary<int, ShopCopyDTO> dicSourcePrdIdAndShopCopyDTO)
        {

            // Switching to MovePrd first enables the timer and shows the progress panel before the
            // move starts. The timer then watches IsStopMove to know when to continue.
            ChangeDisplayInfo(ProgressType.MovePrd);
            this.shopCopyController.BeginMoveProduct(sourceShopId, targetShopId, autoCreateShopSorts, dicSourcePrdIdAndShopCopyDTO);
        }

        /// <summary>
        /// 校验商品完整性
        /// </summary>
        /// <param name="lstProductIds"></param>
        /// <param name="targetShopId"></param>
        private void CheckProduct(IList<int> lstProductIds, int targetShopId)
        {
            ChangeDisplayInfo(ProgressType.CheckPrd);
            // All ids and the target shop go into a single CheckFiterDTO, and a one-element list
            // of it is what MyProductCheck receives.
            IList<CheckFiterDTO> lstCheckFiterDto = new List<CheckFiterDTO>();
            CheckFiterDTO cfd = new CheckFiterDTO()
            {
                ListIds = lstProductIds,
                ShopId = targetShopId
            };
            lstCheckFiterDto.Add(cfd);
            // DelProductCheckData runs before MyProductCheck, so keep this order when changing how
            // the check starts.
            this.checkProductWayController.DelProductCheckData(1, 0);
            System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
            // Results do not come back from this call. They arrive through MessageSend into
            // productCheckDTO, and the timer reads them while the state is CheckPrd.
            this.checkProductWayController.MyProductCheck(worker, 1, 1, lstCheckFiterDto);
        }
        #endregion

        #region 辅助方法集

        /// <summary>
        /// 更改显示信息
        /// </summary>
        private void ChangeDisplayInfo(ProgressType progressType)
        {
            // The stored state is what tmrCopyPrdDetail_Tick switches on, so it changes in the
            // same step as the timer and panels.
            this.currentProgressType = progressType;
            switch (progressType)
            {
                case ProgressType.None:
                    this.tmrCopyPrdDetail.Enabled = false;
                    break;
                // MovePrd and CheckPrd share one layout, differing only in the message: the timer
                // runs, the progress panel replaces the edit panel, and the host view gets false
                // for both buttons.
                case ProgressType.MovePrd:
                    this.tmrCopyPrdDetail.Enabled = true;

                    this.pnlConversion.Visible = true;
                    this.lblCopyPrdMsg.Text = "正在转换商品详情，请稍后";
                    this.lblCopyInfo.Text = string.Empty;

                    this.pnlEdit.Visible = false;

                    this.BaseView.ChangeControlPropertyForPrevious(false, true);
                    this.BaseView.ChangeControlPropertyForNext(false, true);

                    break;
                case ProgressType.CheckPrd:
                    this.tmrCopyPrdDetail.Enabled = true;

                    this.pnlConversion.Visible = true;
                    this.lblCopyPrdMsg.Text = "正在检测商品完整性，请稍后";
                    this.lblCopyInfo.Text = string.Empty;

                    this.pnlEdit.Visible = false;

                    this.BaseView.ChangeControlPropertyForPrevious(false, true);
                    this.BaseView.ChangeControlPropertyForNext(false, true);  
                    break;
                // ShowDetail stops the timer and shows the edit panel. Next gets true, and
                // Previous follows canGotoPrevious.
                case ProgressType.ShowDetail:
                    this.tmrCopyPrdDetail.Enabled = false;

                    this.pnlConversion.Visible = false;
                    this.pnlEdit.Visible = true;

                    this.BaseView.ChangeControlPropertyForPrevious(canGotoPrevious, true);
                    this.BaseView.ChangeControlPropertyForNext(true, true);
                    break;
            }
        }

        private void SaveLastShopCopyInfo()
        {
            // With no copied products, nothing is written, and any earlier lastShopCopy.xml stays
            // on disk unchanged.
            if (this.dicTargetPrdIdAndShopCopyDTO == null || this.dicTargetPrdIdAndShopCopyDTO.Count <= 0)
                return;
            LastShopCopyInfo copyinof = new LastShopCopyInfo();
            List<ItemInfo> lstItemInfo = new List<ItemInfo>();

            ItemInfo itemInfo = null;
            //目标商品编号——源商品编号
            foreach (ShopCopyDTO dto in this.dicTargetPrdIdAndShopCopyDTO.Values)
            {
                // Each entry keeps only the target product id and the source product name, the two
                // values InitializeByLastShopCopyInfo reads back for each item.
                itemInfo = new ItemInfo();
                itemInfo.ItemId = dto.TargetPrdId;
                itemInfo.ItemName = dto.SourcePrdName;
                lstItemInfo.Add(itemInfo);
            }

            copyinof.LstItemInfo = lstItemInfo;
            copyinof.ItemsCount = this.dicTargetPrdIdAndShopCopyDTO.Count;
            // The timestamp is written as text, for example "2000-01-31 08:05:09" in this 24-hour
            // pattern.
            copyinof.Modifytime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            copyinof.SourceShopId = this.sourceShopId;
            copyinof.TargetShopId = this.targetShopId;

            XmlSerializer s = new XmlSerializer(typeof(LastShopCopyInfo));
            // This fixed path under the application folder is the same one
            // InitializeByLastShopCopyInfo reads.
            string path = Application.StartupPath + "\\lastShopCopy.xml";
            System.IO.FileStream fs = System.IO.File.Open(path, FileMode.OpenOrCreate);
            // FileMode.OpenOrCreate does not truncate an existing file. Without SetLength(0), the
            // tail of a longer earlier file would remain after shorter XML.
            fs.SetLength(0);
            s.Serialize(fs, copyinof);
            fs.Close();
        }

        /// <summary>
        /// 将待编辑修改的商品绑定到列表中
        /// </summary>
        private void BindDataGrid()
        {
            // Changing to ShowDetail stops the timer and leaves the CheckPrd state. Without this,
            // a stored type 5 result would rebind the grid on every tick.
            this.ChangeDisplayInfo(ProgressType.ShowDetail);
            // Existing rows are cleared first, so each call replaces the list rather than
            // appending to it.
            this.dgvCheckCompleteInfo.Rows.Clear();

            IList<EntityCustom> lstEditProduct = this.shopCopyController.GetCheckCompleteInfo(this.targetShopId); 

            // A null or empty result leaves the grid empty, and UpdateMsg then shows the all-done
            // message.
            if (lstEditProduct != null && lstEditProduct.Count > 0)
            {
                int newIndex = 0;
                DataGridViewRow dgvrow = null;
                string shopSortNames = string.Empty;
                foreach (EntityCustom ec in lstEditProduct)
                {
                    newIndex = this.dgvCheckCompleteInfo.Rows.Add();
                    dgvrow = this.dgvCheckCompleteInfo.Rows[newIndex];
                    dgvrow.Cells["itemid"].Value = ec["itemid"];
                    dgvrow.Cells["prdName"].Value = ec["productName"];

                    // Blank category names, after trimming, display as the uncategorised text
                    // instead of an empty cell.
                    shopSortNames = ec.GetString("shopSortNames").Trim();
                    dgvrow.Cells["shopSort"].Value = string.IsNullOrEmpty(shopSortNames) ? ("未分类") : shopSortNames;

                    dgvrow.Cells["editMsg"].Value = ec["invalidReason"];
                    // The hidden prdValidId value is the key that the edit action passes to
                    // DelCompleteById.
                    dgvrow.Cells["prdValidId"].Value = ec["prdValidId"];
                    dgvrow.Cells["edit"].Value = "修改";
                    dgvrow.Cells["del"].Value = "删除";
                }

                // Row headers are renumbered after all rows are added, and the selection is
                // cleared so no product starts out selected.
                this.dgvCheckCompleteInfo.SortRowHeaderIndex();
                this.dgvCheckCompleteInfo.ClearSelect();
                
            }

            //更新商品数量提示
            this.UpdateMsg();

        }

        /// <summary>
        /// 刚校验本次复制的商品是否存在
        /// </summary>
        /// <param name="lstProductIds"></param>
        /// <returns></returns>
        private IList<int> CheckPrdExist(IList<int> lstProductIds)
        {
            this.shopCopyController.ExcCode = "CheckPrdExist";
            this.shopCopyController.ExcText = "检测商品是否存在";
            this.shopCopyController.ExcName = "检测商品是否存在";
            this.shopCopyController.CurOpereateInfo = "正在检测商品是否存在，请稍候";

            WaitExcFinishForm waitForm = new WaitExcFinishForm();
            // BeginExc runs the controller operation with the id list, and the wait form's Tag is
            // then read as the ExcResult.
            waitForm.BeginExc(this.shopCopyController, new object[] { lstProductIds });
            
            ExcResult excResult = waitForm.Tag as ExcResult;
            
            // Only the first ResultList entry is used. The method returns null when there is no
            // result or the list is empty, and the as-cast also yields null when that entry is not
            // an IList<int>.
            if(excResult != null && excResult.ResultList != null && excResult.ResultList.Count >0)
                return excResult.ResultList[0] as IList<int>;
            return null;
        }

        /// <summary>
        /// 更改显示的数量信息
        /// </summary>
        private void UpdateMsg()
        {
            // With zero rows, the label tells the user every product has been handled. Otherwise
            // it gives the remaining count, for example 3 rows gives "以下3条商品…".
            if (this.dgvCheckCompleteInfo.Rows.Count <= 0)
            {
                this.lblInfo.Text = "您已处理完成所有商品的编辑了，可进入下一步骤";
            }
            else
            {
                this.lblInfo.Text = "以下" + this.dgvCheckCompleteInfo.Rows.Count + "条商品的部分信息需要您手动修改，请按照提示原因进行修改";
            }

            // This line runs after each bind and on every SelectionChanged, so the total and
            // selected counts follow both rebinding and selection.
            this.lblSelectionInfo.Text = "提示：共" + this.dgvCheckCompleteInfo.Rows.Count + "条商品，您当前勾选了" + this.dgvCheckCompleteInfo.SelectedRows.Count + "条商品";
        }

        #endregion

        #region 事件

        /// <summary>
        /// 淘宝操作后刷新
        /// </summary>
        /// <param name="batchEditType"></param>
        /// <param name="lstNewPrdInfo"></param>
        void tssbBatch_batchEditFinish(BatchEditTypeEnum batchEditType, IList<EntityCustom> lstNewPrdInfo)
        {
            // The edit type and the returned entities are ignored. The selected rows are simply
            // rechecked, and the grid is rebound from the controller.
            CheckSelectedPrds();
        }

        /// <summary>
        /// 亚马逊操作后刷新
        /// </summary>
        /// <param name="batchEditType"></param>
        /// <param name="lstNewPrdInfo"></param>
        void tssbAmazonBatch_batchEditFinish(BatchEditTypeEnum batchEditType, IList<EntityCustom> lstNewPrdInfo)
        {
            // Handled the same way as the other batch button: the selected rows are rechecked and
            // the grid is rebound.
            CheckSelectedPrds();
        }

        /// <summary>
        /// 转换商品信息计时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrCopyPrdDetail_Tick(object sender, EventArgs e)
        {
            // The timer only does work in the MovePrd and CheckPrd states. ChangeDisplayInfo
            // disables it for None and ShowDetail.
            switch (currentProgressType)
            {
                case ProgressType.None:
                    break;
                case ProgressType.MovePrd:

                    // Once the move stops, the target mapping is copied, saved to disk and handed
                    // to the check. CheckProduct switches the state to CheckPrd, so this branch
                    // runs only once per move.
                    if (this.shopCopyController.IsStopMove)
                    {
                        dicTargetPrdIdAndShopCopyDTO = this.shopCopyController.DicTargetPrdIdAndShopCopyDTO;
                        SaveLastShopCopyInfo();
                        CheckProduct(this.shopCopyController.LstGetProductIds, this.targetShopId);
                    }
                    else
                    {
                        // Maximum is refreshed on every tick from MaxProgress. Value is capped
                        // because a ProgressBar throws when Value exceeds Maximum; for example,
                        // MaxProgress 40 with CurProgress 42 shows 40.
                        this.prgCopyPrd.Maximum = this.shopCopyController.MaxProgress;
                        this.prgCopyPrd.Minimum = 0; 
                        if (this.shopCopyController.CurProgress > this.prgCopyPrd.Maximum)
                        {
                            this.prgCopyPrd.Value = this.prgCopyPrd.Maximum;
                        }
                        else
                        {
                            this.prgCopyPrd.Value = this.shopCopyController.CurProgress;
                        }
                        this.lblCopyInfo.Text = this.shopCopyController.CurOpereateInfo; 
                    }
                    break;
                case ProgressType.CheckPrd:
                    // productCheckDTO stays null until the first MessageSend arrives, so the early
                    // ticks of a check change nothing.
                    if (this.productCheckDTO != null)
                    {
                        int type = this.productCheckDTO.Type;
                        // In type 3 messages, a nonzero ProductIndex scales the bar to
                        // ProductCount. For example, a count of 50 with index 20 sets the bar to
                        // 20 and shows 50 total, 20 checked and 30 remaining.
                        if (type.Equals(3))
                        {
                            if (this.productCheckDTO.ProductIndex != 0)
                            {
                                this.prgCopyPrd.Maximum = this.productCheckDTO.ProductCount;
                                this.prgCopyPrd.Minimum = 0; 
                                // Here the cap uses >=, so an index equal to or beyond the count
                                // shows a full bar.
                                if (this.productCheckDTO.ProductIndex >= this.prgCopyPrd.Maximum)
                                {
                                    this.prgCopyPrd.Value = this.prgCopyPrd.Maximum;
                                }
                                else
                                {
                                    this.prgCopyPrd.Value = this.productCheckDTO.ProductIndex;
                                }
                                this.lblCopyInfo.Text = string.Format("共{0}条商品,已检测{1}条，剩余{2}条", 
                                    this.productCheckDTO.ProductCount, 
                                    this.productCheckDTO.ProductIndex,
                                    this.productCheckDTO.ProductCount - this.productCheckDTO.ProductIndex);
                            }
                            else if (!string.IsNullOrEmpty(this.productCheckDTO.Message))
                            {
                                this.lblCopyInfo.Text = this.productCheckDTO.Message;
                            }
                            else
                            {
                                this.lblCopyInfo.Text = string.Empty;
                            }
                        }
                        else if (this.productCheckDTO.Type.Equals(5))
                        {
                            this.prgCopyPrd.Value = this.prgCopyPrd.Maximum;
                            this.BindDataGrid();
                        }
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 接收商品检测结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkProductWayController_MessageSend(object sender, NewEventArgs e)
        {
            // Only the latest result is kept. Messages that arrive between two ticks overwrite
            // each other, and the timer shows the last one.
            this.productCheckDTO = e.productCheckDTO;
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Selection changes made here raise SelectionChanged, which refreshes the count label
            // through UpdateMsg.
            this.dgvCheckCompleteInfo.SelectAll();
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblReverseSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.dgvCheckCompleteInfo.ReverseSelect();
        }

        /// <summary>
        /// 全不选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblNotSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.dgvCheckCompleteInfo.ClearSelect();
        }

    
        /// <summary>
        /// 操作DataGridView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCheckCompleteInfo_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks are dispatched by column name. Only the edit and delete link columns act, and
            // clicks in other columns are ignored.
            if (this.dgvCheckCompleteInfo.Columns[e.ColumnIndex].Name.Equals("edit"))
            {
                DataGridViewRow dgvrow = this.dgvCheckCompleteInfo.Rows[e.RowIndex];
                int prdId = Renrafen.CommonUtil.DataConvert.ToInt(dgvrow.Cells["itemid"].Value);

                #region 修改

                // The edit form is filled for the target shop and this product. Cancelling leaves
                // the row in place.
                EditProductInfoForm frm = new EditProductInfoForm();
                frm.FillControl(targetShopId, prdId);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // After OK, the completeness record named by the hidden prdValidId is deleted,
                    // then the row is removed and the headers renumbered.
                    string validid = this.dgvCheckCompleteInfo.Rows[e.RowIndex].Cells["prdValidId"].Value.ToString();
                    this.completeController.DelCompleteById(validid);
                    this.dgvCheckCompleteInfo.Rows.Remove(dgvrow);
                    this.dgvCheckCompleteInfo.SortRowHeaderIndex();
                }

                #endregion
            }
            else if (this.dgvCheckCompleteInfo.Columns[e.ColumnIndex].Name.Equals("del"))
            {
                DataGridViewRow dgvrow = this.dgvCheckCompleteInfo.Rows[e.RowIndex];
                int prdId = Renrafen.CommonUtil.DataConvert.ToInt(dgvrow.Cells["itemid"].Value);

                #region 删除
                // The product is deleted through the controller and dropped from the target-id
                // map. Later steps therefore no longer get it from GetShopCopyInfo, and
                // Dictionary.Remove does nothing for a missing key.
                this.shopCopyController.DeletePrd(prdId);
                this.dicTargetPrdIdAndShopCopyDTO.Remove(prdId);

                this.dgvCheckCompleteInfo.Rows.Remove(dgvrow);
                this.dgvCheckCompleteInfo.SortRowHeaderIndex();

                #endregion
            }
        }

        /// <summary>
        /// 行选择改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCheckCompleteInfo_SelectionChanged(object sender, EventArgs e)
        {
            //更新商品数量提示
            this.UpdateMsg();
        }

        /// <summary>
        ///  控件置为可见状态时更改上一步状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Step_CopyPrdDetailUCL_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the control is shown, the host's Previous button is set again from
            // canGotoPrevious, since it may have changed while another step was visible.
            if (this.Visible)
                this.BaseView.ChangeControlPropertyForPrevious(canGotoPrevious, true);
        }

        #endregion

        #region ICopyPrdDetail 接口实现

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="sourceShopId"></param>
        /// <param name="targetShopId"></param>
        public void Initialize(int sourceShopId, int targetShopId, bool autoCreateShopSorts, Dictionary<int, ShopCopyDTO> dicSourcePrdIdAndShopCopyDTO)
        {
            // A fresh copy resets the flag, so the Previous button is allowed again once the edit
            // panel shows.
            this.canGotoPrevious = true;
            this.sourceShopId = sourceShopId;
            this.targetShopId = targetShopId;

            // If the target shop entity is not found, targetSysInfo and the batch buttons keep
            // their values from any earlier run.
            Entity targetShopEntity = this.shopCopyController.GetShopEntityByShopId(this.targetShopId);
            if (targetShopEntity != null)
            {
                this.targetSysInfo = SysInfoGetter.GetSysInfo(targetShopEntity.GetInt("sysId"));
                //初始化批量修改对象
                this.InitialBatchEditUCL((int)this.targetSysInfo);
            }

            // The move starts last, after the shop ids and batch buttons are set, because the
            // timer and the later check read those fields.
            this.MoveProduct(sourceShopId, targetShopId, autoCreateShopSorts, dicSourcePrdIdAndShopCopyDTO);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void InitializeByLastShopCopyInfo()
        {
            // A resumed copy cannot go back. If the file does not exist, nothing else happens and
            // the display is not changed.
            this.canGotoPrevious = false;
            string path = Application.StartupPath + "\\lastShopCopy.xml";
            if (System.IO.File.Exists(path))
            {
                XmlSerializer s = new XmlSerializer(typeof(LastShopCopyInfo));
                // FileMode.Open keeps this same stream for the rewrite below, so the file stays
                // open from reading until it is written again.
                System.IO.FileStream fs = System.IO.File.Open(path, FileMode.Open);
                LastShopCopyInfo copyinfo = s.Deserialize(fs) as LastShopCopyInfo;
                if (copyinfo == null)
                    return;
                this.sourceShopId = copyinfo.SourceShopId;
                this.targetShopId = copyinfo.TargetShopId;

                Entity targetShopEntity = this.shopCopyController.GetShopEntityByShopId(this.targetShopId);
                if (targetShopEntity != null)
                {
                    this.targetSysInfo = SysInfoGetter.GetSysInfo(targetShopEntity.GetInt("sysId"));
                    //初始化批量修改对象
                    this.InitialBatchEditUCL((int)this.targetSysInfo);
                }

                // Saved ids are collected in order and indexed by id. For a repeated id, the list
                // keeps both entries and the dictionary keeps the last one.
                IList<int> lstTargetItemIds = new List<int>();
                Dictionary<int, ItemInfo> dicItemIdItemInfo = new Dictionary<int, ItemInfo>();
                foreach (ItemInfo itemInfo in copyinfo.LstItemInfo)
                {
                    lstTargetItemIds.Add(itemInfo.ItemId);
                    dicItemIdItemInfo[itemInfo.ItemId] = itemInfo;
                }

                // The list becomes the ids CheckPrdExist reports back. A null result closes the
                // file and stops without starting a check.
                lstTargetItemIds = CheckPrdExist(lstTargetItemIds);
                if (lstTargetItemIds == null)
                {
                    fs.Close();
                    return;
                }
                this.dicTargetPrdIdAndShopCopyDTO = new Dictionary<int, ShopCopyDTO>();
                List<ItemInfo> lstItemInfo = new List<ItemInfo>();
                ShopCopyDTO shopCopyDto = null;
                // Only ids that are both returned and present in the file are kept. Each rebuilt
                // ShopCopyDTO carries just the target id and the source name.
                foreach (int itemId in lstTargetItemIds)
                {
                    if (dicItemIdItemInfo.ContainsKey(itemId))
                    {
                        lstItemInfo.Add(dicItemIdItemInfo[itemId]);

                        shopCopyDto = new ShopCopyDTO();
                        shopCopyDto.TargetPrdId = itemId;
                        shopCopyDto.SourcePrdName = dicItemIdItemInfo[itemId].ItemName;
                        this.dicTargetPrdIdAndShopCopyDTO[itemId] = shopCopyDto;
                    }
                }
                // The file is rewritten with the surviving items; for example, 10 saved items of
                // which 7 still exist gives ItemsCount 7.
                copyinfo.LstItemInfo = lstItemInfo;
                copyinfo.ItemsCount = lstItemInfo.Count;
                copyinfo.Modifytime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // After deserialising, the position is at the end. SetLength(0) moves it back to
                // 0, so the new XML replaces the old content.
                fs.SetLength(0);
                s.Serialize(fs, copyinfo);
                fs.Close();

                // The check runs on the surviving ids for the saved target shop, and its results
                // then flow through the timer as in a fresh copy.
                CheckProduct(lstTargetItemIds, copyinfo.TargetShopId);
            }
        }

        /// <summary>
        /// 获取本次复制的来源商城编号
        /// </summary>
        /// <returns></returns>
        public int GetSourceShopId()
        {
            return this.sourceShopId;
        }

        /// <summary>
        /// 获取本次复制的目标商城编号
        /// </summary>
        /// <returns></returns>
        public int GetTargetShopId()
        {
            return this.targetShopId;
        }

        /// <summary>
        /// 获取商品转换信息
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, ShopCopyDTO> GetShopCopyInfo()
        {
            return this.dicTargetPrdIdAndShopCopyDTO;
        }

        /// <summary>
        /// 是否能进入下一步
        /// </summary>
        /// <returns></returns>
        public bool CanGotoNext()
        {
            // Every row left in the grid is a product still needing manual changes. Any remaining
            // row blocks the next step and shows the count.
            int unCompleteCount = this.dgvCheckCompleteInfo.Rows.Count;
            if (unCompleteCount > 0)
            {
                MessageBox.Show("仍有" + unCompleteCount + "条商品的部分信息需要您手动修改，请按照提示原因进行修改", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        ///  是否能退出复制
        /// </summary>
        /// <returns></returns>
        public bool CanExitShopCopy()
        {
            // Only a Yes answer lets the copy close.
            if (MessageBox.Show("当前复制记录已保存，下次可继续进行本次复制，确定要关闭吗？", "提示",
                MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                return true;
            return false;
        }

        /// <summary>
        /// 得到已选择的商品编号
        /// </summary>
        /// <param name="lstPrdIds"></param>
        /// <returns></returns>
        public bool GetSelectedPrdIds(out List<int> lstPrdIds)
        {
            // The out list is always assigned, and it stays empty when nothing is selected and
            // false is returned.
            lstPrdIds = new List<int>();

            if (this.dgvCheckCompleteInfo.SelectedRows.Count <= 0)
            {
                MessageBox.Show("请勾选商品", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            foreach (DataGridViewRow dgvr in this.dgvCheckCompleteInfo.SelectedRows)
            {
                // Ids are read from the hidden itemid column of each selected row, the same way
                // CheckSelectedPrds reads them.
                lstPrdIds.Add(Renrafen.CommonUtil.DataConvert.ToInt(dgvr.Cells["itemid"].Value));
            }
            return true;
        }

        /// <summary>
        /// 获取商城类型
        /// </summary>
        public SysInfoEnum SysInfo
        {
            // This returns the target shop's type, which InitialBatchEditUCL reads to choose the
            // batch menu.
            get
            {
                return this.targetSysInfo;
            }
        }

        /// <summary>
        /// Exposes the target shop id, the shop where the copied products live.
        /// </summary>
        public int ShopId
        {
            get
            {
                return this.targetShopId;
            }
        }

        #endregion

        #region
        /// <summary>
        /// 本次复制的来源商城编号
        /// </summary>
        private int sourceShopId;

        /// <summary>
        /// 本次复制的目标商城编号
        /// </summary>
        private int targetShopId;

        /// <summary>
        /// 目标商城所属商城类型
        /// </summary>
        private SysInfoEnum targetSysInfo;

        /// <summary>
        /// 复制逻辑层
        /// </summary>
        private ShopCopyController shopCopyController;

        /// <summary>
        /// 商品检测类
        /// </summary>
        private CheckProductWayController checkProductWayController;

        /// <summary>
        /// 本次复制的 目标商品编号-转换信息
        /// </summary>
        private Dictionary<int, ShopCopyDTO> dicTargetPrdIdAndShopCopyDTO;

        /// <summary>
        /// 商品检测结果
        /// </summary>
        private ProductCheckDTO productCheckDTO;
        #endregion

        #region 当前复制进度类型
        /// <summary>
        /// Starts at the enum's default value until ChangeDisplayInfo first runs, and the timer
        /// switches on it at each tick.
        /// </summary>
        private ProgressType currentProgressType;
        #endregion

        //完整性
        private CompleteController completeController;
    }
}
