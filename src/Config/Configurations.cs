/*
 * Keeps the application's settings in memory, with defaults from field initialisers, and reads and
 * writes them as an XML document whose root Configurations element holds five groups:
 * GeneralOptions, DialogNewProject, CellOptions, BackupOptions and SummaryOptions. SaveToXml
 * writes the groups and their children in a fixed order. LoadFromXml walks a forward-only reader
 * through that same order, using MoveToNextElement to step from one group to the next. The
 * overloads that take a path open or create the file and hand its stream to the overloads that
 * take a stream. Setting BackupPath, including during a load, also updates the static
 * FilePath.BackupPath.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORRORIX.Base.Utilities;
using System.IO;
using System.Xml;
using TORRORIX.Base.Log;

namespace TORRORIX.Base.Config
{
    /// <summary>
    /// Defaults come from the field initialisers below, so a new instance keeps them for every
    /// value that is not read from a file, and so does one whose load stopped early.
    /// </summary>
    [Serializable]
    public class Configurations
    {
        private bool m_ShowStatusbar = true;
        private bool m_ShowToolbar = true;
        private bool m_AutoSelectTreeNode = true;
        private bool m_ShowTipOfDay = true;
        private bool m_ShowOldVerMsg = true;
        private IconStyle m_IconStyle = IconStyle.Large;
        /// <summary>
        /// LoadFromXml clears whichever list is held here when it meets a DialogNewProject group
        /// and then refills that same list.
        /// </summary>
        private List<string> m_LocationHistory = new List<string>();
        /// <summary>
        /// Loading replaces this with the text of the ViewStyle element, which may be any string,
        /// including an empty one.
        /// </summary>
        private string m_NewProjectViewStyle = "Large";
        private bool m_CellColumnHeaderVisible;
        private bool m_CellRowHeaderVisible;
        private bool m_ShowCellExample;
        private bool m_InNameToNode = true;
        private bool m_CellExtend;
        private bool m_CellShowGridLine;
        /// <summary>
        /// Copied from the static FilePath.BackupPath when the instance is created; the BackupPath
        /// setter writes later values back to that static.
        /// </summary>
        private string m_BackupPath = FilePath.BackupPath;
        /// <summary>
        /// Loading stores a negative limit as 0, so -5 becomes 0; no upper bound is applied.
        /// </summary>
        private int m_BackupCountLimit = 10;
        private int m_BackupRate;
        private bool m_AutoBackup = true;
        private bool m_TreeDragable = true;
        private int m_FillMode = 1;
        private bool m_AllowMulitPage = true;
        private bool m_AutoFillOnSummary = true;
        private bool m_ShowLocationOnSummary;
        private int m_FillOptionTextSetup;


        public Configurations()
        {
        }

        public bool ShowStatusbar
        {
            get { return m_ShowStatusbar; }
            set { m_ShowStatusbar = value; }
        }

        public bool ShowToolbar
        {
            get { return m_ShowToolbar; }
            set { m_ShowToolbar = value; }
        }

        public bool AutoSelectTreeNode
        {
            get { return m_AutoSelectTreeNode; }
            set { m_AutoSelectTreeNode = value; }
        }

        public bool ShowTipOfDay
        {
            get { return m_ShowTipOfDay; }
            set { m_ShowTipOfDay = value; }
        }

        public bool ShowOldVerMsg
        {
            get { return m_ShowOldVerMsg; }
            set { m_ShowOldVerMsg = value; }
        }

        public IconStyle IconStyle
        {
            get { return m_IconStyle; }
            set { m_IconStyle = value; }
        }

        /// <summary>
        /// The setter swaps in another list object, and a later LoadFromXml clears and refills that
        /// new list.
        /// </summary>
        public List<string> LocationHistory
        {
            get { return m_LocationHistory; }
            set { m_LocationHistory = value; }
        }

        public string NewProjectViewStyle
        {
            get { return m_NewProjectViewStyle; }
            set { m_NewProjectViewStyle = value; }
        }

        public bool CellColumnHeaderVisible
        {
            get { return m_CellColumnHeaderVisible; }
            set { m_CellColumnHeaderVisible = value; }
        }

        public bool CellRowHeaderVisible
        {
            get { return m_CellRowHeaderVisible; }
            set { m_CellRowHeaderVisible = value; }
        }

        public bool ShowCellExample
        {
            get { return m_ShowCellExample; }
            set { m_ShowCellExample = value; }
        }

        public bool InNameToNode
        {
            get { return m_InNameToNode; }
            set { m_InNameToNode = value; }
        }

        public bool CellExtend
        {
            get { return m_CellExtend; }
            set { m_CellExtend = value; }
        }

        public bool CellShowGridLine
        {
            get { return m_CellShowGridLine; }
            set { m_CellShowGridLine = value; }
        }

        public string BackupPath
        {
            get { return m_BackupPath; }
            // Every assignment also changes the static FilePath.BackupPath, not just this
            // instance, so the two stay equal after each set.
            set
            {
                m_BackupPath = value;
                FilePath.BackupPath = value;
            }
        }

        public int BackupCountLimit
        {
            get { return m_BackupCountLimit; }
            set { m_BackupCountLimit = value; }
        }

        public int BackupRate
        {
            get { return m_BackupRate; }
            set { m_BackupRate = value; }
        }

        public bool AutoBackup
        {
            get { return m_AutoBackup; }
            set { m_AutoBackup = value; }
        }

        public bool ProjectTreeDragable
        {
            get { return m_TreeDragable; }
            set { m_TreeDragable = value; }
        }

        public int FillMode
        {
            get { return m_FillMode; }
            set { m_FillMode = value; }
        }

        public bool AllowMulitPage
        {
            get { return m_AllowMulitPage; }
            set { m_AllowMulitPage = value; }
        }

        public bool AutoFillOnSummary
        {
            get { return m_AutoFillOnSummary; }
            set { m_AutoFillOnSummary = value; }
        }

        public bool ShowLocationOnSummary
        {
            get { return m_ShowLocationOnSummary; }
            set { m_ShowLocationOnSummary = value; }
        }

        public int FillOptionTextSetup
        {
            get { return m_FillOptionTextSetup; }
            set { m_FillOptionTextSetup = value; }
        }

        /// <summary>
        /// Any failure, such as a missing file or malformed XML, is logged rather than thrown.
        /// Values read before the failure stay set, and the rest keep what they had before the
        /// call.
        /// </summary>
        public void LoadFromXml(string xmlFile)
        {
            StreamReader sr = null;
            try
            {
                // The reader is only used to open the file; its BaseStream is parsed directly by
                // the stream overload.
                sr = new StreamReader(xmlFile);
                LoadFromXml(sr.BaseStream);
            }
            catch (Exception ex)
            {
                // The log entry carries the file path and the full exception text.
                LogService.Error("读取配置文件错误！使用默认设置。" + xmlFile + "原因：" + ex.ToString());
                return;
            }
            finally
            {
                if (sr != null)
                {
                    // Runs on success and on failure, so the file handle is released either way,
                    // including after the return in the catch.
                    sr.Close();
                }
            }
        }

        /// <summary>
        /// Exceptions are not caught here: a value such as "yes" in a boolean element, or
        /// non-numeric text in an integer element, throws out to the caller. The reader is not
        /// closed, so the stream stays open.
        /// </summary>
        public void LoadFromXml(Stream stream)
        {
            XmlTextReader xmlIn = new XmlTextReader(stream);
            // With no resolver, external resources named by the document, such as a DTD, are not
            // fetched.
            xmlIn.XmlResolver = null;
            // With whitespace nodes dropped, each ReadElementContentAs call leaves the reader
            // directly on the next start or end tag, which the Name checks below rely on.
            xmlIn.WhitespaceHandling = WhitespaceHandling.None;
            // Skips the XML declaration, comments and similar nodes to reach the root element.
            xmlIn.MoveToContent();
            // Searches forward for the Configurations element; if the data ends first, the method
            // returns with nothing changed.
            while (xmlIn.Name != "Configurations")
            {
                if (!MoveToNextElement(xmlIn))
                {
                    return;
                }
            }

            // Steps from the Configurations start tag to the first group. From here on, groups and
            // children are matched only in the order SaveToXml writes them. A missing one is
            // passed over, but one that appears out of order is not read.
            MoveToNextElement(xmlIn);
            // 常规选项
            if (xmlIn.Name == "GeneralOptions")
            {
                MoveToNextElement(xmlIn);
                // Each check reads its element only when it is the current node, and the read
                // moves the reader on, so the next check sees the following sibling.
                if (xmlIn.Name == "ShowToolbar")
                {
                    this.ShowToolbar = xmlIn.ReadElementContentAsBoolean();
                }
                if (xmlIn.Name == "ShowStatusbar")
                {
                    this.ShowStatusbar = xmlIn.ReadElementContentAsBoolean();
                }
                if (xmlIn.Name == "AutoSelectTreeNode")
                {
                    this.AutoSelectTreeNode = xmlIn.ReadElementContentAsBoolean();
                }
                if (xmlIn.Name == "ShowTipOfDay")
                {
                    this.ShowTipOfDay = xmlIn.ReadElementContentAsBoolean();
                }
                if (xmlIn.Name == "ShowOldVerMsg")
                {
                    this.ShowOldVerMsg = xmlIn.ReadElementContentAsBoolean();
                }
                if (xmlIn.Name == "Dragable")
                {
                    this.ProjectTreeDragable = xmlIn.ReadElementContentAsBoolean();
                }
                // After the last child the reader sits on the group's end tag, and one Read
                // reaches the next group's start tag.
                MoveToNextElement(xmlIn);
            }
            // 新建工程对话框
            if (xmlIn.Name == "DialogNewProject")
            {
                // Clearing first makes the loaded entries replace the in-memory history rather
                // than append to it; if this group is absent, the list is left as it was.
                this.m_LocationHistory.Clear();
                MoveToNextElement(xmlIn);
                if (xmlIn.Name == "LocationHistory")
                {
                    // Moves into the first child. The loop then ends on the end tag, whose name
                    // also reads LocationHistory; SaveToXml writes this element only when it has
                    // at least one child.
                    xmlIn.Read();
                    while (xmlIn.Name != "LocationHistory")
                    {
                        if (xmlIn.Name.Length > 0)
                        {
                            // Each named child becomes an entry, in document order and whatever
                            // its element name; SaveToXml names them Location.
                            this.LocationHistory.Add(xmlIn.ReadElementContentAsString());
                        }
                        else
                        {
                            // An unnamed node, such as a comment, is stepped over.
                            xmlIn.Read();
                        }
                    }
                    // From the LocationHistory end tag this reaches the next sibling, normally
                    // ViewStyle; without a history element, the reader is already on ViewStyle.
                    MoveToNextElement(xmlIn);
                }
                if (xmlIn.Name == "ViewStyle")
                {
                    this.NewProjectViewStyle = xmlIn.ReadElementContentAsString();
                }
                MoveToNextElement(xmlIn);
            }
            // 单元格选项
            if (xmlIn.Name == "CellOptions")
            {
                MoveToNextElement(xmlIn);
                if (xmlIn.Name == "ColumnHeader")
                {
                    this.m_CellColumnHeaderVisible = xmlIn.ReadElementContentAsBoolean();
                }
                if (xmlIn.Name == "RowHeader")
                {
                    this.m_CellRowHeaderVisible = xmlIn.ReadElementContentAsBoolean();
                }
                if (xmlIn.Name == "ShowExample")
                {
                    this.m_ShowCellExample = xmlIn.ReadElementContentAsBoolean();
                }
                if (xmlIn.Name == "InNameToNode")
                {
                    this.m_InNameToNode = xmlIn.ReadElementContentAsBoolean();
                }
                if (xmlIn.Name == "AllowExtend")
                {
                    this.m_CellExtend = xmlIn.ReadElementContentAsBoolean();
                }
                // FillMode and FillOptionTextSetup must hold integer text, otherwise the read
                // throws out of this method.
                if (xmlIn.Name == "FillMode")
                {
                    this.FillMode = xmlIn.ReadElementContentAsInt();
                }
                if (xmlIn.Name == "FillOptionTextSetup")
                {
                    this.FillOptionTextSetup = xmlIn.ReadElementContentAsInt();
                }
                MoveToNextElement(xmlIn);
            }
            // 备份选项
            if (xmlIn.Name == "BackupOptions")
            {
                MoveToNextElement(xmlIn);
                if (xmlIn.Name == "AutoBackup")
                {
                    this.AutoBackup = xmlIn.ReadElementContentAsBoolean();
                }
                if (xmlIn.Name == "BackupPath")
                {
                    string path = xmlIn.ReadElementContentAsString();
                    // An empty element keeps the current path instead of clearing it, so
                    // FilePath.BackupPath is not set to an empty string.
                    if (path.Length > 0)
                    {
                        this.BackupPath = path;
                    }
                }
                if (xmlIn.Name == "BackupCountLimit")
                {
                    this.BackupCountLimit = xmlIn.ReadElementContentAsInt();
                    // A negative limit such as -5 is stored as 0.
                    if (this.BackupCountLimit < 0)
                    {
                        this.BackupCountLimit = 0;
                    }
                }
                if (xmlIn.Name == "BackupRate")
                {
                    this.BackupRate = xmlIn.ReadElementContentAsInt();
                    // BackupRate is floored at 0 in the same way.
                    if (this.BackupRate < 0)
                    {
                        this.BackupRate = 0;
                    }
                }
                MoveToNextElement(xmlIn);
            }
            // 汇总选项
            if (xmlIn.Name == "SummaryOptions")
            {
                MoveToNextElement(xmlIn);
                if (xmlIn.Name == "AutoFill")
                {
                    this.AutoFillOnSummary = xmlIn.ReadElementContentAsBoolean();
                }
                if (xmlIn.Name == "AllowMulitPage")
                {
                    this.AllowMulitPage = xmlIn.ReadElementContentAsBoolean();
                }
                // At the end of the document this passes the remaining end tags and returns false,
                // which is not checked here.
                MoveToNextElement(xmlIn);
            }
        }

        /// <summary>
        /// Reads one node, then keeps reading while the reader is on an end tag, and returns false
        /// once the data runs out. It stops at any node that is not an end tag, so when called on
        /// an element that holds text it stops on the text. Example: on &lt;/CellOptions&gt;, one
        /// Read gives &lt;BackupOptions&gt;, a start tag, so it returns true there.
        /// </summary>
        private bool MoveToNextElement(XmlTextReader xmlIn)
        {
            if (!xmlIn.Read())
            {
                return false;
            }

            while (xmlIn.NodeType == XmlNodeType.EndElement)
            {
                if (!xmlIn.Read())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// FileMode.Create makes a new file or truncates an existing one before anything is
        /// written. Exceptions reach the caller, but the stream is closed either way.
        /// </summary>
        public void SaveToXml(string xmlFile)
        {
            FileStream fs = new FileStream(xmlFile, FileMode.Create);
            try
            {
                this.SaveToXml(fs);
            }
            finally
            {
                fs.Close();
            }
        }

        public void SaveToXml(Stream stream)
        {
            // WriteStartDocument names this writer's encoding in the XML declaration, so
            // LoadFromXml decodes the bytes with the same encoding.
            XmlTextWriter xmlOut = new XmlTextWriter(stream, Encoding.Default);
            xmlOut.Formatting = Formatting.Indented;
            xmlOut.WriteStartDocument();
            xmlOut.WriteStartElement("Configurations");

            // The groups and children are written in the exact order LoadFromXml expects; an
            // element moved here, or moved there, is no longer read.
            xmlOut.WriteStartElement("GeneralOptions");
            xmlOut.WriteStartElement("ShowToolbar");
            xmlOut.WriteValue(this.ShowToolbar);
            xmlOut.WriteEndElement();
            xmlOut.WriteStartElement("ShowStatusbar");
            xmlOut.WriteValue(this.ShowStatusbar);
            xmlOut.WriteEndElement();
            xmlOut.WriteStartElement("AutoSelectTreeNode");
            xmlOut.WriteValue(this.AutoSelectTreeNode);
            xmlOut.WriteEndElement();
            xmlOut.WriteStartElement("ShowTipOfDay");
            xmlOut.WriteValue(this.ShowTipOfDay);
            xmlOut.WriteEndElement();
            xmlOut.WriteStartElement("ShowOldVerMsg");
            xmlOut.WriteValue(this.ShowOldVerMsg);
            xmlOut.WriteEndElement();
            xmlOut.WriteStartElement("Dragable");
            xmlOut.WriteValue(this.ProjectTreeDragable);
            xmlOut.WriteEndElement();
            xmlOut.WriteEndElement();

            xmlOut.WriteStartElement("DialogNewProject");
            // LocationHistory is left out when empty. The loader copes with this because its check
            // for the element fails and ViewStyle is read next.
            if (this.m_LocationHistory.Count > 0)
            {
                xmlOut.WriteStartElement("LocationHistory");
                foreach (string loc in this.m_LocationHistory)
                {
                    xmlOut.WriteStartElement("Location");
                    xmlOut.WriteValue(loc);
                    xmlOut.WriteEndElement();
                }
                xmlOut.WriteEndElement();
            }
            xmlOut.WriteStartElement("ViewStyle");
            xmlOut.WriteValue(this.NewProjectViewStyle);
            xmlOut.WriteEndElement();
            xmlOut.WriteEndElement();

            xmlOut.WriteStartElement("CellOptions");
            xmlOut.WriteStartElement("ColumnHeader");
            xmlOut.WriteValue(this.m_CellColumnHeaderVisible);
            xmlOut.WriteEndElement();
            xmlOut.WriteStartElement("RowHeader");
            xmlOut.WriteValue(this.m_CellRowHeaderVisible);
            xmlOut.WriteEndElement();
            xmlOut.WriteStartElement("ShowExample");
            xmlOut.WriteValue(this.m_ShowCellExample);
            xmlOut.WriteEndElement();
            xmlOut.WriteStartElement("InNameToNode");
            xmlOut.WriteValue(this.m_InNameToNode);
            xmlOut.WriteEndElement();
            xmlOut.WriteStartElement("AllowExtend");
            xmlOut.WriteValue(this.m_CellExtend);
            xmlOut.WriteEndElement();
            xmlOut.WriteStartElement("FillMode");
            xmlOut.WriteValue(this.m_FillMode);
            xmlOut.WriteEndElement();
            xmlOut.WriteStartElement("FillOptionTextSetup");
            xmlOut.WriteValue(this.m_FillOptionTextSetup);
            xmlOut.WriteEndElement();
            xmlOut.WriteEndElement();

            xmlOut.WriteStartElement("BackupOptions");
            xmlOut.WriteStartElement("AutoBackup");
            xmlOut.WriteValue(this.AutoBackup);
            xmlOut.WriteEndElement();
            xmlOut.WriteStartElement("BackupPath");
            // The field is written as it is; an empty path is stored as an empty element, which
            // loading then ignores.
            xmlOut.WriteValue(this.m_BackupPath);
            xmlOut.WriteEndElement();
            xmlOut.WriteStartElement("BackupCountLimit");
            xmlOut.WriteValue(this.m_BackupCountLimit);
            xmlOut.WriteEndElement();
            xmlOut.WriteStartElement("BackupRate");
            xmlOut.WriteValue(this.m_BackupRate);
            xmlOut.WriteEndElement();
            xmlOut.WriteEndElement();

            xmlOut.WriteStartElement("SummaryOptions");
            xmlOut.WriteStartElement("AutoFill");
            xmlOut.WriteValue(this.AutoFillOnSummary);
            xmlOut.WriteEndElement();
            xmlOut.WriteStartElement("AllowMulitPage");
            xmlOut.WriteValue(this.AllowMulitPage);
            xmlOut.WriteEndElement();
            xmlOut.WriteEndElement();

            xmlOut.WriteEndElement();
            xmlOut.WriteEndDocument();
            // Close flushes the output and also closes the stream passed in, so the caller cannot
            // write to that stream afterwards.
            xmlOut.Close();
        }
    }
}
