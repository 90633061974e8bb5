using NetShop.OperateUtil;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// Print settings for a delivery bill. The show* flags toggle sections. Font sizes, paper size,
    /// copy counts and offsets are strings and must be parsed before use.
    /// </summary>
    public class LogisiticsBillPrintSettingDTO
    {
        /// <summary>
        /// 显示标题
        /// </summary>
        public bool showTitle { get; set; }

        /// <summary>
        /// 打印单标题
        /// </summary>
        public string titlecCntent { get; set; }
        /// <summary>
        /// 显示页码
        /// </summary>
        public bool showPage { get; set; }

        /// <summary>
        /// 显示交易号
        /// </summary>
        public bool showTradeCode { get; set; }

        /// <summary>
        /// 显示发货日期
        /// </summary>
        public bool showSendTime { get; set; }

         /// <summary>
        /// 显示买家姓名
        /// </summary>
        public bool showBuyerName { get; set; }

        /// <summary>
        /// 显示订单来源平台帐号
        /// </summary>
        public bool showBuyerAccount { get; set; }
        /// <summary>
        /// 显示手机号
        /// </summary>
        public bool showBuyerMobile { get; set; }
        /// <summary>
        /// 显示电话
        /// </summary>
        public bool showBuyerPhone { get; set; }
 
        /// <summary>
        /// 买家地址
        /// </summary>
        public bool showBuyerAddress { get; set; }
        /// <summary>
        /// 买家备注
        /// </summary>
        public bool showBuyerMessage { get; set; }
        /// <summary>
        /// 卖家姓名
        /// </summary>
        public bool showSellerName { get; set; }
        /// <summary>
        /// 卖家账号
        /// </summary>
        public bool showSellerAccount { get; set; }
        /// <summary>
        /// 卖家手机
        /// </summary>
        public bool showSellerMobile { get; set; }
        /// <summary>
        /// 卖家电话
        /// </summary>
        public bool showSellerPhone { get; set; }
        /// <summary>
        /// 卖家商铺
        /// </summary>
        public bool showSellerShop { get; set; }
        /// <summary>
        /// 卖家备注
        /// </summary>
        public bool showSellerMessage { get; set; }

        /// <summary>
        /// 字体大小title
        /// </summary>
        public string titleSize { get; set; }

        /// <summary>
        /// 字体大小content
        /// </summary>
        public string contentSize { get; set; }
        /// <summary>
        /// 卖家地址
        /// </summary>
        public bool showSalerAddress { get; set; }
        /// <summary>
        /// 显示物流公司
        /// </summary>
        public bool showShipCompany { get; set; }
        /// <summary>
        /// 显示物流单号
        /// </summary>
        public bool showLogisticsNo { get; set; }
        /// <summary>
        /// 显示备注
        /// </summary>
        public bool showMemo { get; set; }
        /// <summary>
        /// 备注内容
        /// </summary>
        public string memo { get; set; }
        /// <summary>
        /// 发货单页宽
        /// </summary>
        public string paperSize { get; set; }
        /// <summary>
        /// 打印联数
        /// </summary>
        public string copiesPerPerper { get; set; }
        /// <summary>
        /// 打印份数
        /// </summary>
        public string printCopies { get; set; }
        /// <summary>
        /// 显示联次标题
        /// </summary>
        public bool showCopyTitle { get; set; }
        /// <summary>
        /// 联次标题1
        /// </summary>
        public string copyTitle1 { get; set; }
        /// <summary>
        /// 联次标题2
        /// </summary>
        public string copyTitle2 { get; set; }
        /// <summary>
        /// 联次标题3
        /// </summary>
        public string copyTitle3 { get; set; }
        /// <summary>
        /// 联次标题4
        /// </summary>
        public string copyTitle4 { get; set; }
        /// <summary>
        /// 发货单宽度
        /// </summary>
        public string paperWidth { get; set; }
        /// <summary>
        /// 发货单高度
        /// </summary>
        public string paperHigh { get; set; }
        /// <summary>
        /// 打印位置偏移量,left
        /// </summary>
        public string printOffsetL { get; set; }

        /// <summary>
        /// 打印位置偏移量,right
        /// </summary>
        public string printOffsetR { get; set; }

        /// <summary>
        /// 打印位置偏移量,top
        /// </summary>
        public string printOffsetT { get; set; }

        /// <summary>
        /// 打印位置偏移量,bottom
        /// </summary>
        public string printOffsetB { get; set; }
    }
}
