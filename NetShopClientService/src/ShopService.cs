using System;
using System.Linq;
using System.Text;
using DataUtil;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using System.Data;
using NetShopEngine;
using NetShop.Client.DTO;

namespace NetShop.Client.Service
{
    /// <summary>
    /// Service for store accounts, their default shipping values and customer delivery addresses.
    /// Writes that touch several rows share one transaction from DbHelperFactory.
    /// </summary>
    public class ShopService : ShopBase
    {
        /// <summary>
        /// 创建新网店后的下载任务
        /// </summary>
        public void CreateDownloadTaskAfterNewShop(int shopId,bool dlProduct,bool dlOrder)
        {
            // Zero or negative ids are rejected before any database work, so no transaction is
            // opened for them.
            if (shopId<=0)
            {
                throw new Exception("网店不能为空");
            }
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            // The shop row gives sysId, id and name for every task below, so it must exist before
            // the transaction starts.
            Entity enShop = new Entity("sys_shop", dbHelper).FindByKey(shopId);
            if (enShop==null)
            {
                 throw new Exception("网店不存在");
            }

            try
            {
                // All tasks and conditions for the new shop are inserted in this one transaction,
                // so a failure leaves no partial task list.
                dbHelper.BeginTransaction();

                // One entity is reused for every insert below. Each Insert writes whatever fields
                // are currently set, so a field not reassigned keeps the value from the previous
                // task.
                Entity enDlTask = new Entity("sys_downloadTask", dbHelper);
                #region 创建类目、商品、订单下载任务
                // sysId picks the platform task set: 1, 2 and 6 get categories and shipping
                // templates, 1 and 2 also get addresses, 1 also gets after-sale templates, and 8
                // gets publishable categories and warehouses.
                int sysId = enShop.GetInt("sysId");
                //淘宝、阿里、拍拍
                if (sysId == (int)SysInfoEnum.Taobao || sysId==(int)SysInfoEnum.Ralsavel || sysId==6)
                {
                    //1、创建类目下载任务,按淘宝类目ID与淘宝分类，优先级标记为1（最高）
                    enDlTask["shopId"] = enShop.GetInt("id");
                    enDlTask["shopName"] = enShop.GetString("name");
                    // Priority 1 is the highest, so category tasks are queued ahead of the others.
                    enDlTask["contentType"] = ContentTypeEnum.SellSortTB;
                    enDlTask["taskName"] = "(新建网店)下载所有自定义分类";
                    enDlTask["detailCreated"] = 0;
                    enDlTask["downloadState"] = 0;
                    enDlTask["priority"] = 1;
                    enDlTask["createTime"] = DateTime.Now;
                    enDlTask["stateChangeTime"] = DateTime.Now;
                    enDlTask["del"] = 0;
                    enDlTask["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
                    enDlTask["sysId"] = enShop.GetInt("sysId");
                    // The first insert sets the shared fields (shopId, name, state, priority, del,
                    // user, sysId), and the following inserts in this block rely on them.
                    enDlTask.Insert();

                    //运费模板
                    enDlTask["contentType"] = ContentTypeEnum.ShipTemplete;
                    enDlTask["taskName"] = "(新建网店)下载所有运费模板";
                    enDlTask["createTime"] = DateTime.Now;
                    enDlTask["stateChangeTime"] = DateTime.Now;
                    enDlTask.Insert();    

                    // This branch sits inside the 1/2/6 block, so sysId 6 never gets an address
                    // task.
                    if (sysId == (int)SysInfoEnum.Taobao || sysId==(int)SysInfoEnum.Ralsavel)
                    {
                        //地址库
                        enDlTask["contentType"] = ContentTypeEnum.Address;
                        enDlTask["taskName"] = "(新建网店)下载地址库中的所有地址";
                        enDlTask["createTime"] = DateTime.Now;
                        enDlTask["stateChangeTime"] = DateTime.Now;
                        enDlTask.Insert();    
                    }

                    //淘宝的额外功能--售后模板
                    if (sysId == (int)SysInfoEnum.Taobao)
                    {
                        enDlTask["contentType"] = ContentTypeEnum.ReturnedGoodTemslate;
                        enDlTask["taskName"] = "(新建网店)下载售后服务模板库中的所有模板";
                        enDlTask["createTime"] = DateTime.Now;
                        enDlTask["stateChangeTime"] = DateTime.Now;
                        enDlTask.Insert();    
                    }
                }

                //当当
                if (sysId == 8)
                {     
                    //可发布类目
                    enDlTask["shopId"] = enShop.GetInt("id");
                    enDlTask["shopName"] = enShop.GetString("name");
                    enDlTask["contentType"] = ContentTypeEnum.CanReleaseCat;
                    enDlTask["taskName"] = "(新建网店)下载可发布类目";
                    enDlTask["detailCreated"] = 0;
                    enDlTask["downloadState"] = 0;
                    enDlTask["priority"] = 1;
                    enDlTask["createTime"] = DateTime.Now;
                    enDlTask["stateChangeTime"] = DateTime.Now;
                    enDlTask["del"] = 0;
                    enDlTask["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
                    enDlTask["sysId"] = enShop.GetInt("sysId");
                    enDlTask.Insert();

                    //仓库
                    enDlTask["contentType"] = ContentTypeEnum.Warehouse;
                    enDlTask["taskName"] = "(新建网店)下载仓库";
                    enDlTask["createTime"] = DateTime.Now;
                    enDlTask["stateChangeTime"] = DateTime.Now;
                    enDlTask.Insert();  
                }
                
                #region 商品下载
                // The product task sets no priority or detailCreated, so it carries those values
                // from the last insert above. If no platform block ran, they are whatever the
                // entity holds by default.
                if (dlProduct)
                {
                    enDlTask["shopId"] = enShop.GetInt("id");
                    enDlTask["shopName"] = enShop.GetString("name");
                    enDlTask["contentType"] = ContentTypeEnum.Product;
                    enDlTask["taskName"] = "(新建网店)下载所有商品";
                    enDlTask["createTime"] = DateTime.Now;
                    enDlTask["stateChangeTime"] = DateTime.Now;
                    enDlTask["createTime"] = DateTime.Now;
                    enDlTask["downloadState"] = 0;
                    enDlTask["del"] = 0;
                    enDlTask["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
                    enDlTask["sysId"] = enShop.GetInt("sysId");
                    enDlTask.Insert();
                    
                }
                #endregion

                #region 订单下载
                if (dlOrder)
                {
                    enDlTask["shopId"] = enShop.GetInt("id");
                    enDlTask["shopName"] = enShop.GetString("name");
                    enDlTask["contentType"] = ContentTypeEnum.Order;
                    enDlTask["taskName"] = "(新建网店)下载最近订单(最近一周的订单)";
                    enDlTask["createTime"] = DateTime.Now;
                    enDlTask["stateChangeTime"] = DateTime.Now;
                    enDlTask["downloadState"] = 0;
                    enDlTask["del"] = 0;
                    enDlTask["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
                    enDlTask["sysId"] = enShop.GetInt("sysId");
                    // Insert returns the saved row, and its generated id becomes the foreign key
                    // of the filter conditions below.
                    int dlTaskId=enDlTask.Insert().GetInt("id");

                    // For sysId 6 the start bound is a full timestamp exactly seven days back.
                    // Other platforms get only the date part with a trailing space. Run at 15:30,
                    // sysId 6 starts at 15:30 seven days earlier, while the others start at that
                    // day's date.
                    if (sysId==(int)SysInfoEnum.Pinju)
	                {
                        //创建两个任务下载筛选条件
                        InsertDownloadTaskCondition(dlTaskId, "beginAccomplishedTime", DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss"), dbHelper);
		                
	                }else
	                {
                        InsertDownloadTaskCondition(dlTaskId, "beginAccomplishedTime", DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd "), dbHelper);                
	                }
                    // The end bound is today's date without a time part, for every platform.
                    InsertDownloadTaskCondition(dlTaskId,"endAccomplishedTime",DateTime.Now.ToString("yyyy-MM-dd"),dbHelper);            
                }
                #endregion
                #endregion
                // Commit only after every task and condition is inserted.
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                // Roll back the whole task set, then rethrow so the caller still sees the failure.
                dbHelper.Rollback();
                throw ex;
            }
        }

        /// <summary>
        /// Adds one code/value filter row to a download task. It runs on the caller's dbHelper, so
        /// it joins the caller's transaction.
        /// </summary>
        private void InsertDownloadTaskCondition(int downloadTaskId, string conditionCode, string conditionValue, IDbHelper dbHelper)
        {
            Entity enDlTaskCondition = new Entity("sys_downloadTaskCondition", dbHelper);
            enDlTaskCondition["downloadTaskId"] = downloadTaskId;
            enDlTaskCondition["conditionCode"] = conditionCode;
            enDlTaskCondition["conditionValue"] = conditionValue;
            enDlTaskCondition.Insert();
        }

        #region 保存网店信息\SaveShopInfo(ShopDTO shopDTO)
        /// <summary>
        /// 保存网店信息
        /// </summary>
        public string SaveShopInfo(ShopDTO shopDTO,out int shopId)
        {
            // shopId stays 0 unless the insert succeeds, so callers can test it as well as the
            // returned text.
            shopId = 0;
            // An empty return string means success. Otherwise it holds the error text, which is
            // also logged.
            string error = string.Empty;
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();
                Entity entity = new Entity("sys_shop", dbHelper);
                entity.SetValue("sysId", shopDTO.SysId);
                entity.SetValue("name", shopDTO.Name);
                entity.SetValue("username", shopDTO.UserName);
                // The password is stored only in encrypted form. An empty password leaves the
                // column unset.
                if (!string.IsNullOrEmpty(shopDTO.Password) )
                {
                    entity.SetValue("password", RijndaelCrypt.EncryptTo(shopDTO.Password));
                }
                entity.SetValue("remark", shopDTO.Remark);
                entity.SetValue("IsDelete", 0);
                entity.SetValue("renrafenUserName", LoginOnLine.CurLoginUser.UserName);
                entity.SetValue("isTmall", shopDTO.IsTmall);     
                // 保存系统对接信息
                entity.SetValue("useApi", shopDTO.UseApi);
                entity.SetValue("appkey", shopDTO.AppKey);
                entity.SetValue("appSecret", shopDTO.AppSecret);
                entity.SetValue("awsSecret", shopDTO.AwsSecret);
                entity.SetValue("authCode", shopDTO.AuthCode);
                //修改恢复默认网店
                if (shopDTO.IsDefault)
                {
                    // Any current default shop of this user is cleared first, inside the same
                    // transaction, so the user keeps at most one default shop.
                    Entity shopDefault = new Entity("sys_shop", dbHelper).GetFirstByWhere("isDefault=1 and renrafenUserName={0}" , new object[] { LoginOnLine.CurLoginUser.UserName.Trim()});
                    if (shopDefault!=null)
                    {
                        //对原有的进行取消
                       shopDefault.SetValue("isDefault", 0);
                       shopDefault.UpdateByKey();
                    }

                }
                 entity.SetValue("isDefault", shopDTO.IsDefault);
                entity.SetValue("autoLogin", shopDTO.AutoLogin);
                // sysId 5 stores ShopShowUrl. Every other platform stores ShopAddress in the same
                // column.
                if (shopDTO.SysId == (int)SysInfoEnum.Amazon)
                {
                    entity.SetValue("shopShowUrl", shopDTO.ShopShowUrl); 
                }
                else
                {
                    entity.SetValue("shopShowUrl", shopDTO.ShopAddress);    
                }
                
                // A date is stored only when its year is after 2000. This skips an unset DateTime
                // (year 1) and other placeholder values.
                if (!string.IsNullOrEmpty(shopDTO.expiresDate.ToString()))
                {
                    if (DataConvert.ToDateTime(shopDTO.expiresDate.ToString()).Year > 2000)
                    {
                        entity.SetValue("expiresDate", shopDTO.expiresDate);  
                    }
                }
                
                entity.SetValue("expiresIn", shopDTO.ExpiresIn);
                if (!string.IsNullOrEmpty(shopDTO.R2expiresDate.ToString()))
                {
                    if (DataConvert.ToDateTime(shopDTO.R2expiresDate.ToString()).Year > 2000)
                    {
                        entity.SetValue("crtDate", shopDTO.R2expiresDate);
                    }
                }
                
                // The generated id is needed for the sync rows below and is also returned through
                // the out parameter.
                shopId = entity.Insert().GetInt("id");
                if (shopDTO != null)
                {
                    // sysId 5 gets only the detail-sync row. Other platforms get a status-only row
                    // (remark 22) and a detail row (remark 1).
                    if (shopDTO.SysId == (int)SysInfoEnum.Amazon)
                    {
                        //京东同步商品详情
                        Entity shopSynch = new Entity("sys_ShopSynch", dbHelper);
                        shopSynch["shopId"] = shopId;
                        shopSynch["state"] = 1;
                        shopSynch["synchName"] = "同步商品详情";
                        shopSynch["remark"] = 1;
                        shopSynch.Insert();
                    }
                    else
                    {
                         //新建网店默认同步商品上下架
                        Entity shopSynch = new Entity("sys_ShopSynch", dbHelper);
                        shopSynch["shopId"] = shopId;
                        shopSynch["state"] = 1;
                        shopSynch["synchName"] = "仅同步商品状态";
                        shopSynch["remark"] = 22;
                        shopSynch.Insert();

                        //新建网店默认同步商品详情
                        shopSynch["synchName"] = "同步商品详情";
                        shopSynch["remark"] = 1;
                        shopSynch.Insert();
                    }
                }
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                // On any failure nothing is kept, including the reset of the previous default, and
                // shopId may already hold an id that was rolled back.
                dbHelper.Rollback();
                error = "新增网店时出现异常，" + ex.Message;
                ExceptionLog.WriteLog(error);
            }
            return error;
        }
        #endregion

        #region 修改网店信息\UpdateShopInfo
        /// <summary>
        /// 修改网店信息
        /// </summary>
        public string UpdateShopInfo(ShopDTO shopDTO)
        {
            // An empty return string means success. Any other value is the message to show.
            string error = string.Empty;
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();
                // If no row matches, the calls that follow throw and the catch turns that into an
                // error message.
                Entity entity = new Entity("sys_shop", dbHelper).GetFirstByWhere("id=" + shopDTO.ShopId);                
                entity.SetValue("name", shopDTO.Name);
                entity.SetValue("username", shopDTO.UserName);
                if (!string.IsNullOrEmpty(shopDTO.Password))
                {
                     entity.SetValue("password", RijndaelCrypt.EncryptTo(shopDTO.Password));
                }
                
                entity.SetValue("remark", shopDTO.Remark);
                entity.SetValue("shopShowUrl", shopDTO.ShopAddress);
                entity.SetValue("renrafenUserName", LoginOnLine.CurLoginUser.UserName);
                
                // 保存系统对接信息
                entity.SetValue("useApi", shopDTO.UseApi);
                entity.SetValue("appkey", shopDTO.AppKey);
                entity.SetValue("appSecret", shopDTO.AppSecret);
                entity.SetValue("awsSecret", shopDTO.AwsSecret);
                // An empty AuthCode keeps the stored code instead of clearing it.
                if (!string.IsNullOrEmpty(shopDTO.AuthCode))
                {
                    entity.SetValue("authCode", shopDTO.AuthCode);   
                }

                // The branch below is chosen by the sysId stored in the database, not the one in
                // the DTO.
                int sysId = ShopGetter.GetShopById(shopDTO.ShopId).GetInt("sysId");
                if (sysId == (int)SysInfoEnum.Taobao)
                {
                    // isTmall is read before the DTO value is applied, so the checks below compare
                    // the old flag with the requested one.
                    bool isTmall = entity.GetBoolean("isTmall");
                    entity.SetValue("useApi", shopDTO.UseApi);
                    entity.SetValue("appkey", shopDTO.AppKey);
                    entity.SetValue("appSecret", shopDTO.AppSecret);
                    //修改为商城时，先判断是否已有一个商城网店。
                    int tmallCount = new Entity("sys_shop").GetCountByWhere((string.Format("isDelete=0 and renrafenUserName='{0}' and isTmall=1 and sysId={1}", LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''"), sysId)));
                    int tbCount = new Entity("sys_shop").GetCountByWhere((string.Format("isDelete=0 and renrafenUserName='{0}' and isTmall=0 and sysId={1} and id<>{2}", LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''"), sysId, shopDTO.ShopId)));
                    // Changing a shop to a mall shop is refused when the user already has a mall
                    // shop on this platform.
                    if (tmallCount > 0 && !isTmall && shopDTO.IsTmall)
                    {
                        // Roll back before the early return, since the transaction is still open.
                        dbHelper.Rollback();
                        error = "淘宝商城店只允许建一个";
                        return error;
                    }
                    // The same change is also refused when other ordinary shops exist on this platform.
                    if (!isTmall && shopDTO.IsTmall && tbCount > 0)
                    {
                        dbHelper.Rollback();
                        error = "您已经有了多个淘宝普通网店，不能再修改为淘宝商城网店";
                        return error;
                    }
                    entity.SetValue("isTmall", shopDTO.IsTmall);
                    // Same rule as on insert: only dates with a year after 2000 are written.
                    if (!string.IsNullOrEmpty(shopDTO.expiresDate.ToString()))
                    {
                        if (DataConvert.ToDateTime(shopDTO.expiresDate.ToString()).Year > 2000)
                        {
                            entity.SetValue("expiresDate", shopDTO.expiresDate);
                        }
                    }
                    if (!string.IsNullOrEmpty(shopDTO.R2expiresDate.ToString()))
                    {
                        if (DataConvert.ToDateTime(shopDTO.R2expiresDate.ToString()).Year > 2000)
                        {
                            entity.SetValue("crtDate", shopDTO.R2expiresDate);
                        }
                    }
                    entity.SetValue("expiresIn", shopDTO.ExpiresIn);
                }
                //修改恢复默认网店
                if (shopDTO.IsDefault)
                {
                    // Clearing the old default and saving this shop share the transaction, so a
                    // failure restores the previous default.
                    Entity shopDefault = new Entity("sys_shop", dbHelper).GetFirstByWhere("isDefault=1 and renrafenUserName={0}", new object[] { LoginOnLine.CurLoginUser.UserName.Trim() });
                    if (shopDefault!=null)
                    {
                        //对原有的进行取消
                        shopDefault.SetValue("isDefault", 0);
                        shopDefault.UpdateByKey();
                    }

                }
                entity.SetValue("isDefault", shopDTO.IsDefault);
                entity.SetValue("autoLogin", shopDTO.AutoLogin);
                entity.UpdateByKey();

                //保存销售分类
                SellSortService sellSortService = new SellSortService();
                // A null list leaves the saved sell categories untouched. An empty list is still
                // passed on to SaveSellSort.
                if (shopDTO.LstDrSelectedSorts != null)
                {
                    // Sell categories are saved on the same dbHelper, so they commit or roll back
                    // with the shop row.
                    sellSortService.SaveSellSort(dbHelper, shopDTO.ShopId, shopDTO.LstDrSelectedSorts);
                }
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                dbHelper.Rollback();
                error = "修改网店时出现异常，" + ex.Message;
                ExceptionLog.WriteLog(error);
            }
            return error;
        }
        #endregion

        #region 获取网店信息\GetShopInfo(int shopId)
        /// <summary>
        /// 获取网店信息
        /// </summary>
        public ShopDTO GetShopInfo(int shopId)
        {
            // Never returns null. A missing row or an error yields an empty DTO, and the error is
            // only logged.
            ShopDTO shopDTO = new ShopDTO();
            try
            {
                Entity entity = new Entity("sys_shop").GetFirstByWhere("id=" + shopId);
                if (entity != null)
                {
                    shopDTO = GetShopInfo(entity);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog("读取网店信息时出现异常，" + ex);
            }
            return shopDTO;
        }

        /// <summary>
        /// 返回对应的网店
        /// </summary>
        private ShopDTO GetShopInfo(Entity entShop)
        {
            // Returns null when the row is null. The public overloads treat that case differently.
            ShopDTO shopDTO = null;
            if (entShop != null)
            {
                shopDTO = new ShopDTO();
                shopDTO.ShopId = entShop.GetInt("id");
                shopDTO.SysId = entShop.GetInt("sysId");
                shopDTO.Name = entShop.GetString("name");
                shopDTO.UserName = entShop.GetString("username");
                // Decrypt only when something is stored. Otherwise Password keeps its default
                // value.
                if (!string.IsNullOrEmpty(entShop.GetString("password")))
                {
                     shopDTO.Password = RijndaelCrypt.DecryptTo(entShop.GetString("password"));
                }
               
                shopDTO.Remark = entShop.GetString("remark");
                shopDTO.IsTmall = entShop.GetBoolean("isTmall");
                shopDTO.IsDefault = entShop.GetBoolean("isDefault");
                shopDTO.AutoLogin = entShop.GetBoolean("autoLogin");
                // ShopAddress and ShopShowUrl are both filled from the same column.
                shopDTO.ShopAddress = entShop.GetString("shopShowUrl");
                shopDTO.UseApi = entShop.GetInt("useApi");
                shopDTO.AppKey = entShop.GetString("appKey");
                shopDTO.AppSecret = entShop.GetString("appSecret");
                shopDTO.AwsSecret = entShop.GetString("awsSecret");
                shopDTO.ShopShowUrl = entShop.GetString("shopShowUrl");
                shopDTO.AuthCode = entShop.GetString("authcode");
            }
            return shopDTO;
        }
        #endregion

        #region 获取网店信息\GetShopInfo(int sysId, string shopCode)
        /// <summary>
        /// 返回对应的网店
        /// </summary>
        /// <param name="sysId">平台sysid</param>
        /// <param name="shopCode">网店账号</param>
        public ShopDTO GetShopInfo(int sysId, string shopCode)
        {
            // Matches only shops that are not deleted and belong to the logged-in user. If none
            // match, the result is null.
            Entity entShop = new Entity("sys_Shop").GetFirstByWhere("isDelete=0 and renrafenUserName = {0} and sysId = {1} and username={2}", new object[] { LoginOnLine.CurLoginUser.UserName, sysId, shopCode });
            return GetShopInfo(entShop);
        }
        #endregion

        #region 获取网店默认值\GetShopDefaultValue(int shopId)
        /// <summary>
        /// 获取网店默认值
        /// </summary>
        public ShopDefaultValueDTO GetShopDefaultValue(int shopId)
        {
            // Returns null when the shop has no default-value row or when reading fails.
            ShopDefaultValueDTO shopDefaultValueDTO = null;
            try
            {
                Entity entity = new Entity("sys_shopDefaultValue").GetFirstByWhere("shopId=" + shopId);
                if (entity != null)
                {
                    shopDefaultValueDTO = new ShopDefaultValueDTO();
                    shopDefaultValueDTO.sysId = entity.GetInt("sysId");
                    shopDefaultValueDTO.shopId = entity.GetInt("shopId");
                    shopDefaultValueDTO.shopName = entity.GetString("shopName");
                    shopDefaultValueDTO.province = entity.GetString("province");
                    shopDefaultValueDTO.provinceName = entity.GetString("provinceName");
                    shopDefaultValueDTO.city = entity.GetString("city");
                    shopDefaultValueDTO.cityName = entity.GetString("cityName");
                    shopDefaultValueDTO.shipSlow = entity.GetDouble("shipSlow");
                    shopDefaultValueDTO.shipFast = entity.GetDouble("shipFast");
                    shopDefaultValueDTO.shipEMS = entity.GetDouble("shipEMS");
                    shopDefaultValueDTO.useShipTpl = entity.GetString("useShipTpl");
                    shopDefaultValueDTO.shipTplId = entity.GetInt("shipTplId");                    
                    shopDefaultValueDTO.shipWay = entity.GetInt("shipWay");
                    shopDefaultValueDTO.shipWayName = entity.GetString("shipWayName");                    
                    shopDefaultValueDTO.modifyDate = entity.GetDate("modifyDate");
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog("读取网店默认值时出现异常，" + ex.Message);
            }
            return shopDefaultValueDTO;
        }
        #endregion

        #region 保存网店默认值\SaveShopDefaultValue(ShopDefaultValueDTO shopDefaultValueDTO)
        /// <summary>
        /// 保存网店默认值
        /// </summary>
        public bool SaveShopDefaultValue(ShopDefaultValueDTO shopDefaultValueDTO)
        {
            // Returns true only when the insert or update ran without an exception.
            bool falg = false;
            try
            {
                // Insert or update: one default-value row per shopId.
                Entity entShopDefaultValue = new Entity("sys_shopDefaultValue").GetFirstByWhere("shopId=" + shopDefaultValueDTO.shopId);
                if (entShopDefaultValue == null)
                {
                    // sysId and shop name are copied from sys_shop only when the row is created,
                    // and are not refreshed on update.
                    Entity shopEntity = ShopGetter.GetShopById(shopDefaultValueDTO.shopId);
                    entShopDefaultValue = new Entity("sys_shopDefaultValue");
                    entShopDefaultValue["sysId"] = shopEntity.GetInt("sysId");
                    entShopDefaultValue["shopId"] = shopDefaultValueDTO.shopId;
                    entShopDefaultValue["shopName"] = shopEntity.GetString("name");
                    entShopDefaultValue["province"] = shopDefaultValueDTO.province;
                    entShopDefaultValue["provinceName"] = shopDefaultValueDTO.provinceName;
                    entShopDefaultValue["city"] = shopDefaultValueDTO.city;
                    entShopDefaultValue["cityName"] = shopDefaultValueDTO.cityName;

                    int shipWayValue = shopDefaultValueDTO.shipWay;
                    string shipWayName = string.Empty;
                    // shipWay 1 is buyer-pays and keeps the three fees, 2 is seller-pays, and 3 is
                    // template. Any other value leaves all shipping fields unset on insert.
                    if (shipWayValue == 1 || shipWayValue == 2)
                    {
                        if (shipWayValue == 1)
                        {
                            shipWayName = "买家承担";
                            entShopDefaultValue["shipSlow"] = shopDefaultValueDTO.shipSlow;
                            entShopDefaultValue["shipFast"] = shopDefaultValueDTO.shipFast;
                            entShopDefaultValue["shipEMS"] = shopDefaultValueDTO.shipEMS;
                            entShopDefaultValue["shipWayName"] = shipWayName;
                        }
                        else if (shipWayValue == 2)
                        {
                            shipWayName = "卖家承担";
                            entShopDefaultValue["shipWayName"] = shipWayName;
                        }
                        //运费承担方式
                        string sql = "select value from sys_sysEnumItem where enumTypeCode='yflx' and sysId=" + shopEntity.GetInt("sysId") + " and enumItemName like '%" + DbUtil.OerateSpecialChar(shipWayName) + "%'";
                        string shipWay = DbUtil.GetStringBySql(sql);
                        entShopDefaultValue["shipWay"] = shipWay;
                    }
                    else if (shipWayValue == 3)
                    {
                        shipWayName = "运费模板";
                        entShopDefaultValue["shipTplId"] = shopDefaultValueDTO.shipTplId;
                        //运费模板
                        string sql = "select value from sys_sysEnumItem where enumTypeCode='syyfmb' and sysId=" + shopEntity.GetInt("sysId") + " and enumItemName like '%" + DbUtil.OerateSpecialChar(shipWayName) + "%'";
                        string useShipTpl = DbUtil.GetStringBySql(sql);
                        // Template mode also stores the buyer-pays enum value as shipWay.
                        sql = "select value from sys_sysEnumItem where enumTypeCode='yflx' and sysId=" + shopEntity.GetInt("sysId") + " and enumItemName like '%买家承担%'";
                        string shipWay = DbUtil.GetStringBySql(sql);
                        entShopDefaultValue["shipWay"] = shipWay;
                        entShopDefaultValue["shipWayName"] = shipWayName;
                        entShopDefaultValue["useShipTpl"] = useShipTpl;
                    }
                    entShopDefaultValue["modifyDate"] = DateTime.Now;
                    entShopDefaultValue.Insert();
                    falg = true;
                }
                else
                {
                    entShopDefaultValue["province"] = shopDefaultValueDTO.province;
                    entShopDefaultValue["provinceName"] = shopDefaultValueDTO.provinceName;
                    entShopDefaultValue["city"] = shopDefaultValueDTO.city;
                    entShopDefaultValue["cityName"] = shopDefaultValueDTO.cityName;
                    int shipWayValue = shopDefaultValueDTO.shipWay;
                    string shipWayName = string.Empty;
                    if (shipWayValue == 1 || shipWayValue == 2)
                    {
                        if (shipWayValue == 1)
                        {
                            shipWayName = "买家承担";
                            entShopDefaultValue["shipSlow"] = shopDefaultValueDTO.shipSlow;
                            entShopDefaultValue["shipFast"] = shopDefaultValueDTO.shipFast;
                            entShopDefaultValue["shipEMS"] = shopDefaultValueDTO.shipEMS;
                            // On update, the fields of the modes not chosen are cleared to DBNull,
                            // so stale fees or template ids from an earlier mode do not remain.
                            entShopDefaultValue["shipTplId"] = DBNull.Value;
                        }
                        else if (shipWayValue == 2)
                        {
                            shipWayName = "卖家承担";
                            entShopDefaultValue["shipSlow"] = DBNull.Value;
                            entShopDefaultValue["shipFast"] = DBNull.Value;
                            entShopDefaultValue["shipEMS"] = DBNull.Value;
                            entShopDefaultValue["shipTplId"] = DBNull.Value;
                        }
                        entShopDefaultValue["useShipTpl"] = DBNull.Value;
                        //运费承担方式
                        string sql = "select value from sys_sysEnumItem where enumTypeCode='yflx' and sysId=" + entShopDefaultValue.GetInt("sysId") + " and enumItemName like '%" + DbUtil.OerateSpecialChar(shipWayName) + "%'";
                        string shipWay = DbUtil.GetStringBySql(sql);
                        entShopDefaultValue["shipWay"] = shipWay;
                    }
                    else if (shipWayValue == 3)
                    {
                        shipWayName = "运费模板";
                        entShopDefaultValue["shipTplId"] = shopDefaultValueDTO.shipTplId;
                        entShopDefaultValue["shipSlow"] = DBNull.Value;
                        entShopDefaultValue["shipFast"] = DBNull.Value;
                        entShopDefaultValue["shipEMS"] = DBNull.Value;
                        //运费模板
                        string sql = "select value from sys_sysEnumItem where enumTypeCode='syyfmb' and sysId=" + entShopDefaultValue.GetInt("sysId") + " and enumItemName like '%" + DbUtil.OerateSpecialChar(shipWayName) + "%'";
                        string useShipTpl = DbUtil.GetStringBySql(sql);
                        sql = "select value from sys_sysEnumItem where enumTypeCode='yflx' and sysId=" + entShopDefaultValue.GetInt("sysId") + " and enumItemName like '%买家承担%'";
                        string shipWay = DbUtil.GetStringBySql(sql);
                        entShopDefaultValue["shipWay"] = shipWay;
                        entShopDefaultValue["useShipTpl"] = useShipTpl;
                    }
                    // A shipWay outside 1 to 3 leaves the other fields as they were but sets
                    // shipWayName to the empty string.
                    entShopDefaultValue["shipWayName"] = shipWayName;
                    entShopDefaultValue["modifyDate"] = DateTime.Now;
                    entShopDefaultValue.UpdateByKey();
                    falg = true;
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog("保存网店默认值时出现异常，" + ex.Message);
                falg = false;
            }
            return falg;
        }
        #endregion

        #region 获取顾客地址\DataTable GetDeliveryAddress(int shopid, int sysId, out DataTable disDt)
        /// <summary>
        /// 获取顾客地址
        /// </summary>
        /// <param name="shopid">店铺id</param>
        /// <param name="sysId">平台sysId</param>
        public DataTable GetDeliveryAddress(int shopid, int sysId, out DataTable disDt)
        {
            // disDt receives the platform's district list, and the return value is the shop's
            // delivery addresses.
            string sql = string.Format("select * from bill_deliveryAddress where shopId= {0}", shopid);
            string disSql = string.Format("select districtCode ,district,parent from sys_sysDistrict where sysId = {0} ", sysId);
            disDt = DbUtil.FindDtBySql(disSql);

            return DbUtil.FindDtBySql(sql);
            
        }
        #endregion
        /// <summary>
        /// 根据keys获取实体
        /// </summary>
        private Entity GetSysSysSort(long keys)
        {
            // The platform id is fixed at 8 here, whatever shop is in use.
            return new Entity("sys_sysSort").GetFirstByWhere("keys={0} and sysId = {1}", new object[] { keys.ToString(), 8 });
        }
        
        #region 更新顾客地址\UpdateDeliveryAddress(string deliveryAddressIds, bool isDefault)
        /// <summary>
        /// 更新顾客地址
        /// </summary>
        /// <param name="deliveryAddressIds">顾客地址</param>
        /// <param name="isDefault">是否默认</param>
        public void UpdateDeliveryAddress(string deliveryAddressIds, bool isDefault)
        {
            Entity entity = new Entity("bill_deliveryAddress");
            entity["isdefault"] = isDefault;
            // The key string is passed to UpdateByKey as is, and that call decides how it is read.
            entity.UpdateByKey(deliveryAddressIds);
        }
        #endregion 
        #region 删除顾客地址\DeleteDeliverAddress(string deliveryAddressIds)
        /// <summary>
        /// 删除顾客地址
        /// </summary>
        /// <param name="deliveryAddressIds">顾客地址</param>
        public void DeleteDeliverAddress(string deliveryAddressIds)
        {
            Entity entity = new Entity("bill_deliveryAddress");
            entity.DeleteByKey(deliveryAddressIds);
        }
        #endregion

        #region 删除网店\DelShop(int shopId)
        /// <summary>
        /// 删除网店
        /// </summary>
        /// <param name="shopId">网店Id</param>
        public void DelShop(int shopId)
        {
           // This is a hard delete of the row, not the isDelete flag that the reads filter on.
           DbUtil.GetObjectBySql("delete from sys_shop where id={0}", new object[]{shopId} );
        }
        #endregion

        #region 检测网店是否存在\CheckShopNameIsExist(string shopName)
        /// <summary>
        /// 检测网店是否存在
        /// </summary>
        /// <param name="shopName">网店名称</param>
        public int CheckShopNameIsExist(string shopName)
        {
           // Returns the number of shops with this exact name across all users and platforms, so 0
           // means the name is free. Single quotes are doubled before the name goes into the SQL.
           DataTable dt= DbUtil.FindDtBySql("select id from sys_shop where name= '"+(shopName ?? string.Empty).Replace("'", "''")+"'");
            return dt.Rows.Count;
        }
        #endregion

        /// <summary>
        /// 保存本地网店
        /// </summary>
        public bool SaveLocalShop(ShopDTO shopDto)
        {
            // Any exception is swallowed and reported only as false.
            bool reulst = false;
            Entity entShop = new Entity("sys_shop");
            try
            {
                entShop["name"] = shopDto.Name;
                entShop["sysId"] = shopDto.SysId;
                entShop["remark"] = shopDto.Remark;
                entShop["isTmall"] = shopDto.IsTmall;
                entShop["isDefault"] = shopDto.IsDefault;
                entShop["isDelete"] = false;
                entShop["crtDate"] = DateTime.Now;
                // Platform 1 rows get no owner name, in line with UpdateShopInfo.
                if (shopDto.SysId != (int)SysInfoEnum.Taobao)
                {
                    entShop["renrafenUserName"] = shopDto.UserName;
                }
                // The new id is written back into the DTO that was passed in.
                shopDto.ShopId = entShop.Insert().GetInt("Id");
                reulst = true;
            }
            catch (Exception)
            {
                reulst = false;
            }
            return reulst;
        }
    }
}
