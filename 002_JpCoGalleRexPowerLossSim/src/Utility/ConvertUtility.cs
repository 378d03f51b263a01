using System;
using System.Globalization;

namespace Jp.Co.GalleRex.PowerLossSim.Utility
{
    /// <summary>
    /// 変換ユーティリティです。
    /// </summary>
    /// <remarks>
    /// パースと文字列化です。
    /// </remarks>
    public static class ConvertUtility
    {
        /// <summary>
        /// 規定書式の数値スタイル (不変カルチャ用)。
        /// </summary>
        public static readonly CultureInfo DefaultNumberFormatCulture = new CultureInfo("en-US");

        /// <summary>
        /// 規定書式の小数数値スタイル (不変カルチャ用)。
        /// </summary>
        public static readonly NumberStyles DefaultDecimalNumberStyles = NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;

        /// <summary>
        /// 規定書式の整数数値スタイル (不変カルチャ用)。
        /// </summary>
        public static readonly NumberStyles DefaultIntegerNumberStyles = NumberStyles.AllowLeadingSign;

        /// <summary>
        /// double値のparseにImpleが付くのは、ユーザ環境が英語使用でない場合、文字{,}で数値を入力しても、文字{.}の場合のようにdouble値に変換するように実装したもの。
        /// 英語以外の場合、文字{.}は変換失敗するため文字{,}で変換する。
        /// その場合、変換対象文字列から{.}を{,}にしてから判断する。
        /// </summary>
        /// <param name="value">変換対象string</param>
        /// <returns>doble値</returns>
        public static double DoubleParseImplement(string value)
        {
            // The text is first passed through ConvertDoubleStringMultilingual and then parsed
            // with the current culture.
            return double.Parse(ConvertDoubleStringMultilingual(value));
        }

        public static double DoubleParseImplement(string value, NumberStyles style)
        {
            // The same rewrite runs before style and provider are applied.
            return double.Parse(ConvertDoubleStringMultilingual(value), style);
        }

        public static double DoubleParseImplement(string value, IFormatProvider provider)
        {
            return double.Parse(ConvertDoubleStringMultilingual(value), provider);
        }

        public static double DoubleParseImplement(string value, NumberStyles style, IFormatProvider provider)
        {
            // The rewrite is decided by a current-culture parse with default style, independent of
            // the style and provider passed here. Text that already parses with them is used as is.
            double result;
            if (double.TryParse(value, style, provider, out result))
            {
                return result;
            }
            return double.Parse(ConvertDoubleStringMultilingual(value), style, provider);
        }

        /// <summary>
        /// ユーザ環境が英語使用でない場合、文字{,}で数値を入力しても、文字{.}の場合のようにdouble値に変換するように実装したもの
        /// </summary>
        /// <param name="doubleString"></param>
        /// <returns></returns>
        private static string ConvertDoubleStringMultilingual(string doubleString)
        {
            try
            {
                // Trial parse with the current culture. Only whether it succeeds matters, and its
                // result is discarded.
                double.Parse(doubleString);
            }
            catch
            {
                // On any failure every "." becomes ",". For example, "1.5" becomes "1,5" for a
                // culture that uses "," as its decimal separator. A null string fails the trial
                // parse and then reaches Replace, which throws.
                doubleString = doubleString.Replace(".", ",");
            }

            // Returned unchanged when the trial parse succeeds.
            return doubleString;
        }
        

        /// <summary>
        /// <see cref="string"/>を<see cref="double"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元文字列</param>
        /// <returns>変換結果</returns>
        public static double ParseAsDouble(string value)
        {
            // false selects the fixed en-US culture.
            return ConvertUtility.ParseAsDouble(value, false);
        }

