using VnLauncher.Common;
using VnLauncher.Views;

namespace VnLauncher.ViewModels
{
    public class SettingBoxModel
    {
        /// <summary>
        /// Pushes the file to the bound device's import folder and logs the outcome.
        /// </summary>
        public void ImportVideoFromWindowsToAndroid(string filePath)
        {
            bool ok = AdbHelper.PushFile(filePath);
            Logger.Info((ok ? "imported " : "failed to import ") + filePath);
        }

        /// <summary>
        /// Lists the device's export folder in a window to pick the file to pull.
        /// </summary>
        public void ExportVideoFromAndroidToWindows()
        {
            PullFileWindow window = new PullFileWindow(AdbHelper.FetchFiles(AdbHelper.AndroidExportDirectory));
            window.Show();
        }
    }
}
