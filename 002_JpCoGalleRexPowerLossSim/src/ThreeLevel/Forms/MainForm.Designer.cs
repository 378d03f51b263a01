namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">
        /// マネージ リソースを破棄する場合は true。それ以外の場合は false。
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this._btnOpenRecentDesign = new System.Windows.Forms.Button();
            this._btnOpenRecentDesign2 = new System.Windows.Forms.Button();
            this._btnOpenRecentDesign3 = new System.Windows.Forms.Button();
            this._btnCreateTwoLevelDesign = new System.Windows.Forms.Button();
            this._btnOpenEnGuide = new System.Windows.Forms.Button();
            this._btnOpenJaGuide = new System.Windows.Forms.Button();
            this._grpRecent = new System.Windows.Forms.GroupBox();
            this._btnOpenDesign = new System.Windows.Forms.Button();
            this._grpNew = new System.Windows.Forms.GroupBox();
            this._btnCreateThreeLevelDesign = new System.Windows.Forms.Button();
            this._lblAppTitle = new System.Windows.Forms.Label();
            this._pnlMargin = new System.Windows.Forms.Panel();
            this._lblCustomerInfo = new System.Windows.Forms.Label();
            this._ofdDesignFile = new System.Windows.Forms.OpenFileDialog();
            this._lnkShowAbout = new System.Windows.Forms.LinkLabel();
            this._btnClose = new System.Windows.Forms.Button();
            this._btnParametricSimulation = new System.Windows.Forms.Button();
            this._grpRecent.SuspendLayout();
            this._grpNew.SuspendLayout();
            this._pnlMargin.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btnOpenRecentDesign
            // 
            this._btnOpenRecentDesign.Image = global::Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.CreateNewDesignImage;
            this._btnOpenRecentDesign.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnOpenRecentDesign.Location = new System.Drawing.Point(20, 30);
            this._btnOpenRecentDesign.Name = "_btnOpenRecentDesign";
            this._btnOpenRecentDesign.Size = new System.Drawing.Size(220, 35);
            this._btnOpenRecentDesign.TabIndex = 1;
            this._btnOpenRecentDesign.Text = "btnOpenRecentDesign";
            this._btnOpenRecentDesign.UseVisualStyleBackColor = true;
            this._btnOpenRecentDesign.Click += new System.EventHandler(this.OpenRecentDesign1Button_Click);
            // 
            // _btnOpenRecentDesign2
            // 
            this._btnOpenRecentDesign2.Image = global::Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.CreateNewDesignImage;
            this._btnOpenRecentDesign2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnOpenRecentDesign2.Location = new System.Drawing.Point(20, 70);
            this._btnOpenRecentDesign2.Name = "_btnOpenRecentDesign2";
            this._btnOpenRecentDesign2.Size = new System.Drawing.Size(220, 35);
            this._btnOpenRecentDesign2.TabIndex = 2;
            this._btnOpenRecentDesign2.Text = "btnOpenRecentDesign2";
            this._btnOpenRecentDesign2.UseVisualStyleBackColor = true;
            this._btnOpenRecentDesign2.Click += new System.EventHandler(this.OpenRecentDesign2Button_Click);
            // 
            // _btnOpenRecentDesign3
            // 
            this._btnOpenRecentDesign3.Image = global::Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.CreateNewDesignImage;
            this._btnOpenRecentDesign3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnOpenRecentDesign3.Location = new System.Drawing.Point(20, 110);
            this._btnOpenRecentDesign3.Name = "_btnOpenRecentDesign3";
            this._btnOpenRecentDesign3.Size = new System.Drawing.Size(220, 35);
            this._btnOpenRecentDesign3.TabIndex = 3;
            this._btnOpenRecentDesign3.Text = "btnOpenRecentDesign3";
            this._btnOpenRecentDesign3.UseVisualStyleBackColor = true;
            this._btnOpenRecentDesign3.Click += new System.EventHandler(this.OpenRecentDesign3Button_Click);
            // 
            // _btnCreateTwoLevelDesign
            // 
            this._btnCreateTwoLevelDesign.Image = global::Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.CreateNewDesignImage;
            this._btnCreateTwoLevelDesign.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnCreateTwoLevelDesign.Location = new System.Drawing.Point(20, 30);
            this._btnCreateTwoLevelDesign.Name = "_btnCreateTwoLevelDesign";
            this._btnCreateTwoLevelDesign.Size = new System.Drawing.Size(280, 50);
            this._btnCreateTwoLevelDesign.TabIndex = 1;
            this._btnCreateTwoLevelDesign.Text = "btnCreateTwoLevelDesign";
            this._btnCreateTwoLevelDesign.UseVisualStyleBackColor = true;
            this._btnCreateTwoLevelDesign.Click += new System.EventHandler(this.CreateTwoLevelDesignButton_Click);
            // 
            // _btnOpenEnGuide
            // 
            this._btnOpenEnGuide.Image = global::Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.OpenUserGuideImage;
            this._btnOpenEnGuide.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnOpenEnGuide.Location = new System.Drawing.Point(20, 197);
            this._btnOpenEnGuide.Name = "_btnOpenEnGuide";
            this._btnOpenEnGuide.Size = new System.Drawing.Size(280, 35);
            this._btnOpenEnGuide.TabIndex = 4;
            this._btnOpenEnGuide.Text = "btnOpenEnGuide";
            this._btnOpenEnGuide.UseVisualStyleBackColor = true;
            this._btnOpenEnGuide.Click += new System.EventHandler(this.OpenEnGuideButton_Click);
            // 
            // _btnOpenJaGuide
            // 
            this._btnOpenJaGuide.Image = global::Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.OpenUserGuideImage;
            this._btnOpenJaGuide.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnOpenJaGuide.Location = new System.Drawing.Point(20, 238);
            this._btnOpenJaGuide.Name = "_btnOpenJaGuide";
            this._btnOpenJaGuide.Size = new System.Drawing.Size(280, 35);
            this._btnOpenJaGuide.TabIndex = 5;
            this._btnOpenJaGuide.Text = "btnOpenJaGuide";
            this._btnOpenJaGuide.UseVisualStyleBackColor = true;
            this._btnOpenJaGuide.Click += new System.EventHandler(this.OpenJaGuideButton_Click);
            // 
            // _grpRecent
            // 
            this._grpRecent.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._grpRecent.Controls.Add(this._btnOpenDesign);
            this._grpRecent.Controls.Add(this._btnOpenRecentDesign);
            this._grpRecent.Controls.Add(this._btnOpenRecentDesign2);
            this._grpRecent.Controls.Add(this._btnOpenRecentDesign3);
            this._grpRecent.Location = new System.Drawing.Point(360, 90);
            this._grpRecent.Name = "_grpRecent";
            this._grpRecent.Size = new System.Drawing.Size(260, 205);
            this._grpRecent.TabIndex = 2;
            this._grpRecent.TabStop = false;
            this._grpRecent.Text = "grpRecent";
            // 
            // _btnOpenDesign
            // 
            this._btnOpenDesign.Image = global::Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.OpenDesignImage;
            this._btnOpenDesign.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnOpenDesign.Location = new System.Drawing.Point(20, 150);
            this._btnOpenDesign.Name = "_btnOpenDesign";
            this._btnOpenDesign.Size = new System.Drawing.Size(220, 35);
            this._btnOpenDesign.TabIndex = 4;
            this._btnOpenDesign.Text = "btnOpenDesign";
            this._btnOpenDesign.UseVisualStyleBackColor = true;
            this._btnOpenDesign.Click += new System.EventHandler(this.OpenDesignButton_Click);
            // 
            // _grpNew
            // 
            this._grpNew.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._grpNew.Controls.Add(this._btnParametricSimulation);
            this._grpNew.Controls.Add(this._btnCreateThreeLevelDesign);
            this._grpNew.Controls.Add(this._btnCreateTwoLevelDesign);
            this._grpNew.Controls.Add(this._btnOpenEnGuide);
            this._grpNew.Controls.Add(this._btnOpenJaGuide);
            this._grpNew.Location = new System.Drawing.Point(20, 90);
            this._grpNew.Name = "_grpNew";
            this._grpNew.Size = new System.Drawing.Size(320, 291);
            this._grpNew.TabIndex = 1;
            this._grpNew.TabStop = false;
            this._grpNew.Text = "grpNew";
            // 
            // _btnCreateThreeLevelDesign
            // 
            this._btnCreateThreeLevelDesign.Image = global::Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.CreateNewDesignImage;
            this._btnCreateThreeLevelDesign.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnCreateThreeLevelDesign.Location = new System.Drawing.Point(20, 85);
            this._btnCreateThreeLevelDesign.Name = "_btnCreateThreeLevelDesign";
            this._btnCreateThreeLevelDesign.Size = new System.Drawing.Size(280, 50);
            this._btnCreateThreeLevelDesign.TabIndex = 2;
            this._btnCreateThreeLevelDesign.Text = "btnCreateThreeLevelDesign";
            this._btnCreateThreeLevelDesign.UseVisualStyleBackColor = true;
            this._btnCreateThreeLevelDesign.Click += new System.EventHandler(this.CreateThreeLevelDesignButton_Click);
            // 
            // _lblAppTitle
            // 
            this._lblAppTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this._lblAppTitle.Font = new System.Drawing.Font("Arial", 18F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblAppTitle.ForeColor = System.Drawing.Color.Blue;
            this._lblAppTitle.Location = new System.Drawing.Point(0, 29);
            this._lblAppTitle.Name = "_lblAppTitle";
            this._lblAppTitle.Size = new System.Drawing.Size(638, 28);
            this._lblAppTitle.TabIndex = 0;
            this._lblAppTitle.Text = "lblAppTitle";
            this._lblAppTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnlMargin
            // 
            this._pnlMargin.Controls.Add(this._lblCustomerInfo);
            this._pnlMargin.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlMargin.Location = new System.Drawing.Point(0, 0);
            this._pnlMargin.Name = "_pnlMargin";
            this._pnlMargin.Size = new System.Drawing.Size(638, 29);
            this._pnlMargin.TabIndex = 0;
            // 
            // _lblCustomerInfo
            // 
            this._lblCustomerInfo.AutoSize = true;
            this._lblCustomerInfo.Font = new System.Drawing.Font("Arial", 15F);
            this._lblCustomerInfo.ForeColor = System.Drawing.Color.Blue;
            this._lblCustomerInfo.Location = new System.Drawing.Point(12, 6);
            this._lblCustomerInfo.Name = "_lblCustomerInfo";
            this._lblCustomerInfo.Size = new System.Drawing.Size(62, 23);
            this._lblCustomerInfo.TabIndex = 0;
            this._lblCustomerInfo.Text = "label1";
            // 
            // _lnkShowAbout
            // 
            this._lnkShowAbout.AutoSize = true;
            this._lnkShowAbout.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lnkShowAbout.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this._lnkShowAbout.Location = new System.Drawing.Point(20, 396);
            this._lnkShowAbout.Name = "_lnkShowAbout";
            this._lnkShowAbout.Size = new System.Drawing.Size(100, 17);
            this._lnkShowAbout.TabIndex = 3;
            this._lnkShowAbout.TabStop = true;
            this._lnkShowAbout.Text = "lnkShowAbout";
            this._lnkShowAbout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ShowAboutLinkLabel_LinkClicked);
            // 
            // _btnClose
            // 
            this._btnClose.Location = new System.Drawing.Point(515, 396);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new System.Drawing.Size(100, 30);
            this._btnClose.TabIndex = 4;
            this._btnClose.Text = "btnClose";
            this._btnClose.UseVisualStyleBackColor = true;
            this._btnClose.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // _btnParametricSimulation
            // 
            this._btnParametricSimulation.Image = global::Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.CreateNewDesignImage;
            this._btnParametricSimulation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnParametricSimulation.Location = new System.Drawing.Point(20, 141);
            this._btnParametricSimulation.Name = "_btnParametricSimulation";
            this._btnParametricSimulation.Size = new System.Drawing.Size(280, 50);
            this._btnParametricSimulation.TabIndex = 3;
            this._btnParametricSimulation.Text = "btnParametricSimulation";
            this._btnParametricSimulation.UseVisualStyleBackColor = true;
            this._btnParametricSimulation.Click += new System.EventHandler(this._btnParametricSimulation_Click);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(638, 442);
            this.Controls.Add(this._lnkShowAbout);
            this.Controls.Add(this._btnClose);
            this.Controls.Add(this._lblAppTitle);
            this.Controls.Add(this._pnlMargin);
            this.Controls.Add(this._grpNew);
            this.Controls.Add(this._grpRecent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this._grpRecent.ResumeLayout(false);
            this._grpNew.ResumeLayout(false);
            this._pnlMargin.ResumeLayout(false);
            this._pnlMargin.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button _btnOpenRecentDesign;
        private System.Windows.Forms.Button _btnOpenRecentDesign2;
        private System.Windows.Forms.Button _btnOpenRecentDesign3;
        private System.Windows.Forms.Button _btnCreateTwoLevelDesign;
        private System.Windows.Forms.Button _btnOpenEnGuide;
        private System.Windows.Forms.Button _btnOpenJaGuide;
        private System.Windows.Forms.GroupBox _grpRecent;
        private System.Windows.Forms.GroupBox _grpNew;
        private System.Windows.Forms.Button _btnOpenDesign;
        private System.Windows.Forms.Label _lblAppTitle;
        private System.Windows.Forms.Panel _pnlMargin;
        private System.Windows.Forms.OpenFileDialog _ofdDesignFile;
        private System.Windows.Forms.LinkLabel _lnkShowAbout;
        private System.Windows.Forms.Button _btnCreateThreeLevelDesign;
        private System.Windows.Forms.Label _lblCustomerInfo;
        private System.Windows.Forms.Button _btnParametricSimulation;
        private System.Windows.Forms.Button _btnClose;
    }
}
