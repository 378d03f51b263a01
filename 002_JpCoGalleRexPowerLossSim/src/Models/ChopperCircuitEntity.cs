/*
 * Models a chopper circuit with two transistor–diode pairs whose elements, group numbers and
 * modules live in base-class slots at fixed indices; the diode indices shift when the modulation
 * type is MotorLock. Modules are assigned through SetModule1/SetModule2 or their Try forms, which
 * dispatch on the module's segment to helpers that fill module slots, reference numbers and group
 * numbers. A multi-element module given to slot 1 fills both slots with the same instance, while
 * slot 2 accepts its own module only once slot 1 holds a 1in1-group module, so slot 1 must be set
 * first.
 */
using System;

namespace Jp.Co.GalleRex.PowerLossSim.Models
{
    /// <summary>
    /// チョッパ回路エンティティです。
    /// </summary>
    public class ChopperCircuitEntity : CircuitEntity
    {
        // 要素の指数
        public static readonly int Transistor1ElementIndex = 0;
        /// <summary>
        /// The indices chain from 0, giving Transistor2 = 1, Diode1 = 2 and Diode2 = 3 in the
        /// normal layout.
        /// </summary>
        public static readonly int Transistor2ElementIndex = ChopperCircuitEntity.Transistor1ElementIndex + 1;
        public static readonly int Diode1ElementIndex = ChopperCircuitEntity.Transistor2ElementIndex + 1;
        public static readonly int Diode2ElementIndex = ChopperCircuitEntity.Diode1ElementIndex + 1;

        // モーターロック指数
        public static readonly int Diode1ElementIndexOnMotorLock = ChopperCircuitEntity.Transistor2ElementIndex + 5;
        /// <summary>
        /// Under MotorLock the diodes sit at 1 + 5 = 6 and 7, skipping indices 2 to 5; every diode
        /// accessor and diode group-number accessor picks between the two layouts on each read.
        /// </summary>
        public static readonly int Diode2ElementIndexOnMotorLock = ChopperCircuitEntity.Diode1ElementIndexOnMotorLock + 1;


        /// <summary>
        /// <code>ChopperCircuitEntity</code>の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="modulationType">変調方式</param>
        public ChopperCircuitEntity(ModulationType modulationType = ModulationType.NotSet)
            : base(CircuitType.Chopper, modulationType)
        {

        }

        /// <summary>
        /// モジュールの数を取得ます。
        /// </summary>
        public override int ModuleCount
        {
            // MotorLock reports 6 modules; every other modulation type, NotSet included, reports
            // 2.
            get { return (this.ModulationType == ModulationType.MotorLock) ? 6 : 2; }
        }

        /// <summary>
        /// トランジスタの数を取得します。
        /// </summary>
        public override int TransistorCount
        {
            // Same rule as ModuleCount: 6 under MotorLock, otherwise 2.
            get { return (this.ModulationType == ModulationType.MotorLock) ? 6 : 2; }
        }

        /// <summary>
        /// ダイオードの数を取得します。
        /// </summary>
        public override int DiodeCount
        {
            // Same rule again: 6 under MotorLock, otherwise 2.
            get { return (this.ModulationType == ModulationType.MotorLock) ? 6 : 2; }
        }

        /// <summary>
        /// トランジスタ1を取得します。
        /// </summary>
        public TransistorEntity Transistor1
        {
            get
            {
                // Transistor indices are the same in both layouts; the cast throws
                // InvalidCastException if that slot holds another element type.
                return (TransistorEntity)this.BaseElements[ChopperCircuitEntity.Transistor1ElementIndex];
            }
        }

        /// <summary>
        /// トランジスタ2を取得します。
        /// </summary>
        public TransistorEntity Transistor2
        {
            get
            {
                return (TransistorEntity)this.BaseElements[ChopperCircuitEntity.Transistor2ElementIndex];
            }
        }

        /// <summary>
        /// ダイオード1を取得します。
        /// </summary>
        public DiodeEntity Diode1
        {
            get
            {
                // Chosen on every read, so changing ModulationType after modules are set makes
                // Diode1 resolve to index 6 instead of 2, or back.
                int diode1ElementIndex = (this.ModulationType == ModulationType.MotorLock) ? ChopperCircuitEntity.Diode1ElementIndexOnMotorLock : ChopperCircuitEntity.Diode1ElementIndex;
                return (DiodeEntity)this.BaseElements[diode1ElementIndex];
            }
        }

