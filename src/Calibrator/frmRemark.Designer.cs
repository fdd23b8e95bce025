using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace GardeRo.Calibrator
{
    [DesignerGenerated]
    public class frmRemark : Form
    {
        private IContainer components;

        public frmRemark(string strTitle, string strValue)
        {
            try
            {
                InitializeComponent();
                Value = strValue;
                Init_Labels();
                Text = strTitle;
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
        internal TextBox txtValue;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRemark));
            btnOK = new Button();
            btnCancel = new Button();
            txtValue = new TextBox();
            SuspendLayout();
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(198, 111);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(100, 24);
            btnOK.TabIndex = 110;
            btnOK.Text = "btnOK";
            btnOK.UseVisualStyleBackColor = true;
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
            // frmRemark
            // 
            AutoScaleDimensions = new SizeF(6, 13);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(416, 144);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Controls.Add(txtValue);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmRemark";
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
            btnOK.Text = mGlobal.GetTxt("OK");
            btnCancel.Text = mGlobal.GetTxt("Cancel");
        }
    }
}
