/*
 * Handles a SettingBox's dismiss event by closing the context menu that the box carries in its
 * Tag; any other Tag is ignored.
 */
using System;
using System.Windows;
using VnLauncher.Views.UserControls;

namespace VnLauncher
{
    public partial class NotifyIconResource : ResourceDictionary
    {
        private void DismissSettingMenu(object sender, EventArgs e)
        {
            var settingBox = sender as SettingBox;
            var contextMenu = settingBox.Tag as System.Windows.Controls.ContextMenu;
            if (contextMenu != null)
                contextMenu.IsOpen = false;
        }
    }
}
