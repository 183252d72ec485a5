/*
 * Code-behind for the SelectSaveIn window, built like the application-selection window: a close
 * command is wired through the shared helper at construction, and drags go to a move command.
 */
using System.Windows;
using System.Windows.Controls;


namespace SyteVia.Views
{
    /// <summary>
    /// Interaction logic for SelectSaveInWindow.xaml
    /// </summary>
    public partial class SelectSaveInWindow : Window
    {
      
        public SelectSaveInWindow()
        {
            InitializeComponent();
            SyteVia.Services.Method.HideOnClosing(this, SyteVia.Commands.SelectSaveInCommand.WindowCloseCommand);
        }

        private void Window_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Sends this window as the parameter.
            SyteVia.Commands.SelectSaveInCommand.WindowMoveCommand.Execute(this);
        }
      
      
    }
}
