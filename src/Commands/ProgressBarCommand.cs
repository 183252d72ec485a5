/*
 * Supplies the progress window's static commands: one drags the window by its command parameter,
 * the other runs any pending callback, asks the OCR SDK to cancel processing, and tears the
 * progress window down through ProgressBarHelper.
 */
using System.Windows.Input;
using System.Windows.Threading;
using SyteVia.Services;
using SyteVia.ViewModels;
using SyteVia.Views;
namespace SyteVia.Commands
{
    public class ProgressBarCommand
    {
        /// <summary>
        /// 根据窗口移动命令传进来的参数,得到的窗口
        /// </summary>
        public static ICommand WindowMoveCommand { get; set; }

        public static ICommand CloseCommand { get; set; }

        static ProgressBarCommand()
        {
            //建议使用委托的形式来处理窗口移动
            WindowMoveCommand = new RelayCommand(WindowMoveMethod);

            CloseCommand = new RelayCommand(CloseMethod);

        }


        private static void WindowMoveMethod(object parameter)
        {
            // The parameter must be the progress window itself; any other object makes the cast
            // yield null and DragMove throw.
            ProgressBarWindow moveWindow = parameter as ProgressBarWindow;
            //直接调用窗口控件的自带的方法即可实现窗口的移动
            moveWindow.DragMove();

        }
        private static void CloseMethod(object parameter)
        {
            ProgressBarWindow Window = parameter as ProgressBarWindow;
            // The callback runs only when one is registered, and always before cancellation and
            // teardown.
            if (ProgressBarHelper.CurrentAction != null)
            {
                ProgressBarHelper.CurrentAction();
            }
            CmOCRSDKHelper.CmOCRSDK_CancelProcess();
            ProgressBarHelper.UnInit();//关闭并释放进度窗口，扫描结束时不再关闭已关闭的窗口
        }





    }
}
