/*
 * Forwards a view's PropertyChanged events to callbacks looked up by the string value of the
 * changed path. Setting View moves the event subscription from the old view to the new one.
 * AddBinding and RemoveBinding edit the path-to-callback map, and Enabled turns dispatch on or
 * off. ExecuteAll runs every callback with a null path.
 */
using System;
using System.Collections.Generic;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms {
	/// <summary>
	/// View点に応じたコールバック処理を行う。
	/// </summary>
	public sealed class BindingManager{

		/// <summary>
		/// ビューパスとそのビューパスに紐づくコールバックメソッドのペア情報。
		/// </summary>
		private Dictionary<string,Action<PropertyPath>> _bindings;
		
		/// <summary>
		/// 監視対象のビュー。
		/// </summary>
		private ViewBase _view;
		
		/// <summary>
		/// コールバック処理を行う場合True、行わない場合はFalse。
		/// </summary>
		private bool _enabled;

		/// <summary>
		/// インスタンス取得用コンストラクタ。
		/// </summary>
		public BindingManager() {
			_bindings = new Dictionary<string, Action<PropertyPath>>();
			View = null;
			Enabled = true;
		}

		/// <summary>
		/// ビューを取得または設定します。
		/// </summary>
		public ViewBase View {
			get {
				return _view;
			}
			set {
				// Assigning the current view again returns early, so the handler is never attached
				// twice.
				if(value == _view)
					return;
				// Detach from the previous view first so it stops triggering callbacks after being
				// replaced.
				if(_view != null)
					_view.PropertyChanged -= View_PropertyChanged;
				_view = value;
				if(_view != null)
					_view.PropertyChanged += View_PropertyChanged;
			}
		}

		/// <summary>
		/// コールバック処理を行う場合True、行わない場合はFalse。
		/// </summary>
		public bool Enabled {
			get {
				return _enabled;
			}
			set {
				if(value == _enabled)
					return;
				_enabled = value;
			}
		}

		/// <summary>
		/// ビュー変更時に発生。
		/// </summary>
		private void View_PropertyChanged(object sender, PropertyChangedEventArgs e) {
			if(!Enabled)
				return;
			// Paths with no registered callback are silently ignored.
			if(_bindings.ContainsKey(e.Path.Value))
				_bindings[e.Path.Value](e.Path);
		}

		/// <summary>
		/// ビューパスとそのビューパスに紐づくコールバックメソッドのペア情報を登録。
		/// </summary>
		public void AddBinding(string propertyPath,Action<PropertyPath> action) {
			if(propertyPath == null)
				throw new ArgumentNullException("propertyPath");
			if(action == null)
				throw new ArgumentNullException("action");
			// Indexer assignment replaces an existing callback for the same path instead of
			// throwing on duplicates.
			_bindings[propertyPath] = action;
		}

		/// <summary>
		/// ビューパスとそのビューパスに紐づくコールバックメソッドのペア情報を削除。
		/// </summary>
		public void RemoveBinding(string propertyPath) {
			if(propertyPath == null)
				throw new ArgumentNullException("propertyPath");
			// Removing a path that was never registered does nothing.
			_bindings.Remove(propertyPath);
		}

		/// <summary>
		/// 全コールバックメソッドを実行。
		/// </summary>
		public void ExecuteAll() {
			// Callbacks get null here rather than a PropertyPath, so each must handle a null
			// argument.
			foreach(KeyValuePair<string,Action<PropertyPath>>d in _bindings)
				d.Value(null);
		}
	}
}
