/*
 * Lets the user pick one Android file from the given list and pull it with ADB into the configured
 * Windows export directory. The result is reported in a separate message window.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using Microsoft.Win32;
using VnLauncher.Common;
using VnLauncher.Common.Data;
using VnLauncher.Converters;
using VnLauncher.ViewModels;

namespace VnLauncher.Views
{
    /// <summary>
    /// Interaction logic for PullFileWindow.xaml
    /// </summary>
    public partial class PullFileWindow : Window
    {
        public PullFileWindow(List<AndroidFileItem> fileList)
        {
            InitializeComponent();
            this.DataContext = new PullFileWindowModel
            {
                FileList = fileList
            };
            btnExport.OnButtonClicked = btnExport_Click;
        }

        public void btnExport_Click()
        {
            AndroidFileItem fileItem = ItemsListBox.SelectedItem as AndroidFileItem;
            // With nothing selected the click does nothing, and the window stays open.
            if (fileItem == null) return;

            Logger.Info("exporting video from android to windows: " + fileItem.FileName);
            // The target comes from the saved preferences, not from anything chosen in this
            // window.
            bool ok = AdbHelper.PullFile(fileItem.FileName, GlobalContext.Preference.WindowsExportDirectory);
            if (ok)
            {
                MessageWindow messageWindow = new MessageWindow("File exported successfully");
                messageWindow.Show();
            }
            else
            {
                MessageWindow messageWindow = new MessageWindow("Failed to export file");
                messageWindow.Show();
            }
            // Closes whether the pull succeeded or not; the non-modal message window stays up on
            // its own.
            Close();
        }
    }
}
