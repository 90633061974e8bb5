/*
 * Downloads category property data from a web service into local tables and applies incremental
 * updates to it, reporting progress through the ProgressChaned event. Public entry points first
 * read local state (sys_downloadPropertyInfo, sp_sysSortLog, sys_sysSort) to decide whether work
 * is needed. They then call the service with the logged-in user's sequence, trying each call up to
 * three times. Each XML reply is split into rows by OperateData and stored by SaveEntity, where
 * custom tables ending in "del" act as delete instructions. InserOrUpdateDownloadPropertyInfo then
 * records the server's update time, and related categories are queued as pending rows for later
 * downloads.
 */
namespace NetShop.OperateUtil
{
    using System;
    using System.Threading;

    public class PropertyAndValueDownload
    {
        /// <summary>
        /// Stays 100 until the first SetCurProgress call replaces it; min and cur start at 0.
        /// </summary>
        private int _maxCount = 100;
        private int _minCount;
        private int _curCount;
        private string _curOpeInfo;
        /// <summary>
        /// Raised synchronously from every SetCurProgress call, on the thread doing the download.
        /// </summary>
        public event ProgressChanedEventHandler ProgressChaned;

        /// <summary>
        /// Starts a new phase: text and range are replaced and curCount is clamped into [minCount,
        /// maxCount]. For example, (info, 1, 0, 5) reports 1 of 1 and (info, 1, 0, -2) reports 0 of
        /// 1.
        /// </summary>
        private void SetCurProgress(string curOpeInfo, int maxCount, int minCount, int curCount)
        {
            this._curOpeInfo = curOpeInfo;
            this._minCount = minCount;
            this._maxCount = maxCount;
            if (curCount > this._maxCount)
            {
                this._curCount = this._maxCount;
            }
            else if (curCount < this._minCount)
            {
                this._curCount = this._minCount;
            }
            else
            {
                this._curCount = curCount;
            }
            this.FireProgressChaned();
        }

        /// <summary>
        /// Steps within the current phase without clamping and keeps the text and range;
        /// OperateDownloadData announces the full row count first, so per-row steps end at the
        /// maximum.
        /// </summary>
        private void SetCurProgress(int curCount)
        {
            this._curCount = curCount;
            this.FireProgressChaned();
        }

        /// <summary>
        /// Each firing builds a fresh args object, so handlers see the values as they were at that
        /// moment.
        /// </summary>
        private void FireProgressChaned()
        {
            if (this.ProgressChaned != null)
            {
                this.ProgressChaned(this, new ProgressChanedEventArgs(this._curOpeInfo, this._maxCount, this._minCount, this._curCount));
            }
        }

        public string CurOpeInfo
        {
            get
            {
                return this._curOpeInfo;
            }
        }

        public int MaxCount
        {
            get
            {
                return this._maxCount;
            }
        }

        public int MinCount
        {
            get
            {
                return this._minCount;
            }
        }

        public int CurCount
        {
            get
            {
                return this._curCount;
            }
        }

        /// <summary>
        /// Downloads a product sort's properties only when a pending (downloadState 0) record with
        /// sort type 1 exists for it, such as those SaveNeedDownloadSortEntitys queues. Ids of 0 or
        /// below do nothing.
        /// </summary>
        public void DownloadPropertyInfoByPrdSortId(int prdSortId)
        {
            if (prdSortId > 0)
            {
                this.SetCurProgress("正在检查是否需要为当前类目下载属性,请稍候", 1, 0, 0);
                string sql = "select count(*) from sys_downloadPropertyInfo where sorttype=" + 1.ToString() + " and sortId=" + prdSortId.ToString() + " and downloadState=0";
                if (DataUtil.DbUtil.GetIntBySql(sql) > 0)
                {
                    this.SetCurProgress("正在下载当前类目的属性数据,请稍候", 1, 0, 0);
                    NetShopService.Service service = WebServiceFactory.GetService();
                    string sequence = LoginOnLine.CurLoginUser.Sequence;
                    DateTime downloadTime = DateTime.Now;
                    // Three attempts: the first two failures are swallowed, and a third failure
                    // propagates, leaving the tracking record unchanged.
                    try
                    {
                        downloadTime = this.DownloadPropertyInfoByPrdSortId(service, sequence, prdSortId);
                    }
                    catch
                    {
                        try
                        {
                            downloadTime = this.DownloadPropertyInfoByPrdSortId(service, sequence, prdSortId);
                        }
                        catch
                        {
                            downloadTime = this.DownloadPropertyInfoByPrdSortId(service, sequence, prdSortId);
                        }
                    }
                    // Marks the product sort as downloaded, with the time the server reported.
                    this.InserOrUpdateDownloadPropertyInfo(prdSortId, SortTypeEnum.PrdSort, downloadTime);
                }
            }
        }

        /// <summary>
        /// Fetches the data and turns an "error:" reply into an exception, which triggers the
        /// caller's retry. It then saves with per-row progress and returns the server's update
        /// time.
        /// </summary>
        private DateTime DownloadPropertyDefValueBySysSortId(NetShopService.Service service, string sequence, int sysSortId)
        {
            string rs = service.DownloadPropertyDefValueBySysSortId(sequence, sysSortId);
            this.OpeResult(rs);
            this.SetCurProgress("正在保存当前类目的属性数据,请稍候", 1, 0, 0);
            return this.OperateDownloadData(rs, true);
        }

