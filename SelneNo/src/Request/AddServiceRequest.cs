using System.Collections.Generic;
using SelneNo.Response;

namespace SelneNo.Request
{
    /// <summary>
    /// 添加服务单接口请求实体
    /// </summary>
    public class AddServiceRequest : ObdeVioRequest<AddServiceResponse>
    {

        /// <summary>
        /// Endpoint address used for this request; the reply is read as AddServiceResponse.
        /// </summary>
        public override string GetApiName()
        {
            return "http://api.buy.qq.com/afterservice/addService.xhtml";
        }


        /// <summary>
        /// 合作商ID
        /// 注:必填
        /// </summary>
        public long? CooperatorId { get; set; }

        /// <summary>
        /// 合作商分配的逻辑订单id
        /// 0≤disBdealId≤4294967295L bigint 10 订单号
        /// 注：非必填，
        /// 如果disWdealId，disItemId两个参数为空，则这个订单号为必选参数 
        /// </summary>
        public string DisBdealId { get; set; }

        /// <summary>
        /// 合作商分配的子订单id 
        /// 0≤disWdealId≤4294967295L  bigint   10  子订单id
        /// 注：非必填，
        /// 如果disBdealId，disItemId两个参数为空，则这个子订单号为必选参数 
        /// </summary>
        public string DisWdealId { get; set; }

        /// <summary>
        /// 合作商分配的商品SKUID
        /// 0&lt;disItemId&lt;4294967295L bigint   10 
        /// 注：非必填
        /// 如果disBdealId，disWdealId两个参数为空，则这个商品SKUID为必选参数 
        /// </summary>
        public string DisItemId { get; set; }

        /// <summary>
        /// 服务单申请方式
        /// 1为退货  2为换货
        /// 注:必填
        /// </summary>
        public long? Wish { get; set; }

        /// <summary>
        /// 退款方式 当 wish=1的时候必填
        /// 1：网银退款 
        /// 2：补偿金退款 
        /// 3：CFT退款 
        /// 4：充值卡退款 
        /// 注：非必填
        /// </summary>
        public long? Channel { get; set; }

        /// <summary>
        /// 银行名称，当channel=1的时候必填 默认512）
        /// 注：非必填
        /// </summary>
        public string Bank { get; set; }

        /// <summary>
        /// 银行账户，当channel=1的时候必填 长度为0~64
        /// 注：非必填
        /// </summary>
        public string Account { get; set; }

        /// <summary>
        /// 银行账户名， 当channel=1的时候必填 长度为0~64
        /// 注：非必填
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 申请原因
        /// refund=601：不想买了
        /// refund=602：订单选择有误
        /// refund=603：商品实拍与图片不符
        /// refund=604：商品质量不符合要求
        /// refund=605：商品发错型号
        /// refund=606：商品不够新：
        /// refund=607：无相关原因
        /// exchange=701：领取赠品：换收货地址
        /// exchange=702：订单选择有误
        /// exchange=703：商品实拍与图片不符
        /// exchange=704：商品质量不理想
        /// exchange=706：商品不够新
        /// exchange＝707：无相关原因
        /// 注:必填
        /// </summary>
        public long? Reason { get; set; }

        /// <summary>
        /// 申请原因备注 长度为0~1000
        /// 注:必填
        /// </summary>
        public string Detail { get; set; }

        /// <summary>
        /// 售后商品数量
        /// 1≤refundnum≤4294967295
        /// 注：返回数量小于等于订单商品数量
        /// 注:必填
        /// </summary>
        public long? Refundnum { get; set; }

        /// <summary>
        /// 收货地址 长度是0~999
        /// 注：非必填
        /// </summary>
        public string Recvaddr { get; set; }

        /// <summary>
        /// 收货人的手机号码 长度是1~200 符合手机 固话正则 格式
        /// 注:必填
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// 获取请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            // At least one of disBdealId, disWdealId or disItemId must identify the item; Channel
            // applies when Wish is 1, and Bank, Account and Name apply when Channel is 1. None of
            // this is checked here, so every field is sent as set.
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("disBdealId", this.DisBdealId);
            parameters.Add("disWdealId", this.DisWdealId);
            parameters.Add("disItemId", this.DisItemId);
            parameters.Add("wish", this.Wish);
            parameters.Add("channel", this.Channel);
            parameters.Add("bank", this.Bank);
            parameters.Add("account", this.Account);
            parameters.Add("name", this.Name);
            parameters.Add("reason", this.Reason);
            parameters.Add("detail", this.Detail);
            parameters.Add("refundnum", this.Refundnum);
            parameters.Add("recvaddr", this.Recvaddr);
            parameters.Add("mobile", this.Mobile);
            return parameters;
        }

    }
}
