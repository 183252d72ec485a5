/*
 * Manages a grid of thumbnail previews whose layout, items, selected index and selected rectangle
 * live in static fields, so every instance reads and writes the same shared state. AddItem adds an
 * item and renders it, CountRowsAndColums picks the grid shape, and CurrentSelectIndex moves the
 * selection while keeping the cached RectParameter in step with the selected item. GetFrameSize
 * rescales four corner points from image coordinates to paper size. Dispose releases the native
 * image of every shared item and empties the list.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

using SyteVia.Models;

namespace SyteVia.ViewModels
{
    public class ThumbnailPreviewViewModel : BaseViewModel, IDisposable
    {
        /// <summary>
        /// This backing field is static, so setting Rows on any instance changes it for all
        /// instances, but only the instance whose setter ran raises the notification.
        /// </summary>
        private static int rows = 2;
        public int Rows
        {
            get { return rows; }
            set { rows = value; OnPropertyChanged("Rows"); }
        }
        private static int colums = 2;
        public int Colums
        {
            get { return colums; }
            set { colums = value; OnPropertyChanged("Colums"); }
        }

        /// <summary>
        /// The list is static and shared by every instance, so replacing it through the setter
        /// swaps the collection for all of them at once.
        /// </summary>
        private static ObservableCollection<ThumbnailPreviewItemViewModel> thumbailPreviewViewModelList = new ObservableCollection<ThumbnailPreviewItemViewModel>();
        public ObservableCollection<ThumbnailPreviewItemViewModel> ThumbailPreviewViewModelList
        {
            get { return ThumbnailPreviewViewModel.thumbailPreviewViewModelList; }
            set { ThumbnailPreviewViewModel.thumbailPreviewViewModelList = value; OnPropertyChanged("ThumbailPreviewViewModelList"); }
        }

        private static int currentSelectIndex = 0;
        /** 选中列表中图片的索引 */
        public int CurrentSelectIndex
        {
            get { return currentSelectIndex; }
            set
            {
                // The index is stored before the range check. An out-of-range value such as -1 is
                // therefore kept, while the cached rectangle stays the one from the last valid
                // selection.
                currentSelectIndex = value;
                // 选中缩略图中的图片后，同时更新RectParameter
                if (currentSelectIndex >= 0 && currentSelectIndex < ThumbnailPreviewViewModel.thumbailPreviewViewModelList.Count)
                {
                    currentRectParameter = ThumbnailPreviewViewModel.thumbailPreviewViewModelList[currentSelectIndex].RectParameter;
                }
                OnPropertyChanged("CurrentSelectIndex");
            }
        }

        private static RectParameterModel currentRectParameter = null;
        /** 选中图片的Rect参数 */
        public RectParameterModel CurrentRectParameter
        {
            // Reading refreshes the cache from the selected item whenever the index is valid. A
            // value assigned through the setter is therefore returned only while the index is out
            // of range or the list is empty. The cache starts as null.
            get
            {
                // 当所选的索引在缩略图列表之内时，才从列表中获取当前的RectParameter
                if (currentSelectIndex >= 0 && currentSelectIndex < ThumbnailPreviewViewModel.thumbailPreviewViewModelList.Count)
                {
                    currentRectParameter = ThumbnailPreviewViewModel.thumbailPreviewViewModelList[currentSelectIndex].RectParameter;
                }
                return ThumbnailPreviewViewModel.currentRectParameter;
            }
            set
            {
                // 当所选的索引在缩略图列表之内时，才从列表中获取当前的RectParameter
                if (currentSelectIndex >= 0 && currentSelectIndex < ThumbnailPreviewViewModel.thumbailPreviewViewModelList.Count)
                {
                    currentRectParameter = ThumbnailPreviewViewModel.thumbailPreviewViewModelList[currentSelectIndex].RectParameter;
                }
                // The assigned value replaces the refresh just above and stays in the shared cache
                // until the next in-range read or selection.
                ThumbnailPreviewViewModel.currentRectParameter = value;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ThumbnailPreviewViewModel()
            : base()
        {
        }

        /// <summary>
        /// 更新当前选中的图片
        /// </summary>
        public void UpdateCurrentItemPreview()
        {
            // A negative or too-large index, including any index on an empty list, is ignored
            // without error.
            if (this.CurrentSelectIndex >= 0 && this.CurrentSelectIndex < this.ThumbailPreviewViewModelList.Count)
            {
                this.ThumbailPreviewViewModelList[CurrentSelectIndex].UpdateImage();
            }
        }

        /// <summary>
        /// 更新指定图片
        /// </summary>
        /// <param name="nIndex">指定图片索引值</param>
        public void UpdateItemPreview(int nIndex)
        {
            // Only the lower bound and a non-empty list are checked. An index equal to or above
            // Count reaches the collection indexer and throws ArgumentOutOfRangeException.
            if ((this.ThumbailPreviewViewModelList.Count > 0) && (nIndex >= 0))
            {
                this.ThumbailPreviewViewModelList[nIndex].UpdateImage();
            }
        }

        /// <summary>
        /// 向列表中添加图片
        /// </summary>
        /// <param name="item">图片参数</param>
        public void AddItem(ThumbnailPreviewItemViewModel item)
        {
            // The item is added to the shared list before its image is rendered, so it stays in
            // the list even if UpdateImage throws.
            this.ThumbailPreviewViewModelList.Add(item);

            item.UpdateImage();
        }

        /// <summary>
        /// 根据图片数量统计使用的行列数
        /// </summary>
        /// <param name="nItemCount">图片数量</param>
        public void CountRowsAndColums(int nItemCount)
        {
            // 1张图：1行1列
            if (1 == nItemCount)
            {
                Rows = 1;
                Colums = 1;
            }
            // 2张图：1行2列
            else if (nItemCount == 2)
            {
                Rows = 1;
                Colums = 2;
            }
            // 3张图到4张图：2行2列
            else if (nItemCount > 2 && nItemCount < 5)
            {
                Rows = 2;
                Colums = 2;
            }
            // 5张图到9张图：3行3列
            else if (nItemCount > 4 && nItemCount < 10)
            {
                Rows = 3;
                Colums = 3;
            }
            // 10张图到12张图：4行3列
            else if (nItemCount > 9 && nItemCount < 13)
            {
                Rows = 4;
                Colums = 3;
            }
            // 13张图到15张图：5行3列
            else if (nItemCount > 12 && nItemCount < 16)
            {
                Rows = 5;
                Colums = 3;
            }
            // 其余：6行3列
            else
            {
                // Zero, negative counts and any count above 15 all land here. For example, 20
                // items still get a 6 by 3 grid of 18 cells.
                Rows = 6;
                Colums = 3;
            }
        }

        // 根据图像大小，计算真实大小框的大小
        public bool GetFrameSize(int nIndex, ref Point pt1, ref Point pt2, ref Point pt3, ref Point pt4, double imageWidth, double imageHeight)
        {
            // nIndex is only range-checked against the shared list and is not used after that. On
            // failure the points are left unchanged and false is returned.
            if ((this.ThumbailPreviewViewModelList.Count <= nIndex) || (nIndex < 0))
            {
                return false;
            }

            // Each coordinate is scaled per axis by the ratio of paper size to image size. For
            // example, with imageWidth 1000 and a paper width of 200, an X of 500 becomes 500 /
            // 1000 * 200 = 100. Point is a struct, so the results reach the caller only through
            // the ref parameters. A zero image dimension gives an infinite or NaN coordinate
            // rather than an exception.
            double paperWidth = PaperSizeModel.MaxWidth;
            double paperHeight = PaperSizeModel.MaxHeight;

            pt1.X = pt1.X / imageWidth * paperWidth;
            pt1.Y = pt1.Y / imageHeight * paperHeight;

            pt2.X = pt2.X / imageWidth * paperWidth;
            pt2.Y = pt2.Y / imageHeight * paperHeight;

            pt3.X = pt3.X / imageWidth * paperWidth;
            pt3.Y = pt3.Y / imageHeight * paperHeight;

            pt4.X = pt4.X / imageWidth * paperWidth;
            pt4.Y = pt4.Y / imageHeight * paperHeight;

            return true;
        }

        #region 资源销毁
        /// <summary>
        /// 资源销毁
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Native images are released whether or not disposing is true, and PtrSrc is zeroed so
            // the item no longer holds the released pointer. Because the list is static, disposing
            // any one instance releases the images held by all instances.
            foreach (ThumbnailPreviewItemViewModel item in thumbailPreviewViewModelList)
            {
                Services.ImageProcessHelper.ReleaseImage(item.PtrSrc);
                item.PtrSrc = IntPtr.Zero;
            }
            // 释放managed memery
            if (disposing)
            {
                // Only the disposing path clears the shared list, after the images have been
                // released above.
                thumbailPreviewViewModelList.Clear();
            }
            // 通知垃圾回收机制不再调用终结器(Finalize方法)，进行释放
            if (disposing)
            {
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        #endregion
    }
}
