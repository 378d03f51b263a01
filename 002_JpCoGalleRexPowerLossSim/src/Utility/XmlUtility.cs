/*
 * Extension methods that read text from an XPath-selected node or an attribute of an XmlElement
 * and convert it in layers: string first, then Int32 or decimal through ConvertUtility with en-US
 * rules, then an enum check on the Int32. Each Try method returns false with a default result when
 * the node is missing, the text does not parse or the value is undefined. A null element, path or
 * attribute name throws ArgumentNullException instead. Enum readers return the value as int, not
 * as TEnum.
 */
using System;
using System.Xml;

namespace Jp.Co.GalleRex.PowerLossSim.Utility
{
    /// <summary>
    /// XMLに関するユーティリティです。
    /// </summary>
    /// <remarks>
    /// <see cref="XmlElement"/>から値を取得するstaticメソッドを提供します。
    /// </remarks>
    public static class XmlUtility
    {
        /// <summary>
        /// 指定された要素の文字列としての子要素を取得します。
        /// </summary>
        /// <param name="baseElement">基点要素</param>
        /// <param name="xPath"><see cref="XmlNode"/>のパス</param>
        /// <param name="result">要素インスタンス。存在しない場合はnull。</param>
        /// <returns>処理結果</returns>
        public static bool TryGetElementTextAsString(this XmlElement baseElement, string xPath, out string result)
        {
            // These checks throw rather than return false, and they also guard the decimal, Int32
            // and enum readers, which all call this method.
            if (baseElement == null)
            {
                throw new ArgumentNullException("baseElement");
            }
            if (xPath == null)
            {
                throw new ArgumentNullException("xPath");
            }

            // Set before the lookup so a missing node leaves result null.
            result = null;

            // 取得
            XmlNode node = baseElement.SelectSingleNode(xPath);
            // SelectSingleNode returns only the first match; no match yields false.
            if (node == null)
            {
                return false;
            }

            // 値
            result = node.InnerText;

            // InnerText joins the text of all descendants, so an element with child elements
            // returns their combined text.
            return true;
        }

        /// <summary>
        /// 指定されたパスに対しのある要素の<see cref="decimal"/>としての値を試みます。
        /// </summary>
        /// <param name="baseElement">基点要素</param>
        /// <param name="xPath"><see cref="XmlNode"/>のパス</param>
        /// <param name="result">値</param>
        /// <returns>処理結果</returns>
        public static bool TryGetElementTextAsDecimal(this XmlElement baseElement, string xPath, out decimal result)
        {
            // The result stays 0 when the node is missing or its text does not parse.
            result = default(decimal);

            string value;
            if (!XmlUtility.TryGetElementTextAsString(baseElement, xPath, out value))
            {
                return false;
            }

            // 変換
            decimal decimalValue;
            // Accepts only a leading sign and a '.' decimal point: "-1.5" parses, while "1,5",
            // "1e3" and " 1.5" fail.
            if (!ConvertUtility.TryParseAsDecimal(value, out decimalValue))
            {
                return false;
            }

            // 値
            result = decimalValue;

            return true;
        }

        /// <summary>
        /// 指定された要素の<see cref="int"/>としての値を取得を試みます。
        /// </summary>
        /// <param name="baseElement">基点要素</param>
        /// <param name="xPath"><see cref="XmlNode"/>のパス</param>
        /// <param name="result">値</param>
        /// <returns>処理結果</returns>
        public static bool TryGetElementTextAsInt32(this XmlElement baseElement, string xPath, out int result)
        {
            result = 0;
            string value = String.Empty;
            if (!XmlUtility.TryGetElementTextAsString(baseElement, xPath, out value))
            {
                return false;
            }

            // 変換
            int intValue;
            // Only a leading sign is allowed, so "12" and "-3" parse while "1.0", "1,000" and
            // values beyond the Int32 range fail.
            if (!ConvertUtility.TryParseAsInt32(value, out intValue))
            {
                return false;
            }

            // 値
            result = intValue;

            return true;
        }

        /// <summary>
        /// 指定された要素の値として<code>enum</code>を取得を試みます。
        /// </summary>
        /// <param name="baseElement">基点要素</param>
        /// <param name="xPath"><see cref="XmlNode"/>のパス</param>
        /// <param name="result">値</param>
        /// <returns>処理結果</returns>
        public static bool TryGetElementTextAsEnum<TEnum>(this XmlElement baseElement, string xPath, out int result)
        {
            // The result is 0 on failure even when 0 is not a defined TEnum value, so callers must
            // check the return value.
            result = 0;
            int intValue;
            if (!XmlUtility.TryGetElementTextAsInt32(baseElement, xPath, out intValue))
            {
                return false;
            }

            // Only declared values pass: for a flags enum that declares 1 and 2, a combined 3 is
            // rejected; TEnum must be an enum type, or Enum.IsDefined throws ArgumentException.
            if (!Enum.IsDefined(typeof(TEnum), intValue))
            {
                return false;
            }

            result = intValue;

            return true;
        }

        /// <summary>
        /// 基点要素の属性の値を文字列としての値を取得を試みます。
        /// </summary>
        /// <param name="element">基点要素</param>
        /// <param name="attributeName">属性名</param>
        /// <param name="result">値</param>
        /// <returns>処理結果</returns>
        public static bool TryGetAttributeAsString(this XmlElement element, string attributeName, out string result)
        {
            // Null arguments throw here and through the Int32 and enum attribute readers that call
            // this method.
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }
            if (attributeName == null)
            {
                throw new ArgumentNullException("attributeName");
            }

            result = null;

            // 取得
            string value = element.GetAttribute(attributeName);
            if (value == null)
            {
                return false;
            }

            // 値
            result = value;

            return true;
        }

        /// <summary>
        /// 指定された属性値が<see cref="int"/>としての値を取得を試みます。
        /// </summary>
        /// <param name="element">基点要素</param>
        /// <param name="attributeName">属性名</param>
        /// <param name="result">値</param>
        /// <returns>処理結果</returns>
        public static bool TryGetAttributeAsInt32(this XmlElement element, string attributeName, out int result)
        {
            // The result stays 0 when reading or parsing the attribute fails.
            result = 0;
            string stringValue = String.Empty;
            if (!XmlUtility.TryGetAttributeAsString(element, attributeName, out stringValue))
            {
                return false;
            }

            // 変換
            int intValue;
            // An absent attribute comes back from XmlElement.GetAttribute as empty text, so it
            // fails this parse and false is returned.
            if (!ConvertUtility.TryParseAsInt32(stringValue, out intValue))
            {
                return false;
            }

            // 値
            result = intValue;

            return true;
        }

        /// <summary>
        /// 指定された属性値が<code>enum</code>値としての値を取得を試みます。
        /// </summary>
        /// <param name="element">基点要素</param>
        /// <param name="attributeName">属性名</param>
        /// <param name="result">値</param>
        /// <returns>処理結果</returns>
        public static bool TryGetAttributeAsEnum<TEnum>(this XmlElement element, string attributeName, out int result)
        {
            // As with the element reader, 0 on failure does not mean TEnum defines 0.
            result = 0;
            int intValue;
            if (!XmlUtility.TryGetAttributeAsInt32(element, attributeName, out intValue))
            {
                return false;
            }

            // The same declared-values rule applies: combined flag values and undeclared numbers
            // return false.
            if (!Enum.IsDefined(typeof(TEnum), intValue))
            {
                return false;
            }

            result = intValue;

            return true;
        }
    }
}
