/*
 * Static commands for the main window, each given the MainWindow and reaching its MainViewModel
 * through DataContext. Loading fills the OCR language list, seeds the file-name list and applies
 * the last settings before buttons are enabled. Language and Defaults reload text or settings from
 * XML, and Folder runs a reused file-save dialog, restoring the earlier settings unless it ends
 * with IsCancelOrOK set. Close saves profiles and last settings, closes windows and the TWAIN
 * source, and shuts the application down once.
 */
using System.Windows;
using System.Windows.Input;

using SyteVia.Models;
using SyteVia.Services;
using SyteVia.ViewModels;
using SyteVia.Views;

namespace SyteVia.Commands
{
    /// <summary>
    /// 主窗口的命令，参数为主窗口
    /// </summary>
    public class MainWindowCommand
    {
        public static ICommand WindowLoadedCommand { get; set; }
        public static ICommand MaximizationCommand { get; set; }
        public static ICommand PreviewCommand { get; set; }
        public static ICommand ScanCommand { get; set; }
        public static ICommand FolderCommand { get; set; }
        public static ICommand AboutCommand { get; set; }
        public static ICommand LanguageCommand { get; set; }
        public static ICommand DefaultsCommand { get; set; }
        public static ICommand CloseCommand { get; set; }

        /// <summary>
        /// Set by the first CloseMethod call so any later call returns at once and saving and
        /// shutdown are not repeated.
        /// </summary>
        private static bool isClosed;

        /// <summary>
        /// 文件保存设置窗口：确定与取消只隐藏，再次显示同一窗口
        /// </summary>
        private static FileSaveSettingsWindow fileSaveSettingsWindow;

        /// <summary>
        /// The index is MainLanguageListBoxSelected; e.g. index 6 loads "Language\LanguageCN.xml".
        /// </summary>
        private static readonly string[] languageFiles = { "EN", "DE", "FR", "NL", "PL", "JP", "CN" };

        static MainWindowCommand()
        {
            WindowLoadedCommand = new RelayCommand(WindowLoadedMethod);
            MaximizationCommand = new RelayCommand(MaximizationMethod);
            // The Commands. prefix names the ScanCommand class, because this class has a property
            // of the same name.
            PreviewCommand = new RelayCommand(Commands.ScanCommand.PreviewMethod);
            ScanCommand = new RelayCommand(Commands.ScanCommand.ScanMethod);
            FolderCommand = new RelayCommand(FolderMethod);
            AboutCommand = new RelayCommand(AboutMethod);
            LanguageCommand = new RelayCommand(LanguageMethod);
            DefaultsCommand = new RelayCommand(DefaultsMethod);
            CloseCommand = new RelayCommand(CloseMethod);
        }

        private static MainViewModel GetViewModel(object parameter)
        {
            return (parameter as MainWindow).DataContext as MainViewModel;
        }

        /// <summary>
        /// 显示登录时加载的上次设置与语言
        /// </summary>
        private static void WindowLoadedMethod(object parameter)
        {
            MainViewModel vm = GetViewModel(parameter);
            // Cleared first so a second load does not duplicate the languages.
            vm.FileSaveSettingsViewModel.FileSaveSettingOCRLanguageComboBoxList.Clear();
            foreach (string language in CmOCRSDKProcessHelper.GetLanguages())
            {
                vm.FileSaveSettingsViewModel.FileSaveSettingOCRLanguageComboBoxList.Add(language);
            }
            //文件名列表：[0] 下一个文件名，最后一项打开文件名设置
            if (vm.FileSaveSettingsViewModel.FileSaveSettingsFileNameList.Count == 0)
            {
                // Seeded only when empty, so entries already present are kept.
                vm.FileSaveSettingsViewModel.FileSaveSettingsFileNameList.Add("");
                vm.FileSaveSettingsViewModel.FileSaveSettingsFileNameList.Add("...");
            }
            // Settings loaded at login replace the view model's own; otherwise its existing
            // LastSettingModel is used.
            if (MainLastSettingModel.LastSettingModel != null)
            {
                vm.LastSettingModel = MainLastSettingModel.LastSettingModel;
            }
            // Values are pushed into the view model and the frame parameters refreshed before the
            // buttons are enabled.
            vm.LastSettingModel.SetValue(vm);
            UIConversationParameterHelper.OnParameterModelChanged(vm, MainViewModel.currentRectParameter);
            vm.EnableButton(true);
        }

        private static void MaximizationMethod(object parameter)
        {
            Method.SetWindowMaxOrMin(parameter as MainWindow);
        }