        /// <summary>
        /// <see cref="string"/>を<see cref="double"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元文字列</param>
        /// <param name="useCurrentCulture">カレントカルチャを使用するなら真、それ以外なら偽。</param>
        /// <returns>変換結果</returns>
        public static double ParseAsDouble(string value, bool useCurrentCulture)
        {
            CultureInfo culture = ConvertUtility.GetCultureInfo(useCurrentCulture);
            // DefaultDecimalNumberStyles allows only a leading sign and a decimal point. Thousands
            // separators, exponents and surrounding whitespace all fail, for example "1,000",
            // "1e3" or " 1". Bad text throws FormatException.
            return ConvertUtility.DoubleParseImplement(value, ConvertUtility.DefaultDecimalNumberStyles, culture);
        }

        /// <summary>
        /// <see cref="string"/>を<see cref="double"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元文字列</param>
        /// <param name="result">変換結果</param>
        /// <returns>処理結果</returns>
        public static bool TryParseAsDouble(string value, out double result)
        {
            // Same rules as the two-argument overload. On failure the result is 0 and the return
            // is false.
            return ConvertUtility.TryParseAsDouble(value, false, out result);
        }

        /// <summary>
        /// <see cref="string"/>を<see cref="double"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元文字列</param>
        /// <param name="useCurrentCulture">カレントカルチャを使用するなら真、それ以外なら偽。</param>
        /// <param name="result">変換結果</param>
        /// <returns>処理結果</returns>
        public static bool TryParseAsDouble(string value, bool useCurrentCulture, out double result)
        {
            CultureInfo culture = ConvertUtility.GetCultureInfo(useCurrentCulture);
            // Unlike ParseAsDouble, no "." to "," rewrite happens here, so the text is parsed
            // exactly as given.
            return double.TryParse(value, ConvertUtility.DefaultDecimalNumberStyles, culture, out result);
        }

        /// <summary>
        /// <see cref="double"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <returns>変換結果</returns>
        public static string DoubleToString(double? value)
        {
            // A null format means the general format, so 1234.5 gives "1234.5" with no group
            // separators.
            return ConvertUtility.DoubleToString(value, null, false);
        }

        /// <summary>
        /// <see cref="double"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <param name="format">フォーマット指定子</param>
        /// <returns>変換結果</returns>
        public static string DoubleToString(double? value, string format)
        {
            return ConvertUtility.DoubleToString(value, format, false);
        }

        /// <summary>
        /// <see cref="double"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <param name="useCurrentCulture">カレントカルチャを使用するなら真、それ以外なら偽。</param>
        /// <returns>変換結果</returns>
        public static string DoubleToString(double? value, bool useCurrentCulture)
        {
            return ConvertUtility.DoubleToString(value, null, useCurrentCulture);
        }
       
        /// <summary>
        /// <see cref="double"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <param name="format">フォーマット指定子</param>
        /// <param name="useCurrentCulture">カレントカルチャを使用するなら真、それ以外なら偽。</param>
        /// <returns>変換結果</returns>
        public static string DoubleToString(double? value, string format, bool useCurrentCulture)
        {
            if (!value.HasValue)
            {
                // A missing value gives an empty string, not "0".
                return string.Empty;
            }

            return ConvertUtility.DoubleToString(value.Value, format, useCurrentCulture);
        }

        /// <summary>
        /// <see cref="double"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <returns>変換結果</returns>
        public static string DoubleToString(double value)
        {
            return ConvertUtility.DoubleToString(value, null, false);
        }

        /// <summary>
        /// <see cref="double"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <param name="format">フォーマット指定子</param>
        /// <returns>変換結果</returns>
        public static string DoubleToString(double value, string format)
        {
            return ConvertUtility.DoubleToString(value, format, false);
        }

        /// <summary>
        /// <see cref="double"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <param name="useCurrentCulture">カレントカルチャを使用するなら真、それ以外なら偽。</param>
        /// <returns>変換結果</returns>
        public static string DoubleToString(double value, bool useCurrentCulture)
        {
            return ConvertUtility.DoubleToString(value, null, useCurrentCulture);
        }

