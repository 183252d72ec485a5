/*
 * Holds the display texts, item list, selected index and dialog result for a save-location
 * selection view, and each property setter raises a change notification so bound controls refresh.
 * Copy moves the list contents and the selection from this instance into another existing
 * instance, and leaves the target's texts and IsCancelOrOK unchanged.
 */
using System.Collections.ObjectModel;

using SyteVia.Models;

namespace SyteVia.ViewModels
{
    public class SelectSaveInViewModel : BaseViewModel
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SelectSaveInViewModel()
            : base()
        {
        }

        /// <summary>
        /// The five text properties start as null and callers fill them in. Each setter notifies on
        /// every assignment, even when the value is the same.
        /// </summary>
        private string selectSaveInLabelText = null;
        public string SelectSaveInLabelText
        {
            get { return this.selectSaveInLabelText; }
            set { this.selectSaveInLabelText = value; OnPropertyChanged("SelectSaveInLabelText"); }
        }

        private string selectSaveInAddButtonText = null;
        public string SelectSaveInAddButtonText
        {
            get { return this.selectSaveInAddButtonText; }
            set { this.selectSaveInAddButtonText = value; OnPropertyChanged("SelectSaveInAddButtonText"); }
        }

        private string selecteSaveInDeleteButtonText = null;
        public string SelecteSaveInDeleteButtonText
        {
            get { return this.selecteSaveInDeleteButtonText; }
            set { this.selecteSaveInDeleteButtonText = value; OnPropertyChanged("SelecteSaveInDeleteButtonText"); }
        }

        private string selectSaveInOKButtonText = null;
        public string SelectSaveInOKButtonText
        {
            get { return this.selectSaveInOKButtonText; }
            set { this.selectSaveInOKButtonText = value; OnPropertyChanged("SelectSaveInOKButtonText"); }
        }

        private string selectSaveInCancelButtonText = null;
        public string SelectSaveInCancelButtonText
        {
            get { return this.selectSaveInCancelButtonText; }
            set { this.selectSaveInCancelButtonText = value; OnPropertyChanged("SelectSaveInCancelButtonText"); }
        }

        /// <summary>
        /// This is an index into SelectSaveInListBoxList and starts at 0. No setter here checks it
        /// against the list's Count, so 0 is kept even when the list is empty.
        /// </summary>
        private int selectSaveInListBoxSelected = 0;
        public int SelectSaveInListBoxSelected
        {
            get { return this.selectSaveInListBoxSelected; }
            set { this.selectSaveInListBoxSelected = value; OnPropertyChanged("SelectSaveInListBoxSelected"); }
        }

        /// <summary>
        /// Each instance creates its own collection. Assigning a new collection raises a
        /// notification for the property, whereas Copy changes the existing collection, so its
        /// CollectionChanged events reach bound views instead.
        /// </summary>
        private ObservableCollection<SystemPicturesAndNameModels> selectSaveInListBoxList = new ObservableCollection<SystemPicturesAndNameModels>();
        public ObservableCollection<SystemPicturesAndNameModels> SelectSaveInListBoxList
        {
            get { return selectSaveInListBoxList; }
            set { selectSaveInListBoxList = value; OnPropertyChanged("SelectSaveInListBoxList"); }
        }

        /// <summary>
        /// 是否选择“确定”还是 “取消”
        /// </summary>
        public bool IsCancelOrOK
        {
            get;
            set;
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="selectSaveInViewModel">选择保存目录 ViewModel</param>
        /// <returns></returns>
        public SelectSaveInViewModel Copy(SelectSaveInViewModel selectSaveInViewModel)
        {
            if (null != this)
            {
                // The target is cleared and refilled with the same item references, not clones, so
                // both view models share each SystemPicturesAndNameModels object. For example,
                // copying a 3-item list into a 5-item target leaves the target with exactly those
                // 3 items.
                selectSaveInViewModel.SelectSaveInListBoxList.Clear();
                for (int i = 0; i < this.SelectSaveInListBoxList.Count; ++i)
                {
                    selectSaveInViewModel.SelectSaveInListBoxList.Add(this.SelectSaveInListBoxList[i]);
                }
                // The index is copied after the list so that it points into the refilled items.
                // The return value is the argument itself, so calls can be chained.
                selectSaveInViewModel.SelectSaveInListBoxSelected = this.SelectSaveInListBoxSelected;
            }
            return selectSaveInViewModel;
        }
    }
}
