/*
 * Keeps the user tools in a static list, loaded once from user_tools.xml in the config folder the
 * first time the class is used, and rewrites the whole file on SaveTools. A missing file makes the
 * static constructor throw, and that surfaces as TypeInitializationException on this and every
 * later use of the class.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;


namespace TORRORIX.Base.Config.CustomizeTool
{
    public class CustomizeToolService
    {
        static string fileName;
        static List<CustomizeToolItem> tools;

        public static List<CustomizeToolItem> Tools { get { return tools; } }

        static CustomizeToolService()
        {
            fileName = Path.Combine(TORRORIX.Base.Utilities.FilePath.ConfigPath, "user_tools.xml");
            tools = new List<CustomizeToolItem>();
            LoadCustomizeToolsFromFile();
        }

        private static void LoadCustomizeToolsFromFile()
        {
            if (fileName == null)
            {
                throw new ArgumentNullException("自定义工具配置：文件不能为空！");
            }
            if (!File.Exists(fileName))
            {
                throw new ArgumentException("自定义工具配置文件不存在！");
            }

            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch external resources such as a DTD.
            doc.XmlResolver = null;
            try
            {
                doc.Load(fileName);
                tools.Clear();
                XmlNodeList nodes = doc.DocumentElement.ChildNodes;
                // Each child node is cast to XmlElement, so a comment or text node throws. The
                // empty catch then ends the load and keeps the items read so far. A parse error in
                // Load leaves the list empty.
                foreach (XmlElement node in nodes)
                {
                    tools.Add(new CustomizeToolItem(node));
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Writes a new file with a Tools root holding every item in list order. The loader reads
        /// the children of whatever root it finds.
        /// </summary>
        public static void SaveTools()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<Tools />");
            foreach (CustomizeToolItem toolitem in tools)
            {
                doc.DocumentElement.AppendChild(toolitem.ToXmlElement(doc));
            }
            doc.Save(fileName);
        }
    }
}
