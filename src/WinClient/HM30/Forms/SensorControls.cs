/*
 * Per-sensor display controls used while a measurement runs. SensorControlHelper turns a nullable
 * reading into text and flags alarms. Both controls are first prepared with Initialize for a
 * device sensor, then bound to a run by StartMeasurement, after which CurrentValue is set for each
 * new reading and shows red on an alarm.
 */
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using GardeRo.Calibrator;
using GardeRo.WinClient.HM30.Measurements;
using GardeRo.WinClient.HM30.Measurements.Validation;

namespace GardeRo.WinClient.HM30.Forms
{
    public static class SensorControlHelper
    {
        public const string EmptyDisplayValue = "-";

        public static string FormatValue(HM30DeviceSensor sensor, decimal? value)
        {
            // decimal.Round rounds to even, so with Decimals 1 the value 21.45 becomes 21.4 and
            // 21.46 becomes 21.5, followed by a space and the unit. The sensor is read only when a
            // value is present, so a missing value shows "-" even without a sensor.
            return value.HasValue ? decimal.Round(value.Value, sensor.Decimals) + " " + sensor.Unit : EmptyDisplayValue;
        }

        public static bool IsAlarm(HM30MeasurementValue value)
        {
            // A value with no validation results never counts as an alarm.
            return value.ValidationResults.Any(r => r.Type == HM30MeasurementValidationType.Alarm);
        }
    }

    /// <summary>
    /// Legend entry of a sensor: show/hide its series, current and cursor value, alarm signal
    /// </summary>
    public class ucSensorLegendEntry : UserControl
    {
        private readonly CheckBox cbSensor = new CheckBox() { Location = new Point(4, 4), AutoSize = true };
        private readonly Panel pnlColor = new Panel() { Location = new Point(150, 6), Size = new Size(16, 12) };
        private readonly Label lblCurrent = new Label() { Location = new Point(4, 30), AutoSize = true };
        private readonly Label lblCursor = new Label() { Location = new Point(4, 55), AutoSize = true };
        /// <summary>
        /// This flag is false only while StartMeasurement sets the box from code, so that change
        /// does not reach CheckedChanged listeners.
        /// </summary>
        private bool raiseCheckedChanged = true;

        public event EnabledEventHandler CheckedChanged;

        public ucSensorLegendEntry()
        {
            Controls.AddRange(new Control[] { cbSensor, pnlColor, lblCurrent, lblCursor });
            cbSensor.CheckedChanged += (s, e) =>
            {
                if (raiseCheckedChanged)
                    CheckedChanged.RaiseEvent(cbSensor.Checked);
            };
        }

        public HM30DeviceSensor Sensor { get; private set; }

        public bool AlarmSignal { get; set; }

        public void Initialize(HM30DeviceSensor sensor)
        {
            Sensor = sensor;
            pnlColor.BackColor = sensor.Color;
            InitLabels();
            // A freshly initialized entry starts in the stopped state, with the normal text color.
            StopMeasurement();
        }

        public void InitLabels()
        {
            if (Sensor != null)
                cbSensor.Text = Sensor.Label;
        }

        public void StartMeasurement(HM30MeasurementSensor sensor)
        {
            Sensor = sensor.Sensor;
            // A sensor that is not recorded ends up disabled and unchecked. A recorded one is
            // checked, and listeners get exactly one true event whether or not Checked actually
            // changed.
            cbSensor.Enabled = sensor.Record;
            raiseCheckedChanged = false;
            cbSensor.Checked = sensor.Record;
            raiseCheckedChanged = true;
            if (sensor.Record)
                CheckedChanged.RaiseEvent(true);
            CurrentValue = sensor.CurrentValue;
            // A null value clears the cursor text to "-".
            CursorValue = null;
        }

        public void StopMeasurement()
        {
            lblCurrent.ForeColor = ForeColor;
        }

        public HM30MeasurementValue CurrentValue
        {
            set
            {
                // A null value shows "-" and keeps the normal color.
                lblCurrent.Text = SensorControlHelper.FormatValue(Sensor, value == null ? null : value.Value);
                var alarm = value != null && SensorControlHelper.IsAlarm(value);
                lblCurrent.ForeColor = alarm ? Color.Red : ForeColor;
                // The sound plays for every alarm reading while AlarmSignal is set, not only the
                // first one.
                if (alarm && AlarmSignal)
                    SystemSounds.Exclamation.Play();
            }
        }

        public decimal? CursorValue
        {
            set { lblCursor.Text = mGlobal.GetTxt("lblCursor") + ": " + SensorControlHelper.FormatValue(Sensor, value); }
        }
    }

    /// <summary>
    /// Large digital display of a sensor's current value
    /// </summary>
    public class ucSensorDigitalDisplay : UserControl
    {
        private readonly Label lblSensor = new Label() { Dock = DockStyle.Left, Width = 250, Font = new Font(FontFamily.GenericSansSerif, 14f) };
        private readonly Label lblValue = new Label() { Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericSansSerif, 20f, FontStyle.Bold) };

        public ucSensorDigitalDisplay()
        {
            // The Fill label comes first in the collection, so it docks last and takes the space
            // the Left label leaves.
            Controls.AddRange(new Control[] { lblValue, lblSensor });
        }

        public HM30DeviceSensor Sensor { get; set; }

        public HM30MeasurementSensor MeasurementSensor { get; set; }

        public void Initialize(HM30DeviceSensor sensor)
        {
            Sensor = sensor;
            lblSensor.Text = sensor.Label;
            lblValue.Text = SensorControlHelper.EmptyDisplayValue;
        }

        public void StartMeasurement(HM30MeasurementSensor sensor)
        {
            MeasurementSensor = sensor;
            Sensor = sensor.Sensor;
            lblSensor.Text = Sensor.Label;
            // Sensors that are not recorded are hidden for the whole run.
            Visible = sensor.Record;
            CurrentValue = sensor.CurrentValue;
        }

        public void StopMeasurement()
        {
        }

        public HM30MeasurementValue CurrentValue
        {
            set
            {
                lblValue.Text = SensorControlHelper.FormatValue(Sensor, value == null ? null : value.Value);
                lblValue.ForeColor = value != null && SensorControlHelper.IsAlarm(value) ? Color.Red : ForeColor;
            }
        }
    }
}
