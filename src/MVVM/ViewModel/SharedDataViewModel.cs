/*
 * Holds the app-wide state the views bind to: driver details, setting flags, status-bar text, the
 * activity log and which view model fills the main and secondary content areas. One shared
 * instance is created when the type is first used. Views set it as their DataContext, so every
 * view reads and writes the same values. Each property setter raises PropertyChanged so bound
 * controls refresh. The RelayCommand properties built in the constructor switch views by
 * reassigning CurrentView or SecondaryCurrentView.
 */
using DownloaderV3_Basic.Core;
using System;
using System.Linq;
using System.Windows;

namespace DownloaderV3_Basic.MVVM.ViewModel
{
    public class SharedDataViewModel : ObservableObject  // Derived from the ObservableObject class
    {
        // Singleton instance
        private static readonly SharedDataViewModel instance = new SharedDataViewModel();
        /// <summary>
        /// The static field initializer creates this object once per process. OutputView and
        /// SettingsView both use it as their DataContext, so a value changed through one view is
        /// seen by the other.
        /// </summary>
        public static SharedDataViewModel Instance => instance;

        #region Properties and Messages

        // The App version info. 
        private string _appVersion = "Version: ";
        public string AppVersion
        {
            get { return _appVersion; }
            set
            {
                // Notifies only when the value really changes, so assigning the same text again
                // causes no binding refresh. The other guarded properties below repeat this
                // pattern.
                if (_appVersion != value)
                {
                    _appVersion = value;
                    OnPropertyChanged(nameof(AppVersion));
                }
            }
        }

        // The Driver Name
        private string _driverName = "Driver Name";
        public string DriverName
        {
            get { return _driverName; }
            set
            {
                if (_driverName != value)
                {
                    _driverName = value;
                    OnPropertyChanged(nameof(DriverName));
                }
            }
        }

        // The Driver ID
        private string _driverID = "#00000";
        public string DriverID
        {
            get { return _driverID; }
            set
            {
                if (_driverID != value)
                {
                    _driverID = value;
                    OnPropertyChanged(nameof(DriverID));
                }
            }
        }

        // The Profile Pic
        private string _driverPic = "https://www.paintshop.example/cars/no_car.png";
        public string DriverPic
        {
            get { return _driverPic; }
            set
            {
                if (_driverPic != value)
                {
                    _driverPic = value;
                    OnPropertyChanged(nameof(DriverPic));
                }
            }
        }

        // The app needs to know if "Refresh All Once Connected" is checked
        private bool _autoRefresh;
        /// <summary>
        /// SettingsView copies this flag into DownloaderGlobal.autoRefresh when changes are saved.
        /// AutoDelete and KeepSynced are copied the same way, so changing them here alone persists
        /// nothing.
        /// </summary>
        public bool AutoRefresh
        {
            get { return _autoRefresh; }
            set
            {
                if (_autoRefresh != value)
                {
                    _autoRefresh = value;
                    OnPropertyChanged(nameof(AutoRefresh));
                }
            }
        }

        // The app needs to know if "Auto Delete Old Downloads" is checked
        private bool _autoDelete;
        public bool AutoDelete
        {
            get { return _autoDelete; }
            set
            {
                if (_autoDelete != value)
                {
                    _autoDelete = value;
                    OnPropertyChanged(nameof(AutoDelete));
                }
            }
        }

        // The app needs to know if "Keep my own paints synced" is checked
        private bool _keepSynced;
        public bool KeepSynced
        {
            get { return _keepSynced; }
            set
            {
                if (_keepSynced != value)
                {
                    _keepSynced = value;
                    OnPropertyChanged(nameof(KeepSynced));
                }
            }
        }

        // The status text on the bottom of the window that shows downloads
        private string _statusText = "16 drivers in session - 75% downloaded";
        public string StatusText
        {
            get { return _statusText; }
            set
            {
                if (_statusText != value)
                {
                    _statusText = value;
                    OnPropertyChanged(nameof(StatusText));
                }
            }
        }

        // The app needs to know if "Show Download Bar" is checked
        private string _statusVisible = "Hidden";
        public string StatusVisible
        {
            get { return _statusVisible; }
            set
            {
                if (_statusVisible != value)
                {
                    _statusVisible = value;
                    OnPropertyChanged(nameof(StatusVisible));
                }
            }
        }

        // Color of the status bar items
        private string _statusColor = "#00db99";
        /// <summary>
        /// Held as #RRGGBB text rather than as a Brush.
        /// </summary>
        public string StatusColor
        {
            get { return _statusColor; }
            set
            {
                if (_statusColor != value)
                {
                    _statusColor = value;
                    OnPropertyChanged(nameof(StatusColor));
                }
            }
        }

        // Message to show in the log outputs
        private string _output = "";
        /// <summary>
        /// Holds the whole log as one growing string. showOutput and IracingCommand append to it
        /// instead of replacing it.
        /// </summary>
        public string Output
        {
            get { return _output; }
            set
            {
                if (_output != value)
                {
                    _output = value;
                    OnPropertyChanged(nameof(Output));
                }
            }
        }

