/*
 * Empty type; DashboardViewCommand puts an instance in SharedDataViewModel.CurrentView.
 */
namespace DownloaderV3_Basic.MVVM.ViewModel
{
    public class DashboardViewModel
    {
    }
}
