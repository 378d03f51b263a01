/*
 * Pairs a graph axis kind with its display name and compares such pairs by value. The constructor
 * sets the axis item first, and that setter rejects undefined enum values; only then is the name
 * looked up from resources, and OFF gets an empty name.
 */
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel;
using System;
using System.ComponentModel;

namespace Jp.Co.GalleRex.PowerLossSim.Models
{
    /// <summary>
    /// グラフ軸項目クラス
    /// </summary>
    public class GraphAxisItemEntity
    {
        /// <summary>
        /// 軸名称
        /// </summary>
        private string _name;

        /// <summary>
        /// 軸項目
        /// </summary>
        private GraphAxisItem _axisItem;

        /// <summary>
        /// コンストラクタ (メンバパラメータ指定) 
        /// </summary>
        /// <param name="item">グラフ軸項目</param>
        public GraphAxisItemEntity(GraphAxisItem item)
        {
            this.AxisItem = item;
            // OFF gets an empty name without a resource lookup; every other axis item takes its
            // name from ResourceUtility.
            this.Name = (item != GraphAxisItem.OFF) ? ResourceUtility.GetGraphAxisItem(item) : string.Empty;
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get
            {
                return this._name;
            }

            set
            {
                if (value == this._name)
                {
                    return;
                }
                else
                {
                    this._name = value;
                }
            }
        }

        /// <summary>
        /// 軸の種類
        /// </summary>
        public GraphAxisItem AxisItem
        {
            get
            {
                return this._axisItem;
            }

            set
            {
                // A value cast from an integer that no GraphAxisItem member has throws here, so
                // when it comes from the constructor the name lookup never runs.
                if (!Enum.IsDefined(typeof(GraphAxisItem), value))
                {
                    throw new InvalidEnumArgumentException("AxisItem", (int)value, typeof(GraphAxisItem));
                }

                if (value == this._axisItem)
                {
                    return;
                }
                else
                {
                    this._axisItem = value;
                }
            }
        }

        /// <summary>
        /// 比較メソッド
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>true：一致、false：不一致</returns>
        public override bool Equals(object obj)
        {
            GraphAxisItemEntity entity2 = obj as GraphAxisItemEntity;
            if (entity2 == null)
            {
                return false;
            }

            // Both parts must match: two entities built from the same axis item get the same name
            // and compare equal, but changing Name on one afterwards makes them unequal.
            return (this.AxisItem == entity2.AxisItem) && (this.Name == entity2.Name);
        }
    }
}
