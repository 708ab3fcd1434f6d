/*
 * Turns an embedded command string into a command object chosen by its leading keyword. The string
 * is first split on underscores and its first field matched case-insensitively; when nothing
 * matches, it is split on hyphens and matched again. The chosen constructor receives the whole
 * original string, not the split fields, and an unmatched keyword returns null.
 */
using System;
using TORRORIX.Base.CELL;


namespace TORRORIX.Base.CELL.Embedded
{
    /// <summary>
    /// 嵌入指令解析器.
    /// </summary>
    public class CellEmbeddedHelper
    {
        /// <summary>
        /// 按字符串构造一个指令类
        /// </summary>
        /// <param name="str_cmd">指令字符串</param>
        /// <returns>指令类</returns>
        public static EmbeddedCommandBase BuildCommand(string str_cmd)
        { 
            EmbeddedCommandBase ecb = null;
            // For "ILNUM_3" the keyword is ILNUM. A string with no underscore is tested whole, so
            // "PI-3" is tested as PI-3 and matches no case in this pass.
            string[] cmdfield = str_cmd.Split('_');
            if (cmdfield.Length > 0)
            {
                switch (cmdfield[0].ToUpper())
                {
                    
                    case "ILNUM":
                        ecb = new CmdILNUM(str_cmd);
                        break;
                    case "ILMIN":
                        ecb = new CmdILMIN(str_cmd);
                        break;
                    case "ILACT":
                        ecb = new CmdILACT(str_cmd);
                        break;
                    case "ILCI":
                        ecb = new CmdILCI(str_cmd);
                        break;
                    case "ILCR":
                        ecb = new CmdILCR(str_cmd);
                        break;
                    case "CELL":
                        ecb = new CmdCELL(str_cmd);
                        break;
                    case "ILRNAME":
                        ecb = new CmdILRNAME(str_cmd);
                        break;
                    case "ILRBH":
                        ecb = new CmdILRBH(str_cmd);
                        break;
                    case "ILRL":
                        ecb = new CmdILRL(str_cmd);
                        break;
                    case "DT":
                        ecb = new CmdDT(str_cmd);
                        break;
                    case "IN":
                        ecb = new CmdIN(str_cmd);
                        break;
                    case "ILOA":               //自动填充后的编码
                        ecb = new CmdILOA(str_cmd);
                        break;
                    case "ILOB":               //自动填充后的编码
                        ecb = new CmdILOB(str_cmd);
                        break;
                    case "ILDD":               //自动填充后的编码
                        ecb = new CmdILDD(str_cmd);
                        break;
                }
            }
            if (ecb == null)
            {
                // This second pass handles hyphen-delimited strings, so "PI-2-x" gives the keyword
                // PI. DT appears in both passes, so strings starting DT_ and DT- both build CmdDT.
                cmdfield = str_cmd.Split('-');
                switch (cmdfield[0].ToUpper())
                {
                    case "PI":
                        ecb = new CmdPI(str_cmd);
                        break;
                    case "DT":
                        ecb = new CmdDT(str_cmd);
                        break;
                    case "CATNO":
                        ecb = new CmdCATNO(str_cmd);
                        break;
                }
            }
            return ecb;
        }
    }
}
