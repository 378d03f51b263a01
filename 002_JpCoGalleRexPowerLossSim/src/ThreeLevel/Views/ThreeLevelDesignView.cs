/*
 * Holds the state of one three-level circuit design document and moves it through its phases:
 * choosing a circuit type and modules, entering operating conditions, and simulating power loss.
 * The circuit and condition sub-views report edits through PropertyChanged. This class forwards
 * those events with a path prefix, marks the document edited, discards any simulation result and
 * recomputes whether simulation is allowed. CreateCircuit and CreateCondition turn the sub-views'
 * names and texts into entities and return null when input is incomplete, and that null is what
 * decides CanSimulate. After a simulation the graph axis choice lists are rebuilt from the
 * selected modules. Loading, saving and CSV export hand this object to reader and writer classes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Collections.ObjectModel;
using Jp.Co.GalleRex.PowerLossSim.Utility;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.IO;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views
{
    /// <summary>
    /// Phase moves forward through AcceptCircuit and TrySimulate and falls back through
    /// CancelAcceptCircuit and CancelSimulate. The Can* flags are recomputed from Phase,
    /// CircuitType, IsEdited and input validity. Save, AcceptCircuit and TrySimulate throw
    /// InvalidOperationException when their flag is false.
    /// </summary>
    public class ThreeLevelDesignView : ViewBase
    {
        #region constructor
        /// <summary>
        /// index is the document's zero-based slot; it supplies the default name until a file path
        /// is set.
        /// </summary>
        public ThreeLevelDesignView(int index)
        {
            // The read-only wrappers are built once over the backing lists. Those lists are later
            // cleared and refilled in place, so a caller holding a wrapper sees the current
            // contents but cannot change them.
            _ifGraphDevices = new ReadOnlyCollection<GraphDeviceEntity>((IList<GraphDeviceEntity>)_graphDevices);
            _ifGraphXItemsList = new ReadOnlyCollection<GraphAxisItemEntity>((IList<GraphAxisItemEntity>)  _graphXItemsList);
            _ifGraphYItemsList = new ReadOnlyCollection<GraphAxisItemEntity>((IList<GraphAxisItemEntity>)  _graphYItemsList);
            _ifGraphY2ItemsList = new ReadOnlyCollection<GraphAxisItemEntity>((IList<GraphAxisItemEntity>)  _graphY2ItemsList);

            Index = index;
            FilePath = null;

            // Both sub-views must exist before FillGraphItemsList and Reset run, because those
            // read module names through GetModules and clear fields on the views.
            CircuitView = new ThreeLevelDesignCircuitView(this);
            CircuitView.PropertyChanged += new EventHandler<PropertyChangedEventArgs>(CircuitView_PropertyChanged);

            ConditionView = new ThreeLevelDesignConditionView(this);
            ConditionView.PropertyChanged += new EventHandler<PropertyChangedEventArgs>(ConditionView_PropertyChanged);

            // This builds _graph before anything reads Graph.AxisXItem.
            FillGraphItemsList();

            // Reset selects ThreePhaseNpcType1. Through the CircuitType setter this fills the
            // graph devices and transistor condition rows and marks the document edited.
            Reset();
            RefreshName();
            RefreshCanSave();
            RefreshCanAcceptCircuit();
            RefreshCanSimulate();
            // IsEdited is cleared after Reset because the CircuitType setter and the sub-view
            // change handlers set it to true. A new document therefore starts unedited, with
            // CanSave false.
            IsEdited = false;
            // This runs last so the editable flags are computed for the transistor rows that the
            // chosen circuit type created.
            UpdateTransistorConditionViews();
        }
        #endregion

        #region field
        int _index;
        string _filePath;
        string _name;
        bool _isEdited;
        /// <summary>
        /// _phase is compared by order (less than, at most, greater than) against CircuitSetting
        /// and ConditionSetting, so the declaration order of DesignPhase matters to every phase
        /// check.
        /// </summary>
        DesignPhase _phase;
        CircuitType _circuitType;
        /// <summary>
        /// _graphDevices and the three axis item lists are cleared and refilled, never reassigned,
        /// so the read-only wrappers made in the constructor stay bound to them.
        /// </summary>
        List<GraphDeviceEntity> _graphDevices = new List<GraphDeviceEntity>();
        IList<GraphDeviceEntity> _ifGraphDevices;
        SimulationResult _simulationResult;
        GraphEntity _graph;
        List<GraphAxisItemEntity> _graphXItemsList = new List<GraphAxisItemEntity>();
        List<GraphAxisItemEntity> _graphYItemsList = new List<GraphAxisItemEntity>();
        List<GraphAxisItemEntity> _graphY2ItemsList = new List<GraphAxisItemEntity>();
        IList<GraphAxisItemEntity> _ifGraphXItemsList;
        IList<GraphAxisItemEntity> _ifGraphYItemsList;
        IList<GraphAxisItemEntity> _ifGraphY2ItemsList;
        bool _canSave;
        bool _canAcceptCircuit;
        bool _canSimulate;
        /// <summary>
        /// _graphCurrentPut starts true; in this class only its property reads or writes it.
        /// </summary>
        bool _graphCurrentPut = true;
        #endregion

        #region property
        public int Index
        {
            get { return _index; }
            // Index and FilePath both feed RefreshName, so changing either one updates Name and
            // raises its change notice.
            private set
            {
                if (value == _index)
                {
                    return;
                }
                _index = value;
                RefreshName();
            }
        }
        public string FilePath
        {
            get { return _filePath; }
            private set
            {
                if (value == _filePath)
                {
                    return;
                }
                _filePath = value;
                RefreshName();
            }
        }
        /// <summary>
        /// For an unsaved document this is Name with AppEnvironments.DesignFileExtension put in
        /// place of any extension. Name comes from GetFileNameWithoutExtension, so the result is a
        /// bare file name with no folder. Once saved or loaded, the real path is returned.
        /// </summary>
        public string DefaultFilePath
        {
            get
            {
                if (FilePath == null)
                {
                    return Path.ChangeExtension(Name, AppEnvironments.DesignFileExtension);
                }
                else
                {
                    return FilePath;
                }
            }
        }
        public string Name
        {
            get { return _name; }
            private set
            {
                if (value == _name)
                {
                    return;
                }
                _name = value;
                OnPropertyChanged("Name");
            }
        }
        public bool IsEdited
        {
            get { return _isEdited; }
            // The setter is public so outside code can mark the document edited. Every change
            // recomputes CanSave, which mirrors this value.
            set
            {
                if (value == _isEdited)
                {
                    return;
                }
                _isEdited = value;
                RefreshCanSave();
            }
        }
        public DesignPhase Phase
        {
            get { return _phase; }
            // A change re-evaluates both CanAcceptCircuit and CanSimulate, because each of them
            // depends on the phase.
            set
            {
                if (value == _phase)
                {
                    return;
                }
                _phase = value;
                OnPropertyChanged("Phase");
                RefreshCanAcceptCircuit();
                RefreshCanSimulate();
            }
        }
        public CircuitType CircuitType
        {
            get { return _circuitType; }
            // Switching type discards everything tied to the old circuit. CancelAcceptCircuit
            // drops the result, clears module names and condition text, and steps Phase back to
            // CircuitSetting; then graph devices and transistor condition rows are rebuilt for the
            // new type. CancelAcceptCircuit runs before FillTransistorConditionViews, so the Rg
            // values it clears belong to the old type's rows.
            set
            {
                if (value == _circuitType)
                {
                    return;
                }
                _circuitType = value;
                OnPropertyChanged("CircuitType");
                IsEdited = true;
                CancelAcceptCircuit();
                FillGraphDevices();
                this.ConditionView.FillTransistorConditionViews();
                RefreshCanAcceptCircuit();
            }
        }
        public IList<GraphDeviceEntity> GraphDevices
        {
            get { return _ifGraphDevices; }
        }
        public SimulationResult SimulationResult
        {
            get { return _simulationResult; }
            // Set by TrySimulate and cleared to null by CancelSimulate.
            private set
            {
                if (value == _simulationResult)
                {
                    return;
                }
                _simulationResult = value;
                OnPropertyChanged("SimulationResult");
            }
        }
        /// <summary>
        /// A new GraphEntity is assigned on every FillGraphItemsList call, so callers should
        /// re-read this property rather than keep the object.
        /// </summary>
        public GraphEntity Graph
        {
            get { return _graph; }
        }
        public IList<GraphAxisItemEntity> GraphXItemsList
        {
            get { return _ifGraphXItemsList; }
        }
        public IList<GraphAxisItemEntity> GraphYItemsList
        {
            get { return _ifGraphYItemsList; }
        }
        public IList<GraphAxisItemEntity> GraphY2ItemsList
        {
            get { return _ifGraphY2ItemsList; }
        }

        public bool GraphCurrentPut
        {
            get { return _graphCurrentPut; }
            set
            {
                if (value == _graphCurrentPut)
                {
                    return;
                }
                _graphCurrentPut = value;
                OnPropertyChanged("GraphCurrentPut");
            }
        }

        public bool CanSave
        {
            get { return _canSave; }
            // Recomputed only by RefreshCanSave; Save throws when this is false.
            private set
            {
                if (value == _canSave)
                {
                    return;
                }
                _canSave = value;
                OnPropertyChanged("CanSave");
            }
        }
        public bool CanAcceptCircuit
        {
            get { return _canAcceptCircuit; }
            // AcceptCircuit throws InvalidOperationException while this is false.
            private set
            {
                if (value == _canAcceptCircuit)
                {
                    return;
                }
                _canAcceptCircuit = value;
                OnPropertyChanged("CanAcceptCircuit");
            }
        }
        public bool CanSimulate
        {
            get { return _canSimulate; }
            // TrySimulate throws InvalidOperationException while this is false.
            private set
            {
                if (value == _canSimulate)
                {
                    return;
                }
                _canSimulate = value;
                OnPropertyChanged("CanSimulate");
            }
        }
        public ThreeLevelDesignCircuitView CircuitView
        {
            get;
            set;
        }
        public ThreeLevelDesignConditionView ConditionView
        {
            get;
            set;
        }
        /// <summary>
        /// Holds the DesignEntity built by the last successful TrySimulate; CancelSimulate clears
        /// it along with SimulationResult.
        /// </summary>
        DesignEntity SimulationDesign
        {
            get;
            set;
        }
        #endregion

        #region event handler
        /// <summary>
        /// A circuit edit first refreshes which transistor rows are editable, since module choices
        /// decide which rows reference others. The event is then forwarded with "CircuitView"
        /// prefixed to its path, the document is marked edited, and the simulation result is
        /// dropped because it no longer matches the inputs.
        /// </summary>
        private void CircuitView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateTransistorConditionViews();
            e.Path.AppendFirst("CircuitView");
            OnPropertyChanged(e);
            IsEdited = true;
            // CancelSimulate runs before RefreshCanSimulate, so the phase is already back at
            // ConditionSetting when the flag is recomputed.
            CancelSimulate();
            RefreshCanSimulate();
        }

        /// <summary>
        /// Condition edits take the same path as circuit edits, minus the transistor row refresh,
        /// with "ConditionView" as the path prefix.
        /// </summary>
        private void ConditionView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            e.Path.AppendFirst("ConditionView");
            OnPropertyChanged(e);
            IsEdited = true;
            CancelSimulate();
            RefreshCanSimulate();
        }
        #endregion

        #region method
        /// <summary>
        /// A saved document is named after its file without extension. An unsaved one is named from
        /// DefaultDesignFileNameFormat with Index + 1, so slot 0 formats the number 1 and slot 2
        /// formats 3.
        /// </summary>
        private void RefreshName()
        {
            if (FilePath != null)
            {
                Name = System.IO.Path.GetFileNameWithoutExtension(FilePath);
            }
            else
            {
                var defaultFileName = string.Format(AppEnvironments.DefaultDesignFileNameFormat, Index + 1);
                Name = System.IO.Path.GetFileNameWithoutExtension(defaultFileName);
            }
        }
        private void RefreshCanSave()
        {
            if (!IsEdited)
            {
                CanSave = false;
            }
            else
            {
                CanSave = true;
            }
        }
        /// <summary>
        /// Accepting a circuit needs Phase at CircuitSetting or later and a circuit type other than
        /// NotSet.
        /// </summary>
        private void RefreshCanAcceptCircuit()
        {
            if (Phase < DesignPhase.CircuitSetting)
            {
                CanAcceptCircuit = false;
            }
            else if (this.CircuitType == CircuitType.NotSet)
            {
                CanAcceptCircuit = false;
            }
            else
            {
                CanAcceptCircuit = true;
            }
        }
        /// <summary>
        /// Simulation needs Phase at ConditionSetting or later, a complete circuit (every enabled
        /// module slot named and accepted), and every required condition field parseable. The tests
        /// stop at the first failure in that order, so CreateCondition runs only when a circuit can
        /// be built. CreateCondition also rewrites "-" Rg entries in the views as it runs.
        /// </summary>
        private void RefreshCanSimulate()
        {
            if (Phase < DesignPhase.ConditionSetting)
            {
                CanSimulate = false;
            }
            else if (CreateCircuit() == null)
            {
                CanSimulate = false;
            }
            else if (CreateCondition() == null)
            {
                CanSimulate = false;
            }
            else
            {
                CanSimulate = true;
            }
        }
        /// <summary>
        /// Resets the graph to a new GraphEntity built from Angle, PowerLoss and TemperatureRipple
        /// and rebuilds the X axis choices. The Y and Y2 lists are only emptied here;
        /// UpdateYAndY2AxisItems or the single-axis update methods refill them.
        /// </summary>
        private void FillGraphItemsList()
        {
            _graph = new GraphEntity(
                            GraphAxisItem.Angle,
                            GraphAxisItem.PowerLoss,
                            GraphAxisItem.TemperatureRipple);

            _graphXItemsList.Clear();
            _graphYItemsList.Clear();
            _graphY2ItemsList.Clear();
            _graphXItemsList.Add(new GraphAxisItemEntity(GraphAxisItem.Angle));
            _graphXItemsList.Add(new GraphAxisItemEntity(GraphAxisItem.Time));
            _graphXItemsList.Add(new GraphAxisItemEntity(GraphAxisItem.Io));
            _graphXItemsList.Add(new GraphAxisItemEntity(GraphAxisItem.Fc));
            // The Rg-based X items depend on entry 0 (module 1) and entry 1 (module 2) of
            // GetModules. For example, a module 1 whose division is IGBT_MOD passes both checks
            // and adds Tr1Rg, Tr1RgOn and Tr1RgOff, giving seven X items before module 2 is
            // considered. An HVIGBT_MOD module adds only the On/Off pair.
            if (HasRgGraph(0, false))
            {
                _graphXItemsList.Add(new GraphAxisItemEntity(GraphAxisItem.Tr1Rg));
            }
            if (HasRgGraph(0, true))
            {
                _graphXItemsList.Add(new GraphAxisItemEntity(GraphAxisItem.Tr1RgOn));
                _graphXItemsList.Add(new GraphAxisItemEntity(GraphAxisItem.Tr1RgOff));
            }
            if (HasRgGraph(1, false))
            {
                _graphXItemsList.Add(new GraphAxisItemEntity(GraphAxisItem.Tr2Rg));
            }
            if (HasRgGraph(1, true))
            {
                _graphXItemsList.Add(new GraphAxisItemEntity(GraphAxisItem.Tr2RgOn));
                _graphXItemsList.Add(new GraphAxisItemEntity(GraphAxisItem.Tr2RgOff));
            }

            OnPropertyChanged("GraphXItemList");
        }
        /// <summary>
        /// Rebuilds both Y lists from the current X item without removing the item already chosen
        /// on the other axis.
        /// </summary>
        public void UpdateYAndY2AxisItems()
        {
            _graphYItemsList.Clear();
            _graphYItemsList.AddRange(GetYItemsList());
            _graphY2ItemsList.Clear();
            _graphY2ItemsList.AddRange(GetYItemsList(true));
            OnPropertyChanged("GraphYItemList");
            OnPropertyChanged("GraphY2ItemList");
        }
        /// <summary>
        /// Removes the item currently chosen for Y2 from the Y choices, so one quantity cannot be
        /// picked on both axes. Within any one case, GetYItemsList adds each item at most once, so
        /// removing the first match removes it completely.
        /// </summary>
        public void UpdateYAxisItems()
        {
            _graphYItemsList.Clear();
            _graphYItemsList.AddRange(GetYItemsList());
            var list = _graphYItemsList.Where(i => i.AxisItem == this._graph.AxisY2Item);
            if (list.Any())
            {
                _graphYItemsList.Remove(list.First());
            }
            OnPropertyChanged("GraphYItemList");
        }
        /// <summary>
        /// Mirror of UpdateYAxisItems. The NotSet entry stays available here unless the Y axis
        /// itself is NotSet.
        /// </summary>
        public void UpdateY2AxisItems()
        {
            _graphY2ItemsList.Clear();
            _graphY2ItemsList.AddRange(GetYItemsList(true));
            var list = _graphY2ItemsList.Where(i => i.AxisItem == this._graph.AxisYItem);
            if (list.Any())
            {
                _graphY2ItemsList.Remove(list.First());
            }
            OnPropertyChanged("GraphY2ItemList");
        }
        /// <summary>
        /// The choices depend on Graph.AxisXItem, and the secondary list always begins with NotSet
        /// so Y2 can be left empty. For X = Fc, the primary list is PowerLoss, TemperatureAverage,
        /// TemperatureRiseAverage, CurrentMax; the secondary list is NotSet plus the first three.
        /// An X item not named in the switch yields an empty primary list and a secondary list of
        /// NotSet alone.
        /// </summary>
        private List<GraphAxisItemEntity> GetYItemsList(bool isSecondary = false)
        {
            var retList = new List<GraphAxisItemEntity>();

            if (isSecondary)
            {
                retList.Add(new GraphAxisItemEntity(GraphAxisItem.NotSet));
            }
            switch (Graph.AxisXItem)
            {
                case GraphAxisItem.Angle:
                    retList.Add(new GraphAxisItemEntity(GraphAxisItem.PowerLoss));
                    retList.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRipple));
                    retList.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRiseRipple));
                    retList.Add(new GraphAxisItemEntity(GraphAxisItem.Current));
                    break;
                case GraphAxisItem.Time:
                    retList.Add(new GraphAxisItemEntity(GraphAxisItem.PowerLoss));
                    retList.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureAverage));
                    retList.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRiseAverage));
                    retList.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRipple));
                    retList.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRiseRipple));
                    break;
                case GraphAxisItem.Io:
                case GraphAxisItem.Tr1Rg:
                case GraphAxisItem.Tr1RgOn:
                case GraphAxisItem.Tr1RgOff:
                case GraphAxisItem.Tr2Rg:
                case GraphAxisItem.Tr2RgOn:
                case GraphAxisItem.Tr2RgOff:
                    retList.Add(new GraphAxisItemEntity(GraphAxisItem.PowerLoss));
                    retList.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureAverage));
                    retList.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRiseAverage));
                    retList.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRippleDelta));
                    retList.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRippleMax));
                    retList.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRiseRippleMax));
                    // Only X = Io adds TcMax, and on both axes. The Rg X items keep just the six
                    // items shared with Io.
                    if (Graph.AxisXItem == GraphAxisItem.Io)
                    {
                        retList.Add(new GraphAxisItemEntity(GraphAxisItem.TcMax));
                    }
                    else if (!isSecondary)
                    {
                        break;
                    }
                    break;
                case GraphAxisItem.Fc:
                    retList.Add(new GraphAxisItemEntity(GraphAxisItem.PowerLoss));
                    retList.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureAverage));
                    retList.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRiseAverage));
                    if (!isSecondary)
                    {
                        retList.Add(new GraphAxisItemEntity(GraphAxisItem.CurrentMax));
                    }
                    break;
            }

            return retList;
        }
        /// <summary>
        /// Lists graphable devices from a fresh circuit of the current type, keeping only elements
        /// numbered 1, 2 or 5 and storing just their names. With CircuitType NotSet the list ends
        /// empty, but the change notice is still raised.
        /// </summary>
        private void FillGraphDevices()
        {
            _graphDevices.Clear();
            if (CircuitType != CircuitType.NotSet)
            {
                var circuit = CircuitFactory.Create(CircuitType);
                foreach (var device in circuit.Elements)
                {
                    var deviceEntity = new GraphDeviceEntity(device.Name);
                    switch (device.Number)
                    {
                        case 1:
                        case 2:
                        case 5:
                            _graphDevices.Add(deviceEntity);
                            break;
                        default:
                            break;
                    }
                }
            }
            OnPropertyChanged("GraphDevices");
        }
        /// <summary>
        /// A null path throws. A missing file, or a file the reader rejects, returns a failed
        /// LogicResult. Only after a successful read does it set FilePath (and so Name) and clear
        /// IsEdited. The reader receives this object and fills it directly.
        /// </summary>
        public LogicResult TryLoad(string sourceFilePath)
        {
            if (sourceFilePath == null)
            {
                throw new ArgumentNullException("sourceFilePath");
            }

            if (!File.Exists(sourceFilePath))
            {
                return LogicResult.CreateFailed("W0001"); //$LINE_NUM$ファイルが見つかりません。
            }

            var fileReader = new ThreeLevelDesignFileReader();
            if (!fileReader.Read(sourceFilePath, this))
            {
                return LogicResult.CreateFailed("W0009", "Value", "3"); //$LINE_NUM$ファイルの形式が不正です。
            }

            FilePath = sourceFilePath;
            IsEdited = false;
            return LogicResult.CreateSucceeded();
        }
        /// <summary>
        /// Writes to FilePath when one is known; otherwise it asks the callback for a path. The
        /// return value is true only when the callback declines, in which case nothing is written;
        /// after a write it returns false. It throws when CanSave is false, that is, when the
        /// document is unedited.
        /// </summary>
        public bool Save(OutFunc<string, bool> destFilePathCallback)
        {
            if (destFilePathCallback == null)
            {
                throw new ArgumentNullException("destFilePathCallback");
            }
            if (!CanSave)
            {
                throw new InvalidOperationException();
            }
            
            string destFilePath;
            if (FilePath != null)
            {
                destFilePath = FilePath;
            }
            else
            {
                if (!destFilePathCallback(out destFilePath))
                {
                    return true;
                }
            }

            var fileWriter = new ThreeLevelDesignFileWriter();
            fileWriter.Write(destFilePath, this);

            // After the write, FilePath (and so Name) is updated, the path is pushed onto the
            // recent design file list, and IsEdited is cleared, which turns CanSave off.
            FilePath = destFilePath;
            AppSettings.Instance.PushRecentDesignFilePath(destFilePath);
            IsEdited = false;
            return false;
        }
        /// <summary>
        /// Unlike Save, this does not check CanSave, so an unedited document can still be written
        /// to a new path. A null path throws before anything is written.
        /// </summary>
        public void SaveAs(string destFilePath)
        {
            if (destFilePath == null)
            {
                throw new ArgumentNullException("destFilePath");
            }

            var fileWriter = new ThreeLevelDesignFileWriter();
            fileWriter.Write(destFilePath, this);

            FilePath = destFilePath;
            AppSettings.Instance.PushRecentDesignFilePath(destFilePath);
            IsEdited = false;
        }
        /// <summary>
        /// Moves to ConditionSetting only from CircuitSetting or earlier. Calling it again in a
        /// later phase leaves the phase and any result untouched.
        /// </summary>
        public void AcceptCircuit()
        {
            if (!CanAcceptCircuit)
            {
                throw new InvalidOperationException();
            }

            if (Phase <= DesignPhase.CircuitSetting)
            {
                Phase = DesignPhase.ConditionSetting;
            }
        }
        /// <summary>
        /// Builds the circuit and condition, then validates the condition fields in a fixed order
        /// and returns a failed LogicResult for the first invalid one. Next it checks the output
        /// current against the module rating, and finally it runs the simulation and advances to
        /// Completed.
        /// </summary>
        public LogicResult TrySimulate()
        {
            if (!CanSimulate)
            {
                throw new InvalidOperationException();
            }

            var circuit = CreateCircuit();
            var condition = CreateCondition();

            #region Condition Check

            // Each W0018 failure reports the field's label and its minimum; each W0019 failure
            // reports a minimum and a maximum. Vcc is checked first and Tj last, so only the
            // earliest invalid field is reported.
            if (!condition.IsVccValueValid) return LogicResult.CreateFailed("W0018", "Value",
                                        Properties.Resources.ConditionCtrl_lblVccValue,
                                        "ValidMinValue",
                                        ConditionEntity.VccValidMinValue);
            if (!condition.IsIoValueValid) return LogicResult.CreateFailed("W0018", "Value",
                                        Properties.Resources.ConditionCtrl_lblIoValue,
                                        "ValidMinValue",
                                        ConditionEntity.IoValidMinValue);
            if (!condition.IsPfValueValid) return LogicResult.CreateFailed("W0019", "Value",
                                        Properties.Resources.ConditionCtrl_lblPfValue,
                                        "ValidMinValue",
                                        ConditionEntity.PfValidMinValue,
                                        "ValidMaxValue",
                                        ConditionEntity.PfValidMaxValue);
            if (!condition.IsMValueValid) return LogicResult.CreateFailed("W0019","Value",
                                        Properties.Resources.ConditionCtrl_lblMValue,
                                        "ValidMinValue",
                                        ConditionEntity.MValidMinValue,
                                        "ValidMaxValue",
                                        ConditionEntity.MValidMaxValue);
            if (!condition.IsFcValueValid) return LogicResult.CreateFailed("W0018", "Value",
                                        Properties.Resources.ConditionCtrl_lblFcValue,
                                        "ValidMinValue",
                                        ConditionEntity.FcValidMinValue);
            if (!condition.IsFoValueValid) return LogicResult.CreateFailed("W0018", "Value",
                                        Properties.Resources.ConditionCtrl_lblFoValue,
                                        "ValidMinValue",
                                        ConditionEntity.FoValidMinValue);
            if (!condition.IsTjMaxValueValid) return LogicResult.CreateFailed("W0018", "Value",
                                        Properties.Resources.ConditionCtrl_lblTjValue,
                                        "ValidMinValue",
                                        ConditionEntity.tjValidMinValue);
            #endregion
            DesignEntity design = new DesignEntity();
            design.Circuit = circuit;
            design.Condition = condition;
            // The current check divides Io by the partition number and compares the result with
            // the design's maximum rated current; the limit shown to the user is scaled back up.
            // For example, with a partition number of 2 and a rated maximum of 100, Io 250 gives
            // 125 > 100 and fails, reporting 200 as the highest valid Io.
            decimal maxValue = design.maxRatedCurrentValue();
            decimal dividedCurrent = condition.IoValue / SimulationResult.IoValuePartitionNumber;
            decimal maxCurrentValue = maxValue * SimulationResult.IoValuePartitionNumber;
            if (dividedCurrent > maxValue)
            {
                return LogicResult.CreateFailed("W0016", "Value1",
                                        Properties.Resources.ConditionCtrl_lblIoValue,
                                        "ValidMaxValue",

                                        maxCurrentValue,
                                        "Value2",
                                        Properties.Resources.Unit_Arms);
            }
            // These flags come from the same HasRgGraph tests that FillGraphItemsList uses below,
            // so what is passed to Simulate matches the Rg X items offered afterwards.
            var hastRg1 = HasRgGraph(0);
            var hasRgOnOff1 = HasRgGraph(0, true);
            var hasRg2 = HasRgGraph(1);
            var hasRgOnOff2 = HasRgGraph(1, true);
            SimulationResult = design.Simulate(hastRg1, hasRgOnOff1, hasRg2, hasRgOnOff2);

            SimulationDesign = design;

            // Phase becomes Completed only from ConditionSetting or earlier. Setting it also
            // re-runs RefreshCanAcceptCircuit and RefreshCanSimulate.
            if (Phase <= DesignPhase.ConditionSetting)
            {
                Phase = DesignPhase.Completed;
            }
            // Rebuilding resets the axis selection to the default GraphEntity. The Y lists are
            // left empty until a caller refreshes them.
            FillGraphItemsList();

            return LogicResult.CreateSucceeded();
        }

        /// <summary>
        /// If the type is already ThreePhaseNpcType1, the setter returns early and only the
        /// clearing done by CancelAcceptCircuit takes effect.
        /// </summary>
        public void Reset()
        {
            CancelAcceptCircuit();
            CircuitType = CircuitType.ThreePhaseNpcType1;
        }
        /// <summary>
        /// Returns the document to circuit selection. The result is dropped, module names for slots
        /// 1, 2, 3 and 5 and the listed condition texts become empty, every current transistor row
        /// loses its Rg values, and Phase falls back to CircuitSetting if it was later.
        /// </summary>
        public void CancelAcceptCircuit()
        {
            CancelSimulate();
            CircuitView.Module1Name = string.Empty;
            CircuitView.Module2Name = string.Empty;
            CircuitView.Module3Name = string.Empty;
            CircuitView.Module5Name = string.Empty;
            ConditionView.VccValue = string.Empty;
            ConditionView.IoValue = string.Empty;
            ConditionView.PfValue = string.Empty;
            ConditionView.MValue = string.Empty;
            ConditionView.FcValue = string.Empty;
            ConditionView.FoValue = string.Empty;
            ConditionView.TcValue = string.Empty;
            foreach (var item in ConditionView.TransistorConditionViews)
            {
                item.RgOnValue = string.Empty;
                item.RgOffValue = string.Empty;
            }
            if (Phase > DesignPhase.CircuitSetting)
            {
                Phase = DesignPhase.CircuitSetting;
            }
        }
        /// <summary>
        /// Drops the result and its design and steps back from Completed to ConditionSetting.
        /// Earlier phases are left as they are.
        /// </summary>
        public void CancelSimulate()
        {
            SimulationDesign = null;
            SimulationResult = null;
            if (Phase > DesignPhase.ConditionSetting)
            {
                Phase = DesignPhase.ConditionSetting;
            }
        }
        /// <summary>
        /// Only an IOException from the writer becomes a failed result; any other exception
        /// propagates to the caller.
        /// </summary>
        public LogicResult TrySaveResultAsCsv(string destFilePath)
        {
            if (destFilePath == null)
            {
                throw new ArgumentNullException("destFilePath");
            }

            var fileWriter = new ThreeLevelResultCsvFileWriter();

            try
            {
                fileWriter.Write(destFilePath, this);
            }
            catch (IOException)
            {
                return LogicResult.CreateFailed("W0022");
            }

            return LogicResult.CreateSucceeded();
        }
        /// <summary>
        /// graphSeriesViews is handed to the writer alongside this object. As with the result
        /// export, only an IOException becomes a failed result.
        /// </summary>
        public LogicResult TrySaveGraphAsCsv(string destFilePath, IList<GraphSeriesView> graphSeriesViews)
        {
            if (destFilePath == null)
            {
                throw new ArgumentNullException("destFilePath");
            }
            if (graphSeriesViews == null)
            {
                throw new ArgumentNullException("graphSeriesViews");
            }

            var fileWriter = new ThreeLevelGraphCsvFileWriter();

            try
            {
                fileWriter.Write(destFilePath, this, graphSeriesViews);
            }
            catch (IOException)
            {
                return LogicResult.CreateFailed("W0022");
            }

            return LogicResult.CreateSucceeded();
        }
        /// <summary>
        /// 機種データシートを開く
        /// </summary>
        /// <param name="moduleNumber"></param>
        public void OpenModuleDataSheet(int moduleNumber, string language)
        {
            // The module is looked up by the slot's name and its Tch value. The URL is the
            // language's data sheet base followed by the module's own path, and any language other
            // than exactly "ja" gets the English URL.
            var moduleName = CircuitView.GetModuleName(moduleNumber);
            var moduleType = CircuitView.GetModuleTchValue(moduleNumber);
            var module = AppEnvironments.ModuleData.FindModule(moduleName, moduleType);
            string url;
            if(language == "ja")
            {
                url = AppEnvironments.ModuleData.DataSheetUrlJa + module.BaseInfo.PathJa;
            }
            else
            {
                url = AppEnvironments.ModuleData.DataSheetUrlEn + module.BaseInfo.PathEn;
            }
            Logics.OpenUrl(url);
        }

        /// <summary>
        /// 機種アプリノートを開く
        /// </summary>
        /// <param name="moduleNumber"></param>
        public void OpenModuleAppNote(int moduleNumber, string language)
        {
            var moduleName = CircuitView.GetModuleName(moduleNumber);
            var moduleType = CircuitView.GetModuleTchValue(moduleNumber);
            var module = AppEnvironments.ModuleData.FindModule(moduleName, moduleType);
            string url;
            if(language == "ja")
            {
                // A missing app note, given as null or as the literal "nothing", falls back to the
                // standard app note URL from resources instead of a module-specific one.
                if (module.BaseInfo.AppNoteJa == "nothing" || module.BaseInfo.AppNoteJa == null)
                {
                    url = Properties.Resources.AppNoteStandardUrlJa;
                }
                else
                {
                    url = AppEnvironments.ModuleData.DataSheetUrlJa + module.BaseInfo.AppNoteJa;
                }
            }
            else
            {
                if (module.BaseInfo.AppNoteEn == "nothing" || module.BaseInfo.AppNoteEn == null)
                {
                    url = Properties.Resources.AppNoteStandardUrlEn;
                }
                else
                {
                    url = AppEnvironments.ModuleData.DataSheetUrlEn + module.BaseInfo.AppNoteEn;
                }
            }
            Logics.OpenUrl(url);
        }
        /// <summary>
        /// Replaces the device list with one entity per given name, in order. Names are not checked
        /// against the circuit, so duplicates and unknown names are kept.
        /// </summary>
        public void SetGraphDevices(IList<string> graphDeviceNames)
        {
            if (graphDeviceNames == null)
            {
                throw new ArgumentNullException("graphDeviceNames");
            }

            #region documentation
            /*
             * グラフデバイスリストをデザイン開いた時に保存されていた状態に
             * するだけなので、かならず成功します。
             * そのため、戻り値は不要です
             */
            #endregion

            _graphDevices.Clear();
            foreach (var deviceName in graphDeviceNames)
            {
                _graphDevices.Add(new GraphDeviceEntity(deviceName));
            }
            OnPropertyChanged("GraphDevices");
        }
        /// <summary>
        /// Strict overload used by RefreshCanSimulate and TrySimulate: every enabled module slot
        /// must be filled.
        /// </summary>
        public CircuitEntity CreateCircuit()
        {
            return CreateCircuit(true);
        }
        /// <summary>
        /// When completedOnly is false, an enabled slot with an empty name is skipped and a partial
        /// circuit is returned; the Reflect and Initialize methods and
        /// UpdateTransistorConditionViews depend on this. In both modes, a module that a
        /// TrySetModule call rejects makes the whole result null.
        /// </summary>
        public CircuitEntity CreateCircuit(bool completedOnly)
        {
            if (CircuitType == CircuitType.NotSet)
            {
                #region documentation
                /*
                 * 回路を決定していないときはnullです。
                 * */
                #endregion
                return null;
            }

            var circuit = CircuitFactory.Create(CircuitType);

            // Indices follow GetModules: 0 is module 1, 1 is module 2, 2 is module 3 and 4 is
            // module 5. Index 3 is not read here.
            var modules = GetModules();
            var module1 = modules[0];
            var module2 = modules[1];
            var module3 = modules[2];
            var module5 = modules[4];

            switch (CircuitType)
            {
                // NPC type 1 fills slots 1, 2 and 5; slot 3 is not used for this type.
                case CircuitType.ThreePhaseNpcType1:
                    var threePhaseNpcType1Circuit = (ThreePhaseNpcType1CircuitEntity)circuit;
                    if (threePhaseNpcType1Circuit.Module1Enabled)
                    {
                        if (CircuitView.Module1Name != string.Empty)
                        {
                            if (!threePhaseNpcType1Circuit.TrySetModule1(module1))
                            {
                                return null;
                            }
                        }
                        else if (completedOnly)
                        {
                            return null;
                        }
                    }
                    if (threePhaseNpcType1Circuit.Module2Enabled)
                    {
                        if (CircuitView.Module2Name != string.Empty)
                        {
                            if (!threePhaseNpcType1Circuit.TrySetModule2(module2))
                            {
                                return null;
                            }
                        }
                        else if (completedOnly)
                        {
                            return null;
                        }
                    }
                    if (threePhaseNpcType1Circuit.Module5Enabled)
                    {
                        if (CircuitView.Module5Name != string.Empty)
                        {
                            if (!threePhaseNpcType1Circuit.TrySetModule5(module5))
                            {
                                return null;
                            }
                        }
                        else if (completedOnly)
                        {
                            return null;
                        }
                    }
                    break;
                case CircuitType.ThreePhaseNpcType2:
                    var threePhaseNpcType2Circuit = (ThreePhaseNpcType2CircuitEntity)circuit;
                    if (threePhaseNpcType2Circuit.Module1Enabled)
                    {
                        if (CircuitView.Module1Name != string.Empty)
                        {
                            //module1segmentによって
                            //トランジスタ4がLowerAなのかSeparateなのかが変わる

                            if(module1.Segment == ModuleSegment.ChopperH_IGBT)
                            {
                                // For the two chopper segments, the lower-arm module is found by
                                // the module 1 name and passed together with module 1. Other
                                // segments pass module 1 alone.
                                var module1ForChopper = AppEnvironments.ModuleData.FindChopperLower(CircuitView.Module1Name);
                                if (!threePhaseNpcType2Circuit.TrySetModule1(module1, module1ForChopper))
                                {
                                    return null;
                                }
                            }
                            else if(module1.Segment == ModuleSegment.ChopperDSeparate)
                            {
                                var module1ForChopper = AppEnvironments.ModuleData.FindChopperSeparateLower(CircuitView.Module1Name);
                                if (!threePhaseNpcType2Circuit.TrySetModule1(module1, module1ForChopper))
                                {
                                    return null;

                                }
                            }
                            else
                            {
                                if (!threePhaseNpcType2Circuit.TrySetModule1(module1))
                                {
                                    return null;
                                }
                            }
                        }
                        else if (completedOnly)
                        {
                            return null;
                        }
                    }
                    if (threePhaseNpcType2Circuit.Module2Enabled)
                    {
                        if (CircuitView.Module2Name != string.Empty)
                        {
                            if (!threePhaseNpcType2Circuit.TrySetModule2(module2))
                            {
                                return null;
                            }
                        }
                        else if (completedOnly)
                        {
                            return null;
                        }
                    }
                    break;
                // ANPC uses slots 1 and 3, with slot 3 possibly filled twice as described below.
                case CircuitType.ThreePhaseAnpc:
                    var threePhaseAnpcCircuit = (ThreePhaseAnpcCircuitEntity)circuit;
                    if (threePhaseAnpcCircuit.Module1Enabled)
                    {
                        if (CircuitView.Module1Name != string.Empty)
                        {
                            if (!threePhaseAnpcCircuit.TrySetModule1(module1))
                            {
                                return null;
                            }
                            // A FourInOneTtypeINV module 1 also fills slot 3 with its lower part,
                            // found by name. If Module3 is enabled and named, the TrySetModule3
                            // call below runs afterwards and is the last one made for that slot.
                            if (module1.Segment == ModuleSegment.FourInOneTtypeINV)
                            {
                                var module3ForContinuous = AppEnvironments.ModuleData.FindFourInOneTtypeLower(CircuitView.Module1Name);
                                if (!threePhaseAnpcCircuit.TrySetModule3(module3ForContinuous))
                                {
                                    return null;
                                }
                            }
                        }
                        else if (completedOnly)
                        {
                            return null;
                        }
                    }
                    if (threePhaseAnpcCircuit.Module3Enabled)
                    {
                        if (CircuitView.Module3Name != string.Empty)
                        {
                            if (!threePhaseAnpcCircuit.TrySetModule3(module3))
                            {
                                return null;
                            }
                        }
                        else if (completedOnly)
                        {
                            return null;
                        }
                    }
                    break;
            }

            return circuit;
        }
        /// <summary>
        /// Parses each condition text into a ConditionEntity and returns null at the first required
        /// field that fails. The order is Vcc, Io, Pf, M, Fc, Fo, Tc, Ts, Tj, then RgOn and RgOff
        /// of each transistor row in view order.
        /// </summary>
        public ConditionEntity CreateCondition()
        {
            var retEntity = new ConditionEntity();
            decimal value;
            // A "-" in any Rg field is written back to the view as "9999" before parsing. This
            // method therefore changes the views, and a dash never causes a parse failure.
            for (int i = 0; i < this.ConditionView.TransistorConditionViews.Count; i++)
            {
                if (this.ConditionView.TransistorConditionViews[i].RgOffValue == "-")
                {
                    this.ConditionView.TransistorConditionViews[i].RgOffValue = "9999";
                }
                if (this.ConditionView.TransistorConditionViews[i].RgOnValue == "-")
                {
                    this.ConditionView.TransistorConditionViews[i].RgOnValue = "9999";
                }
            }
            if (!ConvertUtility.TryParseAsDecimal(ConditionView.VccValue, out value))
            {
                return null;
            }
            retEntity.VccValue = value;

            if (!ConvertUtility.TryParseAsDecimal(ConditionView.IoValue, out value))
            {
                return null;
            }
            retEntity.IoValue = value;
            
            if (!ConvertUtility.TryParseAsDecimal(ConditionView.PfValue, out value))
            {
                return null;
            }
            retEntity.PfValue = value;

            if (!ConvertUtility.TryParseAsDecimal(ConditionView.MValue, out value))
            {
                return null;
            }
            retEntity.MValue = value;

            if (!ConvertUtility.TryParseAsDecimal(ConditionView.FcValue, out value))
            {
                return null;
            }
            retEntity.FcValue = value;

            if (!ConvertUtility.TryParseAsDecimal(ConditionView.FoValue, out value))
            {
                return null;
            }
            retEntity.FoValue = value;

            if (!ConvertUtility.TryParseAsDecimal(ConditionView.TcValue, out value))
            {
                return null;
            }
            retEntity.TcValue = value;

            if (!ConvertUtility.TryParseAsDecimal(ConditionView.TsValue, out value))
            {
                return null;
            }
            retEntity.TsValue = value;

            if (!ConvertUtility.TryParseAsDecimal(ConditionView.TjValue, out value))
            {
                return null;
            }
            retEntity.tjValue = value;

            // One transistor condition is added per row, in the same order as the views.
            foreach (var item in ConditionView.TransistorConditionViews)
            {
                var addedItem = retEntity.AddTransistorCondition();
                if (!ConvertUtility.TryParseAsDecimal(item.RgOnValue, out value))
                {
                    return null;
                }
                addedItem.RgOnValue = value;

                if (!ConvertUtility.TryParseAsDecimal(item.RgOffValue, out value))
                {
                    return null;
                }
                addedItem.RgOffValue = value;

                // The three Rth values are optional: a failed parse does not return null, and the
                // field takes whatever the parse leaves in value.
                ConvertUtility.TryParseAsDecimal(item.RthCSValue, out value);
                addedItem.RthCsValue = value;

                ConvertUtility.TryParseAsDecimal(item.RthTrValue, out value);
                addedItem.RthTrValue = value;

                ConvertUtility.TryParseAsDecimal(item.RthDiValue, out value);
                addedItem.RthDiValue = value;
            }

            return retEntity;
        }

        /// <summary>
        /// Copies this row's RgOn to every row whose GetRefElementNumber in the partial circuit
        /// equals number, so rows that share a transistor's values stay in step. First throws when
        /// no row has that number. CircuitType must not be NotSet, because CreateCircuit(false)
        /// then returns null.
        /// </summary>
        public void ReflectTransistorConditionRgOnValue(int number)
        {
            var circuit = CreateCircuit(false);
            var sourceItem = this.ConditionView.TransistorConditionViews.First(item => item.Number == number);
            foreach (var item in this.ConditionView.TransistorConditionViews)
            {
                var refValue = circuit.GetRefElementNumber(item.Number);
                if (refValue.HasValue && refValue.Value == number)
                {
                    item.RgOnValue = sourceItem.RgOnValue;
                }
            }
        }

        /// <summary>
        /// Same propagation as ReflectTransistorConditionRgOnValue, for RgOff.
        /// </summary>
        public void ReflectTransistorConditionRgOffValue(int number)
        {
            var circuit = CreateCircuit(false);
            var sourceItem = this.ConditionView.TransistorConditionViews.First(item => item.Number == number);
            foreach (var item in this.ConditionView.TransistorConditionViews)
            {
                var refValue = circuit.GetRefElementNumber(item.Number);
                if (refValue.HasValue && refValue.Value == number)
                {
                    item.RgOffValue = sourceItem.RgOffValue;
                }
            }
        }
        /// <summary>
        /// Same propagation, for the transistor Rth value.
        /// </summary>
        public void ReflectTransistorConditionRthTrValue(int number)
        {
            var circuit = CreateCircuit(false);
            var sourceItem = this.ConditionView.TransistorConditionViews.First(item => item.Number == number);
            foreach (var item in this.ConditionView.TransistorConditionViews)
            {
                var refValue = circuit.GetRefElementNumber(item.Number);
                if (refValue.HasValue && refValue.Value == number)
                {
                    item.RthTrValue = sourceItem.RthTrValue;
                }
            }
        }
        /// <summary>
        /// Same propagation, for the diode Rth value.
        /// </summary>
        public void ReflectTransistorConditionRthDiValue(int number)
        {
            var circuit = CreateCircuit(false);
            var sourceItem = this.ConditionView.TransistorConditionViews.First(item => item.Number == number);
            foreach (var item in this.ConditionView.TransistorConditionViews)
            {
                var refValue = circuit.GetRefElementNumber(item.Number);
                if (refValue.HasValue && refValue.Value == number)
                {
                    item.RthDiValue = sourceItem.RthDiValue;
                }
            }
        }
        /// <summary>
        /// Same propagation, for the RthCS value.
        /// </summary>
        public void ReflectTransistorConditionRthCSValue(int number)
        {
            var circuit = CreateCircuit(false);
            var sourceItem = this.ConditionView.TransistorConditionViews.First(item => item.Number == number);
            foreach (var item in this.ConditionView.TransistorConditionViews)
            {
                var refValue = circuit.GetRefElementNumber(item.Number);
                if (refValue.HasValue && refValue.Value == number)
                {
                    item.RthCSValue = sourceItem.RthCSValue;
                }
            }
        }
        /// <summary>
        /// Seeds dependent transistor rows after the module behind row number changes. An empty
        /// prevModuleName means the slot had no module before.
        /// </summary>
        public void InitializeTransistorConditionValues(int number, string prevModuleName)
        {
            var circuit = CreateCircuit(false);
            var currentItem = this.ConditionView.TransistorConditionViews.First(item => item.Number == number);

            switch (circuit.Type)
            {
                case CircuitType.ThreePhaseNpcType1:
                    // NPC type 1: choosing module 1 for the first time copies all five values of
                    // row 1 into row 2. Later changes of module 1 leave row 2 alone.
                    if (number == 1 && prevModuleName == string.Empty)
                    {
                        var item = this.ConditionView.TransistorConditionViews.First(i => i.Number == 2);
                        item.RgOnValue = currentItem.RgOnValue;
                        item.RgOffValue = currentItem.RgOffValue;
                        item.RthTrValue = currentItem.RthTrValue;
                        item.RthDiValue = currentItem.RthDiValue;
                        item.RthCSValue = currentItem.RthCSValue;
                    }
                    break;
                case CircuitType.ThreePhaseNpcType2:
                    // NPC type 2 acts only for row 1, and only once that transistor has a module;
                    // the module's segment picks the rule.
                    if (number == 1)
                    {
                        var module = circuit.Transistors.First(item => item.Number == number).Module;
                        if (module == null)
                        {
                            break;
                        }
                        switch (module.Segment)
                        {
                            case ModuleSegment.TwoInOne:
                                if (prevModuleName == string.Empty)
                                {
                                    var item = this.ConditionView.TransistorConditionViews.First(i => i.Number == 2);
                                    item.RgOnValue = currentItem.RgOnValue;
                                    item.RgOffValue = currentItem.RgOffValue;
                                    item.RthTrValue = currentItem.RthTrValue;
                                    item.RthDiValue = currentItem.RthDiValue;
                                    item.RthCSValue = currentItem.RthCSValue;
                                }
                                break;
                            case ModuleSegment.ChopperH_IGBT:
                            case ModuleSegment.ChopperDSeparate:
                                // Chopper segments always reload row 4 from the rated values of
                                // the lower-arm module, whether or not a module was set before.
                                // RthCS is taken from ThermalContactResistanceValue.
                                var itemFortr4 = this.ConditionView.TransistorConditionViews.First(i => i.Number == 4);

                                //module1の下アームトランジスタの定格値はmodule1のセグメントによって
                                //モジュールデータから取ってくるモジュール名が変わる
                                var moduleLower = circuit.Transistors.First(item => item.Number == 4).Module;
                                itemFortr4.RgOnValue = ConvertUtility.DecimalToString(moduleLower.BaseInfo.RgOnValue);
                                itemFortr4.RgOffValue = ConvertUtility.DecimalToString(moduleLower.BaseInfo.RgOffValue);
                                itemFortr4.RthTrValue = ConvertUtility.DecimalToString(moduleLower.BaseInfo.RthTrValue);
                                itemFortr4.RthDiValue = ConvertUtility.DecimalToString(moduleLower.BaseInfo.RthDiValue);
                                itemFortr4.RthCSValue = ConvertUtility.DecimalToString(moduleLower.BaseInfo.ThermalContactResistanceValue);
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// A row is editable when it has no reference element, when the global
        /// CanChangeAllTrConditions flag is on, or when it is row 2 of an NPC type 1 circuit.
        /// Otherwise its values are copied from the referenced row by the Reflect methods and it
        /// stays locked.
        /// </summary>
        private void UpdateTransistorConditionViews()
        {
            var circuit = CreateCircuit(false);
            foreach (var item in this.ConditionView.TransistorConditionViews)
            {
                var isEnabled = false;
                if (!circuit.GetRefElementNumber(item.Number).HasValue)
                {
                    //回路定数が外付けのものに対して設定項目欄の値を編集できるようにしたフラグ
                    isEnabled = true;
                }
                if (AppEnvironments.CanChangeAllTrConditions)
                {
                    //AppEnvironmentsのデバッグ用フラグを変更し、外付け項目の影響を受けない
                    //設定項目欄の値を編集できるようにするためのフラグ
                    isEnabled = true;
                }
                // NPC1 Tr2
                if (this.CircuitType == CircuitType.ThreePhaseNpcType1 && item.Number == 2)
                {
                    //NPC1の場合Tr2の設定項目欄は編集可能
                    isEnabled = true;
                }
                item.CanChangeValues = isEnabled;
            }
        }
        /// <summary>
        /// Returns six entries: modules for slots 1, 2 and 3, then slot 4, slot 5, and a copy of
        /// slot 5. A slot with no name gives null, except slot 5, which falls back to module 1. For
        /// the NPC types slot 3 repeats module 2 and slot 4 repeats module 1. For example, NPC type
        /// 1 with A in slot 1, B in slot 2 and slot 5 empty gives A, B, B, A, A, A.
        /// </summary>
        private List<ModuleEntity> GetModules()
        {
            #region documentation
            //var module:以下の列挙した値はモジュールデータをユーザーが選択し、
            //AddChange/Simulateボタンを押したときにGetModuleでモジュールデータから該当する
            //モジュールエンティティを得る。
            /*
             *  轄に1のモジュール
             *  轄に2のモジュール
             *  轄に3のモジュール
             *  下アーム(module1で必要な回路の場合)
             *  ANPC回路の場合、右ダイオードに設定可能なモジュール
             *  (ANPCはmodule3の場合ない場合があるが現状では引数としてnullを渡さず、module5の機種エンティティと同じものを渡す)
             */
            #endregion
            var retList = new List<ModuleEntity>();
            // Each lookup takes both the slot's name and its Tch value.
            var module1 = string.IsNullOrEmpty(CircuitView.Module1Name) == true ? null : AppEnvironments.ModuleData.FindModule(CircuitView.Module1Name, CircuitView.Module1TchValue);
            retList.Add(module1);
            var module2 = string.IsNullOrEmpty(CircuitView.Module2Name) == true ? null : AppEnvironments.ModuleData.FindModule(CircuitView.Module2Name, CircuitView.Module2TchValue);
            // For ANPC, slot 2 is not read from the view at all but repeats module 1.
            if (CircuitType == CircuitType.ThreePhaseAnpc)
            {
                module2 = module1;
            }
            retList.Add(module2);
            var module3 = string.IsNullOrEmpty(CircuitView.Module3Name) == true ? null : AppEnvironments.ModuleData.FindModule(CircuitView.Module3Name, CircuitView.Module3TchValue);
            if (CircuitType != CircuitType.ThreePhaseAnpc)
            {
                module3 = module2;
            }
            retList.Add(module3);
            // For ANPC, slot 4 repeats module 3. ANPC with A in slot 1, C in slot 3 and slot 5
            // empty gives A, A, C, C, A, A.
            var module4 = CircuitType == CircuitType.ThreePhaseAnpc ? module3 : module1;
            retList.Add(module4);
            var module5 = string.IsNullOrEmpty(CircuitView.Module5Name) == true ? module1 : AppEnvironments.ModuleData.FindModule(CircuitView.Module5Name, CircuitView.Module5TchValue);
            retList.Add(module5);
            //ANPCの場合はmodule3をnullにすると右下隅IGBTの計算に誤りが出る
            var module1ForANPC_Continuous = module5;
            retList.Add(module1ForANPC_Continuous);
            return retList;
        }
        #region グラフに表示する定格値の有無の確認
        /// <summary>
        /// moduleNum is an index into GetModules (0 for module 1, 1 for module 2). The result is
        /// true for divisions IGBT_MOD and MOS_MOD, and with isOnOff HVIGBT_MOD also counts; an
        /// empty slot gives false. For ANPC, index 1 repeats module 1, so the Tr2 answers match
        /// Tr1.
        /// </summary>
        private bool HasRgGraph(int moduleNum, bool isOnOff = false)
        {
            bool ret;
            var modules = GetModules();
            if (modules[moduleNum] == null)
            {
                return false;
            }
            var module_division = modules[moduleNum].OwningSeries.OwningDivision.Name;
            ret = module_division == "IGBT_MOD" || module_division == "MOS_MOD";
            if (isOnOff)
            {
                ret = ret || module_division == "HVIGBT_MOD";
            }
            return ret;
        }
        #endregion
        #endregion
    }
}
