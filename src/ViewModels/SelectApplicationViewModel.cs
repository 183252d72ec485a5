/*
 * Bindable state for the window that picks an application: its label and button texts, a list of
 * entries with the selected index, a list of application names, and whether the window ended with
 * OK. Copy carries the list state, but not the texts, into another instance.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using SyteVia.Models;

namespace SyteVia.ViewModels
{
    public class SelectApplicationViewModel : BaseViewModel
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SelectApplicationViewModel()
            : base()
        {
        }

        private string selectApplicationLabelText = null;
        public string SelectApplicationLabelText
        {
            get { return this.selectApplicationLabelText; }
            set { this.selectApplicationLabelText = value; OnPropertyChanged("SelectApplicationLabelText"); }
        }

        private string selectApplicationAddButtonText = null;
        public string SelectApplicationAddButtonText
        {
            get { return this.selectApplicationAddButtonText; }
            set { this.selectApplicationAddButtonText = value; OnPropertyChanged("SelectApplicationAddButtonText"); }
        }

        private string selecteApplicationDeleteButtonText = null;
        public string SelecteApplicationDeleteButtonText
        {
            get { return this.selecteApplicationDeleteButtonText; }
            set { this.selecteApplicationDeleteButtonText = value; OnPropertyChanged("SelecteApplicationDeleteButtonText"); }
        }

        private string selectApplicationOKButtonText = null;
        public string SelectApplicationOKButtonText
        {
            get { return this.selectApplicationOKButtonText; }
            set { this.selectApplicationOKButtonText = value; OnPropertyChanged("SelectApplicationOKButtonText"); }
        }

        private string selectApplicationCancelButtonText = null;
        public string SelectApplicationCancelButtonText
        {
            get { return this.selectApplicationCancelButtonText; }
            set { this.selectApplicationCancelButtonText = value; OnPropertyChanged("SelectApplicationCancelButtonText"); }
        }

        /// <summary>
        /// Starts at 0, the first entry, rather than at no selection.
        /// </summary>
        private int selectApplicationListBoxSelected = 0;
        public int SelectApplicationListBoxSelected
        {
            get { return this.selectApplicationListBoxSelected; }
            set { this.selectApplicationListBoxSelected = value; OnPropertyChanged("SelectApplicationListBoxSelected"); }
        }

        /// <summary>
        /// Copy clears and refills the target's existing collection instead of replacing it, so
        /// views bound to that collection see the changes as collection events.
        /// </summary>
        private ObservableCollection<SystemPicturesAndNameModels> selectApplicationListBoxList = new ObservableCollection<SystemPicturesAndNameModels>();
        public ObservableCollection<SystemPicturesAndNameModels> SelectApplicationListBoxList
        {
            get { return selectApplicationListBoxList; }
            set { selectApplicationListBoxList = value; OnPropertyChanged("SelectApplicationListBoxList"); }
        }

        private List<string> appNameList = new List<string>();
        public List<string> AppNameList
        {
            get { return appNameList; }
            set { appNameList = value; OnPropertyChanged("AppNameList"); }
        }

        /// <summary>
        /// 是否选择“确定”还是 “取消”
        /// </summary>
        public bool IsCancelOrOK
        {
            // A plain auto-property, so setting it raises no PropertyChanged.
            get;
            set;
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="selectApplicationViewModel">选择应用程序 ViewModel</param>
        /// <returns></returns>
        public SelectApplicationViewModel Copy(SelectApplicationViewModel selectApplicationViewModel)
        {
            if (null != this)
            {
                // Copies into the argument and returns it. The target's entries are cleared and
                // refilled with the same items in order, and AppNameList gets a new List holding
                // the same names, so later changes to either name list leave the other alone.
                // Texts and IsCancelOrOK are not copied, and a null argument throws
                // NullReferenceException.
                selectApplicationViewModel.SelectApplicationListBoxList.Clear();
                for (int i = 0; i < this.SelectApplicationListBoxList.Count; ++i)
                {
                    selectApplicationViewModel.SelectApplicationListBoxList.Add(this.SelectApplicationListBoxList[i]);
                }
                // The index is copied after the entries, so it refers to the refilled list.
                selectApplicationViewModel.SelectApplicationListBoxSelected = this.SelectApplicationListBoxSelected;
                selectApplicationViewModel.AppNameList = new List<string>(this.AppNameList);
            }
            return selectApplicationViewModel;
        }
    }
}
