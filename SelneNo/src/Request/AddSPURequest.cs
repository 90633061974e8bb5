using System.Collections.Generic;
using SelneNo.Response;

namespace SelneNo.Request
{
    /// <summary>
    ///添加商品_SPU接口请求实体 
    /// </summary>
    public class AddSPURequest : ObdeVioRequest<AddSPUResponse>
    {

        /// <summary>
        /// Endpoint for creating a product SPU under a category.
        /// </summary>
        public override string GetApiName()
        {
            return "http://api.buy.qq.com/item/addSPU.xhtml";
        }


        /// <summary>
        /// 合作商ID
        /// 注:必填
        /// </summary>
        public long? CooperatorId { get; set; }

        /// <summary>
        /// 商品分类ID
        /// 注:必填
        /// </summary>
        public long? CategoryId { get; set; }

        /// <summary>
        /// Spu 销售属性 可以有多个Spu属性，但是得到数组中 
        /// 如果存在此类属性id=1234（苹果手机），没有此属性（AppStore 1000M，iphone5s联通4G,白色）
        /// 新增 参数AttrType为31时需要传标准库ID
        /// 注:必填
        /// </summary>
        public string SpuKeyAttr { get; set; }

        /// <summary>
        /// 销售属性
        /// 说明:非销售属性，格式仍然是attrId：optionId
        /// 注:必填
        /// </summary>
        public string SpuSaleAttr { get; set; }

        /// <summary>
        /// 获取请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            // SpuKeyAttr and SpuSaleAttr are passed through as preformatted strings in
            // attrId:optionId form; this class does not build or check that format.
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("categoryId", this.CategoryId);
            parameters.Add("spuKeyAttr", this.SpuKeyAttr);
            parameters.Add("spuSaleAttr", this.SpuSaleAttr);
            return parameters;
        }

    }
}
