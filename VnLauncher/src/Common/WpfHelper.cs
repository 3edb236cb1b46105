using System.Windows;
using System.Windows.Controls.Primitives;

namespace VnLauncher.Common
{
    public static class WpfHelper
    {
        /// <summary>
        /// One placement: the popup centred above its target.
        /// </summary>
        public static CustomPopupPlacement[] TooltipPlacementCenterTopOfTarget(Size popupSize, Size targetSize, Point offset)
        {
            Point point = new Point((targetSize.Width - popupSize.Width) / 2 + offset.X, offset.Y - popupSize.Height);
            return new[] { new CustomPopupPlacement(point, PopupPrimaryAxis.Horizontal) };
        }
    }
}
