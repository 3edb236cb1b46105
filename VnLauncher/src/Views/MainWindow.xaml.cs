/*
 * Main launcher window for choosing an ADB device and connecting and binding it through the
 * MainWindowModel in its DataContext. The constructor wires the buttons to their handlers. One
 * shared popup shows per-device info next to whichever info icon is hovered, and a failed bind
 * opens a retry dialog. Closing only hides the window, so AppModel can show the same instance
 * again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Microsoft.Win32;
using VnLauncher.Common;
using VnLauncher.Common.Data;
using VnLauncher.Converters;
using VnLauncher.ViewModels;

namespace VnLauncher.Views
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            btnConnectBind.OnButtonClicked = btnConnectBind_Click;
            btnSuccessOk.OnButtonClicked = btnSuccessOk_Click;
            ppAdbDeviceInfo.CustomPopupPlacementCallback = CustomToolTipPlacementCallback;
        }

        private void ddlAdbDevices_InfoIconMouseEnter(object sender, VnLauncher.Views.UserControls.Common.InfoIconMouseEventArgs e)
        {
            // Closing the popup before retargeting makes it reopen and be placed against the newly
            // hovered icon.
            ppAdbDeviceInfo.IsOpen = false;
            ppAdbDeviceInfo.PlacementTarget = (UIElement)e.SourceElement;
            ppAdbDeviceInfo.DataContext = e.DataContext;
            ppAdbDeviceInfo.IsOpen = true;
        }

        private void imgTipConnectDevice_MouseClick(object sender, MouseEventArgs e)
        {
            GuideWindow window = new GuideWindow();
            window.Show();
        }

        private CustomPopupPlacement[] CustomToolTipPlacementCallback(System.Windows.Size popupSize, System.Windows.Size targetSize, System.Windows.Point offset)
        {
            return WpfHelper.TooltipPlacementCenterTopOfTarget(popupSize, targetSize, offset);
        }

        private void ddlAdbDevices_Loaded(object sender, RoutedEventArgs e)
        {
            if(sender is ListView listView)
            {
                if (listView.Items.Count > 0)
                {
                    listView.SelectedIndex = 0;
                }
            }
        }

        private async void btnConnectBind_Click()
        {
            AdbDeviceItem selectedItem = ddlAdbDevices.SelectedItem as AdbDeviceItem;
            // A selected list item wins; the typed text is used only when nothing is selected.
            string serialName = selectedItem?.SerialName ?? tbDeviceToConnect.Text;
            MainWindowModel model = this.DataContext as MainWindowModel;
            model.PropDeviceToConnect = serialName;
            bool success = await model.ConnectAndBindDevice();
            if (!success)
            {
                BindDeviceFailedWindow failedWindow = new BindDeviceFailedWindow();
                failedWindow.OnRetryClicked = () =>
                {
                    // Retry runs the whole handler again, so each further failure opens a new
                    // dialog.
                    btnConnectBind_Click();
                };
                failedWindow.ShowDialog();
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelled here, so Close calls such as the one behind the success OK button also
            // only hide the window.
            e.Cancel = true;
            this.Hide();
        }

        private void btnSuccessOk_Click()
        {
            Close();
        }
    }
}
