using System;
using System.Windows.Controls;

namespace VnLauncher.Views.UserControls.Common
{
    /// <summary>
    /// A button whose click calls OnButtonClicked.
    /// </summary>
    public class UButton : Button
    {
        public Action OnButtonClicked { get; set; }

        protected override void OnClick()
        {
            base.OnClick();
            OnButtonClicked?.Invoke();
        }
    }
}
