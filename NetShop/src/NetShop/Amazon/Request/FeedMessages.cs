/*
 * Defines the envelope header and message classes that XmlSerializer turns into an Amazon feed
 * document. The element names and their order come from the attributes and from the order in which
 * members are declared. Each Message carries one payload: a product, price, image, inventory,
 * relationship, order acknowledgement, fulfillment or invoice confirmation. Reference members left
 * null are left out of the XML. Value-type members are always written unless a matching bool
 * XxxSpecified flag gates them. Choice members typed as object pick their element name from the
 * runtime type of the value assigned to them.
 */
using System;
using System.Xml.Serialization;
using NetShop.Amazon.Request.Order;
using NetShop.Amazon.Request.OrderSendGoods;
using NetShop.Amazon.Request.Fulfillment;

namespace NetShop.Amazon.Request
{
    // 亚马逊 feed（AmazonEnvelope）的头和消息：GetRequestFeedContentBiz 按这些类组装提交的 XML。
    // 只有代码用到的元素；元素顺序按 feed 的顺序。

    /// <summary>
    /// feed 头
    /// </summary>
    [Serializable]
    public class Header
    {
        /// <summary>
        /// Both header values are strings, so each one is omitted when null and otherwise written
        /// verbatim.
        /// </summary>
        public string DocumentVersion { get; set; }

        public string MerchantIdentifier { get; set; }
    }

    /// <summary>
    /// feed 中的一条消息：MessageID、操作类型和一种数据（产品、价格、图片、库存、关系或订单处理）
    /// </summary>
    [Serializable]
    public class Message
    {
        /// <summary>
        /// Only the payload members that are non-null appear in the message, and they are written
        /// in declaration order after MessageID and OperationType.
        /// </summary>
        public string MessageID { get; set; }

        /// <summary>
        /// This has no Specified flag, so it is always written; a message that never sets it sends
        /// Update, the member with value 0.
        /// </summary>
        public MessagesMessageOperationType OperationType { get; set; }

        public Product Product { get; set; }

        public Price Price { get; set; }

        public ProductImage ProductImage { get; set; }

        public Inventory Inventory { get; set; }

        public Relationship Relationship { get; set; }

        /// <summary>
        /// Whatever the property's own spelling, the element written is always named
        /// OrderAcknowledgement.
        /// </summary>
        [XmlElement("OrderAcknowledgement")]
        public OrderAcknowledgement OrderAcknowledgment { get; set; }

        public OrderFulfillment OrderFulfillment { get; set; }

        public InvoiceConfirmation InvoiceConfirmation { get; set; }
    }

    public enum MessagesMessageOperationType
    {
        Update,
        Delete,
        PartialUpdate,
    }

    /// <summary>
    /// 产品（Product feed）
    /// </summary>
    [Serializable]
    public class Product
    {
        public string SKU { get; set; }

        public StandardProductID StandardProductID { get; set; }

        public string ProductTaxCode { get; set; }

        /// <summary>
        /// Written only when LaunchDateSpecified returns true, which the getter below derives from
        /// this value.
        /// </summary>
        public DateTime LaunchDate { get; set; }

        /// <summary>LaunchDate 只在赋过值时写出</summary>
        [XmlIgnore]
        public bool LaunchDateSpecified
        {
            // For example, a Product whose LaunchDate was never assigned still holds
            // DateTime.MinValue, so this returns false and no LaunchDate element is written.
            get { return LaunchDate != DateTime.MinValue; }
            // Any value the serializer assigns is ignored, so the flag always follows LaunchDate
            // alone.
            set { }
        }

        public ConditionInfo Condition { get; set; }

        public string ItemPackageQuantity { get; set; }

        public ProductDescriptionData DescriptionData { get; set; }

        public ProductProductData ProductData { get; set; }
    }

    /// <summary>
    /// 产品的类目数据：类目转换器（BaseTrans.TransData）返回的对象，元素名即类目名
    /// </summary>
    [Serializable]
    public class ProductProductData
    {
        /// <summary>
        /// The element name is the class name of the assigned object; a Clothing instance writes a
        /// Clothing element. Assigning a type that is not listed makes serialization throw
        /// InvalidOperationException.
        /// </summary>
        [XmlElement(typeof(AutoAccessory))]
        [XmlElement(typeof(Beauty))]
        [XmlElement(typeof(Clothing))]
        [XmlElement(typeof(Health))]
        [XmlElement(typeof(Home))]
        [XmlElement(typeof(Jewelry))]
        [XmlElement(typeof(LargeAppliances))]
        [XmlElement(typeof(Office))]
        [XmlElement(typeof(Sports))]
        [XmlElement(typeof(ToysBaby))]
        public object Item { get; set; }
    }

