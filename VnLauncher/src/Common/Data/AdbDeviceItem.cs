namespace VnLauncher.Common.Data
{
    /// <summary>
    /// One line of `adb devices -l`.
    /// </summary>
    public class AdbDeviceItem
    {
        public string SerialName { get; set; }
        public string State { get; set; }
        public string Model { get; set; }
    }
}
