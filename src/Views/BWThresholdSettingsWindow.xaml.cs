/*
 * Code-behind for the black-and-white threshold settings window, forwarding UI events to static
 * commands and refreshing the preview. Combo-box changes go through commands that take the window
 * as parameter. Slider drag completions instead rebuild the shared current rectangle parameter
 * from the MainViewModel data context and then redraw the preview.
 */
using System.Windows;
using System.Windows.Controls;
using SyteVia.ViewModels;
using SyteVia.Services;

namespace SyteVia.Views
{
    public partial class BWThresholdSettingsWindow : Window
    {
        public BWThresholdSettingsWindow()
        {
            InitializeComponent();
            // Hands this window and its close command to a shared helper that sets up closing
            // behaviour.
            SyteVia.Services.Method.HideOnClosing(this, SyteVia.Commands.BWThresholdSettingsCommand.BWThresholdSettingsCloseCommand);
        }

        private void Window_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SyteVia.Commands.BWThresholdSettingsCommand.BWThresholdSettingsDragMoveCommand.Execute(this);
        }

        private void Conversion_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The IsLoaded guard skips SelectionChanged events raised while XAML applies the
            // initial selection before the window has loaded.
            if (IsLoaded) SyteVia.Commands.BWThresholdSettingsCommand.BWThresholdSettingsConversionCommand.Execute(this);
        }

        private void HalftonePattern_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (IsLoaded) SyteVia.Commands.BWThresholdSettingsCommand.BWThresholdSettingsHalftonePattemCommand.Execute(this);
        }

        private void HalftoneEdgeRefinementDragCompleted(object sender, RoutedEventArgs e)
        {
            MainViewModel viewModel = this.DataContext as MainViewModel;
            // The static field is passed by ref so the helper can update or replace the shared
            // parameter in place.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(viewModel, ref MainViewModel.currentRectParameter, false);
            // The preview refresh comes after the parameter update so that it reflects the new
            // slider value.
            viewModel.UpdateCurrentPreview();
        }

        private void FilterThresholdDragCompleted(object sender, RoutedEventArgs e)
        {
            MainViewModel viewModel = this.DataContext as MainViewModel;
            UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(viewModel, ref MainViewModel.currentRectParameter, false);
            viewModel.UpdateCurrentPreview();
        }
    }
}
