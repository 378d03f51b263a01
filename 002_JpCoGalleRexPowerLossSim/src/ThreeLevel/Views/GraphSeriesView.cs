using System.Collections.Generic;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views
{
    /// <summary>
    /// ViewModel of a series to plot on a graph.
    /// </summary>
    public class GraphSeriesView : ViewBase
    {
        private string _name;
        private bool _isAxisYSecondary;
        private List<GraphSeriesPointView> _points;


        #region constructor

        #region GraphSeriesView()

        /// <summary>
        /// Constructor.
        /// </summary>
        public GraphSeriesView()
            : this(null)
        {
        }
        #endregion

        #region GraphSeriesView(string)

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name='name'>Name of the series.</param>
        public GraphSeriesView(string name)
        {
            // The list is created here and never replaced, so Points always returns the same list.
            _points = new List<GraphSeriesPointView>();

            // The parameterless constructor passes null, so Name may be null. This setter does not
            // turn null into empty.
            Name = name;
            IsAxisYSecondary = false;
        }
        #endregion
        #endregion

        /// <summary>
        /// Get/Set name of the series.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                if (value == _name) return;

                _name = value;
            }
        }

        /// <summary>
        /// Get/Set whether the Y-axis on the secondary side is used. True is the Y-axis on the secondary side is used.
        /// </summary>
        public bool IsAxisYSecondary
        {
            get { return _isAxisYSecondary; }
            set
            {
                if (value == _isAxisYSecondary) return;

                _isAxisYSecondary = value;
            }
        }

        /// <summary>
        /// Get points of this series.
        /// </summary>
        public IList<GraphSeriesPointView> Points
        {
            // This is the live list, not a copy. Adding or removing points changes the series
            // directly and raises no event.
            get { return _points; }
        }
    }
}
