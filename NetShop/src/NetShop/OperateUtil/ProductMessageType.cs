/*
 * Several spellings of each feed message type map to one number, so Enum.Parse on "Price" or
 * "productPrice" both give 2 and the two compare equal.
 */
namespace NetShop.OperateUtil
{
    /// <summary>
    /// 亚马逊 feed 的消息类型。同一类型在各处写法不同，别名取同一个值。
    /// </summary>
    public enum ProductMessageType
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no member.
        /// </summary>
        Product = 1,
        product = Product,

        ProductPricing = 2,
        Price = ProductPricing,
        productPrice = ProductPricing,

        ProductImage = 3,
        productImages = ProductImage,

        ProductInventory = 4,
        Inventory = ProductInventory,
        productInventory = ProductInventory,

        ProductRelationship = 5,
        Relationship = ProductRelationship,
        productRelation = ProductRelationship,

        OrderAcknowledgement = 6,
        OrderAcknowledgment = OrderAcknowledgement,

        OrderFulfillment = 7,

        Invoice = 8,
        InvoiceConfirmation = Invoice,
    }
}