        /// <summary>
        /// Same flow as DownloadPropertyDefValueBySysSortId, but calls the product-sort service
        /// method.
        /// </summary>
        private DateTime DownloadPropertyInfoByPrdSortId(NetShopService.Service service, string sequence, int prdSortId)
        {
            string rs = service.DownloadPropertyInfoByPrdSortId(sequence, prdSortId);
            this.OpeResult(rs);
            this.SetCurProgress("正在保存当前类目的属性数据,请稍候", 1, 0, 0);
            return this.OperateDownloadData(rs, true);
        }

        /// <summary>
        /// Also queues related categories, and does not force a re-download.
        /// </summary>
        public void DownloadPropertyInfoBySysSortId(int sysSortId)
        {
            this.DownloadPropertyInfoBySysSortId(sysSortId, true);
        }

        /// <summary>
        /// The system sort runs first; with relation handling on, it queues pending records for
        /// linked product sorts, which the following product-sort call checks for.
        /// </summary>
        public void DonloadPropertyInfoAndRelationBySortId(int sysSortId, int prdSortId)
        {
            this.DownloadPropertyInfoBySysSortId(sysSortId, true);
            this.DownloadPropertyInfoByPrdSortId(prdSortId);
        }

        /// <summary>
        /// Downloads default values only when a pending record with sort type 2 exists;
        /// InserOrUpdateDownloadPropertyInfo creates one after a system sort's properties are
        /// downloaded.
        /// </summary>
        public void DownloadPropertyDefValueBySysSortId(int sysSortId)
        {
            if (sysSortId > 0)
            {
                this.SetCurProgress("正在检查是否需要为当前类目下载属性默认值,请稍候", 1, 0, 0);
                string sql = "select count(*) from sys_downloadPropertyInfo where sorttype=" + 2.ToString() + " and sortId=" + sysSortId.ToString() + " and downloadState=0";
                if (DataUtil.DbUtil.GetIntBySql(sql) > 0)
                {
                    this.SetCurProgress("正在下载当前类目的属性默认值数据,请稍候", 1, 0, 0);
                    NetShopService.Service service = WebServiceFactory.GetService();
                    string sequence = LoginOnLine.CurLoginUser.Sequence;
                    DateTime downloadTime = DateTime.Now;
                    // Same three-attempt retry as the product-sort path; a third failure
                    // propagates and the record stays pending.
                    try
                    {
                        downloadTime = this.DownloadPropertyDefValueBySysSortId(service, sequence, sysSortId);
                    }
                    catch
                    {
                        try
                        {
                            downloadTime = this.DownloadPropertyDefValueBySysSortId(service, sequence, sysSortId);
                        }
                        catch
                        {
                            downloadTime = this.DownloadPropertyDefValueBySysSortId(service, sequence, sysSortId);
                        }
                    }
                    this.InserOrUpdateDownloadPropertyInfo(sysSortId, SortTypeEnum.SysSortDefValue, downloadTime);
                }
            }
        }

        public void DownloadPropertyInfoBySysSortId(int sysSortId, bool needDownloadRelSortInfo)
        {
            this.DownloadPropertyInfoBySysSortId(sysSortId, needDownloadRelSortInfo, false);
        }

