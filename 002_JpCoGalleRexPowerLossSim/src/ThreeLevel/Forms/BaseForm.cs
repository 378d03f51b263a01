/*
 * Provides a Form base that owns a binding manager for subclasses, a default ToolTip owned by a
 * container, and optional closing on Escape. Because KeyPreview is on, the form's KeyDown handler
 * sees keys before the focused child control does. When CancelOnPressEscapeKey is true, pressing
 * Escape marks the key handled, sets the dialog result to Cancel and closes the form. Two
 * protected helpers check a LogicResult, gather message arguments from its Data according to its
 * error id, and format a resource message. One shows that message as a warning; the other shows a
 * Retry/Cancel box and returns the button pressed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using Jp.Co.GalleRex.PowerLossSim.Forms;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms {

    #region BaseForm クラス

    /// <summary>
    /// フォームの共通処理を定義したクラスを表します。
    /// </summary>
    public class BaseForm : Form {

        #region フィールド

        /// <summary>
        /// Starts false; BaseForm_KeyDown reads it on every key press to decide whether Escape
        /// closes the form.
        /// </summary>
        private Boolean _cancelOnPressEscapeKey;
        /// <summary>
        /// Created once in the constructor after InitializeComponent, and reachable only through
        /// the protected BindingManager property.
        /// </summary>
        private BindingManager _bindingManager;
        private ToolTip _ttipDefault;
        #endregion

        /// <summary>
        /// 新しいフォームのインスタンスを生成します。
        /// </summary>
        public BaseForm() {
            //-----
            // コントロールの初期化処理を呼び出します。
            //-----
            this.InitializeComponent();

            //-----
            // バインド管理のインスタンスを生成します。
            //-----
            this._bindingManager = new BindingManager();

            //-----
            // プロパティの初期化を行います。
            //-----
            this.CancelOnPressEscapeKey = false;
        }

        #region プロパティ

        /// <summary>
        /// Esc キーが押されたときに、フォームで設定されている内容をキャンセルして、
        /// フォームを閉じるかどうかを示す値を取得または設定します。
        /// </summary>
        [Description( "Esc キーが押されたときに、フォームで設定されている内容をキャンセルして、フォームを閉じるかどうかを示します。" )]
        [DefaultValue( false )]
        public Boolean CancelOnPressEscapeKey {
            get { return this._cancelOnPressEscapeKey; }
            // Assigning the value it already holds changes nothing, and no notification is raised
            // either way.
            set {
                //-----
                // 値が設定済みの値と同じときは、制御を戻します。
                //-----
                if (value == this._cancelOnPressEscapeKey) return;

                //-----
                // プロパティ値を設定します。
                //-----
                this._cancelOnPressEscapeKey = value;
            }
        }

        /// <summary>
        /// コントロールの規定のヒントを取得します。
        /// </summary>
        public ToolTip DefaultToolTip {
            get { return _ttipDefault; }
        }

        #region [凡例:保護したプロパティのアクセス コード]

        /// <summary>
        /// バインド管理のインスタンスを取得します。
        /// </summary>
        protected BindingManager BindingManager {
            get { return this._bindingManager; }
        }

        #endregion

        #endregion

        #region イベント処理

        #region コントロールのキーイベント

        /// <summary>
        /// ユーザーがキーを押したときに発生するイベント処理を行います。
        /// </summary>
        private void BaseForm_KeyDown( Object sender, KeyEventArgs e ) {
            // Because KeyPreview is set in InitializeComponent, this also runs when Escape is
            // pressed while a child control has focus; with the flag off the key is left
            // unhandled.
            if (e.KeyCode == Keys.Escape && this.CancelOnPressEscapeKey) {
                //-----
                // イベント処理済みを示します。
                //-----
                e.Handled = true;

                //-----
                // ダイアログの結果をキャンセルにします。
                //-----
                this.DialogResult = DialogResult.Cancel;

                //-----
                // フォームを閉じます。
                //-----
                this.Close();
            }
        }

        #endregion

        #endregion

        #region 処理結果のメッセージ表示

        /// <summary>
        /// オペレータが操作した結果に応じたメッセージを出力します。
        /// </summary>
        /// <param name="result">オペレータが操作した結果。</param>
        /// <exception cref="System.ArgumentNullException">
        /// <para><paramref name="result"/> に null が指定されています。</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para><paramref name="result"/> の <c>ErrorId</c> プロパティに null が設定されています。</para>
        /// </exception>
        protected void ShowCommandResult( LogicResult result ) {
            //-----
            // パラメーターをチェックします。
            //-----
            if (result == null) {
                throw new ArgumentNullException( "result" );
            }
            // The error id is required because it selects both the argument list below and the
            // message resource.
            if (result.ErrorId == null) {
                throw new ArgumentException( "ErrorId プロパティが設定されていません。", "result" );
            }

            //-----
            // メッセージに引き渡す引数をマップに格納する準備をします。
            //-----
            List<object> parameters = new List<object>();

            //-----
            // メッセージ区分ごとに処理を行います。 
            //-----
            switch (result.ErrorId) {
                // Each id takes its arguments from Data in a fixed order that must match the
                // placeholders of that message; for example, W0016 yields Value1, ValidMaxValue
                // and Value2 as arguments 0, 1 and 2. Any id not listed here is formatted with an
                // empty argument array.
                case "W0007":
                    parameters.Add( result.Data["ConcurrentDesignMaxCount"] );
                    break;

                case "W0009":
                    parameters.Add( result.Data["Value"] );
                    break;

                case "W0018":
                    parameters.Add( result.Data["Value"] );
                    parameters.Add( result.Data["ValidMinValue"] );
                    break;

                case "W0016":
                    parameters.Add( result.Data["Value1"] );
                    parameters.Add( result.Data["ValidMaxValue"] );
                    parameters.Add( result.Data["Value2"] );
                    break;

                case "W0019":
                    parameters.Add( result.Data["Value"] );
                    parameters.Add( result.Data["ValidMinValue"] );
                    parameters.Add( result.Data["ValidMaxValue"] );
                    break;
            }

            // ダイアログタイトル
            String dialogTitle = AppEnvironments.AppTitle;

            // メッセージ
            String message = ResourceUtility.GetMessageFormat( result.ErrorId, parameters.ToArray() );

            // メッセージダイアログの表示。
            MessageBoxWrapper.ShowWarning( this, dialogTitle, message );
        }

		/// <summary>
		/// Uses the same validation and argument mapping as ShowCommandResult, but shows a plain
		/// Retry/Cancel MessageBox with no owner window in place of the wrapper's warning, and
		/// returns DialogResult.Retry or DialogResult.Cancel to the caller.
		/// </summary>
		protected DialogResult ShowCommandResult2(LogicResult result) {
			//-----
			// パラメーターをチェックします。
			//-----
			if (result == null) {
				throw new ArgumentNullException("result");
			}
			if (result.ErrorId == null) {
				throw new ArgumentException("ErrorId プロパティが設定されていません。", "result");
			}

			//-----
			// メッセージに引き渡す引数をマップに格納する準備をします。
			//-----
			List<object> parameters = new List<object>();

			//-----
			// メッセージ区分ごとに処理を行います。 
			//-----
			switch (result.ErrorId) {
				// This id-to-argument table must stay identical to the one in ShowCommandResult; a
				// change to one message's arguments has to be made in both places.
				case "W0007":
					parameters.Add(result.Data["ConcurrentDesignMaxCount"]);
					break;

				case "W0009":
					parameters.Add(result.Data["Value"]);
					break;

				case "W0018":
					parameters.Add(result.Data["Value"]);
					parameters.Add(result.Data["ValidMinValue"]);
					break;

				case "W0016":
					parameters.Add(result.Data["Value1"]);
					parameters.Add(result.Data["ValidMaxValue"]);
					parameters.Add(result.Data["Value2"]);
					break;

				case "W0019":
					parameters.Add(result.Data["Value"]);
					parameters.Add(result.Data["ValidMinValue"]);
					parameters.Add(result.Data["ValidMaxValue"]);
					break;
			}

			String dialogTitle = AppEnvironments.AppTitle;


			// No icon is passed, so the box shows no warning symbol, unlike ShowCommandResult.
			return MessageBox.Show(ResourceUtility.GetMessageFormat(result.ErrorId, parameters.ToArray()), dialogTitle, MessageBoxButtons.RetryCancel);
		}

		#endregion

		#region モデル

		#region Dispose メソッド

		/// <summary>
		/// オブジェクトを破棄します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
            // Disposing the container on explicit disposal also disposes the ToolTip registered
            // with it.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
			base.Dispose( disposing );
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Sets KeyPreview and wires the KeyDown handler that provides Escape-to-cancel;
        /// AutoScaleMode is None, so forms built on this class are not rescaled for system font or
        /// DPI settings.
        /// </summary>
        void InitializeComponent() {
            this.components = new System.ComponentModel.Container( );
            this._ttipDefault = new System.Windows.Forms.ToolTip( this.components );

            this.SuspendLayout( );

			//
			// BaseForm
			//
			this.AccessibleName = "BrowsableAttribute";
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size( 292, 266 );
			this.Font = new System.Drawing.Font( "Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this.KeyPreview = true;
			this.Name = "BaseForm";
			this.Text = "BaseForm";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.BaseForm_KeyDown );

			this.ResumeLayout( false );
        }

        #endregion

        #endregion

    }

    #endregion

}
