/*
 * Exposes the file-save-settings window's actions as static ICommand properties, each a
 * RelayCommand built in the static constructor around a private handler. Every handler expects the
 * FileSaveSettingsWindow itself as the command parameter and reads its FileSaveSettingsViewModel
 * from DataContext. Format, compression, OCR and send-to changes are handed to
 * UIConversationHelper. When the last entry of the save-in, application or file-name combo box is
 * chosen, a handler opens a modal helper window, created on first use and kept in a static field,
 * and restores that window's earlier state on cancel. OK and close record the outcome in
 * IsCancelOrOK and hide the window.
 */
using System;
using System.Windows.Input;
using SyteVia.Services;
using SyteVia.ViewModels;
using SyteVia.Views;

namespace SyteVia.Commands
{
    public class FileSaveSettingsCommand
    {
        public static ICommand FileSaveSettingsCloseCommand { get; set; }

        public static ICommand FileSaveSettingsOKCommand { get; set; }

        public static ICommand FileSaveSettingsDragMoveCommand { get; set; }

        public static ICommand FileSaveSettingsDragSaveInCommand { get; set; }

        public static ICommand FileSaveSettingsDragSendToCommand { get; set; }

        public static ICommand FileSaveSettingsFileFormatCommand { get; set; }

        public static ICommand FileSaveSettingsPDFCommand { get; set; }

        public static ICommand FileSaveSettingsLoadedCommand { get; set; }

        public static ICommand FileSaveSettingsOCRFileFormatCommand { get; set; }

        public static ICommand FileSaveSettingsFileNameCommand { get; set; }

        public static ICommand FileSaveSettingsCompressionOptionCommand { get; set; }

        public static ICommand FileSaveSettingsOCRCheckCommand { get; set; }

        /// <summary>
        /// Runs once, before the class is first used, so all bindings start with the same command
        /// objects. The setters are public, so a caller could still replace them.
        /// </summary>
        static FileSaveSettingsCommand()
        {
            FileSaveSettingsCloseCommand = new RelayCommand(FileSaveSettingsCloseMethod);
            FileSaveSettingsDragMoveCommand = new RelayCommand(FileSaveSettingsDragMoveMethod);
            FileSaveSettingsDragSaveInCommand = new RelayCommand(FileSaveSettingsDragSaveInMethod);
            FileSaveSettingsDragSendToCommand = new RelayCommand(FileSaveSettingsDragSendToMethod);
            FileSaveSettingsFileFormatCommand = new RelayCommand(FileSaveSettingsFileFormatMethod);
            // The OCR file format command deliberately wraps the same handler as the plain file
            // format command, so both end in OnFileSaveSettingsFormat.
            FileSaveSettingsOCRFileFormatCommand = new RelayCommand(FileSaveSettingsFileFormatMethod);
            FileSaveSettingsPDFCommand = new RelayCommand(FileSaveSettingsPDFMethod);
            FileSaveSettingsLoadedCommand = new RelayCommand(FileSaveSettingsLoadedMethod);
            FileSaveSettingsOKCommand = new RelayCommand(FileSaveSettingsOKMethod);
            FileSaveSettingsFileNameCommand = new RelayCommand(FileSaveSettingsFileNameMethod);
            FileSaveSettingsCompressionOptionCommand = new RelayCommand(Compression);
            FileSaveSettingsOCRCheckCommand = new RelayCommand(FileSaveSettingsOCRCheckMethod);
        }

