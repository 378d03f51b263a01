/*
 * Models a three-phase NPC circuit of four transistors and six diodes held at fixed positions in
 * the base element list, and decides which modules may go into its four module slots. SetModule1
 * and SetModule2, or their Try forms that return false instead of throwing, check the module's
 * segment and then fill slots in pairs: slot 1 always together with slot 4, and slot 2 always
 * together with slot 3. Each slot setter also writes the module onto the transistor and diodes
 * that slot covers, and the setters for slots 1 and 2 call a UI callback. The Enabled properties
 * form a chain, so slot 2 opens only once slot 1 holds a suitable module, and slot 3 only when
 * slot 2 holds a One in One module.
 */
using System;

namespace Jp.Co.GalleRex.PowerLossSim.Models
{
    /// <summary>
    /// 三相NPC結線タイプ2の回路エンティティ
    /// </summary>
    public class ThreePhaseNpcType2CircuitEntity : CircuitEntity
    {
        #region Fields

        /// <summary>
        /// Module1 のコンボボックス (設定温度) を更新するためのアクション
        /// </summary>
        public Action<ModuleEntity> UpdateModule1TempComboBox;

        /// <summary>
        /// Module2 のコンボボックス (設定温度) を更新するためのアクション
        /// </summary>
        public Action<ModuleEntity> UpdateModule2TempComboBox;

        #endregion

        #region Constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ThreePhaseNpcType2CircuitEntity() : base(CircuitType.ThreePhaseNpcType2, ModulationType.NotSet)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// モジュール数のプロパティ
        /// </summary>
        public override int ModuleCount
        {
            // Four slots, backed by BaseModules[0] to BaseModules[3] through Module1 to Module4.
            get
            {
                return 4;
            }
        }

        /// <summary>
        /// トランジスタ数のプロパティ
        /// </summary>
        public override int TransistorCount
        {
            // Matches the four transistor index constants, which run from 0 to 3.
            get
            {
                return 4;
            }
        }

        /// <summary>
        /// ダイオード数のプロパティ
        /// </summary>
        public override int DiodeCount
        {
            // Six diodes sit at element indexes 4 to 9, after the four transistors, so the circuit
            // has ten elements in all.
            get
            {
                return 6;
            }
        }

        /// <summary>
        /// トランジスタ1エンティティのプロパティ
        /// </summary>
        public TransistorEntity Transistor1
        {
            get
            {
                // Casts the element at index 0. If the base list holds an element of another type
                // there, the cast throws InvalidCastException.
                return (TransistorEntity)this.BaseElements[Transistor1ElementIndex];
            }
        }

        /// <summary>
        /// トランジスタ2エンティティのプロパティ
        /// </summary>
        public TransistorEntity Transistor2
        {
            get
            {
                return (TransistorEntity)this.BaseElements[Transistor2ElementIndex];
            }
        }

        /// <summary>
        /// トランジスタ3エンティティのプロパティ
        /// </summary>
        public TransistorEntity Transistor3
        {
            get
            {
                return (TransistorEntity)this.BaseElements[Transistor3ElementIndex];
            }
        }

        /// <summary>
        /// トランジスタ4エンティティのプロパティ
        /// </summary>
        public TransistorEntity Transistor4
        {
            get
            {
                return (TransistorEntity)this.BaseElements[Transistor4ElementIndex];
            }
        }

        /// <summary>
        /// ダイオード1エンティティのプロパティ
        /// </summary>
        public DiodeEntity Diode1
        {
            get
            {
                // Diode indexes start at 4 because the index constants chain on from
                // Transistor4ElementIndex, which is 3.
                return (DiodeEntity)this.BaseElements[Diode1ElementIndex];
            }
        }

        /// <summary>
        /// ダイオード2エンティティのプロパティ
        /// </summary>
        public DiodeEntity Diode2
        {
            get
            {
                return (DiodeEntity)this.BaseElements[Diode2ElementIndex];
            }
        }

        /// <summary>
        /// ダイオード3エンティティのプロパティ
        /// </summary>
        public DiodeEntity Diode3
        {
            get
            {
                return (DiodeEntity)this.BaseElements[Diode3ElementIndex];
            }
        }

