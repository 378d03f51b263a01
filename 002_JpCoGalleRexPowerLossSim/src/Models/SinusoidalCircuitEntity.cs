using System;

namespace Jp.Co.GalleRex.PowerLossSim.Models
{
    /// <summary>
    /// 正弦波インバータ回路エンティティです。
    /// </summary>
    /// <remarks>
    /// The three-phase bridge is described by one leg: transistor 1 and diode 1 are the upper arm
    /// (module 1), transistor 2 and diode 2 the lower arm (module 2). Module 1 fills both arms; only
    /// when it is a 1in1 can a 1in1 of its own be set as module 2 afterwards.
    /// </remarks>
    public class SinusoidalCircuitEntity : CircuitEntity
    {
        /// <summary>
        /// Element order is transistor 1 = 0, transistor 2 = 1, diode 1 = 2, diode 2 = 3, so arm n
        /// (0 or 1) holds elements n and n + 2.
        /// </summary>
        private const int DiodeElementOffset = 2;

        /// <summary>
        /// Called from the Module1 and Module2 setters, and only when a non-null module is assigned.
        /// </summary>
        public Action<ModuleEntity> UpdateModule1TempComboBox;
        public Action<ModuleEntity> UpdateModule2TempComboBox;

        /// <summary>
        /// <code>SinusoidalCircuitEntity</code>の新しいインスタンスを初期化します。
        /// </summary>
        public SinusoidalCircuitEntity()
            : this(CircuitType.Sinusoidal)
        {
        }

        /// <summary>
        /// 同じ構成の回路 (6ステップ) のためにインスタンスを初期化します。
        /// </summary>
        /// <param name="type">回路の種別</param>
        protected SinusoidalCircuitEntity(CircuitType type)
            : base(type)
        {
        }

        /// <summary>
        /// モジュールの数を取得ます。
        /// </summary>
        public override int ModuleCount
        {
            get { return 2; }
        }

        /// <summary>
        /// トランジスタの数を取得します。
        /// </summary>
        public override int TransistorCount
        {
            get { return 2; }
        }

        /// <summary>
        /// ダイオードの数を取得します。
        /// </summary>
        public override int DiodeCount
        {
            get { return 2; }
        }

        /// <summary>
        /// モジュール1を取得します。
        /// </summary>
        public ModuleEntity Module1
        {
            get { return this.BaseModules[0]; }
            private set { this.SetArmModule(0, value, this.UpdateModule1TempComboBox); }
        }

        /// <summary>
        /// モジュール2を取得します。
        /// </summary>
        public ModuleEntity Module2
        {
            get { return this.BaseModules[1]; }
            private set { this.SetArmModule(1, value, this.UpdateModule2TempComboBox); }
        }

        /// <summary>
        /// 絶対にモジュール1の設定を行えます。
        /// </summary>
        public bool Module1Enabled
        {
            get { return true; }
        }

        /// <summary>
        /// モジュール2の設定を行えるか否かを取得します。
        /// </summary>
        public bool Module2Enabled
        {
            get
            {
                // Module 2 can be chosen separately only when module 1 is a 1in1. Every other
                // package holds both arms.
                return this.Module1Enabled && this.Module1 != null && this.Module1.Segment == ModuleSegment.OneInOne;
            }
        }

        /// <summary>
        /// モジュール1を設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        /// <exception cref="System.InvalidOperationException">セグメントが異なります。</exception>
        public void SetModule1(ModuleEntity module)
        {
            this.SetModule1(module, true);
        }

        /// <summary>
        /// モジュール1を設定を試みます。
        /// </summary>
        /// <param name="module">モジュール</param>
        /// <returns>処理結果</returns>
        public bool TrySetModule1(ModuleEntity module)
        {
            return this.SetModule1(module, false);
        }

        /// <summary>
        /// モジュール2を設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        /// <exception cref="System.InvalidOperationException">セグメントが異なる、または行えません。</exception>
        public void SetModule2(ModuleEntity module)
        {
            this.SetModule2(module, true);
        }

