/*
 * Describes one graph by the kind of data on each of its X, Y and Y2 axes plus a display name, and
 * reports through Available whether those choices are enough to draw it. Every axis assignment,
 * including the three in the constructor, is checked against the GraphAxisItem definition. An
 * out-of-range enum value therefore throws InvalidEnumArgumentException, and no object holding it
 * can exist.
 */
using System;
using System.ComponentModel;

namespace Jp.Co.GalleRex.PowerLossSim.Models
{
    /// <summary>
    /// グラフエンティティです。
    /// </summary>
    public class GraphEntity
    {
        /// <summary>
        /// The constructor does not set the name, so it stays null until Name is assigned.
        /// </summary>
        private string _name;
        private GraphAxisItem _axisXItem;
        private GraphAxisItem _axisYItem;
        private GraphAxisItem _axisY2Item;

        /// <summary>
        /// オブジェクトを初期化します。
        /// </summary>
        /// <param name="xitem">グラフに描画されるX軸のデータの種類</param>
        /// <param name="yItem">グラフに描画されるY軸のデータの種類</param>
        /// <param name="y2Item">グラフに描画されるY2軸のデータの種類</param>
        public GraphEntity(GraphAxisItem xitem, GraphAxisItem yItem, GraphAxisItem y2Item)
        {
            // Going through the setters means an undefined value passed to the constructor throws
            // here, and no GraphEntity is produced.
            this.AxisXItem = xitem;
            this.AxisYItem = yItem;
            this.AxisY2Item = y2Item;
        }

        /// <summary>
        /// グラフを描画できるかどうかを返します。
        /// </summary>
        public bool Available
        {
            // X must be set, and at least one of Y or Y2 must be set. For example, X set, Y EMPTY
            // and Y2 set gives true, while X EMPTY gives false whatever the Y axes hold.
            get { return ((this.AxisXItem != GraphAxisItem.EMPTY) && ((this.AxisYItem != GraphAxisItem.EMPTY) || (this.AxisY2Item != GraphAxisItem.EMPTY))); }
        }


        /// <summary>
        /// グラフの表示名
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                if (value == _name)
                    return;

                _name = value;
            }
        }

        /// <summary>
        /// グラフのX軸に表示されるデータの種類
        /// </summary>
        public GraphAxisItem AxisXItem
        {
            get { return _axisXItem; }
            set
            {
                // Enum.IsDefined accepts only named members, so an integer cast to GraphAxisItem
                // with no matching member is rejected. The exception carries that numeric value.
                // This runs before the equality shortcut.
                if (!Enum.IsDefined(typeof(GraphAxisItem), value))
                    throw new InvalidEnumArgumentException("AxisXItem", (int)value, typeof(GraphAxisItem));

                if (value == _axisXItem)
                    return;

                _axisXItem = value;
            }
        }

        /// <summary>
        /// グラフのY軸に表示されるデータの種類
        /// </summary>
        public GraphAxisItem AxisYItem
        {
            get { return _axisYItem; }
            set
            {
                // Same validation as the X axis, reported under the AxisYItem name.
                if (!Enum.IsDefined(typeof(GraphAxisItem), value))
                    throw new InvalidEnumArgumentException("AxisYItem", (int)value, typeof(GraphAxisItem));

                if (value == _axisYItem)
                    return;

                _axisYItem = value;
            }
        }

        /// <summary>
        /// グラフのY2軸に表示されるデータの種類
        /// </summary>
        public GraphAxisItem AxisY2Item
        {
            get { return _axisY2Item; }
            set
            {
                // Same validation as the X axis, reported under the AxisY2Item name.
                if (!Enum.IsDefined(typeof(GraphAxisItem), value))
                    throw new InvalidEnumArgumentException("AxisY2Item", (int)value, typeof(GraphAxisItem));

                if (value == _axisY2Item)
                    return;

                _axisY2Item = value;
            }
        }
    }
}
