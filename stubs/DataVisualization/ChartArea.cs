// Stand-in for System.Windows.Forms.DataVisualization.Charting (the .NET Framework chart control):
// the chart area and its axes, grids, tick marks, labels, scale view and cursors. Mono ships only
// an empty shell of that assembly. Only the members the program calls are here; there is no zoom.

using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The plot area with its X, Y and secondary Y axes.</summary>
    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this, false);
            AxisY = new Axis(this, true);
            AxisY2 = new Axis(this, true);
        }

        /// <summary>Border around the plot; NotSet draws none.</summary>
        public ChartDashStyle BorderDashStyle { get; set; }

        public Axis AxisX { get; }

        public Axis AxisY { get; }

        /// <summary>The secondary Y axis, on the right; shown while an enabled series uses it.</summary>
        public Axis AxisY2 { get; }

        public Cursor CursorX { get; } = new Cursor();

        public Cursor CursorY { get; } = new Cursor();
    }

    /// <summary>An axis cursor. The stand-in keeps its settings but lets no user place it.</summary>
    public class Cursor
    {
        public bool IsUserEnabled { get; set; }

        public bool IsUserSelectionEnabled { get; set; }

        public double Position { get; set; } = double.NaN;
    }

    /// <summary>Grid lines of an axis.</summary>
    public class Grid
    {
        internal Grid(bool enabled)
        {
            Enabled = enabled;
        }

        public bool Enabled { get; set; }

        public Color LineColor { get; set; } = Color.Black;

        public int LineWidth { get; set; } = 1;

        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
    }

    /// <summary>Tick marks of an axis, outside the plot.</summary>
    public class TickMark : Grid
    {
        internal TickMark(bool enabled) : base(enabled) { }
    }

    /// <summary>Format of the axis labels: a .NET format string, or a composite one such as "{0:0.##}".</summary>
    public class LabelStyle
    {
        public string Format { get; set; } = string.Empty;
    }

    /// <summary>The visible part of an axis. Without zoom it is the whole axis range.</summary>
    public class AxisScaleView
    {
        private readonly Axis _axis;

        internal AxisScaleView(Axis axis)
        {
            _axis = axis;
        }

        public bool IsZoomed => false;

        public double ViewMinimum => _axis.ViewMinimum;

        public double ViewMaximum => _axis.ViewMaximum;

        public void ZoomReset() { }
    }

    /// <summary>
    /// An axis. Minimum and Maximum set to NaN are automatic: they read NaN until the chart is laid
    /// out, then the range taken from the data (widened to include 0 and, with margins, rounded
    /// out to whole intervals). An Interval of 0 is automatic too.
    /// </summary>
    public class Axis : ChartElement
    {
        private double _minimum = double.NaN;
        private double _maximum = double.NaN;
        private bool _autoMinimum = true;
        private bool _autoMaximum = true;
        private double _interval;
        private string _title = string.Empty;

        internal readonly bool IsVertical;
        internal double ViewMinimum;
        internal double ViewMaximum = 100;
        internal double Step = 10;
        internal RectangleF PlotArea;

        internal Axis(ChartArea area, bool isVertical)
        {
            Parent = area;
            IsVertical = isVertical;
            ScaleView = new AxisScaleView(this);
        }

        public double Minimum
        {
            get { return _minimum; }
            set { _minimum = value; _autoMinimum = double.IsNaN(value); Invalidate(); }
        }

        public double Maximum
        {
            get { return _maximum; }
            set { _maximum = value; _autoMaximum = double.IsNaN(value); Invalidate(); }
        }

        /// <summary>Distance between labels, grid lines and major ticks; 0 chooses one.</summary>
        public double Interval
        {
            get { return _interval; }
            set { _interval = value; Invalidate(); }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value ?? string.Empty; Invalidate(); }
        }

        public Font TitleFont { get; set; } = Chart.DefaultChartFont;

        public Grid MajorGrid { get; } = new Grid(true);

        /// <summary>Grid lines at a fifth of the interval.</summary>
        public Grid MinorGrid { get; } = new Grid(false);

        public TickMark MajorTickMark { get; } = new TickMark(true);

        public TickMark MinorTickMark { get; } = new TickMark(false);

        /// <summary>When true, an automatic range is rounded out to whole intervals.</summary>
        public bool IsMarginVisible { get; set; } = true;

        public LabelStyle LabelStyle { get; } = new LabelStyle();

        public AxisScaleView ScaleView { get; }

        /// <summary>Converts an axis value to a pixel position of the last layout.</summary>
        public double ValueToPixelPosition(double axisValue)
        {
            var share = (axisValue - ViewMinimum) / (ViewMaximum - ViewMinimum);
            return IsVertical ? PlotArea.Bottom - share * PlotArea.Height : PlotArea.Left + share * PlotArea.Width;
        }

        /// <summary>Converts a pixel position of the last layout to an axis value.</summary>
        public double PixelPositionToValue(double position)
        {
            var share = IsVertical ? (PlotArea.Bottom - position) / PlotArea.Height : (position - PlotArea.Left) / PlotArea.Width;
            return ViewMinimum + share * (ViewMaximum - ViewMinimum);
        }

        /// <summary>Sets the range in effect from the set limits and the data range.</summary>
        internal void Scale(bool hasData, double dataMin, double dataMax)
        {
            var min = _autoMinimum ? (hasData ? Math.Min(dataMin, 0) : 0) : _minimum;
            var max = _autoMaximum ? (hasData ? Math.Max(dataMax, 0) : 100) : _maximum;
            if (max <= min)
            {
                if (_autoMaximum) { max = min + 1; } else { min = max - 1; }
            }
            Step = _interval > 0 && (max - min) / _interval <= 1000 ? _interval : NiceStep(max - min);
            if (IsMarginVisible)
            {
                if (_autoMinimum) { min = Math.Floor(min / Step + 1e-9) * Step; }
                if (_autoMaximum) { max = Math.Ceiling(max / Step - 1e-9) * Step; }
            }
            ViewMinimum = min;
            ViewMaximum = max;
            if (_autoMinimum) { _minimum = min; }
            if (_autoMaximum) { _maximum = max; }
        }

        /// <summary>The multiples of the step within the range.</summary>
        internal IEnumerable<double> Ticks(double step)
        {
            for (var k = Math.Ceiling(ViewMinimum / step - 1e-9); k * step <= ViewMaximum + step * 1e-9; k++)
            {
                yield return k * step;
            }
        }

        internal string FormatLabel(double value)
        {
            var format = LabelStyle.Format;
            if (string.IsNullOrEmpty(format))
            {
                return value.ToString("G12", CultureInfo.CurrentCulture);
            }
            return format.Contains("{") ? string.Format(format, value) : value.ToString(format, CultureInfo.CurrentCulture);
        }

        /// <summary>1, 2 or 5 times a power of ten, giving about six intervals.</summary>
        private static double NiceStep(double range)
        {
            var raw = range / 6;
            var magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            var ratio = raw / magnitude;
            return (ratio <= 1 ? 1 : ratio <= 2 ? 2 : ratio <= 5 ? 5 : 10) * magnitude;
        }
    }
}
