/*
 * Static commands for the continuous scanning window. Three of them record the user's choice in
 * ContinuousScanningViewModel.Result (0 finish, 1 scan, 2 close) and then hide the window. The
 * fourth only drags the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Printing.Interop;
using System.Printing;
using System.Windows.Input;
using SyteVia.Views;
using SyteVia.Models;
using System.Xml.Serialization;
using SyteVia.ViewModels;
using SyteVia.Services;

namespace SyteVia.Commands
{
    public class ContinuousScanningCommand
    {
        public static ICommand DragMoveCommand { get; set; }
        public static ICommand CloseCommand { get; set; }
        public static ICommand FinishCommand { get; set; }
        public static ICommand ScanCommand { get; set; }

        static ContinuousScanningCommand()
        {
            // Every command expects the ContinuousScanningWindow itself as its parameter. The cast
            // result is used without a null check.
            DragMoveCommand = new RelayCommand(DragMoveMethod);
            CloseCommand = new RelayCommand(CloseMethod);
            FinishCommand = new RelayCommand(FinishMethod);
            CloseCommand = new RelayCommand(CloseMethod);
            ScanCommand = new RelayCommand(ScanMethod);
        }


        /// <summary>
        /// 拖动
        /// </summary>
        /// <param name="parameter"></param>
        private static void DragMoveMethod(object parameter)
        {
            ContinuousScanningWindow window = parameter as ContinuousScanningWindow;
            // WPF DragMove works only while the left mouse button is down, so this command must be
            // raised from a left mouse-down gesture.
            window.DragMove();
        }

        private static void CloseMethod(object parameter)
        {
            ContinuousScanningWindow window = parameter as ContinuousScanningWindow;
            // Dispatcher.Invoke runs the body synchronously on the window's UI thread. Result is
            // therefore set and the window hidden before the method returns, whichever thread
            // raised the command.
            window.Dispatcher.Invoke(new Action(delegate()
            {
                MainViewModel mainViewModel = window.DataContext as MainViewModel;
                ContinuousScanningViewModel viewModel = mainViewModel.ContinuousScanningViewModel;
                // Result 2 marks a close, where Finish sets 0 and Scan sets 1. Each is stored
                // before Hide, so the value is in place once the window disappears.
                viewModel.Result = 2;
                window.Hide();
            }));
        }

        private static void FinishMethod(object parameter)
        {
            ContinuousScanningWindow window = parameter as ContinuousScanningWindow;
            window.Dispatcher.Invoke(new Action(delegate()
            {
                MainViewModel mainViewModel = window.DataContext as MainViewModel;
                ContinuousScanningViewModel viewModel = mainViewModel.ContinuousScanningViewModel;
                viewModel.Result = 0;
                window.Hide();
            }));
        }

        private static void ScanMethod(object parameter)
        {
            ContinuousScanningWindow window = parameter as ContinuousScanningWindow;
            window.Dispatcher.Invoke(new Action(delegate()
            {
                MainViewModel mainViewModel = window.DataContext as MainViewModel;
                ContinuousScanningViewModel viewModel = mainViewModel.ContinuousScanningViewModel;
                viewModel.Result = 1;
                window.Hide();
            }));
        }
    }
}
