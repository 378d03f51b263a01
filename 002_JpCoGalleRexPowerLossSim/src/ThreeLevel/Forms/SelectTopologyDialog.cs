/*
 * Lets the user pick one circuit topology and modulation scheme from twelve radio buttons spread
 * over several group boxes, starting from the pair the caller passes in. The constructor sets
 * every caption from resources, collects the buttons into _radioButtons and maps the incoming pair
 * to a button with SetPreviousModulationType. The first CheckedChanged event checks that button.
 * Later events go through ModulationRadioButton_CheckedChanged, which keeps one button checked
 * across all groups and refreshes CircuitType, ModulationType and TopologyName through
 * SetCircuitTypeAndModulationType. The caller reads those properties once the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    public partial class SelectTopologyDialog : BaseForm
    {
        /// <summary>
        /// Button matching the caller's circuit and modulation. It is read only while _isFirst is
        /// true, so it matters for the first CheckedChanged event alone.
        /// </summary>
        private RadioButton _previousSelected;
        /// <summary>
        /// True until the first CheckedChanged event, which first restores _previousSelected before
        /// any change is treated as the user's choice.
        /// </summary>
        private bool _isFirst;

        /// <summary>
        /// Every selectable button across the group boxes. The handler clears and rewires exactly
        /// these, so a button missing here would not be unchecked when another is chosen.
        /// </summary>
        private List<RadioButton> _radioButtons = new List<RadioButton>();

        /// <summary>
        /// SelectTopologyDialogの新しいインスタンスを初期化します。
        /// </summary>
        public SelectTopologyDialog(CircuitType circuitType, ModulationType modulationType)
        {
            // InitializeComponent already attaches ModulationRadioButton_CheckedChanged to every
            // radio button. StartRadioButtonCheckedChangedEvent must therefore follow a matching
            // EndRadioButtonCheckedChangedEvent, or the handler would run twice per event.
            InitializeComponent();

            this.Icon = Resources.AppIcon;

            // 回路トポロジ群のテキスト値を設定します
            _grpTwoLevel.Text = Resources.MainForm_btnCreateTwoLevelDesign;

            // 三相正弦波トポロジ群のテキスト値を設定します
            _grpSinusoidalCurrent.Text = Resources.CircuitName_Sinusoidal;

            // 6ステップトポロジ群のテキスト値を設定します
            _grpSixSteps.Text = Resources.CircuitName_SixSteps;

            // チョッパトポロジ群のテキスト値を設定します
            _grpChopper.Text = Resources.CircuitName_Chopper;

            // その他のトポロジ群のテキスト値を設定します
            _grpOthers.Text = Resources.CircuitName_Others;

            _grpThreeLevel.Text = Resources.MainForm_btnCreateThreeLevelDesign;

            //正弦波-拡張三相
            _rdoSinusoidal.Text = Resources.ModulationName_ThreePhase;

            //正弦波ーSVPWM
            _rdoSVPWM.Text = Resources.ModulationName_Svpwm;

            //正弦波ー二相
            _rdoTwoPhase.Text = Resources.ModulationName_TwoPhase;

            //正弦波ー二相Ⅱ
            _rdoTwoPhaseII.Text = Resources.ModulationName_TwoPhase2;

            //6ステップ-ハイサイドチョッピング
            _rdoHighsideChopping.Text = Resources.ModulationName_HighSideChopping;
            //6ステップ-前半120度チョッピング
            _rdoFirstHalfChopping.Text = Resources.ModulationName_FirstHalfChopping;

            //チョッパー-ダウン
            _rdoDown.Text = Resources.ModulationName_Down;
            //チョッパー-ブースト
            _rdoBoost.Text = Resources.ModulationName_Boost;
            //チョッパー-モータロック
            _rdoMotorLock.Text = Resources.ModulationName_MotorLock;

            //NPC1
            _rdoITypeNPCOne.Text = Resources.CircuitName_ThreePhaseNpcType1;

            //NPC2
            _rdoITypeNPCTwo.Text = Resources.CircuitName_ThreePhaseNpcType2;

            //ANPC
            _rdoTtypeACswitchNPC.Text = Resources.CircuitName_ThreePhaseAnpc;

            // 「OK」ボタンの文言を設定します
            _btnAccept.Text = Resources.Form_btnAccept;

            // 「キャンセル」ボタンの文言を設定します。
            _btnCancel.Text = Resources.Form_btnCancel;

            // Each wired button is listed once. A duplicate entry would make
            // StartRadioButtonCheckedChangedEvent add a second subscription for that button.
            _radioButtons.Add(_rdoSinusoidal);
            _radioButtons.Add(_rdoSVPWM);
            _radioButtons.Add(_rdoTwoPhase);
            _radioButtons.Add(_rdoTwoPhaseII);

            //SixStep
            _radioButtons.Add(_rdoHighsideChopping);
            _radioButtons.Add(_rdoFirstHalfChopping);

            //Chopper
            _radioButtons.Add(_rdoDown);
            _radioButtons.Add(_rdoBoost);
            _radioButtons.Add(_rdoMotorLock);

            //Other
            _radioButtons.Add(_rdoITypeNPCOne);
            _radioButtons.Add(_rdoITypeNPCTwo);
            _radioButtons.Add(_rdoTtypeACswitchNPC);

            // No button is checked yet, so the SetCircuitTypeAndModulationType call below matches
            // no branch. These defaults, with the sinusoidal caption as TopologyName, stand until
            // a button is checked.
            CircuitType = CircuitType.Sinusoidal;
            ModulationType = ModulationType.ThreePhase;
            TopologyName = _rdoSinusoidal.Text;

            //「初めて呼ばれた場合」用のオプション値を設定
            _isFirst = true;

            // The requested button is only remembered here, not checked; checking it happens in
            // the first CheckedChanged event.
            _previousSelected = SetPreviousModulationType(circuitType, modulationType);
            SetCircuitTypeAndModulationType();
        }

        /// <summary>
        /// 回路方式プロパティを取得します。
        /// </summary>
        public CircuitType CircuitType { get; private set; }

        /// <summary>
        /// 変調方式プロパティを取得します。
        /// </summary>
        public ModulationType ModulationType { get; private set; }

        /// <summary>
        /// 回路トポロジ名（変調方式名）プロパティを取得します。
        /// </summary>
        public string TopologyName { get; private set; }

        // ラジオボタンのチェック状態が変更されたときのイベントハンドラです。

        private void ModulationRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is taken as the newly chosen button. The cast assumes only RadioButtons
            // are wired to this handler.
            RadioButton pushedRadioButton = (RadioButton)sender;

            //初めて呼ばれた場合
            if (_isFirst)
            {
                // The first CheckedChanged restores the caller's selection. If that button was not
                // yet checked, checking it raises this handler again with _isFirst already false,
                // and that second pass does the clearing and updates the properties. If it was
                // already checked, this pass goes on to do that work itself.
                _isFirst = false;
                if (!_previousSelected.Checked)
                {
                    _previousSelected.Checked = true;

                    // このメソッドの処理を抜けます
                    return;
                }
            }

            //イベント削除
            EndRadioButtonCheckedChangedEvent();

            //全ての選択を解除
            foreach (var rdo in _radioButtons)
            {
                // Buttons in different group boxes do not clear one another, so all twelve are
                // unchecked by hand. The handler was detached just before, so these changes and
                // the check below do not re-enter this method.
                rdo.Checked = false;
            }

            //新規選択を押す
            pushedRadioButton.Checked = true;
            // The caption set in the constructor becomes the name, e.g. choosing _rdoBoost stores
            // the text of Resources.ModulationName_Boost.
            TopologyName = pushedRadioButton.Text;

            // Runs only after the new button is checked, because it reads Checked states to pick
            // the pair.
            SetCircuitTypeAndModulationType();

            //イベント復活
            StartRadioButtonCheckedChangedEvent();
        }

        /// <summary>
        /// Reattaches the handler to each listed button, undoing EndRadioButtonCheckedChangedEvent
        /// so each button ends with one subscription.
        /// </summary>
        private void StartRadioButtonCheckedChangedEvent()
        {
            foreach (var rdo in _radioButtons)
            {
                rdo.CheckedChanged += ModulationRadioButton_CheckedChanged;
            }
        }

        /// <summary>
        /// Detaches the handler so programmatic Checked changes do not raise it. Removing a handler
        /// that is not attached has no effect.
        /// </summary>
        private void EndRadioButtonCheckedChangedEvent()
        {
            foreach (var rdo in _radioButtons)
            {
                rdo.CheckedChanged -= ModulationRadioButton_CheckedChanged;
            }
        }

        /// <summary>
        /// Sinusoidal, six-step and chopper circuits need a matching modulation, while the
        /// three-level circuits ignore it. Any unmatched pair falls back to _rdoSinusoidal: e.g.
        /// (Chopper, Boost) gives _rdoBoost, but (Chopper, ThreePhase) breaks out to the fallback.
        /// </summary>
        private RadioButton SetPreviousModulationType(CircuitType circuitType, ModulationType modulationType)
        {
            switch (circuitType)
            {
                case CircuitType.Sinusoidal:
                    switch (modulationType)
                    {
                        case ModulationType.ThreePhase:
                            return _rdoSinusoidal;

                        case ModulationType.Svpwm:
                            return _rdoSVPWM;

                        case ModulationType.TwoPhase:
                            return _rdoTwoPhase;

                        case ModulationType.TwoPhase2:
                            return _rdoTwoPhaseII;
                    }
                    // A modulation not listed for this circuit leaves the switch and reaches the
                    // fallback at the end.
                    break;

                case CircuitType.SixSteps:
                    switch (modulationType)
                    {
                        case ModulationType.HighSideChopping:
                            return _rdoHighsideChopping;

                        case ModulationType.FirstHalfChopping:
                            return _rdoFirstHalfChopping;
                    }
                    break;

                case CircuitType.Chopper:
                    switch (modulationType)
                    {
                        case ModulationType.Down:
                            return _rdoDown;

                        case ModulationType.Boost:
                            return _rdoBoost;

                        case ModulationType.MotorLock:
                            return _rdoMotorLock;
                    }
                    break;

                case CircuitType.ThreePhaseNpcType1:
                    return _rdoITypeNPCOne;

                case CircuitType.ThreePhaseNpcType2:
                    return _rdoITypeNPCTwo;

                case CircuitType.ThreePhaseAnpc:
                    return _rdoTtypeACswitchNPC;
            }

            return _rdoSinusoidal;
        }

        /// <summary>
        /// Tests the buttons in a fixed order and stops at the first checked one. If none is
        /// checked, the previous property values stay unchanged.
        /// </summary>
        private void SetCircuitTypeAndModulationType()
        {
            if (_rdoSinusoidal.Checked)
            {
                CircuitType = CircuitType.Sinusoidal;
                ModulationType = ModulationType.ThreePhase;
                return;
            }
            if (_rdoSVPWM.Checked)
            {
                CircuitType = CircuitType.Sinusoidal;
                ModulationType = ModulationType.Svpwm;
                return;
            }
            if (_rdoTwoPhase.Checked)
            {
                CircuitType = CircuitType.Sinusoidal;
                ModulationType = ModulationType.TwoPhase;
                return;
            }
            if (_rdoTwoPhaseII.Checked)
            {
                CircuitType = CircuitType.Sinusoidal;
                ModulationType = ModulationType.TwoPhase2;
                return;
            }
            if (_rdoHighsideChopping.Checked)
            {
                CircuitType = CircuitType.SixSteps;
                ModulationType = ModulationType.HighSideChopping;
                return;
            }
            if (_rdoFirstHalfChopping.Checked)
            {
                CircuitType = CircuitType.SixSteps;
                ModulationType = ModulationType.FirstHalfChopping;
                return;
            }
            if (_rdoDown.Checked)
            {
                CircuitType = CircuitType.Chopper;
                ModulationType = ModulationType.Down;
                return;
            }
            if (_rdoBoost.Checked)
            {
                CircuitType = CircuitType.Chopper;
                ModulationType = ModulationType.Boost;
                return;
            }
            if (_rdoMotorLock.Checked)
            {
                CircuitType = CircuitType.Chopper;
                ModulationType = ModulationType.MotorLock;
                return;
            }
            // Three-level buttons carry no modulation, so ModulationType becomes NotSet. Passing
            // that pair back to the constructor reselects the same button, since
            // SetPreviousModulationType ignores modulation for these circuits.
            if (_rdoITypeNPCOne.Checked)
            {
                CircuitType = CircuitType.ThreePhaseNpcType1;
                ModulationType = ModulationType.NotSet;
                return;
            }
            if (_rdoITypeNPCTwo.Checked)
            {
                CircuitType = CircuitType.ThreePhaseNpcType2;
                ModulationType = ModulationType.NotSet;
                return;
            }
            if (_rdoTtypeACswitchNPC.Checked)
            {
                CircuitType = CircuitType.ThreePhaseAnpc;
                ModulationType = ModulationType.NotSet;
            }
        }

        /// <summary>
        /// OKボタンクリック時のイベントハンドラです。
        /// </summary>
        private void _btnAccept_Click(object sender, EventArgs e)
        {
            // For a form shown with ShowDialog, setting DialogResult closes it with that result.
            // The properties already hold the current selection.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセルボタンクリック時のイベントハンドラです。
        /// </summary>
        private void _btnCancel_Click(object sender, EventArgs e)
        {
            // The properties still reflect the last selection after Cancel, so only the dialog
            // result shows whether the choice was accepted.
            this.DialogResult = DialogResult.Cancel;
        }

    }
}
