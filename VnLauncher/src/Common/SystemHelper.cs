using System.Runtime.InteropServices;

namespace VnLauncher.Common
{
    public static class SystemHelper
    {
        public static string GetOsVersionString()
        {
            return RuntimeInformation.OSDescription;
        }
    }
}
