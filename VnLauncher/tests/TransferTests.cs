using System;
using System.IO;
using System.Linq;
using System.Threading;
using VnLauncher.Common;
using VnLauncher.Common.Data;
using VnLauncher.ViewModels;
using Xunit;

namespace VnLauncher.Tests
{
    public class TransferTests : StubEnvironment
    {
        private readonly string _device;

        public TransferTests()
        {
            // Device paths are this root plus the Android path, for example _device +
            // AndroidImportDirectory + "/b.mp4".
            _device = AddDevice("emulator-5554");
            GlobalContext.Preference.DeviceSerialName = "emulator-5554";
        }

        private string WriteFile(string directory, string name)
        {
            string path = Path.Combine(directory, name);
            // The content carries the name, so a test can tell which file arrived.
            File.WriteAllText(path, "video " + name);
            return path;
        }

        [Fact]
        public void ImportPushesFilesToDeviceImportFolder()
        {
            SettingBoxModel model = new SettingBoxModel();

            model.ImportVideoFromWindowsToAndroid(WriteFile(Root, "a.mp4"));
            model.ImportVideoFromWindowsToAndroid(WriteFile(Root, "b.mp4"));

            Assert.Equal("video b.mp4", File.ReadAllText(_device + AdbHelper.AndroidImportDirectory + "/b.mp4"));
            // Both pushes must appear in this order.
            Assert.Equal(new[] { "a.mp4", "b.mp4" }, AdbHelper.FetchFiles(AdbHelper.AndroidImportDirectory).Select(f => f.FileName));
        }

        [Fact]
        public void ImportWithoutBoundDevicePushesNothing()
        {
            GlobalContext.Preference.DeviceSerialName = null;

            new SettingBoxModel().ImportVideoFromWindowsToAndroid(WriteFile(Root, "a.mp4"));

            // With no serial bound, the device import folder is never even created.
            Assert.False(Directory.Exists(_device + AdbHelper.AndroidImportDirectory));
        }

        [Fact]
        public void SyncerPushesNewImportFilesUntilStopped()
        {
            string importDirectory = GlobalContext.Preference.WindowsImportDirectory;
            string pushed = _device + AdbHelper.AndroidImportDirectory + "/a.mp4";

            FileSyncer.Instance.Start();
            WriteFile(importDirectory, "a.mp4");
            // Waits at most 100 × 100 ms = 10 s for the first push.
            for (int i = 0; i < 100 && !File.Exists(pushed); i++)
            {
                Thread.Sleep(100);
            }
            FileSyncer.Instance.Stop();
            // Written after Stop. The 4 s wait gives a running syncer time to push it, so its
            // absence shows the syncer stopped.
            WriteFile(importDirectory, "b.mp4");
            Thread.Sleep(TimeSpan.FromSeconds(4));

            Assert.True(File.Exists(pushed));
            Assert.False(File.Exists(_device + AdbHelper.AndroidImportDirectory + "/b.mp4"));
        }

        [Fact]
        public void ExportListsDeviceFilesAndPullsOneIntoWindowsExportFolder()
        {
            string exportDirectory = Directory.CreateDirectory(_device + AdbHelper.AndroidExportDirectory).FullName;
            WriteFile(exportDirectory, "a.mp4");
            WriteFile(exportDirectory, "b.mp4");

            Assert.Equal(new[] { "a.mp4", "b.mp4" }, AdbHelper.FetchFiles(AdbHelper.AndroidExportDirectory).Select(f => f.FileName));
            Assert.True(AdbHelper.PullFile("b.mp4", GlobalContext.Preference.WindowsExportDirectory));
            Assert.Equal("video b.mp4", File.ReadAllText(Path.Combine(GlobalContext.Preference.WindowsExportDirectory, "b.mp4")));
            // A missing device file yields false rather than an exception.
            Assert.False(AdbHelper.PullFile("missing.mp4", GlobalContext.Preference.WindowsExportDirectory));
        }
    }
}
