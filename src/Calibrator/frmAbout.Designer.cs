namespace GardeRo.Calibrator
{
    public sealed partial class frmAbout
    {
        private System.ComponentModel.IContainer components;

        internal System.Windows.Forms.TextBox TextBoxDescription;
        internal System.Windows.Forms.Label lblProductName;
        internal System.Windows.Forms.Label lblCopyright;
        internal System.Windows.Forms.Label lblVersion;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.PictureBox LogoPictureBox;
        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.Label lblFax;
        internal System.Windows.Forms.Label lblTel;
        internal System.Windows.Forms.Label lblAdress;
        internal System.Windows.Forms.LinkLabel lblInternet;
        internal System.Windows.Forms.LinkLabel lblEMailLnk;
        internal System.Windows.Forms.TextBox txtLicence;
        internal System.Windows.Forms.Button btnLicence;

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            this.TextBoxDescription = new System.Windows.Forms.TextBox();
            this.lblProductName = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.lblEMailLnk = new System.Windows.Forms.LinkLabel();
            this.lblInternet = new System.Windows.Forms.LinkLabel();
            this.lblFax = new System.Windows.Forms.Label();
            this.lblTel = new System.Windows.Forms.Label();
            this.lblAdress = new System.Windows.Forms.Label();
            this.txtLicence = new System.Windows.Forms.TextBox();
            this.btnLicence = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TextBoxDescription
            // 
            this.TextBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxDescription.BackColor = System.Drawing.Color.White;
            this.TextBoxDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBoxDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxDescription.ForeColor = System.Drawing.Color.DarkGray;
            this.TextBoxDescription.Location = new System.Drawing.Point(261, 205);
            this.TextBoxDescription.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.TextBoxDescription.Multiline = true;
            this.TextBoxDescription.Name = "TextBoxDescription";
            this.TextBoxDescription.ReadOnly = true;
            this.TextBoxDescription.Size = new System.Drawing.Size(217, 45);
            this.TextBoxDescription.TabIndex = 0;
            this.TextBoxDescription.TabStop = false;
            this.TextBoxDescription.Text = " Developed by\r\n Jane Example\r\n CH-0000 Sampletown";
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductName.Location = new System.Drawing.Point(256, 20);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(201, 29);
            this.lblProductName.TabIndex = 1;
            this.lblProductName.Text = "lblProductName";
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopyright.Location = new System.Drawing.Point(258, 85);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(82, 17);
            this.lblCopyright.TabIndex = 2;
            this.lblCopyright.Text = "lblCopyright";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new System.Drawing.Point(258, 53);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(80, 17);
            this.lblVersion.TabIndex = 3;
            this.lblVersion.Text = "lblVersion";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(403, 260);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.LogoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("LogoPictureBox.Image")));
            this.LogoPictureBox.Location = new System.Drawing.Point(15, 23);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.Size = new System.Drawing.Size(200, 45);
            this.LogoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.LogoPictureBox.TabIndex = 0;
            this.LogoPictureBox.TabStop = false;
            // 
            // Panel1
            // 
            this.Panel1.BackColor = System.Drawing.Color.FromArgb(6, 141, 249);
            this.Panel1.Controls.Add(this.lblEMailLnk);
            this.Panel1.Controls.Add(this.lblInternet);
            this.Panel1.Controls.Add(this.lblFax);
            this.Panel1.Controls.Add(this.lblTel);
            this.Panel1.Controls.Add(this.lblAdress);
            this.Panel1.Controls.Add(this.LogoPictureBox);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel1.Location = new System.Drawing.Point(0, 0);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(245, 295);
            this.Panel1.TabIndex = 5;
            // 
            // lblEMailLnk
            // 
            this.lblEMailLnk.AutoSize = true;
            this.lblEMailLnk.DisabledLinkColor = System.Drawing.Color.White;
            this.lblEMailLnk.LinkColor = System.Drawing.Color.White;
            this.lblEMailLnk.Location = new System.Drawing.Point(12, 218);
            this.lblEMailLnk.Name = "lblEMailLnk";
            this.lblEMailLnk.Size = new System.Drawing.Size(61, 13);
            this.lblEMailLnk.TabIndex = 15;
            this.lblEMailLnk.TabStop = true;
            this.lblEMailLnk.Text = "lblEMailLnk";
            this.lblEMailLnk.VisitedLinkColor = System.Drawing.Color.White;
            this.lblEMailLnk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblEMailLnk_LinkClicked);
            // 
            // lblInternet
            // 
            this.lblInternet.AutoSize = true;
            this.lblInternet.DisabledLinkColor = System.Drawing.Color.White;
            this.lblInternet.LinkColor = System.Drawing.Color.White;
            this.lblInternet.Location = new System.Drawing.Point(12, 205);
            this.lblInternet.Name = "lblInternet";
            this.lblInternet.Size = new System.Drawing.Size(53, 13);
            this.lblInternet.TabIndex = 14;
            this.lblInternet.TabStop = true;
            this.lblInternet.Text = "lblInternet";
            this.lblInternet.VisitedLinkColor = System.Drawing.Color.White;
            this.lblInternet.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblInternet_LinkClicked);
            // 
            // lblFax
            // 
            this.lblFax.AutoSize = true;
            this.lblFax.BackColor = System.Drawing.Color.Transparent;
            this.lblFax.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFax.ForeColor = System.Drawing.Color.White;
            this.lblFax.Location = new System.Drawing.Point(12, 190);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(39, 15);
            this.lblFax.TabIndex = 11;
            this.lblFax.Text = "lblFax";
            // 
            // lblTel
            // 
            this.lblTel.AutoSize = true;
            this.lblTel.BackColor = System.Drawing.Color.Transparent;
            this.lblTel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTel.ForeColor = System.Drawing.Color.White;
            this.lblTel.Location = new System.Drawing.Point(12, 175);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new System.Drawing.Size(36, 15);
            this.lblTel.TabIndex = 10;
            this.lblTel.Text = "lblTel";
            // 
            // lblAdress
            // 
            this.lblAdress.AutoSize = true;
            this.lblAdress.BackColor = System.Drawing.Color.Transparent;
            this.lblAdress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdress.ForeColor = System.Drawing.Color.White;
            this.lblAdress.Location = new System.Drawing.Point(12, 159);
            this.lblAdress.Name = "lblAdress";
            this.lblAdress.Size = new System.Drawing.Size(59, 15);
            this.lblAdress.TabIndex = 9;
            this.lblAdress.Text = "lblAdress";
            // 
            // txtLicence
            // 
            this.txtLicence.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLicence.BackColor = System.Drawing.Color.White;
            this.txtLicence.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLicence.Location = new System.Drawing.Point(261, 123);
            this.txtLicence.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.txtLicence.Multiline = true;
            this.txtLicence.Name = "txtLicence";
            this.txtLicence.ReadOnly = true;
            this.txtLicence.Size = new System.Drawing.Size(217, 45);
            this.txtLicence.TabIndex = 6;
            this.txtLicence.TabStop = false;
            // 
            // btnLicence
            // 
            this.btnLicence.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLicence.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLicence.Location = new System.Drawing.Point(355, 170);
            this.btnLicence.Name = "btnLicence";
            this.btnLicence.Size = new System.Drawing.Size(123, 23);
            this.btnLicence.TabIndex = 7;
            this.btnLicence.Text = "btnLicence";
            this.btnLicence.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLicence.UseVisualStyleBackColor = true;
            this.btnLicence.Click += new System.EventHandler(this.btnLicence_Click);
            // 
            // frmAbout
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(490, 295);
            this.Controls.Add(this.btnLicence);
            this.Controls.Add(this.txtLicence);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.TextBoxDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
