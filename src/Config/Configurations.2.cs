using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using TORRORIX.Base.Config;
using System.Xml;
using TORRORIX.Base.Utilities;
using TORRORIX.Base.Log;

namespace TORRORIX.Base.Config
{
	/// <summary>
	/// Holds all user options. The field initialisers are the values used when the XML file is
	/// missing or lacks an element.
	/// </summary>
	[Serializable]
	public class Configurations
	{
        #region property variables

        /* ------------------------常规选项------------------------*/
        private bool m_ShowStatusbar = true;    //是否显示状态栏
        private bool m_ShowToolbar = true;      //是否显示工具栏
        private bool m_AutoSelectTreeNode = true;//切换窗口时是否自动选择树中的对应节点
        private bool m_ShowTipOfDay = true;     //启动时是否显示TIP对话框
        private IconStyle m_IconStyle = IconStyle.Large;

        /* ------------------------新建对话框选项------------------------*/
        private List<string> m_LocationHistory = new List<string>();//新建工程的位置历史
        private string m_NewProjectViewStyle = "Large";     //新建工程的显示类型
        //表格选项
        private bool m_CellColumnHeaderVisible = false;
        private bool m_CellRowHeaderVisible = false;
        private bool m_CellShowGridLine = false;

        //备份设置
        private string m_BackupPath = FilePath.BackupPath;
        /// <summary>
        /// Default of 10; the backup page treats 0 as no limit.
        /// </summary>
        private int m_BackupCountLimit = 10;
        private bool m_AutoBackup = true;
        #endregion

        #region Public Properties
        public Configurations()
        {
        }

        public bool ShowStatusbar
        {
            get
            {
                return m_ShowStatusbar;
            }
            set
            {
                m_ShowStatusbar = value;
            }
        }

        public bool ShowToolbar
        {
            get
            {
                return m_ShowToolbar;
            }
            set
            {
                m_ShowToolbar = value;
            }
        }

        public bool AutoSelectTreeNode
        {
            get
            {
                return m_AutoSelectTreeNode;
            }
            set
            {
                m_AutoSelectTreeNode = value;
            }
        }

        public bool ShowTipOfDay
        {
            get
            {
                return m_ShowTipOfDay;
            }
            set
            {
                m_ShowTipOfDay = value;
            }
        }
      

        public IconStyle IconStyle
        {
            get
            {
                return m_IconStyle;
            }
            set
            {
                m_IconStyle = value;
            }
        }

        public List<string> LocationHistory
        {
            get
            {
                return m_LocationHistory;
            }
            set
            {
                m_LocationHistory = value;
            }
        }

        public string NewProjectViewStyle
        {
            get
            {
                return m_NewProjectViewStyle;
            }
            set
            {
                m_NewProjectViewStyle = value;
            }
        }

        public bool CellColumnHeaderVisible
        {
            get
            {
                return m_CellColumnHeaderVisible;
            }
            set
            {
                m_CellColumnHeaderVisible = value;
            }
        }

        public bool CellRowHeaderVisible
        {
            get
            {
                return m_CellRowHeaderVisible;
            }
            set
            {
                m_CellRowHeaderVisible = value;
            }
        }

        public bool CellShowGridLine
        {
            get
            {
                return m_CellShowGridLine;
            }
            set
            {
                m_CellShowGridLine = value;
            }
        }

        public string BackupPath
        {
            get
            {
                return m_BackupPath;
            }
            set
            {
                m_BackupPath = value;
                // Also updates FilePath.BackupPath, so the shared backup location follows this
                // option.
                FilePath.BackupPath = value;
            }
        }

        public int BackupCountLimit
        {
            get
            {
                return m_BackupCountLimit;
            }
            set
            {
                m_BackupCountLimit = value;
            }
        }

        public bool AutoBackup
        {
            get
            {
                return m_AutoBackup;
            }
            set
            {
                m_AutoBackup = value;
            }
        }
        #endregion