        /// <summary>
        /// モジュール2の設定を試みます。
        /// </summary>
        /// <param name="module">モジュール</param>
        /// <returns>処理結果</returns>
        public bool TrySetModule2(ModuleEntity module)
        {
            return this.SetModule2(module, false);
        }

        /// <summary>
        /// モジュール2をクリアします。
        /// </summary>
        public void UnsetModule2()
        {
            // Module 1 is left as it is.
            this.Module2 = null;
            this.BaseRefElementNumbers[2] = null;
        }

        /// <summary>
        /// モジュール1を設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        /// <param name="throwOnError">例外を投げるか否か。</param>
        /// <returns>処理結果</returns>
        private bool SetModule1(ModuleEntity module, bool throwOnError)
        {
            if (module == null)
            {
                // Clearing module 1 clears module 2 as well.
                this.Module1 = null;
                this.UnsetModule2();
                return true;
            }

            switch (module.Segment)
            {
                case ModuleSegment.OneInOne:
                case ModuleSegment.TwoInOne:
                case ModuleSegment.FourInOne:
                case ModuleSegment.FourInOneWithOneChopper:
                case ModuleSegment.FourInOneWithTwoChopper:
                case ModuleSegment.SixInOne:
                case ModuleSegment.SevenInOne:
                case ModuleSegment.CIB:
                    // The same module goes into both slots, and diode 2 refers to diode 1. A 1in1
                    // module 2 set afterwards replaces the lower arm.
                    this.Module1 = module;
                    this.Module2 = module;
                    this.BaseRefElementNumbers[1] = null;
                    this.BaseRefElementNumbers[2] = 1;
                    return true;
                default:
                    return SinusoidalCircuitEntity.Reject(throwOnError, "セグメントが不正です。");
            }
        }

        /// <summary>
        /// モジュール2を設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        /// <param name="throwOnError">例外を投げるか否か。</param>
        /// <returns>処理結果</returns>
        private bool SetModule2(ModuleEntity module, bool throwOnError)
        {
            if (!this.Module2Enabled)
            {
                return SinusoidalCircuitEntity.Reject(throwOnError, "モジュールを設定できません。");
            }

            if (module == null)
            {
                this.UnsetModule2();
                return true;
            }

            // Slot 2 accepts only 1in1 modules.
            if (module.Segment != ModuleSegment.OneInOne)
            {
                return SinusoidalCircuitEntity.Reject(throwOnError, "セグメントが不正です。");
            }

            this.Module2 = module;
            this.BaseRefElementNumbers[2] = null;
            return true;
        }

        /// <summary>
        /// モジュールを一方のアームに配置します。
        /// </summary>
        /// <param name="arm">0: 上アーム (モジュール1)、1: 下アーム (モジュール2)</param>
        /// <param name="module">モジュール</param>
        /// <param name="updateTempComboBox">モジュール設定時に呼び出す処理</param>
        private void SetArmModule(int arm, ModuleEntity module, Action<ModuleEntity> updateTempComboBox)
        {
            // The slot, its transistor and its diode take the module; group arm + 1 owns both
            // elements while the slot is filled.
            this.BaseModules[arm] = module;
            this.BaseElements[arm].Module = module;
            this.BaseElements[arm + DiodeElementOffset].Module = module;
            this.BaseElementGroupNumbers[arm] = this.BaseElementGroupNumbers[arm + DiodeElementOffset] = (module != null) ? arm + 1 : (int?)null;

            if (updateTempComboBox != null && module != null)
            {
                updateTempComboBox(module);
            }
        }

        /// <summary>
        /// 設定できない場合の処理を行います。
        /// </summary>
        /// <param name="throwOnError">例外を投げるか否か。</param>
        /// <param name="message">例外のメッセージ</param>
        /// <returns>false</returns>
        private static bool Reject(bool throwOnError, string message)
        {
            if (throwOnError)
            {
                throw new InvalidOperationException(message);
            }

            return false;
        }
    }
}
