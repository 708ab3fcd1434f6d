using System.Windows.Forms;

namespace TORRORIX.Base.Config
{
    /// <summary>
    /// Holds the application name shown by the program.
    /// </summary>
    public class ApplicationInfo
    {
        /// <summary>
        /// 获取应用程序名称
        /// </summary>
        public static string ApplicationName
        {
            get
            {
                return "Informant.net";
            }
        }
    }
}