        /// <summary>
        /// Window.DragMove only works while the left mouse button is down, so this must be bound to
        /// a mouse-down gesture. A parameter that is not a FileSaveSettingsWindow makes view null
        /// and throws here, as in every handler below.
        /// </summary>
        private static void FileSaveSettingsDragMoveMethod(Object parameter)
        {
            FileSaveSettingsWindow view = parameter as FileSaveSettingsWindow;
            view.DragMove();
        }
        /// <summary>
        /// Created on the first add selection and then reused for every later opening, so its
        /// MainViewModel and list state persist between dialogs.
        /// </summary>
        private static SelectSaveInWindow selectSaveInWindow;
        private static SelectApplicationWindow SelectApplication;
        //“添加...”之前选的项：对话框选中它打开，取消时回到它
        private static int saveInSelected;
        /// <summary>
        /// Plays the same role as saveInSelected, but for the application combo box and its dialog.
        /// </summary>
        private static int applicationSelected;
        /// <summary>
        /// Handles selection changes on both the save-in and application combo boxes, whose last
        /// entry acts as the add item. The two blocks are independent, so one call can open both
        /// dialogs in turn.
        /// </summary>
        private static void FileSaveSettingsDragSaveInMethod(Object parameter)
        {
            FileSaveSettingsWindow view = parameter as FileSaveSettingsWindow;
            FileSaveSettingsViewModel model = view.DataContext as FileSaveSettingsViewModel;
            // Only an index from 0 to Count-2 is remembered, so picking the add item keeps the
            // previous real choice. Example: with 4 entries, selecting 2 stores 2; then selecting
            // 3 leaves 2 and opens the dialog with 2 preselected.
            if (model.FileSaveSettingSaveInComboBoxSelected >= 0 && model.FileSaveSettingSaveInComboBoxSelected < model.FileSaveSettingsSaveInList.Count - 1)
            {
                saveInSelected = model.FileSaveSettingSaveInComboBoxSelected;
            }
            if (model.FileSaveSettingApplicationComboBoxSelected >= 0 && model.FileSaveSettingApplicationComboBoxSelected < model.FileSaveSettingApplicationComboBoxList.Count - 1)
            {
                applicationSelected = model.FileSaveSettingApplicationComboBoxSelected;
            }
            if (model.FileSaveSettingsSaveInList.Count > 0
                && model.FileSaveSettingSaveInComboBoxSelected == model.FileSaveSettingsSaveInList.Count - 1)
            {
                if (selectSaveInWindow == null)
                {
                    selectSaveInWindow = new SelectSaveInWindow();
                }
                // Before the dialog opens, its live view model is copied into this fresh object,
                // so a cancel can copy the snapshot back and undo edits made in the dialog.
                SelectSaveInViewModel old = new SelectSaveInViewModel();
                MainViewModel mainViewModel = selectSaveInWindow.DataContext as MainViewModel;
                mainViewModel.SelectSaveInViewModel.SelectSaveInListBoxSelected = saveInSelected;
                mainViewModel.SelectSaveInViewModel.Copy(old);
                selectSaveInWindow.ShowDialog();
                // IsCancelOrOK is false after a cancel.
                if (!mainViewModel.SelectSaveInViewModel.IsCancelOrOK)
                {
                    old.Copy(mainViewModel.SelectSaveInViewModel);
                    //取消：删除的项回到下拉列表的原位置，与对话框的列表是同一项
                    for (int i = 0; i < old.SelectSaveInListBoxList.Count; i++)
                    {
                        // Re-inserts at its old index any snapshot item the combo list no longer
                        // holds. Example: snapshot [A,B,C] and combo [A,C,Add] after B was
                        // deleted; at i=1 B is missing, so the combo becomes [A,B,C,Add].
                        if (!model.FileSaveSettingsSaveInList.Contains(old.SelectSaveInListBoxList[i]))
                        {
                            model.FileSaveSettingsSaveInList.Insert(i, old.SelectSaveInListBoxList[i]);
                        }
                    }
                }
                // When the dialog ends with nothing selected and at least 3 entries remain, the
                // first entry is selected; otherwise the combo takes the dialog's selection index
                // directly. The selection is written through the dialog's MainViewModel, not
                // through model.
                if (model.FileSaveSettingsSaveInList.Count >= 3
                    && mainViewModel.SelectSaveInViewModel.SelectSaveInListBoxSelected == -1)
                {
                    mainViewModel.FileSaveSettingsViewModel.FileSaveSettingSaveInComboBoxSelected = 0;
                }
                else
                {
                    mainViewModel.FileSaveSettingsViewModel.FileSaveSettingSaveInComboBoxSelected = mainViewModel.SelectSaveInViewModel.SelectSaveInListBoxSelected;
                }
            }
            //SelectApplication
            if (model.FileSaveSettingApplicationComboBoxList.Count > 0
               && model.FileSaveSettingApplicationComboBoxSelected == model.FileSaveSettingApplicationComboBoxList.Count - 1)
            {
                // Same flow as the save-in block, driven by applicationSelected and the
                // application dialog.
                if (SelectApplication == null)
                {
                    SelectApplication = new SelectApplicationWindow();
                }
                SelectApplicationViewModel old = new SelectApplicationViewModel();
                MainViewModel mainViewModel = SelectApplication.DataContext as MainViewModel;
                mainViewModel.SelectApplicationViewModel.SelectApplicationListBoxSelected = applicationSelected;
                mainViewModel.SelectApplicationViewModel.Copy(old);
                SelectApplication.ShowDialog();
                if (!mainViewModel.SelectApplicationViewModel.IsCancelOrOK)
                {
                    old.Copy(mainViewModel.SelectApplicationViewModel);
                    for (int i = 0; i < old.SelectApplicationListBoxList.Count; i++)
                    {
                        if (!model.FileSaveSettingApplicationComboBoxList.Contains(old.SelectApplicationListBoxList[i]))
                        {
                            model.FileSaveSettingApplicationComboBoxList.Insert(i, old.SelectApplicationListBoxList[i]);
                        }
                    }
                }
                // Here the threshold is 2 entries, not 3 as in the save-in block.
                if (model.FileSaveSettingApplicationComboBoxList.Count >= 2
                    && mainViewModel.SelectApplicationViewModel.SelectApplicationListBoxSelected == -1)
                {
                    mainViewModel.FileSaveSettingsViewModel.FileSaveSettingApplicationComboBoxSelected = 0;
                }
                else
                {
                    mainViewModel.FileSaveSettingsViewModel.FileSaveSettingApplicationComboBoxSelected = mainViewModel.SelectApplicationViewModel.SelectApplicationListBoxSelected;
                }
            }
        }

