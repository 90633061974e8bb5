namespace NetShop.Amazon.Request
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    [XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Listings {
        
        private FulfillmentOrderCancellationRequest fulfillmentOrderCancellationRequestField;
        
        private FulfillmentOrderRequest fulfillmentOrderRequestField;
        
        private Inventory inventoryField;
        
        private Item itemField;
        
        private ListingSummary listingSummaryField;
        
        private Offer offerField;
        
        private Override overrideField;
        
        private Price priceField;
        
        private Product productField;
        
        private ProductImage[] productImageField;
        
        private Relationship relationshipField;
        
        private WebstoreItem webstoreItemField;
        
        /// <remarks/>
        public FulfillmentOrderCancellationRequest FulfillmentOrderCancellationRequest {
            get {
                return this.fulfillmentOrderCancellationRequestField;
            }
            set {
                this.fulfillmentOrderCancellationRequestField = value;
            }
        }
        
        /// <remarks/>
        public FulfillmentOrderRequest FulfillmentOrderRequest {
            get {
                return this.fulfillmentOrderRequestField;
            }
            set {
                this.fulfillmentOrderRequestField = value;
            }
        }
        
        /// <remarks/>
        public Inventory Inventory {
            get {
                return this.inventoryField;
            }
            set {
                this.inventoryField = value;
            }
        }
        
        /// <remarks/>
        public Item Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        public ListingSummary ListingSummary {
            get {
                return this.listingSummaryField;
            }
            set {
                this.listingSummaryField = value;
            }
        }
        
        /// <remarks/>
        public Offer Offer {
            get {
                return this.offerField;
            }
            set {
                this.offerField = value;
            }
        }
        
        /// <remarks/>
        public Override Override {
            get {
                return this.overrideField;
            }
            set {
                this.overrideField = value;
            }
        }
        
        /// <remarks/>
        public Price Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        public Product Product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("ProductImage")]
        public ProductImage[] ProductImage {
            get {
                return this.productImageField;
            }
            set {
                this.productImageField = value;
            }
        }
        
        /// <remarks/>
        public Relationship Relationship {
            get {
                return this.relationshipField;
            }
            set {
                this.relationshipField = value;
            }
        }
        
        /// <remarks/>
        public WebstoreItem WebstoreItem {
            get {
                return this.webstoreItemField;
            }
            set {
                this.webstoreItemField = value;
            }
        }
    }
}
