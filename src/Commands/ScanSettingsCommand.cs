/*
 * Backs the scan settings panel with static commands that each take the ScanSettingsUserControl as
 * their parameter and act on the MainViewModel in its DataContext. Some commands open the
 * adjustment windows, keeping one instance of each. Others open and close the name and resolution
 * popups, or push changed scan options into the current rectangle's parameter model and refresh
 * output info or previews. The rest manage named favourite settings stored as XML files under a
 * FavoniteSettings folder beside the executable, keeping the file set and the name list in step.
 * The flag ScanSettingsViewModel.DPIButtonIsDown is shared between the resolution button and the
 * resolution text check, so it must be raised and lowered around the updates in
 * ScanResolutionMethod.
 */
using Microsoft.VisualBasic.Devices;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using SyteVia.Models;
using SyteVia.Services;
using SyteVia.ViewModels;
using SyteVia.Views;

namespace SyteVia.Commands
{
    /// <summary>
    /// Holds only static state, so every caller shares the same command objects and the same
    /// adjustment window instances.
    /// </summary>
    public class ScanSettingsCommand
    {
        /// <summary>
        /// Binds each static command to its private handler before the class is first used, so the
        /// command properties are never null when read.
        /// </summary>
        static ScanSettingsCommand()
        {
            ColorAdjustCommand = new RelayCommand(ColorAdjustMethod);
            BrightnessCommand = new RelayCommand(BrightnessMethod);
            ToneCurveSettingsCommand = new RelayCommand(ToneCurveSettingsMethod);
            BWThresholdSettingsCommand = new RelayCommand(BWThresholdSettingsMethod);
            ColorDropoutCommand = new RelayCommand(ColorDropoutMethod);

            ScanResolutionCommand = new RelayCommand(ScanResolutionMethod);
            NameButtonCommand = new RelayCommand(NameButtonMethod);
            PopupMouseLeaveCommand = new RelayCommand(PopupMouseLeaveMethod);
            RenameButtonCommand = new RelayCommand(RenameButtonMethod);
            SaveButtonCommand = new RelayCommand(SaveButtonMethod);
            DeleteButtonCommand = new RelayCommand(DeleteButtonMethod);
            ScanSizeChangedCommand = new RelayCommand(ScanSizeChangedMethod);
            DPIPopupMouseLeaveCommand = new RelayCommand(DPIPopupMouseLeaveMethod);
            OriginalTypeCommand = new RelayCommand(OriginalTypeMethod);
            ScanModeCommand = new RelayCommand(ScanModeMethod);
            FavoniteSettingsListBoxChangedCommand = new RelayCommand(FavoniteSettingsListBoxChangedMethod);
            DPIListBoxSelectCommand = new RelayCommand(DPIListBoxSelectMethod);
            NameTextChangedCommand = new RelayCommand(NameTextChangedMethod);
            CheckedCommand = new RelayCommand(CheckedMethod);
            CurrentUnitModelSelectedCommand = new RelayCommand(CurrentUnitModelSelectedMethod);
            ResolutionTextCommand = new RelayCommand(ResolutionTextMethod);
            DPIPopupMouseUpCommand = new RelayCommand(DPIPopupMouseUpMethod);
            PopupMouseUpCommand = new RelayCommand(PopupMouseUpMethod);
        }




        /// <summary>
        /// Created on the first ColorAdjustCommand and then reused, so later calls show the same
        /// window again rather than building a new one.
        /// </summary>
        public static ColorAdjustWindow colorAdjustWindow { get; set; }

        public static BrightnessWindow brightnessWindow { get; set; }

        public static ToneCurveSettingsWindow toneCurveSettingsWindow { get; set; }

        public static BWThresholdSettingsWindow thresholdSettingsWindow { get; set; }

        public static ColorDropoutWindow colorDropoutwindow { get; set; }

        public static ICommand ColorAdjustCommand { get; set; }

        public static ICommand BrightnessCommand { get; set; }

        public static ICommand ToneCurveSettingsCommand { get; set; }

        public static ICommand BWThresholdSettingsCommand { get; set; }

        public static ICommand ColorDropoutCommand { get; set; }

        public static ICommand ScanResolutionCommand { get; set; }

