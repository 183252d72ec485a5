/*
 * Static commands behind the application-selection window, each taking that window as its
 * parameter and reaching the MainViewModel through its DataContext. Add lets the user pick an .exe
 * and appends it, with its icon, unless its path is already listed. Delete removes the selected
 * entry and, when the lists' counts differ, the matching entries in the file-save combo list and
 * AppNameList. OK rebuilds AppNameList from the list box and copies new entries into the combo
 * list, while Cancel only records that choice. Both hide the window rather than close it, so it
 * can be shown again.
 */
using IxneLia_TWAIN.Services;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Input;
using SyteVia.Models;
using SyteVia.Services;
using SyteVia.ViewModels;
using SyteVia.Views;

namespace SyteVia.Commands
{
    public class SelectApplicationCommand
    {

        /// <summary>
        /// 根据窗口移动命令传进来的参数,得到的窗口
        /// </summary>
        public static ICommand WindowMoveCommand { get; set; }

        public static ICommand WindowCloseCommand { get; set; }

        public static ICommand AddButtonCommand { get; set; }

        public static ICommand DeleteButtonCommand { get; set; }

        public static ICommand OKButtonCommand { get; set; }

        static SelectApplicationCommand()
        {
            //建议使用委托的形式来处理窗口移动
            WindowMoveCommand = new RelayCommand(WindowMoveMethod);

            WindowCloseCommand = new RelayCommand(WindowMoveCloseMethod);

            AddButtonCommand = new RelayCommand(AddButtonMethod);

            DeleteButtonCommand = new RelayCommand(DeleteButtonMethod);

            OKButtonCommand = new RelayCommand(OKButtonMethod);

        }


        private static void WindowMoveMethod(object parameter)
        {
            SelectApplicationWindow moveWindow = parameter as SelectApplicationWindow;
            //直接调用窗口控件的自带的方法即可实现窗口的移动
            moveWindow.DragMove();

        }

        private static void AddButtonMethod(object parameter)
        {
            SelectApplicationWindow selectApplication = parameter as SelectApplicationWindow;

            // Relies on the window's DataContext being the MainViewModel; the selection list and
            // file-save settings are both reached through it.
            MainViewModel VM = selectApplication.DataContext as MainViewModel;


            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "exe文件|*.exe";
            // The dialog's result is not read; if the user cancels, FileName stays empty and the
            // check further down skips adding anything.
            ofd.ShowDialog();


            //根据路径获取其相应的图片
            Icon icon = GetSystemIcon.GetDirectoryIcon(ofd.FileName);

            //添加前先清空缓存,防止出现无限添加的错误
            myApplicationListBoxPath.Clear();
            string str = ofd.FileName;
            // Duplicates are found by exact string equality on StoragePath, so "C:\App\a.exe" and
            // "c:\app\a.exe" count as two different entries.
            foreach (SystemPicturesAndNameModels item in VM.SelectApplicationViewModel.SelectApplicationListBoxList)
            {
                if (item.StoragePath == str)
                {
                    return;
                }
            }
            //判断是否在该地址的时候按照的了系统应用
            if (!ofd.FileName.Equals(""))
            {
                VM.SelectApplicationViewModel.SelectApplicationListBoxList.Add(new SystemPicturesAndNameModels() { StoragePath = ofd.FileName, SystemPicture = GetSystemIcon.Transformation(icon) });
            }

        }

