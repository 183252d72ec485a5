/*
 * Canvas for the crop frames that stores its rendered size in static properties on every size
 * change, so thumbs can read limits without a reference to the canvas. Being static, they hold the
 * values of the canvas resized most recently.
 */
using System.Windows;
using System.Windows.Controls;

namespace SyteVia.Controls.ManualRect
{
    /// <summary>
    /// 放置裁切框的画布，记录其实际大小供 Thumb 限制移动范围
    /// </summary>
    public class ManualRectCanvas : Canvas
    {
        public static double CanvasActualWidth { get; set; }

        public static double CanvasActualHeight { get; set; }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            CanvasActualWidth = ActualWidth;
            CanvasActualHeight = ActualHeight;
        }
    }
}
