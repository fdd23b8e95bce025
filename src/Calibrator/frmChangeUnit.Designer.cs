using Microsoft.VisualBasic.CompilerServices;
namespace GardeRo.Calibrator
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmChangeUnit : System.Windows.Forms.Form
	{

		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Button btnClose;
		
		internal System.Windows.Forms.ComboBox ddlUnitInput;
		internal System.Windows.Forms.Label lblUnitInput;
		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.Label lblDecimalPlaces;
		internal System.Windows.Forms.ComboBox ddlDecimalPlaces;
		internal System.Windows.Forms.Button btnOK;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChangeUnit));
            this.btnClose = new System.Windows.Forms.Button();
            this.ddlUnitInput = new System.Windows.Forms.ComboBox();
            this.lblUnitInput = new System.Windows.Forms.Label();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.ddlDecimalPlaces = new System.Windows.Forms.ComboBox();
            this.lblDecimalPlaces = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            //btnClose
            //
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(146, 88);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 24);
            this.btnClose.TabIndex = 100;
            this.btnClose.Text = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            //ddlUnitInput
            //
            this.ddlUnitInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlUnitInput.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ddlUnitInput.FormattingEnabled = true;
            this.ddlUnitInput.Location = new System.Drawing.Point(115, 12);
            this.ddlUnitInput.Name = "ddlUnitInput";
            this.ddlUnitInput.Size = new System.Drawing.Size(115, 23);
            this.ddlUnitInput.TabIndex = 2;
            //
            //lblUnitInput
            //
            this.lblUnitInput.AutoSize = true;
            this.lblUnitInput.Location = new System.Drawing.Point(6, 16);
            this.lblUnitInput.Name = "lblUnitInput";
            this.lblUnitInput.Size = new System.Drawing.Size(60, 13);
            this.lblUnitInput.TabIndex = 11;
            this.lblUnitInput.Text = "lblUnitInput";
            //
            //GroupBox1
            //
            this.GroupBox1.Controls.Add(this.ddlDecimalPlaces);
            this.GroupBox1.Controls.Add(this.lblDecimalPlaces);
            this.GroupBox1.Controls.Add(this.lblUnitInput);
            this.GroupBox1.Controls.Add(this.ddlUnitInput);
            this.GroupBox1.Location = new System.Drawing.Point(6, 2);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(241, 76);
            this.GroupBox1.TabIndex = 12;
            this.GroupBox1.TabStop = false;
            //
            //ddlDecimalPlaces
            //
            this.ddlDecimalPlaces.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlDecimalPlaces.FormattingEnabled = true;
            this.ddlDecimalPlaces.Location = new System.Drawing.Point(115, 41);
            this.ddlDecimalPlaces.Name = "ddlDecimalPlaces";
            this.ddlDecimalPlaces.Size = new System.Drawing.Size(59, 21);
            this.ddlDecimalPlaces.TabIndex = 6;
            //
            //lblDecimalPlaces
            //
            this.lblDecimalPlaces.AutoSize = true;
            this.lblDecimalPlaces.Location = new System.Drawing.Point(6, 44);
            this.lblDecimalPlaces.Name = "lblDecimalPlaces";
            this.lblDecimalPlaces.Size = new System.Drawing.Size(87, 13);
            this.lblDecimalPlaces.TabIndex = 13;
            this.lblDecimalPlaces.Text = "lblDecimalPlaces";
            //
            //btnOK
            //
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(40, 88);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 24);
            this.btnOK.TabIndex = 101;
            this.btnOK.Text = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            //
            //frmChangeUnit
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(254, 124);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChangeUnit";
            this.Text = "frmCalculator";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.ResumeLayout(false);
		}
	}
	
}
