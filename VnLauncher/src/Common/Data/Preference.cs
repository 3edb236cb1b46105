using System.Text.Json.Serialization;

namespace VnLauncher.Common.Data
{
    /// <summary>
    /// The user's preferences, kept as JSON; the Windows folders follow ParentDirectory.
    /// </summary>
    public class Preference
    {
        public string ParentDirectory { get; set; }

        /// <summary>
        /// Serial of the bound device that adb commands go to.
        /// </summary>
        public string DeviceSerialName { get; set; }

        [JsonIgnore]
        public string WindowsImportDirectory => FileHelper.FetchWinImportDir(ParentDirectory);

        [JsonIgnore]
        public string WindowsExportDirectory => FileHelper.FetchWinExportDir(ParentDirectory);
    }
}
