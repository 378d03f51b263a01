/*
 * Base for circuit models. It builds a fixed set of transistor and diode elements, plus empty
 * module slots, from counts that each derived circuit supplies, and then answers which parameter
 * ranges the placed modules allow. The constructor fills the element list, a parallel list of
 * group numbers and a map of diode reference numbers together, and these must stay aligned index
 * for index. Range queries combine every non-null module slot and take the tightest bound, so an
 * empty slot never narrows a range. Element-level queries find a transistor or diode by its number
 * and read the limits of the module it is mapped to.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Jp.Co.GalleRex.PowerLossSim.Models {

    /// <summary>
    /// 回路エンティティの抽象基底クラス
    /// </summary>
    public abstract class CircuitEntity {

        #region Fields

        private CircuitType _type;
        private ModulationType _modulationType;
        /// <summary>
        /// _elements holds the transistors first, then the diodes. _ifElements is a read-only view
        /// over the same list, so it shows any change a derived class makes through BaseElements.
        /// </summary>
        private List<CircuitElementEntity> _elements;
        private ReadOnlyCollection<CircuitElementEntity> _ifElements;
        private List<ModuleEntity> _modules;
        private ReadOnlyCollection<ModuleEntity> _ifModules;
        /// <summary>
        /// _elementGroupNumbers is indexed like _elements, with one entry per element.
        /// _refElementNumbers is keyed by diode number only.
        /// </summary>
        private List<int?> _elementGroupNumbers;
        private Dictionary<int, int?> _refElementNumbers;

        #endregion

        #region Constructors

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="type">回路の種別</param>
        protected CircuitEntity(CircuitType type, ModulationType modulationType = ModulationType.NotSet) {
            // The collections are created before anything else because the loops below fill them
            // through the Base* properties.
            this._elements = new List<CircuitElementEntity>();
            this._ifElements = new ReadOnlyCollection<CircuitElementEntity>(this._elements);
            this._modules = new List<ModuleEntity>();
            this._ifModules = new ReadOnlyCollection<ModuleEntity>(this._modules);
            this._elementGroupNumbers = new List<int?>();
            this._refElementNumbers = new Dictionary<int, int?>();
            this._type = type;

            this._modulationType = modulationType;
            // Only the NPC, ANPC and chopper circuit types keep the modulation type passed in (the
            // chopper's element counts below depend on it); the others start with NotSet. The
            // public ModulationType setter can still change it afterwards, as CircuitFactory does.
            if (!(type == CircuitType.ThreePhaseNpcType1 ||
                type == CircuitType.ThreePhaseNpcType2 ||
                type == CircuitType.ThreePhaseAnpc || type == CircuitType.Chopper)) {
                this._modulationType = ModulationType.NotSet;
            }

            // モジュールの初期化
            for (int i = 0; i < this.ModuleCount; ++i) {
                this.BaseModules.Add(null);
            }

            // 回路素子の初期化
            for (int i = 0; i < this.TransistorCount; ++i) {
                // Transistors and diodes are each numbered from 1 on their own. With 2 transistors
                // and 2 diodes the list is Tr1, Tr2, Di1, Di2, so two elements share number 1 and
                // two share number 2.
                int number = i + 1;
                string name = string.Format("Tr{0}", number);
                this.BaseElements.Add(CircuitElementFactory.Create(CircuitElementType.Transistor, number, name, this));
                // Every element starts with no group. Adding the entry here keeps this list the
                // same length as BaseElements.
                this.BaseElementGroupNumbers.Add(null);
            }
            for (int i = 0; i < this.DiodeCount; ++i) {
                int number = i + 1;
                string name = string.Format("Di{0}", number);
                this.BaseElements.Add(CircuitElementFactory.Create(CircuitElementType.Diode, number, name, this));
                this.BaseElementGroupNumbers.Add(null);
                // Only diodes get a reference entry, keyed by diode number and starting at null.
                // GetRefElementNumber therefore answers only for diode numbers 1 to DiodeCount.
                this.BaseRefElementNumbers.Add(number, null);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// モジュールの搭載数を取得する
        /// </summary>
        public abstract int ModuleCount { get; }

        /// <summary>
        /// トランジスタ素子の搭載数を取得する
        /// </summary>
        public abstract int TransistorCount { get; }

        /// <summary>
        /// ダイオード素子の搭載数を取得する
        /// </summary>
        public abstract int DiodeCount { get; }

        /// <summary>
        /// 回路の種別を取得する
        /// </summary>
        public CircuitType Type {
            get { return this._type; }

            private set {
                if(!Enum.IsDefined(typeof(CircuitType), value)) {
                    throw new InvalidEnumArgumentException("Type", (int) value, typeof(CircuitType));
                }

                if(value == this._type) {
                    return;
                }

                this._type = value;
            }
        }

        public ModulationType ModulationType {
            get { return this._modulationType; }

            set {
                // The setter is public so a factory can set the mode after construction. Undefined
                // enum values throw, while any defined mode is accepted for any circuit type.
                if(!Enum.IsDefined(typeof(ModulationType), value)) {
                    throw new InvalidEnumArgumentException("ModulationType", (int) value, typeof(ModulationType));
                }

                if(value == this._modulationType) {
                    return;
                }

                this._modulationType = value;
            }
        }

        /// <summary>
        /// 回路素子エンティティの一覧 を取得する
        /// </summary>
        public IList<CircuitElementEntity> Elements {
            get { return this._ifElements; }
        }

        /// <summary>
        /// トランジスタ素子エンティティの一覧 を取得する
        /// </summary>
        public IList<TransistorEntity> Transistors {
            // Each read filters _elements and copies the matches into a new read-only list. The
            // result is a snapshot in element order, and every call allocates a new list.
            get { return this._elements.OfType<TransistorEntity>().ToList().AsReadOnly(); }
        }

        /// <summary>
        /// ダイオード素子エンティティの一覧 を取得する
        /// </summary>
        public IList<DiodeEntity> Diodes {
            get { return this._elements.OfType<DiodeEntity>().ToList().AsReadOnly(); }
        }

        /// <summary>
        /// 回路素子エンティティのコレクション を取得する
        /// </summary>
        protected List<CircuitElementEntity> BaseElements {
            get { return this._elements; }
        }

        /// <summary>
        /// モジュールエンティティの一覧 を取得する
        /// </summary>
        public IList<ModuleEntity> Modules {
            get { return this._ifModules; }
        }

        /// <summary>
        /// モジュールエンティティのコレクション を取得する
        /// </summary>
        protected List<ModuleEntity> BaseModules {
            get { return this._modules; }
        }

        /// <summary>
        /// 各回路素子の回路素子グループ番号のコレクション を取得する
        /// </summary>
        /// <remarks>
        /// null は回路素子グループに属していないことを表す。
        /// </remarks>
        protected List<int?> BaseElementGroupNumbers {
            get { return this._elementGroupNumbers; }
        }

        protected Dictionary<int, int?> BaseRefElementNumbers {
            get { return this._refElementNumbers; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// 回路が許容する Vcc 値下限 を取得する
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// <para>モジュールが配置されていない場合。</para>
        /// </exception>
        /// <returns>回路が許容するVcc値下限</returns>
        public decimal GetVccValueLowerRange() {
            // Max with a selector throws InvalidOperationException when Modules is empty. Empty
            // slots count as decimal.MinValue, so they never raise the lower bound. With modules
            // whose VccMin is 100 and 150 plus one empty slot, the result is 150; if every slot is
            // empty, the result is decimal.MinValue.
            return this.Modules.Max(item => item != null ? item.BaseInfo.VccMinValue : decimal.MinValue);
        }

        /// <summary>
        /// 回路が許容する Vcc値上限 を取得する
        /// </summary>
        /// <returns>回路が許容するVcc値上限</returns>
        public decimal GetVccValueUpperRange() {
            // Unlike the LINQ-based range methods, this one does not throw on an empty module
            // list; it returns decimal.MaxValue when no module is placed. Each module's VccMax is
            // scaled by GetVccMaxRangeScale using its 1-based slot number. For example, slots [A:
            // 600, null, B: 400] with a scale of 1 give min(600, 400) = 400.
            var maxValue = decimal.MaxValue;
            for (int i=0; i<this.Modules.Count; ++i) {
                var item = Modules[i];
                if (item != null) {
                    var moduleNumber = i + 1;
                    maxValue = Math.Min(maxValue, item.BaseInfo.VccMaxValue * GetVccMaxRangeScale(moduleNumber));
                }
            }
            return maxValue;
        }

        /// <summary>
        /// 回路が許容する Io値上限 を取得する
        /// (モジュール配置時)
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// <para>モジュールが配置されていない場合。</para>
        /// </exception>
        /// <returns>回路が許容するIo値上限</returns>
        public decimal GetIoValueUpperRange() {
            // Returns the smallest IcpMax over the placed modules. Empty slots count as
            // decimal.MaxValue so they never lower the limit, and an empty Modules list throws.
            return Modules.Min(item => item != null ? item.BaseInfo.IcpMaxValue : decimal.MaxValue);
        }

        /// <summary>
        /// 回路が許容する Fc値下限 を取得する
        /// (モジュール配置時)
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// <para>モジュールが配置されていない場合。</para>
        /// </exception>
        /// <returns>回路が許容するFc値下限</returns>
        public decimal GetFcValueLowerRange() {
            // The highest FswMin among the placed modules becomes the effective lower bound, so
            // the frequency satisfies every module at once.
            return Modules.Max(item => item != null ? item.BaseInfo.FswMinValue : decimal.MinValue);
        }
        /// <summary>
        /// 回路が許容する Fc値上限 を取得する
        /// (モジュール配置時)
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// <para>モジュールが配置されていない場合。</para>
        /// </exception>
        /// <returns>回路が許容するFc値上限</returns>
        public decimal GetFcValueUpperRange() {
            // Empty slots map to decimal.MaxValue. If every slot is empty, the result is
            // decimal.MaxValue and any Fc passes.
            return Modules.Min(item => item != null ? Math.Min(item.BaseInfo.FswMaxValue, item.BaseInfo.FswMaxValue) : decimal.MaxValue);
        }

        public decimal GetTsValueLowerRange() {
            // Follows the same pattern as the other lower bounds: the largest TsMinValue, with
            // empty slots counted as decimal.MinValue.
            return Modules.Max(item => item != null ? item.BaseInfo.TsMinValue : decimal.MinValue);
        }

        /// <summary>
        /// 回路が許容するTs値上限　を取得する
        /// (モジュール配置時)
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// <para>モジュールが配置されていない場合。</para>
        /// </exception>
        /// <returns>回路が許容するTs値上限</returns>
        public decimal GetTsValueUpperRange() {
            // Reads the TfMaxValue of each placed module and takes the smallest.
            return Modules.Min(item => item != null ? item.BaseInfo.TfMaxValue : decimal.MaxValue);
        }

        /// <summary>
        /// 回路が許容するTjMax値上限　を取得する
        /// (モジュール配置時)
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// <para>モジュールが配置されていない場合。</para>
        /// </exception>
        /// <returns>回路が許容するTjMax値上限</returns>
        public decimal getTjMaxValueUpperRange() {
            // The smallest TjValue among the placed modules caps the junction temperature
            // condition.
            return Modules.Min(item => item != null ? item.BaseInfo.TjValue : decimal.MaxValue);
        }

        /// <summary>
        /// 指定されたモジュールのRgOn値下限 を取得する
        /// </summary>
        /// <returns>指定されたモジュールのRgOn値下限</returns>
        public decimal GetTransistorRgOnValueLowerRange(int number) {
            // An unknown transistor number throws ArgumentException. A transistor with no module
            // returns decimal.MinValue, so any value passes the lower check.
            var item = FindTransistorByNumber(number);
            if(item == null) {
                throw new ArgumentException("不正な値です。", "number");
            }

            if(item.Module == null) {
                return decimal.MinValue;
            }

            return item.Module.BaseInfo.RgOnMinValue;
        }

        /// <summary>
        /// 指定されたモジュールのRgOn値上限 を取得する
        /// </summary>
        /// <returns>指定されたモジュールのRgOn値上限</returns>
        public decimal GetTransistorRgOnValueUpperRange(int number) {
            var item = FindTransistorByNumber(number);
            if(item == null) {
                throw new ArgumentException("不正な値です。", "number");
            }

            // For an unmapped transistor this returns decimal.MaxValue, so no upper limit applies.
            if(item.Module == null) {
                return decimal.MaxValue;
            }

            return item.Module.BaseInfo.RgOnMaxValue;
        }

        /// <summary>
        /// 指定されたモジュールのRgOff値下限 を取得する
        /// </summary>
        /// <returns>指定されたモジュールのRgOff値下限</returns>
        public decimal GetTransistorRgOffValueLowerRange(int number) {
            var item = FindTransistorByNumber(number);
            if(item == null) {
                throw new ArgumentException("不正な値です。", "number");
            }

            if(item.Module == null) {
                return decimal.MinValue;
            }

            return item.Module.BaseInfo.RgOffMinValue;
        }

        /// <summary>
        /// 指定されたモジュールのRgOff値上限 を取得する
        /// </summary>
        /// <returns>指定されたモジュールのRgOff値上限</returns>
        public decimal GetTransistorRgOffValueUpperRange(int number) {
            var item = FindTransistorByNumber(number);
            if(item == null) {
                throw new ArgumentException("不正な値です。", "number");
            }

            if(item.Module == null) {
                return decimal.MaxValue;
            }

            return item.Module.BaseInfo.RgOffMaxValue;
        }

        public decimal GetTransistorTfValueLowerRange(int number)
        {
            var item = FindTransistorByNumber(number);
            if (item == null)
            {
                throw new ArgumentException("不正な値です。", "number");
            }

            if (item.Module == null)
            {
                return decimal.MinValue;
            }

            // The transistor's lower Tf bound is read from its module's TsMinValue.
            return item.Module.BaseInfo.TsMinValue;
        }

        public decimal GetTransistorTjValueUpperRange(int number)
        {
            var item = FindTransistorByNumber(number);
            if (item == null)
            {
                throw new ArgumentException("不正な値です。", "number");
            }

            if (item.Module == null)
            {
                return decimal.MaxValue;
            }

            return item.Module.BaseInfo.TjValue;
        }
        public decimal GetDiodeTfValueLowerRange(int number) {
            // Diode counterpart of the transistor lookups. It searches Diodes only, so the number
            // is treated as a diode number even when a transistor shares it.
            var item = FindDiodeByNumber(number);
            if(item == null) {
                throw new ArgumentException("不正な値です。", "number");
            }

            if(item.Module == null) {
                return decimal.MinValue;
            }

            return item.Module.BaseInfo.TsMinValue;
        }

        public decimal GetDiodeTjValueUpperRange(int number) {
            var item = FindDiodeByNumber(number);
            if(item == null) {
                throw new ArgumentException("不正な値です。", "number");
            }

            if(item.Module == null) {
                return decimal.MaxValue;
            }

            return item.Module.BaseInfo.TjValue;
        }

        /// <summary>
        /// Derived circuits can override this to change the Vcc upper limit for each module slot.
        /// The base value of 1 leaves VccMax unchanged in GetVccValueUpperRange.
        /// </summary>
        public virtual decimal GetVccMaxRangeScale(int moduleNumber) {
            return 1;
        }

        /// <summary>
        /// 指定された番号に一致するトランジスタ素子エンティティを検索する
        /// </summary>
        /// <param name="number">トランジスタ素子の番号</param>
        /// <returns>指定された番号に一致するトランジスタ素子エンティティ、一致するトランジスタ素子が見つからない場合はnull</returns>
        private TransistorEntity FindTransistorByNumber(int number) {
            // FirstOrDefault returns null when no transistor has the number; the callers turn that
            // null into ArgumentException.
            return this.Transistors.FirstOrDefault(item => item.Number == number);
        }

        /// <summary>
        /// 指定された番号に一致するダイオード素子エンティティを検索する
        /// </summary>
        /// <param name="number">ダイオード素子の番号</param>
        /// <returns>指定された番号に一致するダイオード素子エンティティ、一致するダイオード素子が見つからない場合はnull</returns>
        private DiodeEntity FindDiodeByNumber(int number) {
            return this.Diodes.FirstOrDefault(item => item.Number == number);
        }

        public IList<int> GetElementGroupMemberNumbers(int number) {
            var result = new List<int>();

            // Scans all elements, so a transistor and a diode that share the number both
            // contribute their groups.
            for (var i = 0; i < this.BaseElements.Count; ++i) {
                if (this._elements[i].Number != number) {
                    continue;
                }

                int? target = this.BaseElementGroupNumbers[i];

                // An ungrouped element adds nothing. If no matching element has a group, the
                // result is an empty list.
                if (target == null) {
                    continue;
                }

                // Collects every member of the same group by index, including the element itself,
                // and skips numbers already listed. Example: with Tr1, Tr2 and Di1 all in group 1,
                // number 1 gives [1, 2]; Di1's number 1 is already present, so it is not added
                // again.
                for (var e = 0; e < this.BaseElementGroupNumbers.Count; ++e) {
                    if (this.BaseElementGroupNumbers[e] == target
                        && !result.Contains(this._elements[e].Number)) {
                        result.Add(this._elements[e].Number);
                    }
                }
            }
            return result;
        }

        public int? GetRefElementNumber(int number) {
            // The dictionary indexer throws KeyNotFoundException for a number with no diode entry.
            // A stored null means the diode has no reference element.
            return this.BaseRefElementNumbers[number];
        }

        #endregion

    }

}
