/*
 * Holds the editable Rg and Rth values of one transistor of a three-level design as strings,
 * together with an edit-permission switch and a flag. Owner, Number and Name have private setters,
 * so they are fixed once the constructor has validated them. Owner must be non-null, Number must
 * be at least 1, and Name must be non-null; otherwise an exception is thrown. Every public setter
 * raises PropertyChanged only when the value changes, and string setters first turn null into an
 * empty string. ThreeLevelDesignConditionView subscribes to these events and forwards them with
 * this view's index.
 */
using System;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views
{
    /// <summary>
    /// ViewModel of transistor condition.
    /// </summary>
    public class ThreeLevelDesignTransistorConditionView : ViewBase
    {
        private ThreeLevelDesignView _owner;
        private int _number;
        private string _name;
        private string _rgOnValue;
        private string _rgOffValue;
        private string _rthTrValue;
        private string _rthDiValue;
        private string _rthCSValue;
        private bool _V_Flg;

        /// <summary>
        /// Starts as false and is switched to true by the constructor.
        /// </summary>
        private bool _canChangeValues;


        /// <summary>
        /// Constracter.
        /// </summary>
        /// <param name='owner'>The owner view of this view.</param>
        /// <param name='number'>Number.</param>
        /// <param name='name'>Name.</param>
        /// <param name='V_flg'>Flag.</param>
        public ThreeLevelDesignTransistorConditionView(ThreeLevelDesignView owner, int number, string name, bool V_flg)
        {
            // Owner is validated first, so a null owner throws before any other member is
            // assigned.
            Owner = owner;
            // For example, a number of 0 throws ArgumentOutOfRangeException, which aborts
            // construction.
            Number = number;
            Name = name;
            V_Flg = V_flg;

            // These fields start as null, so each assignment stores an empty string. No handler
            // can be attached yet, so no event reaches anyone.
            RgOnValue = string.Empty;
            RgOffValue = string.Empty;
            RthTrValue = string.Empty;
            RthDiValue = string.Empty;
            RthCSValue = string.Empty;

            // This moves the flag from its default of false to true, meaning values are editable
            // by default.
            CanChangeValues = true;
        }

        /// <summary>
        /// Get the owner of this view.
        /// </summary>
        public ThreeLevelDesignView Owner
        {
            get { return _owner; }
            private set
            {
                if (value == null) throw new ArgumentNullException(nameof(Owner));

                _owner = value;
            }
        }

        /// <summary>
        /// Get number. 1-based.
        /// </summary>
        public int Number
        {
            get { return _number; }
            private set
            {
                // The range check comes before the equality check, so an out-of-range number
                // always throws. Because _number starts at 0, any valid number is stored.
                if (value < 1) throw new ArgumentOutOfRangeException(nameof(Number), value, "1 より小さい値です。");
                if (value == _number) return;

                _number = value;
            }
        }

        /// <summary>
        /// Get name.
        /// </summary>
        public string Name
        {
            get { return _name; }
            private set
            {
                // Null throws here, but an empty name is accepted.
                if (value == null) throw new ArgumentNullException(nameof(Name));

                _name = value;
            }
        }

        /// <summary>
        /// Get/Set Rg_on value.
        /// </summary>
        public string RgOnValue
        {
            get { return _rgOnValue; }
            set
            {
                if (value == null) value = string.Empty;
                if (value == _rgOnValue) return;

                _rgOnValue = value;

                OnPropertyChanged("RgOnValue");
            }
        }

        /// <summary>
        /// Get/Set Rg_off value.
        /// </summary>
        public string RgOffValue
        {
            get { return _rgOffValue; }
            set
            {
                if (value == null) value = string.Empty;
                if (value == _rgOffValue) return;

                _rgOffValue = value;

                OnPropertyChanged("RgOffValue");
            }
        }

        /// <summary>
        /// Get/Set Rth(Tr) value.
        /// </summary>
        public string RthTrValue
        {
            get { return _rthTrValue; }
            set
            {
                if (value == null) value = string.Empty;
                if (value == _rthTrValue) return;

                _rthTrValue = value;

                OnPropertyChanged("RthTrValue");
            }
        }

        /// <summary>
        /// Get/Set Rth(Di) value.
        /// </summary>
        public string RthDiValue
        {
            get { return _rthDiValue; }
            set
            {
                if (value == null) value = string.Empty;
                if (value == _rthDiValue) return;

                _rthDiValue = value;

                OnPropertyChanged("RthDiValue");
            }
        }

        /// <summary>
        /// Get/Set Rth(C-S) value.
        /// </summary>
        public string RthCSValue
        {
            get { return _rthCSValue; }
            set
            {
                if (value == null) value = string.Empty;
                if (value == _rthCSValue) return;

                _rthCSValue = value;

                OnPropertyChanged("RthCSValue");
            }
        }

        /// <summary>
        /// Get or set whether to enable the user to change the option values.
        /// </summary>
        public bool CanChangeValues
        {
            get { return _canChangeValues; }
            set
            {
                // This compares against the getter, which returns the same field.
                if (value == CanChangeValues) return;

                _canChangeValues = value;

                OnPropertyChanged("CanChangeValues");
            }
        }

        /// <summary>
        /// Get/Set the flag.
        /// </summary>
        public bool V_Flg
        {
            get { return _V_Flg; }
            set
            {
                // The constructor is always called with false from FillTransistorConditionViews,
                // which equals the default value, so no event fires at that point.
                if (value == V_Flg) return;

                _V_Flg = value;

                OnPropertyChanged("V_Flg");
            }
        }
    }
}
