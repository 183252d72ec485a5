/*
 * Code-behind for a color adjustment window. The constructor hands the window and a close command
 * to a shared helper, and a left mouse press drags the window through a command. Each slider's
 * drag-completed handler takes the window's DataContext as the main view model and writes the new
 * value into the current rectangle parameter. It then refreshes the preview.
 */
using System.Windows;

namespace SyteVia.Views
{
    using SyteVia.Services;
    using SyteVia.ViewModels;

    /// <summary>
    /// Interaction logic for ColorAdjustWindow.xaml
    /// </summary>
    public partial class ColorAdjustWindow : Window
    {
        public ColorAdjustWindow()
        {
            this.InitializeComponent();
            // Runs at construction, so the closing behavior is registered before the window is
            // ever shown.
            SyteVia.Services.Method.HideOnClosing(this, SyteVia.Commands.ColorAdjustCommand.ColorAdjustCloseCommand);
        }

        private void Window_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The window itself is the command parameter.
            SyteVia.Commands.ColorAdjustCommand.ColorAdjustDragMoveCommand.Execute(this);
        }

        private void HueThumbDragComleted(object sender, RoutedEventArgs e)
        {
            // The DataContext must be a MainViewModel for these handlers to reach the preview.
            MainViewModel viewModel = this.DataContext as MainViewModel;
            // The static current parameter goes by reference, so the helper can change it before
            // the preview is rebuilt from it.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(viewModel, ref MainViewModel.currentRectParameter, false);
            viewModel.UpdateCurrentPreview();
        }

        private void SaturationDragCompleted(object sender, RoutedEventArgs e)
        {
            MainViewModel viewModel = this.DataContext as MainViewModel;
            UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(viewModel, ref MainViewModel.currentRectParameter, false);
            viewModel.UpdateCurrentPreview();
        }
        
        private void CyanToRedDragCompleted(object sender, RoutedEventArgs e)
        {
            MainViewModel viewModel = this.DataContext as MainViewModel;
            UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(viewModel, ref MainViewModel.currentRectParameter, false);
            viewModel.UpdateCurrentPreview();
        }

        private void MagentaToGreenDragCompleted(object sender, RoutedEventArgs e)
        {
            MainViewModel viewModel = this.DataContext as MainViewModel;
            UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(viewModel, ref MainViewModel.currentRectParameter, false);
            viewModel.UpdateCurrentPreview();
        }

        private void YellowToBlueDragCompleted(object sender, RoutedEventArgs e)
        {
            MainViewModel viewModel = this.DataContext as MainViewModel;
            // Unlike the other handlers, this copies only the yellow-blue value straight onto the
            // current parameter rather than calling the helper.
            viewModel.CurrentRectParameter.ColorBalanceYellowBlue = viewModel.ColorAdjustViewModel.ColorAdjustColorBalanceYellowToBlueValue;
            viewModel.UpdateCurrentPreview();
        }
    }
}
