/*
 * A crop frame drawn as a Grid holding a border, a transparent move thumb over the whole area and
 * eight resize thumbs on the corners and edges. Each thumb's event is re-raised as this frame's
 * own ThumbMoved or ThumbSizeChanged with the same arguments, so listeners subscribe once on the
 * frame. IsSelected only changes the border's colour and thickness.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SyteVia.Controls.ManualRect
{
    /// <summary>
    /// 预览图上的裁切框：一个移动 Thumb 与八个调整大小的 Thumb
    /// </summary>
    public class ManualRect : ContentControl
    {
        public event ManualRectMoveThumb.ThumbMovedEventHandler ThumbMoved;
        public event ManualRectResizeThumb.ThumbSizeChangedEventHandler ThumbSizeChanged;

        /// <summary>
        /// The one border whose colour and thickness IsSelected switches.
        /// </summary>
        private readonly Border border = new Border();
        private bool isSelected;

        public ManualRect()
        {
            // Keeps the frame at least 10 by 10 so its thumbs stay usable.
            MinWidth = 10;
            MinHeight = 10;

            Grid grid = new Grid();
            border.BorderThickness = new Thickness(1);
            border.BorderBrush = Brushes.Blue;
            grid.Children.Add(border);

            ManualRectMoveThumb moveThumb = new ManualRectMoveThumb();
            moveThumb.DataContext = this;
            // Opacity 0 hides the thumb but still lets it take mouse input, so dragging anywhere
            // inside the frame moves it.
            moveThumb.Opacity = 0;
            moveThumb.Cursor = System.Windows.Input.Cursors.SizeAll;
            moveThumb.ThumbMoved += (name, dLeft, dTop, dWidth, dHeight) =>
            {
                if (ThumbMoved != null) ThumbMoved(name, dLeft, dTop, dWidth, dHeight);
            };
            grid.Children.Add(moveThumb);

            VerticalAlignment[] verticals = { VerticalAlignment.Top, VerticalAlignment.Stretch, VerticalAlignment.Bottom };
            HorizontalAlignment[] horizontals = { HorizontalAlignment.Left, HorizontalAlignment.Stretch, HorizontalAlignment.Right };
            // Three by three alignments minus the centre give eight thumbs: four corners and four
            // edges.
            foreach (VerticalAlignment vertical in verticals)
            {
                foreach (HorizontalAlignment horizontal in horizontals)
                {
                    if (vertical == VerticalAlignment.Stretch && horizontal == HorizontalAlignment.Stretch)
                    {
                        continue;
                    }
                    ManualRectResizeThumb resizeThumb = new ManualRectResizeThumb();
                    resizeThumb.DataContext = this;
                    resizeThumb.VerticalAlignment = vertical;
                    resizeThumb.HorizontalAlignment = horizontal;
                    // Corner thumbs are 6 by 6; edge thumbs stretch along their edge (NaN lets
                    // them size to the grid).
                    resizeThumb.Width = horizontal == HorizontalAlignment.Stretch ? double.NaN : 6;
                    resizeThumb.Height = vertical == VerticalAlignment.Stretch ? double.NaN : 6;
                    // A -3 margin centres a 6-pixel thumb on the border line; stretched sides are
                    // inset by 6 so edge thumbs stop short of the corner thumbs.
                    resizeThumb.Margin = new Thickness(horizontal == HorizontalAlignment.Stretch ? 6 : -3, vertical == VerticalAlignment.Stretch ? 6 : -3,
                        horizontal == HorizontalAlignment.Stretch ? 6 : -3, vertical == VerticalAlignment.Stretch ? 6 : -3);
                    // Left and right edges get west-east, top and bottom north-south, top-left and
                    // bottom-right north-west to south-east, the other corners north-east to
                    // south-west.
                    resizeThumb.Cursor = (vertical == VerticalAlignment.Stretch) ? System.Windows.Input.Cursors.SizeWE
                        : (horizontal == HorizontalAlignment.Stretch) ? System.Windows.Input.Cursors.SizeNS
                        : ((vertical == VerticalAlignment.Top) == (horizontal == HorizontalAlignment.Left)) ? System.Windows.Input.Cursors.SizeNWSE : System.Windows.Input.Cursors.SizeNESW;
                    resizeThumb.ThumbSizeChanged += (name, dLeft, dTop, dWidth, dHeight) =>
                    {
                        if (ThumbSizeChanged != null) ThumbSizeChanged(name, dLeft, dTop, dWidth, dHeight);
                    };
                    grid.Children.Add(resizeThumb);
                }
            }
            Content = grid;
        }

        /// <summary>
        /// 是否为当前选中的框
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                // Selected frames are red and 2 thick, others blue and 1 thick.
                border.BorderBrush = value ? Brushes.Red : Brushes.Blue;
                border.BorderThickness = new Thickness(value ? 2 : 1);
            }
        }
    }
}
