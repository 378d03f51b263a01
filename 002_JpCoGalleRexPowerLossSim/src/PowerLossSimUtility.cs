/*
 * Floors simulation result values and turns them into text, keeping 2 decimal places for general
 * results and 4 for duty values, through MathUtility.Floor and ConvertUtility's en-US formatting.
 */
using System;
using Jp.Co.GalleRex.PowerLossSim.Utility;

namespace Jp.Co.GalleRex.PowerLossSim
{
    /// <summary>
    /// ユーティリティです。
    /// </summary>
    public static class PowerLossSimUtility
    {
        /// <summary>
        /// 結果値として小数桁数をあらわす定数。
        /// </summary>
        public static readonly int ResultValueDecimalLength = 2;


        /// <summary>
        /// 結果値として小数桁数をあらわす定数(Duty)。
        /// </summary>
        public static readonly int ResultValueDecimalLength_Duty = 4;

        /// <summary>
        /// 結果値の切り捨て処理です。
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>結果</returns>
        public static decimal FloorResultValue(decimal value)
        {
            // Floors toward negative infinity rather than toward zero: 1.239 gives 1.23 and -1.231
            // gives -1.24.
            return MathUtility.Floor(value, ResultValueDecimalLength);
        }
        
        public static decimal FloorResultValue_duty(decimal value)
        {
            return MathUtility.Floor(value, ResultValueDecimalLength_Duty);
        }

        /// <summary>
        /// 結果値の表示書式付き数値化処理です。
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>結果</returns>
        public static string FormatResultValue(decimal value)
        {
            value = FloorResultValue(value);
            // Whole values are reduced to their integer part; the "0.00" format still prints two
            // decimals, so 3.000 is shown as "3.00".
            if (value - Math.Floor(value) == 0)
            {
                value = Math.Floor(value);
            }

            // The format is "0.00" and the culture is en-US, so the decimal separator is always
            // '.'.
            return ConvertUtility.DecimalToString(value, '0' + "." + new string('0', ResultValueDecimalLength));
        }

        public static string FormatResultValue_duty(decimal value)
        {
            // Four places: 0.12345 floors to 0.1234.
            value = FloorResultValue_duty(value);
            if (value - Math.Floor(value) == 0)
            {
                value = Math.Floor(value);
            }

            // The format is "0.0000", so 0.12345 is shown as "0.1234" and 1 as "1.0000".
            return ConvertUtility.DecimalToString(value, '0' + "." + new string('0', ResultValueDecimalLength_Duty));
        }



    }
}
