/*
 * Runs one download task that gathers products from a shop's history product list through a
 * GatherEngine and stores each gathered row as a download task detail record. Begin marks the task
 * running, subscribes EngineCanUse_ExcFinish to the engine's ExcFinish event and calls Gather. The
 * outcome arrives in that handler, which treats it as a failure, a user stop, or a success that
 * saves the first gathered table through SaveInitData. Every exit of the handler clears InExc,
 * removes the subscription and reports a state through ControllerService, and the failure and
 * success exits also raise DownloadInitialFinish with the task id. Begin reports failure when
 * EngineCanUse is unset, and it calls ControllerService on every path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using DataUtil;
using NetShop.OperateUtil;
using NetShopEngine;

namespace NetShop.Synch
{
    /// <summary>
    /// 网店物品下载数据类
    /// </summary>
    public class DownloadTaskOfHistoryProduct : IDownloadTask
    {
        /// <summary>
        /// Reassigned for each row in SaveInitData, so after the loop it holds the last row's
        /// detail; no other member of this class reads it.
        /// </summary>
        private DownloadTaskDetailDTO dto;
        private DownloadTaskDetailService service;

        /// <summary>
        /// 保存初始化数据
        /// </summary>
        /// <param name="integrateData">初始化数据集</param>
        private void SaveInitData(DataTable integrateData)
        {
            // A null or empty table saves nothing and sends no progress message, so a gather that
            // matched no products still ends on the success path of EngineCanUse_ExcFinish.
            if (integrateData == null || integrateData.Rows.Count == 0)
            {
                return;
            }
            IList<DownloadTaskDetailDTO> lstDlTaskDetailDTOs = new List<DownloadTaskDetailDTO>();
            service = new DownloadTaskDetailService();
            foreach (DataRow row in integrateData.Rows)
            {
                // Each detail copies this task's shop id, content type, task id and priority, so
                // all rows saved in one call share those values and differ only in name and URL.
                dto = new DownloadTaskDetailDTO();
                dto.ShopId = ShopId;
                dto.ContentType = ContentType;
                dto.TaskId = TaskId;
                dto.Priority = Priority;
                dto.DataName = row["ls_spmc"].ToString();
                dto.DetailUrl = row["ls_showurl"].ToString();
                lstDlTaskDetailDTOs.Add(dto);

                // The progress message for each product is saved before the batch save below, so
                // these messages appear even if that save then throws.
                ControllerService.SaveSynchInfo(this, "获取到商品-" + dto.DataName);
            }
            // One batch save after the loop; an exception here propagates to
            // EngineCanUse_ExcFinish, whose catch reports the task as failed.
            service.SaveDownloadTaskDetail(lstDlTaskDetailDTOs);
        }

        #region "IDownloadTask 成员"

        /// <summary>
        /// 系统名
        /// </summary>
        public string SysName
        { get; set; }

        /// <summary>
        /// 数据类型名
        /// </summary>
        public string ContentTypeName
        { get; set; }

        /// <summary>
        /// 网店名
        /// </summary>
        public string ShopName
        { get; set; }

        /// <summary>
        /// 数据名称
        /// </summary>
        public string DataName
        { get; set; }

        /// <summary>
        /// 下载任务控制服务类
        /// </summary>
        public DownloadAndUploadTaskControllerService ControllerService
        { get; set; }

        /// <summary>
        /// 下载任务的实体
        /// </summary>
        public Entity DownloadTaskEntity
        { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        public ContentTypeEnum ContentType
        { get; set; }

        /// <summary>
        /// 网店信息
        /// </summary>
        public Entity Shop
        { get; set; }

        /// <summary>
        /// 网店ID
        /// </summary>
        public int ShopId
        {
            get
            {
                if (Shop != null)
                {
                    // Read from the shop entity's "id" field; with no shop attached this is 0, and
                    // that 0 is then written into every saved detail.
                    return Shop.GetInt("id");
                }
                return 0;
            }
        }

        public int ElapsedTime
        { get; set; }

        /// <summary>
        /// 任务ID
        /// </summary>
        public int TaskId
        { get; set; }

        public bool DetailCreated
        { get; set; }

        public int Priority
        { get; set; }
        /// <summary>
        /// 任务停止
        /// </summary>
        public void Stop()
        {
            // Asks the engine to stop and clears InExc at once; whatever ExcFinish reports
            // afterwards is still handled by EngineCanUse_ExcFinish.
            EngineCanUse.Stop();
            InExc = false;
        }
        /// <summary>
        /// 实际执行的引擎
        /// </summary>
        public GatherEngine EngineCanUse
        { get; set; }

        /// <summary>
        /// 是否在执行中
        /// </summary>
        public bool InExc
        { get; set; }
        public void Begin()
        {
            // A second Begin while the task is running returns without subscribing again or
            // restarting the gather.
            if (InExc)
            {
                return;
            }
            try
            {
                InExc = true;
                ControllerService.SaveSynchInfo(this, SynchStateEnum.运行中);
                // Each removal later in this class builds a new delegate instance; removal still
                // works because two delegates compare equal when their target and method match.
                EngineCanUse.ExcFinish += new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                //开始获取
                ControllerService.SaveSynchInfo(this, SynchStateEnum.连接中);
                // The results are not returned here; they reach EngineCanUse_ExcFinish through
                // ExcFinish. The progress message below is saved once Gather returns.
                EngineCanUse.Gather(Shop, ContentType, DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.商品生命周期, 1), TaskId, false);
                ControllerService.SaveSynchInfo(this, "正在从历史商品列表中筛选符合条件的商品");
            }
            catch (Exception e)
            {
                InExc = false;
                // A null EngineCanUse makes the subscription line throw and lands here, so it is
                // checked before the handler is removed.
                if (EngineCanUse != null)
                {
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                }
                ExceptionLog.WriteLog(e, "开始下载历史商品时出现异常");
                // Subscribers learn of the failure with the task id, a false result and the caught
                // exception.
                if (DownloadInitialFinish != null)
                {
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, e));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.失败);
            }
        }
        public event DownloadInitialFinishEventHandler DownloadInitialFinish;
        private void EngineCanUse_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
            // An unsuccessful run reports the engine's exception through DownloadInitialFinish and
            // marks the task 失败.
            if (!e.IsSuc)
            {
                InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                if (DownloadInitialFinish != null)
                {
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, e.Ex));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.失败);
                return;
            }
            // A run flagged successful whose result text is the cancel message counts as a user
            // stop: the state becomes 停止 and, unlike the failure and success paths, no
            // DownloadInitialFinish is raised.
            if (e.IsSuc && e.ExcRs == "用户已取消操作")
            {
                InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                ControllerService.SaveSynchInfo(this, SynchStateEnum.停止);
                return;
            }
            try
            {
                // The engine passed in is cast back to GatherEngine. Only Tables[0] of its data
                // set is saved, while the count in the next message adds up rows over every table.
                GatherEngine tem = engine as GatherEngine;
                SaveInitData(tem.GatherData.Tables[0]);
                ControllerService.SaveSynchInfo(this,"从历史商品列表中共筛选出" + GetTotalCounts(tem.GatherData) + "条符合条件的商品");
                InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                if (DownloadInitialFinish != null)
                {
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, true, null));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.完成);
            }
            catch (Exception ex)
            {
                InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                if (DownloadInitialFinish != null)
                {
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, ex));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.失败);
            }
        }

        /// <summary>
        /// Adds the row counts of every table in the set; tables with 3 and 2 rows give 5, and a
        /// set with no tables gives 0.
        /// </summary>
        private int GetTotalCounts(DataSet ds)
        {
            int totalCounts = 0;
            foreach (DataTable dt in ds.Tables)
            {
                totalCounts += dt.Rows.Count;
            }
            return totalCounts;
        }
        #endregion
    }
}
