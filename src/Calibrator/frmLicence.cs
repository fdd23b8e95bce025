/*
 * Shows a fixed-size dialog where the user enters a licensee, a device serial number and a licence
 * key, with the serial number filled in from the constructor argument. On OK the three fields are
 * trimmed and passed, together with the program version, to the global licence list. The settings
 * are saved and the dialog closes with OK only if that call succeeds. If the list rejects the key
 * as too old or invalid, a matching warning is shown and the dialog stays open so the entry can be
 * corrected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GardeRo.Calibrator
{
    /// <summary>
    /// Enter a licence: licensee, device serial number and key; the licence list checks the key
    /// </summary>
    public class frmLicence : Form
    {
        internal TextBox txtLicenceName = new TextBox() { Location = new Point(140, 12), Width = 280 };
        internal TextBox txtSerialNo = new TextBox() { Location = new Point(140, 40), Width = 280 };
        internal TextBox txtLicenceKey = new TextBox() { Location = new Point(140, 68), Width = 280 };
        internal Button btnOK = new Button() { Location = new Point(264, 104) };

        public frmLicence(string serialNo)
        {
            Text = mGlobal.GetTxt("lblLicence");
            ClientSize = new Size(432, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            txtSerialNo.Text = serialNo;
            btnOK.Text = mGlobal.GetTxt("OK");
            btnOK.Click += btnOK_Click;
            var btnCancel = new Button() { Text = mGlobal.GetTxt("Cancel"), DialogResult = DialogResult.Cancel, Location = new Point(345, 104) };
            Controls.AddRange(new Control[]
            {
                new Label() { Text = mGlobal.GetTxt("lblLizenznehmer"), Location = new Point(12, 15), AutoSize = true }, txtLicenceName,
                new Label() { Text = mGlobal.GetTxt("lblSerienNo") + ":", Location = new Point(12, 43), AutoSize = true }, txtSerialNo,
                new Label() { Text = mGlobal.GetTxt("lblLicenceKey") + ":", Location = new Point(12, 71), AutoSize = true }, txtLicenceKey,
                btnOK, btnCancel
            });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The licence list alone decides whether the key is accepted; it reports a
                // rejected key through the two exceptions caught below.
                mGlobal.gl_Licenses.Add(txtLicenceName.Text.Trim(), txtLicenceKey.Text.Trim(), txtSerialNo.Text.Trim(), mGlobal.gl_ProgramVersion);
                mGlobal.gl_AppSettings.SaveSettings();
                // btnOK has no DialogResult of its own, so this assignment is what closes the
                // modal dialog. It is reached only after both Add and SaveSettings return; any
                // exception other than the two caught ones leaves the handler.
                DialogResult = DialogResult.OK;
            }
            catch (Licences.ToOldLicenceKeyException)
            {
                mGlobal.ShowWarning("dlgLicenceTooOld");
            }
            catch (Licences.InvalidLicenceKeyException)
            {
                mGlobal.ShowWarning("dlgInvalidLicenceKey");
            }
        }
    }
}
