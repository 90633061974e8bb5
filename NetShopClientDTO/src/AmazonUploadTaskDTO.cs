using System;
using System.Collections.Generic;
using NetShop.OperateUtil;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// Groups the waiting upload rows of one shop into a single task.
    /// </summary>
    public class AmazonUploadTaskDTO
    {
        /// <summary>
        /// Type is "FILE" for offline uploads, according to its doc.
        /// </summary>
        public int ShopId { get; set;}
        /// <summary>
        /// 类型 凡是需要离线上传的，都标记为FILE
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// 店铺名称
        /// </summary>
        public string ShopName { get; set; }
        /// <summary>
        /// 上传类型
        /// </summary>
        public int ContentType { get; set; }
        /// <summary>
        /// UI上显示的名字
        /// </summary>
        public string DataName { get; set; }
        /// <summary>
        /// 任务执行类型
        /// </summary>
        public string OperateName { get; set; }
        /// <summary>
        /// 数据操作代码
        /// </summary>
        public string DataOperateCode { get; set; }
        /// <summary>
        /// The list is null unless a caller assigns it.
        /// </summary>
        public IList<WaitUploadDataDTO> amazonUploadTaskList { get; set; }
        
    }
}
