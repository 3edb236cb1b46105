using System.Collections.Generic;
using VnLauncher.Common.Data;

namespace VnLauncher.ViewModels
{
    public class PullFileWindowModel
    {
        public List<AndroidFileItem> FileList { get; set; }
    }
}
