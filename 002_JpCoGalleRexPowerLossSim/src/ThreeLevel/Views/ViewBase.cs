using System;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views
{
    /// <summary>
    /// ViewModel of base class.
    /// </summary>
    public class ViewBase
    {
        #region event processing

        /// <summary>
        /// This event is generated when properties of this view are changed.
        /// </summary>
        public event EventHandler<PropertyChangedEventArgs> PropertyChanged;

        /// <summary>
        /// Generate PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">Changed property name.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // A null name throws even when no one is listening.
            if (propertyName == null) throw new ArgumentNullException(nameof(propertyName));
            // With no subscribers the event is skipped and no args object is built.
            if (PropertyChanged == null) return;

            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Generate PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">Changed property name.</param>
        /// <param name="index">Index of the changed item of an array.</param>
        protected virtual void OnPropertyChanged(string propertyName, int index)
        {
            if (propertyName == null) throw new ArgumentNullException(nameof(propertyName));
            if (PropertyChanged == null) return;

            // The index marks which element of a collection property changed.
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName, index));
        }

        /// <summary>
        /// Generate PropertyChanged event.
        /// </summary>
        /// <param name="e">E.</param>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (e == null) throw new ArgumentNullException(nameof(e));
            if (PropertyChanged == null) return;

            // Passes an existing args object on unchanged. This lets a parent view re-raise a
            // child's event after changing its path.
            PropertyChanged(this, e);
        }
        #endregion
    }
}
