using System.Xml;

namespace SelneNo.Common
{
    ///<summary>
    /// XML处理业务类
    ///</summary>
    public class XmlOperation
    {
        /// <summary>
        /// 根据响应报文获取根节点
        /// </summary>
        /// <param name="xml">响应报文</param>
        /// <returns>根节点</returns>
        public static XmlNode GetRootNode(string xml)
        {
            // LoadXml throws on input that is not well-formed XML, so an empty or cut-off reply
            // fails here.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // Index 1 assumes one leading node, such as the XML declaration, comes before the
            // root; if there is none, this picks whatever follows the root, or null.
            return doc.ChildNodes[1];
        }
    }
}
