/*
 * Reads and writes a line-based text format made of four tagged sections. LoadIncString splits the
 * text into lines and looks for a section opener. On a match it hands the shared enumerator to a
 * section loader, which consumes lines through the closing tag and returns a new collection that
 * replaces the matching property. After every line is read, CommandBuilder.CreateCommand receives
 * this instance. Saving writes the sections in a fixed order through the same four writers for
 * both the file and the byte-buffer paths. The CellSet section is rebuilt from commands held by
 * the CellAtb elements rather than from the CellSet dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;

using TORRORIX.Base.CELL.Components;

namespace TORRORIX.Base.CELL
{
    public class CellInc
    {
        /// <summary>
        /// Starting with empty collections means a save before any load still writes all four
        /// sections.
        /// </summary>
        private CellGlobalSet m_GlobalSet = new CellGlobalSet();
        /// <summary>
        /// Keys are the lowercased first piece of each CellAtb line.
        /// </summary>
        private Dictionary<string, AbstractElement> m_CellAtb = new Dictionary<string, AbstractElement>();
        /// <summary>
        /// Holds the lines of the CellSet section grouped by lowercased first piece, each list in
        /// file order. The save methods here do not read it.
        /// </summary>
        private Dictionary<string, List<string[]>> m_CellSet = new Dictionary<string, List<string[]>>();
        private List<CellExample> m_CellExamples = new List<CellExample>();        

        #region 属性
        public CellGlobalSet GlobalSet
        {
            get { return m_GlobalSet; }
            set { m_GlobalSet = value; }
        }
        public Dictionary<string, AbstractElement> CellAtb
        {
            get { return m_CellAtb; }
            set { m_CellAtb = value; }
        }
        internal Dictionary<string, List<string[]>> CellSet
        {
            get { return m_CellSet; }
            set { m_CellSet = value; }
        }
        public List<CellExample> CellExampleSet
        {
            get { return m_CellExamples; }
            set { m_CellExamples = value; }
        }
        #endregion
        /// <summary>
        /// Sections may appear in any order. An absent section leaves its property as it was before
        /// this call, and a repeated one replaces the earlier result. An exception from a section
        /// loader leaves sections parsed so far assigned and skips CreateCommand.
        /// </summary>
        public void LoadIncString(string strIncContentString) {
            //解析字符串
            string[] lines = strIncContentString.Split(new char[] { '\r', '\n' });
            // Splitting on '\r' and '\n' separately turns each "\r\n" into a line followed by an
            // empty one. Empty and unrecognised lines fall to the default branch and are skipped.
            IEnumerator enumerator = lines.GetEnumerator();
            while (enumerator.MoveNext() )
            {
                // A section opens only on a line that is exactly its tag, ignoring case. "
                // <<CellAtb>>" with a leading space does not match, and its body lines are then
                // skipped as unknown.
                switch (enumerator.Current.ToString().ToLower())
                { 
                    case "<<globalset>>":
                        // The loader advances this same enumerator up to and including the closing
                        // tag, so the outer loop resumes on the line after it. Without a closing
                        // tag the loader consumes the rest of the text.
                        this.GlobalSet = LoadGlobalSet(ref enumerator);
                        break;
                    case "<<cellatb>>":
                        this.CellAtb = LoadCellAttributeSet(ref enumerator);
                        break;
                    case "<<cellset>>":
                        this.CellSet = LoadCellCommandSet(ref enumerator);
                        break;
                    case "<<ef>>":
                        this.CellExampleSet = LoadCellExampleSet(ref enumerator);
                        break;
                    default:
                        continue;
                }
            }
            CommandBuilder.CreateCommand(this);
        }
        /// <summary>
        /// Builds a fresh CellGlobalSet, so any field not named in this section is null or false
        /// even if the previous GlobalSet had a value.
        /// </summary>
        private CellGlobalSet LoadGlobalSet(ref IEnumerator enumerator) {
            CellGlobalSet cellGlobalSet = new CellGlobalSet();
            while(enumerator.MoveNext()){
                string setItem = enumerator.Current.ToString();
                //已到数据区的结束
                if (setItem.ToLower().EndsWith("<</GlobalSet>>",StringComparison.CurrentCultureIgnoreCase)) break;
                // The closing test runs first and uses EndsWith, so any line ending in the tag
                // ends the section without its content being parsed.
                if (setItem.StartsWith("<<")) {
                    // "<<Name>><<Test>>" splits into ["Name","Test"]. "<<HeaderArea>><<A1>><<C4>>"
                    // gives three pieces, which go whole to CellBlock. Unknown keys are ignored.
                    string[] settings = setItem.Split(new string[]{"<<",">>"},StringSplitOptions.RemoveEmptyEntries);
                    if (settings.Length < 2) continue;
                    switch (settings[0].ToLower()) { 
                        case "dbid":
                            cellGlobalSet.DBID = settings[1];
                            break;
                        case "name":
                            cellGlobalSet.Name = settings[1];
                            break;
                        case "serialnumber":
                            cellGlobalSet.SerialNumber = settings[1];
                            break;
                        case "category":
                            cellGlobalSet.Category = settings[1];
                            break;
                        case "stadard":
                            cellGlobalSet.Standard = settings[1];
                            break;
                        case "cat1":
                            cellGlobalSet.Cat1 = settings[1];
                            break;
                        case "cat2":
                            cellGlobalSet.Cat2 = settings[1];
                            break;
                        case "cat3":
                            cellGlobalSet.Cat3 = settings[1];
                            break;
                        case "cat4":
                            cellGlobalSet.Cat4 = settings[1];
                            break;

                        case "headerarea":
                            cellGlobalSet.HeaderArea = new CellBlock(settings);
                            break;
                        case "titlearea":
                            cellGlobalSet.TitleArea = new CellBlock(settings);
                            break;
                        case "infoarea":
                            cellGlobalSet.InfoArea = new CellBlock(settings);
                            break;
                        case "bodyarea":
                            cellGlobalSet.BodyArea = new CellBlock(settings);
                            break;
                        case "resultarea":
                            cellGlobalSet.ResultArea = new CellBlock(settings);
                            break;
                        case "footerarea":
                            cellGlobalSet.FooterArea = new CellBlock(settings);
                            break;

                        case "gb50300-2013":
                            // Any case of "y" gives true, and every other value gives false.
                            cellGlobalSet.GB50300_2013 = settings[1].ToLower() == "y" ;
                            break;
                    }
                }
            }
            return cellGlobalSet;
        }
        /// <summary>
        /// Every piece, key included, goes to ElementBuilder.CreateElement. Two lines with the same
        /// lowercased first piece make Dictionary.Add throw ArgumentException, which ends the whole
        /// load.
        /// </summary>
        private Dictionary<string, AbstractElement> LoadCellAttributeSet(ref IEnumerator enumerator) {
            Dictionary<string, AbstractElement> result = new Dictionary<string, AbstractElement>();
            while (enumerator.MoveNext())
            {
                string cellatb = enumerator.Current.ToString();
                //已到数据区的结束
                if (cellatb.ToLower().EndsWith("<</CellAtb>>", StringComparison.CurrentCultureIgnoreCase)) break;
                if (cellatb.StartsWith("<<")) {
                    string[] atbs = cellatb.Split(new string[]{"<<",">>"},StringSplitOptions.RemoveEmptyEntries);
                    if(atbs.Length==0) continue;
                    result.Add(atbs[0].ToLower(), ElementBuilder.CreateElement(atbs));
                }
            }
            return result;
        }
        /// <summary>
        /// Unlike the attribute section, repeated keys are kept here. Lines starting
        /// "&lt;&lt;A1&gt;&gt;" and "&lt;&lt;a1&gt;&gt;" both land in one list under "a1", in file
        /// order.
        /// </summary>
        private Dictionary<string, List<string[]>> LoadCellCommandSet(ref IEnumerator enumerator) {
            Dictionary<string, List<string[]>> result = new Dictionary<string, List<string[]>>();
            while (enumerator.MoveNext())
            {
                string cellset = enumerator.Current.ToString();
                //已到数据区的结束
                if (cellset.ToLower().EndsWith("<</CellSet>>", StringComparison.CurrentCultureIgnoreCase)) break;
                if (cellset.StartsWith("<<"))
                {
                    string[] sets = cellset.Split(new string[] { "<<", ">>" }, StringSplitOptions.RemoveEmptyEntries);
                    if (sets.Length == 0) continue;
                    string key = sets[0].ToLower();
                    if (result.ContainsKey(key))
                    {
                        result[key].Add(sets);
                    }
                    else {
                        List<string[]> v = new List<string[]>();
                        v.Add(sets);
                        result.Add(key, v);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Only this closing check trims the line first, so a closing tag followed by spaces still
        /// ends the section, whereas the other three need the tag at the very end.
        /// </summary>
        private List<CellExample> LoadCellExampleSet(ref IEnumerator enumerator)
        {
            List<CellExample> result = new List<CellExample>();

            CellExample cellExp;
            string[] items;

            while (enumerator.MoveNext())
            {
                string cellatb = enumerator.Current.ToString();
                //已到数据区的结束
                if (cellatb.Trim().EndsWith("<</EF>>", StringComparison.CurrentCultureIgnoreCase)) break;
                if (cellatb.StartsWith("<<"))
                {
                    items = cellatb.Split(new string[] { "<<", ">>" }, StringSplitOptions.RemoveEmptyEntries);
                    if (items.Length == 0) continue;
                    cellExp = new CellExample();
                    // Each line needs at least three integer pieces, so "<<3>><<5>><<1>>" gives
                    // Col 3, Row 5 and Sheet 1. Fewer pieces throw IndexOutOfRangeException and
                    // non-numeric text throws FormatException, and either one propagates out of
                    // LoadIncString.
                    cellExp.Col = Convert.ToInt32(items[0]);
                    cellExp.Row = Convert.ToInt32(items[1]);
                    cellExp.Sheet = Convert.ToInt32(items[2]);
                    result.Add(cellExp);
                }
            }
            return result;
        }

        /// <summary>
        /// The whole file is read into a string before parsing starts.
        /// </summary>
        public void LoadInc(string strIncFile) {
            // Reads UTF-8, as SaveToInc writes and the byte overload decodes.
            StreamReader sr = new StreamReader(strIncFile,Encoding.UTF8);
            //解析字符串
            string s = sr.ReadToEnd();
            sr.Close();

            LoadIncString(s);
        }
        /// <summary>
        /// Decodes as UTF-8, which is StreamWriter's default encoding, so it reads back what
        /// GetBuffer produces.
        /// </summary>
        public void LoadInc(byte[] buffer) {
            string s = Encoding.UTF8.GetString(buffer);
            LoadIncString(s);
        }
        /// <summary>
        /// Any exception while writing reaches the caller, and the file may be left partly written.
        /// The writer is still closed. The trailing ";" line is written only here, and the loader
        /// skips it.
        /// </summary>
        public void SaveToInc(String strIncFile) {
            StreamWriter sw = new StreamWriter(strIncFile);
            try
            {
                // The loader finds sections by tag in any order, so this order only fixes the file
                // layout.
                SaveGlobalSetToInc(sw);
                SaveCellAttributeSetToInc(sw);
                SaveCellCommandSetToInc(sw);
                SaveCellExampleSetToInc(sw);
                sw.WriteLine(";");
            }
            finally {
                sw.Close(); 
            }
        }
        /// <summary>
        /// Writes the same four sections as SaveToInc but without the trailing ";" line, and
        /// LoadInc(byte[]) accepts the result.
        /// </summary>
        public byte[] GetBuffer()
        {
            MemoryStream ms = new MemoryStream();
            StreamWriter sw = new StreamWriter(ms);
            try
            {
                SaveGlobalSetToInc(sw);
                SaveCellAttributeSetToInc(sw);
                SaveCellCommandSetToInc(sw);
                SaveCellExampleSetToInc(sw);
                // StreamWriter buffers its text, so without this Flush the array could miss the
                // end of the output.
                sw.Flush();
                return ms.ToArray();
            }
            finally
            {
                // Closing the writer also closes the MemoryStream, so the later Close and Dispose
                // calls have no further effect.
                sw.Close();
                sw.Dispose();
                ms.Close();
                ms.Dispose();
            }
        }
        private void SaveGlobalSetToInc(StreamWriter sw) {
            sw.WriteLine("<<GlobalSet>>");
            // ToString already ends each entry with a newline, so WriteLine adds an empty line
            // before the closing tag. The loader skips that line because it does not start with
            // "<<".
            sw.WriteLine(this.GlobalSet.ToString());
            sw.WriteLine("<</GlobalSet>>");
        }
        private void SaveCellAttributeSetToInc(StreamWriter sw) { 
            sw.WriteLine("<<CellAtb>>");
            // Elements are written in the dictionary's enumeration order, one line each as their
            // ToString returns it.
            foreach (string key in this.CellAtb.Keys)
            {
                AbstractElement ae = this.CellAtb[key];
                sw.WriteLine(ae.ToString());
            }
            sw.WriteLine("<</CellAtb>>");
        }
        /// <summary>
        /// Only elements with HasCellSet contribute, so what this section contains depends on the
        /// commands attached to the CellAtb elements.
        /// </summary>
        private void SaveCellCommandSetToInc(StreamWriter sw)
        {
            sw.WriteLine("<<CellSet>>");
            foreach (string key in this.CellAtb.Keys)
            {
                AbstractElement ae = this.CellAtb[key];
                if(!ae.HasCellSet) continue;
                // An RLElement writes one line per entry in Commands, and any other element writes
                // its single Command.
                if (ae is RLElement) {
                    RLElement rl = ae as RLElement;
                    foreach(AbstractCommand cmd in rl.Commands){
                        sw.WriteLine(cmd.ToString());
                    }
                } else {
                    sw.WriteLine(ae.Command.ToString()); 
                }
            }
            sw.WriteLine("<</CellSet>>");
        }
        private void SaveCellExampleSetToInc(StreamWriter sw)
        {
            sw.WriteLine("<<EF>>");
            foreach (CellExample ce in this.CellExampleSet)
            {
                sw.WriteLine(ce.ToString());
            }
            sw.WriteLine("<</EF>>");
        }
    }
}
