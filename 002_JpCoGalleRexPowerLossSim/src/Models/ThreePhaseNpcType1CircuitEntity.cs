/*
 * Models a three-phase NPC type 1 circuit with four transistors, six diodes and six module slots,
 * where storing a module in a slot also hands it to the transistor and diode with that slot's
 * number. Modules are placed only through SetModule1, SetModule2 and SetModule5 or their Try
 * forms. Each of these also fills a partner slot (1 with 4, 2 with 3, 5 with 6) and writes
 * reference numbers and element group numbers into the base class arrays. SetModule2 succeeds only
 * while slot 1 holds a 1in1 module, so slot 1 must be set before slot 2. The handlers for slots 1,
 * 2 and 5 are called whenever a non-null module is stored in those slots.
 */
using System;

namespace Jp.Co.GalleRex.PowerLossSim.Models {
    /// <summary>
    /// 回路エンティティ 3相NPC１型を表します。
    /// </summary>
    public class ThreePhaseNpcType1CircuitEntity : CircuitEntity {
        /// <summary>
        /// トランジスタ1エレメント配列がベースクラスの何番目の要素であるかを取得します。
        /// </summary>
        public static readonly int Transistor1ElementIndex = 0;
        /// <summary>
        /// トランジスタ2エレメント配列がベースクラスの何番目の要素であるかを取得します。
        /// </summary>
        public static readonly int Transistor2ElementIndex = Transistor1ElementIndex + 1;
        /// <summary>
        /// トランジスタ3エレメント配列がベースクラスの何番目の要素であるかを取得します。
        /// </summary>
        public static readonly int Transistor3ElementIndex = Transistor2ElementIndex + 1;
        /// <summary>
        /// トランジスタ4エレメント配列がベースクラスの何番目の要素であるかを取得します。
        /// </summary>
        public static readonly int Transistor4ElementIndex = Transistor3ElementIndex + 1;
        /// <summary>
        /// ダイオード1エレメント配列がベースクラスの何番目の要素であるかを取得します。
        /// </summary>
        public static readonly int Diode1ElementIndex = Transistor4ElementIndex + 1;
        /// <summary>
        /// ダイオード2エレメント配列がベースクラスの何番目の要素であるかを取得します。
        /// </summary>
        public static readonly int Diode2ElementIndex = Diode1ElementIndex + 1;
        /// <summary>
        /// ダイオード3エレメント配列がベースクラスの何番目の要素であるかを取得します。
        /// </summary>
        public static readonly int Diode3ElementIndex = Diode2ElementIndex + 1;
        /// <summary>
        /// ダイオード4エレメント配列がベースクラスの何番目の要素であるかを取得します。
        /// </summary>
        public static readonly int Diode4ElementIndex = Diode3ElementIndex + 1;
        /// <summary>
        /// ダイオード5エレメント配列がベースクラスの何番目の要素であるかを取得します。
        /// </summary>
        public static readonly int Diode5ElementIndex = Diode4ElementIndex + 1;
        /// <summary>
        /// ダイオード6エレメント配列がベースクラスの何番目の要素であるかを取得します。
        /// </summary>
        public static readonly int Diode6ElementIndex = Diode5ElementIndex + 1;
        /// <summary>
        /// モジュール1に変更があったら呼び出されるハンドラーを指定します。
        /// 
        /// {ModuleEntity}
        /// </summary>
        public System.Action<ModuleEntity> UpdateModule1TempComboBox;
        /// <summary>
        /// モジュール2に変更があったら呼び出されるハンドラーを指定します。
        /// 
        /// {ModuleEntity}
        /// </summary>
        public System.Action<ModuleEntity> UpdateModule2TempComboBox;
        /// <summary>
        /// モジュール5に変更があったら呼び出されるハンドラーを指定します。
        /// 
        /// {ModuleEntity}
        /// </summary>
        public System.Action<ModuleEntity> UpdateModule5TempComboBox;
        /// <summary>
        /// ThreePhaseNpcType1CircuitEntity クラスの新しいインスタンスを初期化します。
        /// </summary>
        public ThreePhaseNpcType1CircuitEntity() : base(CircuitType.ThreePhaseNpcType1, ModulationType.NotSet) { }
        /// <summary>
        /// 回路内のモジュール数を取得します。
        /// </summary>
        public override int ModuleCount { get { return 6; } }
        /// <summary>
        /// 回路内のトランジスタ数を取得します。
        /// </summary>
        public override int TransistorCount { get { return 4; } }
        /// <summary>
        /// 回路内のダイオード数を取得します。
        /// </summary>
        public override int DiodeCount { get { return 6; } }
        /// <summary>
        /// トランジスタ1エンティティを取得します。
        /// </summary>
        public TransistorEntity Transistor1 { get { return (TransistorEntity)BaseElements[Transistor1ElementIndex]; } }
        /// <summary>
        /// トランジスタ2エンティティを取得します。
        /// </summary>
        public TransistorEntity Transistor2 { get { return (TransistorEntity)BaseElements[Transistor2ElementIndex]; } }
        /// <summary>
        /// トランジスタ3エンティティを取得します。
        /// </summary>
        public TransistorEntity Transistor3 { get { return (TransistorEntity)BaseElements[Transistor3ElementIndex]; } }
        /// <summary>
        /// トランジスタ4エンティティを取得します。
        /// </summary>
        public TransistorEntity Transistor4 { get { return (TransistorEntity)BaseElements[Transistor4ElementIndex]; } }
        /// <summary>
        /// ダイオード1エンティティを取得します。
        /// </summary>
        public DiodeEntity Diode1 { get { return (DiodeEntity)BaseElements[Diode1ElementIndex]; } }
        /// <summary>
        /// ダイオード2エンティティを取得します。
        /// </summary>
        public DiodeEntity Diode2 { get { return (DiodeEntity)BaseElements[Diode2ElementIndex]; } }
        /// <summary>
        /// ダイオード3エンティティを取得します。
        /// </summary>
        public DiodeEntity Diode3 { get { return (DiodeEntity)BaseElements[Diode3ElementIndex]; } }
        /// <summary>
        /// ダイオード4エンティティを取得します。
        /// </summary>
        public DiodeEntity Diode4 { get { return (DiodeEntity)BaseElements[Diode4ElementIndex]; } }
        /// <summary>
        /// ダイオード5エンティティを取得します。
        /// </summary>
        public DiodeEntity Diode5 { get { return (DiodeEntity)BaseElements[Diode5ElementIndex]; } }
        /// <summary>
        /// ダイオード6エンティティを取得します。
        /// </summary>
        public DiodeEntity Diode6 { get { return (DiodeEntity)BaseElements[Diode6ElementIndex]; } }
        /// <summary>
        /// モジュール1を取得します。
        /// </summary>
        public ModuleEntity Module1 {
            // Slot numbers are one higher than their index in the base module array, so slot 1 is
            // element 0.
            get { return BaseModules[0]; }
            // Only the SetModule1 and UnsetModule1 routines assign this, and they write reference
            // and group numbers after it, so the handler below runs before those numbers are
            // updated.
            private set {
                BaseModules[0] = value;
                // Slot 1 holds transistor 1 and diode 1, so both element entities get the same
                // module reference, including null when the slot is cleared.
                Diode1.Module = value;
                Transistor1.Module = value;
                // The handler is skipped when clearing, so whatever is bound to it never receives
                // a null module.
                if (UpdateModule1TempComboBox != null && value != null) UpdateModule1TempComboBox(value);
            }
        }
        /// <summary>
        /// モジュール2を取得します。
        /// </summary>
        public ModuleEntity Module2 {
            get { return BaseModules[1]; }
            private set {
                // Index 1 of the module array is slot 2.
                BaseModules[1] = value;
                // Transistor 2 and diode 2 follow slot 2's module in the same way as slot 1's
                // pair.
                Diode2.Module = value;
                Transistor2.Module = value;
                // Same rule as slot 1: the handler is called only for a non-null module, and also
                // when SetModule1 overwrites this slot.
                if (UpdateModule2TempComboBox != null && value != null) UpdateModule2TempComboBox(value);
            }
        }
        /// <summary>
        /// モジュール3を取得します。
        /// </summary>
        public ModuleEntity Module3 {
            get { return BaseModules[2]; }
            private set {
                // Slot 3 has no change handler, and it is only written together with slot 2,
                // either by the slot 2 routines or by SetModule1.
                BaseModules[2] = value;
                Diode3.Module = value;
                Transistor3.Module = value;
            }
        }
        /// <summary>
        /// モジュール4を取得します。
        /// </summary>
        public ModuleEntity Module4 {
            get { return BaseModules[3]; }
            private set {
                // Slot 4 likewise has no handler and is always written together with slot 1.
                BaseModules[3] = value;
                Diode4.Module = value;
                Transistor4.Module = value;
            }
        }
        /// <summary>
        /// モジュール5を取得します。
        /// </summary>
        public ModuleEntity Module5 {
            get { return BaseModules[4]; }
            private set {
                // Slot 5 holds only diode 5, since TransistorCount is 4 and no transistor uses
                // this number.
                BaseModules[4] = value;
                Diode5.Module = value;
                // The handler is called for a non-null slot 5 module, including a 2in1 module that
                // also fills slot 6.
                if (UpdateModule5TempComboBox != null && value != null) UpdateModule5TempComboBox(value);
            }
        }
        /// <summary>
        /// モジュール6を取得します。
        /// </summary>
        public ModuleEntity Module6 {
            get { return BaseModules[5]; }
            private set {
                // Slot 6 carries diode 6 only and has no handler.
                BaseModules[5] = value;
                Diode6.Module = value;
            }
        }
        /// <summary>
        /// モジュール1処理部を使用できるかどうかを取得します。
        /// </summary>
        public bool Module1Enabled { get { return true; } }
        /// <summary>
        /// モジュール2処理部を使用できるかどうかを取得します。
        /// </summary>
        public bool Module2Enabled {
            get {
                // Module1Enabled is constant true, so the null test and the segment of the slot 1
                // module decide the result.
                if (!Module1Enabled) return false;
                if (Module1 == null) return false;
                // A 2in1 module in slot 1 is already written into slots 2 and 3 by SetModule1, so
                // slot 2 is disabled for either 2in1 kind.
                switch (Module1.Segment) {
                    case ModuleSegment.OneInOne: return true;
                    case ModuleSegment.OneInOneDiode: return true;
                    case ModuleSegment.TwoInOne: return false;
                    case ModuleSegment.TwoInOneDiode: return false;
                    // Any segment value outside the four known kinds also disables the slot.
                    default: return false;
                }
            }
        }
        /// <summary>
        /// モジュール3処理部を使用できるかどうかを取得します。
        /// </summary>
        public bool Module3Enabled {
            get {
                // Checks Module2Enabled first, so this is true only when slots 1 and 2 both hold
                // 1in1 modules. For example, a 1in1 module in slot 1 and a 2in1 module in slot 2
                // give false here.
                if (!Module2Enabled) return false;
                if (Module2 == null) return false;
                switch (Module2.Segment) {
                    case ModuleSegment.OneInOne: return true;
                    case ModuleSegment.OneInOneDiode: return true;
                    case ModuleSegment.TwoInOne: return false;
                    case ModuleSegment.TwoInOneDiode: return false;
                    default: return false;
                }
            }
        }
        /// <summary>
        /// モジュール4処理部を使用できるかどうかを取得します。
        /// </summary>
        public bool Module4Enabled { get { return Module1Enabled; } }
        /// <summary>
        /// モジュール5処理部を使用できるかどうかを取得します。
        /// </summary>
        public bool Module5Enabled { get { return true; } }
        /// <summary>
        /// モジュール6処理部を使用できるかどうかを取得します。
        /// </summary>
        public bool Module6Enabled {
            // This is the diode pair's version of Module2Enabled: slot 6 is usable only when slot
            // 5 holds a 1in1 module.
            get {
                if (!Module5Enabled) return false;
                if (Module5 == null) return false;
                switch (Module5.Segment) {
                    case ModuleSegment.OneInOne: return true;
                    case ModuleSegment.OneInOneDiode: return true;
                    case ModuleSegment.TwoInOne: return false;
                    case ModuleSegment.TwoInOneDiode: return false;
                    default: return false;
                }
            }
        }
        /// <summary>
        /// トランジスタ1のグループ番号を取得します。
        /// </summary>
        public int? Transistor1GroupNumber { get { return BaseElementGroupNumbers[Transistor1ElementIndex]; } private set { BaseElementGroupNumbers[Transistor1ElementIndex] = value; } }
        /// <summary>
        /// トランジスタ2のグループ番号を取得します。
        /// </summary>
        public int? Transistor2GroupNumber { get { return BaseElementGroupNumbers[Transistor2ElementIndex]; } private set { BaseElementGroupNumbers[Transistor2ElementIndex] = value; } }
        /// <summary>
        /// トランジスタ3のグループ番号を取得します。
        /// </summary>
        public int? Transistor3GroupNumber { get { return BaseElementGroupNumbers[Transistor3ElementIndex]; } private set { BaseElementGroupNumbers[Transistor3ElementIndex] = value; } }
        /// <summary>
        /// トランジスタ4のグループ番号を取得します。
        /// </summary>
        public int? Transistor4GroupNumber { get { return BaseElementGroupNumbers[Transistor4ElementIndex]; } private set { BaseElementGroupNumbers[Transistor4ElementIndex] = value; } }
        /// <summary>
        /// ダイオード1のグループ番号を取得します。
        /// </summary>
        public int? Diode1GroupNumber { get { return BaseElementGroupNumbers[Diode1ElementIndex]; } private set { BaseElementGroupNumbers[Diode1ElementIndex] = value; } }
        /// <summary>
        /// ダイオード2のグループ番号を取得します。
        /// </summary>
        public int? Diode2GroupNumber { get { return BaseElementGroupNumbers[Diode2ElementIndex]; } private set { BaseElementGroupNumbers[Diode2ElementIndex] = value; } }
        /// <summary>
        /// ダイオード3のグループ番号を取得します。
        /// </summary>
        public int? Diode3GroupNumber { get { return BaseElementGroupNumbers[Diode3ElementIndex]; } private set { BaseElementGroupNumbers[Diode3ElementIndex] = value; } }
        /// <summary>
        /// ダイオード4のグループ番号を取得します。
        /// </summary>
        public int? Diode4GroupNumber { get { return BaseElementGroupNumbers[Diode4ElementIndex]; } private set { BaseElementGroupNumbers[Diode4ElementIndex] = value; } }
        /// <summary>
        /// ダイオード5のグループ番号を取得します。
        /// </summary>
        public int? Diode5GroupNumber { get { return BaseElementGroupNumbers[Diode5ElementIndex]; } private set { BaseElementGroupNumbers[Diode5ElementIndex] = value; } }
        /// <summary>
        /// ダイオード6のグループ番号を取得します。
        /// </summary>
        public int? Diode6GroupNumber { get { return BaseElementGroupNumbers[Diode6ElementIndex]; } private set { BaseElementGroupNumbers[Diode6ElementIndex] = value; } }
        /// <summary>
        /// モジュール1にモジュールを設定します。
        /// </summary>
        /// <param name="module">設定するモジュール</param>
        public void SetModule1(ModuleEntity module) { SetModule1(module, true); }
        /// <summary>
        /// モジュール1にモジュールを設定します。
        /// </summary>
        /// <param name="module">設定するモジュール</param>
        /// <returns>設定が成功したかどうか</returns>
        public bool TrySetModule1(ModuleEntity module) { return SetModule1(module, false); }
        /// <summary>
        /// モジュール1にモジュールを設定します。
        /// </summary>
        /// <param name="module">設定するモジュール</param>
        /// <param name="throwOnError">エラーが発生したときに InvalidOperationException をスローするかどうか</param>
        /// <returns>設定が成功したかどうか</returns>
        private bool SetModule1(ModuleEntity module, bool throwOnError) {
            if (!Module1Enabled) {
                if (throwOnError) throw new System.InvalidOperationException("モジュールを設定できません。");
                return false;
            }
            // The segment decides the layout. Both 1in1 kinds share one path and both 2in1 kinds
            // share another, with or without the diode variant.
            if (module != null) {
                switch (module.Segment) {
                    case ModuleSegment.OneInOne:
                    case ModuleSegment.OneInOneDiode:
                        SetOneInOneToModule1(module);
                        break;
                    case ModuleSegment.TwoInOne:
                    case ModuleSegment.TwoInOneDiode:
                        SetTwoInOneToModule1(module);
                        break;
                    default:
                        // An unrecognized segment leaves every slot untouched, and with
                        // throwOnError false the caller just gets false.
                        if (throwOnError) throw new System.InvalidOperationException("セグメントが不正です。");
                        return false;
                }
            } else {
                // A null module is never stored; it clears slot 1 and, depending on what slot 1
                // held, its partner slots.
                UnsetModule1();
            }
            // Success only means the slots were written; the module is not checked beyond its
            // segment.
            return true;
        }
        /// <summary>
        /// モジュール1に1in1モジュールを設定します。
        /// </summary>
        /// <param name="module">設定するモジュール</param>
        private void SetOneInOneToModule1(ModuleEntity module) {
            // The previous segment is read before overwriting, as 0 when slot 1 is empty, because
            // it decides below whether slots 2 and 3 are reseeded.
            var oldModuleSegment = Module1 == null ? 0 : (int)Module1.Segment;
            // Assigning through the property also updates transistor 1 and diode 1 and fires the
            // slot 1 handler.
            Module1 = module;
            // Slot 1 refers to no other slot, so its reference number is null.
            BaseRefElementNumbers[1] = null;
            // In a 1in1 layout each transistor and diode pair forms its own group, numbered like
            // its slot, so this pair is group 1.
            Transistor1GroupNumber = 1;
            Diode1GroupNumber = 1;
            // The same module object goes into slot 4, and reference number 1 marks slot 4 as
            // referring to slot 1, while its elements form group 4.
            Module4 = module;
            BaseRefElementNumbers[4] = 1;
            Transistor4GroupNumber = 4;
            Diode4GroupNumber = 4;
            // If slot 1 already held a 1in1 module, slots 2 and 3 keep whatever SetModule2 put
            // there. Otherwise they are seeded with this module in the 1in1 layout, with slot 3
            // referring to slot 2. For example, replacing a 2in1 module with a 1in1 one rewrites
            // groups 2 and 3, but replacing one 1in1 module with another leaves them alone.
            if (oldModuleSegment != (int)ModuleSegment.OneInOne && oldModuleSegment != (int)ModuleSegment.OneInOneDiode) {
                Module2 = module;
                BaseRefElementNumbers[2] = null;
                Transistor2GroupNumber = 2;
                Diode2GroupNumber = 2;
                Module3 = module;
                BaseRefElementNumbers[3] = 2;
                Transistor3GroupNumber = 3;
                Diode3GroupNumber = 3;
            }
        }
        /// <summary>
        /// モジュール1に2in1モジュールを設定します。
        /// </summary>
        /// <param name="module">設定するモジュール</param>
        private void SetTwoInOneToModule1(ModuleEntity module) {
            // A 2in1 module covers all four transistor slots. Slots 1 to 4 all receive this
            // module, and slots 2, 3 and 4 refer to slot 1.
            Module1 = module;
            BaseRefElementNumbers[1] = null;
            Transistor1GroupNumber = 1;
            Diode1GroupNumber = 1;
            Module4 = module;
            BaseRefElementNumbers[4] = 1;
            // Only two groups result: the elements of slots 1 and 2 are group 1, and those of
            // slots 3 and 4 are group 2. For example, Transistor4GroupNumber becomes 2 here but 4
            // in the 1in1 layout.
            Transistor4GroupNumber = 2;
            Diode4GroupNumber = 2;
            // This overwrites any module set earlier through SetModule2, and it fires the slot 2
            // handler with the slot 1 module.
            Module2 = module;
            BaseRefElementNumbers[2] = 1;
            Transistor2GroupNumber = 1;
            Diode2GroupNumber = 1;
            Module3 = module;
            BaseRefElementNumbers[3] = 1;
            // Transistor 3 and diode 3 join group 2 rather than forming group 3 as in the 1in1
            // layout.
            Transistor3GroupNumber = 2;
            Diode3GroupNumber = 2;
        }
        /// <summary>
        /// モジュール1のモジュールをクリアします。
        /// </summary>
        private void UnsetModule1() {
            // The old segment is captured before clearing because the check below depends on what
            // slot 1 held.
            var oldModuleSegment = Module1 == null ? 0 : (int)Module1.Segment;
            // Setting null also writes null into transistor 1 and diode 1; the handler is not
            // called for null.
            Module1 = null;
            BaseRefElementNumbers[1] = null;
            Transistor1GroupNumber = null;
            Diode1GroupNumber = null;
            Module4 = null;
            BaseRefElementNumbers[4] = null;
            Transistor4GroupNumber = null;
            Diode4GroupNumber = null;
            // When slot 1 held a module, slots 2 and 3 are cleared too, even if they held a
            // separately chosen 1in1 module. After this Module2Enabled is false anyway, because
            // slot 1 is empty.
            if(oldModuleSegment != 0) {
                Module2 = null;
                BaseRefElementNumbers[2] = null;
                Transistor2GroupNumber = null;
                Diode2GroupNumber = null;
                Module3 = null;
                BaseRefElementNumbers[3] = null;
                Transistor3GroupNumber = null;
                Diode3GroupNumber = null;
            }
        }
        /// <summary>
        /// モジュール2にモジュールを設定します。
        /// </summary>
        /// <param name="module">設定するモジュール</param>
        public void SetModule2(ModuleEntity module) { SetModule2(module, true); }
        /// <summary>
        /// モジュール2にモジュールを設定します。
        /// </summary>
        /// <param name="module">設定するモジュール</param>
        /// <returns>設定が成功したかどうか</returns>
        public bool TrySetModule2(ModuleEntity module) { return SetModule2(module, false); }
        /// <summary>
        /// モジュール2にモジュールを設定します。
        /// </summary>
        /// <param name="module">設定するモジュール</param>
        /// <param name="throwOnError">エラーが発生したときに InvalidOperationException をスローするかどうか</param>
        /// <returns>設定が成功したかどうか</returns>
        private bool SetModule2(ModuleEntity module, bool throwOnError) {
            // This fails, or throws in SetModule2, unless slot 1 holds a 1in1 module. With a 2in1
            // module in slot 1, slots 2 and 3 are changed only through SetModule1.
            if (!Module2Enabled) {
                if (throwOnError) throw new System.InvalidOperationException("モジュールを設定できません。");
                return false;
            }
            // Same dispatch as SetModule1: null clears, the 1in1 and 2in1 kinds choose their
            // layout, and anything else fails.
            if (module != null) {
                switch (module.Segment) {
                    case ModuleSegment.OneInOne:
                    case ModuleSegment.OneInOneDiode:
                        SetOneInOneToModule2(module);
                        break;
                    case ModuleSegment.TwoInOne:
                    case ModuleSegment.TwoInOneDiode:
                        SetTwoInOneToModule2(module);
                        break;
                    default:
                        // An unknown segment leaves slots 2 and 3 as they were.
                        if (throwOnError) throw new System.InvalidOperationException("セグメントが不正です。");
                        return false;
                }
            } else {
                UnsetModule2();
            }
            return true;
        }
        /// <summary>
        /// モジュール2に1in1モジュールを設定します。
        /// </summary>
        /// <param name="module">設定するモジュール</param>
        private void SetOneInOneToModule2(ModuleEntity module) {
            // Only slots 2 and 3 are touched and slots 1 and 4 stay as they are. Slot 3 refers to
            // slot 2, and each pair keeps its own group, 2 and 3.
            Module2 = module;
            BaseRefElementNumbers[2] = null;
            Transistor2GroupNumber = 2;
            Diode2GroupNumber = 2;
            Module3 = module;
            BaseRefElementNumbers[3] = 2;
            Transistor3GroupNumber = 3;
            Diode3GroupNumber = 3;
        }
        /// <summary>
        /// モジュール2に2in1モジュールを設定します。
        /// </summary>
        /// <param name="module">設定するモジュール</param>
        private void SetTwoInOneToModule2(ModuleEntity module) {
            // Same slots and references as the 1in1 case. The only difference is that transistor 3
            // and diode 3 join group 2 instead of forming group 3.
            Module2 = module;
            BaseRefElementNumbers[2] = null;
            Transistor2GroupNumber = 2;
            Diode2GroupNumber = 2;
            Module3 = module;
            BaseRefElementNumbers[3] = 2;
            Transistor3GroupNumber = 2;
            Diode3GroupNumber = 2;
        }
        /// <summary>
        /// モジュール2のモジュールをクリアします。
        /// </summary>
        private void UnsetModule2() {
            // Slots 2 and 3 are cleared with their references and groups. Slots 1 and 4 are
            // unaffected, so slot 2 stays enabled for a later SetModule2.
            Module2 = null;
            BaseRefElementNumbers[2] = null;
            Transistor2GroupNumber = null;
            Diode2GroupNumber = null;
            Module3 = null;
            BaseRefElementNumbers[3] = null;
            Transistor3GroupNumber = null;
            Diode3GroupNumber = null;
        }
        /// <summary>
        /// モジュール5にモジュールを設定します。
        /// </summary>
        /// <param name="module">設定するモジュール</param>
        public void SetModule5(ModuleEntity module) { SetModule5(module, true); }
        /// <summary>
        /// モジュール5にモジュールを設定します。
        /// </summary>
        /// <param name="module">設定するモジュール</param>
        /// <returns>設定が成功したかどうか</returns>
        public bool TrySetModule5(ModuleEntity module) { return SetModule5(module, false); }
        /// <summary>
        /// モジュール5にモジュールを設定します。
        /// </summary>
        /// <param name="module">設定するモジュール</param>
        /// <param name="throwOnError">エラーが発生したときに InvalidOperationException をスローするかどうか</param>
        /// <returns>設定が成功したかどうか</returns>
        private bool SetModule5(ModuleEntity module, bool throwOnError) {
            if (!Module5Enabled) {
                if (throwOnError) throw new System.InvalidOperationException("モジュールを設定できません。");
                return false;
            }
            // Slots 5 and 6 are independent of slots 1 to 4, so this call can come before or after
            // SetModule1 and SetModule2.
            if (module != null) {
                switch (module.Segment) {
                    case ModuleSegment.OneInOne:
                    case ModuleSegment.OneInOneDiode:
                        SetOneInOneToModule5(module);
                        break;
                    case ModuleSegment.TwoInOne:
                    case ModuleSegment.TwoInOneDiode:
                        SetTwoInOneToModule5(module);
                        break;
                    default:
                        // An unknown segment leaves slots 5 and 6 untouched.
                        if (throwOnError) throw new System.InvalidOperationException("セグメントが不正です。");
                        return false;
                }
            } else {
                UnsetModule5();
            }
            return true;
        }
        /// <summary>
        /// モジュール5に1in1モジュールを設定します。
        /// </summary>
        /// <param name="module">設定するモジュール</param>
        private void SetOneInOneToModule5(ModuleEntity module) {
            // Diode-only layout: slot 5 holds diode 5 in group 5. Slot 6 receives the same module
            // and refers to slot 5.
            Module5 = module;
            BaseRefElementNumbers[5] = null;
            Diode5GroupNumber = 5;
            Module6 = module;
            BaseRefElementNumbers[6] = 5;
            // In the 1in1 layout diode 6 forms its own group, numbered 6 like its slot.
            Diode6GroupNumber = 6;
        }
        /// <summary>
        /// モジュール5に2in1モジュールを設定します。
        /// </summary>
        /// <param name="module">設定するモジュール</param>
        private void SetTwoInOneToModule5(ModuleEntity module) {
            // A 2in1 module puts both diodes in group 5, and it makes Module6Enabled false because
            // slot 5 no longer holds a 1in1 kind.
            Module5 = module;
            BaseRefElementNumbers[5] = null;
            Diode5GroupNumber = 5;
            Module6 = module;
            BaseRefElementNumbers[6] = 5;
            // Diode 6 shares group 5 here, compared with group 6 in the 1in1 layout.
            Diode6GroupNumber = 5;
        }
        /// <summary>
        /// モジュール5のモジュールをクリアします。
        /// </summary>
        private void UnsetModule5() {
            // Both diode slots are cleared along with their references and group numbers. The slot
            // 5 handler is not called because the value is null.
            Module5 = null;
            BaseRefElementNumbers[5] = null;
            Diode5GroupNumber = null;
            Module6 = null;
            BaseRefElementNumbers[6] = null;
            Diode6GroupNumber = null;
        }
        /// <summary>
        /// 指定されたモジュール番号モジュールの直流入力上限電圧の範囲をモジュール Vcc 最大値に対する倍率で取得します。
        /// 
        /// √3 Vcc max : Vcc max = 2 : 1
        /// </summary>
        /// <param name="moduleNumber">モジュール番号</param>
        /// <returns>範囲のモジュール Vcc 最大値に対する倍率</returns>
        public override decimal GetVccMaxRangeScale(int moduleNumber) { return 2M; }
    }
}