        /// <summary>
        /// ダイオード4エンティティのプロパティ
        /// </summary>
        public DiodeEntity Diode4
        {
            get
            {
                return (DiodeEntity)this.BaseElements[Diode4ElementIndex];
            }
        }

        /// <summary>
        /// ダイオード5エンティティのプロパティ
        /// </summary>
        public DiodeEntity Diode5
        {
            get
            {
                // Diode5 has no slot of its own. The Module1 setter assigns slot 1's module to it,
                // alongside Transistor1 and Diode1.
                return (DiodeEntity)this.BaseElements[Diode5ElementIndex];
            }
        }

        /// <summary>
        /// ダイオード6エンティティのプロパティ
        /// </summary>
        public DiodeEntity Diode6
        {
            get
            {
                // Diode6 likewise takes slot 4's module, through the Module4 setter.
                return (DiodeEntity)this.BaseElements[Diode6ElementIndex];
            }
        }

        /// <summary>
        /// モジュール1エンティティのプロパティ
        /// </summary>
        public ModuleEntity Module1
        {
            get
            {
                // Slot numbers are one higher than array positions: slot 1 reads BaseModules[0].
                return this.BaseModules[0];
            }
            private set
            {
                // The base array is written first and then the three elements slot 1 covers, so
                // after a set the array and each element's Module agree.
                this.BaseModules[0] = value;
                this.Diode1.Module = value;
                this.Transistor1.Module = value;
                this.Diode5.Module = value;

                // The callback runs only when it has been assigned and the new module is not null,
                // so clearing the slot leaves the combo box untouched.
                if (this.UpdateModule1TempComboBox != null && value != null)
                {
                    this.UpdateModule1TempComboBox(value);
                }
            }
        }

        /// <summary>
        /// モジュール2エンティティのプロパティ
        /// </summary>
        public ModuleEntity Module2
        {
            get
            {
                return this.BaseModules[1];
            }
            private set
            {
                // Only Transistor2 and Diode2 follow slot 2; the callback fires after both are
                // updated.
                this.BaseModules[1] = value;
                this.Diode2.Module = value;
                this.Transistor2.Module = value;

                if (this.UpdateModule2TempComboBox != null && value != null)
                {
                    this.UpdateModule2TempComboBox(value);
                }
            }
        }

        /// <summary>
        /// モジュール3エンティティのプロパティ
        /// </summary>
        public ModuleEntity Module3
        {
            get
            {
                return this.BaseModules[2];
            }
            private set
            {
                // Slot 3 has no callback, unlike slots 1 and 2.
                this.BaseModules[2] = value;
                this.Diode3.Module = value;
                this.Transistor3.Module = value;
            }
        }

        /// <summary>
        /// モジュール4エンティティのプロパティ
        /// </summary>
        public ModuleEntity Module4
        {
            get
            {
                return this.BaseModules[3];
            }
            private set
            {
                // Slot 4 covers Transistor4, Diode4 and Diode6, mirroring the three elements of
                // slot 1. It has no callback.
                this.BaseModules[3] = value;
                this.Diode4.Module = value;
                this.Transistor4.Module = value;
                this.Diode6.Module = value;
            }
        }

        /// <summary>
        /// モジュール1のコンボボックスを使用可能か判定します。
        /// </summary>
        public bool Module1Enabled
        {
            get
            {
                // Slot 1 is always selectable, and Module4Enabled returns this same value.
                return true;
            }
        }

