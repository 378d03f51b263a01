/*
 * A typed DataSet that holds one table, Devices, where each row is a string Name used as the
 * primary key plus a bool IsSelected flag. The constructor builds the table and registers it. The
 * table's overrides make NewRow return DevicesRow objects, so the typed casts in NewDevicesRow and
 * FindByName hold. Each row reads and writes its cells through the column objects its table
 * created, so lookups by Name go through the key index.
 */
using System;
using System.Data;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// グラフ表示素子選択画面の型付きデータセット
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class SelectGraphDeviceDialogDataSet : DataSet
    {
        private DevicesDataTable _tableDevices;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectGraphDeviceDialogDataSet()
        {
            // BeginInit/EndInit bracket the setup so the DataSet finishes initialising only after
            // the table is in place.
            this.BeginInit();
            this.DataSetName = "SelectGraphDeviceDialogDataSet";
            this._tableDevices = new DevicesDataTable();
            this.Tables.Add(this._tableDevices);
            this.EndInit();
        }

        /// <summary>
        /// 素子テーブルを取得する
        /// </summary>
        public DevicesDataTable Devices
        {
            get { return this._tableDevices; }
        }

        /// <summary>
        /// 素子テーブル（素子名をキーとし、選択状態を持つ）
        /// </summary>
        public partial class DevicesDataTable : TypedTableBase<DevicesRow>
        {
            private DataColumn _columnName;
            private DataColumn _columnIsSelected;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public DevicesDataTable()
            {
                this.TableName = "Devices";
                this._columnName = this.Columns.Add("Name", typeof(string));
                this._columnIsSelected = this.Columns.Add("IsSelected", typeof(bool));
                // Making Name the key enables Rows.Find. It also makes Name unique and non-null,
                // so adding a second row with the same Name, or one with no Name, throws.
                this.PrimaryKey = new DataColumn[] { this._columnName };
            }

            /// <summary>素子名の列</summary>
            public DataColumn NameColumn { get { return this._columnName; } }

            /// <summary>選択状態の列</summary>
            public DataColumn IsSelectedColumn { get { return this._columnIsSelected; } }

            /// <summary>
            /// 新しい行を作成する
            /// </summary>
            public DevicesRow NewDevicesRow()
            {
                // NewRow goes through NewRowFromBuilder below, which is why the cast to DevicesRow
                // cannot fail.
                return (DevicesRow)this.NewRow();
            }

            /// <summary>
            /// 行を追加する
            /// </summary>
            public void AddDevicesRow(DevicesRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// 素子名で行を検索する
            /// </summary>
            public DevicesRow FindByName(string name)
            {
                // Returns null when no row has that Name, so callers must check before using the
                // result.
                return (DevicesRow)this.Rows.Find(name);
            }

            /// <summary>
            /// Clone and Copy call this, so they produce a DevicesDataTable rather than a plain
            /// DataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new DevicesDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DevicesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DevicesRow);
            }
        }

        /// <summary>
        /// 素子テーブルの行
        /// </summary>
        public partial class DevicesRow : DataRow
        {
            private readonly DevicesDataTable _table;

            internal DevicesRow(DataRowBuilder builder)
                : base(builder)
            {
                // Caches the owning table so the properties can reach its column objects without
                // looking up columns by name.
                this._table = (DevicesDataTable)this.Table;
            }

            /// <summary>素子名</summary>
            public string Name
            {
                get { return (string)this[this._table.NameColumn]; }
                set { this[this._table.NameColumn] = value; }
            }

            /// <summary>選択状態</summary>
            public bool IsSelected
            {
                // A new row's IsSelected is DBNull until it is set, and the bool cast throws on
                // DBNull, so set it before reading.
                get { return (bool)this[this._table.IsSelectedColumn]; }
                set { this[this._table.IsSelectedColumn] = value; }
            }
        }
    }
}
