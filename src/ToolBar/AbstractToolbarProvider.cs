/*
 * Base for toolbar builders. Default creates the subclass named by the ToolbarProvider setting
 * once and caches it, and subclasses fill a ToolStrip in BuildToolbar.
 */
using System.Resources;
using System.Windows.Forms;

using TORRORIX.Base.Command;
using TORRORIX.Base.Utilities;


namespace TORRORIX.Base.ToolBar
{
    public abstract class AbstractToolbarProvider
    {
        private static AbstractToolbarProvider defaultProvider = null;

        public static AbstractToolbarProvider Default
        {
            get
            {
                // If the named type cannot be created or is not a provider, Default stays null and
                // is retried on every get.
                if (defaultProvider == null)
                {
                    defaultProvider = TORRORIX.Base.Utilities.Reflection.CreateInstance(Properties.Settings.Default.ToolbarProvider) as AbstractToolbarProvider;
                }
                return defaultProvider;
            }
        }

        protected AbstractToolbarProvider()
        {
        } 

        public abstract void BuildToolbar(ToolStrip toolBar);
    }
}
