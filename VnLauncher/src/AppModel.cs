/*
 * Singleton behind the tray icon: Init creates and shows the main window, and the Show command
 * redisplays that same instance, which hides rather than closes when dismissed.
 */
using System.Windows.Input;
using VnLauncher.ViewModels;
using VnLauncher.Views;

namespace VnLauncher
{
    class AppModel
    {
        public static AppModel Instance { get; } = new AppModel();

        private MainWindow _mainWindow = new();

        private AppModel() { }

        public void Init()
        {
            _mainWindow = new();
            _mainWindow.Show();
        }

        public void ShowMainWindow()
        {
            _mainWindow.Show();
        }

        public ICommand Show => new RelayCommand(_ => {
            ShowMainWindow();
        });
    }
}
