/*
 * Holds the state that an IDownloadTask exposes for a product-stock download: the shop, content
 * type, task id, priority, gather engine and the InExc running flag. Begin has an empty body, so
 * it neither sets InExc nor starts the engine.
 */
using System.Windows.Forms;
using DataUtil;
using NetShop.OperateUtil;
using NetShopEngine;

namespace NetShop.Synch
{
    class DownloadTaskOfProductStock:IDownloadTask
    {
        public string SysName { get; set; }

        public string ContentTypeName { get; set; }

        public string ShopName { get; set; }

        public string DataName { get; set; }

        public DownloadAndUploadTaskControllerService ControllerService { get; set; }

        public Entity DownloadTaskEntity { get; set; }
        public ContentTypeEnum ContentType { get; set; }

        Entity shop;
        public event DownloadInitialFinishEventHandler DownloadInitialFinish;
        public Entity Shop { get { return shop; } set { shop = value; } }
        /// <summary>
        /// Falls back to 0 when no shop entity is set, otherwise reads the entity's "id" value.
        /// </summary>
        public int ShopId
        {
            get
            {
                if (Shop != null)
                    return Shop.GetInt("id");
                return 0;
            }
        }
        public int ElapsedTime { get; set; }

        public int TaskId { get; set; }

        /// <summary>
        /// 采集使用的引擎
        /// </summary>
        public GatherEngine EngineCanUse { get; set; }
        public bool InExc { get; set; }
        /// <summary>
        /// Halts the engine first, then clears InExc.
        /// </summary>
        public void Stop()
        {
            EngineCanUse.Stop();
            this.InExc = false;
        }

        public int Priority { get; set; } 

        public bool DetailCreated { get; set; }


        public void Begin()
        {

        }
    }
}
