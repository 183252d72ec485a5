using System.Windows.Input;
using SyteVia.ViewModels;
#region

using SyteVia.Services;
using SyteVia.Views;

#endregion

namespace SyteVia.Commands
{
    /// <summary>
    /// this is ColorAdjust class and it will deal with the coloradjust press event
    /// </summary>
    public class ColorAdjustCommand
    {
        /// <summary>
        /// Gets or sets the command to close the ColorAdjust window
        /// </summary>
        public static ICommand ColorAdjustCloseCommand { get; set; }

        /// <summary>
        /// Gets or sets the command to Drag the ColorAdjust window
        /// </summary>
        public static ICommand ColorAdjustDragMoveCommand { get; set; }

        /// <summary>
        /// Gets or sets the command to Reset event
        /// </summary>
        public static ICommand ColorAdjustResetCommand { get; set; }

        /// <summary>
        /// The static constructor runs before any of these properties is first read, so bindings
        /// never see a null command. The setters are public, so a command replaced later only
        /// reaches bindings made after the change.
        /// </summary>
        static ColorAdjustCommand()
        {
            ColorAdjustCloseCommand = new RelayCommand(ColorAdjustCloseMethod);
            ColorAdjustDragMoveCommand = new RelayCommand(ColorAdjustDragMoveMethod);
            ColorAdjustResetCommand = new RelayCommand(ColorAdjustResetMethod);
        }

        /// <summary>
        /// this function will deal with the colorAdjust close command event
        /// </summary>
        /// <param name="parameter"></param>
        private static void ColorAdjustCloseMethod(object parameter)
        {
            // The parameter must be the ColorAdjustWindow itself. Anything else makes the cast
            // yield null and the next line throw.
            ColorAdjustWindow view = parameter as ColorAdjustWindow;
            // Hide keeps the window object alive, so it can be shown again with its slider values
            // intact.
            view.Hide();
        }

        /// <summary>
        /// this function will deal with the colorAdjust drag move event
        /// </summary>
        /// <param name="parameter"></param>
        private static void ColorAdjustDragMoveMethod(object parameter)
        {
            ColorAdjustWindow view = parameter as ColorAdjustWindow;
            // WPF only allows DragMove while the left mouse button is down. It throws if this
            // command runs from any other input.
            view.DragMove();
        }

        /// <summary>
        /// this function will deal with the colorAdjust reset command event
        /// </summary>
        /// <param name="parameter"></param>
        private static void ColorAdjustResetMethod(object parameter)
        {
            ColorAdjustWindow view = parameter as ColorAdjustWindow;
            // The window's DataContext must be the MainViewModel, or the resets below throw.
            MainViewModel viewModel = view.DataContext as MainViewModel;
            viewModel.ColorAdjustViewModel.ColorAdjustHueSliderValue = 0;
            viewModel.ColorAdjustViewModel.ColorAdjustSaturationValue = 0;

            viewModel.ColorAdjustViewModel.ColorAdjustColorBalanceCyanToRedValue = 0;
            viewModel.ColorAdjustViewModel.ColorAdjustColorBalanceMagentaToGreenValue = 0;
            viewModel.ColorAdjustViewModel.ColorAdjustColorBalanceYellowToBlueValue = 0;

            // This must follow the slider resets so the zeroed values are what gets pushed into
            // the shared rect parameter.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(viewModel, ref MainViewModel.currentRectParameter, false);

            // The preview is refreshed last so it renders the parameters updated just above.
            viewModel.UpdateCurrentPreview();

        }



    }
}
