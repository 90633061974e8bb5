/*
 * Holds an item's id and name, which XmlSerializer writes as itemId and itemName elements.
 */
using System;
using System.Xml.Serialization;

namespace NetShop.Client.Tool.ShopCopy
{
    [Serializable]
    public class ItemInfo
    {
        [XmlElement("itemId")]
        public int ItemId { get; set; }

        [XmlElement("itemName")]
        public string ItemName { get; set; }
    }
}
