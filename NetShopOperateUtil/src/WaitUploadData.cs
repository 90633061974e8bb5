/*
 * Holds one item queued for upload. It carries the content type, the data operation, the data row
 * and shop row, and the previous upload state, operation record id and failure reason. All values
 * are fixed by the constructor, since the setters are private.
 */
using DataUtil;
using NetShopEngine;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 一条等待上传的数据：内容类型、数据操作、数据、网店，及其上次上传的状态、操作记录编号和失败原因
    /// </summary>
    public class WaitUploadData
    {
        public WaitUploadData(ContentTypeEnum contentType, DataOpeType dataOpeType, Entity uploadData, Entity shop, int initialUploadState, int optId, string uploadFailRs)
        {
            this.ContentType = contentType;
            this.DataOpeType = dataOpeType;
            this.UploadData = uploadData;
            this.Shop = shop;
            this.InitialUploadState = initialUploadState;
            this.OptId = optId;
            this.UploadFailRs = uploadFailRs;
        }

        public ContentTypeEnum ContentType { get; private set; }
        public DataOpeType DataOpeType { get; private set; }
        public Entity UploadData { get; private set; }
        public Entity Shop { get; private set; }
        public int InitialUploadState { get; private set; }
        public int OptId { get; private set; }
        public string UploadFailRs { get; private set; }
    }
}