        public static ICommand NameButtonCommand { get; set; }

        public static ICommand OriginalTypeCommand { get; set; }

        public static ICommand ScanSizeChangedCommand { get; set; }

        public static ICommand DPIPopupMouseLeaveCommand { get; set; }

        public static ICommand RenameButtonCommand { get; set; }

        public static ICommand SaveButtonCommand { get; set; }

        public static ICommand DeleteButtonCommand { get; set; }

        public static ICommand FavoniteSettingsListBoxChangedCommand { get; set; }

        public static ICommand DPIListBoxSelectCommand { get; set; }

        public static ICommand NameTextChangedCommand { get; set; }

        public static ICommand ScanModeCommand { get; set; }

        public static ICommand CheckedCommand { get; set; }

        public static ICommand CurrentUnitModelSelectedCommand { get; set; }

        public static ICommand ResolutionTextCommand { get; set; }

        public static ICommand DPIPopupMouseUpCommand { get; set; }

        public static ICommand PopupMouseUpCommand { get; set; }

        public static ICommand PopupMouseLeaveCommand { get; set; }



        /// <summary>
        /// Handlers with this shape build their window only while the static field is null, then
        /// call Show on the stored instance each time.
        /// </summary>
        private static void ColorAdjustMethod(object parameter)
        {
            if (colorAdjustWindow == null)
            {
                colorAdjustWindow = new ColorAdjustWindow();
            }


            colorAdjustWindow.Show();

        }


        private static void BrightnessMethod(object parameter)
        {

            if (brightnessWindow == null)
            {
                brightnessWindow = new BrightnessWindow();
            }


            brightnessWindow.Show();

        }


        private static void ToneCurveSettingsMethod(object parameter)
        {


            if (toneCurveSettingsWindow == null)
            {
                toneCurveSettingsWindow = new ToneCurveSettingsWindow();
            }


            toneCurveSettingsWindow.Show();


        }


        private static void BWThresholdSettingsMethod(object parameter)
        {

            if (thresholdSettingsWindow == null)
            {
                thresholdSettingsWindow = new BWThresholdSettingsWindow();
            }

            thresholdSettingsWindow.Show();
        }


        private static void ColorDropoutMethod(object parameter)
        {

            if (colorDropoutwindow == null)
            {
                colorDropoutwindow = new ColorDropoutWindow();
            }


            colorDropoutwindow.Show();

        }



        /// <summary>
        /// Flips the resolution popup and then reapplies the scan settings while DPIButtonIsDown is
        /// true, so ResolutionTextMethod keeps the popup open if it runs during these updates.
        /// </summary>
        private static void ScanResolutionMethod(object parameter)
        {
            // Each handler needs the parameter to be the ScanSettingsUserControl whose DataContext
            // is a MainViewModel, since both casts are used without a null check.
            var view = parameter as Views.ScanSettingsUserControl;


            var vm = view.DataContext as MainViewModel;

            if (vm.ScanSettingsViewModel.ScanSettingScanResolutionPopupIsOpen == true)
            {
                vm.ScanSettingsViewModel.ScanSettingScanResolutionPopupIsOpen = false;
            }
            else
            {
                vm.ScanSettingsViewModel.ScanSettingScanResolutionPopupIsOpen = true;
            }

            ScanSettingsViewModel.DPIButtonIsDown = true;

            // Copies the panel's values into the shared current rectangle parameter before output
            // info is recomputed from it.
            UIConversationParameterHelper.OnParameterModelUpdated4ScanSettings(vm, ref MainViewModel.currentRectParameter, false);


            vm.UpateOutputInfo();


            // Lowered once the updates finish, so a later resolution text check can close the
            // popup again.
            ScanSettingsViewModel.DPIButtonIsDown = false;

        }

        /// <summary>
        /// Flips the name popup between open and closed on each press.
        /// </summary>
        private static void NameButtonMethod(object parameter)
        {
            var view = parameter as Views.ScanSettingsUserControl;

            var vm = view.DataContext as MainViewModel;

            if (vm.ScanSettingsViewModel.ScanSettingNamePopupIsOpen == true)
            {
                vm.ScanSettingsViewModel.ScanSettingNamePopupIsOpen = false;
            }
            else
            {
                vm.ScanSettingsViewModel.ScanSettingNamePopupIsOpen = true;
            }
        }

