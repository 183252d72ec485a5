/*
 * Commands for the prompt box window, each receiving the window itself as the command parameter.
 * OK and Cancel write the user's choice into the MainViewModel's
 * PromptBoxViewModel.OKOrCancelButton and then close the window, so code that opened the box reads
 * that flag once it has closed; the plain close command sets nothing, leaving the flag as it was.
 * The Loaded command sizes the window to its message by measuring the text block's text with that
 * block's own font settings.
 */
using SyteVia.ViewModels;
using SyteVia.Views;
using System.Windows.Input;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SyteVia.Commands
{
    public class PromptBoxCommand
    {
        static PromptBoxCommand()
        {
            WindowMoveCommand = new RelayCommand(WindowMoveMethod);
            CloseCommand = new RelayCommand(CloseMethod);
            OKCommand = new RelayCommand(OKMethod);
            CancelCommand = new RelayCommand(CancelMethod);
            WindowLoadedCommand = new RelayCommand(WindowLoadedMethod);
        }

        /// <summary>
        /// 拖动窗口命令
        /// </summary>
        public static ICommand WindowMoveCommand { get; set; }
        /// <summary>
        /// 关闭窗口命令
        /// </summary>
        public static ICommand CloseCommand { get; set; }
        /// <summary>
        /// OK按钮命令
        /// </summary>
        public static ICommand OKCommand { get; set; }
        /// <summary>
        /// Cancel按钮命令
        /// </summary>
        public static ICommand CancelCommand { get; set; }

        /// <summary>
        /// 窗口加载Loaded命令
        /// </summary>
        public static ICommand WindowLoadedCommand { get; set; }

        /// <summary>
        /// 拖动窗口方法
        /// </summary>
        /// <param name="parameter"></param>
        private static void WindowMoveMethod(object parameter)
        {
            PromptBoxWindow window = parameter as PromptBoxWindow;
            // Window.DragMove needs the left mouse button to be down and throws otherwise, so this
            // command must be bound to a left-button-press gesture.
            window.DragMove();
        }

        /// <summary>
        /// 关闭窗口方法
        /// </summary>
        /// <param name="parameter"></param>
        private static void CloseMethod(object parameter)
        {
            PromptBoxWindow window = parameter as PromptBoxWindow;
            window.Close();
        }

        /// <summary>
        /// OK按钮方法
        /// </summary>
        /// <param name="parameter"></param>
        private static void OKMethod(object parameter)
        {
            PromptBoxWindow window = parameter as PromptBoxWindow;
            MainViewModel viewModel = window.DataContext as MainViewModel;
            // The flag is set before Close so the choice is already stored by the time the window
            // is gone.
            viewModel.PromptBoxViewModel.OKOrCancelButton = true;
            window.Close();
        }

        /// <summary>
        /// Cancel按钮方法
        /// </summary>
        /// <param name="parameter"></param>
        private static void CancelMethod(object parameter)
        {
            PromptBoxWindow window = parameter as PromptBoxWindow;
            MainViewModel viewModel = window.DataContext as MainViewModel;
            viewModel.PromptBoxViewModel.OKOrCancelButton = false;
            window.Close();
        }

        private static void WindowLoadedMethod(object parameter)
        {
            PromptBoxWindow window = parameter as PromptBoxWindow;

            // Width is the measured text plus a fixed 100 units; for example, text measuring 240
            // gives a 340-wide window. Only the width changes, and the height is left as it is.
            window.Width = GetTextDisplayWidth(window.textBlack) + 100;
        }

        #region 文本宽度辅助是方法
        /// <summary>
        /// 返回文本显示所需的宽度
        /// </summary>
        /// <param name="textBlack">要返回宽度的TextBlock名称</param>
        /// <returns>TextBlock宽度</returns>
        private static double GetTextDisplayWidth(TextBlock textBlack)
        {
            return GetTextDisplayWidth(textBlack.Text.ToString(), textBlack.FontFamily, textBlack.FontStyle, textBlack.FontWeight, textBlack.FontStretch, textBlack.FontSize);
        }

        /// <summary>
        /// 返回文本显示所需的宽度
        /// </summary>
        /// <param name="str">文本</param>
        /// <param name="fontFamily">字体名称</param>
        /// <param name="fontStyle">字体样式</param>
        /// <param name="fontWeight">字体粗细度</param>
        /// <param name="fontStretch">字体密度</param>
        /// <param name="FontSize"></param>
        /// <returns></returns>
        private static double GetTextDisplayWidth(string str, FontFamily fontFamily, FontStyle fontStyle, FontWeight fontWeight, FontStretch fontStretch, double FontSize)
        {
            // With no maximum width set, FormattedText only breaks lines where the text has line
            // breaks, so Width is the widest line in device-independent units; the black brush
            // plays no part in the size.
            FormattedText ft = new FormattedText(str, System.Globalization.CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, new Typeface(fontFamily, fontStyle, fontWeight, fontStretch), FontSize, Brushes.Black);
            // Wrapping in a Size and reading Width back returns ft.Width unchanged; the height
            // goes unused.
            return (new Size(ft.Width, ft.Height)).Width;
        }
        #endregion

        
    }
}
