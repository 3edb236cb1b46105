/*
 * Dialog shown when connecting and binding a device fails, optionally showing a message text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Microsoft.Win32;
using VnLauncher.Common;
using VnLauncher.Common.Data;
using VnLauncher.Converters;
using VnLauncher.ViewModels;

namespace VnLauncher.Views
{
    /// <summary>
    /// Interaction logic for BindDeviceFailedWindow.xaml
    /// </summary>
    public partial class BindDeviceFailedWindow : Window
    {
        public Action OnRetryClicked { get; set; }

        public BindDeviceFailedWindow()
        {
            InitializeComponent();

            // The caller's callback runs before the dialog closes; if no callback was set, Retry
            // only closes the dialog.
            btnRetry.OnButtonClicked = () =>
            {
                OnRetryClicked?.Invoke();
                Close();
            };
        }

        public BindDeviceFailedWindow(string message) : this()
        {
            tbMessage.Text = message;
        }
    }
}
