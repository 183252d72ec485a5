/*
 * Provides two shared commands for the about window, each a RelayCommand created once in the
 * static constructor; both take the AboutWindow itself as the command parameter, one starting a
 * mouse drag of it and the other closing it.
 */
using System.Windows.Input;
using SyteVia.Views;

namespace SyteVia.Commands
{
    #region 窗口操作的命令对象类 + AboutCommand
    public class AboutCommand
    {
        public static ICommand WindowMoveCommand { get; set; }
        public static ICommand WindowCloseCommand { get; set; }

        static AboutCommand()
        {
            WindowMoveCommand = new RelayCommand(WindowMoveMethod);
            WindowCloseCommand = new RelayCommand(WindowCloseMethod);
        }

        private static void WindowMoveMethod(object parameter)
        {
            AboutWindow window = parameter as AboutWindow;
            window.DragMove();
        }
        private static void WindowCloseMethod(object parameter)
        {
            AboutWindow window = parameter as AboutWindow;
            window.Close();
        }

    }
    #endregion

}
