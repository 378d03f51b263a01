/*
 * Restricts a right-aligned TextBox to numeric text. Accepted text is anything ConvertUtility
 * parses as decimal or, when AllowDecimal is false, as Int32, plus the partial forms "", "-" and,
 * with decimals, "." and "-.". Keystrokes are screened in OnKeyPress by building the text that
 * would result. Text arriving by other routes, such as paste or code, is checked in OnTextChanged
 * and rolled back to _prevText, the last accepted value. OnLeave completes a bare leading point
 * with a zero, and the typed value getters parse the current Text afresh on each read.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Jp.Co.GalleRex.PowerLossSim.Utility;

namespace Jp.Co.GalleRex.PowerLossSim.Forms
{
    /// <summary>
    /// 数値のみ入力可能なテキストボックスのクラスです。
    /// </summary>
    public class NumericTextBox : TextBox
    {
        private bool _allowDecimal;
        /// <summary>
        /// Last text that passed IsNumeric; OnTextChanged restores it when a change produces
        /// non-numeric text.
        /// </summary>
        private string _prevText;

        /// <summary>
        /// <see cref="NumericTextBox"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public NumericTextBox()
        {
            this.TextAlign = HorizontalAlignment.Right;
            this.AllowDecimal = true;
            // Seeds the rollback value so the first rejected change has something to revert to.
            _prevText = this.Text;
        }

        /// <summary>
        /// 小数を入力可能かどうかを示す値を取得または設定します。
        /// </summary>
        [DefaultValue(true)]
        [Description("小数を入力可能かどうかを示します。")]
        public bool AllowDecimal
        {
            get { return _allowDecimal; }
            set { _allowDecimal = value; }
        }

        /// <summary>
        /// 入力された値を 32 ビット符号付き整数型に変換した値を取得します。
        /// </summary>
        [Browsable(false)]
        public Int32? Int32Value
        {
            get
            {
                Int32 value;
                // Text that ConvertUtility rejects yields null instead of an exception; the same
                // pattern is used by the decimal and double getters.
                if (!ConvertUtility.TryParseAsInt32(this.Text, out value))
                {
                    return null;
                }
                return value;
            }
        }

        /// <summary>
        /// 入力された値を 10 進型に変換した値を取得します。
        /// </summary>
        [Browsable(false)]
        public decimal? DecimalValue
        {
            get
            {
                decimal value;
                if (!ConvertUtility.TryParseAsDecimal(this.Text, out value))
                {
                    return null;
                }
                return value;
            }
        }

        /// <summary>
        /// 入力された値を倍精度浮動小数点型に変換した値を取得します。
        /// </summary>
        [Browsable(false)]
        public double? DoubleValue
        {
            get
            {
                double value;
                if (!ConvertUtility.TryParseAsDouble(this.Text, out value))
                {
                    return null;
                }
                return value;
            }
        }

        /// <summary>
        /// <see cref="TextBox.KeyPress"/> イベントを発生させます。
        /// </summary>
        /// <param name="e"><see cref="KeyPressEventArgs"/> データを格納している <see cref="KeyPressEventArgs"/>。</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // Backspace is let through unscreened; the shortened text is still checked afterwards
            // by OnTextChanged.
            if (e.KeyChar == '\b')
            {
                // 制御文字であればBackSpaceキーなので無条件で可
                return;
            }
            else if (((ModifierKeys & Keys.Control) == Keys.Control))
            {
                // With Ctrl held the key is not screened, so shortcuts such as copy and paste
                // work; pasted text is still checked by OnTextChanged.
                return;
            }

            // Builds the text as it would be after the key replaces the current selection: with
            // Text "12", caret at 1 and no selection, typing "5" gives "152".
            var text = this.Text.Substring(0, this.SelectionStart)
                     + e.KeyChar.ToString()
                     + this.Text.Substring(this.SelectionStart + this.SelectionLength);

            if (IsNumeric(text))
            {
                // 入力可とされた場合
                return;
            }

            // Marking the event handled drops the character, so Text does not change.
            e.Handled = true;
        }

        /// <summary>
        /// <see cref="TextBox.TextChanged"/> イベントを発生させます。
        /// </summary>
        /// <param name="e"><see cref="EventArgs"/> データを格納している <see cref="EventArgs"/>。</param>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // Setting Text to _prevText raises TextChanged again; that pass sees numeric text and
            // simply stores it, so the rollback ends after one round.
            if (this.IsNumeric())
            {
                // 数値の場合
                _prevText = this.Text;
            }
            else
            {
                // 数値でない場合
                this.Text = _prevText;
            }
        }

        /// <summary>
        /// <see cref="TextBox.Leave"/> イベントを発生させます。
        /// </summary>
        /// <param name="e"><see cref="EventArgs"/> データを格納している <see cref="EventArgs"/>。</param>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            // Turns ".5" into "0.5" and "-.5" into "-0.5", and a lone "." into "0."; setting Text
            // runs OnTextChanged, which keeps the new value only if it passes IsNumeric.
            if (this.Text.StartsWith("."))
            {
                // 先頭が小数点形式である場合、0を付与する。
                this.Text = "0" + "." + this.Text.Substring(".".Length);
            }
            else if (this.Text.StartsWith("-."))
            {
                // 先頭が小数点形式である場合、0を付与する。
                this.Text = "-0" + "." + this.Text.Substring("-.".Length);
            }

        }

        /// <summary>
        /// テキストが数値であるかどうかを示す値を返します。
        /// </summary>
        /// <returns>テキストが数値である場合は true。それ以外は false。</returns>
        private bool IsNumeric()
        {
            return this.IsNumeric(this.Text);
        }

        /// <summary>
        /// 指定されたテキストが数値であるかどうかを示す値を返します。
        /// </summary>
        /// <param name="text">テキストを表す <see cref="string"/></param>
        /// <returns>テキストが数値である場合は true。それ以外は false。</returns>
        private bool IsNumeric(string text)
        {
            // Empty text counts as numeric so the box can be cleared.
            if (text == String.Empty)
            {
                // 未入力は可とする。
                return true;
            }

            // A lone point or minus-point is accepted here only when decimals are allowed;
            // otherwise it falls through to the Int32 parse below.
            if ((text == ".") || (text == "-."))
            {
                if (this.AllowDecimal)
                {
                    // 小数点のみの入力は可とする。
                    return true;
                }
            }

            // A lone minus sign is accepted so a negative number can be started by typing.
            if (text == "-")
            {
                return true;
            }

            // The parser that decides depends on AllowDecimal, so the same text can be accepted or
            // rejected depending on that setting.
            if (this.AllowDecimal)
            {
                // 小数点入力可の場合
                decimal value;
                if (ConvertUtility.TryParseAsDecimal(text, out value))
                {
                    // 10進数に変換できれば数値とみなす。
                    return true;
                }
            }
            else
            {
                // 小数点入力不可の場合
                Int32 value;
                if (ConvertUtility.TryParseAsInt32(text, out value))
                {
                    // 32ビット符号付き整数に変換できれば数値とみなす。
                    return true;
                }
            }

            return false;
        }
    }
}
