using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views
{
    /// <summary>
    /// ViewModel of Main.
    /// </summary>
    public class MainView : ViewBase
    {
        private string _recentDesign1FilePath;
        private string _recentDesign2FilePath;
        private string _recentDesign3FilePath;
        private bool _canOpenRecentDesign1;
        private bool _canOpenRecentDesign2;
        private bool _canOpenRecentDesign3;
        /// <summary>
        /// Holds every open view of any kind. Its count is what the concurrent-design limit checks,
        /// so two-level, three-level and parametric views share one limit.
        /// </summary>
        private List<object> _openedDesignViews;
        /// <summary>
        /// Next view index. It only grows, even when views are closed, so each view made in this
        /// session gets its own index and default name.
        /// </summary>
        private int _designViewCount;


        /// <summary>
        /// Constractor.
        /// </summary>
        public MainView()
        {
            _openedDesignViews = new List<object>();
            _designViewCount = 0;

            // The paths are still null here, so these calls leave all three flags false. The path
            // refreshes below update the flags through the path setters.
            RefreshCanOpenRecentDesign1();
            RefreshCanOpenRecentDesign2();
            RefreshCanOpenRecentDesign3();
            RefreshRecentDesign1FilePath();
            RefreshRecentDesign2FilePath();
            RefreshRecentDesign3FilePath();

            // Re-reads the three slots whenever the shared recent list changes.
            AppSettings.Instance.RecentDesignFilePathsChanged += AppSettings_RecentDesignFilePathsChanged;
        }

        /// <summary>
        /// Get the most recently used design file.
        /// </summary>
        public string RecentDesign1FilePath
        {
            get { return _recentDesign1FilePath; }
            private set
            {
                if (value == _recentDesign1FilePath) return;

                _recentDesign1FilePath = value;

                // The path change is announced before the matching CanOpen flag is refreshed.
                OnPropertyChanged("RecentDesign1FilePath");
                RefreshCanOpenRecentDesign1();
            }
        }

        /// <summary>
        /// Get the second most recently used design file.
        /// </summary>
        public string RecentDesign2FilePath
        {
            get { return _recentDesign2FilePath; }
            private set
            {
                if (value == _recentDesign2FilePath) return;

                _recentDesign2FilePath = value;

                OnPropertyChanged("RecentDesign2FilePath");
                RefreshCanOpenRecentDesign2();
            }
        }

        /// <summary>
        /// Get the third most recently used design file.
        /// </summary>
        public string RecentDesign3FilePath
        {
            get { return _recentDesign3FilePath; }
            private set
            {
                if (value == _recentDesign3FilePath) return;

                _recentDesign3FilePath = value;

                OnPropertyChanged("RecentDesign3FilePath");
                RefreshCanOpenRecentDesign3();
            }
        }

        /// <summary>
        /// Refresh whether to be able to open the most recently used design.
        /// </summary>
        public bool CanOpenRecentDesign1
        {
            get { return _canOpenRecentDesign1; }
            private set
            {
                if (value == _canOpenRecentDesign1) return;

                _canOpenRecentDesign1 = value;

                OnPropertyChanged("CanOpenRecentDesign1");
            }
        }

        /// <summary>
        /// Refresh whether to be able to open the second most recently used design.
        /// </summary>
        public bool CanOpenRecentDesign2
        {
            get { return _canOpenRecentDesign2; }
            private set
            {
                if (value == _canOpenRecentDesign2) return;

                _canOpenRecentDesign2 = value;

                OnPropertyChanged("CanOpenRecentDesign2");
            }
        }

        /// <summary>
        /// Refresh whether to be able to open the third most recently used design.
        /// </summary>
        public bool CanOpenRecentDesign3
        {
            get { return _canOpenRecentDesign3; }
            private set
            {
                if (value == _canOpenRecentDesign3) return;

                _canOpenRecentDesign3 = value;

                OnPropertyChanged("CanOpenRecentDesign3");
            }
        }

        private void RefreshRecentDesign1FilePath()
        {
            // Slot 1 is the first entry of the list. A shorter list leaves the slot null, which
            // also disables it.
            RecentDesign1FilePath = 1 <= AppSettings.Instance.RecentDesignFilePaths.Count
                ? AppSettings.Instance.RecentDesignFilePaths[0]
                : null;
        }

        private void RefreshRecentDesign2FilePath()
        {
            RecentDesign2FilePath = 2 <= AppSettings.Instance.RecentDesignFilePaths.Count
                ? AppSettings.Instance.RecentDesignFilePaths[1]
                : null;
        }

        private void RefreshRecentDesign3FilePath()
        {
            RecentDesign3FilePath = 3 <= AppSettings.Instance.RecentDesignFilePaths.Count
                ? AppSettings.Instance.RecentDesignFilePaths[2]
                : null;
        }

        private void RefreshCanOpenRecentDesign1()
        {
            // Only a null path disables the slot. This does not check whether the file still
            // exists.
            if (RecentDesign1FilePath == null)
            {
                CanOpenRecentDesign1 = false;
                return;
            }

            CanOpenRecentDesign1 = true;
        }

        private void RefreshCanOpenRecentDesign2()
        {
            if (RecentDesign2FilePath == null)
            {
                CanOpenRecentDesign2 = false;
                return;
            }

            CanOpenRecentDesign2 = true;
        }

        private void RefreshCanOpenRecentDesign3()
        {
            if (RecentDesign3FilePath == null)
            {
                CanOpenRecentDesign3 = false;
                return;
            }

            CanOpenRecentDesign3 = true;
        }

        private void AppSettings_RecentDesignFilePathsChanged(object sender, EventArgs e)
        {
            // 全て更新する。
            RefreshRecentDesign1FilePath();
            RefreshRecentDesign2FilePath();
            RefreshRecentDesign3FilePath();
        }

        /// <summary>
        /// Create the new 2-level design view.
        /// </summary>
        /// <param name="createdDesignView">[OUT] The created TwoLevelDesignView.</param>
        /// <returns>The process result.</returns>
        public LogicResult TryCreateTwoLevelDesign(out TwoLevelDesignView createdDesignView)
        {
            // The out value stays null on every failure path.
            createdDesignView = null;

            // 同時に開ける回路の数の条件を満たしているか。
            if (AppEnvironments.ConcurrentDesignMaxCount <= _openedDesignViews.Count)
                return LogicResult.CreateFailed("W0007", "ConcurrentDesignMaxCount", AppEnvironments.ConcurrentDesignMaxCount);

            // 新しい回路を作成する。
            var createdView = new TwoLevelDesignView(_designViewCount);

            // 管理に加える。
            _openedDesignViews.Add(createdView);

            // カウントアップする。
            _designViewCount++;

            // 作成した回路を返す。
            createdDesignView = createdView;

            // The view was built with the count from before the increment, so the first view gets
            // index 0.
            return LogicResult.CreateSucceeded();
        }

        /// <summary>
        /// Create the new 3-level design view.
        /// </summary>
        /// <param name="createdDesignView">[OUT] The created ThreeLevelDesignView.</param>
        /// <returns>The process result.</returns>
        public LogicResult TryCreateThreeLevelDesign(out ThreeLevelDesignView createdDesignView)
        {
            // Same rules as the two-level case: the shared limit, a null out value on failure, and
            // the index taken before the count rises.
            createdDesignView = null;

            // 同時に開ける回路の数の条件を満たしているか。
            if (AppEnvironments.ConcurrentDesignMaxCount <= _openedDesignViews.Count)
                return LogicResult.CreateFailed("W0007", "ConcurrentDesignMaxCount", AppEnvironments.ConcurrentDesignMaxCount);

            // 新しい回路を作成する。
            var createdView = new ThreeLevelDesignView(_designViewCount);

            // 管理に加える。
            _openedDesignViews.Add(createdView);

            // カウントアップする。
            _designViewCount++;

            // 作成した回路を返す。
            createdDesignView = createdView;

            return LogicResult.CreateSucceeded();
        }

        /// <summary>
        /// Create the new parametric simulation view.
        /// </summary>
        /// <param name="createdDesignView">[OUT] The created ParametricSimulationView.</param>
        /// <returns>The process result.</returns>
        public LogicResult TryParametricSimulation(out ParametricSimulationView createdDesignView)
        {
            // Same rules as the other create methods. The parametric view uses up an index and a
            // slot like a design does.
            createdDesignView = null;

            // 同時に開ける回路の数の条件を満たしているか。
            if (AppEnvironments.ConcurrentDesignMaxCount <= _openedDesignViews.Count)
                return LogicResult.CreateFailed("W0007", "ConcurrentDesignMaxCount", AppEnvironments.ConcurrentDesignMaxCount);

            // 新しい回路を作成する。
            var createdView = new ParametricSimulationView(_designViewCount);

            // 管理に加える。
            _openedDesignViews.Add(createdView);

            // カウントアップする。
            _designViewCount++;

            // 作成した回路を返す。
            createdDesignView = createdView;

            return LogicResult.CreateSucceeded();
        }

        /// <summary>
        /// Select the source file to open and try to open it.
        /// </summary>
        /// <param name="sourceFilePathCallback">[IN] The callback to select the source file.</param>
        /// <param name="openedTwoLevelDesignView">[OUT] The opened TwoLevelDesignView.</param>
        /// <param name="openedThreeLevelDesignView">[OUT] The opened ThreeLevelDesignView.</param>
        /// <returns>The process result.</returns>
        public LogicResult TryOpenDesign(OutFunc<string, bool> sourceFilePathCallback, out TwoLevelDesignView openedTwoLevelDesignView, out ThreeLevelDesignView openedThreeLevelDesignView)
        {
            // A null callback throws even when no slot is free.
            if (sourceFilePathCallback == null) throw new ArgumentNullException(nameof(sourceFilePathCallback));

            openedTwoLevelDesignView = null;
            openedThreeLevelDesignView = null;

            // 同時に開ける回路の数の条件を満たしているか。
            if (AppEnvironments.ConcurrentDesignMaxCount <= _openedDesignViews.Count)
                return LogicResult.CreateFailed("W0007", "ConcurrentDesignMaxCount", AppEnvironments.ConcurrentDesignMaxCount);

            // 読み込み対象のファイル パスを指定させる。
            string sourceFilePath;
            // The limit is checked before the callback, so the user is not asked for a file when
            // no slot is free. A false return means the user backed out, and it gives a cancel
            // result rather than a failure.
            if (!sourceFilePathCallback(out sourceFilePath))
                return LogicResult.CreateCanceled();

            // ファイルを開く。
            TwoLevelDesignView nextOpenedTwoLevelDesignView;
            ThreeLevelDesignView nextOpenedThreeLevelDesignView;
            // The string overload checks the limit again and does the loading.
            var result = TryOpenDesign(sourceFilePath, out nextOpenedTwoLevelDesignView, out nextOpenedThreeLevelDesignView);
            if (!result.Succeeded) return result;

            // 開いた回路を返す。
            openedTwoLevelDesignView = nextOpenedTwoLevelDesignView;
            openedThreeLevelDesignView = nextOpenedThreeLevelDesignView;
            return LogicResult.CreateSucceeded();
        }

        /// <summary>
        /// Try to open the most recently used design.
        /// </summary>
        /// <param name="openedTwoLevelDesignView">[OUT] The opened TwoLevelDesignView.</param>
        /// <param name="openedThreeLevelDesignView">[OUT] The opened ThreeLevelDesignView.</param>
        /// <returns>The process result.</returns>
        public LogicResult TryOpenRecentDesign1(out TwoLevelDesignView openedTwoLevelDesignView, out ThreeLevelDesignView openedThreeLevelDesignView)
        {
            openedTwoLevelDesignView = null;
            openedThreeLevelDesignView = null;

            // ファイルを開く。
            TwoLevelDesignView nextOpenedTwoLevelDesignView;
            ThreeLevelDesignView nextOpenedThreeLevelDesignView;
            // The path is null when the slot is empty, and the string overload throws
            // ArgumentNullException for null. Call this only when CanOpenRecentDesign1 is true.
            var result = TryOpenDesign(RecentDesign1FilePath, out nextOpenedTwoLevelDesignView, out nextOpenedThreeLevelDesignView);
            if (!result.Succeeded) return result;

            // 開いた回路を返す。
            openedTwoLevelDesignView = nextOpenedTwoLevelDesignView;
            openedThreeLevelDesignView = nextOpenedThreeLevelDesignView;
            return LogicResult.CreateSucceeded();
        }

        /// <summary>
        /// Try to open the second most recently used design.
        /// </summary>
        /// <param name="openedTwoLevelDesignView">[OUT] The opened TwoLevelDesignView.</param>
        /// <param name="openedThreeLevelDesignView">[OUT] The opened ThreeLevelDesignView.</param>
        /// <returns>The process result.</returns>
        public LogicResult TryOpenRecentDesign2(out TwoLevelDesignView openedTwoLevelDesignView, out ThreeLevelDesignView openedThreeLevelDesignView)
        {
            openedTwoLevelDesignView = null;
            openedThreeLevelDesignView = null;

            // ファイルを開く。
            TwoLevelDesignView nextOpenedTwoLevelDesignView;
            ThreeLevelDesignView nextOpenedThreeLevelDesignView;
            // Same precondition: call only when CanOpenRecentDesign2 is true.
            var result = TryOpenDesign(RecentDesign2FilePath, out nextOpenedTwoLevelDesignView, out nextOpenedThreeLevelDesignView);
            if (!result.Succeeded) return result;

            // 開いた回路を返す。
            openedTwoLevelDesignView = nextOpenedTwoLevelDesignView;
            openedThreeLevelDesignView = nextOpenedThreeLevelDesignView;
            return LogicResult.CreateSucceeded();
        }

        /// <summary>
        /// Try to open the third most recently used design.
        /// </summary>
        /// <param name="openedTwoLevelDesignView">[OUT] The opened TwoLevelDesignView.</param>
        /// <param name="openedThreeLevelDesignView">[OUT] The opened ThreeLevelDesignView.</param>
        /// <returns>The process result.</returns>
        public LogicResult TryOpenRecentDesign3(out TwoLevelDesignView openedTwoLevelDesignView, out ThreeLevelDesignView openedThreeLevelDesignView)
        {
            openedTwoLevelDesignView = null;
            openedThreeLevelDesignView = null;

            // ファイルを開く。
            TwoLevelDesignView nextOpenedTwoLevelDesignView;
            ThreeLevelDesignView nextOpenedThreeLevelDesignView;
            // Same precondition: call only when CanOpenRecentDesign3 is true.
            var result = TryOpenDesign(RecentDesign3FilePath, out nextOpenedTwoLevelDesignView, out nextOpenedThreeLevelDesignView);
            if (!result.Succeeded) return result;

            // 開いた回路を返す。
            openedTwoLevelDesignView = nextOpenedTwoLevelDesignView;
            openedThreeLevelDesignView = nextOpenedThreeLevelDesignView;
            return LogicResult.CreateSucceeded();
        }

        /// <summary>
        /// Try to open the design.
        /// </summary>
        /// <param name="sourceFilePath">[IN] The file path to open.</param>
        /// <param name="openedTwoLevelDesignView">[OUT] The opened TwoLevelDesignView.</param>
        /// <param name="openedThreeLevelDesignView">[OUT] The opened ThreeLevelDesignView.</param>
        /// <returns>The process result.</returns>
        public LogicResult TryOpenDesign(string sourceFilePath, out TwoLevelDesignView openedTwoLevelDesignView, out ThreeLevelDesignView openedThreeLevelDesignView)
        {
            if (sourceFilePath == null) throw new ArgumentNullException(nameof(sourceFilePath));

            openedTwoLevelDesignView = null;
            openedThreeLevelDesignView = null;

            // 同時に開ける回路の数の条件を満たしているか。
            if (AppEnvironments.ConcurrentDesignMaxCount <= _openedDesignViews.Count)
                return LogicResult.CreateFailed("W0007", "ConcurrentDesignMaxCount", AppEnvironments.ConcurrentDesignMaxCount);

            // 3 レベルか 2 レベルのどれかとして開ける。まず 2 レベルとして開く。
            LogicResult result = null;
            // The file is tried as two-level first. Only if that load fails is it tried as
            // three-level, so a file both loaders accept opens as two-level.
            if (result == null || !result.Succeeded)
            {
                // Both attempts use the same index. It is only used up when one of them succeeds.
                var nextOpenedTwoLevelDesignView = new TwoLevelDesignView(_designViewCount);
                result = nextOpenedTwoLevelDesignView.TryLoad(sourceFilePath);
                if (result.Succeeded)
                {
                    openedTwoLevelDesignView = nextOpenedTwoLevelDesignView;
                    // Only a view that loaded is counted toward the limit. A failed candidate is
                    // dropped.
                    _openedDesignViews.Add(nextOpenedTwoLevelDesignView);
                }
            }

            // 3 レベルとして開く。
            if (result == null || !result.Succeeded)
            {
                var nextOpenedThreeLevelDesignView = new ThreeLevelDesignView(_designViewCount);
                result = nextOpenedThreeLevelDesignView.TryLoad(sourceFilePath);
                if (result.Succeeded)
                {
                    openedThreeLevelDesignView = nextOpenedThreeLevelDesignView;
                    _openedDesignViews.Add(nextOpenedThreeLevelDesignView);
                }
            }

            // When both loads fail, the three-level attempt's result is returned and the index
            // does not advance.
            if (!result.Succeeded) return result;

            // カウントアップする。
            _designViewCount++;

            return LogicResult.CreateSucceeded();
        }

        /// <summary>
        /// Close the view.
        /// </summary>
        /// <param name="designView">The view to close.</param>
        public void CloseDesign(object designView)
        {
            if (designView == null) throw new ArgumentNullException(nameof(designView));

            // Closing frees a slot under the limit. A view that is not in the list is ignored. The
            // index counter does not go down.
            _openedDesignViews.Remove(designView);
        }

        /// <summary>
        /// Open the EN guide.
        /// </summary>
        /// <returns>The process result.</returns>
        public LogicResult TryOpenEnGuide()
        {
            return TryOpenGuide(AppEnvironments.EnGuideFilePath);
        }

        /// <summary>
        /// Open the JA guide.
        /// </summary>
        /// <returns>The process result.</returns>
        public LogicResult TryOpenJaGuide()
        {
            return TryOpenGuide(AppEnvironments.JaGuideFilePath);
        }

        /// <summary>
        /// Fails with W0001 when the guide file is missing, before trying to open it.
        /// </summary>
        private LogicResult TryOpenGuide(string sourceFilePath)
        {
            // ファイルが存在しない場合はエラー メッセージを出力する。
            if (!File.Exists(sourceFilePath))
                return LogicResult.CreateFailed("W0001");

            // ファイルを開く。
            Logics.OpenPdfFile(sourceFilePath);

            return LogicResult.CreateSucceeded();
        }
    }
}
