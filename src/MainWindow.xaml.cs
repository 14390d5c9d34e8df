/*
 * The main window. Its navigation, status text and both content areas bind to the shared view model.
 */
using System.Windows;

namespace DownloaderV3_Basic
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            DataContext = MVVM.ViewModel.SharedDataViewModel.Instance;
        }
    }
}
