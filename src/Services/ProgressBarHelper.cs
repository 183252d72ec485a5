/*
 * Keeps one shared progress window in a static field and drives it through the window's
 * ProgressBarViewModel. Init creates the window on first use or reuses it, fills its texts, resets
 * progress to zero, shows it and stores the cancel callback. The OCR and orientation initializers
 * build localized texts from MainModel.SettingModel and pass them to Init. The progress setters
 * push their updates through the window's dispatcher. UnInit detaches the window before queuing
 * its close, so the next Init builds a fresh window.
 */
using System;
using SyteVia.Views;
using System.Windows.Controls;
using System.Windows;
using SyteVia.Models;
using SyteVia.ViewModels;
using System.Timers;
using System.Windows.Threading;

namespace SyteVia.Services
{
    /// <summary>
    /// 弹框帮助类
    /// </summary>
    public class ProgressBarHelper
    {
        /// <summary>
        /// 进度条窗口
        /// </summary>
        private static ProgressBarWindow CurrentProgressBarWindow;

        /// <summary>
        /// OCR进度条取消委托
        /// </summary>
        public static Action CurrentAction;

        /// <summary>
        /// 初始化
        /// </summary>
        public static void Init(string title, string content, string tip, string buttonContent, Action concelAction, Visibility progressBarCancelButtonVisibility = Visibility.Visible)
        {
            // A second Init without UnInit reuses the open window and only overwrites its texts
            // and callback.
            if (CurrentProgressBarWindow == null)
            {
                CurrentProgressBarWindow = new ProgressBarWindow();
            }
            // The window's DataContext must be a ProgressBarViewModel, because the as-cast yields
            // null for anything else.
            ProgressBarViewModel model = CurrentProgressBarWindow.DataContext as ProgressBarViewModel;
            model.ProgressBarTitleLabelText = title;
            model.ProgressBarScanTextBlackText = content;
            model.ProgressBarScanPromptTextBlackText = tip;
            model.ProgressBarCancelButtonText = buttonContent;
            model.ProgressBarCancelButtonVisibility = progressBarCancelButtonVisibility;
            // Resetting to zero keeps a reused window from showing the previous run's percentage.
            SetProgressValue(0);
            CurrentProgressBarWindow.Show();
            // The callback can be null, as the orientation progress bar passes.
            CurrentAction = concelAction;
        }

        /// <summary>
        /// 识别进度条
        /// </summary>
        public static void InitOCRProgressBar(Action concelAction, string format, bool isMultiple, int front = 1, int after = 1)
        {
            MainModel model = MainModel.SettingModel;
            string title = model.Converting;
            string toolwithdocument = "";
            // The extension must match exactly, dot and case included; any other format leaves the
            // middle text empty, so the content is just SearchableTool followed by OCRDocument.
            if (format == ".rtf")
            { toolwithdocument = model.MicrosoftWord; }
            else if (format == ".xlsx")
            { toolwithdocument = model.MicrosoftExcel; }
            else if (format == ".txt")
            { toolwithdocument = model.MicrosoftTXT; }
            else if (format == ".pdf")
            { 
                toolwithdocument = model.SearchablePDF;
                //为多页PDF新增进度文字
                if (isMultiple)
                {
                    toolwithdocument = model.SearchableMultiPagePDF;
                }
            }

            string content = model.SearchableTool + toolwithdocument + model.OCRDocument;
            // The tip shows only the front page number, so with front = 1 it reads PagesRecognized
            // followed by " 1".
            string tip = model.PagesRecognized + " " + front.ToString();
            string cancel = model.Cancel;
            Init(title, content, tip, cancel, concelAction);
        }

        /// <summary>
        /// 设置进度
        /// </summary>
        public static void SetProgressValue(double index)
        {
            ProgressBarWindow window = CurrentProgressBarWindow;
            if (window != null)
            {
                // Invoke blocks the caller until the UI thread applies the values; index 42.5
                // shows as "42.5%".
                window.Dispatcher.Invoke(new Action(delegate
                {
                    ProgressBarViewModel model = window.DataContext as ProgressBarViewModel;
                    model.ProgressBarProgressBarLabelText = index + "%";
                    model.ProgressBarProgressBarValue = index;
                }));
            }
        }

        /// <summary>
        /// 卸载（关闭）进度条
        /// </summary>
        public static void UnInit()
        {
            //先取下窗口：排队的关闭只关这一个，随后的 Init 建新的进度条
            ProgressBarWindow window = CurrentProgressBarWindow;
            if (window != null)
            {
                // Clearing the field first makes later setter calls do nothing. The queued close
                // then targets only this instance.
                CurrentProgressBarWindow = null;
                // BeginInvoke returns without waiting for the window to close.
                window.Dispatcher.BeginInvoke(new Action(delegate
                {
                    window.Close();
                }));
            }
        }

        /// <summary>
        /// 检测图片方向进度条初始化
        /// </summary>
        public static void InitDetectOrientationProgressBar(int total)
        {
            MainModel model = MainModel.SettingModel;
            string title = model.TextOrientation;
            string content = model.TextOrientation;
            string tip = model.PagesRecognized + " 0" + " / " + total.ToString();
            string cancel = model.Cancel;
            // With a null callback and a hidden cancel button, this progress bar offers no way to
            // cancel.
            Init(title, content, tip, cancel, null, Visibility.Hidden);
        }

        /// <summary>
        /// 方向检测进度值设置
        /// </summary>
        public static void SetDetectOrientationProgressValue(int current, int total)
        {
            ProgressBarWindow window = CurrentProgressBarWindow;
            if (window != null)
            {
                // total must be non-zero; for example, current 3 of total 8 gives 37.5, which the
                // cast truncates to 37.
                int index = (int)((double)current / total * 100);
                window.Dispatcher.Invoke(new Action(delegate
                {
                    MainModel settingModel = MainModel.SettingModel;
                    ProgressBarViewModel model = window.DataContext as ProgressBarViewModel;
                    // The tip text is rewritten as a running counter, for example PagesRecognized
                    // followed by " 3 / 8".
                    model.ProgressBarScanPromptTextBlackText = settingModel.PagesRecognized + " " + current.ToString() + " / " + total.ToString();
                    model.ProgressBarProgressBarLabelText = index + "%";
                    model.ProgressBarProgressBarValue = index;
                }));
            }
        }
    }
}
