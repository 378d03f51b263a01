namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    partial class AboutDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._btnAccept = new System.Windows.Forms.Button();
            this._lblAppName = new System.Windows.Forms.Label();
            this._lblProgramVersion = new System.Windows.Forms.Label();
            this._ds = new SelectGraphDeviceDialogDataSet();
            this._lblDataVersion = new System.Windows.Forms.Label();
            this._lblCopyright = new System.Windows.Forms.Label();
            this._lblCopyright2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this._ds)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btnAccept
            // 
            this._btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnAccept.Location = new System.Drawing.Point(300, 15);
            this._btnAccept.Name = "_btnAccept";
            this._btnAccept.Size = new System.Drawing.Size(80, 25);
            this._btnAccept.TabIndex = 1;
            this._btnAccept.Text = "btnAccept";
            this._btnAccept.UseVisualStyleBackColor = true;
            this._btnAccept.Click += new System.EventHandler(this.AcceptButton_Click);
            // 
            // _lblAppName
            // 
            this._lblAppName.AutoSize = true;
            this._lblAppName.Location = new System.Drawing.Point(60, 25);
            this._lblAppName.Name = "_lblAppName";
            this._lblAppName.Size = new System.Drawing.Size(66, 12);
            this._lblAppName.TabIndex = 0;
            this._lblAppName.Text = "lblAppName";
            // 
            // _lblProgramVersion
            // 
            this._lblProgramVersion.AutoSize = true;
            this._lblProgramVersion.Location = new System.Drawing.Point(80, 45);
            this._lblProgramVersion.Name = "_lblProgramVersion";
            this._lblProgramVersion.Size = new System.Drawing.Size(98, 12);
            this._lblProgramVersion.TabIndex = 0;
            this._lblProgramVersion.Text = "lblProgramVersion";
            // 
            // _ds
            // 
            this._ds.DataSetName = "SelectGraphDeviceDialogDataSet";
            this._ds.Locale = new global::System.Globalization.CultureInfo("en");
            this._ds.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // _lblDataVersion
            // 
            this._lblDataVersion.AutoSize = true;
            this._lblDataVersion.Location = new System.Drawing.Point(80, 65);
            this._lblDataVersion.Name = "_lblDataVersion";
            this._lblDataVersion.Size = new System.Drawing.Size(80, 12);
            this._lblDataVersion.TabIndex = 0;
            this._lblDataVersion.Text = "lblDataVersion";
            // 
            // _lblCopyright
            // 
            this._lblCopyright.AutoSize = true;
            this._lblCopyright.Location = new System.Drawing.Point(40, 100);
            this._lblCopyright.Name = "_lblCopyright";
            this._lblCopyright.Size = new System.Drawing.Size(66, 12);
            this._lblCopyright.TabIndex = 0;
            this._lblCopyright.Text = "lblCopyright";
            // 
            // _lblCopyright2
            // 
            this._lblCopyright2.AutoSize = true;
            this._lblCopyright2.Location = new System.Drawing.Point(40, 120);
            this._lblCopyright2.Name = "_lblCopyright2";
            this._lblCopyright2.Size = new System.Drawing.Size(72, 12);
            this._lblCopyright2.TabIndex = 0;
            this._lblCopyright2.Text = "lblCopyright2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._lblAppName);
            this.panel1.Controls.Add(this._btnAccept);
            this.panel1.Controls.Add(this._lblCopyright2);
            this.panel1.Controls.Add(this._lblProgramVersion);
            this.panel1.Controls.Add(this._lblCopyright);
            this.panel1.Controls.Add(this._lblDataVersion);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(394, 168);
            this.panel1.TabIndex = 2;
            // 
            // AboutDialog
            // 
            this.AcceptButton = this._btnAccept;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelOnPressEscapeKey = true;
            this.ClientSize = new System.Drawing.Size(394, 168);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AboutDialog";
            ((System.ComponentModel.ISupportInitialize)(this._ds)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button _btnAccept;
        private System.Windows.Forms.Label _lblAppName;
        private System.Windows.Forms.Label _lblProgramVersion;
        private SelectGraphDeviceDialogDataSet _ds;
        private System.Windows.Forms.Label _lblDataVersion;
        private System.Windows.Forms.Label _lblCopyright;
        private System.Windows.Forms.Label _lblCopyright2;
        private System.Windows.Forms.Panel panel1;
    }
}