        private static void FolderMethod(object parameter)
        {
            MainViewModel vm = GetViewModel(parameter);
            // Snapshot of the current file-save settings, copied back after the dialog unless it
            // ended with IsCancelOrOK set.
            FileSaveSettingsViewModel old = new FileSaveSettingsViewModel();
            vm.FileSaveSettingsViewModel.Copy(old);
            // Created once and owned by the main window; later calls show the same window again.
            if (fileSaveSettingsWindow == null)
            {
                fileSaveSettingsWindow = new FileSaveSettingsWindow();
                fileSaveSettingsWindow.Owner = parameter as MainWindow;
            }
            UIConversationHelper.OnFileSaveSetting(vm.FileSaveSettingsViewModel, true);
            // Blocks until the dialog is closed or hidden.
            fileSaveSettingsWindow.ShowDialog();
            if (!vm.FileSaveSettingsViewModel.IsCancelOrOK)
            {
                old.Copy(vm.FileSaveSettingsViewModel);
            }
            // Runs whether the settings were kept or restored.
            UIConversationHelper.AfterFileSaveSetting(vm);
        }

        private static void AboutMethod(object parameter)
        {
            MainViewModel vm = GetViewModel(parameter);
            // The about popup is closed before the modal window opens.
            vm.MainAboutInfoPopupIsOpen = false;
            AboutWindow window = new AboutWindow();
            window.Owner = parameter as MainWindow;
            window.ShowDialog();
        }

        /// <summary>
        /// 语言列表的序号同 Constants.LanguageType
        /// </summary>
        private static void LanguageMethod(object parameter)
        {
            MainViewModel vm = GetViewModel(parameter);
            int index = vm.MainLanguageListBoxSelected;
            // Out-of-range indexes, including -1 for no selection, change nothing.
            if (index < 0 || index >= languageFiles.Length)
            {
                return;
            }
            // Replaces the shared text model too, so SettingModel and vm.Model stay the same
            // object.
            MainModel.SettingModel = MainModel.LoadModel("Language\\Language" + languageFiles[index] + ".xml");
            vm.Model = MainModel.SettingModel;
            //“添加...”项随语言更换（其项不通知变化，故替换）；启动时 SetValue 先设语言，后建这两个列表
            FileSaveSettingsViewModel fileSave = vm.FileSaveSettingsViewModel;
            // The count checks skip lists that are still empty; the last item of each list is
            // replaced with a new object carrying the new Add text.
            if (fileSave.FileSaveSettingsSaveInList.Count > 0)
            {
                fileSave.FileSaveSettingsSaveInList[fileSave.FileSaveSettingsSaveInList.Count - 1] = new SystemPicturesAndNameModels() { StoragePath = vm.Model.Add };
            }
            if (fileSave.FileSaveSettingApplicationComboBoxList.Count > 0)
            {
                fileSave.FileSaveSettingApplicationComboBoxList[fileSave.FileSaveSettingApplicationComboBoxList.Count - 1] = new SystemPicturesAndNameModels() { StoragePath = vm.Model.Add };
            }
            vm.UpdateUnit();
            vm.MainLanguagePopupIsOpen = false;
            vm.MainAboutInfoPopupIsOpen = false;
        }

        /// <summary>
        /// 恢复为首次启动的设置（随程序发布的 FavoniteSettings/LastSetting.xml，另存为 FavoniteSettings/Defaults/LastSetting.xml），语言不变
        /// </summary>
        private static void DefaultsMethod(object parameter)
        {
            MainViewModel vm = GetViewModel(parameter);
            // Loads the defaults file instead of "LastSetting", then keeps the current language
            // selection so only settings change.
            MainLastSettingModel model = MainLastSettingModel.LoadLastSettingModel("Defaults\\LastSetting");
            model.LanguageListBoxSelected = vm.MainLanguageListBoxSelected;
            vm.LastSettingModel = model;
            model.SetValue(vm);
            // Same refresh as on load, so the frames follow the restored settings.
            UIConversationParameterHelper.OnParameterModelChanged(vm, MainViewModel.currentRectParameter);
        }

        /// <summary>
        /// 保存上次设置与配置列表，关闭调整窗口与 TWAIN 数据源，退出
        /// </summary>
        private static void CloseMethod(object parameter)
        {
            if (isClosed)
            {
                return;
            }
            isClosed = true;
            MainViewModel vm = GetViewModel(parameter);
            // The profile list and its selected index are written before the last settings, and
            // GetValue copies the view model into the model before it is saved.
            FavoniteSettingsLastSettingHelper.WriteXML(vm.ScanSettingsViewModel.ScanSettingNameListBoxList, vm.ScanSettingsViewModel.ScanSettingNameListBoxSelected);
            vm.LastSettingModel.GetValue(vm);
            MainLastSettingModel.SaveModel(vm.LastSettingModel, "LastSetting");
            // Windows are closed and the TWAIN source released before the application shuts down.
            vm.ClosedWindow();
            TWAINProcessHelper.CloseTWAIN();
            Application.Current.Shutdown();
        }
    }
}