        private static void FileSaveSettingsDragSendToMethod(Object parameter)
        {
            FileSaveSettingsWindow view = parameter as FileSaveSettingsWindow;
            FileSaveSettingsViewModel model = view.DataContext as FileSaveSettingsViewModel;
            // Passes false as the helper's second argument; what that flag selects is decided
            // inside UIConversationHelper.
            UIConversationHelper.OnFileSaveSetting(model, false);
        }

        private static void FileSaveSettingsFileFormatMethod(Object parameter)
        {
            FileSaveSettingsWindow view = parameter as FileSaveSettingsWindow;
            FileSaveSettingsViewModel model = view.DataContext as FileSaveSettingsViewModel;
            UIConversationHelper.OnFileSaveSettingsFormat(model);
        }
        private static void Compression(Object parameter)
        {
            FileSaveSettingsWindow view = parameter as FileSaveSettingsWindow;
            FileSaveSettingsViewModel model = view.DataContext as FileSaveSettingsViewModel;
            UIConversationHelper.OnCompressionOption(model);
        }
        private static void FileSaveSettingsOCRCheckMethod(Object parameter)
        {
            FileSaveSettingsWindow view = parameter as FileSaveSettingsWindow;
            FileSaveSettingsViewModel model = view.DataContext as FileSaveSettingsViewModel;
            UIConversationHelper.OnOCRCheckMethod(model);
        }

        private static void FileSaveSettingsPDFMethod(Object parameter)
        {
            FileSaveSettingsWindow view = parameter as FileSaveSettingsWindow;
            FileSaveSettingsViewModel model = view.DataContext as FileSaveSettingsViewModel;
            UIConversationHelper.OnFileSaveSettingFormatPDF(model);
        }

        private static void FileSaveSettingsLoadedMethod(Object parameter)
        {
            FileSaveSettingsWindow view = parameter as FileSaveSettingsWindow;
            FileSaveSettingsViewModel model = view.DataContext as FileSaveSettingsViewModel;
        }

        private static void FileSaveSettingsOKMethod(Object parameter)
        {
            FileSaveSettingsWindow view = parameter as FileSaveSettingsWindow;
            FileSaveSettingsViewModel model = view.DataContext as FileSaveSettingsViewModel;
            // The OK flag is set before the OCR check, so when OCR is ticked but
            // CmOCRSDKProcessHelper.IsAvailable() returns false, the window stays open with
            // IsCancelOrOK already true.
            model.IsCancelOrOK = true;
            if (model.FileSaveSettingsOCRCheckBoxIsChecked && !CmOCRSDKProcessHelper.IsAvailable())
            {
                return;
            }
            // Hide, not Close, keeps the window instance alive so it can be shown again.
            view.Hide();
        }

        private static void FileSaveSettingsCloseMethod(Object parameter)
        {
            FileSaveSettingsWindow view = parameter as FileSaveSettingsWindow;
            FileSaveSettingsViewModel model = view.DataContext as FileSaveSettingsViewModel;
            // Marks the outcome as cancel for whoever reads the view model after the window is
            // hidden.
            model.IsCancelOrOK = false;
            view.Hide();
        }

        private static FileNameSettingsWindow fileNameSettingWindow = null;

        private static void FileSaveSettingsFileNameMethod(Object parameter)
        {
            FileSaveSettingsWindow view = parameter as FileSaveSettingsWindow;
            FileSaveSettingsViewModel model = view.DataContext as FileSaveSettingsViewModel;
            // Only the last file-name entry opens the naming dialog; any other selection does
            // nothing here. With an empty list the test compares against -1.
            if (model.FileSaveSettingsFileNameComboBoxSelected == model.FileSaveSettingsFileNameList.Count - 1)
            {
                if (fileNameSettingWindow == null)
                {
                    fileNameSettingWindow = new FileNameSettingsWindow();
                }
                MainViewModel mainViewModel = fileNameSettingWindow.DataContext as MainViewModel;
                FileNameSettingsViewModel old = new FileNameSettingsViewModel();
                mainViewModel.FileNameSettingsViewModel.Copy(old);
                fileNameSettingWindow.ShowDialog();
                // On cancel the dialog's state is restored from the snapshot and the file-name
                // combo goes back to its first entry. After OK the selection stays as chosen.
                if (!mainViewModel.FileNameSettingsViewModel.IsCancelOrOK)
                {
                    old.Copy(mainViewModel.FileNameSettingsViewModel);
                    mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsFileNameComboBoxSelected = 0;
                }
            }
        }
    }
}
