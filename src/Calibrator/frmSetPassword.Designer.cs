using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace GardeRo.Calibrator
{
    [DesignerGenerated]
    public class frmSetPassword : Form
    {
        private IContainer components;

        public frmSetPassword()
        {
            try
            {
                InitializeComponent();
                Init_Labels();
                btnResetCode.Enabled = !string.IsNullOrEmpty(mGlobal.gl_AppSettings.GetValue(AppSettings.Settings.CEC, ""));
                txtOldPassword.Enabled = !string.IsNullOrEmpty(mGlobal.gl_AppSettings.GetValue(AppSettings.Settings.CEC, ""));
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        internal Button btnOK;
        internal Button btnCancel;
        internal Label lblOldPassword;
        internal TextBox txtOldPassword;
        internal TextBox txtNewPassword;
        internal TextBox txtConfirmPassword;
        internal Label lblConfirmPassword;
        internal Label lblNewPassword;
        internal Button btnResetCode;
        internal ToolTip ttForm;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            btnOK = new Button();
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel = new Button();
            lblOldPassword = new Label();
            txtOldPassword = new TextBox();
            txtNewPassword = new TextBox();
            txtConfirmPassword = new TextBox();
            lblConfirmPassword = new Label();
            lblNewPassword = new Label();
            btnResetCode = new Button();
            btnResetCode.Click += new EventHandler(btnResetCode_Click);
            ttForm = new ToolTip(components);
            SuspendLayout();
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new Point(105, 94);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(100, 24);
            btnOK.TabIndex = 4;
            btnOK.Text = "btnOK";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(211, 94);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(100, 24);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblOldPassword
            // 
            lblOldPassword.AutoSize = true;
            lblOldPassword.Location = new Point(12, 9);
            lblOldPassword.Name = "lblOldPassword";
            lblOldPassword.Size = new Size(79, 13);
            lblOldPassword.TabIndex = 104;
            lblOldPassword.Text = "lblOldPassword";
            // 
            // txtOldPassword
            // 
            txtOldPassword.Location = new Point(135, 6);
            txtOldPassword.MaxLength = 20;
            txtOldPassword.Name = "txtOldPassword";
            txtOldPassword.PasswordChar = '*';
            txtOldPassword.Size = new Size(148, 20);
            txtOldPassword.TabIndex = 1;
            // 
            // txtNewPassword
            // 
            txtNewPassword.Location = new Point(135, 32);
            txtNewPassword.MaxLength = 20;
            txtNewPassword.Name = "txtNewPassword";
            txtNewPassword.PasswordChar = '*';
            txtNewPassword.Size = new Size(148, 20);
            txtNewPassword.TabIndex = 2;
            // 
            // txtConfirmPassword
            // 
            txtConfirmPassword.Location = new Point(135, 58);
            txtConfirmPassword.MaxLength = 20;
            txtConfirmPassword.Name = "txtConfirmPassword";
            txtConfirmPassword.PasswordChar = '*';
            txtConfirmPassword.Size = new Size(148, 20);
            txtConfirmPassword.TabIndex = 3;
            // 
            // lblConfirmPassword
            // 
            lblConfirmPassword.AutoSize = true;
            lblConfirmPassword.Location = new Point(12, 61);
            lblConfirmPassword.Name = "lblConfirmPassword";
            lblConfirmPassword.Size = new Size(98, 13);
            lblConfirmPassword.TabIndex = 108;
            lblConfirmPassword.Text = "lblConfirmPassword";
            // 
            // lblNewPassword
            // 
            lblNewPassword.AutoSize = true;
            lblNewPassword.Location = new Point(12, 35);
            lblNewPassword.Name = "lblNewPassword";
            lblNewPassword.Size = new Size(85, 13);
            lblNewPassword.TabIndex = 109;
            lblNewPassword.Text = "lblNewPassword";
            // 
            // btnResetCode
            // 
            btnResetCode.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            btnResetCode.Image = WinClient.Properties.Resources.Unlock_16;
            btnResetCode.Location = new Point(289, 6);
            btnResetCode.Name = "btnResetCode";
            btnResetCode.Size = new Size(24, 24);
            btnResetCode.TabIndex = 6;
            btnResetCode.Tag = "";
            btnResetCode.UseVisualStyleBackColor = true;
            // 
            // frmSetPassword
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6, 13);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(323, 130);
            Controls.Add(btnResetCode);
            Controls.Add(lblNewPassword);
            Controls.Add(lblConfirmPassword);
            Controls.Add(txtConfirmPassword);
            Controls.Add(txtNewPassword);
            Controls.Add(txtOldPassword);
            Controls.Add(lblOldPassword);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSetPassword";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "frmPassword";
            ResumeLayout(false);
            PerformLayout();
        }

        private void btnResetCode_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                ResetCaliCode();
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }

            this.Cursor = Cursors.Default;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (ChangePasswort())
                DialogResult = DialogResult.OK;
        }

        private void Init_Labels()
        {
            Text = mGlobal.GetTxt("Password");
            lblOldPassword.Text = mGlobal.GetTxt("lblOldPassword") + ":";
            lblNewPassword.Text = mGlobal.GetTxt("lblNewPassword") + ":";
            lblConfirmPassword.Text = mGlobal.GetTxt("lblConfirmPassword") + ":";
            btnOK.Text = mGlobal.GetTxt("OK");
            btnCancel.Text = mGlobal.GetTxt("Cancel");
            ttForm.SetToolTip(btnResetCode, mGlobal.GetTxt("btnResetCode"));
        }

        private bool ChangePasswort()
        {
            if (txtOldPassword.Enabled == true)
            {
                string cec;
                cec = Licences.DecryptString(mGlobal.gl_AppSettings.GetValue(AppSettings.Settings.CEC, ""), "CEC_KEY_PLACEHOLDER");

                // check old password
                if (txtOldPassword.Text != cec)
                {
                    MessageBox.Show(mGlobal.GetTxt("dlgWrongOldPassword"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtOldPassword.Text = "";
                    txtOldPassword.Focus();
                    return false;
                }
            }

            // check password is same
            if (txtNewPassword.Text != txtConfirmPassword.Text)
            {
                MessageBox.Show(mGlobal.GetTxt("dlgDifferentPasswords"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtNewPassword.Text = "";
                txtConfirmPassword.Text = "";
                txtNewPassword.Focus();
                return false;
            }
            if ((txtNewPassword.Text ?? "").Trim().Length < 6)
            {
                MessageBox.Show(mGlobal.GetTxt("dlgPasswordNotSafe"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtNewPassword.Text = "";
                txtConfirmPassword.Text = "";
                txtNewPassword.Focus();
                return false;
            }

            mGlobal.gl_AppSettings.SetValue(AppSettings.Settings.CEC, Licences.EncryptString(txtNewPassword.Text, "CEC_KEY_PLACEHOLDER"));
            mGlobal.gl_AppSettings.SaveSettings();

            return true;
        }
        private void ResetCaliCode()
        {
            var strRC = mGlobal.gl_AppSettings.GetValue(AppSettings.Settings.RCEC, "");
            if (string.IsNullOrEmpty(strRC))
            {
                strRC = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString();
                mGlobal.gl_AppSettings.SetValue(AppSettings.Settings.RCEC, strRC);
                mGlobal.gl_AppSettings.SaveSettings();
            }
            string text = Interaction.InputBox(mGlobal.GetTxt("dlgResetPasswortInfo1") + "\r\n\r\n" + string.Format(mGlobal.GetTxt("dlgResetPasswortInfo2"), strRC) + "\r\n\r\n" + mGlobal.GetTxt("dlgResetPassword"), mGlobal.GetTxt("ProgramTitle"));

            if (!string.IsNullOrEmpty(text) && text == Licences.GetResetCode(strRC))
            {
                mGlobal.gl_AppSettings.SetValue(AppSettings.Settings.RCEC, "");
                mGlobal.gl_AppSettings.SetValue(AppSettings.Settings.CEC, "");
                mGlobal.gl_AppSettings.SaveSettings();
                btnResetCode.Enabled = false;
                txtOldPassword.Enabled = false;
                txtNewPassword.Focus();
            }
            else if (!string.IsNullOrEmpty(text))
                MessageBox.Show(mGlobal.GetTxt("dlgWrongResetCode"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }
}
