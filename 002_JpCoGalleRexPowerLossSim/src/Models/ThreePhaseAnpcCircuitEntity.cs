/*
 * Models a three-phase ANPC circuit with four transistor elements and four diode elements spread
 * over four module slots. The slots are filled in pairs: assigning slot 1 also fills slot 2, and
 * assigning slot 3 also fills slot 4. SetModule1/SetModule3 throw on failure and
 * TrySetModule1/TrySetModule3 return false; both forms share private overloads that check the
 * slot's enabled flag, branch on the module's Segment, then write the module, the per-element
 * reference numbers and the group numbers into the base-class arrays. Which slots are selectable
 * depends on what slot 1 holds. A 4-in-1 T-type INV module in slot 1 loads its T-type ACSW lower
 * module from AppEnvironments.ModuleData into slot 3, and the two callbacks let the owner react
 * when slot 1 or slot 3 receives a non-null module.
 */
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel;
using System;

namespace Jp.Co.GalleRex.PowerLossSim.Models
{
    /// <summary>
    /// 3Level-ANPC 回路クラスです。
    /// </summary>
    public class ThreePhaseAnpcCircuitEntity : CircuitEntity
    {
        /// <summary>
        /// モジュール 1 の温度設定コンボボックスを更新します。
        /// </summary>
        public Action<ModuleEntity> UpdateModule1TempComboBox;
        /// <summary>
        /// Called from the Module3 setter with the new module when both the delegate and the module
        /// are non-null, mirroring UpdateModule1TempComboBox; slots 2 and 4 have no callback of
        /// their own.
        /// </summary>
        public Action<ModuleEntity> UpdateModule3TempComboBox;

        /// <summary>
        /// Transistor1 素子ブロック要素列番号です。
        /// </summary>
        public static readonly int Transistor1ElementIndex = 0;

        /// <summary>
        /// Transistor2 素子ブロック要素列番号です。
        /// </summary>
        public static readonly int Transistor2ElementIndex = ThreePhaseAnpcCircuitEntity.Transistor1ElementIndex + 1;

        /// <summary>
        /// Transistor3 素子ブロック要素列番号です。
        /// </summary>
        public static readonly int Transistor3ElementIndex = ThreePhaseAnpcCircuitEntity.Transistor2ElementIndex + 1;

        /// <summary>
        /// Transistor4 素子ブロック要素列番号です。
        /// </summary>
        public static readonly int Transistor4ElementIndex = ThreePhaseAnpcCircuitEntity.Transistor3ElementIndex + 1;

        /// <summary>
        /// Diode1 素子ブロック要素列番号です。
        /// </summary>
        public static readonly int Diode1ElementIndex = ThreePhaseAnpcCircuitEntity.Transistor4ElementIndex + 1;

        /// <summary>
        /// Diode2 素子ブロック要素列番号です。
        /// </summary>
        public static readonly int Diode2ElementIndex = ThreePhaseAnpcCircuitEntity.Diode1ElementIndex + 1;

        /// <summary>
        /// Diode3 素子ブロック要素列番号です。
        /// </summary>
        public static readonly int Diode3ElementIndex = ThreePhaseAnpcCircuitEntity.Diode2ElementIndex + 1;

        /// <summary>
        /// Diode4 素子ブロック要素列番号です。
        /// </summary>
        public static readonly int Diode4ElementIndex = ThreePhaseAnpcCircuitEntity.Diode3ElementIndex + 1;

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        public ThreePhaseAnpcCircuitEntity()
            : base(CircuitType.ThreePhaseAnpc, ModulationType.NotSet)
        {
        }

        /// <summary>
        /// モジュール数を取得します。
        /// </summary>
        public override int ModuleCount => 4;

        /// <summary>
        /// トランジスタ個数を取得します。
        /// </summary>
        public override int TransistorCount => 4;

        /// <summary>
        /// ダイオード個数を取得します。
        /// </summary>
        public override int DiodeCount => 4;

        /// <summary>
        /// Transistor1 を取得します。
        /// </summary>
        public TransistorEntity Transistor1 => (TransistorEntity)BaseElements[Transistor1ElementIndex];

        /// <summary>
        /// Transistor2 を取得します。
        /// </summary>
        public TransistorEntity Transistor2 => (TransistorEntity)BaseElements[Transistor2ElementIndex];

        /// <summary>
        /// Transistor3 を取得します。
        /// </summary>
        public TransistorEntity Transistor3 => (TransistorEntity)BaseElements[Transistor3ElementIndex];

