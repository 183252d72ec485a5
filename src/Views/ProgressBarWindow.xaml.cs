/*
 * Code-behind for a progress window whose bindings use a progress view model and whose mouse drags
 * go to a shared command.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace SyteVia.Views
{
    /// <summary>
    /// Interaction logic for ProgressBarWindow.xaml
    /// </summary>
    public partial class ProgressBarWindow : Window
    {

      
        

        public ProgressBarWindow()
        {
            InitializeComponent();
            // The binding source comes from a newly constructed MainViewModel.
            DataContext = new SyteVia.ViewModels.MainViewModel().ProgressBarViewModel;
        }

        private void Window_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Passes this window as the command parameter.
            SyteVia.Commands.ProgressBarCommand.WindowMoveCommand.Execute(this);
        }

      
    }
}
