/*
 * Connects four color dropout window actions (hide, drag, apply the selected dropout color, reset)
 * to static ICommand properties that XAML can bind to. Each handler expects the ColorDropoutWindow
 * itself as the command parameter and reaches the MainViewModel through that window's DataContext.
 * The apply and reset handlers share one sequence: change the view-model values, push them into
 * the current rectangle parameters through UIConversationParameterHelper, then redraw the preview.
 */
using System.Windows.Input;
using SyteVia.Services;
using SyteVia.ViewModels;
using SyteVia.Views;

namespace SyteVia.Commands
{
    public class ColorDropoutCommand
    {
        public static ICommand ColorDropoutCloseCommand { get; set; }
        public static ICommand ColorDropoutDragMoveCommand { get; set; }
        public static ICommand SelectColorSelectCommand { get; set; }
        public static ICommand ColorDropoutResetCommand { get; set; }

        /// <summary>
        /// The static constructor wraps each handler in a RelayCommand, so all four properties are
        /// set before any binding first reads them.
        /// </summary>
        static ColorDropoutCommand()
        {
            ColorDropoutCloseCommand = new RelayCommand(ColorDropoutCloseMethod);
            ColorDropoutDragMoveCommand = new RelayCommand(ColorDropoutDragMoveMethod);
            SelectColorSelectCommand = new RelayCommand(SelectColorSelectMethod);
            ColorDropoutResetCommand = new RelayCommand(ColorDropoutResetMethod);
        }

        /// <summary>
        /// Any parameter that is not a ColorDropoutWindow makes the as-cast return null, and the
        /// next member call then throws.
        /// </summary>
        private static void ColorDropoutCloseMethod(object parameter)
        {
            ColorDropoutWindow colordropoutwindow = parameter as ColorDropoutWindow;
            // Hide keeps the window instance, so the same window can be shown again later.
            colordropoutwindow.Hide();
        }

        /// <summary>
        /// WPF's DragMove only works while the left mouse button is pressed, so this command must
        /// be raised from a mouse-down gesture.
        /// </summary>
        private static void ColorDropoutDragMoveMethod(object parameter)
        {
            ColorDropoutWindow colordropoutwindow = parameter as ColorDropoutWindow;
            colordropoutwindow.DragMove();
        }

        private static void SelectColorSelectMethod(object parameter)
        {
            ColorDropoutWindow colordropoutwindow = parameter as ColorDropoutWindow;
            MainViewModel mainViewModel = colordropoutwindow.DataContext as MainViewModel;
            // The combo box selection is copied into the rectangle parameters first, so the update
            // call below sees the new color.
            mainViewModel.CurrentRectParameter.SelectColor = mainViewModel.ColorDropoutViewModel.ColorDropoutSelectColorComboBoxSelected;
            UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(mainViewModel, ref MainViewModel.currentRectParameter, false);
            mainViewModel.UpdateCurrentPreview();
        }

        private static void ColorDropoutResetMethod(object parameter)
        {
            ColorDropoutWindow colordropoutwindow = parameter as ColorDropoutWindow;
            MainViewModel mainViewModel = colordropoutwindow.DataContext as MainViewModel;
            // Both the color selection and the threshold slider go back to 0 before the same
            // update and preview steps that the apply handler runs.
            mainViewModel.ColorDropoutViewModel.ColorDropoutSelectColorComboBoxSelected = 0;
            mainViewModel.ColorDropoutViewModel.ColorDropoutFilterThresholdSliderValue = 0;
            UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(mainViewModel, ref MainViewModel.currentRectParameter, false);
            mainViewModel.UpdateCurrentPreview();
        }
    }
}
