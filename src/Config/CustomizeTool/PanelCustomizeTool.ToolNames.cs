/*
 * Reports whether any list box entry's text exactly matches the given tool name, returning at the
 * first match.
 */
namespace TORRORIX.Base.Config.CustomizeTool
{
    public partial class PanelCustomizeTool
    {
        private bool ContainsToolName(string toolName)
        {
            foreach (object item in lbxTools.Items)
            {
                // Null entries are skipped, and the match is case-sensitive, so "Tool" and "tool"
                // differ.
                if (item != null && item.ToString() == toolName)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
