using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace VnLauncher.Views.UserControls.Common
{
    public class InfoIconMouseEventArgs : EventArgs
    {
        public object SourceElement { get; set; }
        public object DataContext { get; set; }
    }

    /// <summary>
    /// A list of devices whose info icons report the mouse entering them.
    /// </summary>
    public partial class UDropDownList : ListView
    {
        public event EventHandler<InfoIconMouseEventArgs> InfoIconMouseEnter;

        public UDropDownList()
        {
            InitializeComponent();
        }

        private void InfoIcon_MouseEnter(object sender, MouseEventArgs e)
        {
            FrameworkElement icon = (FrameworkElement)sender;
            InfoIconMouseEnter?.Invoke(this, new InfoIconMouseEventArgs { SourceElement = icon, DataContext = icon.DataContext });
        }
    }
}
