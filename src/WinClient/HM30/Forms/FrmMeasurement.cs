/*
 * Collects the settings for an HM30 measurement and turns them into an HM30Measurement that
 * callers read from Measurement after the dialog closes. These settings are a remark, an optional
 * CSV file, an interval, a chart mode, alarm notes, start and stop timers, and per-sensor limits.
 * The constructor binds six sensor rows to the device's sensors, fills the interval and chart mode
 * lists, and sets all texts through mGlobal.GetTxt. The start button validates first. If a start
 * timer is set, the form switches to planned mode, locks its inputs and waits asynchronously
 * before building the measurement; otherwise it builds the measurement at once. Cancel leaves
 * planned mode, or closes the form when not planned.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading.Tasks;
using GardeRo.WinClient.HM30.Measurements;
using GardeRo.WinClient;
using GardeRo.WinClient.HM30.Forms.Charting;

using GardeRo.Calibrator;

namespace GardeRo.WinClient.HM30.Forms
{
	public partial class FrmMeasurement
	{
		/// <summary>
		/// Must be set before InitializeSensors runs, because that method reads every sensor from
		/// it.
		/// </summary>
		private HM30Device Device;
		/// <summary>
		/// Holds the six rows in a fixed order that also sets the order of validation and of
		/// AddSensor calls; it stays null until InitializeSensors runs.
		/// </summary>
		private List<ucMeasurementSensor> SensorControls;

		/// <summary>
		/// Assigned in this form only by Start, right before the form closes.
		/// </summary>
		public HM30Measurement Measurement { get; set; }

		private void InitializeSensors()
		{
			ucBaro.Initialize(Device.GetSensor(HM30DeviceSensorTypes.BARO), 900, 1100);
			ucQNH.Initialize(Device.GetSensor(HM30DeviceSensorTypes.QNH), 900, 1100);
			ucAlti.Initialize(Device.GetSensor(HM30DeviceSensorTypes.ALTI), 0, 4000);
			ucHumi.Initialize(Device.GetSensor(HM30DeviceSensorTypes.HUMI), 10, 90);
			ucTemp1.Initialize(Device.GetSensor(HM30DeviceSensorTypes.TEMP1), 15, 30);
			ucTemp2.Initialize(Device.GetSensor(HM30DeviceSensorTypes.TEMP2), 15, 30);

			this.SensorControls = new List<ucMeasurementSensor>();
			this.SensorControls.Add(this.ucBaro);
			this.SensorControls.Add(this.ucQNH);
			this.SensorControls.Add(this.ucAlti);
			this.SensorControls.Add(this.ucHumi);
			this.SensorControls.Add(this.ucTemp1);
			this.SensorControls.Add(this.ucTemp2);

			foreach (HM30MeasurementIntervall intervall in HM30MeasurementIntervallFactory.GetDefaults()) {
				ddlIntervall.Items.Add(intervall);
			}
			// Selecting index 0 needs at least one default interval, otherwise the assignment
			// throws.
			ddlIntervall.SelectedIndex = 0;
		}

		/// <summary>
		/// Falls back to Limit when no chart mode is selected.
		/// </summary>
		public ChartMode ChartMode
		{
			get
			{
				if (ddlChartMode.SelectedItem != null) {
					return ((ChartModeItem)ddlChartMode.SelectedItem).ChartMode;
				}
				return GardeRo.WinClient.HM30.Forms.Charting.ChartMode.Limit;
			}
		}

		public FrmMeasurement(HM30Device device)
		{
			InitializeComponent();

			this.Device = device;

			this.InitializeSensors();

			// Hides the banner and takes 50 pixels off the designed height; entering planned mode
			// adds them back.
			this.SetPlannedMode(false);

			this.Text = mGlobal.GetTxt("frmMeasurement");

			this.grbMeasurement.Text = mGlobal.GetTxt("grbMeasurement");
			this.grbSensor.Text = mGlobal.GetTxt("grbSensors");
			this.grbTimer.Text = mGlobal.GetTxt("grbTimer");

			this.lblRemark.Text = mGlobal.GetTxt("lblRemark");
			this.lblRecord.Text = mGlobal.GetTxt("cbRecord");
			this.lblIntervall.Text = mGlobal.GetTxt("lblInterval");

			this.lblTimerStart.Text = mGlobal.GetTxt("cbTimerStart");
			this.lblTimerStop.Text = mGlobal.GetTxt("cbTimerStop");

			this.lblAlarmNotes.Text = mGlobal.GetTxt("lblAlarmNotes");
      
			this.lblAlarmMin.Text = mGlobal.GetTxt("lblMeasurementAlarmMin");
			this.lblWarnMin.Text = mGlobal.GetTxt("lblMeasurementWarnMin");
			this.lblWarnMax.Text = mGlobal.GetTxt("lblMeasurementWarnMax");
			this.lblAlarmMax.Text = mGlobal.GetTxt("lblMeasurementAlarmMax");

			this.btnStart.Text = mGlobal.GetTxt("btnStart");
			this.btnCancel.Text = mGlobal.GetTxt("btnCancel");

			this.ddlChartMode.Items.AddRange( ChartModes.RecordItems.ToArray());
			this.ddlChartMode.SelectedIndex = 0;
			this.lblChartMode.Text = mGlobal.GetTxt("lblChartMode");

        // Inserts the MaxPoints app setting into the localized tooltip text.
        this.toolTip1.SetToolTip(this.picInfoChartMode, string.Format(mGlobal.GetTxt("lblChartModeInfoMeasurement"),ConfigurationManager.AppSettings["MaxPoints"]));

        }

		/// <summary>
		/// Each call changes Height by 50 in one direction, so calls must alternate between true
		/// and false to keep the form's size. In planned mode every input except the chart mode is
		/// disabled, and each sensor row switches with the form.
		/// </summary>
		private void SetPlannedMode(bool planned)
		{
			if (planned) {
				pnlPlannedMeasurement.Visible = true;
				this.Height += 50;
				btnStart.Text = mGlobal.GetTxt("btnStartImidiate");
			}
			else {
				pnlPlannedMeasurement.Visible = false;
				this.Height -= 50;
				btnStart.Text = mGlobal.GetTxt("btnStart");
			}

			txtFileName.Enabled = !planned;
			txtRemark.Enabled = !planned;
			dtpDateStart.Enabled = !planned;
			dtpTimeStart.Enabled = !planned;
			dtpDateStop.Enabled = !planned;
			dtpTimeStop.Enabled = !planned;
			ddlIntervall.Enabled = !planned;
			cbRecord.Enabled = !planned;
			cbTimerStart.Enabled = !planned;
			cbTimerStop.Enabled = !planned;
			btnFileName.Enabled = !planned;
			cbAlarmNotes.Enabled = !planned;

			foreach (ucMeasurementSensor control in SensorControls) {
				control.SetPlannedMode(planned);
			}
		}

		/// <summary>
		/// Runs the checks in order and stops at the first failure, showing its message. For
		/// example, a start timer set to 10:00 when it is already 10:05 fails the start check. This
		/// method hides the Validate inherited by the form, so a call through a Form reference
		/// reaches the inherited one instead.
		/// </summary>
		public bool Validate()
		{
			if (!(ddlIntervall.SelectedItem is HM30MeasurementIntervall)) {
				ShowValidationBox("ValidationIntervall");
				return false;
			}
			if (cbTimerStart.Checked & cbTimerStop.Checked & StartDateTime >= StopDateTime) {
				ShowValidationBox("ValidationTimerStartEnd");
				return false;
			}
			if (cbTimerStop.Checked & DateTime.Now >= StopDateTime) {
				ShowValidationBox("ValidationTimerEnd");
				return false;
			}
			if (cbTimerStart.Checked & DateTime.Now >= StartDateTime) {
				ShowValidationBox("ValidationTimerStart");
				return false;
			}
			// Constructing a FileInfo only checks the path's form; the file is not created or
			// opened.
			if (cbRecord.Checked) {
				try {
					System.IO.FileInfo testInfo = new System.IO.FileInfo(txtFileName.Text);
				}
				catch (Exception ex) {
					ShowValidationBox("ValidationFileName");
					return false;
				}
			}


			// Every row's limits must be valid, even on unchecked rows, and at least one row must
			// be checked.
			bool atLeastOneChecked = false;
			foreach (ucMeasurementSensor control in SensorControls) {
				if (!control.IsValidAlarm()) {
					ShowValidationBox("ValidationInvalidAlarm", control.Sensor.Label);
					return false;
				}
				atLeastOneChecked |= control.IsChecked;
			}
			if (!atLeastOneChecked) {
				ShowValidationBox("ValidationNoSensor");
				return false;
			}

			return true;
		}


		private void btnStart_Click(object sender, EventArgs e)
		{
			// While planned, this button means "start now" and skips validation, because the
			// values were validated and then locked.
			if (pnlPlannedMeasurement.Visible) {
				Start();
				return;
			}
			if (Validate()) {
				if (cbTimerStart.Checked) {
					// "d" and "T" format the start as a short date and a long time in the current
					// culture.
					lblPlannedMeasurement.Text = string.Format( mGlobal.GetTxt("lblPlannedMeasurement"),StartDateTime.ToString("d"),
					                                               StartDateTime.ToString("T"));
					SetPlannedMode(true);
					this.StartDelayed(StartDateTime);
				}
				else {
					Start();
				}
			}
		}

		/// <summary>
		/// Continues on the UI thread after each await, so it may touch controls. A start 30 days
		/// ahead waits int.MaxValue milliseconds once and then sleeps the remaining 5.2 days or so.
		/// The sleep runs on a pool thread so the dialog stays responsive.
		/// </summary>
		async private void StartDelayed(DateTime start)
		{
			System.TimeSpan diff = start - DateTime.Now;
			// a wait takes at most int.MaxValue milliseconds (about 24.8 days): a later start is waited for in steps
			for (; diff.TotalMilliseconds > int.MaxValue; diff = start - DateTime.Now)
				await Task.Delay(int.MaxValue);
			var sleep = (int)diff.TotalMilliseconds;

			await Task.Factory.StartNew(() => System.Threading.Thread.Sleep(sleep));

			// not when the planned start was cancelled or changed meanwhile
			if (pnlPlannedMeasurement.Visible && start == StartDateTime) {
				this.Start();
			}
		}

		/// <summary>
		/// TimerStart defaults to the moment of starting; the stop time and the file name are set
		/// only when their boxes are ticked.
		/// </summary>
		private void Start()
		{
			Measurement = new HM30Measurement();
			Measurement.TimerStart = DateTime.Now;
			if (cbTimerStart.Checked) {
				Measurement.TimerStart = StartDateTime;
			}
			if (cbTimerStop.Checked) {
				Measurement.TimerStop = StopDateTime;
			}
			if (cbRecord.Checked) {
				Measurement.FileName = txtFileName.Text;
			}
			foreach (ucMeasurementSensor control in SensorControls) {
				// Every row is added, unchecked ones included, with its checked flag.
				Measurement.AddSensor(control.Sensor, control.IsChecked, control.AlarmMin, control.AlarmMax, control.WarnMin, control.WarnMax);
			}
			Measurement.Intervall = (HM30MeasurementIntervall)ddlIntervall.SelectedItem;

			Measurement.Remark = txtRemark.Text;

			Measurement.AlarmNotesEnabled = cbAlarmNotes.Checked;

			this.Close();
		}

		private void btnFileName_Click(object sender, EventArgs e)
		{
			saveFileDialog.FileName = "Data";
			saveFileDialog.DefaultExt = ".csv";
			saveFileDialog.Filter = "Text documents (.csv)|*.csv";
			
			DialogResult result = saveFileDialog.ShowDialog();

			// Choosing a file also ticks the record box.
			if (DialogResult.OK == result) {
				txtFileName.Text = saveFileDialog.FileName;
				cbRecord.Checked = true;
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Returning to edit mode hides the banner, so a pending StartDelayed finds it hidden
			// and does not start.
			if (pnlPlannedMeasurement.Visible) {
				SetPlannedMode(false);
			}
			else {
				this.Close();
			}
		}

		private DateTime StartDateTime
		{
			get
			{
				// Takes the date from one picker and the time of day from the other, e.g. a date
				// at midnight plus 14:30:00 gives 14:30 on that date.
				return dtpDateStart.Value.Date.Add(dtpTimeStart.Value.TimeOfDay);
			}
		}
		private DateTime StopDateTime
		{
			get { return dtpDateStop.Value.Date.Add(dtpTimeStop.Value.TimeOfDay); }
		}

		private void ShowValidationBox(string textKey, params string[] format)
		{
			// The format arguments fill placeholders in the localized text, such as a sensor's
			// label.
			MessageBox.Show(string.Format(mGlobal.GetTxt(textKey), format),  mGlobal.GetTxt("ValidationErrorTitle"), MessageBoxButtons.OK,
			                MessageBoxIcon.Warning);
		}

		private void lblTimerStart_Click(object sender, EventArgs e)
		{
			if (cbTimerStart.Enabled) {
				cbTimerStart.Checked = !cbTimerStart.Checked;
			}
		}

		private void lblTimerStop_Click(object sender, EventArgs e)
		{
			if (cbTimerStop.Enabled) {
				cbTimerStop.Checked = !cbTimerStop.Checked;
			}
		}

		private void lblRecord_Click(object sender, EventArgs e)
		{
			// cbTimerStart and cbRecord are enabled and disabled together by SetPlannedMode, so
			// this test gates on planned mode.
			if (cbTimerStart.Enabled) {
				cbRecord.Checked = !cbRecord.Checked;
			}
		}

		/// <summary>
		/// Both start pickers are wired here, so any change to them, from code as well, ticks the
		/// start timer.
		/// </summary>
		private void dtpTimeStart_ValueChanged(object sender, EventArgs e)
		{
			cbTimerStart.Checked = true;
		}

		/// <summary>
		/// The stop date and stop time pickers both call this handler.
		/// </summary>
		private void dtpDateStop_ValueChanged(object sender, EventArgs e)
		{
			cbTimerStop.Checked = true;
		}

		private void ddlChartMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (ddlChartMode.SelectedItem != null) {
				if (((ChartModeItem)ddlChartMode.SelectedItem).ChartMode == ChartMode.All) {
					mGlobal.ShowWarning("lblChartModeAllWarning");
				}
			}
		}
	
	}
}
