/*
 * Shared base for sync services. It reads cached system names, address tables, the current user's
 * shops and per-user settings, and it maintains the pending-operation markers kept on orders and
 * items. Pending operations are stored as '|'-joined numeric ids in an operateTypes column.
 * UpdateSomeTablesAboutOrder checks each id against the order's state and refund record, marks the
 * matching operation row with isUpload=2, clears adjusted fields, and then RemoveOpeTypes rewrites
 * the column without the handled ids. The item methods record a code on sp_item and then insert or
 * reset an sp_listOperation row, consulting sys_uploadTaskDetail and throwing when a matching task
 * is uploading.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using System.Diagnostics;
using DataUtil;
using Renrafen.CommonUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// Its only state is the static sysInfoDt, so every derived service in the process shares one
    /// cached system table.
    /// </summary>
    public class BaseService
    {
        /// <summary>
        /// Filled on the first call whose query returns a table; while it stays null, each call
        /// queries again.
        /// </summary>
        private static DataTable sysInfoDt;

        /// <summary>
        /// Lazily loads the rows for ids 1 and 2 only. Later calls return the same table, so this
        /// class never rereads changes to sys_sysInfo.
        /// </summary>
        protected DataTable GetSysInfoDt()
        {
            if (sysInfoDt == null)
            {
                sysInfoDt = DbUtil.FindDtBySql("select id,name from sys_sysInfo where id in (1,2)");
            }
            return sysInfoDt;
        }

        protected string GetSysNameByID(int id)
        {
            // Called only to fill the static field; the return value is ignored because the field
            // is read directly below.
            GetSysInfoDt();
            if (sysInfoDt == null)
            {
                return null;
            }
            // Builds a DataTable.Select filter, e.g. id 2 gives "id=2". Ids other than 1 and 2 are
            // not in the cached table and return null.
            DataRow[] rows = sysInfoDt.Select("id=" + id);
            if (rows.Length <= 0)
            {
                return null;
            }
            return rows[0]["name"].ToString();
        }

        /// <summary>
        /// 获取省市、区下拉列表
        /// </summary>
        /// <param name="sysId"></param>
        /// <returns></returns>
        public DataTable GetAddrDt(int sysId)
        {
            // Reads every non-deleted address row for the system on each call, with no caching.
            // GetAddrName takes such a table as its argument, so one read can serve many lookups.
            string sql = "select id,parentId,parent,addrCode,address,levels,orders from sys_sysAddress where del=0 and sysId=" + sysId;
            return DbUtil.FindDtBySql(sql);
        }

        public DataTable GetAddrDt(string parent, int sysId)
        {
            // Loads the whole address table for the system and filters it in memory. A null table,
            // a null or empty parent, or no match all return null, never an empty table.
            DataTable addrDt = GetAddrDt(sysId);
            if (addrDt == null)
            {
                return null;
            }
            if (null == parent || parent.Length <= 0)
            {
                return null;
            }

            // Clone copies only the schema. Rows are copied by value through ItemArray because a
            // DataRow returned by Select still belongs to addrDt and cannot be added to another
            // table.
            DataTable rsDt = addrDt.Clone();
            DataRow[] rows = null;
            // Parent "0" selects the top-level rows by parentId. Any other value is matched as
            // text against the parent column, e.g. "x" gives "[parent] ='x'". Both branches sort
            // by orders ascending.
            if (parent == "0")
            {
                rows = addrDt.Select("parentId=0", "orders asc");
            }
            else
            {
                rows = addrDt.Select("[parent] =" + "'" + parent + "'", "orders asc");
            }

            if (rows.Length <= 0)
            {
                return null;
            }
            for (int i = 0; i < rows.Length; i++)
            {
                DataRow newRow = rsDt.NewRow();
                newRow.ItemArray = rows[i].ItemArray;
                rsDt.Rows.Add(newRow);
            }
            return rsDt;
        }



        /// <summary>
        /// 获取当前用户已经授权系统的店铺列表
        /// 在收藏界面获取网店
        /// </summary>
        /// <returns></returns>
        public IList<Entity> GetShopList()
        {
            // With no logged-in user, an empty list is returned rather than null.
            if (OperateUtil.LoginOnLine.CurLoginUser == null)
            {
                return new List<Entity>();
            }
            // Single quotes in the user name are doubled for the SQL literal. The ordering puts
            // the default shop first, then sorts by sysId.
            IList<Entity> shopListLocal = new Entity("sys_Shop").FindByWhere(string.Format("isDelete=0 and renrafenUserName = '{0}' order by isDefault desc, sysId asc", OperateUtil.LoginOnLine.CurLoginUser.UserName == null ? null : OperateUtil.LoginOnLine.CurLoginUser.UserName.Replace("'", "''")));
            return shopListLocal;
        }

        /// <summary>
        /// Maps an addrCode to its address text within an already loaded table, such as one from
        /// GetAddrDt. A null table, an empty code or no match all give null.
        /// </summary>
        public string GetAddrName(DataTable addrDt, string value)
        {
            if (addrDt == null)
            {
                return null;
            }
            if (null == value || value.Length <= 0)
            {
                return null;
            }
            DataRow[] rows = addrDt.Select("addrCode=" + "'" + value + "'");
            if (rows.Length <= 0)
            {
                return null;
            }
            // If several rows share the code, only the first match's address is returned.
            return rows[0]["address"].ToString();
        }

        #region 用户配置项相关
        /// <summary>
        /// 获取某个用户配置项
        /// </summary>
        /// <param name="sectionGroup"></param>
        /// <param name="section"></param>
        /// <param name="configKey"></param>
        /// <returns></returns>
        public string GetUserConfig(string sectionGroup, string section, string configKey)
        {
            // This overload and the other IDbHelper-free overload without a default pass "" as the
            // default value; the overloads with a default pass the caller's default through.
            return OperateUtil.UserConfig.GetUserConfig(sectionGroup, section, configKey, "");
        }

        /// <summary>
        /// 获取某个用户配置项
        /// </summary>
        /// <param name="sectionGroup"></param>
        /// <param name="section"></param>
        /// <param name="configKey"></param>
        /// <param name="defaultConfigValue"></param>
        /// <returns></returns>
        public string GetUserConfig(string sectionGroup, string section, string configKey, string defaultConfigValue)
        {
            return OperateUtil.UserConfig.GetUserConfig(sectionGroup, section, configKey, defaultConfigValue);
        }

        /// <summary>
        /// Takes a dictionary keyed by system name in place of a single section group, and returns
        /// a dictionary built by OperateUtil.UserConfig.
        /// </summary>
        public Dictionary<string, string> GetUserConfig(Dictionary<string, string> sysNameDic, string section, string configKey, string defaultConfigValue)
        {
            return OperateUtil.UserConfig.GetUserConfig(sysNameDic, section, configKey, defaultConfigValue);
        }

        /// <summary>
        /// 获取某个用户配置项
        /// </summary>
        /// <param name="sectionGroup"></param>
        /// <param name="section"></param>
        /// <param name="configKey"></param>
        /// <param name="defaultConfigValue"></param>
        /// <param name="renrafenUserName"></param>
        /// <returns></returns>
        public string GetUserConfig(string sectionGroup, string section, string configKey, string defaultConfigValue, string renrafenUserName)
        {
            return OperateUtil.UserConfig.GetUserConfig(sectionGroup, section, configKey, defaultConfigValue,renrafenUserName);
        }

        /// <summary>
        /// 获取某个用户配置项
        /// </summary>
        /// <param name="sectionGroup"></param>
        /// <param name="section"></param>
        /// <param name="configKey"></param>
        /// <param name="dbHelper"></param>
        /// <returns></returns>
        public string GetUserConfig(IDbHelper dbHelper, string sectionGroup, string section, string configKey)
        {
            // The IDbHelper overloads run the lookup through a helper supplied by the caller, for
            // example one already used for other statements in the same operation.
            return OperateUtil.UserConfig.GetUserConfig(dbHelper, sectionGroup, section, configKey, "");
        }

        /// <summary>
        /// 获取某个用户配置项
        /// </summary>
        /// <param name="sectionGroup"></param>
        /// <param name="section"></param>
        /// <param name="configKey"></param>
        /// <param name="defaultConfigValue"></param>
        /// <param name="dbHelper"></param>
        /// <returns></returns>
        public string GetUserConfig(IDbHelper dbHelper, string sectionGroup, string section, string configKey, string defaultConfigValue)
        {
            return OperateUtil.UserConfig.GetUserConfig(dbHelper, sectionGroup, section, configKey, defaultConfigValue);
        }


        /// <summary>
        /// 设置用户配置项
        /// </summary>
        /// <param name="sectionGroup"></param>
        /// <param name="section"></param>
        /// <param name="configKey"></param>
        /// <param name="configValue"></param>
        public void SetUserConfig(string sectionGroup, string section, string configKey, string configValue)
        {
            // Write counterparts of the lookups, with the same variants for a named user or a
            // supplied IDbHelper.
            OperateUtil.UserConfig.SetUserConfig(sectionGroup, section, configKey, configValue);
        }

        /// <summary>
        /// 设置用户配置项
        /// </summary>
        /// <param name="sectionGroup"></param>
        /// <param name="section"></param>
        /// <param name="configKey"></param>
        /// <param name="configValue"></param>
        public void SetUserConfig(string sectionGroup, string section, string configKey, string configValue, string renrafenUserName)
        {
            OperateUtil.UserConfig.SetUserConfig(sectionGroup, section, configKey, configValue, renrafenUserName);
        }

        /// <summary>
        /// 设置用户配置项
        /// </summary>
        /// <param name="sectionGroup"></param>
        /// <param name="section"></param>
        /// <param name="configKey"></param>
        /// <param name="configValue"></param>
        /// <param name="dbHelper"></param>
        public void SetUserConfig(IDbHelper dbHelper, string sectionGroup, string section, string configKey, string configValue)
        {
            OperateUtil.UserConfig.SetUserConfig(dbHelper, sectionGroup, section, configKey, configValue);
        }
        #endregion

        #region 更新订单相关表的数据
        /// <summary>
        /// 更新操作报表中订单操作各表的操作标识
        /// 更新bill_orderProduct、bill_order表的操作标识
        /// </summary>
        /// <param name="entOrder"></param>
        /// <returns></returns>
        public bool UpdateSomeTablesAboutOrder(Entity entOrder)
        {
            // A null order or an empty operateTypes does nothing. Every path that completes
            // returns true, so the result carries no success information.
            if (null != entOrder)
            {
                string operateTypes = entOrder.GetString("operateTypes");
                if (!string.IsNullOrEmpty(operateTypes))
                {
                    // One helper is created here and passed to every query and update below.
                    IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                    // operateTypes holds numeric operation ids joined by '|', e.g. "3|7" splits
                    // into "3" and "7".
                    string[] opeTypes = operateTypes.Split('|');
                    int orderId = entOrder.GetInt("id");
                    OperateUtil.OrderStatusEnum orderStatus = OperateUtil.OrderStatusGetter.GetOrderStatus(entOrder.GetInt("state"));
                    // Starts at -1 and is replaced only when the order has a bill_refundment row;
                    // the refund cases below compare against it.
                    OperateUtil.RefundStateEnum refundState = (OperateUtil.RefundStateEnum)(-1);
                    Entity refundment = new Entity("bill_refundment", dbHelper).GetFirstByWhere("bill_order_id=" + orderId);
                    if (null != refundment)
                    {
                        refundState = OperateUtil.RefundStateGetter.GetRefundState(refundment.GetInt("refundState"));
                    }
                    // Collects the ids that were handled. Ids not added here stay in operateTypes
                    // for a later pass.
                    List<string> listNeedRemoveOpeTypes = new List<string>();//需要移除的操作类型

                    // Inside the switch, continue moves to the next id without adding the current
                    // one to the removal list, so that id stays pending. break ends the switch
                    // after the id has been recorded.
                    foreach (string opeType in opeTypes)
                    {
                        NetShopEngine.DataOpeType dataOpeType = NetShopEngine.DataOpeTypeGetter.GetDataOpeTypeById(DataConvert.ToInt(opeType));
                        // Each case keeps the id while the order is still in the state the
                        // operation applies to; otherwise it marks the operation row as uploaded
                        // and drops the id. For example, order_consign on an order still
                        // Waiting_For_Sending stays; once the order has moved on, its
                        // bill_sendGoodsOperation row gets isUpload=2.
                        switch (dataOpeType.Code)
                        {
                            case "order_adjustprice":
                                if (orderStatus == NetShop.OperateUtil.OrderStatusEnum.Waiting_For_Payment)//修改价格或物流运费
                                {
                                    continue;
                                }
                                // Price adjust and close also clear the adjusted fields on the
                                // products and the order. The full opeTypes array is passed so
                                // UpdateOrderTable can see whether the other of the two is also
                                // pending.
                                UpdateOrderOperateTable(dbHelper, "bill_priceAdjust", orderId);
                                UpdateOrderProductTable(dbHelper, dataOpeType.Code, orderId);
                                UpdateOrderTable(dbHelper, opeTypes, dataOpeType.Code, orderId);
                                listNeedRemoveOpeTypes.Add(opeType);
                                break;
                            case "order_close":
                                if (orderStatus == NetShop.OperateUtil.OrderStatusEnum.Waiting_For_Payment)//交易关闭
                                {
                                    continue;
                                }
                                UpdateOrderOperateTable(dbHelper, "bill_tradeClose", orderId);
                                UpdateOrderProductTable(dbHelper, dataOpeType.Code, orderId);
                                UpdateOrderTable(dbHelper, opeTypes, dataOpeType.Code, orderId);
                                listNeedRemoveOpeTypes.Add(opeType);
                                break;
                            case "order_consign":
                                if (orderStatus == NetShop.OperateUtil.OrderStatusEnum.Waiting_For_Sending)//订单发货
                                {
                                    continue;
                                }
                                UpdateOrderOperateTable(dbHelper, "bill_sendGoodsOperation", orderId);
                                listNeedRemoveOpeTypes.Add(opeType);
                                break;
                            case "order_extendreceivegoodstime":
                                if (orderStatus == NetShop.OperateUtil.OrderStatusEnum.Waiting_For_Receiving)//延长收货时间
                                {
                                    continue;
                                }
                                UpdateOrderOperateTable(dbHelper, "bill_extendReceiveGoodsTime", orderId);
                                listNeedRemoveOpeTypes.Add(opeType);
                                break;
                            case "order_ratebuyer":
                                // Still rateable means all of the following: the order belongs to
                                // the current user, it is signed, and the seller has not yet
                                // rated. It must also be at most 15 days (TaoBao shop system) or
                                // 30 days (any other) since receipt, or since payment when
                                // receiptTime is null. E.g. a TaoBao order received 10 days ago
                                // matches; at 20 days no row comes back and the id is dropped.
                                string strSql = "select o.id from bill_order o left join sys_Shop s on o.shopId=s.id where o.renrafenUserName='" + OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''") + "' and o.id=" + orderId + " and o.state = " + (int)OperateUtil.OrderStatusEnum.Has_Been_Signed +
                                    " and (o.appraiseState=" + (int)OperateUtil.AppraiseStateEnum.Sellers_Have_Not_Yet_Evaluation +
                                    " or o.appraiseState=" + (int)OperateUtil.AppraiseStateEnum.Buyer_Have_Evaluation_As_Sellers_Have_Not_Yet_Evaluation + ")" +
                                    " and datediff(day,(case when o.receiptTime is null then o.payTime else o.receiptTime end),getdate()) <= "+
                                    "(case when s.sysId="+(int)NetShop.OperateUtil.ShopSysEnum.TaoBao+
                                    " then 15 else 30 end)";
                                IList<EntityCustom> orderList = new EntityCustom("bill_order", dbHelper).FindBySql(strSql);
                                // A matching row means the order can still be rated, so the type
                                // stays pending.
                                if (orderList.Count > 0)
                                {
                                    continue;
                                }
                                UpdateOrderOperateTable(dbHelper, "bill_appraise", orderId);
                                listNeedRemoveOpeTypes.Add(opeType);
                                break;
                            case "order_selleragreebuyer":
                                // A refund that does not exist, or is already Seller_Finish, keeps
                                // the id. The continue here leaves both switches and goes on to
                                // the next id.
                                switch (refundState)
                                {
                                    case NetShop.OperateUtil.RefundStateEnum.No_Refundment:
                                        continue;
                                    case NetShop.OperateUtil.RefundStateEnum.Seller_Finish:
                                        continue;
                                    default:
                                        break;
                                }

                                UpdateOrderOperateTable(dbHelper, "bill_refundOperation", orderId);
                                listNeedRemoveOpeTypes.Add(opeType);
                                break;

                            case "order_sellerrefusebuyer":
                                // Same rule as the agree case, applied to the same
                                // bill_refundOperation table.
                                switch (refundState)
                                {
                                    case NetShop.OperateUtil.RefundStateEnum.No_Refundment:
                                        continue;
                                    case NetShop.OperateUtil.RefundStateEnum.Seller_Finish:
                                        continue;
                                    default:
                                        break;
                                }
                                UpdateOrderOperateTable(dbHelper, "bill_refundOperation", orderId);
                                listNeedRemoveOpeTypes.Add(opeType);
                                break;
                            case "order_addmessage":
                                // Handled unless the refund is finished or cancelled. In those two
                                // states break is reached without recording the id, so the id
                                // stays pending like in the continue cases.
                                if (refundState != NetShop.OperateUtil.RefundStateEnum.Refund_Is_Finish &&
                                    refundState != NetShop.OperateUtil.RefundStateEnum.Cancel)//添加淘宝平台退款协议历史留言
                                {
                                    UpdateOrderOperateTable(dbHelper, "bill_refundOperation", orderId);
                                    listNeedRemoveOpeTypes.Add(opeType);
                                }
                                break;
                            default:
                                // Ids with no case here are left in operateTypes.
                                continue;
                        }
                    }
                    // The order row is rewritten only when at least one id was handled.
                    if (listNeedRemoveOpeTypes.Count > 0)
                    {
                        RemoveOpeTypes(dbHelper, opeTypes, listNeedRemoveOpeTypes, orderId);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Finds the first operation row for the order that has not been uploaded (isUpload&lt;=0)
        /// and sets its isUpload to 2.
        /// </summary>
        private void UpdateOrderOperateTable(IDbHelper dbHelper, string operateTableName, int orderId)
        {
            Entity entOperate;
            // Send-goods operations are not keyed by order. The bill_sendGoodsRelOrder row for the
            // order supplies the operation id in its sendGoodsRelOrder column.
            if (operateTableName == "bill_sendGoodsOperation")
            {
                Entity entSendGoodsRel = new Entity("bill_sendGoodsRelOrder", dbHelper).GetFirstByWhere("bill_order_id=" + orderId);
                int sendGoodsRelOrder = entSendGoodsRel.GetInt("sendGoodsRelOrder");
                entOperate = new Entity(operateTableName, dbHelper).GetFirstByWhere("id=" + sendGoodsRelOrder + " and isUpload<=0");
            }
            else
            {
                entOperate = new Entity(operateTableName, dbHelper).GetFirstByWhere("bill_order_id=" + orderId + " and isUpload<=0");
            }

            entOperate["isUpload"] = 2;
            entOperate.UpdateByKey();
        }


        /// <summary>
        /// Clears the current-value columns on every product line of the order: curProductState for
        /// order_close, and the adjusted subtotal and payable total for order_adjustprice. Other
        /// codes load the lines but change nothing.
        /// </summary>
        private void UpdateOrderProductTable(IDbHelper dbHelper, string dataOpeTypeCode, int orderId)
        {
            IList<Entity> orderProductList = new Entity("bill_orderProduct", dbHelper).FindByWhere("bill_order_id=" + orderId);
            switch (dataOpeTypeCode)
            {
                case "order_close":
                    foreach (Entity entOrderProduct in orderProductList)
                    {
                        entOrderProduct["curProductState"] = null;
                        entOrderProduct.UpdateByKey();
                    }
                    break;
                case "order_adjustprice":
                    foreach (Entity entOrderProduct in orderProductList)
                    {
                        entOrderProduct["curAdjustFee"] = null;//调整后的小记
                        entOrderProduct["curTotalPrice"] = null;//应付款
                        entOrderProduct.UpdateByKey();
                    }
                    break;
                default:
                    break;
            }
        }

        private void UpdateOrderTable(IDbHelper dbHelper, string[] opeTypes, string dataOpeTypeCode, int orderId)
        {
            // Loaded by primary key. The containment checks below look at the full, unfiltered
            // opeTypes, including ids that stay pending.
            Entity entOrder = new Entity("bill_order", dbHelper).FindByKey(orderId);
            switch (dataOpeTypeCode)
            {
                case "order_close":
                    // The code is mapped to its numeric id because opeTypes holds ids, not codes.
                    NetShopEngine.DataOpeType dataOpeTypeAdjustPrice = NetShopEngine.DataOpeTypeGetter.GetDataOpeTypeByCode("order_adjustprice");
                    // When a price change is also pending, close resets curTotalFee and curPayment
                    // here, and the adjust-price branch leaves the order fields alone.
                    if (IsContainsOpeType(opeTypes, dataOpeTypeAdjustPrice.Value.ToString()))//价格已改 「调整/运费调整/没运费/交易关闭」
                    {
                        entOrder["curTotalFee"] = null;//调整后实付款
                        entOrder["curPayment"] = null;//买家应付
                        entOrder.UpdateByKey();
                    }
                    else//仅交易关闭 「没运费/交易关闭」
                    {
                        entOrder["curTotalFee"] = null;//调整后实付款
                        entOrder["curPayment"] = null;//买家应付
                        entOrder.UpdateByKey();
                    }
                    break;
                case "order_adjustprice":
                    NetShopEngine.DataOpeType dataOpeTypeClose = NetShopEngine.DataOpeTypeGetter.GetDataOpeTypeByCode("order_close");
                    // When order_close is also in opeTypes, this branch changes nothing. That
                    // leaves curTotalFee and curPayment to the close branch and curPostFee as it
                    // is.
                    if (!IsContainsOpeType(opeTypes, dataOpeTypeClose.Value.ToString()))//非交易关闭 「没运费/调整/运费调整」
                    {
                        entOrder["curPostFee"] = null;//调整后运费
                        entOrder["curTotalFee"] = null;//调整后实付款
                        entOrder["curPayment"] = null;//买家应付
                        entOrder.UpdateByKey();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Uses an exact string match against the split ids, so "7" matches "7" but not "07" or "
        /// 7".
        /// </summary>
        private bool IsContainsOpeType(string[] opeTypes, string opeType)
        {
            foreach (string id in opeTypes)
            {
                if (id == opeType)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 移除操作类型
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="opeTypes"></param>
        /// <param name="listNeedRemoveOpeTypes"></param>
        /// <param name="orderId"></param>
        private void RemoveOpeTypes(IDbHelper dbHelper, string[] opeTypes, List<string> listNeedRemoveOpeTypes, int orderId)
        {
            // Rebuilds operateTypes from the original ids minus the handled ones, skipping empty
            // entries. Each kept id is prefixed with '|', so "3|5|7" with "5" handled becomes
            // "|3|7", and handling every id writes an empty string.
            Entity entOrder = new Entity("bill_order", dbHelper).FindByKey(orderId);
            //从订单的操作类型值列表中移除用户已经操作过的
            string orderOpeTypes = string.Empty;
            for (int i = 0; i < opeTypes.Length; i++)
            {
                // Contains compares whole strings, so ids match exactly as they came from the
                // split in the caller.
                if (!listNeedRemoveOpeTypes.Contains(opeTypes[i]) && !string.IsNullOrEmpty(opeTypes[i]))
                {
                    orderOpeTypes = orderOpeTypes + "|" + opeTypes[i];
                }
            }
            entOrder["operateTypes"] = orderOpeTypes;
            entOrder.UpdateByKey();
        }
        #endregion

        #region 向监视进程发出命令
        /// <summary>
        /// 向监视进程发出命令
        /// </summary>
        public void SendCmdToWatchProcess(NetShopEngine.ProcessSycnCmd cmd)
        {
            // Nothing is sent when no watch process is found; otherwise the command is addressed
            // to that process by its id.
            Process watchProcess = NetShopEngine.ProcessUtil.GetWatchProcess();
            if (null == watchProcess)
            {
                return;
            }
            NetShopEngine.ProcessSycnCmdSender.SendCmdToProcess(watchProcess.Id, cmd);
        }

        #endregion
        #region 宝贝上传相关

        /// <summary>
        /// 保存数据，添加比如数据到sp_item中
        /// </summary>
        /// <param name="sp_item">待添加数据</param>
        /// <param name="dbHelper">数据库操作帮助</param>
        /// <param name="listOperationEnum">列表操作类型</param>
        public void SaveItemAdd(IDbHelper dbHelper, Entity sp_item, OperateUtil.ListOperationEnum listOperationEnum)
        {
            // The requested code is recorded on the item and saved before any sp_listOperation
            // lookup, so the item is updated whichever branch follows.
            string id = sp_item.GetString("id");
            sp_item = SetItemOperateTypes(sp_item, listOperationEnum);
            sp_item.UpdateByKey();

            // GetHashCode on the enum supplies the stored numeric code, here and in
            // SetItemOperateTypes and InsertListOperation. A delete operation already queued for
            // this item decides the branch below.
            string whereSql = "itemId=" + id + " and operationType=" + OperateUtil.ListOperationEnum.Item_Del.GetHashCode();//判断商品是否删除了
            Entity sp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(whereSql);
            if (null != sp_listOperation)
            {
                //是否有任务在处理
                string dataOperateCode = OperateUtil.ListOperationGetter.GetListOperationCode(OperateUtil.ListOperationEnum.Item_Del);
                int operateId = sp_listOperation.GetInt("id");
                // Only this user's tasks that are uploading or finished count. With none, the
                // existing delete row is reset to pending instead of adding a new one; otherwise
                // the item goes through SaveItemUpdate as Item_Up.
                whereSql = string.Format("dataOperateCode='{0}' and operateId={1} and del=0 and renrafenUserName='{2}' and (uploadState={3} or uploadState={4})",
                    dataOperateCode, operateId, OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''"), (int)OperateUtil.UploadStateEnum.Uploading, (int)OperateUtil.UploadStateEnum.Upload_Has_Been_Finished);
                Entity sys_uploadTaskDetail = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere(whereSql);
                if (null == sys_uploadTaskDetail)
                {
                    UpdateListOperation(dbHelper, sp_listOperation);
                }
                else
                {
                    SaveItemUpdate(dbHelper, sp_item, OperateUtil.ListOperationEnum.Item_Up);
                }
            }
            else
            {
                // With no delete operation recorded, a new pending row of the requested type is
                // inserted.
                InsertListOperation(dbHelper, sp_item, listOperationEnum);
            }
        }

        /// <summary>
        /// Adds the code to the item's '|'-joined operateTypes unless it is already present, and
        /// always stamps modifyDate. E.g. "2|4" plus 5 gives "2|4|5", plus 4 leaves "2|4", and an
        /// empty value becomes "5". The entity is changed in place and returned; callers still call
        /// UpdateByKey.
        /// </summary>
        private Entity SetItemOperateTypes(Entity sp_item, OperateUtil.ListOperationEnum listOperationEnum)
        {
            string opeType = listOperationEnum.GetHashCode().ToString();
            if (string.IsNullOrEmpty(sp_item.GetString("operateTypes")))
            {
                sp_item["operateTypes"] = opeType;
            }
            else
            {
                string[] ids = sp_item["operateTypes"].ToString().Split('|');
                bool isExist = false;
                foreach (string id in ids)
                {
                    if (id == opeType)
                    {
                        isExist = true;
                        break;
                    }
                }
                if (!isExist)
                {
                    sp_item["operateTypes"] = sp_item["operateTypes"] + "|" + opeType;
                }
            }
            sp_item["modifyDate"] = System.DateTime.Now;

            return sp_item;
        }

        /// <summary>
        /// Inserts a fresh pending row (isUpload 0, no failure message) with itemId, shopId and
        /// onlineKey copied from the item.
        /// </summary>
        public void InsertListOperation(IDbHelper dbHelper, Entity sp_item, OperateUtil.ListOperationEnum listOperationEnum)
        {
            Entity sp_listOperation = new Entity("sp_listOperation", dbHelper);
            sp_listOperation["itemId"] = sp_item.GetInt("id");
            sp_listOperation["shopId"] = sp_item.GetString("shopId");
            sp_listOperation["onlineKey"] = sp_item.GetString("onlineKey");
            sp_listOperation["operationType"] = listOperationEnum.GetHashCode().ToString();
            sp_listOperation["isUpload"] = 0;
            sp_listOperation["uploadFailMsg"] = null;
            sp_listOperation["modifyTime"] = System.DateTime.Now;
            sp_listOperation.Insert();
        }

        /// <summary>
        /// Puts an existing operation row back to pending and clears its last failure message,
        /// reusing the row rather than inserting another.
        /// </summary>
        public void UpdateListOperation(IDbHelper dbHelper, Entity sp_listOperation)
        {
            sp_listOperation["isUpload"] = 0; //0:待上传 
            sp_listOperation["uploadFailMsg"] = null;
            sp_listOperation["modifyTime"] = System.DateTime.Now;
            sp_listOperation.UpdateByKey();
        }


        /// <summary>
        /// 保存数据，修改比如数据到sp_item中
        /// </summary>
        /// <param name="sp_item">待修改数据</param>
        /// <param name="dbHelper">数据库操作帮助</param>
        /// <param name="listOperationEnum">列表操作类型</param>
        private void SaveItemUpdate(IDbHelper dbHelper, Entity sp_item, OperateUtil.ListOperationEnum listOperationEnum)
        {
            // Uses the same delete-operation lookup as SaveItemAdd, but the task query below has
            // no upload-state filter.
            string id = sp_item.GetString("id");
            string whereSql = "itemId=" + id + " and operationType=" + OperateUtil.ListOperationEnum.Item_Del.GetHashCode();
            Entity sp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(whereSql);
            if (null != sp_listOperation)
            {
                //是否有任务在处理
                string dataOperateCode = OperateUtil.ListOperationGetter.GetListOperationCode(OperateUtil.ListOperationEnum.Item_Del);
                int operateId = sp_listOperation.GetInt("id");
                whereSql = string.Format("dataOperateCode='{0}' and operateId={1} and del=0 and renrafenUserName='{2}'",
                    dataOperateCode, operateId, OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''"));
                Entity sys_uploadTaskDetail = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere(whereSql);
                if (null == sys_uploadTaskDetail)
                {
                    //任务表中没有的话，直接修改该宝贝即可
                    UpdateListOperation(dbHelper, sp_listOperation);
                    return;
                }

                // The upload state of the matching task decides the outcome. Waiting, failed or
                // waiting-for-reupload reuse the row, while uploading throws and the save is
                // refused. A finished task records the code and queues a new row, and any other
                // state changes nothing. The method returns after this switch in every case.
                OperateUtil.UploadStateEnum uploadState = OperateUtil.UploadStateGetter.GetUploadState(sys_uploadTaskDetail.GetInt("uploadState"));
                switch (uploadState)
                {
                    case OperateUtil.UploadStateEnum.Waiting_For_Upload:
                    case OperateUtil.UploadStateEnum.Upload_Failed:
                    case OperateUtil.UploadStateEnum.Waiting_For_ReUpload:
                        UpdateListOperation(dbHelper, sp_listOperation);
                        break;
                    case OperateUtil.UploadStateEnum.Uploading:
                        throw new Exception("当前操作已有任务正在上传，请稍后再保存");
                    case OperateUtil.UploadStateEnum.Upload_Has_Been_Finished:
                        sp_item = SetItemOperateTypes(sp_item, listOperationEnum);
                        sp_item.UpdateByKey();
                        InsertListOperation(dbHelper, sp_item, listOperationEnum);
                        break;
                    default:
                        break;
                }
                return;
            }

            //查询修改商品
            whereSql = "itemId=" + id + " and operationType=" + ((int)NetShop.OperateUtil.ListOperationEnum.Item_Id_Upad).ToString();
            sp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(whereSql);
            if (null == sp_listOperation)
            {
                // From here on the requested code is recorded on the item before the row of that
                // type is looked up.
                sp_item = SetItemOperateTypes(sp_item, listOperationEnum);
                sp_item.UpdateByKey();

                string operationType = ((int)listOperationEnum).ToString();
                whereSql = "itemId=" + id + " and operationType=" + operationType;
                sp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(whereSql);
                // A row that is still pending (isUpload 0) is reset only after confirming that no
                // task of this user for it is uploading; if one is, an exception is thrown. A row
                // with any other isUpload value is reset straight away.
                if (null != sp_listOperation)
                {
                    //商品有修改 不更新是否有任务在处理
                    if (sp_listOperation.GetInt("isUpload") == 0)
                    {
                        string dataOperateCode = OperateUtil.ListOperationGetter.GetListOperationCode(listOperationEnum);
                        int operateId = sp_listOperation.GetInt("id");
                        whereSql = string.Format("dataOperateCode='{0}' and operateId={1} and del=0 and renrafenUserName='{2}' and uploadState={3}",
                            dataOperateCode, operateId, OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''"), (int)OperateUtil.UploadStateEnum.Uploading);
                        Entity sys_uploadTaskDetail = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere(whereSql);
                        if (null != sys_uploadTaskDetail)
                        {
                            throw new Exception("当前操作已有任务正在上传，请稍后再保存");
                        }
                    }
                    UpdateListOperation(dbHelper, sp_listOperation);
                    return;
                }

                //无修改 添加修改任务
                sp_item = SetItemOperateTypes(sp_item, listOperationEnum);
                // SetItemOperateTypes already ran above, so this second call leaves operateTypes
                // unchanged and only refreshes modifyDate before the new pending row is inserted.
                sp_item.UpdateByKey();
                InsertListOperation(dbHelper, sp_item, listOperationEnum);
            }
        }

        #endregion
    }
}
