using System;
using System.Windows.Forms;
using TORRORIX.Base.Dialogs;
using TORRORIX.Base.Utilities;
using TORRORIX.Base.Log;
namespace TORRORIX.Base.Config
{
	/// <summary>
	/// OptionService,
	/// </summary>
	public class OptionService
	{
        /// <summary>
        /// Created on first access through ApplicationConfigurations and shared by every option
        /// page.
        /// </summary>
        private static Configurations m_Configurations = null;

        //程序属性配置文件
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

        //显示"选项"对话框
        public static void ShowOption()
        {
            OptionDialog dialog = new OptionDialog();
            dialog.ShowDialog();
        }

        //加载选项
        public static void LoadOptions()
        {
            // Loading must come first because the next two lines copy the loaded values onto the
            // main window. A missing or unreadable file is logged and leaves the defaults.
            ApplicationConfigurations.LoadFromXml(FilePath.ConfigurationsFile);
            MainForm.Instance.ToolbarVisible = ApplicationConfigurations.ShowToolbar;
            MainForm.Instance.StatusbarVisible = ApplicationConfigurations.ShowStatusbar;
        }
        //保存选项
        public static void SaveOptions()
        {
            // Save failures are logged and not rethrown, so callers never see an exception from
            // saving.
            try
            {
                ApplicationConfigurations.SaveToXml(FilePath.ConfigurationsFile);
            }
            catch (Exception ee)
            {
                LogService.Error(ee.ToString());
            }
          
        }

       
    }
}