    /// <summary>
    /// 库存：数量（Quantity）或由亚马逊配送（Lookup）
    /// </summary>
    [Serializable]
    public class Inventory
    {
        public string SKU { get; set; }

        public string FulfillmentCenterID { get; set; }

        /// <summary>
        /// The runtime type picks the element: a string "5" writes a Quantity element containing 5,
        /// and InventoryLookup.FulfillmentNetwork writes a Lookup element containing
        /// FulfillmentNetwork.
        /// </summary>
        [XmlElement("Quantity", typeof(string))]
        [XmlElement("Lookup", typeof(InventoryLookup))]
        public object Item { get; set; }

        public DateTime RestockDate { get; set; }

        /// <summary>
        /// The caller must set this to true, or RestockDate is dropped even when it has been
        /// assigned.
        /// </summary>
        [XmlIgnore]
        public bool RestockDateSpecified { get; set; }

        public InventorySwitchFulfillmentTo SwitchFulfillmentTo { get; set; }

        /// <summary>
        /// SwitchFulfillmentTo is written only while this is true, and otherwise defaults to AFN.
        /// </summary>
        [XmlIgnore]
        public bool SwitchFulfillmentToSpecified { get; set; }
    }

    public enum InventoryLookup
    {
        FulfillmentNetwork,
    }

    public enum InventorySwitchFulfillmentTo
    {
        AFN,
        MFN,
    }
}

namespace NetShop.Amazon.Request.Order
{
    /// <summary>
    /// 订单确认（OrderAcknowledgement feed）
    /// </summary>
    [Serializable]
    public class OrderAcknowledgement
    {
        public string AmazonOrderID { get; set; }

        public string MerchantOrderID { get; set; }

        /// <summary>
        /// The enum has a single member, so this always writes Success.
        /// </summary>
        public OrderAcknowledgementStatusCode StatusCode { get; set; }

        /// <summary>
        /// Each array entry becomes its own Item element with no wrapping element; a null array
        /// writes none.
        /// </summary>
        [XmlElement("Item")]
        public OrderAcknowledgementItem[] Item { get; set; }
    }

    public enum OrderAcknowledgementStatusCode
    {
        Success,
    }

    [Serializable]
    public class OrderAcknowledgementItem
    {
        public string AmazonOrderItemCode { get; set; }
    }
}

namespace NetShop.Amazon.Request.OrderSendGoods
{
    /// <summary>
    /// 订单发货（OrderFulfillment feed）
    /// </summary>
    [Serializable]
    public class OrderFulfillment
    {
        /// <summary>
        /// Written as AmazonOrderID whatever the value of ItemElementName.
        /// </summary>
        [XmlElement("AmazonOrderID")]
        public string Item { get; set; }

        /// <summary>
        /// Excluded from the XML, and no attribute ties it to Item, so it does not change the
        /// element name.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType ItemElementName { get; set; }

        /// <summary>
        /// Always written as an XML dateTime; when it is unset, DateTime.MinValue is sent.
        /// </summary>
        public DateTime FulfillmentDate { get; set; }

        public OrderFulfillmentFulfillmentData FulfillmentData { get; set; }

        /// <summary>
        /// Written as repeated Item elements, one for each entry, in array order.
        /// </summary>
        [XmlElement("Item")]
        public OrderFulfillmentItem[] Item1 { get; set; }
    }

    public enum ItemChoiceType
    {
        AmazonOrderID,
    }

    /// <summary>
    /// 承运人（CarrierName）和运单号
    /// </summary>
    [Serializable]
    public class OrderFulfillmentFulfillmentData
    {
        /// <summary>
        /// Carries the carrier text under the element name CarrierName.
        /// </summary>
        [XmlElement("CarrierName")]
        public string Item { get; set; }

        public string ShipperTrackingNumber { get; set; }
    }

    [Serializable]
    public class OrderFulfillmentItem
    {
        [XmlElement("AmazonOrderItemCode")]
        public string Item { get; set; }

        [XmlIgnore]
        public ItemChoiceType1 ItemElementName { get; set; }

        public string Quantity { get; set; }
    }

    public enum ItemChoiceType1
    {
        AmazonOrderItemCode,
    }
}

namespace NetShop.Amazon.Request.Fulfillment
{
    /// <summary>
    /// 发票确认（InvoiceConfirmation feed）
    /// </summary>
    [Serializable]
    public class InvoiceConfirmation
    {
        public string AmazonOrderID { get; set; }

        /// <summary>
        /// Always written as an XML dateTime; there is no Specified flag that can suppress it.
        /// </summary>
        public DateTime InvoiceSentDate { get; set; }

        [XmlElement("Item")]
        public InvoiceConfirmationItem[] Item { get; set; }
    }

    [Serializable]
    public class InvoiceConfirmationItem
    {
        public string AmazonOrderItemCode { get; set; }

        public string QuantityConfirmed { get; set; }
    }
}
