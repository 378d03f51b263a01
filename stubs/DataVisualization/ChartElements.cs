// Stand-in for System.Windows.Forms.DataVisualization.Charting (the .NET Framework chart control):
// series, data points, legend, titles, their collections, enums and event args. Mono ships only an
// empty shell of that assembly. Only the members the program calls are here.

using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Line series are the only chart type the program selects.</summary>
    public enum SeriesChartType { Line }

    /// <summary>Which of the two X or Y axes a series is plotted against.</summary>
    public enum AxisType { Primary, Secondary }

    /// <summary>Line style of borders and grid lines; NotSet draws no line.</summary>
    public enum ChartDashStyle { NotSet, Dash, Solid }

    /// <summary>Hatch drawn over an element's back colour.</summary>
    public enum ChartHatchStyle { None, LightDownwardDiagonal }

    /// <summary>With None, series take their colours from <see cref="Chart.PaletteCustomColors"/>.</summary>
    public enum ChartColorPalette { None }

    /// <summary>Data of the AxisViewChanged event (raised on zoom or scroll, which the stand-in has not).</summary>
    public class ViewEventArgs : EventArgs { }

    /// <summary>Data of the PrePaint event, raised after layout and before drawing.</summary>
    public class ChartPaintEventArgs : EventArgs { }

    /// <summary>A part of a chart; a change to it repaints the chart it belongs to.</summary>
    public abstract class ChartElement
    {
        internal Chart Chart;
        internal ChartElement Parent;

        internal Chart Owner => Chart ?? Parent?.Owner;

        internal void Invalidate() => Owner?.InvalidateChart();
    }

    /// <summary>A chart part with a name.</summary>
    public abstract class ChartNamedElement : ChartElement
    {
        public string Name { get; set; } = string.Empty;
    }

    /// <summary>A chart's list of parts; adding or removing one rebinds and repaints the chart.</summary>
    public class ChartElementCollection<T> : Collection<T> where T : ChartElement
    {
        private readonly Chart _chart;

        internal ChartElementCollection(Chart chart)
        {
            _chart = chart;
        }

        protected override void InsertItem(int index, T item)
        {
            item.Chart = _chart;
            base.InsertItem(index, item);
            _chart.OnElementsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Chart = null;
            base.RemoveItem(index);
            _chart.OnElementsChanged();
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
            {
                item.Chart = null;
            }
            base.ClearItems();
            _chart.OnElementsChanged();
        }
    }

    /// <summary>The chart's series.</summary>
    public class SeriesCollection : ChartElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart) { }

        /// <summary>Adds a new series with the given name and returns it.</summary>
        public Series Add(string name)
        {
            var series = new Series(name);
            Add(series);
            return series;
        }
    }

    /// <summary>The chart's titles.</summary>
    public class TitleCollection : ChartElementCollection<Title>
    {
        internal TitleCollection(Chart chart) : base(chart) { }

        /// <summary>Adds a new title with the given text and returns it.</summary>
        public Title Add(string text)
        {
            var title = new Title { Text = text };
            Add(title);
            return title;
        }
    }

    /// <summary>One data series, drawn as a line through its points.</summary>
    public class Series : ChartNamedElement
    {
        private bool _enabled = true;
        private string _xValueMember = string.Empty;
        private string _yValueMembers = string.Empty;

        public Series() { }

        public Series(string name)
        {
            Name = name;
        }

        public SeriesChartType ChartType { get; set; }

        /// <summary>Line width in pixels.</summary>
        public int BorderWidth { get; set; } = 1;

        public object Tag { get; set; }

        /// <summary>A disabled series is neither drawn nor listed in the legend.</summary>
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; Invalidate(); }
        }

        public AxisType XAxisType { get; set; }

        public AxisType YAxisType { get; set; }

        /// <summary>Name of the data source column that gives the X values.</summary>
        public string XValueMember
        {
            get { return _xValueMember; }
            set { _xValueMember = value; Owner?.OnElementsChanged(); }
        }

        /// <summary>Names of the data source columns, comma-separated, that give the Y values.</summary>
        public string YValueMembers
        {
            get { return _yValueMembers; }
            set { _yValueMembers = value; Owner?.OnElementsChanged(); }
        }

        /// <summary>Name of the chart area the series is drawn on.</summary>
        public string ChartArea { get; set; } = string.Empty;

        /// <summary>Name of the legend that lists the series.</summary>
        public string Legend { get; set; } = string.Empty;

        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    /// <summary>One point of a series. An empty point (DBNull in the data source) leaves a gap.</summary>
    public class DataPoint
    {
        internal bool IsEmpty;

        public double XValue { get; set; }

        public double[] YValues { get; set; }
    }

    /// <summary>The points of a series.</summary>
    public class DataPointCollection : Collection<DataPoint> { }

    /// <summary>Position and size of an element in percent of the chart's size.</summary>
    public class ElementPosition
    {
        private float _x;
        private float _y;
        private float _width;
        private float _height;

        /// <summary>True while the chart lays the element out itself; setting a value clears it.</summary>
        internal bool Auto = true;

        public float X { get { return _x; } set { _x = value; Auto = false; } }

        public float Y { get { return _y; } set { _y = value; Auto = false; } }

        public float Width { get { return _width; } set { _width = value; Auto = false; } }

        public float Height { get { return _height; } set { _height = value; Auto = false; } }

        /// <summary>Stores the position the chart computed, in pixels of a chart of the given size.</summary>
        internal void SetComputed(RectangleF pixels, Size chartSize)
        {
            _x = pixels.X * 100f / chartSize.Width;
            _y = pixels.Y * 100f / chartSize.Height;
            _width = pixels.Width * 100f / chartSize.Width;
            _height = pixels.Height * 100f / chartSize.Height;
        }

        internal RectangleF ToPixels(Size chartSize)
        {
            return new RectangleF(_x * chartSize.Width / 100f, _y * chartSize.Height / 100f,
                _width * chartSize.Width / 100f, _height * chartSize.Height / 100f);
        }
    }

    /// <summary>The legend: a line sample and the name of each enabled series, docked on the right.</summary>
    public class Legend : ChartNamedElement
    {
        public ElementPosition Position { get; } = new ElementPosition();
    }

    /// <summary>A text or a hatched box; docked at the top unless its position is set.</summary>
    public class Title : ChartElement
    {
        private string _text = string.Empty;
        private bool _visible = true;

        internal RectangleF DockedBounds;

        public string Text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; Invalidate(); }
        }

        public Font Font { get; set; } = Chart.DefaultChartFont;

        public Color BackColor { get; set; }

        public ChartHatchStyle BackHatchStyle { get; set; }

        /// <summary>Colour of the hatch lines.</summary>
        public Color BackSecondaryColor { get; set; }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Invalidate(); }
        }

        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;

        public ElementPosition Position { get; } = new ElementPosition();
    }
}
