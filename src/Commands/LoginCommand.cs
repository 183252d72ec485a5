/*
 * Runs the start-up login window and hands control over to the main window. One MainWindow is
 * created with the class's statics and shared by every handler, so its MainViewModel is filled in
 * while the login window is still open. On load, the saved scan setting and language are restored
 * and the login texts are localised. The scanner list is then filled from folder names, unless
 * CurrentDSWindowName is already non-empty, in which case the login is skipped. OK copies the
 * chosen scanner to the main view model and swaps the windows, and closing the login window while
 * the main window is hidden shuts the application down.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;
using SyteVia.Models;
using SyteVia.Views;
using SyteVia.ViewModels;
using SyteVia.Services;

namespace SyteVia.Commands
{
    /// <summary>
    /// Title: Log in page command
    /// 1) Click the function with Command for processing
    /// 2) Title bar drag function is handled by WindowMoveCommand.
    /// </summary>
    public class LoginCommand
    {
        #region Members

        // Property definition Command  
        //--------------------------------------
        public static ICommand CloseCommand { get; set; }
        public static ICommand WindowMoveCommand { get; set; }
        public static ICommand OKCommand { get; set; }
        public static ICommand WindowLoadedCommand { get; set; }
        public static ICommand WindowClosedCommand { get; set; }

        /// <summary>
        /// Created when LoginCommand's statics are first initialised, before the static constructor
        /// body runs. A closed WPF window cannot be shown again, so this instance can be shown only
        /// until it is closed.
        /// </summary>
        private static MainWindow mainWindow = new MainWindow();
        #endregion

        /// <summary>
        /// Constructor initialization command
        /// </summary>
        static LoginCommand()
        {
            WindowMoveCommand = new RelayCommand(WindowMoveMethod);
            CloseCommand = new RelayCommand(CloseMethod);
            OKCommand = new RelayCommand(OKMethod);
            WindowLoadedCommand = new RelayCommand(WindowLoadedMethod);
            WindowClosedCommand = new RelayCommand(WindowClosedMethod);
        }

        #region Methods

        /// <summary>
        /// Close window
        /// </summary>
        /// <param name="parameter"></param>
        private static void CloseMethod(object parameter)
        {
            // The main window is closed first, so when the login window's closed handler then
            // runs, the main window is not visible and the application shuts down.
            LoginWindow loginWindow = parameter as LoginWindow;
            mainWindow.Close();
            loginWindow.Close();
        }

        private static void OKMethod(object parameter)
        {
            LoginWindow loginWindow = parameter as LoginWindow;
            LoginViewModel loginViewModel = loginWindow.DataContext as LoginViewModel;
            MainViewModel mainViewModel = mainWindow.DataContext as MainViewModel;

            // -1 is the no-selection index; in that case CurrentScannerType keeps whatever value
            // it had before.
            if (loginViewModel.ScannerNameSelected != -1)
            {
                mainViewModel.CurrentScannerType = loginViewModel.LoginScannerNameList[loginViewModel.ScannerNameSelected];
            }

            // Showing the main window before closing the login window matters, because
            // WindowClosedMethod shuts the application down when the main window is not visible.
            mainWindow.Show();
            loginWindow.Close();
        }

        /// <summary>
        /// 未按 OK 离开登录窗口（标题栏关闭）时结束程序
        /// </summary>
        private static void WindowClosedMethod(object parameter)
        {
            // IsVisible is false both before OK shows the main window and after CloseMethod closes
            // it, so both paths end the application here.
            if (!mainWindow.IsVisible)
            {
                Application.Current.Shutdown();
            }
        }

        private static void WindowMoveMethod(object parameter)
        {
            LoginWindow loginWindow = parameter as LoginWindow;
            // DragMove works only while the left mouse button is down; called at any other time,
            // WPF throws InvalidOperationException.
            loginWindow.DragMove();
        }

        private static void WindowLoadedMethod(object parameter)
        {
            LoginWindow loginWindow = parameter as LoginWindow;
            LoginViewModel loginViewModel = loginWindow.DataContext as LoginViewModel;
            MainViewModel mainViewModel = mainWindow.DataContext as MainViewModel;

            // The value returned by ReadXML is stored as the selected setting index and then picks
            // the model. Index 0 loads the fixed "LastSetting" model, and any other index loads
            // the setting saved under that list entry's name.
            mainViewModel.ScanSettingsViewModel.ScanSettingNameListBoxSelected = FavoniteSettingsLastSettingHelper.ReadXML(mainViewModel.ScanSettingsViewModel.ScanSettingNameListBoxList);
            int index = mainViewModel.ScanSettingsViewModel.ScanSettingNameListBoxSelected;

            if (index == 0)
            {
                MainLastSettingModel.LastSettingModel = MainLastSettingModel.LoadLastSettingModel("LastSetting");
            }
            else
            {
                MainLastSettingModel.LastSettingModel = MainLastSettingModel.LoadLastSettingModel(mainViewModel.ScanSettingsViewModel.ScanSettingNameListBoxList[index]);
            }

            // -1 means no language has been saved, so the current culture decides. Its lower-cased
            // name, for example "zh-CN" becoming "zh-cn", selects the file, and any unlisted
            // culture such as "en-gb" falls back to English. The chosen language is written back
            // into LastSettingModel.
            if (MainLastSettingModel.LastSettingModel.LanguageListBoxSelected == -1)
            {
                string cultureName = System.Globalization.CultureInfo.CurrentCulture.Name.ToLower();
                if (cultureName.ToLower().Equals("zh-cn"))
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguageCN.xml");
                    MainLastSettingModel.LastSettingModel.LanguageListBoxSelected = (int)Constants.LanguageType.CN;
                }
                else if (cultureName.ToLower().Equals("en-us"))
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguageEN.xml");
                    MainLastSettingModel.LastSettingModel.LanguageListBoxSelected = (int)Constants.LanguageType.EN;
                }
                else if (cultureName.ToLower().Equals("ja-jp"))
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguageJP.xml");
                    MainLastSettingModel.LastSettingModel.LanguageListBoxSelected = (int)Constants.LanguageType.JP;
                }
                else if (cultureName.ToLower().Equals("fr-fr"))
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguageFR.xml");
                    MainLastSettingModel.LastSettingModel.LanguageListBoxSelected = (int)Constants.LanguageType.FR;
                }
                else if (cultureName.ToLower().Equals("de-de"))
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguageDE.xml");
                    MainLastSettingModel.LastSettingModel.LanguageListBoxSelected = (int)Constants.LanguageType.DE;
                }
                else if (cultureName.ToLower().Equals("nl-nl"))
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguageNL.xml");
                    MainLastSettingModel.LastSettingModel.LanguageListBoxSelected = (int)Constants.LanguageType.NL;
                }
                else if (cultureName.ToLower().Equals("pl-pl"))
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguagePL.xml");
                    MainLastSettingModel.LastSettingModel.LanguageListBoxSelected = (int)Constants.LanguageType.PL;
                }
                else
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguageEN.xml");
                    MainLastSettingModel.LastSettingModel.LanguageListBoxSelected = (int)Constants.LanguageType.EN;
                }
            }
            else
            {
                // A saved index loads its language file. An index that matches none of the seven
                // types loads English, but the stored index is left unchanged.
                if (MainLastSettingModel.LastSettingModel.LanguageListBoxSelected == (int)Constants.LanguageType.EN)
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguageEN.xml");
                }
                else if (MainLastSettingModel.LastSettingModel.LanguageListBoxSelected == (int)Constants.LanguageType.CN)
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguageCN.xml");
                }
                else if (MainLastSettingModel.LastSettingModel.LanguageListBoxSelected == (int)Constants.LanguageType.JP)
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguageJP.xml");
                }
                else if (MainLastSettingModel.LastSettingModel.LanguageListBoxSelected == (int)Constants.LanguageType.FR)
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguageFR.xml");
                }
                else if (MainLastSettingModel.LastSettingModel.LanguageListBoxSelected == (int)Constants.LanguageType.NL)
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguageNL.xml");
                }
                else if (MainLastSettingModel.LastSettingModel.LanguageListBoxSelected == (int)Constants.LanguageType.DE)
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguageDE.xml");
                }
                else if (MainLastSettingModel.LastSettingModel.LanguageListBoxSelected == (int)Constants.LanguageType.PL)
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguagePL.xml");
                }
                else
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguageEN.xml");
                }
            }
            

            // These four texts are set only after SettingModel has been loaded above, so they come
            // from the chosen language file.
            loginViewModel.LoginOKButtonText = MainModel.SettingModel.OK;
            loginViewModel.LoginCancelButtonText = MainModel.SettingModel.Cancel;
            loginViewModel.LoginSelectScannerTextBlackText = MainModel.SettingModel.SelectScanner;
            loginViewModel.LoginSyteViaLabelText = MainModel.SettingModel.SyteVia;
            
            // An empty name keeps the login open for choosing a scanner. A null name does not
            // equal String.Empty, so it takes the skip path below.
            if (mainViewModel.CurrentDSWindowName == String.Empty)
            {
                String setupDirectory = System.Environment.CurrentDirectory;
                int separatorIndex = setupDirectory.LastIndexOf('\\');
                // The scanner folder is found from the parent of the current directory: from
                // "C:\App\bin" it becomes "C:\App\HLD\MLD". A path with no backslash makes
                // LastIndexOf return -1, and Substring then throws ArgumentOutOfRangeException. A
                // missing folder makes GetDirectories throw DirectoryNotFoundException.
                setupDirectory = setupDirectory.Substring(0, separatorIndex) + "\\HLD\\MLD";
                DirectoryInfo folder = new DirectoryInfo(setupDirectory);

                // Each subdirectory name becomes a scanner choice. The names are appended to the
                // existing list, which OKMethod later indexes by the selected position.
                foreach (DirectoryInfo d in folder.GetDirectories("*"))
                {
                    loginViewModel.LoginScannerNameList.Add(d.Name);
                }
            }
            else
            {
                // The main window is shown before the login window closes, so WindowClosedMethod
                // finds it visible and does not shut the application down.
                loginWindow.Hide();
                mainWindow.Show();
                loginWindow.Close();
            }
        }

        #endregion
    }
}
