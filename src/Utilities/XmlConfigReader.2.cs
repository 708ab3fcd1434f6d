using System.Xml;

namespace TORRORIX.Base.Utilities
{
    public static class XmlConfigReader
    {
        /// <summary>
        /// 获取某指定路径下节点的 InnerText 内容
        /// </summary>
        /// <param name="configFile">Xml配置文件</param>
        /// <param name="xPath">路径</param>
        /// <returns></returns>
        public static string GetInnerText(string configFile, string xPath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            // With XmlResolver set to null, Load does not fetch external DTDs or entities.
            xmlDoc.Load(configFile);
            XmlNode node = xmlDoc.SelectSingleNode(xPath);
            // Returns null when the XPath matches no node; when it matches several, only the first
            // one's text is returned.
            if (!(node==null))
            {
                return node.InnerText;
            }else
            {
                return null;
            }
        }
    }
}
