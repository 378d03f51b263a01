// Stand-in for System.Windows.Forms.DataVisualization.Charting.Chart (the .NET Framework chart
// control). Mono ships only an empty shell of that assembly. This one binds its series to a
// DataTable and draws them as lines on the first chart area, with axes, grids, axis titles,
// chart titles and the legend, on screen and into SaveImage. Only the members the program calls.

using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The chart control.</summary>
    public class Chart : Control, ISupportInitialize
    {
        internal static readonly Font DefaultChartFont = new Font(FontFamily.GenericSansSerif, 8f);

        private static readonly Color[] DefaultColors = { Color.Blue, Color.Red, Color.Green, Color.Orange };

        private const float Pad = 5f;
        private const float TickLength = 5f;
        private const float SampleWidth = 24f;

        private object _dataSource;
        private bool _bound;
        private bool _painting;

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            ChartAreas = new ChartElementCollection<ChartArea>(this);
            Series = new SeriesCollection(this);
            Legends = new ChartElementCollection<Legend>(this);
            Titles = new TitleCollection(this);
        }

        public ChartElementCollection<ChartArea> ChartAreas { get; }

        public SeriesCollection Series { get; }

        public ChartElementCollection<Legend> Legends { get; }

        public TitleCollection Titles { get; }

        /// <summary>The DataTable the series' X and Y value members name columns of; bound before the next drawing.</summary>
        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; OnElementsChanged(); }
        }

        public ChartColorPalette Palette { get; set; }

        /// <summary>Series colours, given to the series in their order.</summary>
        public Color[] PaletteCustomColors { get; set; } = new Color[0];

        /// <summary>Raised after layout, before anything is drawn.</summary>
        public event EventHandler<ChartPaintEventArgs> PrePaint;

        /// <summary>Raised on zoom or scroll; the stand-in has neither, so it is never raised.</summary>
        public event EventHandler<ViewEventArgs> AxisViewChanged { add { } remove { } }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>Fills each series' points from the DataSource rows: X from XValueMember, Y from YValueMembers.</summary>
        public void DataBind()
        {
            _bound = true;
            var table = _dataSource as DataTable;
            foreach (Series series in Series)
            {
                series.Points.Clear();
                if (table == null || string.IsNullOrEmpty(series.YValueMembers))
                {
                    continue;
                }
                var yMembers = series.YValueMembers.Split(',').Select(member => member.Trim()).ToArray();
                for (var i = 0; i < table.Rows.Count; i++)
                {
                    var row = table.Rows[i];
                    var point = new DataPoint { YValues = new double[yMembers.Length] };
                    point.XValue = string.IsNullOrEmpty(series.XValueMember) ? i + 1 : ToDouble(row[series.XValueMember], point);
                    for (var j = 0; j < yMembers.Length; j++)
                    {
                        point.YValues[j] = ToDouble(row[yMembers[j]], point);
                    }
                    series.Points.Add(point);
                }
            }
        }

        /// <summary>Draws the chart at its size and saves it to a file.</summary>
        public void SaveImage(string imageFileName, ImageFormat format)
        {
            using (var bitmap = RenderBitmap())
            {
                bitmap.Save(imageFileName, format);
            }
        }

        /// <summary>Draws the chart at its size and writes it to a stream.</summary>
        public void SaveImage(Stream imageStream, ImageFormat format)
        {
            using (var bitmap = RenderBitmap())
            {
                bitmap.Save(imageStream, format);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Render(e.Graphics, ClientSize);
            base.OnPaint(e);
        }

        /// <summary>Called when series, data or members change: rebind and repaint.</summary>
        internal void OnElementsChanged()
        {
            _bound = false;
            InvalidateChart();
        }

        /// <summary>Repaints, except for changes made while drawing (PrePaint handlers).</summary>
        internal void InvalidateChart()
        {
            if (!_painting)
            {
                Invalidate();
            }
        }

        private static double ToDouble(object value, DataPoint point)
        {
            if (value == null || value == DBNull.Value)
            {
                point.IsEmpty = true;
                return 0;
            }
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        private Bitmap RenderBitmap()
        {
            var bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            using (var graphics = Graphics.FromImage(bitmap))
            {
                Render(graphics, bitmap.Size);
            }
            return bitmap;
        }

        private void Render(Graphics g, Size size)
        {
            _painting = true;
            try
            {
                if (!_bound && _dataSource != null)
                {
                    DataBind();
                }
                g.Clear(BackColor);
                if (ChartAreas.Count == 0 || size.Width < 2 || size.Height < 2)
                {
                    return;
                }
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // Only the first chart area is laid out and drawn. The .NET chart draws every area
                // in ChartAreas.
                var area = ChartAreas[0];
                var shown = Series.Where(series => series.Enabled).ToList();
                var hasY2 = shown.Any(series => series.YAxisType == AxisType.Secondary);
                Arrange(g, size, area, shown, hasY2);
                PrePaint?.Invoke(this, new ChartPaintEventArgs());
                DrawArea(g, area, hasY2);
                DrawSeries(g, area, shown);
                if (Legends.Count > 0)
                {
                    // Only the first legend is drawn. The .NET chart draws each legend in Legends.
                    DrawLegend(g, Legends[0].Position.ToPixels(size), shown);
                }
                foreach (var title in Titles.Where(title => title.Visible))
                {
                    DrawTitle(g, title, title.Position.Auto ? title.DockedBounds : title.Position.ToPixels(size));
                }
            }
            finally
            {
                _painting = false;
            }
        }

        /// <summary>Lays out docked titles, the legend and the plot, and scales the axes.</summary>
        private void Arrange(Graphics g, Size size, ChartArea area, List<Series> shown, bool hasY2)
        {
            var top = Pad;
            foreach (var title in Titles)
            {
                title.DockedBounds = RectangleF.Empty;
                if (title.Visible && title.Position.Auto && title.Text.Length > 0)
                {
                    var height = g.MeasureString(title.Text, title.Font, (int)(size.Width - 2 * Pad)).Height;
                    title.DockedBounds = new RectangleF(Pad, top, size.Width - 2 * Pad, height);
                    top += height;
                }
            }

            var right = size.Width - Pad;
            if (Legends.Count > 0)
            {
                var width = shown.Count == 0 ? 0 : Math.Min(size.Width / 2f,
                    shown.Max(series => g.MeasureString(series.Name, DefaultChartFont).Width) + SampleWidth + 3 * Pad);
                var height = shown.Count == 0 ? 0 : shown.Count * LegendItemHeight(g) + 2 * Pad;
                Legends[0].Position.SetComputed(new RectangleF(right - width, top, width, height), size);
                right -= width + (width > 0 ? Pad : 0);
            }

            ScaleAxis(area.AxisX, shown, series => true, point => new[] { point.XValue });
            ScaleAxis(area.AxisY, shown, series => series.YAxisType == AxisType.Primary, point => point.YValues);
            ScaleAxis(area.AxisY2, shown, series => series.YAxisType == AxisType.Secondary || !hasY2, point => point.YValues);

            var fontHeight = DefaultChartFont.GetHeight(g);
            var left = Pad + TitleHeight(g, area.AxisY) + MaxLabelWidth(g, area.AxisY) + TickLength + 2;
            var plotRight = hasY2
                ? right - TitleHeight(g, area.AxisY2) - MaxLabelWidth(g, area.AxisY2) - TickLength - 2
                : right - g.MeasureString(area.AxisX.FormatLabel(area.AxisX.ViewMaximum), DefaultChartFont).Width / 2;
            var bottom = size.Height - Pad - TitleHeight(g, area.AxisX) - fontHeight - TickLength - 2;
            top += fontHeight / 2;
            var plot = RectangleF.FromLTRB(left, top, Math.Max(left + 1, plotRight), Math.Max(top + 1, bottom));
            area.AxisX.PlotArea = area.AxisY.PlotArea = area.AxisY2.PlotArea = plot;
        }

        private static void ScaleAxis(Axis axis, List<Series> shown, Func<Series, bool> onAxis,
            Func<DataPoint, double[]> values)
        {
            var data = shown.Where(onAxis).SelectMany(series => series.Points)
                .Where(point => !point.IsEmpty).SelectMany(values).ToList();
            axis.Scale(data.Count > 0, data.Count > 0 ? data.Min() : 0, data.Count > 0 ? data.Max() : 0);
        }

        private void DrawArea(Graphics g, ChartArea area, bool hasY2)
        {
            var plot = area.AxisX.PlotArea;
            DrawGrid(g, area.AxisX, area.AxisX.MinorGrid, area.AxisX.Step / 5);
            DrawGrid(g, area.AxisY, area.AxisY.MinorGrid, area.AxisY.Step / 5);
            DrawGrid(g, area.AxisX, area.AxisX.MajorGrid, area.AxisX.Step);
            DrawGrid(g, area.AxisY, area.AxisY.MajorGrid, area.AxisY.Step);
            if (hasY2)
            {
                DrawGrid(g, area.AxisY2, area.AxisY2.MajorGrid, area.AxisY2.Step);
            }

            using (var pen = new Pen(Color.Black))
            {
                if (area.BorderDashStyle != ChartDashStyle.NotSet)
                {
                    pen.DashStyle = ToDashStyle(area.BorderDashStyle);
                    g.DrawRectangle(pen, plot.X, plot.Y, plot.Width, plot.Height);
                    pen.DashStyle = DashStyle.Solid;
                }
                g.DrawLine(pen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                g.DrawLine(pen, plot.Left, plot.Top, plot.Left, plot.Bottom);
                DrawScale(g, pen, area.AxisX, plot.Bottom, 1);
                DrawScale(g, pen, area.AxisY, plot.Left, -1);
                if (hasY2)
                {
                    g.DrawLine(pen, plot.Right, plot.Top, plot.Right, plot.Bottom);
                    DrawScale(g, pen, area.AxisY2, plot.Right, 1);
                }
            }
        }

        private static void DrawGrid(Graphics g, Axis axis, Grid grid, double step)
        {
            if (!grid.Enabled || grid.LineDashStyle == ChartDashStyle.NotSet)
            {
                return;
            }
            var plot = axis.PlotArea;
            using (var pen = new Pen(grid.LineColor, grid.LineWidth) { DashStyle = ToDashStyle(grid.LineDashStyle) })
            {
                foreach (var value in axis.Ticks(step))
                {
                    var p = (float)axis.ValueToPixelPosition(value);
                    if (axis.IsVertical) { g.DrawLine(pen, plot.Left, p, plot.Right, p); }
                    else { g.DrawLine(pen, p, plot.Top, p, plot.Bottom); }
                }
            }
        }

        /// <summary>Draws an axis' ticks, labels and title outside the plot; side is 1 for below/right, -1 for left.</summary>
        private static void DrawScale(Graphics g, Pen pen, Axis axis, float line, int side)
        {
            var ticks = new[] { axis.MinorTickMark, axis.MajorTickMark };
            for (var i = 0; i < ticks.Length; i++)
            {
                if (!ticks[i].Enabled)
                {
                    continue;
                }
                var length = side * (i == 0 ? TickLength / 2 : TickLength);
                foreach (var value in axis.Ticks(i == 0 ? axis.Step / 5 : axis.Step))
                {
                    var p = (float)axis.ValueToPixelPosition(value);
                    if (axis.IsVertical) { g.DrawLine(pen, line, p, line + length, p); }
                    else { g.DrawLine(pen, p, line, p, line + length); }
                }
            }

            var offset = TickLength + 2;
            var lastEnd = float.MinValue;
            var extent = 0f;
            foreach (var value in axis.Ticks(axis.Step))
            {
                var text = axis.FormatLabel(value);
                var textSize = g.MeasureString(text, DefaultChartFont);
                var p = (float)axis.ValueToPixelPosition(value);
                if (axis.IsVertical)
                {
                    var x = side > 0 ? line + offset : line - offset - textSize.Width;
                    g.DrawString(text, DefaultChartFont, Brushes.Black, x, p - textSize.Height / 2);
                    extent = Math.Max(extent, textSize.Width);
                }
                else if (p - textSize.Width / 2 >= lastEnd)
                {
                    g.DrawString(text, DefaultChartFont, Brushes.Black, p - textSize.Width / 2, line + offset);
                    lastEnd = p + textSize.Width / 2 + 2;
                    extent = textSize.Height;
                }
            }

            if (axis.Title.Length == 0)
            {
                return;
            }
            var titleSize = g.MeasureString(axis.Title, axis.TitleFont);
            var plot = axis.PlotArea;
            var state = g.Save();
            if (axis.IsVertical)
            {
                var x = side > 0 ? line + offset + extent + 2 + titleSize.Height : line - offset - extent - 2 - titleSize.Height;
                g.TranslateTransform(x, plot.Top + plot.Height / 2);
                g.RotateTransform(side > 0 ? 90 : -90);
                g.DrawString(axis.Title, axis.TitleFont, Brushes.Black, -titleSize.Width / 2, 0);
            }
            else
            {
                g.DrawString(axis.Title, axis.TitleFont, Brushes.Black, plot.Left + (plot.Width - titleSize.Width) / 2, line + offset + extent + 2);
            }
            g.Restore(state);
        }

        private void DrawSeries(Graphics g, ChartArea area, List<Series> shown)
        {
            var plot = area.AxisX.PlotArea;
            var state = g.Save();
            g.SetClip(RectangleF.Inflate(plot, 1, 1));
            foreach (var series in shown)
            {
                var yAxis = series.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY;
                using (var pen = new Pen(SeriesColor(series), Math.Max(1, series.BorderWidth)))
                {
                    DataPoint previous = null;
                    foreach (var point in series.Points)
                    {
                        if (previous != null && !previous.IsEmpty && !point.IsEmpty)
                        {
                            DrawClippedLine(g, pen, plot,
                                area.AxisX.ValueToPixelPosition(previous.XValue), yAxis.ValueToPixelPosition(previous.YValues[0]),
                                area.AxisX.ValueToPixelPosition(point.XValue), yAxis.ValueToPixelPosition(point.YValues[0]));
                        }
                        previous = point;
                    }
                }
            }
            g.Restore(state);
        }

        /// <summary>Draws the part of a segment inside the plot (Liang-Barsky), so far-off points stay drawable.</summary>
        private static void DrawClippedLine(Graphics g, Pen pen, RectangleF r, double x1, double y1, double x2, double y2)
        {
            double t0 = 0, t1 = 1, dx = x2 - x1, dy = y2 - y1;
            var p = new[] { -dx, dx, -dy, dy };
            var q = new[] { x1 - r.Left, r.Right - x1, y1 - r.Top, r.Bottom - y1 };
            for (var i = 0; i < 4; i++)
            {
                if (p[i] == 0)
                {
                    if (q[i] < 0) { return; }
                    continue;
                }
                var t = q[i] / p[i];
                if (p[i] < 0) { t0 = Math.Max(t0, t); } else { t1 = Math.Min(t1, t); }
            }
            if (t0 > t1 || double.IsNaN(t0) || double.IsNaN(t1))
            {
                return;
            }
            g.DrawLine(pen, (float)(x1 + t0 * dx), (float)(y1 + t0 * dy), (float)(x1 + t1 * dx), (float)(y1 + t1 * dy));
        }

        private void DrawLegend(Graphics g, RectangleF bounds, List<Series> shown)
        {
            var itemHeight = LegendItemHeight(g);
            for (var i = 0; i < shown.Count; i++)
            {
                var y = bounds.Top + Pad + i * itemHeight;
                using (var pen = new Pen(SeriesColor(shown[i]), Math.Max(1, shown[i].BorderWidth)))
                {
                    g.DrawLine(pen, bounds.Left + Pad, y + itemHeight / 2, bounds.Left + Pad + SampleWidth, y + itemHeight / 2);
                }
                var textBounds = new RectangleF(bounds.Left + 2 * Pad + SampleWidth, y, bounds.Right - bounds.Left - 3 * Pad - SampleWidth, itemHeight);
                g.DrawString(shown[i].Name, DefaultChartFont, Brushes.Black, textBounds, new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter });
            }
        }

        private static void DrawTitle(Graphics g, Title title, RectangleF bounds)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }
            if (title.BackColor.A > 0)
            {
                using (var brush = new SolidBrush(title.BackColor))
                {
                    g.FillRectangle(brush, bounds);
                }
            }
            // Only LightDownwardDiagonal is drawn as a hatch here, and any other hatch style is
            // ignored. The .NET chart draws every ChartHatchStyle.
            if (title.BackHatchStyle == ChartHatchStyle.LightDownwardDiagonal)
            {
                var hatchColor = title.BackSecondaryColor.IsEmpty ? Color.Black : title.BackSecondaryColor;
                using (var brush = new HatchBrush(HatchStyle.LightDownwardDiagonal, hatchColor, Color.Transparent))
                {
                    g.FillRectangle(brush, bounds);
                }
            }
            if (title.Text.Length > 0)
            {
                g.DrawString(title.Text, title.Font, Brushes.Black, bounds, ToStringFormat(title.Alignment));
            }
        }

        private Color SeriesColor(Series series)
        {
            var colors = PaletteCustomColors != null && PaletteCustomColors.Length > 0 ? PaletteCustomColors : DefaultColors;
            return colors[Math.Max(0, Series.IndexOf(series)) % colors.Length];
        }

        private static float LegendItemHeight(Graphics g) => DefaultChartFont.GetHeight(g) + 2;

        private static float TitleHeight(Graphics g, Axis axis) =>
            axis.Title.Length == 0 ? 0 : g.MeasureString(axis.Title, axis.TitleFont).Height + 2;

        private static float MaxLabelWidth(Graphics g, Axis axis) =>
            axis.Ticks(axis.Step).Select(value => g.MeasureString(axis.FormatLabel(value), DefaultChartFont).Width).DefaultIfEmpty(0).Max();

        /// <summary>
        /// Every dash style other than Dash is drawn solid, so Dot, DashDot and DashDotDot lose
        /// their pattern. The .NET chart draws each of those styles.
        /// </summary>
        private static DashStyle ToDashStyle(ChartDashStyle style) => style == ChartDashStyle.Dash ? DashStyle.Dash : DashStyle.Solid;

        private static StringFormat ToStringFormat(ContentAlignment alignment)
        {
            var format = new StringFormat();
            var value = (int)alignment;
            // ContentAlignment: Top* 0x1-0x4, Middle* 0x10-0x40, Bottom* 0x100-0x400; Left 1, Center 2, Right 4 in each.
            var column = (value & 0x111) != 0 ? 0 : (value & 0x222) != 0 ? 1 : 2;
            format.Alignment = column == 0 ? StringAlignment.Near : column == 1 ? StringAlignment.Center : StringAlignment.Far;
            format.LineAlignment = value < 0x10 ? StringAlignment.Near : value < 0x100 ? StringAlignment.Center : StringAlignment.Far;
            return format;
        }
    }
}
