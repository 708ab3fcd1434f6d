using System;
using System.Collections.Generic;

namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// Picks the element type from the prefix of the name in settings.
    /// </summary>
    public static class ElementBuilder
    {
        public static AbstractElement CreateElement(string[] settings)
        {
            AbstractElement element = null;
            // Fewer than two entries, or a name made only of dashes, gives null.
            if (settings.Length >= 2)
            {
                string el = settings[0].ToLower();
                // The prefix is the lower-cased text before the first dash, so "SA-x" gives "sa".
                string[] splitEl = el.Split(new char[]{'-'}, StringSplitOptions.RemoveEmptyEntries);
                if (splitEl.Length > 0)
                {
                    string elType = splitEl[0];
                    switch (elType)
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
                        // An unrecognised prefix gives an UnknownElement, not null.
                        default:
                            element = new UnknownElement(settings);
                            break;
                    }
                }
            }

            return element;
        }

        /// <summary>
        /// Creates an OA, OB or PI element at the given cell, named with the first free number, and
        /// reports that number in num. Other types give null with num 1.
        /// </summary>
        public static AbstractElement CreateElement(Dictionary<string, AbstractElement> cellAtb, string type, int row, int col, int sheet, string strPIValue, out int num)
        {
            AbstractElement element = null;

            string strKey = null;
            num = 1;
            switch (type.ToLower())
            {
                case "oa":
                    {
                        strKey = "OA-" + num;
                        // The lookup lower-cases the key, so cellAtb must use lower-cased keys.
                        // With "oa-1" and "oa-2" present, the new name is "OA-3" and num is 3.
                        while (cellAtb.ContainsKey(strKey.ToLower()))
                        {
                            num++;
                            strKey = "OA-" + num;
                        }
                        // Generated elements always get mask "010" and an empty privilege name.
                        string[] settings = new string[] { strKey, row.ToString(), col.ToString(), sheet.ToString(), "010", "" };
                        element = new OAElement(settings);
                        element.HasCellSet = true;
                    }
                    break;
                case "ob":
                    {
                        strKey = "OB-" + num;
                        while (cellAtb.ContainsKey(strKey.ToLower()))
                        {
                            num++;
                            strKey = "OB-" + num;
                        }
                        string[] settings = new string[] { strKey, row.ToString(), col.ToString(), sheet.ToString(), "010", "" };
                        element = new OBElement(settings);
                        element.HasCellSet = true;
                    }
                    break;
                case "pi":
                    {
                        // The PI value is part of the name, so numbering is counted per value.
                        // "PI-1-x" and "PI-1-y" can both exist.
                        strKey = "PI-" + num + "-" + strPIValue;
                        while (cellAtb.ContainsKey(strKey.ToLower()))
                        {
                            num++;
                            strKey = "PI-" + num + "-" + strPIValue;
                        }
                        string[] settings = new string[] { strKey, row.ToString(), col.ToString(), sheet.ToString(), "010", "" };
                        // Unlike OA and OB, HasCellSet is left false here.
                        element = new PIElement(settings);
                    }
                    break;
                default:
                    break;
            }
            return element;
        }
    }
}
