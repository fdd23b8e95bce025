/*
 * Runs a climate measurement screen for a serial-port device: it connects to the port picked in
 * ddlCommPorts, starts a live measurement and routes each batch of values into chart series,
 * legend entries and digital displays, and it also loads measurements from CSV files or the
 * data-transfer dialog, re-plots time windows, saves and prints. Device, Measurement, ChartMode
 * and IsConnecting are the shared state, and SetConnectControlState recomputes every button,
 * picker and host-menu flag from them after each change. StartMeasurement must run before values
 * are added, because it clears and rebuilds the chart series. FinishMeasurement runs afterwards
 * and fills the summary labels that the previous/next navigation relies on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GardeRo.WinClient.HM30.Forms.Charting;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GardeRo.Calibrator;
using GardeRo.WinClient.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using GardeRo.WinClient.HM30.Measurements;
using GardeRo.WinClient.HM30.Commands;
using Microsoft.Reporting.WinForms;
using Microsoft.VisualBasic;
using System.Configuration;
using static GardeRo.Calibrator.AppSettings;
using System.IO;
using System.Drawing.Imaging;

namespace GardeRo.WinClient.HM30.Forms
{
	public partial class ucKlima : UserControl, IScreenModule
	{
        /// <summary>
        /// True only while a Connect call is pending. Disconnect clears it, so the check after the
        /// await in btnConnect_Click can tell that the connect was abandoned meanwhile.
        /// </summary>
        private bool IsConnecting;
        /// <summary>
        /// Null whenever no device is connected. btnConnect_Click creates it, and Disconnect or a
        /// CommandException drops it.
        /// </summary>
        private HM30Device Device;
        /// <summary>
        /// Cap on the number of plotted time stamps, read once from the MaxPoints app setting in
        /// the constructor. LoadMeasurement, SensorChartSeries and the navigation tooltips all use
        /// it.
        /// </summary>
        private int MaxDataPoints;
        /// <summary>
        /// The live or loaded measurement. It is null until the first start or load, and most time
        /// navigation, save and print controls stay hidden or disabled while it is null.
        /// </summary>
        private HM30Measurement Measurement;
        /// <summary>
        /// Counts consecutive device callbacks flagged TimeOverflow. A normal callback resets it,
        /// and so does the halving step in Measure.
        /// </summary>
        private int TimeOverflowCounter;
        /// <summary>
        /// Set while chart1_MouseMove is working, so a new move event is ignored until the previous
        /// one has finished.
        /// </summary>
        private bool mouseMoveInProgress;
        private int counter;
		/// <summary>
		/// Starts as Limit and is replaced by the start dialog, the chart mode dialog in
		/// LoadMeasurement or the ddlChartMode selection. It is passed into each new
		/// SensorChartSeries.
		/// </summary>
		private ChartMode ChartMode = ChartMode.Limit;
        /// <summary>
        /// Kept as a field so CheckAlarmDialog can test whether the dialog is open and refresh it
        /// instead of opening another.
        /// </summary>
        private FrmAlarms alarmsDialog = new FrmAlarms();
        /// <summary>
        /// The six legend entries, searched by sensor key to route values, cursor readings and
        /// alarm-signal settings.
        /// </summary>
        private List<ucSensorLegendEntry> legendControls = new List<ucSensorLegendEntry>();
        /// <summary>
        /// The six digital displays, searched by sensor key just like legendControls.
        /// </summary>
        private List<ucSensorDigitalDisplay> digitalControls = new List<ucSensorDigitalDisplay>();
        /// <summary>
        /// Checkbox states saved when a Trend measurement forces both checkboxes off; they are
        /// restored when a later measurement starts in another mode.
        /// </summary>
        private bool OriginalShowAlarms = true;
        private bool OriginalShowPeaks = true;

        /// <summary>
        /// The call order matters: InitializeDigitals fills digitalControls before the legend
        /// handlers can look them up, and InitLabels loops over legendControls, so it must follow
        /// InitializeLegend.
        /// </summary>
        public ucKlima()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            InitializeChart();
            InitializeDigitals();
            InitializeLegend();
            // Raises ddlDisplayMode_SelectedIndexChanged, which gives the chart row full height
            // and collapses the digital row.
            ddlDisplayMode.SelectedIndex = 0;
            InitLabels();
            MaxDataPoints = Convert.ToInt32(ConfigurationManager.AppSettings["MaxPoints"]);
        }


        protected override void OnLoad(EventArgs e)
        {
            // The connect prompt only appears when the port-list fill call returns true.
            if (GardeRo.Calibrator.frmMain.FillCommPortList(this.ddlCommPorts))
            {
                this.SetConnectControlState();
                using (FrmMessageBox frmMessage = new FrmMessageBox(GardeRo.Calibrator.mGlobal.GetTxt("StartConn"), GardeRo.Calibrator.mGlobal.GetTxt("ProgramTitle"), "Ok", "Offline"))
                {
                    if (frmMessage.ShowDialog() == DialogResult.OK)
                    {
                        // PerformClick runs btnConnect_Click, so connecting from the prompt takes
                        // exactly the same path as a user click.
                        btnConnect.PerformClick();
                    }
                }
            }
        }

		private void InitializeChart()
		{
            // A range selected on the X axis is turned into a reload of that time window.
            chart1.SelectionRangeChanged += Chart1_SelectionRangeChanged;
            chart1.AntiAliasing = AntiAliasingStyles.Text;
            // EnableChartZoom later switches scale-view zooming off again, so after the first
            // start or load the chart zooms only through range selection.
            chart1.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
            chart1.ChartAreas[0].AxisY.ScaleView.Zoomable = true;
            chart1.ChartAreas[0].AxisY.TitleAlignment = StringAlignment.Near;
            chart1.ChartAreas[0].AxisY2.TitleAlignment = StringAlignment.Near;
            chart1.ChartAreas[0].AxisY2.TextOrientation = TextOrientation.Rotated270;
            Font chartFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            chart1.ChartAreas[0].AxisY.TitleFont = chartFont;
            chart1.ChartAreas[0].AxisY2.TitleFont = chartFont;
            chart1.ChartAreas[0].AxisX.LabelStyle.Font = chartFont;
            chart1.ChartAreas[0].AxisY.LabelStyle.Font = chartFont;
            chart1.ChartAreas[0].AxisY2.LabelStyle.Font = chartFont;
            chart1.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
            chart1.ChartAreas[0].AxisY2.MajorGrid.Enabled = false;
            chart1.ChartAreas[0].AxisX.IsLabelAutoFit = false;
            // The X labels put the time on one line and the date below it.
            chart1.ChartAreas[0].AxisX.LabelStyle.Format = "HH:mm:ss \n dd.MM.yyyy";
        }
        /// <summary>
        /// Selection positions arrive as OLE Automation dates. NaN at either end means there is no
        /// valid selection, and the event is ignored.
        /// </summary>
        private void Chart1_SelectionRangeChanged(object sender, CursorEventArgs e)
        {
            if (!(double.IsNaN(e.NewSelectionStart) | double.IsNaN(e.NewSelectionEnd)))
            {
                DateTime StartTime = DateTime.FromOADate(e.NewSelectionStart);
                DateTime EndTime = DateTime.FromOADate(e.NewSelectionEnd);
                // A drag from right to left gives start after end. For example, a drag from 10:05
                // back to 10:00 is swapped into 10:00 to 10:05.
                if (StartTime > EndTime)
                {
                    {
                        var swapTime = StartTime;
                        StartTime = EndTime;
                        EndTime = swapTime;
                    }
                }
                // Clears the selection band so it does not stay drawn over the re-plotted data.
                chart1.ChartAreas[0].CursorX.SetSelectionPosition(double.NaN, double.NaN);
                // A zero-width click, where start equals end, does not reload. Passing limit false
                // makes LoadMeasurement filter strictly to the selected range.
                if ((Measurement != null) & StartTime < EndTime)
                    LoadMeasurement(Measurement, StartTime, EndTime, false);
            }
        }

        /// <summary>
        /// Fills legendControls and wires each entry's CheckedChanged so it toggles both its chart
        /// series and its digital display row.
        /// </summary>
        private void InitializeLegend()
        {
            legendControls.Add(ucAltiSensor);
            legendControls.Add(ucBaroSensor);
            legendControls.Add(ucHumiSensor);
            legendControls.Add(ucTemp1Sensor);
            legendControls.Add(ucTemp2Sensor);
            legendControls.Add(ucQNHSensor);

            // Before any measurement exists, the entries are bound to the factory's default
            // sensors; StartMeasurement later binds them to the measurement's own sensors.
            List<HM30DeviceSensor> Sensors = HM30DeviceSensorFactory.GetDefaults;
            this.ucAltiSensor.Initialize(GetSensor(Sensors, HM30DeviceSensorTypes.ALTI));
            this.ucBaroSensor.Initialize(GetSensor(Sensors, HM30DeviceSensorTypes.BARO));
            this.ucHumiSensor.Initialize(GetSensor(Sensors, HM30DeviceSensorTypes.HUMI));
            this.ucTemp1Sensor.Initialize(GetSensor(Sensors, HM30DeviceSensorTypes.TEMP1));
            this.ucTemp2Sensor.Initialize(GetSensor(Sensors, HM30DeviceSensorTypes.TEMP2));
            this.ucQNHSensor.Initialize(GetSensor(Sensors, HM30DeviceSensorTypes.QNH));

            foreach (ucSensorLegendEntry legendControl in legendControls)
            {
                legendControl.CheckedChanged += delegate (bool enabled)
                {
                    // Expects a chart series named by the sensor key. Series exist only after
                    // StartMeasurement has created them for recorded sensors, and without one
                    // FirstOrDefault returns null and the assignment throws.
                    chart1.Series.FirstOrDefault((s => s.Name == legendControl.Sensor.Key)).Enabled = enabled;
                    ucSensorDigitalDisplay digitalControl = digitalControls.FirstOrDefault((a => a.Sensor.Key == legendControl.Sensor.Key));
                    int digitalControlRow = this.tlpDigitalSensorList.GetRow(digitalControls.FirstOrDefault((a => a.Sensor.Key == legendControl.Sensor.Key)));
                    // The rows use percent sizing, so every enabled display gets an equal share of
                    // the height and 0 collapses a row.
                    this.tlpDigitalSensorList.RowStyles[digitalControlRow].Height = enabled ? 100 : 0;
                    digitalControl.Visible = enabled;
                };
            }
        }

		public void InitializeDigitals()
		{
			digitalControls.Add(ucAltiDigital);
			digitalControls.Add(ucBaroDigital);
			digitalControls.Add(ucHumiDigital);
			digitalControls.Add(ucTemp1Digital);
			digitalControls.Add(ucTemp2Digital);
			digitalControls.Add(ucQNHDigital);

			// All six rows start collapsed, so the digital view stays empty until legend entries
			// switch rows on.
			foreach (RowStyle s in tlpDigitalSensorList.RowStyles) {
                s.Height = 0F;
            }

			List<HM30DeviceSensor> sensors = HM30DeviceSensorFactory.GetDefaults;
			ucAltiDigital.Initialize(GetSensor(sensors, HM30DeviceSensorTypes.ALTI));
			ucBaroDigital.Initialize(GetSensor(sensors, HM30DeviceSensorTypes.BARO));
			ucHumiDigital.Initialize(GetSensor(sensors, HM30DeviceSensorTypes.HUMI));
			ucTemp1Digital.Initialize(GetSensor(sensors, HM30DeviceSensorTypes.TEMP1));
			ucTemp2Digital.Initialize(GetSensor(sensors, HM30DeviceSensorTypes.TEMP2));
			ucQNHDigital.Initialize(GetSensor(sensors, HM30DeviceSensorTypes.QNH));
		}

		/// <summary>
		/// Returns null when no sensor has the key.
		/// </summary>
		private HM30DeviceSensor GetSensor(List<HM30DeviceSensor> sensors, string key)
		{
			return sensors.FirstOrDefault((s => s.Key == key));
		}

		private HM30DeviceSensor GetSensor(List<HM30MeasurementSensor> sensors, string key)
		{
			// Unwraps the device sensor. A missing key makes FirstOrDefault return null, and
			// accessing .Sensor then throws NullReferenceException.
			return sensors.FirstOrDefault((s => s.Sensor.Key == key)).Sensor;
		}

		private HM30MeasurementSensor GetMeasurementSensor(List<HM30MeasurementSensor> sensors, string key)
		{
			// Returns null for a key the measurement lacks, and the display controls receive that
			// null in StartMeasurement.
			return sensors.FirstOrDefault((s => s.Sensor.Key == key));
		}

		private void btnStart_Click(object sender, EventArgs e)
		{
			// The dialog leaves Measurement null when no measurement was configured, and then
			// nothing starts.
			FrmMeasurement dlg = new FrmMeasurement(Device);
			dlg.ShowDialog();
			if (dlg.Measurement != null)
            {
                Measurement = dlg.Measurement;
                ChartMode = dlg.ChartMode;
                ddlChartMode.SelectedItem = ChartModes.Items.Where(a => a.ChartMode == ChartMode).FirstOrDefault();
                // Series must be rebuilt before subscribing to Measure, because ProcessMeasurement
                // looks up each recorded sensor's series with First and throws if it is missing.
                StartMeasurement();
                EnableChartZoom(false);
                Device.Measurement += Measure;
                // Converts seconds to milliseconds, so an interval whose Seconds is 5 polls every
                // 5000 ms.
                Device.StartMeasurement(Measurement.Intervall.Seconds * 1000);
                SetConnectControlState();
            }
		}

		/// <summary>
		/// Scale-view zoom and the Y cursor are switched off whatever the argument is. Only the X
		/// cursor and selection follow enable, so zooming always goes through
		/// Chart1_SelectionRangeChanged and a reload.
		/// </summary>
		private void EnableChartZoom(bool enable)
		{
            chart1.ChartAreas[0].AxisX.ScaleView.Zoomable = false;
            chart1.ChartAreas[0].AxisY.ScaleView.Zoomable = false;
            chart1.ChartAreas[0].CursorX.IsUserEnabled = enable;
            chart1.ChartAreas[0].CursorX.IsUserSelectionEnabled = enable;
            chart1.ChartAreas[0].CursorY.IsUserEnabled = false;
            chart1.ChartAreas[0].CursorY.IsUserSelectionEnabled = false;
		}

		/// <summary>
		/// Switches the checkbox states for the chart mode, resets the chart and axes, creates one
		/// series per recorded sensor, rebinds every legend and display, and blanks the summary
		/// labels.
		/// </summary>
		private void StartMeasurement()
		{
			// Automatische änderungen deperaktiveren
			if (ChartMode == ChartMode.Trend)
            {
                // Setting Checked here raises the CheckedChanged handlers, which update the old
                // series before they are cleared below.
                OriginalShowAlarms = cbShowAlarms.Checked;
                OriginalShowPeaks = cbShowPeaks.Checked;
                cbShowAlarms.Checked = false;
                cbShowAlarms.Enabled = false;
                cbShowPeaks.Checked = false;
                cbShowPeaks.Enabled = false;
                EnableChartZoom(false);
            }
			else if (cbShowAlarms.Enabled == false)
			{
				//Automatische Änderungen wider freigeben
                cbShowAlarms.Checked = OriginalShowAlarms;
                // This branch runs only when the checkboxes were disabled, which means the
                // previous start was in Trend mode, so their saved states are restored.
                cbShowAlarms.Enabled = true;
                cbShowPeaks.Checked = OriginalShowPeaks;
                cbShowPeaks.Enabled = true;
                EnableChartZoom(false);
            }

			// Grafiken zurücksetzen
            chart1.Series.Clear();
            chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
			//Y2-Achse
            chart1.ChartAreas[0].AxisY2.Title = GetSensor(Measurement.Sensors, HM30DeviceSensorTypes.TEMP1).Unit + " / " + GetSensor(Measurement.Sensors, HM30DeviceSensorTypes.HUMI).Unit;
			//Y-Achse
            chart1.ChartAreas[0].AxisY.Title = GetSensor(Measurement.Sensors, HM30DeviceSensorTypes.ALTI).Unit + " / " + GetSensor(Measurement.Sensors, HM30DeviceSensorTypes.BARO).Unit;
            chart1.ChartAreas[0].CursorX.IntervalType = DateTimeIntervalType.Seconds;
            // The cursor steps by the sampling interval in seconds, or by 1 second when the
            // measurement has no interval.
            chart1.ChartAreas[0].CursorX.Interval = Measurement.Intervall == null ? 1 : Measurement.Intervall.Seconds;
            chart1.ChartAreas[0].RecalculateAxesScale();

			//Neue Line-Charts erstellen
			foreach (HM30MeasurementSensor sensor in Measurement.Sensors.Where((a => a.Record)))
			{
				// Skips a sensor whose key already has a series, so the list holds one series per
				// key.
				if (chart1.Series.Any((s => s.Name == sensor.Sensor.Key)) == false)
				{
					SensorChartSeries series = new SensorChartSeries(sensor, ChartMode, MaxDataPoints);
                    series.EnableMinMaxMarker = cbShowPeaks.Checked;
                    series.EnableAlarmMarkers = cbShowAlarms.Checked;
                    chart1.Series.Add(series);
				}
			}

			foreach (ucSensorDigitalDisplay controlDigital in digitalControls)
			{
				// Sensors missing from the measurement pass null to their display.
				controlDigital.StartMeasurement(GetMeasurementSensor(Measurement.Sensors, controlDigital.Sensor.Key));
			}

			foreach (ucSensorLegendEntry controlLegend in legendControls)
			{
				controlLegend.StartMeasurement(GetMeasurementSensor(Measurement.Sensors, controlLegend.Sensor.Key));
			}

			// EmptyDisplayValue acts as a marker: ProcessMeasurement takes the first batch's time
			// only while the label still shows it.
			lblMeasurementFirstValue.Text = SensorControlHelper.EmptyDisplayValue;
			lblMeasurementFirstValue.Tag = null;
			lblMeasurementLastValue.Text = SensorControlHelper.EmptyDisplayValue;
			lblMeasurementLastValue.Tag = null;
			lblMeasurementCountValue.Text = SensorControlHelper.EmptyDisplayValue;
		}

		/// <summary>
		/// Stops the device if it is still measuring, stops all legend and digital controls, and
		/// writes the first time, last time and count into the summary panel.
		/// </summary>
		private void FinishMeasurement()
		{
			if (Device != null && Device.MeasurementIsRunning)
            {
                Device.StopMeasurement();
            }
			foreach (ucSensorLegendEntry controlLegend in legendControls)
			{
				controlLegend.StopMeasurement();
			}
			foreach (ucSensorDigitalDisplay controlDigital in digitalControls)
			{
				controlDigital.StopMeasurement();
			}

			// Guards against a measurement with no sensors or no values; the first and last labels
			// then keep their empty value and Tag stays null.
			if (Measurement.Sensors.Any() && Measurement.Sensors.First().Values.Any()) {
                DateTime FirstTime = Measurement.Sensors.First().Values.First().Time;
                DateTime LastTime = Measurement.Sensors.First().Values.Last().Time;
                lblMeasurementFirstValue.Text = FirstTime.ToTimeDateString();
                // The Tag holds the full DateTime. SetConnectControlState compares it with the
                // pickers to decide whether previous or next data exists.
                lblMeasurementFirstValue.Tag = FirstTime;
                lblMeasurementLastValue.Text = LastTime.ToTimeDateString();
                lblMeasurementLastValue.Tag = LastTime;
            }
			lblMeasurementCountValue.Text = Measurement.MeasurementCount.ToString();
            SetConnectControlState();
			// This reads as (ChartMode == Trend) == false, so range selection is re-enabled for
			// every mode except Trend.
			EnableChartZoom(ChartMode == ChartMode.Trend == false);
		}

		private void StopMeasurement()
		{
			if (Device != null)
            {
                // Unsubscribes first, so no more batches reach Measure while the measurement is
                // being finished.
                Device.Measurement -= Measure;
            }

            FinishMeasurement();

            Measurement.Stop();
            // Adds a stop note to the alarm notes and may open the alarm dialog.
            StopNote();
		}

		private void btnStop_Click(object sender, EventArgs e)
		{
            StopMeasurement();
		}

		private bool IsConnected {
			get {
                if (Device != null && Device.IsConnected) {
                    return true;
                }

                return false;
            }
		}

		/// <summary>
		/// Has three branches: connect when idle, disconnect when connected without a running
		/// measurement, or ask before aborting a running measurement.
		/// </summary>
		private async void btnConnect_Click(object sender, EventArgs e)
		{
			if (!(IsConnected || IsConnecting)) {
                // The flag is set and the device created before the await, so
                // SetConnectControlState shows the waiting icon and disables the button during the
                // connect.
                IsConnecting = true;
                Device = new HM30Device();
                SetConnectControlState();

                try
                {
                    // SelectedItem is cast with as, so a missing or non-string selection passes
                    // null.
                    await Device.Connect(ddlCommPorts.SelectedItem as string);

                    // Disconnect may have cleared the flag during the await, and in that case the
                    // licence check is skipped.
                    if (IsConnecting == true)
                    {
                        IsConnecting = false;

                        SetConnectControlState();
                        string SerialNo = Device.SerialNumber;
                        // A device with no licence for its serial number is disconnected straight
                        // away, and the user is offered the licence dialog.
                        if (GardeRo.Calibrator.mGlobal.gl_Licenses.Find(SerialNo) == null)
                        {
                            Disconnect();
                            if (MessageBox.Show(string.Concat(string.Concat(string.Format(GardeRo.Calibrator.mGlobal.GetTxt("dlgDeviceLicenceNotExists"), SerialNo), "\r\n", GardeRo.Calibrator.mGlobal.GetTxt("dlgDeviceLicenceNotExists2")), "\r\n\r\n", GardeRo.Calibrator.mGlobal.GetTxt("dlgAddNewLicence")), GardeRo.Calibrator.mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            {
                                GardeRo.Calibrator.frmLicence frmLicence = new GardeRo.Calibrator.frmLicence(SerialNo);
                                frmLicence.ShowDialog();
                            }
                        }
                    }
                }
                catch (CommandException)
                {
                    // A failed connect drops the device and shows a not-ok icon with a connection
                    // hint in the tooltip.
                    if (Device != null)
                    {
                        Device.Disconnect();
                        Device = null;
                    }
                    IsConnecting = false;
                    SetConnectControlState();
                    toolTip.SetToolTip(picComPortState, GardeRo.Calibrator.mGlobal.GetTxt("DeviceNotConnected") + "\r\n\r\n" + GardeRo.Calibrator.mGlobal.GetTxt("HM30ConnTip"));
                    picComPortState.Image = Properties.Resources.nok_24x24;
                }
			}
			else if (IsMeasurementRunning == false) {
                Disconnect();
            }
			else
			{
				// Only an OK answer stops the measurement and disconnects; any other answer leaves
				// both running.
				if (GardeRo.Calibrator.mGlobal.ShowQuestion("HM30ConnectionMeasurementAbort") == DialogResult.OK)
				{
					StopMeasurement();
					// ist nach stop measure auto wegen. Bei Verbindungsunterbruch auch verbindung trennen
					Disconnect();
				}
			}
		}

		private bool IsMeasurementRunning {
			get {
                if (Device != null && Device.MeasurementIsRunning) {
                    return true;
                }

                return false;
            }
		}

		/// <summary>
		/// Clears IsConnecting first so that a pending connect abandons its follow-up. The device
		/// calls are skipped when Device is null, but the controls are refreshed either way.
		/// </summary>
		private void Disconnect()
		{
			IsConnecting = false;
			if (Device != null)
			{
				Device.StopMeasurement();
				Device.Disconnect();
				Device = null;
			}
			SetConnectControlState();
		}

		/// <summary>
		/// Drops the fractional seconds. For example, 10:00:05.730 becomes 10:00:05, so stored
		/// times can be compared with picker values that hold whole seconds.
		/// </summary>
		public DateTime ExtractDateTime(DateTime date)
		{
			return new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);
		}

        /// <summary>
        /// Handles each device batch in this order: overflow throttling, the timed stop, then
        /// processing the values or handling a lost connection.
        /// </summary>
        private async void Measure(object source, HM30Device.MeasurementEventArgs args)
		{
			List<HM30DeviceMeasurementValue> measurementValues = args.MeasurementValues;
			if (args.TimeOverflow)
			{
				TimeOverflowCounter += 1;
				// After 5 overflow callbacks in a row, each series is capped at half its current
				// point count, so 1000 points become 500. The message shows the value from the
				// last series looped over, or 0 when there are no series.
				int maxDataPoints = 0;
				if (TimeOverflowCounter >= 5)
				{
					foreach (SensorChartSeries series in chart1.Series)
					{
						maxDataPoints = series.Points.Count / 2;
						series.SetMaxPoints(maxDataPoints);
					}
					ShowMessageTooManyDataPoints(maxDataPoints);
					TimeOverflowCounter = 0;
				}
			}
			else
			{
				TimeOverflowCounter = 0;
			}

			if (Measurement.TimerStop != null)
			{
				DateTime now = DateTime.Now;
				// Both operands are evaluated because & does not short-circuit. The measurement
				// stops once the current time passes TimerStop.
				if (now > Measurement.TimerStop & IsMeasurementRunning)
				{
					StopMeasurement();
					return;
				}
			}

			// device returns null when wifi got disconnected
			if (measurementValues != null)
			{
				// AddRange returns the measurement values for this batch, and ProcessMeasurement
				// plots and displays them.
				ProcessMeasurement(Measurement.AddRange(measurementValues));
                // Recomputes the chart's automatic axis values so the new points fit.
                chart1.ResetAutoValues();
            }
			else if (IsMeasurementRunning)
			{
				StopMeasurement();
				Disconnect();
				GardeRo.Calibrator.mGlobal.ShowWarning("HM30ConnectionIssue");
			}
		}


		/// <summary>
		/// The warning runs on its own thread, which is never joined, so Measure goes on without
		/// waiting for it.
		/// </summary>
		private async void ShowMessageTooManyDataPoints(int maxdatapoints)
		{

			//Die Erfahrung zeigt, das der Task nicht immer fertig wird vor dem richtigen Dialog
			Thread thread = new Thread(delegate ()
			{
				GardeRo.Calibrator.mGlobal.ShowWarningText(string.Format(GardeRo.Calibrator.mGlobal.GetTxt("HM30TooManyDataPoints"), maxdatapoints));
			});
            thread.Start();
		}


		/// <summary>
		/// Updates the summary panel, routes every recorded value to its series, digital display
		/// and legend entry, moves the time pickers to the plotted range, and then checks the alarm
		/// dialog.
		/// </summary>
		private void ProcessMeasurement(List<HM30MeasurementValue> measurementValues)
		{
			if (lblMeasurementFirstValue.Text == SensorControlHelper.EmptyDisplayValue) {
                // An empty batch makes First throw InvalidOperationException.
                DateTime firstTime = measurementValues.First().Time;
                lblMeasurementFirstValue.Text = firstTime.ToTimeDateString();
                lblMeasurementFirstValue.Tag = firstTime;
            }

			// The time shown as the last reading comes from the first value of the batch.
			DateTime LastTime = measurementValues.First().Time;
            lblMeasurementLastValue.Text = LastTime.ToTimeDateString();
            lblMeasurementLastValue.Tag = LastTime;
            lblMeasurementCountValue.Text = Measurement.MeasurementCount.ToString();

            foreach (HM30MeasurementValue value in measurementValues.Where((a => a.MeasurementSensor.Record)))
			{
				string sensorKey = value.MeasurementSensor.Sensor.Key;
				// First throws if a recorded sensor has no series, so StartMeasurement must have
				// run for the current measurement.
				SensorChartSeries series = (SensorChartSeries)chart1.Series.First((s => s.Name == sensorKey));
				ucSensorLegendEntry legend = legendControls.First((s => s.Sensor.Key == sensorKey));
				ucSensorDigitalDisplay digital = digitalControls.First((s => s.Sensor.Key == sensorKey));
				series.AddPoint(value, true);
				digital.CurrentValue = value;
				legend.CurrentValue = value;
			}

            SensorChartSeries firstSerie = (SensorChartSeries)chart1.Series.First();
            // The time pickers follow the first series' range, so the navigation window always
            // covers what is plotted.
            txtTimeDateStart.Value = firstSerie.First;
            txtTimeStart.Value = firstSerie.First;
            txtTimeDateEnd.Value = firstSerie.Last;
            txtTimeEnd.Value = firstSerie.Last;
            CheckAlarmDialog();
		}


		/// <summary>
		/// Refreshes the alarm dialog if it is open. Otherwise, when alarm notes are enabled and
		/// any note is unacknowledged, it opens a new dialog.
		/// </summary>
		private void CheckAlarmDialog()
		{
			//Soll der die Offenen Alarmnotes angezeigt werden, so müssen wir eine neue Instanz holen
			if (alarmsDialog.Visible) {
                alarmsDialog.Refresh();
            }

			if (alarmsDialog.Visible == false && Measurement.AlarmNotesEnabled)
			{
				if (Measurement.AlarmNotes.Any((a => a.Acknowledged == false)))
				{
					// BeginInvoke queues the modal ShowDialog on the UI message loop, so the
					// current handler returns before the dialog blocks.
					this.BeginInvoke(new Action(() =>
					{
						this.alarmsDialog = new FrmAlarms();
                        alarmsDialog.Measurement = Measurement;
                        alarmsDialog.ShowDialog(this.FindForm());
					})); //Can't use await in dialog modell
				}
			}
		}

		private void StopNote()
		{
			// The stop note is added only when the measurement keeps alarm notes.
			if (Measurement.AlarmNotesEnabled)
			{
				Measurement.AddNote(GardeRo.Calibrator.mGlobal.GetTxt("MeasurementStopNote"));
				CheckAlarmDialog();
			}
		}

		/// <summary>
		/// Row 1 holds the chart and row 2 the digital list. Both rows use percent sizing, so
		/// setting one to 100 and the other to 0 shows just one view; index 0 is the chart.
		/// </summary>
		private void ddlDisplayMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (ddlDisplayMode.SelectedIndex == 0)
			{
				tableLayoutPanel1.RowStyles[2].Height = 0;
				tableLayoutPanel1.RowStyles[1].Height = 100;
			}
			else
			{
				tableLayoutPanel1.RowStyles[1].Height = 0;
				tableLayoutPanel1.RowStyles[2].Height = 100;
			}

		}

		/// <summary>
		/// Fills all captions from the language texts and then refreshes the control state.
		/// </summary>
		public void InitLabels()
		{
            // Removes accelerator ampersands and trailing ellipses, so a text such as "&Open..."
            // becomes "Open".
            tsbOpen.Text = GardeRo.Calibrator.mGlobal.GetTxt("mnuOpenFile").Replace("&","").Replace("...","");
            tsbSave.Text = GardeRo.Calibrator.mGlobal.GetTxt("mnuSaveData").Replace("&","").Replace("...","");
            tsbDatentransfer.Text = GardeRo.Calibrator.mGlobal.GetTxt("mnuHM30Datatransfer");
            tsbAlarms.Text = GardeRo.Calibrator.mGlobal.GetTxt("mnuHM30Alarms");
            tsbConfig.Text = GardeRo.Calibrator.mGlobal.GetTxt("mnuHM30Config");
            tsbPrint.Text = GardeRo.Calibrator.mGlobal.GetTxt("mnuHM30Print");

            this.btnStart.Text = GardeRo.Calibrator.mGlobal.GetTxt("lblStart");
            this.btnStop.Text = GardeRo.Calibrator.mGlobal.GetTxt("lblStop");
            // SetConnectControlState, called at the end, replaces this caption according to the
            // connection state.
            this.btnConnect.Text = GardeRo.Calibrator.mGlobal.GetTxt("btnClear");

            this.lblComPorts.Text = GardeRo.Calibrator.mGlobal.GetTxt("lblComPorts") + ":";

            this.ddlDisplayMode.Items.Clear();
            this.ddlDisplayMode.Items.Add(GardeRo.Calibrator.mGlobal.GetTxt("lblGraphMode"));
            this.ddlDisplayMode.Items.Add(GardeRo.Calibrator.mGlobal.GetTxt("lblDigitalMode"));
            this.lblDisplayMode.Text = GardeRo.Calibrator.mGlobal.GetTxt("lblDisplayMode");

            this.lblMeasurement.Text = GardeRo.Calibrator.mGlobal.GetTxt("lblMeasurement");
            this.lblMeasurementLast.Text = GardeRo.Calibrator.mGlobal.GetTxt("lblMeasurmentLast");
            this.lblMeasurementStart.Text = GardeRo.Calibrator.mGlobal.GetTxt("lblMeasurementStart");
            this.lblCursor.Text = GardeRo.Calibrator.mGlobal.GetTxt("lblCursor");
            this.lblCount.Text = GardeRo.Calibrator.mGlobal.GetTxt("lblCount");
            lblTimeStart.Text = GardeRo.Calibrator.mGlobal.GetTxt("lblTimeStart");
            lblTimeEnd.Text = GardeRo.Calibrator.mGlobal.GetTxt("lblTimeEnd");
            lblChartMode.Text = GardeRo.Calibrator.mGlobal.GetTxt("lblChartMode");
            // AddRange appends the modes to the items already in the list.
            ddlChartMode.Items.AddRange(ChartModes.Items.ToArray());
            // The tooltips insert the MaxPoints setting as raw text.
            toolTip.SetToolTip(picInfoChartMode, string.Format(GardeRo.Calibrator.mGlobal.GetTxt("lblChartModeInfo"), ConfigurationManager.AppSettings["MaxPoints"]));
            toolTip.SetToolTip(btnNextData, string.Format(GardeRo.Calibrator.mGlobal.GetTxt("btnNextDataTooltip"), ConfigurationManager.AppSettings["MaxPoints"]));
            toolTip.SetToolTip(btnPreviousData, string.Format(GardeRo.Calibrator.mGlobal.GetTxt("btnPreviousDataTooltip"), ConfigurationManager.AppSettings["MaxPoints"]));
            toolTip.SetToolTip(btnLoadTime, GardeRo.Calibrator.mGlobal.GetTxt("btnLoadTimeTooltip"));
            toolTip.SetToolTip(btnReset, GardeRo.Calibrator.mGlobal.GetTxt("btnResetTooltip"));

            this.lblSettings.Text = GardeRo.Calibrator.mGlobal.GetTxt("lblSettings");
            this.cbShowPeaks.Text = GardeRo.Calibrator.mGlobal.GetTxt("lblShowPeaks");
            this.cbShowAlarms.Text = GardeRo.Calibrator.mGlobal.GetTxt("lblMarkAlarms");
            this.cbAlarmSignal.Text = GardeRo.Calibrator.mGlobal.GetTxt("lblAlarmSignal");

            foreach (ucSensorLegendEntry control in legendControls)
            {
                control.InitLabels();
            }

            SetConnectControlState();
		}

        /// <summary>
        /// The central place for control state. It sets connection visuals, time navigation and
        /// host menus from IsConnecting, IsConnected, Measurement and IsMeasurementRunning, and
        /// every state change calls it.
        /// </summary>
        private void SetConnectControlState()
        {
            if (this.IsConnecting)
            {
                picComPortState.Image = Properties.Resources.Waiting;
                btnConnect.Enabled = false;
            }
            else
            {
                btnConnect.Enabled = true;
                if (this.IsConnected)
                {
                    toolTip.SetToolTip(this.picComPortState, GardeRo.Calibrator.mGlobal.GetTxt("DeviceConnected"));
                    picComPortState.Image = Properties.Resources.ok_24x24;
                }
                else
                {
                    toolTip.SetToolTip(this.picComPortState, string.Empty);
                    picComPortState.Image = null;
                }
            }
            tsbOpen.Enabled = true;
            tsbSave.Enabled = Measurement != null;
            tsbAlarms.Enabled = Measurement != null;
            tsbPrint.Enabled = Measurement != null;
            // The time navigation controls appear once a measurement exists, but the next block
            // enables them only while no measurement is running.
            lblTimeStart.Visible = Measurement != null;
            txtTimeDateStart.Visible = Measurement != null;
            txtTimeStart.Visible = Measurement != null;
            lblTimeEnd.Visible = Measurement != null;
            txtTimeDateEnd.Visible = Measurement != null;
            txtTimeEnd.Visible = Measurement != null;
            btnLoadTime.Visible = Measurement != null;
            btnPreviousData.Visible = Measurement != null;
            btnNextData.Visible = Measurement != null;
            btnReset.Visible = Measurement != null;
            lblChartMode.Visible = Measurement != null;
            ddlChartMode.Visible = Measurement != null;
            picInfoChartMode.Visible = Measurement != null;
            lblTimeStart.Enabled = Measurement != null && !IsMeasurementRunning;
            txtTimeDateStart.Enabled = Measurement != null && !IsMeasurementRunning;
            txtTimeStart.Enabled = Measurement != null && !IsMeasurementRunning;
            lblTimeEnd.Enabled = Measurement != null && !IsMeasurementRunning;
            txtTimeDateEnd.Enabled = Measurement != null && !IsMeasurementRunning;
            txtTimeEnd.Enabled = Measurement != null && !IsMeasurementRunning;
            btnLoadTime.Enabled = Measurement != null && !IsMeasurementRunning;
            btnReset.Enabled = Measurement != null && !IsMeasurementRunning;
            lblChartMode.Enabled = Measurement != null && !IsMeasurementRunning;
            ddlChartMode.Enabled = Measurement != null && !IsMeasurementRunning;
            picInfoChartMode.Enabled = Measurement != null && !IsMeasurementRunning;
            btnPreviousData.Enabled = Measurement != null && !IsMeasurementRunning;
            btnNextData.Enabled = Measurement != null && !IsMeasurementRunning;
            if (Measurement != null && !IsMeasurementRunning)
            {
                // The previous button is disabled when the start pickers equal the measurement's
                // first time to the second. For example, a window starting at 08:00:00 on a
                // measurement whose first reading is 08:00:00.4 has nothing earlier.
                if ((lblMeasurementFirstValue.Tag != null) && (this.ExtractDateTime(txtTimeDateStart, txtTimeStart) == ExtractDateTime((DateTime)lblMeasurementFirstValue.Tag)))
                {
                    btnPreviousData.Enabled = false;
                }
                // By the same rule, the next button is disabled when the end pickers match the
                // last reading.
                if ((lblMeasurementLastValue.Tag != null) && (ExtractDateTime(txtTimeDateEnd, txtTimeEnd) == ExtractDateTime((DateTime)lblMeasurementLastValue.Tag)))
                {
                    btnNextData.Enabled = false;
                }
            }

            // Host menus are first set to their idle defaults, and the running branch below then
            // switches them off.
            InitializeMenuBar();
            if (IsConnected)
            {
                if (IsMeasurementRunning)
                {
                    btnStart.Enabled = false;
                    btnStop.Enabled = true;
                    tsbConfig.Enabled = false;
                    tsbDatentransfer.Enabled = false;
                    tsbOpen.Enabled = false;
                    tsbSave.Enabled = false;
                    tsbPrint.Enabled = false;
                    btnConnect.Enabled = false;
                    UIExtensions.RaiseEvent(MenuLoadEnabled, false);
                    UIExtensions.RaiseEvent(MenuSaveEnabled, false);
                    UIExtensions.RaiseEvent(MenuPrintEnabled, false);
                    UIExtensions.RaiseEvent(MenuConfigEnabled, false);
                    UIExtensions.RaiseEvent(MenuPreviewEnabled, false);
                    OutlookBarEnabled(false);
                }
                else
                {
                    btnStart.Enabled = true;
                    btnStop.Enabled = false;
                    tsbConfig.Enabled = true;
                    tsbDatentransfer.Enabled = true;
                    btnConnect.Enabled = true;
                    OutlookBarEnabled(true);
                }
                btnConnect.Text = GardeRo.Calibrator.mGlobal.GetTxt("btnDisconnect");
                btnConnect.Image = Properties.Resources.Disable_24x24;
            }
            else
            {
                btnStart.Enabled = false;
                btnStop.Enabled = false;
                tsbConfig.Enabled = false;
                tsbDatentransfer.Enabled = false;

                if (OutlookBarEnabled != null)
                    OutlookBarEnabled(true);

                // Connect needs at least one listed port.
                btnConnect.Enabled = ddlCommPorts.Items.Count > 0;
                btnConnect.Text = GardeRo.Calibrator.mGlobal.GetTxt("btnConnect");
                btnConnect.Image = Properties.Resources.Connect;
            }
            // The port cannot be changed while a connection is pending or established.
            ddlCommPorts.Enabled = !IsConnecting && !IsConnected;
        }

        /// <summary>
        /// Tells the host which menu items to enable: load and config are always on, save and print
        /// need a measurement, and preview stays off.
        /// </summary>
        private void InitializeMenuBar()
        {
            UIExtensions.RaiseEvent(MenuLoadEnabled, true);
            UIExtensions.RaiseEvent(MenuSaveEnabled, Measurement != null);
            UIExtensions.RaiseEvent(MenuPrintEnabled, Measurement != null);
            UIExtensions.RaiseEvent(MenuConfigEnabled, true);
            UIExtensions.RaiseEvent(MenuPreviewEnabled, false);
        }
		public void InitForm()
		{
			InitializeMenuBar();
		}

		public void FormClosing()
		{
			ControlClosing();
		}

		/// <summary>
		/// A connected or connecting control is first routed through btnConnect_Click, which can
		/// ask before aborting a running measurement. The unconditional Disconnect afterwards
		/// releases whatever is left.
		/// </summary>
		public void ControlClosing()
		{
            if (IsConnected || IsConnecting)
            {
                btnConnect.PerformClick();
            }
			Disconnect();
		}

		public ScreenModuleTypes ScreenModuleType {
			get {
                return ScreenModuleTypes.Klima;
            }
		}

		public void mnuLoad_Click(System.Object sender, System.EventArgs e)
		{
			openFileDialog.FileName = "Data";
			// Default file name
			openFileDialog.DefaultExt = ".csv";
			// Default file extension
			openFileDialog.Filter = "Text documents (.csv)|*.csv";

			// Show open file dialog box
			if (System.Windows.Forms.DialogResult.OK == openFileDialog.ShowDialog())
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				// Load returns null when the file cannot be read as a measurement, and the user
				// then gets a warning instead of a chart.
				HM30Measurement loadedMeasurement = HM30Measurement.Load(openFileDialog.FileName);
				this.Cursor = System.Windows.Forms.Cursors.Default;
				if (loadedMeasurement == null)
				{
					GardeRo.Calibrator.mGlobal.ShowWarning("HM30CouldNotLoadMeasurement");
				}
				else
				{
					LoadMeasurement(loadedMeasurement);
				}
			}
		}

		/// <summary>
		/// Plots a measurement, or a time window of it. It groups values into time stamps, applies
		/// the navigation limits and MaxDataPoints, settles the chart mode, rebuilds the series,
		/// thins the data in Trend mode, and finishes with the summary labels.
		/// </summary>
		private void LoadMeasurement(HM30Measurement measurement, DateTime? start = null, DateTime? end = null, bool limit = false, bool ask = true)
		{
			this.Cursor = Cursors.WaitCursor;
			Measurement = measurement;
			// Both bounds are inclusive. Grouping by Time bundles the readings of all sensors at
			// one instant, so MaxDataPoints counts instants, not single values. The query is lazy
			// and is enumerated again by every Count, First and foreach below.
			var groupingByTime = Measurement.Sensors.SelectMany(a => a.Values).Where(a => (start == null || a.Time >= start) && (end == null || a.Time <= end)).GroupBy(a => a.Time);
			if (limit && end == null)
			{
				// Next-data navigation passes only start, so it takes the first MaxDataPoints
				// instants from start onwards.
				groupingByTime = groupingByTime.Take(MaxDataPoints);
			}
			else if (limit && start == null)
			{
				// Previous-data navigation passes only end, so it takes the last MaxDataPoints
				// instants up to end, still in time order.
				groupingByTime = groupingByTime.Reverse().Take(MaxDataPoints).Reverse();
			}

			if (groupingByTime.Count() > MaxDataPoints) {
                // Only a full, unbounded load asks the user how to handle too many points; reloads
                // of a window use the mode already picked in the combo.
                if (start == null && end == null && ask)
                {
                    this.Cursor = Cursors.Default;
                    FrmChartmode frmChartmode = new FrmChartmode(groupingByTime.Count(), MaxDataPoints);
                    frmChartmode.ShowDialog();
                    this.Cursor = Cursors.WaitCursor;
                    ChartMode = frmChartmode.ChartMode;
                    ddlChartMode.SelectedItem = ChartModes.Items.Where(a => a.ChartMode == ChartMode).FirstOrDefault();
                }
                else if (ask && ddlChartMode.SelectedItem != null)
                {
                    ChartMode = ((ChartModeItem)ddlChartMode.SelectedItem).ChartMode;
                }
                // Limit plots just the first MaxDataPoints instants.
                if (ChartMode == ChartMode.Limit) {
                    groupingByTime = groupingByTime.Take(MaxDataPoints);
                }
            }
            else if (ddlChartMode.SelectedItem == null) {
                // A load that fits within the cap defaults to All when no mode is picked yet.
                ChartMode = ChartMode.All;
                ddlChartMode.SelectedItem = ChartModes.Items.Where(a => a.ChartMode == ChartMode).FirstOrDefault();
            }
            // The items are set to the level of magnification chosen
            if (groupingByTime.Any()) {
                txtTimeDateStart.Value = groupingByTime.First().Key;
                txtTimeStart.Value = groupingByTime.First().Key;
                txtTimeDateEnd.Value = groupingByTime.Last().Key;
                txtTimeEnd.Value = groupingByTime.Last().Key;
            }
            // Runs after ChartMode is settled, because the new series are built with it.
            StartMeasurement();
			int count = 0;
			int groupedTimeCount = groupingByTime.Count();
			// truncate the trend pooint count to MaxDataPoints
			int divider = (int)(Math.Round(groupedTimeCount / (float)MaxDataPoints));
			// now group data my time frames
			foreach (var timeGroup in groupingByTime)
			{
				// Only Trend thins the data. The last instant is always kept, so the line reaches
				// the end of the window.
				if (ChartMode != ChartMode.Trend || divider == 0 || count % divider == 0 || groupedTimeCount - 1 == count)
				{
					foreach (HM30MeasurementValue value in timeGroup)
					{
						SensorChartSeries series = (SensorChartSeries)chart1.Series.FirstOrDefault((s => s.Name == value.MeasurementSensor.Sensor.Key));
 
						// Values of sensors that have no series, because they are not recorded,
						// are skipped.
						if (series is object) {
                            series.AddPoint(value,false);
                        }
					}
				}
				count++;
			}

			FinishMeasurement();
			this.Cursor = Cursors.Default;
		}

		public void mnuSave_Click(System.Object sender, System.EventArgs e)
		{
			//Save Data
			if (Measurement != null)
			{
				//Settings for file save dialog box
				saveFileDialog.FileName = "Data";
				// Default file name
				saveFileDialog.DefaultExt = ".csv";
				// Default file extension
				saveFileDialog.Filter = "Text documents (.csv)|*.csv";


				// Show save file dialog box
				if (System.Windows.Forms.DialogResult.OK == saveFileDialog.ShowDialog())
				{
					// The measurement and its notes are saved with the same chosen file name.
					Measurement.Save(saveFileDialog.FileName);
					Measurement.SaveNotes(saveFileDialog.FileName);
				}
			}
		}

		public void mnuPrint_Click(System.Object sender, System.EventArgs e)
		{
			PrintReport();
		}

		public void mnuPreview_Click(System.Object sender, System.EventArgs e)
		{
			PrintReport();
		}

		/// <summary>
		/// Builds the report from the app settings, with language-text fallbacks for the logo and
		/// address lines. It passes the chart image and alarm notes, then shows the preview without
		/// blocking.
		/// </summary>
		private void PrintReport()
		{
			this.Cursor = Cursors.WaitCursor;
			string Logo = GardeRo.Calibrator.mGlobal.gl_AppSettings.GetValue<string>(Settings.ReportLogoFileName, GardeRo.Calibrator.mGlobal.gl_DefaultReportLogoFileName);
			string Adresse1 = GardeRo.Calibrator.mGlobal.gl_AppSettings.GetValue<string>(Settings.ReportAdressLine1, GardeRo.Calibrator.mGlobal.GetTxt("FirmAdress"));
			string Adresse2 = GardeRo.Calibrator.mGlobal.gl_AppSettings.GetValue<string>(Settings.ReportAdressLine2, GardeRo.Calibrator.mGlobal.GetTxt("RepFirmTel"));
			GardeRo.Calibrator.frmPreview locForm = new GardeRo.Calibrator.frmPreview();


			var report = locForm.Report;
            report.ReportPath = GardeRo.Calibrator.mGlobal.GetReportPath() + "Klima.rdlc";
			report.DisplayName = GardeRo.Calibrator.mGlobal.GetTxt("ReportNameKlima");
			report.EnableExternalImages = true;
			//Hier wird der Report entsprechend der aktuellen Sprachwahl lokalisiert.
			GardeRo.Calibrator.Printing.RenderReport.LocalizeReport(report, GardeRo.Calibrator.mGlobal.gl_Res);
			string prefix = "file:///" + GardeRo.Calibrator.mGlobal.gl_App_DataPath.Replace(Path.DirectorySeparatorChar.ToString(), "/").Replace(" ", "%20");
			report.SetParameters(new ReportParameter[] { new ReportParameter("Language", System.Threading.Thread.CurrentThread.CurrentCulture.Name), new ReportParameter("CompanyLogo", prefix + Logo), new ReportParameter("Copyright", GardeRo.Calibrator.My.MyProject.Application.Info.Copyright), new ReportParameter("CompanyAdress1", Adresse1), new ReportParameter("CompanyAdress2", Adresse2), new ReportParameter("HasAlarms", this.Measurement.AlarmNotes.Any().ToString()), new ReportParameter("HasAlarmNotes", this.Measurement.AlarmNotesEnabled.ToString()), new ReportParameter("ReportImage", this.ConvertImageToBase64(), true), new ReportParameter("ReportImageMimeType", "image/bmp", true) });
			report.DataSources.Add(new ReportDataSource("AlarmNotes", Measurement.AlarmNotes));
			this.Cursor = Cursors.Default;
			locForm.Show();
		}

		/// <summary>
		/// The chart is rendered into a BMP in memory, loaded back as an image and saved again as
		/// BMP. The outer stream stays open for as long as the loaded image is used.
		/// </summary>
		public string ConvertImageToBase64()
		{
			using (MemoryStream stream = new MemoryStream())
			{
                chart1.SaveImage(stream, ImageFormat.Bmp);
				using (var image = Image.FromStream(stream))
				using (var m = new MemoryStream())
				{
					image.Save(m, ImageFormat.Bmp);
					return Convert.ToBase64String(m.ToArray());
				}
			}
		}
		/// <summary>
		/// Combines the date of the first picker with the hour, minute and second of the second
		/// picker. For example, date D with a time of 14:25:07 gives D at 14:25:07, with no
		/// fractional seconds.
		/// </summary>
		private DateTime ExtractDateTime(DateTimePicker datepicker, DateTimePicker timepicker)
		{
			DateTime datepart = datepicker.Value.Date;
			datepart = datepart.AddHours(timepicker.Value.Hour);
			datepart = datepart.AddMinutes(timepicker.Value.Minute);
			datepart = datepart.AddSeconds(timepicker.Value.Second);
			return datepart;
		}
		/// <summary>
		/// These events are raised through UIExtensions.RaiseEvent to switch the host's menu items
		/// and outlook bar on or off.
		/// </summary>
		public event EnabledEventHandler MenuLoadEnabled;
		public event EnabledEventHandler MenuSaveEnabled;
		public event EnabledEventHandler MenuPreviewEnabled;
		public event EnabledEventHandler MenuPrintEnabled;
		public event EnabledEventHandler MenuConfigEnabled;
		public event EnabledEventHandler OutlookBarEnabled;
		/// <summary>
		/// The casts hold because every series this control adds is a SensorChartSeries.
		/// </summary>
		private void cbShowPeaks_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox change changes the presentation filter of min, max readings
            foreach (SensorChartSeries serie in chart1.Series.Cast<SensorChartSeries>())
            {
                serie.EnableMinMaxMarker = cbShowPeaks.Checked;
            }
        }
        private void cbShowAlarms_CheckedChanged(object sender, EventArgs e)
        {
            // The change of check box alarm limits filter the presentation changes
            foreach (SensorChartSeries serie in chart1.Series.Cast<SensorChartSeries>())
            {
                serie.EnableAlarmMarkers = cbShowAlarms.Checked;
            }
        }
        private void btnResetZoom_Click(object sender, EventArgs e)
		{
			// ResetZoom
			this.chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
			this.chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
		}

		/// <summary>
		/// Converts the mouse X pixel to an axis date, shows it, and gives each legend entry the Y
		/// value of the first point at or after that time.
		/// </summary>
		private void chart1_MouseMove(object sender, MouseEventArgs e)
		{
            if (chart1.Series.Any() && chart1.Series[0].Points.Any() && !mouseMoveInProgress) {
                mouseMoveInProgress = true;
                counter++;
                try
                {
                    DateTime posTime = DateTime.FromOADate(chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.X));
                    lblCursorTimeValue.Text = posTime.ToTimeDateString();
					foreach (Series series in chart1.Series)
					{
						// Points are compared as OLE Automation dates; a cursor beyond the last
						// point finds none, and that legend entry keeps its previous value.
						DataPoint point = series.Points.Where(a => a.XValue >= posTime.ToOADate()).FirstOrDefault();
						var legend = legendControls.Where(a => a.Sensor.Key == series.Name).FirstOrDefault();
						if (legend != null && point != null && point.YValues.Any()) {
                            legend.CursorValue = Convert.ToDecimal(point.YValues.First());
                        }
					}
                }
				catch (ArgumentException)
				{
					// Mouse Pos can be out of area, so ignore it
				}
				// Clearing the flag lets the next move event be handled.
				mouseMoveInProgress = false;
			}
		}

        private void chart1_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the chart clears the cursor time and every legend cursor value.
            lblCursorTimeValue.Text = "-";
            foreach (ucSensorLegendEntry legend in legendControls)
            {
                legend.CursorValue = null;
            }
        }

        private void tsbConfig_Click(object sender, EventArgs e)
		{
			// This button is enabled only while connected and idle, so the dialog receives a live
			// device.
			FrmConfiguration config = new FrmConfiguration(Device);
            config.ShowDialog();
		}

		private void tsbDatentransfer_Click(object sender, EventArgs e)
		{
			FrmDatatransfer dlg = new FrmDatatransfer(Device);
            dlg.ShowDialog();
			if (dlg.Measurement != null)
			{
				// A transferred measurement is plotted just like one loaded from a file, including
				// the chart mode prompt.
				LoadMeasurement(dlg.Measurement);
			}
		}


		private void tsbAlarms_Click(object sender, EventArgs e)
		{
			// A new dialog is created for the current measurement each time and shown modally.
			this.alarmsDialog = new FrmAlarms();
            alarmsDialog.Measurement = Measurement;
            alarmsDialog.ShowDialog();
		}

		private void cbAlarmSignal_CheckedChanged(object sender, EventArgs e)
		{
			foreach (ucSensorLegendEntry legend in legendControls)
			{
                // The checkbox setting is pushed to every legend entry.
                legend.AlarmSignal = cbAlarmSignal.Checked;
			}
		}

		private void lblTimeStart_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Replots the picked window with ask left true, so an oversized window uses the combo's
		/// chart mode.
		/// </summary>
		private void btnLoadTime_Click(object sender, EventArgs e)
		{
			if (Measurement != null)
			{
				DateTime start = ExtractDateTime(txtTimeDateStart, txtTimeStart);
				DateTime end = ExtractDateTime(txtTimeDateEnd, txtTimeEnd);
				LoadMeasurement(Measurement, start, end);
			}
		}

		private void btnPreviousData_Click(object sender, EventArgs e)
		{
			if (Measurement != null)
			{
				DateTime start = ExtractDateTime(txtTimeDateStart, txtTimeStart);
				// The current start becomes the end of the new window, so the boundary instant
				// appears in both windows.
				LoadMeasurement(Measurement, end: start, limit: true);
			}
		}

		private void btnNextData_Click(object sender, EventArgs e)
		{
			if (Measurement != null)
			{
				DateTime end = ExtractDateTime(txtTimeDateEnd, txtTimeEnd);
				// The current end becomes the start of the next window, so that boundary instant
				// is plotted in both windows as well.
				LoadMeasurement(Measurement, start: end, limit: true);
			}
		}

		private void ddlChartMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (ddlChartMode.SelectedItem == null)
			{
				// An empty selection falls back to Limit. Setting SelectedItem raises this handler
				// again, and that call finds a selection.
				ddlChartMode.SelectedItem = ChartModes.Items.Where(a => a.ChartMode == HM30.Forms.Charting.ChartMode.Limit).FirstOrDefault();
			}
			// Only the field changes here; the chart is redrawn on the next load.
			ChartMode = ((ChartModeItem)ddlChartMode.SelectedItem).ChartMode;
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			if (Measurement != null)
			{
				// Replots the whole measurement without asking, keeping the current chart mode, so
				// Limit again shows the first MaxDataPoints instants.
				LoadMeasurement(Measurement, ask: false);
			}
		}
    }
}
