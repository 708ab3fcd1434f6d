/*
 * Attaches commands to elements after parsing. The public loop looks up each element by its
 * lower-cased name in a dictionary of settings lists and hands each match to the private overload,
 * which picks a command class from the verb in the first settings array. A second public overload
 * builds a standalone command for one of three types and returns it without attaching it. Elements
 * with no settings entry keep whatever command their own constructor gave them.
 */
using System;
using System.Collections.Generic;

namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// 格位指令生成器
    /// </summary>
    public static class CommandBuilder
    {
        /// <summary>
        /// 创建格位指令
        /// </summary>
        /// <param name="cellInc">格位定义</param>
        public static void CreateCommand(CellInc cellInc)
        {
            foreach (AbstractElement element in cellInc.CellAtb.Values)
            {
                // Only lower-case CellSet keys can match, because the lookup uses the lower-cased
                // name; an element named "OA-1" is looked up as "oa-1".
                string key = element.Name.ToLower();
                if (cellInc.CellSet.ContainsKey(key))
                {
                    CreateCommand(element, cellInc.CellSet[key]);                                                            
                }
            }
        }

        /// <summary>
        /// 创建格位指令
        /// </summary>
        /// <param name="element">格位</param>
        /// <param name="listSettings">格位设置</param>
        private static void CreateCommand(AbstractElement element, List<string[]> listSettings)
        {
            // Except for rl, only the first settings array chooses the command. The list must hold
            // at least one array, or the indexer throws.
            string[] settings = listSettings[0];
            AbstractCommand command = null;
            if (settings.Length >= 2)
            {
                // Index 1 is the verb and index 0 is the command's own name, matching the order in
                // which the AbstractCommand constructor reads them.
                string commandName = settings[1].ToLower();

                switch (commandName)
                {
                    case "bh":
                        command = new BHCommand(settings);
                        break;
                    case "cg":
                        command = new CGCommand(settings);
                        break;
                    case "ct":
                        command = new CTCommand(settings);
                        break;
                    case "hc":
                        command = new HCCommand(settings);
                        break;
                    case "hl":
                        command = new HLCommand(settings);
                        break;
                    case "oa":
                        command = new OACommand(settings);
                        break;
                    case "ob":
                        command = new OBCommand(settings);
                        break;
                    case "rl":
                        RLElement rlElement = element as RLElement;
                        // For rl, every settings array becomes its own RLCommand on the element's
                        // Commands list, and the last one built also becomes element.Command
                        // below.
                        foreach (string[] s in listSettings)
                        {
                            command = new RLCommand(s);
                            rlElement.Commands.Add(command);
                        }
                        break;
                    case "st":
                        command = new STCommand(settings);
                        break;
                    default:
                        command = new UnknownCommand(settings);
                        break;
                }
            }

            // A first array with fewer than two entries creates nothing, so the element's existing
            // command and HasCellSet stay as they were.
            if (command != null)
            {
                element.Command = command;
                element.HasCellSet = true;
            }

        }

        /// <summary>
        /// 创建格位指令
        /// </summary>
        /// <param name="settings">格位指令配置</param>
        /// <param name="type">指令类型</param>
        /// <returns></returns>
        public static AbstractCommand CreateCommand(string[] settings, string type)
        {
            AbstractCommand command = null;
            // Types other than oa, ob and pi return null.
            switch (type.ToLower())
            {
                case "oa":
                    command = new OACommand(settings);
                    break;
                case "ob":
                    command = new OBCommand(settings);
                    break;
                case "pi":
                    command = new PICommand(settings);
                    break;
            }
            return command;
        }

    }

}