        //从XML加载选项文件配置节
        public void LoadFromXml(string xmlFile)
        {
            StreamReader sr = null;
            try
            {
                // Any failure, such as a missing file, malformed XML or a value of the wrong type,
                // is logged. Values read before the failure are kept and the rest stay at their
                // defaults.
                sr = new StreamReader(xmlFile);
                LoadFromXml(sr.BaseStream);
            }
            catch (Exception ee)
            {
                LogService.Error("读取配置文件错误！使用默认设置。" + xmlFile + "原因：" + ee.ToString());
            }
            finally
            {
                if (sr != null)
                    sr.Close();
            }
        }
        //从XML加载选项文件配置节
        public void LoadFromXml(Stream stream)
        {
            // With no resolver, external entities and DTDs are never fetched. With whitespace
            // dropped, the Name checks below see only element nodes.
            XmlTextReader xmlIn = new XmlTextReader(stream);
            xmlIn.XmlResolver = null;
            xmlIn.WhitespaceHandling = WhitespaceHandling.None;
            xmlIn.MoveToContent();

            // Skips forward to the Configurations root. If the document ends first, all defaults
            // stay.
            while (xmlIn.Name != "Configurations")
            {
                if (!MoveToNextElement(xmlIn))
                    return;
            }
            //进入Configurations内
            MoveToNextElement(xmlIn);

            //通用选项
            if (xmlIn.Name == "GeneralOptions")
            {
                MoveToNextElement(xmlIn);
                if (xmlIn.Name == "ShowToolbar")
                {
                    ShowToolbar = xmlIn.ReadElementContentAsBoolean();
                }
                if (xmlIn.Name == "ShowStatusbar")
                {
                    ShowStatusbar = xmlIn.ReadElementContentAsBoolean();
                }
                if (xmlIn.Name == "AutoSelectTreeNode")
                {
                    AutoSelectTreeNode = xmlIn.ReadElementContentAsBoolean();
                }
                if (xmlIn.Name == "ShowTipOfDay")
                {
                    ShowTipOfDay = xmlIn.ReadElementContentAsBoolean();
                }
                // After the last child is read, the reader sits on </GeneralOptions>. This step
                // moves it to the next section's start tag.
                MoveToNextElement(xmlIn);
            }

            //新建工程对话框选项
            if (xmlIn.Name == "DialogNewProject")
            {
                // Cleared so that the loaded history replaces the history in memory instead of
                // appending to it.
                m_LocationHistory.Clear();
                MoveToNextElement(xmlIn);
                if (xmlIn.Name == "LocationHistory")
                {
                    // Moves onto the first Location. Each read leaves the reader on the next
                    // Location or on </LocationHistory>, which ends the loop.
                    xmlIn.Read();
                    while (xmlIn.Name != "LocationHistory")
                    {
                        if (xmlIn.Name.Length > 0)
                        {
                            LocationHistory.Add(xmlIn.ReadElementContentAsString());
                        }
                    }
                    // Steps past </LocationHistory> to ViewStyle.
                    MoveToNextElement(xmlIn);
                }
                if (xmlIn.Name == "ViewStyle")
                {
                    NewProjectViewStyle = xmlIn.ReadElementContentAsString();
                }
                // After ViewStyle is read the reader is on </DialogNewProject>; this moves it to
                // CellOptions.
                MoveToNextElement(xmlIn);
            }

            //表格选项
            if (xmlIn.Name == "CellOptions")
            {
                MoveToNextElement(xmlIn);
                if (xmlIn.Name == "ColumnHeader")
                {
                    CellColumnHeaderVisible = xmlIn.ReadElementContentAsBoolean();
                }
                if (xmlIn.Name == "RowHeader")
                {
                    CellRowHeaderVisible = xmlIn.ReadElementContentAsBoolean();
                }
                MoveToNextElement(xmlIn);
            }

            //备份选项
            if (xmlIn.Name == "BackupOptions")
            {
                MoveToNextElement(xmlIn);
                if (xmlIn.Name == "AutoBackup")
                {
                    AutoBackup = xmlIn.ReadElementContentAsBoolean();
                }
                if (xmlIn.Name == "BackupPath")
                {
                    string str = xmlIn.ReadElementContentAsString();
                    // An empty BackupPath element keeps the current path (initially
                    // FilePath.BackupPath) instead of clearing it.
                    if(str.Length>0)
                    { 
                        BackupPath = str;
                    }
                }
                if (xmlIn.Name == "BackupCountLimit")
                {
                    BackupCountLimit = xmlIn.ReadElementContentAsInt();
                    // Negative counts become 0, for example -5 becomes 0, which the backup page
                    // treats as no limit.
                    if(BackupCountLimit<0)
                    {
                        BackupCountLimit = 0;
                    }
                }
                MoveToNextElement(xmlIn);
            }
        }