        /// <summary>
        /// ダイオード2を取得します。
        /// </summary>
        public DiodeEntity Diode2
        {
            get
            {
                int diode2ElementIndex = (this.ModulationType == ModulationType.MotorLock) ? ChopperCircuitEntity.Diode2ElementIndexOnMotorLock : ChopperCircuitEntity.Diode2ElementIndex;
                return (DiodeEntity)this.BaseElements[diode2ElementIndex];
            }
        }

        /// <summary>
        /// Optional callbacks that the Module1 and Module2 setters invoke with the newly assigned
        /// module; assigning null does not invoke them.
        /// </summary>
        public Action<ModuleEntity> UpdateModule1TempComboBox;
        public Action<ModuleEntity> UpdateModule2TempComboBox;
        
        /// <summary>
        /// モジュール1を取得します。
        /// </summary>
        public ModuleEntity Module1
        {
            get { return this.BaseModules[0]; }
            // Keeps slot 0 and the Module of both elements of pair 1 in step; Diode1 is resolved
            // through the current layout, so the module lands on index 2 or 6.
            private set
            {
                this.BaseModules[0] = value;
                this.Diode1.Module = value;
                this.Transistor1.Module = value;

                // Clearing the slot skips the callback, so a listener only hears about assignments
                // of a real module.
                if (this.UpdateModule1TempComboBox != null && value != null)
                {
                    this.UpdateModule1TempComboBox(value);
                }
            }
        }

