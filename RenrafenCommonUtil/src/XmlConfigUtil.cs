/*
 * Reads and writes values in an XML file, naming nodes with dot-separated paths. The getters turn
 * a name into an XPath search through GetSeletedNode and return a node, its text, its children or
 * an attribute, or null when nothing matches. SaveXmlConfig instead walks down from the root
 * element, creates any missing elements, and writes the document back to the file it was loaded
 * from. Each instance works on its own copy of the document, loaded when it is constructed.
 */
using System;
using System.Xml;
using Renrafen.CommonUtil;

namespace Renrafen.CommonUtil
{
    public class XmlConfigUtil
    {
        /// <summary>
        /// The lock is static, so every instance shares it. It serializes only the file writes, not
        /// the edits to the in-memory document.
        /// </summary>
        private static readonly object _lock = new object();

        private XmlDocument doc;
        private string fileName;

        public XmlConfigUtil(string fileName)
        {
            doc = new XmlDocument();
            // With no resolver, loading does not fetch external resources such as DTDs or entities
            // that the file refers to.
            doc.XmlResolver = null;
            doc.Load(fileName);
            this.fileName = fileName;
        }

        /// <summary>
        /// 读取已载入的文档(XmlGetter)，不保存
        /// </summary>
        protected XmlConfigUtil(XmlDocument doc)
        {
            // fileName is not set on this path, in line with the summary that a document passed in
            // here is read and not saved.
            this.doc = doc;
        }

        /// <summary>
        /// 返回name的节点下面的所有子节点
        /// </summary>
        public XmlNode GetSeletedNode(string name)
        {
            if (name == null)
            {
                return null;
            }
            // Dots become path steps and the "//" prefix searches the whole document. So "db.conn"
            // becomes "//db/conn" and returns the first conn element under any db element, or null
            // if there is none. A name ending in "//" is used without the prefix, and an invalid
            // expression throws from SelectSingleNode.
            String path = name.Replace(".", "/");
            if (!name.EndsWith("//"))
            {
                path = "//" + path;
            }
            XmlNode root = doc.DocumentElement;
            XmlNode targetNode = root.SelectSingleNode(path);
            return targetNode;
        }
        /// <summary>
        /// 根据名称返回节点的某个子节点
        /// </summary>
        /// <param name="nodeName"></param>
        /// <param name="childNodeName"></param>
        /// <returns></returns>
        public XmlNode GetSelectedNode(XmlNode nodeName, string childNodeName)
        {
            XmlNode node;
            if (nodeName != null)
            {
                try
                {
                    // Unlike GetSeletedNode, an invalid expression here gives null instead of an
                    // exception.
                    node = nodeName.SelectSingleNode(childNodeName);
                }
                catch
                {
                    node = null;
                }
            }
            else
            {
                return null;
            }
            return node;
        }
        /// <summary>
        /// 返回name的节点下面的值
        /// </summary>

        public string GetXmlConfig(string name)
        {
            XmlNode node = GetSeletedNode(name);
            if (node == null)
            {
                return null;
            }
            // InnerText joins the text of all descendants, so child elements come back as their
            // text run together.
            return node.InnerText;
        }
        /// <summary>
        /// 返回节点的所有子节点的值
        /// </summary>
        public string[] GetXmlConfigs(string name)
        {
            XmlNode node = GetSeletedNode(name);
            if (node == null)
            {
                return null;
            }
            if (node.HasChildNodes)
            {
                // ChildNodes includes text and comment nodes as well as elements, in document
                // order. A node with no children gives null, not an empty array.
                string[] values = new string[node.ChildNodes.Count];
                for (int i = 0; i < node.ChildNodes.Count; i++)
                {
                    values[i] = node.ChildNodes[i].InnerText;
                }
                return values;
            }
            return null;
        }
        /// <summary>
        /// 保存xml 的节点和值
        /// </summary>
        /// <param name="name"></param>
        /// <param name="values"></param>
        public void SaveXmlConfig(string name, string values)
        {
            // Unlike the getters, the path here is taken from the root element. For "db.conn", db
            // is created under the root if it is missing, then conn under db, and the value
            // replaces conn's existing content. A null name gives an empty path, so the value is
            // written to the root element itself.
            XmlNode node = doc.DocumentElement;
            string[] pars = ParseXmlConfig(name);
            for (int i = 0; i < pars.Length; i++)
            {
                if (node.SelectSingleNode(pars[i]) == null)
                {
                    node.AppendChild(doc.CreateElement(pars[i]));
                }
                node = node.SelectSingleNode(pars[i]);
            }
            node.InnerText = values;
            lock (_lock)
            {
                doc.Save(fileName);
            }
        }
        /// <summary>
        /// 得到节节点下某个属性
        /// </summary>
        /// <param name="nodeName"></param>
        /// <param name="attrName"></param>
        /// <returns></returns>
        public string GetNodeAttribute(string nodeName, string attrName)
        {
            XmlNode node = GetSeletedNode(nodeName);
            if (node == null)
            {
                return null;
            }
            try
            {
                // A missing attribute makes the indexer return null. The exception that follows is
                // caught, so the method returns null.
                return node.Attributes[attrName].InnerText;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 得到节点下面的某个属性
        /// </summary>
        /// <param name="nodeName"></param>
        /// <param name="attrName"></param>
        /// <returns></returns>
        public string GetNodeAttribute(XmlNode nodeName, string attrName)
        {
            if (nodeName == null)
            {
                return null;
            }
            try
            {
                return nodeName.Attributes[attrName].InnerText;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 得到节点子节点的某个属性
        /// </summary>
        /// <param name="nodeName"></param>
        /// <param name="childNodeName"></param>
        /// <param name="attrName"></param>
        /// <returns></returns>
        public string GetNodeAttribute(XmlNode nodeName, string childNodeName, string attrName)
        {
            if (nodeName == null)
            {
                return null;
            }
            // The child lookup can return null; that case also ends in the catch below and returns
            // null.
            XmlNode node = GetSelectedNode(nodeName, childNodeName);
            try
            {
                return node.Attributes[attrName].InnerText;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 得到某个节点下所有子节点
        /// </summary>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        public XmlNode[] GetSelectedNodes(string nodeName)
        {
            XmlNode[] xns = null;
            XmlNode node = GetSeletedNode(nodeName);
            if (node != null)
            {
                if (node.HasChildNodes)
                {
                    // Null is returned both when the node is not found and when it has no
                    // children.
                    xns = new XmlNode[node.ChildNodes.Count];
                    for (int i = 0; i < node.ChildNodes.Count; i++)
                    {
                        xns[i] = node.ChildNodes[i];
                    }
                }
            }
            return xns;
        }
        /// <summary>
        /// 返回split之后的值
        /// </summary>
        private string[] ParseXmlConfig(string name)
        {
            if (name == null)
            {
                return new String[0];
            }
            return name.Split(new char[] { '.' });
        }
    }
}
