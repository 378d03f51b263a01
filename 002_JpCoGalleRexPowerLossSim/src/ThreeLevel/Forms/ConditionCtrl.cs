/*
 * Gathers the operating conditions for a loss simulation as string properties, each mirrored to
 * its own numeric text box. A property setter turns null into empty, ignores an unchanged value,
 * writes the text box through its UpdateBy method and raises a change notification; the box's
 * TextChanged handler writes back into the property, and the equality check ends that round trip.
 * SetTableLayoutPanel stores the circuit and modulation types, then decides which fields are
 * shown, in which table row and tab order, how the Io unit is picked and whether the shared
 * temperature box feeds TcValue or TsValue. A list of TransistorConditionCtrl children is grown or
 * shrunk to TransistorCount and placed in the main table, and their change events are passed on
 * with the child's index added to the path. Duty is committed only on Enter or on leaving the box,
 * must parse to a decimal from 0 to 1, and otherwise reverts to the last accepted text.
 */
using Jp.Co.GalleRex.PowerLossSim.Forms;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// 動作条件のユーザー コントロールです。
    /// </summary>
    public partial class ConditionCtrl : BaseCtrl
    {
        /// <summary>
        /// Applied in the constructor as MaxLength to all twelve numeric text boxes, so typed input
        /// stops at 10 characters; Text set from code is not cut by MaxLength.
        /// </summary>
        private static readonly int ValueMaxLength = 10;
        /// <summary>
        /// Last duty text that was accepted; the DutyValue setter and CalcVoIiFromDuty both write
        /// it, and a rejected duty entry puts this text back into the box.
        /// </summary>
        string lastValidDuty;

        /// <summary>
        /// Backing value for TransistorCount; the setter rejects negatives, so it is never below
        /// zero.
        /// </summary>
        private int _transistorCount;

        /// <summary>
        /// Backing value for ReadOnly; UpdateByReadOnly spreads it to the text boxes and the
        /// transistor children.
        /// </summary>
        private bool _readOnly;

        /// <summary>
        /// The string fields from here down back the value properties; their setters turn null into
        /// empty, so after the constructor none of them holds null.
        /// </summary>
        private string _vccValue;

        private string _ioValue;

        /// <summary>
        /// Unit text for the output current, taken from a visible checked radio button or else from
        /// the unit label.
        /// </summary>
        private string _ioValueUnit;

        private string _pfValue;

        private string _mValue;

        private string _fcValue;

        private string _foValue;

        private string _tcValue;

        /// <summary>
        /// Backing value for TsValue, which shares the temperature text box with TcValue.
        /// </summary>
        private string _tsValue;

        private string _tjValue;

        private string _dutyValue;

        private string _viValue;

        private string _voValue;

        private string _iiValue;

        /// <summary>
        /// Children created by UpdateByTransistorCount; a child's position in this list is its
        /// Number minus one and the index added to its forwarded event path.
        /// </summary>
        private List<TransistorConditionCtrl> _transistorConditions;

        /// <summary>
        /// Read-only wrapper over _transistorConditions, handed out by TransistorConditions; it
        /// wraps rather than copies, so later adds and removals show through it.
        /// </summary>
        private IList<TransistorConditionCtrl> _ifTransistorConditions;

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 動作条件のユーザー コントロールの新しいインスタンスを初期化します。
        /// </summary>
        public ConditionCtrl()
        {
            // Creates every child control; all later steps in the constructor touch those
            // controls, so this must run first.
            this.InitializeComponent();

            // In design mode the rest is skipped: the labels keep the texts set in
            // InitializeComponent and both list fields stay null.
            if (this.DesignMode)
            {
                return;
            }

            this._transistorConditions = new List<TransistorConditionCtrl>();
            // Created once over the same list, so TransistorConditions never has to be rebuilt
            // when the count changes.
            this._ifTransistorConditions = new ReadOnlyCollection<TransistorConditionCtrl>(this._transistorConditions);

            this._grpCommon.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.ConditionCtrl_grpCommon;
            this._chkKeepValues.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.ConditionCtrl_chkKeepValues;
            this._lblVccValue.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.ConditionCtrl_lblVccValue;
            this._lblVccValueUnit.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.Unit_Volt;
            this._lblIoValue.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.ConditionCtrl_lblIoValue;
            this._lblIoValueUnit.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.Unit_Arms;
            this._lblPfValue.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.ConditionCtrl_lblPfValue;
            this._lblMValue.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.ConditionCtrl_lblMValue;
            this._lblFcValue.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.ConditionCtrl_lblFcValue;
            this._lblFcValueUnit.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.Unit_Kilohertz;
            this._lblFoValue.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.ConditionCtrl_lblFoValue;
            this._lblFoValueUnit.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.Unit_Hertz;
            // Case temperature label text depends on an application setting; SetTableLayoutPanel
            // at the end of the constructor sets this label again.
            this._lblTcValue.Text = GetTcName();
            this._lblTcValueUnit.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.Unit_DegreeCelsius;
            this._lblTjValue.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.ConditionCtrl_lblTjValue;
            this._lblTjValueUnit.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.Unit_DegreeCelsius;
            this._lblDutyValue.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.ConditionCtrl_lblDutyValue;
            this._lblViValue.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.ConditionCtrl_lblViValue;
            this._lblViValueUnit.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.Unit_Volt;
            this._lblVoValue.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.ConditionCtrl_lblVoValue;
            this._lblVoValueUnit.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.Unit_Volt;
            this._lblIiValue.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.ConditionCtrl_lblIiValue;
            this._lblIiValueUnit.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.Unit_Ampere;
            
            // Same length limit for every value box, including the Tj box that UpdateByReadOnly
            // later makes read-only.
            this._txtVccValue.MaxLength = ConditionCtrl.ValueMaxLength;
            this._txtIoValue.MaxLength = ConditionCtrl.ValueMaxLength;
            this._txtPfValue.MaxLength = ConditionCtrl.ValueMaxLength;
            this._txtMValue.MaxLength = ConditionCtrl.ValueMaxLength;
            this._txtFcValue.MaxLength = ConditionCtrl.ValueMaxLength;
            this._txtFoValue.MaxLength = ConditionCtrl.ValueMaxLength;
            this._txtTcValue.MaxLength = ConditionCtrl.ValueMaxLength;
            this._txtTjValue.MaxLength = ConditionCtrl.ValueMaxLength;
            this._txtDutyValue.MaxLength = ConditionCtrl.ValueMaxLength;
            this._txtViValue.MaxLength = ConditionCtrl.ValueMaxLength;
            this._txtVoValue.MaxLength = ConditionCtrl.ValueMaxLength;
            this._txtIiValue.MaxLength = ConditionCtrl.ValueMaxLength;

            // With an empty list no child is added; the table pass in UpdateByTransistorCount runs
            // only when _circuitType is not NotSet.
            this.TransistorCount = 0;
            // _readOnly is already false, so this setter returns at once; that is why
            // UpdateByReadOnly is called explicitly further down.
            this.ReadOnly = false;
            this.KeepValuesVisible = false;
            this.TjValuesVisible = false;
            // KeepValues has no field of its own; this unchecks the check box directly.
            this.KeepValues = false;

            // The backing fields start as null, so each empty string counts as a change: the field
            // becomes empty, its text box is written and a notification is raised.
            this.VccValue = string.Empty;
            this.IoValue = string.Empty;
            // Runs UpdateByIoValueUnit, which writes the unit label and checks a radio button only
            // if its text equals this unit.
            this.IoValueUnit = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.Unit_Ampere;
            this.PfValue = string.Empty;
            this.MValue = string.Empty;
            this.FcValue = string.Empty;
            this.FoValue = string.Empty;
            this.TcValue = string.Empty;
            this.TsValue = string.Empty;
            this.TjValue = string.Empty;
            this.DutyValue = string.Empty;
            this.ViValue = string.Empty;
            this.VoValue = string.Empty;
            this.IiValue = string.Empty;

            // Needed because the ReadOnly assignment above changed nothing and so did not run
            // this.
            this.UpdateByReadOnly();
            // Repeats the pass already made by the TransistorCount setter.
            this.UpdateByTransistorCount();

            // Copies the current values into their boxes again; Ts, Tj, Duty, Vi, Vo and Ii are
            // not repeated here but their setters above have already written their boxes.
            this.UpdateByVccValue();
            this.UpdateByIoValue();
            this.UpdateByPfValue();
            this.UpdateByMValue();
            this.UpdateByFcValue();
            this.UpdateByFoValue();
            this.UpdateByTcValue();

            // NotSet falls to the default layout: Vcc, Io, Pf, M, Fc, Fo, Tc and Tj shown in that
            // order, Duty, Vi, Vo and Ii hidden, and the Io unit shown as a label.
            this.SetTableLayoutPanel(CircuitType.NotSet);
        }

        /// <summary>
        /// ケース温度の名称を取得する。
        /// </summary>
        /// <returns>ケース温度の名称</returns>
        private static string GetTcName()
        {
            // The default case temperature label text is chosen here. SetTableLayoutPanel may later
            // replace it for some circuit types.
            if (AppEnvironments.UseMileriaSimulation)
            {
                // Chosen when AppEnvironments.UseMileriaSimulation is true.
                return Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.ConditionCtrl_lblTcValue;
            }
            else
            {
                // Chosen when that setting is false.
                return Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.ConditionCtrl_lblTcValue2;
            }
        }

        /// <summary>
        /// この動作条件に関するトランジスターの数を取得または設定します。
        /// </summary>
        [Description("トランジスターの数です。"), DefaultValue(0)]
        public int TransistorCount
        {
            get
            {
                return this._transistorCount;
            }

            set
            {
                // Checked before the field changes, so a rejected value leaves the count and the
                // children as they were.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("TransistorCount", value, "0 未満の値です。");
                }

                this._transistorCount = value;
                // There is no equality check, so assigning the same count still reruns the whole
                // add, layout and remove pass.
                this.UpdateByTransistorCount();
            }
        }

        /// <summary>
        /// この動作条件における各コントロールの値が読み取り専用かどうかを示す値を取得または設定します。
        /// </summary>
        [Description("各コントロールの値が読み取り専用かどうかを示します。"), DefaultValue(false)]
        public bool ReadOnly
        {
            get
            {
                return this._readOnly;
            }

            set
            {
                // An unchanged value returns early, so UpdateByReadOnly runs only on a real
                // change.
                if (value == this._readOnly)
                {
                    return;
                }

                this._readOnly = value;
                this.UpdateByReadOnly();
            }
        }

        /// <summary>
        /// 値を保持したままにするかどうかの設定が、表示されているかどうかを示す値を取得または設定します。
        /// </summary>
        [Description("値を保持したままにするかどうかの設定が、表示されているかどうかを示す値です。"), DefaultValue(false)]
        public bool KeepValuesVisible
        {
            get
            {
                // The state lives on the check box itself, so there is no backing field to keep in
                // step.
                return this._chkKeepValues.Visible;
            }

            set
            {
                // OnPropertyChanged を呼び出す必要はありません。
                this._chkKeepValues.Visible = value;
            }
        }

        /// <summary>
        /// 値を保持したままにするかどうかを示す値を取得または設定します。
        /// </summary>
        [Description("値を保持したままにするかどうかを示す値です。"), DefaultValue(false)]
        public bool KeepValues
        {
            get
            {
                // Read straight from the check box, so a user click shows here without any event
                // handling.
                return this._chkKeepValues.Checked;
            }

            set
            {
                // OnPropertyChanged を呼び出す必要はありません。
                this._chkKeepValues.Checked = value;
            }
        }

        /// <summary>
        /// 直流電圧の値を取得または設定します。
        /// </summary>
        [Description("直流電圧の値です。"), DefaultValue("")]
        public string VccValue
        {
            get
            {
                return this._vccValue;
            }

            set
            {
                // 未入力に対処します。
                if (value == null)
                {
                    value = string.Empty;
                }

                // Besides skipping no-op sets, this stops the loop: UpdateByVccValue writes the
                // box, its TextChanged handler sets VccValue to the same string, and that second
                // call returns here.
                if (value == this._vccValue)
                {
                    return;
                }

                this._vccValue = value;
                // The box is written before the notification, so a listener that reads the box
                // sees the new text.
                this.UpdateByVccValue();
                this.OnPropertyChanged("VccValue");
            }
        }

        /// <summary>
        /// 出力電流の値を取得または設定します。
        /// </summary>
        [Description("出力電流の値です。"), DefaultValue("")]
        public string IoValue
        {
            get
            {
                return this._ioValue;
            }

            set
            {
                // 未入力に対処します。
                if (value == null)
                {
                    value = string.Empty;
                }

                // Same round-trip guard as VccValue: the box write below comes back here through
                // IoValueTextBox_TextChanged with an equal string.
                if (value == this._ioValue)
                {
                    return;
                }

                this._ioValue = value;
                this.UpdateByIoValue();
                this.OnPropertyChanged("IoValue");
            }
        }

        /// <summary>
        /// 出力電流の単位を取得または設定します。
        /// </summary>
        [Description("出力電流の単位です。"), DefaultValue("")]
        public string IoValueUnit
        {
            get
            {
                return this._ioValueUnit;
            }

            set
            {
                // 未入力に対処します。
                if (value == null)
                {
                    value = string.Empty;
                }

                // Also ends the loop through the radio buttons: checking a radio in
                // UpdateByIoValueUnit raises CheckedChanged, whose handler sets this property to
                // the same text.
                if (value == this._ioValueUnit)
                {
                    return;
                }

                this._ioValueUnit = value;
                // Writes the label and may check a radio button; see UpdateByIoValueUnit.
                this.UpdateByIoValueUnit();
                this.OnPropertyChanged("IoValueUnit");
            }
        }

        /// <summary>
        /// 力率の値を取得または設定します。
        /// </summary>
        [Description("力率の値です。"), DefaultValue("")]
        public string PfValue
        {
            get
            {
                return this._pfValue;
            }

            set
            {
                // 未入力に対処します。
                if (value == null)
                {
                    value = string.Empty;
                }

                if (value == this._pfValue)
                {
                    return;
                }

                this._pfValue = value;
                // Writes the Pf box; its TextChanged handler then returns at the equality check
                // above.
                this.UpdateByPfValue();
                this.OnPropertyChanged("PfValue");
            }
        }

        /// <summary>
        /// 変調率の値を取得または設定します。
        /// </summary>
        [Description("変調率の値です。"), DefaultValue("")]
        public string MValue
        {
            get
            {
                return this._mValue;
            }

            set
            {
                // 未入力に対処します。
                if (value == null)
                {
                    value = string.Empty;
                }

                if (value == this._mValue)
                {
                    return;
                }

                this._mValue = value;
                this.UpdateByMValue();
                this.OnPropertyChanged("MValue");
            }
        }

        /// <summary>
        /// 周波数の値を取得または設定します。
        /// </summary>
        [Description("周波数の値です。"), DefaultValue("")]
        public string FcValue
        {
            get
            {
                return this._fcValue;
            }

            set
            {
                // 未入力に対処します。
                if (value == null)
                {
                    value = string.Empty;
                }

                if (value == this._fcValue)
                {
                    return;
                }

                this._fcValue = value;
                // Writes the Fc box; the handler's call back into this setter is stopped by the
                // equality check.
                this.UpdateByFcValue();
                this.OnPropertyChanged("FcValue");
            }
        }

        /// <summary>
        /// 出力周波数の値を取得または設定します。
        /// </summary>
        [Description("出力周波数の値です。"), DefaultValue("")]
        public string FoValue
        {
            get
            {
                return this._foValue;
            }

            set
            {
                // 未入力に対処します。
                if (value == null)
                {
                    value = string.Empty;
                }

                if (value == this._foValue)
                {
                    return;
                }

                this._foValue = value;
                this.UpdateByFoValue();
                this.OnPropertyChanged("FoValue");
            }
        }

        /// <summary>
        /// ケース温度の値を取得または設定します。
        /// </summary>
        [Description("ケース温度の値です。"), DefaultValue("")]
        public string TcValue
        {
            get
            {
                return this._tcValue;
            }

            set
            {
                // 未入力に対処します。
                if (value == null)
                {
                    value = string.Empty;
                }

                if (value == this._tcValue)
                {
                    return;
                }

                this._tcValue = value;
                // This box is also written by TsValue; the TextChanged handler picks Tc or Ts from
                // the temperature label text, not from which property was set.
                this.UpdateByTcValue();
                this.OnPropertyChanged("TcValue");
            }
        }


        /// <summary>
        /// Tsの値を取得または設定します。
        /// </summary>
        [Description("Tsの値です。"), DefaultValue("")]
        public string TsValue
        {
            get
            {
                return this._tsValue;
            }

            set
            {
                // 未入力に対処します。
                if (value == null)
                {
                    value = string.Empty;
                }

                if (value == this._tsValue)
                {
                    return;
                }

                this._tsValue = value;
                // Writes the same text box as TcValue, so the visible temperature is whichever of
                // the two was set last.
                this.UpdateByTsValue();
                this.OnPropertyChanged("TsValue");
            }
        }

        /// <summary>
        /// Tj maxの値を取得または設定します。
        /// </summary>
        [Description("Tj maxの値です。"), DefaultValue("")]
        public string TjValue
        {
            get
            {
                return this._tjValue;
            }

            set
            {
                // 未入力に対処します。
                if (value == null)
                {
                    value = string.Empty;
                }

                if (value == this._tjValue)
                {
                    return;
                }

                this._tjValue = value;
                // The Tj box is left read-only by UpdateByReadOnly, so in practice this value
                // comes from code.
                this.UpdateByTjValue();
                this.OnPropertyChanged("TjValue");
            }
        }

        /// <summary>
        /// Dutyの値を取得または設定します。
        /// </summary>
        [Description("Dutyの値です。"), DefaultValue("")]
        public string DutyValue
        {
            get
            {
                return this._dutyValue;
            }

            set
            {
                // 未入力に対処します。
                if (value == null)
                {
                    value = string.Empty;
                }

                if (value == this._dutyValue)
                {
                    return;
                }

                this._dutyValue = value;
                // Every accepted duty, including the "-" set by the Chopper layout, becomes the
                // text a rejected entry reverts to.
                lastValidDuty = value;
                // Also resets the box background to white; an unchanged duty returns above and
                // leaves the colour as it is.
                this.UpdateByDutyValue();
                this.OnPropertyChanged("DutyValue");
            }
        }

        /// <summary>
        /// Viの値を取得または設定します。
        /// </summary>
        [Description("Viの値です。"), DefaultValue("")]
        public string ViValue
        {
            get
            {
                return this._viValue;
            }

            set
            {
                // 未入力に対処します。
                if (value == null)
                {
                    value = string.Empty;
                }

                if (value == this._viValue)
                {
                    return;
                }

                this._viValue = value;
                this.UpdateByViValue();
                this.OnPropertyChanged("ViValue");
            }
        }

        /// <summary>
        /// Voの値を取得または設定します。
        /// </summary>
        [Description("Voの値です。"), DefaultValue("")]
        public string VoValue
        {
            get
            {
                return this._voValue;
            }

            set
            {
                // 未入力に対処します。
                if (value == null)
                {
                    value = string.Empty;
                }

                if (value == this._voValue)
                {
                    return;
                }

                this._voValue = value;
                this.UpdateByVoValue();
                this.OnPropertyChanged("VoValue");
            }
        }

        /// <summary>
        /// Iiの値を取得または設定します。
        /// </summary>
        [Description("Iiの値です。"), DefaultValue("")]
        public string IiValue
        {
            get
            {
                return this._iiValue;
            }

            set
            {
                // 未入力に対処します。
                if (value == null)
                {
                    value = string.Empty;
                }

                if (value == this._iiValue)
                {
                    return;
                }

                this._iiValue = value;
                this.UpdateByIiValue();
                this.OnPropertyChanged("IiValue");
            }
        }
        /// <summary>
        /// 2レベル用 Tj MAX値が、表示されているかどうかを示す値を取得または設定します。
        /// </summary>
        [Description("2レベル用 Tj MAX値が、表示されているかどうかを示す値です。"), DefaultValue(false)]
        public bool TjValuesVisible
        {
            get
            {
                return this._lblTjValue.Visible;
            }

            set
            {
                // OnPropertyChanged を呼び出す必要はありません。
                this._lblTjValue.Visible = value;
                // The Tj label, unit and box are shown or hidden together.
                this._lblTjValueUnit.Visible = value;
                this._txtTjValue.Visible = value;

                // Only the Pf and Fc labels move, to rows 10 and 6; their text boxes and units
                // stay where they are, and nothing moves when hiding. A later SetTableLayoutPanel
                // call places every row again.
                if (value)
                {                    
                    this._tlpnlCommon.SetRow(this._lblPfValue, 10);
                    this._tlpnlCommon.SetRow(this._lblFcValue, 6);
                }
            }
        }

        /// <summary>
        /// この動作条件に関するトランジスター関連値の、直接アクセスできるコレクションを取得します。
        /// </summary>
        [Browsable(false)]
        public IList<TransistorConditionCtrl> TransistorConditions
        {
            get
            {
                // The wrapper blocks adding and removing; its length always follows
                // TransistorCount once UpdateByTransistorCount has run.
                return this._ifTransistorConditions;
            }
        }

        /// <summary>
        /// 直流電圧テキストボックスが変更されると、連動してこのコントロールの状態を更新します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント データ</param>
        private void VccValueTextBox_TextChanged(object sender, EventArgs e)
        {
            // Copies the user's text into the property; the setter ignores the call when
            // UpdateByVccValue itself caused this event.
            this.VccValue = this._txtVccValue.Text;
        }

        /// <summary>
        /// 出力電流テキストボックスが変更されると、連動してこのコントロールの状態を更新します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント データ</param>
        private void IoValueTextBox_TextChanged(object sender, EventArgs e)
        {
            // Same pattern as the Vcc box; the setter's equality check ends the round trip.
            this.IoValue = this._txtIoValue.Text;
        }

        /// <summary>
        /// 力率テキストボックスが変更されると、連動してこのコントロールの状態を更新します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント データ</param>
        private void PfValueTextBox_TextChanged(object sender, EventArgs e)
        {
            this.PfValue = this._txtPfValue.Text;
        }

        /// <summary>
        /// 変調率テキストボックスが変更されると、連動してこのコントロールの状態を更新します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント データ</param>
        private void MValueTextBox_TextChanged(object sender, EventArgs e)
        {
            // Writes the M value back; no parsing or range check is done at this point.
            this.MValue = this._txtMValue.Text;
        }

        /// <summary>
        /// 周波数テキストボックスが変更されると、連動してこのコントロールの状態を更新します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント データ</param>
        private void FcValueTextBox_TextChanged(object sender, EventArgs e)
        {
            this.FcValue = this._txtFcValue.Text;
        }

        /// <summary>
        /// 出力周波数テキストボックスが変更されると、連動してこのコントロールの状態を更新します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント データ</param>
        private void FoValueTextBox_TextChanged(object sender, EventArgs e)
        {
            // Writes the Fo value back; the setter turns empty text into an empty string, not
            // null.
            this.FoValue = this._txtFoValue.Text;
        }

        /// <summary>
        /// ケース温度テキストボックスが変更されると、連動してこのコントロールの状態を更新します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント データ</param>
        private void TcValueTextBox_TextChanged(object sender, EventArgs e)
        {
            // One text box serves both Tc and Ts, and this label text decides which property gets
            // the input. SetTableLayoutPanel shows that label only for Sinusoidal, SixSteps and
            // Chopper, and sets it back for other circuit types. Both UpdateByTcValue and
            // UpdateByTsValue write into this box, so writing either property is copied into
            // whichever one the label selects.
            if (Resources.ConditionCtrl_lblTcValue3.Equals(this._lblTcValue.Text))
            {
                this.TsValue = this._txtTcValue.Text;
            }
            else
            {
                this.TcValue = this._txtTcValue.Text;
            }
        }

        /// <summary>
        /// Tjテキストボックスが変更されると、連動してこのコントロールの状態を更新します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント データ</param>
        private void TjValueTextBox_TextChanged(object sender, EventArgs e)
        {
            // Fires when UpdateByTjValue writes the box; the TjValue setter then sees an equal
            // string and returns.
            this.TjValue = this._txtTjValue.Text;
        }

        /// <summary>
        /// Viテキストボックスが変更されると、連動してこのコントロールの状態を更新します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント データ</param>
        private void ViValueTextBox_TextChanged(object sender, EventArgs e)
        {
            this.ViValue = this._txtViValue.Text;
        }

        /// <summary>
        /// Voテキストボックスが変更されると、連動してこのコントロールの状態を更新します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント データ</param>
        private void VoValueTextBox_TextChanged(object sender, EventArgs e)
        {
            this.VoValue = this._txtVoValue.Text;
        }

        /// <summary>
        /// Iiテキストボックスが変更されると、連動してこのコントロールの状態を更新します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント データ</param>
        private void IiValueTextBox_TextChanged(object sender, EventArgs e)
        {
            // For Chopper the Ii box is read-only, so this fires from code writes such as the "-"
            // set by the Chopper layout.
            this.IiValue = this._txtIiValue.Text;
        }

        /// <summary>
        /// トランジスター関連値のプロパティが変更された時、ソース発生元とともにイベントを再発生させます。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント データ</param>
        private void TransistorConditionCtrl_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Adds the list name and the sender's index to the event path before passing it on;
            // List.IndexOf gives -1 for a sender that is no longer in the list.
            e.Path.AppendFirst("TransistorConditions", _transistorConditions.IndexOf((TransistorConditionCtrl)sender));
            // The same event args object is passed on, carrying the extended path.
            this.OnPropertyChanged(e);
        }

        /// <summary>
        /// ラジオボタンのチェック状態が変わると、文字としての単位を更新する
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント データ</param>
        private void _rdoIoValueUnit_CheckedChanged(object sender, EventArgs e)
        {
            // Also wired to both radios' VisibleChanged, so showing or hiding them re-picks the
            // unit. A visible and checked Apeak wins, then a visible and checked Arms; with both
            // radios hidden, the unit label text is used.
            if (this._rdoIoValueUnitApeak.Visible && this._rdoIoValueUnitApeak.Checked)
            {
                this.IoValueUnit = this._rdoIoValueUnitApeak.Text;
            }
            else if (this._rdoIoValueUnitArms.Visible && this._rdoIoValueUnitArms.Checked)
            {
                this.IoValueUnit = this._rdoIoValueUnitArms.Text;
            }
            else
            {
                // IoValueUnit then writes this same text back into the label, so the label text
                // does not change here.
                this.IoValueUnit = this._lblIoValueUnit.Text;
            }
        }

        /// <summary>
        /// 読み取り専用かどうかを、各テキストボックスとトランジスター関連値に反映します。
        /// </summary>
        private void UpdateByReadOnly()
        {
            // Each value box follows ReadOnly, except the two handled specially below.
            this._txtVccValue.ReadOnly = this.ReadOnly;
            this._txtIoValue.ReadOnly = this.ReadOnly;
            this._txtPfValue.ReadOnly = this.ReadOnly;
            this._txtMValue.ReadOnly = this.ReadOnly;
            this._txtFcValue.ReadOnly = this.ReadOnly;
            this._txtFoValue.ReadOnly = this.ReadOnly;
            this._txtTcValue.ReadOnly = this.ReadOnly;

            this._txtTjValue.ReadOnly = this.ReadOnly;
            this._txtViValue.ReadOnly = this.ReadOnly;
            this._txtVoValue.ReadOnly = this.ReadOnly;
            this._txtDutyValue.ReadOnly = this.ReadOnly;

            // In Chopper layouts the Ii box stays read-only even when the control is editable.
            if (_circuitType == CircuitType.Chopper)
            {
                this._txtIiValue.ReadOnly = true;
            }
            else
            {
                this._txtIiValue.ReadOnly = this.ReadOnly;
            }
            
            // Children that are already read-only are skipped, so clearing ReadOnly here never
            // unlocks a child, for example one locked by TransisterRthVisible.
            foreach (var condition in this._transistorConditions)
            {
                if (condition.ReadOnly)
                {
                    continue;
                }

                condition.ReadOnly = this.ReadOnly;
            }

            // Done last, so the Tj box ends read-only whatever ReadOnly is, overriding the earlier
            // assignment.
            this._txtTjValue.ReadOnly = true;
        }

        /// <summary>
        /// Viの値をテキストボックスに反映します。
        /// </summary>
        private void UpdateByViValue()
        {
            // Runs ViValueTextBox_TextChanged, whose setter call then returns as unchanged.
            _txtViValue.Text = ViValue;
        }

        /// <summary>
        /// Voの値をテキストボックスに反映します。
        /// </summary>
        private void UpdateByVoValue()
        {
            _txtVoValue.Text = VoValue;
        }

        /// <summary>
        /// Iiの値をテキストボックスに反映します。
        /// </summary>
        private void UpdateByIiValue()
        {
            // Writing the Ii box raises its TextChanged handler, which returns through the IiValue
            // equality check.
            _txtIiValue.Text = IiValue;
        }

        /// <summary>
        /// トランジスター数に応じて、トランジスター関連値のコントロールを追加または削除します。
        /// </summary>
        private void UpdateByTransistorCount()
        {
            // New children are numbered from one in list order, copy the current ReadOnly and are
            // subscribed before being added.
            while (this._transistorConditions.Count < this.TransistorCount)
            {
                var condition = new TransistorConditionCtrl();
                condition.ConditionControl = this;
                condition.Number = _transistorConditions.Count + 1;
                condition.ReadOnly = this.ReadOnly;
                condition.Margin = new Padding(0, 0, 0, 0);
                condition.PropertyChanged += new EventHandler<PropertyChangedEventArgs>(this.TransistorConditionCtrl_PropertyChanged);

                _transistorConditions.Add(condition);
            }

            // Table placement and labels are applied only once SetTableLayoutPanel has set a
            // circuit type.
            if (_circuitType != CircuitType.NotSet)
            {
                // RowCount goes back to 1 (the group box row), then each child adds a 5-pixel
                // spacer row and an auto-sized row and sits in the second one: with four children
                // the child at index k goes in row 2k+2 and RowCount ends at 9.
                this._tlpnlMain.RowCount = 1;

                // These lines index the list directly, so at least four children (two in the last
                // branch) must exist whenever a circuit type is set. ANPC maps list order to
                // labels 1, 4, 2, 3; both NPC types keep 1, 2, 3, 4.
                if (_circuitType == CircuitType.ThreePhaseAnpc)
                {
                    this._transistorConditions[0].Label = 1;
                    this._transistorConditions[1].Label = 4;
                    this._transistorConditions[2].Label = 2;
                    this._transistorConditions[3].Label = 3;
                }
                else if (_circuitType == CircuitType.ThreePhaseNpcType1 || _circuitType == CircuitType.ThreePhaseNpcType2)
                {
                    this._transistorConditions[0].Label = 1;
                    this._transistorConditions[1].Label = 2;
                    this._transistorConditions[2].Label = 3;
                    this._transistorConditions[3].Label = 4;
                }
                else
                {
                    this._transistorConditions[0].Label = 1;
                    this._transistorConditions[1].Label = 2;
                }
                
                // Runs over the whole list, including children about to be removed by the loop
                // below when the count is shrinking.
                foreach (var condition in this._transistorConditions)
                {
                    this._tlpnlMain.RowCount++;
                    this._tlpnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 5));
                    this._tlpnlMain.RowCount++;
                    this._tlpnlMain.RowStyles.Add(new RowStyle());
                    this._tlpnlMain.Controls.Add(condition, 0, this._tlpnlMain.RowCount - 1);
                }
            }

            // Shrinking happens after placement: each pass drops the last control from the main
            // table, two rows and two row styles, and the last child in the list.
            while (this.TransistorCount < this._transistorConditions.Count)
            {
                this._tlpnlMain.Controls.RemoveAt(this._tlpnlMain.Controls.Count - 1);
                this._tlpnlMain.RowCount--;
                this._tlpnlMain.RowStyles.RemoveAt(this._tlpnlMain.RowStyles.Count - 1);
                this._tlpnlMain.RowCount--;
                this._tlpnlMain.RowStyles.RemoveAt(this._tlpnlMain.RowStyles.Count - 1);
                this._transistorConditions.RemoveAt(this._transistorConditions.Count - 1);
            }
        }

        /// <summary>
        /// 直流電圧の値をテキストボックスに反映します。
        /// </summary>
        private void UpdateByVccValue()
        {
            // Writing the box raises VccValueTextBox_TextChanged, which returns at the setter's
            // equality check.
            this._txtVccValue.Text = this.VccValue;
        }

        /// <summary>
        /// 出力電流の値をテキストボックスに反映します。
        /// </summary>
        private void UpdateByIoValue()
        {
            this._txtIoValue.Text = this.IoValue;
        }

        /// <summary>
        /// 出力電流の単位をラベルとラジオボタンに反映します。
        /// </summary>
        private void UpdateByIoValueUnit()
        {
            // The label always shows the unit, even while the radio buttons are the visible part.
            this._lblIoValueUnit.Text = IoValueUnit;

            // Only a radio whose text matches exactly is checked; if neither matches, both radios
            // keep their current state.
            if (this._rdoIoValueUnitArms.Text == this.IoValueUnit)
            {
                // Checking Arms unchecks Apeak because both sit in the same panel; the
                // CheckedChanged that follows sets IoValueUnit to the value it already has.
                this._rdoIoValueUnitArms.Checked = true;
            }
            else if (this._rdoIoValueUnitApeak.Text == this.IoValueUnit)
            {
                this._rdoIoValueUnitApeak.Checked = true;
            }
        }

        /// <summary>
        /// 力率の値をテキストボックスに反映します。
        /// </summary>
        private void UpdateByPfValue()
        {
            this._txtPfValue.Text = this.PfValue;
        }

        /// <summary>
        /// 変調率の値をテキストボックスに反映します。
        /// </summary>
        private void UpdateByMValue()
        {
            this._txtMValue.Text = this.MValue;
        }

        /// <summary>
        /// 周波数の値をテキストボックスに反映します。
        /// </summary>
        private void UpdateByFcValue()
        {
            this._txtFcValue.Text = this.FcValue;
        }

        /// <summary>
        /// 出力周波数の値をテキストボックスに反映します。
        /// </summary>
        private void UpdateByFoValue()
        {
            this._txtFoValue.Text = this.FoValue;
        }

        /// <summary>
        /// ケース温度の値をテキストボックスに反映します。
        /// </summary>
        private void UpdateByTcValue()
        {
            // Shares this box with UpdateByTsValue; the TextChanged handler then stores the text
            // in Tc or Ts depending on the label.
            this._txtTcValue.Text = this.TcValue;
        }

        /// <summary>
        /// Tsの値をケース温度のテキストボックスに反映します。
        /// </summary>
        private void UpdateByTsValue()
        {
            // The Ts value goes into the temperature box, so TcValue gets the same text when the
            // label is not the Ts label.
            this._txtTcValue.Text = this.TsValue;
        }

        /// <summary>
        /// Tj maxの値をテキストボックスに反映します。
        /// </summary>
        private void UpdateByTjValue()
        {
            this._txtTjValue.Text = this.TjValue;
        }

        /// <summary>
        /// Dutyの値をテキストボックスに反映します。
        /// </summary>
        private void UpdateByDutyValue()
        {
            // Reset on every duty change; ResetTextBoxColor uses Color.Empty instead of white.
            this._txtDutyValue.BackColor = Color.White;
            this._txtDutyValue.Text = this.DutyValue;
        }

        /// <summary>
        /// 回路方式と変調方式に応じて、各項目の表示と配置を設定します。
        /// </summary>
        /// <param name="circuitType">回路方式</param>
        /// <param name="modulationType">変調方式</param>
        public void SetTableLayoutPanel(CircuitType circuitType, ModulationType modulationType = ModulationType.NotSet)
        {           
            // Stored first because UpdateByReadOnly and UpdateByTransistorCount read _circuitType.
            _circuitType = circuitType;
            _modulationType = modulationType;

            // Must follow the store above so a Chopper layout locks the Ii box at once.
            this.UpdateByReadOnly();

            // Every layout starts from the same state: both radios unchecked and hidden, unit
            // label shown, unit column 60 wide; only the editable Sinusoidal case brings the
            // radios back.
            _rdoIoValueUnitApeak.Checked = false;
            _rdoIoValueUnitArms.Checked = false;
            _pnlIoValueUnit.Margin = new Padding(0, 3, 0, 0);

            _lblIoValueUnit.Visible = true;
            _rdoIoValueUnitApeak.Visible = false;
            _rdoIoValueUnitArms.Visible = false;
            _tlpnlCommon.ColumnStyles[4].Width = 60;

            // For these three types the temperature label becomes the Ts label, so
            // TcValueTextBox_TextChanged routes box input to TsValue; every other type goes back
            // to the Tc label from GetTcName.
            if (circuitType == CircuitType.Sinusoidal || circuitType == CircuitType.SixSteps || circuitType == CircuitType.Chopper)
            {
                this._lblIoValueUnit.Text = Resources.Unit_Ampere;
                this._lblTcValue.Text = Resources.ConditionCtrl_lblTcValue3;
            }
            else
            {
                this._lblIoValueUnit.Text = Resources.Unit_Arms;
                this._lblTcValue.Text = GetTcName();
            }            

            // Each SetXValueVisible call puts its field in table row idx × 2 with tab index idx;
            // idx 1 is row 2 and idx 7 is row 14, the odd rows between being 5-pixel spacers and
            // row 0 holding the keep-values check box.
            switch (circuitType)
            {
                case CircuitType.Sinusoidal:
                    SetVccValueVisible(true, 1);
                    SetIoValueVisible(true, 2);
                    SetPfValueVisible(true, 3);
                    SetMValueVisible(true, 4);
                    SetFcValueVisible(true, 5);
                    SetFoValueVisible(true, 6);
                    SetTcValueVisible(true, 7);
                    SetTjValueVisible(true, 8);
                    SetDutyValueVisible(false, 9);
                    SetViValueVisible(false, 10);
                    SetVoValueVisible(false, 11);
                    SetIiValueVisible(false, 12);

                    // With the control editable, the Io unit becomes a choice of Apeak or Arms
                    // with Apeak preset and a 160-wide column; when read-only, the unit label
                    // stays.
                    if (ReadOnly == false)
                    {
                        // Checked while Apeak is still hidden; the handler then finds it visible
                        // and checked when the Visible change below raises VisibleChanged.
                        this._rdoIoValueUnitApeak.Checked = true;
                        this._lblIoValueUnit.Visible = false;
                        this._rdoIoValueUnitApeak.Visible = true;
                        this._rdoIoValueUnitArms.Visible = true;
                        this._pnlIoValueUnit.Margin = new Padding(0);
                        this._tlpnlCommon.ColumnStyles[4].Width = 160;
                    }
                    break;

                // Duty takes the third place and Pf and M are hidden; the Io unit stays a plain
                // label.
                case CircuitType.SixSteps:
                    SetVccValueVisible(true, 1);
                    SetIoValueVisible(true, 2);
                    SetDutyValueVisible(true, 3);
                    SetFcValueVisible(true, 4);
                    SetFoValueVisible(true, 5);
                    SetTcValueVisible(true, 6);
                    SetTjValueVisible(true, 7);
                    SetPfValueVisible(false, 8);
                    SetMValueVisible(false, 9);
                    SetViValueVisible(false, 10);
                    SetVoValueVisible(false, 11);
                    SetIiValueVisible(false, 12);
                    break;
                case CircuitType.Chopper:
                    // A running counter gives each field its row in turn. Without MotorLock: Vi 1,
                    // Vo 2, Io 3, Ii 4, Fc 5, Duty 6, Tc 7, Tj 8, then Vcc, Pf, M and Fo hidden at
                    // 9 to 12. With MotorLock: Vi 1, Io 2, Fc 3, Duty 4, Tc 5, Tj 6, then Vcc, Vo,
                    // Ii, Pf, M and Fo hidden at 7 to 12.
                    int order = 1;
                    // With MotorLock the Vi box is shown under the Vcc label text; its value still
                    // goes to ViValue.
                    SetViValueVisible(true, order++, modulationType == ModulationType.MotorLock);
                    // モーターロックの変調の場合はVoはなし
                    if (modulationType != ModulationType.MotorLock)
                    {
                        SetVoValueVisible(true, order++);
                    }
                    
                    SetIoValueVisible(true, order++);

                    if (modulationType != ModulationType.MotorLock)
                    {
                        SetIiValueVisible(true, order++);                        
                    }

                    SetFcValueVisible(true, order++);
                    SetDutyValueVisible(true, order++);
                    SetTcValueVisible(true, order++);
                    SetTjValueVisible(true, order++);
                    // Hidden fields still get their own rows after the shown ones, so no two
                    // fields share a row.
                    SetVccValueVisible(false, order++);
                    
                    if (modulationType == ModulationType.MotorLock)
                    {
                        SetVoValueVisible(false, order++);
                    }

                    if (modulationType == ModulationType.MotorLock)
                    {
                        SetIiValueVisible(false, order++);
                    }                    

                    SetPfValueVisible(false, order++);
                    SetMValueVisible(false, order++);
                    
                    SetFoValueVisible(false, order++);
                    // Applied on every Chopper layout, overwriting any earlier duty and Ii; the
                    // duty setter also makes "-" the text a rejected entry reverts to.
                    DutyValue = "-";
                    IiValue = "-";
                    break;
                default:
                    // Same order as Sinusoidal, but the Io unit stays a label.
                    SetVccValueVisible(true, 1);
                    SetIoValueVisible(true, 2);
                    SetPfValueVisible(true, 3);
                    SetMValueVisible(true, 4);
                    SetFcValueVisible(true, 5);
                    SetFoValueVisible(true, 6);
                    SetTcValueVisible(true, 7);
                    SetTjValueVisible(true, 8);
                    SetDutyValueVisible(false, 9);
                    SetViValueVisible(false, 10);
                    SetVoValueVisible(false, 11);
                    SetIiValueVisible(false, 12);
                    break;
            }
        }

        /// <summary>
        /// Duty 比を表示し、配置を設定します。
        /// </summary>
        /// <param name="visible">true（表示） false（非表示）</param>
        /// <param name="idx">表示順（左から何番目の位置か）</param>
        private void SetDutyValueVisible(bool visible, int idx)
        {
            // The controls are made visible, moved, and only then given the requested visibility;
            // Duty has no unit label.
            _lblDutyValue.Visible = true;
            _txtDutyValue.Visible = true;
            
            _tlpnlCommon.SetRow(_lblDutyValue, idx * 2);
            _tlpnlCommon.SetRow(_txtDutyValue, idx * 2);
            _lblDutyValue.Visible = visible;
            _txtDutyValue.Visible = visible;
            // The tab index equals the display position, so tabbing follows the layout order.
            _txtDutyValue.TabIndex = idx;
        }

        /// <summary>
        /// 出力周波数を表示し、配置を設定します。
        /// </summary>
        /// <param name="visible">true（表示） false（非表示）</param>
        /// <param name="idx">表示順（左から何番目の位置か）</param>
        private void SetFoValueVisible(bool visible, int idx)
        {
            _lblFoValue.Visible = true;
            _lblFoValueUnit.Visible = true;
            _txtFoValue.Visible = true;

            _tlpnlCommon.SetRow(_lblFoValue, idx * 2);
            _tlpnlCommon.SetRow(_lblFoValueUnit, idx * 2);
            _tlpnlCommon.SetRow(_txtFoValue, idx * 2);
            _lblFoValue.Visible = visible;
            _lblFoValueUnit.Visible = visible;
            _txtFoValue.Visible = visible;
            _txtFoValue.TabIndex = idx;
        }

        /// <summary>
        /// 周波数を表示し、配置を設定します。
        /// </summary>
        /// <param name="visible">true（表示） false（非表示）</param>
        /// <param name="idx">表示順（左から何番目の位置か）</param>
        private void SetFcValueVisible(bool visible, int idx)
        {
            _lblFcValue.Visible = true;
            _lblFcValueUnit.Visible = true;
            _txtFcValue.Visible = true;

            _tlpnlCommon.SetRow(_lblFcValue, idx * 2);
            _tlpnlCommon.SetRow(_lblFcValueUnit, idx * 2);
            _tlpnlCommon.SetRow(_txtFcValue, idx * 2);
            _lblFcValue.Visible = visible;
            _lblFcValueUnit.Visible = visible;
            _txtFcValue.Visible = visible;
            _txtFcValue.TabIndex = idx;
        }

        /// <summary>
        /// Iiを表示し、配置を設定します。
        /// </summary>
        /// <param name="visible">true（表示） false（非表示）</param>
        /// <param name="idx">表示順（左から何番目の位置か）</param>
        private void SetIiValueVisible(bool visible, int idx)
        {
            _lblIiValue.Visible = true;
            _lblIiValueUnit.Visible = true;
            _txtIiValue.Visible = true;

            _tlpnlCommon.SetRow(_lblIiValue, idx * 2);
            _tlpnlCommon.SetRow(_lblIiValueUnit, idx * 2);
            _tlpnlCommon.SetRow(_txtIiValue, idx * 2);
            _lblIiValue.Visible = visible;
            _lblIiValueUnit.Visible = visible;
            _txtIiValue.Visible = visible;
            _txtIiValue.TabIndex = idx;
        }

        /// <summary>
        /// 出力電流を表示し、配置を設定します。
        /// </summary>
        /// <param name="visible">true（表示） false（非表示）</param>
        /// <param name="idx">表示順（左から何番目の位置か）</param>
        private void SetIoValueVisible(bool visible, int idx)
        {
            // Io moves its unit panel, which holds the label and both radio buttons, rather than a
            // single unit label.
            _lblIoValue.Visible = true;
            _pnlIoValueUnit.Visible = true;
            _txtIoValue.Visible = true;

            _tlpnlCommon.SetRow(_lblIoValue, idx * 2);
            _tlpnlCommon.SetRow(_pnlIoValueUnit, idx * 2);
            _tlpnlCommon.SetRow(_txtIoValue, idx * 2);
            _lblIoValue.Visible = visible;
            _pnlIoValueUnit.Visible = visible;
            _txtIoValue.Visible = visible;
            _txtIoValue.TabIndex = idx;
        }

        /// <summary>
        /// 変調率を表示し、配置を設定します。
        /// </summary>
        /// <param name="visible">true（表示） false（非表示）</param>
        /// <param name="idx">表示順（左から何番目の位置か）</param>
        private void SetMValueVisible(bool visible, int idx)
        {
            _lblMValue.Visible = true;
            _txtMValue.Visible = true;

            _tlpnlCommon.SetRow(_lblMValue, idx * 2);
            _tlpnlCommon.SetRow(_txtMValue, idx * 2);
            _lblMValue.Visible = visible;
            _txtMValue.Visible = visible;
            _txtMValue.TabIndex = idx;
        }

        /// <summary>
        /// 力率を表示し、配置を設定します。
        /// </summary>
        /// <param name="visible">true（表示） false（非表示）</param>
        /// <param name="idx">表示順（左から何番目の位置か）</param>
        private void SetPfValueVisible(bool visible, int idx)
        {
            _lblPfValue.Visible = true;
            _txtPfValue.Visible = true;

            _tlpnlCommon.SetRow(_lblPfValue, idx * 2);
            _tlpnlCommon.SetRow(_txtPfValue, idx * 2);
            _lblPfValue.Visible = visible;
            _txtPfValue.Visible = visible;
            _txtPfValue.TabIndex = idx;
        }

        /// <summary>
        /// ケース温度を表示し、配置を設定します。
        /// </summary>
        /// <param name="visible">true（表示） false（非表示）</param>
        /// <param name="idx">表示順（左から何番目の位置か）</param>
        private void SetTcValueVisible(bool visible, int idx)
        {
            // Unlike the other helpers, visibility and tab index are set before the rows are
            // moved.
            this._lblTcValue.Visible = visible;
            this._lblTcValueUnit.Visible = visible;
            this._txtTcValue.Visible = visible;
            this._txtTcValue.TabIndex = idx;

            _tlpnlCommon.SetRow(_lblTcValue, idx * 2);
            _tlpnlCommon.SetRow(_lblTcValueUnit, idx * 2);
            _tlpnlCommon.SetRow(_txtTcValue, idx * 2);
        }

        /// <summary>
        /// Tjを表示し、配置を設定します。
        /// </summary>
        /// <param name="visible">true（表示） false（非表示）</param>
        /// <param name="idx">表示順（左から何番目の位置か）</param>
        private void SetTjValueVisible(bool visible, int idx)
        {
            _lblTjValue.Visible = true;
            _lblTjValueUnit.Visible = true;
            _txtTjValue.Visible = true;

            _tlpnlCommon.SetRow(_lblTjValue, idx * 2);
            _tlpnlCommon.SetRow(_lblTjValueUnit, idx * 2);
            _tlpnlCommon.SetRow(_txtTjValue, idx * 2);
            _lblTjValue.Visible = visible;
            _lblTjValueUnit.Visible = visible;
            _txtTjValue.Visible = visible;
            _txtTjValue.TabIndex = idx;
        }

        /// <summary>
        /// 直流電圧を表示し、配置を設定します。
        /// </summary>
        /// <param name="visible">true（表示） false（非表示）</param>
        /// <param name="idx">表示順（左から何番目の位置か）</param>
        private void SetVccValueVisible(bool visible, int idx)
        {
            _lblVccValue.Visible = true;
            _lblVccValueUnit.Visible = true;
            _txtVccValue.Visible = true;

            _tlpnlCommon.SetRow(_lblVccValue, idx * 2);
            _tlpnlCommon.SetRow(_lblVccValueUnit, idx * 2);
            _tlpnlCommon.SetRow(_txtVccValue, idx * 2);
            _lblVccValue.Visible = visible;
            _lblVccValueUnit.Visible = visible;
            _txtVccValue.Visible = visible;
            _txtVccValue.TabIndex = idx;
        }

        /// <summary>
        /// Viを表示し、配置を設定します。
        /// </summary>
        /// <param name="visible">true（表示） false（非表示）</param>
        /// <param name="idx">表示順（左から何番目の位置か）</param>
        /// <param name="isMotorLock">モーターロックの変調かどうか</param>
        private void SetViValueVisible(bool visible, int idx, bool isMotorLock = false)
        {
            _lblViValue.Visible = true;
            _lblViValueUnit.Visible = true;
            _txtViValue.Visible = true;

            // Only the caption changes; the box, its unit and the stored value stay those of Vi.
            _lblViValue.Text = isMotorLock ? Resources.ConditionCtrl_lblVccValue : Resources.ConditionCtrl_lblViValue;

            _tlpnlCommon.SetRow(_lblViValue, idx * 2);
            _tlpnlCommon.SetRow(_lblViValueUnit, idx * 2);
            _tlpnlCommon.SetRow(_txtViValue, idx * 2);
            _lblViValue.Visible = visible;
            _lblViValueUnit.Visible = visible;
            _txtViValue.Visible = visible;
            _txtViValue.TabIndex = idx;
        }

        /// <summary>
        /// Voを表示し、配置を設定します。
        /// </summary>
        /// <param name="visible">true（表示） false（非表示）</param>
        /// <param name="idx">表示順（左から何番目の位置か）</param>
        private void SetVoValueVisible(bool visible, int idx)
        {
            _lblVoValue.Visible = true;
            _lblVoValueUnit.Visible = true;
            _txtVoValue.Visible = true;

            _tlpnlCommon.SetRow(_lblVoValue, idx * 2);
            _tlpnlCommon.SetRow(_lblVoValueUnit, idx * 2);
            _tlpnlCommon.SetRow(_txtVoValue, idx * 2);
            _lblVoValue.Visible = visible;
            _lblVoValueUnit.Visible = visible;
            _txtVoValue.Visible = visible;
            _txtVoValue.TabIndex = idx;
        }

        /// <summary>
        /// Vf(td)、Rth(j-c)、動作最大電流、Irp設定値、Isurge設定値、I2t設定値表示非表示
        /// </summary>
        public void TransisterRthVisible(bool flg)
        {
            // Each child is marked read-only through its fields directly, gets the given flag, and
            // refreshes its own read-only state.
            foreach (var condition in this._transistorConditions)
            {
                // Once set, this control's UpdateByReadOnly skips these children, so clearing
                // ReadOnly later leaves them locked.
                condition._readOnly = true;
                condition.updateReadOnlyFlag = true;
                condition.V_Flg = flg;
                condition.UpdateByReadOnly();  
            }
        }

        /// <summary>
        /// Set only by SetTableLayoutPanel; UpdateByReadOnly and UpdateByTransistorCount read it.
        /// </summary>
        private CircuitType _circuitType;
        /// <summary>
        /// Modulation type from the last SetTableLayoutPanel call.
        /// </summary>
        private ModulationType _modulationType;

        /// <summary>
        /// 入出力値背景色を戻す
        /// </summary>
        public void ResetTextBoxColor()
        {
            // Color.Empty gives each box its default background back, unlike the white that
            // UpdateByDutyValue sets.
            this._txtVccValue.BackColor = System.Drawing.Color.Empty;
            this._txtIoValue.BackColor = System.Drawing.Color.Empty;
            this._txtPfValue.BackColor = System.Drawing.Color.Empty;
            this._txtMValue.BackColor = System.Drawing.Color.Empty;
            this._txtFcValue.BackColor = System.Drawing.Color.Empty;
            this._txtFoValue.BackColor = System.Drawing.Color.Empty;
            this._txtTcValue.BackColor = System.Drawing.Color.Empty;

            this._txtTjValue.BackColor = System.Drawing.Color.Empty;
            this._txtDutyValue.BackColor = System.Drawing.Color.Empty;
            this._txtViValue.BackColor = System.Drawing.Color.Empty;
            this._txtVoValue.BackColor = System.Drawing.Color.Empty;
            this._txtIiValue.BackColor = System.Drawing.Color.Empty;
        }

        public void txtVccErrChg()
        {
            
        }

        public void txtIoErrChg()
        {
            
        }

        public void txtPfErrChg()
        {
            
        }

        public void txtMErrChg()
        {
            
        }

        public void txtFcErrChg()
        {
            
        }

        public void txtFoErrChg()
        {
            
        }

        public void txtTcErrChg()
        {
            
        }

        public void txtTjErrChg()
        {
            
        }

        public void txtDutyErrChg()
        {
            
        }

        public void txtViErrChg()
        {
            
        }

        public void txtVoErrChg()
        {
            
        }

        public void txtIiErrChg()
        {
            
        }

        /// <summary>
        /// True from the first key press in the duty box until the entry is committed or rejected.
        /// </summary>
        private bool _editingDuty = false;
        public bool EditingDuty
        {
            get
            {
                return _editingDuty;
            }
            set
            {
                // The flag is stored before the font changes, so Leave sees the new state even if
                // font creation throws.
                this._editingDuty = value;
                if (this._editingDuty)
                {
                    // Regular while typing and bold once settled, so an uncommitted duty looks
                    // different; each set builds a new Font from the box's current one.
                    this._txtDutyValue.Font = new System.Drawing.Font(this._txtDutyValue.Font, System.Drawing.FontStyle.Regular);
                }
                else
                {
                    this._txtDutyValue.Font = new System.Drawing.Font(this._txtDutyValue.Font, System.Drawing.FontStyle.Bold);
                }
            }
        }

        public void _txtDutyValue_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key marks the duty as being edited; only Enter commits here, and other keys wait
            // for Leave.
            this.EditingDuty = true;
            if (e.KeyCode == Keys.Return)
            {
                // Typed duty text reaches DutyValue only through this call or through
                // _txtDutyValue_Leave.
                this.CalcVoIiFromDuty();
            }
        }

        private void CalcVoIiFromDuty()
        {
            decimal temp = 0.0m;
            // Parsed with the current culture and accepted only in the closed range 0 to 1: "0.5"
            // and "1" pass, while "1.2", "-" and empty text fail.
            if (Decimal.TryParse(_txtDutyValue.Text, out temp) && 0.0m <= temp && temp <= 1.0m)
            {                
                string dutyStr = _txtDutyValue.Text;
                // If the text equals the current DutyValue the setter returns early, so no
                // notification is raised and the background keeps its colour.
                this.DutyValue = dutyStr;
                this.EditingDuty = false;             
                // Writes the accepted text back once editing has ended and the font is bold again.
                this._txtDutyValue.Text = dutyStr;
                lastValidDuty = dutyStr;
            }
            else
            {
                // A rejected entry is replaced by the last accepted text, which is empty after
                // construction or "-" after a Chopper layout.
                this._txtDutyValue.Text = lastValidDuty;
                this.EditingDuty = false;    
            }
        }

        private void _txtDutyValue_TextChanged(object sender, EventArgs e)
        {

        }

        public void _txtDutyValue_Leave(object sender, EventArgs e)
        {
            // Commits only an uncommitted edit, so leaving right after Enter does not check the
            // value again.
            if (this.EditingDuty)
            {
                this.CalcVoIiFromDuty();
            }
        }

        /// <summary>
        /// 温度条件のチェック状態が変わると、プロパティの変更を通知します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント データ</param>
        private void _chkTempCondition_CheckedChanged(object sender, EventArgs e)
        {
            this.OnPropertyChanged("TempCondition");
        }

        /// <summary>
        /// 画面の条件を文字列に取得（画面に表示されているものを対象とします）。
        /// </summary>
        public string GetConditionText()
        {
            // Rows start at 1 to skip the keep-values check box; each row's visible controls are
            // joined by spaces, left to right across the five columns.
            string txt = "\n<Conditions>\n";
            for (int row = 1; row < this._tlpnlCommon.RowCount; row++)
            {
                for (int col = 0; col < this._tlpnlCommon.ColumnCount; col++)
                {
                    // Row positions come from SetRow, so the text follows the current layout
                    // order, not the order the controls were added in.
                    Control ctrl = this._tlpnlCommon.GetControlFromPosition(col, row);
                    if (ctrl != null)
                    {
                        // The Io unit panel is tested before visibility, so its IoValueUnit text
                        // is added whenever some control occupies the panel's cell.
                        if (ctrl == _pnlIoValueUnit)
                        {
                            txt += this.IoValueUnit + " ";
                        }
                        else if (ctrl.Visible == true)
                        {
                            // A visible row gives its label text, value and unit, each followed by
                            // a space.
                            txt += ctrl.Text + " ";                            
                        }
                    }
                }
                // Spacer rows and rows of hidden fields add only this newline.
                txt += "\n";
            }

            // Replace turns each pair of newlines into one, which removes the single blank line a
            // spacer row leaves.
            return txt.Replace("\n\n", "\n");
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing managed resources and only if it exists;
            // the base class then does its own cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._lblVccValue = new System.Windows.Forms.Label();
            this._lblVccValueUnit = new System.Windows.Forms.Label();
            this._lblIoValue = new System.Windows.Forms.Label();
            this._lblPfValue = new System.Windows.Forms.Label();
            this._lblMValue = new System.Windows.Forms.Label();
            this._lblFcValue = new System.Windows.Forms.Label();
            this._lblFoValue = new System.Windows.Forms.Label();
            this._lblTcValue = new System.Windows.Forms.Label();
            this._lblFoValueUnit = new System.Windows.Forms.Label();
            this._lblTcValueUnit = new System.Windows.Forms.Label();
            this._lblIoValueUnit = new System.Windows.Forms.Label();
            this._lblFcValueUnit = new System.Windows.Forms.Label();
            this._tlpnlCommon = new System.Windows.Forms.TableLayoutPanel();
            this._pnlIoValueUnit = new System.Windows.Forms.Panel();
            this._rdoIoValueUnitArms = new System.Windows.Forms.RadioButton();
            this._rdoIoValueUnitApeak = new System.Windows.Forms.RadioButton();
            this._chkKeepValues = new System.Windows.Forms.CheckBox();
            this._txtVccValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._txtIoValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._txtPfValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._txtMValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._txtFcValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._txtFoValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._txtTcValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._txtTjValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._lblTjValue = new System.Windows.Forms.Label();
            this._lblTjValueUnit = new System.Windows.Forms.Label();
            this._lblDutyValue = new System.Windows.Forms.Label();
            this._lblViValue = new System.Windows.Forms.Label();
            this._txtDutyValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._lblViValueUnit = new System.Windows.Forms.Label();
            this._lblVoValue = new System.Windows.Forms.Label();
            this._lblIiValue = new System.Windows.Forms.Label();
            this._txtVoValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._txtIiValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._lblVoValueUnit = new System.Windows.Forms.Label();
            this._lblIiValueUnit = new System.Windows.Forms.Label();
            this._txtViValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._tlpnlMain = new System.Windows.Forms.TableLayoutPanel();
            this._grpCommon = new System.Windows.Forms.GroupBox();
            this._tlpnlCommon.SuspendLayout();
            this._pnlIoValueUnit.SuspendLayout();
            this._tlpnlMain.SuspendLayout();
            this._grpCommon.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lblVccValue
            // 
            this._lblVccValue.AutoSize = true;
            this._lblVccValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblVccValue.Location = new System.Drawing.Point(0, 33);
            this._lblVccValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblVccValue.Name = "_lblVccValue";
            this._lblVccValue.Size = new System.Drawing.Size(70, 54);
            this._lblVccValue.TabIndex = 0;
            this._lblVccValue.Text = "lblVccValue";
            this._lblVccValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblVccValueUnit
            // 
            this._lblVccValueUnit.AutoSize = true;
            this._lblVccValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblVccValueUnit.Location = new System.Drawing.Point(180, 33);
            this._lblVccValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblVccValueUnit.Name = "_lblVccValueUnit";
            this._lblVccValueUnit.Size = new System.Drawing.Size(62, 54);
            this._lblVccValueUnit.TabIndex = 0;
            this._lblVccValueUnit.Text = "lblVccValueUnit";
            this._lblVccValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblIoValue
            // 
            this._lblIoValue.AutoSize = true;
            this._lblIoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblIoValue.Location = new System.Drawing.Point(0, 92);
            this._lblIoValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblIoValue.Name = "_lblIoValue";
            this._lblIoValue.Size = new System.Drawing.Size(70, 36);
            this._lblIoValue.TabIndex = 0;
            this._lblIoValue.Text = "lblIoValue";
            this._lblIoValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblPfValue
            // 
            this._lblPfValue.AutoSize = true;
            this._lblPfValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblPfValue.Location = new System.Drawing.Point(0, 133);
            this._lblPfValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblPfValue.Name = "_lblPfValue";
            this._lblPfValue.Size = new System.Drawing.Size(70, 36);
            this._lblPfValue.TabIndex = 0;
            this._lblPfValue.Text = "lblPfValue";
            this._lblPfValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblMValue
            // 
            this._lblMValue.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this._lblMValue.AutoSize = true;
            this._lblMValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblMValue.Location = new System.Drawing.Point(0, 174);
            this._lblMValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblMValue.Name = "_lblMValue";
            this._lblMValue.Size = new System.Drawing.Size(70, 36);
            this._lblMValue.TabIndex = 0;
            this._lblMValue.Text = "lblMValue";
            this._lblMValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblFcValue
            // 
            this._lblFcValue.AutoSize = true;
            this._lblFcValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblFcValue.Location = new System.Drawing.Point(0, 215);
            this._lblFcValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblFcValue.Name = "_lblFcValue";
            this._lblFcValue.Size = new System.Drawing.Size(70, 36);
            this._lblFcValue.TabIndex = 0;
            this._lblFcValue.Text = "lblFcValue";
            this._lblFcValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblFoValue
            // 
            this._lblFoValue.AutoSize = true;
            this._lblFoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblFoValue.Location = new System.Drawing.Point(0, 256);
            this._lblFoValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblFoValue.Name = "_lblFoValue";
            this._lblFoValue.Size = new System.Drawing.Size(70, 36);
            this._lblFoValue.TabIndex = 0;
            this._lblFoValue.Text = "lblFoValue";
            this._lblFoValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblTcValue
            // 
            this._lblTcValue.AutoSize = true;
            this._lblTcValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTcValue.Location = new System.Drawing.Point(0, 297);
            this._lblTcValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblTcValue.Name = "_lblTcValue";
            this._lblTcValue.Size = new System.Drawing.Size(70, 36);
            this._lblTcValue.TabIndex = 0;
            this._lblTcValue.Text = "lblTcValue";
            this._lblTcValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblFoValueUnit
            // 
            this._lblFoValueUnit.AutoSize = true;
            this._lblFoValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblFoValueUnit.Location = new System.Drawing.Point(180, 256);
            this._lblFoValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblFoValueUnit.Name = "_lblFoValueUnit";
            this._lblFoValueUnit.Size = new System.Drawing.Size(62, 36);
            this._lblFoValueUnit.TabIndex = 0;
            this._lblFoValueUnit.Text = "lblFoValueUnit";
            this._lblFoValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblTcValueUnit
            // 
            this._lblTcValueUnit.AutoSize = true;
            this._lblTcValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTcValueUnit.Location = new System.Drawing.Point(180, 297);
            this._lblTcValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblTcValueUnit.Name = "_lblTcValueUnit";
            this._lblTcValueUnit.Size = new System.Drawing.Size(62, 36);
            this._lblTcValueUnit.TabIndex = 0;
            this._lblTcValueUnit.Text = "lblTcValueUnit";
            this._lblTcValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblIoValueUnit
            // 
            this._lblIoValueUnit.AutoSize = true;
            this._lblIoValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblIoValueUnit.Location = new System.Drawing.Point(0, 0);
            this._lblIoValueUnit.Margin = new System.Windows.Forms.Padding(3);
            this._lblIoValueUnit.Name = "_lblIoValueUnit";
            this._lblIoValueUnit.Size = new System.Drawing.Size(105, 18);
            this._lblIoValueUnit.TabIndex = 0;
            this._lblIoValueUnit.Text = "lblIoValueUnit";
            this._lblIoValueUnit.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // _lblFcValueUnit
            // 
            this._lblFcValueUnit.AutoSize = true;
            this._lblFcValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblFcValueUnit.Location = new System.Drawing.Point(180, 215);
            this._lblFcValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblFcValueUnit.Name = "_lblFcValueUnit";
            this._lblFcValueUnit.Size = new System.Drawing.Size(62, 36);
            this._lblFcValueUnit.TabIndex = 0;
            this._lblFcValueUnit.Text = "lblFcValueUnit";
            this._lblFcValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tlpnlCommon
            // 
            this._tlpnlCommon.AutoSize = true;
            this._tlpnlCommon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tlpnlCommon.ColumnCount = 5;
            this._tlpnlCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this._tlpnlCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this._tlpnlCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this._tlpnlCommon.Controls.Add(this._pnlIoValueUnit, 4, 4);
            this._tlpnlCommon.Controls.Add(this._chkKeepValues, 0, 0);
            this._tlpnlCommon.Controls.Add(this._lblVccValue, 0, 2);
            this._tlpnlCommon.Controls.Add(this._txtVccValue, 2, 2);
            this._tlpnlCommon.Controls.Add(this._lblVccValueUnit, 4, 2);
            this._tlpnlCommon.Controls.Add(this._lblIoValue, 0, 4);
            this._tlpnlCommon.Controls.Add(this._txtIoValue, 2, 4);
            this._tlpnlCommon.Controls.Add(this._lblPfValue, 0, 6);
            this._tlpnlCommon.Controls.Add(this._lblMValue, 0, 8);
            this._tlpnlCommon.Controls.Add(this._txtPfValue, 2, 6);
            this._tlpnlCommon.Controls.Add(this._txtMValue, 2, 8);
            this._tlpnlCommon.Controls.Add(this._lblFcValue, 0, 10);
            this._tlpnlCommon.Controls.Add(this._txtFcValue, 2, 10);
            this._tlpnlCommon.Controls.Add(this._lblFcValueUnit, 4, 10);
            this._tlpnlCommon.Controls.Add(this._lblFoValue, 0, 12);
            this._tlpnlCommon.Controls.Add(this._txtFoValue, 2, 12);
            this._tlpnlCommon.Controls.Add(this._lblFoValueUnit, 4, 12);
            this._tlpnlCommon.Controls.Add(this._lblTcValue, 0, 14);
            this._tlpnlCommon.Controls.Add(this._txtTcValue, 2, 14);
            this._tlpnlCommon.Controls.Add(this._lblTcValueUnit, 4, 14);
            this._tlpnlCommon.Controls.Add(this._txtTjValue, 2, 16);
            this._tlpnlCommon.Controls.Add(this._lblTjValue, 0, 16);
            this._tlpnlCommon.Controls.Add(this._lblTjValueUnit, 4, 16);
            this._tlpnlCommon.Controls.Add(this._lblDutyValue, 0, 18);
            this._tlpnlCommon.Controls.Add(this._lblViValue, 0, 20);
            this._tlpnlCommon.Controls.Add(this._txtDutyValue, 2, 18);
            this._tlpnlCommon.Controls.Add(this._lblViValueUnit, 4, 20);
            this._tlpnlCommon.Controls.Add(this._lblVoValue, 0, 22);
            this._tlpnlCommon.Controls.Add(this._lblIiValue, 0, 24);
            this._tlpnlCommon.Controls.Add(this._txtVoValue, 2, 22);
            this._tlpnlCommon.Controls.Add(this._txtIiValue, 2, 24);
            this._tlpnlCommon.Controls.Add(this._lblVoValueUnit, 4, 22);
            this._tlpnlCommon.Controls.Add(this._lblIiValueUnit, 4, 24);
            this._tlpnlCommon.Controls.Add(this._txtViValue, 2, 20);
            this._tlpnlCommon.Location = new System.Drawing.Point(6, 24);
            this._tlpnlCommon.Name = "_tlpnlCommon";
            this._tlpnlCommon.RowCount = 25;
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.Size = new System.Drawing.Size(242, 518);
            this._tlpnlCommon.TabIndex = 2;
            // 
            // _pnlIoValueUnit
            // 
            this._pnlIoValueUnit.AutoSize = true;
            this._pnlIoValueUnit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlIoValueUnit.Controls.Add(this._lblIoValueUnit);
            this._pnlIoValueUnit.Controls.Add(this._rdoIoValueUnitArms);
            this._pnlIoValueUnit.Controls.Add(this._rdoIoValueUnitApeak);
            this._pnlIoValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlIoValueUnit.Location = new System.Drawing.Point(180, 92);
            this._pnlIoValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._pnlIoValueUnit.Name = "_pnlIoValueUnit";
            this._pnlIoValueUnit.Size = new System.Drawing.Size(62, 36);
            this._pnlIoValueUnit.TabIndex = 3;
            // 
            // _rdoIoValueUnitArms
            // 
            this._rdoIoValueUnitArms.AutoSize = true;
            this._rdoIoValueUnitArms.Location = new System.Drawing.Point(69, 0);
            this._rdoIoValueUnitArms.Name = "_rdoIoValueUnitArms";
            this._rdoIoValueUnitArms.Size = new System.Drawing.Size(61, 22);
            this._rdoIoValueUnitArms.TabIndex = 0;
            this._rdoIoValueUnitArms.Text = "Arms";
            this._rdoIoValueUnitArms.UseVisualStyleBackColor = true;
            this._rdoIoValueUnitArms.CheckedChanged += new System.EventHandler(this._rdoIoValueUnit_CheckedChanged);
            this._rdoIoValueUnitArms.VisibleChanged += new System.EventHandler(this._rdoIoValueUnit_CheckedChanged);
            // 
            // _rdoIoValueUnitApeak
            // 
            this._rdoIoValueUnitApeak.AutoSize = true;
            this._rdoIoValueUnitApeak.Location = new System.Drawing.Point(3, 0);
            this._rdoIoValueUnitApeak.Name = "_rdoIoValueUnitApeak";
            this._rdoIoValueUnitApeak.Size = new System.Drawing.Size(69, 22);
            this._rdoIoValueUnitApeak.TabIndex = 0;
            this._rdoIoValueUnitApeak.Text = "Apeak";
            this._rdoIoValueUnitApeak.UseVisualStyleBackColor = true;
            this._rdoIoValueUnitApeak.CheckedChanged += new System.EventHandler(this._rdoIoValueUnit_CheckedChanged);
            this._rdoIoValueUnitApeak.VisibleChanged += new System.EventHandler(this._rdoIoValueUnit_CheckedChanged);
            // 
            // _chkKeepValues
            // 
            this._chkKeepValues.AutoSize = true;
            this._tlpnlCommon.SetColumnSpan(this._chkKeepValues, 5);
            this._chkKeepValues.Location = new System.Drawing.Point(3, 3);
            this._chkKeepValues.Name = "_chkKeepValues";
            this._chkKeepValues.Size = new System.Drawing.Size(136, 22);
            this._chkKeepValues.TabIndex = 1;
            this._chkKeepValues.Text = "chkKeepValues";
            this._chkKeepValues.UseVisualStyleBackColor = true;
            // 
            // _txtVccValue
            // 
            this._txtVccValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtVccValue.Location = new System.Drawing.Point(75, 33);
            this._txtVccValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtVccValue.Name = "_txtVccValue";
            this._txtVccValue.Size = new System.Drawing.Size(100, 25);
            this._txtVccValue.TabIndex = 1;
            this._txtVccValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtVccValue.TextChanged += new System.EventHandler(this.VccValueTextBox_TextChanged);
            // 
            // _txtIoValue
            // 
            this._txtIoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtIoValue.Location = new System.Drawing.Point(75, 92);
            this._txtIoValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtIoValue.Name = "_txtIoValue";
            this._txtIoValue.Size = new System.Drawing.Size(100, 25);
            this._txtIoValue.TabIndex = 2;
            this._txtIoValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtIoValue.TextChanged += new System.EventHandler(this.IoValueTextBox_TextChanged);
            // 
            // _txtPfValue
            // 
            this._txtPfValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtPfValue.Location = new System.Drawing.Point(75, 133);
            this._txtPfValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtPfValue.Name = "_txtPfValue";
            this._txtPfValue.Size = new System.Drawing.Size(100, 25);
            this._txtPfValue.TabIndex = 3;
            this._txtPfValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtPfValue.TextChanged += new System.EventHandler(this.PfValueTextBox_TextChanged);
            // 
            // _txtMValue
            // 
            this._txtMValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtMValue.Location = new System.Drawing.Point(75, 174);
            this._txtMValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtMValue.Name = "_txtMValue";
            this._txtMValue.Size = new System.Drawing.Size(100, 25);
            this._txtMValue.TabIndex = 4;
            this._txtMValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtMValue.TextChanged += new System.EventHandler(this.MValueTextBox_TextChanged);
            // 
            // _txtFcValue
            // 
            this._txtFcValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtFcValue.Location = new System.Drawing.Point(75, 215);
            this._txtFcValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtFcValue.Name = "_txtFcValue";
            this._txtFcValue.Size = new System.Drawing.Size(100, 25);
            this._txtFcValue.TabIndex = 5;
            this._txtFcValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtFcValue.TextChanged += new System.EventHandler(this.FcValueTextBox_TextChanged);
            // 
            // _txtFoValue
            // 
            this._txtFoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtFoValue.Location = new System.Drawing.Point(75, 256);
            this._txtFoValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtFoValue.Name = "_txtFoValue";
            this._txtFoValue.Size = new System.Drawing.Size(100, 25);
            this._txtFoValue.TabIndex = 6;
            this._txtFoValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtFoValue.TextChanged += new System.EventHandler(this.FoValueTextBox_TextChanged);
            // 
            // _txtTcValue
            // 
            this._txtTcValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtTcValue.Location = new System.Drawing.Point(75, 297);
            this._txtTcValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtTcValue.Name = "_txtTcValue";
            this._txtTcValue.Size = new System.Drawing.Size(100, 25);
            this._txtTcValue.TabIndex = 7;
            this._txtTcValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtTcValue.TextChanged += new System.EventHandler(this.TcValueTextBox_TextChanged);
            // 
            // _txtTjValue
            // 
            this._txtTjValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtTjValue.Location = new System.Drawing.Point(75, 338);
            this._txtTjValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtTjValue.Name = "_txtTjValue";
            this._txtTjValue.Size = new System.Drawing.Size(100, 25);
            this._txtTjValue.TabIndex = 8;
            this._txtTjValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtTjValue.TextChanged += new System.EventHandler(this.TjValueTextBox_TextChanged);
            // 
            // _lblTjValue
            // 
            this._lblTjValue.AutoSize = true;
            this._lblTjValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTjValue.Location = new System.Drawing.Point(0, 338);
            this._lblTjValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblTjValue.Name = "_lblTjValue";
            this._lblTjValue.Size = new System.Drawing.Size(70, 36);
            this._lblTjValue.TabIndex = 8;
            this._lblTjValue.Text = "lblTjValue";
            this._lblTjValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblTjValueUnit
            // 
            this._lblTjValueUnit.AutoSize = true;
            this._lblTjValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTjValueUnit.Location = new System.Drawing.Point(180, 338);
            this._lblTjValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblTjValueUnit.Name = "_lblTjValueUnit";
            this._lblTjValueUnit.Size = new System.Drawing.Size(62, 36);
            this._lblTjValueUnit.TabIndex = 8;
            this._lblTjValueUnit.Text = "lblTjValueUnit";
            this._lblTjValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblDutyValue
            // 
            this._lblDutyValue.AutoSize = true;
            this._lblDutyValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblDutyValue.Location = new System.Drawing.Point(0, 374);
            this._lblDutyValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblDutyValue.Name = "_lblDutyValue";
            this._lblDutyValue.Size = new System.Drawing.Size(70, 36);
            this._lblDutyValue.TabIndex = 10;
            this._lblDutyValue.Text = "lblDutyValue";
            this._lblDutyValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblViValue
            // 
            this._lblViValue.AutoSize = true;
            this._lblViValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblViValue.Location = new System.Drawing.Point(0, 410);
            this._lblViValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblViValue.Name = "_lblViValue";
            this._lblViValue.Size = new System.Drawing.Size(70, 36);
            this._lblViValue.TabIndex = 10;
            this._lblViValue.Text = "lblViValue";
            this._lblViValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _txtDutyValue
            // 
            this._txtDutyValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtDutyValue.Location = new System.Drawing.Point(75, 374);
            this._txtDutyValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtDutyValue.Name = "_txtDutyValue";
            this._txtDutyValue.Size = new System.Drawing.Size(100, 25);
            this._txtDutyValue.TabIndex = 9;
            this._txtDutyValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtDutyValue.TextChanged += new System.EventHandler(this._txtDutyValue_TextChanged);
            this._txtDutyValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtDutyValue_KeyDown);
            this._txtDutyValue.Leave += new System.EventHandler(this._txtDutyValue_Leave);
            // 
            // _lblViValueUnit
            // 
            this._lblViValueUnit.AutoSize = true;
            this._lblViValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblViValueUnit.Location = new System.Drawing.Point(180, 410);
            this._lblViValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblViValueUnit.Name = "_lblViValueUnit";
            this._lblViValueUnit.Size = new System.Drawing.Size(62, 36);
            this._lblViValueUnit.TabIndex = 10;
            this._lblViValueUnit.Text = "lblTjValue";
            this._lblViValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblVoValue
            // 
            this._lblVoValue.AutoSize = true;
            this._lblVoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblVoValue.Location = new System.Drawing.Point(0, 446);
            this._lblVoValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblVoValue.Name = "_lblVoValue";
            this._lblVoValue.Size = new System.Drawing.Size(70, 36);
            this._lblVoValue.TabIndex = 10;
            this._lblVoValue.Text = "lblVoValue";
            this._lblVoValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblIiValue
            // 
            this._lblIiValue.AutoSize = true;
            this._lblIiValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblIiValue.Location = new System.Drawing.Point(0, 482);
            this._lblIiValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblIiValue.Name = "_lblIiValue";
            this._lblIiValue.Size = new System.Drawing.Size(70, 36);
            this._lblIiValue.TabIndex = 10;
            this._lblIiValue.Text = "lblIiValue";
            this._lblIiValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _txtVoValue
            // 
            this._txtVoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtVoValue.Location = new System.Drawing.Point(75, 446);
            this._txtVoValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtVoValue.Name = "_txtVoValue";
            this._txtVoValue.Size = new System.Drawing.Size(100, 25);
            this._txtVoValue.TabIndex = 11;
            this._txtVoValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtVoValue.TextChanged += new System.EventHandler(this.VoValueTextBox_TextChanged);
            // 
            // _txtIiValue
            // 
            this._txtIiValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtIiValue.Location = new System.Drawing.Point(75, 482);
            this._txtIiValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtIiValue.Name = "_txtIiValue";
            this._txtIiValue.Size = new System.Drawing.Size(100, 25);
            this._txtIiValue.TabIndex = 12;
            this._txtIiValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtIiValue.TextChanged += new System.EventHandler(this.IiValueTextBox_TextChanged);
            // 
            // _lblVoValueUnit
            // 
            this._lblVoValueUnit.AutoSize = true;
            this._lblVoValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblVoValueUnit.Location = new System.Drawing.Point(180, 446);
            this._lblVoValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblVoValueUnit.Name = "_lblVoValueUnit";
            this._lblVoValueUnit.Size = new System.Drawing.Size(62, 36);
            this._lblVoValueUnit.TabIndex = 10;
            this._lblVoValueUnit.Text = "lblTjValue";
            this._lblVoValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblIiValueUnit
            // 
            this._lblIiValueUnit.AutoSize = true;
            this._lblIiValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblIiValueUnit.Location = new System.Drawing.Point(180, 482);
            this._lblIiValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblIiValueUnit.Name = "_lblIiValueUnit";
            this._lblIiValueUnit.Size = new System.Drawing.Size(62, 36);
            this._lblIiValueUnit.TabIndex = 10;
            this._lblIiValueUnit.Text = "lblTjValue";
            this._lblIiValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _txtViValue
            // 
            this._txtViValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtViValue.Location = new System.Drawing.Point(75, 410);
            this._txtViValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtViValue.Name = "_txtViValue";
            this._txtViValue.Size = new System.Drawing.Size(100, 25);
            this._txtViValue.TabIndex = 10;
            this._txtViValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtViValue.TextChanged += new System.EventHandler(this.ViValueTextBox_TextChanged);
            // 
            // _tlpnlMain
            // 
            this._tlpnlMain.AutoSize = true;
            this._tlpnlMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tlpnlMain.ColumnCount = 1;
            this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tlpnlMain.Controls.Add(this._grpCommon, 0, 0);
            this._tlpnlMain.Location = new System.Drawing.Point(0, 0);
            this._tlpnlMain.Name = "_tlpnlMain";
            this._tlpnlMain.RowCount = 1;
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.Size = new System.Drawing.Size(254, 566);
            this._tlpnlMain.TabIndex = 1;
            // 
            // _grpCommon
            // 
            this._grpCommon.AutoSize = true;
            this._grpCommon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._grpCommon.Controls.Add(this._tlpnlCommon);
            this._grpCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grpCommon.Location = new System.Drawing.Point(0, 0);
            this._grpCommon.Margin = new System.Windows.Forms.Padding(0);
            this._grpCommon.Name = "_grpCommon";
            this._grpCommon.Size = new System.Drawing.Size(254, 566);
            this._grpCommon.TabIndex = 1;
            this._grpCommon.TabStop = false;
            this._grpCommon.Text = "grpCommon";
            // 
            // ConditionCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._tlpnlMain);
            this.Name = "ConditionCtrl";
            this.Size = new System.Drawing.Size(257, 569);
            this._tlpnlCommon.ResumeLayout(false);
            this._tlpnlCommon.PerformLayout();
            this._pnlIoValueUnit.ResumeLayout(false);
            this._pnlIoValueUnit.PerformLayout();
            this._tlpnlMain.ResumeLayout(false);
            this._tlpnlMain.PerformLayout();
            this._grpCommon.ResumeLayout(false);
            this._grpCommon.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label _lblVccValue;

        private NumericTextBox _txtVccValue;

        private Label _lblVccValueUnit;

        private Label _lblIoValue;

        private NumericTextBox _txtIoValue;

        private Label _lblPfValue;

        private NumericTextBox _txtPfValue;

        private Label _lblMValue;

        private NumericTextBox _txtMValue;

        private Label _lblFcValue;

        private NumericTextBox _txtFcValue;

        private Label _lblFoValue;

        private NumericTextBox _txtFoValue;

        private Label _lblTcValue;

        /// <summary>
        /// Shared by Tc and Ts; the temperature label text decides which property gets its input.
        /// </summary>
        private NumericTextBox _txtTcValue;

        private Label _lblFoValueUnit;

        private Label _lblTcValueUnit;

        /// <summary>
        /// Sits in _pnlIoValueUnit next to the two radio buttons and is shown when they are hidden.
        /// </summary>
        private Label _lblIoValueUnit;

        private Label _lblFcValueUnit;

        /// <summary>
        /// Five columns (label, gap, box, gap, unit) and 25 rows; fields sit in even rows from 2,
        /// with 5-pixel spacer rows between them in the upper part.
        /// </summary>
        private TableLayoutPanel _tlpnlCommon;

        /// <summary>
        /// Row 0 holds the common group; UpdateByTransistorCount adds a spacer row and a content
        /// row below it for each child.
        /// </summary>
        private TableLayoutPanel _tlpnlMain;

        private GroupBox _grpCommon;

        /// <summary>
        /// Holds the state read and written by KeepValues and KeepValuesVisible.
        /// </summary>
        private CheckBox _chkKeepValues;

        private Label _lblTjValue;

        private Label _lblTjValueUnit;

        private Label _lblDutyValue;

        private Label _lblViValue;

        /// <summary>
        /// Public, and wired to the KeyDown and Leave handlers that commit the duty.
        /// </summary>
        public NumericTextBox _txtDutyValue;

        private Label _lblViValueUnit;

        private Label _lblVoValue;

        private Label _lblIiValue;

        private NumericTextBox _txtVoValue;

        private NumericTextBox _txtIiValue;

        private Label _lblVoValueUnit;

        private Label _lblIiValueUnit;

        private NumericTextBox _txtViValue;

        /// <summary>
        /// Moved as one cell by SetIoValueVisible; GetConditionText prints IoValueUnit for it
        /// instead of reading child texts.
        /// </summary>
        private Panel _pnlIoValueUnit;

        /// <summary>
        /// Shown only in the editable Sinusoidal layout; its CheckedChanged and VisibleChanged both
        /// run _rdoIoValueUnit_CheckedChanged.
        /// </summary>
        private RadioButton _rdoIoValueUnitArms;

        /// <summary>
        /// Preset as checked in the editable Sinusoidal layout, so Apeak is the starting unit
        /// there.
        /// </summary>
        private RadioButton _rdoIoValueUnitApeak;

        /// <summary>
        /// Public; UpdateByReadOnly always leaves it read-only.
        /// </summary>
        public NumericTextBox _txtTjValue;
    }
}
