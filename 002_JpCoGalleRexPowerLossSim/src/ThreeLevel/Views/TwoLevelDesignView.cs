/*
 * Holds one two-level design tab: its modulation and circuit choice, the circuit and condition
 * sub-views, the graph axis and device lists, and the last simulation result. The design moves
 * through phases. ModulationType and the circuit-view events reset later work. AcceptCircuit moves
 * from circuit setting to condition setting. TrySimulate builds the entities from the view strings
 * and moves to Completed. CanSave, CanAcceptCircuit and CanSimulate are recomputed after each
 * change so the UI can enable commands. TryLoad, Save, SaveAs and the CSV writers move this state
 * to and from files.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.IO;
using Jp.Co.GalleRex.PowerLossSim.Utility;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views
{
    /// <summary>Two level design data.</summary>
    public class TwoLevelDesignView : ViewBase
    {
        #region フィールド

        /// <summary>
        /// Zero-based tab position; RefreshName turns it into a one-based default name when no file
        /// is attached.
        /// </summary>
        int _index;
        /// <summary>
        /// Null until the design is loaded or saved; while null, Name is built from Index instead
        /// of the file name.
        /// </summary>
        string _filePath;
        string _name;

        /// <summary>
        /// Set by any change raised from the sub-views or by a modulation change. Cleared after
        /// construction, load and save. CanSave simply mirrors it.
        /// </summary>
        bool _isEdited;
        /// <summary>
        /// Progress marker compared with &lt; and &lt;=. AcceptCircuit, TrySimulate and the Cancel
        /// methods only ever step it between CircuitSetting, ConditionSetting and Completed.
        /// </summary>
        DesignPhase _phase;
        ModulationType _modulationType;

        // グラフ設定
        List<GraphDeviceEntity> _graphDevices;
        /// <summary>
        /// Read-only wrapper over _graphDevices handed out by GraphDevices, so callers see every
        /// Clear/Add made here but cannot modify the list themselves.
        /// </summary>
        IList<GraphDeviceEntity> _ifGraphDevices;

        // シミュレーション結果
        SimulationResult _simulationResult;

        /// <summary>
        /// Starts true in the constructor; only stored and announced here, never read by this
        /// class.
        /// </summary>
        bool _graphCurrentPut;

        // グラフ
        GraphEntity _graph; // コピーではない
        List<GraphAxisItemEntity> _graphXItemsList;
        List<GraphAxisItemEntity> _graphYItemsList;
        List<GraphAxisItemEntity> _graphY2ItemsList;
        /// <summary>
        /// The three _if lists wrap the matching mutable axis lists above. Each is created once, so
        /// a reference held by a binding stays valid across every Clear/AddRange refill.
        /// </summary>
        IList<GraphAxisItemEntity> _ifGraphXItemsList;
        IList<GraphAxisItemEntity> _ifGraphYItemsList;
        IList<GraphAxisItemEntity> _ifGraphY2ItemsList;
        

        /// <summary>
        /// The three Can flags are derived state, rewritten only by the matching Refresh methods,
        /// so they must be refreshed whenever their inputs change.
        /// </summary>
        bool _canSave;
        bool _canAcceptCircuit;
        bool _canSimulate;

#endregion

        #region 初期化

        /// <summary>Initialize 構造＆Load＆Reset</summary>
        public TwoLevelDesignView(int index)
        {
            // Each mutable list is created before its ReadOnlyCollection wrapper, because the
            // wrapper keeps a reference to that exact list instance.
            _graphDevices = new List<GraphDeviceEntity>();
            _ifGraphDevices = new ReadOnlyCollection<GraphDeviceEntity>(_graphDevices);
            _graphXItemsList = new List<GraphAxisItemEntity>();
            _graphYItemsList = new List<GraphAxisItemEntity>();
            _graphY2ItemsList = new List<GraphAxisItemEntity>();
            _ifGraphXItemsList = new ReadOnlyCollection<GraphAxisItemEntity>(_graphXItemsList);
            _ifGraphYItemsList = new ReadOnlyCollection<GraphAxisItemEntity>(_graphYItemsList);
            _ifGraphY2ItemsList = new ReadOnlyCollection<GraphAxisItemEntity>(_graphY2ItemsList);

            // Graph current output is on by default for a new design.
            _graphCurrentPut = true;

            // Index and FilePath setters both call RefreshName, so the tab gets a default name
            // before anything else reads Name.
            this.Index = index;
            this.FilePath = null;

            // The sub-views are created and subscribed before Reset. Reset and CancelAcceptCircuit
            // write into ConditionView and CircuitView, so both must exist first.
            this.CircuitView = new TwoLevelDesignCircuitView(this);
            this.CircuitView.PropertyChanged += new System.EventHandler<PropertyChangedEventArgs>(CircuitView_PropertyChanged);
            this.ConditionView = new TwoLevelDesignConditionView(this);
            this.ConditionView.PropertyChanged += new System.EventHandler<PropertyChangedEventArgs>(ConditionView_PropertyChanged);

            // Builds the default graph (Angle against PowerLoss with TemperatureRipple on Y2) and
            // the X-axis choices. It runs before Reset because HasRgGraph reads the module names
            // from CircuitView.
            this.FillGraphItemsList();
            // Reset clears all fields and selects the three-phase modulation. The following
            // Refresh calls then bring the Can flags in line with that state.
            this.Reset();
            this.RefreshName();
            this.RefreshCanSave();
            this.RefreshCanAcceptCircuit();
            this.RefreshCanSimulate();

            // Changes made while the constructor fills defaults can raise IsEdited through the
            // sub-view handlers. It is cleared here so a new design starts with nothing to save.
            this.IsEdited = false;

            // Sets which transistor condition rows are editable for the default circuit.
            this.UpdateTransistorConditionViews();
        }

        #endregion

        #region パブリック プロパティ

        /// <summary>タブ番号</summary>
        public int Index
        {
            get { return _index; }
            private set
            {
                // The equality guard skips RefreshName when the tab number is unchanged.
                if (value == _index) return;
                _index = value;

                this.RefreshName();
            }
        }

        /// <summary>ファイルパス</summary>
        public string FilePath
        {
            get { return _filePath; }
            private set
            {
                // Equality guard: reassigning the same path neither renames nor notifies.
                if (value == _filePath) return;
                _filePath = value;

                this.RefreshName();
            }
        }

        /// <summary>ファイルパス (デフォルト: FilePathがnullの場合、Nameに基づいたファイルパスを返す)</summary>
        public string DefaultFilePath
        {
            // Falls back to Name with the two-level design extension attached. For example, a name
            // "Design1" becomes "Design1" plus that extension, since Name never carries one.
            get { return (this.FilePath != null) ? this.FilePath : Path.ChangeExtension(this.Name, AppEnvironments.DesignFileExtensionAsTwoLevel); }
        }

        /// <summary>名前</summary>
        public string Name
        {
            get { return _name; }
            private set
            {
                // Only a real change raises the "Name" notification, so tab captions are not
                // redrawn needlessly.
                if (value == _name) return;
                _name = value;
                this.OnPropertyChanged("Name");
            }
        }

        /// <summary>編集済みか</summary>
        public bool IsEdited
        {
            get { return _isEdited; }
            set
            {
                // Guarded so RefreshCanSave runs only on an actual transition.
                if (value == _isEdited) return;
                _isEdited = value;

                this.RefreshCanSave();
            }
        }

        /// <summary>設計フェーズ</summary>
        public DesignPhase Phase
        {
            get { return _phase; }
            set
            {
                if (value == _phase) return;
                _phase = value;

                // Notification comes first, then both dependent flags are recomputed, because each
                // of them compares Phase against a threshold.
                this.OnPropertyChanged("Phase");
                this.RefreshCanAcceptCircuit();
                this.RefreshCanSimulate();
            }
        }

        /// <summary>変調方式</summary>
        public ModulationType ModulationType
        {
            get { return _modulationType; }
            set
            {
                // The guard means choosing the current modulation again does not wipe the entered
                // circuit and conditions.
                if (value == _modulationType) return;
                _modulationType = value;

                // 回路方式の変更
                switch (value)
                {
                    case ModulationType.ThreePhase:
                    case ModulationType.TwoPhase:
                    case ModulationType.Svpwm:
                    case ModulationType.TwoPhase2: this.CircuitType = CircuitType.Sinusoidal; break;
                    case ModulationType.HighSideChopping:
                    case ModulationType.FirstHalfChopping: this.CircuitType = CircuitType.SixSteps; break;
                    case ModulationType.Boost:
                    case ModulationType.Down:
                    case ModulationType.MotorLock: this.CircuitType = CircuitType.Chopper; break;
                    default: this.CircuitType = CircuitType.NotSet; break;
                }

                // 通知 & キャンセル & 更新
                this.OnPropertyChanged("ModulationType");
                // A modulation change counts as an edit. It also discards the accepted circuit,
                // the simulation and all entered values, then rebuilds the device list and
                // transistor rows for the new circuit.
                this.IsEdited = true;
                this.IsComplementalOrSynchronous = false;
                this.CancelAcceptCircuit();
                this.FillGraphDevices();
                this.ConditionView.FillTransistorConditionViews();
                this.RefreshCanAcceptCircuit();
            }
        }

      
        /// <summary>使用可能なグラフ外形名リスト</summary>
        public IList<GraphDeviceEntity> GraphDevices
        {
            // Filled from the circuit's elements numbered 1 and 2 (FillGraphDevices) or replaced
            // wholesale by SetGraphDevices.
            get { return _ifGraphDevices; }
        }

        /// <summary>シミュレーション結果</summary>
        public SimulationResult SimulationResult
        {
            get { return _simulationResult; }
            private set
            {
                // Reference comparison: setting null again after CancelSimulate raises no second
                // notification.
                if (value == _simulationResult) return;
                _simulationResult = value;
                this.OnPropertyChanged("SimulationResult");
            }
        }

        /// <summary>グラフ設定</summary>
        public GraphEntity Graph
        {
            // Replaced by a new instance each time FillGraphItemsList runs, so callers should
            // reread this property after a simulation instead of caching it.
            get { return _graph; }
        }

        /// <summary>グラフXの軸項目一覧</summary>
        public IList<GraphAxisItemEntity> GraphXItemsList
        {
            get { return _ifGraphXItemsList; }
        }

        /// <summary>グラフYの軸項目一覧</summary>
        public IList<GraphAxisItemEntity> GraphYItemsList
        {
            get { return _ifGraphYItemsList; }
        }

        /// <summary>グラフY2の軸項目一覧 双方向グラフの場合のみ</summary>
        public IList<GraphAxisItemEntity> GraphY2ItemsList
        {
            // The first entry is always NotSet, so the secondary axis can be switched off.
            get { return _ifGraphY2ItemsList; }
        }

        /// <summary>グラフに電流を出力するか</summary>
        public bool GraphCurrentPut
        {
            get { return _graphCurrentPut; }
            set
            {
                // Guarded so repeated assignments from the UI raise no duplicate notifications.
                if (value == _graphCurrentPut) return;
                _graphCurrentPut = value;
                this.OnPropertyChanged("GraphCurrentPut");
            }
        }
#region プロパティ

        /// <summary>保存可能か</summary>
        public bool CanSave
        {
            get { return _canSave; }
            set
            {
                // Public setter, but RefreshCanSave overwrites it from IsEdited on the next
                // edit-state change.
                if (value == _canSave) return;
                _canSave = value;

                this.OnPropertyChanged("CanSave");
            }
        }

        /// <summary>回路を確定可能か</summary>
        public bool CanAcceptCircuit
        {
            get { return _canAcceptCircuit; }
            private set
            {
                // Recomputed from Phase and CircuitType by RefreshCanAcceptCircuit; AcceptCircuit
                // throws while this is false.
                if (value == _canAcceptCircuit) return;
                _canAcceptCircuit = value;
                this.OnPropertyChanged("CanAcceptCircuit");
            }
        }

        /// <summary>シミュレーション可能か</summary>
        public bool CanSimulate
        {
            get { return _canSimulate; }
            private set
            {
                // Recomputed by RefreshCanSimulate, which actually builds the circuit and
                // condition; TrySimulate throws while this is false.
                if (value == _canSimulate) return;
                _canSimulate = value;
                this.OnPropertyChanged("CanSimulate");
            }
        }

        /// <summary>回路方式</summary>
        public CircuitType CircuitType { get; set; }
       
        /// <summary>回路ビュー</summary>
        public TwoLevelDesignCircuitView CircuitView { get; set; }

        /// <summary>条件ビュー</summary>
        public TwoLevelDesignConditionView ConditionView { get; set; }

        /// <summary>
        /// The design entity from the last successful TrySimulate, kept beside SimulationResult and
        /// cleared with it by CancelSimulate.
        /// </summary>
        TwoLevelDesignEntity SimulationDesign { get; set; }

        /// <summary>
        /// Reset to false on each modulation change; otherwise only stored here.
        /// </summary>
        public bool IsComplementalOrSynchronous { get; set; }
#endregion

        #endregion
        #region 通知

        void CircuitView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Transistor row editability depends on the selected modules, so it is recomputed
            // before the change is passed on.
            this.UpdateTransistorConditionViews();

            // Prefixes the property path so listeners of this view can tell which sub-view
            // changed. For example, a change to Module1Name is re-raised with "CircuitView"
            // prepended to its path.
            e.Path.AppendFirst("CircuitView");
            this.OnPropertyChanged(e);

            // Any circuit change marks the design edited, throws away the simulation result
            // (dropping Phase back to ConditionSetting) and re-evaluates whether a simulation is
            // possible.
            this.IsEdited = true;
            this.CancelSimulate();
            this.RefreshCanSimulate();
        }

        void ConditionView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Same forwarding as the circuit handler, with "ConditionView" prepended to the path;
            // transistor rows are not recomputed here.
            e.Path.AppendFirst("ConditionView");
            this.OnPropertyChanged(e);

            this.IsEdited = true;
            this.CancelSimulate();
            this.RefreshCanSimulate();
        }

        #endregion

        #region プライベート メソッド

        void RefreshName()
        {
            // A saved or loaded design is named after its file without the extension. An unsaved
            // one uses the configured default format with Index + 1, so tab 0 gets number 1.
            if (this.FilePath != null)
            {
                this.Name = Path.GetFileNameWithoutExtension(this.FilePath);
            }
            else
            {
                var fileName = string.Format(AppEnvironments.DefaultDesignFileNameFormatAsTwoLevel, this.Index + 1);
                this.Name = Path.GetFileNameWithoutExtension(fileName);
            }
        }

        void RefreshCanSave()
        {
            // CanSave is exactly IsEdited.
            if (!this.IsEdited) this.CanSave = false;
            else this.CanSave = true;
        }

        void RefreshCanAcceptCircuit()
        {
            // Accepting needs the phase to have reached CircuitSetting and a concrete circuit
            // type. Either missing condition disables it.
            if (this.Phase < DesignPhase.CircuitSetting||this.CircuitType == CircuitType.NotSet) this.CanAcceptCircuit = false;
            else this.CanAcceptCircuit = true;
        }

        void RefreshCanSimulate()
        {
            // Actually builds the circuit and the condition, so every field must parse and every
            // required module must be set. CreateCondition also rewrites "-" Rg entries in the
            // views as a side effect.
            if (this.Phase < DesignPhase.ConditionSetting
                || this.CreateCircuit() == null || this.CreateCondition() == null
                ) this.CanSimulate = false;
            else
                this.CanSimulate = true;
        }

        void FillGraphItemsList()
        {
            // Creates a fresh GraphEntity, which discards any axis selection made on the previous
            // one.
            _graph = new GraphEntity(GraphAxisItem.Angle, GraphAxisItem.PowerLoss, GraphAxisItem.TemperatureRipple);

            _graphXItemsList.Clear();
            _graphYItemsList.Clear();
            _graphY2ItemsList.Clear();

            // The four base X choices are always offered. The Rg-based choices depend on the
            // chosen modules: for example, an IGBT module 1 adds Tr1Rg, and an HVIGBT module 1
            // adds only Tr1RgOn and Tr1RgOff.
            _graphXItemsList.Add(new GraphAxisItemEntity(GraphAxisItem.Angle));
            _graphXItemsList.Add(new GraphAxisItemEntity(GraphAxisItem.Time));
            _graphXItemsList.Add(new GraphAxisItemEntity(GraphAxisItem.Io));
            _graphXItemsList.Add(new GraphAxisItemEntity(GraphAxisItem.Fc));
            if (this.HasRgGraph(0, false)) _graphXItemsList.Add(new GraphAxisItemEntity(GraphAxisItem.Tr1Rg));
            if (this.HasRgGraph(0, true)) { _graphXItemsList.Add(new GraphAxisItemEntity(GraphAxisItem.Tr1RgOn)); _graphXItemsList.Add(new GraphAxisItemEntity(GraphAxisItem.Tr1RgOff)); }
            if (this.HasRgGraph(1, false)) _graphXItemsList.Add(new GraphAxisItemEntity(GraphAxisItem.Tr2Rg));
            if (this.HasRgGraph(1, true)) { _graphXItemsList.Add(new GraphAxisItemEntity(GraphAxisItem.Tr2RgOn)); _graphXItemsList.Add(new GraphAxisItemEntity(GraphAxisItem.Tr2RgOff)); }

            this.OnPropertyChanged("GraphXItemList");
        }

        public void UpdateYAndY2AxisItems()
        {
            // Rebuilds both lists for the current X item. Unlike the single-axis updates, it does
            // not remove the other axis's selection.
            _graphYItemsList.Clear();
            _graphYItemsList.AddRange(this.GetYItemsList());
            _graphY2ItemsList.Clear();
            _graphY2ItemsList.AddRange(this.GetYItemsList(true));

            this.OnPropertyChanged("GraphYItemList");
            this.OnPropertyChanged("GraphY2ItemList");
        }

        public void UpdateYAxisItems()
        {
            _graphYItemsList.Clear();
            // Refills Y for the current X axis, then drops the item selected on Y2, so the same
            // quantity cannot be plotted on both axes.
            _graphYItemsList.AddRange(this.GetYItemsList());

            var y2ItemsObjects = _graphYItemsList.Where(i => i.AxisItem == _graph.AxisY2Item);

            // Only the first match is removed; the list built by GetYItemsList holds each item
            // once.
            if (y2ItemsObjects.Any()) _graphYItemsList.Remove(y2ItemsObjects.First());

            this.OnPropertyChanged("GraphYItemList");
        }

        public void UpdateY2AxisItems()
        {
            // Mirror of UpdateYAxisItems: the item currently on Y is removed from the Y2 choices.
            _graphY2ItemsList.Clear();
            _graphY2ItemsList.AddRange(this.GetYItemsList(true));

            var yItemsObjects = _graphY2ItemsList.Where(i => i.AxisItem == _graph.AxisYItem);

            if (yItemsObjects.Any()) _graphY2ItemsList.Remove(yItemsObjects.First());

            this.OnPropertyChanged("GraphY2ItemList");
        }

        List<GraphAxisItemEntity> GetYItemsList(bool isSecondary = false) // isSecondary:Y2軸のためのメソッドか
        {
            var items = new List<GraphAxisItemEntity>();
            // The secondary list starts with NotSet so Y2 can stay empty.
            if (isSecondary) items.Add(new GraphAxisItemEntity(GraphAxisItem.NotSet));

            // The available quantities depend on the X item. An X item not listed here, such as
            // NotSet, yields an empty list, or only NotSet for Y2.
            switch (this.Graph.AxisXItem)
            {
                case GraphAxisItem.Angle:
                    items.Add(new GraphAxisItemEntity(GraphAxisItem.PowerLoss));
                    items.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRipple));
                    items.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRiseRipple));
                    items.Add(new GraphAxisItemEntity(GraphAxisItem.Current));
                    break;

                case GraphAxisItem.Time:
                    items.Add(new GraphAxisItemEntity(GraphAxisItem.PowerLoss));
                    items.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureAverage));
                    items.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRiseAverage));
                    items.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRipple));
                    items.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRiseRipple));
                    break;

                // Current and gate-resistance sweeps share the same Y set; only Io adds TcMax.
                case GraphAxisItem.Io:
                case GraphAxisItem.Tr1Rg:
                case GraphAxisItem.Tr1RgOn:
                case GraphAxisItem.Tr1RgOff:
                case GraphAxisItem.Tr2Rg:
                case GraphAxisItem.Tr2RgOn:
                case GraphAxisItem.Tr2RgOff:
                    items.Add(new GraphAxisItemEntity(GraphAxisItem.PowerLoss));
                    items.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureAverage));
                    items.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRiseAverage));
                    items.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRippleDelta));
                    items.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRippleMax));
                    items.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRiseRippleMax));

                    if (this.Graph.AxisXItem == GraphAxisItem.Io) items.Add(new GraphAxisItemEntity(GraphAxisItem.TcMax));
                    break;

                case GraphAxisItem.Fc:
                    items.Add(new GraphAxisItemEntity(GraphAxisItem.PowerLoss));
                    items.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureAverage));
                    items.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRiseAverage));
                    // CurrentMax is offered on the primary axis only.
                    if (!isSecondary) items.Add(new GraphAxisItemEntity(GraphAxisItem.CurrentMax));
                    break;
            }
            return items;
        }

        void FillGraphDevices()
        {
            // Always cleared first, so a NotSet circuit leaves an empty device list.
            _graphDevices.Clear();
            if (this.CircuitType != CircuitType.NotSet)
            {
                foreach (var element in CircuitFactory.Create(this.ModulationType).Elements)
                {
                    var device = new GraphDeviceEntity(element.Name);
                    // Only elements numbered 1 or 2 become graph devices; other element numbers
                    // are skipped.
                    switch (element.Number)
                    {
                        case 1:
                        case 2:
                            _graphDevices.Add(device);
                            break;
                    }
                }
            }
            // Raised even when the list was only cleared, so bound lists refresh.
            this.OnPropertyChanged("GraphDevices");
        }

        #endregion

        #region パブリック メソッド

        /// <summary>RSKファイルから2Level設計データを取得する</summary>
        public LogicResult TryLoad(string sourceFilePath)
        {
            // A null path is a programming error; a missing file is a normal failure result.
            if (sourceFilePath == null) throw new ArgumentNullException("sourceFilePath");

            // 設計ファイルが指定されていない
            if (!File.Exists(sourceFilePath))
            {
                return LogicResult.CreateFailed("W0001");
            }

            // 読み込み
            var reader = new TwoLevelDesignFileReader();
            // The reader fills this view directly. On failure the file path and edit flag stay as
            // they were, although fields may already have been changed by the partial read.
            if (!reader.Read(sourceFilePath, this))
            {
                return LogicResult.CreateFailed("W0009", "Value", "2");
            }

            // 状態更新
            this.FilePath = sourceFilePath;
            // Clears IsEdited only after the path is stored, because reading raised sub-view
            // changes that set it.
            this.IsEdited = false;
            return LogicResult.CreateSucceeded();
        }

        /// <summary>RSKファイルに2Lever設計データを保存する  指定先のファイルがあった場合は上書き</summary>
        public bool Save(OutFunc<string, bool> destFilePathCallback)
        {
            if (destFilePathCallback == null) throw new ArgumentNullException("destFilePathCallback");
            // Callers must check CanSave first; calling Save with nothing edited throws.
            if (!this.CanSave) throw new InvalidOperationException();
            string destFilePath;
            if (this.FilePath == null)
            {
                // Asks for a path only for an unsaved design. The return value is true when the
                // callback declines to give one, and false after a write.
                if (!destFilePathCallback.Invoke(out destFilePath)) return true; // キャンセルされた
            }
            else
            {
                destFilePath = this.FilePath;
            }

            // 保存
            var writer = new TwoLevelDesignFileWriter();
            // Writer exceptions are not caught here; in that case FilePath and IsEdited stay
            // unchanged.
            writer.Write(destFilePath, this);

            // 状態更新
            this.FilePath = destFilePath;
            // Recorded in the recent-files list before IsEdited is cleared.
            AppSettings.Instance.PushRecentDesignFilePath(destFilePath);
            this.IsEdited = false;
            return false;
        }

        /// <summary>RSKファイルに2Lever設計データを保存する</summary>
        public void SaveAs(string destFilePath)
        {
            // Unlike Save, this does not check CanSave, so an unedited design can be written to a
            // new path.
            if (destFilePath == null) throw new ArgumentNullException("destFilePath");

            // 保存
            var writer = new TwoLevelDesignFileWriter();
            writer.Write(destFilePath, this);

            // 状態更新
            this.FilePath = destFilePath;
            AppSettings.Instance.PushRecentDesignFilePath(destFilePath);
            this.IsEdited = false;
        }

        /// <summary>回路を確定する (回路数式の確定時)</summary>
        public void AcceptCircuit()
        {
            // Throws unless Phase is at least CircuitSetting and CircuitType is set.
            if (!this.CanAcceptCircuit) throw new InvalidOperationException();

            // 表示状態
            if (this.Phase <= DesignPhase.CircuitSetting) this.Phase = DesignPhase.ConditionSetting;
        }

        /// <summary>シミュレーションを実行する</summary>
        public LogicResult TrySimulate()
        {
            // CanSimulate guarantees that both builders below return non-null, because it ran the
            // same builders.
            if (!this.CanSimulate) throw new InvalidOperationException();

            var circuit = this.CreateCircuit();
            var condition = this.CreateCondition();

            // 条件値の範囲チェック
            if (!condition.IsVccValueValid)
            {
                return LogicResult.CreateFailed("W0018", "Value", Resources.ConditionCtrl_lblVccValue, "ValidMinValue", ConditionEntity.VccValidMinValue);
            }
            if (!condition.IsIoValueValid)
            {
                return LogicResult.CreateFailed("W0018", "Value", Resources.ConditionCtrl_lblIoValue, "ValidMinValue", ConditionEntity.IoValidMinValue);
            }
            if (!condition.IsPfValueValid)
            {
                return LogicResult.CreateFailed("W0019", "Value", Resources.ConditionCtrl_lblPfValue, "ValidMinValue", ConditionEntity.PfValidMinValue, "ValidMaxValue", ConditionEntity.PfValidMaxValue);
            }
            if (!condition.IsMValueValid)
            {
                // For two-phase, TwoPhase2 and SVPWM modulation, the reported upper limit is 2/√3,
                // about 1.1547 after rounding to four places, instead of the entity's usual
                // maximum.
                if (this.ModulationType == ModulationType.TwoPhase || this.ModulationType == ModulationType.TwoPhase2 || this.ModulationType == ModulationType.Svpwm)
                {
                    return LogicResult.CreateFailed("W0019", "Value", Resources.ConditionCtrl_lblMValue, "ValidMinValue", ConditionEntity.MValidMinValue, "ValidMaxValue", Math.Round(2d / Math.Sqrt(3d), 4));
                }
                return LogicResult.CreateFailed("W0019", "Value", Resources.ConditionCtrl_lblMValue, "ValidMinValue", ConditionEntity.MValidMinValue, "ValidMaxValue", ConditionEntity.MValidMaxValue);
            }
            if (!condition.IsFcValueValid)
            {
                return LogicResult.CreateFailed("W0018", "Value", Resources.ConditionCtrl_lblFcValue, "ValidMinValue", ConditionEntity.FcValidMinValue);
            }
            if (!condition.IsFoValueValid)
            {
                return LogicResult.CreateFailed("W0018", "Value", Resources.ConditionCtrl_lblFoValue, "ValidMinValue", ConditionEntity.FoValidMinValue);
            }
            if (!condition.IsTjMaxValueValid)
            {
                return LogicResult.CreateFailed("W0018", "Value", Resources.ConditionCtrl_lblTjValue, "ValidMinValue", ConditionEntity.tjValidMinValue);
            }
            if (!condition.IsDutyValueValid)
            {
                return LogicResult.CreateFailed("W0019", "Value", Resources.ConditionCtrl_lblDutyValue, "ValidMinValue", ConditionEntity.dutyValidMinValue, "ValidMaxValue", ConditionEntity.dutyValidMaxValue);
            }
            if (!condition.IsViValueValid)
            {
                return LogicResult.CreateFailed("W0018", "Value", Resources.ConditionCtrl_lblViValue, "ValidMinValue", ConditionEntity.viValidMinValue);
            }
            if (!condition.IsVoValueValid)
            {
                return LogicResult.CreateFailed("W0018", "Value", Resources.ConditionCtrl_lblVoValue, "ValidMinValue", ConditionEntity.voValidMinValue);
            }
            if (!condition.IsIiValueValid)
            {
                return LogicResult.CreateFailed("W0018", "Value", Resources.ConditionCtrl_lblIiValue, "ValidMinValue", ConditionEntity.iiValidMinValue);
            }

            var design = new TwoLevelDesignEntity(this.ModulationType);
            design.Circuit = circuit;
            design.Condition = condition;

            // 定格電流チェック
            decimal maxRatedCurrent = design.maxRatedCurrentValue();
            // Io is split over the result's partition count and each share is compared with the
            // largest rated current. For example, with 10 partitions, Io 100 and a rating of 8,
            // the share 10 exceeds 8, so it fails and reports 80 as the allowed maximum.
            decimal ioPerPartition = condition.IoValue / (decimal)SimulationResult.IoValuePartitionNumber;
            decimal ioMaxValue = maxRatedCurrent * (decimal)SimulationResult.IoValuePartitionNumber;
            if (ioPerPartition > maxRatedCurrent)
            {
                return LogicResult.CreateFailed("W0016", "Value1", Resources.ConditionCtrl_lblIoValue, "ValidMaxValue", ioMaxValue, "Value2", condition.PeakRmsFlag);
            }

            // シミュレーション
            var tr1HasRg = this.HasRgGraph(0, false);
            var tr1HasRgOnOff = this.HasRgGraph(0, true);
            var tr2HasRg = this.HasRgGraph(1, false);
            var tr2HasRgOnOff = this.HasRgGraph(1, true);
            this.SimulationResult = design.Simulate(tr1HasRg, tr1HasRgOnOff, tr2HasRg, tr2HasRgOnOff);
            // Result and design are stored together so that CancelSimulate can clear both.
            this.SimulationDesign = design;

            // 表示状態
            if (this.Phase <= DesignPhase.ConditionSetting) this.Phase = DesignPhase.Completed;

            // Rebuilt after the simulation so the X choices match the modules used. This also
            // resets the graph's axis selection.
            this.FillGraphItemsList();
            return LogicResult.CreateSucceeded();
        }

        /// <summary>デューティと入力電流を再計算して反映する</summary>
        public void ReflectDutyAndIi()
        {
            // Uses the lighter Io/Vi/Vo/duty condition. If those do not parse, the condition is
            // null, and any exception from the calculations shows up as "-".
            var condition = this.CreateDutyIICalcCondition();
            var design = new TwoLevelDesignEntity(this.ModulationType);
            design.Condition = condition;

            // Except for MotorLock, duty and input current come from the design entity. Each value
            // is computed independently, so one failing does not block the other.
            if (this.ModulationType != ModulationType.MotorLock)
            {
                try
                {
                    this.ConditionView.DutyValue = PowerLossSimUtility.FormatResultValue_duty(design.SimulateDuty());
                }
                catch
                {
                    this.ConditionView.DutyValue = "-";
                }
                try
                {
                    this.ConditionView.IiValue = PowerLossSimUtility.FormatResultValue(design.SimulateIi());
                }
                catch
                {
                    this.ConditionView.IiValue = "-";
                }
            }
            else
            {
                try
                {
                    // For MotorLock, values come straight from the view strings. For example, Vi
                    // 24 and duty 0.5 give Vo 12, and Io 10 with duty 0.5 gives Ii 5. An
                    // unparsable field yields "-".
                    this.ConditionView.VoValue = PowerLossSimUtility.FormatResultValue_duty(decimal.Parse(this.ConditionView.ViValue) * decimal.Parse(this.ConditionView.DutyValue));
                }
                catch
                {
                    this.ConditionView.VoValue = "-";
                }
                try
                {
                    this.ConditionView.IiValue = PowerLossSimUtility.FormatResultValue_duty(decimal.Parse(this.ConditionView.IoValue) * decimal.Parse(this.ConditionView.DutyValue));
                }
                catch
                {
                    this.ConditionView.IiValue = "-";
                }
            }

            // The rewritten fields may have made the condition complete or incomplete.
            this.RefreshCanSimulate();
        }

        /// <summary>出力電圧と入力電流を再計算して反映する</summary>
        public void ReflectVoAndIi()
        {
            var condition = this.CreateDutyIICalcCondition();
            var design = new TwoLevelDesignEntity(this.ModulationType);
            design.Condition = condition;

            try
            {
                // The computed Vo is written back into the condition before SimulateIi runs, so
                // the input current uses the new output voltage rather than the old field value.
                decimal vo = design.SimulateVo();
                // Written with plain Convert.ToString, not with the result formatter used for Ii.
                this.ConditionView.VoValue = Convert.ToString(vo);
                design.Condition.voValue = vo;
            }
            catch
            {
                this.ConditionView.VoValue = "-";
            }
            try
            {
                this.ConditionView.IiValue = PowerLossSimUtility.FormatResultValue(design.SimulateIi());
            }
            catch
            {
                this.ConditionView.IiValue = "-";
            }

            // Re-evaluated because Vo and Ii are required inputs for chopper circuits.
            this.RefreshCanSimulate();
        }

        /// <summary>初期状態に戻す</summary>
        public void Reset()
        {
            // Clears the entered data first. It then sets Sinusoidal and ThreePhase directly,
            // which runs the ModulationType setter's full reset when the value changes.
            this.CancelAcceptCircuit();
            this.CircuitType = CircuitType.Sinusoidal;
            this.ModulationType = ModulationType.ThreePhase;
        }

        /// <summary>回路確定の解除 (回路数式の変更時)</summary>
        public void CancelAcceptCircuit()
        {
            // Clearing the circuit invalidates any result, so the simulation is cancelled first.
            CancelSimulate();

            // 回路数式をクリア
            foreach (var item in this.ConditionView.TransistorConditionViews)
            {
                // Every transistor row is made editable again and loses its gate resistances.
                item.CanChangeValues = true;
                item.RgOnValue = string.Empty;
                item.RgOffValue = string.Empty;
            }
            this.CircuitView.Module1Name = string.Empty;
            this.CircuitView.Module2Name = string.Empty;

            // 条件数式をクリア
            this.ConditionView.VccValue = string.Empty;
            this.ConditionView.IoValue = string.Empty;
            this.ConditionView.IoValueUnit = "A";
            this.ConditionView.PfValue = string.Empty;
            this.ConditionView.MValue = string.Empty;
            this.ConditionView.FcValue = string.Empty;
            this.ConditionView.FoValue = string.Empty;
            this.ConditionView.TcValue = string.Empty;
            this.ConditionView.TjValue = string.Empty;
            // Chopper circuits show "-" in Duty and Ii, which CreateDutyIICalcCondition skips and
            // which ReflectDutyAndIi or ReflectVoAndIi later replace.
            this.ConditionView.DutyValue = ((this.CircuitType == (CircuitType.Chopper)) ? ("-") : (string.Empty));
            this.ConditionView.IiValue = ((this.CircuitType == (CircuitType.Chopper)) ? ("-") : (string.Empty));
            this.ConditionView.ViValue = string.Empty;
            this.ConditionView.VoValue = string.Empty;

            // 表示状態
            if (DesignPhase.CircuitSetting < this.Phase) this.Phase = DesignPhase.CircuitSetting;
        }

        /// <summary>シミュレーション中止 (計算完了)</summary>
        public void CancelSimulate()
        {
            // クリア
            this.SimulationDesign = null;
            // Setting null raises SimulationResult only if a result existed.
            this.SimulationResult = null;

            // 表示状態
            if (DesignPhase.ConditionSetting < this.Phase) this.Phase = DesignPhase.ConditionSetting;
        }

        /// <summary>2Levelの出力データからCSVファイルを出力する 開けなかった場合は失敗を返す</summary>
        public LogicResult TrySaveResultAsCsv(string destFilePath)
        {
            if (destFilePath == null) throw new ArgumentNullException("destFilePath");

            // 保存
            var writer = new TwoLevelResultCsvFileWriter();
            // Only an IOException becomes the W0022 failure; any other exception propagates to the
            // caller.
            try
            {
                writer.Write(destFilePath, this);
            }
            catch (IOException)
            {
                return LogicResult.CreateFailed("W0022");
            }

            return LogicResult.CreateSucceeded();
        }

        /// <summary>2LevelのグラフデータをCSVファイルに出力する 開けなかった場合は失敗を返す</summary>
        public LogicResult TrySaveGraphAsCsv(string destFilePath, IList<GraphSeriesView> graphSeriesViews)
        {
            if (destFilePath == null) throw new ArgumentNullException("destFilePath");
            if (graphSeriesViews == null) throw new ArgumentNullException("graphSeriesViews");

            // Same error mapping as the result CSV: IOException becomes W0022, all else
            // propagates.
            var writer = new TwoLevelGraphCsvFileWriter();
            try
            {
                writer.Write(destFilePath, this, graphSeriesViews);
            }
            catch (IOException)
            {
                return LogicResult.CreateFailed("W0022");
            }
            return LogicResult.CreateSucceeded();
        }

        /// <summary>このDesignで選択されているモジュール<paramref name="moduleNumber"/>のデータシートのアドレスをブラウザで開く</summary>
        public void OpenModuleDataSheet(int moduleNumber, string language)
        {
            // Looks up the module by the name and Tch value that the circuit view holds for the
            // given number.
            var moduleName = this.CircuitView.GetModuleName(moduleNumber);
            var moduleTchValue = this.CircuitView.GetModuleTchValue(moduleNumber);
            var module = AppEnvironments.ModuleData.FindModule(moduleName, moduleTchValue);

            string pathToOpen;
            // Any language other than "ja" gets the English base address and path.
            if (language == "ja")
                pathToOpen = AppEnvironments.ModuleData.DataSheetUrlJa + module.BaseInfo.PathJa;
            else
                pathToOpen = AppEnvironments.ModuleData.DataSheetUrlEn + module.BaseInfo.PathEn;

            Logics.OpenUrl(pathToOpen);
        }

        /// <summary>このDesignで選択されているモジュール<paramref name="moduleNumber"/>のアプリケーションノートのアドレスをブラウザで開く</summary>
        public void OpenModuleAppNote(int moduleNumber, string language)
        {
            var moduleName = this.CircuitView.GetModuleName(moduleNumber);
            var moduleTchValue = this.CircuitView.GetModuleTchValue(moduleNumber);
            var module = AppEnvironments.ModuleData.FindModule(moduleName, moduleTchValue);

            string pathToOpen;
            if (language == "ja")
            {
                // A missing note, or the marker text "nothing", falls back to the standard
                // application-note address for that language.
                if (module.BaseInfo.AppNoteJa == "nothing" || module.BaseInfo.AppNoteJa == null)
                    pathToOpen = Resources.AppNoteStandardUrlJa;
                else
                    pathToOpen = AppEnvironments.ModuleData.DataSheetUrlJa + module.BaseInfo.AppNoteJa;
            }

            else
            {
                if (module.BaseInfo.AppNoteEn == "nothing" || module.BaseInfo.AppNoteEn == null)
                    pathToOpen = Resources.AppNoteStandardUrlEn;
                else
                    pathToOpen = AppEnvironments.ModuleData.DataSheetUrlEn + module.BaseInfo.AppNoteEn;
            }

            Logics.OpenUrl(pathToOpen);
        }

        /// <summary>グラフ外形をセットする（by ImportDlg）</summary>
        public void SetGraphDevices(IList<string> graphDeviceNames)
        {
            // Replaces the derived device list with the imported names, in the given order and
            // without filtering.
            if (graphDeviceNames == null) throw new ArgumentNullException("graphDeviceNames");

            _graphDevices.Clear();
            foreach (var graphDeviceName in graphDeviceNames)
            {
                _graphDevices.Add(new GraphDeviceEntity(graphDeviceName));
            }

            this.OnPropertyChanged("GraphDevices");
        }

        /// <summary>回路設計数式データ</summary>
        public CircuitEntity CreateCircuit()
        {
            // The strict form requires every enabled module to be set; RefreshCanSimulate and
            // TrySimulate rely on it.
            return this.CreateCircuit(true);
        }

        /// <summary>回路設計数式データ</summary>
        public CircuitEntity CreateCircuit(bool completedOnly)
        {
            // 回路型なし
            if (this.CircuitType == 0) return null;

            // 回路式オブジェクトを生成
            CircuitEntity circuit = CircuitFactory.Create(this.ModulationType);
            // GetModules always returns two entries; an empty module 2 name yields module 1 again.
            var moduleList = this.GetModules();
            var module1 = moduleList[0];
            var module2 = moduleList[1];

            // 数式を設定する
            switch (this.CircuitType)
            {
                case CircuitType.Sinusoidal:
                    var sinCircuit = (SinusoidalCircuitEntity)circuit;
                    if (sinCircuit.Module1Enabled)
                    {
                        if (this.CircuitView.Module1Name != string.Empty)
                        {
                            if (!sinCircuit.TrySetModule1(module1)) return null;
                        }
                        else
                        {
                            if (completedOnly) return null;
                        }
                    }
                    if (sinCircuit.Module2Enabled)
                    {
                        if (this.CircuitView.Module2Name != string.Empty)
                        {
                            if (!sinCircuit.TrySetModule2(module2)) return null;
                        }
                        else
                        {
                            if (completedOnly) return null;
                        }
                    }
                    break;

                case CircuitType.SixSteps:
                    var sixCircuit = (SixStepsCircuitEntity)circuit;
                    if (sixCircuit.Module1Enabled)
                    {
                        if (this.CircuitView.Module1Name != string.Empty)
                        {
                            if (!sixCircuit.TrySetModule1(module1)) return null;
                        }
                        else
                        {
                            if (completedOnly) return null;
                        }
                    }
                    if (sixCircuit.Module2Enabled)
                    {
                        if (this.CircuitView.Module2Name != string.Empty)
                        {
                            if (!sixCircuit.TrySetModule2(module2)) return null;
                        }
                        else
                        {
                            if (completedOnly) return null;
                        }
                    }
                    break;

                case CircuitType.Chopper:
                    var chopperCircuit = (ChopperCircuitEntity)circuit;
                    if (chopperCircuit.Module1Enabled)
                    {
                        if (this.CircuitView.Module1Name != string.Empty)
                        {
                            if (!chopperCircuit.TrySetModule1(module1)) return null;
                        }
                        else
                        {
                            if (completedOnly) return null;
                        }
                    }
                    if (chopperCircuit.Module2Enabled)
                    {
                        if (this.CircuitView.Module2Name != string.Empty)
                        {
                            if (!chopperCircuit.TrySetModule2(module2)) return null;
                        }
                        else
                        {
                            if (completedOnly) return null;
                        }
                    }
                    break;
            }

            return circuit;
        }

        /// <summary>条件設計数式データ</summary>
        public ConditionEntity CreateCondition()
        {
            ConditionEntity condition = new ConditionEntity();

            // The circuit type and modulation are copied so the entity can tell which of the
            // fields below are meaningful.
            condition.typeBuffer = this.CircuitType;
            condition.modBuffer = this.ModulationType;

            decimal val;
            //空欄が有った場合
            for (int i = 0; i < ConditionView.TransistorConditionViews.Count; i++)
            {
                if (ConditionView.TransistorConditionViews[i].RgOffValue == "-")
                {
                    ConditionView.TransistorConditionViews[i].RgOffValue = "9999";
                }
                if (ConditionView.TransistorConditionViews[i].RgOnValue == "-")
                {
                    ConditionView.TransistorConditionViews[i].RgOnValue = "9999";
                }
            }

            // [=共通=]
            // Io値
            if (!ConvertUtility.TryParseAsDecimal(this.ConditionView.IoValue, out val)) return null;
            condition.IoValue = val;
            condition.PeakRmsFlag = this.ConditionView.IoValueUnit;

            // [2:10]
            // fc値
            if (!ConvertUtility.TryParseAsDecimal(this.ConditionView.FcValue, out val)) return null;
            condition.FcValue = val;

            // [2:11]
            // 基準温度値
            if (!ConvertUtility.TryParseAsDecimal(this.ConditionView.TsValue, out val)) return null;
            condition.TsValue = val;

            // [2:?]
            // Tj値
            if (!ConvertUtility.TryParseAsDecimal(this.ConditionView.TjValue, out val)) return null;
            condition.tjValue = val;

            // Each circuit type requires its own fields: Sinusoidal needs Vcc, PF, m and fo;
            // SixSteps needs Vcc, duty and fo; Chopper needs Vi, Vo, Ii and duty. Any other type
            // returns null.
            switch (this.CircuitType)
            {
                case CircuitType.Sinusoidal:
                    // [2:8]
                    // Vcc値
                    if (!ConvertUtility.TryParseAsDecimal(this.ConditionView.VccValue, out val)) return null;
                    condition.VccValue = val;

                    // [2:7]
                    // PF値
                    if (!ConvertUtility.TryParseAsDecimal(this.ConditionView.PfValue, out val)) return null;
                    condition.PfValue = val;

                    // [2:9]
                    // m値
                    if (!ConvertUtility.TryParseAsDecimal(this.ConditionView.MValue, out val)) return null;
                    condition.MValue = val;

                    // [2:12]
                    // fo値
                    if (!ConvertUtility.TryParseAsDecimal(this.ConditionView.FoValue, out val)) return null;
                    condition.FoValue = val;

                    break;
                case CircuitType.SixSteps:
                    // [2:8]
                    // Vcc値
                    if (!ConvertUtility.TryParseAsDecimal(this.ConditionView.VccValue, out val)) return null;
                    condition.VccValue = val;

                    // [2:9]
                    // duty値
                    if (!ConvertUtility.TryParseAsDecimal(this.ConditionView.DutyValue, out val)) return null;
                    condition.dutyValue = val;

                    // [2:12]
                    // fo値
                    if (!ConvertUtility.TryParseAsDecimal(this.ConditionView.FoValue, out val)) return null;
                    condition.FoValue = val;

                    break;
                case CircuitType.Chopper:
                    // [2:8]
                    // Vi値
                    if (!ConvertUtility.TryParseAsDecimal(this.ConditionView.ViValue, out val)) return null;
                    condition.viValue = val;

                    // [2:8]
                    // Vo値
                    if (!ConvertUtility.TryParseAsDecimal(this.ConditionView.VoValue, out val)) return null;
                    condition.voValue = val;

                    // [2:8]
                    // Ii値
                    if (!ConvertUtility.TryParseAsDecimal(this.ConditionView.IiValue, out val)) return null;
                    condition.iiValue = val;

                    // [2:11]
                    // duty値 ０～１の範囲であるか
                    if (!ConvertUtility.TryParseAsDecimal(this.ConditionView.DutyValue, out val)) return null;
                    condition.dutyValue = val;
                    // Duty is assigned before the range check, but a value outside 0 to 1 still
                    // returns null. For example, 1.2 is rejected, while 0 and 1 are accepted.
                    if (val > 1 || 0 > val) return null;

                    break;

                default:
                    return null;

            }
            foreach (var item in (this.ConditionView.TransistorConditionViews))
            {
                // A transistor condition is added before the number check, so the first row
                // numbered above 2 still adds one empty entry before the loop stops.
                var transCon = condition.AddTransistorCondition();
                if (item.Number > 2) break;

                // Both gate resistances must parse, or the whole condition is null.
                if (!ConvertUtility.TryParseAsDecimal(item.RgOnValue, out val)) return null;
                transCon.RgOnValue = val;

                if (!ConvertUtility.TryParseAsDecimal(item.RgOffValue, out val)) return null;
                transCon.RgOffValue = val;

                // Thermal resistances are optional: the parse result is ignored and whatever
                // TryParseAsDecimal leaves in val is stored.
                ConvertUtility.TryParseAsDecimal(item.RthCSValue, out val);
                transCon.RthCsValue = val;

                ConvertUtility.TryParseAsDecimal(item.RthTrValue, out val);
                transCon.RthTrValue = val;

                ConvertUtility.TryParseAsDecimal(item.RthDiValue, out val);
                transCon.RthDiValue = val;

            }

            return condition; // ok
        }


        /// <summary>デューティ/入力電流再計算用の条件</summary>
        public ConditionEntity CreateDutyIICalcCondition()
        {
            // Holds only the fields used to recompute duty, Vo and Ii; the circuit type and
            // modulation are not copied.
            ConditionEntity condition = new ConditionEntity();

            decimal val;

            // [=共通=]
            // Io値
            if (!ConvertUtility.TryParseAsDecimal(this.ConditionView.IoValue, out val)) return null;
            condition.IoValue = val;


            // [2:8]
            // Vi値
            if (!ConvertUtility.TryParseAsDecimal(this.ConditionView.ViValue, out val)) return null;
            condition.viValue = val;

            // [2:8]
            // Vo値
            if (!ConvertUtility.TryParseAsDecimal(this.ConditionView.VoValue, out val)) return null;
            condition.voValue = val;

            // [2:11]
            // duty値
            if (this.ConditionView.DutyValue != "-" && this.ConditionView.DutyValue != "")
            {
                if (!ConvertUtility.TryParseAsDecimal(this.ConditionView.DutyValue, out val)) return null;
                condition.dutyValue = val;
            }



            return condition;

        }

        public void ReflectTransistorConditionRgOnValue(int number)
        {
            // Uses the lenient circuit so references can be resolved while modules are still
            // missing.
            CircuitEntity circuit = this.CreateCircuit(false);
            // First throws if no row carries this number.
            var tcConditionView = ConditionView.TransistorConditionViews.First(item => item.Number == number);
            foreach (var item in (this.ConditionView.TransistorConditionViews))
            {
                // Copies the source row's value into every row whose reference element is the
                // edited row. For example, if row 3 refers to row 1, editing row 1's Rg-on also
                // sets row 3's. The other four Reflect methods follow the same pattern.
                var refNumber = circuit.GetRefElementNumber(item.Number);
                if (refNumber.HasValue && refNumber.Value == number) item.RgOnValue = tcConditionView.RgOnValue;
            }
        }

        public void ReflectTransistorConditionRgOffValue(int number)
        {
            CircuitEntity circuit = this.CreateCircuit(false);
            var tcConditionView = ConditionView.TransistorConditionViews.First(item => item.Number == number);
            foreach (var item in (this.ConditionView.TransistorConditionViews))
            {
                var refNumber = circuit.GetRefElementNumber(item.Number);
                if (refNumber.HasValue && refNumber.Value == number) item.RgOffValue = tcConditionView.RgOffValue;
            }
        }

        public void ReflectTransistorConditionRthTrValue(int number)
        {
            CircuitEntity circuit = this.CreateCircuit(false);
            var tcConditionView = ConditionView.TransistorConditionViews.First(item => item.Number == number);
            foreach (var item in (this.ConditionView.TransistorConditionViews))
            {
                var refNumber = circuit.GetRefElementNumber(item.Number);
                if (refNumber.HasValue && refNumber.Value == number) item.RthTrValue = tcConditionView.RthTrValue;
            }
        }

        public void ReflectTransistorConditionRthDiValue(int number)
        {
            CircuitEntity circuit = this.CreateCircuit(false);
            var tcConditionView = ConditionView.TransistorConditionViews.First(item => item.Number == number);
            foreach (var item in (this.ConditionView.TransistorConditionViews))
            {
                var refNumber = circuit.GetRefElementNumber(item.Number);
                if (refNumber.HasValue && refNumber.Value == number) item.RthDiValue = tcConditionView.RthDiValue;
            }
        }

        public void ReflectTransistorConditionRthCSValue(int number)
        {
            CircuitEntity circuit = this.CreateCircuit(false);
            var tcConditionView = ConditionView.TransistorConditionViews.First(item => item.Number == number);
            foreach (var item in (this.ConditionView.TransistorConditionViews))
            {
                var refNumber = circuit.GetRefElementNumber(item.Number);
                if (refNumber.HasValue && refNumber.Value == number) item.RthCSValue = tcConditionView.RthCSValue;
            }
        }

        public void InitializeTransistorConditionValues(int number, string prevModuleName)
        {

            CircuitEntity circuit = this.CreateCircuit(false);
            var tcConditionView = ConditionView.TransistorConditionViews.First(item => item.Number == number);

        }

        void UpdateTransistorConditionViews()
        {
            // Built leniently, because rows must be updated while modules are still being chosen.
            CircuitEntity circuit = this.CreateCircuit(false);

            // 回路数に変更がある場合はRgon Rgoffを再設置する
            if (circuit.TransistorCount != ConditionView.TransistorConditionViews.Count) ConditionView.FillTransistorConditionViews();

            foreach (var item in (this.ConditionView.TransistorConditionViews))
            {
                // 編集可能（"-"）か否かを判定
                var isEditAvailable = false;
                // A row is editable if any of three conditions holds: it has no reference element,
                // the global all-conditions mode is on, or the modulation is TwoPhase2 or
                // HighSideChopping. Otherwise it follows its reference.
                if (!(circuit.GetRefElementNumber(item.Number).HasValue)) isEditAvailable = true;// 現在のモジュールにない場合は編集可能
                if (AppEnvironments.CanChangeAllTrConditions) isEditAvailable = true;// 編集可能なTr条件変更モードの場合
                if (this.ModulationType == ModulationType.TwoPhase2 || this.ModulationType == ModulationType.HighSideChopping) isEditAvailable = true;// 条件変更項目の場合

                item.CanChangeValues = isEditAvailable;

            }

        }

        /// <summary>モジュール1,2を取得する</summary>
        List<ModuleEntity> GetModules()
        {
            List<ModuleEntity> moduleList = new List<ModuleEntity>();
            // An empty name gives null for module 1 without a lookup.
            ModuleEntity module1 = (!string.IsNullOrEmpty(this.CircuitView.Module1Name))
                ? (AppEnvironments.ModuleData.FindModule(this.CircuitView.Module1Name, this.CircuitView.Module1TchValue))
                : (null);
                moduleList.Add(module1);
            ModuleEntity module2 = (!string.IsNullOrEmpty(this.CircuitView.Module2Name))
                ? (AppEnvironments.ModuleData.FindModule(this.CircuitView.Module2Name, this.CircuitView.Module2TchValue))
                : (module1); // module2.IsComplementalOrSynchronous の場合、Module1と Module2 が同一となるのでその場合はnullではなく、Module1を渡す
            // The list always has exactly two entries, so callers index [0] and [1] directly.
            moduleList.Add(module2);

            return moduleList;
        }
        
                bool HasRgGraph(int moduleNum, bool isOnOff = false)
        {
            // moduleNum must be 0 or 1, matching the two entries from GetModules.
            var module = GetModules();

            //エラー対策
            if (module[moduleNum] == null) return false;

            // モジュール2はTwoPhase2、HighSideChoppingの場合のみ
            if (moduleNum != 0
                && this.ModulationType != ModulationType.TwoPhase2
                && this.ModulationType != ModulationType.HighSideChopping) return false;

            // Rg graphs depend on the module's division name: IGBT_MOD and MOS_MOD qualify for
            // both the plain and the on/off query. HVIGBT_MOD qualifies only when isOnOff is true,
            // so it offers separate on/off axes but no single Rg axis.
            var divisionName = module[moduleNum].OwningSeries.OwningDivision.Name;
            return ((divisionName == "IGBT_MOD") || (divisionName == "MOS_MOD")
                || (isOnOff && (divisionName == "HVIGBT_MOD")));
        }

        #endregion
    }
}
