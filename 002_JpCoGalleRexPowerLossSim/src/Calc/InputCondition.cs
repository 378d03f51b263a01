/*
 * Holds six values that stay fixed for one simulation result: DC voltage, modulation rate, duty,
 * the Iap value used for Io, power factor and a phase angle in radians. Every setter is private,
 * so the values can only be set through the constructor.
 */
namespace Jp.Co.GalleRex.PowerLossSim.Calc
{
    /// <summary>
    /// シミュレーション結果毎の変化しない入力条件を保持
    /// </summary>
    public class InputCondition
    {
        public InputCondition(double InputV, double inputM, double inputDuty, double ioAp, double pFN, double radDelta)
        {
            // The parameter has the same name as the property, so "this." is required to assign
            // the property and not the parameter.
            this.InputV = InputV;
            this.InputM = inputM;
            this.InputDuty = inputDuty;
            this.IoAp = ioAp;
            this.PFN = pFN;
            this.RadDelta = radDelta;
        }

        /// <summary>
        /// 入力の直流電圧
        /// </summary>
        public double InputV { get; private set; }

        /// <summary>
        /// 変調率
        /// </summary>
        public double InputM { get; private set; }

        /// <summary>
        /// 入力のデューティ
        /// </summary>
        public double InputDuty { get; private set; }

        /// <summary>
        /// IOを計算するためのIapの値
        /// </summary>
        public double IoAp { get; private set; }

        /// <summary>
        /// 力率(cosφ)
        /// </summary>
        public double PFN { get; private set; }

        /// <summary>
        /// 下アーム導通損失と上アーム導通損失となる位相を求める際のラジアンの値
        /// </summary>
        public double RadDelta { get; private set; }

    }
}
