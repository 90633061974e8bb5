using NetShopEngine;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// One upload task entry. DataOperateCode and DataOperateValue describe the same operation, and
    /// OrderCode with UploadEntityId name the uploaded entity.
    /// </summary>
    public class UploadTaskDetailDTO
    {
        /// <summary>
        /// 商铺Id
        /// </summary>
        public int ShopID { get; set; }

        /// <summary>
        /// 实体链接
        /// </summary>
        public string DetailUrl { get; set; }

        /// <summary>
        /// 上传内容类型
        /// </summary>
        public int ContentType { get; set; }

        /// <summary>
        /// 数据操作码
        /// </summary>
        public string DataOperateCode { get; set; }

        /// <summary>
        /// 数据操作值
        /// </summary>
        public int DataOperateValue { get; set; }

        /// <summary>
        /// 数据操作Id
        /// </summary>
        public int OperateId { get; set; }

        /// <summary>
        /// 数据名称
        /// </summary>
        public string DataName { get; set; }

        /// <summary>
        /// 数据操作名称
        /// </summary>
        public string OperateName { get; set; }
        /// <summary>
        /// 上传实体的单号(例如:订单单号)
        /// </summary>
        public string OrderCode { get; set; }
        /// <summary>
        /// 上传实体的ID(例如:订单Id)
        /// </summary>
        public int UploadEntityId { get; set; }
    }
}
