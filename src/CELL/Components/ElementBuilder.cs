/*
 * Creates cell elements in two ways. The first overload parses a settings array, picks the element
 * class from the first hyphen-separated piece of the lower-cased name, and falls back to
 * UnknownElement for prefixes it does not recognise. The second overload makes a new element of
 * one of four types at a given position, using the first name of the form TYPE-n, plus a value
 * suffix for pi and dt, that is not already a key in the supplied dictionary. Neither overload
 * stores the element, so a repeat call returns the same name unless the caller adds the element.
 */
using System;
using System.Collections.Generic;

namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// 格位元素生成器
    /// </summary>
    public static class ElementBuilder
    {
        /// <summary>
        /// 创建格位元素
        /// </summary>
        /// <param name="settings">格位设置</param>
        /// <returns></returns>
        public static AbstractElement CreateElement(string[] settings)
        {
            AbstractElement element = null;
            // Fewer than two entries returns null. So does a name made only of hyphens, because
            // splitting it yields no pieces.
            if (settings.Length >= 2)
            {
                string elementName = settings[0].ToLower();
                string[] elementNames = elementName.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                if (elementNames.Length > 0)
                {
                    // Only the first piece counts, so "dt-3-5" selects DTElement, which then
                    // builds its command from the remaining pieces. Each constructor receives the
                    // full settings array in its original case.
                    switch (elementNames[0])
                    {
                        case "cg":
                            element = new CGElement(settings);
                            break;
                        case "hc":
                            element = new HCElement(settings);
                            break;                                              
                        case "hl":
                            element = new HLElement(settings);
                            break;   
                        case "oa":
                            element = new OAElement(settings);
                            break;
                        case "ob":
                            element = new OBElement(settings);
                            break;
                        case "rl":
                            element = new RLElement(settings);
                            break;
                        case "dd":
                            element = new DDElement(settings);
                            break;
                        case "dt":
                            element = new DTElement(settings);
                            break;       
                        case "ft":
                            element = new FTElement(settings);
                            break;
                        case "hd":
                            element = new HDElement(settings);
                            break;
                        case "in":
                            element = new INElement(settings);
                            break;   
                        case "pi":
                            element = new PIElement(settings);
                            break;
                        case "rs":
                            element = new RSElement(settings);
                            break;
                        case "sa":                            
                            element = new SAElement(settings);
                            break;
                        case "sb":
                            element = new SBElement(settings);
                            break;   
                        case "ct":
                            element = new CTElement(settings);
                            break;
                        case "se":
                            element = new SEElement(settings);
                            break;
                        case "st":
                            element = new STElement(settings);
                            break;
                        case "bh":
                            element = new BHElement(settings);
                            break;   
                        default:
                            element = new UnknownElement(settings);
                            break;
                    }
                }
               
            }
            return element;
                    
        }


       /// <summary>
       /// 创建一个新的格位
       /// </summary>
       /// <param name="cellAtb">属性字典，只有key没有value属性</param>
       /// <param name="type">新的格位类型</param>
       /// <param name="row">行号</param>
       /// <param name="col">列号</param>
       /// <param name="sheet">sheet号</param>
       /// <param name="strValue">格位编码字符串(可为null)</param>
       /// <param name="num">格位编号</param>
       /// <returns>格位类</returns>
        public static AbstractElement CreateElement(Dictionary<string, AbstractElement> cellAtb,string type ,int row, int col, int sheet,string strValue,out int num)
        {
            AbstractElement element = null;
            string key = null;

            // num starts at 1 and is also returned through the out parameter. An unrecognised type
            // returns null with num still 1.
            num = 1;
            switch (type.ToLower())
            {
                case "oa":
                    key = "OA-" + num;
                    // The dictionary is probed with lower-cased keys, so only lower-case keys are
                    // seen. With oa-1 and oa-2 present, the loop stops at num 3 and names the
                    // element OA-3.
                    while (cellAtb.ContainsKey(key.ToLower()))
                    {
                        num++;
                        key = "OA-" + num;
                    }
                    // The settings follow the element layout: name, row, column, sheet, the
                    // editable property mask and an empty privilege name.
                    string[] oaSettings = new string[] { key, row.ToString(), col.ToString(), sheet.ToString(), CellProperty.PROP_WRITABLE_SELECT_EDITABLE, "" };
                    element = new OAElement(oaSettings);
                    // The oa and ob elements are marked as having settings here, but pi and dt
                    // elements are not; pi and dt get their commands from their own constructors.
                    element.HasCellSet = true;     //设置属性
                    break;
                case "ob":
                    key = "OB-" + num;
                    while (cellAtb.ContainsKey(key.ToLower()))
                    {
                        num++;
                        key = "OB-" + num;
                    }
                    string[] obSettings = new string[] { key, row.ToString(), col.ToString(), sheet.ToString(), CellProperty.PROP_WRITABLE_SELECT_EDITABLE, "" };
                    element = new OBElement(obSettings);
                    element.HasCellSet = true; 
                    break;
                case "pi":
                    // strValue becomes a third piece, so PI-1-x yields a command with verb PI and
                    // parameters 1 and x. A null strValue appends nothing and gives PI-1-, whose
                    // trailing hyphen leaves no empty piece.
                    key = "PI-" + num + "-" + strValue;
                    while (cellAtb.ContainsKey(key.ToLower()))
                    {
                        num++;
                        key = "PI-" + num + "-" + strValue;
                    }
                    string[] piSettings = new string[] { key, row.ToString(), col.ToString(), sheet.ToString(), CellProperty.PROP_WRITABLE_SELECT_EDITABLE, "" };
                    element = new PIElement(piSettings);
                    break;
                case "dt":

                    // A null or empty value is replaced by "5" before the name is built, so the
                    // first free name is DT-1-5.
                    if (strValue == null || strValue == "") strValue = "5";

                    key = "DT-" + num + "-" + strValue;
                    while (cellAtb.ContainsKey(key.ToLower()))
                    {
                        num++;
                        key = "DT-" + num + "-" + strValue;
                    }
                    string[] dtSettings = new string[] { key, row.ToString(), col.ToString(), sheet.ToString(), CellProperty.PROP_WRITABLE_SELECT_EDITABLE, "" };
                    element = new DTElement(dtSettings);
                    break;

            }
 

            return element;

        }

    }





}