        /// <summary>
        /// モジュール2のコンボボックスを使用可能か判定します。
        /// </summary>
        public bool Module2Enabled
        {
            get
            {
                // Slot 2 closes whenever slot 1 is closed.
                if (!this.Module1Enabled)
                {
                    return false;
                }

                // An empty slot 1 closes slot 2, so slot 2 can only be set after SetModule1 has
                // placed a module.
                if (this.Module1 == null)
                {
                    return false;
                }

                // SetModule1 accepts only these three segments, so any module placed in slot 1
                // through SetModule1 opens slot 2.
                if (this.Module1.Segment != ModuleSegment.TwoInOne
                    && this.Module1.Segment != ModuleSegment.ChopperH_IGBT
                    && this.Module1.Segment != ModuleSegment.ChopperDSeparate)
                {
                    return false;
                }

                return true;
            }
        }
        /// <summary>
        /// モジュール3のコンボボックスを使用可能か判定します。
        /// </summary>
        public bool Module3Enabled
        {
            get
            {
                // Because this check comes first, slot 3 closes whenever slot 2 does.
                if (!this.Module2Enabled)
                {
                    return false;
                }

                if (this.Module2 == null)
                {
                    return false;
                }

                // Example: Module1 Two in One with Module2 One in One gives true. Module2 Two in
                // One, or an empty Module1, gives false.
                if (this.Module2.Segment != ModuleSegment.OneInOne)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// モジュール4のコンボボックスを使用可能か判定します。
        /// </summary>
        public bool Module4Enabled
        {
            get
            {
                // Slot 4 uses slot 1's flag, which is always true. Slot 4 is only ever filled
                // together with slot 1.
                return this.Module1Enabled;
            }
        }

        /// <summary>
        /// トランジスタ1のグループ番号のプロパティ
        /// </summary>
        public int? Transistor1GroupNumber
        {
            get
            {
                // Group numbers are nullable. The Unset helpers set them to null when their slot
                // is cleared.
                return this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Transistor1ElementIndex];
            }
            private set
            {
                // The setter is private, so group numbers change only inside the slot helpers, in
                // step with the module slots.
                this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Transistor1ElementIndex] = value;
            }
        }

