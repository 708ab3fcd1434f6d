/*
 * Turns a settings array into a concrete command based on its second entry, compared
 * case-insensitively: ds or DS yields a DSCommand and fl yields an FLCommand. Any other verb, or
 * fewer than two entries, yields null.
 */
using System;

using TORRORIX.Base.CELL.CellElements;

namespace TORRORIX.Base.CELL.CellCommands
{
    public static class CellCommandBuilder
    {
        public static AbstractCellCommand CreateCommand(string[] settings)
        {
            AbstractCellCommand command = null;

            if (settings.Length >= 2)
            {
                string cmd = settings[1].ToLower();
                switch (cmd)
                {
                    case "ds":
                        command = new DSCommand(settings);
                        break;
                    case "fl":
                        command = new FLCommand(settings);
                        break;
                }
            }

            return command;
        }
    }
}
