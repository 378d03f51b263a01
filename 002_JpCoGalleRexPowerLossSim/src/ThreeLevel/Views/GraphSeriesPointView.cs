namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views
{
    /// <summary>
    /// ViewModel of a point of a series to plot on a graph.
    /// </summary>
    public class GraphSeriesPointView : ViewBase
    {
        private double _xValue;
        private double _yValue;

        #region constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public GraphSeriesPointView()
            : this(0, 0)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="xValue">X</param>
        /// <param name="yValue">Y</param>
        public GraphSeriesPointView(double xValue, double yValue)
        {
            // The parameterless constructor chains here with (0, 0).
            XValue = xValue;
            YValue = yValue;
        }
        #endregion

        /// <summary>
        /// Get/Set the X.
        /// </summary>
        public double XValue
        {
            get { return _xValue; }
            set
            {
                // Unlike most views here, changing X or Y raises no PropertyChanged.
                if (value == _xValue) return;

                _xValue = value;
            }
        }

        /// <summary>
        /// Get/Set the Y.
        /// </summary>
        public double YValue
        {
            get { return _yValue; }
            set
            {
                if (value == _yValue) return;

                _yValue = value;
            }
        }
    }
}
