/*
 * Starts the program: creates the downloader, which reads the saved settings, shows those settings
 * in the shared view model and completes the version text. App.xaml then opens MainWindow.
 */
using System.Reflection;
using System.Windows;
using DownloaderV3_Basic.MVVM.ViewModel;
using TPDownloaderCore;

namespace DownloaderV3_Basic
{
    public partial class App : Application
    {
        public static Downloader DownloaderApp { get; private set; } = null!;

        protected override void OnStartup(StartupEventArgs e)
        {
            DownloaderApp = new Downloader();
            SharedDataViewModel.Instance.AutoDelete = DownloaderGlobal.autoDelete;
            SharedDataViewModel.Instance.AutoRefresh = DownloaderGlobal.autoRefresh;
            SharedDataViewModel.Instance.KeepSynced = DownloaderGlobal.syncMine;
            SharedDataViewModel.Instance.AppVersion += Assembly.GetExecutingAssembly().GetName().Version;
            base.OnStartup(e);
        }
    }
}
