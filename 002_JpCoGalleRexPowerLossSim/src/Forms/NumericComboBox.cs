/*
 * A ComboBox that filters typed characters so its text stays numeric. Each key press builds the
 * text as it would look after the key and parses it as a decimal or an Int32, depending on
 * AllowDecimal. Empty text, "-", and "." (when decimals are allowed) pass as partial input. On
 * leave, a leading "." or "-." gets a zero, and typed values are read back through nullable
 * properties.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using Jp.Co.GalleRex.PowerLossSim.Utility;

namespace Jp.Co.GalleRex.PowerLossSim.Forms
{
    /// <summary>
    /// 数だけ入力可能なコンボボックス
    /// </summary>
    /// <remarks>
    /// 入力に数以外の文字列と,
    /// ・が複数
    /// ・-が2文字目以降
    /// を許可しない。
    /// </remarks>
    public class NumericComboBox : ComboBox
    {
        private bool _allowDecimal;
        private string _prevText;

        public NumericComboBox()
        {
            // The default of true matches the DefaultValue attribute on the property.
            AllowDecimal = true;
            DropDownStyle = ComboBoxStyle.DropDownList;
            _prevText = Text;
        }

        /// <summary>
        /// 小数を入力可能かどうかを示す値を取得または設定します。
        /// </summary>
        [Description("小数を入力可能かどうかを示します。")]
        [DefaultValue(true)]
        public bool AllowDecimal
        {
            get { return _allowDecimal; }
            set { _allowDecimal = value; }
        }

        /// <summary>
        /// 入力値(Int32)を取得します
        /// </summary>
        [Browsable(false)]
        public int? Int32Value
        {
            // Returns null whenever the text does not parse as an Int32, which includes the empty
            // and partial inputs that IsNumeric accepts.
            get
            {
                int value;
                if (!ConvertUtility.TryParseAsInt32(Text, out value))
                {
                    return null;
                }
                return value;
            }
        }

        /// <summary>
        /// 入力値(Decimal)を取得します
        /// </summary>
        [Browsable(false)]
        public decimal? DecimalValue
        {
            get
            {
                decimal value;
                if (!ConvertUtility.TryParseAsDecimal(Text, out value))
                {
                    return null;
                }
                return value;
            }
        }

        /// <summary>
        /// 入力値(Double)を取得します
        /// </summary>
        [Browsable(false)]
        public double? DoubleValue
        {
            get
            {
                double value;
                if (!ConvertUtility.TryParseAsDouble(Text, out value))
                {
                    return null;
                }
                return value;
            }
        }

        [SuppressMessage("Microsoft.Performance", "CA1822:メンバーを static に設定します", MessageId = "_allowDecimal", Justification = "NumericTextBox.Textが変更可能な間は使わない")]
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // The base handler runs first, so subscribers see the key before the filter can mark
            // it handled.
            base.OnKeyPress(e);

            // '\b'はBackspaceキーからの入力
            if (e.KeyChar == '\b')
            {
                return;
            }

            // コピペをするためにControlキーは受け付ける
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                // Any key pressed with Control held passes, so copy and paste shortcuts still
                // work.
                return;
            }

            // 入力された文字と組み合わせて文字列を作る
            var newText = Text.Substring(0, SelectionStart)
                        + e.KeyChar
                        + Text.Substring(SelectionStart + SelectionLength);
            // The candidate text replaces the current selection with the typed key. Example: with
            // text "12.5", SelectionStart 2 and SelectionLength 0, typing '3' gives "123.5".
            if (IsNumeric(newText))
            {
                return;
            }
            // Marking the event handled stops the rejected character from reaching the text.
            e.Handled = true;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            _prevText = Text;
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // 先頭が'.'なら0を付ける
            if (Text.StartsWith("."))
            {
                // ".5" becomes "0.5"; returning early skips the "-." check.
                Text = "0." + Text.Substring(".".Length);
                return;
            }
            if (Text.StartsWith("-."))
            {
                // "-.5" becomes "-0.5".
                Text = "-0." + Text.Substring("-.".Length);
                return;
            }
        }

        [SuppressMessage("Microsoft.Performance", "CA1822:メンバーを static に設定します", MessageId = "_allowDecimal", Justification = "NumericTextBox.Textが変更可能な間は使わない")]
        private bool IsNumeric(string text)
        {
            // 空文字は有効とする
            if (text == string.Empty)
            {
                // Empty text is accepted so the box can be cleared completely.
                return true;
            }
            // 入力途中
            if (text == "." && AllowDecimal)
            {
                // A lone "." is accepted only when decimals are allowed.
                return true;
            }
            // 入力途中
            if (text == "-")
            {
                // A lone "-" is always accepted as the start of a negative number.
                return true;
            }
            if (AllowDecimal)
            {
                decimal value;
                if (ConvertUtility.TryParseAsDecimal(text, out value))
                {
                    return true;
                }
            }
            else
            {
                int value;
                if (ConvertUtility.TryParseAsInt32(text, out value))
                {
                    return true;
                }
            }
            // Text that fails the parse for the current mode is rejected.
            return false;
        }
    }
}
