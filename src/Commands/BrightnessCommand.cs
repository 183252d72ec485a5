/*
 * Static commands for the brightness window: hide it, drag it, and reset its four adjustments.
 * Reset clears the dialog's values and the current rectangle's values, copies the dialog values
 * into the parameter held in MainViewModel.currentRectParameter, then redraws the preview.
 */
using SyteVia.ViewModels;
using System.Windows.Input;
using SyteVia.Views;
using SyteVia.Services;
using SyteVia.Controls.ManualRect;
using System.Windows.Controls;

namespace SyteVia.Commands
{
    public class BrightnessCommand
    {
        public static ICommand BrightnessCloseCommand { get; set; }
        public static ICommand BrightnessDragMoveCommand { get; set; }
        public static ICommand BrightnessResetCommand { get; set; }

        static BrightnessCommand()
        {
            // Built once in the static constructor. Each command expects the BrightnessWindow
            // itself as its parameter, because every method casts it with as and uses it without a
            // null check.
            BrightnessCloseCommand = new RelayCommand(BrightnessCloseMethod);
            BrightnessDragMoveCommand = new RelayCommand(BrightnessDragMoveMethod);
            BrightnessResetCommand = new RelayCommand(BrightnessResetMethod);
        }

        #region 亮度调整窗体

        /// <summary>
        /// 关闭亮度调整窗体
        /// </summary>
        /// <param name="parameter"></param>
        private static void BrightnessCloseMethod(object parameter)
        {
            BrightnessWindow widow = parameter as BrightnessWindow;
            // Hide keeps the window instance, so the same window can be shown again later.
            widow.Hide();
        }

        /// <summary>
        /// 亮度调整窗体拖动
        /// </summary>
        /// <param name="parameter"></param>
        private static void BrightnessDragMoveMethod(object parameter)
        {
            BrightnessWindow widow = parameter as BrightnessWindow;
            widow.DragMove();
        }


        private static void BrightnessResetMethod(object parameter)
        {
            BrightnessWindow widow = parameter as BrightnessWindow;
            MainViewModel mainViewModel = widow.DataContext as MainViewModel;

            // The dialog values must be zeroed before the helper call below. That call copies
            // every colour, brightness, threshold and dropout value from the dialogs into the
            // parameter model.
            mainViewModel.BrightnessViewModel.BrightnessTextBoxValue = 0;
            mainViewModel.BrightnessViewModel.ContrastTextBoxValue = 0;
            mainViewModel.BrightnessViewModel.ShadowTextBoxValue = 0;
            mainViewModel.BrightnessViewModel.HighlightTextBoxValue = 0;


            mainViewModel.CurrentRectParameter.Brightness = 0;
            mainViewModel.CurrentRectParameter.Contrast = 0;
            mainViewModel.CurrentRectParameter.Shadows = 0;
            mainViewModel.CurrentRectParameter.Highlight = 0;
            // Writes nothing while IsSetCurrentParameterToUI is true.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(mainViewModel, ref MainViewModel.currentRectParameter, false);

            mainViewModel.UpdateCurrentPreview();


        }
        #endregion
    }
}
