/*
 * Lets the user pick devices from a list. Callers fill a Devices table through AddDevice; the left
 * list shows every row and the right list shows only rows whose IsSelected flag is true. The add
 * and remove buttons set or clear that flag on the rows highlighted in either list. Both lists are
 * bound to DataViews over the same table, so a flag change shows up in the right list without any
 * manual list updates. Accept closes with OK only when at least one device is flagged, and
 * SelectedDeviceNames then reads the flagged names back from the table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms {
    /// <summary>
    /// 素子選択ダイアログ
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Form" />
    public class SelectGraphDeviceDialog : BaseForm {

        #region [フィールド]

        /// <summary>
        /// Unfiltered view of every Devices row; it is the data source of the left list.
        /// </summary>
        private System.Data.DataView _devicesView;

        /// <summary>
        /// View of the same table restricted to rows flagged as selected; it is the data source of
        /// the right list.
        /// </summary>
        private System.Data.DataView _selectedDevicesView;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button _btnAddDevices;
        private System.Windows.Forms.Button _btnRemoveDevices;
        private System.Windows.Forms.Button _btnAccept;
        private System.Windows.Forms.Label _lblDevices;
        private System.Windows.Forms.Label _lblSelectedDevices;
        private System.Windows.Forms.ListBox _lstDevices;
        private System.Windows.Forms.ListBox _lstSelectedDevices;
        private SelectGraphDeviceDialogDataSet _ds;


        #endregion


        #region [コンストラクタ]
        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        public SelectGraphDeviceDialog() {
            InitializeComponent();

            if (this.DesignMode) {
                return;
            }

            this.Text = Properties.Resources.SelectGraphDeviceDialog;
            this._lblDevices.Text = Properties.Resources.SelectGraphDeviceDialog_lblDevices;
            this._lblSelectedDevices.Text = Properties.Resources.SelectGraphDeviceDialog_lblSelectedDevices;
            this._btnAddDevices.Text = Properties.Resources.SelectGraphDeviceDialog_btnAddDevices;
            this._btnRemoveDevices.Text = Properties.Resources.SelectGraphDeviceDialog_btnRemoveDevices;
            this._btnAccept.Text = Properties.Resources.Form_btnAccept;

            // The views are built here because the data set itself is only created inside
            // InitializeComponent.
            this._devicesView = new System.Data.DataView(this._ds.Devices);
            // A RowFilter that is just a boolean column name keeps the rows where that column is
            // true.
            this._selectedDevicesView = new System.Data.DataView(this._ds.Devices) {
                RowFilter = this._ds.Devices.IsSelectedColumn.ColumnName
            };

            this._lstDevices.DataSource = this._devicesView;
            this._lstDevices.DisplayMember = this._ds.Devices.NameColumn.ColumnName;
            // Name serves as both text and value, matching the key that FindByName uses in the
            // button handlers.
            this._lstDevices.ValueMember = this._ds.Devices.NameColumn.ColumnName;

            this._lstSelectedDevices.DataSource = this._selectedDevicesView;
            this._lstSelectedDevices.DisplayMember = this._ds.Devices.NameColumn.ColumnName;
            this._lstSelectedDevices.ValueMember = this._ds.Devices.NameColumn.ColumnName;
        }
        #endregion


        #region [プロパティ]

        /// <summary>
        /// 選択された素子名一覧を取得する
        /// </summary>
        public IList<string> SelectedDeviceNames {
            get {
                // Reads the flags from the table rather than from the list box, in table order.
                // The result is a read-only copy and is empty when nothing is flagged.
                return this._ds.Devices.OfType<SelectGraphDeviceDialogDataSet.DevicesRow>()
                    .Where(item =>
                        item.IsSelected)
                    .Select(item =>
                        item.Name)
                    .ToList()
                    .AsReadOnly();
            }
        }
        #endregion


        #region [イベントハンドラ]
        /// <summary>
        /// 素子追加ボタンクリック時の処理を実行する。
        /// </summary>
        /// <param name="sender">ハンドラが割り当てられたイベントの送信元。</param>
        /// <param name="e">イベント データを格納している <see cref="System.EventArgs"/> オブジェクト。</param>
        private void AddDevicesButton_Click(object sender, EventArgs e) {
            // The names are copied with ToList before any flag changes, so the loop never
            // enumerates the selection while the bound views are being updated.
            foreach (var devicesRowName in this._lstDevices.SelectedItems.OfType<DataRowView>()
                .Select(item =>
                    ((SelectGraphDeviceDialogDataSet.DevicesRow)item.Row).Name)
                .ToList()) {

                // A row that is already flagged simply stays true; it also remains in the left
                // list, which is unfiltered.
                this._ds.Devices.FindByName(devicesRowName).IsSelected = true;
            }
        }

        /// <summary>
        /// 素子削除ボタンクリック時の処理を実行する。
        /// </summary>
        /// <param name="sender">ハンドラが割り当てられたイベントの送信元。</param>
        /// <param name="e">イベント データを格納している <see cref="System.EventArgs"/> オブジェクト。</param>
        private void RemoveDevicesButton_Click(object sender, EventArgs e) {
            foreach (var devicesRowName in this._lstSelectedDevices.SelectedItems.OfType<DataRowView>()
                .Select(item =>
                    ((SelectGraphDeviceDialogDataSet.DevicesRow)item.Row).Name)
                .ToList()) {

                // Clearing the flag makes the row fail the filter, so it leaves the right list but
                // stays in the left one.
                this._ds.Devices.FindByName(devicesRowName).IsSelected = false;
            }
        }

        /// <summary>
        /// 決定ボタンクリック時の処理を実行する。
        /// </summary>
        /// <param name="sender">ハンドラが割り当てられたイベントの送信元。</param>
        /// <param name="e">イベント データを格納している <see cref="System.EventArgs"/> オブジェクト。</param>
        private void AcceptButton_Click(object sender, EventArgs e) {
            // 未選択チェック
            if (this._lstSelectedDevices.Items.Count == 0) {
                // An empty right list means no row is flagged; the dialog shows a warning and
                // stays open.
                Jp.Co.GalleRex.PowerLossSim.Forms.MessageBoxWrapper.ShowWarning(
                    this,
                    AppEnvironments.AppTitle,
                    ResourceUtility.GetMessage("W0003"));
                return;
            }

            // Setting DialogResult on a modal form closes it and hands OK back to the caller.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        #endregion

        /// <summary>
        /// 素子名と選択状態を追加する。
        /// </summary>
        /// <param name="deviceName">素子名。</param>
        /// <param name="isSelected">選択状態。</param>
        public void AddDevice(string deviceName, bool isSelected) {
            // Rows are looked up by Name later, so each name is expected to be added only once.
            if (deviceName == null) {
                throw new ArgumentNullException("deviceName");
            }

            SelectGraphDeviceDialogDataSet.DevicesRow row = this._ds.Devices.NewDevicesRow();
            row.Name = deviceName;
            row.IsSelected = isSelected;
            this._ds.Devices.AddDevicesRow(row);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            // Releases designer components along with the form.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both lists use MultiExtended selection so several devices can move in one click. The
        /// accept button is also the form's AcceptButton, so pressing Enter runs the same
        /// empty-selection check.
        /// </summary>
        private void InitializeComponent() {
            this._btnAddDevices = new System.Windows.Forms.Button();
            this._btnRemoveDevices = new System.Windows.Forms.Button();
            this._btnAccept = new System.Windows.Forms.Button();
            this._lblDevices = new System.Windows.Forms.Label();
            this._lblSelectedDevices = new System.Windows.Forms.Label();
            this._lstDevices = new System.Windows.Forms.ListBox();
            this._lstSelectedDevices = new System.Windows.Forms.ListBox();
            this._ds = new Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms.SelectGraphDeviceDialogDataSet();
            ((System.ComponentModel.ISupportInitialize)(this._ds)).BeginInit();
            this.SuspendLayout();
            // 
            // _btnAddDevices
            // 
            this._btnAddDevices.Location = new System.Drawing.Point(180, 99);
            this._btnAddDevices.Name = "_btnAddDevices";
            this._btnAddDevices.Size = new System.Drawing.Size(100, 30);
            this._btnAddDevices.TabIndex = 2;
            this._btnAddDevices.Text = "btnAddDevices";
            this._btnAddDevices.UseVisualStyleBackColor = true;
            this._btnAddDevices.Click += new System.EventHandler(this.AddDevicesButton_Click);
            // 
            // _btnRemoveDevices
            // 
            this._btnRemoveDevices.Location = new System.Drawing.Point(180, 134);
            this._btnRemoveDevices.Name = "_btnRemoveDevices";
            this._btnRemoveDevices.Size = new System.Drawing.Size(100, 30);
            this._btnRemoveDevices.TabIndex = 3;
            this._btnRemoveDevices.Text = "btnRemoveDevices";
            this._btnRemoveDevices.UseVisualStyleBackColor = true;
            this._btnRemoveDevices.Click += new System.EventHandler(this.RemoveDevicesButton_Click);
            // 
            // _btnAccept
            // 
            this._btnAccept.Location = new System.Drawing.Point(180, 254);
            this._btnAccept.Name = "_btnAccept";
            this._btnAccept.Size = new System.Drawing.Size(100, 30);
            this._btnAccept.TabIndex = 5;
            this._btnAccept.Text = "btnAccept";
            this._btnAccept.UseVisualStyleBackColor = true;
            this._btnAccept.Click += new System.EventHandler(this.AcceptButton_Click);
            // 
            // _lblDevices
            // 
            this._lblDevices.AutoSize = true;
            this._lblDevices.Location = new System.Drawing.Point(20, 20);
            this._lblDevices.Name = "_lblDevices";
            this._lblDevices.Size = new System.Drawing.Size(83, 18);
            this._lblDevices.TabIndex = 0;
            this._lblDevices.Text = "lblDevices";
            // 
            // _lblSelectedDevices
            // 
            this._lblSelectedDevices.AutoSize = true;
            this._lblSelectedDevices.Location = new System.Drawing.Point(290, 20);
            this._lblSelectedDevices.Name = "_lblSelectedDevices";
            this._lblSelectedDevices.Size = new System.Drawing.Size(146, 18);
            this._lblSelectedDevices.TabIndex = 0;
            this._lblSelectedDevices.Text = "lblSelectedDevices";
            // 
            // _lstDevices
            // 
            this._lstDevices.FormattingEnabled = true;
            this._lstDevices.ItemHeight = 18;
            this._lstDevices.Location = new System.Drawing.Point(20, 45);
            this._lstDevices.Name = "_lstDevices";
            this._lstDevices.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this._lstDevices.Size = new System.Drawing.Size(150, 184);
            this._lstDevices.TabIndex = 1;
            // 
            // _lstSelectedDevices
            // 
            this._lstSelectedDevices.FormattingEnabled = true;
            this._lstSelectedDevices.ItemHeight = 18;
            this._lstSelectedDevices.Location = new System.Drawing.Point(290, 45);
            this._lstSelectedDevices.Name = "_lstSelectedDevices";
            this._lstSelectedDevices.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this._lstSelectedDevices.Size = new System.Drawing.Size(150, 184);
            this._lstSelectedDevices.TabIndex = 4;
            // 
            // _ds
            // 
            this._ds.DataSetName = "SelectGraphDeviceDialogDataSet";
            this._ds.Locale = new System.Globalization.CultureInfo("en");
            this._ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // SelectGraphDeviceDialog
            // 
            this.AcceptButton = this._btnAccept;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelOnPressEscapeKey = true;
            this.ClientSize = new System.Drawing.Size(463, 300);
            this.Controls.Add(this._lstSelectedDevices);
            this.Controls.Add(this._lstDevices);
            this.Controls.Add(this._lblSelectedDevices);
            this.Controls.Add(this._lblDevices);
            this.Controls.Add(this._btnAccept);
            this.Controls.Add(this._btnRemoveDevices);
            this.Controls.Add(this._btnAddDevices);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectGraphDeviceDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SelectGraphDeviceDialog";
            ((System.ComponentModel.ISupportInitialize)(this._ds)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
