/*
 * Three static page-setting commands, created once in the static constructor, each take the
 * page-setting user control as their parameter, read its MainViewModel data context and push the
 * shared static MainViewModel.currentRectParameter through the page-settings update helper. The
 * invert and mirror commands do the same thing; only the rotation command adds a step, reporting
 * the orientation change before the update.
 */
using System.Windows.Input;
using SyteVia.Views;
using SyteVia.ViewModels;
using System.Windows;

namespace SyteVia.Commands
{
    public class PageSettingCommand
    {
        #region 构造函数

        /// <summary>
        /// A static constructor runs before any static member is first used, so the three
        /// properties already hold commands when bindings read them.
        /// </summary>
        static PageSettingCommand()
        {
            InvertCommand = new RelayCommand(InvertMethod);
            MirrorComboBoxCommand = new RelayCommand(MirrorComboBoxMethod);
            RotationComboBoxCommand = new RelayCommand(RotationComboBoxMethod);
        }

        #endregion

        #region 实现属性
        public static ICommand InvertCommand { get; set; }

        public static ICommand MirrorComboBoxCommand { get; set; }

        public static ICommand RotationComboBoxCommand { get; set; }
        #endregion

        #region 实现方法
        private static void InvertMethod(object parameter)
        {
            PageSettingUserControl pageSetting = parameter as PageSettingUserControl;
            MainViewModel mainViewModel = pageSetting.DataContext as MainViewModel;

            // Passed by ref, so the helper may replace the shared field itself, not only change
            // its contents.
            SyteVia.Services.UIConversationParameterHelper.OnParameterModelUpdated4PageSettings(mainViewModel, ref MainViewModel.currentRectParameter, false);
        }

       

        private static void MirrorComboBoxMethod(object parameter)
        {
            PageSettingUserControl pageSetting = parameter as PageSettingUserControl;
            MainViewModel mainViewModel = pageSetting.DataContext as MainViewModel;

            SyteVia.Services.UIConversationParameterHelper.OnParameterModelUpdated4PageSettings(mainViewModel, ref MainViewModel.currentRectParameter, false);
        }

        
        private static void RotationComboBoxMethod(object parameter)
        {
            PageSettingUserControl pageSetting = parameter as PageSettingUserControl;
            MainViewModel mainViewModel = pageSetting.DataContext as MainViewModel;

            SyteVia.Services.UIConversationHelper.OnTextOrientationChanged(mainViewModel);

            SyteVia.Services.UIConversationParameterHelper.OnParameterModelUpdated4PageSettings(mainViewModel, ref MainViewModel.currentRectParameter, false);
        }
        #endregion
    }
}
