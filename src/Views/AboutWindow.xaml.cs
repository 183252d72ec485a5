/*
 * Code-behind for the About window; beyond setup it only routes left-button presses to a shared
 * command.
 */
using System.Windows;
using System.Windows.Controls;
using SyteVia.ViewModels;

namespace SyteVia.Views
{
    public partial class AboutWindow : Window
    {
        public AboutWindow()
        {
            InitializeComponent();
        }

        private void Window_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Passes the window itself as the command parameter.
            SyteVia.Commands.AboutCommand.WindowMoveCommand.Execute(this);
        }
    }
}
