/*
 * Builds a WinForms panel with a "Link" heading and two rows, application notes and data sheets,
 * each holding an English and a Japanese link label. A click on a link goes to a private
 * LinkClicked handler, which calls a protected virtual On method, which raises the matching public
 * event with this control as sender and EventArgs.Empty. The control opens nothing itself, so the
 * host must subscribe to the events. The constructor runs the designer layout first and then
 * applies resource texts and link colours.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;



namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms

{

    public class DataSheetCtrl : BaseCtrl

    {

        #region メンバ変数



        private IContainer components = null;



        private System.Windows.Forms.LinkLabel _lnkOpenJaAppNote;

        private System.Windows.Forms.LinkLabel _lnkOpenEnAppNote;

        private System.Windows.Forms.Label _lblAppNote;

        private System.Windows.Forms.Label _lblDataSheet;

        private System.Windows.Forms.LinkLabel _lnkOpenJaDataSheet;

        private System.Windows.Forms.LinkLabel _lnkOpenEnDataSheet;

        private System.Windows.Forms.Label _lblLink;



        #endregion



        #region イベント



        [System.ComponentModel.Description("英語のデータ シートを開くための LinkLabel が、クリックされたときに発生します。")]

        public event EventHandler OpenEnDataSheetLinkLabelClick;



        [System.ComponentModel.Description("日本語データ シートを開くための LinkLabel が、クリックされたときに発生します。")]

        public event EventHandler OpenJaDataSheetLinkLabelClick;



        [System.ComponentModel.Description("英語のアプリケーションノートを開くための LinkLabel が、クリックされたときに発生します。")]

        public event EventHandler OpenEnAppNoteLinkLabelClick;



        [System.ComponentModel.Description("日本語アプリケーションノートを開くための LinkLabel が、クリックされたときに発生します。")]

        public event EventHandler OpenJaAppNoteLinkLabelClick;



        #endregion



        #region コンストラクタ



        public DataSheetCtrl()

        {

            // Must run first, because every control field is null until InitializeComponent
            // creates it, and the text and colour assignments below would throw otherwise.
            InitializeComponent();



            _lblAppNote.Text = Resources.DataSheetCtrl_lblAppNote;

            _lblDataSheet.Text = Resources.DataSheetCtrl_lblDataSheet;



            _lnkOpenEnAppNote.Text = Resources.DataSheetCtrl_lnkOpenEnAppNote;

            // LinkColor is white from the designer; copying it into the active and visited colours
            // keeps the text white on its coloured background while pressed and after a click.
            _lnkOpenEnAppNote.ActiveLinkColor = _lnkOpenEnAppNote.LinkColor;

            _lnkOpenEnAppNote.VisitedLinkColor = _lnkOpenEnAppNote.LinkColor;



            _lnkOpenJaAppNote.Text = Resources.DataSheetCtrl_lnkOpenJaAppNote;

            _lnkOpenJaAppNote.ActiveLinkColor = _lnkOpenJaAppNote.LinkColor;

            _lnkOpenJaAppNote.VisitedLinkColor = _lnkOpenJaAppNote.LinkColor;



            _lnkOpenEnDataSheet.Text = Resources.DataSheetCtrl_lnkOpenEnDataSheet;

            _lnkOpenEnDataSheet.ActiveLinkColor = _lnkOpenEnDataSheet.LinkColor;

            _lnkOpenEnDataSheet.VisitedLinkColor = _lnkOpenEnDataSheet.LinkColor;



            _lnkOpenJaDataSheet.Text = Resources.DataSheetCtrl_lnkOpenJaDataSheet;

            _lnkOpenJaDataSheet.ActiveLinkColor = _lnkOpenJaDataSheet.LinkColor;

            _lnkOpenJaDataSheet.VisitedLinkColor = _lnkOpenJaDataSheet.LinkColor;

        }



        #endregion



        #region イベントハンドラ



        /// <summary>
        /// Wired to _lnkOpenEnDataSheet.LinkClicked in InitializeComponent; sender and e are
        /// dropped, so subscribers only learn which link was clicked by which event fires.
        /// </summary>
        private void OpenEnDataSheetLinkLabel_LinkClicked(object sender,

                                            LinkLabelLinkClickedEventArgs e)

        {

            OnOpenEnDataSheetLinkLabelClick();

        }



        private void OpenJaDataSheetLinkLabel_LinkClicked(object sender,

                                            LinkLabelLinkClickedEventArgs e)

        {

            OnOpenJaDataSheetLinkLabelClick();

        }



        private void OpenEnAppNoteLinkLabel_LinkClicked(object sender,

                                            LinkLabelLinkClickedEventArgs e)

        {

            OnOpenEnAppNoteLinkLabelClick();

        }



        private void OpenJaAppNoteLinkLabel_LinkClicked(object sender,

                                            LinkLabelLinkClickedEventArgs e)

        {

            OnOpenJaAppNoteLinkLabelClick();

        }



        #endregion



        #region オーバーライドメソッド



        /// <summary>
        /// Being protected virtual, a derived control can override this to change or suppress
        /// raising the event.
        /// </summary>
        protected virtual void OnOpenEnDataSheetLinkLabelClick()

        {

            // With no subscribers the event field is null and invoking it would throw a
            // NullReferenceException, so a click then does nothing.
            if (OpenEnDataSheetLinkLabelClick == null)

            {

                return;

            }

            OpenEnDataSheetLinkLabelClick(this, EventArgs.Empty);

        }



        protected virtual void OnOpenJaDataSheetLinkLabelClick()

        {

            if (OpenJaDataSheetLinkLabelClick == null)

            {

                return;

            }

            OpenJaDataSheetLinkLabelClick(this, EventArgs.Empty);

        }



        protected virtual void OnOpenEnAppNoteLinkLabelClick()

        {

            if (OpenEnAppNoteLinkLabelClick == null)

            {

                return;

            }

            OpenEnAppNoteLinkLabelClick(this, EventArgs.Empty);

        }



        protected virtual void OnOpenJaAppNoteLinkLabelClick()

        {

            if (OpenJaAppNoteLinkLabelClick == null)

            {

                return;

            }

            OpenJaAppNoteLinkLabelClick(this, EventArgs.Empty);

        }



        /// <summary>
        /// Releases the components container when it has one, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)

        {

            if (disposing && components != null)

            {

                components.Dispose();

            }

            base.Dispose(disposing);

        }



        #endregion



        #region Windows フォーム デザイナで生成されたコード



        /// <summary>
        /// Lays out a grid: heading at y 0, application-note row at y 20, data-sheet row at y 40;
        /// captions fill x 0 to 100, blue English links sit at x 100 and red Japanese links at x
        /// 130. The Text values set here are overwritten by the constructor from resources.
        /// </summary>
        private void InitializeComponent()

        {

            this._lnkOpenJaAppNote = new System.Windows.Forms.LinkLabel();

            this._lnkOpenEnAppNote = new System.Windows.Forms.LinkLabel();

            this._lblAppNote = new System.Windows.Forms.Label();

            this._lblDataSheet = new System.Windows.Forms.Label();

            this._lnkOpenJaDataSheet = new System.Windows.Forms.LinkLabel();

            this._lnkOpenEnDataSheet = new System.Windows.Forms.LinkLabel();

            this._lblLink = new System.Windows.Forms.Label();

            this.SuspendLayout();

            // 

            // _lnkOpenJaAppNote

            // 

            this._lnkOpenJaAppNote.BackColor = System.Drawing.Color.Red;

            this._lnkOpenJaAppNote.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this._lnkOpenJaAppNote.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;

            this._lnkOpenJaAppNote.LinkColor = System.Drawing.Color.White;

            this._lnkOpenJaAppNote.Location = new System.Drawing.Point(130, 20);

            this._lnkOpenJaAppNote.Name = "_lnkOpenJaAppNote";

            this._lnkOpenJaAppNote.Size = new System.Drawing.Size(25, 15);

            this._lnkOpenJaAppNote.TabIndex = 2;

            this._lnkOpenJaAppNote.TabStop = true;

            this._lnkOpenJaAppNote.Text = "lnkOpenJaDataSheet";

            this._lnkOpenJaAppNote.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this._lnkOpenJaAppNote.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenJaAppNoteLinkLabel_LinkClicked);

            // 

            // _lnkOpenEnAppNote

            // 

            this._lnkOpenEnAppNote.BackColor = System.Drawing.Color.Blue;

            this._lnkOpenEnAppNote.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this._lnkOpenEnAppNote.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;

            this._lnkOpenEnAppNote.LinkColor = System.Drawing.Color.White;

            this._lnkOpenEnAppNote.Location = new System.Drawing.Point(100, 20);

            this._lnkOpenEnAppNote.Name = "_lnkOpenEnAppNote";

            this._lnkOpenEnAppNote.Size = new System.Drawing.Size(25, 15);

            this._lnkOpenEnAppNote.TabIndex = 1;

            this._lnkOpenEnAppNote.TabStop = true;

            this._lnkOpenEnAppNote.Text = "lnkOpenEnDataSheet";

            this._lnkOpenEnAppNote.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this._lnkOpenEnAppNote.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenEnAppNoteLinkLabel_LinkClicked);

            // 

            // _lblAppNote

            // 

            this._lblAppNote.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);

            this._lblAppNote.Location = new System.Drawing.Point(0, 20);

            this._lblAppNote.Name = "_lblAppNote";

            this._lblAppNote.Size = new System.Drawing.Size(100, 14);

            this._lblAppNote.TabIndex = 3;

            this._lblAppNote.Text = "Application Note";

            this._lblAppNote.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 

            // _lblDataSheet

            // 

            this._lblDataSheet.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);

            this._lblDataSheet.Location = new System.Drawing.Point(0, 40);

            this._lblDataSheet.Name = "_lblDataSheet";

            this._lblDataSheet.Size = new System.Drawing.Size(100, 14);

            this._lblDataSheet.TabIndex = 3;

            this._lblDataSheet.Text = "Data Sheet";

            this._lblDataSheet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 

            // _lnkOpenJaDataSheet

            // 

            this._lnkOpenJaDataSheet.BackColor = System.Drawing.Color.Red;

            this._lnkOpenJaDataSheet.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this._lnkOpenJaDataSheet.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;

            this._lnkOpenJaDataSheet.LinkColor = System.Drawing.Color.White;

            this._lnkOpenJaDataSheet.Location = new System.Drawing.Point(130, 40);

            this._lnkOpenJaDataSheet.Name = "_lnkOpenJaDataSheet";

            this._lnkOpenJaDataSheet.Size = new System.Drawing.Size(25, 15);

            this._lnkOpenJaDataSheet.TabIndex = 2;

            this._lnkOpenJaDataSheet.TabStop = true;

            this._lnkOpenJaDataSheet.Text = "lnkOpenJaDataSheet";

            this._lnkOpenJaDataSheet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this._lnkOpenJaDataSheet.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenJaDataSheetLinkLabel_LinkClicked);

            // 

            // _lnkOpenEnDataSheet

            // 

            this._lnkOpenEnDataSheet.BackColor = System.Drawing.Color.Blue;

            this._lnkOpenEnDataSheet.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this._lnkOpenEnDataSheet.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;

            this._lnkOpenEnDataSheet.LinkColor = System.Drawing.Color.White;

            this._lnkOpenEnDataSheet.Location = new System.Drawing.Point(100, 40);

            this._lnkOpenEnDataSheet.Name = "_lnkOpenEnDataSheet";

            this._lnkOpenEnDataSheet.Size = new System.Drawing.Size(25, 15);

            this._lnkOpenEnDataSheet.TabIndex = 1;

            this._lnkOpenEnDataSheet.TabStop = true;

            this._lnkOpenEnDataSheet.Text = "lnkOpenEnDataSheet";

            this._lnkOpenEnDataSheet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this._lnkOpenEnDataSheet.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenEnDataSheetLinkLabel_LinkClicked);

            // 

            // _lblLink

            // 

            this._lblLink.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);

            this._lblLink.Location = new System.Drawing.Point(0, 0);

            this._lblLink.Name = "_lblLink";

            this._lblLink.Size = new System.Drawing.Size(100, 14);

            this._lblLink.TabIndex = 3;

            this._lblLink.Text = "Link";

            this._lblLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 

            // DataSheetCtrl

            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.AutoSize = true;

            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;

            this.Controls.Add(this._lblLink);

            this.Controls.Add(this._lblDataSheet);

            this.Controls.Add(this._lblAppNote);

            this.Controls.Add(this._lnkOpenEnDataSheet);

            this.Controls.Add(this._lnkOpenJaDataSheet);

            this.Controls.Add(this._lnkOpenEnAppNote);

            this.Controls.Add(this._lnkOpenJaAppNote);

            this.Name = "DataSheetCtrl";

            this.Size = new System.Drawing.Size(158, 55);

            this.ResumeLayout(false);



        }



        #endregion

    }

}
