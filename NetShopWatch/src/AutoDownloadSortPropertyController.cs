/*
 * Runs one background worker that, while CPU load is low, keeps asking the service for the next
 * sort whose properties need downloading and downloads them with the call that matches its sort
 * type. StartDownload and StopDownload flip InExc. Setting it true creates a new thread and
 * records it in downloadThread. The loop exits once InExc is false or another thread has replaced
 * it. A failing sort is retried on later passes before the worker gives up and clears the flag
 * itself.
 */
using System;
using System.Threading;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Common;
using NetShopEngine;

namespace NetShop.Watch
{
    class AutoDownloadSortPropertyController : BaseController
    {
        /// <summary>
        /// The single shared instance, handed out by GetSingleInstance; the constructor is private,
        /// so no other instance can be made.
        /// </summary>
        private static AutoDownloadSortPropertyController controller = new AutoDownloadSortPropertyController();
        private Boolean inExc;
        /// <summary>
        /// Volatile so the running loop sees a replacement thread at once; a worker whose thread no
        /// longer matches this field ends its loop.
        /// </summary>
        private volatile Thread downloadThread;
        private PropertyAndValueDownload propertyAndValueDownload;
        private AutoDownloadSortPropertyControllerService service;

        private AutoDownloadSortPropertyController()
        {
            this.propertyAndValueDownload = new PropertyAndValueDownload();
            this.service = new AutoDownloadSortPropertyControllerService();
            this.inExc = false;
        }

        public Boolean InExc
        {
            get { return inExc; }
            // Only true starts work; false just stores the flag, and the worker stops at its next
            // loop check.
            private set
            {
                this.inExc = value;
                if (inExc)
                {
                    Thread thread = new Thread(Download);
                    thread.IsBackground = true;
                    this.downloadThread = thread;
                    thread.Start();
                }
            }
        }

        private Boolean CanDownload()
        {
            try
            {
                // For example, a reading of 15 allows a download and 35 skips this pass; the loop
                // then waits another second and checks again.
                if (CpuCounter.CurrentCpu <= 20F)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                // If the counter cannot be read, downloading is allowed rather than skipped.
                return true;
            }
        }

        private void Download()
        {
            try
            {
                Int32 sortId = 0;
                SortTypeEnum sortTypeEnum = SortTypeEnum.System;
                Int32 tryTimes = 0;
                AutoDownloadSortPropertyControllerDTO dto=null;
                while (inExc && Thread.CurrentThread == this.downloadThread)
                {
                    Thread.Sleep(1000);
                    try
                    {
                        if(!this.CanDownload())
                        { 
                            continue; 
                        }
                        // dto stays set after a failure, so the same sort is tried again on the
                        // next pass instead of a new one being fetched.
                        if(dto==null)
                        {
                            AutoDownloadSortPropertyControllerDTO newDto = this.service.GetFirstSortWhereNeedDownloadProperty();
                            if(newDto==null)
                            {
                                continue;
                            }
                            dto=newDto;
                            tryTimes=0;
                        }
                        sortId = dto.SortId;


                        // A SortType other than 0, 1 or 2 downloads nothing but is still treated
                        // as done below.
                        if (dto.SortType == 0)
                        {
                            sortTypeEnum = SortTypeEnum.System;
                            this.propertyAndValueDownload.DownloadPropertyInfoBySysSortId(sortId, false);
                        }
                        else if (dto.SortType == 1)
                        {
                            sortTypeEnum = SortTypeEnum.Catalog;
                            this.propertyAndValueDownload.DownloadPropertyInfoByPrdSortId(sortId);
                        }
                        else if (dto.SortType == 2)
                        {
                            sortTypeEnum = SortTypeEnum.Property;
                            this.propertyAndValueDownload.DownloadPropertyDefValueBySysSortId(sortId);
                        }
                        System.GC.Collect();
                        tryTimes = 0;
                        dto = null;
                    }
                    catch (Exception ex)
                    {
                        if (sortId > 0)
                        {
                            ExceptionLog.WriteLog(ex,"自动化下载"+sortTypeEnum.ToString()+"类目"+sortId+"的属性失败");
                        }
                        else
                        {
                            ExceptionLog.WriteLog(ex, "自动化下载类目的属性失败");
                        }
                        // Trace: failures at tryTimes 0, 1 and 2 raise it to 3, and the fourth
                        // failure fails this test and stops the worker, so each sort gets four
                        // attempts. A failure while no dto is held, such as in the fetch, stops
                        // the worker at once.
                        if (tryTimes < 3 && dto!=null)
                        {
                            tryTimes++;
                        }
                        else
                        {
                            // Only the current worker clears the flag, so an old thread cannot
                            // switch off a worker that was restarted in the meantime.
                            if (Thread.CurrentThread == this.downloadThread)
                            {
                                // Set on the field, not the property, so no new thread is started.
                                this.inExc = false;
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "自动化下载类目属性时出现异常");
            }
            Thread.CurrentThread.Abort();
        }

        /// <summary>
        /// 获取AutoDownloadSortPropertyController实例
        /// </summary>
        /// <returns>AutoDownloadSortPropertyController实例</returns>
        public static AutoDownloadSortPropertyController GetSingleInstance()
        {
            return controller;
        }
        /// <summary>
        /// 启动自动化下载类目属性
        /// </summary>
        public void StartDownload()
        {
            if (InExc) return;
            InExc = true;
        }
        /// <summary>
        /// 停止自动化下载类目属性
        /// </summary>
        public void StopDownload()
        {
            if (!InExc) return;
            InExc = false;
        }
    }
}
