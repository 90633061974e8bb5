using System;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// 商品数据传输类
    /// </summary>
    public class ProductItemDTO
    {
        /// <summary>
        /// ID
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 系统类型ID
        /// </summary>
        public int sysId { get; set; }
        /// <summary>
        /// 店铺ID
        /// </summary>
        public int shopId { get; set; }
        /// <summary>
        /// 宝贝类型（新旧程度）ID
        /// </summary>
        public string newOrOld { get; set; }
        /// <summary>
        /// 商品所在地 省ID
        /// </summary>
        public string province { get; set; }
        /// <summary>
        /// 商品所在地 省名称
        /// </summary>
        public string provinceName { get; set; }
        /// <summary>
        /// 商品所在地 地市ID
        /// </summary>
        public string city { get; set; }
        /// <summary>
        /// 商品所在地 地市名称
        /// </summary>
        public string cityName { get; set; }
        /// <summary>
        /// 商品图片
        /// </summary>
        public string photo { get; set; }
        /// <summary>
        /// 出售模式（一口价/拍卖）ID
        /// </summary>
        public string sellType { get; set; }
        /// <summary>
        /// 出售模式（一口价/拍卖）Name
        /// </summary>
        public string sellTypeName { get; set; }
        /// <summary>
        /// 价格 指导价格
        /// </summary>
        public decimal? price { get; set; }
        /// <summary>
        /// 价格加价幅度
        /// </summary>
        public decimal? priceRise { get; set; }
        /// <summary>
        /// 库存
        /// </summary>
        public int? nums { get; set; }
        /// <summary>
        /// 每人限购数量
        /// </summary>
        public int? limitNums { get; set; }
        /// <summary>
        /// 有效期
        /// </summary>
        public string validDate { get; set; }
        /// <summary>
        /// 物流包邮方式ID
        /// </summary>
        public string shipWay { get; set; }
        /// <summary>
        /// 物流包邮方式Name
        /// </summary>
        public string shipWayName { get; set; }
        /// <summary>
        /// 是否使用运费模版Texst
        /// </summary>
        public string useShipTpl { get; set; }
        /// <summary>
        /// 物流包邮-物流模板Id
        /// </summary>
        public int? shipTplId { get; set; }
        /// <summary>
        /// 物流包邮-平邮运费
        /// </summary>
        public decimal? shipSlow { get; set; }
        /// <summary>
        /// 物流包邮-快递运费
        /// </summary>
        public decimal? shipFast { get; set; }
        /// <summary>
        /// 物流包邮-EMS运费
        /// </summary>
        public decimal? shipEMS { get; set; }
        /// <summary>
        /// 是否立即发布
        /// </summary>
        public string onSell { get; set; }
        /// <summary>
        /// 预约发布-发布日期
        /// </summary>
        public DateTime? onSellDate { get; set; }
        /// <summary>
        /// 预约发布-发布时刻
        /// </summary>
        public string onSellHour { get; set; }
        /// <summary>
        /// 预约发布-发布分钟
        /// </summary>
        public string onSellMin { get; set; }
        /// <summary>
        /// 付款方式-仅使用支付宝
        /// </summary>
        public string payType { get; set; }

        /// <summary>
        /// The flag fields are strings, as in ProductListQuery, so an unset value differs from
        /// false.
        /// </summary>
        public string isRmd { get; set; }
        public string isReturn { get; set; }
        public string isTicket { get; set; }
        public string discount { get; set; }
        public string ticketName { get; set; }
        public string isRepair { get; set; }
        public string repairName { get; set; }
        public string isAutoPub { get; set; }
        public string isVirtual { get; set; }
        
        /// <summary>
        /// renrafenUserName also appears on GetUserCreditDTO.
        /// </summary>
        public string renrafenUserName { get; set; }

        /// <summary>
        /// 对应生产线商品资料ID
        /// </summary>
        public int kcItemId { get; set; }

        /// <summary>
        /// 商品编码KCCODE
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// 对应生产线商品名称
        /// </summary>
        public string kcItemName { get; set; }
           
        /// <summary>
        /// 商品状态
        /// </summary>
        public int state { get; set; }

        /// <summary>
        /// 在线标识
        /// </summary>
        public string onlineKey { get; set; }

        /// <summary>
        /// 图片是否修改
        /// </summary>
        public int photoModified { get; set; }
        /// <summary>
        /// 商品在EC端的地址
        /// </summary>
        public string detailUrl { get; set; }
        /// <summary>
        /// 商品在淘宝端的地址sChoiceUrl
        /// </summary>
        public string showUrl { get; set; }
        /// <summary>
        /// 顺序：快速上下架，列表，描述&&定时上架发布，描述&&上架发布，描述&&立即上架发布，描述&&立即上架
        /// </summary>
        public string operateTypes { get; set; }

        #region 公共部分
        /// <summary>
        /// 商品所属类目ID
        /// </summary>
        public string shopSortIds { get; set; }
        /// <summary>
        /// 商品所属类目
        /// </summary>
        public string shopSortNames { get; set; }
         
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime crtDate { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime modifyDate { get; set; }
        /// <summary>
        /// 是否需要上传，是否已上传
        /// </summary>
        public int synchState { get; set; }
        /// <summary>
        /// 商品删除标识
        /// </summary>
        public int del { get; set; }

        #endregion

        #region amazon
        /// <summary>
        /// Amazon-only fields are nullable, so they stay null for other marketplaces.
        /// </summary>
        public decimal? weight { get; set; }
        public string size { get; set; }
        public int? subStock { get; set; }
        public int? afterSaleId { get; set; }
        /// <summary>
        /// 进价
        /// </summary>
        public decimal buyingPrice { get; set; }
        /// <summary>
        /// 售价
        /// </summary>
        public decimal salesPrice { get; set; }
        
        #endregion
   
        #region UI页面的辅助展示属性
        /// <summary>
        /// 商品信息辅助属性_Message为什么是被上传忽略的信息 ③：上传忽略信息
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 商品描述 定时上架发布 ④：商品描述
        /// </summary>
        public string content { get; set; }
        /// <summary>
        /// 上传失败原因 FaultReason 上传的时候把原因放到这里来
        /// </summary>
        public string uploadFailMsg { get; set; }
        /// <summary>
        /// 失败原因
        /// </summary>
        public string faultReason { get; set; }
        #endregion
    }
}
