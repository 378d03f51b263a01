using System;
using System.Collections.Generic;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views
{
    /// <summary>
    /// ViewModel of circuit.
    /// </summary>
    public class ThreeLevelDesignCircuitView : ViewBase
    {
        private ThreeLevelDesignView _owner;
        private string _module1Name;
        private string _module1TchValue;
        private string _module2Name;
        private string _module2TchValue;
        private string _module3Name;
        private string _module3TchValue;
        private string _module5Name;
        private string _module5TchValue;
        private string _originalModule2Name;
        private string _originalModule3Name;
        private string _originalModule5Name;

        /// <summary>
        /// Public fields, unlike the properties: no null-to-empty step and no PropertyChanged when
        /// they change.
        /// </summary>
        public string Module1PValue;
        public string Module2PValue;
        public string Module3PValue;
        public string Module5PValue;


        /// <summary>
        /// Constracter.
        /// </summary>
        /// <param name='owner'>The owner view of this view.</param>
        public ThreeLevelDesignCircuitView(ThreeLevelDesignView owner)
        {
            // Checked here so the exception names the parameter. The Owner setter would reject
            // null too.
            if (owner == null) throw new ArgumentNullException("owner");

            Owner = owner;
            // Names start empty. The Tch values are not set here, so their getters return null
            // until first assigned.
            Module1Name = string.Empty;
            Module2Name = string.Empty;
            Module3Name = string.Empty;
            Module5Name = string.Empty;
            // Nothing can subscribe during construction, so these assignments raise no events.
            OriginalModule2Name = string.Empty;
            OriginalModule3Name = string.Empty;
            OriginalModule5Name = string.Empty;
            Module1PValue = string.Empty;
            Module2PValue = string.Empty;
            Module3PValue = string.Empty;
            Module5PValue = string.Empty;
        }

        /// <summary>
        /// Get the owner of this view.
        /// </summary>
        public ThreeLevelDesignView Owner
        {
            get { return _owner; }
            set
            {
                // Owner can be replaced later, but never with null.
                if (value == null) throw new ArgumentNullException("Owner");

                _owner = value;
            }
        }

        #region module name

        /// <summary>
        /// Get/Set the name of the module 1.
        /// </summary>
        public string Module1Name
        {
            get { return _module1Name; }
            set
            {
                // Null is stored as empty, and a repeated value raises no event. The other module
                // name setters keep the same rule.
                if (value == null) value = string.Empty;
                if (value == _module1Name) return;

                _module1Name = value;

                OnPropertyChanged("Module1Name");
            }
        }

        /// <summary>
        /// Get/Set the name of the module 2.
        /// </summary>
        public string Module2Name
        {
            get { return _module2Name; }
            set
            {
                if (value == null) value = string.Empty;
                if (value == _module2Name) return;

                _module2Name = value;

                OnPropertyChanged("Module2Name");
            }
        }

        /// <summary>
        /// Get/Set the name of the module 3.
        /// </summary>
        public string Module3Name
        {
            get { return _module3Name; }
            set
            {
                if (value == null) value = string.Empty;
                if (value == _module3Name) return;

                _module3Name = value;

                OnPropertyChanged("Module3Name");
            }
        }

        /// <summary>
        /// Get/Set the name of the module 5.
        /// </summary>
        public string Module5Name
        {
            get { return _module5Name; }
            set
            {
                if (value == null) value = string.Empty;
                if (value == _module5Name) return;

                _module5Name = value;

                OnPropertyChanged("Module5Name");
            }
        }
        #endregion

        #region module TchValue

        /// <summary>
        /// Get/Set the value of Tch of the module 1.
        /// </summary>
        public string Module1TchValue
        {
            get { return _module1TchValue; }
            set
            {
                // Tch setters keep the same rule: null becomes empty, and an unchanged value is
                // not announced.
                if (value == null) value = string.Empty;
                if (value == _module1TchValue) return;

                _module1TchValue = value;

                OnPropertyChanged("Module1TchValue");
            }
        }

        /// <summary>
        /// Get/Set the value of Tch of the module 2.
        /// </summary>
        public string Module2TchValue
        {
            get { return _module2TchValue; }
            set
            {
                if (value == null) value = string.Empty;
                if (value == _module2TchValue) return;

                _module2TchValue = value;

                OnPropertyChanged("Module2TchValue");
            }
        }

        /// <summary>
        /// Get/Set the value of Tch of the module 3.
        /// </summary>
        public string Module3TchValue
        {
            get { return _module3TchValue; }
            set
            {
                if (value == null) value = string.Empty;
                if (value == _module3TchValue) return;

                _module3TchValue = value;

                OnPropertyChanged("Module3TchValue");
            }
        }

        /// <summary>
        /// Get/Set the value of Tch of the module 5.
        /// </summary>
        public string Module5TchValue
        {
            get { return _module5TchValue; }
            set
            {
                if (value == null) value = string.Empty;
                if (value == _module5TchValue) return;

                _module5TchValue = value;

                OnPropertyChanged("Module5TchValue");
            }
        }
        #endregion

        #region module original name

        /// <summary>
        /// Get/Set the original name of the module 2.
        /// </summary>
        public string OriginalModule2Name
        {
            get { return _originalModule2Name; }
            set
            {
                // Original names are stored even when unchanged and never raise PropertyChanged.
                // Only modules 2, 3 and 5 have one.
                if (value == null) value = string.Empty;

                _originalModule2Name = value;
            }
        }

        /// <summary>
        /// Get/Set the original name of the module 3.
        /// </summary>
        public string OriginalModule3Name
        {
            get { return _originalModule3Name; }
            set
            {
                if (value == null) value = string.Empty;

                _originalModule3Name = value;
            }
        }

        /// <summary>
        /// Get/Set the original name of the module 5.
        /// </summary>
        public string OriginalModule5Name
        {
            get { return _originalModule5Name; }
            set
            {
                if (value == null) value = string.Empty;

                _originalModule5Name = value;
            }
        }
        #endregion

        #region method

        /// <summary>
        /// Get the name of the module.
        /// </summary>
        /// <param name="moduleNumber">The number representing the module to handle. ex. 1, 2, 3, 5.</param>
        /// <returns>The component name.</returns>
        public string GetModuleName(int moduleNumber)
        {
            // Valid module numbers are 1, 2, 3 and 5, with no module 4. Any other number,
            // including 0 and 4, throws ArgumentException.
            switch (moduleNumber)
            {
                case 1: return Module1Name;
                case 2: return Module2Name;
                case 3: return Module3Name;
                case 5: return Module5Name;
                default: throw new ArgumentException("不正な値です。", nameof(moduleNumber));
            }
        }

        /// <summary>
        /// Get the value of Tch of the module.
        /// </summary>
        /// <param name="moduleNumber">The number representing the module to handle. ex. 1, 2, 3, 5.</param>
        /// <returns>The value of Tch.</returns>
        public string GetModuleTchValue(int moduleNumber)
        {
            // Same number rule as GetModuleName. Returns null for a module whose Tch was never
            // set.
            switch (moduleNumber)
            {
                case 1: return Module1TchValue;
                case 2: return Module2TchValue;
                case 3: return Module3TchValue;
                case 5: return Module5TchValue;
                default: throw new ArgumentException("不正な値です。", nameof(moduleNumber));
            }
        }

        /// <summary>
        /// Set the name of the module.
        /// </summary>
        /// <param name="moduleNumber">The number representing the module to handle. ex. 1, 2, 3, 5.</param>
        /// <param name="moduleName">The component name.</param>
        public void SetModuleName(int moduleNumber, string moduleName)
        {
            switch (moduleNumber)
            {
                // Goes through the property setter, so null is stored as empty and a real change
                // raises PropertyChanged.
                case 1: Module1Name = moduleName; break;
                case 2: Module2Name = moduleName; break;
                case 3: Module3Name = moduleName; break;
                case 5: Module5Name = moduleName; break;
                default: throw new ArgumentException("不正な値です。", nameof(moduleNumber));
            }
        }

        /// <summary>
        /// Set the value of Tch of the module.
        /// </summary>
        /// <param name="moduleNumber">The number representing the module to handle. ex. 1, 2, 3, 5.</param>
        /// <param name="moduleTchValue">The value of Tch.</param>
        public void SetModuleTchValue(int moduleNumber, string moduleTchValue)
        {
            switch (moduleNumber)
            {
                // Goes through the Tch setter, with the same null and change-event rules.
                case 1: Module1TchValue = moduleTchValue; break;
                case 2: Module2TchValue = moduleTchValue; break;
                case 3: Module3TchValue = moduleTchValue; break;
                case 5: Module5TchValue = moduleTchValue; break;
                default: throw new ArgumentException("不正な値です。", nameof(moduleNumber));
            }
        }

        /// <summary>
        /// Get a dictionary which key is a module number and value is module name.
        /// </summary>
        /// <returns>The result.</returns>
        public IDictionary<int, string> GetModuleNames()
        {
            // A new dictionary is built on each call, so editing it does not change this view.
            return new Dictionary<int, string>
            {
                { 1, Module1Name },
                { 2, Module2Name },
                { 3, Module3Name },
                { 5, Module5Name },
            };
        }
        #endregion
    }
}
