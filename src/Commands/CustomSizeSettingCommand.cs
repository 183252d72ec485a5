/*
 * Static commands for the custom-size window, each given that window as its parameter and reaching
 * the shared MainViewModel through its DataContext. They keep two lists in step: the window's list
 * of saved custom sizes and the scan-size combo list, where custom entries are inserted just
 * before the last item. Save checks and converts the typed width and height, then appends the same
 * PaperSizeModel object to both lists. Delete removes that object from both lists. OK saves first
 * when nothing is selected, then selects the entry in the scan-size combo and closes.
 */
using System;
using System.Windows.Input;

using SyteVia.Models;
using SyteVia.ViewModels;
using SyteVia.Views;

namespace SyteVia.Commands
{
    /// <summary>
    /// 自定义尺寸窗口的命令：保存、删除的尺寸同时加入或移出扫描尺寸列表（在最后一项“自定义”之前）
    /// </summary>
    public class CustomSizeSettingCommand
    {
        public static ICommand SaveCommand { get; set; }
        public static ICommand DeleteCommand { get; set; }
        public static ICommand OKCommand { get; set; }
        public static ICommand CancelCommand { get; set; }

        /// <summary>
        /// Runs once, on first use of the class, so every binding shares the same four command
        /// objects.
        /// </summary>
        static CustomSizeSettingCommand()
        {
            SaveCommand = new RelayCommand(SaveMethod);
            DeleteCommand = new RelayCommand(DeleteMethod);
            OKCommand = new RelayCommand(OKMethod);
            CancelCommand = new RelayCommand(CancelMethod);
        }

        /// <summary>
        /// The parameter must be the CustomSizeSettingWindow whose DataContext is the
        /// MainViewModel.
        /// </summary>
        private static MainViewModel GetViewModel(object parameter)
        {
            return (parameter as CustomSizeSettingWindow).DataContext as MainViewModel;
        }

        private static void SaveMethod(object parameter)
        {
            MainViewModel vm = GetViewModel(parameter);
            CustomSizeSettingViewModel custom = vm.CustomSizeSettingViewModel;
            // The unit selected in the scan settings decides how the typed numbers are read; its
            // Radio divides them below.
            UnitModel unit = vm.ScanSettingsViewModel.UnitModelList[vm.ScanSettingsViewModel.CurrentUnitModelSelected];
            double width, height;
            // Both boxes must parse and be positive; otherwise nothing is added and the list
            // selection is left as it was, which OKMethod then sees.
            if (!double.TryParse(custom.CustomSizeSettingWidthTextBoxText, out width) || !double.TryParse(custom.CustomSizeSettingHeightTextBoxText, out height)
                || width <= 0 || height <= 0)
            {
                return;
            }
            // Example: with a Radio of 10, a typed width of 210 becomes 21, then is capped at
            // PaperSizeModel.MaxWidth; height is capped at MaxHeight the same way.
            width = Math.Min(width / unit.Radio, PaperSizeModel.MaxWidth);
            height = Math.Min(height / unit.Radio, PaperSizeModel.MaxHeight);
            // Without a user-given name the name is built from the raw typed text, e.g. "210 x
            // 297", not from the converted values.
            string name = string.IsNullOrWhiteSpace(custom.CustomSizeSettingUserDefinedTextBlackText)
                ? custom.CustomSizeSettingWidthTextBoxText + " x " + custom.CustomSizeSettingHeightTextBoxText : custom.CustomSizeSettingUserDefinedTextBlackText;
            PaperSizeModel paperSize = new PaperSizeModel(name, width, height);
            paperSize.CurrentUnitModel = unit;
            custom.CustomSizeSettingListBoxList.Add(paperSize);
            // Selecting the new last entry lets OKMethod find and select it in the scan-size
            // combo.
            custom.CustomSizeSettingListBoxSelected = custom.CustomSizeSettingListBoxList.Count - 1;
            var sizeList = vm.ScanSettingsViewModel.ScanSettingScanSizeComboBoxList;
            // Inserting at Count - 1 keeps the existing last item in last place.
            sizeList.Insert(sizeList.Count - 1, paperSize);
        }

        private static void DeleteMethod(object parameter)
        {
            MainViewModel vm = GetViewModel(parameter);
            CustomSizeSettingViewModel custom = vm.CustomSizeSettingViewModel;
            int index = custom.CustomSizeSettingListBoxSelected;
            // Also covers -1, when nothing is selected.
            if (index < 0 || index >= custom.CustomSizeSettingListBoxList.Count)
            {
                return;
            }
            // The object is read from the custom list before RemoveAt, and Remove matches that
            // same object in the scan-size list.
            vm.ScanSettingsViewModel.ScanSettingScanSizeComboBoxList.Remove(custom.CustomSizeSettingListBoxList[index]);
            custom.CustomSizeSettingListBoxList.RemoveAt(index);
        }

        private static void OKMethod(object parameter)
        {
            MainViewModel vm = GetViewModel(parameter);
            CustomSizeSettingViewModel custom = vm.CustomSizeSettingViewModel;
            //未在列表中选择时，保存输入的尺寸
            if (custom.CustomSizeSettingListBoxSelected < 0)
            {
                // On success SaveMethod selects the new entry; on invalid input the selection
                // stays -1 and the window just closes.
                SaveMethod(parameter);
            }
            // Read again because SaveMethod may have just changed it.
            int index = custom.CustomSizeSettingListBoxSelected;
            if (index >= 0 && index < custom.CustomSizeSettingListBoxList.Count)
            {
                // IndexOf looks for the same PaperSizeModel object that Save inserted, so the
                // combo shows the chosen custom size.
                vm.ScanSettingsViewModel.ScanSettingScanSizeComboBoxSelected = vm.ScanSettingsViewModel.ScanSettingScanSizeComboBoxList.IndexOf(custom.CustomSizeSettingListBoxList[index]);
            }
            (parameter as CustomSizeSettingWindow).Close();
        }

        /// <summary>
        /// 扫描尺寸由打开窗口的主窗口恢复
        /// </summary>
        private static void CancelMethod(object parameter)
        {
            (parameter as CustomSizeSettingWindow).Close();
        }
    }
}
