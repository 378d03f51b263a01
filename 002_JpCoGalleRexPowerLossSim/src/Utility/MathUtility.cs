/*
 * Floors double and decimal values to a given number of decimal places and finds the digit
 * position of a double's leading digit. Both Floor overloads scale by 10 to the power of the digit
 * count, floor, and scale back; the double overload adds one correction step for binary rounding.
 */
using System;

namespace Jp.Co.GalleRex.PowerLossSim.Utility
{
    /// <summary>
    /// <code>System.Math</code>が提供する関数に関するメソッドを提供します。<br/>
    /// このクラスは継承できません。
    /// </summary>
    public static class MathUtility
    {
        /// <summary>
        /// 指定した小数点以下の桁数で指定数以下のうち最大の数値を返します。
        /// </summary>
        /// <param name="value">倍精度浮動小数点</param>
        /// <param name="digit">小数点以下の桁数</param>
        /// <returns>倍精度浮動小数点</returns>
        /// <remarks>
        /// <code>MathUtility.Floor(1.23, 0);</code> // 1.00
        /// <code>MathUtility.Floor(2.34, 1);</code> // 2.30
        /// <code>MathUtility.Floor(3.45, 2);</code> // 3.45
        /// <code>MathUtility.Floor(4.56, 3);</code> // 4.56
        /// <code>MathUtility.Floor(5.67, 4);</code> // 5.67
        /// </remarks>
        public static double Floor(double value, int digit)
        {
            // NaN and both infinities are returned as they are.
            if (double.IsNaN(value))
            {
                return value;
            }
            if (double.IsPositiveInfinity(value))
            {
                return value;
            }
            if (double.IsNegativeInfinity(value))
            {
                return value;
            }

            double zeroPos = Math.Pow(10, digit);
            double original = value;
            value *= zeroPos;
            value = Math.Floor(value);
            // Binary rounding can leave the scaled value just under an integer: 0.29 * 100 is
            // 28.999999999999996, which floors to 28; since (28 + 1) / 100 is 0.29 and not above
            // the original, the step restores 29 and the result is 0.29.
            if ((value + 1) / zeroPos <= original)
            {
                value += 1;
            }
            value /= zeroPos;

            return value;
        }

       
        /// <summary>
        /// 指定した小数点以下の桁数で指定数以下のうち最大の数値を返します。
        /// </summary>
        /// <param name="value">十進数</param>
        /// <param name="digit">小数点以下の桁数</param>
        /// <returns>十進数</returns>
        /// <remarks>
        /// <code>MathUtility.Floor(1.23, 0);</code> // 1.00
        /// <code>MathUtility.Floor(2.34, 1);</code> // 2.30
        /// <code>MathUtility.Floor(3.45, 2);</code> // 3.45
        /// <code>MathUtility.Floor(4.56, 3);</code> // 4.56
        /// <code>MathUtility.Floor(5.67, 4);</code> // 5.67
        /// </remarks>
        public static decimal Floor(decimal value, int digit)
        {
            // Decimal arithmetic is base 10, so 3.456 * 100 is exactly 345.6 and no correction is
            // needed; 3.456 floors to 3.45 and -3.451 to -3.46.
            decimal zeroPos = (decimal) Math.Pow(10, digit);
            value *= zeroPos;
            value = Math.Floor(value);
            value /= zeroPos;

            return value;
        }

        /// <summary>
        /// 指定した倍精度浮動小数点の最大桁位置を取得します。
        /// </summary>
        /// <param name="value">倍精度浮動小数点</param>
        /// <returns>桁位置</returns>
        public static int GetMaxDigitPosition(double value)
        {
            if (double.IsNaN(value))
            {
                // NaN, infinities and zero all return 0.
                return 0;
            }
            if (double.IsPositiveInfinity(value))
            {
                return 0;
            }
            if (double.IsNegativeInfinity(value))
            {
                return 0;
            }

            // The sign does not affect the position, so -123 and 123 give the same result.
            value = Math.Abs(value);
            if (value == 0)
            {
                return 0;
            }

            int n = 0;
            // At or above 1 it counts integer digits (123 gives 3, 1 gives 1); below 1 it counts
            // down (0.5 gives -1, 0.05 gives -2).
            if (1 <= value)
            {
                while (1 <= value)
                {
                    value /= 10;
                    n++;
                }
            }
            else
            {
                while (value < 1)
                {
                    value *= 10;
                    n--;
                }
            }

            return n;
        }
    }
}
