using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.IO;
using TORRORIX.Base.CELL.Components;
using System;

namespace TORRORIX.Base.CELL
{
    /// <summary>
    /// 表格自定义文件读取
    /// 集成CELL表格的相关参数
    /// </summary>
    public class CellInc
    {
        private CellGlobalSet m_GlobalSet = new CellGlobalSet();
        private Dictionary<string, AbstractElement> m_CellAtb = new Dictionary<string, AbstractElement>();
        private Dictionary<string, List<string[]>> m_CellSet = new Dictionary<string, List<string[]>>();

        /// <summary>
        /// 初始化CELL表格属性
        /// </summary>
        public CellInc()
        {

        }

        /// <summary>
        /// 获取与设置表格的全局属性
        /// </summary>
        public CellGlobalSet GlobalSet
        {
            get { return m_GlobalSet; }
            set { m_GlobalSet = value; }
        }

        /// <summary>
        /// 获取或设置表格的属性及字段元素
        /// Dictionary(string,AbstractElement)中的string为元素名
        /// </summary>
        public Dictionary<string, AbstractElement> CellAtb
        {
            get { return m_CellAtb; }
            set { m_CellAtb = value; }
        }

        /// <summary>
        /// 获取或设置表格的命令匹配
        /// Dictionary中的string为命令名
        /// List/string[]/输入/格式:WRITE X Y TEXT
        /// List/string[]/特定命令的格式
        /// </summary>
        internal Dictionary<string, List<string[]>> CellSet
        {
            get { return m_CellSet; }
            set { m_CellSet = value; }
        }

        #region LoadInc
        /// <summary>
        /// 加载并解析CELL格式文件
        /// </summary>
        /// <param name="strIncContentString">CELL表格格式化文件的字符串（换行符已经统一为\r\n）</param>
        public void LoadIncString(string strIncContentString)
        {
            // Splitting on '\r' and '\n' separately turns each "\r\n" into an empty entry between
            // lines; empty lines match no section marker and are skipped by every loader.
            string[] lines = strIncContentString.Split(new char[] { '\r', '\n' });
            IEnumerator enumerator = lines.GetEnumerator();

            // The section loaders share this enumerator by ref, so after a section returns,
            // scanning resumes on the line after its closing marker.
            while (enumerator.MoveNext())
            {
                // Section markers are matched only when the whole line is the marker, compared
                // lower-case; leading or trailing spaces make the line fall through to default and
                // the section is ignored.
                string key = enumerator.Current.ToString().ToLower();

                switch (key)
                {
                    case "<<globalset>>":
                        // A repeated section replaces the earlier result rather than merging with
                        // it.
                        GlobalSet = LoadGlobalSet(ref enumerator);
                        break;

                    case "<<cellatb>>":
                        CellAtb = LoadCellAttributeSet(ref enumerator);
                        break;

                    case "<<cellset>>":
                        CellSet = LoadCellCommandSet(ref enumerator);
                        break;
                    default:
                        break;
                }
            }

            //创建CELL表格的各种命令
            TORRORIX.Base.CELL.Components.CommandBuilder.CreateCommand(this);
        }

