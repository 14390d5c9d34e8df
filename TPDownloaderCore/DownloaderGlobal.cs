/*
 * The settings the whole program shares. SettingsView copies the view model's checkboxes in here
 * before Downloader.saveSettings writes them out.
 */
namespace TPDownloaderCore
{
    public static class DownloaderGlobal
    {
        public static bool autoDelete;
        public static bool autoRefresh;
        public static bool syncMine;
    }
}
