using System;
using System.Collections.Generic;
using DataUtil;
using NetShop.OperateUtil;
using NetShopEngine;


namespace NetShop.Client.DTO
{
    /// <summary>
    /// 商品复制DTO  
    /// </summary>
    public class ShopCopyDTO
    {
        /// <summary>
        /// 源店铺商品Id
        /// </summary>
        public int SourcePrdId { get; set; }

        /// <summary>
        /// 目标店铺商品Id
        /// </summary>
        public int TargetPrdId { get; set; }

        /// <summary>
        /// 源店铺商品名称
        /// </summary>
        public string SourcePrdName { get; set; }

        /// <summary>
        /// 源店铺中的店铺分类Id
        /// </summary>
        public string SourceShopSortIds { get; set; }

        /// <summary>
        /// 源店铺中的店铺分类名称
        /// </summary>
        public string SourceShopSortNames { get; set; }

        /// <summary>
        /// 源平台分类Id
        /// </summary>
        public int SourcePrdSortId { get; set; }

        /// <summary>
        /// 源平台分类名称
        /// </summary>
        public string SourcePrdSortName { get; set; }

        /// <summary>
        /// 目标平台匹配的平台分类集合
        /// </summary>
        public IList<DataUtil.Entity> LstEntTargetPrdSort { get; set; }

        /// <summary>
        /// 目标平台分类Id
        /// </summary>
        public int TargetPrdSortId { get; set; }

        /// <summary>
        /// 目标平台分类名称
        /// </summary>
        public string TargetPrdSortName { get; set; }

        /// <summary>
        /// 生成文件结果
        /// </summary>
        public String Result { get; set; }

        /// <summary>
        /// 上传商品任务Id
        /// </summary>
        public int UploadTaskId { get; set; }

        /// <summary>
        /// 出售平台商品名称字典集合
        /// </summary>
        public Dictionary<string, int> DicSellProNameAndProId { get; set; }
    }
}
