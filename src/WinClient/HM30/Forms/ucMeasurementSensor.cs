/*
 * Shows one HM30 device sensor as a single row: a checkbox, its label and unit, and four numeric
 * boxes for alarm and warning limits. Initialize must run before SetPlannedMode, because
 * SetPlannedMode reads Sensor. Toggling the checkbox clears all four limits and locks or unlocks
 * them. Clicking the label toggles the checkbox. The limit properties return null for blank boxes,
 * and IsValidAlarm compares the alarm pair.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GardeRo.WinClient.HM30.Forms
{
    public class ucMeasurementSensor : UserControl
    {
        private System.ComponentModel.IContainer components;
        private Label lblUnit;
        private Label lblSensor;
        private CheckBox cbSensor;
        private NumericTextBox txtAlarmMin;
        private NumericTextBox txtAlarmMax;
        private NumericTextBox txtWarnMin;
        private NumericTextBox txtWarnMax;

        public HM30DeviceSensor Sensor
        {
            get;
            set;
        }

        public ucMeasurementSensor()
        {
            InitializeComponent();
        }

        public void Initialize(HM30DeviceSensor sensor, int min, int max)
        {
            Sensor = sensor;
            lblSensor.Text = Sensor.Label;
            lblUnit.Text = Sensor.Unit;
            // Setting Checked fires cbSensor_CheckedChanged only if the value changes, so an
            // inactive sensor on a fresh control leaves the boxes' ReadOnly state untouched.
            cbSensor.Checked = Sensor.Active;
        }

        public void SetPlannedMode(bool planned)
        {
            // Locking follows Sensor.Active, not the checkbox state: with planned=false and
            // Active=true everything is editable, and with planned=true everything is locked.
            bool ItemActive = Sensor.Active;
            cbSensor.Enabled = !planned && ItemActive;
            txtAlarmMin.ReadOnly = planned || !ItemActive;
            txtAlarmMax.ReadOnly = planned || !ItemActive;
            txtWarnMin.ReadOnly = planned || !ItemActive;
            txtWarnMax.ReadOnly = planned || !ItemActive;
        }

        /// <summary>
        /// Returns true if AlarmMin is lower than AlarmMax (or one of both is empty).
        /// </summary>
        public bool IsValidAlarm()
        {
            // Equal bounds fail: min 5 and max 5 returns false, while a blank min or max always
            // passes.
            if (!string.IsNullOrWhiteSpace(txtAlarmMin.Text) && !string.IsNullOrWhiteSpace(txtAlarmMax.Text))
            {
                // min bigger than max is not OK
                if (AlarmMin >= AlarmMax)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Enable/disable editable text fields and clear content on sensor activation.
        /// </summary>
        private void cbSensor_CheckedChanged(object sender, EventArgs e)
        {
            txtAlarmMin.Text = string.Empty;
            txtAlarmMax.Text = string.Empty;
            txtWarnMax.Text = string.Empty;
            txtWarnMin.Text = string.Empty;
            // The boxes are editable only while the sensor is checked.
            txtAlarmMin.ReadOnly = !cbSensor.Checked;
            txtAlarmMax.ReadOnly = !cbSensor.Checked;
            txtWarnMin.ReadOnly = !cbSensor.Checked;
            txtWarnMax.ReadOnly = !cbSensor.Checked;
        }

        private void lblSensor_Click(object sender, EventArgs e)
        {
            // In planned mode the checkbox is disabled, so the label cannot toggle it either.
            if (cbSensor.Enabled)
            {
                cbSensor.Checked = !cbSensor.Checked;
            }
        }

        public bool IsChecked
        {
            get { return cbSensor.Checked; }
        }
        public decimal? AlarmMin
        {
            get { return DecimalValue(txtAlarmMin); }
        }
        public decimal? AlarmMax
        {
            get { return DecimalValue(txtAlarmMax); }
        }
        public decimal? WarnMin
        {
            get { return DecimalValue(txtWarnMin); }
        }
        public decimal? WarnMax
        {
            get { return DecimalValue(txtWarnMax); }
        }

        private decimal? DecimalValue(NumericTextBox textbox)
        {
            // Whitespace-only text yields null without reading DecimalValue.
            if (!String.IsNullOrWhiteSpace(textbox.Text))
                return textbox.DecimalValue;

            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tab order runs left to right by x position: alarm min (135), warn min (183), warn
        /// max (232), alarm max (281).
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUnit = new Label();
            this.lblSensor = new Label();
            this.cbSensor = new CheckBox();
            this.txtWarnMax = new NumericTextBox();
            this.txtWarnMin = new NumericTextBox();
            this.txtAlarmMax = new NumericTextBox();
            this.txtAlarmMin = new NumericTextBox();
            this.SuspendLayout();
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new Point(329, 3);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new Size(26, 13);
            this.lblUnit.TabIndex = 61;
            this.lblUnit.Text = "hPa";
            // 
            // lblSensor
            // 
            this.lblSensor.AutoSize = true;
            this.lblSensor.Location = new Point(18, 2);
            this.lblSensor.Name = "lblSensor";
            this.lblSensor.Size = new Size(50, 13);
            this.lblSensor.TabIndex = 55;
            this.lblSensor.Text = "lblSensor";
            this.lblSensor.Click += new EventHandler(this.lblSensor_Click);
            // 
            // cbSensor
            // 
            this.cbSensor.AutoSize = true;
            this.cbSensor.Location = new Point(0, 1);
            this.cbSensor.Name = "cbSensor";
            this.cbSensor.Size = new Size(15, 14);
            this.cbSensor.TabIndex = 54;
            this.cbSensor.UseVisualStyleBackColor = true;
            this.cbSensor.CheckedChanged += new EventHandler(this.cbSensor_CheckedChanged);
            // 
            // txtWarnMax
            // 
            this.txtWarnMax.AllowSpace = false;
            this.txtWarnMax.Location = new Point(232, 0);
            this.txtWarnMax.Name = "txtWarnMax";
            this.txtWarnMax.Size = new Size(42, 20);
            this.txtWarnMax.TabIndex = 3;
            // 
            // txtWarnMin
            // 
            this.txtWarnMin.AllowSpace = false;
            this.txtWarnMin.Location = new Point(183, 0);
            this.txtWarnMin.Name = "txtWarnMin";
            this.txtWarnMin.Size = new Size(42, 20);
            this.txtWarnMin.TabIndex = 2;
            // 
            // txtAlarmMax
            // 
            this.txtAlarmMax.AllowSpace = false;
            this.txtAlarmMax.Location = new Point(281, 0);
            this.txtAlarmMax.Name = "txtAlarmMax";
            this.txtAlarmMax.Size = new Size(42, 20);
            this.txtAlarmMax.TabIndex = 4;
            // 
            // txtAlarmMin
            // 
            this.txtAlarmMin.AllowSpace = false;
            this.txtAlarmMin.Location = new Point(135, 0);
            this.txtAlarmMin.Name = "txtAlarmMin";
            this.txtAlarmMin.Size = new Size(42, 20);
            this.txtAlarmMin.TabIndex = 1;
            // 
            // ucMeasurementSensor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.txtWarnMax);
            this.Controls.Add(this.txtWarnMin);
            this.Controls.Add(this.txtAlarmMax);
            this.Controls.Add(this.txtAlarmMin);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.lblSensor);
            this.Controls.Add(this.cbSensor);
            this.Name = "ucMeasurementSensor";
            this.Size = new Size(445, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