        /// <summary>
        /// Transistor4 を取得します。
        /// </summary>
        public TransistorEntity Transistor4 => (TransistorEntity)BaseElements[Transistor4ElementIndex];

        /// <summary>
        /// Diode1 を取得します。
        /// </summary>
        public DiodeEntity Diode1 => (DiodeEntity)BaseElements[Diode1ElementIndex];

        /// <summary>
        /// Diode2 を取得します。
        /// </summary>
        public DiodeEntity Diode2 => (DiodeEntity)BaseElements[Diode2ElementIndex];

        /// <summary>
        /// Diode3 を取得します。
        /// </summary>
        public DiodeEntity Diode3 => (DiodeEntity)BaseElements[Diode3ElementIndex];

        /// <summary>
        /// Diode4 を取得します。
        /// </summary>
        public DiodeEntity Diode4 => (DiodeEntity)BaseElements[Diode4ElementIndex];

        /// <summary>
        /// モジュール1を取得します。
        /// </summary>
        public ModuleEntity Module1
        {
            // Slot numbers 1 to 4 map to BaseModules indices 0 to 3, so slot 1 is index 0.
            get => this.BaseModules[0];
            // Private, so slot 1 changes only through the SetModule1 paths, which keep slot 2, the
            // group numbers and the reference numbers in step with it.
            private set
            {
                this.BaseModules[0] = value;
                // Diode1 and Transistor1 are cast from BaseElements at indices 4 and 0, so those
                // entries must already be a DiodeEntity and a TransistorEntity; a null module is
                // handed on to both elements as well.
                this.Diode1.Module = value;
                this.Transistor1.Module = value;
                // The callback fires only for a non-null module, so clearing slot 1 does not
                // notify the owner. It runs before the calling helper writes slot 2 and the group
                // and reference numbers, so a handler reading them still sees the earlier values.
                if (this.UpdateModule1TempComboBox != null && value != null)
                {
                    this.UpdateModule1TempComboBox.Invoke(value);
                }
            }
        }

        /// <summary>
        /// モジュール2を取得します。
        /// </summary>
        public ModuleEntity Module2
        {
            get => this.BaseModules[1];
            // Slot 2 only ever receives the same module as slot 1, or null, from the slot-1
            // helpers; no public path writes it on its own.
            private set
            {
                this.BaseModules[1] = value;
                this.Diode2.Module = value;
                this.Transistor2.Module = value;
            }
        }

        /// <summary>
        /// モジュール3を取得します。
        /// </summary>
        public ModuleEntity Module3
        {
            get => this.BaseModules[2];
            // Private for the same reason as the Module1 setter: only the SetModule3 paths may
            // write slot 3, and they keep slot 4 paired with it.
            private set
            {
                this.BaseModules[2] = value;
                this.Diode3.Module = value;
                this.Transistor3.Module = value;
                // As with slot 1, a handler invoked here sees slot 4 and the group numbers for
                // elements 3 and 4 still holding their previous values, because the helpers write
                // those afterwards.
                if (this.UpdateModule3TempComboBox != null && value != null)
                {
                    this.UpdateModule3TempComboBox.Invoke(value);
                }
            }
        }

        /// <summary>
        /// モジュール4を取得します。
        /// </summary>
        public ModuleEntity Module4
        {
            get => this.BaseModules[3];
            // Slot 4 only receives what slot 3 receives, always written right after it.
            private set
            {
                this.BaseModules[3] = value;
                this.Diode4.Module = value;
                this.Transistor4.Module = value;
            }
        }

