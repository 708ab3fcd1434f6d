namespace TORRORIX.Base.Config
{
	/// <summary>
	/// Summary description for ApplicationResources.
	/// </summary>
	public class ApplicationResources
	{
		/// <summary>
		/// Instances carry nothing; the version strings below are static.
		/// </summary>
		public ApplicationResources()
		{
		}

        /// <summary>
        /// 应用程序主版本
        /// </summary>
        public static string MajorVersion = "1.0";

        /// <summary>
        /// 应用程序小版本
        /// </summary>
        public static string MinorVersion = "0.005";
    }
}