        private static void DeleteButtonMethod(object parameter)
        {
            SelectApplicationWindow selectApplication = parameter as SelectApplicationWindow;

            MainViewModel VM = selectApplication.DataContext as MainViewModel;

            // A selection of -1 returns at once without changing any list.
            if (VM.SelectApplicationViewModel.SelectApplicationListBoxSelected == -1)
            {
                return;
            }
            // Index 0 can never be removed here; the user is shown the model's DefaultNotDelete
            // text instead.
            if (VM.SelectApplicationViewModel.SelectApplicationListBoxSelected == 0)
            {
                VM.Model.Prompt.GetPromptBox(VM.Model.DefaultNotDelete, false, false, null, null, VM.Model.OK);
                return;
            }

            // Starts at 1 to skip the combo list's first entry. On each path match the shared list
            // is cleared and the selected entry stored, so afterwards it holds that entry only if
            // its path appears in the combo list; otherwise it keeps whatever it held before.
            for (int i = 1; i < VM.FileSaveSettingsViewModel.FileSaveSettingApplicationComboBoxList.Count; i++)
            {
                //找到要自动删除的项
                string path1 = VM.FileSaveSettingsViewModel.FileSaveSettingApplicationComboBoxList[i].StoragePath;
                string path2 = VM.SelectApplicationViewModel.SelectApplicationListBoxList[VM.SelectApplicationViewModel.SelectApplicationListBoxSelected].StoragePath;
                if (path1.Equals(path2))
                {
                    myApplicationListBoxPath.Clear();
                    //将要自动删除项保存
                    myApplicationListBoxPath.Add(VM.SelectApplicationViewModel.SelectApplicationListBoxList[VM.SelectApplicationViewModel.SelectApplicationListBoxSelected]);
                }

            }

            //进行循环应用多个,然后相互关联
            try
            {
                // Example: with 3 list-box entries, 4 combo entries and index 2 selected, the
                // counts differ, so index 2 is removed from the combo list, AppNameList and the
                // list box. When the counts are equal, only the list box loses its entry.
                if (VM.FileSaveSettingsViewModel.FileSaveSettingApplicationComboBoxList.Count != VM.SelectApplicationViewModel.SelectApplicationListBoxList.Count)
                {
                    VM.FileSaveSettingsViewModel.FileSaveSettingApplicationComboBoxList.RemoveAt(VM.SelectApplicationViewModel.SelectApplicationListBoxSelected);
                    VM.SelectApplicationViewModel.AppNameList.RemoveAt(VM.SelectApplicationViewModel.SelectApplicationListBoxSelected);
                }
                // Any exception from these removals is caught and ignored, and removals already
                // done stay done.
                VM.SelectApplicationViewModel.SelectApplicationListBoxList.RemoveAt(VM.SelectApplicationViewModel.SelectApplicationListBoxSelected);

            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Shared by Add and Delete and exposed through the static property below.
        /// </summary>
        private static List<SystemPicturesAndNameModels> myApplicationListBoxPath = new List<SystemPicturesAndNameModels>();
        public static List<SystemPicturesAndNameModels> MyApplicationListBoxPath
        {
            get { return SelectApplicationCommand.myApplicationListBoxPath; }
            set { SelectApplicationCommand.myApplicationListBoxPath = value; }
        }

        private static void OKButtonMethod(object parameter)
        {
            SelectApplicationWindow selectApplication = parameter as SelectApplicationWindow;
            MainViewModel VM = selectApplication.DataContext as MainViewModel;

            // true marks that the dialog ended with OK; the Cancel command sets false.
            VM.SelectApplicationViewModel.IsCancelOrOK = true;
            // Cleared first so that AppNameList mirrors the list box's current order with no
            // leftovers.
            VM.SelectApplicationViewModel.AppNameList.Clear();
            //判断存储的列表的个数
            for (int i = 0; i < VM.SelectApplicationViewModel.SelectApplicationListBoxList.Count; i++)
            {
                VM.SelectApplicationViewModel.AppNameList.Add(VM.SelectApplicationViewModel.SelectApplicationListBoxList[i].StoragePath);
                // Entry 0 is only added to AppNameList, never inserted into the combo list.
                if (i != 0)
                {
                    bool r = VM.FileSaveSettingsViewModel.FileSaveSettingApplicationComboBoxList.Contains(VM.SelectApplicationViewModel.SelectApplicationListBoxList[i]);
                    if (!r)
                    {
                        // Inserting at Count - 1 places the entry just before the combo list's
                        // last item, so that item stays at the end; with 3 combo entries, the new
                        // one goes to index 2 and the old index 2 moves to 3.
                        VM.FileSaveSettingsViewModel.FileSaveSettingApplicationComboBoxList.Insert(VM.FileSaveSettingsViewModel.FileSaveSettingApplicationComboBoxList.Count - 1, VM.SelectApplicationViewModel.SelectApplicationListBoxList[i]);
                    }
                }
            }


            selectApplication.Hide();
        }

        private static void WindowMoveCloseMethod(object parameter)
        {

            SelectApplicationWindow moveWindow = parameter as SelectApplicationWindow;

            MainViewModel VM = moveWindow.DataContext as MainViewModel;

            // Only the cancel flag is set; none of the lists are changed here before the window is
            // hidden.
            VM.SelectApplicationViewModel.IsCancelOrOK = false;
            //删除的项由文件保存设置在取消后放回两个列表
            moveWindow.Hide();
        }



    }
}
