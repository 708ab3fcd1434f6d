/*
 * Resolves the application's working folders as siblings of the executable's folder, under its
 * parent. Each folder getter creates its directory when it is missing, so reading a path touches
 * the disk and can throw if the parent cannot be written. The file getters build on the folder
 * getters, so reading a file path also creates its folder. Only the backup folder can be
 * overridden; the others are recomputed on every get.
 */
using System;
using System.Windows.Forms;
using System.IO;
namespace TORRORIX.Base.Utilities
{
    public static class FilePath
    {
        public static string ApplicationPath
        {
            get { return System.IO.Path.GetDirectoryName(Application.ExecutablePath); }
        }

        public static string ConfigPath
        {
            get
            {
                // Example: an executable in C:\App\bin gives C:\App\Config, because GetFullPath
                // collapses the "..".
                string configPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(ApplicationPath, @"..\Config"));
                if (!System.IO.Directory.Exists(configPath))
                {
                    System.IO.Directory.CreateDirectory(configPath);
                }
                return configPath;
            }
        }

        public static string ConfigurationsFile
        {
            // Only the folder is created; the file itself need not exist.
            get { return System.IO.Path.Combine(ConfigPath, "Configurations.xml"); }
        }

        public static string TemplatePath
        {
            get
            {
                string templatePath = System.IO.Path.GetFullPath(System.IO.Path.Combine(ApplicationPath, @"..\Template"));
                if (!System.IO.Directory.Exists(templatePath))
                {
                    System.IO.Directory.CreateDirectory(templatePath);
                }
                return templatePath;
            }
        }

        public static string ProjectsPath
        {
            get
            {
                string projectPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(ApplicationPath, @"..\Projects"));
                if (!System.IO.Directory.Exists(projectPath))
                {
                    System.IO.Directory.CreateDirectory(projectPath);
                }
                return projectPath;
            }
        }

        /// <summary>
        /// Null, empty or whitespace-only means the default Backup folder beside the others; any
        /// other value set through the setter is used as given.
        /// </summary>
        private static string m_BackupPath = null;
        public static string BackupPath
        {
            get 
            {
                if (m_BackupPath == null || m_BackupPath.Trim().Length == 0)
                {
                    // The default is stored in the field, so later gets reuse it without
                    // rebuilding it.
                    m_BackupPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(ApplicationPath, @"..\Backup"));
                }

                if (!System.IO.Directory.Exists(m_BackupPath))
                {
                    // A custom path is created here as well, together with any missing parent
                    // directories.
                    System.IO.Directory.CreateDirectory(m_BackupPath);
                }

                return m_BackupPath; 
            }
            set 
            {
                // No check is made; a relative value is resolved against the current directory
                // when it is used.
                m_BackupPath = value;
            }
        }

        public static string LogPath
        {
            get
            {
                string logPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(ApplicationPath, @"..\Log"));
                if (!System.IO.Directory.Exists(logPath))
                {
                    System.IO.Directory.CreateDirectory(logPath);
                }
                return logPath;
            }
        }

        public static string LogFile
        {
            get { return System.IO.Path.Combine(LogPath, "log.txt"); }
        }

        public static string HelpPath
        {
            get
            {
                string helpPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(ApplicationPath, @"..\Help"));
                if (!System.IO.Directory.Exists(helpPath))
                {
                    System.IO.Directory.CreateDirectory(helpPath);
                }
                return helpPath;
            }
        }
    }
}
