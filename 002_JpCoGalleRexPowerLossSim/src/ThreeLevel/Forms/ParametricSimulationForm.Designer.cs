namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    partial class ParametricSimulationForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this._btnSimulate = new System.Windows.Forms.Button();
            this._btnLoadDesign = new System.Windows.Forms.Button();
            this._btnSaveDesign = new System.Windows.Forms.Button();
            this._btnSaveDesignAs = new System.Windows.Forms.Button();
            this._pnlSimulations = new System.Windows.Forms.Panel();
            this._sfdCsvFile = new System.Windows.Forms.SaveFileDialog();
            this._ofdXmlFile = new System.Windows.Forms.OpenFileDialog();
            this._btnAddSimulation = new System.Windows.Forms.Button();
            this._cboGraphY2AxisItem = new System.Windows.Forms.ComboBox();
            this._cboGraphYAxisItem = new System.Windows.Forms.ComboBox();
            this._cboGraphXAxisItem = new System.Windows.Forms.ComboBox();
            this._lblGraphAxisY2 = new System.Windows.Forms.Label();
            this._lblGraphAxisY = new System.Windows.Forms.Label();
            this._lblGraphAxisX = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _btnSimulate
            // 
            this._btnSimulate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSimulate.Location = new System.Drawing.Point(811, 618);
            this._btnSimulate.Name = "_btnSimulate";
            this._btnSimulate.Size = new System.Drawing.Size(129, 25);
            this._btnSimulate.TabIndex = 7;
            this._btnSimulate.Text = "btnSimulate";
            this._btnSimulate.UseVisualStyleBackColor = true;
            this._btnSimulate.Click += new System.EventHandler(this._btnSimulate_Click);
            // 
            // _btnLoadDesign
            // 
            this._btnLoadDesign.Image = global::Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.OpenDesignImage;
            this._btnLoadDesign.Location = new System.Drawing.Point(10, 10);
            this._btnLoadDesign.Margin = new System.Windows.Forms.Padding(0);
            this._btnLoadDesign.Name = "_btnLoadDesign";
            this._btnLoadDesign.Size = new System.Drawing.Size(40, 40);
            this._btnLoadDesign.TabIndex = 1;
            this._btnLoadDesign.UseVisualStyleBackColor = true;
            this._btnLoadDesign.Click += new System.EventHandler(this._btnLoadDesign_Click);
            // 
            // _btnSaveDesign
            // 
            this._btnSaveDesign.Image = global::Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.SaveDesignImage;
            this._btnSaveDesign.Location = new System.Drawing.Point(55, 10);
            this._btnSaveDesign.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this._btnSaveDesign.Name = "_btnSaveDesign";
            this._btnSaveDesign.Size = new System.Drawing.Size(40, 40);
            this._btnSaveDesign.TabIndex = 2;
            this._btnSaveDesign.UseVisualStyleBackColor = true;
            this._btnSaveDesign.Click += new System.EventHandler(this._btnSaveDesign_Click);
            // 
            // _btnSaveDesignAs
            // 
            this._btnSaveDesignAs.Image = global::Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.SaveDesignAsImage;
            this._btnSaveDesignAs.Location = new System.Drawing.Point(100, 10);
            this._btnSaveDesignAs.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this._btnSaveDesignAs.Name = "_btnSaveDesignAs";
            this._btnSaveDesignAs.Size = new System.Drawing.Size(40, 40);
            this._btnSaveDesignAs.TabIndex = 3;
            this._btnSaveDesignAs.UseVisualStyleBackColor = true;
            this._btnSaveDesignAs.Click += new System.EventHandler(this._btnSaveDesignAs_Click);
            // 
            // _pnlSimulations
            // 
            this._pnlSimulations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pnlSimulations.AutoScroll = true;
            this._pnlSimulations.Location = new System.Drawing.Point(10, 58);
            this._pnlSimulations.Name = "_pnlSimulations";
            this._pnlSimulations.Size = new System.Drawing.Size(933, 545);
            this._pnlSimulations.TabIndex = 5;
            // 
            // _btnAddSimulation
            // 
            this._btnAddSimulation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnAddSimulation.Location = new System.Drawing.Point(748, 19);
            this._btnAddSimulation.Name = "_btnAddSimulation";
            this._btnAddSimulation.Size = new System.Drawing.Size(192, 23);
            this._btnAddSimulation.TabIndex = 4;
            this._btnAddSimulation.Text = "btnAddSimulation";
            this._btnAddSimulation.UseVisualStyleBackColor = true;
            this._btnAddSimulation.Click += new System.EventHandler(this._btnAddSimulation_Click);
            // 
            // _cboGraphY2AxisItem
            // 
            this._cboGraphY2AxisItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._cboGraphY2AxisItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboGraphY2AxisItem.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._cboGraphY2AxisItem.Location = new System.Drawing.Point(636, 618);
            this._cboGraphY2AxisItem.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this._cboGraphY2AxisItem.Name = "_cboGraphY2AxisItem";
            this._cboGraphY2AxisItem.Size = new System.Drawing.Size(157, 24);
            this._cboGraphY2AxisItem.TabIndex = 7;
            this._cboGraphY2AxisItem.SelectedIndexChanged += new System.EventHandler(this._cboGraphY2AxisItem_SelectedIndexChanged);
            // 
            // _cboGraphYAxisItem
            // 
            this._cboGraphYAxisItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._cboGraphYAxisItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboGraphYAxisItem.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._cboGraphYAxisItem.Location = new System.Drawing.Point(443, 618);
            this._cboGraphYAxisItem.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this._cboGraphYAxisItem.Name = "_cboGraphYAxisItem";
            this._cboGraphYAxisItem.Size = new System.Drawing.Size(157, 24);
            this._cboGraphYAxisItem.TabIndex = 8;
            this._cboGraphYAxisItem.SelectedIndexChanged += new System.EventHandler(this._cboGraphYAxisItem_SelectedIndexChanged);
            // 
            // _cboGraphXAxisItem
            // 
            this._cboGraphXAxisItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._cboGraphXAxisItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboGraphXAxisItem.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._cboGraphXAxisItem.Location = new System.Drawing.Point(324, 618);
            this._cboGraphXAxisItem.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this._cboGraphXAxisItem.Name = "_cboGraphXAxisItem";
            this._cboGraphXAxisItem.Size = new System.Drawing.Size(90, 24);
            this._cboGraphXAxisItem.TabIndex = 9;
            this._cboGraphXAxisItem.SelectedIndexChanged += new System.EventHandler(this._cboGraphXAxisItem_SelectedIndexChanged);
            // 
            // _lblGraphAxisY2
            // 
            this._lblGraphAxisY2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._lblGraphAxisY2.AutoSize = true;
            this._lblGraphAxisY2.Location = new System.Drawing.Point(603, 622);
            this._lblGraphAxisY2.Name = "_lblGraphAxisY2";
            this._lblGraphAxisY2.Size = new System.Drawing.Size(116, 18);
            this._lblGraphAxisY2.TabIndex = 5;
            this._lblGraphAxisY2.Text = "lblGraphAxisY2";
            // 
            // _lblGraphAxisY
            // 
            this._lblGraphAxisY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._lblGraphAxisY.AutoSize = true;
            this._lblGraphAxisY.Location = new System.Drawing.Point(417, 622);
            this._lblGraphAxisY.Name = "_lblGraphAxisY";
            this._lblGraphAxisY.Size = new System.Drawing.Size(108, 18);
            this._lblGraphAxisY.TabIndex = 4;
            this._lblGraphAxisY.Text = "lblGraphAxisY";
            // 
            // _lblGraphAxisX
            // 
            this._lblGraphAxisX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._lblGraphAxisX.AutoSize = true;
            this._lblGraphAxisX.Location = new System.Drawing.Point(298, 622);
            this._lblGraphAxisX.Name = "_lblGraphAxisX";
            this._lblGraphAxisX.Size = new System.Drawing.Size(108, 18);
            this._lblGraphAxisX.TabIndex = 6;
            this._lblGraphAxisX.Text = "lblGraphAxisX";
            // 
            // ParametricSimulationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(952, 671);
            this.Controls.Add(this._cboGraphY2AxisItem);
            this.Controls.Add(this._pnlSimulations);
            this.Controls.Add(this._cboGraphYAxisItem);
            this.Controls.Add(this._btnLoadDesign);
            this.Controls.Add(this._cboGraphXAxisItem);
            this.Controls.Add(this._lblGraphAxisY2);
            this.Controls.Add(this._btnSaveDesign);
            this.Controls.Add(this._lblGraphAxisY);
            this.Controls.Add(this._btnSaveDesignAs);
            this.Controls.Add(this._lblGraphAxisX);
            this.Controls.Add(this._btnSimulate);
            this.Controls.Add(this._btnAddSimulation);
            this.Name = "ParametricSimulationForm";
            this.Text = "ParametricSimulationForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ParametricSimulationForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ParametricSimulationForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button _btnSimulate;
        private System.Windows.Forms.Button _btnLoadDesign;
        private System.Windows.Forms.Button _btnSaveDesign;
        private System.Windows.Forms.Button _btnSaveDesignAs;
        public System.Windows.Forms.Panel _pnlSimulations;
        private System.Windows.Forms.SaveFileDialog _sfdCsvFile;
        private System.Windows.Forms.OpenFileDialog _ofdXmlFile;
        private System.Windows.Forms.Button _btnAddSimulation;
        private System.Windows.Forms.ComboBox _cboGraphY2AxisItem;
        private System.Windows.Forms.ComboBox _cboGraphYAxisItem;
        private System.Windows.Forms.ComboBox _cboGraphXAxisItem;
        private System.Windows.Forms.Label _lblGraphAxisY2;
        private System.Windows.Forms.Label _lblGraphAxisY;
        private System.Windows.Forms.Label _lblGraphAxisX;
    }
}
