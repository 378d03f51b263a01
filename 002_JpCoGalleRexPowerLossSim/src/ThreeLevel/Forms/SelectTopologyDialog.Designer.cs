namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    partial class SelectTopologyDialog : BaseForm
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

        /// <summary>
        /// Designer support method.
        /// </summary>
        private void InitializeComponent()
        {
            _grpTwoLevel = new System.Windows.Forms.GroupBox();
            _grpSinusoidalCurrent = new System.Windows.Forms.GroupBox();
            _rdoSinusoidal = new System.Windows.Forms.RadioButton();
            _rdoTwoPhase = new System.Windows.Forms.RadioButton();
            _rdoSVPWM = new System.Windows.Forms.RadioButton();
            _rdoTwoPhaseII = new System.Windows.Forms.RadioButton();
            _grpChopper = new System.Windows.Forms.GroupBox();
            _rdoDown = new System.Windows.Forms.RadioButton();
            _rdoBoost = new System.Windows.Forms.RadioButton();
            _grpSixSteps = new System.Windows.Forms.GroupBox();
            _rdoHighsideChopping = new System.Windows.Forms.RadioButton();
            _rdoFirstHalfChopping = new System.Windows.Forms.RadioButton();
            _rdoITypeNPCTwo = new System.Windows.Forms.RadioButton();
            _rdoITypeNPCOne = new System.Windows.Forms.RadioButton();
            _rdoTtypeACswitchNPC = new System.Windows.Forms.RadioButton();
            _grpThreeLevel = new System.Windows.Forms.GroupBox();
            _btnCancel = new System.Windows.Forms.Button();
            _btnAccept = new System.Windows.Forms.Button();
            _grpOthers = new System.Windows.Forms.GroupBox();
            _rdoMotorLock = new System.Windows.Forms.RadioButton();
            this._grpTwoLevel.SuspendLayout();
            this._grpSinusoidalCurrent.SuspendLayout();
            this._grpChopper.SuspendLayout();
            this._grpSixSteps.SuspendLayout();
            this._grpThreeLevel.SuspendLayout();
            this._grpOthers.SuspendLayout();
            this.SuspendLayout();
            this._rdoHighsideChopping.AutoSize = true;
            this._rdoHighsideChopping.BackColor = System.Drawing.SystemColors.Control;
            this._rdoHighsideChopping.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._rdoHighsideChopping.Location = new System.Drawing.Point(12, 28);
            this._rdoHighsideChopping.Name = "_rdoHighsideChopping";
            this._rdoHighsideChopping.Size = new System.Drawing.Size(182, 22);
            this._rdoHighsideChopping.TabIndex = 4;
            this._rdoHighsideChopping.TabStop = true;
            this._rdoHighsideChopping.Text = "rdoHighsideChopping";
            this._rdoHighsideChopping.UseVisualStyleBackColor = false;
            this._rdoHighsideChopping.CheckedChanged += new System.EventHandler(this.ModulationRadioButton_CheckedChanged);
            // 
            // _rdoFirstHalfChopping
            // 
            this._rdoFirstHalfChopping.AutoSize = true;
            this._rdoFirstHalfChopping.BackColor = System.Drawing.SystemColors.Control;
            this._rdoFirstHalfChopping.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._rdoFirstHalfChopping.Location = new System.Drawing.Point(11, 54);
            this._rdoFirstHalfChopping.Name = "_rdoFirstHalfChopping";
            this._rdoFirstHalfChopping.Size = new System.Drawing.Size(179, 22);
            this._rdoFirstHalfChopping.TabIndex = 5;
            this._rdoFirstHalfChopping.TabStop = true;
            this._rdoFirstHalfChopping.Text = "rdoFirstHalfChopping";
            this._rdoFirstHalfChopping.UseVisualStyleBackColor = false;
            this._rdoFirstHalfChopping.CheckedChanged += new System.EventHandler(this.ModulationRadioButton_CheckedChanged);
            // 
            // _rdoDown
            // 
            this._rdoDown.AutoSize = true;
            this._rdoDown.BackColor = System.Drawing.SystemColors.Control;
            this._rdoDown.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._rdoDown.Location = new System.Drawing.Point(11, 28);
            this._rdoDown.Name = "_rdoDown";
            this._rdoDown.Size = new System.Drawing.Size(90, 22);
            this._rdoDown.TabIndex = 6;
            this._rdoDown.TabStop = true;
            this._rdoDown.Text = "rdoDown";
            this._rdoDown.UseVisualStyleBackColor = false;
            this._rdoDown.CheckedChanged += new System.EventHandler(this.ModulationRadioButton_CheckedChanged);
            // 
            // _rdoBoost
            // 
            this._rdoBoost.AutoSize = true;
            this._rdoBoost.BackColor = System.Drawing.SystemColors.Control;
            this._rdoBoost.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._rdoBoost.Location = new System.Drawing.Point(11, 54);
            this._rdoBoost.Name = "_rdoBoost";
            this._rdoBoost.Size = new System.Drawing.Size(92, 22);
            this._rdoBoost.TabIndex = 7;
            this._rdoBoost.TabStop = true;
            this._rdoBoost.Text = "rdoBoost";
            this._rdoBoost.UseVisualStyleBackColor = false;
            this._rdoBoost.CheckedChanged += new System.EventHandler(this.ModulationRadioButton_CheckedChanged);
            // 
            // _grpTwoLevel
            // 
            this._grpTwoLevel.BackColor = System.Drawing.SystemColors.Control;
            this._grpTwoLevel.Controls.Add(this._grpOthers);
            this._grpTwoLevel.Controls.Add(this._grpSinusoidalCurrent);
            this._grpTwoLevel.Controls.Add(this._grpChopper);
            this._grpTwoLevel.Controls.Add(this._grpSixSteps);
            this._grpTwoLevel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._grpTwoLevel.Location = new System.Drawing.Point(11, 13);
            this._grpTwoLevel.Name = "_grpTwoLevel";
            this._grpTwoLevel.Size = new System.Drawing.Size(661, 195);
            this._grpTwoLevel.TabIndex = 11;
            this._grpTwoLevel.TabStop = false;
            this._grpTwoLevel.Text = "grpTwoLevel";
            // 
            // _grpSinusoidalCurrent
            // 
            this._grpSinusoidalCurrent.BackColor = System.Drawing.SystemColors.Control;
            this._grpSinusoidalCurrent.Controls.Add(this._rdoSinusoidal);
            this._grpSinusoidalCurrent.Controls.Add(this._rdoTwoPhase);
            this._grpSinusoidalCurrent.Controls.Add(this._rdoSVPWM);
            this._grpSinusoidalCurrent.Controls.Add(this._rdoTwoPhaseII);
            this._grpSinusoidalCurrent.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._grpSinusoidalCurrent.Location = new System.Drawing.Point(15, 34);
            this._grpSinusoidalCurrent.Name = "_grpSinusoidalCurrent";
            this._grpSinusoidalCurrent.Size = new System.Drawing.Size(189, 155);
            this._grpSinusoidalCurrent.TabIndex = 12;
            this._grpSinusoidalCurrent.TabStop = false;
            this._grpSinusoidalCurrent.Text = "grpSinusoidalCurrent";
            // 
            // _rdoSinusoidal
            // 
            this._rdoSinusoidal.AutoSize = true;
            this._rdoSinusoidal.BackColor = System.Drawing.SystemColors.Control;
            this._rdoSinusoidal.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._rdoSinusoidal.Location = new System.Drawing.Point(11, 28);
            this._rdoSinusoidal.Name = "_rdoSinusoidal";
            this._rdoSinusoidal.Size = new System.Drawing.Size(124, 22);
            this._rdoSinusoidal.TabIndex = 0;
            this._rdoSinusoidal.TabStop = true;
            this._rdoSinusoidal.Text = "rdoSinusoidal";
            this._rdoSinusoidal.UseVisualStyleBackColor = false;
            this._rdoSinusoidal.CheckedChanged += new System.EventHandler(this.ModulationRadioButton_CheckedChanged);
            // 
            // _rdoTwoPhase
            // 
            this._rdoTwoPhase.AutoSize = true;
            this._rdoTwoPhase.BackColor = System.Drawing.SystemColors.Control;
            this._rdoTwoPhase.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._rdoTwoPhase.Location = new System.Drawing.Point(11, 80);
            this._rdoTwoPhase.Name = "_rdoTwoPhase";
            this._rdoTwoPhase.Size = new System.Drawing.Size(123, 22);
            this._rdoTwoPhase.TabIndex = 2;
            this._rdoTwoPhase.TabStop = true;
            this._rdoTwoPhase.Text = "rdoTwoPhase";
            this._rdoTwoPhase.UseVisualStyleBackColor = false;
            this._rdoTwoPhase.CheckedChanged += new System.EventHandler(this.ModulationRadioButton_CheckedChanged);
            // 
            // _rdoSVPWM
            // 
            this._rdoSVPWM.AutoSize = true;
            this._rdoSVPWM.BackColor = System.Drawing.SystemColors.Control;
            this._rdoSVPWM.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._rdoSVPWM.Location = new System.Drawing.Point(11, 54);
            this._rdoSVPWM.Name = "_rdoSVPWM";
            this._rdoSVPWM.Size = new System.Drawing.Size(105, 22);
            this._rdoSVPWM.TabIndex = 1;
            this._rdoSVPWM.TabStop = true;
            this._rdoSVPWM.Text = "rdoSVPWM";
            this._rdoSVPWM.UseVisualStyleBackColor = false;
            this._rdoSVPWM.CheckedChanged += new System.EventHandler(this.ModulationRadioButton_CheckedChanged);
            // 
            // _rdoTwoPhaseII
            // 
            this._rdoTwoPhaseII.AutoSize = true;
            this._rdoTwoPhaseII.BackColor = System.Drawing.SystemColors.Control;
            this._rdoTwoPhaseII.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._rdoTwoPhaseII.Location = new System.Drawing.Point(11, 106);
            this._rdoTwoPhaseII.Name = "_rdoTwoPhaseII";
            this._rdoTwoPhaseII.Size = new System.Drawing.Size(131, 22);
            this._rdoTwoPhaseII.TabIndex = 3;
            this._rdoTwoPhaseII.TabStop = true;
            this._rdoTwoPhaseII.Text = "rdoTwoPhaseII";
            this._rdoTwoPhaseII.UseVisualStyleBackColor = false;
            this._rdoTwoPhaseII.CheckedChanged += new System.EventHandler(this.ModulationRadioButton_CheckedChanged);
            // 
            // _grpChopper
            // 
            this._grpChopper.BackColor = System.Drawing.SystemColors.Control;
            this._grpChopper.Controls.Add(this._rdoDown);
            this._grpChopper.Controls.Add(this._rdoBoost);
            this._grpChopper.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._grpChopper.Location = new System.Drawing.Point(436, 34);
            this._grpChopper.Name = "_grpChopper";
            this._grpChopper.Size = new System.Drawing.Size(200, 86);
            this._grpChopper.TabIndex = 14;
            this._grpChopper.TabStop = false;
            this._grpChopper.Text = "grpChopper";
            // 
            // _grpSixSteps
            // 
            this._grpSixSteps.BackColor = System.Drawing.SystemColors.Control;
            this._grpSixSteps.Controls.Add(this._rdoHighsideChopping);
            this._grpSixSteps.Controls.Add(this._rdoFirstHalfChopping);
            this._grpSixSteps.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._grpSixSteps.Location = new System.Drawing.Point(227, 34);
            this._grpSixSteps.Name = "_grpSixSteps";
            this._grpSixSteps.Size = new System.Drawing.Size(188, 86);
            this._grpSixSteps.TabIndex = 13;
            this._grpSixSteps.TabStop = false;
            this._grpSixSteps.Text = "grpSixSteps";
            // 
            // _rdoITypeNPCTwo
            // 
            this._rdoITypeNPCTwo.AutoSize = true;
            this._rdoITypeNPCTwo.BackColor = System.Drawing.SystemColors.Control;
            this._rdoITypeNPCTwo.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._rdoITypeNPCTwo.Location = new System.Drawing.Point(232, 42);
            this._rdoITypeNPCTwo.Name = "_rdoITypeNPCTwo";
            this._rdoITypeNPCTwo.Size = new System.Drawing.Size(149, 22);
            this._rdoITypeNPCTwo.TabIndex = 9;
            this._rdoITypeNPCTwo.TabStop = true;
            this._rdoITypeNPCTwo.Text = "rdoITypeNPCTwo";
            this._rdoITypeNPCTwo.UseVisualStyleBackColor = false;
            this._rdoITypeNPCTwo.CheckedChanged += new System.EventHandler(this.ModulationRadioButton_CheckedChanged);
            // 
            // _rdoITypeNPCOne
            // 
            this._rdoITypeNPCOne.AutoSize = true;
            this._rdoITypeNPCOne.BackColor = System.Drawing.SystemColors.Control;
            this._rdoITypeNPCOne.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._rdoITypeNPCOne.Location = new System.Drawing.Point(26, 42);
            this._rdoITypeNPCOne.Name = "_rdoITypeNPCOne";
            this._rdoITypeNPCOne.Size = new System.Drawing.Size(150, 22);
            this._rdoITypeNPCOne.TabIndex = 8;
            this._rdoITypeNPCOne.TabStop = true;
            this._rdoITypeNPCOne.Text = "rdoITypeNPCOne";
            this._rdoITypeNPCOne.UseVisualStyleBackColor = false;
            this._rdoITypeNPCOne.CheckedChanged += new System.EventHandler(this.ModulationRadioButton_CheckedChanged);
            // 
            // _rdoTtypeACswitchNPC
            // 
            this._rdoTtypeACswitchNPC.AutoSize = true;
            this._rdoTtypeACswitchNPC.BackColor = System.Drawing.SystemColors.Control;
            this._rdoTtypeACswitchNPC.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._rdoTtypeACswitchNPC.Location = new System.Drawing.Point(447, 42);
            this._rdoTtypeACswitchNPC.Name = "_rdoTtypeACswitchNPC";
            this._rdoTtypeACswitchNPC.Size = new System.Drawing.Size(187, 22);
            this._rdoTtypeACswitchNPC.TabIndex = 10;
            this._rdoTtypeACswitchNPC.TabStop = true;
            this._rdoTtypeACswitchNPC.Text = "rdoTtypeACswitchNPC";
            this._rdoTtypeACswitchNPC.UseVisualStyleBackColor = false;
            this._rdoTtypeACswitchNPC.CheckedChanged += new System.EventHandler(this.ModulationRadioButton_CheckedChanged);
            // 
            // _grpThreeLevel
            // 
            this._grpThreeLevel.BackColor = System.Drawing.SystemColors.Control;
            this._grpThreeLevel.Controls.Add(this._rdoITypeNPCOne);
            this._grpThreeLevel.Controls.Add(this._rdoTtypeACswitchNPC);
            this._grpThreeLevel.Controls.Add(this._rdoITypeNPCTwo);
            this._grpThreeLevel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._grpThreeLevel.Location = new System.Drawing.Point(11, 232);
            this._grpThreeLevel.Name = "_grpThreeLevel";
            this._grpThreeLevel.Size = new System.Drawing.Size(661, 92);
            this._grpThreeLevel.TabIndex = 12;
            this._grpThreeLevel.TabStop = false;
            this._grpThreeLevel.Text = "grpThreeLevel";
            // 
            // _btnCancel
            // 
            this._btnCancel.Location = new System.Drawing.Point(584, 347);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(88, 23);
            this._btnCancel.TabIndex = 13;
            this._btnCancel.Text = "btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _btnAccept
            // 
            this._btnAccept.Location = new System.Drawing.Point(490, 347);
            this._btnAccept.Name = "_btnAccept";
            this._btnAccept.Size = new System.Drawing.Size(88, 23);
            this._btnAccept.TabIndex = 14;
            this._btnAccept.Text = "btnAccept";
            this._btnAccept.UseVisualStyleBackColor = true;
            this._btnAccept.Click += new System.EventHandler(this._btnAccept_Click);
            // 
            // _grpOthers
            // 
            this._grpOthers.BackColor = System.Drawing.SystemColors.Control;
            this._grpOthers.Controls.Add(this._rdoMotorLock);
            this._grpOthers.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._grpOthers.Location = new System.Drawing.Point(227, 127);
            this._grpOthers.Name = "_grpOthers";
            this._grpOthers.Size = new System.Drawing.Size(409, 62);
            this._grpOthers.TabIndex = 15;
            this._grpOthers.TabStop = false;
            this._grpOthers.Text = "grpOthers";
            // 
            // _rdoMotorLock
            // 
            this._rdoMotorLock.AutoSize = true;
            this._rdoMotorLock.BackColor = System.Drawing.SystemColors.Control;
            this._rdoMotorLock.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._rdoMotorLock.Location = new System.Drawing.Point(11, 28);
            this._rdoMotorLock.Name = "_rdoMotorLock";
            this._rdoMotorLock.Size = new System.Drawing.Size(126, 22);
            this._rdoMotorLock.TabIndex = 6;
            this._rdoMotorLock.TabStop = true;
            this._rdoMotorLock.Text = "rdoMotorLock";
            this._rdoMotorLock.UseVisualStyleBackColor = false;
            this._rdoMotorLock.CheckedChanged += new System.EventHandler(this.ModulationRadioButton_CheckedChanged);
            // 
            // SelectTopologyDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(686, 383);
            this.Controls.Add(this._btnAccept);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._grpThreeLevel);
            this.Controls.Add(this._grpTwoLevel);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectTopologyDialog";
            this.Text = "SelectTopologyDialog";
            this._grpTwoLevel.ResumeLayout(false);
            this._grpSinusoidalCurrent.ResumeLayout(false);
            this._grpSinusoidalCurrent.PerformLayout();
            this._grpChopper.ResumeLayout(false);
            this._grpChopper.PerformLayout();
            this._grpSixSteps.ResumeLayout(false);
            this._grpSixSteps.PerformLayout();
            this._grpThreeLevel.ResumeLayout(false);
            this._grpThreeLevel.PerformLayout();
            this._grpOthers.ResumeLayout(false);
            this._grpOthers.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton _rdoHighsideChopping;
        private System.Windows.Forms.RadioButton _rdoFirstHalfChopping;
        private System.Windows.Forms.RadioButton _rdoDown;
        private System.Windows.Forms.RadioButton _rdoBoost;
        private System.Windows.Forms.GroupBox _grpTwoLevel;
        private System.Windows.Forms.GroupBox _grpChopper;
        private System.Windows.Forms.GroupBox _grpSixSteps;
        private System.Windows.Forms.GroupBox _grpSinusoidalCurrent;
        private System.Windows.Forms.RadioButton _rdoSinusoidal;
        private System.Windows.Forms.RadioButton _rdoTwoPhase;
        private System.Windows.Forms.RadioButton _rdoSVPWM;
        private System.Windows.Forms.RadioButton _rdoTwoPhaseII;
        private System.Windows.Forms.RadioButton _rdoITypeNPCTwo;
        private System.Windows.Forms.RadioButton _rdoITypeNPCOne;
        private System.Windows.Forms.RadioButton _rdoTtypeACswitchNPC;
        private System.Windows.Forms.GroupBox _grpThreeLevel;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnAccept;
        private System.Windows.Forms.GroupBox _grpOthers;
        private System.Windows.Forms.RadioButton _rdoMotorLock;
    }
}
