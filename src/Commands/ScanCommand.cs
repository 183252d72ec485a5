/*
 * Routes a scan request from the main window to either the TWAIN scan or the other scan in
 * HLDProcessHelper, based on IsTWAINDS. A parameter that is not a MainWindow does nothing, while
 * preview passes any parameter straight through.
 */
using System.Windows;

namespace SyteVia.Commands
{
    public class ScanCommand
    {
        public static void ScanMethod(object parameter)
        {
            MainWindow currWindow = parameter as MainWindow;
            if (null != currWindow)
            {
                ViewModels.MainViewModel mainViewModel = currWindow.DataContext as ViewModels.MainViewModel;
                if (mainViewModel.IsTWAINDS)
                {
                    Services.HLDProcessHelper.TWAINScanMethod(parameter);
                }
                else
                {
                    Services.HLDProcessHelper.ScanMethod(parameter);
                }
            }

        }
        public static void PreviewMethod(object parameter)
        {
            Services.HLDProcessHelper.PreviewMethod(parameter);
        }
    }
}
