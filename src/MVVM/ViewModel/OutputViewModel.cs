/*
 * Empty type; SharedDataViewModel shows an instance in SecondaryCurrentView at startup and on
 * OutputViewCommand.
 */
namespace DownloaderV3_Basic.MVVM.ViewModel
{
    public class OutputViewModel
    {
    }
}