        /// <summary>
        /// <see cref="double"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <param name="format">フォーマット指定子</param>
        /// <param name="useCurrentCulture">カレントカルチャを使用するなら真、それ以外なら偽。</param>
        /// <returns>変換結果</returns>
        public static string DoubleToString(double value, string format, bool useCurrentCulture)
        {
            CultureInfo culture = ConvertUtility.GetCultureInfo(useCurrentCulture);
            // With useCurrentCulture false, output always uses "." as the decimal separator,
            // whatever the user's regional settings are.
            return value.ToString(format, culture);
        }

        /// <summary>
        /// <see cref="string"/>を<see cref="decimal"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元文字列</param>
        /// <returns>変換結果</returns>
        public static decimal ParseAsDecimal(string value)
        {
            return ConvertUtility.ParseAsDecimal(value, false);
        }

        /// <summary>
        /// <see cref="string"/>を<see cref="decimal"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元文字列</param>
        /// <param name="useCurrentCulture">カレントカルチャを使用するなら真、それ以外なら偽。</param>
        /// <returns>変換結果</returns>
        public static decimal ParseAsDecimal(string value, bool useCurrentCulture)
        {
            CultureInfo culture = ConvertUtility.GetCultureInfo(useCurrentCulture);
            // Same styles as ParseAsDouble. "1,5" fails under en-US. Null throws
            // ArgumentNullException and bad text throws FormatException.
            return decimal.Parse(value, ConvertUtility.DefaultDecimalNumberStyles, culture);
        }

        /// <summary>
        /// <see cref="string"/>を<see cref="decimal"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元文字列</param>
        /// <param name="result">変換結果</param>
        /// <returns>処理結果</returns>
        public static bool TryParseAsDecimal(string value, out decimal result)
        {
            return ConvertUtility.TryParseAsDecimal(value, false, out result);
        }

        /// <summary>
        /// <see cref="string"/>を<see cref="decimal"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元文字列</param>
        /// <param name="useCurrentCulture">カレントカルチャを使用するなら真、それ以外なら偽。</param>
        /// <param name="result">変換結果</param>
        /// <returns>処理結果</returns>
        public static bool TryParseAsDecimal(string value, bool useCurrentCulture, out decimal result)
        {
            CultureInfo culture = ConvertUtility.GetCultureInfo(useCurrentCulture);
            // Returns false for null, empty or out-of-range text, or text outside the allowed
            // styles. The result is then 0.
            return decimal.TryParse(value, ConvertUtility.DefaultDecimalNumberStyles, culture, out result);
        }

        /// <summary>
        /// <see cref="decimal"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <returns>変換結果</returns>
        public static string DecimalToString(decimal? value)
        {
            return ConvertUtility.DecimalToString(value, null, false);
        }

        /// <summary>
        /// <see cref="decimal"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <param name="format">フォーマット指定子</param>
        /// <returns>変換結果</returns>
        public static string DecimalToString(decimal? value, string format)
        {
            return ConvertUtility.DecimalToString(value, format, false);
        }

        /// <summary>
        /// <see cref="decimal"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <param name="useCurrentCulture">カレントカルチャを使用するなら真、それ以外なら偽。</param>
        /// <returns>変換結果</returns>
        public static string DecimalToString(decimal? value, bool useCurrentCulture)
        {
            return ConvertUtility.DecimalToString(value, null, useCurrentCulture);
        }

        /// <summary>
        /// <see cref="decimal"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <param name="format">フォーマット指定子</param>
        /// <param name="useCurrentCulture">カレントカルチャを使用するなら真、それ以外なら偽。</param>
        /// <returns>変換結果</returns>
        public static string DecimalToString(decimal? value, string format, bool useCurrentCulture)
        {
            if (!value.HasValue)
            {
                // A missing value gives an empty string, not "0".
                return string.Empty;
            }

            return ConvertUtility.DecimalToString(value.Value, format, useCurrentCulture);
        }

        /// <summary>
        /// <see cref="decimal"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <returns>変換結果</returns>
        public static string DecimalToString(this decimal value)
        {
            return ConvertUtility.DecimalToString(value, null, false);
        }

