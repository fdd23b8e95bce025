// Stand-in for the chart control of System.Windows.Forms.DataVisualization (Debian's Mono ships only a skeleton whose
// Chart.BeginInit and ChartAreas.Add throw NotImplementedException): a plain line chart with the members the program
// calls. It draws the enabled series of the first chart area against a time axis, a primary and a secondary Y axis,
// point markers with their labels, and reports a range selected with the mouse on the X axis. It redraws when a
// series is switched on or off or a point's marker or label changes, as the real chart does.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    [Flags]
    public enum AntiAliasingStyles { None = 0, Text = 1, Graphics = 2, All = 3 }

    public enum TextOrientation { Auto, Horizontal, Rotated90, Rotated270, Stacked }

    public enum DateTimeIntervalType { Auto, Number, Years, Months, Weeks, Days, Hours, Minutes, Seconds, Milliseconds, NotSet }

    public enum MarkerStyle { None, Square, Circle, Diamond, Triangle, Cross, Star4, Star5, Star6, Star10 }

    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }

    public enum AxisType { Primary, Secondary }

    public enum SeriesChartType { Point, Line }

    public enum ChartValueType { Auto, Double, Int32, String, DateTime }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
    }

    public class LabelStyle
    {
        public Font Font { get; set; }
        public string Format { get; set; }
    }

    public class AxisScaleView
    {
        public bool Zoomable { get; set; }

        /// <summary>
        /// This stub does nothing here, and because it never zooms, Zoomable has no effect. The
        /// real ZoomReset undoes the given number of zoom steps.
        /// </summary>
        public void ZoomReset(int numberOfViews)
        {
        }
    }

    public class Axis
    {
        internal double Minimum, Maximum;
        internal float PixelStart, PixelLength;

        public string Title { get; set; }
        public Font TitleFont { get; set; }
        public StringAlignment TitleAlignment { get; set; }
        public TextOrientation TextOrientation { get; set; }
        public Grid MajorGrid { get; } = new Grid();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public bool IsLabelAutoFit { get; set; }
        public AxisScaleView ScaleView { get; } = new AxisScaleView();

        public double PixelPositionToValue(double position)
        {
            if (PixelLength <= 0)
                throw new ArgumentException("The axis has not been drawn yet.");
            return Minimum + (position - PixelStart) / PixelLength * (Maximum - Minimum);
        }

        internal float ValueToPixel(double value)
        {
            return PixelStart + (float)((value - Minimum) / (Maximum - Minimum) * PixelLength);
        }
    }

    public class Cursor
    {
        internal double SelectionStart = double.NaN, SelectionEnd = double.NaN;

        /// <summary>
        /// The stub does not use Interval, IntervalType, IsUserEnabled or LineColor. The real chart
        /// snaps a selection to Interval and draws the cursor line in LineColor.
        /// </summary>
        public double Interval { get; set; }
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color LineColor { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }

        public void SetSelectionPosition(double newStart, double newEnd)
        {
            SelectionStart = newStart;
            SelectionEnd = newEnd;
        }
    }

    public class ChartArea
    {
        internal Chart Chart;

        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();

        public void RecalculateAxesScale()
        {
            Chart?.Invalidate();
        }
    }

    public class DataPoint
    {
        internal Action Changed;
        private string label;
        private MarkerStyle markerStyle;

        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public bool IsEmpty { get; set; }
        public string Label { get { return label; } set { label = value; Changed?.Invoke(); } }
        public string LabelToolTip { get; set; }
        public MarkerStyle MarkerStyle { get { return markerStyle; } set { markerStyle = value; Changed?.Invoke(); } }
        public int MarkerBorderWidth { get; set; }
        public Color MarkerBorderColor { get; set; }
        public ChartDashStyle LabelBorderDashStyle { get; set; }
        public int LabelBorderWidth { get; set; }
        public Color LabelBorderColor { get; set; }
        public Color LabelBackColor { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal Series Series;
        private bool suspended;

        /// <summary>Adds a point; a DateTime x is stored as OLE date, a null y makes an empty point.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            var y = yValue == null || yValue.Length == 0 ? null : yValue[0];
            Add(new DataPoint()
            {
                XValue = xValue is DateTime ? ((DateTime)xValue).ToOADate() : Convert.ToDouble(xValue),
                YValues = new[] { y == null ? 0d : Convert.ToDouble(y) },
                IsEmpty = y == null
            });
            return Count - 1;
        }

        public void Invalidate()
        {
            Changed();
        }

        public void SuspendUpdates()
        {
            suspended = true;
        }

        public void ResumeUpdates()
        {
            suspended = false;
            Changed();
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            item.Changed = Changed;
            base.InsertItem(index, item);
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed();
        }

        private void Changed()
        {
            if (!suspended && Series != null && Series.Chart != null)
                Series.Chart.Invalidate();
        }
    }

    public class Series
    {
        internal Chart Chart;
        private bool enabled = true;

        public Series(string name)
        {
            Name = name;
            Points = new DataPointCollection() { Series = this };
        }

        public string Name { get; set; }
        public bool Enabled { get { return enabled; } set { enabled = value; Chart?.Invalidate(); } }
        public AxisType YAxisType { get; set; }
        /// <summary>
        /// The stub stores ToolTip and LabelToolTip but never shows them. The real chart displays
        /// them when the pointer hovers over the series or point.
        /// </summary>
        public string ToolTip { get; set; }
        public SeriesChartType ChartType { get; set; }
        public ChartValueType XValueType { get; set; }
        public Color Color { get; set; }
        public DataPointCollection Points { get; private set; }
    }

    public class CursorEventArgs : EventArgs
    {
        public CursorEventArgs(ChartArea chartArea, Axis axis, double newSelectionStart, double newSelectionEnd)
        {
            ChartArea = chartArea;
            Axis = axis;
            NewSelectionStart = newSelectionStart;
            NewSelectionEnd = newSelectionEnd;
        }

        public ChartArea ChartArea { get; private set; }
        public Axis Axis { get; private set; }
        public double NewSelectionStart { get; set; }
        public double NewSelectionEnd { get; set; }
    }

    public class ChartElementCollection<T> : Collection<T>
    {
        private readonly Action<T> added;

        internal ChartElementCollection(Action<T> added)
        {
            this.added = added;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            added(item);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            added(default(T));
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        private const int Left = 70, Right = 70, Top = 15, Bottom = 45;
        private float? dragStart, dragEnd;

        public Chart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            ChartAreas = new ChartElementCollection<ChartArea>(a => { if (a != null) a.Chart = this; Invalidate(); });
            Series = new ChartElementCollection<Series>(s => { if (s != null) s.Chart = this; Invalidate(); });
        }

        public event EventHandler<CursorEventArgs> SelectionRangeChanged;

        public ChartElementCollection<ChartArea> ChartAreas { get; private set; }
        /// <summary>
        /// Unlike the real chart's ChartAreas and Series collections, these have no indexer that
        /// looks an element up by name.
        /// </summary>
        public ChartElementCollection<Series> Series { get; private set; }
        public AntiAliasingStyles AntiAliasing { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void ResetAutoValues()
        {
            Invalidate();
        }

        public void SaveImage(Stream imageStream, ImageFormat format)
        {
            // The stub saves a bitmap of at least 750×380 pixels, whatever the control's size. The
            // real chart saves the image at its own width and height.
            using (var bitmap = new Bitmap(Math.Max(Width, 750), Math.Max(Height, 380)))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                    Draw(graphics, new Rectangle(Point.Empty, bitmap.Size));
                bitmap.Save(imageStream, format);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (ChartAreas.Count > 0 && ChartAreas[0].CursorX.IsUserSelectionEnabled && e.Button == MouseButtons.Left)
                dragStart = dragEnd = e.X;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragStart.HasValue)
            {
                dragEnd = e.X;
                Invalidate();
            }
        }

        /// <summary>
        /// The stub raises only SelectionRangeChanged, once when the button is released. The real
        /// chart also raises SelectionRangeChanging while the selection is being dragged.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!dragStart.HasValue)
                return;
            var area = ChartAreas[0];
            var start = area.AxisX.PixelPositionToValue(dragStart.Value);
            var end = area.AxisX.PixelPositionToValue(e.X);
            dragStart = dragEnd = null;
            area.CursorX.SetSelectionPosition(start, end);
            SelectionRangeChanged?.Invoke(this, new CursorEventArgs(area, area.AxisX, area.CursorX.SelectionStart, area.CursorX.SelectionEnd));
            Invalidate();
        }

        private void Draw(Graphics g, Rectangle bounds)
        {
            g.Clear(BackColor);
            if (ChartAreas.Count == 0)
                return;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The stub draws only the first chart area and ignores grid lines, AntiAliasing, label
            // auto-fit and text orientation. The real chart draws every area and honours these
            // properties.
            var area = ChartAreas[0];
            var plot = new RectangleF(bounds.Left + Left, bounds.Top + Top, Math.Max(1, bounds.Width - Left - Right), Math.Max(1, bounds.Height - Top - Bottom));
            var shown = Series.Where(s => s.Enabled && s.Points.Count > 0).ToList();
            Scale(area.AxisX, shown.SelectMany(s => s.Points).Select(p => p.XValue), plot.Left, plot.Width, false);
            Scale(area.AxisY, shown.Where(s => s.YAxisType == AxisType.Primary).SelectMany(Values), plot.Bottom, -plot.Height, true);
            Scale(area.AxisY2, shown.Where(s => s.YAxisType == AxisType.Secondary).SelectMany(Values), plot.Bottom, -plot.Height, true);

            var font = area.AxisX.LabelStyle.Font ?? Font;
            using (var axisPen = new Pen(Color.Black))
            {
                g.DrawRectangle(axisPen, plot.X, plot.Y, plot.Width, plot.Height);
                for (var i = 0; i <= 4; i++)
                {
                    var x = area.AxisX.Minimum + i * (area.AxisX.Maximum - area.AxisX.Minimum) / 4;
                    var text = shown.Any(s => s.XValueType == ChartValueType.DateTime) ? DateTime.FromOADate(x).ToString(area.AxisX.LabelStyle.Format) : x.ToString("G4");
                    var size = g.MeasureString(text, font);
                    g.DrawString(text, font, Brushes.Black, area.AxisX.ValueToPixel(x) - size.Width / 2, plot.Bottom + 3);
                    DrawYLabel(g, area.AxisY, i, plot.Left, true, font);
                    DrawYLabel(g, area.AxisY2, i, plot.Right, false, font);
                }
            }
            if (!string.IsNullOrEmpty(area.AxisY.Title))
                g.DrawString(area.AxisY.Title, area.AxisY.TitleFont ?? font, Brushes.Black, bounds.Left + 2, bounds.Top + 2);
            if (!string.IsNullOrEmpty(area.AxisY2.Title))
            {
                var size = g.MeasureString(area.AxisY2.Title, area.AxisY2.TitleFont ?? font);
                g.DrawString(area.AxisY2.Title, area.AxisY2.TitleFont ?? font, Brushes.Black, bounds.Right - size.Width - 2, bounds.Top + 2);
            }

            g.SetClip(plot);
            foreach (var series in shown)
                DrawSeries(g, area, series, font);
            if (dragStart.HasValue && dragEnd.HasValue)
            {
                using (var brush = new SolidBrush(Color.FromArgb(60, Color.Blue)))
                    g.FillRectangle(brush, Math.Min(dragStart.Value, dragEnd.Value), plot.Top, Math.Abs(dragEnd.Value - dragStart.Value), plot.Height);
            }
            g.ResetClip();
        }

        private static IEnumerable<double> Values(Series series)
        {
            return series.Points.Where(p => !p.IsEmpty).Select(p => p.YValues[0]);
        }

        private static void Scale(Axis axis, IEnumerable<double> values, float start, float length, bool pad)
        {
            var list = values.ToList();
            axis.Minimum = list.Count > 0 ? list.Min() : 0;
            axis.Maximum = list.Count > 0 ? list.Max() : 1;
            var margin = axis.Maximum - axis.Minimum;
            if (margin <= 0)
                margin = Math.Max(Math.Abs(axis.Maximum) * 0.01, 1);
            if (pad || axis.Maximum <= axis.Minimum)
            {
                axis.Minimum -= margin * 0.05;
                axis.Maximum += margin * 0.05;
            }
            axis.PixelStart = start;
            axis.PixelLength = length;
        }

        private static void DrawYLabel(Graphics g, Axis axis, int step, float x, bool left, Font font)
        {
            var value = axis.Minimum + step * (axis.Maximum - axis.Minimum) / 4;
            var text = value.ToString("G5");
            var size = g.MeasureString(text, font);
            g.DrawString(text, font, Brushes.Black, left ? x - size.Width - 3 : x + 3, axis.ValueToPixel(value) - size.Height / 2);
        }

        private static void DrawSeries(Graphics g, ChartArea area, Series series, Font font)
        {
            var yAxis = series.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY;
            // The stub draws every series as connected lines, including series of type Point. The
            // real chart draws a Point series as markers without connecting lines.
            using (var pen = new Pen(series.Color, 1.5f))
            {
                PointF? previous = null;
                foreach (var point in series.Points)
                {
                    if (point.IsEmpty)
                    {
                        previous = null;
                        continue;
                    }
                    var current = new PointF(area.AxisX.ValueToPixel(point.XValue), yAxis.ValueToPixel(point.YValues[0]));
                    if (previous.HasValue)
                        g.DrawLine(pen, previous.Value, current);
                    previous = current;
                }
            }
            foreach (var point in series.Points.Where(p => !p.IsEmpty && (p.MarkerStyle != MarkerStyle.None || !string.IsNullOrEmpty(p.Label))))
            {
                var x = area.AxisX.ValueToPixel(point.XValue);
                var y = yAxis.ValueToPixel(point.YValues[0]);
                // The stub draws every marker style as the same 8-pixel circle. The real chart
                // draws squares, diamonds, triangles, crosses and stars as named by MarkerStyle.
                if (point.MarkerStyle != MarkerStyle.None)
                {
                    using (var brush = new SolidBrush(series.Color))
                        g.FillEllipse(brush, x - 4, y - 4, 8, 8);
                    using (var border = new Pen(point.MarkerBorderColor, Math.Max(1, point.MarkerBorderWidth)))
                        g.DrawEllipse(border, x - 4, y - 4, 8, 8);
                }
                if (!string.IsNullOrEmpty(point.Label))
                {
                    var size = g.MeasureString(point.Label, font);
                    var box = new RectangleF(x - size.Width / 2, y - size.Height - 8, size.Width, size.Height);
                    using (var back = new SolidBrush(point.LabelBackColor.IsEmpty ? Color.White : point.LabelBackColor))
                        g.FillRectangle(back, box);
                    using (var border = new Pen(point.LabelBorderColor, Math.Max(1, point.LabelBorderWidth)))
                        g.DrawRectangle(border, box.X, box.Y, box.Width, box.Height);
                    g.DrawString(point.Label, font, Brushes.Black, box.Location);
                }
            }
        }
    }
}
