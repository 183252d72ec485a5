/*
 * Resize handle for a ManualRect placed on a canvas. A drag moves the edge named by the thumb's
 * own VerticalAlignment and HorizontalAlignment. It keeps the rectangle inside the canvas size
 * held in ManualRectCanvas and stops it shrinking past its minimum size. It then writes the new
 * position and size to the rectangle and reports them with the rectangle's name through
 * ThumbSizeChanged.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace SyteVia.Controls.ManualRect
{
    public class ManualRectResizeThumb : Thumb
    {
        public delegate void ThumbSizeChangedEventHandler(string name, double dLeft, double dTop, double dWidth, double dHeight);
        public event ThumbSizeChangedEventHandler ThumbSizeChanged;

        public ManualRectResizeThumb()
        {
            DragDelta += new DragDeltaEventHandler(ManualRectResizeThumb_DragDelta);
        }

        private void ManualRectResizeThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            // The rectangle to resize is found through the thumb's DataContext. With any other
            // DataContext the drag changes nothing but is still marked handled.
            ManualRect designer = this.DataContext as ManualRect;

            if (designer != null)
            {
                double deltaVertical, deltaHorizontal;
                double oldLeft = Canvas.GetLeft(designer);
                double oldTop = Canvas.GetTop(designer);

                double width = ManualRectCanvas.CanvasActualWidth;
                double height = ManualRectCanvas.CanvasActualHeight;

                double dLeft = oldLeft;
                double dTop = oldTop;
                double dWidth = designer.Width;
                double dHeight = designer.Height;

                switch (VerticalAlignment)
                {
                    case VerticalAlignment.Bottom:
                        // Bottom edge: the height grows with the drag, shrinks by at most
                        // ActualHeight minus MinHeight, and stops at the canvas bottom. Example:
                        // top 300, height 150, canvas height 420; dragging down 40 gives 190, and
                        // 300 + 190 exceeds 420, so the height becomes 120.
                        deltaVertical = Math.Min(-e.VerticalChange, designer.ActualHeight - designer.MinHeight);
                        dHeight = designer.Height - deltaVertical;
                        dHeight = (oldTop + dHeight) > height ? (height - oldTop) : dHeight;
                        break;
                    case VerticalAlignment.Top:
                        // Top edge: the top moves down by at most ActualHeight minus MinHeight and
                        // never goes above 0. The height changes by exactly the distance the top
                        // actually moved, so the bottom edge stays fixed.
                        deltaVertical = Math.Min(e.VerticalChange, designer.ActualHeight - designer.MinHeight);
                        dTop = oldTop + deltaVertical;
                        dTop = dTop < 0 ? 0 : dTop;
                        dHeight = designer.Height - (dTop - oldTop);
                        break;
                    default:
                        break;
                }

                switch (HorizontalAlignment)
                {
                    case HorizontalAlignment.Left:
                        // Same rule as the top edge, applied to the left edge and the width, so
                        // the right edge stays fixed.
                        deltaHorizontal = Math.Min(e.HorizontalChange, designer.ActualWidth - designer.MinWidth);
                        dLeft = oldLeft + deltaHorizontal;
                        dLeft = dLeft < 0 ? 0 : dLeft;
                        dWidth = designer.Width - (dLeft - oldLeft);
                        break;
                    case HorizontalAlignment.Right:
                        deltaHorizontal = Math.Min(-e.HorizontalChange, designer.ActualWidth - designer.MinWidth);
                        dWidth = designer.Width - deltaHorizontal;
                        dWidth = (oldLeft + dWidth) > width ? (width - oldLeft) : dWidth;
                        break;
                    default:
                        break;
                }

                Canvas.SetTop(designer, dTop);
                Canvas.SetLeft(designer, dLeft);
                designer.Width = dWidth;
                designer.Height = dHeight;
                if (ThumbSizeChanged != null) ThumbSizeChanged(designer.Name, dLeft, dTop, dWidth, dHeight);
            }

            e.Handled = true;
        }
    }
}
