/*
 * Exposes, under public names, the node lookups of its XmlConfigUtil base for an XmlDocument
 * already in memory.
 */
using System.Xml;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 读取已载入的XmlDocument，查找规则同XmlConfigUtil("root.updateTime"即"//root/updateTime")
    /// </summary>
    public class XmlGetter : XmlConfigUtil
    {
        public XmlGetter(XmlDocument doc)
            : base(doc)
        {
        }

        /// <summary>
        /// 返回name的节点
        /// </summary>
        public XmlNode GetSelectedNode(string name)
        {
            // Forwards to the base class's GetSeletedNode unchanged, so the name rules and the
            // result on no match are the base's.
            return GetSeletedNode(name);
        }

        /// <summary>
        /// 返回name的节点下面的所有子节点，没有则返回null
        /// </summary>
        public XmlNode[] GetSelectedNodeChildren(string name)
        {
            return GetSelectedNodes(name);
        }
    }
}