        /// <summary>
        /// トランジスタ2のグループ番号のプロパティ
        /// </summary>
        public int? Transistor2GroupNumber
        {
            get
            {
                return this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Transistor2ElementIndex];
            }
            private set
            {
                this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Transistor2ElementIndex] = value;
            }
        }

        /// <summary>
        /// トランジスタ3のグループ番号のプロパティ
        /// </summary>
        public int? Transistor3GroupNumber
        {
            get
            {
                return this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Transistor3ElementIndex];
            }
            private set
            {
                this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Transistor3ElementIndex] = value;
            }
        }

        /// <summary>
        /// トランジスタ4のグループ番号のプロパティ
        /// </summary>
        public int? Transistor4GroupNumber
        {
            get
            {
                return this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Transistor4ElementIndex];
            }
            private set
            {
                this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Transistor4ElementIndex] = value;
            }
        }

        /// <summary>
        /// ダイオード1のグループ番号のプロパティ
        /// </summary>
        public int? Diode1GroupNumber
        {
            get
            {
                return this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Diode1ElementIndex];
            }
            private set
            {
                this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Diode1ElementIndex] = value;
            }
        }

        /// <summary>
        /// ダイオード2のグループ番号のプロパティ
        /// </summary>
        public int? Diode2GroupNumber
        {
            get
            {
                return this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Diode2ElementIndex];
            }
            private set
            {
                this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Diode2ElementIndex] = value;
            }
        }

        /// <summary>
        /// ダイオード3のグループ番号のプロパティ
        /// </summary>
        public int? Diode3GroupNumber
        {
            get
            {
                return this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Diode3ElementIndex];
            }
            private set
            {
                this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Diode3ElementIndex] = value;
            }
        }

        /// <summary>
        /// ダイオード4のグループ番号のプロパティ
        /// </summary>
        public int? Diode4GroupNumber
        {
            get
            {
                return this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Diode4ElementIndex];
            }
            private set
            {
                this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Diode4ElementIndex] = value;
            }
        }

        /// <summary>
        /// ダイオード5のグループ番号のプロパティ
        /// </summary>
        public int? Diode5GroupNumber
        {
            get
            {
                return this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Diode5ElementIndex];
            }
            private set
            {
                this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Diode5ElementIndex] = value;
            }
        }

        /// <summary>
        /// ダイオード6のグループ番号のプロパティ
        /// </summary>
        public int? Diode6GroupNumber
        {
            get
            {
                return this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Diode6ElementIndex];
            }
            private set
            {
                this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Diode6ElementIndex] = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Module1 の設定を行います。
        /// </summary>
        /// <param name="module">上位モジュール</param>
        public void SetModule1(ModuleEntity module)
        {
            // A null lower module makes every Chopper segment fail through this overload. Only Two
            // in One or a null module succeed here.
            SetModule1(module, null);
        }

        /// <summary>
        /// Module1 の設定を行います。
        /// </summary>
        /// <param name="module">上位モジュール</param>
        /// <param name="lowerModule">下位モジュール</param>
        public void SetModule1(ModuleEntity module, ModuleEntity lowerModule)
        {
            // trueを渡して失敗時に例外をスローさせる条件分岐を通らせる
            SetModule1(module, lowerModule, true);
        }

        /// <summary>
        /// Module1 の設定ができるかどうか調べます。
        /// </summary>
        /// <param name="module">上位モジュール</param>
        /// <returns>設定が出来ればtrue、出来なければfalse</returns>
        public bool TrySetModule1(ModuleEntity module)
        {
            // As with SetModule1(module), a null lower module makes any Chopper segment return
            // false.
            return TrySetModule1(module, null);
        }

        /// <summary>
        /// Module1 の設定ができるかどうか調べます。
        /// </summary>
        /// <param name="module">上位モジュール</param>
        /// <param name="lowerModule">下位モジュール</param>
        /// <returns>設定が出来ればtrue、出来なければfalse</returns>
        public bool TrySetModule1(ModuleEntity module, ModuleEntity lowerModule)
        {
            // falseを渡して失敗時に例外をスローさせない条件分岐を通らせる
            return SetModule1(module, lowerModule, false);
        }

        /// <summary>
        /// Module1 の設定を行います。
        /// </summary>
        /// <param name="module">上位モジュール</param>
        /// <param name="lowerModule">下位モジュール</param>
        /// <param name="throwOnError">失敗時に例外をスローするか</param>
        /// <returns>成功した場合はtrue、失敗した場合はfalseを返す (例外をスローするかどうかをthrowOnErrorフラグで制御している)</returns>
        private bool SetModule1(ModuleEntity module, ModuleEntity lowerModule, bool throwOnError)
        {
            // Every failure path returns or throws before anything is written, so a refused call
            // leaves all slots as they were.
            if (!this.Module1Enabled)  // Module1がFalseの時はエラー
            {
                if (throwOnError)
                {
                    throw new InvalidOperationException("モジュールを設定できません。");
                }

                return false;
            }

            // A null module means clear the slot. Once the slot is enabled, clearing always
            // succeeds.
            if (module != null)  // 指定したモジュールがNullでない場合
            {
                switch (module.Segment)  // 指定モジュールのセグメントが
                {
                    case ModuleSegment.TwoInOne:  // Two in Oneの場合は
                        // Two in One ignores lowerModule and uses the same module for slot 4.
                        this.SetTwoInOneToModule1(module);

                        break;

                    case ModuleSegment.ChopperDSeparate:  // Chopper(D Separate)の場合は
                        // D Separate accepts a lower module of segment Chopper L IGBT or D
                        // Separate. A null lower module is caught before Segment is read, so it
                        // gives false, or the exception, rather than a NullReferenceException.
                        if (lowerModule == null || (lowerModule.Segment != ModuleSegment.ChopperL_IGBT && lowerModule.Segment != ModuleSegment.ChopperDSeparate))
                        {
                            if (throwOnError)
                            {
                                throw new InvalidOperationException("セグメントがチョッパー(D Separate) である場合、下位モジュールの設定が必要です。");
                            }

                            return false;
                        }

                        this.SetChopperNToModule1(module, lowerModule);
                        break;

                    case ModuleSegment.ChopperH_IGBT:  // Chopper(H IGBT)の場合は
                        // H IGBT is stricter: the lower module must be Chopper L IGBT.
                        if (lowerModule == null || lowerModule.Segment != ModuleSegment.ChopperL_IGBT)
                        {
                            if (throwOnError)
                            {
                                throw new InvalidOperationException("セグメントがチョッパー(H IGBT) である場合、下位モジュールが必要です。");
                            }

                            return false;
                        }

                        // Both chopper cases share one helper, which places module in slot 1 and
                        // lowerModule in slot 4 without looking at either segment.
                        this.SetChopperNToModule1(module, lowerModule);
                        break;

                    // Any other segment, including One in One, is refused for slot 1.
                    default:  // どれでもない場合は
                        if (throwOnError)
                        {
                            throw new InvalidOperationException("セグメントが不正です。");
                        }

                        return false;
                }
            }
            else
            {
                // Clearing slot 1 also clears slot 4 but leaves slots 2 and 3 in place.
                // Module2Enabled then returns false until slot 1 is filled again.
                this.UnsetModule1();  // モジュールが指定されていない場合はModuleを解除
            }

            return true;
        }

        /// <summary>
        /// セグメントが Two In One の モジュール設定 を行います。
        /// </summary>
        /// <param name="module">Two In One のモジュール1</param>
        private void SetTwoInOneToModule1(ModuleEntity module)
        {
            // Slot 1 is written first, so its callback receives the new module before slots 4, 2
            // and 3 change.
            this.Module1 = module;
            // Throughout this class, a slot's BaseRefElementNumbers entry is null when the slot
            // holds its own module. It holds a slot number when the slot reuses the module of that
            // lower-numbered slot.
            this.BaseRefElementNumbers[1] = null;
            this.Transistor1GroupNumber = 1;
            this.Diode1GroupNumber = 1;
            this.Diode5GroupNumber = 1;

            // One Two in One module covers both slot 1 and slot 4, so entry 4 is set to 1, and the
            // slot 4 elements take group 4.
            this.Module4 = module;
            this.BaseRefElementNumbers[4] = 1;
            this.Transistor4GroupNumber = 4;
            this.Diode4GroupNumber = 4;
            this.Diode6GroupNumber = 4;

            // Slot 2 is filled only when it is empty, so a module already chosen for slot 2
            // survives a change of slot 1. Its ref and group numbers are set only in this case.
            if (this.Module2 == null)
            {
                this.Module2 = module;
                this.BaseRefElementNumbers[2] = 1;
                this.Transistor2GroupNumber = 2;
                this.Diode2GroupNumber = 2;
            }

            // Slot 3 is checked on its own, so it is filled here only if it is still empty.
            if (this.Module3 == null)
            {
                this.Module3 = module;
                this.BaseRefElementNumbers[3] = 1;
                // Transistor3 and Diode3 get group 2, not 3, which puts them in the same group as
                // slot 2's elements. SetTwoInOneToModule2 does the same, while
                // SetOneInOneToModule2 uses group 3.
                this.Transistor3GroupNumber = 2;
                this.Diode3GroupNumber = 2;
            }
        }

        /// <summary>
        /// セグメントが Chopper(N) の モジュール設定 を行います。
        /// </summary>
        /// <param name="module">Chopper(N)のモジュール</param>
        /// <param name="lowerModule">LowerのChopperモジュール</param>
        private void SetChopperNToModule1(ModuleEntity module, ModuleEntity lowerModule)
        {
            // Slot 1 gets the same settings as in the Two in One case; only slot 4 differs.
            this.Module1 = module;
            this.BaseRefElementNumbers[1] = null;
            this.Transistor1GroupNumber = 1;
            this.Diode1GroupNumber = 1;
            this.Diode5GroupNumber = 1;

            this.Module4 = lowerModule;  // 第二引数に指定したモジュールを設定
            // Entry 4 is null because slot 4 now holds a separate module. Slots 2 and 3 are not
            // touched on this path.
            this.BaseRefElementNumbers[4] = null;
            this.Transistor4GroupNumber = 4;
            this.Diode4GroupNumber = 4;
            this.Diode6GroupNumber = 4;
        }

        /// <summary>
        /// Module1 の 設定を解除 します。
        /// </summary>
        private void UnsetModule1()
        {
            // Slot 1 and slot 4 are cleared together with their ref numbers and group numbers, so
            // none of their five elements keeps a group number.
            this.Module1 = null;
            this.BaseRefElementNumbers[1] = null;
            this.Transistor1GroupNumber = null;
            this.Diode1GroupNumber = null;
            this.Diode5GroupNumber = null;

            this.Module4 = null;
            this.BaseRefElementNumbers[4] = null;
            this.Transistor4GroupNumber = null;
            this.Diode4GroupNumber = null;
            this.Diode6GroupNumber = null;
        }

        /// <summary>
        /// Module2 の設定を行います。
        /// </summary>
        /// <param name="module">モジュール</param>
        public void SetModule2(ModuleEntity module)
        {
            // Throws InvalidOperationException when slot 2 is closed or the segment is neither One
            // in One nor Two in One.
            SetModule2(module, true);
        }

        /// <summary>
        /// Module2 の設定ができるかどうか調べます。
        /// </summary>
        /// <param name="module">モジュール</param>
        /// <returns>設定が出来ればtrue、出来なければfalse</returns>
        public bool TrySetModule2(ModuleEntity module)
        {
            // Returns false for the same cases in which SetModule2(module) would throw, and
            // changes nothing in that case.
            return SetModule2(module, false);
        }


        /// <summary>
        /// Module2 の設定を行います。
        /// </summary>
        /// <param name="module">モジュール</param>
        /// <param name="throwOnError">失敗時に例外をスローするか</param>
        /// <returns>成功した場合はtrue、失敗した場合はfalseを返す (例外をスローするかどうかをthrowOnErrorフラグで制御している)</returns>
        private bool SetModule2(ModuleEntity module, bool throwOnError)
        {
            // Slot 2 stays closed unless slot 1 holds a Two in One or Chopper module. This is
            // checked before any write.
            if (!this.Module2Enabled)  // Module2がFalseの時はエラー
            {
                if (throwOnError)
                {
                    throw new InvalidOperationException("モジュールを設定できません。");
                }

                return false;
            }

            if (module != null)
            {
                switch (module.Segment)  // 指定モジュールのセグメントが
                {
                    // One in One and Two in One both put the one module into slots 2 and 3. They
                    // differ only in the group number given to slot 3's elements.
                    case ModuleSegment.OneInOne:  // One in One の場合は
                        this.SetOneInOneToModule2(module);

                        break;

                    case ModuleSegment.TwoInOne:  // Two In One(*2)の場合は
                        this.SetTwoInOneToModule2(module);

                        break;

                    // Chopper segments are refused for slot 2.
                    default:  // どれでもない場合は
                        if (throwOnError)
                        {
                            throw new InvalidOperationException("セグメントが不正です。");
                        }

                        return false;
                }
            }
            else
            {
                // Clearing slot 2 also clears slot 3; slots 1 and 4 are untouched.
                this.UnsetModule2();  // モジュールが指定されていない場合はModuleを解除
            }

            return true;
        }

        /// <summary>
        /// セグメントが One In Oneの 場合の モジュール設定 を行います。
        /// </summary>
        /// <param name="module">One In One の モジュール</param>
        private void SetOneInOneToModule2(ModuleEntity module)
        {
            // Slot 2 is written first, so its callback fires before slot 3 is set.
            this.Module2 = module;
            this.BaseRefElementNumbers[2] = null;
            this.Transistor2GroupNumber = 2;
            this.Diode2GroupNumber = 2;

            this.Module3 = module;
            // Entry 3 set to 2 records that slot 3 reuses slot 2's module. Group 3 gives slot 3's
            // elements a number of their own, separate from slot 2's.
            this.BaseRefElementNumbers[3] = 2;
            this.Transistor3GroupNumber = 3;
            this.Diode3GroupNumber = 3;
        }

        /// <summary>
        /// セグメントが Two In One の モジュール設定 を行います。
        /// </summary>
        /// <param name="module">Two In One のモジュール</param>
        private void SetTwoInOneToModule2(ModuleEntity module)
        {
            this.Module2 = module;
            this.BaseRefElementNumbers[2] = null;
            this.Transistor2GroupNumber = 2;
            this.Diode2GroupNumber = 2;

            this.Module3 = module;
            // Group 2 for slot 3 puts Transistor3 and Diode3 in slot 2's group, unlike the One in
            // One case.
            this.BaseRefElementNumbers[3] = 2;
            this.Transistor3GroupNumber = 2;
            this.Diode3GroupNumber = 2;
        }

        /// <summary>
        /// Module2 の 設定を解除 します。
        /// </summary>
        private void UnsetModule2()
        {
            // Mirrors SetModule2: slot 3 is cleared together with slot 2, including both ref
            // numbers and all four group numbers.
            this.Module2 = null;
            this.BaseRefElementNumbers[2] = null;
            this.Transistor2GroupNumber = null;
            this.Diode2GroupNumber = null;

            this.Module3 = null;
            this.BaseRefElementNumbers[3] = null;
            this.Transistor3GroupNumber = null;
            this.Diode3GroupNumber = null;
        }

        /// <summary>
        /// 指定されたモジュールにおけるVccの調整範囲の取得を行います。
        /// </summary>
        /// <param name="moduleNumber">モジュール番号</param>
        /// <returns>Vccの調整範囲</returns>
        public override decimal GetVccMaxRangeScale(int moduleNumber)
        {
            // The same scale of 2 is returned for every module number, including numbers outside 1
            // to 4.
            return 2M;
        }
        #endregion

        #region Children Elements Index

        /// <summary>
        /// <see cref="Transistor1"/> プロパティに対応した <see cref="CircuitEntity.BaseElements"/> のインデックス
        /// </summary>
        public static readonly int Transistor1ElementIndex = 0;

        /// <summary>
        /// <see cref="Transistor2"/> プロパティに対応した <see cref="CircuitEntity.BaseElements"/> のインデックス
        /// </summary>
        public static readonly int Transistor2ElementIndex = ThreePhaseNpcType2CircuitEntity.Transistor1ElementIndex + 1;

        /// <summary>
        /// <see cref="Transistor3"/> プロパティに対応した <see cref="CircuitEntity.BaseElements"/> のインデックス
        /// </summary>
        public static readonly int Transistor3ElementIndex = ThreePhaseNpcType2CircuitEntity.Transistor2ElementIndex + 1;

        /// <summary>
        /// <see cref="Transistor4"/> プロパティに対応した <see cref="CircuitEntity.BaseElements"/> のインデックス
        /// </summary>
        public static readonly int Transistor4ElementIndex = ThreePhaseNpcType2CircuitEntity.Transistor3ElementIndex + 1;
        
        /// <summary>
        /// <see cref="Diode1"/> プロパティに対応した <see cref="CircuitEntity.BaseElements"/> のインデックス
        /// </summary>
        public static readonly int Diode1ElementIndex = ThreePhaseNpcType2CircuitEntity.Transistor4ElementIndex + 1;

        /// <summary>
        /// <see cref="Diode2"/> プロパティに対応した <see cref="CircuitEntity.BaseElements"/> のインデックス
        /// </summary>
        public static readonly int Diode2ElementIndex = ThreePhaseNpcType2CircuitEntity.Diode1ElementIndex + 1;

        /// <summary>
        /// <see cref="Diode3"/> プロパティに対応した <see cref="CircuitEntity.BaseElements"/> のインデックス
        /// </summary>
        public static readonly int Diode3ElementIndex = ThreePhaseNpcType2CircuitEntity.Diode2ElementIndex + 1;

        /// <summary>
        /// <see cref="Diode4"/> プロパティに対応した <see cref="CircuitEntity.BaseElements"/> のインデックス
        /// </summary>
        public static readonly int Diode4ElementIndex = ThreePhaseNpcType2CircuitEntity.Diode3ElementIndex + 1;

        /// <summary>
        /// <see cref="Diode5"/> プロパティに対応した <see cref="CircuitEntity.BaseElements"/> のインデックス
        /// </summary>
        public static readonly int Diode5ElementIndex = ThreePhaseNpcType2CircuitEntity.Diode4ElementIndex + 1;

        /// <summary>
        /// <see cref="Diode6"/> プロパティに対応した <see cref="CircuitEntity.BaseElements"/> のインデックス
        /// </summary>
        public static readonly int Diode6ElementIndex = ThreePhaseNpcType2CircuitEntity.Diode5ElementIndex + 1;

        #endregion
    }
}
