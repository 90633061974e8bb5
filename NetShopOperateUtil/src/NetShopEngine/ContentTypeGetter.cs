/*
 * Translates between the stored contentType number, the ContentTypeEnum member and its Chinese
 * display name. The two GetContentType overloads turn an integer or a raw database value into a
 * member, and fall back to NONE for anything unknown or empty. GetContentNameByEnum, an extension
 * method on the enum, turns a member back into text. None of the methods throws for an unknown
 * value: callers get NONE or an empty string instead.
 */
using System;
using Renrafen.CommonUtil;

namespace NetShopEngine
{
    /// <summary>
    /// 数据内容类型的查找：由任务行的 contentType 得枚举，由枚举得内容名称
    /// </summary>
    public static class ContentTypeGetter
    {
        /// <summary>
        /// 根据 contentType 获取内容类型，未知的值返回 NONE
        /// </summary>
        public static ContentTypeEnum GetContentType(int contentType)
        {
            // Enum.GetValues lists every declared member, so this is a linear scan. It accepts
            // only numbers that some member actually declares, unlike a plain cast, which would
            // let any integer through.
            foreach (ContentTypeEnum type in Enum.GetValues(typeof(ContentTypeEnum)))
            {
                if (contentType == (int)type)
                {
                    return type;
                }
            }
            // Reached for any number that no member declares, so a stored value the enum does not
            // define reads as NONE rather than as an undefined enum value.
            return ContentTypeEnum.NONE;
        }

        /// <summary>
        /// 根据 contentType（数据库字段值等）获取内容类型，空值返回 NONE
        /// </summary>
        public static ContentTypeEnum GetContentType(object contentType)
        {
            // Null references, database NULLs (DBNull.Value) and values whose text is empty are
            // all treated as no type before conversion, so DataConvert.ToInt is only called on
            // something with text.
            if (contentType == null || contentType == DBNull.Value || contentType.ToString() == "")
            {
                return ContentTypeEnum.NONE;
            }
            // Non-empty values go through DataConvert.ToInt and then the integer overload, so the
            // NONE fallback for unknown numbers applies here too.
            return GetContentType(DataConvert.ToInt(contentType));
        }

