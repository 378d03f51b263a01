/*
 * A typed DataSet for the module selection dialog that holds five tables: Divisions, Series and
 * Modules, each keyed by a string ID, and two lists of decimal values, Currents and Voltages.
 * Voltages reuses the CurrentsDataTable type under a different table name. Modules rows copy their
 * SeriesId and DivisionId as plain strings. Series rows carry a DivisionId the same way. No
 * DataRelation or foreign key is defined, so nothing checks that these IDs match existing rows.
 * Each table overrides NewRowFromBuilder to produce its own row type. Each row caches its table so
 * its properties can use the table's column objects.
 */
using System;
using System.Data;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// モジュール選択画面の型付きデータセット
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class SelectModuleDialogDataSet : DataSet
    {
        private DivisionsDataTable _tableDivisions;
        private SeriesDataTable _tableSeries;
        private ModulesDataTable _tableModules;
        private CurrentsDataTable _tableCurrents;
        /// <summary>
        /// Typed as CurrentsDataTable because the voltage list has the same single Value column as
        /// the current list.
        /// </summary>
        private CurrentsDataTable _tableVoltages;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectModuleDialogDataSet()
        {
            // BeginInit/EndInit defer the DataSet's initialisation until all five tables have been
            // added.
            this.BeginInit();
            this.DataSetName = "SelectModuleDialogDataSet";
            this._tableDivisions = new DivisionsDataTable();
            this._tableSeries = new SeriesDataTable();
            this._tableModules = new ModulesDataTable();
            this._tableCurrents = new CurrentsDataTable();
            // 電圧の一覧は電流の一覧と同じ形（Value 列のみ）
            this._tableVoltages = new CurrentsDataTable() { TableName = "Voltages" };
            // Table names must be unique within a DataSet. If Voltages kept the constructor's
            // default name "Currents", AddRange would throw, which is why TableName is set in the
            // initializer.
            this.Tables.AddRange(new DataTable[] { this._tableDivisions, this._tableSeries, this._tableModules, this._tableCurrents, this._tableVoltages });
            this.EndInit();
        }

        /// <summary>ディビジョンテーブル</summary>
        public DivisionsDataTable Divisions { get { return this._tableDivisions; } }

        /// <summary>シリーズテーブル</summary>
        public SeriesDataTable Series { get { return this._tableSeries; } }

        /// <summary>モジュールテーブル</summary>
        public ModulesDataTable Modules { get { return this._tableModules; } }

        /// <summary>定格電流の一覧テーブル</summary>
        public CurrentsDataTable Currents { get { return this._tableCurrents; } }

        /// <summary>定格電圧の一覧テーブル</summary>
        public CurrentsDataTable Voltages { get { return this._tableVoltages; } }

        /// <summary>
        /// ディビジョンテーブル（DivisionId がキー）
        /// </summary>
        public partial class DivisionsDataTable : TypedTableBase<DivisionsRow>
        {
            private DataColumn _columnDivisionId;
            private DataColumn _columnName;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public DivisionsDataTable()
            {
                this.TableName = "Divisions";
                this._columnDivisionId = this.Columns.Add("DivisionId", typeof(string));
                this._columnName = this.Columns.Add("Name", typeof(string));
                // The key makes DivisionId unique and non-null and enables FindByDivisionId. A
                // lookup that misses returns null.
                this.PrimaryKey = new DataColumn[] { this._columnDivisionId };
            }

            /// <summary>ディビジョンIDの列</summary>
            public DataColumn DivisionIdColumn { get { return this._columnDivisionId; } }

            /// <summary>ディビジョン名の列</summary>
            public DataColumn NameColumn { get { return this._columnName; } }

            /// <summary>新しい行を作成する</summary>
            public DivisionsRow NewDivisionsRow() { return (DivisionsRow)this.NewRow(); }

            /// <summary>行を追加する</summary>
            public void AddDivisionsRow(DivisionsRow row) { this.Rows.Add(row); }

            /// <summary>ディビジョンIDで行を検索する</summary>
            public DivisionsRow FindByDivisionId(string divisionId) { return (DivisionsRow)this.Rows.Find(divisionId); }

            /// <summary>
            /// Clone and Copy use this, so copies keep the typed table class.
            /// </summary>
            protected override DataTable CreateInstance() { return new DivisionsDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DivisionsRow(builder); }

            protected override Type GetRowType() { return typeof(DivisionsRow); }
        }

        /// <summary>
        /// シリーズテーブル（SeriesId がキー）
        /// </summary>
        public partial class SeriesDataTable : TypedTableBase<SeriesRow>
        {
            private DataColumn _columnSeriesId;
            private DataColumn _columnDivisionId;
            private DataColumn _columnName;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public SeriesDataTable()
            {
                this.TableName = "Series";
                this._columnSeriesId = this.Columns.Add("SeriesId", typeof(string));
                // Holds a Divisions ID as a plain value. Rows can be filtered by it, but no
                // relation enforces that it exists.
                this._columnDivisionId = this.Columns.Add("DivisionId", typeof(string));
                this._columnName = this.Columns.Add("Name", typeof(string));
                // Only SeriesId is the key, so two series may share a DivisionId or a Name but not
                // an ID.
                this.PrimaryKey = new DataColumn[] { this._columnSeriesId };
            }

            /// <summary>シリーズIDの列</summary>
            public DataColumn SeriesIdColumn { get { return this._columnSeriesId; } }

            /// <summary>ディビジョンIDの列</summary>
            public DataColumn DivisionIdColumn { get { return this._columnDivisionId; } }

            /// <summary>シリーズ名の列</summary>
            public DataColumn NameColumn { get { return this._columnName; } }

            /// <summary>新しい行を作成する</summary>
            public SeriesRow NewSeriesRow() { return (SeriesRow)this.NewRow(); }

            /// <summary>行を追加する</summary>
            public void AddSeriesRow(SeriesRow row) { this.Rows.Add(row); }

            /// <summary>シリーズIDで行を検索する</summary>
            public SeriesRow FindBySeriesId(string seriesId) { return (SeriesRow)this.Rows.Find(seriesId); }

            protected override DataTable CreateInstance() { return new SeriesDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SeriesRow(builder); }

            protected override Type GetRowType() { return typeof(SeriesRow); }
        }

        /// <summary>
        /// モジュールテーブル（ModuleId がキー。列 3 がモジュール名）
        /// </summary>
        public partial class ModulesDataTable : TypedTableBase<ModulesRow>
        {
            private DataColumn _columnModuleId;
            private DataColumn _columnSeriesId;
            private DataColumn _columnDivisionId;
            private DataColumn _columnName;
            private DataColumn _columnDisplayValue;
            private DataColumn _columnCurrent;
            private DataColumn _columnVoltage;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ModulesDataTable()
            {
                // The column order fixes the indexes: 0 ModuleId, 1 SeriesId, 2 DivisionId, 3
                // Name, 4 DisplayValue, 5 Current, 6 Voltage. Inserting a column here would shift
                // any access by index.
                this.TableName = "Modules";
                this._columnModuleId = this.Columns.Add("ModuleId", typeof(string));
                this._columnSeriesId = this.Columns.Add("SeriesId", typeof(string));
                this._columnDivisionId = this.Columns.Add("DivisionId", typeof(string));
                this._columnName = this.Columns.Add("Name", typeof(string));
                this._columnDisplayValue = this.Columns.Add("DisplayValue", typeof(string));
                // Current and Voltage are decimal columns that allow DBNull, so a module can leave
                // either one unset.
                this._columnCurrent = this.Columns.Add("Current", typeof(decimal));
                this._columnVoltage = this.Columns.Add("Voltage", typeof(decimal));
                // FindByModuleId depends on this key, and adding a row with a duplicate or missing
                // ModuleId throws.
                this.PrimaryKey = new DataColumn[] { this._columnModuleId };
            }

            /// <summary>モジュールIDの列</summary>
            public DataColumn ModuleIdColumn { get { return this._columnModuleId; } }

            /// <summary>シリーズIDの列</summary>
            public DataColumn SeriesIdColumn { get { return this._columnSeriesId; } }

            /// <summary>ディビジョンIDの列</summary>
            public DataColumn DivisionIdColumn { get { return this._columnDivisionId; } }

            /// <summary>モジュール名の列</summary>
            public DataColumn NameColumn { get { return this._columnName; } }

            /// <summary>表示名の列</summary>
            public DataColumn DisplayValueColumn { get { return this._columnDisplayValue; } }

            /// <summary>定格電流の列</summary>
            public DataColumn CurrentColumn { get { return this._columnCurrent; } }

            /// <summary>定格電圧の列</summary>
            public DataColumn VoltageColumn { get { return this._columnVoltage; } }

            /// <summary>新しい行を作成する</summary>
            public ModulesRow NewModulesRow() { return (ModulesRow)this.NewRow(); }

            /// <summary>行を追加する</summary>
            public void AddModulesRow(ModulesRow row) { this.Rows.Add(row); }

            /// <summary>モジュールIDで行を検索する</summary>
            public ModulesRow FindByModuleId(string moduleId) { return (ModulesRow)this.Rows.Find(moduleId); }

            /// <summary>
            /// Copies made with Clone or Copy stay as ModulesDataTable.
            /// </summary>
            protected override DataTable CreateInstance() { return new ModulesDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ModulesRow(builder); }

            protected override Type GetRowType() { return typeof(ModulesRow); }
        }

        /// <summary>
        /// 値一覧テーブル（定格電流、定格電圧の選択肢。Value が null の行は「指定なし」）
        /// </summary>
        public partial class CurrentsDataTable : TypedTableBase<CurrentsRow>
        {
            /// <summary>
            /// The Voltages table is also built from this class, so any column added here appears
            /// in both value lists.
            /// </summary>
            private DataColumn _columnValue;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public CurrentsDataTable()
            {
                // This default name holds for the Currents table only, since the DataSet
                // constructor renames the second instance to "Voltages".
                this.TableName = "Currents";
                // There is no primary key, so duplicate values and several null rows are accepted,
                // and there is no Find method.
                this._columnValue = this.Columns.Add("Value", typeof(decimal));
            }

            /// <summary>値の列</summary>
            public DataColumn ValueColumn { get { return this._columnValue; } }

            /// <summary>新しい行を作成する</summary>
            public CurrentsRow NewCurrentsRow() { return (CurrentsRow)this.NewRow(); }

            /// <summary>行を追加する</summary>
            public void AddCurrentsRow(CurrentsRow row) { this.Rows.Add(row); }

            protected override DataTable CreateInstance() { return new CurrentsDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new CurrentsRow(builder); }

            protected override Type GetRowType() { return typeof(CurrentsRow); }
        }

        /// <summary>
        /// ディビジョンテーブルの行
        /// </summary>
        public partial class DivisionsRow : DataRow
        {
            private readonly DivisionsDataTable _table;

            /// <summary>
            /// Caching the table lets the DivisionId and Name properties reach this table's column
            /// objects directly.
            /// </summary>
            internal DivisionsRow(DataRowBuilder builder) : base(builder) { this._table = (DivisionsDataTable)this.Table; }

            /// <summary>ディビジョンID</summary>
            public string DivisionId
            {
                // The string cast throws InvalidCastException if the cell is DBNull, so the ID and
                // Name cells need a value before they are read.
                get { return (string)this[this._table.DivisionIdColumn]; }
                set { this[this._table.DivisionIdColumn] = value; }
            }

            /// <summary>ディビジョン名</summary>
            public string Name
            {
                get { return (string)this[this._table.NameColumn]; }
                set { this[this._table.NameColumn] = value; }
            }
        }

        /// <summary>
        /// シリーズテーブルの行
        /// </summary>
        public partial class SeriesRow : DataRow
        {
            private readonly SeriesDataTable _table;

            /// <summary>
            /// The SeriesRow properties reach their cells through this cached table.
            /// </summary>
            internal SeriesRow(DataRowBuilder builder) : base(builder) { this._table = (SeriesDataTable)this.Table; }

            /// <summary>シリーズID</summary>
            public string SeriesId
            {
                get { return (string)this[this._table.SeriesIdColumn]; }
                set { this[this._table.SeriesIdColumn] = value; }
            }

            /// <summary>ディビジョンID</summary>
            public string DivisionId
            {
                get { return (string)this[this._table.DivisionIdColumn]; }
                set { this[this._table.DivisionIdColumn] = value; }
            }

            /// <summary>シリーズ名</summary>
            public string Name
            {
                get { return (string)this[this._table.NameColumn]; }
                set { this[this._table.NameColumn] = value; }
            }
        }

        /// <summary>
        /// モジュールテーブルの行
        /// </summary>
        public partial class ModulesRow : DataRow
        {
            private readonly ModulesDataTable _table;

            /// <summary>
            /// The ModulesRow properties use this cached table's column objects.
            /// </summary>
            internal ModulesRow(DataRowBuilder builder) : base(builder) { this._table = (ModulesDataTable)this.Table; }

            /// <summary>モジュールID</summary>
            public string ModuleId
            {
                get { return (string)this[this._table.ModuleIdColumn]; }
                set { this[this._table.ModuleIdColumn] = value; }
            }

            /// <summary>シリーズID</summary>
            public string SeriesId
            {
                get { return (string)this[this._table.SeriesIdColumn]; }
                set { this[this._table.SeriesIdColumn] = value; }
            }

            /// <summary>ディビジョンID</summary>
            public string DivisionId
            {
                get { return (string)this[this._table.DivisionIdColumn]; }
                set { this[this._table.DivisionIdColumn] = value; }
            }

            /// <summary>モジュール名</summary>
            public string Name
            {
                get { return (string)this[this._table.NameColumn]; }
                set { this[this._table.NameColumn] = value; }
            }

            /// <summary>表示名</summary>
            public string DisplayValue
            {
                // DisplayValue is not a key and may be DBNull, and reading it in that state
                // throws.
                get { return (string)this[this._table.DisplayValueColumn]; }
                set { this[this._table.DisplayValueColumn] = value; }
            }

            /// <summary>定格電流</summary>
            public decimal Current
            {
                // For a row whose Current is unset the decimal cast throws, so check IsCurrentNull
                // first. For example, a module with no rated current gives DBNull here.
                get { return (decimal)this[this._table.CurrentColumn]; }
                set { this[this._table.CurrentColumn] = value; }
            }

            /// <summary>定格電圧</summary>
            public decimal Voltage
            {
                // Check IsVoltageNull before reading, for the same reason as Current.
                get { return (decimal)this[this._table.VoltageColumn]; }
                set { this[this._table.VoltageColumn] = value; }
            }

            /// <summary>定格電流が未設定かどうか</summary>
            public bool IsCurrentNull() { return this.IsNull(this._table.CurrentColumn); }

            /// <summary>定格電圧が未設定かどうか</summary>
            public bool IsVoltageNull() { return this.IsNull(this._table.VoltageColumn); }
        }

        /// <summary>
        /// 値一覧テーブルの行
        /// </summary>
        public partial class CurrentsRow : DataRow
        {
            private readonly CurrentsDataTable _table;

            /// <summary>
            /// The cached table is whichever instance created the row, so a row in Voltages
            /// resolves ValueColumn in the Voltages table.
            /// </summary>
            internal CurrentsRow(DataRowBuilder builder) : base(builder) { this._table = (CurrentsDataTable)this.Table; }

            /// <summary>値</summary>
            public decimal Value
            {
                // Reading Value on a row set by SetValueNull throws, so test IsNull(ValueColumn)
                // first.
                get { return (decimal)this[this._table.ValueColumn]; }
                set { this[this._table.ValueColumn] = value; }
            }

            /// <summary>値を未設定にする</summary>
            public void SetValueNull() { this[this._table.ValueColumn] = Convert.DBNull; }
        }
    }
}
