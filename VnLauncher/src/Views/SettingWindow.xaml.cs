/*
 * Edits the storage parent directory held in the SettingWindowModel that the XAML supplies as
 * DataContext. Browsing changes only the model. Save hands the value to GlobalContext, and Cancel
 * closes without doing so. The two icon handlers open Explorer at the import and export folders
 * derived from the model's current directory.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using System.Windows.Input;
using Microsoft.Win32;
using VnLauncher.Common;
using VnLauncher.Common.Data;
using VnLauncher.Converters;
using VnLauncher.ViewModels;

namespace VnLauncher.Views
{
    public partial class SettingWindow : Window
    {
        private SettingWindowModel _model;

        public SettingWindow()
        {
            InitializeComponent();

            // Read after InitializeComponent, since the DataContext is set by the XAML; a
            // DataContext of any other type leaves this null.
            _model = this.DataContext as SettingWindowModel;
            btnSave.OnButtonClicked = btnSave_Click;
            btnCancel.OnButtonClicked = btnCancel_Click;
        }

        public void btnBrowseStorageDirectory_Click()
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog
            {
                Description = "Select a directory",
                SelectedPath = _model.ParentDirectory,
                ShowNewFolderButton = true
            };

            // Only an OK result updates the model, so cancelling the dialog keeps the previous
            // directory.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _model.ParentDirectory = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Same folder dialog as the parameterless overload, with the routed-event signature.
        /// </summary>
        private void btnBrowseStorageDirectory_Click(object sender, RoutedEventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog
            {
                Description = "Select a directory",
                SelectedPath = _model.ParentDirectory,
                ShowNewFolderButton = true
            };

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _model.ParentDirectory = dlg.SelectedPath;
            }
        }

        private void btnCancel_Click()
        {
            Close();
        }

        private void btnSave_Click()
        {
            GlobalContext.ChangeStorageDirectory(_model.ParentDirectory);
            Close();
        }

        private void btnBrowseWindowsImportDirectory_Click(object sender, MouseButtonEventArgs e)
        {
            // Uses the model's directory, so a chosen but unsaved directory is already used here.
            Process.Start("explorer.exe", FileHelper.FetchWinImportDir(_model.ParentDirectory));
        }

        private void btnBrowseWindowsExportDirectory_Click(object sender, MouseButtonEventArgs e)
        {
            Process.Start("explorer.exe", FileHelper.FetchWinExportDir(_model.ParentDirectory));
        }
    }
}
