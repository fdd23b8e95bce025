/*
 * Modal dialog that checks a typed code against the stored, encrypted edit code. A match closes
 * the dialog with DialogResult.OK. A mismatch shows a warning, clears the box and leaves the
 * dialog open. Cancel or Escape closes it with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GardeRo.Calibrator
{
    /// <summary>
    /// Asks for the edit code; OK only when it equals the stored code
    /// </summary>
    public class frmPassword : Form
    {
        internal TextBox txtPassword = new TextBox() { Location = new Point(140, 12), Width = 180, UseSystemPasswordChar = true };

        public frmPassword()
        {
            Text = mGlobal.GetTxt("Password");
            ClientSize = new Size(332, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            // The OK button has no DialogResult of its own, so clicking it or pressing Enter does
            // not close the form; btnOK_Click alone decides whether the dialog ends.
            var btnOK = new Button() { Text = mGlobal.GetTxt("OK"), Location = new Point(164, 45) };
            var btnCancel = new Button() { Text = mGlobal.GetTxt("Cancel"), DialogResult = DialogResult.Cancel, Location = new Point(245, 45) };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { new Label() { Text = mGlobal.GetTxt("Password") + ":", Location = new Point(12, 15), AutoSize = true }, txtPassword, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The CEC setting is decrypted on every click, so a code changed in the settings takes
            // effect without reopening the dialog.
            string cec = Licences.DecryptString(mGlobal.gl_AppSettings.GetValue(AppSettings.Settings.CEC, ""), "CEC_KEY_PLACEHOLDER");
            // This is an exact, case-sensitive string comparison with no trimming, so a trailing
            // space counts as a mismatch.
            if (txtPassword.Text == cec)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(mGlobal.GetTxt("dlgWrongOldPassword"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtPassword.Text = "";
                txtPassword.Focus();
            }
        }
    }
}
