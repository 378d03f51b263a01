/*
 * The program's start window: it labels its controls from resources, binds MainView's
 * recent-design paths and flags to the three recent buttons, and turns each button into a MainView
 * Try* command whose result is shown when it fails. Opening a file first checks that it exists and
 * parses it as XML; a document whose last top-level node is named Parametric goes to the
 * parametric simulation form, and any other goes to MainView, which hands back either a two-level
 * or a three-level design view. Each design form it opens joins _openedDesignForms on Load and
 * leaves it on FormClosed. A user close of this form closes those forms first and stops if one of
 * them stays open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Jp.Co.GalleRex.PowerLossSim.Forms;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// アプリケーションのメインフォームを表すクラスです。
    /// </summary>
    public partial class MainForm
        : BaseForm
    {
        #region フィールド

        /// <summary>
        /// ビュー。
        /// </summary>
        private Views.MainView _view;

        /// <summary>
        /// 開いている設計フォームの一覧。
        /// </summary>
        private List<Form> _openedDesignForms;

        #endregion

        #region プロパティ

        /// <summary>
        /// ビューを取得します。
        /// </summary>
        /// <value>
        /// ビュー。
        /// </value>
        /// <exception cref="ArgumentNullException">
        /// 投入しようとした値が null です。
        /// </exception>
        public Views.MainView View
        {
            get
            {
                return this._view;
            }
            // Null is refused, so the constructor's assignment of a null view throws
            // ArgumentNullException unless the constructor already returned at the DesignMode
            // check.
            private set
            {
                if (value == null)
                {
                    throw new ArgumentNullException(nameof(this.View));
                }

                this._view = value;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// <see cref="MainForm"/> クラスの
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public MainForm()
            : this(null)
        {
        }

        /// <summary>
        /// <see cref="MainForm"/> クラスの
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="view">
        /// ビュー。
        /// </param>
        public MainForm(Views.MainView view)
        {
            // Must run first: every line below writes to controls that InitializeComponent
            // creates.
            this.InitializeComponent();

            // In design mode the rest is skipped, so _openedDesignForms, View and the bindings
            // stay unset and only the designer's placeholder texts show.
            if (this.DesignMode)
            {
                return;
            }

            // Filled by DesignForm_Load and emptied by DesignForm_FormClosed; MainForm_FormClosing
            // drains it before this form may close.
            this._openedDesignForms = new List<Form>();

            this.Icon = Properties.Resources.AppIcon;
            this.Text = AppEnvironments.AppTitleWithVersion;

            // The big title label repeats the window caption; the margin panel's label shows the
            // customer info from the module data.
            this._lblAppTitle.Text = AppEnvironments.AppTitleWithVersion;
            this._lblCustomerInfo.Text = AppEnvironments.ModuleData.CustomerInfo;

            // Resource strings replace the placeholder texts that the designer gives every button
            // and group box.
            this._grpRecent.Text = Properties.Resources.MainForm_grpRecent;
            this._btnOpenRecentDesign.Text = Properties.Resources.MainForm_btnOpenRecentDesign1;
            this._btnOpenRecentDesign2.Text = Properties.Resources.MainForm_btnOpenRecentDesign2;
            this._btnOpenRecentDesign3.Text = Properties.Resources.MainForm_btnOpenRecentDesign3;
            this._btnOpenDesign.Text = Properties.Resources.MainForm_btnOpenDesign;
            this._grpNew.Text = Properties.Resources.MainForm_grpNew;
            this._btnCreateTwoLevelDesign.Text = Properties.Resources.MainForm_btnCreateTwoLevelDesign;
            this._btnCreateThreeLevelDesign.Text = Properties.Resources.MainForm_btnCreateThreeLevelDesign;
            this._btnParametricSimulation.Text = Properties.Resources.MainForm_btnParametricSimulation;
            this._btnOpenEnGuide.Text = Properties.Resources.MainForm_btnOpenEnGuide;
            this._btnOpenJaGuide.Text = Properties.Resources.MainForm_btnOpenJaGuide;
            // The about link's text is a format string with the application title put into its
            // first slot.
            this._lnkShowAbout.Text = string.Format(Properties.Resources.MainForm_lnkShowAbout, Properties.Resources.App_Title);
            this._btnClose.Text = Properties.Resources.MainForm_btnClose;

            // The same dialog, title and filter serve every pick made in TrySelectDesignFile.
            this._ofdDesignFile.Title = Properties.Resources.MainForm_ofdDesignFile;
            this._ofdDesignFile.Filter = AppEnvironments.DesignFileFilter;

            // View is set before the binding manager gets it, because each Bind* handler below
            // reads this.View.
            this.View = view;
            this.BindingManager.View = this.View;
            // Each binding ties a MainView property name to the handler that refreshes one
            // control: the three paths feed tooltips and the three CanOpen flags feed Enabled.
            this.BindingManager.AddBinding(nameof(Views.MainView.RecentDesign1FilePath), this.BindRecentDesign1FilePath);
            this.BindingManager.AddBinding(nameof(Views.MainView.RecentDesign2FilePath), this.BindRecentDesign2FilePath);
            this.BindingManager.AddBinding(nameof(Views.MainView.RecentDesign3FilePath), this.BindRecentDesign3FilePath);
            this.BindingManager.AddBinding(nameof(Views.MainView.CanOpenRecentDesign1), this.BindCanOpenRecentDesign1);
            this.BindingManager.AddBinding(nameof(Views.MainView.CanOpenRecentDesign2), this.BindCanOpenRecentDesign2);
            this.BindingManager.AddBinding(nameof(Views.MainView.CanOpenRecentDesign3), this.BindCanOpenRecentDesign3);
            // Runs the registered bindings once so the tooltips and enabled states match the
            // view's values before the form is first shown.
            this.BindingManager.ExecuteAll();
        }

        #endregion

        #region イベント ハンドラ

        /// <summary>
        /// フォームが表示された際に発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源。
        /// </param>
        /// <param name="e">
        /// イベント データを含む <see cref="EventArgs"/>。
        /// </param>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Raised once, the first time the form is shown; the box has no owner window and
            // formats message I0000 with the remaining days and the application title.
            MessageBoxWrapper.ShowInformation(
                null,
                AppEnvironments.AppTitle,
                ResourceUtility.GetMessageFormat( "I0000",AppEnvironments.AppRemainDays, AppEnvironments.AppTitle)
                );
        }

        /// <summary>
        /// フォームが閉じられる直前に発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源。
        /// </param>
        /// <param name="e">
        /// イベント データを含む <see cref="FormClosingEventArgs"/>。
        /// </param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Another handler has already cancelled the close, so no design form is touched.
            if (e.Cancel)
            {
                return;
            }

            // Only a user close (the title-bar button or CloseButton_Click) walks the design
            // forms; any other close reason lets the form close without touching them.
            if (e.CloseReason != CloseReason.UserClosing)
            {
                return;
            }

            // Always closes the form at index 0, because DesignForm_FormClosed removes each closed
            // form and shifts the rest down. When the count has not dropped, that form stayed
            // open, so this close is cancelled. Example: with three forms open, the first closes
            // (count 3 to 2) and the second stays open (count still 2), so the main form stays
            // open with two design forms.
            while (0 < this._openedDesignForms.Count)
            {
                var count = this._openedDesignForms.Count;
                this._openedDesignForms[0].Close();
                if (count == this._openedDesignForms.Count)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 設計フォームが読み込まれた際に発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源。
        /// </param>
        /// <param name="e">
        /// イベント データを含む <see cref="EventArgs"/>。
        /// </param>
        private void DesignForm_Load(object sender, EventArgs e)
        {
            // The form enters the list only when its Load fires, not when it is built, so a form
            // that never loads is not waited for on close.
            var form = (System.Windows.Forms.Form)sender;
            this._openedDesignForms.Add(form);
        }

        /// <summary>
        /// Removes the closed form from the tracking list, then tells MainView to close the design
        /// behind it; each of the three form types is tested on its own, and a sender of any other
        /// type is only removed from the list.
        /// </summary>
        private void DesignForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            var form = (System.Windows.Forms.Form)sender;
            this._openedDesignForms.Remove(form);
            var twoLevelDesignForm = sender as TwoLevelDesignForm;
            if (twoLevelDesignForm != null)
            {
                this.View.CloseDesign(twoLevelDesignForm.View);
            }
            var threeLevelDesignForm = sender as ThreeLevelDesignForm;
            if (threeLevelDesignForm != null)
            {
                this.View.CloseDesign(threeLevelDesignForm.View);
            }
            var parametricSimulationForm = sender as ParametricSimulationForm;
            if (parametricSimulationForm != null)
            {
                this.View.CloseDesign(parametricSimulationForm.View);
            }
        }

        /// <summary>
        /// Open first Recent Design from MainFrom.
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源。
        /// </param>
        /// <param name="e">
        /// イベント データを含む <see cref="EventArgs"/>。
        /// </param>
        private void OpenRecentDesign1Button_Click(object sender, EventArgs e)
        {
            // A recent path whose file no longer exists gives warning W0001 and nothing else
            // happens.
            if (!File.Exists(View.RecentDesign1FilePath))
            {
                MessageBoxWrapper.ShowWarning(this, AppEnvironments.AppTitle,
                    Properties.Resources.MessageText_W0001);
                return;
            }

            // With no resolver, loading the XML resolves no external resources such as DTDs or
            // entities.
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.XmlResolver = null;
            // The file is parsed here only to choose the form; a malformed file stops with W0009
            // before MainView is asked.
            if (!TryLoadDesignXml(xmldoc, View.RecentDesign1FilePath))
            {
                return;
            }
            // LastChild is the document's last top-level node, normally its root element. Example:
            // a file whose root is <Parametric> opens the parametric form, and any other root name
            // goes to MainView.
            if (xmldoc.LastChild.Name != "Parametric")
            {
                TwoLevelDesignView twoLevelDesignView;
                ThreeLevelDesignView threeLevelDesignView;
                var result =
                    this.View.TryOpenRecentDesign1(out twoLevelDesignView, out threeLevelDesignView);

                // Failed and Succeeded are checked apart: a failure shows its message, and any
                // result that is not Succeeded, shown or not, returns here.
                if (result.Failed)
                {
                    ShowCommandResult(result);
                }

                if (!result.Succeeded)
                {
                    return;
                }

                // The form is opened and shown first, then the recent file is loaded into its
                // view; when MainView returns neither view, nothing opens.
                if (twoLevelDesignView != null)
                {
                    OpenTwoLevelDesignForm(twoLevelDesignView);
                    result = twoLevelDesignView.TryLoad(View.RecentDesign1FilePath);
                }
                else if (threeLevelDesignView != null)
                {
                    OpenThreeLevelDesignForm(threeLevelDesignView);
                    result = threeLevelDesignView.TryLoad(View.RecentDesign1FilePath);

                }

            }
            else
            {
                // The parametric path skips MainView's recent-design command and goes straight to
                // the parametric form with this file.
                OpenParametricSimulationFormWithDesign(View.RecentDesign1FilePath);
            }
        }

        /// <summary>
        /// Open Second Recent Design from MainFrom.
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源。
        /// </param>
        /// <param name="e">
        /// イベント データを含む <see cref="EventArgs"/>。
        /// </param>
        private void OpenRecentDesign2Button_Click(object sender, EventArgs e)
        {
            // Same flow as the first recent button, with the second recent path and MainView's
            // second recent command.
            if (!File.Exists(View.RecentDesign2FilePath))
            {
                MessageBoxWrapper.ShowWarning(this, AppEnvironments.AppTitle,
                    Properties.Resources.MessageText_W0001);
                return;
            }

            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.XmlResolver = null;
            if (!TryLoadDesignXml(xmldoc, View.RecentDesign2FilePath))
            {
                return;
            }
            if (xmldoc.LastChild.Name != "Parametric")
            {
                TwoLevelDesignView twoLevelDesignView;
                ThreeLevelDesignView threeLevelDesignView;
                var result =
                    this.View.TryOpenRecentDesign2(out twoLevelDesignView, out threeLevelDesignView);

                if (result.Failed)
                {
                    ShowCommandResult(result);
                }

                if (!result.Succeeded)
                {
                    return;
                }

                if (twoLevelDesignView != null)
                {
                    OpenTwoLevelDesignForm(twoLevelDesignView);
                    result = twoLevelDesignView.TryLoad(View.RecentDesign2FilePath);


                }
                else if (threeLevelDesignView != null)
                {
                    OpenThreeLevelDesignForm(threeLevelDesignView);
                    result = threeLevelDesignView.TryLoad(View.RecentDesign2FilePath);

                }

            }
            else
            {
                OpenParametricSimulationFormWithDesign(View.RecentDesign2FilePath);
            }
        }

        /// <summary>
        /// Open Third Recent Design from MainFrom.
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源。
        /// </param>
        /// <param name="e">
        /// イベント データを含む <see cref="EventArgs"/>。
        /// </param>
        private void OpenRecentDesign3Button_Click(object sender, EventArgs e)
        {
            // Same flow as the first recent button, with the third recent path and MainView's
            // third recent command.
            if (!File.Exists(View.RecentDesign3FilePath))
            {
                MessageBoxWrapper.ShowWarning(this, AppEnvironments.AppTitle,
                    Properties.Resources.MessageText_W0001);
                return;
            }
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.XmlResolver = null;
            if (!TryLoadDesignXml(xmldoc, View.RecentDesign3FilePath))
            {
                return;
            }
            if (xmldoc.LastChild.Name != "Parametric")
            {
                TwoLevelDesignView twoLevelDesignView;
                ThreeLevelDesignView threeLevelDesignView;
                var result =
                    this.View.TryOpenRecentDesign3(out twoLevelDesignView, out threeLevelDesignView);

                if (result.Failed)
                {
                    ShowCommandResult(result);
                }

                if (!result.Succeeded)
                {
                    return;
                }

                if (twoLevelDesignView != null)
                {
                    OpenTwoLevelDesignForm(twoLevelDesignView);
                    result = twoLevelDesignView.TryLoad(View.RecentDesign3FilePath);

                }
                else if (threeLevelDesignView != null)
                {
                    OpenThreeLevelDesignForm(threeLevelDesignView);
                    result = threeLevelDesignView.TryLoad(View.RecentDesign3FilePath);

                }
            }
            else
            {
                OpenParametricSimulationFormWithDesign(View.RecentDesign3FilePath);
            }
        }

        /// <summary>
        /// Loads a design file's XML. A file that is not well-formed XML gets the invalid-format
        /// warning, the one the design readers give for it, and false.
        /// </summary>
        private bool TryLoadDesignXml(System.Xml.XmlDocument xmldoc, string filePath)
        {
            // Only XmlException is caught; other load errors, such as a file that cannot be read,
            // pass on to the caller.
            try
            {
                xmldoc.Load(filePath);
            }
            catch (XmlException)
            {
                MessageBoxWrapper.ShowWarning(this, AppEnvironments.AppTitle,
                    Properties.Resources.MessageText_W0009);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Design from file from MainForm.
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源。
        /// </param>
        /// <param name="e">
        /// イベント データを含む <see cref="EventArgs"/>。
        /// </param>
        private void OpenDesignButton_Click(object sender, EventArgs e)
        {
            string sourceFilePath;

            // A cancelled dialog ends the click with no message.
            if (!this.TrySelectDesignFile(out sourceFilePath))
            {
                return;
            }

            // The chosen file is checked again, giving W0001 if it is missing at this point.
            if (!File.Exists(sourceFilePath))
            {
                MessageBoxWrapper.ShowWarning(this, AppEnvironments.AppTitle,
                    Properties.Resources.MessageText_W0001);
                return;
            }
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.XmlResolver = null;
            if (!TryLoadDesignXml(xmldoc, sourceFilePath))
            {
                return;
            }
            if (xmldoc.LastChild.Name != "Parametric")
            {
                TwoLevelDesignView twoLevelDesignView;
                ThreeLevelDesignView threeLevelDesignView;
                // Unlike the recent buttons, the chosen path is passed to MainView explicitly.
                var result =
                    this.View.TryOpenDesign(sourceFilePath, out twoLevelDesignView, out threeLevelDesignView);

                if (result.Failed)
                {
                    ShowCommandResult(result);
                }

                if (!result.Succeeded)
                {
                    return;
                }

                // As with the recent buttons, the form is shown before the file is loaded into its
                // view.
                if (twoLevelDesignView != null)
                {
                    OpenTwoLevelDesignForm(twoLevelDesignView);
                    result = twoLevelDesignView.TryLoad(sourceFilePath);

                }
                else if (threeLevelDesignView != null)
                {
                    OpenThreeLevelDesignForm(threeLevelDesignView);
                    result = threeLevelDesignView.TryLoad(sourceFilePath);

                }
            }
            else
            {
                OpenParametricSimulationFormWithDesign(sourceFilePath);
            }
        }

        /// <summary>
        /// Design form show from file from MainForm.
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源。
        /// </param>
        /// <param name="e">
        /// イベント データを含む <see cref="EventArgs"/>。
        /// </param>
        private void CreateTwoLevelDesignButton_Click(object sender, EventArgs e)
        {
            TwoLevelDesignView designView;
            // No file is involved; MainView supplies a fresh design view, and the form opens only
            // when the result is Succeeded.
            var result = this.View.TryCreateTwoLevelDesign(out designView);

            if (result.Failed)
            {
                ShowCommandResult(result);
            }

            if (!result.Succeeded)
            {
                return;
            }

            OpenTwoLevelDesignForm(designView);
        }


        /// <summary>
        /// Design form show from file from MainForm.
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源。
        /// </param>
        /// <param name="e">
        /// イベント データを含む <see cref="EventArgs"/>。
        /// </param>
        private void CreateThreeLevelDesignButton_Click(object sender, EventArgs e)
        {
            ThreeLevelDesignView designView;
            // Same as the two-level button, with a three-level design view and form.
            var result = this.View.TryCreateThreeLevelDesign(out designView);

            if (result.Failed)
            {
                ShowCommandResult(result);
            }

            if (!result.Succeeded)
            {
                return;
            }

            OpenThreeLevelDesignForm(designView);
        }

        /// <summary>
        /// Parametric Simulationボタンのクリックイベント
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源。
        /// </param>
        /// <param name="e">
        /// イベント データを含む <see cref="EventArgs"/>。
        /// </param>
        private void _btnParametricSimulation_Click(object sender, EventArgs e)
        {
            ParametricSimulationView designView;
            // Opens an empty parametric simulation; OpenParametricSimulationFormWithDesign uses
            // the same command when a file is given.
            var result = this.View.TryParametricSimulation(out designView);

            if (result.Failed)
            {
                ShowCommandResult(result);
            }
            if (!result.Succeeded)
            {
                return;
            }

            OpenParametricSimulationForm(designView);
        }

        /// <summary>
        /// Opening english guide from MainForm.
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源。
        /// </param>
        /// <param name="e">
        /// イベント データを含む <see cref="EventArgs"/>。
        /// </param>
        private void OpenEnGuideButton_Click(object sender, EventArgs e)
        {
            // Only a failed result is reported; any other result gives no feedback here.
            var result = this.View.TryOpenEnGuide();
            if (result.Failed)
            {
                ShowCommandResult(result);
            }
        }

        /// <summary>
        /// Opening Japanese guide from MainForm.
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源。
        /// </param>
        /// <param name="e">
        /// イベント データを含む <see cref="EventArgs"/>。
        /// </param>
        private void OpenJaGuideButton_Click(object sender, EventArgs e)
        {
            // Same as the English guide, with the Japanese one.
            var result = this.View.TryOpenJaGuide();
            if (result.Failed)
            {
                ShowCommandResult(result);
            }
        }

        /// <summary>
        /// Show about dialog project from MainForm.
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源。
        /// </param>
        /// <param name="e">
        /// イベント データを含む <see
        ///  cref="LinkLabelLinkClickedEventArgs"/>。
        /// </param>
        private void ShowAboutLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shown modally with this form as owner, so the main form is blocked until the dialog
            // closes.
            AboutDialog dialog = new AboutDialog();
            dialog.ShowDialog(this);
        }

        /// <summary>
        /// Close MainForm.
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源。
        /// </param>
        /// <param name="e">
        /// イベント データを含む <see
        ///  cref="EventArgs"/>。
        /// </param>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing with a user close reason, so open design forms are closed
            // first and may keep this form open.
            this.Close();

        }

        #endregion

        #region メソッド

        /// <summary>
        /// <see cref="Views.MainView.RecentDesign1FilePath"/> プロパティを
        /// バインドします。
        /// </summary>
        /// <param name="path">
        /// プロパティ パス情報。
        /// </param>
        private void BindRecentDesign1FilePath(PropertyPath path)
        {
            // The tooltip shows the recent design's full path, since the button caption is a fixed
            // resource text.
            this.DefaultToolTip.SetToolTip(
                this._btnOpenRecentDesign, this.View.RecentDesign1FilePath
                );
        }

        /// <summary>
        /// <see cref="Views.MainView.RecentDesign2FilePath"/> プロパティを
        /// バインドします。
        /// </summary>
        /// <param name="path">
        /// プロパティ パス情報。
        /// </param>
        private void BindRecentDesign2FilePath(PropertyPath path)
        {
            this.DefaultToolTip.SetToolTip(
                this._btnOpenRecentDesign2, this.View.RecentDesign2FilePath
                );
        }

        /// <summary>
        /// <see cref="Views.MainView.RecentDesign3FilePath"/> プロパティを
        /// バインドします。
        /// </summary>
        /// <param name="path">
        /// プロパティ パス情報。
        /// </param>
        private void BindRecentDesign3FilePath(PropertyPath path)
        {
            this.DefaultToolTip.SetToolTip(
                this._btnOpenRecentDesign3, this.View.RecentDesign3FilePath
                );
        }

        /// <summary>
        /// <see cref="Views.MainView.CanOpenRecentDesign1"/> プロパティを
        /// バインドします。
        /// </summary>
        /// <param name="path">
        /// プロパティ パス情報。
        /// </param>
        private void BindCanOpenRecentDesign1(PropertyPath path)
        {
            // Disabled when MainView says the first recent design cannot be opened, so its click
            // handler is not reached.
            this._btnOpenRecentDesign.Enabled = this.View.CanOpenRecentDesign1;
        }

        /// <summary>
        /// <see cref="Views.MainView.CanOpenRecentDesign2"/> プロパティを
        /// バインドします。
        /// </summary>
        /// <param name="path">
        /// プロパティ パス情報。
        /// </param>
        private void BindCanOpenRecentDesign2(PropertyPath path)
        {
            this._btnOpenRecentDesign2.Enabled = this.View.CanOpenRecentDesign2;
        }

        /// <summary>
        /// <see cref="Views.MainView.CanOpenRecentDesign3"/> プロパティを
        /// バインドします。
        /// </summary>
        /// <param name="path">
        /// プロパティ パス情報。
        /// </param>
        private void BindCanOpenRecentDesign3(PropertyPath path)
        {
            this._btnOpenRecentDesign3.Enabled = this.View.CanOpenRecentDesign3;
        }

        /// <summary>
        /// 回路 UI を開きます。
        /// </summary>
        /// <param name="designView">
        /// 回路 UI の状態を管理するビュー。
        /// </param>
        private void OpenTwoLevelDesignForm(Views.TwoLevelDesignView designView)
        {
            // Load and FormClosed are hooked before Show, which raises Load, so the form is
            // tracked from its first appearance.
            var form = new TwoLevelDesignForm(designView);

            form.Load += this.DesignForm_Load;
            form.FormClosed += DesignForm_FormClosed;

            // Both calls are made on the new form before it is shown.
            form.SetDuplicatedModules();
            form.UpdateUsingTempList();
            
            form.Show();
        }

        /// <summary>
        /// 回路 UI を開きます。
        /// </summary>
        /// <param name="designView">
        /// 回路 UI の状態を管理するビュー。
        /// </param>
        private void OpenThreeLevelDesignForm(Views.ThreeLevelDesignView designView)
        {
            // Same steps as the two-level form, with the three-level form and view.
            var form = new ThreeLevelDesignForm(designView);

            form.Load += this.DesignForm_Load;
            form.FormClosed += DesignForm_FormClosed;

            form.SetDuplicatedModules();
            form.UpdateUsingTempList();

            form.Show();
        }


        /// <summary>
        /// Parametricシミュレーションフォームを開きます。
        /// </summary>
        /// <param name="designView">
        /// Parametricシミュレーション画面の状態を管理するビュー。
        /// </param>
        private void OpenParametricSimulationForm(Views.ParametricSimulationView designView)
        {
            // Tracked like the design forms, so closing the main window also closes this one.
            var form = new ParametricSimulationForm(designView);

            form.Load += this.DesignForm_Load;
            form.FormClosed += DesignForm_FormClosed;

            // This form gets neither SetDuplicatedModules nor UpdateUsingTempList, unlike the two
            // design forms.
            form.Show();
        }

        /// <summary>
        /// パラメトリックシミュレーション画面を開いて読み込みます。
        /// </summary>
        /// <param name="destFilePath">
        /// 読み込む設計ファイルのパス。
        /// </param>
        private void OpenParametricSimulationFormWithDesign(string destFilePath)
        {
            ParametricSimulationView designView;
            var result = this.View.TryParametricSimulation(out designView);

            if (result.Failed)
            {
                ShowCommandResult(result);
            }

            if (!result.Succeeded)
            {
                return;
            }

            // The view takes the file name with no folder or extension as its name; for example, a
            // path ending in run1.xml gives "run1".
            designView.Name = Path.GetFileNameWithoutExtension(destFilePath);

            var form = new ParametricSimulationForm(designView);
            // Handlers are attached and the file is loaded into the form before Show, so the form
            // appears with the design already in it.
            form.Load += this.DesignForm_Load;
            form.FormClosed += DesignForm_FormClosed;
            form.LoadDesign(destFilePath);

            form.Show();
        }

        /// <summary>
        /// 開く設計ファイルをユーザーに選択させます。
        /// </summary>
        /// <param name="sourceFilePath">
        /// 選択されたファイルのパス。選択されなかった場合は null。
        /// </param>
        /// <returns>
        /// ファイルが選択された場合は true。それ以外の場合は false。
        /// </returns>
        private bool TrySelectDesignFile(out string sourceFilePath)
        {
            // Set first so a cancelled dialog returns false with a null path.
            sourceFilePath = null;

            if (this._ofdDesignFile.ShowDialog(this) != DialogResult.OK)
            {
                return false;
            }

            // Only an OK result reaches here, and the dialog's selected file becomes the path.
            sourceFilePath = this._ofdDesignFile.FileName;
            return true;
        }

        #endregion
    }
}
