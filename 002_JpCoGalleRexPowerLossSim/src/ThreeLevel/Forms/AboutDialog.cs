/*
 * Fills the about dialog's caption and labels from resource format strings and application
 * environment data, then returns OK when the accept button is clicked; InitializeComponent must
 * run first so the labels exist.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    public partial class AboutDialog : BaseForm
    {
        public AboutDialog()
        {
            InitializeComponent();
            // In the designer, stops before reading resources or environment data, leaving
            // placeholder texts.
            if (this.DesignMode)
            {
                return;
            }

            this.Text = string.Format(Resources.AboutDialog, AppEnvironments.AppTitle);
            _lblAppName.Text = AppEnvironments.AppTitle;

            FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            _lblProgramVersion.Text = string.Format(Resources.AboutDialog_lblProgramVersion,
                versionInfo.FileMajorPart.ToString() + "." + versionInfo.FileMinorPart.ToString() + "." + versionInfo.FileBuildPart.ToString());
            _lblDataVersion.Text = string.Format(Resources.AboutDialog_lblDataVersion, AppEnvironments.ModuleData.DataVersion);
            _lblCopyright.Text = AppEnvironments.ModuleData.Copyright;
            _lblCopyright2.Text = Resources.AboutDialog_lblCopyright2;
            _btnAccept.Text = Resources.Form_btnAccept;
        }

        private void AcceptButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