        /// <summary>
        /// PopupMouseLeaveMethod and PopupMouseUpMethod both close the name popup unconditionally,
        /// whatever its current state.
        /// </summary>
        private static void PopupMouseLeaveMethod(object parameter)
        {

            var view = parameter as Views.ScanSettingsUserControl;

            var vm = view.DataContext as MainViewModel;


            vm.ScanSettingsViewModel.ScanSettingNamePopupIsOpen = false;
        }

        /// <summary>
        /// Renames the selected favourite both on disk and in the list, but only after the user
        /// confirms in TipMessageHelper.PageGearRename.
        /// </summary>
        private static void RenameButtonMethod(object parameter)
        {
            var view = parameter as Views.ScanSettingsUserControl;

            var vm = view.DataContext as MainViewModel;


            bool result = TipMessageHelper.PageGearRename(vm);



            if (result)
            {

                try
                {
                    // The old name is the list entry at the selected index; if it already equals
                    // the new text, nothing is changed.
                    string targetListBoxItem = vm.ScanSettingsViewModel.ScanSettingNameListBoxList[vm.ScanSettingsViewModel.ScanSettingNameListBoxSelected];

                    if (targetListBoxItem == vm.ScanSettingsViewModel.ScanSettingNameTextBoxText)
                    {
                        return;
                    }

                    // Files are named after the list entry plus ".xml" inside the FavoniteSettings
                    // folder under the application base directory.
                    string filePath = AppDomain.CurrentDomain.BaseDirectory + @"FavoniteSettings\" + targetListBoxItem + ".xml";

                    Computer computer = new Computer();

                    // The VisualBasic RenameFile takes only the new file name and keeps the
                    // folder, throwing if the source is missing or the target name already exists;
                    // the catch below shows that message and leaves the list unchanged.
                    computer.FileSystem.RenameFile(filePath, vm.ScanSettingsViewModel.ScanSettingNameTextBoxText + ".xml");


                    // The list entry is replaced in place only after the file rename succeeded, so
                    // the list and the files stay in step.
                    vm.ScanSettingsViewModel.ScanSettingNameListBoxList[vm.ScanSettingsViewModel.ScanSettingNameListBoxSelected] = vm.ScanSettingsViewModel.ScanSettingNameTextBoxText;




                    // IndexOf returns the first match, so if an earlier entry already has the new
                    // name, the selection moves to that entry.
                    int index = vm.ScanSettingsViewModel.ScanSettingNameListBoxList.IndexOf(vm.ScanSettingsViewModel.ScanSettingNameTextBoxText);

                    vm.ScanSettingsViewModel.ScanSettingNameListBoxSelected = index;


                }
                catch (Exception ex )
                {
                    MessageBox.Show(ex.Message);
                }



            }
        }


