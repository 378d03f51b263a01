/*
 * Holds the operating conditions of a three-level design as strings that are edited through this
 * view. Each string setter turns null into an empty string and raises PropertyChanged only when
 * the stored value actually changes. FillTransistorConditionViews creates one child view per
 * transistor of the circuit built for Owner.CircuitType, so Owner must be set to the intended
 * circuit type before it is called. Changes inside any child view are re-raised from this view,
 * tagged with the list name and the child's position, so one subscriber here sees edits to every
 * transistor.
 */
using Jp.Co.GalleRex.PowerLossSim.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views
{
    /// <summary>
    /// ViewModel of condition.
    /// </summary>
    public class ThreeLevelDesignConditionView : ViewBase
    {
        private ThreeLevelDesignView _owner;
        private string _vccValue;
        private string _ioValue;
        private string _pfValue;
        private string _mValue;
        private string _fcValue;
        private string _foValue;
        private string _tcValue;
        private string _tjValue;
        private List<ThreeLevelDesignTransistorConditionView> _transistorConditionViews;
        /// <summary>
        /// Read-only wrapper over _transistorConditionViews that is handed out to callers: it shows
        /// every Clear and Add made to the backing list, but callers cannot add or remove items
        /// through it.
        /// </summary>
        private IList<ThreeLevelDesignTransistorConditionView> _ifTransistorConditionViews;


        /// <summary>
        /// Constracter.
        /// </summary>
        /// <param name='owner'>The owner view of this view.</param>
        public ThreeLevelDesignConditionView(ThreeLevelDesignView owner)
        {
            if (owner == null) throw new ArgumentNullException(nameof(owner));

            _transistorConditionViews = new List<ThreeLevelDesignTransistorConditionView>();
            // The wrapper is created once here, so the same instance stays valid across every
            // later refill of the list.
            _ifTransistorConditionViews = new ReadOnlyCollection<ThreeLevelDesignTransistorConditionView>(_transistorConditionViews);

            Owner = owner;
            // Tj and TcValueForCsv are not set here, so they read null until assigned.
            VccValue = string.Empty;
            IoValue = string.Empty;
            PfValue = string.Empty;
            MValue = string.Empty;
            FcValue = string.Empty;
            FoValue = string.Empty;
            TcValue = string.Empty;
        }

        /// <summary>
        /// Get the owner of this view.
        /// </summary>
        public ThreeLevelDesignView Owner
        {
            get { return _owner; }
            set
            {
                if (value == null) throw new ArgumentNullException(nameof(Owner));

                _owner = value;
            }
        }

        /// <summary>
        /// Get/Set Vcc value.
        /// </summary>
        public string VccValue
        {
            get { return _vccValue; }
            set
            {
                // Null is turned into an empty string before the equality check. Setting null on a
                // value that is already empty therefore raises no event.
                if (value == null) value = string.Empty;
                if (value == _vccValue) return;

                _vccValue = value;

                // The fields start as null, so the constructor's assignments of string.Empty do
                // store a value and reach this call. No handler can be attached yet at that point,
                // so OnPropertyChanged returns without raising anything.
                OnPropertyChanged("VccValue");
            }
        }

        /// <summary>
        /// Get/Set Io value.
        /// </summary>
        public string IoValue
        {
            get { return _ioValue; }
            set
            {
                if (value == null) value = string.Empty;
                if (value == _ioValue) return;

                _ioValue = value;

                OnPropertyChanged("IoValue");
            }
        }

        /// <summary>
        /// Get/Set PF value.
        /// </summary>
        public string PfValue
        {
            get { return _pfValue; }
            set
            {
                if (value == null) value = string.Empty;
                if (value == _pfValue) return;

                _pfValue = value;

                OnPropertyChanged("PfValue");
            }
        }

        /// <summary>
        /// Get/Set M value.
        /// </summary>
        public string MValue
        {
            get { return _mValue; }
            set
            {
                if (value == null) value = string.Empty;
                if (value == _mValue) return;

                _mValue = value;

                OnPropertyChanged("MValue");
            }
        }

        /// <summary>
        /// Get/Set fc value.
        /// </summary>
        public string FcValue
        {
            get { return _fcValue; }
            set
            {
                if (value == null) value = string.Empty;
                if (value == _fcValue) return;

                _fcValue = value;

                OnPropertyChanged("FcValue");
            }
        }

        /// <summary>
        /// Get/Set fo value.
        /// </summary>
        public string FoValue
        {
            get { return _foValue; }
            set
            {
                if (value == null) value = string.Empty;
                if (value == _foValue) return;

                _foValue = value;

                OnPropertyChanged("FoValue");
            }
        }

        /// <summary>
        /// Get/Set Tc value.
        /// </summary>
        public string TcValue
        {
            get { return _tcValue; }
            set
            {
                if (value == null) value = string.Empty;
                if (value == _tcValue) return;

                // TsValue is copied only when Tc actually changes, because the early return above
                // skips this line. Since the constructor moves Tc from null to empty, TsValue
                // starts as an empty string rather than null.
                _tcValue = value;
                // The simulation reads the entered case temperature as TsValue.
                TsValue = value;

                OnPropertyChanged("TcValue");
            }
        }
        /// <summary>
        /// Get/Set Ts value.
        /// </summary>
        public string TsValue
        {
            // Plain auto-property. Setting it directly raises no PropertyChanged event and leaves
            // TcValue unchanged.
            get; set;
        }
        /// <summary>
        /// 旧csv出力用
        /// </summary>
        public string TcValueForCsv
        {
            get;
            // Not linked to TcValue or TsValue, and raises no event when it is set.
            set;
        }


        /// <summary>
        /// Get/Set Tj value.
        /// </summary>
        public string TjValue
        {
            get { return _tjValue; }
            set
            {
                if (value == null) value = string.Empty;
                if (value == _tjValue) return;

                _tjValue = value;

                OnPropertyChanged("TjValue");
            }
        }

        /// <summary>
        /// Get transistor condition views.
        /// </summary>
        public IList<ThreeLevelDesignTransistorConditionView> TransistorConditionViews
        {
            get { return _ifTransistorConditionViews; }
        }

        /// <summary>
        /// Handle PropertyChanged event from the condition view of the some transistor.
        /// </summary>
        private void TransistorConditionViews_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The sender's position comes from IndexOf on the backing list, which gives -1 for a
            // sender that is no longer in the list. The same event args object is then re-raised
            // from this view, so outer handlers see the prefixed path.
            e.Path.AppendFirst(nameof(TransistorConditionViews), _transistorConditionViews.IndexOf((ThreeLevelDesignTransistorConditionView)sender));

            OnPropertyChanged(e);
        }

        /// <summary>
        /// Fill transistor condition views.
        /// </summary>
        public void FillTransistorConditionViews()
        {
            // Clearing first keeps a refill from piling up duplicates. For CermetResistor the list
            // simply stays empty.
            _transistorConditionViews.Clear();

            // サーメット抵抗回路以外の場合は、トランジスタが存在する。
            if (Owner.CircuitType != CircuitType.CermetResistor)
            {
                // 回路オブジェクトを作成し、必要な情報を取得する。
                var circuit = CircuitFactory.Create(Owner.CircuitType);
                // Child views follow the order of circuit.Transistors, and each takes the
                // transistor's number and name. The flag is always passed as false.
                foreach (var transistor in circuit.Transistors)
                {
                    // ViewModel を作成し、管理対象に加える。
                    var view = new ThreeLevelDesignTransistorConditionView(Owner, transistor.Number, transistor.Name,false);
                    // Subscribing here is what lets edits inside each transistor view bubble up
                    // through TransistorConditionViews_PropertyChanged.
                    view.PropertyChanged += TransistorConditionViews_PropertyChanged;
                    _transistorConditionViews.Add(view);

                }
            }

            // Raised once after the refill, even when the list ended up empty, so bindings re-read
            // the whole list.
            OnPropertyChanged(nameof(TransistorConditionViews));
        }
    }
}
