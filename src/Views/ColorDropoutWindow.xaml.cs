/*
 * Code-behind for the color dropout window. Mouse presses go to a move command. A finished
 * threshold slider drag or a changed color selection rebuilds the shared current rectangle
 * parameter from the MainViewModel data context and redraws the preview.
 */
using System.Windows;
using System.Windows.Controls;
using SyteVia.ViewModels;
using SyteVia.Services;

namespace SyteVia.Views
{
    public partial class ColorDropoutWindow : Window
    {
        public ColorDropoutWindow()
        {
            InitializeComponent();
            SyteVia.Services.Method.HideOnClosing(this, SyteVia.Commands.ColorDropoutCommand.ColorDropoutCloseCommand);
        }

        private void Window_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Passes the window as the command parameter.
            SyteVia.Commands.ColorDropoutCommand.ColorDropoutDragMoveCommand.Execute(this);
        }

        private void FilterThresholdDragCompleted(object sender, RoutedEventArgs e)
        {
            MainViewModel viewModel = this.DataContext as MainViewModel;
            UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(viewModel, ref MainViewModel.currentRectParameter, false);
            viewModel.UpdateCurrentPreview();
        }

        private void selectColorComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        	// The color choice is applied here directly, not through a command, so the preview
        	// follows the selection at once.
        	MainViewModel viewModel = this.DataContext as MainViewModel;
            UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(viewModel, ref MainViewModel.currentRectParameter, false);
            viewModel.UpdateCurrentPreview();
        }
    }
}