        /// <summary>
        /// Saves the current settings under the name in the text box, overwriting an existing
        /// favourite after confirmation or adding a new one.
        /// </summary>
        private static void SaveButtonMethod(object parameter)
        {
            var view = parameter as Views.ScanSettingsUserControl;

            var vm = view.DataContext as MainViewModel;

            try
            {

                //添加


                foreach (string item in vm.ScanSettingsViewModel.ScanSettingNameListBoxList)
                {

                    // Names are compared with ordinal string equality, so a name differing only in
                    // letter case counts as new.
                    if (item == vm.ScanSettingsViewModel.ScanSettingNameTextBoxText)
                    {

                        // When the name already exists, the user is asked whether to overwrite it;
                        // that entry is saved and selected only on yes, and on either answer the
                        // method returns without adding a list entry.
                        bool result = TipMessageHelper.PageGearAreadyExists();

                        if (result)
                        {
                            //保存当前设置
                            vm.LastSettingModel.GetValue(vm);
                            // GetValue captures the view model into LastSettingModel first, so the
                            // saved file reflects the current panel state.
                            MainLastSettingModel.SaveModel(vm.LastSettingModel, vm.ScanSettingsViewModel.ScanSettingNameTextBoxText);

                            //IndexOf找到相应行索引
                            int index = vm.ScanSettingsViewModel.ScanSettingNameListBoxList.IndexOf(item);


                            //设置ListBox选中行
                            vm.ScanSettingsViewModel.ScanSettingNameListBoxSelected = index;

                        }

                        // Returning here stops the new-name path below from running for an
                        // existing name.
                        return;

                    }

                }



                //改写保存当前配置的方法
                vm.LastSettingModel.GetValue(vm);
                // For a new name, the settings are saved, EstablishXML is called, and the model is
                // saved again before the name joins the list.
                MainLastSettingModel.SaveModel(vm.LastSettingModel, vm.ScanSettingsViewModel.ScanSettingNameTextBoxText);


                //保存自定义新配置的相应方法
                FavoniteSettingsLastSettingHelper.EstablishXML(vm.ScanSettingsViewModel.ScanSettingNameTextBoxText);





                //两种保存都会生成一个新的配置文件，然后注意调用后加进ListBox中

                MainLastSettingModel.SaveModel(vm.LastSettingModel, vm.ScanSettingsViewModel.ScanSettingNameTextBoxText);


                // Inserting at Count appends to the end; for example, saving "B" into
                // ["LastSetting","A"] puts it at index 2, and the next line selects index 2.
                vm.ScanSettingsViewModel.ScanSettingNameListBoxList.Insert(vm.ScanSettingsViewModel.ScanSettingNameListBoxList.Count, vm.ScanSettingsViewModel.ScanSettingNameTextBoxText);
                vm.ScanSettingsViewModel.ScanSettingNameListBoxSelected = vm.ScanSettingsViewModel.ScanSettingNameListBoxList.Count - 1;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }



        }

        /// <summary>
        /// Deletes the favourite named in the text box, first its file and then its list entry,
        /// after confirmation from TipMessageHelper.PageGearDelete.
        /// </summary>
        private static void DeleteButtonMethod(object parameter)
        {


            var view = parameter as Views.ScanSettingsUserControl;

            var vm = view.DataContext as MainViewModel;


            try
            {

                bool result = TipMessageHelper.PageGearDelete(vm);

                if (result)
                {
                    //删除

                    int index = vm.ScanSettingsViewModel.ScanSettingNameListBoxList.IndexOf(vm.ScanSettingsViewModel.ScanSettingNameTextBoxText);


                    // A name not in the list causes nothing to be deleted, not even a file that
                    // happens to match it.
                    if (index == -1)
                    {
                        return;
                    }

                    string filePath = AppDomain.CurrentDomain.BaseDirectory + @"FavoniteSettings\" + vm.ScanSettingsViewModel.ScanSettingNameTextBoxText + ".xml";



                    // The file is removed only if it exists, so an entry whose file is already
                    // gone can still be taken out of the list.
                    if (System.IO.File.Exists(filePath))
                    {
                        System.IO.File.Delete(filePath);
                    }


                    // The selection moves to the previous entry before removal; for example,
                    // deleting "B" at index 2 of ["LastSetting","A","B"] selects "A" at index 1.
                    // Deleting index 0 sets -1, which FavoniteSettingsListBoxChangedMethod
                    // ignores.
                    vm.ScanSettingsViewModel.ScanSettingNameListBoxSelected = index - 1;
                    vm.ScanSettingsViewModel.ScanSettingNameListBoxList.RemoveAt(index);



                }

                return;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }

        }


        /// <summary>
        /// Closes the resolution popup unconditionally, as DPIPopupMouseUpMethod also does.
        /// </summary>
        private static void DPIPopupMouseLeaveMethod(object parameter)
        {
            var view = parameter as Views.ScanSettingsUserControl;

            var vm = view.DataContext as MainViewModel;


            vm.ScanSettingsViewModel.ScanSettingScanResolutionPopupIsOpen = false;
        }





        /// <summary>
        /// Reapplies the panel values to the current rectangle parameter after a resolution is
        /// picked from the list, then refreshes output info from them.
        /// </summary>
        private static void DPIListBoxSelectMethod(object parameter)
        {


            var view = parameter as Views.ScanSettingsUserControl;

            var vm = view.DataContext as MainViewModel;


            UIConversationParameterHelper.OnParameterModelUpdated4ScanSettings(vm, ref MainViewModel.currentRectParameter, false);
            vm.UpateOutputInfo();



        }