        /// <summary>
        /// 装载全局配置属性
        /// </summary>
        /// <param name="enumerator">表格自定义文件的枚举符</param>
        /// <returns>返回全局配置属性</returns>
        private CellGlobalSet LoadGlobalSet(ref IEnumerator enumerator)
        {
            CellGlobalSet cgs = new CellGlobalSet();

            // Reading stops at the closing marker or at end of input; a missing closing marker
            // consumes the rest of the file, hiding any later sections.
            while (enumerator.MoveNext())
            {
                string strLine = enumerator.Current.ToString();

                //全局属性结束
                if (strLine.ToLower().EndsWith("<</GlobalSet>>",StringComparison.CurrentCultureIgnoreCase))
                {
                    break;
                }

                // Only lines starting with "<<" are settings; any other line inside the section is
                // skipped.
                if (!strLine.StartsWith("<<"))
                {
                    continue;
                }

                // Example: "<<Name>><<Proj>>" splits to ["Name", "Proj"]; empty pieces between
                // adjacent markers are dropped, so a value left empty shifts later fields forward.
                string[] strVals = strLine.Split(new string[] { "<<", ">>" }, StringSplitOptions.RemoveEmptyEntries);

                // A key with no value is ignored instead of clearing the field.
                if (strVals.Length < 2) { continue; }

                switch (strVals[0].ToLower())
                {
                    case "dbid":                            //采集站号
                        cgs.DBID = strVals[1];
                        break;
                    case "name":                           //项目名称
                        cgs.Name = strVals[1];
                        break;
                    case "serialnumber":                  //层序号
                        cgs.SerialNumber = strVals[1];
                        break;
                    case "category":                      //样本本体类型
                        cgs.Category = strVals[1];
                        break;
                    // The key is matched as spelled here, "stadard"; a file spelling it "standard"
                    // leaves Standard unset.
                    case "stadard":                       //采样与化验方式
                        cgs.Standard = strVals[1];
                        break;
                    case "cat1":                          //样本宏观类型
                        cgs.Cat1 = strVals[1];
                        break;
                    case "cat2":                          //样本微观类型
                        cgs.Cat2 = strVals[1];
                        break;
                    case "cat3":                          //备用
                        cgs.Cat3 = strVals[1];
                        break;
                    case "headerarea":                      //表头区域
                        // Area entries pass the whole split array, key included, to CellBlock.
                        cgs.HeaderArea = new CellBlock(strVals);
                        break;
                    case "titlearea":                      //header区域
                        cgs.TitleArea = new CellBlock(strVals);
                        break;
                    case "infoarea":                      //头信息区域
                        cgs.InfoArea = new CellBlock(strVals);
                        break;
                    case "bodyarea":                      //body区域
                        cgs.BodyArea = new CellBlock(strVals);
                        break;
                    case "resultarea":                     //result区域
                        cgs.ResultArea = new CellBlock(strVals);
                        break;
                    case "footerarea":                     //footer区域
                        cgs.FooterArea = new CellBlock(strVals);
                        break;

                }
            }

            return cgs;
        }

        /// <summary>
        /// 装载表格属性及输入元素
        /// Dictionary中的string为元素的名称
        /// AbstractElement为元素的基类
        /// </summary>
        /// <param name="enumerator">表格自定义文件的枚举符</param>
        /// <returns>返回表格属性字典</returns>
        private Dictionary<string, AbstractElement> LoadCellAttributeSet(ref IEnumerator enumerator)
        {
            Dictionary<string, AbstractElement> dicEle = new Dictionary<string, AbstractElement>();
            while (enumerator.MoveNext())
            {
                string strLine = enumerator.Current.ToString();

                //表格属性结束
                if (strLine.ToLower().EndsWith("<</CellAtb>>",StringComparison.CurrentCultureIgnoreCase))
                {
                    break;
                }

                // Only lines starting with "<<" are attribute lines; any other line inside the
                // section is skipped.
                if (!strLine.StartsWith("<<"))
                {
                    continue;
                }

                //元素名称<<...>>

                string[] vals = strLine.Split(new string[] { "<<", ">>" }, StringSplitOptions.RemoveEmptyEntries);

                if (vals.Length > 0)
                {
                    // The key is the lower-cased element name; Dictionary.Add throws on a
                    // duplicate name, which aborts the whole load.
                    dicEle.Add(vals[0].ToLower(), ElementBuilder.CreateElement(vals));
                }
            }

            return dicEle;
        }

        /// <summary>
        /// 装载表格的命令元素
        /// Dictionary中的string为命令的名称
        /// List/string[]/ 的输入参数
        /// </summary>
        /// <param name="enumerator">表格自定义文件的枚举符</param>
        /// <returns>返回表格命令字典</returns>
        private Dictionary<string, List<string[]>> LoadCellCommandSet(ref IEnumerator enumerator)
        {
            // Unlike attributes, command lines may repeat a name: each one is appended to that
            // name's list in file order.
            Dictionary<string, List<string[]>> setstrCommand = new Dictionary<string, List<string[]>>();

            while (enumerator.MoveNext())
            {
                string strLine = enumerator.Current.ToString();

                //表格命令结束
                if (strLine.ToLower().EndsWith("<</CellSet>>",StringComparison.CurrentCultureIgnoreCase))
                {
                    break;
                }

                if (!strLine.StartsWith("<<"))
                {
                    continue;
                }

                // The whole split array, name included, is stored as the command's parameters.
                string[] vals = strLine.Split(new string[] { "<<", ">>" }, StringSplitOptions.RemoveEmptyEntries);

                if (vals.Length > 0)
                {
                    string key = vals[0].ToLower();

                    //键已经存在
                    if (setstrCommand.ContainsKey(key))
                    {
                        setstrCommand[key].Add(vals);
                    }
                    //键不存在
                    else
                    {
                        List<string[]> strs = new List<string[]>();
                        strs.Add(vals);
                        setstrCommand.Add(key, strs);
                    }
                }
            }
            return setstrCommand;
        }

