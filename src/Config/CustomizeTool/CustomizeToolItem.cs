/*
 * Describes one user tool by name, command and arguments, and converts it to and from an
 * XmlElement with Name, Command and Arguments children. ParserCommand turns a stored command into
 * the path that is actually started by replacing the %sysdir%, %progdir% and %appdir% placeholders
 * with folder paths.
 */
using System;
using System.Text;
using System.Xml;

using TORRORIX.Base.Utilities;


namespace TORRORIX.Base.Config.CustomizeTool
{
    public class CustomizeToolItem
    {
        String name = "自定义工具";
        String command = "";
        String arguments = "";

        public String Name
        {
            set { name = value; }
            get { return name; }
        }
        public string Command
        {
            get { return command; }
            set { command = value; }
        }
        public String Arguments
        {
            get { return arguments; }
            set { arguments = value; }
        }

        public CustomizeToolItem()
        {
        }
        /// <summary>
        /// All three child elements must be present. A missing one makes the indexer return null,
        /// and reading its InnerText then throws NullReferenceException. The element's own name is
        /// not checked.
        /// </summary>
        public CustomizeToolItem(XmlElement el)
        {
            if (el == null)
            {
                throw new ArgumentNullException("自定义工具配置错误！");
            }
            Name = el["Name"].InnerText;
            this.Command = el["Command"].InnerText;
            Arguments = el["Arguments"].InnerText;
        }

        /// <summary>
        /// Builds the element shape that the XmlElement constructor reads back, inside a ToolItem
        /// element.
        /// </summary>
        public XmlElement ToXmlElement(XmlDocument doc)
        {
            if (doc == null)
            {
                throw new ArgumentNullException("XmlDocument对象为能为空！");
            }
            XmlElement e = doc.CreateElement("ToolItem");
            XmlElement tmp = doc.CreateElement("Name");
            tmp.InnerText = Name;
            e.AppendChild(tmp);

            tmp = doc.CreateElement("Command");
            tmp.InnerText = this.Command;
            e.AppendChild(tmp);

            tmp = doc.CreateElement("Arguments");
            tmp.InnerText = Arguments;
            e.AppendChild(tmp);
            return e;
        }
        /// <summary>
        /// Copies the three strings into a new item, so editing the clone leaves this one
        /// unchanged.
        /// </summary>
        public CustomizeToolItem Clone()
        {
            CustomizeToolItem clone = new CustomizeToolItem();
            clone.Name = this.name;
            clone.Command = this.command;
            clone.Arguments = this.arguments;
            return clone;
        }
        public override string ToString()
        {
            return this.Name;
        }

        public string ParserCommand(string strCommand)
        {
            // The whole command is lowercased so placeholders match in any case, and that
            // lowercases the rest of the path too. "%AppDir%\Tool.EXE" becomes the application
            // path followed by "\tool.exe", while the inserted folder paths keep their own case.
            StringBuilder sb = new StringBuilder(strCommand.ToLower());
            sb.Replace("%sysdir%", Environment.GetFolderPath(Environment.SpecialFolder.System));
            sb.Replace("%progdir%", Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));
            sb.Replace("%appdir%", TORRORIX.Base.Utilities.FilePath.ApplicationPath);
            return sb.ToString();
        }
    }
}
