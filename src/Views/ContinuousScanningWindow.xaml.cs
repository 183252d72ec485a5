/*
 * Code-behind for the continuous-scanning window: the constructor passes the window and
 * ContinuousScanningCommand.CloseCommand to Method.HideOnClosing, and a left-button press runs the
 * drag-move command with the window as parameter.
 */
using System.Windows;
using System.Windows.Input;
using SyteVia.Commands;

namespace SyteVia.Views
{
    public partial class ContinuousScanningWindow : Window
    {
        public ContinuousScanningWindow()
        {
            InitializeComponent();
            SyteVia.Services.Method.HideOnClosing(this, SyteVia.Commands.ContinuousScanningCommand.CloseCommand);
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ContinuousScanningCommand.DragMoveCommand.Execute(this);
        }
    }
}