        /// <summary>
        /// モジュール2を取得します。
        /// </summary>
        public ModuleEntity Module2
        {
            get { return this.BaseModules[1]; }
            private set
            {
                // Mirrors the Module1 setter for slot 1 and pair 2; it performs no Module2Enabled
                // check, which lets SetTwoInOneToModule1 fill slot 2 directly.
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
        /// 絶対にモジュール1の設定を行えます。
        /// </summary>
        public bool Module1Enabled
        {
            // Constant true; SetModule1 and Module2Enabled both consult it.
            get
            {
                // すべて行えます。
                return true;
            }
        }

        /// <summary>
        /// モジュール2の設定を行えるか否かを取得します。
        /// </summary>
        public bool Module2Enabled
        {
            get
            {
                if (!this.Module1Enabled)
                {
                    return false;
                }

                // Slot 2 can take its own module only after slot 1 holds one.
                if (this.Module1 == null)
                {
                    return false;
                }
                // A multi-element module in slot 1 already fills slot 2 with itself, so only 1in1
                // and 1in1(D) leave slot 2 open; for example a TwoInOne in slot 1 makes this
                // false.
                if (this.Module1.Segment != ModuleSegment.OneInOne &&
                    this.Module1.Segment != ModuleSegment.OneInOneDiode)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// トランジスタ1のグループの番号を取得します。
        /// </summary>
        public int? Transistor1GroupNumber
        {
            // Group numbers are stored per element index in the base list; the private setters
            // mean only the Set and Unset helpers below change them.
            get { return this.BaseElementGroupNumbers[ChopperCircuitEntity.Transistor1ElementIndex]; }
            private set { this.BaseElementGroupNumbers[ChopperCircuitEntity.Transistor1ElementIndex] = value; }
        }

        /// <summary>
        /// トランジスタ2のグループの番号を取得します。
        /// </summary>
        public int? Transistor2GroupNumber
        {
            get { return this.BaseElementGroupNumbers[ChopperCircuitEntity.Transistor2ElementIndex]; }
            private set { this.BaseElementGroupNumbers[ChopperCircuitEntity.Transistor2ElementIndex] = value; }
        }

        /// <summary>
        /// ダイオード1のグループの番号を取得します。
        /// </summary>
        public int? Diode1GroupNumber
        {
            // Uses the same MotorLock switch as Diode1, so the number written here and the element
            // it belongs to stay on the same index.
            get { return this.BaseElementGroupNumbers[(this.ModulationType == ModulationType.MotorLock) ? ChopperCircuitEntity.Diode1ElementIndexOnMotorLock : ChopperCircuitEntity.Diode1ElementIndex]; }
            private set { this.BaseElementGroupNumbers[(this.ModulationType == ModulationType.MotorLock) ? ChopperCircuitEntity.Diode1ElementIndexOnMotorLock : ChopperCircuitEntity.Diode1ElementIndex] = value; }
        }

        /// <summary>
        /// ダイオード2のグループの番号を取得します。
        /// </summary>
        public int? Diode2GroupNumber
        {
            get { return this.BaseElementGroupNumbers[(this.ModulationType == ModulationType.MotorLock) ? ChopperCircuitEntity.Diode2ElementIndexOnMotorLock : ChopperCircuitEntity.Diode2ElementIndex]; }
            private set { this.BaseElementGroupNumbers[(this.ModulationType == ModulationType.MotorLock) ? ChopperCircuitEntity.Diode2ElementIndexOnMotorLock : ChopperCircuitEntity.Diode2ElementIndex] = value; }
        }

        /// <summary>
        /// モジュール1を設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        /// <exception cref="System.InvalidOperationException">セグメントが異なる、または行えません。</exception>
        public void SetModule1(ModuleEntity module)
        {
            // Throwing form: a refused call or an unsupported segment raises
            // InvalidOperationException.
            this.SetModule1(module, true);
        }

        /// <summary>
        /// モジュール1を設定を試みます。
        /// </summary>
        /// <param name="module">モジュール</param>
        /// <returns>処理結果</returns>
        public bool TrySetModule1(ModuleEntity module)
        {
            // Same path without exceptions; a rejected module returns false before any slot is
            // touched, so the previous modules stay in place.
            return this.SetModule1(module, false);
        }

        /// <summary>
        /// モジュール1を設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        /// <param name="throwOnError">例外を投げるか否か。</param>
        /// <returns>処理結果</returns>
        /// <exception cref="System.InvalidOperationException">セグメントが異なる、または行えません。</exception>
        private bool SetModule1(ModuleEntity module, bool throwOnError)
        {
            if (!this.Module1Enabled)
            {
                if (throwOnError)
                {
                    throw new InvalidOperationException("モジュールを設定できません。");
                }

                return false;
            }

            // 設定
            if (module != null)
            {
                // Every listed segment except 1in1 and 1in1(D) ends in SetTwoInOneToModule1; any
                // segment not listed here, NotSet included, falls to default.
                switch (module.Segment)
                {
                    case ModuleSegment.OneInOne:
                        this.SetOneInOneToModule1(module);
                        break;
                    case ModuleSegment.OneInOneDiode:
                        this.SetOneInOneDiodeToModule1(module);
                        break;
                    case ModuleSegment.TwoInOne:
                        this.SetTwoInOneToModule1(module);
                        break;
                    case ModuleSegment.FourInOne:
                        this.SetFourInOneToModule1(module);
                        break;
                    case ModuleSegment.FourInOneWithOneChopper:
                        this.SetFourInOneWithOneChopperToModule1(module);
                        break;
                    case ModuleSegment.FourInOneWithTwoChopper:
                        this.SetFourInOneWithTwoChopperToModule1(module);
                        break;
                    case ModuleSegment.SixInOne:
                        this.SetSixInOneToModule1(module);
                        break;
                    case ModuleSegment.SevenInOne:
                        this.SetSevenInOneToModule1(module);
                        break;
                    case ModuleSegment.CIB:
                        this.SetCIBToModule1(module);
                        break;
                    case ModuleSegment.ChopperDSeparate:
                        this.SetChopperDSeparateToModule1(module);
                        break;
                    default:
                        // Reached before any assignment, so the existing slots and group numbers
                        // are unchanged when this rejects the module.
                        if (throwOnError)
                        {
                            throw new InvalidOperationException("セグメントが不正です。");
                        }

                        return false;
                }
            }
            else
            {
                // A null module clears slot 1 and counts as success.
                this.UnsetModule1();
            }

            return true;
        }

        /// <summary>
        /// モジュール1を1in1に設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        private void SetOneInOneToModule1(ModuleEntity module)
        {
            // Captured before the assignment below, because the Module1 setter replaces the module
            // whose segment decides whether slot 2 is cleared.
            ModuleSegment oldSegment = (this.Module1 != null) ? this.Module1.Segment : ModuleSegment.NotSet;

            this.Module1 = module;

            // Slot 1 carries no reference number, and both elements of pair 1 go into group 1.
            this.BaseRefElementNumbers[1] = null;
            this.Transistor1GroupNumber = 1;
            this.Diode1GroupNumber = 1;
 
            // 直前に1in1使用していない場合、モジュール2もクリアします。
            if (oldSegment != ModuleSegment.OneInOne && oldSegment != ModuleSegment.OneInOneDiode)
            {
                // Coming from a multi-element module, slot 2 still holds that shared instance with
                // reference number 1, so it is cleared; replacing one 1in1 with another keeps a
                // separately chosen slot 2. Example: TwoInOne then OneInOne leaves Module2 null,
                // while OneInOne then OneInOneDiode keeps it.
                this.Module2 = null;
                this.BaseRefElementNumbers[2] = null;
                this.Transistor2GroupNumber = null;
                this.Diode2GroupNumber = null;
            }
        }

        /// <summary>
        /// モジュール1を1in1(D)に設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        private void SetOneInOneDiodeToModule1(ModuleEntity module)
        {
            this.SetOneInOneToModule1(module);
        }

        /// <summary>
        /// モジュール1を2in1に設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        private void SetTwoInOneToModule1(ModuleEntity module)
        {
            // One module covers both pairs: slots 1 and 2 get the same instance, pair 1 in group 1
            // and pair 2 in group 2.
            this.Module1 = module;

            this.BaseRefElementNumbers[1] = null;
            this.Transistor1GroupNumber = 1;
            this.Diode1GroupNumber = 1;


            // Goes through the Module2 setter directly, not SetModule2, so slot 2 is filled even
            // though Module2Enabled reads false for this segment.
            this.Module2 = module;

            // Slot 2 alone is given reference number 1; SetOneInOneToModule1, UnsetModule1 and the
            // slot-2 helpers reset it to null.
            this.BaseRefElementNumbers[2] = 1;
            this.Transistor2GroupNumber = 2;
            this.Diode2GroupNumber = 2;
        }

        /// <summary>
        /// モジュール1を4in1に設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        private void SetFourInOneToModule1(ModuleEntity module)
        {
            // 2in1と同じです。
            this.SetTwoInOneToModule1(module);
        }

        /// <summary>
        /// モジュール1を4in1(1Ch)に設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        private void SetFourInOneWithOneChopperToModule1(ModuleEntity module)
        {
            // 2in1と同じです。
            this.SetTwoInOneToModule1(module);
        }

        /// <summary>
        /// モジュール1を4in1(2Ch)に設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        private void SetFourInOneWithTwoChopperToModule1(ModuleEntity module)
        {
            // 2in1と同じです。
            this.SetTwoInOneToModule1(module);
        }

        /// <summary>
        /// モジュール1を6in1に設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        private void SetSixInOneToModule1(ModuleEntity module)
        {
            // 2in1と同じです。
            this.SetTwoInOneToModule1(module);
        }

        /// <summary>
        /// モジュール1を7in1に設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        private void SetSevenInOneToModule1(ModuleEntity module)
        {
            // 2in1と同じです。
            this.SetTwoInOneToModule1(module);
        }

        /// <summary>
        /// Handled like 2in1: the same module fills both slots.
        /// </summary>
        private void SetChopperDSeparateToModule1(ModuleEntity module)
        {
            // 2in1と同じです。
            this.SetTwoInOneToModule1(module);
        }

        /// <summary>
        /// Handled like 2in1: the same module fills both slots.
        /// </summary>
        private void SetCIBToModule1(ModuleEntity module)
        {
            // 2in1と同じです。
            this.SetTwoInOneToModule1(module);
        }

        /// <summary>
        /// モジュール1をクリアします。
        /// </summary>
        private void UnsetModule1()
        {
            // 古いセグメント情報取得
            ModuleSegment oldSegmnet = (this.Module1 != null) ? this.Module1.Segment : ModuleSegment.NotSet;

            // After this Module2Enabled reads false, so SetModule2 refuses until slot 1 is filled
            // again.
            this.Module1 = null;

            this.BaseRefElementNumbers[1] = null;
            this.Transistor1GroupNumber = null;
            this.Diode1GroupNumber = null;

            // モジュール2もクリア
            if (oldSegmnet != ModuleSegment.NotSet)
            {
                // Slot 2 is cleared whenever slot 1 held any module, whether slot 2 shared that
                // module or held its own 1in1 partner.
                this.Module2 = null;

                this.BaseRefElementNumbers[2] = null;
                this.Transistor2GroupNumber = null;
                this.Diode2GroupNumber = null;
            }
        }

        /// <summary>
        /// モジュール2を設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        /// <exception cref="System.InvalidOperationException">セグメントが異なる、または行えません。</exception>
        public void SetModule2(ModuleEntity module)
        {
            // Throwing form of the slot-2 assignment.
            this.SetModule2(module, true);
        }

        /// <summary>
        /// モジュール2の設定を試みます。
        /// </summary>
        /// <param name="module">モジュール</param>
        /// <returns>処理結果</returns>
        public bool TrySetModule2(ModuleEntity module)
        {
            // Non-throwing form; false when slot 1 does not allow a second module or the segment
            // is unsupported.
            return this.SetModule2(module, false);
        }

        /// <summary>
        /// モジュール2を設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        /// <param name="throwOnError">例外を投げるか否か。</param>
        /// <returns>処理結果</returns>
        /// <exception cref="System.InvalidOperationException">セグメントが異なる、または行えません。</exception>
        private bool SetModule2(ModuleEntity module, bool throwOnError)
        {
            // Refuses unless slot 1 holds a 1in1 or 1in1(D) module.
            if (!this.Module2Enabled)
            {
                if (throwOnError)
                {
                    throw new InvalidOperationException("モジュールを設定できません。");
                }

                return false;
            }

            // 設定
            if (module != null)
            {
                // Every accepted segment ends in SetOneInOneToModule2, so in slot 2 even a
                // multi-element module only covers pair 2.
                switch (module.Segment)
                {
                    case ModuleSegment.OneInOne:
                        this.SetOneInOneToModule2(module);
                        break;
                    case ModuleSegment.OneInOneDiode:
                        this.SetOneInOneDiodeToModule2(module);
                        break;
                    case ModuleSegment.TwoInOne:
                        this.SetTwoInOneToModule2(module);
                        break;
                    case ModuleSegment.FourInOne:
                        this.SetFourInOneToModule2(module);
                        break;
                    case ModuleSegment.FourInOneWithOneChopper:
                        this.SetFourInOneWithOneChopperToModule2(module);
                        break;
                    case ModuleSegment.FourInOneWithTwoChopper:
                        this.SetFourInOneWithTwoChopperToModule2(module);
                        break;
                    case ModuleSegment.SixInOne:
                        this.SetSixInOneToModule2(module);
                        break;
                    case ModuleSegment.SevenInOne:
                        this.SetSevenInOneToModule2(module);
                        break;
                    case ModuleSegment.CIB:
                        this.SetCIBToModule2(module);
                        break;
                    case ModuleSegment.ChopperDSeparate:
                        this.SetChopperDSeparateToModule2(module);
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
                // A null module clears slot 2 only and counts as success.
                this.UnsetModule2();
            }

            return true;
        }  

        /// <summary>
        /// モジュール2を1in1に設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        private void SetOneInOneToModule2(ModuleEntity module)
        {
            // Slot 2 gets its own module with no reference number and pair 2 in group 2; slot 1 is
            // left as it is.
            this.Module2 = module;

            this.BaseRefElementNumbers[2] = null;
            this.Transistor2GroupNumber = 2;
            this.Diode2GroupNumber = 2;
        }

        /// <summary>
        /// モジュール2を1in1(D)に設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        private void SetOneInOneDiodeToModule2(ModuleEntity module)
        {
            this.SetOneInOneToModule2(module);
        }

        /// <summary>
        /// モジュール2を2in1に設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        private void SetTwoInOneToModule2(ModuleEntity module)
        {
            this.SetOneInOneToModule2(module);
        }

        /// <summary>
        /// モジュール2を4in1に設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        private void SetFourInOneToModule2(ModuleEntity module)
        {
            this.SetOneInOneToModule2(module);
        }

        /// <summary>
        /// モジュール2を4in1(1Ch)に設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        private void SetFourInOneWithOneChopperToModule2(ModuleEntity module)
        {
            this.SetOneInOneToModule2(module);
        }

        /// <summary>
        /// モジュール2を4in1(2Ch)に設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        private void SetFourInOneWithTwoChopperToModule2(ModuleEntity module)
        {
            this.SetOneInOneToModule2(module);
        }

        /// <summary>
        /// モジュール2を6in1に設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        private void SetSixInOneToModule2(ModuleEntity module)
        {
            this.SetOneInOneToModule2(module);
        }

        /// <summary>
        /// モジュール2を7in1に設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        private void SetSevenInOneToModule2(ModuleEntity module)
        {
            this.SetOneInOneToModule2(module);
        }

        /// <summary>
        /// Handled like 1in1 in slot 2.
        /// </summary>
        private void SetCIBToModule2(ModuleEntity module)
        {
            this.SetOneInOneToModule2(module);
        }

        /// <summary>
        /// Handled like 1in1 in slot 2.
        /// </summary>
        private void SetChopperDSeparateToModule2(ModuleEntity module)
        {
            this.SetOneInOneToModule2(module);
        }

        /// <summary>
        /// モジュール2をクリアします。
        /// </summary>
        private void UnsetModule2()
        {
            // Slot 1 is untouched, so Module2Enabled stays true and slot 2 can be filled again.
            this.Module2 = null;

            this.BaseRefElementNumbers[2] = null;
            this.Transistor2GroupNumber = null;
            this.Diode2GroupNumber = null;
        }
    }
}
