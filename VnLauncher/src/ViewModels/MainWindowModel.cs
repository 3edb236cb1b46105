using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using VnLauncher.Common;
using VnLauncher.Common.Data;

namespace VnLauncher.ViewModels
{
    public class MainWindowModel : INotifyPropertyChanged
    {
        private bool _isDeviceBound;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The devices that adb sees when the model is made.
        /// </summary>
        public List<AdbDeviceItem> PropAdbDevices { get; } = AdbHelper.FetchDevices();

        public string PropDeviceToConnect { get; set; }

        /// <summary>
        /// Turns true once a device is bound; the window then shows its success part.
        /// </summary>
        public bool PropIsDeviceBound
        {
            get => _isDeviceBound;
            private set
            {
                _isDeviceBound = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PropIsDeviceBound)));
            }
        }

        /// <summary>
        /// Connects the device and, when adb sees it, stores it as the bound device.
        /// </summary>
        public async Task<bool> ConnectAndBindDevice()
        {
            string serialName = PropDeviceToConnect;
            if (string.IsNullOrEmpty(serialName) || !await Task.Run(() => AdbHelper.ConnectDevice(serialName)))
            {
                return false;
            }
            GlobalContext.Preference.DeviceSerialName = serialName;
            GlobalContext.SavePreferenceData();
            PropIsDeviceBound = true;
            return true;
        }
    }
}
