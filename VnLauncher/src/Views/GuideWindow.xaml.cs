/*
 * Window shown from the main window's connect-device tip icon; it only loads its XAML layout.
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
    public partial class GuideWindow : Window
    {
        public GuideWindow()
        {
            InitializeComponent();
        }
    }
}
