/*
 * Code-behind for the home view; it only loads its XAML and keeps no state or event handlers.
 */
using System.Security.Cryptography;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using TPDownloaderCore;
using static System.Net.WebRequestMethods;

namespace DownloaderV3_Basic.MVVM.View
{
    /// <summary>
    /// Interaction logic for HomeView.xaml
    /// </summary>
    public partial class HomeView : UserControl
    {
        public HomeView()
        {
            InitializeComponent();
        }
    }
}
