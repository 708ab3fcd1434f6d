/*
 * Declares PanelNewProjectOption, a class with no members and no base class.
 */
using System.Windows.Forms;
using TORRORIX.Base.Config;
using TORRORIX.Base.Dialogs;

namespace TORRORIX.Base.Config
{
	public class PanelNewProjectOption
    {
	}
}
