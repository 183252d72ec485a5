/*
 * Static WPF commands for the image preview and thumbnail panes. Each command takes the pane's
 * user control as its parameter and reaches the shared MainViewModel through that control's
 * DataContext. Most handlers change one view-model property: the view mode, the zoom factor, the
 * rotation angle, the scanning-area tool flag, or the selection or check state of frames and
 * thumbnails. Switching modes and picking a thumbnail end in UpdateCurrentRectParameter, and
 * rotating ends in UpdateRotate, so the dependent state is refreshed after the property has
 * changed. Fit-in-window and delete also need the concrete ImagePreviewUserControl, for its scroll
 * viewer and its frame deletion.
 */
using System.Windows;
using SyteVia.Models;
using SyteVia.ViewModels;
using System.Windows.Controls;
using SyteVia.Services;
using SyteVia.Views;
using System.Windows.Input;
using SyteVia.Controls.ManualRect;

namespace SyteVia.Commands
{
    /// <summary>
    /// 预览图与缩略图的命令，参数为 ImagePreviewUserControl 或 ThumbnailPreviewUserControl
    /// </summary>
    class ImagePreviewCommand
    {
        public static ICommand SwitchThumbnailCommand { get; set; }
        public static ICommand SwitchPreviewCommand { get; set; }
        public static ICommand ClearPreviewAreaCommand { get; set; }
        public static ICommand SelectScanningAreaCommand { get; set; }
        public static ICommand MoveFrameCommand { get; set; }
        public static ICommand ZoomInCommand { get; set; }
        public static ICommand ZoomOutCommand { get; set; }
        public static ICommand FitInWindowCommand { get; set; }
        public static ICommand LeftRotationCommand { get; set; }
        public static ICommand RightRotationCommand { get; set; }
        public static ICommand SelectAllCommand { get; set; }
        public static ICommand DeleteCommand { get; set; }
        public static ICommand CheckAllCommand { get; set; }
        public static ICommand UncheckAllCommand { get; set; }
        public static ICommand ThumbnailSelectedCommand { get; set; }

        static ImagePreviewCommand()
        {
            SwitchThumbnailCommand = new RelayCommand(SwitchThumbnailMethod);
            SwitchPreviewCommand = new RelayCommand(SwitchPreviewMethod);
            ClearPreviewAreaCommand = new RelayCommand(ClearPreviewAreaMethod);
            SelectScanningAreaCommand = new RelayCommand(SelectScanningAreaMethod);
            MoveFrameCommand = new RelayCommand(MoveFrameMethod);
            ZoomInCommand = new RelayCommand(ZoomInMethod);
            ZoomOutCommand = new RelayCommand(ZoomOutMethod);
            FitInWindowCommand = new RelayCommand(FitInWindowMethod);
            LeftRotationCommand = new RelayCommand(LeftRotationMethod);
            RightRotationCommand = new RelayCommand(RightRotationMethod);
            SelectAllCommand = new RelayCommand(SelectAllMethod);
            DeleteCommand = new RelayCommand(DeleteMethod);
            CheckAllCommand = new RelayCommand(CheckAllMethod);
            UncheckAllCommand = new RelayCommand(UncheckAllMethod);
            ThumbnailSelectedCommand = new RelayCommand(ThumbnailSelectedMethod);
        }

        /// <summary>
        /// Returns null when the control's DataContext is not a MainViewModel. A parameter that is
        /// null or not a UserControl throws NullReferenceException here, so bindings must pass the
        /// control itself.
        /// </summary>
        private static MainViewModel GetViewModel(object parameter)
        {
            return (parameter as UserControl).DataContext as MainViewModel;
        }

        /// <summary>
        /// Mode 0 shows the image preview and mode 1 the thumbnails; any other value hides both
        /// panes. UpdateCurrentRectParameter runs after PreviewType is set, so it sees the new
        /// mode.
        /// </summary>
        public static void SwitchView(MainViewModel vm, int previewType)
        {
            vm.PreviewType = previewType;
            vm.MainImagePreviewVisibility = previewType == 0 ? Visibility.Visible : Visibility.Hidden;
            vm.MainThumbnailPreviewVisibility = previewType == 1 ? Visibility.Visible : Visibility.Hidden;
            vm.UpdateCurrentRectParameter();
        }

        private static void SwitchThumbnailMethod(object parameter)
        {
            SwitchView(GetViewModel(parameter), 1);
        }

        private static void SwitchPreviewMethod(object parameter)
        {
            SwitchView(GetViewModel(parameter), 0);
        }