        /// <summary>
        /// A download is needed when sp_sysSortLog has no entry for the sort and the sort exists on
        /// a platform other than the two the code excludes; reDownload makes it needed in every
        /// case. With reDownload set and a log present, sortName and sysName stay null and show as
        /// empty in progress text.
        /// </summary>
        public void DownloadPropertyInfoBySysSortId(int sysSortId, bool needDownloadRelSortInfo, bool reDownload)
        {
            if (sysSortId > 0)
            {
                // A two-step check phase: step 1 after the log lookup, step 2 after the sort
                // lookup.
                this.SetCurProgress("正在检查是否需要为当前类目下载属性,请稍候", 2, 0, 0);
                bool needDownload = false;
                string sortName = null;
                string sysName = null;
                DataUtil.Entity entity = new DataUtil.Entity("sp_sysSortLog").GetFirstByWhere("sortId=" + sysSortId);
                this.SetCurProgress(1);
                if (entity == null)
                {
                    DataUtil.Entity sysSortEntity = new DataUtil.Entity("sys_sysSort").FindByKey(sysSortId);
                    this.SetCurProgress(2);
                    if (sysSortEntity != null)
                    {
                        NetShopEngine.SysInfoEnum sysInfo = NetShopEngine.SysInfoGetter.GetSysInfo(sysSortEntity.GetInt("sysId"));
                        if ((sysInfo != NetShopEngine.SysInfoEnum.Yihaodian) && (sysInfo != NetShopEngine.SysInfoEnum.Dangdang))
                        {
                            needDownload = true;
                            sortName = sysSortEntity.GetString("name");
                            sysName = NetShopEngine.SysInfoGetter.GetSysNameByEnum(sysInfo);
                        }
                    }
                }
                if (reDownload)
                {
                    needDownload = true;
                }
                if (needDownload)
                {
                    // If another caller holds this sort, poll every 5 s up to 12 times (about 60
                    // s). When the marker clears, that download counts as done and this call
                    // skips. If it is still held after 60 s, this call proceeds anyway.
                    if (DownloadingSortInfo.ContainsSortId(sysSortId))
                    {
                        for (int i = 0; i < 12; i++)
                        {
                            Thread.Sleep(5000);
                            if (!DownloadingSortInfo.ContainsSortId(sysSortId))
                            {
                                needDownload = false;
                                break;
                            }
                        }
                    }
                    if (needDownload)
                    {
                        try
                        {
                            // The marker is set inside the try, so the finally clears it even when
                            // all three attempts fail.
                            DownloadingSortInfo.AddDownloadingSortId(sysSortId);
                            DateTime updateTime = DateTime.Now;
                            try
                            {
                                // Relation queueing runs inside each attempt, so a failure there
                                // also counts as a failed attempt and repeats the download.
                                updateTime = this.DownloadPropertyInfoBySysSortId(sysSortId, sortName, sysName, reDownload);
                                if (needDownloadRelSortInfo)
                                {
                                    this.OperateRelSortIdBySysSortId(sysSortId, updateTime);
                                }
                            }
                            catch
                            {
                                try
                                {
                                    updateTime = this.DownloadPropertyInfoBySysSortId(sysSortId, sortName, sysName, reDownload);
                                    if (needDownloadRelSortInfo)
                                    {
                                        this.OperateRelSortIdBySysSortId(sysSortId, updateTime);
                                    }
                                }
                                catch
                                {
                                    updateTime = this.DownloadPropertyInfoBySysSortId(sysSortId, sortName, sysName, reDownload);
                                    if (needDownloadRelSortInfo)
                                    {
                                        this.OperateRelSortIdBySysSortId(sysSortId, updateTime);
                                    }
                                }
                            }
                            // Recording a SysSort also creates a pending default-value record for
                            // this sort.
                            this.InserOrUpdateDownloadPropertyInfo(sysSortId, SortTypeEnum.SysSort, updateTime);
                        }
                        finally
                        {
                            DownloadingSortInfo.RemoveDownloadedSortId(sysSortId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Incrementally updates a system sort's properties since lastUpdateTime and returns true
        /// once saved. It returns false for ids of 0 or below, unknown sorts, sorts on the excluded
        /// platforms, or when a concurrent download of the same sort finished during the wait.
        /// Unlike the download path, it does not consult sp_sysSortLog.
        /// </summary>
        public bool UpdatePropertyBySysSortId(int sysSortId, string lastUpdateTime)
        {
            if (sysSortId > 0)
            {
                bool needUpdate = false;
                string sortName = null;
                string sysName = null;
                DataUtil.Entity entity = new DataUtil.Entity("sys_sysSort").FindByKey(sysSortId);
                if (entity != null)
                {
                    NetShopEngine.SysInfoEnum sysInfo = NetShopEngine.SysInfoGetter.GetSysInfo(entity.GetInt("sysId"));
                    if ((sysInfo != NetShopEngine.SysInfoEnum.Yihaodian) && (sysInfo != NetShopEngine.SysInfoEnum.Dangdang))
                    {
                        needUpdate = true;
                        sortName = entity.GetString("name");
                        sysName = NetShopEngine.SysInfoGetter.GetSysNameByEnum(sysInfo);
                    }
                }
                if (needUpdate)
                {
                    if (DownloadingSortInfo.ContainsSortId(sysSortId))
                    {
                        for (int i = 0; i < 12; i++)
                        {
                            Thread.Sleep(5000);
                            if (!DownloadingSortInfo.ContainsSortId(sysSortId))
                            {
                                needUpdate = false;
                                break;
                            }
                        }
                    }
                    if (needUpdate)
                    {
                        try
                        {
                            DownloadingSortInfo.AddDownloadingSortId(sysSortId);
                            string progressText = "开始更新" + sysName + "平台类目[" + sortName + "]的属性和属性值数据";
                            // Progress is 0 of 1 at the start and 1 of 1 at the end; the update
                            // itself saves without per-row steps.
                            this.SetCurProgress(progressText, 1, 0, 0);
                            DateTime updateTime = DateTime.Now;
                            try
                            {
                                updateTime = this.UpdatePropertyInfoBySysSortId(sysSortId, lastUpdateTime);
                            }
                            catch
                            {
                                try
                                {
                                    updateTime = this.UpdatePropertyInfoBySysSortId(sysSortId, lastUpdateTime);
                                }
                                catch
                                {
                                    updateTime = this.UpdatePropertyInfoBySysSortId(sysSortId, lastUpdateTime);
                                }
                            }
                            this.InserOrUpdateDownloadPropertyInfo(sysSortId, SortTypeEnum.SysSort, updateTime);
                            progressText = sysName + "平台类目[" + sortName + "]的属性和属性值数据更新完成";
                            this.SetCurProgress(progressText, 1, 0, 1);
                            // The finally still clears the download marker before the method
                            // returns true.
                            return true;
                        }
                        finally
                        {
                            DownloadingSortInfo.RemoveDownloadedSortId(sysSortId);
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Incrementally updates default values. It checks neither the platform nor the download
        /// marker, so any existing system sort is updated; false means only an id of 0 or below, or
        /// a missing sort. A third failed attempt propagates.
        /// </summary>
        public bool UpdateDefaultValueBySysSortId(int sysSortId, string lastUpdateTime)
        {
            if (sysSortId > 0)
            {
                bool sortFound = false;
                string sortName = null;
                string sysName = null;
                DataUtil.Entity entity = new DataUtil.Entity("sys_sysSort").FindByKey(sysSortId);
                if (entity != null)
                {
                    sortFound = true;
                    sortName = entity.GetString("name");
                    sysName = NetShopEngine.SysInfoGetter.GetSysNameByEnum(NetShopEngine.SysInfoGetter.GetSysInfo(entity.GetInt("sysId")));
                }
                if (sortFound)
                {
                    string progressText = "开始更新" + sysName + "平台类目[" + sortName + "]的属性默认值数据";
                    this.SetCurProgress(progressText, 1, 0, 0);
                    DateTime updateTime = DateTime.Now;
                    try
                    {
                        updateTime = this.UpdatePropertyDefValueBySysSortId(sysSortId, lastUpdateTime);
                    }
                    catch
                    {
                        try
                        {
                            updateTime = this.UpdatePropertyDefValueBySysSortId(sysSortId, lastUpdateTime);
                        }
                        catch
                        {
                            updateTime = this.UpdatePropertyDefValueBySysSortId(sysSortId, lastUpdateTime);
                        }
                    }
                    this.InserOrUpdateDownloadPropertyInfo(sysSortId, SortTypeEnum.SysSortDefValue, updateTime);
                    progressText = sysName + "平台类目[" + sortName + "]的属性默认值数据更新完成";
                    this.SetCurProgress(progressText, 1, 0, 1);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same pattern for a product sort found in sys_prdSort, reported with its own name only.
        /// </summary>
        public bool UpdatePropertyByPrdSortId(int prdSortId, string lastUpdateTime)
        {
            if (prdSortId > 0)
            {
                bool sortFound = false;
                string name = null;
                DataUtil.Entity entity = new DataUtil.Entity("sys_prdSort").FindByKey(prdSortId);
                if (entity != null)
                {
                    sortFound = true;
                    name = entity.GetString("name");
                }
                if (sortFound)
                {
                    string progressText = "开始更新关联类目[" + name + "]的属性和属性值数据";
                    this.SetCurProgress(progressText, 1, 0, 0);
                    DateTime updateTime = DateTime.Now;
                    try
                    {
                        updateTime = this.UpdatePropertyInfoByPrdSortId(prdSortId, lastUpdateTime);
                    }
                    catch
                    {
                        try
                        {
                            updateTime = this.UpdatePropertyInfoByPrdSortId(prdSortId, lastUpdateTime);
                        }
                        catch
                        {
                            updateTime = this.UpdatePropertyInfoByPrdSortId(prdSortId, lastUpdateTime);
                        }
                    }
                    this.InserOrUpdateDownloadPropertyInfo(prdSortId, SortTypeEnum.PrdSort, updateTime);
                    progressText = "关联类目[" + name + "]的属性和属性值数据更新完成";
                    this.SetCurProgress(progressText, 1, 0, 1);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Upserts the (sortId, sortType) tracking row with both states set to 1 and
        /// latestUpdateTime set to the given server time; modifyTime is local now. For SysSort
        /// only, it also inserts a pending default-value row if none exists, leaving an existing
        /// one unchanged.
        /// </summary>
        public void InserOrUpdateDownloadPropertyInfo(int sortId, SortTypeEnum sortType, DateTime updateTime)
        {
            // The lookup keys on sortId plus the enum's integer value, so one sort can have a
            // separate row for each type.
            DataUtil.Entity entity = new DataUtil.Entity("sys_downloadPropertyInfo").GetFirstByWhere("sortId=" + sortId + " and sortType=" + ((int) sortType));
            if (entity == null)
            {
                entity = new DataUtil.Entity("sys_downloadPropertyInfo");
                entity["sortId"] = sortId;
                entity["sortType"] = (int) sortType;
                entity["updateState"] = 1;
                entity["latestUpdateTime"] = updateTime;
                entity["downloadState"] = 1;
                entity["modifyTime"] = DateTime.Now;
                entity.Insert();
            }
            else
            {
                entity["updateState"] = 1;
                entity["latestUpdateTime"] = updateTime;
                entity["downloadState"] = 1;
                entity["modifyTime"] = DateTime.Now;
                entity.UpdateByKey();
            }
            if (sortType == SortTypeEnum.SysSort)
            {
                entity = new DataUtil.Entity("sys_downloadPropertyInfo").GetFirstByWhere("sortId=" + sortId + " and sortType=" + (int)SortTypeEnum.SysSortDefValue);
                if (entity == null)
                {
                    entity = new DataUtil.Entity("sys_downloadPropertyInfo");
                    entity["sortId"] = sortId;
                    entity["sortType"] = (int)SortTypeEnum.SysSortDefValue;
                    entity["updateState"] = 0;
                    entity["latestUpdateTime"] = DateTime.Now;
                    entity["downloadState"] = 0;
                    entity["modifyTime"] = DateTime.Now;
                    entity.Insert();
                }
            }
        }

        /// <summary>
        /// Queues follow-up downloads for categories linked to this system sort; only relations and
        /// sorts not marked deleted count. Example: sys sort 10 relates to product sorts 3 and 4,
        /// and product sort 3 also relates to sys sort 20 on an active platform. Then sys sort 20
        /// is queued as SysSort, and 3 and 4 as PrdSort.
        /// </summary>
        private void OperateRelSortIdBySysSortId(int sysSortId, DateTime updateTime)
        {
            string strSql = "select s.id from sys_prdSortRel r,sys_prdSort s where r.del=0 and s.del=0 and r.prdSortId=s.id and r.prdSysSortId=" + sysSortId;
            // Builds a comma list such as "3,4"; it stays null when there are no related product
            // sorts.
            string prdSortIds = null;
            System.Collections.Generic.IList<DataUtil.EntityCustom> prdSortList = DataUtil.DbUtil.FindBySql(strSql);
            for (int i = 0; i < prdSortList.Count; i++)
            {
                if (prdSortIds == null)
                {
                    prdSortIds = prdSortList[i].GetString("id");
                }
                else
                {
                    prdSortIds = prdSortIds + "," + prdSortList[i].GetString("id");
                }
            }
            // Limits the sibling system sorts to platforms not marked deleted.
            strSql = "select id from sys_sysInfo where del=0";
            string sysWhere = null;
            System.Collections.Generic.IList<DataUtil.EntityCustom> downloadSysIdList = DataUtil.DbUtil.FindBySql(strSql);
            for (int j = 0; j < downloadSysIdList.Count; j++)
            {
                if (sysWhere == null)
                {
                    sysWhere = downloadSysIdList[j].GetString("id");
                }
                else
                {
                    sysWhere = sysWhere + "," + downloadSysIdList[j].GetString("id");
                }
            }
            // Without related product sorts no sibling query runs, and the PrdSort call below
            // receives an empty list and does nothing.
            if (prdSortIds != null)
            {
                strSql = string.Concat(new object[] { "select s.id from sys_prdSortRel r,sys_sysSort s where r.del=0 and s.del=0 and r.prdSysSortId=s.id and r.prdSortId in(", prdSortIds, ") and s.sysId in(", sysWhere, ") and s.id <> ", sysSortId });
                System.Collections.Generic.IList<DataUtil.EntityCustom> needDownloadSortList = DataUtil.DbUtil.FindBySql(strSql);
                this.SaveNeedDownloadSortEntitys(needDownloadSortList, (int)SortTypeEnum.SysSort, updateTime);
            }
            this.SaveNeedDownloadSortEntitys(prdSortList, (int)SortTypeEnum.PrdSort, updateTime);
        }

        /// <summary>
        /// Inserts a pending row (both states 0) for each id that has no row of this sort type,
        /// leaving existing rows as they are. A null or empty list does nothing.
        /// </summary>
        private void SaveNeedDownloadSortEntitys(System.Collections.Generic.IList<DataUtil.EntityCustom> idList, int sortType, DateTime updateTime)
        {
            if ((idList != null) && (idList.Count > 0))
            {
                string strSql = null;
                DataUtil.Entity entity = null;
                int sortId = 0;
                int hasExistEntityCount = 0;
                for (int i = 0; i < idList.Count; i++)
                {
                    sortId = idList[i].GetInt("id");
                    strSql = "select count(*) from sys_downloadPropertyInfo where sortId=" + sortId + " and sortType=" + sortType;
                    hasExistEntityCount = DataUtil.DbUtil.GetIntBySql(strSql);
                    if (hasExistEntityCount <= 0)
                    {
                        entity = new DataUtil.Entity("sys_downloadPropertyInfo");
                        entity["sortId"] = idList[i].GetInt("id");
                        entity["sortType"] = sortType;
                        entity["downloadState"] = 0;
                        entity["updateState"] = 0;
                        entity["modifyTime"] = updateTime;
                        entity["latestUpdateTime"] = updateTime;
                        entity.Insert();
                    }
                }
            }
        }

        /// <summary>
        /// Each update helper gets a service proxy and sends the sequence and last update time. It
        /// converts an "error:" reply into an exception and saves without touching progress.
        /// </summary>
        private DateTime UpdatePropertyDefValueBySysSortId(int sysSortId, string lastUpdateTime)
        {
            NetShopService.Service service = WebServiceFactory.GetService();
            string sequence = LoginOnLine.CurLoginUser.Sequence;
            string rs = service.UpdatePropertyDefValueBySysSortId(sequence, sysSortId, lastUpdateTime);
            this.OpeResult(rs);
            return this.OperateDownloadData(rs, false);
        }

        private DateTime UpdatePropertyInfoByPrdSortId(int prdSortId, string lastUpdateTime)
        {
            NetShopService.Service service = WebServiceFactory.GetService();
            string sequence = LoginOnLine.CurLoginUser.Sequence;
            string rs = service.UpdatePropertyByPrdSortId(sequence, prdSortId, lastUpdateTime);
            this.OpeResult(rs);
            return this.OperateDownloadData(rs, false);
        }

        private DateTime UpdatePropertyInfoBySysSortId(int sysSortId, string lastUpdateTime)
        {
            NetShopService.Service service = WebServiceFactory.GetService();
            string sequence = LoginOnLine.CurLoginUser.Sequence;
            string rs = service.UpdatePropertyBySysSortId(sequence, sysSortId, lastUpdateTime);
            this.OpeResult(rs);
            return this.OperateDownloadData(rs, false);
        }

        private DateTime DownloadPropertyInfoBySysSortId(int sysSortId, string sortName, string sysName)
        {
            return this.DownloadPropertyInfoBySysSortId(sysSortId, sortName, sysName, false);
        }

        /// <summary>
        /// Progress text names the platform and sort. During saving, the range is reset to the
        /// number of rows, and with reDownload the sort's existing property rows are deleted first.
        /// </summary>
        private DateTime DownloadPropertyInfoBySysSortId(int sysSortId, string sortName, string sysName, bool reDownload)
        {
            this.SetCurProgress("正在下载" + sysName + "商品类目[" + sortName + "]的属性数据,请稍候", 1, 0, 0);
            NetShopService.Service service = WebServiceFactory.GetService();
            string sequence = LoginOnLine.CurLoginUser.Sequence;
            string rs = service.DownloadPropertyInfoBySysSortId(sequence, sysSortId);
            this.OpeResult(rs);
            this.SetCurProgress("正在保存" + sysName + "商品类目[" + sortName + "]的属性数据,请稍候", 1, 0, 0);
            return this.OperateDownloadData(rs, true, reDownload, sysSortId);
        }

        /// <summary>
        /// Any reply containing "error:" becomes an exception carrying the text after the first
        /// marker, so "x error:busy" throws "busy". Null, empty or other replies pass through.
        /// </summary>
        private void OpeResult(string rs)
        {
            if (((rs != null) && (rs.Length > 0)) && (rs.IndexOf("error:") >= 0))
            {
                string str = rs.Substring(rs.IndexOf("error:") + "error:".Length);
                if (str != null)
                {
                    throw new Exception(str);
                }
            }
        }

        /// <summary>
        /// Saves in list order, adding one progress step per row when changeProgress is set.
        /// </summary>
        private void SaveDownloadData(System.Collections.Generic.IList<DataUtil.Entity> listEntity, bool changeProgress)
        {
            for (int i = 0; i < listEntity.Count; i++)
            {
                this.SaveEntity(listEntity[i]);
                if (changeProgress)
                {
                    this.SetCurProgress(this._curCount + 1);
                }
            }
        }

        private void SaveDownloadData(System.Collections.Generic.IList<DataUtil.EntityCustom> listEntity, bool changeProgress)
        {
            for (int i = 0; i < listEntity.Count; i++)
            {
                this.SaveEntity(listEntity[i]);
                if (changeProgress)
                {
                    this.SetCurProgress(this._curCount + 1);
                }
            }
        }

        /// <summary>
        /// EntityCustom rows come from tables that do not exist locally. Only names ending in "del"
        /// that match one of the listed tables are acted on, each becoming a delete on the matching
        /// table by the ids the row carries. Any other custom row is not stored.
        /// </summary>
        private void SaveEntity(DataUtil.EntityCustom entity)
        {
            string name = entity.Name.ToLower();
            if (name.EndsWith("del"))
            {
                string strDelete = null;
                DataUtil.IDbHelper helper = entity.DbHelper;
                if (name == "sys_syspropertydel")
                {
                    strDelete = "delete from sys_sysproperty where id=" + entity.GetInt("sysPropertyId");
                }
                else if (name == "sys_prdpropertydel")
                {
                    strDelete = "delete from sys_prdproperty where id=" + entity.GetInt("prdpropertyId");
                }
                else if (name == "sys_prdpropertyreldel")
                {
                    // Relation rows are deleted by their pair of ids rather than by a single id.
                    strDelete = "delete from sys_prdpropertyrel where sysProId=" + entity.GetInt("sysProId") + " and prdProId=" + entity.GetInt("prdProId");
                }
                else if (name == "sys_syspropertyvaluedel")
                {
                    strDelete = "delete from sys_syspropertyvalue where id=" + entity.GetInt("sysPropertyValueId");
                }
                else if (name == "sys_prdpropertyvaluedel")
                {
                    strDelete = "delete from sys_prdpropertyvalue where id=" + entity.GetInt("prdPropertyValueId");
                }
                else if (name == "sys_prdpropertyvaluereldel")
                {
                    strDelete = "delete from sys_prdpropertyvaluerel where prdProValueId=" + entity.GetInt("prdProValueId") + " and sysProValueId=" + entity.GetInt("sysProValueId");
                }
                else if (name == "sys_productdefaultvaluedel")
                {
                    strDelete = "delete from sys_productdefaultvalue where id=" + entity.GetInt("productDefaultValueId");
                }
                if (strDelete != null)
                {
                    helper.ExecuteNonQuery(strDelete);
                }
            }
        }

        /// <summary>
        /// Retries the insert when the error message mentions "lock time", up to four retries (five
        /// attempts), with no pause between them. A message containing "PK_" or the duplicate-index
        /// text counts as already present and is ignored; any other error is rethrown.
        /// </summary>
        private void ExcEntityInsert(DataUtil.Entity entity)
        {
            if (entity != null)
            {
                int hasTryCount = 0;
                while (true)
                {
                    try
                    {
                        entity.Insert();
                        break;
                    }
                    catch (Exception ex)
                    {
                        // After the fourth retry, a lock-time error falls into the else branch and
                        // is rethrown unless it also matches a duplicate message.
                        if ((ex.Message.IndexOf("lock time") >= 0) && (hasTryCount < 4))
                        {
                            hasTryCount++;
                        }
                        else
                        {
                            if ((ex.Message.IndexOf("PK_", StringComparison.OrdinalIgnoreCase) >= 0) || (ex.Message.IndexOf("无法将重复值插入唯一索引中", StringComparison.OrdinalIgnoreCase) >= 0))
                            {
                                break;
                            }
                            throw ex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same retry and duplicate rules as ExcEntityInsert, applied to insert-or-update by key.
        /// </summary>
        private void ExcEntityInsertOrUpdateByKey(DataUtil.Entity entity)
        {
            if (entity != null)
            {
                int hasTryCount = 0;
                while (true)
                {
                    try
                    {
                        entity.InsertOrUpdateByKey();
                        break;
                    }
                    catch (Exception ex)
                    {
                        if ((ex.Message.IndexOf("lock time") >= 0) && (hasTryCount < 4))
                        {
                            hasTryCount++;
                        }
                        else
                        {
                            if ((ex.Message.IndexOf("PK_", StringComparison.OrdinalIgnoreCase) >= 0) || (ex.Message.IndexOf("无法将重复值插入唯一索引中", StringComparison.OrdinalIgnoreCase) >= 0))
                            {
                                break;
                            }
                            throw ex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks a save rule by table: property values are compared with the stored copy, and sort
        /// logs are inserted once per (sysId, sortId). Every other table is upserted by key.
        /// </summary>
        private void SaveEntity(DataUtil.Entity entity)
        {
            string tableName = entity.TableName.ToLower();
            if (tableName == "sys_syspropertyvalue")
            {
                DataUtil.Entity storedValueEntity = new DataUtil.Entity("sys_sysPropertyValue").FindByKey(entity.GetString("id"));
                if (storedValueEntity != null)
                {
                    // When a value's text changes (ignoring case), sp_property rows that still
                    // hold the old value for that property get the new value and name before the
                    // value row is updated.
                    if (entity.GetString("value").ToLower() != storedValueEntity.GetString("value").ToLower())
                    {
                        DataUtil.Entity spPropertyEntity = new DataUtil.Entity("sp_property");
                        spPropertyEntity["value"] = entity.GetString("value");
                        spPropertyEntity["name"] = entity.GetString("name");
                        spPropertyEntity.UpdateByWhere("propertyId={0} and value ={1}", new object[] { storedValueEntity.GetString("propertyId"), storedValueEntity.GetString("value") });
                    }
                    entity.UpdateByKey();
                }
                else
                {
                    this.ExcEntityInsert(entity);
                }
            }
            else if (tableName == "sp_syssortlog")
            {
                int sysId = entity.GetInt("sysId");
                int sortId = entity.GetInt("sortId");
                // Existing log entries are left untouched, keeping one per platform and sort.
                int logCount = DataUtil.DbUtil.GetIntBySql("select count(*) from sp_sysSortLog where sysid={0} and sortId={1}", new object[] { sysId, sortId });
                if (logCount <= 0)
                {
                    this.ExcEntityInsert(entity);
                }
            }
            else
            {
                this.ExcEntityInsertOrUpdateByKey(entity);
            }
        }

        private DateTime OperateDownloadData(string rs, bool changeProgress)
        {
            return this.OperateDownloadData(rs, changeProgress, false, 0);
        }

        /// <summary>
        /// Parses and saves the service reply, then returns the time in root.updateTime, or local
        /// now when root has no children. Errors are logged with the reply cut to 2000 characters
        /// and rethrown, so the callers' retries apply.
        /// </summary>
        private DateTime OperateDownloadData(string rs, bool changeProgress, bool reDownload, int sysSortId)
        {
            try
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                // Stops the parser from fetching external DTDs or entities.
                xmlDoc.XmlResolver = null;
                System.Xml.XmlNode node = null;
                xmlDoc.LoadXml(rs);
                Renrafen.CommonUtil.XmlGetter xmlGetter = new Renrafen.CommonUtil.XmlGetter(xmlDoc);
                System.Xml.XmlNode[] tableNodeChildren = xmlGetter.GetSelectedNodeChildren("root");
                if ((tableNodeChildren == null) || (tableNodeChildren.Length <= 0))
                {
                    return DateTime.Now;
                }
                string tableName = null;
                string[] fieldNameArr = null;
                System.Collections.Generic.IList<DataUtil.Entity> listEntity = new System.Collections.Generic.List<DataUtil.Entity>();
                System.Collections.Generic.IList<DataUtil.EntityCustom> listEntityCus = new System.Collections.Generic.List<DataUtil.EntityCustom>();
                for (int i = 0; i < tableNodeChildren.Length; i++)
                {
                    node = tableNodeChildren[i];
                    // Only "data" children are read; each names a table and a '|'-separated field
                    // list, and carries its rows in its text.
                    if (node.Name.ToLower() == "data")
                    {
                        tableName = node.Attributes["tableName"].Value;
                        fieldNameArr = node.Attributes["fieldName"].Value.Split(new char[] { '|' });
                        OperateData(tableName, fieldNameArr, node.InnerText, ref listEntity, ref listEntityCus);
                    }
                }
                // Example: 3 Entity rows and 2 custom rows start a phase at 0 of 5, and each save
                // adds 1. With no rows the phase shows 1 of 1 at once.
                int count = listEntity.Count + listEntityCus.Count;
                if (changeProgress)
                {
                    if (count <= 0)
                    {
                        this.SetCurProgress(this._curOpeInfo, 1, 0, 1);
                    }
                    else
                    {
                        this.SetCurProgress(this._curOpeInfo, count, 0, 0);
                    }
                }
                // Re-download clears the sort's property values and properties before saving, so
                // only rows from this reply remain for the sort.
                if (reDownload)
                {
                    DataUtil.DbUtil.GetObjectBySql("delete from sys_sysPropertyValue where sortid = {0}", new object[] { sysSortId });
                    DataUtil.DbUtil.GetObjectBySql("delete from sys_sysProperty where sortid = {0}", new object[] { sysSortId });
                    this.SaveDownloadData(listEntity, changeProgress);
                    this.SaveDownloadData(listEntityCus, changeProgress);
                }
                else
                {
                    this.SaveDownloadData(listEntity, changeProgress);
                    this.SaveDownloadData(listEntityCus, changeProgress);
                }
                // A missing updateTime node or unparseable text throws here and goes through the
                // same log-and-rethrow path.
                node = xmlGetter.GetSelectedNode("root.updateTime");
                string updateTimeStr = node.InnerText;
                return Convert.ToDateTime(updateTimeStr);
            }
            catch (Exception ex)
            {
                NetShopEngine.ExceptionLog.WriteLog(ex, "处理下载属性时出现异常");
                if ((rs != null) && (rs.Length > 2000))
                {
                    rs = rs.Substring(0, 2000);
                }
                NetShopEngine.ExceptionLog.WriteLog("处理下载属性时出现异常,属性串：" + rs);
                throw ex;
            }
        }

        /// <summary>
        /// Turns one data block into entities: rows split on ';' and fields split on '|', matched
        /// to field names by position. A row goes to listEntity as an Entity when the table exists
        /// locally, otherwise to listEntityCus as an EntityCustom.
        /// </summary>
        public static void OperateData(string tableName, string[] fieldNameArr, string dataStr, ref System.Collections.Generic.IList<DataUtil.Entity> listEntity, ref System.Collections.Generic.IList<DataUtil.EntityCustom> listEntityCus)
        {
            bool isExistTable = false;
            if (DataUtil.DbHelperFactory.GetDbHelper().IfExistTable(tableName))
            {
                isExistTable = true;
            }
            string[] dataStrArr = dataStr.Split(new char[] { ';' });
            if (dataStrArr.Length > 0)
            {
                DataUtil.EntityCustom entity = new DataUtil.EntityCustom(tableName);
                string[] rowValues = null;
                object oFieldValue = null;
                string fieldValue = string.Empty;
                for (int i = 0; i < dataStrArr.Length; i++)
                {
                    // Split always yields at least one element, so even an empty segment, such as
                    // one after a trailing ';', produces an entity.
                    rowValues = dataStrArr[i].Split(new char[] { '|' });
                    if (rowValues.Length > 0)
                    {
                        entity = new DataUtil.EntityCustom(tableName);
                        fieldValue = string.Empty;
                        oFieldValue = null;
                        for (int j = 0; j < fieldNameArr.Length; j++)
                        {
                            // A row with fewer values than field names gets every field set to
                            // null; fields "id|name" with row "5" give id=null and name=null.
                            // Values beyond the field list are ignored.
                            if (rowValues.Length >= fieldNameArr.Length)
                            {
                                fieldValue = rowValues[j];
                                if (!string.IsNullOrEmpty(fieldValue))
                                {
                                    // Values prefixed "file_" carry base64 data and are stored as
                                    // a byte array after unescaping.
                                    if (fieldValue.StartsWith("file_"))
                                    {
                                        string base64Text = fieldValue.Substring("file_".Length);
                                        oFieldValue = FromBase64String(ReplaceStr(base64Text));
                                    }
                                    else
                                    {
                                        oFieldValue = ReplaceStr(fieldValue);
                                    }
                                }
                                else
                                {
                                    oFieldValue = null;
                                }
                            }
                            entity[fieldNameArr[j]] = oFieldValue;
                        }
                        if (isExistTable)
                        {
                            listEntity.Add(entity.ToEntity(tableName));
                        }
                        else
                        {
                            listEntityCus.Add(entity);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Trims the input and restores escaped separators, "mymemicolon" to ';' and "myfrect" to
        /// '|'; for example, "  a myfrect b " gives "a | b". Blank or whitespace-only input becomes
        /// null.
        /// </summary>
        private static string ReplaceStr(string inputStr)
        {
            if (inputStr != null)
            {
                inputStr = inputStr.Trim();
            }
            if (string.IsNullOrEmpty(inputStr))
            {
                return null;
            }
            inputStr = inputStr.Trim();
            return inputStr.Replace("mymemicolon", ";").Replace("myfrect", "|");
        }

        /// <summary>
        /// Throws FormatException on invalid base64, which OperateDownloadData logs and rethrows.
        /// </summary>
        private static byte[] FromBase64String(string base64String)
        {
            return Convert.FromBase64String(base64String);
        }
    }
}
