/*
 * Empty type; HomeViewCommand puts an instance in SharedDataViewModel.SecondaryCurrentView.
 */
namespace DownloaderV3_Basic.MVVM.ViewModel
{
    public class HomeViewModel
    {
    }
}
