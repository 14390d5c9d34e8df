/*
 * The downloader that App holds as App.DownloaderApp. Creating it reads the saved settings back
 * into DownloaderGlobal; saveSettings writes them to settings.json in the user's application-data
 * folder. Without that file the flags keep their values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace TPDownloaderCore
{
    public class Downloader
    {
        private static string SettingsFile => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DownloaderV3_Basic", "settings.json");

        public Downloader()
        {
            if (!File.Exists(SettingsFile))
            {
                return;
            }
            var settings = JsonSerializer.Deserialize<Dictionary<string, bool>>(File.ReadAllText(SettingsFile))!;
            DownloaderGlobal.autoDelete = settings.GetValueOrDefault(nameof(DownloaderGlobal.autoDelete));
            DownloaderGlobal.autoRefresh = settings.GetValueOrDefault(nameof(DownloaderGlobal.autoRefresh));
            DownloaderGlobal.syncMine = settings.GetValueOrDefault(nameof(DownloaderGlobal.syncMine));
        }

        public void saveSettings()
        {
            var settings = new Dictionary<string, bool>
            {
                [nameof(DownloaderGlobal.autoDelete)] = DownloaderGlobal.autoDelete,
                [nameof(DownloaderGlobal.autoRefresh)] = DownloaderGlobal.autoRefresh,
                [nameof(DownloaderGlobal.syncMine)] = DownloaderGlobal.syncMine,
            };
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile)!);
            File.WriteAllText(SettingsFile, JsonSerializer.Serialize(settings));
        }
    }
}