        /// <summary>
        /// Updates the parameter model first, so the original type handling and the preview refresh
        /// both work from the new values.
        /// </summary>
        private static void OriginalTypeMethod(object parameter)
        {
            var view = parameter as Views.ScanSettingsUserControl;

            var vm = view.DataContext as MainViewModel;

            UIConversationParameterHelper.OnParameterModelUpdated4ScanSettings(vm, ref MainViewModel.currentRectParameter, false);
            UIConversationHelper.OnOriginalTypeChanged(vm);
            vm.UpdateAllPreview();


        }


        /// <summary>
        /// Copies the selected scan mode into the shared part of the current rectangle parameter,
        /// then propagates the changed model before the scan mode handling runs.
        /// </summary>
        private static void ScanModeMethod(object parameter)
        {
            var view = parameter as Views.ScanSettingsUserControl;

            var vm = view.DataContext as MainViewModel;


            RectParameterModel currentRectParameter = vm.CurrentRectParameter;


            currentRectParameter.SharedRectParameterModel.ScanModel = vm.ScanSettingsViewModel.ScanSettingScanModeComboBoxSelected;

            UIConversationParameterHelper.OnParameterModelChanged(vm, MainViewModel.currentRectParameter);


            UIConversationHelper.OnScanModel(vm);

        }


        /// <summary>
        /// Loads the favourite chosen in the list into the view model and pushes it to the current
        /// rectangle parameter.
        /// </summary>
        private static void FavoniteSettingsListBoxChangedMethod(object parameter)
        {

            var view = parameter as Views.ScanSettingsUserControl;

            var vm = view.DataContext as MainViewModel;

            // A selection of -1, meaning nothing is selected, loads nothing.
            if (vm.ScanSettingsViewModel.ScanSettingNameListBoxSelected == -1)
            {
                return;
            }

            // Index 0 always loads the model named "LastSetting" and leaves the name text box as
            // it is.
            if (vm.ScanSettingsViewModel.ScanSettingNameListBoxSelected == 0)
            {
                vm.LastSettingModel = MainLastSettingModel.LoadLastSettingModel("LastSetting");
                vm.LastSettingModel.SetValue(vm);

                UIConversationParameterHelper.OnParameterModelChanged(vm, MainViewModel.currentRectParameter);
                return;
            }

            // For any other index, the entry becomes the name text first, and the model is then
            // loaded by that name.
            vm.ScanSettingsViewModel.ScanSettingNameTextBoxText = vm.ScanSettingsViewModel.ScanSettingNameListBoxList[vm.ScanSettingsViewModel.ScanSettingNameListBoxSelected];


            vm.LastSettingModel = MainLastSettingModel.LoadLastSettingModel(vm.ScanSettingsViewModel.ScanSettingNameTextBoxText);
            vm.LastSettingModel.SetValue(vm);

            UIConversationParameterHelper.OnParameterModelChanged(vm, MainViewModel.currentRectParameter);



        }

        /// <summary>
        /// Changes no view-model state; it raises ScanSizeChangedRoutedEvent on the view with the
        /// view as its source, so handlers on the view or its ancestors react to the size change.
        /// </summary>
        private static void ScanSizeChangedMethod(object parameter)
        {
            var view = parameter as Views.ScanSettingsUserControl;

            var routedEventArgs = new Views.ScanSettingsUserControl.ScanSizeChangedRoutedEventArgs(Views.ScanSettingsUserControl.ScanSizeChangedRoutedEvent, view);

            view.RaiseEvent(routedEventArgs);


        }


        /// <summary>
        /// Limits the favourite name to 30 characters; a 35-character entry keeps only its first
        /// 30.
        /// </summary>
        private static void NameTextChangedMethod(object parameter)
        {
            var view = parameter as Views.ScanSettingsUserControl;

            var vm = view.DataContext as MainViewModel;

            if (vm.ScanSettingsViewModel.ScanSettingNameTextBoxText.Length > 30)
            {
                vm.ScanSettingsViewModel.ScanSettingNameTextBoxText = vm.ScanSettingsViewModel.ScanSettingNameTextBoxText.Substring(0, 30);
            }
        }


