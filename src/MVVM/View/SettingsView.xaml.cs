/*
 * Binds the settings panel to the shared view model. On save, it copies the three flags into
 * DownloaderGlobal and then asks the app to persist them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TPDownloaderCore;

namespace DownloaderV3_Basic.MVVM.View
{
    /// <summary>
    /// Interaction logic for SettingsView.xaml
    /// </summary>
    public partial class SettingsView : UserControl
    {

        public SettingsView()
        {
            InitializeComponent();
            this.Loaded += SettingsView_Loaded;
            this.DataContext = ViewModel.SharedDataViewModel.Instance;
        }

        private void SettingsView_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void SaveChanges_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The flags are copied before saveSettings runs so that the save sees the new values.
            // Toggling a checkbox by itself changes only the view model.
            DownloaderGlobal.autoDelete = ViewModel.SharedDataViewModel.Instance.AutoDelete;
            DownloaderGlobal.autoRefresh = ViewModel.SharedDataViewModel.Instance.AutoRefresh;
            DownloaderGlobal.syncMine = ViewModel.SharedDataViewModel.Instance.KeepSynced;
            App.DownloaderApp.saveSettings();
        }

        private void btnShowDebug_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
