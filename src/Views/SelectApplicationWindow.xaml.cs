/*
 * Code-behind for the application-selection window: construction wires a close command through a
 * shared helper, and left-button presses go to a static move command.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;

namespace SyteVia.Views
{
    /// <summary>
    /// Interaction logic for SelectApplicationWindow.xaml
    /// </summary>
    public partial class SelectApplicationWindow : Window
    {

        public SelectApplicationWindow()
        {
            InitializeComponent();
            // Called after InitializeComponent, once the XAML content is loaded.
            SyteVia.Services.Method.HideOnClosing(this, SyteVia.Commands.SelectApplicationCommand.WindowCloseCommand);
        }

        private void Window_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The window itself is the command parameter.
            SyteVia.Commands.SelectApplicationCommand.WindowMoveCommand.Execute(this);
        }
    }
}
