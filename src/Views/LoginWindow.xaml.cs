/*
 * Code-behind for the login window: its load, close and title-bar left-button events each run a
 * static LoginCommand command with the window as parameter, so the login logic lives in those
 * commands.
 */
using System.Windows;
using System.Windows.Input;
using SyteVia.Commands;

namespace SyteVia.Views
{
    public partial class LoginWindow : Window
    {
        public LoginWindow()
        {
            InitializeComponent();
        }

        private void LoginWindow_Loaded(object sender, RoutedEventArgs e)
        {
            LoginCommand.WindowLoadedCommand.Execute(this);
        }

        private void LoginWindow_Closed(object sender, System.EventArgs e)
        {
            LoginCommand.WindowClosedCommand.Execute(this);
        }

        private void Title_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            LoginCommand.WindowMoveCommand.Execute(this);
        }
    }
}
