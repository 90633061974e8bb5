/*
 * Builds a per-account set of automatic order download settings from several user configuration
 * groups, turns one account's settings into order download task rows with their condition rows,
 * and counts orders that need a reminder. GetAutoDownloadInfo merges five configuration lookups
 * into AutoDownloadControllerDTO objects, then fills each one's per-state download list.
 * SaveAutoDownloadTask takes one of those DTOs, deletes the existing automatic tasks for its
 * shops, and inserts one task per order state and shop. It uses GetTaskName for the title and
 * SaveDownloadTaskCondition for the conditions. GetOrderCounts runs three count categories through
 * GetOrderDto, GetShopBySysName and GetCountByOrderStatus and keeps only the categories with a
 * non-zero total.
 */
using System;
using System.Collections.Generic;
using DataUtil;
using Renrafen.CommonUtil;
using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// Reads the per-account automatic order download settings, rebuilds the stored order download
    /// tasks from them and counts orders to remind the user of.
    /// </summary>
    public class AutoDownloadControllerService:BaseService
    {
        /// <summary>
        /// 订单识别码
        /// </summary>
        /// <param name="autoDownloadControllerDTODic">自动下载信息集Dictionary</param>
        /// <param name="sysNameDic">系统名字Dictionary</param>
        private void GetDownLoadOrderDTOList(ref Dictionary<string, AutoDownloadControllerDTO> autoDownloadControllerDTODic, Dictionary<string, string> sysNameDic)
        {
            //订单状态
            Dictionary<string, string> dicState = GetUserConfig(sysNameDic, "AutoDownloadOrder", "States", "0,1,2,4");
            // Walks a snapshot of the account names. Each value is a comma-separated list of state
            // codes, so "0,1,2,4" yields four DownLoadOrderDTO entries for that account.
            string[] keys = new string[dicState.Count];
            dicState.Keys.CopyTo(keys, 0);
            for (int i = 0; i < keys.Length; i++) 
            {
                string accountName = keys[i];
                // Accounts with states but no entry get a fresh object that is never added to the
                // dictionary, so their state list is dropped.
                AutoDownloadControllerDTO tempAutoDownloadControllerDTO = new AutoDownloadControllerDTO();
                if (autoDownloadControllerDTODic.ContainsKey(accountName)) 
                {
                    tempAutoDownloadControllerDTO = autoDownloadControllerDTODic[accountName];
                }
                //获取自动下载订单状态
                string states = dicState[accountName];
                // Split keeps empty parts, so "1,,2" yields three entries, one with an empty
                // state. An empty value yields a single entry with an empty state.
                string[] stateList = states.Split(',');
                List<DownLoadOrderDTO> lstDownLoadOrderDTO = new List<DownLoadOrderDTO>();
                foreach (string state in stateList)
                {
                    //保存状态信息
                    DownLoadOrderDTO tempDownLoadOrderDTO = new DownLoadOrderDTO();
                    //如果存在交易时间范围则保存
                    if (tempAutoDownloadControllerDTO.TradeTimeRange != 0) 
                    {
                        // Dates only, e.g. a range of 3 run on the 10th gives start the 7th and
                        // end the 10th.
                        tempDownLoadOrderDTO.StarTime = DateTime.Now.AddDays(-tempAutoDownloadControllerDTO.TradeTimeRange).ToString("yyyy-MM-dd");
                        // Both dates are taken from separate DateTime.Now calls. A run that
                        // crosses midnight between them can shift EndTime by a day relative to
                        // StarTime.
                        tempDownLoadOrderDTO.EndTime = System.DateTime.Now.ToString("yyyy-MM-dd");
                    }
                    // The state is stored whether or not a time range was set. With a range of 0,
                    // StarTime and EndTime keep their initial values.
                    tempDownLoadOrderDTO.OrderState = state;
                    lstDownLoadOrderDTO.Add(tempDownLoadOrderDTO);
                }
                // The DTO is a reference to the object stored in the dictionary, so this
                // assignment is visible through the dictionary without changing its entries. Any
                // earlier list on the DTO is replaced, not extended.
                tempAutoDownloadControllerDTO.lstDownLoadOrderDTO = lstDownLoadOrderDTO;
            }
        }

        /// <summary>
        /// 获取shopIds
        /// </summary>
        /// <param name="sysNameDic">系统Dictionary</param>
        /// <returns>保存了的shopId和Ids之间对应的Dictionary</returns>
        private Dictionary<string, string> GetShopIds(Dictionary<string, string> sysNameDic)
        {
            //获取到Dictionary中所有售卖店铺信息
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // The empty dictionary created above is discarded. Each returned value is a
            // comma-separated list of shop ids for one account.
            dic = GetUserConfig(sysNameDic, "AutoDownloadOrder", "Shops", "");
            //将键放入Ary
            string[] keys = new string[dic.Count];
            // The keys are copied first because the loop reassigns values through the indexer, and
            // enumerating Keys while writing can throw.
            dic.Keys.CopyTo(keys, 0);
            // For each account, the configured ids are filtered to shops that exist, in shop-list
            // order. With config "7,3,99" and shops listed as 3 then 7, the result is "3,7" and 99
            // is dropped.
            for (int i = 0; i < keys.Length; i++) 
            {
                string key = keys[i];
                string shopIds = dic[key];
                string[] arrayShopIds = shopIds.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                shopIds = string.Empty;
                //获取所有店铺
                IList<Entity> listShop = DistributeShops.GetShops();
                foreach (Entity item in listShop)
                {
                    foreach (string id in arrayShopIds)
                    {
                        // Ids are compared as integers, so "03" matches shop 3. A configured id
                        // repeated twice, such as "3,3", matches twice and is written twice.
                        if (DataConvert.ToInt(id) == item.GetInt("id")) 
                        {
                            if (string.IsNullOrEmpty(shopIds))
                            {
                                shopIds = item.GetInt("id").ToString();
                            }
                            else {
                                shopIds = shopIds + "," + item.GetInt("id");
                            }
                            
                        }
                    }
                }
                //重新赋值
                dic[key] = shopIds;
            }
            // An account whose ids match no shop ends with an empty string. SaveAutoDownloadTask
            // then returns an empty task list for it.
            return dic;
        }

        /// <summary>
        /// 订单定时下载的时间间隔
        /// </summary>
        /// <param name="sysNameDic">系统名字Dictionary</param>
        /// <returns>自动下载间隔时间</returns>
        public Dictionary<string, int> GetDownloadInterval(Dictionary<string, string> sysNameDic)
        {
            Dictionary<string, int> returnValue = new Dictionary<string, int>();
            // Each text value becomes an int through DataConvert.ToInt. The account keys carry
            // over unchanged.
            Dictionary<string, string> dictionaryTemp = GetUserConfig(sysNameDic, "AutoDownloadOrder", "NextTime", "10");
            foreach (string item in dictionaryTemp.Keys)
            {
                // Add cannot hit a duplicate key here, because the keys come from one dictionary
                // and the target starts empty.
                returnValue.Add(item, DataConvert.ToInt(dictionaryTemp[item]));
            }
            return returnValue;
        }

        /// <summary>
        /// 自动下载订单
        /// </summary>
        /// <param name="sysNameDic">系统名字Dictionary</param>
        /// <returns>是否自动下载Dictionary</returns>
        public Dictionary<string, bool> GetAutoDownloadOrder(Dictionary<string, string> sysNameDic)
        {
            Dictionary<string, bool> returnValue = new Dictionary<string, bool>();
            //获取到配置集合
            Dictionary<string, string> dictionaryTemp = GetUserConfig(sysNameDic, "AutoDownloadOrder", "AutoDownload", "true");
            foreach (string item in dictionaryTemp.Keys)
            {
                // Each text value becomes a bool through DataConvert.ToBoolean, keyed by the same
                // account names.
                returnValue.Add(item, DataConvert.ToBoolean(dictionaryTemp[item]));
            }
            return returnValue;
        }

        /// <summary>
        /// 实时获取自动下载订单信息
        /// </summary>
        /// <returns>自动下载订单集合</returns>
        public Dictionary<string, AutoDownloadControllerDTO> GetAutoDownloadInfo(Dictionary<string, string> sysNameDic)
        {
            //系统名和系统下载信息之间的对应
            Dictionary<string, AutoDownloadControllerDTO> autoDownloadControllerDTODic = new Dictionary<string, AutoDownloadControllerDTO>();
            //系统名和系统的自动下载
            Dictionary<string, bool> boolIsAutoDownloadDic = new Dictionary<string, bool>();
            // This lookup seeds the result. Each later lookup either updates an existing account
            // entry or creates a new one, so the result holds every account name found in any of
            // the five lookups.
            boolIsAutoDownloadDic = GetAutoDownloadOrder(sysNameDic);
            //获取Key集合
            string[] keys = new string[boolIsAutoDownloadDic.Count];
            boolIsAutoDownloadDic.Keys.CopyTo(keys, 0);
            for (int i = 0; i < keys.Length; i++) 
            {
                //取出系统名
                string account = keys[i];
                AutoDownloadControllerDTO autoDownloadControllerDTO = new AutoDownloadControllerDTO();
                //存放值
                autoDownloadControllerDTO.AutoDownloadOrder = boolIsAutoDownloadDic[account];
                // Accounts here get only AutoDownloadOrder. The remaining fields keep their
                // defaults until a later lookup supplies them.
                autoDownloadControllerDTODic.Add(account, autoDownloadControllerDTO);
            }
            //系统名和获取到的（下载时间间隔dopdown）对应的集合
            Dictionary<string, int> intDownloadIntervalDic = new Dictionary<string, int>();
            intDownloadIntervalDic = GetDownloadInterval(sysNameDic);
            string[] keyValues1 = new string[intDownloadIntervalDic.Count];
            intDownloadIntervalDic.Keys.CopyTo(keyValues1, 0);
            // An account present only in the interval configuration gets a new DTO with just
            // AutoDownloadInterval set.
            for (int i = 0; i < keyValues1.Length; i++) 
            {
                //取出系统名
                string accountName = keyValues1[i];
                if (autoDownloadControllerDTODic.ContainsKey(accountName))
                {
                    AutoDownloadControllerDTO tempAutoDownloadControllerDTO = autoDownloadControllerDTODic[accountName];
                    tempAutoDownloadControllerDTO.AutoDownloadInterval = intDownloadIntervalDic[accountName];
                }
                else 
                {
                    AutoDownloadControllerDTO tempAutoDownloadControllerDTO = new AutoDownloadControllerDTO();
                    tempAutoDownloadControllerDTO.AutoDownloadInterval = intDownloadIntervalDic[accountName];
                    autoDownloadControllerDTODic.Add(accountName, tempAutoDownloadControllerDTO);
                }
            }
            //系统名和获取到的交易时间范围对应的集合
            Dictionary<string, string> strTradeTimeRanDic = new Dictionary<string, string>();
            // The range is a number of days. GetDownLoadOrderDTOList, GetTaskName and
            // SaveDownloadTaskCondition all read it later, and 0 means no date limits.
            strTradeTimeRanDic = GetUserConfig(sysNameDic, "AutoDownloadOrder", "TradeTimeRange", "1");
            //存放交易区间
            string[] keys1 = new string[strTradeTimeRanDic.Count];
            strTradeTimeRanDic.Keys.CopyTo(keys1, 0);
            for (int i = 0; i < keys1.Length; i++)
            {
                //取出系统名
                string accountName = keys1[i];
                if (autoDownloadControllerDTODic.ContainsKey(accountName))
                {
                    AutoDownloadControllerDTO tempAutoDownloadControllerDTO = autoDownloadControllerDTODic[accountName];
                    tempAutoDownloadControllerDTO.TradeTimeRange = DataConvert.ToInt(strTradeTimeRanDic[accountName]);
                }
                else
                {
                    AutoDownloadControllerDTO tempAutoDownloadControllerDTO = new AutoDownloadControllerDTO();
                    tempAutoDownloadControllerDTO.TradeTimeRange = DataConvert.ToInt(strTradeTimeRanDic[accountName]);
                    autoDownloadControllerDTODic.Add(accountName, tempAutoDownloadControllerDTO);
                }
            }
            //获取新订单是否提醒
            Dictionary<string, string> boolNeedRemindDic = GetUserConfig(sysNameDic, "AutoDownloadOrder", "NeedRemind", "true");
            string[] keys2 = new string[boolNeedRemindDic.Count];
            boolNeedRemindDic.Keys.CopyTo(keys2, 0);
            // The same merge rule applies to the reminder flag: update the account's entry if it
            // exists, otherwise create one.
            for (int i = 0; i < keys2.Length; i++)
            {
                //取出系统名
                string accountName = keys2[i];
                //将帐号在Dic中找寻
                if (autoDownloadControllerDTODic.ContainsKey(accountName))
                {
                    AutoDownloadControllerDTO tempAutoDownloadControllerDTO = autoDownloadControllerDTODic[accountName];
                    tempAutoDownloadControllerDTO.NeedRemind = DataConvert.ToBoolean(boolNeedRemindDic[accountName]);
                }
                else
                {
                    AutoDownloadControllerDTO tempAutoDownloadControllerDTO = new AutoDownloadControllerDTO();
                    tempAutoDownloadControllerDTO.NeedRemind = DataConvert.ToBoolean(boolNeedRemindDic[accountName]);
                    autoDownloadControllerDTODic.Add(accountName, tempAutoDownloadControllerDTO);
                }
            }
            Dictionary<string, string> strShopIds = new Dictionary<string, string>();
            // These ids have already been filtered down to shops that exist in the shop list.
            strShopIds = GetShopIds(sysNameDic);
            //存放店铺Id
            string[] keys3 = new string[strShopIds.Count];
            strShopIds.Keys.CopyTo(keys3, 0);
            for (int i = 0; i < keys3.Length; i++) 
            {
                //取出系统名
                string accountName = keys3[i];
                //将帐号在Dic中找寻
                if (autoDownloadControllerDTODic.ContainsKey(accountName))
                {
                    AutoDownloadControllerDTO tempAutoDownloadControllerDTO = autoDownloadControllerDTODic[accountName];
                    tempAutoDownloadControllerDTO.ShopIds = strShopIds[accountName];
                }
                else 
                {
                    AutoDownloadControllerDTO tempAutoDownloadControllerDTO = new AutoDownloadControllerDTO();
                    tempAutoDownloadControllerDTO.ShopIds = strShopIds[accountName];
                    // Indexer assignment here, unlike Add elsewhere, so a key already present is
                    // overwritten instead of throwing.
                    autoDownloadControllerDTODic[accountName] = tempAutoDownloadControllerDTO;
                }
            }
            // Must run last, because the order state entries read TradeTimeRange, which is set
            // above.
            GetDownLoadOrderDTOList(ref autoDownloadControllerDTODic, sysNameDic);
            // Each DTO now carries its flags, interval, day range, shop ids and one
            // DownLoadOrderDTO per configured state.
            return autoDownloadControllerDTODic;
        }

        /// <summary>
        /// 保存自动下载订单信息
        /// </summary>
        /// <param name="autoDownloadControllerDTO">自动下载信息DTO</param>
        /// <returns>自动下载任务Id集合</returns>
        public List<int> SaveAutoDownloadTask(AutoDownloadControllerDTO autoDownloadControllerDTO) 
        {
            // The caller gets an empty list when there are no shops, and null when an exception
            // was caught. Rows written before the failure stay in the database.
            List<int> lstDownloadTaskId = new List<int>();
            // "-1" is treated the same as no shops selected.
            if (string.IsNullOrEmpty(autoDownloadControllerDTO.ShopIds) || autoDownloadControllerDTO.ShopIds == "-1") 
            {
                return lstDownloadTaskId;
            }
            // One helper is shared by every entity below, so all the deletes and inserts go
            // through it.
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                Entity entityDownloadTask = new Entity("sys_downloadTask", dbHelper);
                Entity entityTaskDetail = new Entity("sys_downloadTaskDetail", dbHelper);
                Entity entityTaskSubCondition = new Entity("sys_downloadTaskCondition", dbHelper);
                //只把整数形式的店铺Id拼入查询条件
                List<string> safeShopIds = new List<string>();
                // Each part is converted to an int and back to text before being joined into the
                // filter. The raw parts are split again at the next split for the inserts.
                foreach (string shopIdPart in autoDownloadControllerDTO.ShopIds.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    safeShopIds.Add(DataConvert.ToInt(shopIdPart).ToString());
                }
                //删除掉下载任务信息
                IList<Entity> lstEntityDownloadTask = entityDownloadTask.FindByWhere("taskName like '%" + "订单自动化下载" + "%' " + " and " + "shopId in(" + string.Join(",", safeShopIds.ToArray()) + ")");
                foreach (Entity item in lstEntityDownloadTask)
                {
                    // The id is read before the task row is deleted. Its detail and condition rows
                    // are then removed by that id.
                    int downloadTaskId = item.GetInt("id");
                    item.DeleteByKey();
                    entityTaskDetail.DeleteByWhere("downloadTaskId=" + downloadTaskId);
                    entityTaskSubCondition.DeleteByWhere("downloadTaskId=" + downloadTaskId);
                }
                // These raw parts, not the converted list, feed the shopId field and the shop
                // lookup below.
                string[] arrayShopIds = autoDownloadControllerDTO.ShopIds.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                #region 保存下载任务的态势
                // One entity is reused for every insert; fields set here stay fixed while the loop
                // overwrites the per-shop fields before each Insert.
                entityDownloadTask["contentType"] = (int)ContentTypeEnum.Order;
                //详细信息未创建
                entityDownloadTask["detailCreated"] = 0;
                //0：未下载，1：下载成功，2：下载失败
                entityDownloadTask["downloadState"] = (int)DownloadStatusEnum.No;
                //下载任务优先级 0,1,2（线程控制器）保存默认为1
                entityDownloadTask["priority"] = 1;
                // Marks every inserted task as not deleted.
                entityDownloadTask["del"] = 0;
                //添加发起人
                entityDownloadTask["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
                #endregion

                //循环订货订单状态来保存替身任务
                foreach (DownLoadOrderDTO item in autoDownloadControllerDTO.lstDownLoadOrderDTO)
                {
                    // With S states and H shops this inserts S times H tasks, e.g. 4 states and 2
                    // shops give 8.
                    int sysIdTemp = 0;
                    //以Id为单位进行循环操作
                    foreach (string shopId in arrayShopIds)
                    {
                        // Reset for every shop, because GetTaskName changes it only for systems
                        // outside the first two branches. Otherwise an earlier shop's value could
                        // carry over.
                        string amazonStateName = string.Empty;
                        #region 保存一个baseShopDownLoad信息
                        //shopId
                        entityDownloadTask["shopId"] = DataConvert.ToInt(shopId);
                        // The shop is loaded by the raw id string; a missing shop makes GetString
                        // fail and the catch returns null after earlier rows were already written.
                        Entity tempEntity = new Entity("sys_shop", dbHelper).FindByKey(shopId);
                        entityDownloadTask["shopName"] = tempEntity.GetString("name");
                        sysIdTemp = tempEntity.GetInt("sysId");
                        //系统类型:
                        entityDownloadTask["sysId"] = sysIdTemp;
                        // The title depends on the shop's system, so the same state can get
                        // different titles for shops of different systems.
                        entityDownloadTask["taskName"] = GetTaskName(item.OrderState, autoDownloadControllerDTO.TradeTimeRange, sysIdTemp, ref amazonStateName);
                        entityDownloadTask["createTime"] = DateTime.Now;
                        entityDownloadTask["stateChangeTime"] = DateTime.Now;
                        // The inserted task's id is read from the entity that Insert returns. It
                        // is collected for the caller and links the condition rows.
                        int taskId = entityDownloadTask.Insert().GetInt("id");
                        lstDownloadTaskId.Add(taskId);
                        // Writes one order state condition and, when the range is non-zero, two
                        // date conditions for this task.
                        SaveDownloadTaskCondition(dbHelper, taskId, sysIdTemp, item.OrderState, amazonStateName, autoDownloadControllerDTO.TradeTimeRange);
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is logged under a fixed message. The null return is the only signal
                // the caller gets.
                ExceptionLog.WriteLog(ex, "保存订单自动化下载任务失败");
                return null;
            }
            return lstDownloadTaskId;
        }

        /// <summary>
        /// 获取下载任务名称
        /// </summary>
        /// <param name="orderState">订单状态</param>
        /// <param name="sysId">系统Id</param>
        /// <param name="tradeTimeRange">时间范围</param>
        /// <param name="amazonStateName">亚马逊专属状态</param>
        /// <returns>下载任务名称</returns>
        public string GetTaskName(string orderState, int tradeTimeRange, int sysId, ref string amazonStateName)
        {
            // Stays empty when the state maps to none of the listed statuses, leaving the title as
            // just the range suffix or nothing.
            string title = "";
            //淘宝
            if (sysId == (int)SysInfoEnum.Taobao || sysId == (int)SysInfoEnum.Ralsavel || sysId == (int)SysInfoEnum.ObdeVio) 
            {
                //查询订单订货状态
                OrderStatusEnum tempOrderStatusEnum = OrderStatusGetter.GetOrderStatus(orderState);
                // This branch and the Pinju branch produce the same titles. Neither touches
                // amazonStateName.
                switch (tempOrderStatusEnum)
                {
                    case OrderStatusEnum.All:
                        title = "(订单自动化下载)下载全部订单"; 
                        break;
                    case OrderStatusEnum.WaitingBuyerPay: 
                        title = "(订单自动化下载)下载等待买家付款订单";
                        break;
                    case OrderStatusEnum.WaitingSellerSend: 
                        title = "(订单自动化下载)下载等待卖家发货订单";
                        break;
                    case OrderStatusEnum.WaitingBuyerConfirmGoods:
                        title = "(订单自动化下载)下载等待买家收货订单"; 
                        break;
                    case OrderStatusEnum.Success:
                        title = "(订单自动化下载)下载交易成功订单";
                        break;
                    case OrderStatusEnum.Failed:
                        title = "(订单自动化下载)下载交易关闭订单"; 
                        break;
                }
            }
            else if (sysId == (int)SysInfoEnum.Pinju) 
            {
                //查询订单订货状态
                OrderStatusEnum tempOrderStatusEnum = OrderStatusGetter.GetOrderStatus(orderState);
                switch (tempOrderStatusEnum)
                {
                    case OrderStatusEnum.All:
                        title = "(订单自动化下载)下载全部订单"; 
                        break;
                    case OrderStatusEnum.WaitingBuyerPay: 
                        title = "(订单自动化下载)下载等待买家付款订单";
                        break;
                    case OrderStatusEnum.WaitingSellerSend: 
                        title = "(订单自动化下载)下载等待卖家发货订单";
                        break;
                    case OrderStatusEnum.WaitingBuyerConfirmGoods:
                        title = "(订单自动化下载)下载等待买家收货订单"; 
                        break;
                    case OrderStatusEnum.Success:
                        title = "(订单自动化下载)下载交易成功订单";
                        break;
                    case OrderStatusEnum.Failed:
                        title = "(订单自动化下载)下载交易关闭订单"; 
                        break;
                }
            }
            else 
            {
                //查询订单订货状态
                OrderStatusEnum tempOrderStatusEnum = OrderStatusGetter.GetOrderStatus(orderState);
                // Every system not named above lands here, and only this branch sets
                // amazonStateName. For example, WaitingSellerSend gives "Unshipped", and Success
                // and WaitingBuyerConfirmGoods both give "Shipped".
                switch (tempOrderStatusEnum)
                {
                    case OrderStatusEnum.All:
                        title = "(订单自动化下载)下载全部订单";
                        amazonStateName = "";
                        break;
                    case OrderStatusEnum.WaitingBuyerPay:
                        title = "(订单自动化下载)下载等待买家付款的订单";
                        amazonStateName = "Pending";
                        break;
                    case OrderStatusEnum.WaitingSellerSend:
                        title = "(订单自动化下载)下载未发货和已部分发货订单";
                        amazonStateName = "Unshipped";
                        break;
                    case OrderStatusEnum.WaitingBuyerConfirmGoods:
                        title = "(订单自动化下载)下载已发货和需确认发票的订单";
                        amazonStateName = "Shipped";
                        break;
                    case OrderStatusEnum.Success:
                        title = "(订单自动化下载)下载已发货订单";
                        amazonStateName = "Shipped";
                        break;
                    case OrderStatusEnum.Failed:
                        title = "(订单自动化下载)下载已取消订单";
                        amazonStateName = "Canceled";
                        break;
                }
            }
            // Only ranges 1, 3, 7, 15, 30 and 90 get a suffix; other values leave the title
            // without a time part.
            switch (tradeTimeRange)
            {
                case 1:
                    title = title + " 最近一天内";
                    break;
                case 3:
                    title = title + " 最近三天内";
                    break;
                case 7:
                    title = title + " 最近一周内";
                    break;
                case 15:
                    title = title + " 最近半个月内";
                    break;
                case 30:
                    title = title + " 最近一个月内";
                    break;
                case 90:
                    title = title + " 最近三个月内";
                    break;
            }
            // For example, a Taobao shop with state All and range 7 gets the all-orders title
            // followed by " 最近一周内".
            return title;
        }

        /// <summary>
        /// 保存自动下载订单的条件信息
        /// </summary>
        /// <param name="dbHelper">IDbHelper</param>
        /// <param name="taskId">操作TaskID</param>
        /// <param name="sysId">系统Id</param>
        /// <param name="orderState">订单状态</param>
        /// <param name="amazonStateName">亚马逊专属状态</param>
        /// <param name="tradeTimeRange">交易时间范围</param>
        private void SaveDownloadTaskCondition(IDbHelper dbHelper, int taskId, int sysId, string orderState, string amazonStateName, int tradeTimeRange)
        {
            // One entity is reused for up to three inserts. downloadTaskId stays fixed while
            // conditionCode and conditionValue are overwritten before each Insert.
            Entity entityTaskSubCondition = new Entity("sys_downloadTaskCondition", dbHelper);
            entityTaskSubCondition["downloadTaskId"] = taskId;
            entityTaskSubCondition["conditionCode"] = "orderState";
            // Systems 1, 2 and 8 store the state code unchanged; system 6 maps it to its own
            // codes; other systems except 5 insert no conditionValue.
            if (sysId == (int)SysInfoEnum.Taobao || sysId == (int)SysInfoEnum.Ralsavel || sysId == (int)SysInfoEnum.ObdeVio || sysId == (int)SysInfoEnum.Pinju)
            {
                // Starts as the raw code, so the three systems other than Pinju in this group
                // store the state unchanged.
                string orderState1 = orderState;
                if (sysId == (int)SysInfoEnum.Pinju) 
                {
                    //查询订单订货状态
                    OrderStatusEnum tempOrderStatusEnum = OrderStatusGetter.GetOrderStatus(orderState);
                    switch (tempOrderStatusEnum)
                    {
                        case OrderStatusEnum.All:
                            // For Pinju, All becomes an empty value. A state that matches no case
                            // keeps its raw code.
                            orderState1 = "";
                            break;
                        case OrderStatusEnum.WaitingBuyerPay:
                            orderState1 = "1";
                            break;
                        case OrderStatusEnum.WaitingSellerSend:
                            orderState1 = "2";
                            break;
                        case OrderStatusEnum.WaitingBuyerConfirmGoods:
                            orderState1 = "3";
                            break;
                        case OrderStatusEnum.Success:
                            orderState1 = "5";
                            break;
                        case OrderStatusEnum.Failed:
                            orderState1 = "6";
                            break;
                    }
                }
                entityTaskSubCondition["conditionValue"] = orderState1;
            }
            else if (sysId == (int)SysInfoEnum.Amazon)
            {
                // Stores the name that GetTaskName produced for this shop, such as "Canceled".
                entityTaskSubCondition["conditionValue"] = amazonStateName;
            }
            // The orderState row is inserted even when this call set no conditionValue.
            entityTaskSubCondition.Insert();

            //交易时间范围的两个条件
            if (tradeTimeRange != 0)
            {
                //条件 起始交易时间
                entityTaskSubCondition["conditionCode"] = "beginAccomplishedTime";
                // The start date is the same day count back as the task title's range.
                entityTaskSubCondition["conditionValue"] = DateTime.Now.AddDays(-tradeTimeRange).ToString("yyyy-MM-dd");
                entityTaskSubCondition.Insert();

                //条件 截止交易时间
                entityTaskSubCondition["conditionCode"] = "endAccomplishedTime";
                // The end date is today for system 3 and tomorrow for the others, with system 6
                // also given a time of day.
                if (sysId == (int)SysInfoEnum.Youa)
                {
                    entityTaskSubCondition["conditionValue"] = DateTime.Now.ToString("yyyy-MM-dd");
                }
                else if(sysId == (int)SysInfoEnum.Pinju)
                {
                    // One day ahead, including the current time of day.
                    entityTaskSubCondition["conditionValue"] = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    entityTaskSubCondition["conditionValue"] = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
                }
                entityTaskSubCondition.Insert();
            }
        }

        /// <summary>
        /// 从数据库中获取每个店需要提示的数量
        /// </summary>
        /// <param name="listSysNameNeedRemind">需要提示的sysName</param>
        /// <returns>AutoDownloadOrderDto 的集合</returns>
        public IList<Presenter.Download.Engine.AutoDownloadOrderDto> GetOrderCounts(IList<string> listSysNameNeedRemind)
        {
            IList<Presenter.Download.Engine.AutoDownloadOrderDto> orderCountsList = new List<Presenter.Download.Engine.AutoDownloadOrderDto>();
            // Returns an empty list, not null, when no names are given.
            if (listSysNameNeedRemind == null || listSysNameNeedRemind.Count <= 0)
            {
                return orderCountsList;
            }
            //获取等待卖家发货订单数
            Presenter.Download.Engine.AutoDownloadOrderDto waitSendGoodsDto = GetOrderDto(listSysNameNeedRemind, OnlineOrderTypeEnum.WaitSendGoods.ToString());
            if (waitSendGoodsDto != null)
            {
                orderCountsList.Add(waitSendGoodsDto);
            }
            //获取待买家响应退款订单数
            Presenter.Download.Engine.AutoDownloadOrderDto waitBuyerRspDto = GetOrderDto(listSysNameNeedRemind, InRefundmentOptEnum.WaitSellerOpt.ToString());
            if (waitBuyerRspDto != null)
            {
                orderCountsList.Add(waitBuyerRspDto);
            }
            //获取待买家评价订单数
            Presenter.Download.Engine.AutoDownloadOrderDto needAppraiseDto = GetOrderDto(listSysNameNeedRemind, OnlineOrderTypeEnum.NeedAppraise.ToString());
            if (needAppraiseDto != null)
            {
                orderCountsList.Add(needAppraiseDto);
            }

            return orderCountsList;
        }

        /// <summary>
        /// 获取一个AutoDownloadOrderDto
        /// </summary>
        /// <param name="listSysNameNeedRemind">需要提示的SysName</param>
        /// <param name="orderType">订单类型 含义见AutoDownloadOrderDto的相应属性说明</param>
        /// <returns>符合查询条件的AutoDownloadOrderDto</returns>
        private Presenter.Download.Engine.AutoDownloadOrderDto GetOrderDto(IList<string> listSysNameNeedRemind, string orderType)
        {
            // Stays null for empty input, matching the null returned when nothing is found.
            Presenter.Download.Engine.AutoDownloadOrderDto tempOrderDto = null;
            if (listSysNameNeedRemind == null || listSysNameNeedRemind.Count <= 0)
            {
                return tempOrderDto;
            }

            tempOrderDto = new Presenter.Download.Engine.AutoDownloadOrderDto();
            tempOrderDto.OrderType = orderType;
            //赋值合计
            int iTotalCount = 0;

            foreach (string sysName in listSysNameNeedRemind)
            {
                // Each system name resolves to at most one shop. Names that resolve to no shop are
                // skipped.
                Entity tempEntity = GetShopBySysName(sysName);
                if (tempEntity == null)
                {
                    continue;
                }

                // Shops with a count of 0 are skipped, so they never appear in ShopNameAndCount.
                int iShopCount = GetCountByOrderStatus(tempEntity, tempOrderDto.OrderType);
                if (iShopCount <= 0)
                {
                    continue;
                }

                // Writing through the indexer means a repeated shop replaces its entry. If
                // "taobao" is listed twice with 4 orders, the dictionary shows 4 while the total
                // becomes 8.
                tempOrderDto.ShopNameAndCount[tempEntity.GetString("name")] = iShopCount;//赋值字典 一个店的店名和count
                iTotalCount += iShopCount;
            }

            //赋值合计
            tempOrderDto.TotalCount = iTotalCount;
            // A zero total returns null, and GetOrderCounts then leaves the category out.
            if (tempOrderDto.TotalCount <= 0)
            {
                return null;
            }

            return tempOrderDto;
        }

        /// <summary>
        /// Returns the first shop of the matching system; an unknown name leaves the id at 0 and
        /// matches only a shop with sysId 0.
        /// </summary>
        private Entity GetShopBySysName(string sysName)
        {
            // Uses the same shop list as GetShopIds. An empty or null list gives null.
            IList<Entity> shopList = DistributeShops.GetShops();
            if (shopList == null || shopList.Count <= 0)
            {
                return null;
            }

            int intSysID = 0;
            // Only four lowercase names are recognised, and the comparison is case-sensitive, so
            // "Taobao" stays at 0.
            if (sysName == "taobao")
            {
                intSysID = (int)SysInfoEnum.Taobao;
            }
            else if (sysName == "ralsavel")
            {
                intSysID = (int)SysInfoEnum.Ralsavel;
            }
            else if (sysName == "amazon")
            {
                intSysID = (int)SysInfoEnum.Amazon;
            }
            else if (sysName == "obdevio")
            {
                intSysID = (int)SysInfoEnum.ObdeVio;
            }
            // The first match in list order wins. Other shops of the same system are never
            // counted.
            for (int i = 0; i < shopList.Count; i++)
            {
                if (shopList[i].GetInt("sysId") == intSysID)
                {
                    return shopList[i];
                }
            }

            return null;
        }

        /// <summary>
        /// 根据订单类型获取根据shop获取订单数
        /// </summary>
        /// <param name="shop">注意检测SYSyId 并做统一规范处理 1 tb ；2 ;pp;5 az 6 can51 8 qb</param>
        /// <returns>符合查询条件的订单数 每个明细最大超过整数是不现实的 所以返回int是安全的</returns>
        private int GetCountByOrderStatus(Entity shop, string orderType)
        {
            // A null shop counts as 0, the same as an unknown order type.
            if (shop == null)
            {
                return 0;
            }

            int shopId = shop.GetInt("id");
            // The type strings are the enum member names that GetOrderCounts passes in through
            // GetOrderDto.
            switch (orderType)
            {
                case "WaitSendGoods": //等待卖家发货
                    // Counts this shop's non-deleted distribute orders that are in the buyer-paid
                    // state.
                    return DbUtil.GetIntBySql("select count(*) from bill_order o where o.shopId="+shopId+" and o.isDelete=0 and o.billType="+(int)BillOrderTypeEnum.DistributeOrder+" and state = "+(int)OrderStateEnum.BuyerHavePayed);
                case "WaitSellerOpt": //待买家响应退款
                    // Counts joined rows, so an order with two refund rows in a listed state adds
                    // 2.
                    return DbUtil.GetIntBySql("select count(o.id) from bill_order o,bill_refundment r where o.shopId="+shopId+"  and o.id=r.bill_order_id and o.isDelete=0 and o.billType="+(int)BillOrderTypeEnum.DistributeOrder+" and (r.refundState="+(int)RefundmentStateEnum.要求退款+" or r.refundState="+(int)RefundmentStateEnum.提交买家物流+")");
                case "NeedAppraise": //待买家评价
                    // An order counts while the days since its receipt time, or its pay time if
                    // there is none, are within 15 for Taobao shops and 30 for others. Received 20
                    // days ago, it counts only on a non-Taobao shop.
                    return DbUtil.GetIntBySql("select count(*) from bill_order o,sys_shop as s where o.shopId="+shopId+" and o.shopId=s.id and o.isDelete=0 and o.billType="+(int)BillOrderTypeEnum.DistributeOrder+" and o.state = "+(int)OrderStateEnum.BuyerReceiveGoods+
                        " and (o.appraiseState="+(int)OrderAppraiseStateEnum.NeitherHasAppraised+" or o.appraiseState="+(int)OrderAppraiseStateEnum.HadAppraisedButHiden+") "+
                        "and datediff(day,(case when o.receiptTime is null then o.payTime else o.receiptTime end),getdate()) <= (case when s.sysId="+(int)SysInfoEnum.Taobao+" then 15 else 30 end)");
                // Any other type string yields 0 without running a query.
                default:
                    return 0;
            }
        }
    }
}
