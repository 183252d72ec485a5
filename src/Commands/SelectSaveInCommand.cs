/*
 * Static command handlers for the save-location picker window. Each command receives the
 * SelectSaveInWindow itself as its parameter and reaches the shared MainViewModel through that
 * window's DataContext. Add and Delete edit SelectSaveInListBoxList, the dialog's working list;
 * Delete can also remove the same index from FileSaveSettingsSaveInList and RecordSaveInList. OK
 * copies the working list back into both of those lists. OK and close both hide the window rather
 * than closing it, and record in IsCancelOrOK which one ended the session.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Input;
using IxneLia_TWAIN.Services;
using SyteVia.Models;
using SyteVia.Services;
using SyteVia.ViewModels;
using SyteVia.Views;

namespace SyteVia.Commands
{
    public class SelectSaveInCommand
    {
        #region Constructor - 构造

        /// <summary>
        /// Wires the five bindable commands once, before first use, so every window instance shares
        /// the same static handlers.
        /// </summary>
        static SelectSaveInCommand()
        {
            WindowMoveCommand = new RelayCommand(WindowMoveMethod);
            WindowCloseCommand = new RelayCommand(WindowMoveCloseMethod);
            AddButtonCommand = new RelayCommand(AddButtonMethod);
            DeleteButtonCommand = new RelayCommand(DeleteButtonMethod);
            OKButtonCommand = new RelayCommand(OKButtonMethod);
        }

        #endregion

        public static ICommand WindowMoveCommand { get; set; }
        public static ICommand WindowCloseCommand { get; set; }
        public static ICommand AddButtonCommand { get; set; }
        public static ICommand DeleteButtonCommand { get; set; }
        public static ICommand OKButtonCommand { get; set; }

        #region WindowMoveMethod - Parameter

        private static void WindowMoveMethod(object parameter)
        {
            var selectSaveInWindow = parameter as SelectSaveInWindow;
            // DragMove only works while the left mouse button is held down, so this command has to
            // be bound to a mouse-down gesture.
            selectSaveInWindow.DragMove();
        }

        #endregion

        #region AddButtonMethod - Parameter

        private static void AddButtonMethod(object parameter)
        {
            var selectSaveInWindow = parameter as SelectSaveInWindow;
            var mainViewModel = selectSaveInWindow.DataContext as MainViewModel;

            // Discards the item remembered by DeleteButtonMethod before any folder is picked, even
            // if the dialog is then cancelled.
            MySaveInListBoxPath.Clear();

            using (var folderBrowser = new FolderBrowserDialog())
            {
                folderBrowser.ShowNewFolderButton = true;

                if (folderBrowser.ShowDialog() == DialogResult.OK)
                {
                    var icon = GetSystemIcon.GetDirectoryIcon(folderBrowser.SelectedPath);
                    var fileDefaultPath = folderBrowser.SelectedPath;

                    // An exact, case-sensitive string match against any existing StoragePath ends
                    // the method without adding anything.
                    foreach (var item in mainViewModel.SelectSaveInViewModel.SelectSaveInListBoxList)
                    {
                        if (item.StoragePath == fileDefaultPath)
                            return;
                    }

                    mainViewModel.SelectSaveInViewModel.SelectSaveInListBoxList.Add(new SystemPicturesAndNameModels
                    {
                        StoragePath = folderBrowser.SelectedPath,
                        SystemPicture = GetSystemIcon.Transformation(icon)
                    });
                }
            }
        }

        #endregion

        #region DeleteButtonMethod – Parameter

        private static void DeleteButtonMethod(object parameter)
        {
            var selectSaveInWindow = parameter as SelectSaveInWindow;
            var mainViewModel = selectSaveInWindow.DataContext as MainViewModel;

            // A value of -1 means nothing is selected in the list box.
            if (mainViewModel.SelectSaveInViewModel.SelectSaveInListBoxSelected == -1)
                return;

            // The first two entries are fixed and cannot be deleted, so the user gets a prompt and
            // every list stays unchanged.
            if (mainViewModel.SelectSaveInViewModel.SelectSaveInListBoxSelected == 0 ||
                mainViewModel.SelectSaveInViewModel.SelectSaveInListBoxSelected == 1)
            {
                Method.GetPromptBox(mainViewModel.Model.Prompt, mainViewModel.Model.DefaultNotDelete,false, false, null, null, mainViewModel.Model.OK);
                return;
            }
 
            // The loop starts at 2 to skip the fixed entries. Each settings entry whose path
            // matches the selected item replaces the contents of MySaveInListBoxPath with that
            // item, so it ends up holding one item. If nothing matches, it keeps whatever it held
            // before.
            for (var i = 2; i < mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsSaveInList.Count; i++)
            {
                var firstPath = mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsSaveInList[i].StoragePath;
                var secondPath =
                    mainViewModel.SelectSaveInViewModel.SelectSaveInListBoxList[
                        mainViewModel.SelectSaveInViewModel.SelectSaveInListBoxSelected].StoragePath;
                if (firstPath.Equals(secondPath))
                {
                    MySaveInListBoxPath.Clear();
                    MySaveInListBoxPath.Add(mainViewModel.SelectSaveInViewModel.SelectSaveInListBoxList[mainViewModel.SelectSaveInViewModel.SelectSaveInListBoxSelected]);
                }
            }

            try
            {
                // The same index is removed from the settings list and RecordSaveInList only when
                // the settings list's length differs from the working list's, and that index is
                // taken to line up across all three lists.
                if (mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsSaveInList.Count !=
                    mainViewModel.SelectSaveInViewModel.SelectSaveInListBoxList.Count)
                {
                    mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsSaveInList.RemoveAt(mainViewModel.SelectSaveInViewModel.SelectSaveInListBoxSelected);
                    mainViewModel.FileSaveSettingsViewModel.RecordSaveInList.RemoveAt(mainViewModel.SelectSaveInViewModel.SelectSaveInListBoxSelected);
                }

                // Any exception from these removals is caught and discarded. If an earlier removal
                // throws, this working-list removal is skipped.
                mainViewModel.SelectSaveInViewModel.SelectSaveInListBoxList.RemoveAt(mainViewModel.SelectSaveInViewModel.SelectSaveInListBoxSelected);
            }
            catch (Exception) { }
        }

        #endregion

        /// <summary>
        /// Shared across calls, it holds the deleted item whose path was also in the file-save
        /// settings list. AddButtonMethod clears it.
        /// </summary>
        private static List<SystemPicturesAndNameModels> mySaveInListBoxPath =
            new List<SystemPicturesAndNameModels>();

        public static List<SystemPicturesAndNameModels> MySaveInListBoxPath
        {
            get { return mySaveInListBoxPath; }
            set { mySaveInListBoxPath = value; }
        }

        #region OKButtonMethod - Parameter

        private static void OKButtonMethod(object parameter)
        {
            var selectSaveInWindow = parameter as SelectSaveInWindow;
            var mainViewModel = selectSaveInWindow.DataContext as MainViewModel;

            mainViewModel.SelectSaveInViewModel.IsCancelOrOK = true;
            // RecordSaveInList is rebuilt from scratch so that it mirrors the working list's
            // order, including the two fixed entries.
            mainViewModel.FileSaveSettingsViewModel.RecordSaveInList.Clear();

            for (var i = 0; i < mainViewModel.SelectSaveInViewModel.SelectSaveInListBoxList.Count; i++)
            {
                mainViewModel.FileSaveSettingsViewModel.RecordSaveInList.Add(mainViewModel.SelectSaveInViewModel.SelectSaveInListBoxList[i].StoragePath);

                if (i == 0 || i == 1)
                    continue;

                // An item is inserted only when Contains reports it absent. It goes before the
                // settings list's last element, so [A, B, X] becomes [A, B, C, X] for a new C. The
                // settings list needs at least one element for Count - 1 to be a valid index.
                var isExist =
                    mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsSaveInList.Contains(
                        mainViewModel.SelectSaveInViewModel.SelectSaveInListBoxList[i]);
                if (!isExist)
                    mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsSaveInList.Insert(
                        mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsSaveInList.Count - 1,
                        mainViewModel.SelectSaveInViewModel.SelectSaveInListBoxList[i]);
            }

            // Hiding instead of closing keeps the window object usable, so it can be shown again.
            selectSaveInWindow.Hide();
        }

        #endregion

        #region WindowMoveCloseMethod - Parameter

        private static void WindowMoveCloseMethod(object parameter)
        {
            var selectSaveInWindow = parameter as SelectSaveInWindow;
            var mainViewModel = selectSaveInWindow.DataContext as MainViewModel;

            // False marks the dialog as cancelled, and no list is synced back here.
            mainViewModel.SelectSaveInViewModel.IsCancelOrOK = false;
            //删除的项由文件保存设置在取消后放回两个列表
            selectSaveInWindow.Hide();
        }
        #endregion
    }
}