        private static void ClearPreviewAreaMethod(object parameter)
        {
            MainViewModel vm = GetViewModel(parameter);
            vm.ThumbnailPreviewViewModel.Dispose();
            vm.ImagePreviewViewModel.Clear();
        }

        private static void SelectScanningAreaMethod(object parameter)
        {
            GetViewModel(parameter).ImagePreviewViewModel.IsSelectScanningArea = true;
        }

        private static void MoveFrameMethod(object parameter)
        {
            GetViewModel(parameter).ImagePreviewViewModel.IsSelectScanningArea = false;
        }

        private static void ZoomInMethod(object parameter)
        {
            // ZoomOutMethod divides by the same 1.25 factor, so steps in and out cancel: 1.0
            // becomes 1.25, then 1.5625, and two steps out return it to 1.0 up to rounding.
            GetViewModel(parameter).ImagePreviewViewModel.Zoom *= 1.25;
        }

        private static void ZoomOutMethod(object parameter)
        {
            GetViewModel(parameter).ImagePreviewViewModel.Zoom /= 1.25;
        }

        private static void FitInWindowMethod(object parameter)
        {
            ImagePreviewUserControl view = parameter as ImagePreviewUserControl;
            ImagePreviewViewModel preview = GetViewModel(parameter).ImagePreviewViewModel;
            // With no image loaded there is nothing to fit, so the zoom stays unchanged.
            if (preview.BitmapeImageSource == null)
            {
                return;
            }
            // At 90 or 270 degrees the image lies on its side, so its width and height are swapped
            // before fitting. For example, a 4000 by 3000 image at 90 degrees in an 800 by 600
            // viewer gives min(800/3000, 600/4000) = min(0.267, 0.15) = 0.15.
            bool isTurned = preview.RotateTransformAngle == 90 || preview.RotateTransformAngle == 270;
            double width = isTurned ? preview.BitmapeImageSource.Height : preview.BitmapeImageSource.Width;
            double height = isTurned ? preview.BitmapeImageSource.Width : preview.BitmapeImageSource.Height;
            // The smaller ratio makes the whole image fit in both directions. This needs the
            // parameter to be an ImagePreviewUserControl, because view is null otherwise.
            preview.Zoom = System.Math.Min(view.scrollViewer.ActualWidth / width, view.scrollViewer.ActualHeight / height);
        }

        private static void Rotate(MainViewModel vm, double angle)
        {
            // Adding 360 before the modulo keeps the result non-negative, because C# % keeps the
            // sign of the left operand. From 0, a left turn gives (0 - 90 + 360) % 360 = 270
            // rather than -90. From 270, a right turn gives 720 % 360 = 0. From a multiple of 90
            // the angle stays at 0, 90, 180 or 270, the values FitInWindowMethod tests.
            vm.ImagePreviewViewModel.RotateTransformAngle = (vm.ImagePreviewViewModel.RotateTransformAngle + angle + 360) % 360;
            vm.UpdateRotate();
        }

        private static void LeftRotationMethod(object parameter)
        {
            Rotate(GetViewModel(parameter), -90);
        }

        private static void RightRotationMethod(object parameter)
        {
            Rotate(GetViewModel(parameter), 90);
        }

        private static void SelectAllMethod(object parameter)
        {
            // Only turns selection on: frames that are already selected stay selected, and nothing
            // is deselected.
            foreach (ManualRect manualRect in GetViewModel(parameter).ImagePreviewViewModel.ManualRectList)
            {
                manualRect.IsSelected = true;
            }
        }

        /// <summary>
        /// Deletion is left to the control, so the parameter must be the ImagePreviewUserControl
        /// itself and not just any user control.
        /// </summary>
        private static void DeleteMethod(object parameter)
        {
            (parameter as ImagePreviewUserControl).DeleteSelectedCroppingFrame();
        }

        private static void CheckAllMethod(object parameter)
        {
            foreach (ThumbnailPreviewItemViewModel item in GetViewModel(parameter).ThumbnailPreviewViewModel.ThumbailPreviewViewModelList)
            {
                item.IsChecked = true;
            }
        }

        private static void UncheckAllMethod(object parameter)
        {
            foreach (ThumbnailPreviewItemViewModel item in GetViewModel(parameter).ThumbnailPreviewViewModel.ThumbailPreviewViewModelList)
            {
                item.IsChecked = false;
            }
        }

        private static void ThumbnailSelectedMethod(object parameter)
        {
            MainViewModel vm = GetViewModel(parameter);
            // Choosing a thumbnail refreshes the rect parameters only in thumbnail mode; in
            // image-preview mode it changes nothing here.
            if (vm.PreviewType == 1)
            {
                vm.UpdateCurrentRectParameter();
            }
        }
    }
}
