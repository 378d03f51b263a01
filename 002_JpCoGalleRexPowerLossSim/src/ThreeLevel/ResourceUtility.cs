/*
 * Looks up localized strings in the Resources resource manager by building a name from a fixed
 * prefix and a message ID or enum member name, with Resources.Culture passed to the lookup. Each
 * lookup returns an empty string instead of null when no resource exists. The enum-based lookups
 * throw InvalidEnumArgumentException for values not defined in their enum. GetMessageFormat
 * applies string.Format to the result of GetMessage.
 */
using System;
using System.ComponentModel;
using System.Text;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel
{
    /// <summary>
    /// リソースを参照するための機能を提供するクラスです。
    /// </summary>
    public static class ResourceUtility
    {
        /// <summary>
        /// 指定したメッセージIDに対するメッセージ文字列を取得します。
        /// </summary>
        /// <param name="id">メッセージID</param>
        /// <returns>メッセージ文字列</returns>
        public static string GetMessage(string id)
        {
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }

            // ID "E0002" becomes the resource name "MessageText_E0002".
            var resourceName = string.Format("MessageText_{0}", id);
            var message = Resources.ResourceManager.GetString(resourceName, Resources.Culture);
            // A missing resource gives an empty string, so callers such as EntryPoint show a blank
            // message rather than failing.
            if (message == null) { return string.Empty; }
            return message;
        }

        /// <summary>
        /// 指定したメッセージIDに対するメッセージ文字列を取得し、
        /// <see cref="string.Format(string, object[])"/>メソッドを使用して、
        /// メッセージ文字列の書式項目を指定された文字列の値で置き換えます。
        /// </summary>
        /// <param name="id">メッセージID</param>
        /// <param name="args">書式設定の対象となるオブジェクトの配列</param>
        /// <returns>メッセージ文字列</returns>
        public static string GetMessageFormat(string id, params object[] args)
        {
            var message = ResourceUtility.GetMessage(id);
            if (message == null) { return string.Empty; }
            // Placeholders such as {0} are filled from args; an empty message formats to an empty
            // string.
            message = string.Format(message, args);
            return message;
        }

        /// <summary>
        /// 指定したグラフ座標軸項目名を取得します。
        /// </summary>
        /// <param name="graphAxisItem">グラフ座標軸項目</param>
        /// <returns>グラフ座標軸項目名</returns>
        public static string GetGraphAxisName(GraphAxisItem graphAxisItem)
        {
            // Undefined values, such as an arbitrary number cast to the enum, are rejected before
            // any name is built.
            if (!Enum.IsDefined(typeof(GraphAxisItem), graphAxisItem))
            {
                throw new InvalidEnumArgumentException("Type", (int)graphAxisItem, typeof(GraphAxisItem));
            }

            // Formatting an enum inserts its member name, so a member named X gives the resource
            // name "GraphAxisName_X".
            var resourceName = string.Format("GraphAxisName_{0}", graphAxisItem);
            var graphAxisName = Resources.ResourceManager.GetString(resourceName, Resources.Culture);
            if (graphAxisName == null) { return string.Empty; }
            return graphAxisName;
        }

        /// <summary>
        /// 指定したグラフ座標軸項目名を取得します。
        /// </summary>
        /// <param name="graphAxisItem">グラフ座標軸項目</param>
        /// <returns>グラフ座標軸項目名</returns>
        public static string GetGraphAxisItem(GraphAxisItem graphAxisItem)
        {
            if (!Enum.IsDefined(typeof(GraphAxisItem), graphAxisItem))
            {
                throw new InvalidEnumArgumentException("Type", (int)graphAxisItem, typeof(GraphAxisItem));
            }

            // Uses the same member name as GetGraphAxisName but the "GraphAxisItem_" prefix, so it
            // reads a different resource entry.
            var resourceName = string.Format("GraphAxisItem_{0}", graphAxisItem);
            var graphAxisName = Resources.ResourceManager.GetString(resourceName, Resources.Culture);
            if (graphAxisName == null) { return string.Empty; }
            return graphAxisName;
        }

        /// <summary>
        /// 指定した回路種別名を取得します。
        /// </summary>
        /// <param name="circuitType">回路種別</param>
        /// <returns>回路種別名</returns>
        public static string GetCircuitName(CircuitType circuitType)
        {
            if (!Enum.IsDefined(typeof(CircuitType), circuitType))
            {
                throw new InvalidEnumArgumentException("Type", (int)circuitType, typeof(CircuitType));
            }

            // Builds "CircuitName_" plus the member name; a missing entry gives an empty string.
            var resourceName = string.Format("CircuitName_{0}", circuitType);
            var moduleConfigName = Resources.ResourceManager.GetString(resourceName, Resources.Culture);
            if (moduleConfigName == null) { return string.Empty; }
            return moduleConfigName;
        }

        /// <summary>
        /// 指定した変調方式名を取得します。
        /// </summary>
        /// <param name="modulationType">変調方式</param>
        /// <returns>変調方式名</returns>
        public static string GetModulationName(ModulationType modulationType)
        {
            if (!Enum.IsDefined(typeof(ModulationType), modulationType))
            {
                throw new InvalidEnumArgumentException("Type", (int)modulationType, typeof(ModulationType));
            }

            // Builds "ModulationName_" plus the member name, following the same missing-entry rule
            // as the other lookups.
            var resourceName = string.Format("ModulationName_{0}", modulationType);
            var IsSameMaxValueEachConfigName = Resources.ResourceManager.GetString(resourceName, Resources.Culture);
            if (IsSameMaxValueEachConfigName == null) { return string.Empty; }
            return IsSameMaxValueEachConfigName;
        }
    }
}