        /// <summary>
        /// 根据内容类型获取内容名称
        /// </summary>
        public static string GetContentNameByEnum(this ContentTypeEnum contentType)
        {
            // Each member maps to a fixed Chinese caption. Adding a member to ContentTypeEnum
            // without a case here leaves it with an empty caption.
            switch (contentType)
            {
                case ContentTypeEnum.Product:
                    // Only the enum value takes part in GetContentType, so these captions affect
                    // display text and not the lookup in either direction.
                    return "商品";
                case ContentTypeEnum.Order:
                    return "订单";
                case ContentTypeEnum.ShopSort:
                    return "自定义分类";
                case ContentTypeEnum.Catalog:
                    return "类目";
                case ContentTypeEnum.ShipTemplate:
                    return "运费模板";
                case ContentTypeEnum.Address:
                    return "地址库";
                case ContentTypeEnum.HistoryProduct:
                    return "历史商品";
                case ContentTypeEnum.Complain:
                    return "投诉";
                case ContentTypeEnum.DeliveryAddress:
                    return "买家收货地址";
                case ContentTypeEnum.AfterSaleTemplate:
                    return "售后模板";
                case ContentTypeEnum.ProductStatus:
                    return "商品状态";
                case ContentTypeEnum.ProductStock:
                    return "商品库存";
                case ContentTypeEnum.SpecificProduct:
                    return "抓取商品";
                case ContentTypeEnum.ShopUrl:
                    return "网店地址";
                case ContentTypeEnum.Login:
                    return "登录";
                case ContentTypeEnum.LoginNoSoft:
                    return "登录（无软件）";
                case ContentTypeEnum.Shop:
                    return "网店";
                case ContentTypeEnum.AuthCode:
                    return "授权码";
                case ContentTypeEnum.Token:
                    return "授权令牌";
                case ContentTypeEnum.PRODUCT_BASE:
                    return "商品基础数据";
                case ContentTypeEnum.STK_CAT_PROPERTY:
                    return "类目属性";
                case ContentTypeEnum.CanReleaseCat:
                    return "可发布类目";
                case ContentTypeEnum.RecycleProduct:
                    return "回收站商品";
                case ContentTypeEnum.ReciverAddress:
                    return "收货地址";
                case ContentTypeEnum.ObdeVioItem:
                    return "QQ网购商品";
                case ContentTypeEnum.ObdeVioStallBo:
                    return "QQ网购档口";
                case ContentTypeEnum.SOLD_REPORT:
                    return "已售报表";
                case ContentTypeEnum.ORDER_SALE_LIST:
                    return "订单销售列表";
                case ContentTypeEnum.ORDER_ExpressRecord:
                    return "订单快递记录";
                case ContentTypeEnum.ORDER_WaybillRecord:
                    return "订单运单记录";
                // These members have Chinese identifiers and return the same text as their name.
                case ContentTypeEnum.品牌:
                    return "品牌";
                case ContentTypeEnum.产地:
                    return "产地";
                case ContentTypeEnum.尺寸:
                    return "尺寸";
                case ContentTypeEnum.店铺联系方式:
                    return "店铺联系方式";
                case ContentTypeEnum.OrderFino:
                    return "订单信息";
                case ContentTypeEnum.OrderLogistics:
                    return "订单物流";
                case ContentTypeEnum.SuitTemplet:
                    return "套餐模板";
                case ContentTypeEnum.CatTemplet:
                    return "类目模板";
                case ContentTypeEnum.CatBrandModel:
                    return "类目品牌型号";
                case ContentTypeEnum.PaiMai:
                    return "拍卖";
                case ContentTypeEnum.PaiMaiImg:
                    return "拍卖图片";
                case ContentTypeEnum.Denounce:
                    return "举报";
                case ContentTypeEnum.DenounceMod:
                    return "举报修改";
                case ContentTypeEnum.ProductMsg:
                    return "商品信息";
                case ContentTypeEnum.ShopMsg:
                    return "店铺信息";
                case ContentTypeEnum.Rate:
                    return "评价";
                case ContentTypeEnum.Product_BatchDelete:
                    return "批量删除商品";
                case ContentTypeEnum.PerformContent:
                    return "履约内容";
                case ContentTypeEnum.BargainContent:
                    return "议价内容";
                case ContentTypeEnum.AdvertiseContent:
                    return "广告内容";
                case ContentTypeEnum.MyBargainContent:
                    return "我的议价";
                case ContentTypeEnum.RelatedProductContent:
                    return "关联商品";
                case ContentTypeEnum.PromotionTemplateContent:
                    return "促销模板";
                case ContentTypeEnum.InShopSaleProduct:
                    return "店内在售商品";
                case ContentTypeEnum.WarnProduct:
                    return "违规商品";
                case ContentTypeEnum.OnSaleProduct:
                    return "在售商品";
                case ContentTypeEnum.ShopLaws:
                    return "店铺规则";
                case ContentTypeEnum.YouaItemList:
                    return "有啊商品列表";
                case ContentTypeEnum.YouaItemListAsyn:
                    return "有啊商品列表（异步）";
                case ContentTypeEnum.YouaSaleItem:
                    return "有啊在售商品";
                case ContentTypeEnum.ProductList:
                    return "商品列表";
                case ContentTypeEnum.PrdJustNameList:
                    return "商品名称列表";
                case ContentTypeEnum.PrdList:
                    return "商品列表（明细）";
                case ContentTypeEnum.PrdListJuMu:
                    return "商品列表（聚募）";
                case ContentTypeEnum.HistorySellProductProperty:
                    return "历史销售属性";
                // NONE and any member not listed fall here. The result is an empty string, never
                // null, so callers can concatenate it without a null check.
                default:
                    return string.Empty;
            }
        }
    }
}
