using System;
using System.IO;
using System.Text.Json;
using Product;

namespace VnLauncher.Common.Data
{
    public static class GlobalContext
    {
        public static Preference Preference { get; private set; }

        private static string PreferenceFilePath => Path.Combine(FileHelper.FetchAppDataDirectory(), "Preference.json");

        /// <summary>
        /// Reads the preference file; on first start the storage folder goes under Documents.
        /// </summary>
        public static void LoadPreferenceData()
        {
            if (File.Exists(PreferenceFilePath))
            {
                Preference = JsonSerializer.Deserialize<Preference>(File.ReadAllText(PreferenceFilePath));
                return;
            }
            Preference = new Preference();
            ChangeStorageDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), ProductInfo.AppName));
        }

        /// <summary>
        /// Sets the storage folder, creates its Import and Export folders and saves.
        /// </summary>
        public static void ChangeStorageDirectory(string parentDirectory)
        {
            Preference.ParentDirectory = parentDirectory;
            FileHelper.FetchWinImportDir(parentDirectory);
            FileHelper.FetchWinExportDir(parentDirectory);
            SavePreferenceData();
        }

        public static void SavePreferenceData()
        {
            Directory.CreateDirectory(FileHelper.FetchAppDataDirectory());
            File.WriteAllText(PreferenceFilePath, JsonSerializer.Serialize(Preference));
        }
    }
}
