/*
 * Builds the login screen. The constructor downloads a list of image addresses, picks one at
 * random and paints it behind LoginSplash. Clicking the login control opens a web page in the
 * default browser. The download is synchronous, so construction waits until the list arrives.
 * When the list can't be had, is empty or the picked line is no address, the screen keeps its
 * plain background.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace DownloaderV3_Basic.MVVM.View
{
    /// <summary>
    /// Interaction logic for LoginView.xaml
    /// </summary>
    public partial class LoginView : UserControl
    {
        public LoginView()
        {
            InitializeComponent();

            using (WebClient client = new WebClient())
            {
                String[] lines;
                String splashList;
                try
                {
                    splashList = client.DownloadString("https://update.paintshop-cdn.example/splashes/splashes.txt");
                }
                catch (WebException)
                {
                    return;
                }
                // Splits on any line-ending style and drops blank lines, so a trailing newline
                // adds no empty address.
                lines = splashList.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (lines.Length == 0)
                {
                    return;
                }
                // The upper bound is exclusive: with three lines the index is 0, 1 or 2.
                int index = Random.Shared.Next(0, lines.Length);
                if (!Uri.TryCreate(lines[index], UriKind.Absolute, out Uri? uriBack))
                {
                    return;
                }
                ImageBrush backSplash = new ImageBrush();
                backSplash.ImageSource = new BitmapImage(uriBack);
                backSplash.Stretch = Stretch.UniformToFill;
                LoginSplash.Background = backSplash;
            }
        }

        private void LoginButton_Click(object sender, MouseButtonEventArgs e)
        {
            var psi = new ProcessStartInfo();
            psi.FileName = "https://www.paintshop.example/downloaderV3/";
            psi.UseShellExecute = true;
            Process.Start(psi);
        }
    }
}
