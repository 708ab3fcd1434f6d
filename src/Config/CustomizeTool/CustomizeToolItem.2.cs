using System;
using System.Xml;
using TORRORIX.Base.Utilities;

namespace TORRORIX.Base.Config.CustomizeTool
{
    /// <summary>
    /// 自定义工具项
    /// </summary>
    public class CustomizeToolItem
    {
        string name = "自定义工具";
        string command = "";
        string arguments = "";

        /// <summary>
        /// 获取或设置工具项的名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 获取或设置工具项的命令
        /// </summary>
        public string Command
        {
            get { return command; }
            set { command = value; }
        }

        /// <summary>
        /// 获取或设置工具项的参数
        /// </summary>
        public string Arguments
        {
            get { return arguments; }
            set { arguments = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public CustomizeToolItem() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="el">XmlElement节点</param>
        public CustomizeToolItem(XmlElement el)
        {
            // A null element throws; a missing Name, Command or Arguments child throws
            // NullReferenceException instead.
            if (el == null)
            {
                throw new ArgumentNullException("自定义工具配置错误！");
            }

            //读取自定义工具的名称
            Name = el["Name"].InnerText;
            Command = el["Command"].InnerText;
            Arguments = el["Arguments"].InnerText;
        }
        
        /// <summary>
        /// 将自定义工具转换成XmlElement
        /// </summary>
        public XmlElement ToXmlElement(XmlDocument doc)
        {
            if (doc == null)
            {
                throw new ArgumentNullException("XmlDocument对象为能为空！");
            }

            XmlElement el = doc.CreateElement("ToolItem");
            //Name
            XmlElement item = doc.CreateElement("Name");
            item.InnerText = Name;
            el.AppendChild(item);
            //Command
            item = doc.CreateElement("Command");
            item.InnerText = Command;
            el.AppendChild(item);
            //Arguments
            item = doc.CreateElement("Arguments");
            item.InnerText = Arguments;
            el.AppendChild(item);

            return el;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        public CustomizeToolItem Clone()
        {
            CustomizeToolItem item = new CustomizeToolItem();
            item.Name = Name;
            item.Command = Command;
            item.Arguments = Arguments;
            return item;
        }

        /// <summary>
        /// The list box shows this text, and duplicate name checks compare against it.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
