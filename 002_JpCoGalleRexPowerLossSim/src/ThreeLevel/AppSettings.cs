/*
 * Keeps user settings in a single, lazily created instance and persists them under the current
 * user's registry subkey named by AppEnvironments. Load reads up to RecentDesignMaxCount recent
 * design paths and the non-recommend flag, and Save writes both back. The path list is private and
 * exposed only through a read-only wrapper, so PushRecentDesignFilePath is the way to change it.
 * That method moves or inserts the path at the front, trims the list, saves the paths immediately
 * and raises RecentDesignFilePathsChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel
{
    /// <summary>
    /// アプリケーション設定クラスです。
    /// </summary>
    public sealed class AppSettings
    {
        private static AppSettings __instance;

        private List<string> _recentDesignFilePaths;
        /// <summary>
        /// Read-only view over _recentDesignFilePaths; it reflects later changes to the list, but
        /// callers cannot modify the list through it.
        /// </summary>
        private IList<string> _ifRecentDesignFilePaths;

        /// <summary>
        /// <see cref="AppSettings"/> クラスの静的コンストラクタです。
        /// </summary>
        static AppSettings()
        {
            __instance = null;
        }

        /// <summary>
        /// アプリケーション設定クラスのインスタンスを取得します。
        /// </summary>
        public static AppSettings Instance
        {
            get
            {
                // Created on first access; every later access returns the same object.
                if (__instance == null)
                {
                    __instance = new AppSettings();
                }
                return __instance;
            }
        }

        /// <summary>
        /// 直近の設計ファイルパスリストの要素が変更された際に発生するイベントです。
        /// </summary>
        public event EventHandler RecentDesignFilePathsChanged;

        /// <summary>
        /// <see cref="AppSettings"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        private AppSettings()
        {
            _recentDesignFilePaths = new List<string>();
            _ifRecentDesignFilePaths = new System.Collections.ObjectModel.ReadOnlyCollection<string>(_recentDesignFilePaths);
        }

        /// <summary>
        /// 直近の設計ファイルパスの集合を取得します。
        /// </summary>
        public IList<string> RecentDesignFilePaths
        {
            get { return _ifRecentDesignFilePaths; }
        }

        /// <summary>
        /// 保存済みのアプリケーション設定を復元します。
        /// </summary>
        public void Load()
        {
            this.LoadRecentDesignFilePath();
            this.LoadIsEliminateNonRecommend();
        }

        /// <summary>
        /// 直近の設計ファイルパスを復元します。
        /// </summary>
        private void LoadRecentDesignFilePath()
        {
            // Clearing first makes a repeated Load replace the list instead of appending to it.
            _recentDesignFilePaths.Clear();

            var subKey = Registry.CurrentUser.OpenSubKey(AppEnvironments.RegistrySubKeyName);
            if (subKey != null)
            {
                for (var i = 0; i < AppEnvironments.RecentDesignMaxCount; i++)
                {
                    var value = subKey.GetValue(CreateRecentDesignFilePathRegistryName(i + 1));
                    // Reading stops at the first missing DesignN value, so with only Design1 and
                    // Design3 present, just Design1 is loaded.
                    if (value == null)
                    {
                        break;
                    }
                    // A value of another registry type is skipped, but the loop continues with the
                    // next number.
                    if (value is string)
                    {
                        _recentDesignFilePaths.Add((string)value);
                    }
                }
            }

            // Raised even when nothing was read, so listeners are also notified of an empty list.
            this.OnRecentDesignFilePathsChanged();
        }

        /// <summary>
        /// 推奨外品の取り扱いに関する設定を復元します。
        /// </summary>
        private void LoadIsEliminateNonRecommend()
        {
            try
            {
                // If the subkey does not exist, OpenSubKey returns null and the resulting
                // exception is caught below, leaving the flag at its current value; unparsable
                // text likewise leaves it unchanged.
                var value = Registry.CurrentUser.OpenSubKey(AppEnvironments.RegistrySubKeyName).GetValue(AppEnvironments.IsEliminateNonRecommendKeyName);
                if (value != null && value is string)
                {
                    bool isRecommend;
                    if (bool.TryParse((string)value, out isRecommend))
                    {
                        AppEnvironments.IsEliminateNonRecommend = isRecommend;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 現在のアプリケーション設定を保存します。
        /// </summary>
        public void Save()
        {
            this.SaveRecentDesignFilePath();
            this.SaveIsEliminateNonRecommend();
        }

        /// <summary>
        /// 直近の設計ファイルパスを保存します。
        /// </summary>
        private void SaveRecentDesignFilePath()
        {
            for (var i = 0; i < AppEnvironments.RecentDesignMaxCount; i++)
            {
                // Writes only as many values as the list holds; stored values with higher numbers
                // are left as they are.
                if (_recentDesignFilePaths.Count <= i)
                {
                    break;
                }
                var subKey = Registry.CurrentUser.CreateSubKey(AppEnvironments.RegistrySubKeyName);
                subKey.SetValue(CreateRecentDesignFilePathRegistryName(i + 1), _recentDesignFilePaths[i], RegistryValueKind.String);
            }
        }


        /// <summary>
        /// 推奨外品の取り扱いに関する設定を保存します。
        /// </summary>
        private void SaveIsEliminateNonRecommend()
        {
            var subKey = Registry.CurrentUser.CreateSubKey(AppEnvironments.RegistrySubKeyName);
            // Stored as bool.ToString(), that is "True" or "False", which bool.TryParse in
            // LoadIsEliminateNonRecommend reads back.
            subKey.SetValue(AppEnvironments.IsEliminateNonRecommendKeyName, AppEnvironments.IsEliminateNonRecommend.ToString(), RegistryValueKind.String);
        }

        /// <summary>
        /// 直近の設計ファイルパスを保存する際の設定値名を生成します。
        /// </summary>
        /// <param name="recentDesignNumber">直近の設計ファイルの番号</param>
        /// <returns>レジストリの設定値名</returns>
        private string CreateRecentDesignFilePathRegistryName(int recentDesignNumber)
        {
            return string.Format("Design{0}", recentDesignNumber);
        }

        /// <summary>
        /// 直近の設計ファイルパスを追加します。
        /// </summary>
        /// <param name="recentDesignFilePath">直近の設計ファイルパス</param>
        public void PushRecentDesignFilePath(string recentDesignFilePath)
        {
            if (recentDesignFilePath == null)
            {
                throw new ArgumentNullException("recentDesignFilePath");
            }

            var index = _recentDesignFilePaths.IndexOf(recentDesignFilePath);
            // A path that is already first needs no change, so neither a save nor the event
            // happens.
            if (index == 0)
            {
                return;
            }

            if (index != -1)
            {
                _recentDesignFilePaths.RemoveAt(index);
            }

            // Example with a maximum of 3: [A, B, C] plus C gives [C, A, B]; plus D gives [D, A,
            // B, C], and the last entry is then dropped, leaving [D, A, B].
            _recentDesignFilePaths.Insert(0, recentDesignFilePath);

            if (AppEnvironments.RecentDesignMaxCount < _recentDesignFilePaths.Count)
            {
                _recentDesignFilePaths.RemoveAt(_recentDesignFilePaths.Count - 1);
            }

            this.SaveRecentDesignFilePath();
            this.OnRecentDesignFilePathsChanged();
        }

        /// <summary>
        /// 直近の設計ファイルパスリストの要素が変更された際の処理を行います。
        /// </summary>
        private void OnRecentDesignFilePathsChanged()
        {
            // With no subscribers there is nothing to raise.
            if (this.RecentDesignFilePathsChanged == null) { return; }

            this.RecentDesignFilePathsChanged(this, EventArgs.Empty);
        }
    }
}
