/*
 * Shows the shared activity log and keeps it scrolled to the newest line. It can also save the log
 * to a text file on the desktop, which is then highlighted in Explorer.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DownloaderV3_Basic.MVVM.View
{
    /// <summary>
    /// Interaction logic for OutputView.xaml
    /// </summary>
    public partial class OutputView : UserControl
    {
        public OutputView()
        {
            InitializeComponent();
            this.DataContext = ViewModel.SharedDataViewModel.Instance;
        }

        private void outputScroller_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Only growth of the content causes the jump. The user can still scroll up through
            // older lines until new output arrives.
            if (e.ExtentHeightChange > 0)
            {
                outputScroller.ScrollToBottom();
            }
        }

        private void SaveOutput_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Overwrites any earlier file of the same name.
            using (StreamWriter outputFile = new StreamWriter(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Downloader Output.txt")))
            {
                outputFile.Write(outputText.Text);
            }
            Process.Start("explorer.exe", "/select,\"" + Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\Downloader Output.txt\"");
        }
    }
}
