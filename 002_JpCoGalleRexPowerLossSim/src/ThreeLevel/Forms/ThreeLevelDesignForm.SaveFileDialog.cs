/*
 * Asks the user where to save a design file through the form's save dialog, which opens on the
 * view's default path, and returns the chosen path only when the user confirms.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// 3レベルのデザインフォームです。
    /// </summary>
    public partial class ThreeLevelDesignForm : BaseForm
    {
        #region フィールド

        private static readonly string AcceptedImageKey = "Accepted";
        private static readonly int GraphSeriesDefaultBorderWidth = 2;
        private static readonly double GraphFcValueMaxRangeScale = 1.2;
        private static readonly int GraphMinTickMarkCount = 3;
        private static readonly decimal DefaultConditionMValue = decimal.One;
        private static readonly float SelectedCircuitFontScale = 1.2f;

        #endregion // フィールド

        #region メソッド

        /// <summary>
        /// デザインファイルの保存先を問い合わせる
        /// </summary>
        /// <param name="destFilePath">保存先のパス</param>
        /// <returns>True:ファイルを指定した、False:ファイルを指定しなかった</returns>
        private bool QueryDesignFileDestination(out string destFilePath)
        {
            // Out parameters must be assigned on every path, so this starts as null and stays null
            // if the dialog is cancelled.
            destFilePath = null;

            // Setting FileName first makes the dialog open on the view's default path each time.
            _sfdDesignFile.FileName = View.DefaultFilePath;
            if (_sfdDesignFile.ShowDialog(this) != DialogResult.OK)
            {
                return false;
            }

            // This is read only after OK, so the caller gets a path exactly when the method
            // returns true.
            destFilePath = _sfdDesignFile.FileName;

            return true;
        }

        #endregion // メソッド
    }
}
