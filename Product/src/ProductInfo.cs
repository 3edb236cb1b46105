/*
 * Holds fixed string values for the application's version, its names, its import and export folder
 * names, and one further identifier.
 */
namespace Product
{
    public class ProductInfo
    {
        /// <summary>
        /// These are const, so any other assembly that uses them keeps its compiled copy until it
        /// is rebuilt.
        /// </summary>
        public const string AppVersion = "1.1.0.8";
        public const string AppName = "VN Video Editor";
        public const string AppShortName = "VN";
        public const string AppLauncherName = "VN Video Editor Launcher";
        public const string ImportFolderName = "Import";
        public const string ExportFolderName = "Export";
        public const string AvdName = "pixel_tablet_for_vn_app";
    }
}