        /// <summary>
        /// 加载并解析CELL格式文件
        /// </summary>
        /// <param name="strIncFile">CELL格式文件名</param>
        public void LoadInc(string strIncFile)
        {
            // Files on disk are read with the system ANSI code page, whereas the byte-array
            // overload decodes UTF-8; the two sources must be written in the matching encoding.
            StreamReader sr = new StreamReader(strIncFile, Encoding.Default);
            string strInc = sr.ReadToEnd();
            sr.Close();

            LoadIncString(strInc);
        }

        /// <summary>
        /// 数据库中的inc文件
        /// </summary>
        /// <param name="buffer">内存流</param>
        public void LoadInc(byte[] buffer)
        {
            string strInc = Encoding.UTF8.GetString(buffer);
            LoadIncString(strInc);
        }
        #endregion

        #region SaveToInc
        /// <summary>
        /// 把CELL属性与命令集保存到CELL表格自定义文件
        /// </summary>
        /// <param name="strIncFile">CELL表格自定义文件</param>
        public void SaveToInc(string strIncFile)
        {
            // StreamWriter defaults to UTF-8, which LoadInc(string) will read back with the ANSI
            // code page.
            StreamWriter sw = new StreamWriter(strIncFile);

            // Any write exception is swallowed, so a failed save can leave a partial file with no
            // error reported.
            try
            {
                //保存全局属性
                SaveGlobalSetToInc(sw);

                //保存表格属性
                SaveCellAttributeSetToInc(sw);

                //保存表格命令
                SaveCellCommandSetToInc(sw);

                // The trailing ";" is written only to files, not by GetBuffer.
                sw.WriteLine(@";");
            }
            catch
            {
            }
            finally
            {
                sw.Close();
            }
        }

        /// <summary>
        /// 把CellInc对象保存在内存数组中
        /// </summary>
        /// <returns></returns>
        public byte[] GetBuffer()
        {
            MemoryStream mStream = new MemoryStream();
            StreamWriter sWriter = new StreamWriter(mStream);

            try
            {
                SaveGlobalSetToInc(sWriter);
                SaveCellAttributeSetToInc(sWriter);
                SaveCellCommandSetToInc(sWriter);

                sWriter.Flush();

                // ToArray must run before the finally block closes the stream; after Flush it
                // holds all written bytes.
                return mStream.ToArray();
            }
            catch
            {
                throw;
            }
            finally
            {
                sWriter.Close();
                sWriter.Dispose();
                mStream.Close();
                mStream.Dispose();
            }
        }

        /// <summary>
        /// 保存CELL表格自定义文件的全局属性
        /// </summary>
        /// <param name="sw">CELL表格自定义文件的流写入对象</param>
        private void SaveGlobalSetToInc(StreamWriter sw)
        {
            sw.WriteLine(@"<<GlobalSet>>");
            sw.WriteLine(GlobalSet.ToString());
            sw.WriteLine(@"<</GlobalSet>>");
        }

        /// <summary>
        /// 保存CELL表格自定义文件的表格属性
        /// </summary>
        /// <param name="sw">CELL表格自定义文件的流写入对象</param>
        private void SaveCellAttributeSetToInc(StreamWriter sw)
        {
            sw.WriteLine(@"<<CellAtb>>");

            AbstractElement ele;

            foreach (string key in CellAtb.Keys)
            {
                ele = CellAtb[key];
                sw.WriteLine(ele.ToString());
            }
            sw.WriteLine(@"<</CellAtb>>");
        }

        /// <summary>
        /// 保存CELL表格自定义文件的命令属性
        /// </summary>
        /// <param name="sw">CELL表格自定义文件的流写入对象</param>
        private void SaveCellCommandSetToInc(StreamWriter sw)
        {
            sw.WriteLine(@"<<CellSet>>");

            AbstractElement ele;
            // Commands are written from the elements in CellAtb, not from CellSet, so command
            // lines that no element owns are not saved.
            foreach (string key in CellAtb.Keys)
            {
                ele = CellAtb[key];
                //有命令
                if (ele.HasCellSet)
                {
                    // An RLElement may own several commands and writes one line per command; other
                    // elements write their single Command.
                    if (ele is RLElement)
                    {
                        RLElement m = ele as RLElement;

                        foreach (AbstractCommand cmd in m.Commands)
                        {
                            sw.WriteLine(cmd.ToString());
                        }
                    }
                    else
                    {
                        sw.WriteLine(ele.Command.ToString());
                    }
                }
            }

            sw.WriteLine(@"<</CellSet>>");
        }
        #endregion
    }
}
