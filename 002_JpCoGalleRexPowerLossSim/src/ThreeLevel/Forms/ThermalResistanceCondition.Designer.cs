namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    partial class ThermalResistanceCondition
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Rth(F-a)
        /// </summary>
        private System.Windows.Forms.GroupBox _grpRthMain;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label _lblRthTrValue;
        private System.Windows.Forms.Label _lblRthDiValue;
        private System.Windows.Forms.Label _lblRthCSValue;
        private Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox _txtRthTrValue;
        private Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox _txtRthDiValue;
        private Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox _txtRthCSValue;
        private System.Windows.Forms.Label _lblRthTrValueUnit;
        private System.Windows.Forms.Label _lblRthDiValueUnit;
        private System.Windows.Forms.Label _lblRthCSValueUnit;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._grpRthMain = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._lblRthTrValueUnit = new System.Windows.Forms.Label();
            this._lblRthTrValue = new System.Windows.Forms.Label();
            this._lblRthDiValue = new System.Windows.Forms.Label();
            this._lblRthCSValue = new System.Windows.Forms.Label();
            this._txtRthTrValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._txtRthDiValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._txtRthCSValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._lblRthDiValueUnit = new System.Windows.Forms.Label();
            this._lblRthCSValueUnit = new System.Windows.Forms.Label();
            this._grpRthMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grpRthMain
            // 
            this._grpRthMain.AutoSize = true;
            this._grpRthMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._grpRthMain.Controls.Add(this.tableLayoutPanel1);
            this._grpRthMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grpRthMain.Location = new System.Drawing.Point(0, 0);
            this._grpRthMain.Name = "_grpRthMain";
            this._grpRthMain.Size = new System.Drawing.Size(261, 220);
            this._grpRthMain.TabIndex = 0;
            this._grpRthMain.TabStop = false;
            this._grpRthMain.Text = "groupBox1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Controls.Add(this._lblRthTrValueUnit, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this._lblRthTrValue, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._lblRthDiValue, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this._lblRthCSValue, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this._txtRthTrValue, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this._txtRthDiValue, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this._txtRthCSValue, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this._lblRthDiValueUnit, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this._lblRthCSValueUnit, 4, 4);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(15, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(240, 172);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // _lblRthTrValueUnit
            // 
            this._lblRthTrValueUnit.AutoSize = true;
            this._lblRthTrValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblRthTrValueUnit.Location = new System.Drawing.Point(180, 0);
            this._lblRthTrValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblRthTrValueUnit.Name = "_lblRthTrValueUnit";
            this._lblRthTrValueUnit.Size = new System.Drawing.Size(60, 54);
            this._lblRthTrValueUnit.TabIndex = 1;
            this._lblRthTrValueUnit.Text = "lblRthTrValueUnit";
            this._lblRthTrValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblRthTrValue
            // 
            this._lblRthTrValue.AutoSize = true;
            this._lblRthTrValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblRthTrValue.Location = new System.Drawing.Point(0, 0);
            this._lblRthTrValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblRthTrValue.Name = "_lblRthTrValue";
            this._lblRthTrValue.Size = new System.Drawing.Size(70, 54);
            this._lblRthTrValue.TabIndex = 1;
            this._lblRthTrValue.Text = "lblRthTrValue";
            this._lblRthTrValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblRthDiValue
            // 
            this._lblRthDiValue.AutoSize = true;
            this._lblRthDiValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblRthDiValue.Location = new System.Drawing.Point(0, 59);
            this._lblRthDiValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblRthDiValue.Name = "_lblRthDiValue";
            this._lblRthDiValue.Size = new System.Drawing.Size(70, 54);
            this._lblRthDiValue.TabIndex = 1;
            this._lblRthDiValue.Text = "lblRthDiValue";
            this._lblRthDiValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblRthCSValue
            // 
            this._lblRthCSValue.AutoSize = true;
            this._lblRthCSValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblRthCSValue.Location = new System.Drawing.Point(0, 118);
            this._lblRthCSValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblRthCSValue.Name = "_lblRthCSValue";
            this._lblRthCSValue.Size = new System.Drawing.Size(70, 54);
            this._lblRthCSValue.TabIndex = 1;
            this._lblRthCSValue.Text = "_lblRthCSValue";
            this._lblRthCSValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _txtRthTrValue
            // 
            this._txtRthTrValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtRthTrValue.Location = new System.Drawing.Point(75, 0);
            this._txtRthTrValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtRthTrValue.Name = "_txtRthTrValue";
            this._txtRthTrValue.Size = new System.Drawing.Size(100, 25);
            this._txtRthTrValue.TabIndex = 2;
            this._txtRthTrValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _txtRthDiValue
            // 
            this._txtRthDiValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtRthDiValue.Location = new System.Drawing.Point(75, 59);
            this._txtRthDiValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtRthDiValue.Name = "_txtRthDiValue";
            this._txtRthDiValue.Size = new System.Drawing.Size(100, 25);
            this._txtRthDiValue.TabIndex = 2;
            this._txtRthDiValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _txtRthCSValue
            // 
            this._txtRthCSValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtRthCSValue.Location = new System.Drawing.Point(75, 118);
            this._txtRthCSValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtRthCSValue.Name = "_txtRthCSValue";
            this._txtRthCSValue.Size = new System.Drawing.Size(100, 25);
            this._txtRthCSValue.TabIndex = 2;
            this._txtRthCSValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _lblRthDiValueUnit
            // 
            this._lblRthDiValueUnit.AutoSize = true;
            this._lblRthDiValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblRthDiValueUnit.Location = new System.Drawing.Point(180, 59);
            this._lblRthDiValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblRthDiValueUnit.Name = "_lblRthDiValueUnit";
            this._lblRthDiValueUnit.Size = new System.Drawing.Size(60, 54);
            this._lblRthDiValueUnit.TabIndex = 1;
            this._lblRthDiValueUnit.Text = "lblRthDiValueUnit";
            this._lblRthDiValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblRthCSValueUnit
            // 
            this._lblRthCSValueUnit.AutoSize = true;
            this._lblRthCSValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblRthCSValueUnit.Location = new System.Drawing.Point(180, 118);
            this._lblRthCSValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblRthCSValueUnit.Name = "_lblRthCSValueUnit";
            this._lblRthCSValueUnit.Size = new System.Drawing.Size(60, 54);
            this._lblRthCSValueUnit.TabIndex = 1;
            this._lblRthCSValueUnit.Text = "lblRthCSValueUnit";
            this._lblRthCSValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ThermalResistanceCondition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._grpRthMain);
            this.Name = "ThermalResistanceCondition";
            this.Size = new System.Drawing.Size(261, 220);
            this._grpRthMain.ResumeLayout(false);
            this._grpRthMain.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
