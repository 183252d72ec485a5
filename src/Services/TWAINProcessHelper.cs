/*
 * Tells the TWAIN data source that the interface has closed, by sending a close command to the
 * current data-source window.
 */
using SyteVia.ViewModels;

namespace SyteVia.Services
{
    /// <summary>
    /// SyteVia 作为 TWAIN 数据源的界面时与数据源的通信
    /// </summary>
    public static class TWAINProcessHelper
    {
        /// <summary>
        /// 通知数据源界面已关闭
        /// </summary>
        public static void CloseTWAIN()
        {
            string windowName = MainViewModel.Instance == null ? null : MainViewModel.Instance.CurrentDSWindowName;
            // No message is sent when there is no main view model or the window name is null or
            // empty.
            if (!string.IsNullOrEmpty(windowName))
            {
                TWAINMessageHelper.SendTWAINCtrlMsg(windowName, TWAINMessageHelper.CMD_CLOSE, "");
            }
        }
    }
}
