/*
 * Database table and column names kept as string constants, one static class per table with
 * tableName and a nested columnName class, so queries and row lookups share one spelling. Each
 * value must match the database name exactly, including its case and spellings such as payAcount
 * and bill_refundment. Because these are const, the strings are copied into compiled callers, so
 * changing one requires rebuilding every assembly that uses it.
 */
namespace NetShop.Synch
{
    // 表名和字段名（数据库中的名称）

    public static class BillOrder
    {
        /// <summary>
        /// Order header table; its state column holds the numbers that BillOrderState defines.
        /// </summary>
        public const string tableName = "bill_order";

        /// <summary>
        /// Every table class nests its column names in a class called columnName, so references
        /// read as BillOrder.columnName.state; only the names listed here exist as constants.
        /// </summary>
        public static class columnName
        {
            public const string receiverName = "receiverName";
            public const string receiverStreetAddress = "receiverStreetAddress";
            public const string receiverDistrict = "receiverDistrict";
            public const string receiverDistrictId = "receiverDistrictId";
            public const string receiverZip = "receiverZip";
            public const string receiverPhone = "receiverPhone";
            public const string receiverMobile = "receiverMobile";
            public const string logisticsType = "logisticsType";
            public const string billType = "billType";
            public const string shopId = "shopId";
            public const string orderCode = "orderCode";
            /// <summary>
            /// Values follow BillOrderState, which takes its numbers from OrderStatusEnum.
            /// </summary>
            public const string state = "state";
            public const string tradeTime = "tradeTime";
            public const string buyerAccount = "buyerAccount";
            public const string buyerName = "buyerName";
            public const string buyerNick = "buyerNick";
            public const string buyerAddress = "buyerAddress";
            public const string buyerPhone = "buyerPhone";
            public const string buyerIMAccount = "buyerIMAccount";
            public const string buyerMessage = "buyerMessage";
            public const string shippingType = "shippingType";
            public const string postFee = "postFee";
            public const string payment = "payment";
            public const string payAcountType = "payAcountType";
            public const string payAcount = "payAcount";
            public const string tradeCode = "tradeCode";
            public const string payTime = "payTime";
            public const string receiptTime = "receiptTime";
            public const string deliveryTime = "deliveryTime";
            public const string appraiseState = "appraiseState";
            public const string detailUrl = "detailUrl";
            public const string orderRemark = "orderRemark";
            public const string sellerMessage = "sellerMessage";
            public const string orderRemarkFlag = "orderRemarkFlag";
            public const string renrafenUserName = "renrafenUserName";
            public const string isDelete = "isDelete";
            public const string totalFee = "totalFee";
            /// <summary>
            /// The order's id column; bill_orderProduct and bill_refundment each declare a
            /// bill_order_id column named after this table and column.
            /// </summary>
            public const string id = "id";
        }
    }

    public static class BillOrderProduct
    {
        /// <summary>
        /// Order product table; it carries both bill_order_id and orderCode, the same column name
        /// used in bill_order and bill_refundment.
        /// </summary>
        public const string tableName = "bill_orderProduct";

        public static class columnName
        {
            public const string id = "id";
            public const string bill_order_id = "bill_order_id";
            public const string orderCode = "orderCode";
            public const string productId = "productId";
            public const string productName = "productName";
            public const string productGUID = "productGUID";
            public const string productOnlineKey = "productOnlineKey";
            public const string productSellProperty = "productSellProperty";
            /// <summary>
            /// Holds the numbers that ProductStateDefine defines, which share OrderStatusEnum
            /// values with BillOrderState.
            /// </summary>
            public const string productState = "productState";
            public const string shortTitle = "shortTitle";
            public const string photo = "photo";
            public const string price = "price";
            public const string nums = "nums";
            public const string adjustFee = "adjustFee";
            public const string totalPrice = "totalPrice";
            public const string modifyTime = "modifyTime";
            public const string outerCode = "outerCode";
            public const string skuOuterCode = "skuOuterCode";
        }
    }

    public static class BillRefund
    {
        /// <summary>
        /// The class name BillRefund differs from the table name bill_refundment, so SQL must use
        /// tableName and not the class name.
        /// </summary>
        public const string tableName = "bill_refundment";

        public static class columnName
        {
            public const string id = "id";
            public const string bill_order_id = "bill_order_id";
            public const string orderCode = "orderCode";
            public const string buyerNick = "buyerNick";
            public const string refundCode = "refundCode";
            public const string applyTime = "applyTime";
            public const string updateTime = "updateTime";
            public const string refundState = "refundState";
            public const string goodsStatus = "goodsStatus";
            public const string needRefundGoods = "needRefundGoods";
            public const string refundValue = "refundValue";
            public const string paySellerValue = "paySellerValue";
            public const string reason = "reason";
            public const string refundDesc = "refundDesc";
            public const string sellerAddress = "sellerAddress";
            public const string sellerMessage = "sellerMessage";
            public const string sendRefundGoodsTime = "sendRefundGoodsTime";
            public const string logisticsCompany = "logisticsCompany";
            public const string logisticsNo = "logisticsNo";
            public const string refundMessage = "refundMessage";
            public const string modifyTime = "modifyTime";
        }
    }

    public static class BillRefundProduct
    {
        /// <summary>
        /// Only two columns are named here, one after each of bill_refundment and
        /// bill_orderProduct.
        /// </summary>
        public const string tableName = "bill_refundProduct";

        public static class columnName
        {
            public const string bill_refundment_id = "bill_refundment_id";
            public const string bill_orderProduct_id = "bill_orderProduct_id";
        }
    }

    public static class SysDistrict
    {
        /// <summary>
        /// The table name is sys_sysDistrict, with the prefix written twice; use the constant
        /// rather than retyping it.
        /// </summary>
        public const string tableName = "sys_sysDistrict";

        public static class columnName
        {
            public const string districtCode = "districtCode";
            public const string parent = "parent";
            public const string district = "district";
            public const string parentId = "parentId";
        }
    }
}
