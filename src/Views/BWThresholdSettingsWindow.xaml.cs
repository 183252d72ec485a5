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
        }

        private void HalftoneEdgeRefinementDragCompleted(object sender, RoutedEventArgs e)
        {
            MainViewModel viewModel = this.DataContext as MainViewModel;
            UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(viewModel, ref MainViewModel.currentRectParameter, false);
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
