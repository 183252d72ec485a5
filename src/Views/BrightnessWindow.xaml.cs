/*
 * Code-behind for a window whose four slider drag-completion handlers share one path. Each takes
 * the MainViewModel from DataContext and passes it, with the static
 * MainViewModel.currentRectParameter by reference, to the image-adjustment update helper. It then
 * asks the view model to refresh its preview. The constructor hands the window and a close command
 * to a closing helper, and a left mouse press runs a drag-move command.
 */
using System.Windows;
using System.Windows.Controls;
using SyteVia.Services;
using SyteVia.ViewModels;
namespace SyteVia.Views
{
    /// <summary>
    /// BrightnessWindow.xaml 的交互逻辑
    /// </summary>
    public partial class BrightnessWindow : Window
    {
        public BrightnessWindow()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the helper receives the window once its XAML
            // elements exist.
            SyteVia.Services.Method.HideOnClosing(this, SyteVia.Commands.BrightnessCommand.BrightnessCloseCommand);
        }

        private void Window_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The window itself is the command parameter.
            SyteVia.Commands.BrightnessCommand.BrightnessDragMoveCommand.Execute(this);
        }

        private void BrightnessDragcompleted(object sender, RoutedEventArgs e)
        {
            // DataContext is expected to hold a MainViewModel; the as cast yields null for any
            // other object.
            MainViewModel mainViewModel = this.DataContext as MainViewModel;
            // Each of the four handlers makes this call with the same arguments, before
            // UpdateCurrentPreview, so which slider finished does not change the call.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(mainViewModel, ref MainViewModel.currentRectParameter, false);
            mainViewModel.UpdateCurrentPreview();
        }

        private void ContrastDragCompleted(object sender, RoutedEventArgs e)
        {
            MainViewModel mainViewModel = this.DataContext as MainViewModel;
            UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(mainViewModel, ref MainViewModel.currentRectParameter, false);
            mainViewModel.UpdateCurrentPreview();
        }

        private void ShadowDragCompleted(object sender, RoutedEventArgs e)
        {
            MainViewModel mainViewModel = this.DataContext as MainViewModel;
            UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(mainViewModel, ref MainViewModel.currentRectParameter, false);
            mainViewModel.UpdateCurrentPreview();
        }

        private void HighlightDragCompleted(object sender, RoutedEventArgs e)
        {
            MainViewModel mainViewModel = this.DataContext as MainViewModel;
            UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(mainViewModel, ref MainViewModel.currentRectParameter, false);
            mainViewModel.UpdateCurrentPreview();
        }
    }
}
