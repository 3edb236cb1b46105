/*
 * Runs the launcher as a single tray-resident instance. Main takes a named mutex and returns at
 * once if another process already created it. Otherwise it builds the App, loads preferences,
 * starts the file syncer and creates the tray icon bound to the AppModel singleton. The process
 * ends only by an explicit Shutdown, which reaches OnExit.
 */
using System;
using System.Windows;
using H.NotifyIcon;
using Product;
using VnLauncher.Common;
using VnLauncher.Common.Data;

namespace VnLauncher
{
    public partial class App : Application
    {
        private static System.Threading.Mutex _mutex;
        private const string UniqueAppName = "VnWindowsEmulatorLauncher";

        public TaskbarIcon NotifyIcon { get; set; }

        private App()
        {
            Logger.Configure("VN", FileHelper.FetchLogDirectory());
            Logger.Info("starting VN Launcher " + ProductInfo.AppVersion + ", " + SystemHelper.GetOsVersionString());
        }

        private void Init()
        {
            GlobalContext.LoadPreferenceData();
            FileSyncer.Instance.Start();

            NotifyIcon = (TaskbarIcon)FindResource("tbiNotifyIcon");
            NotifyIcon.ForceCreate();
            NotifyIcon.DataContext = AppModel.Instance;

            AppModel.Instance.Init();
        }

        [STAThread]
        public static void Main(string[] args)
        {
            bool createdNew;
            _mutex = new System.Threading.Mutex(true, UniqueAppName, out createdNew);
            if (!createdNew)
                //app is already running! Exiting the application
                return;

            var app = new App();
            // Must come before Init, which looks up the tray icon in the application resources
            // that this call loads.
            app.InitializeComponent();
            app.Init();
            // Closing or hiding windows never ends the app; only Application.Shutdown does.
            app.ShutdownMode = ShutdownMode.OnExplicitShutdown;
            app.Run();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            base.OnExit(e);
            // Ensure the application completely exits
            Logger.Info("exiting app...");
            FileSyncer.Instance.Stop();
            System.Environment.Exit(0);
        }
    }
}
