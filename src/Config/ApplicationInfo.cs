/*
 * Returns a fixed application name string to every caller.
 */
namespace TORRORIX.Base.Config
{
    public class ApplicationInfo
    {
        public static string ApplicationName {
            get { return "Informant.net"; }
        }
    }
}
