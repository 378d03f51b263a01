/*
 * Provides a UserControl base that builds a default ToolTip owned by a component container during
 * construction, and exposes it to subclasses and callers. Subclasses get three ways to raise
 * PropertyChanged: with a name, with a name plus an index, or with a prebuilt argument object.
 * Each raise helper rejects null input before it checks for subscribers, so a null name throws
 * even when no handler is attached. Disposing the control disposes the container, and the ToolTip
 * with it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms {
    #region BaseCtrl クラス

    /// <summary>
    /// コントロールの共通処理を定義したクラスを表します。
    /// </summary>
    public class BaseCtrl : UserControl {

        #region フィールド

        /// <summary>
        /// Created in InitializeComponent with the components container as its owner, so it is
        /// released when Dispose disposes that container.
        /// </summary>
        private ToolTip _ttipDefault;

        #endregion

        #region 構築/消滅

        /// <summary>
        /// 新しいコントロールのインスタンスを生成します。
        /// </summary>
        public BaseCtrl() {
            InitializeComponent();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// コントロールの規定のヒントを取得します。
        /// </summary>
        public ToolTip DefaultToolTip {
            get { return _ttipDefault; }
        }

        #endregion

        #region イベント

        /// <summary>
        /// プロパティの値が変更されたときに発生します。
        /// </summary>
        [Description("プロパティの値が変更されたときに発生します。")]
        public event EventHandler<PropertyChangedEventArgs> PropertyChanged;

        #endregion

        #region プロパティ値の変更イベント

        /// <summary>
        /// プロパティの値が変更されたときに発生するイベントを呼び出します。
        /// </summary>
        /// <param name="propertyName">変更されたプロパティの名称を示す文字列。</param>
        protected virtual void OnPropertyChanged( string propertyName ) {
            if (propertyName == null) {
                throw new ArgumentNullException( "propertyName" );
            }

            // Returning early when nothing is subscribed avoids invoking a null delegate; the
            // argument check above still runs first.
            if (this.PropertyChanged == null) {
                return;
            }

            this.PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
        }

        /// <summary>
        /// プロパティの値が変更されたときに発生するイベントを呼び出します。
        /// </summary>
        /// <param name="propertyName">変更されたプロパティの名称を示す文字列。</param>
        /// <param name="index">変更されたプロパティのインデックス。</param>
        protected virtual void OnPropertyChanged( string propertyName, int index ) {
            if (propertyName == null) {
                throw new ArgumentNullException( "propertyName" );
            }

            if (this.PropertyChanged == null) {
                return;
            }

            // Same checks as the name-only overload; the index goes into the event data along with
            // the name.
            this.PropertyChanged( this, new PropertyChangedEventArgs( propertyName, index ) );
        }

        /// <summary>
        /// プロパティの値が変更されたときに発生するイベントを呼び出します。
        /// </summary>
        /// <param name="e">イベント データ。</param>
        protected virtual void OnPropertyChanged( PropertyChangedEventArgs e ) {
            // Forwards an existing event-data object unchanged instead of building a new one.
            if (e == null) {
                throw new ArgumentNullException( "e" );
            }

            if (this.PropertyChanged == null) {
                return;
            }

            this.PropertyChanged( this, e );
        }

        #endregion

        #region モデル

        #region Dispose メソッド

        /// <summary>
        /// オブジェクトを破棄します。
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // The container is disposed only on an explicit Dispose and not during finalization,
            // because it owns managed components such as the ToolTip.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            base.Dispose( disposing );
        }

        #endregion

        #region コントロールの初期化

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The container is created before the ToolTip so the ToolTip can register with it; layout
        /// is suspended while scaling, font, margin and the 225 by 225 size are set, then resumed
        /// without forcing a layout pass.
        /// </summary>
        void InitializeComponent() {
            this.components = new System.ComponentModel.Container( );
            this._ttipDefault = new System.Windows.Forms.ToolTip( this.components );

            this.SuspendLayout( );

            //
            // BaseCtrl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF( 9F, 18F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font( "Arial", 11.25F, System.Drawing.FontStyle.Bold );
            this.Margin = new System.Windows.Forms.Padding( 4 );
            this.Name = "BaseCtrl";
            this.Size = new System.Drawing.Size( 225, 225 );

            this.ResumeLayout( false );
        }
		
		#endregion
		
		#endregion
	}

	#endregion
}
