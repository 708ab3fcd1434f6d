using System;
using System.Collections.Generic;

namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// Attaches commands from the cell settings to elements, and creates single commands by type.
    /// </summary>
    public static class CommandBuilder
    {
        /// <summary>
        /// Elements are matched to settings by lower-cased name. An element without a matching
        /// entry keeps any command its constructor set.
        /// </summary>
        public static void CreateCommand(CellInc cellInc)
        {
            foreach (AbstractElement element in cellInc.CellAtb.Values)
            {
                string key = element.Name.ToLower();
                if (cellInc.CellSet.ContainsKey(key))
                {
                    CreateCommand(element, cellInc.CellSet[key]);
                }
            }
        }

        private static void CreateCommand(AbstractElement element, List<string[]> listSettings)
        {
            // Only the first settings array picks the command type. The other arrays are used only
            // for "rl".
            string[] settings = listSettings[0];
            AbstractCommand command = null;
            if (settings.Length >= 2)
            {
                string cmd = settings[1].ToLower();
                // Dispatch is on the lower-cased second entry, so "RL" matches "rl".
                switch (cmd)
                {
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
                    // Every settings array becomes an RLCommand added to the element's list, and
                    // the last one also becomes element.Command. The "as" cast yields null when
                    // the element is not an RLElement.
                    case "rl":
                        RLElement rlElement = element as RLElement;
                        foreach (string[] setting in listSettings)
                        {
                            command = new RLCommand(setting);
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
            // This replaces any command the element constructor set.
            if (command != null)
            {
                element.Command = command;
                element.HasCellSet = true;
            }
        }

        /// <summary>
        /// Recognises only "oa", "ob" and "pi", in any case. Other types return null.
        /// </summary>
        public static AbstractCommand CreateCommand(string[] settings, string type)
        {
            AbstractCommand command = null;

            string cmd = type.ToLower();
            switch (cmd)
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
                default:
                    break;
            }

            return command;
        }
    }
}
