/*
 * Holds the scanned preview of the whole bed and the crop frames drawn over it. Most of its state
 * sits in static fields, so every instance shares one preview, one frame set and one canvas. Each
 * frame is a ManualRect on the shared Canvas, with an Image placed just below it. Three
 * index-aligned lists tie each frame to its image and its parameter model, and adding or removing
 * a frame changes all three at the same index. Frame positions are preview pixels, and
 * GetFrameSize turns them into inches of the scan area. Canvas must be set before frames are added
 * or removed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using SyteVia.Controls.ManualRect;
using SyteVia.Models;
using SyteVia.Services;

namespace SyteVia.ViewModels
{
    /// <summary>
    /// 预览图：整个扫描区域的图像与其上的裁切框。框的坐标为预览图的像素坐标
    /// </summary>
    public class ImagePreviewViewModel : BaseViewModel
    {
        /// <summary>
        /// Static like the other backing fields, so a value set through one instance is seen by all
        /// of them, while PropertyChanged is raised only on the instance whose setter ran.
        /// </summary>
        private static ImageSource bitmapeImageSource;
        public ImageSource BitmapeImageSource
        {
            get { return bitmapeImageSource; }
            // Setting this also sets Source, so both bound properties follow. When Clear sets null
            // here, Source is cleared too.
            set { bitmapeImageSource = value; OnPropertyChanged("BitmapeImageSource"); Source = value; }
        }

        private static ImageSource source;
        public ImageSource Source
        {
            get { return source; }
            set { source = value; OnPropertyChanged("Source"); }
        }

        private static double rotateTransformAngle;
        public double RotateTransformAngle
        {
            get { return rotateTransformAngle; }
            set { rotateTransformAngle = value; OnPropertyChanged("RotateTransformAngle"); }
        }

        /// <summary>
        /// Starts at 1, meaning no scaling; nothing here limits its range.
        /// </summary>
        private static double zoom = 1;
        public double Zoom
        {
            get { return zoom; }
            set { zoom = value; OnPropertyChanged("Zoom"); }
        }

        private static bool isSelectScanningArea;
        /// <summary>
        /// 在预览图上拖动时添加扫描区域，否则移动框
        /// </summary>
        public bool IsSelectScanningArea
        {
            get { return isSelectScanningArea; }
            set { isSelectScanningArea = value; OnPropertyChanged("IsSelectScanningArea"); }
        }

        /// <summary>
        /// 扫描仪返回的整个扫描区域预览图（CmImage 图像）
        /// </summary>
        public IntPtr PtrSrcBefore { get; set; }
        /// <summary>
        /// Unlike the static fields, these native image handles belong to each instance. PtrSrc is
        /// shown for colour and is the image every frame is cut from; PtrGray and PtrBW are shown
        /// only for scan models 1 and 2.
        /// </summary>
        public IntPtr PtrSrc { get; set; }
        public IntPtr PtrGray { get; set; }
        public IntPtr PtrBW { get; set; }

        /// <summary>
        /// The three lists are parallel: entry i of each describes the same frame, so an index
        /// found in one is used on the other two.
        /// </summary>
        private static List<ManualRect> manualRectList = new List<ManualRect>();
        public List<ManualRect> ManualRectList { get { return manualRectList; } }

        private static List<Image> imageRectList = new List<Image>();
        public List<Image> ImageRectList { get { return imageRectList; } }

        private static List<RectParameterModel> rectParameterList = new List<RectParameterModel>();
        public List<RectParameterModel> RectParameterList { get { return rectParameterList; } }

        private static ManualRect currentManualRect;
        public ManualRect CurrentManualRect
        {
            get { return currentManualRect; }
            // Marks only the given frame as selected and clears the flag on every other frame;
            // null leaves none selected. No PropertyChanged is raised.
            set
            {
                foreach (ManualRect manualRect in manualRectList)
                {
                    manualRect.IsSelected = manualRect == value;
                }
                currentManualRect = value;
            }
        }

        public RectParameterModel CurrentRectParameter
        {
            get
            {
                // Looks up the parallel index; gives null when there is no current frame or it is
                // no longer in the list.
                int index = manualRectList.IndexOf(currentManualRect);
                return index < 0 ? null : rectParameterList[index];
            }
        }

        /// <summary>
        /// 放置框的画布，由 ImagePreviewUserControl 设置
        /// </summary>
        public static ManualRectCanvas Canvas { get; set; }

        /// <summary>
        /// showScanModel picks the displayed image: 1 grey, 2 black-and-white, any other value
        /// colour. frameNumber only grows, because Clear does not reset it, so frame names stay
        /// unique.
        /// </summary>
        private static int showScanModel;
        private static int frameNumber;

        /// <summary>
        /// 按当前扫描模式（彩色、灰度、黑白）显示的预览图
        /// </summary>
        public ImageSource GetPreviewImageSource()
        {
            IntPtr ptr = showScanModel == 1 ? PtrGray : showScanModel == 2 ? PtrBW : PtrSrc;
            return ImageProcessHelper.GetImage(ptr);
        }

        public void UpdateImagePreviewScanModel(int scanModel, int multiColorShowType)
        {
            // Scan model 3 shows whichever of the other modes multiColorShowType names; for
            // example, 3 with type 1 shows PtrGray. Frames are then redrawn, though each is still
            // processed from PtrSrc with its own parameters.
            showScanModel = scanModel == 3 ? multiColorShowType : scanModel;
            BitmapeImageSource = GetPreviewImageSource();
            for (int i = 0; i < manualRectList.Count; i++)
            {
                UpdateManualRectPreview(manualRectList[i], imageRectList[i], rectParameterList[i]);
            }
        }

        /// <summary>
        /// 框内显示按其参数处理后的图像
        /// </summary>
        public void UpdateManualRectPreview(ManualRect manualRect, Image image, RectParameterModel model)
        {
            // The image overlay is moved and sized to match the frame, so the processed picture
            // sits exactly under it.
            double left = System.Windows.Controls.Canvas.GetLeft(manualRect);
            double top = System.Windows.Controls.Canvas.GetTop(manualRect);
            System.Windows.Controls.Canvas.SetLeft(image, left);
            System.Windows.Controls.Canvas.SetTop(image, top);
            image.Width = manualRect.Width;
            image.Height = manualRect.Height;
            // The frame's preview-pixel position and size select the region of PtrSrc to process.
            IntPtr ptrDest = ImageProcessHelper.Process(PtrSrc, model, left, top, manualRect.Width, manualRect.Height);
            image.Source = ImageProcessHelper.GetImage(ptrDest);
            // The ImageSource is taken from ptrDest before the native buffer is released, which is
            // why the release comes last.
            ImageProcessHelper.ReleaseImage(ptrDest);
        }

        public void UpdateCurrentManualRectPreview()
        {
            int index = manualRectList.IndexOf(currentManualRect);
            // Nothing happens when no frame is current.
            if (index >= 0)
            {
                UpdateManualRectPreview(currentManualRect, imageRectList[index], rectParameterList[index]);
            }
        }

        /// <summary>
        /// 框在扫描区域上的位置与大小（英寸）
        /// </summary>
        public void GetFrameSize(int index, ref double startX, ref double startY, ref double width, ref double height)
        {
            ManualRect manualRect = manualRectList[index];
            // Converts preview pixels to inches by the ratio of the scan area to the preview size.
            // For example, with a 12-inch MaxWidth and a 1200-pixel-wide preview the ratio is
            // 0.01, so a frame at left 300 px and 600 px wide gives startX 3 and width 6. This
            // needs a loaded BitmapeImageSource and a valid index.
            double ratioX = PaperSizeModel.MaxWidth / bitmapeImageSource.Width;
            double ratioY = PaperSizeModel.MaxHeight / bitmapeImageSource.Height;
            startX = System.Windows.Controls.Canvas.GetLeft(manualRect) * ratioX;
            startY = System.Windows.Controls.Canvas.GetTop(manualRect) * ratioY;
            width = manualRect.Width * ratioX;
            height = manualRect.Height * ratioY;
        }

        /// <summary>
        /// 添加一个框及其参数
        /// </summary>
        public void AddManualRect(Rect rect, RectParameterModel model)
        {
            // Names run frame1, frame2 and so on. The image, the frame and the model share the
            // name, and OnFrameChanged uses it to find the frame.
            string name = "frame" + (++frameNumber);
            model.Name = name;

            Image image = new Image();
            image.Name = name;
            image.Stretch = Stretch.Fill;
            // Not hit-testable, so clicks pass to the frame instead of being caught by its image.
            image.IsHitTestVisible = false;

            ManualRect manualRect = new ManualRect();
            manualRect.Name = name;
            // A drag smaller than the frame's minimum size is widened to that minimum.
            manualRect.Width = Math.Max(rect.Width, manualRect.MinWidth);
            manualRect.Height = Math.Max(rect.Height, manualRect.MinHeight);
            System.Windows.Controls.Canvas.SetLeft(manualRect, rect.Left);
            System.Windows.Controls.Canvas.SetTop(manualRect, rect.Top);
            manualRect.ThumbMoved += OnFrameChanged;
            manualRect.ThumbSizeChanged += OnFrameChanged;
            // The lambda captures this frame, so a click on it selects it.
            manualRect.PreviewMouseLeftButtonDown += (sender, e) => SelectManualRect(manualRect);

            // The image is added before the frame so that the frame is drawn above it.
            Canvas.Children.Add(image);
            Canvas.Children.Add(manualRect);
            manualRectList.Add(manualRect);
            imageRectList.Add(image);
            rectParameterList.Add(model);
            // The frame is rendered and then selected, which also refreshes the main view model.
            UpdateManualRectPreview(manualRect, image, model);
            SelectManualRect(manualRect);
        }

        /// <summary>
        /// 选中框，其参数成为当前参数
        /// </summary>
        public void SelectManualRect(ManualRect manualRect)
        {
            CurrentManualRect = manualRect;
            // Both calls run on every selection, including the ones that AddManualRect and
            // RemoveManualRect make.
            MainViewModel.Instance.UpdateCurrentRectParameter();
            MainViewModel.Instance.UpateOutputInfo();
        }

        public void RemoveManualRect(ManualRect manualRect)
        {
            int index = manualRectList.IndexOf(manualRect);
            // A frame that is not in the list is ignored.
            if (index < 0)
            {
                return;
            }
            Canvas.Children.Remove(manualRect);
            Canvas.Children.Remove(imageRectList[index]);
            // The same index is removed from all three lists to keep them aligned.
            manualRectList.RemoveAt(index);
            imageRectList.RemoveAt(index);
            rectParameterList.RemoveAt(index);
            // If the removed frame was current, the last remaining frame becomes current; with
            // none left, the main view model is refreshed with no current frame.
            if (currentManualRect == manualRect)
            {
                currentManualRect = null;
                if (manualRectList.Count > 0)
                {
                    SelectManualRect(manualRectList[manualRectList.Count - 1]);
                }
                else
                {
                    MainViewModel.Instance.UpdateCurrentRectParameter();
                    MainViewModel.Instance.UpateOutputInfo();
                }
            }
        }

        /// <summary>
        /// 清除预览图与所有框
        /// </summary>
        public void Clear()
        {
            //先清除图像：去掉最后一个框时输出信息显示扫描尺寸
            BitmapeImageSource = null;
            // Removes index 0 until the list is empty. Whenever the removed frame was current,
            // another frame is selected and the main view model is refreshed.
            while (manualRectList.Count > 0)
            {
                RemoveManualRect(manualRectList[0]);
            }
            ImageProcessHelper.ReleaseImage(PtrSrcBefore);
            ImageProcessHelper.ReleaseImage(PtrSrc);
            ImageProcessHelper.ReleaseImage(PtrGray);
            ImageProcessHelper.ReleaseImage(PtrBW);
            // The handles are zeroed so they no longer refer to the released images.
            PtrSrcBefore = PtrSrc = PtrGray = PtrBW = IntPtr.Zero;
            // Refreshed once more, because the loop above makes these calls only when it removes
            // the current frame, and not at all when there were no frames.
            MainViewModel.Instance.UpdateCurrentRectParameter();
            MainViewModel.Instance.UpateOutputInfo();
        }

        /// <summary>
        /// Runs when a frame's thumb moves or resizes it. The frame is found by the name
        /// AddManualRect gave it, and a name that is not found is ignored.
        /// </summary>
        private void OnFrameChanged(string name, double dLeft, double dTop, double dWidth, double dHeight)
        {
            int index = manualRectList.FindIndex(m => m.Name == name);
            if (index >= 0)
            {
                // The reported left and top are applied to the frame before its preview is
                // redrawn, so the image follows the new position.
                System.Windows.Controls.Canvas.SetLeft(manualRectList[index], dLeft);
                System.Windows.Controls.Canvas.SetTop(manualRectList[index], dTop);
                UpdateManualRectPreview(manualRectList[index], imageRectList[index], rectParameterList[index]);
                MainViewModel.Instance.UpateOutputInfo();
            }
        }
    }
}
