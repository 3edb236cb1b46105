using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using VnLauncher.Common.Data;

namespace VnLauncher.Common
{
    /// <summary>
    /// While started, pushes each file of the Windows Import folder that the device's import
    /// folder lacks.
    /// </summary>
    public class FileSyncer
    {
        public static FileSyncer Instance { get; } = new FileSyncer();

        private static readonly TimeSpan SyncInterval = TimeSpan.FromSeconds(3);

        private CancellationTokenSource _cancellation;
        private Task _syncTask;

        private FileSyncer() { }

        public void Start()
        {
            _cancellation = new CancellationTokenSource();
            CancellationToken token = _cancellation.Token;
            _syncTask = Task.Run(() =>
            {
                do
                {
                    SyncImportDirectory();
                }
                while (!token.WaitHandle.WaitOne(SyncInterval));
            });
        }

        /// <summary>
        /// Returns once a sync in progress has ended.
        /// </summary>
        public void Stop()
        {
            _cancellation?.Cancel();
            _syncTask?.Wait();
        }

        private static void SyncImportDirectory()
        {
            // The folder is read each time, so a new storage folder needs no restart.
            Preference preference = GlobalContext.Preference;
            if (string.IsNullOrEmpty(preference.DeviceSerialName))
            {
                return;
            }
            var androidFiles = AdbHelper.FetchFiles(AdbHelper.AndroidImportDirectory).Select(f => f.FileName).ToHashSet();
            foreach (string filePath in Directory.GetFiles(preference.WindowsImportDirectory))
            {
                if (!androidFiles.Contains(Path.GetFileName(filePath)))
                {
                    AdbHelper.PushFile(filePath);
                }
            }
        }
    }
}
