/*
 * Main window code-behind that passes window events (load, close, title drag, key presses,
 * language change) to commands. Some go to static MainWindowCommand commands that take the window;
 * others go to view-model commands wrapped in EventCommandParameter. Scan size changes are handled
 * here: selecting the last size entry opens a modal custom size window. The last real size chosen
 * is kept in a field so it can be restored after that window closes.
 */
using System.Windows.Controls;
using System.Windows;
using System.Collections.Concurrent;
using System.Runtime;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.Windows.Shell;
using System.Timers;
using System.Windows.Interop;
using System.Windows.Input;
using SyteVia.Commands;
using SyteVia.Framework;
using SyteVia.ViewModels;

namespace SyteVia
{
    /// <summary>
    /// Logika interakcji dla klasy MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// 打开自定义尺寸窗口前选择的尺寸
        /// </summary>
        private Models.PaperSizeModel scanSizeSelected;

        public MainWindow()
        {
            InitializeComponent();
           
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            MainWindowCommand.WindowLoadedCommand.Execute(this);
        }

        private void MainWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The close command runs only after the window has loaded, so closing before Loaded
            // fires skips it.
            if (IsLoaded)
            {
                MainWindowCommand.CloseCommand.Execute(this);
            }
        }

        private void Title_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            (DataContext as MainViewModel).MouseLeftButtonDownCommand.Execute(new EventCommandParameter() { Sender = this, EventArgs = e, Parameter = this });
        }

        private void MainWindow_KeyDown(object sender, KeyEventArgs e)
        {
            (DataContext as MainViewModel).KeyboardCommand.Execute(new EventCommandParameter() { Sender = this, EventArgs = e, Parameter = this });
        }

        private void Language_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            MainWindowCommand.LanguageCommand.Execute(this);
        }

        /// <summary>
        /// 选择用户自定义尺寸时打开自定义尺寸窗口
        /// </summary>
        private void ScanSettingsUserControl_ScanSizeChanged(object sender, RoutedEventArgs e)
        {
            MainViewModel vm = DataContext as MainViewModel;
            //视图模型设置界面时（列表重置）或未选择时不处理
            if (vm.IsSetCurrentParameterToUI || vm.ScanSettingsViewModel.ScanSettingScanSizeComboBoxList.IsNull()
                || vm.ScanSettingsViewModel.ScanSettingScanSizeComboBoxSelected < 0)
            {
                return;
            }
            ScanSettingsViewModel scanSettings = vm.ScanSettingsViewModel;
            // The last entry of the size list is the custom size option; with 5 entries, selecting
            // index 4 opens the window.
            if (scanSettings.ScanSettingScanSizeComboBoxSelected == scanSettings.ScanSettingScanSizeComboBoxList.Count - 1)
            {
                // Clears the custom size list selection so the window opens with no entry
                // selected.
                vm.CustomSizeSettingViewModel.CustomSizeSettingListBoxSelected = -1;
                Views.CustomSizeSettingWindow window = new Views.CustomSizeSettingWindow();
                window.Owner = this;
                window.ShowDialog();
                //取消或关闭窗口：恢复打开前选择的尺寸（已被删除时选第一项）
                if (scanSettings.ScanSettingScanSizeComboBoxSelected == scanSettings.ScanSettingScanSizeComboBoxList.Count - 1)
                {
                    // If the earlier size was deleted, IndexOf returns -1 and Max turns it into 0,
                    // so the first entry is selected.
                    scanSettings.ScanSettingScanSizeComboBoxSelected = System.Math.Max(0, scanSettings.ScanSettingScanSizeComboBoxList.IndexOf(scanSizeSelected));
                }
            }
            // Remembers the size now selected so a later cancelled custom size window can restore
            // it.
            scanSizeSelected = scanSettings.ScanSettingScanSizeComboBoxList[scanSettings.ScanSettingScanSizeComboBoxSelected];
            vm.UpateOutputInfo();
        }
    }
}