        #endregion Properties and Messages


        #region Commands for Buttons

        /// <summary>
        /// Each command is assigned once in the constructor. The lambdas ignore the command
        /// parameter and none has a CanExecute predicate, so all of them are always enabled.
        /// </summary>
        public RelayCommand DashboardViewCommand { get; set; }
        public RelayCommand LoginViewCommand { get; set; }
        public RelayCommand HomeViewCommand { get; set; }
        public RelayCommand SettingsViewCommand { get; set; }
        public RelayCommand OutputViewCommand { get; set; }
        public RelayCommand IracingCommand { get; set; }

        #endregion Commands for Buttons


        #region Views

        // Various views you can swap to
        public DashboardViewModel DashboardVM { get; set; }
        public LoginViewModel LoginVM { get; set; }
        public HomeViewModel HomeVM { get; set; }
        public SettingsViewModel SettingsVM { get; set; }
        public OutputViewModel OutputVM { get; set; }


        // The Current Viewmodel for the app
        private object _currentView;
        /// <summary>
        /// Unlike the properties above, this setter has no equality check, so assigning the view
        /// already shown still raises PropertyChanged. CurrentViewString, SecondaryCurrentView and
        /// iRacingStatus behave the same way.
        /// </summary>
        public object CurrentView
        {
            get { return _currentView; }
            set
            {
                _currentView = value;
                OnPropertyChanged(nameof(CurrentView));
            }
        }

        // Name of the current secondary view
        private string _currentViewString = "Output";
        /// <summary>
        /// Text name of what SecondaryCurrentView shows: "Home", "Settings" or "Output". Each
        /// secondary command sets both values together so they stay in step.
        /// </summary>
        public string CurrentViewString
        {
            get { return _currentViewString; }
            set
            {
                _currentViewString = value;
                OnPropertyChanged(nameof(CurrentViewString));
            }
        }


        // Current Secondary Viewmodel for the app
        private object _secondaryCurrentView;
        public object SecondaryCurrentView
        {
            get { return _secondaryCurrentView; }
            set
            {
                _secondaryCurrentView = value;
                OnPropertyChanged(nameof(SecondaryCurrentView));
            }
        }

        #endregion Views


        #region Helpers and Shared Vars

        // global access to the iRacing Status
        private string _iracingStatus = "iRacing NOT Running";
        public string iRacingStatus
        {
            get { return _iracingStatus; }
            set
            {
                _iracingStatus = value;
                OnPropertyChanged(nameof(iRacingStatus));
            }
        }

        #endregion Helpers and Shared Vars


        // shows output from anywhere
        public void showOutput(String _new)
        {
            // Reads the backing field and assigns through the property so PropertyChanged fires,
            // building a new string each time. Example: with Output "Ready\r\n",
            // showOutput("Done") gives "Ready\r\nDone\r\n", since Environment.NewLine is "\r\n" on
            // Windows.
            Output = _output + _new + Environment.NewLine;
        }


        // Init function called on startup
        public SharedDataViewModel()
        {

            // Create VMs
            LoginVM = new LoginViewModel();
            // These, together with LoginVM above, must exist before the view assignments below,
            // which would otherwise store null.
            SettingsVM = new SettingsViewModel();
            DashboardVM = new DashboardViewModel();
            HomeVM = new HomeViewModel();
            OutputVM = new OutputViewModel();

            // Start on the Login View
            CurrentView = LoginVM;
            // No handler can be attached while the constructor runs, so these first
            // PropertyChanged events reach nobody. Bindings pick up the values once views attach.
            SecondaryCurrentView = OutputVM;
            CurrentViewString = "Output";
            iRacingStatus = "iRacing NOT Running";

            #region Command Properties

            // Main-area commands replace CurrentView. The Home, Settings and Output commands below
            // replace SecondaryCurrentView instead and leave the main view alone.
            DashboardViewCommand = new RelayCommand(o =>
            {
                CurrentView = DashboardVM;
            });

            LoginViewCommand = new RelayCommand(o =>
            {
                CurrentView = LoginVM;
            });

            HomeViewCommand = new RelayCommand(o =>
            {
                SecondaryCurrentView = HomeVM;
                CurrentViewString = "Home";
            });

            SettingsViewCommand = new RelayCommand(o =>
            {
                CurrentViewString = "Settings";
                SecondaryCurrentView = SettingsVM;
            });

            OutputViewCommand = new RelayCommand(o =>
            {
                CurrentViewString = "Output";
                SecondaryCurrentView = OutputVM;
            });

            // Sets a fixed status text and appends a "COMMAND" line by direct concatenation, which
            // gives the same result as showOutput("COMMAND").
            IracingCommand = new RelayCommand(o =>
            {
                iRacingStatus = "iRacing Running";
                Output = Output + "COMMAND" + Environment.NewLine;
            });

            #endregion Command Properties
        }

    }
}
