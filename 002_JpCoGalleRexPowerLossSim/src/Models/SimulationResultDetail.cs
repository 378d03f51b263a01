/*
 * Holds one sample of simulation input and waveform data, tagged with the graph axis it was
 * produced for: electrical angle, time, current, voltage, the U, V and U-V voltages, Io, switching
 * frequency and gate resistance. The constructor records the axis item and zeroes most values.
 * FcValue and RgValue are not assigned there, but as decimal auto-properties they also start at
 * zero. ToString uses the axis item to choose which values to print.
 */
namespace Jp.Co.GalleRex.PowerLossSim.Models
{
    /// <summary>
    /// シミュレーション結果詳細を格納するクラス
    /// </summary>
    public class SimulationResultDetail
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SimulationResultDetail(GraphAxisItem axisItem)
        {
            // The axis item is stored unchecked and later selects the ToString layout.
            this.AxisItem = axisItem;
            this.AngleValue = decimal.Zero;
            this.TimeValue = decimal.Zero;
            this.CurrentValue = decimal.Zero;
            this.VoltageValue = decimal.Zero;
            this.UVoltageValue = decimal.Zero;
            this.VVoltageValue = decimal.Zero;
            this.UVVoltageValue = decimal.Zero;
            this.IoValue = decimal.Zero;
        }

        /// <summary>
        /// 軸項目
        /// </summary>
        public GraphAxisItem AxisItem { get; set; }

        /// <summary>
        /// 電気角
        /// </summary>
        public decimal AngleValue { get; set; }

        /// <summary>
        /// 時間
        /// </summary>
        public decimal TimeValue { get; set; }

        /// <summary>
        /// 電流
        /// </summary>
        public decimal CurrentValue { get; set; }

        /// <summary>
        /// 電圧
        /// </summary>
        public decimal VoltageValue { get; set; }

        /// <summary>
        /// UVoltage電圧
        /// </summary>
        public decimal UVoltageValue { get; set; }

        /// <summary>
        /// VVoltage電圧
        /// </summary>
        public decimal VVoltageValue { get; set; }

        /// <summary>
        /// UVVoltage電圧
        /// </summary>
        public decimal UVVoltageValue { get; set; }

        /// <summary>
        /// Io
        /// </summary>
        public decimal IoValue { get; set; }

        /// <summary>
        /// スイッチング周波数
        /// </summary>
        public decimal FcValue { get; set; }

        /// <summary>
        /// ゲート抵抗
        /// </summary>
        public decimal RgValue { get; set; }

        /// <summary>
        /// オーバーライドされた ToString メソッド
        /// </summary>
        /// <returns>メソッド処理結果</returns>
        public override string ToString()
        {
            string result = null;
            // Angle, Io, Fc and Rg each have a case; any other value, such as OFF, matches none
            // and the method returns null.
            switch (this.AxisItem)
            {
                case GraphAxisItem.Angle:
                    // On the Angle axis all seven waveform values are printed in one line, in the
                    // order angle, time, current, voltage, then the U, V and U-V voltages.
                    result = string.Format(
                        "AngleValue:{0} , TimeValue:{1} , CurrentValue:{2} , VoltageValue:{3} , UvoltageValue:{4} , VvoltageValue{5} , UVvoltageValue{6}",
                        this.AngleValue,
                        this.TimeValue,
                        this.CurrentValue,
                        this.VoltageValue,
                        this.UVoltageValue,
                        this.VVoltageValue,
                        this.UVVoltageValue);
                    break;
                case GraphAxisItem.Io:
                    // The Io, Fc and Rg axes each print only the single value named after that
                    // axis, e.g. IoValue:50 for the Io axis.
                    result = string.Format("IoValue:{0}", this.IoValue);
                    break;
                case GraphAxisItem.Fc:
                    result = string.Format("FcValue:{0}", this.FcValue);
                    break;
                case GraphAxisItem.Rg:
                    result = string.Format("RgValue:{0}", this.RgValue);
                    break;
            }

            return result;
        }
    }
}
