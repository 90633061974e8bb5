/*
 * Holds the settings of an upload task as settable properties: shop, content type, target entity
 * id, operation code and type, detail URL, priority and the uploader engine. ShopId is read from
 * the shop entity's id column and is 0 while Shop is null. Stop halts the engine and then clears
 * InExc.
 */
using DataUtil;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    public class UploadTaskOfPinju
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
        /// <summary>
        /// True while an upload is running; Stop sets it back to false after stopping the engine.
        /// </summary>
        public bool InExc
        {
            get;
            set;
        }
        public NetShopEngine.DataOpeType DataOpeType
        {
            get;
            set;
        }

        /// <summary>
        /// Calls EngineCanUse.Stop directly, so EngineCanUse must be set before Stop is called.
        /// </summary>
        public void Stop()
        {
            EngineCanUse.Stop();
            InExc = false;
        }

        public event UploadTaskFinishEventHandler UploadTaskFinish;

        public void Begin()
        {

        }
        #endregion
    }
}
