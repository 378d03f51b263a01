/*
 * Holds one row of per-element simulation output, tagged with the graph axis it belongs to, as
 * decimal fields for current, loss, voltage, junction temperature ripple, average and maximum
 * values, and switching frequency. The constructor records the axis item and starts every numeric
 * value at zero, and callers fill the fields afterwards through the public setters. ToString reads
 * the axis item to decide which fields to print, so the same values print differently depending on
 * the axis the object was built with.
 */
namespace Jp.Co.GalleRex.PowerLossSim.Models
{
    /// <summary>
    /// シミュレーション結果詳細を格納するクラス
    /// </summary>
    public class CircuitElementSimulationResultDetail
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CircuitElementSimulationResultDetail(GraphAxisItem axisItem)
        {
            // The axis item is kept as given and decides the ToString output; nothing here checks
            // that it is a defined value.
            this.AxisItem = axisItem;
            // Every result starts at zero, so a field the simulation never sets is read and
            // printed as 0.
            this.CurrentValue = decimal.Zero;
            this.PowerLossValue = decimal.Zero;
            this.TemperatureRippleValue = decimal.Zero;
            this.TemperatureRiseRippleValue = decimal.Zero;
            this.VoltageValue = decimal.Zero;
            this.NewCurrentValue = decimal.Zero;
            this.TemperatureAverageValue = decimal.Zero;
            this.TemperatureRiseAverageValue = decimal.Zero;
            this.TemperatureRippleDeltaValue = decimal.Zero;
            this.TemperatureRippleMaxValue = decimal.Zero;
            this.TemperatureRiseRippleMaxValue = decimal.Zero;
            this.TcMaxValue = decimal.Zero;
            this.FcValue = decimal.Zero;
        }

        /// <summary>
        /// 軸項目
        /// </summary>
        public GraphAxisItem AxisItem { get; set; }

        /// <summary>
        /// 電流
        /// </summary>
        public decimal CurrentValue { get; set; }

        /// <summary>
        /// 損失
        /// </summary>
        public decimal PowerLossValue { get; set; }

        /// <summary>
        /// 接合温度リプル
        /// </summary>
        public decimal TemperatureRippleValue { get; set; }

        /// <summary>
        /// 温度上昇分リプル
        /// </summary>
        public decimal TemperatureRiseRippleValue { get; set; }

        /// <summary>
        /// 電圧
        /// </summary>
        public decimal VoltageValue { get; set; }

        /// <summary>
        /// 新定格電流
        /// </summary>
        public decimal NewCurrentValue { get; set; }

        /// <summary>
        /// 接合温度平均
        /// </summary>
        public decimal TemperatureAverageValue { get; set; }

        /// <summary>
        /// 温度上昇分平均
        /// </summary>
        public decimal TemperatureRiseAverageValue { get; set; }

        /// <summary>
        /// 接合温度 リプルΔ
        /// </summary>
        public decimal TemperatureRippleDeltaValue { get; set; }

        /// <summary>
        /// 接合温度リプルMAX
        /// </summary>
        public decimal TemperatureRippleMaxValue { get; set; }

        /// <summary>
        /// 温度上昇分リプルMAX
        /// </summary>
        public decimal TemperatureRiseRippleMaxValue { get; set; }

        /// <summary>
        /// 接合温度MAX
        /// </summary>
        public decimal TcMaxValue { get; set; }

        /// <summary>
        /// スイッチング周波数
        /// </summary>
        public decimal FcValue { get; set; }

        /// <summary>
        /// オーバーライドされた ToString メソッド
        /// </summary>
        /// <returns>メソッド処理結果</returns>
        public override string ToString()
        {
            string result = null;
            // Only Angle and Io have a case; any other axis item, such as OFF, skips the switch
            // and the method returns null.
            switch (this.AxisItem)
            {
                case GraphAxisItem.Angle:
                    // For the Angle axis the waveform-style values are printed, e.g.
                    // "CurrentValue:10, PowerLossValue:2.5, VoltageValue:300,
                    // TemperatureRippleValue:1.2"; string.Format uses the current culture, so the
                    // decimal separator may differ.
                    result = string.Format(
                        "CurrentValue:{0}, PowerLossValue:{1}, VoltageValue:{2}, TemperatureRippleValue:{3}",
                        this.CurrentValue,
                        this.PowerLossValue,
                        this.VoltageValue,
                        this.TemperatureRippleValue);
                    break;
                case GraphAxisItem.Io:
                    // For the Io axis only the loss, the two temperature averages, the junction
                    // maximum and the switching frequency are printed; the ripple, voltage and
                    // current fields are left out.
                    result = string.Format(
                        "PowerLossValue:{0}, TemperatureAverageValue:{1}, TemperatureRiseAverageValue:{2}, TcMaxValue:{3}, FcValue:{4}",
                        this.PowerLossValue,
                        this.TemperatureAverageValue,
                        this.TemperatureRiseAverageValue,
                        this.TcMaxValue,
                        this.FcValue);
                    break;
            }

            return result;
        }
    }
}
