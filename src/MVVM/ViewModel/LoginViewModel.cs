/*
 * Empty type; SharedDataViewModel shows an instance in CurrentView at startup and on
 * LoginViewCommand.
 */
namespace DownloaderV3_Basic.MVVM.ViewModel
{
    public class LoginViewModel
    {
    }
}
