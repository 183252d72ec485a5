/*
 * Draws and edits one channel's tone curve on a 255 by 255 canvas whose y grows downward, so the
 * output value is 255 minus y. Points are kept sorted by x; the two end points have no handle, and
 * each inner point has a Thumb, with CurveListThumbs[i] belonging to points[i + 1]. Clicking adds
 * a point and dragging moves one; both redraw the Polyline through a cubic Hermite interpolation
 * with Catmull-Rom tangents and raise HitThumb and PathChanged. The same interpolation gives a
 * 256-entry lookup table, also built statically from saved points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SyteVia.Models
{
    /// <summary>
    /// 色调曲线：在 0-255 的画布坐标（y 向下）上绘制一个通道的曲线
    /// </summary>
    public class CurvePathModel
    {
        public delegate void HitThumbHandler(double X, double Y);
        public event HitThumbHandler HitThumb;
        public event Action PathChanged;

        private const double MAXVALUE = 255;
        private const double THUMBSIZE = 8;

        private readonly Canvas canvas;
        private readonly Polyline path = new Polyline();
        private List<Point> points = new List<Point>();
        /// <summary>
        /// Starts at 2 (hidden), so the constructor puts nothing on the canvas until a caller sets
        /// another type.
        /// </summary>
        private int curveType = 2;

        /// <summary>
        /// 两端之间可拖动的点
        /// </summary>
        public List<Thumb> CurveListThumbs = new List<Thumb>();

        public CurvePathModel(Canvas canvas, Brush brush)
        {
            this.canvas = canvas;
            path.Stroke = brush;
            path.StrokeThickness = 1.5;
            canvas.Background = Brushes.White;
            // The canvas is the size of the value range, so mouse positions map directly to
            // values.
            canvas.Width = MAXVALUE;
            canvas.Height = MAXVALUE;
            canvas.MouseLeftButtonDown += Canvas_MouseLeftButtonDown;
            ResetCurve();
        }

        /// <summary>
        /// 0 当前编辑的曲线，1 只显示，2 隐藏
        /// </summary>
        public void SetCurveType(int type)
        {
            curveType = type;
            // Path and thumbs are removed first so repeated calls never add a child that is
            // already on the canvas.
            canvas.Children.Remove(path);
            foreach (Thumb thumb in CurveListThumbs)
            {
                canvas.Children.Remove(thumb);
            }
            if (type == 2)
            {
                return;
            }
            // Type 1 shows a faded path without thumbs; only type 0 shows thumbs and, through the
            // click handler, accepts new points.
            path.Opacity = type == 0 ? 1 : 0.4;
            canvas.Children.Add(path);
            if (type == 0)
            {
                foreach (Thumb thumb in CurveListThumbs)
                {
                    canvas.Children.Add(thumb);
                }
            }
        }

        public void SetCurvePoint(List<Point> curvePoints)
        {
            // Thumbs are rebuilt for the inner points only, so the end points can never be
            // dragged.
            points = GetSortedPoints(curvePoints);
            foreach (Thumb thumb in CurveListThumbs)
            {
                canvas.Children.Remove(thumb);
            }
            CurveListThumbs.Clear();
            for (int i = 1; i < points.Count - 1; i++)
            {
                CurveListThumbs.Add(CreateThumb(points[i]));
            }
            SetCurveType(curveType);
            Draw();
        }

        /// <summary>
        /// 当前曲线的点（副本），写回框的曲线点列表
        /// </summary>
        public List<Point> GetCurvePoint()
        {
            // A copy, so callers cannot change the internal list.
            return new List<Point>(points);
        }

        public void ResetCurve()
        {
            // The straight line from (0, 255) to (255, 0) in canvas coordinates, where output
            // equals input.
            SetCurvePoint(new List<Point> { new Point(0, MAXVALUE), new Point(MAXVALUE, 0) });
        }

        /// <summary>
        /// 曲线对应的 256 级查找表
        /// </summary>
        public int[] GetCurveColorTable()
        {
            return GetCurveColorTable(points);
        }

        /// <summary>
        /// 保存的曲线点对应的查找表；没有曲线时为直线
        /// </summary>
        public static int[] GetCurveColorTable(List<Point> curvePoints)
        {
            List<Point> sorted = GetSortedPoints(curvePoints);
            int[] table = new int[256];
            for (int x = 0; x < table.Length; x++)
            {
                // Example: on the straight line Interpolate gives 255 - x, so table[x] is x; other
                // results are clamped to 0-255 and rounded.
                double value = MAXVALUE - Interpolate(sorted, x);
                table[x] = (int)Math.Round(Math.Max(0, Math.Min(MAXVALUE, value)));
            }
            return table;
        }

        private static List<Point> GetSortedPoints(List<Point> curvePoints)
        {
            // OrderBy builds a new list, so the caller's list is left unchanged; null or fewer
            // than two points fall back to the straight line.
            List<Point> sorted = curvePoints == null ? new List<Point>() : curvePoints.OrderBy(p => p.X).ToList();
            if (sorted.Count < 2)
            {
                sorted = new List<Point> { new Point(0, MAXVALUE), new Point(MAXVALUE, 0) };
            }
            return sorted;
        }

        private Thumb CreateThumb(Point point)
        {
            Thumb thumb = new Thumb();
            thumb.Width = THUMBSIZE;
            thumb.Height = THUMBSIZE;
            MoveThumb(thumb, point);
            thumb.DragDelta += Thumb_DragDelta;
            return thumb;
        }

        private static void MoveThumb(Thumb thumb, Point point)
        {
            // Offsets by half the thumb size so the thumb is centred on the point.
            Canvas.SetLeft(thumb, point.X - THUMBSIZE / 2);
            Canvas.SetTop(thumb, point.Y - THUMBSIZE / 2);
        }

        private void Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicks on a thumb, or on a curve that is not being edited, pass through untouched.
            if (curveType != 0 || e.OriginalSource is Thumb)
            {
                return;
            }
            e.Handled = true;
            Point point = e.GetPosition(canvas);
            // Clicks at or beyond the end points, or within 1 of an existing point's x, are
            // ignored; distinct x values keep each segment width non-zero in Interpolate.
            if (point.X <= 0 || point.X >= MAXVALUE || points.Any(p => Math.Abs(p.X - point.X) < 1))
            {
                return;
            }
            point.Y = Math.Max(0, Math.Min(MAXVALUE, point.Y));
            // Example: with points at x 0, 128 and 255, a click at 64 gives index 1; the point
            // goes in at 1 and its thumb at 0, because the first point has no thumb.
            int index = points.FindIndex(p => p.X > point.X);
            points.Insert(index, point);
            Thumb thumb = CreateThumb(point);
            CurveListThumbs.Insert(index - 1, thumb);
            canvas.Children.Add(thumb);
            OnChanged(point);
        }

        private void Thumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            Thumb thumb = sender as Thumb;
            // The +1 maps a thumb to its point, because CurveListThumbs skips the first point.
            int index = CurveListThumbs.IndexOf(thumb) + 1;
            Point point = points[index];
            // x stays at least 1 from both neighbours so the order never changes; e.g. with
            // neighbours at 100 and 150 it stays within 101-149.
            point.X = Math.Max(points[index - 1].X + 1, Math.Min(points[index + 1].X - 1, point.X + e.HorizontalChange));
            point.Y = Math.Max(0, Math.Min(MAXVALUE, point.Y + e.VerticalChange));
            points[index] = point;
            MoveThumb(thumb, point);
            OnChanged(point);
        }

        private void OnChanged(Point point)
        {
            // Redrawn before the events are raised, so listeners see the new curve.
            Draw();
            if (HitThumb != null) HitThumb(point.X, point.Y);
            if (PathChanged != null) PathChanged();
        }

        private void Draw()
        {
            PointCollection drawn = new PointCollection();
            // Samples all 256 x values, clamping y to the canvas.
            for (int x = 0; x <= MAXVALUE; x++)
            {
                drawn.Add(new Point(x, Math.Max(0, Math.Min(MAXVALUE, Interpolate(points, x)))));
            }
            path.Points = drawn;
        }

        /// <summary>
        /// 过各点的 Catmull-Rom 曲线在 x 处的 y 值
        /// </summary>
        private static double Interpolate(List<Point> points, double x)
        {
            // The curve is flat before the first point and after the last.
            if (x <= points[0].X) return points[0].Y;
            if (x >= points[points.Count - 1].X) return points[points.Count - 1].Y;
            // i is the start of the segment holding x; it is at least 0 because x is past the
            // first point.
            int i = points.FindIndex(p => p.X >= x) - 1;
            Point p0 = points[Math.Max(i - 1, 0)];
            Point p1 = points[i];
            Point p2 = points[i + 1];
            Point p3 = points[Math.Min(i + 2, points.Count - 1)];
            double t = (x - p1.X) / (p2.X - p1.X);
            // Tangents are neighbour slopes scaled to the segment width; at the ends p0 or p3
            // repeat a segment point, giving a one-sided slope.
            double m1 = (p2.Y - p0.Y) / (p2.X - p0.X) * (p2.X - p1.X);
            double m2 = (p3.Y - p1.Y) / (p3.X - p1.X) * (p2.X - p1.X);
            double t2 = t * t;
            double t3 = t2 * t;
            // Hermite blend: at t = 0 it returns p1.Y and at t = 1 it returns p2.Y.
            return (2 * t3 - 3 * t2 + 1) * p1.Y + (t3 - 2 * t2 + t) * m1 + (-2 * t3 + 3 * t2) * p2.Y + (t3 - t2) * m2;
        }
    }
}
