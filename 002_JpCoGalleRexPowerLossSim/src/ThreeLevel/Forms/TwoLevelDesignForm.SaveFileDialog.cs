/*
 * Lets the design form ask the user where to save a design file by opening a save dialog on this
 * form, prefilled with the view's default path, and handing back the chosen path through an out
 * parameter alongside a success flag. This part of the class also holds the form's static
 * constants for image keys, chart styling and default condition values.
 */
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// 2レベル用のデザインフォームクラスを提供します。
    /// </summary>
    public partial class TwoLevelDesignForm : BaseForm
    {
        #region プライベート定数

        /// <summary>
        /// 承認済みイメージキーを取得します。
        /// </summary>
        private static readonly string AcceptedImageKey = "Accepted";

        /// <summary>
        /// グラフのSeriesのBorderWidth既定値を取得します。
        /// </summary>
        private static readonly int GraphSeriesDefaultBorderWidth = 2;
        
        /// <summary>
        /// グラフのFS値Maxに対して除算する係数を取得します。
        /// </summary>
        private static readonly double GraphFcValueMaxRangeScale = 1.2;

        /// <summary>
        /// グラフの目盛り間隔Minと目盛り間隔Maxの間隔数を取得します。
        /// </summary>
        private static readonly int GraphMinTickMarkCount = 3;

        /// <summary>
        /// Condition.mの初期値を取得します。
        /// </summary>
        private static readonly decimal DefaultConditionMValue = 1M;

        /// <summary>
        /// Condition.Dutyの初期値を取得します。
        /// </summary>
        private static readonly decimal DefaultConditionDutyValue = 0.5M;

        /// <summary>
        /// 選択回路のフォントスケールを取得します。
        /// </summary>
        private static readonly float SelectedCircuitFontScale = 1.2F;
        #endregion

        private static int _skipCount = 0;


        #region 教示なし

        /// <summary>
        /// 保存先のファイルパスを選択します。
        /// </summary>
        private bool TrySelectSaveFilePath(out string destFilePath)
        {
            // The out parameter must be assigned on every path, so a cancelled dialog leaves the
            // caller with null together with false.
            destFilePath = null;

            // Resetting FileName before every show makes the dialog open on the current default
            // path instead of whatever name it held from its previous use.
            _sfdDesignFile.FileName = View.DefaultFilePath;
            // Passing this as owner makes the dialog modal to this form; any result other than OK,
            // such as Cancel, is treated as no selection.
            if (this._sfdDesignFile.ShowDialog(this) != DialogResult.OK)
            {
                return false;
            }

            // FileName now holds the path the user confirmed in the dialog.
            destFilePath = this._sfdDesignFile.FileName;
            return true;
        }

        #endregion
    }
}
