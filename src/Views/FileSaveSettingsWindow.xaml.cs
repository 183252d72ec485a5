/*
 * Code-behind for the file-save settings window, which keeps no state of its own. The handlers for
 * loading, left-button presses and selection changes in the send-to, save-in, file-name, format,
 * PDF, OCR-format and compression lists each run a static command in FileSaveSettingsCommand with
 * the window as parameter. The window's bindings read the FileSaveSettingsViewModel of a
 * MainViewModel made in the constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SyteVia.Commands;
using SyteVia.ViewModels;

namespace SyteVia.Views
{
    public partial class FileSaveSettingsWindow : Window
    {
        public FileSaveSettingsWindow()
        {
            InitializeComponent();
            SyteVia.Services.Method.HideOnClosing(this, SyteVia.Commands.FileSaveSettingsCommand.FileSaveSettingsCloseCommand);
            // The data context is set after HideOnClosing, from a MainViewModel created here
            // rather than passed in, so the bindings see whatever FileSaveSettingsViewModel a new
            // instance returns.
            DataContext = new MainViewModel().FileSaveSettingsViewModel;
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            FileSaveSettingsCommand.FileSaveSettingsDragMoveCommand.Execute(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded fires once the window is laid out, so the command runs only after the XAML
            // controls exist.
            FileSaveSettingsCommand.FileSaveSettingsLoadedCommand.Execute(this);
        }

        private void SendTo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            FileSaveSettingsCommand.FileSaveSettingsDragSendToCommand.Execute(this);
        }

        private void SaveIn_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            FileSaveSettingsCommand.FileSaveSettingsDragSaveInCommand.Execute(this);
        }

        private void FileName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            FileSaveSettingsCommand.FileSaveSettingsFileNameCommand.Execute(this);
        }

        private void FileFormat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            FileSaveSettingsCommand.FileSaveSettingsFileFormatCommand.Execute(this);
        }

        private void PDF_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            FileSaveSettingsCommand.FileSaveSettingsPDFCommand.Execute(this);
        }

        private void OCRFileFormat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            FileSaveSettingsCommand.FileSaveSettingsOCRFileFormatCommand.Execute(this);
        }

        private void Compression_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            FileSaveSettingsCommand.FileSaveSettingsCompressionOptionCommand.Execute(this);
        }
    }
}
