/*
 * Builds the XML feed streams uploaded to Amazon. Listing feeds (Product, Price, ProductImage,
 * Inventory and Relationship) are built from preloaded entity dictionaries keyed by item id and
 * matched against each upload task's targetId. Order feeds (acknowledgement, fulfilment and
 * invoice confirmation) are built from order DTOs. The two public GetUploadStream overloads
 * dispatch on ProductMessageType to private builders. Each builder fills an AmazonEnvelope with
 * Message objects and passes it to GetXml, which serializes it and lifts the messages out of their
 * wrapper. Category-specific product data comes from SortTransFactory translators, image links
 * come from uploads to the photo service, and some steps query the database directly for variation
 * counts and per-item rows.
 */
using Renrafen.CommonUtil;
using DataUtil;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

using PhotoServiceModel = NetShop.OperateUtil.PhotoSpaceService;
using System.Xml;
using System;
using NetShop.Amazon.Request;
using System.Text;
using NetShop.OperateUtil;
using NetShop.Amazon.Biz;
using NetShop.Common;
using NetShop.Amazon.Request.OrderSendGoods;
using NetShop.Amazon.Request.Order;
using NetShop.Amazon.Request.Fulfillment;
using System.Web;

namespace NetShop.Amazon
{
    /// <summary>
    /// 获得RequestFeed内容对应的流
    /// </summary>
    public class GetRequestFeedContentBiz
    {
        /// <summary>
        /// 获得Product、Price、Inventory、ProductImage、Relationship的提交xml流
        /// </summary>
        /// <param name="entUploadTaskDetailList">产品任务列表</param>
        /// <param name="dicSpItem">产品列表</param>
        /// <param name="dicSpImage">产品图片列表</param>
        /// <param name="dicAmazonSpItem">亚马逊产品表列表</param>
        /// <param name="dicAmazonSpItemkeyWords">亚马逊产品关键词列表</param>
        /// <param name="dicAmazonSpItemWarnings">亚马逊产品警告表列表</param>
        /// <param name="dicAmazonSpItemWarranty">亚马逊产品保修列表</param>
        /// <param name="dicSpItemContent">产品描述列表</param>
        /// <param name="dicSpSysSort">产品类目列表</param>
        /// <param name="dicSpProperty">产品属性列表</param>
        /// <param name="dicSpSellProperty">非主产品属性列表</param>
        /// <param name="messageType">xml类型</param>
        public Stream GetUploadStream(IList<Entity> entUploadTaskDetailList, 
            Dictionary<int, Entity> dicSpItem, 
            Dictionary<int, IList<Entity>> dicSpImage, 
            Dictionary<int, IList<Entity>> dicAmazonBrowseNode, 
            Dictionary<int, Entity> dicAmazonSpItem, 
            Dictionary<int, Entity> dicAmazonSpItemkeyWords, 
            Dictionary<int, Entity> dicAmazonSpItemWarnings, 
            Dictionary<int, Entity> dicAmazonSpItemWarranty, 
            Dictionary<int, Entity> dicSpItemContent, 
            Dictionary<int, EntityCustom> dicSpSysSort, 
            Dictionary<int, IList<Entity>> dicSpProperty, 
            Dictionary<int, IList<Entity>> dicSpSellProperty, 
            ProductMessageType messageType)
        {
            // Dispatches to one feed builder per listing message type. Any other type returns
            // null, so callers must handle a null stream.
            switch (messageType)
            {
                // The product feed is the only one that takes the descriptive, keyword, warning,
                // warranty, category and property dictionaries. It first emits one message per
                // selected upload task for the main products, then one message per non-null
                // variation row in dicSpSellProperty. Main messages carry the task position as
                // their ID, and variation messages are numbered after the task count.
                case ProductMessageType.Product: //获得产品的提交xml流
                    return GetProductXmlData(entUploadTaskDetailList, dicSpItem, dicAmazonSpItem, dicAmazonSpItemkeyWords, dicAmazonSpItemWarnings, dicAmazonSpItemWarranty, dicSpItemContent, dicSpSysSort, dicSpProperty, dicSpSellProperty);
                case ProductMessageType.Price: //获得价格的提交xml流
                    // Price needs only the item rows, the Amazon rows (for the sale price and its
                    // dates) and the variations. A main item that has variation rows in the
                    // database gets no price message of its own, because its children carry the
                    // prices.
                    return GetPriceXmlData(entUploadTaskDetailList, dicSpItem, dicAmazonSpItem, dicSpSellProperty);
                case ProductMessageType.ProductImage: //获得产品图片的提交xml流
                    // The image builder uploads every referenced file to the photo service while
                    // it builds the feed. This call therefore does file and network work, and it
                    // returns real image links only when a login user is available.
                    return GetProductImageXmlData(entUploadTaskDetailList, dicSpImage, dicSpItem, dicSpSellProperty);
                case ProductMessageType.Inventory: //获得库存的提交xml流
                    // Inventory uses the Amazon rows to choose between marketplace fulfilment
                    // (AFN, no quantity sent) and merchant fulfilment (MFN, quantity and optional
                    // restock date).
                    return GetInventoryXmlData(entUploadTaskDetailList, dicSpItem, dicAmazonSpItem, dicSpSellProperty);
                case ProductMessageType.Relationship://获得解除关系的提交xml流
                    // The relationship builder takes the task list as its last argument, unlike
                    // the other builders. It emits only parent-to-child variation links, and only
                    // for parents whose matching task has a non-delete operation code.
                    return GetRelationshipXmlData(dicSpItem, dicSpSellProperty, entUploadTaskDetailList);
                default: return null;
            }
        }
        /// <summary>
        /// 获得订单处理的提交xml流
        /// </summary>
        /// <param name="uploadOfOrderDTOList">上传订单列表</param>
        /// <param name="messageType">上传类型</param>
        public Stream GetUploadStream(List<AmazonApiUploadOfOrderDTO> uploadOfOrderDTOList, ProductMessageType messageType)
        {
            // Order feeds use a separate overload because they are built from order DTOs rather
            // than product dictionaries. Unlisted types return null.
            switch (messageType)
            {
                // Acknowledgement produces one message per order, with all of that order's lines
                // listed as items inside it.
                case ProductMessageType.OrderAcknowledgment://订单确认
                    return GetOrderAcknowledgmentXmlData(uploadOfOrderDTOList);
                // Fulfilment produces one message per order line rather than per order. For
                // example, an order with three lines yields three OrderFulfillment messages that
                // all repeat the same order code and tracking number.
                case ProductMessageType.OrderFulfillment://订单发货
                    return GetOrderFulfillmentXmlData(uploadOfOrderDTOList);
                // Invoice confirmation reads the same per-line fields as fulfilment,
                // productSellProperty and nums, and also yields one message per line.
                case ProductMessageType.InvoiceConfirmation://发票确认
                    return GetInvoiceConfirmationXmlData(uploadOfOrderDTOList);
                default: return null;
            }
        }
        /// <summary>
        /// 获得发票确认的提交xml流
        /// </summary>
        /// <param name="uploadOfOrderDTOList">上传订单列表</param>
        private Stream GetInvoiceConfirmationXmlData(List<AmazonApiUploadOfOrderDTO> uploadOfOrderDTOList)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(AmazonEnvelope));
            AmazonEnvelope amazonEnvelope = new AmazonEnvelope();
            // The header's document version and merchant identifier are fixed strings. The invoice
            // and fulfilment feeds use the same identifier, while the acknowledgement, product and
            // listing feeds each use a different one.
            Header header = new Header() { DocumentVersion = "1.01", MerchantIdentifier = "My Store" };
            amazonEnvelope.Header = header;
            // MessageType must name the same kind of payload that each Message carries. Here every
            // message sets only its InvoiceConfirmation property.
            amazonEnvelope.MessageType = "InvoiceConfirmation";
            List<Message> messages = new List<Message>();
            int messageId = 1;
            // One message is sent per order line, not per order. IDs run sequentially across all
            // orders, so two orders of 2 lines each give IDs 1 to 4.
            foreach (var uploadOfOrderDTO in uploadOfOrderDTOList)
            {
                // An order whose orderProductList is empty adds no message and uses up no ID. The
                // counter simply continues with the next order.
                foreach (Entity orderProduct in uploadOfOrderDTO.orderProductList)
                {
                    Message message = new Message();
                    message.MessageID = messageId.ToString();
                    // Every invoice message is sent with Update. No delete or partial operation is
                    // built for invoice confirmations.
                    message.OperationType = MessagesMessageOperationType.Update;
                    // Each line gets its own InvoiceConfirmation object. That object repeats the
                    // order code and holds exactly one item for this line.
                    message.InvoiceConfirmation = GetInvoiceConfirmation(uploadOfOrderDTO, orderProduct);
                    messages.Add(message);
                    messageId++;
                }
            }
            amazonEnvelope.Messages = messages;
            // GetXml serializes the envelope and moves the messages directly under the root. With
            // an empty order list, the returned document still has its header and message type but
            // no Message elements.
            return GetXml(amazonEnvelope);
        }
        /// <summary>
        /// 转换为InvoiceConfirmation
        /// </summary>
        /// <param name="uploadOfOrderDTO">上传订单实体</param>
        /// <param name="orderProduct">订单产品</param>
        private InvoiceConfirmation GetInvoiceConfirmation(AmazonApiUploadOfOrderDTO uploadOfOrderDTO, DataUtil.Entity orderProduct)
        {
            InvoiceConfirmation invoiceConfirmation = new InvoiceConfirmation();
            // AmazonOrderID is the DTO's OrderCode. Because confirmations are built per line, the
            // same order code appears once for every line of the order.
            invoiceConfirmation.AmazonOrderID = uploadOfOrderDTO.OrderCode;
            // The timestamp is two minutes before now. The string round trip drops fractions of a
            // second.
            invoiceConfirmation.InvoiceSentDate = DataConvert.ToDateTime(DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm:ss")).ToUniversalTime().ToLocalTime();
            List<InvoiceConfirmationItem> invoiceConfirmationItemList = new List<InvoiceConfirmationItem>();
            // Only one item is built per call. The list below therefore always holds exactly one
            // entry, and the array handed to Item has length one.
            InvoiceConfirmationItem invoiceConfirmationItem = new InvoiceConfirmationItem();
            // The order-item code is taken from the line's productSellProperty field, and the
            // quantity from nums.
            invoiceConfirmationItem.AmazonOrderItemCode = orderProduct.GetString("productSellProperty");
            // QuantityConfirmed takes the raw nums text as stored, so no numeric conversion or
            // range check happens in this method.
            invoiceConfirmationItem.QuantityConfirmed = orderProduct.GetString("nums");
            invoiceConfirmationItemList.Add(invoiceConfirmationItem);
            if (invoiceConfirmationItemList != null && invoiceConfirmationItemList.Count > 0)
            {
                // The list is copied into a fixed-size array because the Item property of the
                // invoice confirmation is typed as an array.
                InvoiceConfirmationItem[] childs = new InvoiceConfirmationItem[invoiceConfirmationItemList.Count];
                invoiceConfirmationItemList.CopyTo(childs);
                invoiceConfirmation.Item = childs;
            }
            return invoiceConfirmation;
        }
        /// <summary>
        /// 获得订单发货的提交xml流
        /// </summary>
        /// <param name="uploadOfOrderDTOList">上传订单列表</param>
        private Stream GetOrderFulfillmentXmlData(List<AmazonApiUploadOfOrderDTO> uploadOfOrderDTOList)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(AmazonEnvelope));
            AmazonEnvelope amazonEnvelope = new AmazonEnvelope();
            Header header = new Header() { DocumentVersion = "1.01", MerchantIdentifier = "My Store" };
            amazonEnvelope.Header = header;
            amazonEnvelope.MessageType = "OrderFulfillment";
            List<Message> messages = new List<Message>();
            int messageId = 1;
            // Like the invoice feed, this sends one message per order line, numbered sequentially
            // across orders.
            foreach (var uploadOfOrderDTO in uploadOfOrderDTOList)
            {
                foreach (Entity orderProduct in uploadOfOrderDTO.orderProductList)
                {
                    Message message = new Message();
                    message.MessageID = messageId.ToString();
                    message.OperationType = MessagesMessageOperationType.Update;
                    message.OrderFulfillment = GetOrderFulfillment(uploadOfOrderDTO, orderProduct);
                    messages.Add(message);
                    messageId++;
                }
            }
            amazonEnvelope.Messages = messages;
            return GetXml(amazonEnvelope);
        }
        /// <summary>
        /// 转换为OrderFulfillment
        /// </summary>
        /// <param name="uploadOfOrderDTO">上传订单实体</param>
        /// <param name="orderProduct">订单产品</param>
        private OrderFulfillment GetOrderFulfillment(AmazonApiUploadOfOrderDTO uploadOfOrderDTO, Entity orderProduct)
        {
            OrderFulfillment orderFulfillment = new OrderFulfillment();
            // ItemElementName chooses which element name the serializer writes for the choice
            // field Item. Here the order is identified by AmazonOrderID.
            orderFulfillment.ItemElementName = ItemChoiceType.AmazonOrderID;
            orderFulfillment.Item = uploadOfOrderDTO.OrderCode;
            // FulfillmentDate is built the same way as InvoiceSentDate. It is two minutes before
            // the current local time, formatted to whole seconds and parsed back by DataConvert.
            orderFulfillment.FulfillmentDate = DataConvert.ToDateTime(DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm:ss")).ToUniversalTime().ToLocalTime();
            OrderFulfillmentFulfillmentData orderFulfillmentFulfillmentData = new OrderFulfillmentFulfillmentData();
            // ShipperTrackingNumber is the order's LogisticsNo. Every line message of the same
            // order repeats the same tracking number and carrier name.
            orderFulfillmentFulfillmentData.ShipperTrackingNumber = uploadOfOrderDTO.LogisticsNo;
            // The carrier name goes into the choice field of FulfillmentData, and the tracking
            // number goes alongside it.
            orderFulfillmentFulfillmentData.Item = uploadOfOrderDTO.LogisticsName;
            List<OrderFulfillmentItem> orderFulfillmentItemList = new List<OrderFulfillmentItem>();
            OrderFulfillmentItem orderFulfillmentItem = new OrderFulfillmentItem();
            orderFulfillmentItem.Item = orderProduct.GetString("productSellProperty");
            // The choice must be set to AmazonOrderItemCode so that Item is written under that
            // element name.
            orderFulfillmentItem.ItemElementName = ItemChoiceType1.AmazonOrderItemCode;
            // Quantity is the line's nums text, so each message reports shipment of that many
            // units of that single order item.
            orderFulfillmentItem.Quantity = orderProduct.GetString("nums");
            orderFulfillmentItemList.Add(orderFulfillmentItem);
            if (orderFulfillmentItemList != null && orderFulfillmentItemList.Count > 0)
            {
                OrderFulfillmentItem[] childs = new OrderFulfillmentItem[orderFulfillmentItemList.Count];
                orderFulfillmentItemList.CopyTo(childs);
                // Item1 holds the array of shipped items. It always has one element here, because
                // every order line becomes its own fulfilment message.
                orderFulfillment.Item1 = childs;
            }
            // FulfillmentData is attached in every case, even when LogisticsNo or LogisticsName is
            // empty on the DTO.
            orderFulfillment.FulfillmentData = orderFulfillmentFulfillmentData;
            return orderFulfillment;
        }
        /// <summary>
        /// 获得订单确认的提交xml流
        /// </summary>
        /// <param name="uploadOfOrderDTOList">上传订单列表</param>
        private Stream GetOrderAcknowledgmentXmlData(List<AmazonApiUploadOfOrderDTO> uploadOfOrderDTOList)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(AmazonEnvelope));
            AmazonEnvelope amazonEnvelope = new AmazonEnvelope();
            // The acknowledgement header uses its own fixed merchant identifier, which differs
            // from the one used by the fulfilment and invoice feeds.
            Header header = new Header() { DocumentVersion = "1.01", MerchantIdentifier = "M_IDENTIFIER" };
            amazonEnvelope.Header = header;
            amazonEnvelope.MessageType = "OrderAcknowledgment";
            // PurgeAndReplace is false, so this feed adds to existing data rather than replacing
            // it.
            amazonEnvelope.PurgeAndReplace = false;
            List<Message> messages = new List<Message>();

            // One message is built per order. An empty order list gives a document whose root has
            // no Message elements.
            foreach (AmazonApiUploadOfOrderDTO uploadOfOrderDTO in uploadOfOrderDTOList)
            {
                Message message = new Message();
                // The ID is derived from the list size before the add. IDs therefore run 1, 2, 3
                // and so on without gaps, whatever the orders contain.
                message.MessageID = (messages.Count + 1).ToString();
                message.OperationType = MessagesMessageOperationType.Update;
                message.OrderAcknowledgment = GetOrderAcknowledgment(uploadOfOrderDTO);
                messages.Add(message);
            }

            amazonEnvelope.Messages = messages;
            return GetXml(amazonEnvelope);
        }
        /// <summary>
        /// 转换为Order/OrderAcknowledgement
        /// </summary>
        /// <param name="uploadOfOrderDTO">上传订单实体</param>
        private OrderAcknowledgement GetOrderAcknowledgment(AmazonApiUploadOfOrderDTO uploadOfOrderDTO)
        {
            OrderAcknowledgement orderAcknowledgement = new OrderAcknowledgement();
            orderAcknowledgement.AmazonOrderID = uploadOfOrderDTO.OrderCode;
            // Every acknowledgement reports Success. Nothing in this method builds a failure or
            // cancellation status.
            orderAcknowledgement.StatusCode = OrderAcknowledgementStatusCode.Success;
            List<OrderAcknowledgementItem> orderAcknowledgementItemList = new List<OrderAcknowledgementItem>();
            foreach (Entity orderProduct in uploadOfOrderDTO.orderProductList)
            {
                OrderAcknowledgementItem orderAcknowledgementItem = new OrderAcknowledgementItem();
                // Each item code is read from productSellProperty, the same field the fulfilment
                // and invoice builders use as the order-item code.
                orderAcknowledgementItem.AmazonOrderItemCode = orderProduct.GetString("productSellProperty");
                orderAcknowledgementItemList.Add(orderAcknowledgementItem);
            }
            // An order with no lines yields an empty Item array rather than a null one, because
            // ToArray is always called.
            orderAcknowledgement.Item = orderAcknowledgementItemList.ToArray();
            return orderAcknowledgement;
        }
        #region Product.xml信息组装

        /// <summary>
        /// 转换为Product的Stream(即Product.xml信息流)
        /// </summary>
        /// <param name="entUploadTaskDetailList">产品任务列表</param>
        /// <param name="dicSpItem">产品列表</param>
        /// <param name="dicAmazonSpItem">亚马逊产品表列表</param>
        /// <param name="dicAmazonSpItemkeyWords">亚马逊产品关键词列表</param>
        /// <param name="dicAmazonSpItemWarnings">亚马逊产品警告表列表</param>
        /// <param name="dicAmazonSpItemWarranty">亚马逊产品保修列表</param>
        /// <param name="dicSpItemContent">产品描述列表</param>
        /// <param name="dicSpSysSort">产品类目列表</param>
        /// <param name="dicSpProperty">产品属性列表</param>
        /// <param name="dicSpSellProperty">非主产品属性列表</param>
        private Stream GetProductXmlData(IList<Entity> entUploadTaskDetailList, Dictionary<int, Entity> dicSpItem, Dictionary<int, Entity> dicAmazonSpItem, Dictionary<int, Entity> dicAmazonSpItemkeyWords, Dictionary<int, Entity> dicAmazonSpItemWarnings, Dictionary<int, Entity> dicAmazonSpItemWarranty, Dictionary<int, Entity> dicSpItemContent, Dictionary<int, EntityCustom> dicSpSysSort, Dictionary<int, IList<Entity>> dicSpProperty, Dictionary<int, IList<Entity>> dicSpSellProperty)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(AmazonEnvelope));
            AmazonEnvelope amazonEnvelope = new AmazonEnvelope();
            // The product feed header uses a fixed merchant identifier that differs from both the
            // order feeds and the price, image, inventory and relationship feeds.
            Header header = new Header() { DocumentVersion = "1.01", MerchantIdentifier = "M_EXAMPLE_123456" };
            amazonEnvelope.Header = header;
            amazonEnvelope.MessageType = "Product";
            // PurgeAndReplace is false, so only the listed SKUs are affected, not the whole
            // catalogue.
            amazonEnvelope.PurgeAndReplace = false;

            List<Message> messages = new List<Message>();

            // A null task list produces an envelope with no messages. The variation block below is
            // skipped too, because it sits inside this check and reads the task count.
            if (entUploadTaskDetailList != null)
            {
                for (int i = 0; i < entUploadTaskDetailList.Count; i++)
                {
                    // dataPart is a set of digits. "1" selects the product feed and "5" selects
                    // every feed, and an empty value also counts as every feed. The price,
                    // inventory and image builders test "2", "3" and "4" in the same way.
                    if (string.IsNullOrEmpty(entUploadTaskDetailList[i].GetString("dataPart")) || entUploadTaskDetailList[i].GetString("dataPart").Contains("1") || entUploadTaskDetailList[i].GetString("dataPart").Contains("5"))
                    {
                        // dataPart is tested with Contains, which is a substring test. For
                        // example, a dataPart of "12" selects both the product feed and the price
                        // feed, while "3" selects neither of them.
                        Message message = new Message();
                        // The message ID is the task's position plus one, so tasks skipped by the
                        // dataPart filter leave gaps in the numbering. For example, tasks 1 and 3
                        // kept out of 3 give IDs 1 and 3.
                        message.MessageID = (i + 1).ToString();
                        // Operation mapping: product_delete becomes Delete, product_add becomes
                        // Update, and product_update becomes PartialUpdate. An empty code is
                        // treated as a full Update.
                        if (!string.IsNullOrEmpty(entUploadTaskDetailList[i].GetString("dataOperateCode")))
                        {
                            // A non-empty code that matches none of the three cases leaves
                            // OperationType as the new Message had it. The Update/PartialUpdate
                            // test below then decides whether full product data is built or only a
                            // SKU is set.
                            switch (entUploadTaskDetailList[i].GetString("dataOperateCode"))
                            {
                                case "product_delete":
                                    message.OperationType = MessagesMessageOperationType.Delete;
                                    break;
                                case "product_add":
                                    message.OperationType = MessagesMessageOperationType.Update;
                                    break;
                                case "product_update":
                                    message.OperationType = MessagesMessageOperationType.PartialUpdate;
                                    break;
                            }
                        }
                        else
                        {
                            message.OperationType = MessagesMessageOperationType.Update;
                        }
                        // Only Update and PartialUpdate carry full product data. A Delete message
                        // is built below with the SKU alone.
                        if (message.OperationType == MessagesMessageOperationType.Update || message.OperationType == MessagesMessageOperationType.PartialUpdate)
                        {
                            // The main-product overload looks up every dictionary by the task's
                            // targetId. It also runs one count query against sp_sellProperty to
                            // decide whether a Condition is sent.
                            message.Product = GetProduct(entUploadTaskDetailList[i], dicSpItem, dicAmazonSpItem, dicAmazonSpItemkeyWords, dicAmazonSpItemWarnings, dicAmazonSpItemWarranty, dicSpItemContent, dicSpSysSort, dicSpProperty, dicSpSellProperty);
                        }
                        else
                        {
                            // For a delete, only the SKU is needed. It is found by scanning
                            // dicSpItem for the task's targetId.
                            Product product = new Product();
                            if (dicSpItem != null)
                            {
                                // The keys are scanned rather than looked up directly. Because
                                // dictionary keys are unique, at most one entry can match.
                                foreach (int key in dicSpItem.Keys)
                                {
                                    if (key == entUploadTaskDetailList[i].GetInt("targetId"))
                                    {
                                        product.SKU = dicSpItem[key].GetString("code");
                                        // If no item row matches, message.Product stays unset, and
                                        // the delete message is added without any product or SKU.
                                        message.Product = product;
                                    }
                                }
                            }
                        }
                        // The message is added whether or not product data or a SKU was attached
                        // in the branches above.
                        messages.Add(message);
                    }
                }
                // Variation (child) messages are numbered after the main task range. With 3 tasks,
                // the children get IDs 4, 5, 6 and so on, so they cannot clash with main-product
                // IDs.
                if (dicSpSellProperty != null && dicSpSellProperty.Count > 0)
                {
                    // For example, with 3 tasks and two parents of two children each, the children
                    // get IDs 4 to 7 in the dictionary's enumeration order.
                    int messageId = entUploadTaskDetailList.Count;
                    // dicSpSellProperty is keyed by parent item id. Each value lists that parent's
                    // variation rows, including rows marked for removal with state 2.
                    foreach (int key in dicSpSellProperty.Keys)
                    {
                        foreach (Entity entSpSellProperty in dicSpSellProperty[key])
                        {
                            // Null entries in a product's variation list are skipped and use up no
                            // message ID.
                            if(entSpSellProperty != null){
                                Message message = new Message();
                                messageId = messageId + 1;
                                message.MessageID = messageId.ToString();
                                // The child inherits the operation of the upload task whose
                                // targetId equals the parent key. If several tasks share that key,
                                // the last one wins.
                                foreach (Entity entUploadTaskDetail in entUploadTaskDetailList)
                                {
                                    // When no task has the parent key as its targetId,
                                    // OperationType keeps the value the new Message had. The state
                                    // checks below then leave it unchanged, because they act only
                                    // on Update and PartialUpdate.
                                    if (key == entUploadTaskDetail.GetInt("targetId"))
                                    {
                                        if (!string.IsNullOrEmpty(entUploadTaskDetail.GetString("dataOperateCode")))
                                        {
                                            switch (entUploadTaskDetail.GetString("dataOperateCode"))
                                            {
                                                case "product_delete":
                                                    message.OperationType = MessagesMessageOperationType.Delete;
                                                    break;
                                                case "product_add":
                                                    message.OperationType = MessagesMessageOperationType.Update;
                                                    break;
                                                case "product_update":
                                                    message.OperationType = MessagesMessageOperationType.PartialUpdate;
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            message.OperationType = MessagesMessageOperationType.Update;
                                        }
                                    }
                                }
                                // A child whose state is 2 is sent as Delete, even when the parent
                                // is being added or updated.
                                if (message.OperationType == MessagesMessageOperationType.Update)
                                {
                                    // State 2 marks a variation for removal. The price, image,
                                    // inventory and relationship builders skip such children
                                    // entirely, while this feed sends them as Delete.
                                    if (entSpSellProperty.GetInt("state") == 2)
                                    {
                                        message.OperationType = MessagesMessageOperationType.Delete;
                                    }
                                    else
                                    {
                                        message.OperationType = MessagesMessageOperationType.Update;
                                    }
                                }
                                else if (message.OperationType == MessagesMessageOperationType.PartialUpdate)
                                {
                                    if (entSpSellProperty.GetInt("state") == 2)
                                    {
                                        message.OperationType = MessagesMessageOperationType.Delete;
                                    }
                                    else
                                    {
                                        message.OperationType = MessagesMessageOperationType.PartialUpdate;
                                    }
                                }
                                // Children that remain Update or PartialUpdate get full data from
                                // the child overload of GetProduct. Every other operation falls
                                // through to a SKU-only message.
                                if (message.OperationType == MessagesMessageOperationType.Update || message.OperationType == MessagesMessageOperationType.PartialUpdate)
                                {
                                    // The child overload reads its content, Amazon, keyword and
                                    // warning rows from the database by the child's childItemId.
                                    // Each child that gets full data therefore costs several
                                    // queries.
                                    message.Product = GetProduct(dicSpItem, dicAmazonSpItem, dicAmazonSpItemkeyWords, dicAmazonSpItemWarnings, dicAmazonSpItemWarranty, dicSpItemContent, dicSpSysSort, dicSpProperty, entSpSellProperty);
                                }
                                else
                                {
                                    // Delete messages for children carry only the child's own code
                                    // as SKU.
                                    Product product = new Product();
                                    product.SKU = entSpSellProperty.GetString("code");
                                    message.Product = product;
                                }
                                messages.Add(message);
                            }
                        }
                    }
                }
            }
            // Main messages always precede child messages in the list, whatever their IDs are.
            amazonEnvelope.Messages = messages;
            return GetXml(amazonEnvelope);
        }
        #region 转换为Product的主产品
        /// <summary>
        /// 转换为Product的主产品
        /// </summary>
        /// <param name="entUploadTaskDetail">上传任务信息</param>
        /// <param name="dicSpItem">产品列表</param>
        /// <param name="dicAmazonSpItem">亚马逊产品表列表</param>
        /// <param name="dicAmazonSpItemkeyWords">亚马逊产品关键词列表</param>
        /// <param name="dicAmazonSpItemWarnings">亚马逊产品警告表列表</param>
        /// <param name="dicAmazonSpItemWarranty">亚马逊产品保修列表</param>
        /// <param name="dicSpItemContent">产品描述列表</param>
        /// <param name="dicSpSysSort">产品类目列表</param>
        /// <param name="dicSpProperty">产品属性列表</param>
        /// <param name="dicSpSellProperty">非主产品属性列表</param>
        private Product GetProduct(Entity entUploadTaskDetail, Dictionary<int, Entity> dicSpItem, Dictionary<int, Entity> dicAmazonSpItem, Dictionary<int, Entity> dicAmazonSpItemkeyWords, Dictionary<int, Entity> dicAmazonSpItemWarnings, Dictionary<int, Entity> dicAmazonSpItemWarranty, Dictionary<int, Entity> dicSpItemContent, Dictionary<int, EntityCustom> dicSpSysSort, Dictionary<int, IList<Entity>> dicSpProperty, Dictionary<int, IList<Entity>> dicSpSellProperty)
        {
            // Builds full product data for a main product. All fields come from the preloaded
            // dictionaries, matched on the task's targetId. The one exception is a direct database
            // count of variation rows.
            Product product = new Product();
            StandardProductID standardProductId = new StandardProductID();
            ProductDescriptionData productData = new ProductDescriptionData();
            Dimensions itemDimensions = new Dimensions();
            LengthDimension itemLengthDimension = new LengthDimension();
            LengthDimension itemWidthDimension = new LengthDimension();
            LengthDimension itemHeightDimension = new LengthDimension();
            LengthDimension packageLengthDimension = new LengthDimension();
            LengthDimension packageWidthDimension = new LengthDimension();
            LengthDimension packageHeightDimension = new LengthDimension();
            WeightDimension itemWeightDimension = new WeightDimension();
            PositiveNonZeroWeightDimension shippingWeightDimension = new PositiveNonZeroWeightDimension();
            PositiveNonZeroWeightDimension packageWeightDimension = new PositiveNonZeroWeightDimension();
            Dimensions packageDimensions = new Dimensions();
            ConditionInfo conditionInfo = new ConditionInfo();
            // productDataDTO collects the name, manufacturer, country of origin, package quantity
            // and warnings for the category translator. It is passed only to GetProductData and is
            // never assigned to DescriptionData.
            SpItemDTO productDataDTO = new SpItemDTO();

            // These lists gather the properties that may repeat. Each list becomes an array only
            // if it is non-empty, so a property that is absent produces no element at all.
            List<string> targetAudienceList = new List<string>();
            List<string> usedForList = new List<string>();
            List<string> otherItemAttributesList = new List<string>();

            if (dicSpItem != null)
            {
                foreach (int key in dicSpItem.Keys)
                {
                    // The SKU, tax code, launch date, title and condition are all set inside this
                    // match. If no item row matches the targetId, none of them is set.
                    if (key == entUploadTaskDetail.GetInt("targetId"))
                    {
                        product.SKU = dicSpItem[key].GetString("code");
                        // Every main product is sent with the same fixed tax code.
                        product.ProductTaxCode = "A_GEN_NOTAX";
                        if (!string.IsNullOrEmpty(dicSpItem[key].GetString("crtDate")))
                        {
                            // Converting to UTC and back to local time yields the same instant.
                            // This leaves the launch date as a local-time value for serialization.
                            product.LaunchDate = dicSpItem[key].GetDate("crtDate").ToUniversalTime().ToLocalTime();
                        }
                        // Title and the DTO's ProductName are set together from the item name. An
                        // empty name leaves both of them unset.
                        if (!string.IsNullOrEmpty(dicSpItem[key].GetString("name")))
                        {
                            productData.Title = dicSpItem[key].GetString("name");
                            productDataDTO.ProductName = dicSpItem[key].GetString("name");
                        }
                        // Counts the variation rows for this item. The condition is reported as
                        // New only for items without variations whose newOrOld field is non-empty.
                        // The content of newOrOld is not inspected.
                        string sql = "select count(*) from sp_sellProperty where itemId ={0}";
                        // The item id is passed as the only argument for the {0} placeholder in
                        // the count query.
                        int sellPropertyCount = DbUtil.GetIntBySql(sql, new object[] { key });
                        // For example, an item with two variation rows gets no Condition, even
                        // when newOrOld is set. Its children each attach their own Condition in
                        // the child overload.
                        if (sellPropertyCount <= 0 && !string.IsNullOrEmpty(dicSpItem[key].GetString("newOrOld")))
                        {
                            conditionInfo.ConditionType = ConditionType.New;
                            product.Condition = conditionInfo;
                        }
                    }
                }
            }
            // Properties are grouped by item id, and only the group for this task's targetId is
            // read.
            if (dicSpProperty != null && dicSpProperty.Count > 0)
            {
                foreach (int key in dicSpProperty.Keys)
                {
                    if (key == entUploadTaskDetail.GetInt("targetId"))
                    {
                        foreach (Entity entSpProperty in dicSpProperty[key])
                        {
                            string value = entSpProperty.GetString("value");
                            // Properties with an empty value or key are ignored. Keys not in the
                            // list below are dropped silently.
                            if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(entSpProperty.GetString("propertyKeys")))
                            {
                                // Keys are compared with exact, case-sensitive string equality, so
                                // a row whose key is "brand" in lower case is ignored.
                                if (entSpProperty.GetString("propertyKeys") == "Brand")
                                {
                                    // Brand, MfrPartNumber and Designer hold single values. If one
                                    // of these keys appears in several rows, the last row
                                    // processed wins.
                                    productData.Brand = value;
                                }
                                else if (entSpProperty.GetString("propertyKeys") == "MfrPartNumber")
                                {
                                    productData.MfrPartNumber = value;
                                }
                                else if (entSpProperty.GetString("propertyKeys") == "Memorabilia")
                                {
                                    // The boolean properties also set their Specified flag.
                                    // Without the flag, XmlSerializer leaves the element out.
                                    productData.Memorabilia = DataConvert.ToBoolean(value);
                                    productData.MemorabiliaSpecified = true;
                                }
                                else if (entSpProperty.GetString("propertyKeys") == "Autographed")
                                {
                                    productData.Autographed = DataConvert.ToBoolean(value);
                                    productData.AutographedSpecified = true;
                                }
                                else if (entSpProperty.GetString("propertyKeys") == "TargetAudience")
                                {
                                    // TargetAudience, UsedFor and OtherItemAttributes may repeat.
                                    // Each occurrence becomes one array entry, in row order.
                                    targetAudienceList.Add(value);
                                }
                                else if (entSpProperty.GetString("propertyKeys") == "UsedFor")
                                {
                                    usedForList.Add(value);
                                }
                                else if (entSpProperty.GetString("propertyKeys") == "OtherItemAttributes")
                                {
                                    otherItemAttributesList.Add(value);
                                }
                                else if (entSpProperty.GetString("propertyKeys") == "Designer")
                                {
                                    productData.Designer = value;
                                }
                            }
                        }
                        // The arrays are built inside the matched-key block, so they reflect only
                        // this item's property rows.
                        if (targetAudienceList != null && targetAudienceList.Count > 0)
                        {
                            string[] childs = new string[targetAudienceList.Count];
                            targetAudienceList.CopyTo(childs);
                            productData.TargetAudience = childs;
                        }
                        if (usedForList != null && usedForList.Count > 0)
                        {
                            string[] childs = new string[usedForList.Count];
                            usedForList.CopyTo(childs);
                            productData.UsedFor = childs;
                        }
                        if (otherItemAttributesList.Count > 0)
                        {
                            string[] childs = new string[otherItemAttributesList.Count];
                            otherItemAttributesList.CopyTo(childs);
                            productData.OtherItemAttributes = childs;
                        }
                    }
                }
            }
            // The description is copied as stored. Empty content leaves Description unset, and no
            // default text is added.
            if (dicSpItemContent != null)
            {
                foreach (int key in dicSpItemContent.Keys)
                {
                    if (key == entUploadTaskDetail.GetInt("targetId"))
                    {
                        if (!string.IsNullOrEmpty(dicSpItemContent[key].GetString("content")))
                        {
                            productData.Description = dicSpItemContent[key].GetString("content");
                        }
                    }
                }
            }
            if (dicAmazonSpItem != null)
            {
                foreach (int key in dicAmazonSpItem.Keys)
                {
                    if (key == entUploadTaskDetail.GetInt("targetId"))
                    {
                        // An unrecognised productIdType leaves Type at its default. The
                        // StandardProductID is attached only if a value is present (see the check
                        // at the end of this block).
                        switch (dicAmazonSpItem[key].GetString("productIdType"))
                        {

                            case "UPC": standardProductId.Type = StandardProductIDType.UPC; break;
                            case "EAN": standardProductId.Type = StandardProductIDType.EAN; break;
                            case "ASIN": standardProductId.Type = StandardProductIDType.ASIN; break;
                            case "GTIN": standardProductId.Type = StandardProductIDType.GTIN; break;
                            case "ISBN": standardProductId.Type = StandardProductIDType.ISBN; break;
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItem[key].GetString("standardProductId")))
                        {
                            standardProductId.Value = dicAmazonSpItem[key].GetString("standardProductId");
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItem[key].GetString("manufacturer")))
                        {
                            // Manufacturer is written both to the description data and to the DTO,
                            // so the category translator sees it as well.
                            productData.Manufacturer = dicAmazonSpItem[key].GetString("manufacturer");
                            productDataDTO.Manufacturer = dicAmazonSpItem[key].GetString("manufacturer");
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItem[key].GetString("isDiscontinued")))
                        {
                            // isDiscontinued is read with GetBoolean only when its text is
                            // non-empty. Its Specified flag is set at the same time so that the
                            // element is serialized.
                            productData.IsDiscontinuedByManufacturer = dicAmazonSpItem[key].GetBoolean("isDiscontinued");
                            productData.IsDiscontinuedByManufacturerSpecified = true;
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItem[key].GetString("conditionNote")))
                        {
                            // The note is stored on conditionInfo, but conditionInfo is attached
                            // to the product only in the no-variation case above. For items with
                            // variations, the note is therefore not sent.
                            conditionInfo.ConditionNote = dicAmazonSpItem[key].GetString("conditionNote");
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItem[key].GetString("countryOfOrigin")))
                        {
                            // Country of origin reaches the feed only through the DTO handed to
                            // the category translator. No DescriptionData field is set from it in
                            // this method.
                            productDataDTO.CountryOfOrigion = dicAmazonSpItem[key].GetString("countryOfOrigin");
                        }
                        // The package quantity is sent only when it parses to an integer greater
                        // than 0.
                        if (!string.IsNullOrEmpty(dicAmazonSpItem[key].GetString("packageQuantity")) && DataConvert.ToInt(dicAmazonSpItem[key].GetString("packageQuantity")) > 0)
                        {
                            // The quantity stays a string. DataConvert.ToInt is used only for the
                            // positivity test, so a stored value such as "0" or "-1" leaves
                            // ItemPackageQuantity unset.
                            product.ItemPackageQuantity = dicAmazonSpItem[key].GetString("packageQuantity");
                            productDataDTO.ItemPackageQuantity = dicAmazonSpItem[key].GetString("packageQuantity");
                        }
                        // Unit codes must match the upper-case cases exactly. Any other code
                        // leaves unitOfMeasure as the dimension object was created, and that unit
                        // is then reused for width and height.
                        switch (dicAmazonSpItem[key].GetString("itemLengthUnit"))
                        {
                            case "CM": itemLengthDimension.unitOfMeasure = LengthUnitOfMeasure.CM; break;
                            case "FT": itemLengthDimension.unitOfMeasure = LengthUnitOfMeasure.FT; break;
                            case "IN": itemLengthDimension.unitOfMeasure = LengthUnitOfMeasure.IN; break;
                            case "M": itemLengthDimension.unitOfMeasure = LengthUnitOfMeasure.M; break;
                            case "MM": itemLengthDimension.unitOfMeasure = LengthUnitOfMeasure.MM; break;
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItem[key].GetString("itemLength")))
                        {
                            // Convert.ToDecimal uses the current culture and throws on text that
                            // is not numeric. It is reached only when the field is non-empty.
                            itemLengthDimension.Value = Convert.ToDecimal(dicAmazonSpItem[key].GetString("itemLength"));
                        }
                        else
                        {
                            // The explicit 0 ensures that the later checks for values above zero
                            // treat a missing length as absent.
                            itemLengthDimension.Value = 0;
                        }
                        // Width and height always reuse the length unit. The record stores one
                        // unit for all three item measures.
                        itemWidthDimension.unitOfMeasure = itemLengthDimension.unitOfMeasure;
                        if (!string.IsNullOrEmpty(dicAmazonSpItem[key].GetString("itemWidth")))
                        {
                            itemWidthDimension.Value = Convert.ToDecimal(dicAmazonSpItem[key].GetString("itemWidth"));
                        }
                        else
                        {
                            itemWidthDimension.Value = 0;
                        }
                        itemHeightDimension.unitOfMeasure = itemLengthDimension.unitOfMeasure;
                        if (!string.IsNullOrEmpty(dicAmazonSpItem[key].GetString("itemHeight")))
                        {
                            itemHeightDimension.Value = Convert.ToDecimal(dicAmazonSpItem[key].GetString("itemHeight"));
                        }
                        else
                        {
                            itemHeightDimension.Value = 0;
                        }
                        switch (dicAmazonSpItem[key].GetString("itemWeightUnit"))
                        {
                            case "GR": itemWeightDimension.unitOfMeasure = WeightUnitOfMeasure.GR; break;
                            case "KG": itemWeightDimension.unitOfMeasure = WeightUnitOfMeasure.KG; break;
                            case "LB": itemWeightDimension.unitOfMeasure = WeightUnitOfMeasure.LB; break;
                            case "MG": itemWeightDimension.unitOfMeasure = WeightUnitOfMeasure.MG; break;
                            case "OZ": itemWeightDimension.unitOfMeasure = WeightUnitOfMeasure.OZ; break;
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItem[key].GetString("itemWeight")))
                        {
                            itemWeightDimension.Value = Convert.ToDecimal(dicAmazonSpItem[key].GetString("itemWeight"));
                        }
                        // Only dimensions greater than zero are attached. A zero or missing
                        // measure is omitted from the XML rather than sent as 0.
                        if (itemLengthDimension.Value > 0)
                        {
                            // Each measure is attached on its own. A Dimensions object may
                            // therefore hold, for example, a length and a weight but no width.
                            itemDimensions.Length = itemLengthDimension;
                        }
                        if (itemWidthDimension.Value > 0)
                        {
                            itemDimensions.Width = itemWidthDimension;
                        }
                        if (itemHeightDimension.Value > 0)
                        {
                            itemDimensions.Height = itemHeightDimension;
                        }
                        if (itemWeightDimension.Value > 0)
                        {
                            itemDimensions.Weight = itemWeightDimension;
                        }
                        // Up to two recommended browse nodes are sent, in column order. Empty
                        // columns are skipped.
                        List<string> browseNodeList = new List<string>();
                        if (!string.IsNullOrEmpty(dicAmazonSpItem[key].GetString("browseNodeValue1")))
                        {
                            browseNodeList.Add(dicAmazonSpItem[key].GetString("browseNodeValue1"));
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItem[key].GetString("browseNodeValue2")))
                        {
                            browseNodeList.Add(dicAmazonSpItem[key].GetString("browseNodeValue2"));
                        }
                        if (browseNodeList.Count > 0)
                        {
                            string[] childs = new string[browseNodeList.Count];
                            browseNodeList.CopyTo(childs);
                            productData.RecommendedBrowseNode = childs;
                        }
                        switch (dicAmazonSpItem[key].GetString("shippingWeightUnit"))
                        {
                            case "GR": shippingWeightDimension.unitOfMeasure = WeightUnitOfMeasure.GR; break;
                            case "KG": shippingWeightDimension.unitOfMeasure = WeightUnitOfMeasure.KG; break;
                            case "LB": shippingWeightDimension.unitOfMeasure = WeightUnitOfMeasure.LB; break;
                            case "MG": shippingWeightDimension.unitOfMeasure = WeightUnitOfMeasure.MG; break;
                            case "OZ": shippingWeightDimension.unitOfMeasure = WeightUnitOfMeasure.OZ; break;
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItem[key].GetString("shippingWeight")))
                        {
                            // Shipping weight uses a dimension type meant for positive, non-zero
                            // weights. The check below attaches it only when its value is above
                            // zero.
                            shippingWeightDimension.Value = Convert.ToDecimal(dicAmazonSpItem[key].GetString("shippingWeight"));
                        }
                        switch (dicAmazonSpItem[key].GetString("packageWeightUnit"))
                        {
                            case "GR": packageWeightDimension.unitOfMeasure = WeightUnitOfMeasure.GR; break;
                            case "KG": packageWeightDimension.unitOfMeasure = WeightUnitOfMeasure.KG; break;
                            case "LB": packageWeightDimension.unitOfMeasure = WeightUnitOfMeasure.LB; break;
                            case "MG": packageWeightDimension.unitOfMeasure = WeightUnitOfMeasure.MG; break;
                            case "OZ": packageWeightDimension.unitOfMeasure = WeightUnitOfMeasure.OZ; break;
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItem[key].GetString("packageWeight")))
                        {
                            // Package weight follows the same rule as shipping weight: it is
                            // parsed only when present and attached only when above zero.
                            packageWeightDimension.Value = Convert.ToDecimal(dicAmazonSpItem[key].GetString("packageWeight"));
                        }
                        switch (dicAmazonSpItem[key].GetString("packageLengthUnit"))
                        {
                            case "CM": packageLengthDimension.unitOfMeasure = LengthUnitOfMeasure.CM; break;
                            case "FT": packageLengthDimension.unitOfMeasure = LengthUnitOfMeasure.FT; break;
                            case "IN": packageLengthDimension.unitOfMeasure = LengthUnitOfMeasure.IN; break;
                            case "M": packageLengthDimension.unitOfMeasure = LengthUnitOfMeasure.M; break;
                            case "MM": packageLengthDimension.unitOfMeasure = LengthUnitOfMeasure.MM; break;
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItem[key].GetString("packageLength")))
                        {
                            // Package length, width and height follow the same pattern as the item
                            // measures, each reset to 0 when its field is empty.
                            packageLengthDimension.Value = Convert.ToDecimal(dicAmazonSpItem[key].GetString("packageLength"));
                        }
                        else
                        {
                            packageLengthDimension.Value = 0;
                        }
                        // Package width and height share the package length unit, in the same way
                        // as the item dimensions.
                        packageWidthDimension.unitOfMeasure = packageLengthDimension.unitOfMeasure;
                        if (!string.IsNullOrEmpty(dicAmazonSpItem[key].GetString("packageWidth")))
                        {
                            packageWidthDimension.Value = Convert.ToDecimal(dicAmazonSpItem[key].GetString("packageWidth"));
                        }
                        else
                        {
                            packageWidthDimension.Value = 0;
                        }
                        packageHeightDimension.unitOfMeasure = packageLengthDimension.unitOfMeasure;
                        if (!string.IsNullOrEmpty(dicAmazonSpItem[key].GetString("packageHeight")))
                        {
                            packageHeightDimension.Value = Convert.ToDecimal(dicAmazonSpItem[key].GetString("packageHeight"));
                        }
                        else
                        {
                            packageHeightDimension.Value = 0;
                        }
                        if (packageLengthDimension.Value > 0)
                        {
                            packageDimensions.Length = packageLengthDimension;
                        }
                        if (packageWidthDimension.Value > 0)
                        {
                            packageDimensions.Width = packageWidthDimension;
                        }
                        if (packageHeightDimension.Value > 0)
                        {
                            packageDimensions.Height = packageHeightDimension;
                        }
                        // ItemDimensions is attached only if length, width or height is positive.
                        // A positive weight alone does not cause it to be sent.
                        if (itemHeightDimension.Value > 0 || itemLengthDimension.Value > 0 || itemWidthDimension.Value > 0)
                        {
                            productData.ItemDimensions = itemDimensions;
                        }
                        // Shipping weight is attached independently of the item and package
                        // dimensions, so it can be sent even when no dimensions are.
                        if (shippingWeightDimension.Value > 0)
                        {
                            productData.ShippingWeight = shippingWeightDimension;
                        }
                        if (packageWeightDimension.Value > 0)
                        {
                            productData.PackageWeight = packageWeightDimension;
                        }
                        if (packageHeightDimension.Value > 0 || packageLengthDimension.Value > 0 || packageWidthDimension.Value > 0)
                        {
                            productData.PackageDimensions = packageDimensions;
                        }
                        // Emitted only with a value, so a type without an ID never produces an
                        // empty StandardProductID.
                        if (!string.IsNullOrEmpty(standardProductId.Value))
                        {
                            product.StandardProductID = standardProductId;
                        }
                    }
                }
            }
            if (dicAmazonSpItemkeyWords != null)
            {
                foreach (int key in dicAmazonSpItemkeyWords.Keys)
                {
                    if (key == entUploadTaskDetail.GetInt("targetId"))
                    {
                        // Up to five bullet points, search terms and platinum keywords are sent,
                        // each from numbered columns in order. Empty columns are skipped and leave
                        // no gap in the array.
                        List<string> bulletPointList = new List<string>();
                        if (!string.IsNullOrEmpty(dicAmazonSpItemkeyWords[key].GetString("bulletPint1")))
                        {
                            bulletPointList.Add(dicAmazonSpItemkeyWords[key].GetString("bulletPint1"));
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItemkeyWords[key].GetString("bulletPint2")))
                        {
                            bulletPointList.Add(dicAmazonSpItemkeyWords[key].GetString("bulletPint2"));
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItemkeyWords[key].GetString("bulletPint3")))
                        {
                            bulletPointList.Add(dicAmazonSpItemkeyWords[key].GetString("bulletPint3"));
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItemkeyWords[key].GetString("bulletPint4")))
                        {
                            bulletPointList.Add(dicAmazonSpItemkeyWords[key].GetString("bulletPint4"));
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItemkeyWords[key].GetString("bulletPint5")))
                        {
                            bulletPointList.Add(dicAmazonSpItemkeyWords[key].GetString("bulletPint5"));
                        }
                        // For example, if bullet columns 1, 3 and 5 are filled, BulletPoint
                        // becomes a three-element array in that order.
                        if (bulletPointList.Count > 0)
                        {
                            string[] childs = new string[bulletPointList.Count];
                            bulletPointList.CopyTo(childs);
                            productData.BulletPoint = childs;
                        }
                        List<string> searchTermsList = new List<string>();
                        if (!string.IsNullOrEmpty(dicAmazonSpItemkeyWords[key].GetString("searchTerms1")))
                        {
                            searchTermsList.Add(dicAmazonSpItemkeyWords[key].GetString("searchTerms1"));
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItemkeyWords[key].GetString("searchTerms2")))
                        {
                            searchTermsList.Add(dicAmazonSpItemkeyWords[key].GetString("searchTerms2"));
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItemkeyWords[key].GetString("searchTerms3")))
                        {
                            searchTermsList.Add(dicAmazonSpItemkeyWords[key].GetString("searchTerms3"));
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItemkeyWords[key].GetString("searchTerms4")))
                        {
                            searchTermsList.Add(dicAmazonSpItemkeyWords[key].GetString("searchTerms4"));
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItemkeyWords[key].GetString("searchTerms5")))
                        {
                            searchTermsList.Add(dicAmazonSpItemkeyWords[key].GetString("searchTerms5"));
                        }
                        // SearchTerms is set only when at least one column is filled, so no empty
                        // array is sent.
                        if (searchTermsList.Count > 0)
                        {
                            string[] childs = new string[searchTermsList.Count];
                            searchTermsList.CopyTo(childs);
                            productData.SearchTerms = childs;
                        }
                        List<string> platinumKeywordsList = new List<string>();
                        if (!string.IsNullOrEmpty(dicAmazonSpItemkeyWords[key].GetString("platinumKeywords1")))
                        {
                            platinumKeywordsList.Add(dicAmazonSpItemkeyWords[key].GetString("platinumKeywords1"));
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItemkeyWords[key].GetString("platinumKeywords2")))
                        {
                            platinumKeywordsList.Add(dicAmazonSpItemkeyWords[key].GetString("platinumKeywords2"));
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItemkeyWords[key].GetString("platinumKeywords3")))
                        {
                            platinumKeywordsList.Add(dicAmazonSpItemkeyWords[key].GetString("platinumKeywords3"));
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItemkeyWords[key].GetString("platinumKeywords4")))
                        {
                            platinumKeywordsList.Add(dicAmazonSpItemkeyWords[key].GetString("platinumKeywords4"));
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItemkeyWords[key].GetString("platinumKeywords5")))
                        {
                            platinumKeywordsList.Add(dicAmazonSpItemkeyWords[key].GetString("platinumKeywords5"));
                        }
                        // Platinum keywords follow the same rule, and an item with none of the
                        // five columns filled sends no PlatinumKeywords element.
                        if (platinumKeywordsList.Count > 0)
                        {
                            string[] childs = new string[platinumKeywordsList.Count];
                            platinumKeywordsList.CopyTo(childs);
                            productData.PlatinumKeywords = childs;
                        }
                    }
                }
            }
            if (dicAmazonSpItemWarnings != null)
            {
                foreach (int key in dicAmazonSpItemWarnings.Keys)
                {
                    if (key == entUploadTaskDetail.GetInt("targetId"))
                    {
                        // The legal disclaimer goes into DescriptionData directly, unlike the
                        // warnings text, which goes to the DTO.
                        if (!string.IsNullOrEmpty(dicAmazonSpItemWarnings[key].GetString("legalDisclaimer")))
                        {
                            productData.LegalDisclaimer = dicAmazonSpItemWarnings[key].GetString("legalDisclaimer");
                        }
                        if (!string.IsNullOrEmpty(dicAmazonSpItemWarnings[key].GetString("warnings")))
                        {
                            // Warnings go into the DTO used by the category translator, not into
                            // the description data.
                            productDataDTO.Warnings = dicAmazonSpItemWarnings[key].GetString("warnings");
                        }
                    }
                }
            }
            // DescriptionData is attached in every case, even when no dictionary matched the
            // targetId and it holds no values.
            product.DescriptionData = productData;
            ProductProductData ppd = new ProductProductData();
            string spSortKeys = null;
            string keys = null;
            if (dicSpSysSort != null && dicSpSysSort.Count > 0)
            {
                foreach (var key in dicSpSysSort.Keys)
                {
                    if (key == entUploadTaskDetail.GetInt("targetId"))
                    {
                        //如果是二级类目
                        if (dicSpSysSort[key].GetInt("parentId") > 0)
                        {
                            // For a category with a parentId above 0, the parent's key chooses the
                            // translator and the category's own key is passed to it. For a
                            // top-level category, its own key chooses the translator and keys
                            // stays null.
                            spSortKeys = dicSpSysSort[key].GetString("parentKey");
                            keys = dicSpSysSort[key].GetString("keys");
                        }
                        else
                        {
                            spSortKeys = dicSpSysSort[key].GetString("keys");
                        }
                    }
                }
            }
            // When no translator exists for the category, ProductData is left off the product
            // entirely.
            object categoryData = GetProductData(spSortKeys, keys, entUploadTaskDetail.GetInt("targetId"), dicSpProperty, null, dicSpSellProperty, dicAmazonSpItemWarranty, productDataDTO);
            if (categoryData != null)
            {
                // The translator's result becomes the Item of the ProductData wrapper, so its
                // concrete type decides which category element is serialized.
                ppd.Item = categoryData;
                product.ProductData = ppd;
            }
            return product;
        }
        /// <summary>
        /// 转换为Product的主产品(亚马逊信息从数据库读取)
        /// </summary>
        /// <param name="entUploadTaskDetail">上传任务信息</param>
        /// <param name="dicSpItem">产品列表</param>
        /// <param name="spItem">产品</param>
        /// <param name="dicSpSysSort">产品类目列表</param>
        /// <param name="dicSpProperty">产品属性列表</param>
        /// <param name="dicSpSellProperty">非主产品属性列表</param>
        /// <param name="dicAmazonSpItemWarranty">亚马逊产品保修列表</param>
        private Product GetProduct(Entity entUploadTaskDetail, Dictionary<int, Entity> dicSpItem, Entity spItem, Dictionary<int, EntityCustom> dicSpSysSort, Dictionary<int, IList<Entity>> dicSpProperty, Dictionary<int, IList<Entity>> dicSpSellProperty, Dictionary<int, Entity> dicAmazonSpItemWarranty)
        {
            // Same output as the dictionary-based overload, but the content, Amazon, keyword and
            // warning rows are read from the database by the item's id. spItem must not be null,
            // because its id is read unconditionally below.
            Product product = new Product();
            StandardProductID standardProductId = new StandardProductID();
            ProductDescriptionData productData = new ProductDescriptionData();
            Dimensions itemDimensions = new Dimensions();
            LengthDimension itemLengthDimension = new LengthDimension();
            LengthDimension itemWidthDimension = new LengthDimension();
            LengthDimension itemHeightDimension = new LengthDimension();
            LengthDimension packageLengthDimension = new LengthDimension();
            LengthDimension packageWidthDimension = new LengthDimension();
            LengthDimension packageHeightDimension = new LengthDimension();
            WeightDimension itemWeightDimension = new WeightDimension();
            PositiveNonZeroWeightDimension shippingWeightDimension = new PositiveNonZeroWeightDimension();
            PositiveNonZeroWeightDimension packageWeightDimension = new PositiveNonZeroWeightDimension();
            Dimensions packageDimensions = new Dimensions();
            ConditionInfo conditionInfo = new ConditionInfo();
            SpItemDTO productDataDTO = new SpItemDTO();

            List<string> targetAudienceList = new List<string>();
            List<string> usedForList = new List<string>();
            List<string> otherItemAttributesList = new List<string>();

            if (spItem != null)
            {
                // In this overload, the SKU, tax code, launch date, title and condition come
                // straight from the spItem row rather than from a dictionary lookup.
                product.SKU = spItem.GetString("code");
                product.ProductTaxCode = "A_GEN_NOTAX";
                if (!string.IsNullOrEmpty(spItem.GetString("crtDate")))
                {
                    product.LaunchDate = spItem.GetDate("crtDate").ToUniversalTime().ToLocalTime();
                }
                if (!string.IsNullOrEmpty(spItem.GetString("name")))
                {
                    productData.Title = spItem.GetString("name");
                    productDataDTO.ProductName = spItem.GetString("name");
                }
                string sql = "select count(*) from sp_sellProperty where itemId ={0}";
                // The variation count uses spItem's own id column rather than the task's targetId.
                int sellPropertyCount = DbUtil.GetIntBySql(sql, new object[] { spItem.GetInt("id") });
                if (sellPropertyCount <= 0 && !string.IsNullOrEmpty(spItem.GetString("newOrOld")))
                {
                    conditionInfo.ConditionType = ConditionType.New;
                    product.Condition = conditionInfo;
                }
            }
            if (dicSpProperty != null && dicSpProperty.Count > 0)
            {
                foreach (int key in dicSpProperty.Keys)
                {
                    // Properties are matched on the task's targetId, while the database lookups
                    // below use spItem's id. Both should name the same item for the product to be
                    // consistent.
                    if (key == entUploadTaskDetail.GetInt("targetId"))
                    {
                        foreach (Entity entSpProperty in dicSpProperty[key])
                        {
                            string value = entSpProperty.GetString("value");
                            if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(entSpProperty.GetString("propertyKeys")))
                            {
                                if (entSpProperty.GetString("propertyKeys") == "Brand")
                                {
                                    productData.Brand = value;
                                }
                                else if (entSpProperty.GetString("propertyKeys") == "MfrPartNumber")
                                {
                                    productData.MfrPartNumber = value;
                                }
                                else if (entSpProperty.GetString("propertyKeys") == "Memorabilia")
                                {
                                    productData.Memorabilia = DataConvert.ToBoolean(value);
                                    productData.MemorabiliaSpecified = true;
                                }
                                else if (entSpProperty.GetString("propertyKeys") == "Autographed")
                                {
                                    productData.Autographed = DataConvert.ToBoolean(value);
                                    productData.AutographedSpecified = true;
                                }
                                else if (entSpProperty.GetString("propertyKeys") == "TargetAudience")
                                {
                                    targetAudienceList.Add(value);
                                }
                                else if (entSpProperty.GetString("propertyKeys") == "UsedFor")
                                {
                                    usedForList.Add(value);
                                }
                                else if (entSpProperty.GetString("propertyKeys") == "OtherItemAttributes")
                                {
                                    otherItemAttributesList.Add(value);
                                }
                                else if (entSpProperty.GetString("propertyKeys") == "Designer")
                                {
                                    productData.Designer = value;
                                }
                            }
                        }
                        if (targetAudienceList != null && targetAudienceList.Count > 0)
                        {
                            string[] childs = new string[targetAudienceList.Count];
                            targetAudienceList.CopyTo(childs);
                            productData.TargetAudience = childs;
                        }
                        if (usedForList != null && usedForList.Count > 0)
                        {
                            string[] childs = new string[usedForList.Count];
                            usedForList.CopyTo(childs);
                            productData.UsedFor = childs;
                        }
                        if (otherItemAttributesList.Count > 0)
                        {
                            string[] childs = new string[otherItemAttributesList.Count];
                            otherItemAttributesList.CopyTo(childs);
                            productData.OtherItemAttributes = childs;
                        }
                    }
                }
            }
            // All lookups below key on this id. GetFirstByWhere takes only the first matching row.
            int spItemId = spItem.GetInt("id");
            Entity entSpItemContent = new Entity("sp_itemContent");
            string where = "itemId ={0}";
            // Each lookup builds an Entity bound to a table name and asks for the first row whose
            // itemId equals spItemId. When the lookup yields null, that section is skipped.
            Entity spItemContent = entSpItemContent.GetFirstByWhere(where, spItemId);
            if (spItemContent != null && !string.IsNullOrEmpty(spItemContent.GetString("content")))
            {
                productData.Description = spItemContent.GetString("content");
            }
            Entity entAmazonSpItem = new Entity("amazon_sp_item");
            string amazonSpItemWhere = "itemId ={0}";
            Entity amazonSpItem = entAmazonSpItem.GetFirstByWhere(amazonSpItemWhere, spItemId);
            // The product ID, dimensions, weights, browse nodes, package quantity and manufacturer
            // all depend on this row. Without it, the product carries none of them.
            if (amazonSpItem != null)
            {
                switch (amazonSpItem.GetString("productIdType"))
                {
                    case "UPC": standardProductId.Type = StandardProductIDType.UPC; break;
                    case "EAN": standardProductId.Type = StandardProductIDType.EAN; break;
                    case "ASIN": standardProductId.Type = StandardProductIDType.ASIN; break;
                    case "GTIN": standardProductId.Type = StandardProductIDType.GTIN; break;
                    case "ISBN": standardProductId.Type = StandardProductIDType.ISBN; break;
                }
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("standardProductId")))
                {
                    standardProductId.Value = amazonSpItem.GetString("standardProductId");
                }
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("manufacturer")))
                {
                    productData.Manufacturer = amazonSpItem.GetString("manufacturer");
                    productDataDTO.Manufacturer = amazonSpItem.GetString("manufacturer");
                }
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("isDiscontinued")))
                {
                    productData.IsDiscontinuedByManufacturer = amazonSpItem.GetBoolean("isDiscontinued");
                    productData.IsDiscontinuedByManufacturerSpecified = true;
                }
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("conditionNote")))
                {
                    conditionInfo.ConditionNote = amazonSpItem.GetString("conditionNote");
                }
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("countryOfOrigin")))
                {
                    productDataDTO.CountryOfOrigion = amazonSpItem.GetString("countryOfOrigin");
                }
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("packageQuantity")) && DataConvert.ToInt(amazonSpItem.GetString("packageQuantity")) > 0)
                {
                    product.ItemPackageQuantity = amazonSpItem.GetString("packageQuantity");
                    productDataDTO.ItemPackageQuantity = amazonSpItem.GetString("packageQuantity");
                }
                switch (amazonSpItem.GetString("itemLengthUnit"))
                {
                    case "CM": itemLengthDimension.unitOfMeasure = LengthUnitOfMeasure.CM; break;
                    case "FT": itemLengthDimension.unitOfMeasure = LengthUnitOfMeasure.FT; break;
                    case "IN": itemLengthDimension.unitOfMeasure = LengthUnitOfMeasure.IN; break;
                    case "M": itemLengthDimension.unitOfMeasure = LengthUnitOfMeasure.M; break;
                    case "MM": itemLengthDimension.unitOfMeasure = LengthUnitOfMeasure.MM; break;
                }
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("itemLength")))
                {
                    // The numeric fields here go through Convert.ToDecimal in the same way as in
                    // the dictionary overload. Non-numeric text throws out of the whole build.
                    itemLengthDimension.Value = Convert.ToDecimal(amazonSpItem.GetString("itemLength"));
                }
                else
                {
                    itemLengthDimension.Value = 0;
                }
                itemWidthDimension.unitOfMeasure = itemLengthDimension.unitOfMeasure;
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("itemWidth")))
                {
                    itemWidthDimension.Value = Convert.ToDecimal(amazonSpItem.GetString("itemWidth"));
                }
                else
                {
                    itemWidthDimension.Value = 0;
                }
                itemHeightDimension.unitOfMeasure = itemLengthDimension.unitOfMeasure;
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("itemHeight")))
                {
                    itemHeightDimension.Value = Convert.ToDecimal(amazonSpItem.GetString("itemHeight"));
                }
                else
                {
                    itemHeightDimension.Value = 0;
                }
                switch (amazonSpItem.GetString("itemWeightUnit"))
                {
                    case "GR": itemWeightDimension.unitOfMeasure = WeightUnitOfMeasure.GR; break;
                    case "KG": itemWeightDimension.unitOfMeasure = WeightUnitOfMeasure.KG; break;
                    case "LB": itemWeightDimension.unitOfMeasure = WeightUnitOfMeasure.LB; break;
                    case "MG": itemWeightDimension.unitOfMeasure = WeightUnitOfMeasure.MG; break;
                    case "OZ": itemWeightDimension.unitOfMeasure = WeightUnitOfMeasure.OZ; break;
                }
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("itemWeight")))
                {
                    itemWeightDimension.Value = Convert.ToDecimal(amazonSpItem.GetString("itemWeight"));
                }
                if (itemLengthDimension.Value > 0)
                {
                    itemDimensions.Length = itemLengthDimension;
                }
                if (itemWidthDimension.Value > 0)
                {
                    itemDimensions.Width = itemWidthDimension;
                }
                if (itemHeightDimension.Value > 0)
                {
                    itemDimensions.Height = itemHeightDimension;
                }
                if (itemWeightDimension.Value > 0)
                {
                    itemDimensions.Weight = itemWeightDimension;
                }
                List<string> browseNodeList = new List<string>();
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("browseNodeValue1")))
                {
                    browseNodeList.Add(amazonSpItem.GetString("browseNodeValue1"));
                }
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("browseNodeValue2")))
                {
                    browseNodeList.Add(amazonSpItem.GetString("browseNodeValue2"));
                }
                if (browseNodeList.Count > 0)
                {
                    string[] childs = new string[browseNodeList.Count];
                    browseNodeList.CopyTo(childs);
                    productData.RecommendedBrowseNode = childs;
                }
                switch (amazonSpItem.GetString("shippingWeightUnit"))
                {
                    case "GR": shippingWeightDimension.unitOfMeasure = WeightUnitOfMeasure.GR; break;
                    case "KG": shippingWeightDimension.unitOfMeasure = WeightUnitOfMeasure.KG; break;
                    case "LB": shippingWeightDimension.unitOfMeasure = WeightUnitOfMeasure.LB; break;
                    case "MG": shippingWeightDimension.unitOfMeasure = WeightUnitOfMeasure.MG; break;
                    case "OZ": shippingWeightDimension.unitOfMeasure = WeightUnitOfMeasure.OZ; break;
                }
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("shippingWeight")))
                {
                    shippingWeightDimension.Value = Convert.ToDecimal(amazonSpItem.GetString("shippingWeight"));
                }
                switch (amazonSpItem.GetString("packageWeightUnit"))
                {
                    case "GR": packageWeightDimension.unitOfMeasure = WeightUnitOfMeasure.GR; break;
                    case "KG": packageWeightDimension.unitOfMeasure = WeightUnitOfMeasure.KG; break;
                    case "LB": packageWeightDimension.unitOfMeasure = WeightUnitOfMeasure.LB; break;
                    case "MG": packageWeightDimension.unitOfMeasure = WeightUnitOfMeasure.MG; break;
                    case "OZ": packageWeightDimension.unitOfMeasure = WeightUnitOfMeasure.OZ; break;
                }
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("packageWeight")))
                {
                    packageWeightDimension.Value = Convert.ToDecimal(amazonSpItem.GetString("packageWeight"));
                }
                switch (amazonSpItem.GetString("packageLengthUnit"))
                {
                    case "CM": packageLengthDimension.unitOfMeasure = LengthUnitOfMeasure.CM; break;
                    case "FT": packageLengthDimension.unitOfMeasure = LengthUnitOfMeasure.FT; break;
                    case "IN": packageLengthDimension.unitOfMeasure = LengthUnitOfMeasure.IN; break;
                    case "M": packageLengthDimension.unitOfMeasure = LengthUnitOfMeasure.M; break;
                    case "MM": packageLengthDimension.unitOfMeasure = LengthUnitOfMeasure.MM; break;
                }
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("packageLength")))
                {
                    packageLengthDimension.Value = Convert.ToDecimal(amazonSpItem.GetString("packageLength"));
                }
                else
                {
                    packageLengthDimension.Value = 0;
                }
                packageWidthDimension.unitOfMeasure = packageLengthDimension.unitOfMeasure;
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("packageWidth")))
                {
                    packageWidthDimension.Value = Convert.ToDecimal(amazonSpItem.GetString("packageWidth"));
                }
                else
                {
                    packageWidthDimension.Value = 0;
                }
                packageHeightDimension.unitOfMeasure = packageLengthDimension.unitOfMeasure;
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("packageHeight")))
                {
                    packageHeightDimension.Value = Convert.ToDecimal(amazonSpItem.GetString("packageHeight"));
                }
                else
                {
                    packageHeightDimension.Value = 0;
                }
                if (packageLengthDimension.Value > 0)
                {
                    packageDimensions.Length = packageLengthDimension;
                }
                if (packageWidthDimension.Value > 0)
                {
                    packageDimensions.Width = packageWidthDimension;
                }
                if (packageHeightDimension.Value > 0)
                {
                    packageDimensions.Height = packageHeightDimension;
                }
                if (itemHeightDimension.Value > 0 || itemLengthDimension.Value > 0 || itemWidthDimension.Value > 0)
                {
                    productData.ItemDimensions = itemDimensions;
                }
                if (shippingWeightDimension.Value > 0)
                {
                    productData.ShippingWeight = shippingWeightDimension;
                }
                if (packageWeightDimension.Value > 0)
                {
                    productData.PackageWeight = packageWeightDimension;
                }
                if (packageHeightDimension.Value > 0 || packageLengthDimension.Value > 0 || packageWidthDimension.Value > 0)
                {
                    productData.PackageDimensions = packageDimensions;
                }
                if (!string.IsNullOrEmpty(standardProductId.Value))
                {
                    product.StandardProductID = standardProductId;
                }
            }
            Entity entSpItemKeyWords = new Entity("amazon_sp_itemKeyWords");
            string amazonSpItemKeyWordsWhere = "itemId ={0}";
            // Keywords are read from the database by item id, so edits made after the dictionaries
            // were loaded are reflected here.
            Entity amazonSpItemKeyWords = entSpItemKeyWords.GetFirstByWhere(amazonSpItemKeyWordsWhere, spItemId);
            if (amazonSpItemKeyWords != null)
            {
                List<string> bulletPointList = new List<string>();
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("bulletPint1")))
                {
                    bulletPointList.Add(amazonSpItemKeyWords.GetString("bulletPint1"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("bulletPint2")))
                {
                    bulletPointList.Add(amazonSpItemKeyWords.GetString("bulletPint2"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("bulletPint3")))
                {
                    bulletPointList.Add(amazonSpItemKeyWords.GetString("bulletPint3"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("bulletPint4")))
                {
                    bulletPointList.Add(amazonSpItemKeyWords.GetString("bulletPint4"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("bulletPint5")))
                {
                    bulletPointList.Add(amazonSpItemKeyWords.GetString("bulletPint5"));
                }
                if (bulletPointList.Count > 0)
                {
                    string[] childs = new string[bulletPointList.Count];
                    bulletPointList.CopyTo(childs);
                    productData.BulletPoint = childs;
                }
                List<string> searchTermsList = new List<string>();
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("searchTerms1")))
                {
                    searchTermsList.Add(amazonSpItemKeyWords.GetString("searchTerms1"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("searchTerms2")))
                {
                    searchTermsList.Add(amazonSpItemKeyWords.GetString("searchTerms2"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("searchTerms3")))
                {
                    searchTermsList.Add(amazonSpItemKeyWords.GetString("searchTerms3"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("searchTerms4")))
                {
                    searchTermsList.Add(amazonSpItemKeyWords.GetString("searchTerms4"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("searchTerms5")))
                {
                    searchTermsList.Add(amazonSpItemKeyWords.GetString("searchTerms5"));
                }
                if (searchTermsList.Count > 0)
                {
                    string[] childs = new string[searchTermsList.Count];
                    searchTermsList.CopyTo(childs);
                    productData.SearchTerms = childs;
                }
                List<string> platinumKeywordsList = new List<string>();
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("platinumKeywords1")))
                {
                    platinumKeywordsList.Add(amazonSpItemKeyWords.GetString("platinumKeywords1"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("platinumKeywords2")))
                {
                    platinumKeywordsList.Add(amazonSpItemKeyWords.GetString("platinumKeywords2"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("platinumKeywords3")))
                {
                    platinumKeywordsList.Add(amazonSpItemKeyWords.GetString("platinumKeywords3"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("platinumKeywords4")))
                {
                    platinumKeywordsList.Add(amazonSpItemKeyWords.GetString("platinumKeywords4"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("platinumKeywords5")))
                {
                    platinumKeywordsList.Add(amazonSpItemKeyWords.GetString("platinumKeywords5"));
                }
                if (platinumKeywordsList.Count > 0)
                {
                    string[] childs = new string[platinumKeywordsList.Count];
                    platinumKeywordsList.CopyTo(childs);
                    productData.PlatinumKeywords = childs;
                }
            }
            Entity entSpItemWarnings = new Entity("amazon_sp_itemWarnings");
            string amazonSpItemWarningsWhere = "itemId ={0}";
            // The warnings row supplies the legal disclaimer for DescriptionData and the warnings
            // text for the translator DTO.
            Entity amazonSpItemWarnings = entSpItemWarnings.GetFirstByWhere(amazonSpItemWarningsWhere, spItemId);
            if (amazonSpItemWarnings != null)
            {
                if (!string.IsNullOrEmpty(amazonSpItemWarnings.GetString("legalDisclaimer")))
                {
                    productData.LegalDisclaimer = amazonSpItemWarnings.GetString("legalDisclaimer");
                }
                if (!string.IsNullOrEmpty(amazonSpItemWarnings.GetString("warnings")))
                {
                    productDataDTO.Warnings = amazonSpItemWarnings.GetString("warnings");
                }
            }
            product.DescriptionData = productData;
            ProductProductData ppd = new ProductProductData();
            string spSortKeys = null;
            string keys = null;
            if (dicSpSysSort != null && dicSpSysSort.Count > 0)
            {
                foreach (var key in dicSpSysSort.Keys)
                {
                    if (key == entUploadTaskDetail.GetInt("targetId"))
                    {
                        //如果是二级类目
                        if (dicSpSysSort[key].GetInt("parentId") > 0)
                        {
                            spSortKeys = dicSpSysSort[key].GetString("parentKey");
                            keys = dicSpSysSort[key].GetString("keys");
                        }
                        else
                        {
                            spSortKeys = dicSpSysSort[key].GetString("keys");
                        }
                    }
                }
            }
            // Warranty still comes from the dicAmazonSpItemWarranty argument, while the content,
            // Amazon, keyword and warning rows come from queries.
            object categoryData = GetProductData(spSortKeys, keys, entUploadTaskDetail.GetInt("targetId"), dicSpProperty, null, dicSpSellProperty, dicAmazonSpItemWarranty, productDataDTO);
            if (categoryData != null)
            {
                ppd.Item = categoryData;
                product.ProductData = ppd;
            }
            return product;
        }
        #endregion
        #region 转换为Product的子产品
        /// <summary>
        /// 转换为Product的子产品
        /// </summary>
        /// <param name="dicSpItem">产品列表</param>
        /// <param name="dicAmazonSpItem">亚马逊产品表列表</param>
        /// <param name="dicAmazonSpItemkeyWords">亚马逊产品关键词列表</param>
        /// <param name="dicAmazonSpItemWarnings">亚马逊产品警告表列表</param>
        /// <param name="dicAmazonSpItemWarranty">亚马逊产品保修列表</param>
        /// <param name="dicSpItemContent">产品描述列表</param>
        /// <param name="dicSpSysSort">产品类目列表</param>
        /// <param name="dicSpProperty">产品属性列表</param>
        /// <param name="entSpSellProperty">非主产品属性</param>
        private Product GetProduct(Dictionary<int, Entity> dicSpItem, Dictionary<int, Entity> dicAmazonSpItem, Dictionary<int, Entity> dicAmazonSpItemkeyWords, Dictionary<int, Entity> dicAmazonSpItemWarnings, Dictionary<int, Entity> dicAmazonSpItemWarranty, Dictionary<int, Entity> dicSpItemContent, Dictionary<int, EntityCustom> dicSpSysSort, Dictionary<int, IList<Entity>> dicSpProperty, Entity entSpSellProperty)
        {
            // Builds product data for a variation (child). SKU, title, condition, product ID and
            // price fields come from the sell-property row. Descriptive rows are loaded by
            // childItemId. Properties and category come from the parent itemId.
            Product product = new Product();
            StandardProductID standardProductId = new StandardProductID();
            ProductDescriptionData productData = new ProductDescriptionData();
            Dimensions itemDimensions = new Dimensions();
            LengthDimension itemLengthDimension = new LengthDimension();
            LengthDimension itemWidthDimension = new LengthDimension();
            LengthDimension itemHeightDimension = new LengthDimension();
            LengthDimension packageLengthDimension = new LengthDimension();
            LengthDimension packageWidthDimension = new LengthDimension();
            LengthDimension packageHeightDimension = new LengthDimension();
            WeightDimension itemWeightDimension = new WeightDimension();
            PositiveNonZeroWeightDimension shippingWeightDimension = new PositiveNonZeroWeightDimension();
            PositiveNonZeroWeightDimension packageWeightDimension = new PositiveNonZeroWeightDimension();
            Dimensions packageDimensions = new Dimensions();
            ConditionInfo conditionInfo = new ConditionInfo();
            SpItemDTO productDataDTO = new SpItemDTO();

            List<string> targetAudienceList = new List<string>();
            List<string> usedForList = new List<string>();
            List<string> otherItemAttributesList = new List<string>();

            // The descriptive rows for the child are looked up by childItemId, not by the parent
            // item id.
            int childId = entSpSellProperty.GetInt("childItemId");
            // The parent item must be present in dicSpItem for the child to get a SKU, launch
            // date, title or New condition type.
            if (dicSpItem != null)
            {
                foreach (int key in dicSpItem.Keys)
                {
                    if (key == entSpSellProperty.GetInt("itemId"))
                    {
                        // The SKU is the child's code, and is set only when the parent item exists
                        // in dicSpItem.
                        product.SKU = entSpSellProperty.GetString("code");
                        if (!string.IsNullOrEmpty(dicSpItem[key].GetString("crtDate")))
                        {
                            // LaunchDate comes from the parent's crtDate, so every child of a
                            // parent shares the parent's launch date.
                            product.LaunchDate = dicSpItem[key].GetDate("crtDate").ToUniversalTime().ToLocalTime();
                        }
                        if (!string.IsNullOrEmpty(entSpSellProperty.GetString("name")))
                        {
                            // The child's title and DTO name come from the sell-property row's own
                            // name. An empty name leaves both unset.
                            productData.Title = entSpSellProperty.GetString("name");
                            productDataDTO.ProductName = entSpSellProperty.GetString("name");
                        }
                        // The condition is always attached to a child (see below), but its type is
                        // set to New only when newOrOld is non-empty.
                        if (!string.IsNullOrEmpty(entSpSellProperty.GetString("newOrOld")))
                        {
                            conditionInfo.ConditionType = ConditionType.New;
                        }
                    }
                }
            }
            if (dicSpProperty != null && dicSpProperty.Count > 0)
            {
                foreach (int key in dicSpProperty.Keys)
                {
                    // Properties are taken from the parent's group, so every child shares the
                    // parent's brand, designer and other listed attributes.
                    if (key == entSpSellProperty.GetInt("itemId"))
                    {
                        foreach (Entity entSpProperty in dicSpProperty[key])
                        {
                            string value = entSpProperty.GetString("value");
                            if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(entSpProperty.GetString("propertyKeys")))
                            {
                                if (entSpProperty.GetString("propertyKeys") == "Brand")
                                {
                                    productData.Brand = value;
                                }
                                else if (entSpProperty.GetString("propertyKeys") == "MfrPartNumber")
                                {
                                    productData.MfrPartNumber = value;
                                }
                                else if (entSpProperty.GetString("propertyKeys") == "Memorabilia")
                                {
                                    productData.Memorabilia = DataConvert.ToBoolean(value);
                                    productData.MemorabiliaSpecified = true;
                                }
                                else if (entSpProperty.GetString("propertyKeys") == "Autographed")
                                {
                                    productData.Autographed = DataConvert.ToBoolean(value);
                                    productData.AutographedSpecified = true;
                                }
                                else if (entSpProperty.GetString("propertyKeys") == "TargetAudience")
                                {
                                    targetAudienceList.Add(value);
                                }
                                else if (entSpProperty.GetString("propertyKeys") == "UsedFor")
                                {
                                    usedForList.Add(value);
                                }
                                else if (entSpProperty.GetString("propertyKeys") == "OtherItemAttributes")
                                {
                                    otherItemAttributesList.Add(value);
                                }
                                else if (entSpProperty.GetString("propertyKeys") == "Designer")
                                {
                                    productData.Designer = value;
                                }
                            }
                        }
                        if (targetAudienceList != null && targetAudienceList.Count > 0)
                        {
                            string[] childs = new string[targetAudienceList.Count];
                            targetAudienceList.CopyTo(childs);
                            productData.TargetAudience = childs;
                        }
                        if (usedForList != null && usedForList.Count > 0)
                        {
                            string[] childs = new string[usedForList.Count];
                            usedForList.CopyTo(childs);
                            productData.UsedFor = childs;
                        }
                        if (otherItemAttributesList.Count > 0)
                        {
                            string[] childs = new string[otherItemAttributesList.Count];
                            otherItemAttributesList.CopyTo(childs);
                            productData.OtherItemAttributes = childs;
                        }
                    }
                }
            }
            // The dictionary acts only as a switch here. The description itself is read from the
            // database by childItemId.
            if (dicSpItemContent != null)
            {
                Entity entSpItemContent = new Entity("sp_itemContent");
                string where = "ItemId = {0}";
                // A child without its own content row gets no description, because the parent's
                // description is not reused here.
                Entity spItemContent = entSpItemContent.GetFirstByWhere(where, childId);
                if (spItemContent != null)
                {
                    if (!string.IsNullOrEmpty(spItemContent.GetString("content")))
                    {
                        productData.Description = spItemContent.GetString("content");
                    }
                }
            }
            Entity entAmazonSpItem = new Entity("amazon_sp_item");
            string amazonSpItemWhere = "ItemId = {0}";
            // The child's Amazon row is looked up by childItemId. Without it, the child has no
            // product ID, dimensions, weights, browse nodes, manufacturer or package quantity.
            Entity amazonSpItem = entAmazonSpItem.GetFirstByWhere(amazonSpItemWhere, childId);
            if (amazonSpItem != null)
            {
                // The product ID comes from the sell-property row, but it is applied only if an
                // amazon_sp_item row exists for the child.
                switch (entSpSellProperty.GetString("productIdType"))
                {
                    case "UPC": standardProductId.Type = StandardProductIDType.UPC; break;
                    case "EAN": standardProductId.Type = StandardProductIDType.EAN; break;
                    case "ASIN": standardProductId.Type = StandardProductIDType.ASIN; break;
                    case "GTIN": standardProductId.Type = StandardProductIDType.GTIN; break;
                    case "ISBN": standardProductId.Type = StandardProductIDType.ISBN; break;
                }
                if (!string.IsNullOrEmpty(entSpSellProperty.GetString("standardProductId")))
                {
                    standardProductId.Value = entSpSellProperty.GetString("standardProductId");
                }
                if (!string.IsNullOrEmpty(standardProductId.Value))
                {
                    product.StandardProductID = standardProductId;
                }

                // Manufacturer and the other Amazon fields below come from the child's own row,
                // not from the parent's row.
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("manufacturer")))
                {
                    productData.Manufacturer = amazonSpItem.GetString("manufacturer");
                    productDataDTO.Manufacturer = amazonSpItem.GetString("manufacturer");
                }
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("isDiscontinued")))
                {
                    productData.IsDiscontinuedByManufacturer = amazonSpItem.GetBoolean("isDiscontinued");
                    productData.IsDiscontinuedByManufacturerSpecified = true;
                }
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("conditionNote")))
                {
                    conditionInfo.ConditionNote = amazonSpItem.GetString("conditionNote");
                }
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("countryOfOrigin")))
                {
                    productDataDTO.CountryOfOrigion = amazonSpItem.GetString("countryOfOrigin");
                }
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("packageQuantity")) && DataConvert.ToInt(amazonSpItem.GetString("packageQuantity")) > 0)
                {
                    productDataDTO.ItemPackageQuantity = amazonSpItem.GetString("packageQuantity");
                    product.ItemPackageQuantity = amazonSpItem.GetString("packageQuantity");
                }
                switch (amazonSpItem.GetString("itemLengthUnit"))
                {
                    case "CM": itemLengthDimension.unitOfMeasure = LengthUnitOfMeasure.CM; break;
                    case "FT": itemLengthDimension.unitOfMeasure = LengthUnitOfMeasure.FT; break;
                    case "IN": itemLengthDimension.unitOfMeasure = LengthUnitOfMeasure.IN; break;
                    case "M": itemLengthDimension.unitOfMeasure = LengthUnitOfMeasure.M; break;
                    case "MM": itemLengthDimension.unitOfMeasure = LengthUnitOfMeasure.MM; break;
                }
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("itemLength")))
                {
                    itemLengthDimension.Value = Convert.ToDecimal(amazonSpItem.GetString("itemLength"));
                }
                else
                {
                    itemLengthDimension.Value = 0;
                }
                itemWidthDimension.unitOfMeasure = itemLengthDimension.unitOfMeasure;
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("itemWidth")))
                {
                    itemWidthDimension.Value = Convert.ToDecimal(amazonSpItem.GetString("itemWidth"));
                }
                else
                {
                    itemWidthDimension.Value = 0;
                }
                itemHeightDimension.unitOfMeasure = itemLengthDimension.unitOfMeasure;
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("itemHeight")))
                {
                    itemHeightDimension.Value = Convert.ToDecimal(amazonSpItem.GetString("itemHeight"));
                }
                else
                {
                    itemHeightDimension.Value = 0;
                }
                switch (amazonSpItem.GetString("itemWeightUnit"))
                {
                    case "GR": itemWeightDimension.unitOfMeasure = WeightUnitOfMeasure.GR; break;
                    case "KG": itemWeightDimension.unitOfMeasure = WeightUnitOfMeasure.KG; break;
                    case "LB": itemWeightDimension.unitOfMeasure = WeightUnitOfMeasure.LB; break;
                    case "MG": itemWeightDimension.unitOfMeasure = WeightUnitOfMeasure.MG; break;
                    case "OZ": itemWeightDimension.unitOfMeasure = WeightUnitOfMeasure.OZ; break;
                }
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("itemWeight")))
                {
                    itemWeightDimension.Value = Convert.ToDecimal(amazonSpItem.GetString("itemWeight"));
                }
                else
                {
                    // Unlike the main-product builders, the child explicitly resets the item
                    // weight to 0 when the field is empty.
                    itemWeightDimension.Value = 0;
                }
                if (itemLengthDimension.Value > 0)
                {
                    itemDimensions.Length = itemLengthDimension;
                }
                if (itemWidthDimension.Value > 0)
                {
                    itemDimensions.Width = itemWidthDimension;
                }
                if (itemHeightDimension.Value > 0)
                {
                    itemDimensions.Height = itemHeightDimension;
                }
                if (itemWeightDimension.Value > 0)
                {
                    itemDimensions.Weight = itemWeightDimension;
                }
                List<string> browseNodeList = new List<string>();
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("browseNodeValue1")))
                {
                    browseNodeList.Add(amazonSpItem.GetString("browseNodeValue1"));
                }
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("browseNodeValue2")))
                {
                    browseNodeList.Add(amazonSpItem.GetString("browseNodeValue2"));
                }
                if (browseNodeList.Count > 0)
                {
                    string[] childs = new string[browseNodeList.Count];
                    browseNodeList.CopyTo(childs);
                    productData.RecommendedBrowseNode = childs;
                }
                switch (amazonSpItem.GetString("shippingWeightUnit"))
                {
                    case "GR": shippingWeightDimension.unitOfMeasure = WeightUnitOfMeasure.GR; break;
                    case "KG": shippingWeightDimension.unitOfMeasure = WeightUnitOfMeasure.KG; break;
                    case "LB": shippingWeightDimension.unitOfMeasure = WeightUnitOfMeasure.LB; break;
                    case "MG": shippingWeightDimension.unitOfMeasure = WeightUnitOfMeasure.MG; break;
                    case "OZ": shippingWeightDimension.unitOfMeasure = WeightUnitOfMeasure.OZ; break;
                }
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("shippingWeight")))
                {
                    shippingWeightDimension.Value = Convert.ToDecimal(amazonSpItem.GetString("shippingWeight"));
                }
                switch (amazonSpItem.GetString("packageWeightUnit"))
                {
                    case "GR": packageWeightDimension.unitOfMeasure = WeightUnitOfMeasure.GR; break;
                    case "KG": packageWeightDimension.unitOfMeasure = WeightUnitOfMeasure.KG; break;
                    case "LB": packageWeightDimension.unitOfMeasure = WeightUnitOfMeasure.LB; break;
                    case "MG": packageWeightDimension.unitOfMeasure = WeightUnitOfMeasure.MG; break;
                    case "OZ": packageWeightDimension.unitOfMeasure = WeightUnitOfMeasure.OZ; break;
                }
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("packageWeight")))
                {
                    packageWeightDimension.Value = Convert.ToDecimal(amazonSpItem.GetString("packageWeight"));
                }
                switch (amazonSpItem.GetString("packageLengthUnit"))
                {
                    case "CM": packageLengthDimension.unitOfMeasure = LengthUnitOfMeasure.CM; break;
                    case "FT": packageLengthDimension.unitOfMeasure = LengthUnitOfMeasure.FT; break;
                    case "IN": packageLengthDimension.unitOfMeasure = LengthUnitOfMeasure.IN; break;
                    case "M": packageLengthDimension.unitOfMeasure = LengthUnitOfMeasure.M; break;
                    case "MM": packageLengthDimension.unitOfMeasure = LengthUnitOfMeasure.MM; break;
                }
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("packageLength")))
                {
                    packageLengthDimension.Value = Convert.ToDecimal(amazonSpItem.GetString("packageLength"));
                }
                else
                {
                    packageLengthDimension.Value = 0;
                }
                packageWidthDimension.unitOfMeasure = packageLengthDimension.unitOfMeasure;
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("packageWidth")))
                {
                    packageWidthDimension.Value = Convert.ToDecimal(amazonSpItem.GetString("packageWidth"));
                }
                else
                {
                    packageWidthDimension.Value = 0;
                }
                packageHeightDimension.unitOfMeasure = packageLengthDimension.unitOfMeasure;
                if (!string.IsNullOrEmpty(amazonSpItem.GetString("packageHeight")))
                {
                    packageHeightDimension.Value = Convert.ToDecimal(amazonSpItem.GetString("packageHeight"));
                }
                else
                {
                    packageHeightDimension.Value = 0;
                }
                if (packageLengthDimension.Value > 0)
                {
                    packageDimensions.Length = packageLengthDimension;
                }
                if (packageWidthDimension.Value > 0)
                {
                    packageDimensions.Width = packageWidthDimension;
                }
                if (packageHeightDimension.Value > 0)
                {
                    packageDimensions.Height = packageHeightDimension;
                }
                if (itemHeightDimension.Value > 0 || itemLengthDimension.Value > 0 || itemWidthDimension.Value > 0)
                {
                    productData.ItemDimensions = itemDimensions;
                }
                if (shippingWeightDimension.Value > 0)
                {
                    productData.ShippingWeight = shippingWeightDimension;
                }
                if (packageWeightDimension.Value > 0)
                {
                    productData.PackageWeight = packageWeightDimension;
                }
                if (packageHeightDimension.Value > 0 || packageLengthDimension.Value > 0 || packageWidthDimension.Value > 0)
                {
                    productData.PackageDimensions = packageDimensions;
                }
            }
            Entity entSpItemKeyWords = new Entity("amazon_sp_itemKeyWords");
            string amazonSpItemKeyWordsWhere = "ItemId = {0}";
            // Bullet points, search terms and platinum keywords are the child's own. A child
            // without a keyword row sends none, even if the parent has them.
            Entity amazonSpItemKeyWords = entSpItemKeyWords.GetFirstByWhere(amazonSpItemKeyWordsWhere, childId);
            if (amazonSpItemKeyWords != null)
            {
                List<string> bulletPointList = new List<string>();
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("bulletPint1")))
                {
                    bulletPointList.Add(amazonSpItemKeyWords.GetString("bulletPint1"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("bulletPint2")))
                {
                    bulletPointList.Add(amazonSpItemKeyWords.GetString("bulletPint2"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("bulletPint3")))
                {
                    bulletPointList.Add(amazonSpItemKeyWords.GetString("bulletPint3"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("bulletPint4")))
                {
                    bulletPointList.Add(amazonSpItemKeyWords.GetString("bulletPint4"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("bulletPint5")))
                {
                    bulletPointList.Add(amazonSpItemKeyWords.GetString("bulletPint5"));
                }
                if (bulletPointList.Count > 0)
                {
                    string[] childs = new string[bulletPointList.Count];
                    bulletPointList.CopyTo(childs);
                    productData.BulletPoint = childs;
                }
                List<string> searchTermsList = new List<string>();
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("searchTerms1")))
                {
                    searchTermsList.Add(amazonSpItemKeyWords.GetString("searchTerms1"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("searchTerms2")))
                {
                    searchTermsList.Add(amazonSpItemKeyWords.GetString("searchTerms2"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("searchTerms3")))
                {
                    searchTermsList.Add(amazonSpItemKeyWords.GetString("searchTerms3"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("searchTerms4")))
                {
                    searchTermsList.Add(amazonSpItemKeyWords.GetString("searchTerms4"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("searchTerms5")))
                {
                    searchTermsList.Add(amazonSpItemKeyWords.GetString("searchTerms5"));
                }
                if (searchTermsList.Count > 0)
                {
                    string[] childs = new string[searchTermsList.Count];
                    searchTermsList.CopyTo(childs);
                    productData.SearchTerms = childs;
                }
                List<string> platinumKeywordsList = new List<string>();
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("platinumKeywords1")))
                {
                    platinumKeywordsList.Add(amazonSpItemKeyWords.GetString("platinumKeywords1"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("platinumKeywords2")))
                {
                    platinumKeywordsList.Add(amazonSpItemKeyWords.GetString("platinumKeywords2"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("platinumKeywords3")))
                {
                    platinumKeywordsList.Add(amazonSpItemKeyWords.GetString("platinumKeywords3"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("platinumKeywords4")))
                {
                    platinumKeywordsList.Add(amazonSpItemKeyWords.GetString("platinumKeywords4"));
                }
                if (!string.IsNullOrEmpty(amazonSpItemKeyWords.GetString("platinumKeywords5")))
                {
                    platinumKeywordsList.Add(amazonSpItemKeyWords.GetString("platinumKeywords5"));
                }
                if (platinumKeywordsList.Count > 0)
                {
                    string[] childs = new string[platinumKeywordsList.Count];
                    platinumKeywordsList.CopyTo(childs);
                    productData.PlatinumKeywords = childs;
                }
            }
            if (dicAmazonSpItemWarnings != null)
            {
                // As with the content, the warnings dictionary only decides whether the query
                // runs. The warnings themselves are read by childItemId.
                Entity entSpItemWarnings = new Entity("amazon_sp_itemWarnings");
                string amazonSpItemWarningsWhere = "ItemId = {0}";
                Entity amazonSpItemWarnings = entSpItemWarnings.GetFirstByWhere(amazonSpItemWarningsWhere, childId);
                if (amazonSpItemWarnings != null)
                {
                    if (!string.IsNullOrEmpty(amazonSpItemWarnings.GetString("legalDisclaimer")))
                    {
                        productData.LegalDisclaimer = amazonSpItemWarnings.GetString("legalDisclaimer");
                    }
                    if (!string.IsNullOrEmpty(amazonSpItemWarnings.GetString("warnings")))
                    {
                        productDataDTO.Warnings = amazonSpItemWarnings.GetString("warnings");
                    }
                }
            }
            product.DescriptionData = productData;
            // Condition is attached in every case. The child product therefore always has a
            // Condition object, which may hold neither a type nor a note.
            product.Condition = conditionInfo;
            ProductProductData ppd = new ProductProductData();
            string spSortKeys = null;
            string keys = null;
            if (dicSpSysSort != null && dicSpSysSort.Count > 0)
            {
                foreach (var key in dicSpSysSort.Keys)
                {
                    // The category is matched on the parent's itemId, so all children of a parent
                    // use the same translator and category key.
                    if (key == entSpSellProperty.GetInt("itemId"))
                    {
                        //如果是二级类目
                        if (dicSpSysSort[key].GetInt("parentId") > 0)
                        {
                            //得到SysSort的key，要用inputMapper到数据库中取
                            spSortKeys = dicSpSysSort[key].GetString("parentKey");
                            //sysSortID在discoveryTable中的key，要用discoveryTable名称到数据库中看有没有该表格
                            keys = dicSpSysSort[key].GetString("keys");
                        }
                        else
                        {
                            spSortKeys = dicSpSysSort[key].GetString("keys");
                        }
                    }
                }
            }
            // The parent's itemId and category are used together with this child row. No variation
            // dictionary is passed, so the translator works on the single child.
            object categoryData = GetProductData(spSortKeys, keys, entSpSellProperty.GetInt("itemId"), dicSpProperty, entSpSellProperty, null, dicAmazonSpItemWarranty,productDataDTO);
            if (categoryData != null)
            {
                ppd.Item = categoryData;
                product.ProductData = ppd;
            }
            return product;
        }
        /// <summary>
        /// 转换对象(Product的ProductData数据)
        /// </summary>
        /// <param name="spSysSortKeys">产品类件key</param>
        /// <param name="keys">类目key</param>
        /// <param name="spId">产品id</param>
        /// <param name="dicSpProperty">产品属性列表</param>
        /// <param name="entSpSellProperty">非主产品属性</param>
        /// <param name="dicSpSellProperty">非主产品属性</param>
        /// <param name="dicAmazonSpItemWarranty">亚马逊产品保修列表</param>
        private object GetProductData(string spSysSortKeys, string keys, int spId, Dictionary<int, IList<Entity>> dicSpProperty, Entity entSpSellProperty, Dictionary<int, IList<Entity>> dicSpSellProperty, Dictionary<int, Entity> dicAmazonSpItemWarranty,SpItemDTO spItemDTO)
        {
            // Returns the category-specific ProductData object, or null when the factory has no
            // translator for the key.
            SortTransFactory transFactory = new SortTransFactory();
            // The factory chooses a translator from the category key. When it returns none for the
            // key, this method returns null and the product is sent without ProductData.
            BaseTrans baseTrans = transFactory.GetTrans(spSysSortKeys);
            if (baseTrans != null)
            {
                // The main-product builders pass null for the single row and pass the whole
                // variation dictionary. The child builder passes its own row and null for the
                // dictionary.
                return baseTrans.TransData(keys, spId, dicSpProperty, entSpSellProperty, dicSpSellProperty, dicAmazonSpItemWarranty,spItemDTO);
            }
            return null;
        }

        #endregion

        /// <summary>
        /// 获得Xml的Stream
        /// </summary>
        /// <param name="amazonEnvelope">转以后为实体类的值</param>
        private Stream GetXml(AmazonEnvelope amazonEnvelope)
        {
            // Serializes the envelope, then lifts every Message out of the Messages wrapper so
            // each one sits directly under the root element. The wrapper is removed only when it
            // held at least one Message. The result is returned as UTF-8 bytes of the document's
            // InnerXml.
            XmlSerializer serializer = new XmlSerializer(typeof(AmazonEnvelope));
            // The envelope is written to a memory stream and then copied into a byte array, so
            // that the XmlDocument loads it from a fresh stream starting at position 0.
            MemoryStream stream = new MemoryStream();
            serializer.Serialize(stream, amazonEnvelope);
            // Seeking back is required, because after Serialize the position is at the end of the
            // stream, and Read would copy nothing.
            stream.Seek(0, SeekOrigin.Begin);
            byte[] bytes = new byte[stream.Length];
            // For a MemoryStream, one Read call of the full length fills the buffer with the
            // serialized document.
            stream.Read(bytes, 0, bytes.Length);
            Stream data = new MemoryStream(bytes);
            if (data != null)
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(data);
                // The path uses unqualified element names. It matches only when the serializer
                // writes AmazonEnvelope and Messages without a namespace; otherwise the messages
                // stay inside their wrapper.
                XmlNode messagesNode = xmlDoc.SelectSingleNode("AmazonEnvelope/Messages");
                if (messagesNode != null)
                {
                    XmlNodeList childNodeList = messagesNode.SelectNodes("Message");
                    // After the move, the messages sit after the Header, MessageType and any other
                    // elements already under the root, and keep their original order.
                    if (messagesNode.ParentNode != null && childNodeList != null && childNodeList.Count > 0)
                    {
                        foreach (XmlNode messageNode in childNodeList)
                        {
                            // AppendChild moves the node rather than copying it, so each Message
                            // leaves the wrapper as it is appended to the root.
                            messagesNode.ParentNode.AppendChild(messageNode);
                        }
                        // Removed only after all Messages have been moved, so no message is
                        // dropped along with the wrapper.
                        messagesNode.ParentNode.RemoveChild(messagesNode);
                    }
                }
                // InnerXml is re-encoded here, so the returned stream does not depend on the
                // encoding the serializer used above.
                byte[] arr = Encoding.UTF8.GetBytes(xmlDoc.InnerXml);
                // A MemoryStream created over a byte array starts at position 0, so callers can
                // read it or upload it without seeking.
                return new MemoryStream(arr);
            }
            return null;
        }
        #endregion
        #region Price.xml信息组装

        /// <summary>
        /// 转换为Price的Stream(即Price.xml信息流)
        /// </summary>
        /// <param name="entUploadTaskDetailList">产品任务列表</param>
        /// <param name="dicSpItem">产品列表</param>
        /// <param name="dicAmazonSpItem">亚马逊产品表列表</param>
        /// <param name="dicSpSellProperty">非主产品属性列表</param>
        private Stream GetPriceXmlData(IList<Entity> entUploadTaskDetailList, Dictionary<int, Entity> dicSpItem, Dictionary<int, Entity> dicAmazonSpItem, Dictionary<int, IList<Entity>> dicSpSellProperty)
        {
            AmazonEnvelope amazonEnvelope = new AmazonEnvelope();
            // The price, image, inventory and relationship feeds all use the same fixed merchant
            // identifier in their headers.
            Header header = new Header() { DocumentVersion = "1.01", MerchantIdentifier = "ListingsContentHandler" };
            amazonEnvelope.Header = header;
            amazonEnvelope.MessageType = "Price";
            List<Message> messages = new List<Message>();
            // Main-product prices are sent only when the task has a non-delete operation code and
            // the item has no variations. For items with variations, the children carry the
            // prices.
            for (int i = 0; i < entUploadTaskDetailList.Count; i++)
            {
                // One count query runs for every task, including tasks that the operation and
                // dataPart checks then skip.
                string sql = "select count(*) from sp_sellProperty where itemId ={0}";
                int sellPropertyCount = DbUtil.GetIntBySql(sql, new object[] { entUploadTaskDetailList[i].GetInt("targetId") });
                // Unlike the product feed, an empty operation code excludes the task here, instead
                // of counting as an update.
                if (!string.IsNullOrEmpty(entUploadTaskDetailList[i].GetString("dataOperateCode")) && entUploadTaskDetailList[i].GetString("dataOperateCode") != "product_delete" && sellPropertyCount <= 0)
                {
                    // For example, a dataPart of "1" skips the price feed, while "25" or an empty
                    // dataPart includes it.
                    if (string.IsNullOrEmpty(entUploadTaskDetailList[i].GetString("dataPart")) || entUploadTaskDetailList[i].GetString("dataPart").Contains("2") || entUploadTaskDetailList[i].GetString("dataPart").Contains("5"))
                    {
                        Message message = new Message();
                        // Using the task position keeps a price message ID equal to the product
                        // feed's message ID for the same task.
                        message.MessageID = (i + 1).ToString();
                        message.OperationType = MessagesMessageOperationType.Update;
                        // The main price is built from the item row's code and price and the
                        // Amazon row's sale fields, all matched on the task's targetId.
                        message.Price = GetPrice(entUploadTaskDetailList[i], dicSpItem, dicAmazonSpItem);
                        messages.Add(message);
                    }
                }
            }
            if (dicSpSellProperty != null && dicSpSellProperty.Count > 0)
            {
                // Child price IDs start after the task count, matching the numbering used in the
                // product feed.
                int messageId = entUploadTaskDetailList.Count;
                foreach (int key in dicSpSellProperty.Keys)
                {
                    // The operation code comes from the last task whose targetId matches the
                    // parent key. If there is no code or it is a delete, none of the parent's
                    // children are priced.
                    string dataOperateCode = null;
                    foreach (Entity entUploadTaskDetail in entUploadTaskDetailList)
                    {
                        if (key == entUploadTaskDetail.GetInt("targetId"))
                        {
                            // Every matching task overwrites the code, including one with an empty
                            // code. A later task with no code can therefore cancel the children's
                            // prices.
                            dataOperateCode = entUploadTaskDetail.GetString("dataOperateCode");
                        }
                    }
                    if (!string.IsNullOrEmpty(dataOperateCode) && dataOperateCode != "product_delete")
                    {
                        foreach (Entity entSpSellProperty in dicSpSellProperty[key])
                        {
                            //如果是删除的子产品则跳过
                            if (entSpSellProperty.GetInt("state") != 2)
                            {
                                if (entSpSellProperty != null)
                                {
                                    Message message = new Message();
                                    // Only children that pass the state check use up an ID. A
                                    // parent with a state-2 child therefore yields price IDs that
                                    // differ from the product feed's child IDs for the later
                                    // children.
                                    messageId = messageId + 1;
                                    message.MessageID = messageId.ToString();
                                    message.OperationType = MessagesMessageOperationType.Update;
                                    // The child price takes its code, price and sale fields from
                                    // the sell-property row. The dictionaries are not consulted in
                                    // that overload.
                                    message.Price = GetPrice(dicSpItem, dicAmazonSpItem, entSpSellProperty);
                                    messages.Add(message);
                                }
                            }
                        }
                    }
                }
            }
            amazonEnvelope.Messages = messages;
            return GetXml(amazonEnvelope);
        }
        #region 转换为Price的主产品
        /// <summary>
        /// 转换为Price的主产品
        /// </summary>
        /// <param name="entUploadTaskDetai">上传任务信息</param>
        /// <param name="dicSpItem">产品列表</param>
        /// <param name="dicAmazonSpItem">亚马逊产品表列表</param>
        private Price GetPrice(Entity entUploadTaskDetai, Dictionary<int, Entity> dicSpItem, Dictionary<int, Entity> dicAmazonSpItem)
        {
            // The standard price always goes out in CNY. When the price field is empty, its value
            // defaults to 0.
            Price price = new Price();
            OverrideCurrencyAmount standardPrice = new OverrideCurrencyAmount();
            PriceSale sale = new PriceSale();
            OverrideCurrencyAmount salePrice = new OverrideCurrencyAmount();
            if (dicSpItem != null)
            {
                foreach (int key in dicSpItem.Keys)
                {
                    if (key == entUploadTaskDetai.GetInt("targetId"))
                    {
                        // The SKU is the item's code. If no item row matches the targetId, the
                        // price is sent without a SKU and with a zero standard price.
                        price.SKU = dicSpItem[key].GetString("code");
                        if (!string.IsNullOrEmpty(dicSpItem[key].GetString("price")))
                        {
                            // Convert.ToDecimal parses with the current culture. A price that is
                            // not a number throws out of the whole price build, because nothing
                            // here catches the exception.
                            standardPrice.Value = Convert.ToDecimal(dicSpItem[key].GetString("price"));
                        }
                    }
                }
            }
            if (dicAmazonSpItem != null)
            {
                foreach (int key in dicAmazonSpItem.Keys)
                {
                    if (key == entUploadTaskDetai.GetInt("targetId"))
                    {
                        // The sale block is filled only when a sale price exists. Its start and
                        // end dates are optional.
                        if (!string.IsNullOrEmpty(dicAmazonSpItem[key].GetString("salePrice")))
                        {
                            salePrice.currency = BaseCurrencyCodeWithDefault.CNY;
                            // zero is set to true on every sale price this class builds, and the
                            // currency is always CNY.
                            salePrice.zero = true;
                            salePrice.Value = Convert.ToDecimal(dicAmazonSpItem[key].GetString("salePrice"));
                            sale.SalePrice = salePrice;
                            if (!string.IsNullOrEmpty(dicAmazonSpItem[key].GetString("salePriceBeginDate")))
                            {
                                // The start and end dates go through the same UTC-to-local round
                                // trip as the launch date, so they keep their instant and are
                                // treated as local time.
                                sale.StartDate = dicAmazonSpItem[key].GetDate("salePriceBeginDate").ToUniversalTime().ToLocalTime();
                            }
                            if (!string.IsNullOrEmpty(dicAmazonSpItem[key].GetString("salePriceEndDate")))
                            {
                                sale.EndDate = dicAmazonSpItem[key].GetDate("salePriceEndDate").ToUniversalTime().ToLocalTime();
                            }
                        }
                    }
                }
            }
            // The currency is set after both lookups, so it is present even when no item matched
            // and the value stayed unset.
            standardPrice.currency = BaseCurrencyCodeWithDefault.CNY;
            price.StandardPrice = standardPrice;
            // A sale is attached only when the sale price is positive. A zero or missing sale
            // price sends the standard price alone.
            if (sale != null && salePrice.Value > 0)
            {
                // For example, a sale price of "0.00" gives a value of 0 and no Sale, while "9.90"
                // attaches the Sale with whichever dates were stored.
                price.Sale = sale;
            }
            return price;
        }
        #endregion
        #region 转换为Price的子产品
        /// <summary>
        /// 转换为Price的子产品
        /// </summary>
        /// <param name="dicSpItem">产品列表</param>
        /// <param name="dicAmazonSpItem">亚马逊产品表列表</param>
        /// <param name="entSpSellProperty">非主产品属性</param>
        private Price GetPrice(Dictionary<int, Entity> dicSpItem, Dictionary<int, Entity> dicAmazonSpItem, Entity entSpSellProperty)
        {
            Price price = new Price();
            OverrideCurrencyAmount standardPrice = new OverrideCurrencyAmount();
            PriceSale sale = new PriceSale();
            OverrideCurrencyAmount salePrice = new OverrideCurrencyAmount();
            // A child without a code gets a price with no SKU.
            if (!string.IsNullOrEmpty(entSpSellProperty.GetString("code")))
            {
                price.SKU = entSpSellProperty.GetString("code");
            }
            if (!string.IsNullOrEmpty(entSpSellProperty.GetString("price")))
            {
                // The child's standard price comes from its own price field. An empty field leaves
                // the value as the object was created.
                standardPrice.Value = Convert.ToDecimal(entSpSellProperty.GetString("price"));
            }
            // For children, the sale dates are read even without a sale price, but they are
            // dropped by the positive-price check below.
            if (!string.IsNullOrEmpty(entSpSellProperty.GetString("salePrice")))
            {
                salePrice.currency = BaseCurrencyCodeWithDefault.CNY;
                salePrice.zero = true;
                // DataConvert is used here instead of Convert, unlike the standard price above.
                salePrice.Value = DataConvert.ToDecimal(entSpSellProperty.GetString("salePrice"));
                sale.SalePrice = salePrice;
            }
            if (!string.IsNullOrEmpty(entSpSellProperty.GetString("salePriceBeginDate")))
            {
                sale.StartDate = entSpSellProperty.GetDate("salePriceBeginDate").ToUniversalTime().ToLocalTime();
            }
            if (!string.IsNullOrEmpty(entSpSellProperty.GetString("salePriceEndDate")))
            {
                sale.EndDate = entSpSellProperty.GetDate("salePriceEndDate").ToUniversalTime().ToLocalTime();
            }
            standardPrice.currency = BaseCurrencyCodeWithDefault.CNY;
            // The currency and the positive sale-price rule are the same as for the main price.
            price.StandardPrice = standardPrice;
            if (sale != null && salePrice.Value > 0)
            {
                price.Sale = sale;
            }
            return price;
        }
        #endregion
        #endregion
        #region ProductImage.xml信息组装
        /// <summary>
        /// 转换为ProductImage的Stream(即ProductImage.xml信息流)
        /// </summary>
        /// <param name="entUploadTaskDetailList">产品任务列表</param>
        /// <param name="dicSpImage">产品图片列表</param>
        /// <param name="dicSpItem">产品列表</param>
        /// <param name="dicSpSellProperty">非主产品属性列表</param>
        private Stream GetProductImageXmlData(IList<Entity> entUploadTaskDetailList, Dictionary<int, IList<Entity>> dicSpImage, Dictionary<int, Entity> dicSpItem, Dictionary<int, IList<Entity>> dicSpSellProperty)
        {
            AmazonEnvelope amazonEnvelope = new AmazonEnvelope();
            Header header = new Header() { DocumentVersion = "1.01", MerchantIdentifier = "ListingsContentHandler" };
            amazonEnvelope.Header = header;
            amazonEnvelope.MessageType = "ProductImage";
            List<Message> messages = new List<Message>();
            // For each main task, one message is sent per stored image. IDs run sequentially
            // across the whole feed.
            foreach (Entity entUploadTaskDetail in entUploadTaskDetailList)
            {
                // dicSpImage is keyed by item id, and each value is the list of that item's stored
                // image rows.
                if (dicSpImage != null)
                {
                    foreach (int key in dicSpImage.Keys)
                    {
                        //主产品图片上传
                        if (key == entUploadTaskDetail.GetInt("targetId"))
                        {
                            // The operation and dataPart checks sit inside the per-image loop.
                            // They give the same answer for every image of a task, so either all
                            // of a task's images are sent or none are.
                            for (int index = 0; index < dicSpImage[key].Count; index++)
                            {
                                // Images are sent only for tasks with a non-delete operation code
                                // and a dataPart that includes "4" or "5".
                                if (!string.IsNullOrEmpty(entUploadTaskDetail.GetString("dataOperateCode")) && entUploadTaskDetail.GetString("dataOperateCode") != "product_delete")
                                {
                                    if (string.IsNullOrEmpty(entUploadTaskDetail.GetString("dataPart")) || entUploadTaskDetail.GetString("dataPart").Contains("4") || entUploadTaskDetail.GetString("dataPart").Contains("5"))
                                    {
                                        Message message = new Message();
                                        // IDs here come from the list size, so they run from 1
                                        // without gaps across main and child images. This differs
                                        // from the product feed's task-position numbering.
                                        message.MessageID = (messages.Count + 1).ToString();
                                        message.OperationType = MessagesMessageOperationType.Update;
                                        // Every image is uploaded while the feed is being built.
                                        // For example, a task with five images makes five upload
                                        // calls.
                                        message.ProductImage = GetProductImage(entUploadTaskDetail, dicSpImage[key][index], dicSpItem);
                                        messages.Add(message);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (dicSpSellProperty != null && dicSpSellProperty.Count > 0)
            {
                foreach (int key in dicSpSellProperty.Keys)
                {
                    string dataOperateCode = null;
                    foreach (Entity entUploadTaskDetail in entUploadTaskDetailList)
                    {
                        // Only tasks with a non-empty code are considered here, and the last of
                        // them wins. This differs from the price feed, where an empty code also
                        // overwrites.
                        if (key == entUploadTaskDetail.GetInt("targetId") && !string.IsNullOrEmpty(entUploadTaskDetail.GetString("dataOperateCode")))
                        {
                            dataOperateCode = entUploadTaskDetail.GetString("dataOperateCode");
                        }
                    }
                    if (!string.IsNullOrEmpty(dataOperateCode) && dataOperateCode != "product_delete")
                    {
                        foreach (Entity entSpSellProperty in dicSpSellProperty[key])
                        {
                            //如果是删除的子产品则跳过
                            if (entSpSellProperty != null && entSpSellProperty.GetInt("state") != 2)
                            {
                                // A child's own pictures field, separated by "|", takes
                                // precedence. Empty segments are dropped. When the field is empty,
                                // the parent's stored images are reused under the child SKU.
                                string pictrues = entSpSellProperty.GetString("pictures");
                                if (!string.IsNullOrEmpty(pictrues))
                                {
                                    // For example, "|a.jpg||b.jpg|" splits into two entries: a.jpg
                                    // becomes Main and b.jpg becomes PT1.
                                    string[] pictruesLists = pictrues.Split(new string[1] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                                    if (pictruesLists.Length > 0)
                                    {
                                        for (int index = 0; index < pictruesLists.Length; index++)
                                        {
                                            Message message = new Message();
                                            // IDs continue from the number of messages already
                                            // in the feed.
                                            message.MessageID = (messages.Count + 1).ToString();
                                            message.OperationType = MessagesMessageOperationType.Update;
                                            // The position in the split list selects the image
                                            // type, not a stored picIndex. A tenth picture or
                                            // later gets no explicit type.
                                            message.ProductImage = GetProductImage(pictruesLists[index].ToString(), index, entSpSellProperty);
                                            messages.Add(message);
                                        }
                                    }
                                }
                                else
                                {
                                    if (dicSpImage != null)
                                    {
                                        foreach (int key1 in dicSpImage.Keys)
                                        {
                                            //主产品图片上传
                                            if (key1 == entSpSellProperty.GetInt("itemId"))
                                            {
                                                for (int index = 0; index < dicSpImage[key1].Count; index++)
                                                {
                                                    Message message = new Message();
                                                    message.MessageID = (messages.Count + 1).ToString();
                                                    message.OperationType = MessagesMessageOperationType.Update;
                                                    // In this branch, the parent's stored image rows are
                                                    // re-sent under the child's code, one message per
                                                    // image row.
                                                    message.ProductImage = GetProductImage(dicSpImage[key][index], entSpSellProperty);
                                                    messages.Add(message);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            amazonEnvelope.Messages = messages;
            return GetXml(amazonEnvelope);
        }
        #region 转换为ProductImage的主产品
        /// <summary>
        /// 转换为ProductImage的主产品
        /// </summary>
        /// <param name="entUploadTaskDetai">上传任务信息</param>
        /// <param name="spImageEnt">产品图片</param>
        /// <param name="dicSpItem">产品列表</param>
        private ProductImage GetProductImage(Entity entUploadTaskDetai, Entity spImageEnt, Dictionary<int, Entity> dicSpItem)
        {
            ProductImage productImage = new ProductImage();
            if (dicSpItem != null)
            {
                foreach (int key in dicSpItem.Keys)
                {
                    if (key == entUploadTaskDetai.GetInt("targetId"))
                    {
                        // The SKU is the main item's code. If the item is not in dicSpItem, the
                        // image is sent without a SKU.
                        productImage.SKU = dicSpItem[key].GetString("code");
                    }
                }
            }
            if (spImageEnt != null)
            {
                // picIndex 1 maps to the main image and 2 to 9 map to PT1 to PT8. Any other index
                // leaves ImageType at its default.
                switch (spImageEnt.GetInt("picIndex"))
                {
                    case 1: productImage.ImageType = ProductImageImageType.Main; break;
                    case 2: productImage.ImageType = ProductImageImageType.PT1; break;
                    case 3: productImage.ImageType = ProductImageImageType.PT2; break;
                    case 4: productImage.ImageType = ProductImageImageType.PT3; break;
                    case 5: productImage.ImageType = ProductImageImageType.PT4; break;
                    case 6: productImage.ImageType = ProductImageImageType.PT5; break;
                    case 7: productImage.ImageType = ProductImageImageType.PT6; break;
                    case 8: productImage.ImageType = ProductImageImageType.PT7; break;
                    case 9: productImage.ImageType = ProductImageImageType.PT8; break;
                }
            }
            // The image is uploaded to the photo service and its public link becomes
            // ImageLocation. Without a localPath, no location is set.
            if (!string.IsNullOrEmpty(spImageEnt.GetString("localPath")))
            {
                // Each call uploads the file again, so building the same feed twice uploads every
                // image twice.
                productImage.ImageLocation = GetUploadPic(spImageEnt.GetString("localPath"));
            }
            return productImage;
        }
        #endregion
        #region 转换为ProductImage的子产品
        /// <summary>
        /// 转换为ProductImage的子产品
        /// </summary>
        /// <param name="spImageEnt">产品图片</param>
        /// <param name="entSpSellProperty">非主产品属性</param>
        private ProductImage GetProductImage(Entity spImageEnt, Entity entSpSellProperty)
        {
            // This overload is used when a child has no pictures of its own. The parent's image
            // row supplies the type through picIndex, and the child's code supplies the SKU.
            ProductImage productImage = new ProductImage();
            if (!string.IsNullOrEmpty(entSpSellProperty.GetString("code")))
            {
                productImage.SKU = entSpSellProperty.GetString("code");
            }
            if (spImageEnt != null)
            {
                switch (spImageEnt.GetInt("picIndex"))
                {
                    case 1: productImage.ImageType = ProductImageImageType.Main; break;
                    case 2: productImage.ImageType = ProductImageImageType.PT1; break;
                    case 3: productImage.ImageType = ProductImageImageType.PT2; break;
                    case 4: productImage.ImageType = ProductImageImageType.PT3; break;
                    case 5: productImage.ImageType = ProductImageImageType.PT4; break;
                    case 6: productImage.ImageType = ProductImageImageType.PT5; break;
                    case 7: productImage.ImageType = ProductImageImageType.PT6; break;
                    case 8: productImage.ImageType = ProductImageImageType.PT7; break;
                    case 9: productImage.ImageType = ProductImageImageType.PT8; break;
                }
            }
            // The parent row's localPath is uploaded again for each child, so a shared image is
            // uploaded once per child that reuses it.
            if (!string.IsNullOrEmpty(spImageEnt.GetString("localPath")))
            {
                productImage.ImageLocation = GetUploadPic(spImageEnt.GetString("localPath"));
            }
            return productImage;
        }
        /// <summary>
        /// 若非主产品存在图片则执行该方法
        /// </summary>
        /// <param name="localPath">图片地址</param>
        /// <param name="index">图片下标</param>
        /// <param name="entSpSellProperty">非主产品属性</param>
        private ProductImage GetProductImage(string localPath, int index, Entity entSpSellProperty)
        {
            // This overload takes each entry of the child's pictures field as a local path
            // relative to the application directory, just like localPath in image rows.
            ProductImage productImage = new ProductImage();
            if (!string.IsNullOrEmpty(entSpSellProperty.GetString("code")))
            {
                productImage.SKU = entSpSellProperty.GetString("code");
            }
            // The only caller passes its loop counter, so index is never negative and this test
            // always passes.
            if (index >= 0)
            {
                // Zero-based position in the pictures list: 0 maps to Main and 1 to 8 map to PT1
                // to PT8. Positions from 9 upward get no explicit type.
                switch (index)
                {
                    case 0: productImage.ImageType = ProductImageImageType.Main; break;
                    case 1: productImage.ImageType = ProductImageImageType.PT1; break;
                    case 2: productImage.ImageType = ProductImageImageType.PT2; break;
                    case 3: productImage.ImageType = ProductImageImageType.PT3; break;
                    case 4: productImage.ImageType = ProductImageImageType.PT4; break;
                    case 5: productImage.ImageType = ProductImageImageType.PT5; break;
                    case 6: productImage.ImageType = ProductImageImageType.PT6; break;
                    case 7: productImage.ImageType = ProductImageImageType.PT7; break;
                    case 8: productImage.ImageType = ProductImageImageType.PT8; break;
                }
            }
            if (!string.IsNullOrEmpty(localPath))
            {
                // An empty path leaves ImageLocation unset. Entries from the split list are never
                // empty, so this branch runs for each of them.
                productImage.ImageLocation = GetUploadPic(localPath);
            }
            return productImage;
        }
        #endregion
        /// <summary>
        /// 图片上传
        /// </summary>
        /// <param name="localPath">图片地址</param>
        private string GetUploadPic(string localPath)
        {
            // Uploads a local file (relative to the application directory) to the photo service
            // and returns its URL-path-encoded public link.
            PhotoServiceModel.PhotoService photoService = WebServiceFactory.PhotoService;
            // The file name and the extension are taken from the path by FileUtil and are sent to
            // the service as separate arguments.
            string fileName = FileUtil.GetFileName(localPath);
            string fileExt = FileUtil.GetFileExt(localPath);
            // The extension is passed to the service with a leading dot, for example "jpg" becomes
            // ".jpg".
            if (!fileExt.StartsWith("."))
            {
                fileExt = "." + fileExt;
            }
            // The full path is AppConfig.CurrentDomainDirectory followed directly by localPath,
            // with no separator added. The file is read before the try block, so a missing file
            // throws out of this method instead of returning the placeholder.
            byte[] image = SetImageToByteArray(AppConfig.CurrentDomainDirectory + localPath);
            // Placeholder image link, returned when there is no logged-in user, when the service
            // call throws, or when the service reports failure.
            string resultImange = "http://img.photos.example/nopic.gif";
            string result = string.Empty;
            try
            {
                string userName = LoginOnLine.GetLoginUserAndLogin();
                if (!string.IsNullOrEmpty(userName))
                {
                    // The service returns XML text. It is parsed after the try block, so a parse
                    // error is not caught here.
                    result = photoService.AddUserLocalPicture(userName, 0, image, fileName, fileExt);
                }
                else
                {
                    return resultImange;
                }

            }
            catch (Exception ex)
            {
                // Failures are written to the log, and the caller learns of them only by receiving
                // the placeholder link.
                Log.WriteLog(ex.Message);
                return resultImange;
            }
            XmlDocument xmlDoc = new XmlDocument();
            // The resolver is cleared so that the service response cannot pull in external
            // entities while it is parsed.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(result);
            // The response must contain isSuccess, error and, on success, newPicUrl nodes. A
            // missing node throws a NullReferenceException here.
            bool isSuccess = DataConvert.ToBoolean(xmlDoc.SelectSingleNode("//isSuccess").InnerText);
            string error = DataConvert.ToString(xmlDoc.SelectSingleNode("//error").InnerText);
            // When isSuccess is false, resultImange keeps the placeholder, and that placeholder is
            // returned in place of a real link.
            if (isSuccess)
            {
                resultImange = xmlDoc.SelectSingleNode("//newPicUrl").InnerText;
            }
            // UrlPathEncode escapes characters such as spaces in the path part of the link and
            // leaves any query string untouched. It is applied to the placeholder as well.
            return HttpUtility.UrlPathEncode(resultImange);
        }
        /// <summary>
        /// 图片地址转化成字节数组
        /// </summary>
        private byte[] SetImageToByteArray(string fileName)
        {
            // Reads the whole file in one call. The file length must fit in an int.
            FileStream fs = new FileStream(fileName, FileMode.Open);
            int byteLength = (int)fs.Length;
            // The buffer is sized to the whole file, so memory use grows with image size.
            byte[] result = new byte[byteLength];
            fs.Read(result, 0, byteLength);
            fs.Close();
            return result;
        }
        #endregion
        #region Inventory.xml信息组装
        /// <summary>
        /// 转换为Inventory的Stream(即Inventory.xml信息流)
        /// </summary>
        /// <param name="entUploadTaskDetailList">产品任务列表</param>
        /// <param name="dicSpItem">产品列表</param>
        /// <param name="dicAmazonSpItem">亚马逊产品表列表</param>
        /// <param name="dicSpSellProperty">非主产品属性列表</param>
        private Stream GetInventoryXmlData(IList<Entity> entUploadTaskDetailList, Dictionary<int, Entity> dicSpItem, Dictionary<int, Entity> dicAmazonSpItem, Dictionary<int, IList<Entity>> dicSpSellProperty)
        {
            AmazonEnvelope amazonEnvelope = new AmazonEnvelope();
            Header header = new Header() { DocumentVersion = "1.01", MerchantIdentifier = "ListingsContentHandler" };
            amazonEnvelope.Header = header;
            amazonEnvelope.MessageType = "Inventory";
            List<Message> messages = new List<Message>();
            // Inventory follows the same rule as Price. A main product is sent only if it has a
            // non-delete operation code and no variations. dataPart "3" or "5" selects this feed.
            for (int i = 0; i < entUploadTaskDetailList.Count; i++)
            {
                // One count query runs per task, in the same way as in the price feed.
                string sql = "select count(*) from sp_sellProperty where itemId ={0}";
                int sellPropertyCount = DbUtil.GetIntBySql(sql, new object[] { entUploadTaskDetailList[i].GetInt("targetId") });
                if (!string.IsNullOrEmpty(entUploadTaskDetailList[i].GetString("dataOperateCode")) && entUploadTaskDetailList[i].GetString("dataOperateCode") != "product_delete" && sellPropertyCount <= 0)
                {
                    if (string.IsNullOrEmpty(entUploadTaskDetailList[i].GetString("dataPart")) || entUploadTaskDetailList[i].GetString("dataPart").Contains("3") || entUploadTaskDetailList[i].GetString("dataPart").Contains("5"))
                    {
                        Message message = new Message();
                        // IDs follow the task position, so they match the product and price
                        // message IDs for the same task.
                        message.MessageID = (i + 1).ToString();
                        message.OperationType = MessagesMessageOperationType.Update;
                        // The main inventory is built from the item's code and nums and the Amazon
                        // row's fulfilment fields, all matched on targetId.
                        message.Inventory = GetInventory(entUploadTaskDetailList[i], dicSpItem, dicAmazonSpItem);
                        messages.Add(message);
                    }
                }
            }
            if (dicSpSellProperty != null && dicSpSellProperty.Count > 0)
            {
                // Child inventory IDs start after the task count, as in the product and price
                // feeds.
                int messageId = entUploadTaskDetailList.Count;
                foreach (int key in dicSpSellProperty.Keys)
                {
                    string dataOperateCode = null;
                    foreach (Entity entUploadTaskDetail in entUploadTaskDetailList)
                    {
                        if (key == entUploadTaskDetail.GetInt("targetId") && !string.IsNullOrEmpty(entUploadTaskDetail.GetString("dataOperateCode")))
                        {
                            // Only tasks with a non-empty code count, and the last one wins, as in
                            // the image feed.
                            dataOperateCode = entUploadTaskDetail.GetString("dataOperateCode");
                        }
                    }
                    if (!string.IsNullOrEmpty(dataOperateCode) && dataOperateCode != "product_delete")
                    {
                        foreach (Entity entSpSellProperty in dicSpSellProperty[key])
                        {
                            //如果是删除的子产品则跳过
                            if (entSpSellProperty != null && entSpSellProperty.GetInt("state") != 2)
                            {
                                Message message = new Message();
                                // Only children that pass the null and state checks use up an ID,
                                // so a state-2 child shifts the IDs of later children.
                                messageId = messageId + 1;
                                message.MessageID = messageId.ToString();
                                message.OperationType = MessagesMessageOperationType.Update;
                                // The child builder receives the Amazon rows but not dicSpItem.
                                // The child's own code and nums supply its SKU and stock.
                                message.Inventory = GetInventory(dicAmazonSpItem, entSpSellProperty);
                                messages.Add(message);
                            }
                        }
                    }
                }
            }
            amazonEnvelope.Messages = messages;
            return GetXml(amazonEnvelope);
        }
        #region 转换为Inventory的主产品
        /// <summary>
        /// 转换为Inventory的主产品
        /// </summary>
        /// <param name="entUploadTaskDetai">上传任务信息</param>
        /// <param name="dicSpItem">产品列表</param>
        /// <param name="dicAmazonSpItem">亚马逊产品表列表</param>
        private Inventory GetInventory(Entity entUploadTaskDetai, Dictionary<int, Entity> dicSpItem, Dictionary<int, Entity> dicAmazonSpItem)
        {
            Inventory inventory = new Inventory();
            if (dicSpItem != null)
            {
                foreach (int key in dicSpItem.Keys)
                {
                    if (key == entUploadTaskDetai.GetInt("targetId"))
                    {
                        // The SKU and quantity come from the item row. Without a match, the
                        // inventory has neither of them.
                        inventory.SKU = dicSpItem[key].GetString("code");
                        // The quantity is the item's nums field. It is replaced by a
                        // fulfillment-network lookup when the item is fulfilled from AMAZON_CN.
                        inventory.Item = dicSpItem[key].GetString("nums");
                    }
                }
            }
            // When there is no Amazon row for the item, the inventory has a SKU and quantity but
            // no fulfilment centre, switch or restock date.
            if (dicAmazonSpItem != null)
            {
                foreach (int key in dicAmazonSpItem.Keys)
                {
                    if (key == entUploadTaskDetai.GetInt("targetId"))
                    {
                        // The fulfilment value is copied as stored and compared below with
                        // AMAZON_CN using exact, case-sensitive equality.
                        inventory.FulfillmentCenterID = dicAmazonSpItem[key].GetString("fulfillment");
                        // SwitchFulfillmentTo is sent as AFN for AMAZON_CN and as MFN for any
                        // other fulfillment centre.
                        inventory.SwitchFulfillmentToSpecified = true;
                        // For AMAZON_CN, the stock is left to the marketplace, so no quantity or
                        // restock date is sent.
                        if (inventory.FulfillmentCenterID == "AMAZON_CN")
                        {
                            inventory.SwitchFulfillmentTo = InventorySwitchFulfillmentTo.AFN;
                            inventory.Item = InventoryLookup.FulfillmentNetwork;
                        }
                        else
                        {
                            inventory.SwitchFulfillmentTo = InventorySwitchFulfillmentTo.MFN;
                            if (!string.IsNullOrEmpty(dicAmazonSpItem[key].GetString("restockDate")))
                            {
                                // The restock date is sent only for merchant-fulfilled items with
                                // a stored date. Its Specified flag is set so that it is
                                // serialized.
                                inventory.RestockDate = dicAmazonSpItem[key].GetDate("restockDate").ToUniversalTime().ToLocalTime();
                                inventory.RestockDateSpecified = true;
                            }
                        }
                    }
                }
            }
            return inventory;
        }
        #endregion
        #region 转换为Inventory的子产品
        /// <summary>
        /// 转换为Inventory的子产品
        /// </summary>
        /// <param name="dicAmazonSpItem">亚马逊产品表列表</param>
        /// <param name="entSpSellProperty">非主产品属性</param>
        private Inventory GetInventory(Dictionary<int, Entity> dicAmazonSpItem, Entity entSpSellProperty)
        {
            // The fulfillment centre and restock date are taken from the parent's Amazon row. The
            // quantity comes from the child's own nums.
            Inventory inventory = new Inventory();
            if (!string.IsNullOrEmpty(entSpSellProperty.GetString("code")))
            {
                inventory.SKU = entSpSellProperty.GetString("code");
            }
            if (dicAmazonSpItem != null)
            {
                foreach (int key in dicAmazonSpItem.Keys)
                {
                    // The fulfilment settings come from the parent's Amazon row, found through the
                    // child's itemId.
                    if (key == entSpSellProperty.GetInt("itemId"))
                    {
                        inventory.FulfillmentCenterID = dicAmazonSpItem[key].GetString("fulfillment");
                        inventory.SwitchFulfillmentToSpecified = true;
                        if (inventory.FulfillmentCenterID == "AMAZON_CN")
                        {
                            inventory.SwitchFulfillmentTo = InventorySwitchFulfillmentTo.AFN;
                            inventory.Item = InventoryLookup.FulfillmentNetwork;
                        }
                        else
                        {
                            inventory.SwitchFulfillmentTo = InventorySwitchFulfillmentTo.MFN;
                            // For a child, the quantity is set only in the merchant-fulfilled
                            // branch. If the parent has no Amazon row, the child inventory carries
                            // no quantity.
                            if (!string.IsNullOrEmpty(entSpSellProperty.GetString("nums")))
                            {
                                inventory.Item = entSpSellProperty.GetString("nums");
                            }
                            if (!string.IsNullOrEmpty(dicAmazonSpItem[key].GetString("restockDate")))
                            {
                                inventory.RestockDate = dicAmazonSpItem[key].GetDate("restockDate").ToUniversalTime().ToLocalTime();
                                inventory.RestockDateSpecified = true;
                            }
                        }
                    }
                }
            }
            return inventory;
        }
        #endregion
        #endregion
        #region Relationship.xml信息组装
        /// <summary>
        /// 转换为Relationship的Stream(即Relationship.xml信息流)
        /// </summary>
        /// <param name="dicSpItem">产品列表</param>
        /// <param name="dicSpSellProperty">非主产品属性列表</param>
        private Stream GetRelationshipXmlData(Dictionary<int, Entity> dicSpItem, Dictionary<int, IList<Entity>> dicSpSellProperty, IList<Entity> entUploadTaskDetailList)
        {
            AmazonEnvelope amazonEnvelope = new AmazonEnvelope();
            Header header = new Header() { DocumentVersion = "1.01", MerchantIdentifier = "ListingsContentHandler" };
            amazonEnvelope.Header = header;
            amazonEnvelope.MessageType = "Relationship";
            List<Message> messages = new List<Message>();
            if (dicSpSellProperty != null && dicSpSellProperty.Count > 0)
            {
                // Relationship IDs start at 1 and run across all parents.
                int messageId = 0;
                // Each parent key is handled independently. Parents whose matching task has no
                // code or is a delete produce no relationship messages.
                foreach (int key in dicSpSellProperty.Keys)
                {
                    string dataOperateCode = null;
                    foreach (Entity entUploadTaskDetail in entUploadTaskDetailList)
                    {
                        // Only tasks with a non-empty code count, and the last matching task wins.
                        if (key == entUploadTaskDetail.GetInt("targetId") && !string.IsNullOrEmpty(entUploadTaskDetail.GetString("dataOperateCode")))
                        {
                            dataOperateCode = entUploadTaskDetail.GetString("dataOperateCode");
                        }
                    }
                    if (!string.IsNullOrEmpty(dataOperateCode) && dataOperateCode != "product_delete")
                    {
                        // A parent whose variation list is null or empty is skipped without using
                        // up an ID.
                        IList<Entity> spSellPropertyList = dicSpSellProperty[key];
                        if (spSellPropertyList != null && spSellPropertyList.Count > 0)
                        {
                            foreach (Entity entSpSellProperty in spSellPropertyList)
                            {
                                // One message is sent per child that has a code and is not in
                                // state 2. Children with a delete state or no code are not linked.
                                if (!string.IsNullOrEmpty(entSpSellProperty.GetString("code")) && entSpSellProperty.GetInt("state") != 2)
                                {
                                    Message message = new Message();
                                    messageId = messageId + 1;
                                    message.MessageID = messageId.ToString();
                                    message.OperationType = MessagesMessageOperationType.Update;
                                    // Each child gets its own message. For example, a parent with
                                    // three linked children produces three Relationship messages,
                                    // each naming the same ParentSKU and one child.
                                    message.Relationship = GetRelationship(dicSpItem, entSpSellProperty);
                                    messages.Add(message);
                                }
                            }
                        }
                    }
                }
            }
            amazonEnvelope.Messages = messages;
            return GetXml(amazonEnvelope);
        }

        /// <summary>
        /// 转换为Relationship
        /// </summary>
        /// <param name="dicSpItem">产品列表</param>
        /// <param name="spSellProperty">非主产品属性</param>
        private Relationship GetRelationship(Dictionary<int, Entity> dicSpItem, Entity spSellProperty)
        {
            // The parent SKU is the code of the item named by the child's itemId. When that item
            // is not in dicSpItem, ParentSKU stays unset.
            Relationship relationship = new Relationship();
            RelationshipRelation[] relation = null;
            if (dicSpItem != null)
            {
                foreach (int key in dicSpItem.Keys)
                {
                    // The parent is found by scanning dicSpItem for the child's itemId, and at
                    // most one key can match.
                    if (key == spSellProperty.GetInt("itemId"))
                    {
                        relationship.ParentSKU = dicSpItem[key].GetString("code");
                    }
                }
            }
            List<RelationshipRelation> relationList = new List<RelationshipRelation>();
            // The caller applies the same code and state test, so from that caller the relation
            // list always has exactly one entry.
            if (!string.IsNullOrEmpty(spSellProperty.GetString("code")) && spSellProperty.GetInt("state") != 2)
            {
                RelationshipRelation singleRelation = new RelationshipRelation();
                singleRelation.SKU = spSellProperty.GetString("code");
                // Every relation built here has the Variation type, with the child's code as its
                // SKU.
                singleRelation.Type = RelationshipRelationType.Variation;
                relationList.Add(singleRelation);
            }
            // Relation stays null when the child fails the code or state check. The relationship
            // is then sent without any relation entries.
            if (relationList != null && relationList.Count > 0)
            {
                relation = new RelationshipRelation[relationList.Count];
                relationList.CopyTo(relation);
            }
            // Relation is assigned even when it is null, and the relationship is returned either
            // way.
            relationship.Relation = relation;
            return relationship;
        }
        #endregion
    }
}
