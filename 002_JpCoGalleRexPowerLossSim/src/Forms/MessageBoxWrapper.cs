using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace Jp.Co.GalleRex.PowerLossSim.Forms
{
    /// <summary>
    /// IWin32Window を所有者に指定する MessageBox.Show メソッド呼び出しを簡略化するためのラッパークラス
    /// </summary>
    public static class MessageBoxWrapper
    {
        #region メッセージ

        /// <summary>
        /// 情報を表示します。
        /// </summary>
        /// <param name="owner">MessageBox の所有者を表すオブジェクト</param>
        /// <param name="caption">MessageBox のタイトル</param>
        /// <param name="text">MessageBox に表示するメッセージ</param>
        public static void ShowInformation(IWin32Window owner, string caption, string text)
        {
            // Passing text as the argument of "{0}" shows braces in it literally. Using text as
            // the format itself would throw FormatException on an unmatched brace.
            ShowInformationFormat(owner, caption, "{0}", text);
        }

        /// <summary>
        /// 情報を表示します。
        /// </summary>
        /// <param name="owner">MessageBox の所有者を表すオブジェクト</param>
        /// <param name="caption">MessageBox のタイトル</param>
        /// <param name="format">MessageBox に表示する複合書式指定文字列</param>
        /// <param name="args">書式設定対象のオブジェクトを 0 個以上格納している System.Object 配列</param>
        /// <exception cref="FormatException">format の形式が正しくありません。 または 書式項目のインデックスが、対応する args 内のオブジェクトを表していません。</exception>
        public static void ShowInformationFormat(IWin32Window owner, string caption, string format, params object[] args)
        {
            // Shows an Information icon with a single OK button; the DialogResult is not returned.
            Show(owner, format, args, caption, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// 警告を表示します。
        /// </summary>
        /// <param name="owner">MessageBox の所有者を表すオブジェクト</param>
        /// <param name="caption">MessageBox のタイトル</param>
        /// <param name="text">MessageBox に表示するメッセージ</param>
        public static void ShowWarning(IWin32Window owner, string caption, string text)
        {
            // Uses the same "{0}" wrapping as ShowInformation, so braces in text are not parsed.
            ShowWarningFormat(owner, caption, "{0}", text);
        }

        /// <summary>
        /// 警告を表示します。
        /// </summary>
        /// <param name="owner">MessageBox の所有者を表すオブジェクト</param>
        /// <param name="caption">MessageBox のタイトル</param>
        /// <param name="format">MessageBox に表示する複合書式指定文字列</param>
        /// <param name="args">書式設定対象のオブジェクトを 0 個以上格納している System.Object 配列</param>
        /// <exception cref="FormatException">format の形式が正しくありません。 または 書式項目のインデックスが、対応する args 内のオブジェクトを表していません。</exception>
        public static void ShowWarningFormat(IWin32Window owner, string caption, string format, params object[] args)
        {
            // Shows an Exclamation icon with a single OK button; the DialogResult is not returned.
            Show(owner, format, args, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// エラーを表示します。
        /// </summary>
        /// <param name="owner">MessageBox の所有者を表すオブジェクト</param>
        /// <param name="caption">MessageBox のタイトル</param>
        /// <param name="text">MessageBox に表示するメッセージ</param>
        public static void ShowError(IWin32Window owner, string caption, string text)
        {
            // Uses the same "{0}" wrapping, so braces in text are shown as typed.
            ShowErrorFormat(owner, caption, "{0}", text);
        }

        /// <summary>
        /// エラーを表示します。
        /// </summary>
        /// <param name="owner">MessageBox の所有者を表すオブジェクト</param>
        /// <param name="caption">MessageBox のタイトル</param>
        /// <param name="format">MessageBox に表示する複合書式指定文字列</param>
        /// <param name="args">書式設定対象のオブジェクトを 0 個以上格納している System.Object 配列</param>
        /// <exception cref="FormatException">format の形式が正しくありません。 または 書式項目のインデックスが、対応する args 内のオブジェクトを表していません。</exception>
        public static void ShowErrorFormat(IWin32Window owner, string caption, string format, params object[] args)
        {
            // Shows an Error icon with a single OK button; the DialogResult is not returned.
            Show(owner, format, args, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// ユーザーが「はい」または「いいえ」または「キャンセル」ボタンを選択できる質問を表示します。
        /// </summary>
        /// <param name="owner">MessageBox の所有者を表すオブジェクト</param>
        /// <param name="caption">MessageBox のタイトル</param>
        /// <param name="text">MessageBox に表示するメッセージ</param>
        /// <returns>選択されたボタン</returns>
        public static DialogResult ShowYesNoCancelQuestion(IWin32Window owner, string caption, string text)
        {
            // Uses the same "{0}" wrapping, so braces in text are not parsed.
            return ShowYesNoCancelQuestionFormat(owner, caption, "{0}", text);
        }

        /// <summary>
        /// ユーザーが「はい」または「いいえ」または「キャンセル」ボタンを選択できる質問を表示します。
        /// </summary>
        /// <param name="owner">MessageBox の所有者を表すオブジェクト</param>
        /// <param name="caption">MessageBox のタイトル</param>
        /// <param name="format">MessageBox に表示する複合書式指定文字列</param>
        /// <param name="args">書式設定対象のオブジェクトを 0 個以上格納している System.Object 配列</param>
        /// <exception cref="FormatException">format の形式が正しくありません。 または 書式項目のインデックスが、対応する args 内のオブジェクトを表していません。</exception>
        /// <returns>選択されたボタン</returns>
        public static DialogResult ShowYesNoCancelQuestionFormat(IWin32Window owner, string caption, string format, params object[] args)
        {
            // Button2 makes No the default, so pressing Enter does not answer Yes.
            return Show(owner, format, args, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }
        #endregion
        #region 下請けメソッド

        [SuppressMessage("Microsoft.Design", "CA1062:引数を検証します", MessageId = "0", Justification = "呼び出し時にチェックしているので大丈夫")]
        [SuppressMessage("Microsoft.Design", "CA1062:引数を検証します", MessageId = "1", Justification = "args = new object[0]は重そうだから")]
        private static DialogResult Show(IWin32Window owner, string format, object[] args, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // string.Format throws ArgumentNullException when format or args is null, and
            // FormatException when a placeholder index exceeds the length of args.
            string text = string.Format(format, args);
            // The owner is passed so the dialog is modal to that window.
            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }

        #endregion
    }
}
