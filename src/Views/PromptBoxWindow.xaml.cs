/*
 * Code-behind for a prompt window that only forwards events. A left-button press and the Loaded
 * event each execute a static command, passing the window itself as the parameter.
 */
using System.Windows;
using System.Windows.Controls;
using MessageBox = System.Windows.Forms.MessageBox;

namespace SyteVia.Views
{
    /// <summary>
    /// PromptBoxWindow.xaml 的交互逻辑
    /// </summary>
    public partial class PromptBoxWindow
    {
        #region Constructor

        public PromptBoxWindow()
        {
            InitializeComponent();
        }

        private void Window_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SyteVia.Commands.PromptBoxCommand.WindowMoveCommand.Execute(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded fires after the constructor has built the XAML content.
            SyteVia.Commands.PromptBoxCommand.WindowLoadedCommand.Execute(this);
        }

        #endregion
    }
}
