/*
 * Simple message window: the constructor puts the given text in the message block and makes the
 * primary button close the window.
 */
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
    public partial class MessageWindow : Window
    {
        public MessageWindow(string message)
        {
            InitializeComponent();
            tbMessage.Text = message;

            btnPrimary.OnButtonClicked = () =>
            {
                Close();
            };
        }
    }
}
