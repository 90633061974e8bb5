/*
 * Holds one QQ download task detail as plain settable properties for the IDownloadTaskDetail
 * contract. Begin does nothing and this class never raises DownloadDataFinish; Stop halts the
 * assigned gather engine, if any, and clears InExc.
 */
using DataUtil;
using NetShopEngine;

namespace NetShop.Synch
{
    public class DownloadTaskDetailOfQQ : IDownloadTaskDetail
    {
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


        public Entity DownloadTaskDetailEntity
        {
            get;
            set;
        }

        public string Remark
        {
            get;
            set;
        }
        public Entity Shop
        {
            get;
            set;
        }
        /// <summary>
        /// Read-only and derived from the Shop entity's "id" column; it returns 0 while Shop is
        /// unset.
        /// </summary>
        public int ShopId
        {
            get
            {
                if (null!=Shop)
                {
                    return Shop.GetInt("id");
                }
                return 0;
            }
        }

        public SysInfoEnum SysInfo
        {
            get;
            set;
        }
        public ContentTypeEnum ContentType
        {
            get;
            set;
        }
       

        public int TaskId
        {
            get;
            set;
        }

        public int TaskDetailId
        {
            get;
            set;
        }
        public string DetailUrl
        {
            get;
            set;
        }
        public GatherEngine EngineCanUse
        {
            get;
            set;
        }

        public bool InExc
        {
            get;
            set;
        }


        /// <summary>
        /// Works without an engine assigned; InExc is cleared either way.
        /// </summary>
        public void Stop()
        {
            if (null!=EngineCanUse)
            {
                EngineCanUse.Stop();
            }
            InExc = false;
        }

        #region ITask 成员
        public event DownloadDataFinishEventHandler DownloadDataFinish;
        public void Begin()
        {

        }
        #endregion

    }
}
