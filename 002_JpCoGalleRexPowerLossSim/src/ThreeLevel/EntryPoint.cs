/*
 * Starts the WinForms application. It hooks unhandled-exception handlers, initializes
 * AppEnvironments, restores settings, refuses to start when the expiry check fails, runs the main
 * form, and saves settings once the form closes. The handlers are attached before any other work
 * and removed in finally on every exit path, including the early returns.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Jp.Co.GalleRex.PowerLossSim.Forms;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel
{
    /// <summary>
    /// エントリポイントクラスです。
    /// </summary>
    public static class EntryPoint
    {
        /// <summary>
        /// エントリポイントです。
        /// </summary>
        [STAThread]
        public static void Main()
        {
            SetUp();

            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // アプリケーション環境の初期化
                LogicResult initializeResult = AppEnvironments.Initialize();
                // Initialization failure shows the message for the returned error ID, such as
                // E0000 when module data could not be read, and exits without loading or saving
                // settings.
                if (initializeResult.Failed)
                {
                    // 失敗時はエラーで即終了
                    MessageBoxWrapper.ShowError(null, AppEnvironments.AppTitle, ResourceUtility.GetMessage(initializeResult.ErrorId));
                    return;
                }

                // Settings are loaded before the expiry check, but an expired run returns before
                // Save, so nothing is written back.
                AppSettings.Instance.Load();

                // アプリケーションが有効期間チェック
                if (AppEnvironments.IsAppValid == false)
                {
                    // 期限外はエラーで即終了
                    MessageBoxWrapper.ShowError(null, AppEnvironments.AppTitle, ResourceUtility.GetMessage("E0003"));
                    return;
                }

                // メインフォームの作成
                var view = new MainView();
                var form = new MainForm(view);
                Application.Run(form);

                // Reached only when Application.Run returns normally; an exception escaping Run
                // skips it and goes straight to finally.
                AppSettings.Instance.Save();
            }
            finally
            {
                CleanUp();
            }
        }

        /// <summary>
        /// スレッド上で発生した補足されない例外を受け取るイベントハンドラです。
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Both handlers show the same E0002 message and do not read the exception details.
            MessageBoxWrapper.ShowError(null, AppEnvironments.AppTitle, ResourceUtility.GetMessage("E0002"));
        }

        /// <summary>
        /// アプリケーションで取り扱われない例外が発生した場合に呼び出される
        /// イベントハンドラです。
        /// </summary>
        private static void Application_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            MessageBoxWrapper.ShowError(null, AppEnvironments.AppTitle, ResourceUtility.GetMessage("E0002"));
        }

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        private static void SetUp()
        {
            // 未処理の例外をシステムに渡さない処理
            // http://www.atmarkit.co.jp/fdotnet/dotnettips/011appdomain/appdomain.html
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(Application_UnhandledException);
        }

        /// <summary>
        /// 後始末の処理を行います。
        /// </summary>
        private static void CleanUp()
        {
            Application.ThreadException -= Application_ThreadException;
            Thread.GetDomain().UnhandledException -= Application_UnhandledException;
        }
    }
}
