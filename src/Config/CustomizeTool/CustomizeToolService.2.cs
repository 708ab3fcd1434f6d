using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using TORRORIX.Base.Utilities;

namespace TORRORIX.Base.Config.CustomizeTool
{
    /// <summary>
    /// 读取自定义工具
    /// </summary>
    public class CustomizeToolService
    {
        static string fileName; //自定义工具配置文件
        static List<CustomizeToolItem> tools;

        /// <summary>
        /// 自定义工具配置
        /// </summary>
        public static List<CustomizeToolItem> Tools
        {
            get { return CustomizeToolService.tools; }
        }
        
        /// <summary>
        /// 静态构造函数
        /// </summary>
        static CustomizeToolService()
        {
            fileName = Path.Combine(FilePath.ConfigPath, "user_tools.xml");
            tools = new List<CustomizeToolItem>();
            // Runs on first use of the class; a missing file throws here, which surfaces as
            // TypeInitializationException and makes the class unusable.
            LoadCustomizeToolsFromFile();
        }
        
        /// <summary>
        /// 从文件中读取自定义工具
        /// </summary>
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
            // No external resolver, so DTDs or entities in the user file are not fetched.
            doc.XmlResolver = null;
            try
            {
                doc.Load(fileName);
                tools.Clear();
                XmlNodeList items = doc.DocumentElement.ChildNodes;
                // Every child is cast to XmlElement; a comment node throws, and the empty catch
                // then leaves only the tools read so far.
                foreach (XmlElement item in items)
                {
                    tools.Add(new CustomizeToolItem(item));
                }
            }
            catch { }
        }

        /// <summary>
        /// 保存自定义工具列表
        /// </summary>
        public static void SaveTools()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<Tools />");

            foreach (CustomizeToolItem item in tools)
            {
                doc.DocumentElement.AppendChild(item.ToXmlElement(doc));
            }

            // Overwrites the file with exactly the current list; an empty list saves an empty
            // <Tools /> root.
            doc.Save(fileName);
        }
    }

}
