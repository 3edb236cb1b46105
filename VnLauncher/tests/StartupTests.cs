using System.IO;
using Product;
using VnLauncher.Common;
using VnLauncher.Common.Data;
using VnLauncher.ViewModels;
using Xunit;

namespace VnLauncher.Tests
{
    public class StartupTests : StubEnvironment
    {
        [Fact]
        public void FirstStartMakesStorageFoldersAndPreferenceFile_ReloadReadsSavedChange()
        {
            // The base constructor ran on a fresh temp home, so these folders and the file come
            // from the first load.
            string parent = GlobalContext.Preference.ParentDirectory;
            Assert.Equal(ProductInfo.AppName, Path.GetFileName(parent));
            Assert.True(Directory.Exists(Path.Combine(parent, ProductInfo.ImportFolderName)));
            Assert.True(Directory.Exists(Path.Combine(parent, ProductInfo.ExportFolderName)));
            Assert.True(File.Exists(Path.Combine(FileHelper.FetchAppDataDirectory(), "Preference.json")));

            string changed = Path.Combine(Root, "Changed");
            // Saving and then loading shows the change survives a round trip through
            // Preference.json.
            GlobalContext.Preference.ParentDirectory = changed;
            GlobalContext.SavePreferenceData();
            GlobalContext.LoadPreferenceData();

            Assert.Equal(changed, GlobalContext.Preference.ParentDirectory);
        }

        [Fact]
        public void LoggerWritesIntoLogDirectory()
        {
            Logger.Info("hello log");

            // "VN.log" follows from the "VN" name passed to Logger.Configure in the base
            // constructor.
            Assert.Contains("hello log", File.ReadAllText(Path.Combine(FileHelper.FetchLogDirectory(), "VN.log")));
        }

        [Fact]
        public void ChangeStorageDirectoryMakesFoldersSavesAndShowsInSettings()
        {
            string parent = Path.Combine(Root, "NewStorage");

            // This call should create both folders, derive the import and export paths and save
            // them. The reload proves they were saved.
            GlobalContext.ChangeStorageDirectory(parent);
            GlobalContext.LoadPreferenceData();

            Assert.Equal(parent, GlobalContext.Preference.ParentDirectory);
            Assert.True(Directory.Exists(Path.Combine(parent, ProductInfo.ImportFolderName)));
            Assert.True(Directory.Exists(Path.Combine(parent, ProductInfo.ExportFolderName)));
            Assert.Equal(Path.Combine(parent, ProductInfo.ImportFolderName), GlobalContext.Preference.WindowsImportDirectory);
            Assert.Equal(Path.Combine(parent, ProductInfo.ExportFolderName), GlobalContext.Preference.WindowsExportDirectory);
            // A new settings model must read the parent folder from the stored preference.
            Assert.Equal(parent, new SettingWindowModel().ParentDirectory);
        }
    }
}
