using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using VnLauncher.Common;
using VnLauncher.Common.Data;
using VnLauncher.ViewModels;
using Xunit;

namespace VnLauncher.Tests
{
    /// <summary>
    /// Each test gets a new instance, so these stub devices are re-created in every test's own temp
    /// root.
    /// </summary>
    public class DeviceTests : StubEnvironment
    {
        public DeviceTests()
        {
            AddDevice("emulator-5554");
            AddDevice("127.0.0.1:5555");
        }

        [Fact]
        public async Task ListsDevicesAndBindsTypedSerials()
        {
            MainWindowModel model = new MainWindowModel();

            // Sorted because the test does not rely on the order adb lists devices in.
            Assert.Equal(new[] { "127.0.0.1:5555 device", "emulator-5554 device" },
                model.PropAdbDevices.Select(d => d.SerialName + " " + d.State).OrderBy(s => s));

            // Binding the second serial after the first shows a new bind replaces the saved one.
            // Reloading checks the preference file, not just memory.
            foreach (string serialName in new[] { "emulator-5554", "127.0.0.1:5555" })
            {
                model.PropDeviceToConnect = serialName;
                Assert.True(await model.ConnectAndBindDevice());
                GlobalContext.LoadPreferenceData();
                Assert.Equal(serialName, GlobalContext.Preference.DeviceSerialName);
            }
            Assert.True(model.PropIsDeviceBound);
            // Only the host:port serial is expected to go through "adb connect".
            Assert.Contains("adb connect 127.0.0.1:5555", File.ReadAllText(Path.Combine(FileHelper.FetchLogDirectory(), "VN.log")));
        }

        [Theory]
        [InlineData("")]
        [InlineData("emulator-9999")]
        [InlineData("missing:5555")]
        public async Task UnknownOrEmptySerialDoesNotBind(string serialName)
        {
            // A failed bind must leave this earlier binding untouched.
            GlobalContext.Preference.DeviceSerialName = "emulator-5554";
            MainWindowModel model = new MainWindowModel { PropDeviceToConnect = serialName };

            Assert.False(await model.ConnectAndBindDevice());
            Assert.False(model.PropIsDeviceBound);
            Assert.Equal("emulator-5554", GlobalContext.Preference.DeviceSerialName);
        }

        [Fact]
        public void AdbMissingFromPathIsAFailureNotAnException()
        {
            // Root holds no adb, so the lookup fails. The next test's constructor rebuilds PATH
            // from the saved original.
            Environment.SetEnvironmentVariable("PATH", Root);

            Assert.Empty(new MainWindowModel().PropAdbDevices);
        }
    }
}
