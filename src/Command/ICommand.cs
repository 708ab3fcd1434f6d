/*
 * Contracts for user-interface commands. ICommand bundles menu, toolbar and tooltip text, an
 * image, a shortcut and enabled, visible and checked state with Run and Update. It also lists
 * IStatusUpdate owners, whose UpdateStatus takes the same updateIcon flag.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TORRORIX.Base.Command
{
    public interface ICommand
    {
        bool IsEnabled { get; set; }
        bool IsVisible { get; set; }
        bool IsChecked { get; set; }
        bool CheckOnClick { get; set; }
        List<IStatusUpdate> Owners { get; set; }
        string MenuText { get; set; }
        string ToolbarText { get; set; }
        string ToolTipText { get; set; }
        bool IsUpdateIcon { get; set; }
        Image GetImage(bool isChecked);
        string ImageResourceName { get; set; }
        Keys ShortcutKeys { get; set; }
        void Run(object sender);
        void Update(bool updateIcon);
    }
    public interface IStatusUpdate
    {
        void UpdateStatus(bool updateIcon);
    }
}
