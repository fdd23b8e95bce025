using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;

namespace GardeRo.Calibrator
{
    [DesignerGenerated]
    public sealed class frmSplashScreen : Form
    {
        public frmSplashScreen()
        {
            Load += SplashScreen_Load;
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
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

        internal Label lblApplicationTitle;
        internal Label lblVersion;
        internal Label lblCopyright;
        private System.ComponentModel.IContainer components;
        internal Label lblAdress;
        internal Label lblTel;
        internal Label lblFax;
        internal Label lblInternet;
        internal Label lblEMail;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSplashScreen));
            this.lblVersion = new System.Windows.Forms.Label();
            lblCopyright = new System.Windows.Forms.Label();
            lblApplicationTitle = new System.Windows.Forms.Label();
            lblAdress = new System.Windows.Forms.Label();
            lblTel = new System.Windows.Forms.Label();
            lblFax = new System.Windows.Forms.Label();
            lblInternet = new System.Windows.Forms.Label();
            lblEMail = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new System.Drawing.Point(262, 77);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(220, 32);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "lblVersion";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCopyright
            // 
            lblCopyright.BackColor = System.Drawing.Color.Transparent;
            lblCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblCopyright.Location = new System.Drawing.Point(262, 175);
            lblCopyright.Name = "lblCopyright";
            lblCopyright.Size = new System.Drawing.Size(220, 26);
            lblCopyright.TabIndex = 2;
            lblCopyright.Text = "Copyright";
            lblCopyright.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblApplicationTitle
            // 
            lblApplicationTitle.BackColor = System.Drawing.Color.Transparent;
            lblApplicationTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblApplicationTitle.Location = new System.Drawing.Point(260, 36);
            lblApplicationTitle.Name = "lblApplicationTitle";
            lblApplicationTitle.Size = new System.Drawing.Size(223, 39);
            lblApplicationTitle.TabIndex = 0;
            lblApplicationTitle.Text = "Anwendungstitel";
            lblApplicationTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAdress
            // 
            lblAdress.AutoSize = true;
            lblAdress.BackColor = System.Drawing.Color.Transparent;
            lblAdress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAdress.ForeColor = System.Drawing.Color.White;
            lblAdress.Location = new System.Drawing.Point(11, 103);
            lblAdress.Name = "lblAdress";
            lblAdress.Size = new System.Drawing.Size(59, 15);
            lblAdress.TabIndex = 4;
            lblAdress.Text = "lblAdress";
            // 
            // lblTel
            // 
            lblTel.AutoSize = true;
            lblTel.BackColor = System.Drawing.Color.Transparent;
            lblTel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTel.ForeColor = System.Drawing.Color.White;
            lblTel.Location = new System.Drawing.Point(11, 118);
            lblTel.Name = "lblTel";
            lblTel.Size = new System.Drawing.Size(37, 15);
            lblTel.TabIndex = 5;
            lblTel.Text = "lblTel";
            // 
            // lblFax
            // 
            lblFax.AutoSize = true;
            lblFax.BackColor = System.Drawing.Color.Transparent;
            lblFax.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblFax.ForeColor = System.Drawing.Color.White;
            lblFax.Location = new System.Drawing.Point(11, 133);
            lblFax.Name = "lblFax";
            lblFax.Size = new System.Drawing.Size(39, 15);
            lblFax.TabIndex = 6;
            lblFax.Text = "lblFax";
            // 
            // lblInternet
            // 
            lblInternet.AutoSize = true;
            lblInternet.BackColor = System.Drawing.Color.Transparent;
            lblInternet.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblInternet.ForeColor = System.Drawing.Color.White;
            lblInternet.Location = new System.Drawing.Point(11, 148);
            lblInternet.Name = "lblInternet";
            lblInternet.Size = new System.Drawing.Size(61, 15);
            lblInternet.TabIndex = 7;
            lblInternet.Text = "lblInternet";
            // 
            // lblEMail
            // 
            lblEMail.AutoSize = true;
            lblEMail.BackColor = System.Drawing.Color.Transparent;
            lblEMail.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblEMail.ForeColor = System.Drawing.Color.White;
            lblEMail.Location = new System.Drawing.Point(11, 163);
            lblEMail.Name = "lblEMail";
            lblEMail.Size = new System.Drawing.Size(50, 15);
            lblEMail.TabIndex = 8;
            lblEMail.Text = "lblEMail";
            // 
            // frmSplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(500, 220);
            this.ControlBox = false;
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(lblEMail);
            this.Controls.Add(lblInternet);
            this.Controls.Add(lblFax);
            this.Controls.Add(lblTel);
            this.Controls.Add(lblAdress);
            this.Controls.Add(lblCopyright);
            this.Controls.Add(lblApplicationTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TransparencyKey = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void SplashScreen_Load(object sender, EventArgs e)
        {
            TransparencyKey = BackColor;

            lblAdress.Text = mGlobal.GetTxt("FirmAdress");
            lblTel.Text = mGlobal.GetTxt("FirmTel");
            lblFax.Text = mGlobal.GetTxt("FirmFax");
            lblEMail.Text = mGlobal.GetTxt("lblFirmEMail") + ": " + mGlobal.GetTxt("FirmEMail");
            lblInternet.Text = mGlobal.GetTxt("FirmInternet");

            // Set up the dialog text at runtime according to the application's assembly information.  

            // Application title
            lblApplicationTitle.Text = My.MyProject.Application.Info.ProductName;

            lblVersion.Text = mGlobal.GetTxt("Version") + " " + My.MyProject.Application.Info.Version.ToString();
            lblCopyright.Text = My.MyProject.Application.Info.Copyright;
        }
    }
}
