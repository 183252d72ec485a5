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
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ContinuousScanningCommand.DragMoveCommand.Execute(this);
        }
    }
}
