using System;
using System.IO;
using Product;

namespace VnLauncher.Common
{
    public static class FileHelper
    {
        /// <summary>
        /// The per-user folder that holds the logs and the preference file.
        /// </summary>
        public static string FetchAppDataDirectory()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ProductInfo.AppShortName);
        }

        public static string FetchLogDirectory()
        {
            return Path.Combine(FetchAppDataDirectory(), "Logs");
        }

        /// <summary>
        /// Created when missing, so it opens in Explorer even before the storage folder is saved.
        /// </summary>
        public static string FetchWinImportDir(string parentDirectory)
        {
            return Directory.CreateDirectory(Path.Combine(parentDirectory, ProductInfo.ImportFolderName)).FullName;
        }

        public static string FetchWinExportDir(string parentDirectory)
        {
            return Directory.CreateDirectory(Path.Combine(parentDirectory, ProductInfo.ExportFolderName)).FullName;
        }
    }
}
