using System;
using System.IO;
using VnLauncher.Common;
using VnLauncher.Common.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VnLauncher.Tests
{
    /// <summary>
    /// Points the user folders at a temp folder and adb at stubs/adb with its own devices, then
    /// starts the way App does: logging, then the preferences.
    /// </summary>
    public abstract class StubEnvironment : IDisposable
    {
        protected readonly string Root = Directory.CreateTempSubdirectory("vnlauncher-").FullName;

        private static readonly string _path = Environment.GetEnvironmentVariable("PATH");

        protected StubEnvironment()
        {
            // Special folders that do not exist read as empty on Linux.
            Environment.SetEnvironmentVariable("HOME", Root);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateDirectory(Path.Combine(Root, "data")).FullName);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            Directory.CreateDirectory(Path.Combine(Root, "Documents"));
            Environment.SetEnvironmentVariable("ADB_STUB_DIR", Path.Combine(Root, "devices"));
            string stubs = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../stubs"));
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + _path);
            Logger.Configure("VN", FileHelper.FetchLogDirectory());
            GlobalContext.LoadPreferenceData();
        }

        /// <summary>
        /// Makes a stand-in device and returns the folder that stands for its root.
        /// </summary>
        protected string AddDevice(string serialName)
        {
            return Directory.CreateDirectory(Path.Combine(Root, "devices", serialName)).FullName;
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }
    }
}
