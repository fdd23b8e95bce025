namespace GardeRo.Calibrator
{
	partial class frmCalculator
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
		
		internal System.Windows.Forms.TextBox txtInput;
		internal System.Windows.Forms.TextBox txtOutput;
		internal System.Windows.Forms.ComboBox ddlUnitInput;
		internal System.Windows.Forms.ComboBox ddlUnitOutput;
		internal System.Windows.Forms.Label lblInputValue;
		internal System.Windows.Forms.Label lblOutputValue;
		internal System.Windows.Forms.Label lblEqual;
		internal System.Windows.Forms.Label lblUnitOutput;
		internal System.Windows.Forms.Label lblUnitInput;
		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.Label lblDecimalPlaces;
		internal System.Windows.Forms.ComboBox ddlDecimalPlaces;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalculator));
            this.btnClose = new System.Windows.Forms.Button();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.ddlUnitInput = new System.Windows.Forms.ComboBox();
            this.ddlUnitOutput = new System.Windows.Forms.ComboBox();
            this.lblInputValue = new System.Windows.Forms.Label();
            this.lblOutputValue = new System.Windows.Forms.Label();
            this.lblEqual = new System.Windows.Forms.Label();
            this.lblUnitOutput = new System.Windows.Forms.Label();
            this.lblUnitInput = new System.Windows.Forms.Label();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.ddlDecimalPlaces = new System.Windows.Forms.ComboBox();
            this.lblDecimalPlaces = new System.Windows.Forms.Label();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            //btnClose
            //
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(146, 178);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 24);
            this.btnClose.TabIndex = 100;
            this.btnClose.Text = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            //txtInput
            //
            this.txtInput.Location = new System.Drawing.Point(9, 33);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(100, 20);
            this.txtInput.TabIndex = 1;
            this.txtInput.Text = "0";
            this.txtInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInput.Validating += new System.ComponentModel.CancelEventHandler(this.txtInput_Validating);
            this.txtInput.Validated += new System.EventHandler(this.txtInput_Validated);
            //
            //txtOutput
            //
            this.txtOutput.Location = new System.Drawing.Point(9, 96);
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ReadOnly = true;
            this.txtOutput.Size = new System.Drawing.Size(100, 20);
            this.txtOutput.TabIndex = 4;
            this.txtOutput.TabStop = false;
            this.txtOutput.Text = "0";
            this.txtOutput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            //ddlUnitInput
            //
            this.ddlUnitInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlUnitInput.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ddlUnitInput.FormattingEnabled = true;
            this.ddlUnitInput.Location = new System.Drawing.Point(115, 31);
            this.ddlUnitInput.Name = "ddlUnitInput";
            this.ddlUnitInput.Size = new System.Drawing.Size(115, 23);
            this.ddlUnitInput.TabIndex = 2;
            this.ddlUnitInput.SelectionChangeCommitted += new System.EventHandler(this.ddl_SelectionChangeCommitted);
            //
            //ddlUnitOutput
            //
            this.ddlUnitOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlUnitOutput.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ddlUnitOutput.FormattingEnabled = true;
            this.ddlUnitOutput.Location = new System.Drawing.Point(115, 95);
            this.ddlUnitOutput.Name = "ddlUnitOutput";
            this.ddlUnitOutput.Size = new System.Drawing.Size(115, 23);
            this.ddlUnitOutput.TabIndex = 5;
            this.ddlUnitOutput.SelectionChangeCommitted += new System.EventHandler(this.ddl_SelectionChangeCommitted);
            //
            //lblInputValue
            //
            this.lblInputValue.AutoSize = true;
            this.lblInputValue.Location = new System.Drawing.Point(6, 16);
            this.lblInputValue.Name = "lblInputValue";
            this.lblInputValue.Size = new System.Drawing.Size(68, 13);
            this.lblInputValue.TabIndex = 7;
            this.lblInputValue.Text = "lblInputValue";
            //
            //lblOutputValue
            //
            this.lblOutputValue.AutoSize = true;
            this.lblOutputValue.Location = new System.Drawing.Point(6, 80);
            this.lblOutputValue.Name = "lblOutputValue";
            this.lblOutputValue.Size = new System.Drawing.Size(76, 13);
            this.lblOutputValue.TabIndex = 8;
            this.lblOutputValue.Text = "lblOutputValue";
            //
            //lblEqual
            //
            this.lblEqual.AutoSize = true;
            this.lblEqual.Font = new System.Drawing.Font("Microsoft Sans Serif", 22.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblEqual.Location = new System.Drawing.Point(97, 50);
            this.lblEqual.Name = "lblEqual";
            this.lblEqual.Size = new System.Drawing.Size(33, 36);
            this.lblEqual.TabIndex = 9;
            this.lblEqual.Text = "=";
            //
            //lblUnitOutput
            //
            this.lblUnitOutput.AutoSize = true;
            this.lblUnitOutput.Location = new System.Drawing.Point(112, 80);
            this.lblUnitOutput.Name = "lblUnitOutput";
            this.lblUnitOutput.Size = new System.Drawing.Size(68, 13);
            this.lblUnitOutput.TabIndex = 10;
            this.lblUnitOutput.Text = "lblUnitOutput";
            //
            //lblUnitInput
            //
            this.lblUnitInput.AutoSize = true;
            this.lblUnitInput.Location = new System.Drawing.Point(112, 16);
            this.lblUnitInput.Name = "lblUnitInput";
            this.lblUnitInput.Size = new System.Drawing.Size(60, 13);
            this.lblUnitInput.TabIndex = 11;
            this.lblUnitInput.Text = "lblUnitInput";
            //
            //GroupBox1
            //
            this.GroupBox1.Controls.Add(this.ddlDecimalPlaces);
            this.GroupBox1.Controls.Add(this.lblDecimalPlaces);
            this.GroupBox1.Controls.Add(this.lblInputValue);
            this.GroupBox1.Controls.Add(this.lblUnitInput);
            this.GroupBox1.Controls.Add(this.lblUnitOutput);
            this.GroupBox1.Controls.Add(this.lblOutputValue);
            this.GroupBox1.Controls.Add(this.txtInput);
            this.GroupBox1.Controls.Add(this.txtOutput);
            this.GroupBox1.Controls.Add(this.ddlUnitOutput);
            this.GroupBox1.Controls.Add(this.ddlUnitInput);
            this.GroupBox1.Controls.Add(this.lblEqual);
            this.GroupBox1.Location = new System.Drawing.Point(6, 2);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(241, 165);
            this.GroupBox1.TabIndex = 12;
            this.GroupBox1.TabStop = false;
            //
            //ddlDecimalPlaces
            //
            this.ddlDecimalPlaces.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlDecimalPlaces.FormattingEnabled = true;
            this.ddlDecimalPlaces.Location = new System.Drawing.Point(115, 130);
            this.ddlDecimalPlaces.Name = "ddlDecimalPlaces";
            this.ddlDecimalPlaces.Size = new System.Drawing.Size(59, 21);
            this.ddlDecimalPlaces.TabIndex = 6;
            this.ddlDecimalPlaces.SelectionChangeCommitted += new System.EventHandler(this.ddl_SelectionChangeCommitted);
            //
            //lblDecimalPlaces
            //
            this.lblDecimalPlaces.AutoSize = true;
            this.lblDecimalPlaces.Location = new System.Drawing.Point(6, 133);
            this.lblDecimalPlaces.Name = "lblDecimalPlaces";
            this.lblDecimalPlaces.Size = new System.Drawing.Size(87, 13);
            this.lblDecimalPlaces.TabIndex = 13;
            this.lblDecimalPlaces.Text = "lblDecimalPlaces";
            //
            //frmCalculator
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(254, 214);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCalculator";
            this.Text = "frmCalculator";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.ResumeLayout(false);
		}
	}
	
}
