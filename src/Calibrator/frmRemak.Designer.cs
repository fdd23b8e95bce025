using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace GardeRo.Calibrator
{
    [DesignerGenerated]
    public class frmRemak : Form
    {
        private IContainer components;

        public frmRemak(string strTitle, string strValue)
        {
            try
            {
                InitializeComponent();
                Value = strValue;
                Init_Labels();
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

        internal Button bntOK;
        internal Button btnCancel;
        internal TextBox txtValue;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRemak));
            bntOK = new Button();
            btnCancel = new Button();
            txtValue = new TextBox();
            SuspendLayout();
            // 
            // bntOK
            // 
            bntOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bntOK.DialogResult = DialogResult.OK;
            bntOK.Location = new Point(198, 111);
            bntOK.Name = "bntOK";
            bntOK.Size = new Size(100, 24);
            bntOK.TabIndex = 110;
            bntOK.Text = "bntOK";
            bntOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(304, 111);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(100, 24);
            btnCancel.TabIndex = 111;
            btnCancel.Text = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtValue
            // 
            txtValue.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            txtValue.Location = new Point(7, 12);
            txtValue.MaxLength = 500;
            txtValue.Multiline = true;
            txtValue.Name = "txtValue";
            txtValue.Size = new Size(406, 90);
            txtValue.TabIndex = 0;
            // 
            // frmRemak
            // 
            AutoScaleDimensions = new SizeF(6, 13);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = (IButtonControl)btnCancel;
            ClientSize = new Size(416, 144);
            Controls.Add((Control)bntOK);
            Controls.Add((Control)btnCancel);
            Controls.Add((Control)txtValue);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmRemak";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "frmInputBox";
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }

        public string Value
        {
            get { return txtValue.Text; }
            set { txtValue.Text = value; }
        }

        private void Init_Labels()
        {
            Text = mGlobal.GetTxt("lblBemerkung");
            bntOK.Text = mGlobal.GetTxt("OK");
            btnCancel.Text = mGlobal.GetTxt("Cancel");
        }
    }
}