        /// <summary>
        /// Reads at least one node, then skips end tags. For example, from the end of ShowTipOfDay
        /// it passes &lt;/GeneralOptions&gt; and lands on &lt;DialogNewProject&gt;. Returns false
        /// at the end of the document.
        /// </summary>
        private bool MoveToNextElement(XmlTextReader xmlIn)
        {
            if (!xmlIn.Read())
                return false;
            while (xmlIn.NodeType == XmlNodeType.EndElement)
            {
                if (!xmlIn.Read())
                    return false;
            }
            return true;
        }

        //保存选项配置节到XML
        public void SaveToXml(string xmlFile)
        {
            // FileMode.Create overwrites any existing file. The stream is closed even when writing
            // throws.
            FileStream fs = new FileStream(xmlFile, FileMode.Create);
            try
            {
                SaveToXml(fs);
            }
            finally
            {
                fs.Close();
            }
        }
        //保存选项配置节到XML
        public void SaveToXml(Stream stream)
        {
            // WriteStartDocument names this encoding in the XML declaration. LoadFromXml depends
            // on that declaration because it parses the raw byte stream.
            XmlTextWriter xmlOut = new XmlTextWriter(stream, Encoding.Default);
            xmlOut.Formatting = Formatting.Indented;

            xmlOut.WriteStartDocument();
            // The element order below must match the reading order in LoadFromXml, which checks
            // only the current element.
            xmlOut.WriteStartElement("Configurations");


            xmlOut.WriteStartElement("GeneralOptions");
            xmlOut.WriteStartElement("ShowToolbar");
            xmlOut.WriteValue(ShowToolbar);
            xmlOut.WriteEndElement();
            xmlOut.WriteStartElement("ShowStatusbar");
            xmlOut.WriteValue(ShowStatusbar);
            xmlOut.WriteEndElement();
            xmlOut.WriteStartElement("AutoSelectTreeNode");
            xmlOut.WriteValue(AutoSelectTreeNode);
            xmlOut.WriteEndElement();
            xmlOut.WriteStartElement("ShowTipOfDay");
            xmlOut.WriteValue(ShowTipOfDay);
            xmlOut.WriteEndElement();
            xmlOut.WriteEndElement();

            xmlOut.WriteStartElement("DialogNewProject");
            // LocationHistory is omitted when empty; the reader then finds ViewStyle directly
            // under DialogNewProject.
            if (m_LocationHistory.Count > 0)
            {
                xmlOut.WriteStartElement("LocationHistory");
                foreach (string str in m_LocationHistory)
                {
                    xmlOut.WriteStartElement("Location");
                    xmlOut.WriteValue(str);
                    xmlOut.WriteEndElement();
                }
                xmlOut.WriteEndElement();
            }
            xmlOut.WriteStartElement("ViewStyle");
            xmlOut.WriteValue(NewProjectViewStyle);
            xmlOut.WriteEndElement();
            xmlOut.WriteEndElement();

            xmlOut.WriteStartElement("CellOptions");
            xmlOut.WriteStartElement("ColumnHeader");
            xmlOut.WriteValue(CellColumnHeaderVisible);
            xmlOut.WriteEndElement();
            xmlOut.WriteStartElement("RowHeader");
            xmlOut.WriteValue(CellRowHeaderVisible);
            xmlOut.WriteEndElement();
            xmlOut.WriteEndElement();

            xmlOut.WriteStartElement("BackupOptions");
            xmlOut.WriteStartElement("AutoBackup");
            xmlOut.WriteValue(AutoBackup);
            xmlOut.WriteEndElement();
            xmlOut.WriteStartElement("BackupPath");
            xmlOut.WriteValue(BackupPath);
            xmlOut.WriteEndElement();
            xmlOut.WriteStartElement("BackupCountLimit");
            xmlOut.WriteValue(BackupCountLimit);
            xmlOut.WriteEndElement();
            xmlOut.WriteEndElement();

            xmlOut.WriteEndElement();
            xmlOut.WriteEndDocument();
            // Closing the writer flushes it and also closes the given stream.
            xmlOut.Close();
        }
    }
}