        /// <summary>
        /// Transistor1 素子の GroupNumber を取得します。
        /// </summary>
        public int? Transistor1GroupNumber
        {
            // The index comes from ThreePhaseNpcType1CircuitEntity's constants rather than this
            // class's, so this property follows that class's element ordering. The Unset helpers
            // write null here.
            get => this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Transistor1ElementIndex];
            private set => this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Transistor1ElementIndex] = value;
        }

        /// <summary>
        /// Transistor2 素子の GroupNumber を取得します。
        /// </summary>
        public int? Transistor2GroupNumber
        {
            get => this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Transistor2ElementIndex];
            private set => this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Transistor2ElementIndex] = value;
        }

        /// <summary>
        /// Transistor3 素子の GroupNumber を取得します。
        /// </summary>
        public int? Transistor3GroupNumber
        {
            get => this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Transistor3ElementIndex];
            private set => this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Transistor3ElementIndex] = value;
        }

        /// <summary>
        /// Transistor4 素子の GroupNumber を取得します。
        /// </summary>
        public int? Transistor4GroupNumber
        {
            get => this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Transistor4ElementIndex];
            private set => this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Transistor4ElementIndex] = value;
        }

        /// <summary>
        /// Diode1 素子の GroupNumber を取得します。
        /// </summary>
        public int? Diode1GroupNumber
        {
            // In every helper below, each diode's group number is written together with the
            // matching transistor's and always gets the same value.
            get => this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Diode1ElementIndex];
            private set => this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Diode1ElementIndex] = value;
        }

        /// <summary>
        /// Diode2 素子の GroupNumber を取得します。
        /// </summary>
        public int? Diode2GroupNumber
        {
            get => this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Diode2ElementIndex];
            private set => this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Diode2ElementIndex] = value;
        }

        /// <summary>
        /// Diode3 素子の GroupNumber を取得します。
        /// </summary>
        public int? Diode3GroupNumber
        {
            get => this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Diode3ElementIndex];
            private set => this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Diode3ElementIndex] = value;
        }

        /// <summary>
        /// Diode4 素子の GroupNumber を取得します。
        /// </summary>
        public int? Diode4GroupNumber
        {
            get => this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Diode4ElementIndex];
            private set => this.BaseElementGroupNumbers[ThreePhaseNpcType1CircuitEntity.Diode4ElementIndex] = value;
        }

        /// <summary>
        /// モジュール1選択項目を使用可能かどうかを取得します。
        /// </summary>
        public bool Module1Enabled => true;

        /// <summary>
        /// モジュール2選択項目を使用可能かどうかを取得します。
        /// </summary>
        public bool Module2Enabled
        {
            get
            {
                // Module1Enabled is a constant true, so this check never returns false.
                if (!(this.Module1Enabled))
                {
                    return false;
                }

                if (this.Module1 == null)
                {
                    return false;
                }

                // Slot 2 is selectable only when slot 1 holds a 1-in-1 module; with a 2-in-1 or
                // T-type INV module, slot 2 is filled from slot 1 and this returns false.
                if (this.Module1.Segment != ModuleSegment.OneInOne)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// モジュール3選択項目を使用可能かどうかを取得します。
        /// </summary>
        public bool Module3Enabled
        {
            get
            {
                if (!(this.Module1Enabled))
                {
                    return false;
                }

                if (this.Module1 == null)
                {
                    return false;
                }

                // Slots 3 and 4 open only when slot 1 holds a 1-in-1, 2-in-1 or T-type INV module.
                // An empty slot 1, or any other segment, returns false.
                if (this.Module1.Segment != ModuleSegment.OneInOne && this.Module1.Segment != ModuleSegment.TwoInOne && this.Module1.Segment != ModuleSegment.FourInOneTtypeINV)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// モジュール4選択項目を使用可能かどうかを取得します。
        /// </summary>
        public bool Module4Enabled
        {
            get
            {
                if (!(this.Module1Enabled))
                {
                    return false;
                }

                if (this.Module1 == null)
                {
                    return false;
                }

                // Uses the same rule as Module3Enabled, since slot 4 is always written together
                // with slot 3.
                if (this.Module1.Segment != ModuleSegment.OneInOne && this.Module1.Segment != ModuleSegment.TwoInOne && this.Module1.Segment != ModuleSegment.FourInOneTtypeINV)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// モジュールを設定します。
        /// </summary>
        /// <param name="module">設定するモジュールです。</param>
        /// <exception cref="InvalidOperationException">設定することができません。</exception>
        public void SetModule1(ModuleEntity module)
        {
            // Throws InvalidOperationException for a disabled slot, an unsupported segment, or a
            // T-type INV module without a usable lower module.
            this.SetModule1(module, true);
        }

        /// <summary>
        /// Runs the same checks but returns false instead of throwing; on false, all four slots and
        /// their numbers are left unchanged.
        /// </summary>
        public bool TrySetModule1(ModuleEntity module)
        {
            return this.SetModule1(module, false);
        }

        /// <summary>
        /// Returns true after any successful assignment, including null. Null clears slots 1 and 2
        /// but leaves slots 3 and 4 as they were.
        /// </summary>
        private bool SetModule1(ModuleEntity module, bool throwOnError)
        {
            // Module1Enabled is constant true, so this branch is never taken as the code stands.
            if (!this.Module1Enabled)
            {
                if (throwOnError)
                {
                    throw new InvalidOperationException("モジュールを設定できません。");
                }

                return false;
            }

            if (module != null)
            {
                switch (module.Segment)
                {
                    case ModuleSegment.OneInOne:
                        this.SetOneInOneToModule1(module);
                        // After slot 1 is switched to 1-in-1, a T-type ACSW module left in slot 3
                        // is cleared together with slot 4; modules of any other segment in slot 3
                        // are kept.
                        if (this.Module3 != null && this.Module3.Segment == ModuleSegment.FourInOneTtypeACSW)
                        {
                            this.UnsetModule3();
                        }

                        break;

                    // Does the same as the 1-in-1 case, including the clearing of a T-type ACSW
                    // module from slot 3; only the group numbers written differ.
                    case ModuleSegment.TwoInOne:
                        this.SetTwoInOneToModule1(module);
                        if (this.Module3 != null && this.Module3.Segment == ModuleSegment.FourInOneTtypeACSW)
                        {
                            this.UnsetModule3();
                        }

                        break;

                    case ModuleSegment.FourInOneTtypeINV:

                        // T-type INV は下位モジュール(=T-type ACSW)が取得できなかった場合に何もせず終了する。
                        {
                            var m = AppEnvironments.ModuleData.FindModule(module.LowerName, null);
                            // The lookup is checked before any slot is written. If no module is
                            // found, or the one found is not a T-type ACSW module, all four slots
                            // keep their earlier contents.
                            if (m == null || m.Segment != ModuleSegment.FourInOneTtypeACSW)
                            {
                                if (throwOnError)
                                {
                                    throw new InvalidOperationException("セグメントが 4 in 1 (T-type INV) である場合、下位モジュールが必要です。");
                                }

                                return false;
                            }

                            // Fills slots 1 and 2 with the INV module and slots 3 and 4 with the
                            // looked-up ACSW module in one call.
                            this.SetFourInOneTtypeINVToModule1(module, m);
                        }

                        break;

                    // Every other segment is rejected for slot 1, including the C-common, E-common
                    // and ACSW segments that SetModule3 accepts.
                    default:
                        if (throwOnError)
                        {
                            throw new InvalidOperationException("セグメントが不正です。");
                        }

                        return false;
                }
            }
            else
            {
                // Clearing slot 1 does not clear slot 3. Afterwards Module3Enabled is false
                // because slot 1 is empty, so SetModule3 can neither change nor clear slot 3 until
                // slot 1 is set again.
                this.UnsetModule1();
            }

            return true;
        }

        /// <summary>
        /// セグメントが 1 in 1 のモジュールを Module1 に設定します。
        /// </summary>
        /// <param name="module">セグメントが 1 in 1 である素子を指定します。</param>
        private void SetOneInOneToModule1(ModuleEntity module)
        {
            // BaseRefElementNumbers is indexed by element number 1 to 4, not by the 0-based
            // element index. Element 1 gets null and element 2 gets 1, so element 2 refers back to
            // element 1.
            this.Module1 = module;
            this.BaseRefElementNumbers[1] = null;
            // With a 1-in-1 module, elements 1 and 2 keep separate groups 1 and 2, whereas the
            // 2-in-1 and T-type INV helpers put both in group 1.
            this.Transistor1GroupNumber = 1;
            this.Diode1GroupNumber = 1;
            this.Module2 = module;
            this.BaseRefElementNumbers[2] = 1;
            this.Transistor2GroupNumber = 2;
            this.Diode2GroupNumber = 2;
        }

        /// <summary>
        /// セグメントが 2 in 1 のモジュールを Module1 に設定します。
        /// </summary>
        /// <param name="module">セグメントが 2 in 1 である素子を指定します。</param>
        private void SetTwoInOneToModule1(ModuleEntity module)
        {
            // Makes the same writes as SetOneInOneToModule1, except for the group numbers of
            // element 2.
            this.Module1 = module;
            this.BaseRefElementNumbers[1] = null;
            this.Transistor1GroupNumber = 1;
            this.Diode1GroupNumber = 1;
            this.Module2 = module;
            this.BaseRefElementNumbers[2] = 1;
            // Example: afterwards Transistor1GroupNumber, Diode1GroupNumber,
            // Transistor2GroupNumber and Diode2GroupNumber all read 1.
            this.Transistor2GroupNumber = 1;
            this.Diode2GroupNumber = 1;
        }

        /// <summary>
        /// セグメントが 4 in 1 (T-type INV) のモジュールを Module1 に設定します。
        /// </summary>
        /// <param name="module">セグメントが 4 in 1 (T-type INV) である素子を指定します。</param>
        /// <param name="lowerModule">module の下位モジュールを指定します。</param>
        private void SetFourInOneTtypeINVToModule1(ModuleEntity module, ModuleEntity lowerModule)
        {
            // For slots 1 and 2 this writes exactly what SetTwoInOneToModule1 writes.
            this.Module1 = module;
            this.BaseRefElementNumbers[1] = null;
            this.Transistor1GroupNumber = 1;
            this.Diode1GroupNumber = 1;
            this.Module2 = module;
            this.BaseRefElementNumbers[2] = 1;
            this.Transistor2GroupNumber = 1;
            this.Diode2GroupNumber = 1;
            // Writes slots 3 and 4 directly, without the Module3Enabled check in SetModule3. By
            // this point slot 1 already holds the INV module, which that check would accept.
            this.SetFourInOneTtypeACSWToModule3(lowerModule);
        }

        /// <summary>
        /// Module1 スロットのモジュールを未設定にします。
        /// </summary>
        private void UnsetModule1()
        {
            // Resets to null every value the slot-1 helpers write for elements 1 and 2. Because
            // Module1 becomes null, its callback is skipped.
            this.Module1 = null;
            this.BaseRefElementNumbers[1] = null;
            this.Transistor1GroupNumber = null;
            this.Diode1GroupNumber = null;
            this.Module2 = null;
            this.BaseRefElementNumbers[2] = null;
            this.Transistor2GroupNumber = null;
            this.Diode2GroupNumber = null;
        }

        /// <summary>
        /// モジュールを設定します。
        /// </summary>
        /// <param name="module">設定するモジュールです。</param>
        /// <exception cref="InvalidOperationException">設定することができません。</exception>
        public void SetModule3(ModuleEntity module)
        {
            // Throws InvalidOperationException when slots 3 and 4 are closed or the segment is not
            // one slot 3 accepts.
            this.SetModule3(module, true);
        }

        /// <summary>
        /// Returns false in the same cases instead of throwing, leaving slots 3 and 4 unchanged.
        /// </summary>
        public bool TrySetModule3(ModuleEntity module)
        {
            return this.SetModule3(module, false);
        }

        /// <summary>
        /// Module3Enabled depends on slot 1, so slot 1 must hold an accepted module before slot 3
        /// can be set or even cleared.
        /// </summary>
        private bool SetModule3(ModuleEntity module, bool throwOnError)
        {
            if (!this.Module3Enabled)
            {
                if (throwOnError)
                {
                    throw new InvalidOperationException("モジュールを設定できません。");
                }

                return false;
            }

            if (module != null)
            {
                // Slot 3 accepts five segments. T-type INV is not one of them; it is handled only
                // through SetModule1.
                switch (module.Segment)
                {
                    case ModuleSegment.OneInOne:
                        this.SetOneInOneToModule3(module);
                        break;

                    case ModuleSegment.TwoInOne:
                        this.SetTwoInOneToModule3(module);
                        break;

                    // C-common and E-common modules are accepted only in slot 3, each through its
                    // own helper.
                    case ModuleSegment.TwoInOneCCommon:
                        this.SetTwoInOneCCommonToModule3(module);
                        break;

                    case ModuleSegment.TwoInOneECommon:
                        this.SetTwoInOneECommonToModule3(module);
                        break;

                    // Setting an ACSW module here does not require a T-type INV module in slot 1;
                    // any slot-1 segment that opens Module3Enabled is enough.
                    case ModuleSegment.FourInOneTtypeACSW:
                        this.SetFourInOneTtypeACSWToModule3(module);
                        break;

                    default:
                        if (throwOnError)
                        {
                            throw new InvalidOperationException("セグメントが不正です。");
                        }

                        return false;
                }
            }
            else
            {
                // Null clears slots 3 and 4 and leaves slots 1 and 2 alone.
                this.UnsetModule3();
            }

            return true;
        }

        /// <summary>
        /// セグメントが 1 in 1 のモジュールを Module3 に設定します。
        /// </summary>
        /// <param name="module">セグメントが 1 in 1 である素子を指定します。</param>
        private void SetOneInOneToModule3(ModuleEntity module)
        {
            this.Module3 = module;
            this.BaseRefElementNumbers[3] = null;
            // A 1-in-1 module gives elements 3 and 4 separate groups 3 and 4; every other slot-3
            // helper puts both elements in group 3.
            this.Transistor3GroupNumber = 3;
            this.Diode3GroupNumber = 3;
            this.Module4 = module;
            // Element 4 refers back to element 3, in the same way that element 2 refers to element
            // 1 in the slot-1 helpers.
            this.BaseRefElementNumbers[4] = 3;
            this.Transistor4GroupNumber = 4;
            this.Diode4GroupNumber = 4;
        }

        /// <summary>
        /// セグメントが 2 in 1 のモジュールを Module3 に設定します。
        /// </summary>
        /// <param name="module">セグメントが 2 in 1 である素子を指定します。</param>
        private void SetTwoInOneToModule3(ModuleEntity module)
        {
            // The 2-in-1, C-common, E-common and ACSW helpers write identical values; they differ
            // only in which segment selects them.
            this.Module3 = module;
            this.BaseRefElementNumbers[3] = null;
            this.Transistor3GroupNumber = 3;
            this.Diode3GroupNumber = 3;
            this.Module4 = module;
            this.BaseRefElementNumbers[4] = 3;
            this.Transistor4GroupNumber = 3;
            this.Diode4GroupNumber = 3;
        }

        /// <summary>
        /// セグメントが 2 in 1 (C common) のモジュールを Module3 に設定します。
        /// </summary>
        /// <param name="module">セグメントが 2 in 1 (C common) である素子を指定します。</param>
        private void SetTwoInOneCCommonToModule3(ModuleEntity module)
        {
            this.Module3 = module;
            this.BaseRefElementNumbers[3] = null;
            this.Transistor3GroupNumber = 3;
            this.Diode3GroupNumber = 3;
            this.Module4 = module;
            this.BaseRefElementNumbers[4] = 3;
            this.Transistor4GroupNumber = 3;
            this.Diode4GroupNumber = 3;
        }

        /// <summary>
        /// セグメントが 2 in 1 (E common) のモジュールを Module3 に設定します。
        /// </summary>
        /// <param name="module">セグメントが 2 in 1 (E common) である素子を指定します。</param>
        private void SetTwoInOneECommonToModule3(ModuleEntity module)
        {
            this.Module3 = module;
            this.BaseRefElementNumbers[3] = null;
            this.Transistor3GroupNumber = 3;
            this.Diode3GroupNumber = 3;
            this.Module4 = module;
            this.BaseRefElementNumbers[4] = 3;
            this.Transistor4GroupNumber = 3;
            this.Diode4GroupNumber = 3;
        }

        /// <summary>
        /// セグメントが 4 in 1 (T-type ACSW) のモジュールを Module3 に設定します。
        /// </summary>
        /// <param name="module">セグメントが 4 in 1 (T-type ACSW) である素子を指定します。</param>
        private void SetFourInOneTtypeACSWToModule3(ModuleEntity module)
        {
            this.Module3 = module;
            this.BaseRefElementNumbers[3] = null;
            this.Transistor3GroupNumber = 3;
            this.Diode3GroupNumber = 3;
            this.Module4 = module;
            this.BaseRefElementNumbers[4] = 3;
            this.Transistor4GroupNumber = 3;
            this.Diode4GroupNumber = 3;
        }

        /// <summary>
        /// Module3 スロットのモジュールを未設定にします。
        /// </summary>
        private void UnsetModule3()
        {
            // Slot 3 is cleared first, and its callback is skipped because the value is null.
            this.Module3 = null;
            this.BaseRefElementNumbers[3] = null;
            this.Transistor3GroupNumber = null;
            this.Diode3GroupNumber = null;
            this.Module4 = null;
            this.BaseRefElementNumbers[4] = null;
            this.Transistor4GroupNumber = null;
            this.Diode4GroupNumber = null;
        }

        /// <summary>
        /// Returns a scale factor per module number: 2 for module numbers 3 and 4, and 1 for every
        /// other number. Example: GetVccMaxRangeScale(3) returns 2 and GetVccMaxRangeScale(2)
        /// returns 1; a value outside the four slots, such as 0 or 5, also falls to the default 1
        /// instead of failing.
        /// </summary>
        public override decimal GetVccMaxRangeScale(int moduleNumber)
        {
            switch (moduleNumber)
            {
                case 3:
                case 4:
                    {
                        return 2;
                    }

                default:
                    {
                        return 1;
                    }
            }
        }
    }
}