        /// <summary>
        /// <see cref="decimal"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <param name="format">フォーマット指定子</param>
        /// <returns>変換結果</returns>
        public static string DecimalToString(decimal value, string format)
        {
            return ConvertUtility.DecimalToString(value, format, false);
        }

        /// <summary>
        /// <see cref="decimal"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <param name="useCurrentCulture">カレントカルチャを使用するなら真、それ以外なら偽。</param>
        /// <returns>変換結果</returns>
        public static string DecimalToString(decimal value, bool useCurrentCulture)
        {
            return ConvertUtility.DecimalToString(value, null, useCurrentCulture);
        }

        /// <summary>
        /// <see cref="decimal"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <param name="format">フォーマット指定子</param>
        /// <param name="useCurrentCulture">カレントカルチャを使用するなら真、それ以外なら偽。</param>
        /// <returns>変換結果</returns>
        public static string DecimalToString(decimal value, string format, bool useCurrentCulture)
        {
            CultureInfo culture = ConvertUtility.GetCultureInfo(useCurrentCulture);
            // The format applies rounding, for example 1.005 with "0.00". Callers wanting
            // truncation floor the value first, as FormatResultValue does.
            return value.ToString(format, culture);
        }

        /// <summary>
        /// <see cref="string"/>を<see cref="int"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元文字列</param>
        /// <returns>変換結果</returns>
        public static int ParseAsInt32(string value)
        {
            return ConvertUtility.ParseAsInt32(value, false);
        }

        /// <summary>
        /// <see cref="string"/>を<see cref="int"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元文字列</param>
        /// <param name="useCurrentCulture">カレントカルチャを使用するなら真、それ以外なら偽。</param>
        /// <returns>変換結果</returns>
        public static int ParseAsInt32(string value, bool useCurrentCulture)
        {
            CultureInfo culture = ConvertUtility.GetCultureInfo(useCurrentCulture);
            // Only a leading sign is allowed, so "1.0", "1,000" and " 1" fail. Values beyond the
            // int range throw OverflowException.
            return int.Parse(value, ConvertUtility.DefaultIntegerNumberStyles, culture);
        }

        /// <summary>
        /// <see cref="string"/>を<see cref="int"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元文字列</param>
        /// <param name="result">変換結果</param>
        /// <returns>処理結果</returns>
        public static bool TryParseAsInt32(string value, out int result)
        {
            return ConvertUtility.TryParseAsInt32(value, false, out result);
        }

        /// <summary>
        /// <see cref="string"/>を<see cref="int"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元文字列</param>
        /// <param name="useCurrentCulture">カレントカルチャを使用するなら真、それ以外なら偽。</param>
        /// <param name="result">変換結果</param>
        /// <returns>処理結果</returns>
        public static bool TryParseAsInt32(string value, bool useCurrentCulture, out int result)
        {
            CultureInfo culture = ConvertUtility.GetCultureInfo(useCurrentCulture);
            // Returns false instead of throwing on overflow, for example "2147483648".
            return int.TryParse(value, ConvertUtility.DefaultIntegerNumberStyles, culture, out result);
        }

        /// <summary>
        /// <see cref="int"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <returns>変換結果</returns>
        public static string Int32ToString(int? value)
        {
            return ConvertUtility.Int32ToString(value, null, false);
        }

        /// <summary>
        /// <see cref="int"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <param name="format">フォーマット指定子</param>
        /// <returns>変換結果</returns>
        public static string Int32ToString(int? value, string format)
        {
            return ConvertUtility.Int32ToString(value, format, false);
        }

        /// <summary>
        /// <see cref="int"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <param name="useCurrentCulture">カレントカルチャを使用するなら真、それ以外なら偽。</param>
        /// <returns>変換結果</returns>
        public static string Int32ToString(int? value, bool useCurrentCulture)
        {
            return ConvertUtility.Int32ToString(value, null, useCurrentCulture);
        }

