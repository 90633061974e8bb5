/*
 * Uploads one local product from sp_item to a shop through an uploader engine, after validating it
 * for add and update operations. Begin loads the item, clears stale online links before an add,
 * runs the platform's product check on the item, its content and its local pictures, and only then
 * calls the Upload overload that fits the operation code. Any failure found before the upload is
 * routed through EngineCanUse_ExcFinish, the same handler the engine raises, so listeners and
 * ControllerService see the same kind of failed finish. The handler clears InExc, unsubscribes,
 * and raises UploadTaskFinish for failure and success but not for a user cancel.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataUtil;
using NetShop.OperateUtil;
using System.Data;

namespace NetShop.Synch
{
    public class UploadTaskofProductOpe : IUploadTask
    {
        #region IUploadTask 成员
        public string SysName
        {
            get;
            set;
        }
        public string ContentTypeName
        {
            get;
            set;
        }
        public string ShopName
        {
            get;
            set;
        }
        public string DataName
        {
            get;
            set;
        }
        public DownloadAndUploadTaskControllerService ControllerService
        {
            get;
            set;
        }
        public Entity UploadTaskEntity
        {
            get;
            set;
        }
        public NetShopEngine.ContentTypeEnum ContentType
        {
            get;
            set;
        }
        public Entity Shop
        {
            get;
            set;
        }
        public int ShopId
        {
            get
            {
                if (Shop != null)
                {
                    return Shop.GetInt("id");
                }
                return 0;
            }
        }
        public int TaskId
        {
            get;
            set;
        }
        public string DetailUrl
        {
            get;
            set;
        }
        public string DataOperateCode
        {
            get;
            set;
        }
        public int Priority
        {
            get;
            set;
        }
        public NetShopEngine.UploaderEngine EngineCanUse
        {
            get;
            set;
        }
        public bool InExc
        {
            get;
            set;
        }
        public int UploadEntityId
        {
            get;
            set;
        }
        public int OperateId
        {
            get;
            set;
        }
        public NetShopEngine.DataOpeType DataOpeType
        {
            get;
            set;
        }

        public void Stop()
        {
            if (EngineCanUse != null)
            {
                EngineCanUse.Stop();
            }
            InExc = false;
        }

        /// <summary>
        /// Does nothing while InExc is true, which also keeps the finish handler from being
        /// subscribed twice.
        /// </summary>
        public void Begin()
        {
            if (InExc)
            {
                return;
            }
            try
            {
                InExc = true;
                // Subscribed before any early exit, because the direct handler calls below rely on
                // removing this subscription.
                EngineCanUse.ExcFinish += new NetShopEngine.ExcFinishEventHandler(EngineCanUse_ExcFinish);
                Entity itemInfo = new Entity("sp_item").FindByKey(UploadEntityId);
                // A missing local item becomes a failed finish; the handler clears InExc and
                // unsubscribes, so returning here leaves the task ready to restart.
                if (itemInfo == null)
                {
                    EngineCanUse_ExcFinish(EngineCanUse, new NetShopEngine.ExcFinishEventArgs(false, "该商品已在本地删除", new Exception("该商品已在本地删除")));
                    return;
                }
                // When an add targets an item that already has an onlineKey, onlineKey, detailUrl
                // and showUrl are cleared and saved first, so the item is uploaded without links
                // to an earlier online copy.
                if (DataOpeType.Code == "product_add" && !string.IsNullOrEmpty(itemInfo.GetString("onlineKey")))
                {
                    itemInfo["onlineKey"] = null;
                    itemInfo["detailUrl"] = null;
                    itemInfo["showUrl"] = null;
                    itemInfo.UpdateByKey();
                }
                #region 商品检查

                // Stays null for operation codes other than product_update and product_add, which
                // skip the check.
                string checkRs = null;
                if (DataOpeType.Code == "product_update" || DataOpeType.Code == "product_add")
                {
                    try
                    {
                        Entity sysshop = new Entity("sys_shop").FindByKey(itemInfo["shopId"]);
                        if (sysshop != null)
                        {
                            // The checker is chosen by the sysId of the item's shop row in
                            // sys_shop.
                            NetShop.Common.ICheckProduct checkProduct = NetShop.Common.CheckProductFactory.GetCheckProduct(sysshop.GetInt("sysId"));
                            string content = null;
                            Entity contentEntity = new Entity("sp_itemContent").GetFirstByWhere("itemId=" + UploadEntityId);
                            if (contentEntity != null)
                            {
                                content = contentEntity.GetString("content");
                            }

                            Dictionary<int, string> dicDownlodPic = new Dictionary<int, string>();

                            dicDownlodPic = GetDicPicIndexAndFullPath(itemInfo.GetInt("id"));

                            // The pictures and content go to the checker with "," as separator; a
                            // non-empty result means the item failed validation.
                            checkRs = checkProduct.CheckAll(itemInfo, dicDownlodPic, content, ",");
                        }
                        else
                        {
                            // A missing sys_shop row is itself treated as a check failure.
                            checkRs = "此商品对应的网店也删除";
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception inside the check becomes the failure text, the message
                        // followed by the stack trace, instead of leaving Begin.
                        checkRs = ex.Message + "," + ex.StackTrace;
                    }
                }
                // Null or empty means the check passed or was skipped; otherwise the text serves
                // as both the result and the exception message of the failed finish.
                if (!string.IsNullOrEmpty(checkRs))
                {
                    EngineCanUse_ExcFinish(EngineCanUse, new NetShopEngine.ExcFinishEventArgs(false, checkRs, new Exception(checkRs)));
                    return;
                }

                #endregion
                ControllerService.SaveSynchInfo(this, SynchStateEnum.StartUpload);
                // product_update is the only code that also sends DetailUrl; product_add and every
                // other code use the overload without it.
                switch (DataOpeType.Code)
                {
                    case "product_update":
                        EngineCanUse.Upload(Shop, ContentType, this.DataOpeType, itemInfo, DetailUrl, OperateId);
                        break;
                    default:
                        EngineCanUse.Upload(Shop, ContentType, this.DataOpeType, itemInfo, this.OperateId);
                        break;
                }
                // Saved only if Upload returned without throwing.
                ControllerService.SaveSynchInfo(this, SynchStateEnum.DoingUpload);
            }
            catch (Exception ex)
            {
                // The handler added above is removed, InExc is reset, the error logged and, unless
                // the handler already ran, a failed finish is raised.
                bool pending = InExc;
                // If the handler threw after one of the direct calls above, it had already cleared
                // InExc, so pending is false and no second finish is raised.
                InExc = false;
                NetShopEngine.ExceptionLog.WriteLog(ex, "开始上传商品时出现异常");
                if (EngineCanUse != null)
                {
                    EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
                }
                if (pending && UploadTaskFinish != null)
                {
                    UploadTaskFinish(this, new UploadTaskFinishEventArgs(TaskId, false, ex));
                }
            }
        }

        /// <summary>
        /// 获取本地图片的存储路径
        /// </summary>
        private Dictionary<int, string> GetDicPicIndexAndFullPath(int itemId)
        {
            // Maps each picIndex to the application directory joined with that row's LocalPath,
            // and an item with no rows gives an empty map. When rows share a picIndex, the first
            // one returned wins: rows (1, a.jpg) and (1, b.jpg) give only 1 mapped to dir\a.jpg.
            Dictionary<int, string> dic = new Dictionary<int, string>();
            string sql = "select picIndex,LocalPath from sp_pictures where itemId ={0}";
            DataTable dt = DbUtil.FindDtBySql(sql, itemId);
            foreach (DataRow dr in dt.Rows)
            {
                int tempIndex = Renrafen.CommonUtil.DataConvert.ToInt(dr["picIndex"]);
                if (!dic.ContainsKey(tempIndex))
                {
                    dic.Add(tempIndex, Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "\\" + Renrafen.CommonUtil.DataConvert.ToString(dr["LocalPath"]));
                }
            }
            return dic;
        }

        /// <summary>
        /// Invoked by the engine and by Begin's early failures; each branch resets InExc and
        /// removes the subscription before reporting.
        /// </summary>
        private void EngineCanUse_ExcFinish(NetShopEngine.BaseEngine engine, NetShopEngine.ExcFinishEventArgs e)
        {
            try
            {
                if (!e.IsSuc)
                {
                    InExc = false;
                    EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;

                    if (UploadTaskFinish != null)
                    {
                        UploadTaskFinish(this, new UploadTaskFinishEventArgs(TaskId, false, e.Ex));
                    }
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.ErrorUpload);
                    return;
                }
                // The cancel text leaves the state at StartUploadByUser and raises no
                // UploadTaskFinish.
                if (e.IsSuc && e.ExcRs == "用户已取消操作")
                {
                    InExc = false;
                    EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.StartUploadByUser);
                    return;
                }
                InExc = false;
                EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
                if (UploadTaskFinish != null)
                {
                    UploadTaskFinish(this, new UploadTaskFinishEventArgs(TaskId, true, null));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.FinishTaobaoProductUpload);
            }
            catch (Exception ex)
            {
                // Errors in the branches above are reported as a failed finish with ErrorUpload
                // and then rethrown, which reaches Begin's catch when Begin called the handler
                // directly.
                InExc = false;
                EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
                if (UploadTaskFinish != null)
                {
                    UploadTaskFinish(this, new UploadTaskFinishEventArgs(TaskId, false, e.Ex));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.ErrorUpload);
                throw ex;
            }
        }

        public event UploadTaskFinishEventHandler UploadTaskFinish;
        #endregion
    }
}