        /// <summary>
        /// Shows the photo/magazine option only while the front side is set to colour or gray;
        /// otherwise it hides the option and forces the original type selection to index 1.
        /// </summary>
        private static void CheckedMethod(object parameter)
        {

            var view = parameter as Views.ScanSettingsUserControl;

            var vm = view.DataContext as MainViewModel;


            if (vm.ScanSettingsViewModel.ScanSettingsFrontSideColorRButtonIsCheck || vm.ScanSettingsViewModel.ScanSettingsFrontSideGrayRButtonIsCheck)
            {

                vm.ScanSettingsViewModel.ScanSettingsPhotoMagazineVisibility = Visibility.Visible;
            }
            else
            {

                vm.ScanSettingsViewModel.ScanSettingsPhotoMagazineVisibility = Visibility.Collapsed;

                vm.ScanSettingsViewModel.ScanSettingOriginalTypeComboBoxSelected = 1;


            }



            // Once the visibility and original type choices are settled, the panel is copied into
            // the parameter model, the change is propagated, and the scan mode handling runs in
            // that order.
            UIConversationParameterHelper.OnParameterModelUpdated4ScanSettings(vm, ref MainViewModel.currentRectParameter, false);


            UIConversationParameterHelper.OnParameterModelChanged(vm, MainViewModel.currentRectParameter);
            UIConversationHelper.OnScanModel(vm);

        }



        /// <summary>
        /// Delegates unit changes entirely to MainViewModel.UpdateUnit.
        /// </summary>
        private static void CurrentUnitModelSelectedMethod(object parameter)
        {

            var view = parameter as Views.ScanSettingsUserControl;

            var vm = view.DataContext as MainViewModel;


            vm.UpdateUnit();


        }

        /// <summary>
        /// Checks the typed resolution, closing the popup unless the resolution button is
        /// mid-update.
        /// </summary>
        private static void ResolutionTextMethod(object parameter)
        {
            var view = parameter as Views.ScanSettingsUserControl;

            var vm = view.DataContext as MainViewModel;


            try
            {

                if (ScanSettingsViewModel.DPIButtonIsDown == false)
                {
                    vm.ScanSettingsViewModel.ScanSettingScanResolutionPopupIsOpen = false;

                }



                // A value below ConstantModel.MINDPI or above ConstantModel.MAXDPI is replaced
                // with "200"; values inside the range, bounds included, are kept.
                if (int.Parse(vm.ScanSettingsViewModel.ScanSettingScanResolutionTextBoxText) < ConstantModel.MINDPI || int.Parse(vm.ScanSettingsViewModel.ScanSettingScanResolutionTextBoxText) > ConstantModel.MAXDPI)
                {
                    if ((int.Parse(vm.ScanSettingsViewModel.ScanSettingScanResolutionTextBoxText) < ConstantModel.MINDPI))
                    {
                        vm.ScanSettingsViewModel.ScanSettingScanResolutionTextBoxText = "200";

                    }
                    else if ((int.Parse(vm.ScanSettingsViewModel.ScanSettingScanResolutionTextBoxText) > ConstantModel.MAXDPI))
                    {
                        vm.ScanSettingsViewModel.ScanSettingScanResolutionTextBoxText = "200";

                    }

                }
            }
            catch (Exception)
            {

                // Text that int.Parse rejects, such as empty, non-numeric or overflowing input,
                // also becomes "200".
                vm.ScanSettingsViewModel.ScanSettingScanResolutionTextBoxText = "200";

            }

        }

        private static void DPIPopupMouseUpMethod(object parameter)
        {
            var view = parameter as Views.ScanSettingsUserControl;

            var vm = view.DataContext as MainViewModel;

            vm.ScanSettingsViewModel.ScanSettingScanResolutionPopupIsOpen = false;

        }


        private static void PopupMouseUpMethod(object parameter)
        {
            var view = parameter as Views.ScanSettingsUserControl;

            var vm = view.DataContext as MainViewModel;


            vm.ScanSettingsViewModel.ScanSettingNamePopupIsOpen = false;


        }



    }

}
