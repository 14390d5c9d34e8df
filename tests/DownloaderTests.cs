/*
 * Saving the three settings through the downloader that App.DownloaderApp holds. The settings
 * file goes to a temporary folder: on Linux the application-data folder follows XDG_CONFIG_HOME.
 */
using System;
using System.IO;
using TPDownloaderCore;
using Xunit;

namespace DownloaderV3_Basic.Tests
{
    /// <summary>
    /// Checks that the three flags written by saveSettings come back when a later Downloader reads
    /// the file. The constructor points the settings location at a fresh temporary folder, and
    /// Dispose restores the previous variable and deletes that folder.
    /// </summary>
    public class DownloaderTests : IDisposable
    {
        private readonly string folder = Directory.CreateTempSubdirectory().FullName;
        /// <summary>
        /// Saved before the constructor overwrites it; null means it was unset, and setting null
        /// again in Dispose removes the variable.
        /// </summary>
        private readonly string? config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public DownloaderTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void SavedSettingsComeBackInANewInstance()
        {
            var downloader = new Downloader();
            // The new folder holds no settings file, so the constructor returns early and the
            // flags must still be false.
            Assert.False(DownloaderGlobal.autoDelete || DownloaderGlobal.autoRefresh || DownloaderGlobal.syncMine);

            DownloaderGlobal.autoDelete = true;
            DownloaderGlobal.autoRefresh = false;
            DownloaderGlobal.syncMine = true;
            downloader.saveSettings();
            // Cleared so the asserts below can only pass if the second Downloader reads the saved
            // file back.
            DownloaderGlobal.autoDelete = DownloaderGlobal.autoRefresh = DownloaderGlobal.syncMine = false;

            new Downloader();
            Assert.True(DownloaderGlobal.autoDelete);
            Assert.False(DownloaderGlobal.autoRefresh);
            Assert.True(DownloaderGlobal.syncMine);
        }
    }
}
