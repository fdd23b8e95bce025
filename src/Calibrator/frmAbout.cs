using System;
using System.Drawing;
using System.Windows.Forms;
using GardeRo.WinClient.Properties;
using Microsoft.VisualBasic;

namespace GardeRo.Calibrator
{
    public sealed partial class frmAbout : Form
    {

        private void frmAbout_Load(object sender, EventArgs e)
        {
            // A failure while reading resources or settings is shown through ShowErrorMsg, and the
            // dialog still opens.
            try
            {
                // Set the title of the form.
                Text = mGlobal.GetTxt("Info");

                lblProductName.Text = My.MyProject.Application.Info.ProductName;
                lblVersion.Text = mGlobal.GetTxt("Version") + @" " + My.MyProject.Application.Info.Version.ToString();
                lblCopyright.Text = My.MyProject.Application.Info.Copyright;

                lblAdress.Text = mGlobal.GetTxt("FirmAdress");
                lblTel.Text = mGlobal.GetTxt("FirmTel");
                lblFax.Text = mGlobal.GetTxt("FirmFax");
                lblEMailLnk.Text = mGlobal.GetTxt("lblFirmEMail") + ": " + mGlobal.GetTxt("FirmEMail");
                lblInternet.Text = mGlobal.GetTxt("FirmInternet");

                // The caption line comes first, and the branch below adds exactly one more line
                // under it.
                txtLicence.Text = mGlobal.GetTxt("lblLizenznehmer");

                // With licences present, the active licence's name is shown, otherwise the first
                // entry's name; with an empty list the demo text appears. Example: two licences
                // and no active one shows gl_Licenses[0].LicenceName.
                if (mGlobal.gl_Licenses.Count > 0)
                {
                    if (mGlobal.gl_ActiveLicence != null)
                    {
                        txtLicence.Text += "\r\n" + mGlobal.gl_ActiveLicence.LicenceName;
                    }
                    else
                    {
                        txtLicence.Text += "\r\n" + mGlobal.gl_Licenses[0].LicenceName;
                    }
                }
                else
                {
                    txtLicence.Text += "\r\n" + mGlobal.GetTxt("lblDemoVersion");
                }
                btnOK.Text = mGlobal.GetTxt("OK");
                btnLicence.Text = mGlobal.GetTxt("lblLicence");
                // The icon resource is turned into a bitmap so the button can draw it on the left,
                // beside its right-aligned text.
                btnLicence.Image = Resources.icoSchluessel.ToBitmap();
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
        }
        public frmAbout()
        {
            // Subscribing before InitializeComponent works because Load is raised only when the
            // form is first shown.
            Load += frmAbout_Load;
            InitializeComponent();
        }
        private void lblInternet_LinkClicked(System.Object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The FirmInternet resource string goes to the shell, which opens it with its
                // registered handler; exceptions are caught and ignored, so the dialog stays open
                // without a message.
                System.Diagnostics.Process.Start(mGlobal.GetTxt("FirmInternet"));
            }
            catch (Exception ex)
            {
            }
        }

        private void lblEMailLnk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The mailto: prefix makes the shell open the default mail client for the address
                // in the FirmEMail resource.
                System.Diagnostics.Process.Start("mailto:" + mGlobal.GetTxt("FirmEMail"));
            }
            catch (Exception ex)
            {
            }
        }

        private void btnLicence_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty serial number is passed here, while InitCurrentReferenceDevice passes
                // the device's serial; the using block disposes the dialog once it closes.
                using (var frmLicence = new frmLicence(""))
                {
                    frmLicence.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
        }
    }
}
