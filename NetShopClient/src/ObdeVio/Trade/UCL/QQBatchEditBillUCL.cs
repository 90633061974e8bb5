/*
 * Lets the user batch-edit one order field across a list of order entities and save the result.
 * The constructor picks a field-specific editor by batchEditType, puts it on the tab page and
 * fills the grid with one row per entity. Preview and Save first call TrySave, which clones the
 * list and has the editor write and validate new values on the clones. BindEditedValue then shows
 * those values and colours the rows that failed. Save sends the passing clones to
 * BatchBillEditController through a wait form. If the user agrees, it then keeps only the failed
 * rows for another round.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShop.OrderCommon;

namespace NetShop.Client.ObdeVio.Trade.UCL
{
    public partial class QQBatchEditBillUCL : UserControl, IBatchBillEditUCL
    {       
        /// <summary>
        /// Runs the save in Save; its Exc* and CurOpereateInfo properties are set just before each
        /// run.
        /// </summary>
        private BatchBillEditController batchEditController;                
        /// <summary>
        /// Field-specific editor built in InitializeControls; it writes the new value into the
        /// cloned entities and reports the ids that fail validation. It stays null when
        /// batchEditType matches no case there.
        /// </summary>
        private NetShop.OrderCommon.IBatchBillEditCommonUCL batchEditUCL;
        /// <summary>
        /// Holds the same list object the caller passed, so entities that RemoveSavedDatas takes
        /// out of it are gone from the caller's list too. The grid rows are built from it in list
        /// order.
        /// </summary>
        private IList<EntityCustom> lstBatchEditInfo;
        //添加当前模式
        BatchBillEditTypeEnum batchEditType;
        //4-ObdeVio 客户端编辑订单信息(需入库操作的修改用)
        IList<EntityCustom> lstBatchEditInfo_Copy;
        //验证失败的商品行ID
        List<int> lstCheckFailIds;
        //本次保存结果
        string checkResult;

        //区分批量类型
        BatchBillEditTypeEnum typeName;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="lstBatchEditInfo"></param>
        /// <param name="batchEditType"></param>
        public QQBatchEditBillUCL(IList<EntityCustom> lstBatchEditInfo, BatchBillEditTypeEnum batchEditType)
        {
            // Must run first, because InitializeControls and BindGrid use tabPageEdit and
            // dgvPrdList, which it creates.
            InitializeComponent();

            this.batchEditController = new BatchBillEditController();
            this.lstBatchEditInfo = lstBatchEditInfo;
            

            // Clears the designer placeholder text so the error area stays empty until a preview
            // or save sets checkResult.
            lblError.Text = string.Empty;
            typeName = batchEditType;
            // Must be set before InitializeControls and BindGrid, which both switch on this field.
            this.batchEditType = batchEditType;
            //根据不同类型动态加载不同的用户控件
            InitializeControls();

            //加载需要批量编辑的订单商品
            BindGrid();

        }
        

        /// <summary>
        /// When run as the Load handler, clears the grid's initial selection so no row starts out
        /// highlighted.
        /// </summary>
        private void BatchEditCommonUCL_Load(object sender, EventArgs e)
        {
            dgvPrdList.ClearSelection();
        }

        /// <summary>
        /// 根据不同类型动态加载不同的用户控件
        /// </summary>
        private void InitializeControls()
        {
            // Each case sets the tab caption, creates that field's editor and adds it to
            // tabPageEdit below the grid. Only the tracking-number editor receives the entity
            // list. A type outside these eleven cases leaves batchEditUCL null and the tab without
            // an editor, so TrySave and Reset need one of these types.
            switch (this.batchEditType)
            {
                case BatchBillEditTypeEnum.LogisticsNo:             //快递单号
                    this.tabPageEdit.Text = "快递单号";
                    this.batchEditUCL = new EditLogisticsNoUCL(this.lstBatchEditInfo);
                    this.tabPageEdit.Controls.Add(this.batchEditUCL as UserControl);
                    break;
                case BatchBillEditTypeEnum.RealPostFee:             //实际运费
                    this.tabPageEdit.Text = "实际运费";
                    this.batchEditUCL = new EditPostFeeUCL();
                    this.tabPageEdit.Controls.Add(this.batchEditUCL as UserControl);
                    break;
                case BatchBillEditTypeEnum.DeliveryDays:            //预计到达时间
                    this.tabPageEdit.Text = "预计到达时间";
                    this.batchEditUCL = new EditExpectedArriveTimeUCL();
                    this.tabPageEdit.Controls.Add(this.batchEditUCL as UserControl);
                    break;
                case BatchBillEditTypeEnum.SellerCompany:           //单位名称
                    this.tabPageEdit.Text = "单位名称";
                    this.batchEditUCL = new EditSellerCompanyUCL();
                    this.tabPageEdit.Controls.Add(this.batchEditUCL as UserControl);
                    break;
                case BatchBillEditTypeEnum.BuyerMemo:               //便签
                    this.tabPageEdit.Text = "便签";
                    this.batchEditUCL = new EditBuyerMemoUCL();
                    this.tabPageEdit.Controls.Add(this.batchEditUCL as UserControl);
                    break;
                case BatchBillEditTypeEnum.BuyerCustom1:            //买家自定义1
                    this.tabPageEdit.Text = "买家自定义1";
                    this.batchEditUCL = new EditBuyerCustom1UCL();
                    this.tabPageEdit.Controls.Add(this.batchEditUCL as UserControl);
                    break;
                case BatchBillEditTypeEnum.BuyerCustom2:            //买家自定义2
                    this.tabPageEdit.Text = "买家自定义2";
                    this.batchEditUCL = new EditBuyerCustom2UCL();
                    this.tabPageEdit.Controls.Add(this.batchEditUCL as UserControl);
                    break;
                case BatchBillEditTypeEnum.BuyerCustom3:           //买家自定义3
                    this.tabPageEdit.Text = "买家自定义3";
                    this.batchEditUCL = new EditBuyerCustom3UCL();
                    this.tabPageEdit.Controls.Add(this.batchEditUCL as UserControl);
                    break;
                case BatchBillEditTypeEnum.SalerCustom1:           //卖家自定义1
                    this.tabPageEdit.Text = "卖家自定义1";
                    this.batchEditUCL = new EditSalerCustom1UCL();
                    this.tabPageEdit.Controls.Add(this.batchEditUCL as UserControl);
                    break;
                case BatchBillEditTypeEnum.SalerCustom2:           //卖家自定义2
                    this.tabPageEdit.Text = " 卖家自定义2";
                    this.batchEditUCL = new EditSalerCustom2UCL();
                    this.tabPageEdit.Controls.Add(this.batchEditUCL as UserControl);
                    break;
                case BatchBillEditTypeEnum.SalerCustom3:          //卖家自定义3
                    this.tabPageEdit.Text = " 卖家自定义3";
                    this.batchEditUCL = new EditSalerCustom3UCL();
                    this.tabPageEdit.Controls.Add(this.batchEditUCL as UserControl);
                    break;
            }
        }

        /// <summary>
        /// 绑定列表商品
        /// </summary>
        private void BindGrid()
        {
            DataGridViewRow row = null;
            List<EntityCustom> lstChecked = new List<EntityCustom>();
            // One grid row per entity, in list order. Under LogisticsNo several entities can share
            // an order id, and each of them gets its own row carrying the same id cell.
            foreach (EntityCustom info in this.lstBatchEditInfo)
            {          
                // Rows.Add() appends an empty row and returns its index, which is then used to
                // fill the cells by column name.
                int rowIndex = dgvPrdList.Rows.Add();
                row = dgvPrdList.Rows[rowIndex];            
                  // Every case fills the same four cells; only the entity key read into
                  // currentValue differs. The hidden id cell is what the failure colouring,
                  // BindEditedValue and RemoveSavedDatas match against.
                  switch (batchEditType)
                {
                    case BatchBillEditTypeEnum.LogisticsNo:
                        row.Cells["billCode"].Value = (info.GetString("ordercode"));
                        row.Cells["billpro"].Value = (info.GetString("productname"));
                        // Shows company and number together; for example, company A with number
                        // 123 gives "A(123)". BindEditedValue formats the edited value the same
                        // way.
                        row.Cells["currentValue"].Value = (info.GetString("logisticsCompany") + "(" + info.GetString("logisticsno") + ")");
                        row.Cells["id"].Value = (info.GetString("id"));
                        break;
                    case BatchBillEditTypeEnum.RealPostFee:
                        row.Cells["billCode"].Value = (info.GetString("ordercode"));
                        row.Cells["billpro"].Value = (info.GetString("productname"));
                        row.Cells["currentValue"].Value = (info.GetString("realPostFee"));
                        row.Cells["id"].Value = (info.GetString("id"));
                        break;
                    case BatchBillEditTypeEnum.DeliveryDays:
                        row.Cells["billCode"].Value = (info.GetString("ordercode"));
                        row.Cells["billpro"].Value = (info.GetString("productname"));
                        row.Cells["currentValue"].Value = (info.GetString("deliveryDays"));
                        row.Cells["id"].Value = (info.GetString("id"));
                        break;

                    case BatchBillEditTypeEnum.BuyerMemo:           //便签
                        row.Cells["billCode"].Value = (info.GetString("ordercode"));
                        row.Cells["billpro"].Value = (info.GetString("productname"));
                        row.Cells["currentValue"].Value = (info.GetString("BuyerMemo"));
                        row.Cells["id"].Value = (info.GetString("id"));
                        break;
                    case BatchBillEditTypeEnum.SellerCompany:       //单位名称
                        row.Cells["billCode"].Value = (info.GetString("ordercode"));
                        row.Cells["billpro"].Value = (info.GetString("productname"));
                        row.Cells["currentValue"].Value = (info.GetString("SellerCompany"));
                        row.Cells["id"].Value = (info.GetString("id"));
                        break;
                    case BatchBillEditTypeEnum.BuyerCustom1:        //买家自定义1
                        row.Cells["billCode"].Value = (info.GetString("ordercode"));
                        row.Cells["billpro"].Value = (info.GetString("productname"));
                        row.Cells["currentValue"].Value = (info.GetString("BuyerCustom1"));
                        row.Cells["id"].Value = (info.GetString("id"));
                        break;
                    case BatchBillEditTypeEnum.BuyerCustom2:        //买家自定义2
                        row.Cells["billCode"].Value = (info.GetString("ordercode"));
                        row.Cells["billpro"].Value = (info.GetString("productname"));
                        row.Cells["currentValue"].Value = (info.GetString("BuyerCustom2"));
                        row.Cells["id"].Value = (info.GetString("id"));
                        break;
                    case BatchBillEditTypeEnum.BuyerCustom3:        //买家自定义3
                        row.Cells["billCode"].Value = (info.GetString("ordercode"));
                        row.Cells["billpro"].Value = (info.GetString("productname"));
                        row.Cells["currentValue"].Value = (info.GetString("BuyerCustom3"));
                        row.Cells["id"].Value = (info.GetString("id"));
                        break;
                    case BatchBillEditTypeEnum.SalerCustom1:     //卖家自定义1
                        row.Cells["billCode"].Value = (info.GetString("ordercode"));
                        row.Cells["billpro"].Value = (info.GetString("productname"));
                        row.Cells["currentValue"].Value = (info.GetString("SalerCustom1"));
                        row.Cells["id"].Value = (info.GetString("id"));
                        break;
                    case BatchBillEditTypeEnum.SalerCustom2:     //卖家自定义2
                        row.Cells["billCode"].Value = (info.GetString("ordercode"));
                        row.Cells["billpro"].Value = (info.GetString("productname"));
                        row.Cells["currentValue"].Value = (info.GetString("SalerCustom2"));
                        row.Cells["id"].Value = (info.GetString("id"));
                        break;
                    case BatchBillEditTypeEnum.SalerCustom3:     //卖家自定义3
                        row.Cells["billCode"].Value = (info.GetString("ordercode"));
                        row.Cells["billpro"].Value = (info.GetString("productname"));
                        row.Cells["currentValue"].Value = (info.GetString("SalerCustom3"));
                        row.Cells["id"].Value = (info.GetString("id"));
                        break;
                }


            }

            if (lstChecked.Count > 0)
            {
                foreach (EntityCustom info in lstChecked)
                {
                    this.lstBatchEditInfo.Remove(info);
                }
            }

            //绑定信息提示
            BindMessage(batchEditType, lstBatchEditInfo.Count);
        }

        /// <summary>
        /// 绑定提示信息
        /// </summary>
        private void BindMessage(BatchBillEditTypeEnum typeName, int listCount)
        {
            lblNumsMessage.ForeColor = System.Drawing.Color.Blue;
            string html = string.Empty;
            // Switches on the field batchEditType; the typeName parameter is not read. The count
            // is the number of entities, so under LogisticsNo an order spread over three entities
            // adds three. For example, a count of 3 under RealPostFee reads 您当前批量修改3个订单实际运费.
            switch (this.batchEditType)
            {
                case BatchBillEditTypeEnum.LogisticsNo:             //快递单号
                    html = "您当前批量修改" + listCount + "个订单快递单号";
                    break;
                case BatchBillEditTypeEnum.RealPostFee:             //实际运费
                    html = "您当前批量修改" + listCount + "个订单实际运费";
                    break;
                case BatchBillEditTypeEnum.DeliveryDays:            //预计到达时间
                    html = "您当前批量修改" + listCount + "个订单预计到达时间";
                    break;
                case BatchBillEditTypeEnum.BuyerMemo:            //便签
                    html = "您当前批量修改" + listCount + "个订单便签";
                    break;
                case BatchBillEditTypeEnum.SellerCompany:            //单位名称
                    html = "您当前批量修改" + listCount + "个订单单位名称";
                    break;
                case BatchBillEditTypeEnum.BuyerCustom1:            //买家自定义1
                    html = "您当前批量修改" + listCount + "个订单买家自定义1";
                    break;
                case BatchBillEditTypeEnum.BuyerCustom2:           //买家自定义2
                    html = "您当前批量修改" + listCount + "个订单买家自定义2";
                    break;
                case BatchBillEditTypeEnum.BuyerCustom3:           //买家自定义3
                    html = "您当前批量修改" + listCount + "个订单买家自定义3";
                    break;
                case BatchBillEditTypeEnum.SalerCustom1:           //卖家自定义1
                    html = "您当前批量修改" + listCount + "个订单卖家自定义1";
                    break;
                case BatchBillEditTypeEnum.SalerCustom2:           //卖家自定义2
                    html = "您当前批量修改" + listCount + "个订单卖家自定义2";
                    break;
                case BatchBillEditTypeEnum.SalerCustom3:          //卖家自定义3
                    html = "您当前批量修改" + listCount + "个订单卖家自定义3";
                    break;
            }
            // An unmatched type leaves html empty, so the label is blanked.
            this.lblNumsMessage.Text = html;
        }

        //拷贝订单对象
        private IList<EntityCustom> Copy(IList<EntityCustom> lstBatchEditInfo)
        {
            // Builds a new list of Clone() results. Later removals act on this new list, so
            // RemoveCheckFailPrd never shrinks lstBatchEditInfo.
            IList<EntityCustom> lstCopy = new List<EntityCustom>();
            EntityCustom bill;
            foreach (EntityCustom bi in lstBatchEditInfo)
            {
                bill = bi.Clone();
                lstCopy.Add(bill);
            }
            return lstCopy;
        }

        /// <summary>
        /// 保存批量编辑
        /// </summary>
        private void TrySave()
        {
            // Fresh clones are made on every call, so each preview starts again from the entities
            // in lstBatchEditInfo rather than from the clones of an earlier preview.
            this.lstBatchEditInfo_Copy = Copy(lstBatchEditInfo);
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            // The editor fills the clones with the new value and returns the message and the ids
            // that failed validation through the out arguments. Because out arguments must be
            // assigned, both fields always hold this call's results afterward.
            this.batchEditUCL.TrySave(this.lstBatchEditInfo_Copy, out checkResult, out lstCheckFailIds);
        }

        /// <summary>
        /// 绑定编辑后的数据
        /// </summary>
        /// <param name="lstCheckFailIds">验证失败的订单商品行ID列表</param>
        private void BindEditedValue(List<int> lstCheckFailIds)
        {
            //提取列表数据
            Dictionary<int, List<DataGridViewRow>> dicExistRows = new Dictionary<int, List<DataGridViewRow>>();
            // The first pass groups grid rows by their id cell, because under LogisticsNo one id
            // can have several rows. For example, rows with ids 5, 5 and 7 give {5: [row0, row1],
            // 7: [row2]}.
            int id = 0;
            List<DataGridViewRow> lstOneIdRows;
            foreach (DataGridViewRow row in dgvPrdList.Rows)
            {
                lstOneIdRows = new List<DataGridViewRow>();
                id = DataConvert.ToInt(row.Cells["id"].Value);
                // For a new id, the one-row list becomes the entry; for a repeated id, its row is
                // appended to the existing entry.
                if (!dicExistRows.ContainsKey(id))
                {
                    lstOneIdRows.Add(row);
                    dicExistRows.Add(id, lstOneIdRows);
                }
                else
                {
                    lstOneIdRows.Add(row);
                    dicExistRows[id].AddRange(lstOneIdRows);                   
                }

                // Rows whose id failed validation turn blue and all others turn black, so the
                // colours from an earlier preview are replaced on each call.
                if (lstCheckFailIds.Contains(id))
                {
                    row.DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
                }
                else
                {
                    row.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                }
            }

            // In the second pass each cloned entity writes its new value into every row with its
            // id. Under LogisticsNo, an entity whose id equals the previously handled one is
            // skipped, since that order's rows are already filled. Only consecutive repeats are
            // skipped, and because lastId starts at 0, an entity with id 0 is skipped too. For
            // example, ids 5, 5, 7: the first 5 fills both rows of order 5, the second is skipped,
            // and 7 fills its row.
            int lastId = 0;//此值用于处理快递单号是按照订单分组的
            foreach (EntityCustom info in this.lstBatchEditInfo_Copy)
            {
                //快递单号一个订单多行，lastId用于跳过相同订单
                if (this.batchEditType == BatchBillEditTypeEnum.LogisticsNo)
                {
                    id = info.GetInt("id");
                    if (lastId == id)
                    {
                        continue;
                    }
                }
                else {
                    id = info.GetInt("id");
                }

                // The dictionary indexer throws KeyNotFoundException for an id with no grid row,
                // so every id in lstBatchEditInfo_Copy needs one. RemoveSavedDatas filters the
                // grid and lstBatchEditInfo by the same ids, which keeps this true across rounds.
                if (dicExistRows[id] != null)
                {
                    // Outside LogisticsNo nothing is skipped, so if several entities share an id,
                    // the rows show the last entity's value.
                    switch (batchEditType)
                    {
                        case BatchBillEditTypeEnum.LogisticsNo:
                            foreach (DataGridViewRow row in dicExistRows[id])
                            {
                                // Uses the same company(number) format as currentValue in
                                // BindGrid.
                                row.Cells["editedValue"].Value = info.GetString("logisticsCompany") + "(" + info.GetString("logisticsno") + ")";
                            }
                            lastId = id;
                            break;
                        case BatchBillEditTypeEnum.RealPostFee:
                            foreach (DataGridViewRow row in dicExistRows[id])
                            {
                                row.Cells["editedValue"].Value = info.GetString("realPostFee");
                            }
                            break;
                        case BatchBillEditTypeEnum.DeliveryDays:
                            foreach (DataGridViewRow row in dicExistRows[id])
                            {
                                row.Cells["editedValue"].Value = info.GetString("deliveryDays");
                            }
                            break;
                        case BatchBillEditTypeEnum.BuyerMemo:
                            foreach (DataGridViewRow row in dicExistRows[id])
                            {
                                row.Cells["editedValue"].Value = info.GetString("BuyerMemo");
                            }
                            break;
                        case BatchBillEditTypeEnum.SellerCompany:
                            foreach (DataGridViewRow row in dicExistRows[id])
                            {
                                row.Cells["editedValue"].Value = info.GetString("SellerCompany");
                            }
                            break;
                        case BatchBillEditTypeEnum.BuyerCustom1:
                            foreach (DataGridViewRow row in dicExistRows[id])
                            {
                                row.Cells["editedValue"].Value = info.GetString("BuyerCustom1");
                            }
                            break;
                        case BatchBillEditTypeEnum.BuyerCustom2 :
                            foreach (DataGridViewRow row in dicExistRows[id])
                            {
                                row.Cells["editedValue"].Value = info.GetString("BuyerCustom2");
                            }
                            break;
                        case BatchBillEditTypeEnum.BuyerCustom3:
                            foreach (DataGridViewRow row in dicExistRows[id])
                            {
                                row.Cells["editedValue"].Value = info.GetString("BuyerCustom3");
                            }
                            break;
                        case BatchBillEditTypeEnum.SalerCustom1:
                            foreach (DataGridViewRow row in dicExistRows[id])
                            {
                                row.Cells["editedValue"].Value = info.GetString("SalerCustom1");
                            }
                            break;
                        case BatchBillEditTypeEnum.SalerCustom2:
                            foreach (DataGridViewRow row in dicExistRows[id])
                            {
                                row.Cells["editedValue"].Value = info.GetString("SalerCustom2");
                            }
                            break;
                        case BatchBillEditTypeEnum.SalerCustom3:
                            foreach (DataGridViewRow row in dicExistRows[id])
                            {
                                row.Cells["editedValue"].Value = info.GetString("SalerCustom3");
                            }
                            break;
                    }//end of switch
                }
            }
        }

        /// <summary>
        /// 保存前从批量编辑信息列表中移除验证失败的订单商品
        /// </summary>
        private void RemoveCheckFailPrd()
        {
            // Iterates over an array snapshot, because removing from a List while enumerating it
            // with foreach throws InvalidOperationException.
            int id = 0;
            EntityCustom[] items = new EntityCustom[this.lstBatchEditInfo_Copy.Count];
            this.lstBatchEditInfo_Copy.CopyTo(items, 0);
            foreach (EntityCustom info in items)
            {
                id = info.GetInt("id");
                // Drops every clone whose id failed validation, so Save sends only entities that
                // passed. All clones sharing a failed id are dropped, not just the first.
                if (lstCheckFailIds.Contains(id))
                {
                    this.lstBatchEditInfo_Copy.Remove(info);
                }
            }
        }

        /// <summary>
        /// 获取提示消息
        /// </summary>
        private string GetMsg(int failCount)
        {
            // Embeds checkResult from the last TrySave, so this must follow TrySave. For example,
            // failCount 2 under RealPostFee reads 有2个订单的实际运费批量修改失败，followed by checkResult and the
            // question whether to edit these values again.
            string msg = string.Empty;
            switch (this.batchEditType)
            {
                case BatchBillEditTypeEnum.LogisticsNo:
                    msg = "有" + failCount + "个订单的快递单号批量修改失败，" + this.checkResult + "，您是否需要重新修改这些快递单号?";
                    break;
                case BatchBillEditTypeEnum.RealPostFee:
                    msg = "有" + failCount + "个订单的实际运费批量修改失败，" + this.checkResult + "，您是否需要重新修改这些实际运费?";
                    break;
                case BatchBillEditTypeEnum.DeliveryDays:
                    msg = "有" + failCount + "个订单的预计到达时间批量修改失败，" + this.checkResult + "，您是否需要重新修改这些预计到达时间?";
                    break;
                case BatchBillEditTypeEnum.BuyerMemo:
                    msg = "有" + failCount + "个订单的便签批量修改失败，" + this.checkResult + "，您是否需要重新修改这些便签?";
                    break;
                case BatchBillEditTypeEnum.SellerCompany:
                    msg = "有" + failCount + "个订单的单位名称批量修改失败，" + this.checkResult + "，您是否需要重新修改这些单位名称?";
                    break;
                case BatchBillEditTypeEnum.BuyerCustom1:
                    msg = "有" + failCount + "个订单的买家自定义1批量修改失败，" + this.checkResult + "，您是否需要重新修改这些买家自定义1?";
                    break;
                case BatchBillEditTypeEnum.BuyerCustom2:
                    msg = "有" + failCount + "个订单的买家自定义2批量修改失败，" + this.checkResult + "，您是否需要重新修改这些买家自定义2?";
                    break;
                case BatchBillEditTypeEnum.BuyerCustom3:
                    msg = "有" + failCount + "个订单的买家自定义3批量修改失败，" + this.checkResult + "，您是否需要重新修改这些买家自定义3?";
                    break;
                case BatchBillEditTypeEnum.SalerCustom1:
                    msg = "有" + failCount + "个订单的卖家自定义1批量修改失败，" + this.checkResult + "，您是否需要重新修改这些卖家自定义1?";
                    break;
                case BatchBillEditTypeEnum.SalerCustom2:
                    msg = "有" + failCount + "个订单的卖家自定义2批量修改失败，" + this.checkResult + "，您是否需要重新修改这些卖家自定义2?";
                    break;
                case BatchBillEditTypeEnum.SalerCustom3:
                    msg = "有" + failCount + "个订单的卖家自定义3批量修改失败，" + this.checkResult + "，您是否需要重新修改这些卖家自定义3?";
                    break;
            }
            // An unmatched type returns an empty message, which the Yes/No box still shows.
            return msg;
        }

        /// <summary>
        /// 移除已保存的商品行
        /// </summary>
        /// <param name="lstSaveFailIds"></param>
        private void RemoveSavedDatas(List<int> lstSaveFailIds)
        {
            // Keeps only rows and entities whose id is in lstSaveFailIds, so the next round works
            // on failures alone. For example, fail ids [3] with grid ids 1, 3, 3 leaves the two
            // rows of id 3. The array copies allow removal while looping.
            int id = 0;
            DataGridViewRow[] rows = new DataGridViewRow[this.dgvPrdList.Rows.Count];
            this.dgvPrdList.Rows.CopyTo(rows, 0);
            foreach (DataGridViewRow row in rows)
            {
                id = DataConvert.ToInt(row.Cells["id"].Value);
                if (!lstSaveFailIds.Contains(id))
                {
                    this.dgvPrdList.Rows.Remove(row);
                }
            }

            // Applies the same filter to lstBatchEditInfo so it keeps matching the grid, which
            // BindEditedValue's dictionary lookup relies on.
            EntityCustom[] items = new EntityCustom[this.lstBatchEditInfo.Count];
            this.lstBatchEditInfo.CopyTo(items, 0);
            foreach (EntityCustom info in items)
            {
                id = info.GetInt("id");
                if (!lstSaveFailIds.Contains(id))
                {
                    this.lstBatchEditInfo.Remove(info);
                }
            }
        }

        #region IBatchBillEditUCL成员

        /// <summary>
        /// 预览批量修改结果
        /// </summary>
        public void Preview()
        {
            // Validates and shows the would-be values without saving; lstBatchEditInfo and the
            // grid rows stay as they are.
            TrySave();

            BindEditedValue(lstCheckFailIds);
            this.lblError.Text = checkResult;
        }

        /// <summary>
        /// 重置批量修改
        /// </summary>
        public void Reset()
        {
            // Discards the clones; the next Preview or Save recreates them in TrySave before
            // BindEditedValue reads them.
            this.lstBatchEditInfo_Copy = null;
            foreach (DataGridViewRow row in dgvPrdList.Rows)
            {
                // Clears the edited values and the blue marking so the grid shows only current
                // values again.
                row.Cells["editedValue"].Value = string.Empty;
                row.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            }
            lblError.Text = string.Empty;
            // The editor clears its own input as well.
            this.batchEditUCL.Reset();
        }

        /// <summary>
        /// 保存批量编辑
        /// </summary>
        public void Save(out IList<EntityCustom> lstNewBillInfo, out List<int> lstSaveFailIds, out bool isContinue)
        {
            /*
             * 步骤:
             * 1.将批量编辑的结果填充到编辑对象中进行验证
             * 2.保存列表数据到订单列表对象
             * 3.从列表对象中移除验证或保存失败的订单商品记录
             */
            TrySave();
            // Starts as an empty list so the out value is a list even when the wait form returns
            // no result.
            lstNewBillInfo = new List<EntityCustom>();
            // Shows the edited values and failure colours for this attempt before anything is
            // sent.
            BindEditedValue(this.lstCheckFailIds);
            lblError.Text = checkResult;
            // Refers to the same list as lstCheckFailIds, so ids added below from the controller
            // or the catch block also land in that field.
            lstSaveFailIds = this.lstCheckFailIds;
            isContinue = true;
            // Must run after TrySave and before the send, so entities that failed validation are
            // not saved; their ids are already in lstSaveFailIds.
            RemoveCheckFailPrd();
            try
            {   

                //执行批量修改数据保存

                
                this.batchEditController.ExcCode = ((int)batchEditType).ToString();
                // These properties are set on the controller before it is handed to the wait form.
                // ExcCode above is the enum member's numeric value as text.
                this.batchEditController.ExcText = "保存批量修改结果";
                this.batchEditController.ExcName = "保存批量修改结果";
                this.batchEditController.CurOpereateInfo = "正在保存批量修改结果，请稍候";
                WaitExcFinishForm frm = new WaitExcFinishForm();
                // The clones that passed validation are the single argument handed to the
                // controller's run.
                frm.BeginExc(this.batchEditController, new object[] { this.lstBatchEditInfo_Copy });
                // The outcome comes back through the form's Tag. If it is not an ExcResult,
                // nothing is added and lstNewBillInfo stays empty.
                ExcResult excRes = frm.Tag as ExcResult;
                if (excRes != null)
                {
                    if (!excRes.ExcSuc)
                    {
                        // Rethrowing lands in the catch below, which treats every sent entity as
                        // failed.
                        throw excRes.Ex;
                    }
                    // ResultList[0] holds the updated entities and ResultList[1] the ids the save
                    // rejected; those ids are appended to the validation failures.
                    lstNewBillInfo = excRes.ResultList[0] as IList<EntityCustom>;
                    lstSaveFailIds.AddRange(excRes.ResultList[1] as List<int>);
                }
                //执行批量修改数据保存结束

            }
            catch (Exception ex)
            {
                MessageBox.Show("保存批量修改失败，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Adds every id that was sent to the fail list, each only once, so the user is
                // offered to retry the whole batch.
                foreach (EntityCustom info in this.lstBatchEditInfo_Copy)
                {
                    if (!lstSaveFailIds.Contains(info.GetInt("id")))
                    {
                        lstSaveFailIds.Add(info.GetInt("id"));
                    }
                }
            }

            // Counts entries in the id list, not grid rows; an id reported by both validation and
            // the controller is counted twice.
            int failCount = lstSaveFailIds.Count;
            if (failCount <= 0)
            {
                // When nothing failed, isContinue false tells the caller the batch is done, and
                // the grid is left as is.
                isContinue = false;
                return;
            }
            string msg = GetMsg(failCount);
            // Yes keeps the control for another round with only the failed rows; No sets
            // isContinue false and leaves the grid unchanged.
            isContinue = MessageBox.Show(msg, "批量修改提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes;
            if (isContinue)
            {
                this.lblError.Text = this.checkResult;
                // Removes the rows and entities that saved, leaving only the failures for the user
                // to edit again.
                RemoveSavedDatas(lstSaveFailIds);
            }
        }

        #endregion

    }
}
