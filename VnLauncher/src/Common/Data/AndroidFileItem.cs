namespace VnLauncher.Common.Data
{
    public class AndroidFileItem
    {
        public string FileName { get; set; }
    }
}
