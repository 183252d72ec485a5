/*
 * A drag thumb that moves the ManualRect it is bound to across its canvas, keeping the whole rect
 * inside the canvas size held statically by ManualRectCanvas. Each drag step clamps the new
 * position, raises ThumbMoved with the rect's name and new geometry, and then sets Canvas.Left and
 * Canvas.Top.
 */
using System.Windows.Controls;
using SyteVia.Models;
using System.Windows;
using SyteVia.ViewModels;
using System.Windows.Interop;
using System.Windows.Controls.Primitives;
using SyteVia.Services;

namespace SyteVia.Controls.ManualRect
{
    public class ManualRectMoveThumb : Thumb
    {
        public delegate void ThumbMovedEventHandler(string name, double dLeft, double dTop, double dWidth, double dHeight);
        public event ThumbMovedEventHandler ThumbMoved;

        public ManualRectMoveThumb()
        {
            DragDelta += new DragDeltaEventHandler(ManualRectMoveThumb_DragDelta);
        }

        void ManualRectMoveThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            ManualRect manualRect = this.DataContext as ManualRect;
            if (manualRect == null)
            {
                return;
            }

            double dLeft = Canvas.GetLeft(manualRect);
            double dTop = Canvas.GetTop(manualRect);

            double dCanvasActualWidth = ManualRectCanvas.CanvasActualWidth;
            double dCanvasActualHeight = ManualRectCanvas.CanvasActualHeight;

            // Don't allow it to move outside the Canvas.Left
            double dblLeft = dLeft + e.HorizontalChange;
            dblLeft = ((dblLeft < 0)) ? 0 : dblLeft;
            // The left edge is clamped first, then the right edge; with canvas width 500, rect
            // width 100, left 380 and a change of +50, 430 becomes 400. A rect wider than the
            // canvas ends up with a negative left.
            dblLeft = (((dblLeft + manualRect.Width) > (dCanvasActualWidth))) ? (dCanvasActualWidth - manualRect.Width) : dblLeft;

            // Don't allow it to move outside the Canvas.Bottom
            double dblTop = dTop + e.VerticalChange;
            dblTop = ((dblTop < 0)) ? 0 : dblTop;
            dblTop = (((dblTop + manualRect.Height) > (dCanvasActualHeight))) ? (dCanvasActualHeight - manualRect.Height) : dblTop;

            ThumbMoved(manualRect.Name, dblLeft, dblTop, manualRect.Width, manualRect.Height);

            Canvas.SetLeft(manualRect, dblLeft);
            Canvas.SetTop(manualRect, dblTop);
        }
    }
}
