/*
 * Chooses an element type from the lowercased text of the first settings entry, taking the part
 * before its first hyphen.
 */
using System;

namespace TORRORIX.Base.CELL.CellElements
{
    public static class CellElementBuilder
    {
        public static AbstractCellElement CreateElement(string[] settings)
        {
            AbstractCellElement element = null;
            if (settings.Length >= 2)
            {
                string el = settings[0].ToLower();
                // Empty pieces are dropped, so PG-01 and -pg-01 both give pg and build a
                // PGElement. An unknown prefix, an empty name or fewer than two entries returns
                // null.
                string[] splitEl = el.Split(new char[]{'-'}, StringSplitOptions.RemoveEmptyEntries);
                if (splitEl.Length > 0)
                {
                    string elType = splitEl[0];
                    switch (elType)
                    {
                        case "pg":
                            element = new PGElement(settings);
                            break;
                        case "sg":
                            element = new SGElement(settings);
                            break;
                    }
                }
            }

            return element;
        }
    }
}
