/*
 * Holds the one application-wide Configurations instance, created on first access, and links it to
 * the configuration file and the main window. LoadOptions reads the file and applies toolbar and
 * status-bar visibility, SaveOptions writes the file, and ShowOption opens the options dialog.
 */
using System;
using TORRORIX.Base.Dialogs;
using TORRORIX.Base.Utilities;
using TORRORIX.Base.Log;

namespace TORRORIX.Base.Config
{
    public class OptionService
    {
        private static Configurations m_Configurations;

        public static void ShowOption()
        {
            OptionDialog dlg = new OptionDialog();
            dlg.ShowDialog();
            dlg.Dispose();
        }

        public static Configurations ApplicationConfigurations
        {
            get
            {
                if (m_Configurations == null)
                {
                    m_Configurations = new Configurations();
                }
                return m_Configurations;
            }
        }

        public static void LoadOptions()
        {
            // LoadFromXml logs load errors itself, so the window still receives the defaults or
            // whatever was read.
            ApplicationConfigurations.LoadFromXml(FilePath.ConfigurationsFile);
            MainForm.Instance.ToolbarVisible = ApplicationConfigurations.ShowToolbar;
            MainForm.Instance.StatusbarVisible = ApplicationConfigurations.ShowStatusbar;
        }

        public static void SaveOptions()
        {
            try
            {
                ApplicationConfigurations.SaveToXml(FilePath.ConfigurationsFile);
            }
            catch (Exception ex)
            {
                // A failed save is only logged; the caller is not told.
                LogService.Error(ex.ToString());
            }
        }
    }
}
