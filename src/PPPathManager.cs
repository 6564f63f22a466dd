using System;
using System.IO;

namespace GarnoBex
{
    class PPPathManager
    {
        /// <summary>
        /// The program's folder under the user's application data. It is created when read, so
        /// AllConfig.Save can write into it at once.
        /// </summary>
        public static string UserDataFolder
        {
            get
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GarnoBex");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// The program's folder under the user's temp folder; callers create it when missing.
        /// </summary>
        public static string GetImageTempDirectory()
        {
            return Path.Combine(Path.GetTempPath(), "GarnoBex");
        }
    }
}
