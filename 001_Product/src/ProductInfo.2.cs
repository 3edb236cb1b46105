namespace Product
{
    public class ProductInfo
    {
        /// <summary>
        /// Const values are copied into calling assemblies at compile time, so changing any
        /// requires rebuilding them.
        /// </summary>
        public const string AppVersion = "1.0.5";
        public const string AppName = "VN Video Editor";
        public const string AppShortName = "VN";
        public const string AppLauncherName = "VN Video Editor Launcher";

        public const string ImportFolderName = "Import";
        public const string ExportFolderName = "Export";

        public const string AvdName = "pixel_tablet_for_vn_app";
    }
}
