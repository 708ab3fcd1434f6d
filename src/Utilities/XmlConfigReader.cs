/*
 * Loads an XML file and returns the text under the first node that matches an XPath, or null when
 * nothing matches. Load and XPath errors are thrown to the caller.
 */
using System.Xml;

namespace TORRORIX.Base.Utilities
{
    /// <summary>
    /// Xml 读取与保存
    /// </summary>
    public static class XmlConfigReader
    {
        /// <summary>
        /// 获取内节点内容
        /// </summary>
        /// <param name="configFile">xml 文件</param>
        /// <param name="xPath">XPath</param>
        /// <returns>返回节点InnerText值，如果不存在那么返回nulll</returns>
        public static string GetInnerText(string configFile, string xPath)
        {
            XmlDocument myDoc = new XmlDocument();
            // A null resolver stops the document from fetching external resources, such as DTDs,
            // while it loads.
            myDoc.XmlResolver = null;
            myDoc.Load(configFile);

            XmlNode xNode = myDoc.SelectSingleNode(xPath);
            if (xNode != null)
            {
                return xNode.InnerText;
            }
            else
            {
                return null;
            }
        }
    }
}
