/*
 * Code-behind for a tone-curve settings window that hands its events to static commands, each
 * given the window itself. Construction registers a closing helper. Loaded runs the loaded command
 * first, then pushes the current rect parameter into the view model.
 */
namespace SyteVia.Views
{
    /// <summary>
    /// ToneCurveSettingsWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ToneCurveSettingsWindow
    {
        #region Constructor

        //构造
        public ToneCurveSettingsWindow()
        {
            InitializeComponent();
            SyteVia.Services.Method.HideOnClosing(this, SyteVia.Commands.ToneCurveSettingsCommand.ToneCurveSettingsCloseCommand);
        }

        private void Window_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SyteVia.Commands.ToneCurveSettingsCommand.ToneCurveSettingsDragMoveCommand.Execute(this);
        }

        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            SyteVia.Commands.ToneCurveSettingsCommand.ToneCurveSettingsLoadedCommand.Execute(this);
            // The `as` cast yields null when DataContext is not a MainViewModel, and the helper
            // then receives that null.
            SyteVia.Services.UIConversationParameterHelper.OnParameterModelChanged(DataContext as SyteVia.ViewModels.MainViewModel, SyteVia.ViewModels.MainViewModel.currentRectParameter);
        }

        private void Channel_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Selection changes raised before load, such as while XAML sets the initial channel,
            // are skipped.
            if (IsLoaded) SyteVia.Commands.ToneCurveSettingsCommand.ToneCurveSettingsSelectChannelCommand.Execute(this);
        }

        #endregion
    }
}