        /// <summary>
        /// <see cref="int"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <param name="format">フォーマット指定子</param>
        /// <param name="useCurrentCulture">カレントカルチャを使用するなら真、それ以外なら偽。</param>
        /// <returns>変換結果</returns>
        public static string Int32ToString(int? value, string format, bool useCurrentCulture)
        {
            if (!value.HasValue)
            {
                // A missing value gives an empty string, not "0".
                return string.Empty;
            }

            return ConvertUtility.Int32ToString(value.Value, format, useCurrentCulture);
        }

        /// <summary>
        /// <see cref="int"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <returns>変換結果</returns>
        public static string Int32ToString(int value)
        {
            return ConvertUtility.Int32ToString(value, null, false);
        }

        /// <summary>
        /// <see cref="int"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <param name="format">フォーマット指定子</param>
        /// <returns>変換結果</returns>
        public static string Int32ToString(int value, string format)
        {
            return ConvertUtility.Int32ToString(value, format, false);
        }

        /// <summary>
        /// <see cref="int"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <param name="useCurrentCulture">カレントカルチャを使用するなら真、それ以外なら偽。</param>
        /// <returns>変換結果</returns>
        public static string Int32ToString(int value, bool useCurrentCulture)
        {
            return ConvertUtility.Int32ToString(value, null, useCurrentCulture);
        }

        /// <summary>
        /// <see cref="int"/>を<see cref="string"/>に変換します(不変カルチャー使用)。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <param name="format">フォーマット指定子</param>
        /// <param name="useCurrentCulture">カレントカルチャを使用するなら真、それ以外なら偽。</param>
        /// <returns>変換結果</returns>
        public static string Int32ToString(int value, string format, bool useCurrentCulture)
        {
            CultureInfo culture = ConvertUtility.GetCultureInfo(useCurrentCulture);
            return value.ToString(format, culture);
        }

        /// <summary>
        /// 任意の型を<see cref="string"/>に変換後に返します。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <returns>変換結果</returns>
        public static string ToString(object value)
        {
            return ConvertUtility.ToString(value, false);
        }

        /// <summary>
        /// 任意の型を<see cref="string"/>に変換後に返します。
        /// </summary>
        /// <param name="value">変換元値</param>
        /// <param name="useCurrentCulture">カレントカルチャを使用するなら真、それ以外なら偽。</param>
        /// <returns>変換結果</returns>
        public static string ToString(object value, bool useCurrentCulture)
        {
            if (value == null)
            {
                // Null gives an empty string for every type.
                return string.Empty;
            }

            // 文字列として変換を試みる既存の型を列挙
            if (value is double)
            {
                // Only boxed double, decimal and int get the culture choice. Other types such as
                // float or long fall through to object.ToString, which uses the current culture
                // regardless of useCurrentCulture.
                return ConvertUtility.DoubleToString((double)value, useCurrentCulture);
            }
            if (value is decimal)
            {
                return ConvertUtility.DecimalToString((decimal)value, useCurrentCulture);
            }
            if (value is int)
            {
                return ConvertUtility.Int32ToString((int)value, useCurrentCulture);
            }

            // 該当するものがなければ最初のオブジェクトとしての基本的な処理を行う
            return value.ToString();
        }

        /// <summary>
        /// <see cref="CultureInfo"/>の取得。
        /// </summary>
        /// <param name="currentCulture">現在のカルチャーを使用するか否か</param>
        /// <returns><see cref="CultureInfo"/>のインスタンス</returns>
        private static CultureInfo GetCultureInfo(bool currentCulture)
        {
            // Built with new CultureInfo("en-US"). That culture picks up the user's overrides when
            // the user's own culture is en-US.
            if (!currentCulture)
            {
                return ConvertUtility.DefaultNumberFormatCulture;
            }

            // A null provider makes the .NET parse and format calls fall back to the current
            // culture.
            return null;
        }
    }
}
