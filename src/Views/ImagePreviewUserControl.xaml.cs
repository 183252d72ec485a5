/*
 * Lets the user drag a scanning area on the preview canvas and turns it into a cropping frame in
 * the ImagePreviewViewModel. A press on the bare canvas starts a dashed red rubber-band rectangle
 * and captures the mouse, moves resize it, and release removes it and adds a frame unless it is
 * under 10 by 10. areaStart and areaRectangle carry the drag between the three handlers; a null
 * areaRectangle means no drag is under way.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

using SyteVia.Controls.ManualRect;
using SyteVia.Models;
using SyteVia.Services;
using SyteVia.ViewModels;

namespace SyteVia.Views
{
    public partial class ImagePreviewUserControl : UserControl
    {
        /// <summary>
        /// Canvas point where the drag began; GetArea pairs it with the clamped current point.
        /// </summary>
        private Point areaStart;
        private Rectangle areaRectangle;

        public ImagePreviewUserControl()
        {
            InitializeComponent();
            // Canvas is static on the view model type, so it holds the canvas of the most recently
            // built control.
            ImagePreviewViewModel.Canvas = manualRectCanvas;
        }

        /// <summary>
        /// 删除选中的裁切框
        /// </summary>
        public void DeleteSelectedCroppingFrame()
        {
            ImagePreviewViewModel preview = (DataContext as MainViewModel).ImagePreviewViewModel;
            // ToList takes a snapshot, so removing frames in the loop does not disturb the Where
            // enumeration.
            foreach (ManualRect manualRect in preview.ManualRectList.Where(m => m.IsSelected).ToList())
            {
                preview.RemoveManualRect(manualRect);
            }
        }

        private void Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ImagePreviewViewModel preview = (DataContext as MainViewModel).ImagePreviewViewModel;
            // A drag starts only in area-selection mode, with an image loaded, and when the press
            // hits the canvas itself rather than a child such as an existing frame.
            if (!preview.IsSelectScanningArea || preview.BitmapeImageSource == null || e.OriginalSource != manualRectCanvas)
            {
                return;
            }
            areaStart = e.GetPosition(manualRectCanvas);
            areaRectangle = new Rectangle();
            areaRectangle.Stroke = Brushes.Red;
            areaRectangle.StrokeDashArray = new DoubleCollection(new double[] { 4, 2 });
            Canvas.SetLeft(areaRectangle, areaStart.X);
            Canvas.SetTop(areaRectangle, areaStart.Y);
            manualRectCanvas.Children.Add(areaRectangle);
            // Capture keeps move and up events arriving while the pointer is outside the canvas.
            manualRectCanvas.CaptureMouse();
        }

        private void Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (areaRectangle == null)
            {
                return;
            }
            Rect rect = GetArea(e.GetPosition(manualRectCanvas));
            Canvas.SetLeft(areaRectangle, rect.Left);
            Canvas.SetTop(areaRectangle, rect.Top);
            areaRectangle.Width = rect.Width;
            areaRectangle.Height = rect.Height;
        }

        private void Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (areaRectangle == null)
            {
                return;
            }
            manualRectCanvas.ReleaseMouseCapture();
            manualRectCanvas.Children.Remove(areaRectangle);
            areaRectangle = null;
            Rect rect = GetArea(e.GetPosition(manualRectCanvas));
            // A plain click or a drag under 10 units on either side adds no frame.
            if (rect.Width < 10 || rect.Height < 10)
            {
                return;
            }
            MainViewModel vm = DataContext as MainViewModel;
            RectParameterModel model = vm.CurrentRectParameter.Clone();
            MRectR rectR = new MRectR();
            // Corners clockwise from top-left, truncated to whole units: (10.7, 20.2) to (110.9,
            // 70.5) gives (10,20), (110,20), (110,70), (10,70).
            rectR.Points = new MPoint[]
            {
                new MPoint() { X = (int)rect.Left, Y = (int)rect.Top },
                new MPoint() { X = (int)rect.Right, Y = (int)rect.Top },
                new MPoint() { X = (int)rect.Right, Y = (int)rect.Bottom },
                new MPoint() { X = (int)rect.Left, Y = (int)rect.Bottom },
            };
            model.CurrentRect = rectR;
            vm.ImagePreviewViewModel.AddManualRect(rect, model);
        }

        private Rect GetArea(Point end)
        {
            // Clamping keeps the end inside the canvas, and Rect(Point, Point) orders the corners,
            // so upward or leftward drags still give positive sizes; start (50,50), pointer
            // (-20,300) on a 200 by 200 canvas gives Rect(0,50,50,150).
            end.X = Math.Max(0, Math.Min(manualRectCanvas.ActualWidth, end.X));
            end.Y = Math.Max(0, Math.Min(manualRectCanvas.ActualHeight, end.Y));
            return new Rect(areaStart, end);
        }
    }
}
