/*
 * Lists what a graph axis can show: angle, time, currents, switching frequency, gate resistances,
 * power loss and temperatures.
 */
namespace Jp.Co.GalleRex.PowerLossSim
{
    /// <summary>
    /// グラフ軸に表示するデータの種類です。
    /// </summary>
    public enum GraphAxisItem
    {
        /// <summary>未選択。None, Blank, EMPTY and OFF name the same "no item" value.</summary>
        NotSet = 0,
        None = NotSet,
        Blank = NotSet,
        EMPTY = NotSet,
        OFF = NotSet,
        /// <summary>
        /// Members after the aliases count up from 1 in order, so inserting one renumbers every
        /// later value.
        /// </summary>
        Angle,
        Time,
        Io,
        IoSine_1,
        IoSine_2,
        IoArms,
        Fc,
        Rg,
        /// <summary>
        /// Gate resistance appears per transistor as a combined item, an on item and an off item.
        /// </summary>
        Tr1Rg,
        Tr1RgOn,
        Tr1RgOff,
        Tr2Rg,
        Tr2RgOn,
        Tr2RgOff,
        Current,
        CurrentMax,
        TrIo,
        DiIo,
        PowerLoss,
        TemperatureAverage,
        TemperatureRiseAverage,
        TemperatureRipple,
        TemperatureRiseRipple,
        TemperatureRippleDelta,
        TemperatureRippleMax,
        TemperatureRiseRippleMax,
        TcMax,
        Result,
    }
}
