/*
 * Static window helpers: a modal prompt whose OK or cancel result comes back through a shared
 * view-model flag, a closing hook that turns a title-bar close into a cancel command, and a
 * maximize toggle.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;

using SyteVia.ViewModels;
using SyteVia.Views;

namespace SyteVia.Services
{
    public static class Method
    {
        /// <summary>
        /// 以对话框显示提示框，返回是否按下 OK。按钮文本为 null 时不显示该按钮
        /// </summary>
        public static bool GetPromptBox(this string title, string content, bool isShowIcon, bool isShowOKButton, string iconPath, string okText, string cancelText)
        {
            PromptBoxWindow window = new PromptBoxWindow();
            MainViewModel mainViewModel = window.DataContext as MainViewModel;
            // The flag is cleared before the window is shown, so a result left by an earlier
            // prompt is never returned. The method returns whatever the flag holds once the modal
            // window closes.
            mainViewModel.PromptBoxViewModel.OKOrCancelButton = false;
            window.Title = title;
            window.titleTextBlock.Text = title;
            window.textBlack.Text = content;
            if (isShowIcon && iconPath != null)
            {
                // Leading slashes and backslashes are trimmed so the relative path is appended
                // directly to the application base directory.
                window.iconImage.Source = new BitmapImage(new Uri(AppDomain.CurrentDomain.BaseDirectory + iconPath.TrimStart('\\', '/')));
            }
            window.okButton.Content = okText;
            // The OK button shows only when it is requested and has text. The cancel button hides
            // when its text is null.
            window.okButton.Visibility = isShowOKButton && okText != null ? Visibility.Visible : Visibility.Collapsed;
            window.cancelButton.Content = cancelText;
            window.cancelButton.Visibility = cancelText != null ? Visibility.Visible : Visibility.Collapsed;
            window.ShowDialog();
            return mainViewModel.PromptBoxViewModel.OKOrCancelButton;
        }

        /// <summary>
        /// 命令保留并再次显示的窗口只隐藏：标题栏关闭同其取消命令
        /// </summary>
        public static void HideOnClosing(Window window, System.Windows.Input.ICommand cancelCommand)
        {
            window.Closing += (sender, e) =>
            {
                // Every close is cancelled, whether it comes from code or the title bar, and the
                // command decides what happens next. Each call adds one more handler.
                e.Cancel = true;
                cancelCommand.Execute(window);
            };
        }

        /// <summary>
        /// 在最大化与正常之间切换
        /// </summary>
        public static void SetWindowMaxOrMin(Window window)
        {
            // Any state other than Maximized, Minimized included, becomes Maximized.
            window.WindowState = window.WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized;
        }
    }
}
