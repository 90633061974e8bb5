/*
 * Downloads one product detail page for a shop through a gather engine and reports the outcome to
 * the task controller and to DownloadDataFinish subscribers. Begin attaches EngineCanUse_ExcFinish
 * to the engine, records the start state and starts the gather. The result arrives in that
 * handler, which stores the product name, may start one more gather for a re-download, and then
 * ends through SuccessInitial or a failure path. Every ending path clears InExc and detaches the
 * handler. InExc guards against overlapping runs, and isState tells the handler whether the second
 * gather has already been issued.
 */
using System;
using System.Text;
using NetShopEngine;
//using TopSdk.ApiEntity;
using DataUtil;
using System.Data;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    public class DownloadTaskDetailOfTaobaoProduct : IDownloadTaskDetail
    {
        private DownloadProductService service;
        /// <summary>
        /// Set true once the follow-up gather for a re-download has started, so the finish that
        /// follows it ends the task instead of gathering again; Begin resets it.
        /// </summary>
        public bool isState = false;
        public string SysName { get; set; }

        public string ContentTypeName { get; set; }

        public string ShopName { get; set; }

        public string DataName { get; set; }

        /// <summary>
        /// 服务名称
        /// </summary>
        public DownloadAndUploadTaskControllerService ControllerService { get; set; }

        /// <summary>
        /// 下载详情实体
        /// </summary>
        public DataUtil.Entity DownloadTaskDetailEntity { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// shop表对应的实体
        /// </summary>
        public DataUtil.Entity Shop { get; set; }
        /// <summary>
        /// 店铺的id
        /// </summary>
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
        public NetShopEngine.SysInfoEnum SysInfo { get; set; }
        public NetShopEngine.ContentTypeEnum ContentType { get; set; }
        public int TaskId { get; set; }
        public int TaskDetailId { get; set; }
        public string DetailUrl { get; set; }
        public NetShopEngine.GatherEngine EngineCanUse { get; set; }
        public bool InExc { get; set; }

        /// <summary>
        /// 开始工作
        /// </summary>
        public void Begin()
        {
            // A detail that is still running is not restarted; in this class InExc is cleared only
            // by the finish paths, the catch below and Stop.
            if (InExc)
            {
                return;
            }

            try
            {
                InExc = true;
                // Attached before Gather so that the engine's finish can reach the handler.
                EngineCanUse.ExcFinish += new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                DataOpeType dataOpeType = DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Download, DownloadEntityEnum.Detail);
                                
                ControllerService.SaveSynchInfo(this, SynchStateEnum.OK_StartDownload);
                isState = false;
                // Only the last Gather argument differs: false for an archive.taobao.com URL, true
                // otherwise.
                if (DetailUrl.Contains("archive.taobao.com"))//淘宝仓库
                {
                    EngineCanUse.Gather(Shop, ContentType, dataOpeType, DetailUrl,false);//开始下载
                }
                else
                {
                    EngineCanUse.Gather(Shop, ContentType, dataOpeType, DetailUrl, true);//开始下载
                }
                // This state is saved as soon as Gather returns, separately from OK_EndDownload,
                // which SuccessInitial saves when the finish handler succeeds.
                ControllerService.SaveSynchInfo(this, SynchStateEnum.OK_DownloadComplete);
            }
            catch (Exception ex)
            {
                // The handler attached above is removed here, so a later Begin on the same
                // engine does not add another copy.
                InExc = false;
                if (EngineCanUse != null)
                {
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                }
                ExceptionLog.WriteLog(ex, "开始下载淘宝商品详情时出现异常");
            }
        }
        /// <summary>
        /// 下载完成时开始执行
        /// </summary>
        /// <param name="engine">下载器实体</param>
        /// <param name="e">完成事件参数</param>
        private void EngineCanUse_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
            // A failed gather raises DownloadDataFinish with success false and the engine's
            // exception, then saves NO_DownloadComplete.
            if (!e.IsSuc)  //取得商品详细页面失败
            {
                InExc = false;
                // Removing a newly created delegate works because delegates to the same method on
                // the same object compare equal.
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);

                if (m_event != null)
                {
                    m_event(this, new DownloadDataFinishEventArgs(TaskId, TaskDetailId, false, e.Ex));//发送下载失败事件
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.NO_DownloadComplete);
                return;
            }
            else if (e.IsSuc && e.ExcRs == "用户已取消操作")
            {
                // A success result carrying the cancel text is treated as a user cancel:
                // UserCancel is saved and no finish event is raised.
                InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                ControllerService.SaveSynchInfo(this, SynchStateEnum.UserCancel);
                return;
            }

            try
            {
                GatherEngine engineCanUse = engine as GatherEngine;                
                DataSet downloadDataSet = engineCanUse.GatherData;

                service = new DownloadProductService();
                service.UpdateProductStatusShowUrlByTaskDetailId(TaskDetailId);
                //返回的下载数据中如果有“商品名称“，则保存”商品名称“
                foreach (DataTable dt in downloadDataSet.Tables)
                {
                    if (dt.Rows.Count > 0)
                    {
                        // The product name is looked up as column sp_spmc in the first row of each
                        // table; the first nonempty value ends the loop and is saved only when it
                        // differs from the entity's stored dataName.
                        int dataNameIndex = dt.Columns.IndexOf("sp_spmc");

                        if (dataNameIndex >= 0)
                        {
                            string dataName = dt.Rows[0][dataNameIndex].ToString();

                            if (!string.IsNullOrEmpty(dataName))
                            {
                                if (DownloadTaskDetailEntity.GetString("dataName") != dataName)
                                {
                                    service.SaveDataName(TaskDetailId, dataName);//保存商品名称       
                                }

                                break;
                            }
                        }
                    }
                }

                if (isState == false)
                {
                    // A remark holding '重新下载' marks a re-download, and its second '|'-separated
                    // part is the sp_item key; e.g. a remark '重新下载|123' looks up item 123.
                    if (this.DownloadTaskDetailEntity.GetString("remark").Contains("重新下载"))
                    {
                        string rem = this.DownloadTaskDetailEntity.GetString("remark");
                        string[] arrRem = rem.Split('|');
                        // Without a second part, the task ends at once as a success.
                        if (arrRem.Length >= 2)
                        {
                            Entity ent = new Entity("sp_item").FindByKey(arrRem[1]);
                            // When the stored item has no showUrl, the download is reported as
                            // finished without a second gather.
                            if (ent != null && string.IsNullOrEmpty(ent.GetString("showUrl")) == false)
                            {
                                // isState is set before the second Gather, so its finish returns
                                // to this same handler, which is still attached, skips this branch
                                // and ends in SuccessInitial.
                                isState = true;
                                DataOpeType dataOpeType = DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Download, DownloadEntityEnum.WareHousing);
                                EngineCanUse.Gather(Shop, ContentType, dataOpeType, ent.GetString("showUrl"), true);//开始下载
                            }
                            else
                            {
                                SuccessInitial();
                            }
                        }
                        else
                        {
                            SuccessInitial();
                        }
                    }
                    else
                    {
                        SuccessInitial();
                    }
                }
                else
                {
                    SuccessInitial();
                }
            }
            catch (Exception ex)
            {
                // Any error while handling the gathered data ends the task as a failure, with the
                // same event and state as a failed gather.
                ExceptionLog.WriteLog(ex);
                InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);

                if (m_event != null)
                {
                    m_event(this, new DownloadDataFinishEventArgs(TaskId, TaskDetailId, false, ex));//发送下载失败事件
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.NO_DownloadComplete);
            }
        }

        /// <summary>
        /// Ends a successful run: clears InExc, detaches the handler, raises DownloadDataFinish
        /// with success true and no exception, and saves OK_EndDownload.
        /// </summary>
        private void SuccessInitial()
        {
            InExc = false;
            EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);

            if (m_event != null)
            {
                m_event(this, new DownloadDataFinishEventArgs(TaskId, TaskDetailId, true, null));
            }
            ControllerService.SaveSynchInfo(this, SynchStateEnum.OK_EndDownload);
        }

        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            // Clearing InExc lets a later Begin pass its guard.
            EngineCanUse.Stop();
            InExc = false;
        }

        /// <summary>
        /// Holds the handlers added through DownloadDataFinish; they are raised on failure and on
        /// success, but not on user cancel.
        /// </summary>
        private DownloadDataFinishEventHandler m_event;
        /// <summary>
        /// 数据下载完成事件
        /// </summary>
        public event DownloadDataFinishEventHandler DownloadDataFinish
        {
            add
            {
                m_event += value;
            }
            remove
            {
                m_event -= value;
            }
        }
    }
}
