using System.ComponentModel;
using VnLauncher.Common.Data;

namespace VnLauncher.ViewModels
{
    public class SettingWindowModel : INotifyPropertyChanged
    {
        private string _parentDirectory = GlobalContext.Preference.ParentDirectory;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The storage folder shown; applied only by Save.
        /// </summary>
        public string ParentDirectory
        {
            get => _parentDirectory;
            set
            {
                _parentDirectory = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ParentDirectory)));
            }
        }
    }
}
