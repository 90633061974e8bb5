using System;
using System.Collections.Generic;
using System.Linq;

using SelneNo.Response;
using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Request
{
    /// <summary>
    /// ObdeVio API: add.SKU.pic request
    /// </summary>
    public class AddSKUPicRequest : ObdeVioUploadRequest<AddSKUPicResponse>
    {
        
        /// <summary>
        /// QQ电商的api网关服务分配给合作商的唯一id，可以为qq账号
        /// </summary>
        public Nullable<long> CooperatorId { get; set; }
        /// <summary>
        /// 产品ID
        /// </summary>
        public Nullable<long> SkuId { get; set; }
        /// <summary>
        /// 操作： 1  传图片文件用 2  传url用
        /// </summary>
        public Nullable<long> Option { get; set; }
        /// <summary>
        /// 图片顺序 >0（按顺序覆盖）  -1（按照第一张空位插入）
        /// </summary>
        public Nullable<long> Index { get; set; }
        /// <summary>
        /// 图片FileItem对象
        /// </summary>
        public FileItem Pic { get; set; }
        /// <summary>
        /// 图片url地址，必须是.qq.com的域名
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 图的描述
        /// </summary>
        public string SkuPicDesc { get; set; }
        #region IQQBuyRequest Members

        public override string GetApiName()
        {
            return "http://api.buy.qq.com/item/addSKUPic.xhtml";
        }

        /// <summary>
        /// Pic is not in this map; it goes through GetFileParameters. Option 1 uploads the file and
        /// option 2 uses Url, which must be on a .qq.com domain. Index above 0 overwrites that
        /// slot; -1 fills the first empty slot.
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("skuId", this.SkuId);
            parameters.Add("option", this.Option);
            parameters.Add("index", this.Index);
            parameters.Add("url", this.Url);
            parameters.Add("skuPicDesc", this.SkuPicDesc);
            return parameters;
        }
        /// <summary>
        /// The key "pic" is the form field name for the image; it is added only when there is a file
        /// (a picture sent by Url has none).
        /// </summary>
        public override IDictionary<string, FileItem> GetFileParameters()
        {
            Dictionary<string, FileItem> fileParams = new Dictionary<string, FileItem>();
            if (this.Pic != null)
            {
                fileParams.Add("pic", this.Pic);
            }
            return fileParams;
        }

        #endregion
    }

}
