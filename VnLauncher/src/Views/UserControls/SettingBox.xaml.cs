/*
 * Menu content inside the tray context menu, backed by a SettingBoxModel from its XAML
 * DataContext. Each button handler first raises DismissContextMenu so the menu closes. The
 * handlers then open settings, import a chosen Windows file to Android, export from Android to
 * Windows, or shut the app down.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using VnLauncher.Common.Data;
using VnLauncher.ViewModels;

namespace VnLauncher.Views.UserControls
{
    public partial class SettingBox : UserControl
    {
        public event EventHandler DismissContextMenu;

        private SettingBoxModel _model;

        public SettingBox()
        {
            InitializeComponent();
            _model = this.DataContext as SettingBoxModel;
        }

        private void btnOpenSettings_Click(object sender, RoutedEventArgs e)
        {
            DismissContextMenu?.Invoke(this, EventArgs.Empty);

            SettingWindow window = new();
            window.Show();
        }

        private string FetchWindowsFilePath()
        {
            string initialDir = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);

            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Filter = "All Files|*.*",
                Title = "Select a file",
                InitialDirectory = initialDir
            };

            if (openFileDialog.ShowDialog() == true)
            {
                return openFileDialog.FileName;
            }

            // An empty result means the dialog was cancelled, and the import handler then skips
            // the import.
            return string.Empty;
        }

        private void btnImport_Click(object sender, RoutedEventArgs e)
        {
            DismissContextMenu?.Invoke(this, EventArgs.Empty);
            
            string filePath = string.Empty;
            // ShowDialog on this 1x1 borderless helper window blocks until its Loaded handler has
            // run the file dialog and closed it, so filePath is set before the check below.
            Window window = new Window
            {
                Height = 1,
                Width = 1,
                Background = null,
                WindowStyle = WindowStyle.None,
                ShowInTaskbar = false
            };
            window.Loaded += (s, ea) =>
            {
                filePath = FetchWindowsFilePath();
                window.Close();
            };
            window.ShowDialog();


            if (!string.IsNullOrEmpty(filePath))
            {
                _model.ImportVideoFromWindowsToAndroid(filePath);
            }
        }

        private void btnExport_Click(object sender, RoutedEventArgs e)
        {
            DismissContextMenu?.Invoke(this, EventArgs.Empty);
            _model.ExportVideoFromAndroidToWindows();
        }

        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            DismissContextMenu?.Invoke(this, EventArgs.Empty);
            // The app runs in explicit shutdown mode, so this call is what ends it and triggers
            // App.OnExit.
            Application.Current.Shutdown();
        }
    }
}
