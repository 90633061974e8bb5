/*
 * Holds the state of one shop's download task as settable properties: display names, controlling
 * service, stored entity, content type, shop, timing, priority and gather engine. ShopId is read
 * from the shop entity's id column. Stop halts any attached engine and marks the task as no longer
 * running.
 */
using NetShopEngine;
using DataUtil;
using System.Web;
using Renrafen.CommonUtil;
namespace NetShop.Synch
{
    public class DownloadTaskOfPinju : IDownloadTask
    {
        #region ITask 成员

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

        #endregion

        #region IDownloadTask 成员

        public DownloadAndUploadTaskControllerService ControllerService
        {
            get;
            set;
        }

        public Entity DownloadTaskEntity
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
                // Returns 0 when no Shop has been assigned.
                if (Shop != null)
                    return Shop.GetInt("id");
                return 0;
            }
        }

        public int ElapsedTime
        {
            get;
            set;
        }
                
        public int TaskId
        {
            get;
            set;
        }

        public bool DetailCreated
        {
            get;
            set;
        }

        public int Priority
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
        public void Stop()
        {
            // The engine is stopped only if one is attached, but InExc is cleared in either case.
            if (this.EngineCanUse != null)
            {
                this.EngineCanUse.Stop();
            }
            this.InExc = false;
        }
        public event DownloadInitialFinishEventHandler DownloadInitialFinish;
        #endregion

        #region ITask 成员

        public void Begin()
        {
        }

        #endregion
    }
}
