/*
 * Code-behind for a settings window. Construction hands the window and its close command to a
 * closing helper, and a left-button press sends the window to a drag-move command.
 */
using System.Windows;
using System.Windows.Controls;

namespace SyteVia.Views
{
    /// <summary>
    /// FileNameSettingsWindow.xaml 的交互逻辑
    /// </summary>
    public partial class FileNameSettingsWindow
    {
        #region Constructor

        public FileNameSettingsWindow()
        {
            InitializeComponent();
            SyteVia.Services.Method.HideOnClosing(this, SyteVia.Commands.FileNameSettingsCommand.FileNameSettingsCloseCommand);
        }

        private void Window_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The window itself is passed as the command parameter.
            SyteVia.Commands.FileNameSettingsCommand.FileNameSettingsDragMoveCommand.Execute(this);
        }

        #endregion
    }
}
