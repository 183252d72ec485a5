/*
 * Backs the file name dialog with three static commands: one drags the window, one cancels and one
 * confirms a name prefix. Confirming checks the text and fills in a default when it is empty. Only
 * when no forbidden character is present does it ask the view model to build the scan name, mark
 * the result as accepted and hide the window. Cancelling marks the result as not accepted. The
 * window is hidden rather than closed, so it can be shown again.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using SyteVia.Services;
using SyteVia.ViewModels;
using SyteVia.Views;

namespace SyteVia.Commands
{
    public class FileNameSettingsCommand
    {
        public static ICommand FileNameSettingsCloseCommand { get; set; }
        public static ICommand FileNameSettingsDragMoveCommand { get; set; }
        public static ICommand FileNameSettingsOKButtonCommand { get; set; }
        static FileNameSettingsCommand()
        {
            FileNameSettingsCloseCommand = new RelayCommand(FileNameSettingsCloseMethod);
            FileNameSettingsDragMoveCommand = new RelayCommand(FileNameSettingsDragMoveMethod);
            FileNameSettingsOKButtonCommand = new RelayCommand(FileNameSettingsOKButtonMethod);
        }
        private static void FileNameSettingsDragMoveMethod(object parameter)
        {
            FileNameSettingsWindow currWindow = parameter as FileNameSettingsWindow;
            currWindow.DragMove();
        }
        private static void FileNameSettingsOKButtonMethod(object parameter)
        {
            FileNameSettingsWindow currWindow = parameter as FileNameSettingsWindow;
            MainViewModel mainViewModel = currWindow.DataContext as MainViewModel;
            // Texts of 21 characters or more are rejected with a tip and the window stays open, so
            // the longest accepted prefix is 20 characters.
            if (mainViewModel.FileNameSettingsViewModel.FileNameSettingsTextBoxText.Length >= 21)
            {
                TipMessageHelper.IsLong();
                return;
            }

            // This runs after the length check and before the character check, so an empty entry
            // becomes IMG and then passes the character test.
            if (0 == mainViewModel.FileNameSettingsViewModel.FileNameSettingsTextBoxText.Length)
            {
                mainViewModel.FileNameSettingsViewModel.FileNameSettingsTextBoxText = "IMG";
            }

            bool hasSpecialCharacter = false;
            foreach (char ch in mainViewModel.FileNameSettingsViewModel.FileNameSettingsTextBoxText)
            {
                // The forbidden set includes both the ASCII question mark and the full-width one.
                if ("\\/:*?？<>\"|".Contains(ch))
                {
                    hasSpecialCharacter = true;
                    break;
                }
            }
            if (hasSpecialCharacter)
            {
                TipMessageHelper.IsSpecialCharacter();
            }
            else
            {
                mainViewModel.FileNameSettingsViewModel.GetScanName(mainViewModel);
                // IsCancelOrOK becomes true only on this path; the close command sets it to false.
                mainViewModel.FileNameSettingsViewModel.IsCancelOrOK = true;
                currWindow.Hide();
            }
        }
        private static void FileNameSettingsCloseMethod(object parameter)
        {
            FileNameSettingsWindow currWindow = parameter as FileNameSettingsWindow;
            MainViewModel mainViewModel = currWindow.DataContext as MainViewModel;
            mainViewModel.FileNameSettingsViewModel.IsCancelOrOK = false;
            currWindow.Hide();
        }
    }
}
