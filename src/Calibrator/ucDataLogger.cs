/*
 * Records pressure readings from a connected reference device, shows them in a grid with running
 * statistics, and saves, reloads, exports and prints the recorded series. Requests go out through
 * the shared queue in mGlobal.gl_DeviceComm. Replies come back on DeviceComm_DataReceived, which
 * marshals them to the UI thread, and ProcessReceivedData then updates mGlobal.gl_ReferenceDevice,
 * the DataLogger.Measurements table and the statistic boxes. Four timers handle polling, the
 * elapsed-time display, idle keep-alive requests and a one-shot connection-timeout warning, and
 * SetCommState re-arms or stops them after every reply. InitForm must run before use, and
 * ControlClosing or FormClosing must run at the end to unsubscribe. _CurrentValuesUnit records
 * which pressure unit the stored values are in, and every unit change passes through
 * ChangeAllMeasuredValues.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using GardeRo.WinClient;
using GardeRo.WinClient.HM30.Forms;
using GardeRo.WinClient.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using Microsoft.Reporting.WinForms;
using GardeRo.WinClient.Forms;
using System.Runtime.CompilerServices;
using System.Data;

namespace GardeRo.Calibrator
{
	[DesignerGenerated()]
	public class ucDataLogger : UserControl, IScreenModule
	{
		/// <summary>
		/// Holds the Measurements table bound to the grid, MeasurementsSavedId (null while the
		/// current rows are unsaved), the Remark text and the saved-series list; loading, saving
		/// and CSV export all go through it.
		/// </summary>
		private cLoggerData DataLogger;
		/// <summary>
		/// Set to the current time whenever a battery-state reply is processed.
		/// </summary>
		private DateTime? _dteLastBatteryTime;
		/// <summary>
		/// Start of the current 30-second window in "5 M./s" mode; when a tick finds 30 or more
		/// seconds have passed, that tick uses the longer 380 ms interval and the window restarts.
		/// </summary>
		private DateTime _LastTempIntervalTime;

		// UserControl überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The try/finally makes base.Dispose run even if disposing the designer components
			// throws.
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

		public ucDataLogger() : base()
		{
			// Stays hidden until InitForm sets Visible = true after labels, lists and the device
			// connection are prepared.
			this.Visible = false;

			// Dieser Aufruf ist für den Designer erforderlich.
			InitializeComponent();
            // The timers are created by field initializers, which run before this constructor
            // body, so they already exist when their Tick handlers are attached here.
            _trmTryConnect.Tick += new EventHandler(_trmTryConnect_Tick);
            _trmKeepAliveInterval.Tick += new EventHandler(_trmKeepAliveInterval_Tick);
            _trmDuration.Tick += new EventHandler(_trmDuration_Tick);
            _trmInterval.Tick += new EventHandler(_trmInterval_Tick);
            Dock = DockStyle.Fill;
            // Created after InitializeComponent; FillDefaultValues later binds the grid to its
            // Measurements table, so it must exist before InitForm runs.
            DataLogger = new cLoggerData();
		}
		//Das Steuerelement "ucDataLogger" wird für die Designerunterstützung benötigt.
		//Das Steuerelement kann mit dem Designer geändert werden.  
		//Verwenden Sie dazu nicht den Code-Editor. 

		#region IScreenModul Members

		public ScreenModuleTypes ScreenModuleType
		{
			get
			{
				// Tells the host which kind of screen module this control is.
				return ScreenModuleTypes.DataLogger;
			}
		}

		public delegate void OutlookBarEnabledEventHandler(bool Enabled);
		private delegate void SetTextCallback(TextBox box, string text);
		private delegate void ToDoDelegate();
		/// <summary>
		/// The four Menu*Enabled events are raised by EnableDataMenu so the host menu mirrors the
		/// toolbar buttons.
		/// </summary>
		public event EnabledEventHandler MenuLoadEnabled;
		public event EnabledEventHandler MenuSaveEnabled;
		public event EnabledEventHandler MenuPreviewEnabled;
		public event EnabledEventHandler MenuPrintEnabled;
		public event EnabledEventHandler MenuConfigEnabled;
		/// <summary>
		/// Raised by EnableControls together with MenuConfigEnabled, so the host can lock its
		/// navigation while a recording or memory read is running.
		/// </summary>
		public event EnabledEventHandler OutlookBarEnabled;

		/// <summary>
		/// Pressure unit in which the Pressure column and the min, max, average, difference and
		/// current-pressure boxes are expressed. It stays empty until InitUnit first runs, and
		/// ChangeAllMeasuredValues converts from this unit.
		/// </summary>
		private string _CurrentValuesUnit = "";

        /// <summary>
        /// Polling timer for the timed modes. Its Tick handler disables it while working and
        /// re-enables it at the end.
        /// </summary>
        protected Timer _trmInterval = new Timer();
        /// <summary>
        /// Ticks once per second while recording. Its Enabled flag also serves as the "recording in
        /// progress" test in SetCommState and Stop_Measurement.
        /// </summary>
        Timer _trmDuration = new Timer();
        /// <summary>
        /// Set to 10 s in InitForm; while the device is idle it requests the temperature so the
        /// connection stays in use.
        /// </summary>
        Timer _trmKeepAliveInterval = new Timer();
        /// <summary>
        /// Set to 60 s in InitForm. Its Tag is true while it may be armed; the first Tick sets Tag
        /// to false so SetCommState will not restart it until an OK state arrives or connecting is
        /// turned off.
        /// </summary>
        Timer _trmTryConnect = new Timer();

		/// <summary>
		/// The host menu items forward to the toolbar buttons, so the toolbar handlers' wait cursor
		/// and error display are reused.
		/// </summary>
		public void mnuLoad_Click(System.Object sender, System.EventArgs e)
		{
			tsbOpen.PerformClick();
		}

		public void mnuSave_Click(System.Object sender, System.EventArgs e)
		{
			tsbSave.PerformClick();
		}

		public void mnuPreview_Click(System.Object sender, System.EventArgs e)
		{
			tsbPrint.PerformClick();
		}

		/// <summary>
		/// Printing from the menu goes straight to the printer (preview false), whereas the toolbar
		/// button and the preview menu item open a preview.
		/// </summary>
		public void mnuPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The same pattern is used across these handlers: a wait cursor, any exception
				// shown through mGlobal.ShowErrorMsg, and a cursor reset placed after the catch so
				// it also runs after a failure.
				Cursor = Cursors.WaitCursor;
				PrintReport(false);
			}
			catch (Exception ex)
			{
				mGlobal.ShowErrorMsg(ex);
			}
			Cursor = Cursors.Default;
		}

		#endregion

		#region "Controls Events"

		private void tsbOpen_Click(object sender, System.EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				OpenMeasurementsData();
			}
			catch (Exception ex)
			{
				mGlobal.ShowErrorMsg(ex);
			}
			Cursor = Cursors.Default;
		}

		private void tsbPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				PrintReport(true);
			}
			catch (Exception ex)
			{
				mGlobal.ShowErrorMsg(ex);
			}
			Cursor = Cursors.Default;
		}

		private void tsbSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				// An empty info text means the user is not asked first, unless the data is already
				// saved; SaveMeasurement then substitutes its own question.
				SaveMeasurement("");
			}
			catch (Exception ex)
			{
				mGlobal.ShowErrorMsg(ex);
			}
			Cursor = Cursors.Default;
		}

		private void btnRemark_Click(object sender, System.EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				// The return value is ignored here; the remark in DataLogger changes only when the
				// dialog ends with OK.
				ShowRemark(mGlobal.GetTxt("lblBemerkung"));
			}
			catch (Exception ex)
			{
				mGlobal.ShowErrorMsg(ex);
			}
			Cursor = Cursors.Default;
		}

		private void tsbExportToCSV_Click(object sender, System.EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				ExportMeasurement();
			}
			catch (Exception ex)
			{
				mGlobal.ShowErrorMsg(ex);
			}
			Cursor = Cursors.Default;
		}

		private void tsbCalc_Click(object sender, System.EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				mGlobal.ShowCalcForm();
			}
			catch (Exception ex)
			{
				mGlobal.ShowErrorMsg(ex);
			}
			Cursor = Cursors.Default;
		}

		private void btnStart_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Start and Stop set no wait cursor because they only queue commands and start or
				// stop timers.
				Start_Measurement();
			}
			catch (Exception ex)
			{
				mGlobal.ShowErrorMsg(ex);
			}
		}

		private void btnStop_Click(object sender, System.EventArgs e)
		{
			try
			{
				Stop_Measurement();
			}
			catch (Exception ex)
			{
				mGlobal.ShowErrorMsg(ex);
			}
		}

		private void btnCalc_Click(object sender, System.EventArgs e)
		{
			try
			{
				using (frmChangeUnit frm = new frmChangeUnit())
				{
					frm.SelectedUnit = _CurrentValuesUnit;
					// The non-short-circuit & evaluates both sides; conversion happens only when
					// the dialog returns OK and the chosen unit differs from the current one.
					if (frm.ShowDialog(this) == DialogResult.OK & frm.SelectedUnit != _CurrentValuesUnit)
					{
						ChangeAllMeasuredValues(frm.SelectedUnit, Conversions.ToInteger(frm.DecimalPlaces));
					}
				}
			}
			catch (Exception ex)
			{
				mGlobal.ShowErrorMsg(ex);
			}
		}

		private void ddlCommPorts_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			try
			{
				// Switching ports immediately requests the device properties, which also starts
				// the 60 s connection timeout. An IOException from opening the port is shown as a
				// plain message instead of the generic error dialog.
				mGlobal.gl_DeviceComm.SetCommPort(Conversions.ToString(ddlCommPorts.SelectedItem));
				GetDeviceProperties();
			}
			catch (IOException ex)
			{
				MessageBox.Show(ex.Message, mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception ex)
			{
				mGlobal.ShowErrorMsg(ex);
			}

		}

		/// <summary>
		/// Raised by the communication layer. Invoke runs ProcessReceivedData on the UI thread and
		/// blocks the caller until it finishes, so replies are handled one at a time and in order.
		/// </summary>
		private void DeviceComm_DataReceived(DeviceCommand.Commands Command, DeviceCommunication.CommState CState, object Data)
		{
			try
			{
				this.Invoke(new ToDoDelegate((delegate() { ProcessReceivedData(Command, CState, Data); })));
			}
			catch (Exception ex)
			{
				mGlobal.ShowErrorMsg(ex);
			}
		}

		private void DeviceComm_Exception(Exception ex)
		{
			MessageBox.Show(ex.Message, mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Runs only after txtTempReferenz_Validating accepted the text, so the decimal conversion
		/// sees a parseable value; the value is pushed into the reference device when one exists.
		/// </summary>
		private void txtTempReferenz_Validated(object sender, System.EventArgs e)
		{
			try
			{
				if (mGlobal.gl_ReferenceDevice != null)
				{
					mGlobal.gl_ReferenceDevice.Temperature = Convert.ToDecimal(txtTempReferenz.Text);
				}
			}
			catch (Exception ex)
			{
				mGlobal.ShowErrorMsg(ex);
			}
		}

		/// <summary>
		/// Parsing uses the current culture; setting Cancel keeps the focus in the box until the
		/// text is a valid decimal.
		/// </summary>
		private void txtTempReferenz_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			decimal decTemp = default(decimal);
            if (!decimal.TryParse(txtTempReferenz.Text, out decTemp)) 
			{
                MessageBox.Show(mGlobal.GetTxt("dlgInvalidValue"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// The "M./s" entries carry their own rate, so the number box is cleared and locked.
		/// Switching back to s, m or h re-enables it and puts in 10 if it is empty. The lower-case
		/// comparison accepts any capitalisation of "M./s".
		/// </summary>
		private void ddlInterval_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			try
			{
				if (Conversions.ToString(ddlInterval.SelectedItem).ToLower().IndexOf("m./s") > -1)
				{
					txtInterval.Text = "";
					txtInterval.Enabled = false;
				}
				else
				{
					txtInterval.Enabled = true;
					if (string.IsNullOrEmpty(txtInterval.Text))
					{
						txtInterval.Text = "10";
					}
				}
			}
			catch (Exception ex)
			{
				mGlobal.ShowErrorMsg(ex);
			}
		}

		/// <summary>
		/// Only whole numbers pass. A valid entry is written back in normalised form, for example
		/// "007" becomes "7".
		/// </summary>
		private void txtInterval_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				int intInterval = 0;
				if (!int.TryParse(txtInterval.Text, out intInterval))
				{
					MessageBox.Show(mGlobal.GetTxt("dlgInvalidValue"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					e.Cancel = true;
				}
				else
				{
					txtInterval.Text = Conversions.ToString(intInterval);
				}
			}
			catch (Exception ex)
			{
				mGlobal.ShowErrorMsg(ex);
			}
		}

		/// <summary>
		/// Runs only when the chosen unit differs from the saved TempUnit setting. The setting is
		/// stored first, then the reference temperature text, the device's unit and temperature,
		/// the column header and every stored row are converted to the new unit.
		/// </summary>
		private void ddlTemUnit_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				TempUnitItem.TempUnit tempUnit = ((TempUnitItem)ddlTemUnit.SelectedItem).Unit;
				if ((int)tempUnit != GardeRo.WinClient.Properties.Settings.Default.TempUnit)
				{
					GardeRo.WinClient.Properties.Settings.Default.TempUnit = (int)tempUnit;
					if (!string.IsNullOrEmpty(txtTempReferenz.Text))
					{
						txtTempReferenz.Text = Conversions.ToString(TempUnitItem.CalcTemp(Convert.ToDecimal(txtTempReferenz.Text), tempUnit));
					}
					if (mGlobal.gl_ReferenceDevice != null)
					{
						mGlobal.gl_ReferenceDevice.TemperatureUnit = (TempUnitItem)ddlTemUnit.SelectedItem;
						if (!string.IsNullOrEmpty(txtTempReferenz.Text))
						{
							mGlobal.gl_ReferenceDevice.Temperature = Convert.ToDecimal(txtTempReferenz.Text);
						}
					}
					//Aktuellen Werte konvertieren ----------------------------
					grdMessungen.Columns["Temperature"].HeaderText = string.Format(mGlobal.GetTxt("colTemp"), mGlobal.FindTempUnit(tempUnit).Name);
					// Rows without a temperature (for example rows read from logger memory, which
					// store DBNull) are skipped.
					foreach (DataRow row in DataLogger.Measurements.Rows)
					{
						if (!row.IsNull("Temperature"))
						{
							row["Temperature"] = TempUnitItem.CalcTemp(Convert.ToDecimal(row["Temperature"]), tempUnit);
						}
					}
				}
			}
			catch (Exception ex)
			{
				mGlobal.ShowErrorMsg(ex);
			}
			Cursor = Cursors.Default;
		}

		private void btnClear_Click(object sender, System.EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				// Queues the zero command; when the device confirms it, ProcessReceivedData shows
				// the "executed" message.
				mGlobal.gl_DeviceComm.StartCommQueue(new DeviceCommand.CommandList(DeviceCommand.Commands.SetZero), false);
			}
			catch (Exception ex)
			{
				mGlobal.ShowErrorMsg(ex);
			}
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Asks before discarding only when rows exist and they were never saved. It then clears
		/// the table, the saved id and the statistic boxes, so AddMeasurement starts min and max
		/// afresh from the next value.
		/// </summary>
		private void btnReset_Click(object sender, System.EventArgs e)
		{
            try
            {
                if (!DataLogger.MeasurementsSavedId.HasValue)
                {
                    if (DataLogger.Measurements.Rows.Count > 0)
                    {
                        if (MessageBox.Show(mGlobal.GetTxt("WriteOverMeasurement"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        {
                            return;
                        }
                    }
                }
                DataLogger.Measurements.Rows.Clear();
                DataLogger.MeasurementsSavedId = null;
                txtAverage.Text = "";
                txtDifference.Text = "";
                txtMax.Text = "";
                txtMeasurementDuration.Text = "";
                txtMeasurementNum.Text = "";
                txtMin.Text = "";
                txtPressure.Text = "";
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
		}

		private void btnReadMem_Click(object sender, System.EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				if (MessageBox.Show(mGlobal.GetTxt("dlgReadMemory") + "\r\n\r\n" + mGlobal.GetTxt("dlgReadMem"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// Reuses the reset logic and its overwrite question. PerformClick has no
					// effect while btnReset is disabled, in which case the row check below
					// decides.
					btnReset.PerformClick();
					// not when the user kept the unsaved measurements
					if (DataLogger.Measurements.Rows.Count == 0)
					{
						// Controls stay locked until the memory reply arrives; ProcessReceivedData
						// then clicks Stop, which unlocks them through Stop_Measurement.
						EnableControls(false);
						mGlobal.gl_DeviceComm.StartCommQueue(new DeviceCommand.CommandList(DeviceCommand.Commands.GetLogginMemory), false);
					}
				}
			}
			catch (Exception ex)
			{
				mGlobal.ShowErrorMsg(ex);
			}
			Cursor = Cursors.Default;
		}

		private void btnClearMem_Click(object sender, System.EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				if (MessageBox.Show(mGlobal.GetTxt("ErasingLogginMemory"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					mGlobal.gl_DeviceComm.StartCommQueue(new DeviceCommand.CommandList(DeviceCommand.Commands.ErasingLogginMemory), false);
				}
			}
			catch (Exception ex)
			{
				mGlobal.ShowErrorMsg(ex);
			}
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Toggles between connecting and disconnecting. Connecting requests all device properties,
		/// which starts the timeout; disconnecting closes the port and clears the device fields.
		/// SetCommState(NotConnected) then refreshes the icon, the buttons and the timers.
		/// </summary>
		private void btnConnect_Click(object sender, System.EventArgs e)
		{
			try
			{
				mGlobal.gl_TryConnection = !mGlobal.gl_TryConnection;
				if (mGlobal.gl_TryConnection)
				{
					GetDeviceProperties();
				}
				else
				{
					AbortConnection();
				}
				SetCommState(DeviceCommunication.CommState.NotConnected);
			}
			catch (Exception ex)
			{
				mGlobal.ShowErrorMsg(ex);
			}
		}

		#endregion

		#region "Timer Events"

		/// <summary>
		/// Disabling the timer first keeps a slow handler from overlapping the next tick; it is
		/// re-enabled after the try block even when an error occurred. A request is sent only when
		/// btnConnect.Tag is true (set by SetCommState after an OK reply with a device) and the
		/// queue is not busy; otherwise that tick is skipped.
		/// </summary>
		private void _trmInterval_Tick(object sender, EventArgs e)
		{
			try
			{
				_trmInterval.Enabled = false;
				if (Conversions.ToBoolean(btnConnect.Tag) && !mGlobal.gl_DeviceComm.IsBusy)
				{
					DeviceCommand.CommandList cl = new DeviceCommand.CommandList();
					if (ddlInterval.SelectedItem.ToString() == "5 M./s")
					{
						// In 5 M./s mode each tick uses 188 ms, except that once 30 s have passed
						// since the window start a single tick uses 380 ms and restarts the
						// window. For example, after a start at t=0 the ticks come 188 ms apart
						// until one lands at 30 s or later.
						if (DateAndTime.DateDiff(DateInterval.Second, _LastTempIntervalTime, DateTime.Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) >= 30)
						{
							_trmInterval.Interval = 380;
							_LastTempIntervalTime = DateTime.Now;
						}
						else
						{
							_trmInterval.Interval = 188;
						}
						cl.Add(DeviceCommand.Commands.GetIntervalPressure5);
					}
					else
					{
						// The other timed modes read the temperature and then the pressure on each
						// tick; the identity request is added only to the first list built in
						// Start_Measurement.
						cl.Add(DeviceCommand.Commands.GetDeviceTemperature);
						cl.Add(DeviceCommand.Commands.GetCurrentPressure);
					}
					mGlobal.gl_DeviceComm.StartCommQueue(cl, true);
				}
			}
			catch (Exception ex)
			{
				mGlobal.ShowErrorMsg(ex);
			}

			_trmInterval.Enabled = true;
		}


		/// <summary>
		/// Shows the time elapsed since the start time stored in txtMeasurementDuration.Tag by
		/// Start_Measurement, and recomputes the average over all rows. Before the first row exists
		/// GetMeasurementsAverage divides by zero; the empty catch absorbs that and leaves the
		/// boxes unchanged.
		/// </summary>
		private void _trmDuration_Tick(object sender, EventArgs e)
		{
			try
			{
				SetMeasurementDuration(Convert.ToDateTime(txtMeasurementDuration.Tag), DateTime.Now);
				txtAverage.Text = Conversions.ToString(GetMeasurementsAverage());
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Failures are ignored because this only keeps the idle connection in use.
		/// </summary>
		private void _trmKeepAliveInterval_Tick(object sender, EventArgs e)
		{
			try
			{
				mGlobal.gl_DeviceComm.StartCommQueue(new DeviceCommand.CommandList(DeviceCommand.Commands.GetDeviceTemperature), false);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Acts as a one-shot: it stops itself, disarms through the Tag and warns that the port or
		/// the device is wrong. SetCommState re-arms it after an OK reply or once connecting is
		/// switched off.
		/// </summary>
		private void _trmTryConnect_Tick(object sender, EventArgs e)
		{
			try
			{
				_trmTryConnect.Stop();
				_trmTryConnect.Tag = false;
				MessageBox.Show(mGlobal.GetTxt("dlgWrongComm") + "\r\n" + mGlobal.GetTxt("dlgCheckDevice"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception)
			{
			}
		}

		#endregion

		/// <summary>
		/// Order matters: labels and button state first, then timer settings, then lists and grid
		/// binding, and only then the device connection. Without a serial port the control stays
		/// usable offline, with the connect button disabled.
		/// </summary>
		public void InitForm()
		{
			try
			{
				InitLabels();
				InitConnectBtn();

				Visible = true;
				btnStart.Enabled = false;
				btnStop.Enabled = false;
				btnReadMem.Enabled = false;
				btnClearMem.Enabled = false;
				EnableDataMenu(true);
				_trmKeepAliveInterval.Interval = 10000;
				_trmTryConnect.Interval = 60000;
				_trmTryConnect.Tag = true;
				grdMessungen.AutoGenerateColumns = false;
				// FillDefaultValues runs whether or not a port was found, so the interval list,
				// the temperature units and the grid binding always exist.
				bool bolPortAvailable = frmMain.FillCommPortList(ddlCommPorts);
				FillDefaultValues();
				if (bolPortAvailable)
				{
					// The communication object is shared across the application; it is created
					// once with the selected port, and later calls only sync the dropdown to its
					// port.
					if (mGlobal.gl_DeviceComm == null)
					{
						mGlobal.gl_DeviceComm = new DeviceCommunication(DeviceCommunication.CommPortType.Serial, Conversions.ToString(ddlCommPorts.SelectedItem));
					}
					else
					{
						ddlCommPorts.SelectedItem = mGlobal.gl_DeviceComm.PortName;
					}
					// Handlers are attached before ShowDeviceState queues any commands, so their
					// replies are received here.
					AddDeviceHandler();
					ShowDeviceState();
				}
				else
				{
					btnConnect.Enabled = false;
					InitConnectBtn();
				}
			}
			catch (Exception ex)
			{
				mGlobal.ShowErrorMsg(ex);
			}
		}

		/// <summary>
		/// Each call adds one more subscription, so it has to be paired with one
		/// RemovedDeviceHandler call, as ControlClosing does.
		/// </summary>
		public void AddDeviceHandler()
		{
			if (mGlobal.gl_DeviceComm == null)
			{
				return;
			}
			mGlobal.gl_DeviceComm.DataReceived += new DeviceCommunication.DataReceivedEventHandler(DeviceComm_DataReceived);
			mGlobal.gl_DeviceComm.Exception += new DeviceCommunication.ExceptionEventHandler(DeviceComm_Exception);
		}

		/// <summary>
		/// Removing with a new delegate works because delegates compare equal by target and method.
		/// </summary>
		public void RemovedDeviceHandler()
		{
			if (mGlobal.gl_DeviceComm == null)
			{
				return;
			}
			mGlobal.gl_DeviceComm.DataReceived -= new DeviceCommunication.DataReceivedEventHandler(DeviceComm_DataReceived);
			mGlobal.gl_DeviceComm.Exception -= new DeviceCommunication.ExceptionEventHandler(DeviceComm_Exception);
		}


		/// <summary>
		/// With no reference device, or one whose properties are incomplete, pending communication
		/// is cancelled and the user picks connect or offline. Otherwise the cached device values
		/// are shown at once, and a refresh of unit, range, battery, date and time is queued.
		/// </summary>
		public void ShowDeviceState()
		{
			// Device Daten auslesen
			if (mGlobal.gl_ReferenceDevice == null || (mGlobal.gl_ReferenceDevice != null && !mGlobal.gl_ReferenceDevice.AllPropertiesReaded))
			{
				CancelCommunication();
				using (FrmMessageBox frmMessage = new FrmMessageBox(mGlobal.GetTxt("StartConn"), mGlobal.GetTxt("ProgramTitle"), "Ok", "Offline"))
				{
					if (frmMessage.ShowDialog() == DialogResult.OK)
					{
						mGlobal.gl_TryConnection = true;
						InitConnectBtn();
						SetCommState(DeviceCommunication.CommState.NotConnected);
						GetDeviceProperties();
					}
					else
					{
						mGlobal.gl_TryConnection = false;
						SetCommState(DeviceCommunication.CommState.NotConnected);
					}
				}
			}
			else
			{
				SetBatteryState(mGlobal.gl_ReferenceDevice.BatterySate.Value);
				txtDevice.Text = mGlobal.gl_ReferenceDevice.DeviceType;
				txtSerNoReferenz.Text = mGlobal.gl_ReferenceDevice.SerialNo;
				txtTempReferenz.Text = Conversions.ToString(mGlobal.gl_ReferenceDevice.Temperature.Value);
				ddlTemUnit.SelectedItem = mGlobal.gl_ReferenceDevice.TemperatureUnit;
				txtKlasse.Text = Conversions.ToString(mGlobal.gl_ReferenceDevice.Tolerance.Value);
				txtDruckTo.Text = Conversions.ToString(mGlobal.gl_ReferenceDevice.Range.Value);
                // The date warning icon appears when the device's date differs from the PC's date.
                picDiffDate.Visible = mGlobal.gl_ReferenceDevice.DeviceDate.Value.Date != DateTime.Now.Date;
				InitUnit(mGlobal.gl_ReferenceDevice.DeviceUnit);
				DeviceCommand.CommandList cl = new DeviceCommand.CommandList() { DeviceCommand.Commands.GetDevicePressureUnit, DeviceCommand.Commands.GetDeviceMeasuringRange, DeviceCommand.Commands.GetDeviceBatterySate, DeviceCommand.Commands.GetDeviceDate, DeviceCommand.Commands.GetDeviceTime };
				mGlobal.gl_DeviceComm.StartCommQueue(cl, true);
			}
		}

		public void InitLabels()
		{
			// Menu captions are reused as button text with the mnemonic "&" and the ellipsis
			// removed, for example "&Open..." becomes "Open".
			tsbOpen.Text = mGlobal.GetTxt("mnuOpenFile").Replace("&", "").Replace("...", "");
			tsbSave.Text = mGlobal.GetTxt("mnuSaveData").Replace("&", "").Replace("...", "");
			tsbPrint.Text = mGlobal.GetTxt("mnuPreview").Replace("&", "").Replace("...", "");
			btnClear.Text = mGlobal.GetTxt("btnClear");
			btnStart.Text = mGlobal.GetTxt("lblStart");
			btnStop.Text = mGlobal.GetTxt("lblStop");
			btnReset.Text = mGlobal.GetTxt("btnReset");
			btnReadMem.Text = mGlobal.GetTxt("btnReadMem");
			btnClearMem.Text = mGlobal.GetTxt("btnClearMem");
			tsbCalc.Text = mGlobal.GetTxt("mnuCalculator").Replace("&", "").Replace("...", "");
			btnCalc.Text = mGlobal.GetTxt("btnCalcUnit");
			tsbExportToCSV.Text = mGlobal.GetTxt("ExportToCSV");
			tsbExportToCSV.ToolTipText = mGlobal.GetTxt("mnuExportToCSV").Replace("&", "").Replace("...", "");
			btnRemark.Text = mGlobal.GetTxt("lblBemerkung");

			ToolTip1.SetToolTip(btnStart, mGlobal.GetTxt("ttStart"));
			ToolTip1.SetToolTip(btnStop, mGlobal.GetTxt("ttStop"));
			ToolTip1.SetToolTip(picComPortState, mGlobal.GetTxt("DeviceNotConnected"));
			ToolTip1.SetToolTip(picBattery, mGlobal.GetTxt("BatteryZustand") + ": ?");
			ToolTip1.SetToolTip(picDiffDate, mGlobal.GetTxt("ttDateDiff"));
			ToolTip1.SetToolTip(picDiffTime, mGlobal.GetTxt("ttTimeDiff"));
			ToolTip1.SetToolTip(btnClear, mGlobal.GetTxt("ttClear"));

			lblDatumReferenz.Text = mGlobal.GetTxt("lblDatum") + ":";
			lblDeviceMax.Text = mGlobal.GetTxt("lblMessbereichMax") + ":";
			lblSerNoReferenz.Text = mGlobal.GetTxt("lblSerienNo");
			lblTempReferenz.Text = mGlobal.GetTxt("lblTemperatur") + ":";
			lblTimeReferenz.Text = mGlobal.GetTxt("lblZeit") + ":";
			lblTypeReferenz.Text = mGlobal.GetTxt("lblType") + ":";
			lblKlasse.Text = mGlobal.GetTxt("lblKlasse");
			lblComPorts.Text = mGlobal.GetTxt("lblComPorts") + ":";
			lblInterval.Text = mGlobal.GetTxt("lblInterval") + ":";
			lblProofUserName.Text = mGlobal.GetTxt("lblPrueferName") + ":";

			gbxData.Text = mGlobal.GetTxt("lblMesswerte");
			gbxCurrent.Text = mGlobal.GetTxt("lblMesswerte");
			lblPressure.Text = mGlobal.GetTxt("lblDruck") + ":";
			lblDifference.Text = mGlobal.GetTxt("lblDifference") + ":";
			lblAverage.Text = mGlobal.GetTxt("lblAverage") + ":";
			lblMin.Text = mGlobal.GetTxt("lblMin") + ":";
			lblMax.Text = mGlobal.GetTxt("lblMax") + ":";
			lblMeasurementDuration.Text = mGlobal.GetTxt("lblDuration") + ":";
			lblMeasurementNum.Text = mGlobal.GetTxt("lblMeasurementNum") + ":";

			grdMessungen.Columns["Number"].HeaderText = mGlobal.GetTxt("lblNo");
			grdMessungen.Columns["Time"].HeaderText = mGlobal.GetTxt("lblDateZeit");
			grdMessungen.Columns["Interval"].HeaderText = mGlobal.GetTxt("lblInterval");
			grdMessungen.Columns["Pressure"].HeaderText = mGlobal.GetTxt("lblMesswert");
			// The header text is a format string filled with the name of the temperature unit
			// saved in the settings.
			grdMessungen.Columns["Temperature"].HeaderText = string.Format(mGlobal.GetTxt("colTemp"), mGlobal.FindTempUnit((TempUnitItem.TempUnit)GardeRo.WinClient.Properties.Settings.Default.TempUnit).Name);

		}

		/// <summary>
		/// The button shows "disconnect" while a connection is wanted and "connect" otherwise; the
		/// port dropdown is locked while connecting so the port cannot change underneath the queue.
		/// </summary>
		private void InitConnectBtn()
		{
			if (mGlobal.gl_TryConnection)
			{
				btnConnect.Text = mGlobal.GetTxt("btnDisconnect");
				btnConnect.Image = GardeRo.WinClient.Properties.Resources.Disable_24x24;
			}
			else
			{
				btnConnect.Text = mGlobal.GetTxt("btnConnect");
				btnConnect.Image = GardeRo.WinClient.Properties.Resources.Connect;
			}
			ddlCommPorts.Enabled = !mGlobal.gl_TryConnection;
		}

		/// <summary>
		/// Open follows the flag alone. Save, export and print also need at least one row and a
		/// reference device, and the same values are forwarded to the host through the menu events.
		/// </summary>
		private void EnableDataMenu(bool bolEnabled)
		{
			bool bolMeasurementsAvailable = DataLogger.Measurements.Rows.Count > 0 & mGlobal.gl_ReferenceDevice != null;
			tsbOpen.Enabled = bolEnabled;
			tsbSave.Enabled = (bolEnabled & bolMeasurementsAvailable);
			tsbExportToCSV.Enabled = (bolEnabled & bolMeasurementsAvailable);
			tsbPrint.Enabled = (bolEnabled & bolMeasurementsAvailable);
			if (MenuLoadEnabled != null)
			{
				MenuLoadEnabled(bolEnabled);
			}
			if (MenuSaveEnabled != null)
			{
				MenuSaveEnabled(bolEnabled & bolMeasurementsAvailable);
			}
			if (MenuPrintEnabled != null)
			{
				MenuPrintEnabled(bolEnabled & bolMeasurementsAvailable);
			}
			if (MenuPreviewEnabled != null)
			{
				MenuPreviewEnabled(bolEnabled & bolMeasurementsAvailable);
			}
		}

		/// <summary>
		/// Binds the temperature units, clears the device fields, fills the interval list and binds
		/// the grid. The interval strings must match the literals in Start_Measurement and
		/// _trmInterval_Tick. Stop_Measurement relies on "25 M./s" and "10 M./s" being the first
		/// two entries. Items are appended each time this runs.
		/// </summary>
		private void FillDefaultValues()
		{
			ddlTemUnit.DataSource = mGlobal.gl_TemUnits;
			ddlTemUnit.DisplayMember = "Name";
			ddlTemUnit.ValueMember = "Unit";
			ddlTemUnit.SelectedItem = mGlobal.FindTempUnit((TempUnitItem.TempUnit)GardeRo.WinClient.Properties.Settings.Default.TempUnit);

			txtRefDate.Text = "";
			txtRefTime.Text = "";
			txtTempReferenz.Text = "";
			txtSerNoReferenz.Text = "";
			txtDruckTo.Text = "";
			picDiffDate.Visible = false;
			picDiffTime.Visible = false;

			ddlInterval.Items.Add("25 M./s");
			ddlInterval.Items.Add("10 M./s");
			ddlInterval.Items.Add("5 M./s");
			ddlInterval.Items.Add("2 M./s");
			ddlInterval.Items.Add("s");
			ddlInterval.Items.Add("m");
			ddlInterval.Items.Add("h");
			ddlInterval.SelectedItem = "s";
			txtInterval.Text = "10";
			// InitForm turns off AutoGenerateColumns before this, so only the designer columns
			// appear, bound to table columns through DataPropertyName.
			grdMessungen.DataSource = DataLogger.Measurements;
		}

		/// <summary>
		/// The timeout timer started here is stopped by SetCommState as soon as an OK state
		/// arrives, so the warning appears only if no good reply comes within 60 s.
		/// </summary>
		private void GetDeviceProperties()
		{
			mGlobal.gl_DeviceComm.StartCommQueue(DeviceCommand.GetDevicePropertiesCommandList(), false);
			_trmTryConnect.Start();
		}

		/// <summary>
		/// Writes to a TextBox from any thread; when called off the UI thread it re-enters itself
		/// through Invoke, and the second call takes the direct branch.
		/// </summary>
		private void SetText(TextBox box, string text)
		{
			if (box.InvokeRequired)
			{
				SetTextCallback c = new SetTextCallback(SetText);
				this.Invoke(c, new object[] { box, text });
			}
			else
			{
				box.Text = text;
			}
		}

		/// <summary>
		/// Replies are handled only when the state is OK and a reference device exists; the
		/// identity reply is the exception because it creates that device. A failed memory read
		/// stops, warns and asks for the battery state. SetCommState runs last in every case so
		/// buttons and timers reflect this reply.
		/// </summary>
		private void ProcessReceivedData(DeviceCommand.Commands Command, DeviceCommunication.CommState CState, object Data)
		{
			if (CState == DeviceCommunication.CommState.OK & (mGlobal.gl_ReferenceDevice != null | Command == DeviceCommand.Commands.GetDeviceIdentity))
			{
				// One timestamp is taken per reply, so all values of an interval batch share the
				// same time.
				DateTime dteTime = DateTime.Now;
				switch (Command)
				{
					case DeviceCommand.Commands.GetIntervalPressure10:
					case DeviceCommand.Commands.GetIntervalPressure25:
					case DeviceCommand.Commands.GetIntervalPressureStop:
						// The interval column joins the number box and the dropdown text, for
						// example "10" and "s" give "10s"; in the M./s modes the box is empty,
						// giving just the rate text.
						ShowMeasurements((DeviceCommunication.IntervalData)Data, dteTime, mGlobal.gl_ReferenceDevice.DeviceUnit, txtInterval.Text + ddlInterval.SelectedItem);
						break;
					case DeviceCommand.Commands.GetCurrentPressure:
					case DeviceCommand.Commands.GetIntervalPressure5:
						decimal decData = Conversions.ToDecimal(Data);
						ShowMeasurement(decData, mGlobal.gl_ReferenceDevice.DeviceUnit, txtInterval.Text + ddlInterval.SelectedItem);
						break;
					case DeviceCommand.Commands.GetLogginMemory:
						// Stopping first re-enables the controls that the memory read locked.
						btnStop.PerformClick();
						ShowLoggerData((List<DeviceCommunication.LoggerData>)Data);
						break;
					case DeviceCommand.Commands.GetDeviceBatterySate:
						mGlobal.gl_ReferenceDevice.BatterySate = (int?)Data;
						SetBatteryState(mGlobal.gl_ReferenceDevice.BatterySate.Value);
                        _dteLastBatteryTime = DateTime.Now;
						break;
					case DeviceCommand.Commands.GetDeviceDate:
						mGlobal.gl_ReferenceDevice.DeviceDate = (DateTime?)Data;
						txtRefDate.Text = mGlobal.GetDateString(mGlobal.gl_ReferenceDevice.DeviceDate.Value);
                        picDiffDate.Visible = mGlobal.gl_ReferenceDevice.DeviceDate.Value.Date != DateTime.Now.Date;
						break;
					case DeviceCommand.Commands.GetDeviceTime:
						txtRefTime.Text = Convert.ToDateTime(Data).ToShortTimeString();
						// Only the hour is compared: 10:59 on the device against 11:01 on the PC
						// shows the warning, while 10:00 against 10:59 does not.
						picDiffTime.Visible = !(Convert.ToDateTime(Data).Hour == DateTime.Now.Hour);
						break;
					case DeviceCommand.Commands.GetDeviceIdentity:
						// If the identity yields no reference device, recording stops, connecting
						// is switched off and all device fields are cleared.
						mGlobal.InitCurrentReferenceDevice(Data);
						if (mGlobal.gl_ReferenceDevice == null)
						{
							Stop_Measurement();
							mGlobal.gl_TryConnection = false;
							AbortConnection();
							SetCommState(DeviceCommunication.CommState.NotConnected);
							break;
						}
						txtDevice.Text = mGlobal.gl_ReferenceDevice.DeviceType;
						txtSerNoReferenz.Text = mGlobal.gl_ReferenceDevice.SerialNo;
						break;
					case DeviceCommand.Commands.GetDeviceMeasuringRange:
						// The range arrives in mbar and is converted to the device's unit when
						// that unit differs. The box shows it rounded to a whole number by
						// Convert.ToInt32, while the device keeps the unrounded value.
						decimal range = Conversions.ToDecimal(Data);
						if (mGlobal.gl_ReferenceDevice.DeviceUnit != "mbar")
						{
							range = frmCalculator.CalcPressure(range, "mbar", mGlobal.gl_ReferenceDevice.DeviceUnit, -1);
						}
						txtDruckTo.Text = Conversions.ToString(Convert.ToInt32(range));
						mGlobal.gl_ReferenceDevice.Range = range;
						break;
					case DeviceCommand.Commands.GetDeviceTemperature:
						// The reply text has the form "value#unit number". The value is stored
						// as-is when its unit matches the device's selected temperature unit, and
						// is otherwise converted into that unit with CalcTemp.
						if (mGlobal.FindTempUnit((TempUnitItem.TempUnit)Conversions.ToInteger(Data.ToString().Split('#')[1])).Unit == mGlobal.gl_ReferenceDevice.TemperatureUnit.Unit)
						{
							mGlobal.gl_ReferenceDevice.Temperature = Convert.ToDecimal(Data.ToString().Split('#')[0]);
						}
						else
						{
							mGlobal.gl_ReferenceDevice.Temperature = TempUnitItem.CalcTemp(Conversions.ToDecimal(Data.ToString().Split('#')[0]), mGlobal.gl_ReferenceDevice.TemperatureUnit.Unit);
						}
						txtTempReferenz.Text = Conversions.ToString(mGlobal.gl_ReferenceDevice.Temperature.Value);
						break;
					case DeviceCommand.Commands.GetDeviceTolerance:
						mGlobal.gl_ReferenceDevice.Tolerance = (decimal?)Data;
						txtKlasse.Text = Conversions.ToString(Data);
						break;
					case DeviceCommand.Commands.GetDevicePressureUnit:
						// The first unit reply also sets _CurrentValuesUnit. If stored values are
						// in another unit, they are converted to the device unit with 4 decimal
						// places.
						mGlobal.gl_ReferenceDevice.DeviceUnit = Conversions.ToString(Data);
						if (string.IsNullOrEmpty(_CurrentValuesUnit))
						{
							InitUnit(mGlobal.gl_ReferenceDevice.DeviceUnit);
						}
						lblUnitDevice.Text = Conversions.ToString(Data);
						if (_CurrentValuesUnit != mGlobal.gl_ReferenceDevice.DeviceUnit)
						{
							ChangeAllMeasuredValues(mGlobal.gl_ReferenceDevice.DeviceUnit, 4);
						}
						break;
					case DeviceCommand.Commands.SetZero:
						if (Conversions.ToBoolean(Data))
						{
							MessageBox.Show(mGlobal.GetTxt("dlgExecuted"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						break;
				}
			}
			else
			{
				if (Command == DeviceCommand.Commands.GetLogginMemory)
				{
					btnStop.PerformClick();
					MessageBox.Show(mGlobal.GetTxt("dlgWrongData"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					mGlobal.gl_DeviceComm.StartCommQueue(new DeviceCommand.CommandList(DeviceCommand.Commands.GetDeviceBatterySate), true);
				}
			}
			SetCommState(CState);
		}

		/// <summary>
		/// Adds one row stamped with the current time and the last known reference temperature,
		/// then displays the compensated value as the current pressure.
		/// </summary>
		private void ShowMeasurement(decimal decData, string strUnit, string strInterval)
		{
			AddMeasurement(decData, DateTime.Now, mGlobal.gl_ReferenceDevice.Temperature, strUnit, strInterval);
			ShowMeasurementsData(mGlobal.gl_Compensation.CompensateValue(mGlobal.gl_ReferenceDevice.SerialNo, decData, Measurement.MeasurementDirections.Undefined, strUnit));
		}

		/// <summary>
		/// All values of a batch share dteTime. The displayed batch average is taken over the raw,
		/// uncompensated values and rounded to 2 places, for example 1.00, 1.02 and 1.05 give 3.07
		/// / 3 = 1.0233, shown as 1.02.
		/// </summary>
		private void ShowMeasurements(DeviceCommunication.IntervalData IntervalData, DateTime dteTime, string strUnit, string strInterval)
		{
			decimal decAverage = default(decimal);
			foreach (decimal decData in IntervalData.Data)
			{
				AddMeasurement(decData, dteTime, IntervalData.Temperature, strUnit, strInterval);
				decAverage += decData;
			}
			decAverage = Math.Round(decAverage / IntervalData.Data.Length, 2);
			if (IntervalData.Temperature.HasValue)
			{
				// A batch that carries a temperature updates the reference device and its text
				// box.
				mGlobal.gl_ReferenceDevice.Temperature = IntervalData.Temperature.Value;
				txtTempReferenz.Text = Conversions.ToString(mGlobal.gl_ReferenceDevice.Temperature.Value);
			}
			ShowMeasurementsData(decAverage);
		}

		/// <summary>
		/// Blocks whose unit differs from the first block's are converted into that unit with 2
		/// decimal places, after a warning. Within a block the first value keeps the block time and
		/// each further value adds IntervalInMS: with a 12:00:00 start and 500 ms, three values get
		/// 12:00:00, 12:00:00.5 and 12:00:01.
		/// </summary>
		private void ShowLoggerData(List<DeviceCommunication.LoggerData> DataList)
		{
			if (DataList.Count == 0)
			{
				MessageBox.Show(mGlobal.GetTxt("dlgNoData"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			string strUnit = DataList[0].MeasuringUnit;
			// Sets _CurrentValuesUnit without converting anything, which relies on the table being
			// empty, as btnReadMem_Click ensures before reading.
			InitUnit(DataList[0].MeasuringUnit);
			foreach (DeviceCommunication.LoggerData lData in DataList)
			{
				if (strUnit != lData.MeasuringUnit)
				{
					MessageBox.Show(string.Format(mGlobal.GetTxt("dlgDifUnits") + "\r\n\r\n" + mGlobal.GetTxt("dlgAutoConvert"), lData.Time.ToString(), lData.MeasuringUnit, strUnit), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					decimal[] decConvData = new decimal[lData.Data.Length];
					for (int i = 0; i <= lData.Data.Length - 1; i++)
					{
						decConvData[i] = frmCalculator.CalcPressure(lData.Data[i], lData.MeasuringUnit, strUnit, 2);
					}
					lData.Data = decConvData;
				}
				decimal decAverage = default(decimal);
				bool bolMsAdded = false;
				foreach (decimal decData in lData.Data)
				{
					if (bolMsAdded)
					{
						// lData.Time itself is advanced, so after the loop each block's Time holds
						// its last sample time; the duration below is therefore measured from the
						// first block's last sample to the last block's last sample.
						lData.Time = lData.Time.AddMilliseconds(lData.IntervalInMS);
					}
					AddMeasurement(decData, lData.Time, null, strUnit, lData.Interval);
					decAverage += decData;
					bolMsAdded = true;
				}
				decAverage = Math.Round(decAverage / lData.Data.Length, 2);
				ShowMeasurementsData(decAverage);
			}
			// The overall average uses DataTable.Compute over the compensated Pressure column and
			// is rounded to 2 places.
			txtAverage.Text = Conversions.ToString(Math.Round(Convert.ToDecimal(DataLogger.Measurements.Compute("AVG(Pressure)", "")), 2));
			SetMeasurementDuration(DataList[0].Time, DataList[DataList.Count - 1].Time);
			EnableDataMenu(true);
		}

		/// <summary>
		/// Stores the compensated value in Pressure and the raw value in PressureNotComp. Number is
		/// the row count plus one, so numbering is 1-based and assumes rows are only ever cleared
		/// as a whole. A missing temperature is stored as DBNull. Min and max are tracked by
		/// parsing the text boxes, and an empty box accepts the first value.
		/// </summary>
		private void AddMeasurement(decimal decData, DateTime dteTime, decimal? decTemperature, string strUnit, string strInterval)
		{
			decimal decDataComp = mGlobal.gl_Compensation.CompensateValue(mGlobal.gl_ReferenceDevice.SerialNo,decData, Measurement.MeasurementDirections.Undefined, strUnit);
			DataRow newRow = DataLogger.Measurements.NewRow();
			newRow["Number"] = DataLogger.Measurements.Rows.Count + 1;
			newRow["Time"] = dteTime;
			newRow["Pressure"] = decDataComp;
            newRow["PressureNotComp"] = decData;
			newRow["Temperature"]  = Interaction.IIf(decTemperature.HasValue,decTemperature,DBNull.Value);
			newRow["Interval"] = strInterval;
			DataLogger.Measurements.Rows.Add(newRow);

			if (string.IsNullOrEmpty(txtMin.Text) || decDataComp < Convert.ToDecimal(txtMin.Text))
			{
				txtMin.Text = Conversions.ToString(decDataComp);
			}
			if (string.IsNullOrEmpty(txtMax.Text) || decDataComp > Convert.ToDecimal(txtMax.Text))
			{
				txtMax.Text = Conversions.ToString(decDataComp);
			}
		}

		/// <summary>
		/// Formats the span as days plus zero-padded time, for example 1 day, 2 h, 3 min and 4 s
		/// give "1d 02:03:04".
		/// </summary>
		private void SetMeasurementDuration(DateTime dteBegin, DateTime dteEnd)
		{
			TimeSpan tSpan = dteEnd.Subtract(dteBegin);
			txtMeasurementDuration.Text = tSpan.Days + "d " + tSpan.Hours.ToString().PadLeft(2, '0') + ":" + tSpan.Minutes.ToString().PadLeft(2, '0') + ":" + tSpan.Seconds.ToString().PadLeft(2, '0');
		}

		/// <summary>
		/// The difference is measured against the previously shown value: the first value shows 0,
		/// and a change from 1.02 to 1.05 shows 0.03.
		/// </summary>
		private void ShowMeasurementsData(decimal decData)
		{
			if (string.IsNullOrEmpty(txtPressure.Text))
			{
				txtPressure.Text = Conversions.ToString(decData);
			}
			txtDifference.Text = Conversions.ToString(Math.Abs(decData - Convert.ToDecimal(txtPressure.Text)));
			txtPressure.Text = Conversions.ToString(decData);
			txtMeasurementNum.Text = Conversions.ToString(DataLogger.Measurements.Rows.Count);

		}

		/// <summary>
		/// Averages the compensated Pressure column and rounds to 2 places, for example 1.00 and
		/// 1.05 give 1.03 (1.025 rounds to even). With zero rows the decimal division throws
		/// DivideByZeroException.
		/// </summary>
		private decimal GetMeasurementsAverage()
		{
			decimal decAverage = default(decimal);
			foreach (DataRow item in DataLogger.Measurements.Rows)
			{
				decAverage += Conversions.ToDecimal(item["Pressure"]);
			}
			return Math.Round(decAverage / DataLogger.Measurements.Rows.Count, 2);
		}

		/// <summary>
		/// Central state refresh after every reply or connection change. It updates the status icon
		/// and tooltip, enables Start only when a fully read device answered OK and no recording
		/// runs, records the port and the polling gate on success, and then arms or stops the
		/// reconnect and keep-alive timers.
		/// </summary>
		private void SetCommState(DeviceCommunication.CommState CS)
		{
			string strToolTipText = "";
			string strPicTag = "";
			Image imgPic = frmMain.GetCommStatePic(CS, mGlobal.gl_TryConnection, ref strToolTipText, ref strPicTag);
			// ReferenceEquals compares string identity, not content, so the image is reassigned
			// whenever GetCommStatePic returns a different string instance.
			if (!ReferenceEquals(picComPortState.Tag, strPicTag))
			{
				picComPortState.Image = imgPic;
				picComPortState.Tag = strPicTag;
			}
			ToolTip1.SetToolTip(picComPortState, strToolTipText);
			// Clear, memory read and memory erase share this condition through the following
			// lines.
			btnStart.Enabled = (mGlobal.gl_ReferenceDevice != null && CS == DeviceCommunication.CommState.OK && mGlobal.gl_ReferenceDevice.AllPropertiesReaded & !(_trmDuration.Enabled));
			btnClear.Enabled = btnStart.Enabled;
			btnReadMem.Enabled = btnStart.Enabled;
			btnClearMem.Enabled = btnStart.Enabled;
			if (mGlobal.gl_ReferenceDevice != null && CS == DeviceCommunication.CommState.OK)
			{
				// The port is remembered only after a successful exchange with a known device.
				mGlobal.gl_AppSettings.SetValue(AppSettings.Settings.LastComPortName, ddlCommPorts.SelectedItem);
				btnConnect.Tag = true;
			}
			else
			{
				btnConnect.Tag = false;
			}
			// Reconnect-Timer------------------------------------------
			if (mGlobal.gl_TryConnection & CS != DeviceCommunication.CommState.OK)
			{
				if (!(_trmTryConnect.Enabled) && Equals(_trmTryConnect.Tag, true))
				{
					_trmTryConnect.Start();
				}
			}
			else
			{
				if (_trmTryConnect.Enabled)
				{
					_trmTryConnect.Stop();
				}
				_trmTryConnect.Tag = true;
			}
			InitConnectBtn();
			// Keepalive-Timer------------------------------------------
			if (btnStart.Enabled && !_trmDuration.Enabled && mGlobal.gl_DeviceComm.Commands.Count == 0)
			{
				if (!_trmKeepAliveInterval.Enabled)
				{
					_trmKeepAliveInterval.Start();
				}
			}
			else
			{
				_trmKeepAliveInterval.Stop();
			}
		}

		private void SetBatteryState(int intBattery)
		{
			ToolTip1.SetToolTip(picBattery, mGlobal.GetTxt("BatteryZustand") + ": " + intBattery + "%");
			picBattery.Image = frmMain.GetBatteryPic(intBattery);
		}

		/// <summary>
		/// Changes only the captions and _CurrentValuesUnit; stored values are not converted here,
		/// which is why ChangeAllMeasuredValues calls it last.
		/// </summary>
		private void InitUnit(string strUnit)
		{
			gbxCurrent.Text = mGlobal.GetTxt("lblMesswerte") + "  " + string.Format("[{0}]", strUnit);
			grdMessungen.Columns["Pressure"].HeaderText = mGlobal.GetTxt("lblMesswert") + string.Format(" [{0}]", strUnit);
			_CurrentValuesUnit = strUnit;
		}

		/// <summary>
		/// Errors while closing are ignored so the shutdown and disconnect paths continue.
		/// </summary>
		private void ClosePort()
		{
			try
			{
				if (mGlobal.gl_DeviceComm != null)
				{
					mGlobal.gl_DeviceComm.ClosePort();
				}
			}
			catch (Exception)
			{
			}
		}


		/// <summary>
		/// Stops the keep-alive and cancels queued commands only when both a device and a
		/// communication object exist; errors are ignored.
		/// </summary>
		public void CancelCommunication()
		{
			try
			{
				_trmKeepAliveInterval.Stop();
				if (mGlobal.gl_ReferenceDevice != null && mGlobal.gl_DeviceComm != null)
				{
					mGlobal.gl_DeviceComm.CancelCommunication(true);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// First brings stored values into the device unit so new rows match the old ones. The 10
		/// and 25 M./s modes need only one queued command; 5 M./s polls every 200 ms, 2 M./s every
		/// 500 ms, and s, m and h convert the number box into a timer interval.
		/// </summary>
		private void Start_Measurement()
		{
			DeviceCommand.CommandList cl = new DeviceCommand.CommandList();
			if (_CurrentValuesUnit != mGlobal.gl_ReferenceDevice.DeviceUnit)
			{
				ChangeAllMeasuredValues(mGlobal.gl_ReferenceDevice.DeviceUnit, 4);
			}
			switch (ddlInterval.SelectedItem.ToString())
			{
				case "10 M./s":
					cl.Add(DeviceCommand.Commands.GetIntervalPressure10);
					break;
				case "25 M./s":
					cl.Add(DeviceCommand.Commands.GetIntervalPressure25);
					break;
				case "5 M./s":
					_trmInterval.Interval = 200;
					_trmInterval.Start();
					cl.Add(DeviceCommand.Commands.GetIntervalPressure5);
					_LastTempIntervalTime = DateTime.Now;
					break;
				case "2 M./s":
					_trmInterval.Interval = 500;
					_trmInterval.Start();
					cl.Add(DeviceCommand.Commands.GetDeviceTemperature);
					cl.Add(DeviceCommand.Commands.GetCurrentPressure);
					break;
				default:
					decimal time = default(decimal);
					if (!decimal.TryParse(txtInterval.Text, out time))
					{
						MessageBox.Show(mGlobal.GetTxt("dlgInvalidValue"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					switch (ddlInterval.SelectedItem.ToString())
					{
						case "s":
							// For example 10 s gives 10,000 ms, 2 m gives 120,000 ms and 1 h gives
							// 3,600,000 ms. 9999 h would give 35,996,400,000 ms, beyond Int32, so
							// Convert.ToInt32 throws OverflowException, which btnStart_Click
							// displays.
							_trmInterval.Interval = Convert.ToInt32(1 * time * 1000);
							break;
						case "m":
							_trmInterval.Interval = Convert.ToInt32(1 * time * 1000 * 60);
							break;
						case "h":
							_trmInterval.Interval = Convert.ToInt32(1 * time * 1000 * 60 * 60);
							break;
					}
					_trmInterval.Start();
					cl.Add(DeviceCommand.Commands.GetDeviceIdentity);
					cl.Add(DeviceCommand.Commands.GetDeviceTemperature);
					cl.Add(DeviceCommand.Commands.GetCurrentPressure);
					break;
			}
			// New rows are appended to any already in the table; clearing the saved id marks the
			// whole set as unsaved.
			_trmKeepAliveInterval.Stop();
			DataLogger.MeasurementsSavedId = null;
			EnableControls(false);
			txtMeasurementDuration.Text = "00:00:00";
			// The start time stored in the Tag is what _trmDuration_Tick measures against.
			txtMeasurementDuration.Tag = DateTime.Now;
			_trmDuration.Interval = 1000;
			_trmDuration.Start();
			mGlobal.gl_DeviceComm.StartCommQueue(cl, true);
		}

		/// <summary>
		/// Stops both timers and cancels the queue. For the first two interval entries (25 and 10
		/// M./s) it also sends an explicit stop command, and Application.DoEvents lets pending UI
		/// messages, such as Invoke calls from DeviceComm_DataReceived, run before the controls are
		/// re-enabled. The keep-alive then follows the same rule as in SetCommState.
		/// </summary>
		private void Stop_Measurement()
		{
			_trmDuration.Stop();
			_trmInterval.Stop();
			mGlobal.gl_DeviceComm.CancelCommunication(false);
			if (ddlInterval.SelectedIndex < 2) // 10/25 m./s
			{
				mGlobal.gl_DeviceComm.StartCommQueue(new DeviceCommand.CommandList(DeviceCommand.Commands.GetIntervalPressureStop), true);
				Application.DoEvents();
			}

			EnableControls(true);
			if (btnStart.Enabled && !_trmDuration.Enabled && mGlobal.gl_DeviceComm.Commands.Count == 0)
			{
				if (!_trmKeepAliveInterval.Enabled)
				{
					_trmKeepAliveInterval.Start();
				}
			}
			else
			{
				_trmKeepAliveInterval.Stop();
			}
		}

		/// <summary>
		/// false locks the control during recording or a memory read, and true unlocks it; Stop
		/// always gets the opposite state. The interval box is enabled only for the s, m and h
		/// modes, and the host's navigation and data menus follow the same flag.
		/// </summary>
		private void EnableControls(bool bolEnabled)
		{
			btnStart.Enabled = bolEnabled;
			btnStop.Enabled = !(bolEnabled);
			btnReset.Enabled = bolEnabled;
			btnClear.Enabled = bolEnabled;
			btnConnect.Enabled = bolEnabled;
			btnReadMem.Enabled = bolEnabled;
			btnClearMem.Enabled = bolEnabled;
			btnCalc.Enabled = bolEnabled;
			ddlInterval.Enabled = bolEnabled;
			txtInterval.Enabled = (bolEnabled & ddlInterval.SelectedItem.ToString().ToLower().IndexOf("m./s") == -1);
			ddlTemUnit.Enabled = bolEnabled;
			if (OutlookBarEnabled != null)
			{
				OutlookBarEnabled(bolEnabled);
			}
			if (MenuConfigEnabled != null)
			{
				MenuConfigEnabled(bolEnabled);
			}
			EnableDataMenu(bolEnabled);
		}

		/// <summary>
		/// A preview uses the preview form's LocalReport, while printing passes null. Without a
		/// reference device an offline Device_Proof is built from the text boxes. The reference
		/// date and time texts are joined and parsed, so empty boxes make Convert.ToDateTime throw,
		/// and the calling handlers show that error.
		/// </summary>
		public void PrintReport(bool bolPreview)
		{

			string strFile = mGlobal.GetReportPath();
			Printing pPrint = new Printing();

			frmPreview frmP = null;
			LocalReport lrP = null;
			if (bolPreview)
			{
				frmP = new frmPreview();
				lrP = frmP.Report;
			}
			IDevice Device = null;
			if (mGlobal.gl_ReferenceDevice == null)
			{
				Device = new Device_Proof();
				Device.DeviceType = txtDevice.Text;
				Device.SerialNo = txtSerNoReferenz.Text;
				Device.DeviceUnit = "";
				Device.Temperature = ((txtTempReferenz.Text != "") ? Conversions.ToDecimal(txtTempReferenz.Text) : (decimal?)null);
				Device.TemperatureUnit = (TempUnitItem)ddlTemUnit.SelectedItem;
				Device.Tolerance = Conversions.ToDecimal(txtKlasse.Text);
			}
			else
			{
				Device = mGlobal.gl_ReferenceDevice;
			}
			pPrint.PrintDataLoggerReport(strFile, mGlobal.GetTxt("ReportNameDataLogger"), DataLogger.Measurements, Convert.ToDateTime(txtRefDate.Text + " " + txtRefTime.Text), Device, _CurrentValuesUnit, grdMessungen.Columns["Temperature"].HeaderText, txtMeasurementDuration.Text, mGlobal.gl_AppSettings.GetValue<string>(AppSettings.Settings.ReportLogoFileName, mGlobal.gl_DefaultReportLogoFileName), mGlobal.gl_AppSettings.GetValue<string>(AppSettings.Settings.ReportAdressLine1, mGlobal.GetTxt("FirmAdress")), mGlobal.gl_AppSettings.GetValue<string>(AppSettings.Settings.ReportAdressLine2, mGlobal.GetTxt("RepFirmTel")), txtProofUserName.Text,DataLogger.Remark, lrP);
			if (bolPreview)
			{
				frmP.Show(this);
			}
		}

		/// <summary>
		/// Converts every stored Pressure value and every filled statistic box from
		/// _CurrentValuesUnit to NewUnit, rounding to DecimalPlaces. InitUnit must come last
		/// because each conversion reads the old unit; PressureNotComp is left in its original
		/// unit.
		/// </summary>
		private void ChangeAllMeasuredValues(string NewUnit, int DecimalPlaces)
		{

			foreach (DataRow row in DataLogger.Measurements.Rows)
			{
				row["Pressure"] = frmCalculator.CalcPressure(Conversions.ToDecimal(row["Pressure"]), _CurrentValuesUnit, NewUnit, DecimalPlaces);
			}
			if (!string.IsNullOrEmpty(txtPressure.Text))
			{
				txtPressure.Text = Conversions.ToString(frmCalculator.CalcPressure(Conversions.ToDecimal(txtPressure.Text), _CurrentValuesUnit, NewUnit, DecimalPlaces));
			}
			if (!string.IsNullOrEmpty(txtMin.Text))
			{
				txtMin.Text = Conversions.ToString(frmCalculator.CalcPressure(Conversions.ToDecimal(txtMin.Text), _CurrentValuesUnit, NewUnit, DecimalPlaces));
			}
			if (!string.IsNullOrEmpty(txtMax.Text))
			{
				txtMax.Text = Conversions.ToString(frmCalculator.CalcPressure(Conversions.ToDecimal(txtMax.Text), _CurrentValuesUnit, NewUnit, DecimalPlaces));
			}
			if (!string.IsNullOrEmpty(txtAverage.Text))
			{
				txtAverage.Text = Conversions.ToString(frmCalculator.CalcPressure(Conversions.ToDecimal(txtAverage.Text), _CurrentValuesUnit, NewUnit, DecimalPlaces));
			}
			if (!string.IsNullOrEmpty(txtDifference.Text))
			{
				txtDifference.Text = Conversions.ToString(frmCalculator.CalcPressure(Conversions.ToDecimal(txtDifference.Text), _CurrentValuesUnit, NewUnit, DecimalPlaces));
			}
			InitUnit(NewUnit);
		}

		/// <summary>
		/// Closes the port and forgets the reference device, so later replies are ignored by
		/// ProcessReceivedData until a new identity arrives; all device fields are then cleared.
		/// </summary>
		private void AbortConnection()
		{
			ClosePort();
			mGlobal.gl_ReferenceDevice = null;
			txtSerNoReferenz.Text = "";
			txtDevice.Text = "";
			txtDruckTo.Text = "";
			txtKlasse.Text = "";
			picBattery.Image = null;
			txtTempReferenz.Text = "";
			txtRefDate.Text = "";
			txtRefTime.Text = "";
			picDiffDate.Visible = false;
			picDiffTime.Visible = false;
			EnableDataMenu(true);
		}

		/// <summary>
		/// An enabled Save button means rows and a device exist, so the user is offered a save if
		/// the data was never saved. An active connection is ended through the connect button's
		/// toggle, and then communication is cancelled and the handlers are removed.
		/// </summary>
		public void ControlClosing()
		{
            if (!DataLogger.MeasurementsSavedId.HasValue & tsbSave.Enabled)
                SaveMeasurement(mGlobal.GetTxt("dlgSaveData"));
			if (mGlobal.gl_TryConnection)
			{
				btnConnect.PerformClick();
			}
			CancelCommunication();
			RemovedDeviceHandler();
		}


		/// <summary>
		/// The port is closed first; ControlClosing then offers the save, disconnects and
		/// unsubscribes.
		/// </summary>
		public void FormClosing()
		{
			ClosePort();
			ControlClosing();
		}

		/// <summary>
		/// Ends any active connection first, then asks before replacing unsaved rows. All column
		/// captions of the saved-series list are cleared and only date, remark, type and serial
		/// number are labelled. After a selection, GetMeasurementData refills Measurements and
		/// replaces the global reference device, and every box is rebuilt from the loaded rows.
		/// </summary>
		private void OpenMeasurementsData()
		{
			if (mGlobal.gl_TryConnection)
			{
				btnConnect.PerformClick();
			}

            if (!DataLogger.MeasurementsSavedId.HasValue && DataLogger.Measurements.Rows.Count > 0 && MessageBox.Show(mGlobal.GetTxt("WriteOverMeasurement"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
			{
				return;
			}

			//Sammlung der Messreihen mit allgemeinen Infos holen
			DataLogger.LoadAllSavedData();
			//Spaltenüberschrift auf null stellen
			foreach (DataColumn col in DataLogger.SavedMeasurements.Tables["Properties"].Columns)
			{
				col.Caption = "";
			}
			DataLogger.SavedMeasurements.Tables["Properties"].Columns["Date"].Caption = mGlobal.GetTxt("MeasureTime");
			DataLogger.SavedMeasurements.Tables["Properties"].Columns["Remark"].Caption = mGlobal.GetTxt("lblBemerkung");
			DataLogger.SavedMeasurements.Tables["Properties"].Columns["Device_Type"].Caption = mGlobal.GetTxt("lblType");
			DataLogger.SavedMeasurements.Tables["Properties"].Columns["Device_SerialNo"].Caption = mGlobal.GetTxt("lblSerienNo");
			//Messreihe in der Tabelle auswählen
			using (frmMeasurements f = new frmMeasurements(DataLogger))
			{
				if (f.ShowDialog(this) == DialogResult.OK)
				{
					string strProofUserName = "";
					if (DataLogger.GetMeasurementData(f.SelectedMeasurementId, ref mGlobal.gl_ReferenceDevice, ref strProofUserName))
					{
						txtDevice.Text = mGlobal.gl_ReferenceDevice.DeviceType;
						txtSerNoReferenz.Text = mGlobal.gl_ReferenceDevice.SerialNo;
						txtTempReferenz.Text = Conversions.ToString(mGlobal.gl_ReferenceDevice.Temperature.Value);
						ddlTemUnit.SelectedItem = mGlobal.gl_ReferenceDevice.TemperatureUnit;
						txtKlasse.Text = Conversions.ToString(mGlobal.gl_ReferenceDevice.Tolerance);
						txtDruckTo.Text = Conversions.ToString(mGlobal.gl_ReferenceDevice.Range.Value);
						lblUnitDevice.Text = mGlobal.gl_ReferenceDevice.DeviceUnit;
						txtMeasurementNum.Text = Conversions.ToString(DataLogger.Measurements.Rows.Count);

                        txtMin.Text = Conversions.ToString(DataLogger.Measurements.Compute("Min(Pressure)", ""));
                        txtMax.Text = Conversions.ToString(DataLogger.Measurements.Compute("Max(Pressure)", ""));
						txtProofUserName.Text = strProofUserName;
						// Date and time come from the first stored row, and the duration spans the
						// first to the last row.
						txtRefDate.Text = mGlobal.GetDateString(Conversions.ToDate(DataLogger.Measurements.Rows[0]["Time"]));
						txtRefTime.Text = Convert.ToDateTime(DataLogger.Measurements.Rows[0]["Time"]).ToShortTimeString();
						picDiffDate.Visible = false;
						picDiffTime.Visible = false;
						txtAverage.Text = Conversions.ToString(GetMeasurementsAverage());
						SetMeasurementDuration(Convert.ToDateTime(DataLogger.Measurements.Rows[0]["Time"]), Convert.ToDateTime(DataLogger.Measurements.Rows[DataLogger.Measurements.Rows.Count - 1]["Time"]));
						InitUnit(mGlobal.gl_ReferenceDevice.DeviceUnit);
						EnableDataMenu(true);
					}

				}
			}
		}

		/// <summary>
		/// With no rows it only informs the user. Already saved data swaps in an "already saved"
		/// question. An empty text with unsaved data saves without asking, while closing passes a
		/// question text. The remark dialog must end with OK before anything is written.
		/// </summary>
		private void SaveMeasurement(string strInfoText)
		{

			if (DataLogger.Measurements.Rows.Count < 1)
			{
				MessageBox.Show(mGlobal.GetTxt("dlgNoMeasurements"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

            if (DataLogger.MeasurementsSavedId.HasValue)
			{
				strInfoText = mGlobal.GetTxt("dlgDataSaved");
			}
			if (!string.IsNullOrEmpty(strInfoText) && MessageBox.Show(strInfoText, mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}

			if (ShowRemark(mGlobal.GetTxt("lblBemerkung")))
			{
				DataLogger.SaveData(mGlobal.gl_ReferenceDevice,txtProofUserName.Text);
				MessageBox.Show(mGlobal.GetTxt("dlgDataSave"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// The default file name is the report name with spaces turned into hyphens, an underscore
		/// and the reference date text; values are written in the current pressure unit with the
		/// selected temperature unit's name.
		/// </summary>
		private void ExportMeasurement()
		{

			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Title = mGlobal.GetTxt("mnuExportToCSV").Replace("&", "").Replace("...", "");
				dlg.CheckFileExists = false;
				dlg.OverwritePrompt = true;
				dlg.Filter = "Text (*.csv)|*.csv";
				dlg.DefaultExt = "csv";

				dlg.FileName = mGlobal.GetTxt("ReportNameDataLogger").Replace(" ", "-") + "_" + txtRefDate.Text;
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					DataLogger.SaveDataToCSV(dlg.FileName, _CurrentValuesUnit, ((TempUnitItem)ddlTemUnit.SelectedItem).Name);
				}
			}
		}

		/// <summary>
		/// Returns true and stores the edited text in DataLogger.Remark only when the dialog ends
		/// with OK; cancelling keeps the old remark.
		/// </summary>
		private bool ShowRemark(string strTitle)
		{
			using (frmRemark frm = new frmRemark(strTitle, DataLogger.Remark))
			{
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					DataLogger.Remark = frm.Value;
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		#region "Designer"

		/// <summary>
		/// Container for designer components such as the tooltip; it is released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		internal ToolStrip tbrMain;
		internal ToolStripButton tsbOpen;
		internal ToolStripButton tsbSave;
		internal ToolStripSeparator ToolStripSeparator1;
		internal Button btnStop;
		internal Button btnStart;
		internal Panel pnlData;
		internal GroupBox gbxDevice;
		internal TextBox txtDruckTo;
		internal PictureBox picDiffDate;
		internal TextBox txtTempReferenz;
		internal TextBox txtDevice;
		internal PictureBox picBattery;
		internal Label lblDeviceMax;
		internal Label lblTempReferenz;
		internal TextBox txtSerNoReferenz;
		internal Label lblTimeReferenz;
		internal Label lblDatumReferenz;
		internal Label lblTypeReferenz;
		internal Label lblSerNoReferenz;
		internal Label lblUnitDevice;
		internal GroupBox gbxData;
		internal ToolTip ToolTip1;
		internal ComboBox ddlTemUnit;
		internal Button btnConnect;
		internal PictureBox picComPortState;
		internal Label lblComPorts;
		internal ComboBox ddlCommPorts;
		internal Button btnClear;
		internal Label Label2;
		internal Label lblKlasse;
		internal TextBox txtKlasse;
		internal Label lblInterval;
		internal ComboBox ddlInterval;
		internal GroupBox gbxCurrent;
		internal Label lblMax;
		internal Label lblMin;
		internal Label lblAverage;
		internal Label lblDifference;
		internal Label lblPressure;
		/// <summary>
		/// Code elsewhere looks up columns by name ("Number", "Time", "Interval", "Pressure",
		/// "Temperature") to set header texts, so renaming a column here breaks those lookups.
		/// </summary>
		internal DataGridView grdMessungen;
		internal TextBox txtMax;
		internal TextBox txtMin;
		internal TextBox txtAverage;
		internal TextBox txtDifference;
		internal TextBox txtPressure;
		internal Button btnReset;
		internal TextBox txtInterval;
		internal Button btnReadMem;
		internal Button btnClearMem;
		internal TextBox txtMeasurementDuration;
		internal Label lblMeasurementDuration;
		internal Panel pnlCurrent;
		internal TextBox txtMeasurementNum;
		internal Label lblMeasurementNum;
		internal ToolStripButton tsbPrint;
		internal ToolStripSeparator ToolStripSeparator2;
		internal ToolStripButton tsbCalc;
		internal Button btnCalc;
		internal TextBox txtProofUserName;
		internal Label lblProofUserName;
		internal PictureBox picDiffTime;
		internal TextBox txtRefTime;
		internal TextBox txtRefDate;
		internal ToolStripButton tsbExportToCSV;
		internal ToolStripButton btnRemark;
		/// <summary>
		/// Each grid column binds through DataPropertyName to the Measurements column of the same
		/// name.
		/// </summary>
		private DataGridViewTextBoxColumn Number;
		private DataGridViewTextBoxColumn Time;
		private DataGridViewTextBoxColumn Interval;
		private DataGridViewTextBoxColumn Pressure;
		private DataGridViewTextBoxColumn Temperature;

		/// <summary>
		/// Builds the layout, places the controls and attaches the Click, Validating, Validated and
		/// SelectionChangeCommitted handlers. Timer handlers are attached separately in the
		/// constructor.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			this.tbrMain = new ToolStrip();
			this.tsbOpen = new ToolStripButton();
			this.tsbSave = new ToolStripButton();
			this.tsbExportToCSV = new ToolStripButton();
			this.ToolStripSeparator1 = new ToolStripSeparator();
			this.tsbPrint = new ToolStripButton();
			this.ToolStripSeparator2 = new ToolStripSeparator();
			this.btnRemark = new ToolStripButton();
			this.tsbCalc = new ToolStripButton();
			this.pnlData = new Panel();
			this.gbxCurrent = new GroupBox();
			this.pnlCurrent = new Panel();
			this.btnCalc = new Button();
			this.txtMeasurementNum = new TextBox();
			this.lblMeasurementNum = new Label();
			this.txtPressure = new TextBox();
			this.txtMeasurementDuration = new TextBox();
			this.lblPressure = new Label();
			this.lblMeasurementDuration = new Label();
			this.lblDifference = new Label();
			this.btnReadMem = new Button();
			this.lblAverage = new Label();
			this.btnClearMem = new Button();
			this.lblMin = new Label();
			this.btnReset = new Button();
			this.lblMax = new Label();
			this.txtMax = new TextBox();
			this.txtDifference = new TextBox();
			this.txtMin = new TextBox();
			this.txtAverage = new TextBox();
			this.gbxData = new GroupBox();
			this.txtInterval = new TextBox();
			this.grdMessungen = new DataGridView();
			this.lblInterval = new Label();
			this.ddlInterval = new ComboBox();
			this.gbxDevice = new GroupBox();
			this.txtRefTime = new TextBox();
			this.txtRefDate = new TextBox();
			this.picDiffTime = new PictureBox();
			this.txtProofUserName = new TextBox();
			this.lblProofUserName = new Label();
			this.Label2 = new Label();
			this.lblKlasse = new Label();
			this.txtKlasse = new TextBox();
			this.btnClear = new Button();
			this.ddlTemUnit = new ComboBox();
			this.txtDruckTo = new TextBox();
			this.picDiffDate = new PictureBox();
			this.txtTempReferenz = new TextBox();
			this.txtDevice = new TextBox();
			this.picBattery = new PictureBox();
			this.lblDeviceMax = new Label();
			this.lblTempReferenz = new Label();
			this.txtSerNoReferenz = new TextBox();
			this.lblTimeReferenz = new Label();
			this.lblDatumReferenz = new Label();
			this.lblTypeReferenz = new Label();
			this.lblSerNoReferenz = new Label();
			this.lblUnitDevice = new Label();
			this.ToolTip1 = new ToolTip(this.components);
			this.btnConnect = new Button();
			this.lblComPorts = new Label();
			this.ddlCommPorts = new ComboBox();
			this.picComPortState = new PictureBox();
			this.btnStop = new Button();
			this.btnStart = new Button();
			this.Number = new DataGridViewTextBoxColumn();
			this.Time = new DataGridViewTextBoxColumn();
			this.Interval = new DataGridViewTextBoxColumn();
			this.Pressure = new DataGridViewTextBoxColumn();
			this.Temperature = new DataGridViewTextBoxColumn();
			this.tbrMain.SuspendLayout();
			this.pnlData.SuspendLayout();
			this.gbxCurrent.SuspendLayout();
			this.pnlCurrent.SuspendLayout();
			this.gbxData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdMessungen)).BeginInit();
			this.gbxDevice.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picDiffTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picDiffDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBattery)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picComPortState)).BeginInit();
			this.SuspendLayout();
			//
			// tbrMain
			//
			this.tbrMain.GripStyle = ToolStripGripStyle.Hidden;
			this.tbrMain.ImageScalingSize = new Size(24, 24);
			this.tbrMain.Items.AddRange(new ToolStripItem[] { this.tsbOpen, this.tsbSave, this.tsbExportToCSV, this.ToolStripSeparator1, this.tsbPrint, this.ToolStripSeparator2, this.btnRemark, this.tsbCalc });
			this.tbrMain.Location = new Point(0, 0);
			this.tbrMain.Name = "tbrMain";
			this.tbrMain.Padding = new Padding(0, 0, 2, 0);
			this.tbrMain.Size = new Size(1032, 32);
			this.tbrMain.TabIndex = 3;
			this.tbrMain.Text = "ToolStrip1";
			//
			// tsbOpen
			//
			this.tsbOpen.Image = GardeRo.WinClient.Properties.Resources.open_16x16;
			this.tsbOpen.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbOpen.ImageTransparentColor = Color.Magenta;
			this.tsbOpen.Margin = new Padding(6, 1, 0, 2);
			this.tsbOpen.Name = "tsbOpen";
			this.tsbOpen.Size = new Size(101, 29);
			this.tsbOpen.Text = "tsbOpen";
			this.tsbOpen.Click += new EventHandler(this.tsbOpen_Click);
			//
			// tsbSave
			//
			this.tsbSave.Image = GardeRo.WinClient.Properties.Resources.Save_16x16;
			this.tsbSave.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbSave.ImageTransparentColor = Color.Magenta;
			this.tsbSave.Name = "tsbSave";
			this.tsbSave.Size = new Size(94, 29);
			this.tsbSave.Text = "tsbSave";
			this.tsbSave.Click += new EventHandler(this.tsbSave_Click);
			//
			// tsbExportToCSV
			//
			this.tsbExportToCSV.Image = GardeRo.WinClient.Properties.Resources.Export_16;
			this.tsbExportToCSV.ImageTransparentColor = Color.Magenta;
			this.tsbExportToCSV.Name = "tsbExportToCSV";
			this.tsbExportToCSV.Size = new Size(166, 29);
			this.tsbExportToCSV.Text = "tsbExportToCSV";
			this.tsbExportToCSV.Click += new EventHandler(this.tsbExportToCSV_Click);
			//
			// ToolStripSeparator1
			//
			this.ToolStripSeparator1.Name = "ToolStripSeparator1";
			this.ToolStripSeparator1.Size = new Size(6, 32);
			//
			// tsbPrint
			//
			this.tsbPrint.Image = GardeRo.WinClient.Properties.Resources.PreviewPrint_16;
			this.tsbPrint.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbPrint.ImageTransparentColor = Color.Magenta;
			this.tsbPrint.Name = "tsbPrint";
			this.tsbPrint.Size = new Size(93, 29);
			this.tsbPrint.Text = "tsbPrint";
			this.tsbPrint.Click += new EventHandler(this.tsbPrint_Click);
			//
			// ToolStripSeparator2
			//
			this.ToolStripSeparator2.Name = "ToolStripSeparator2";
			this.ToolStripSeparator2.Size = new Size(6, 32);
			//
			// btnRemark
			//
			this.btnRemark.Image = GardeRo.WinClient.Properties.Resources.Info2_16x16;
			this.btnRemark.ImageTransparentColor = Color.Magenta;
			this.btnRemark.Name = "btnRemark";
			this.btnRemark.Size = new Size(126, 29);
			this.btnRemark.Text = "btnRemark";
			this.btnRemark.Click += new EventHandler(this.btnRemark_Click);
			//
			// tsbCalc
			//
			this.tsbCalc.Image = GardeRo.WinClient.Properties.Resources.Calc_16px;
			this.tsbCalc.ImageAlign = ContentAlignment.MiddleLeft;
			this.tsbCalc.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbCalc.ImageTransparentColor = Color.Magenta;
			this.tsbCalc.Name = "tsbCalc";
			this.tsbCalc.Size = new Size(89, 29);
			this.tsbCalc.Text = "tsbCalc";
			this.tsbCalc.TextAlign = ContentAlignment.MiddleRight;
			this.tsbCalc.Click += new EventHandler(this.tsbCalc_Click);
			//
			// pnlData
			//
			this.pnlData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pnlData.AutoScroll = true;
			this.pnlData.BackColor = Color.White;
			this.pnlData.BorderStyle = BorderStyle.Fixed3D;
			this.pnlData.Controls.Add(this.gbxCurrent);
			this.pnlData.Controls.Add(this.gbxData);
			this.pnlData.Controls.Add(this.gbxDevice);
			this.pnlData.Location = new Point(0, 38);
			this.pnlData.Margin = new Padding(4, 5, 4, 5);
			this.pnlData.Name = "pnlData";
			this.pnlData.Size = new Size(1030, 789);
			this.pnlData.TabIndex = 106;
			//
			// gbxCurrent
			//
			this.gbxCurrent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.gbxCurrent.Controls.Add(this.pnlCurrent);
			this.gbxCurrent.Location = new Point(658, 242);
			this.gbxCurrent.Margin = new Padding(4, 5, 4, 5);
			this.gbxCurrent.Name = "gbxCurrent";
			this.gbxCurrent.Padding = new Padding(4, 5, 4, 5);
			this.gbxCurrent.Size = new Size(362, 538);
			this.gbxCurrent.TabIndex = 3;
			this.gbxCurrent.TabStop = false;
			this.gbxCurrent.Text = "gbxCurrent";
			//
			// pnlCurrent
			//
			this.pnlCurrent.AutoScroll = true;
			this.pnlCurrent.Controls.Add(this.btnCalc);
			this.pnlCurrent.Controls.Add(this.txtMeasurementNum);
			this.pnlCurrent.Controls.Add(this.lblMeasurementNum);
			this.pnlCurrent.Controls.Add(this.txtPressure);
			this.pnlCurrent.Controls.Add(this.txtMeasurementDuration);
			this.pnlCurrent.Controls.Add(this.lblPressure);
			this.pnlCurrent.Controls.Add(this.lblMeasurementDuration);
			this.pnlCurrent.Controls.Add(this.lblDifference);
			this.pnlCurrent.Controls.Add(this.btnReadMem);
			this.pnlCurrent.Controls.Add(this.lblAverage);
			this.pnlCurrent.Controls.Add(this.btnClearMem);
			this.pnlCurrent.Controls.Add(this.lblMin);
			this.pnlCurrent.Controls.Add(this.btnReset);
			this.pnlCurrent.Controls.Add(this.lblMax);
			this.pnlCurrent.Controls.Add(this.txtMax);
			this.pnlCurrent.Controls.Add(this.txtDifference);
			this.pnlCurrent.Controls.Add(this.txtMin);
			this.pnlCurrent.Controls.Add(this.txtAverage);
			this.pnlCurrent.Dock = DockStyle.Fill;
			this.pnlCurrent.Location = new Point(4, 24);
			this.pnlCurrent.Margin = new Padding(4, 5, 4, 5);
			this.pnlCurrent.Name = "pnlCurrent";
			this.pnlCurrent.Size = new Size(354, 509);
			this.pnlCurrent.TabIndex = 34;
			//
			// btnCalc
			//
			this.btnCalc.Image = GardeRo.WinClient.Properties.Resources.Calc_16px;
			this.btnCalc.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnCalc.Location = new Point(10, 431);
			this.btnCalc.Margin = new Padding(4, 5, 4, 5);
			this.btnCalc.Name = "btnCalc";
			this.btnCalc.Size = new Size(207, 37);
			this.btnCalc.TabIndex = 36;
			this.btnCalc.Text = "Button1";
			this.btnCalc.TextAlign = ContentAlignment.MiddleRight;
			this.btnCalc.UseVisualStyleBackColor = true;
			this.btnCalc.Click += new EventHandler(this.btnCalc_Click);
			//
			// txtMeasurementNum
			//
			this.txtMeasurementNum.BackColor = Color.LightYellow;
			this.txtMeasurementNum.Location = new Point(236, 243);
			this.txtMeasurementNum.Margin = new Padding(4, 5, 4, 5);
			this.txtMeasurementNum.MaxLength = 5;
			this.txtMeasurementNum.Name = "txtMeasurementNum";
			this.txtMeasurementNum.ReadOnly = true;
			this.txtMeasurementNum.Size = new Size(106, 26);
			this.txtMeasurementNum.TabIndex = 35;
			this.txtMeasurementNum.TabStop = false;
			this.txtMeasurementNum.TextAlign = HorizontalAlignment.Right;
			//
			// lblMeasurementNum
			//
			this.lblMeasurementNum.AutoSize = true;
			this.lblMeasurementNum.Location = new Point(6, 248);
			this.lblMeasurementNum.Margin = new Padding(4, 0, 4, 0);
			this.lblMeasurementNum.Name = "lblMeasurementNum";
			this.lblMeasurementNum.Size = new Size(155, 20);
			this.lblMeasurementNum.TabIndex = 34;
			this.lblMeasurementNum.Text = "lblMeasurementNum";
			//
			// txtPressure
			//
			this.txtPressure.BackColor = Color.LightYellow;
			this.txtPressure.Location = new Point(236, 45);
			this.txtPressure.Margin = new Padding(4, 5, 4, 5);
			this.txtPressure.MaxLength = 5;
			this.txtPressure.Name = "txtPressure";
			this.txtPressure.ReadOnly = true;
			this.txtPressure.Size = new Size(106, 26);
			this.txtPressure.TabIndex = 8;
			this.txtPressure.TabStop = false;
			this.txtPressure.TextAlign = HorizontalAlignment.Right;
			//
			// txtMeasurementDuration
			//
			this.txtMeasurementDuration.BackColor = Color.LightYellow;
			this.txtMeasurementDuration.Location = new Point(236, 5);
			this.txtMeasurementDuration.Margin = new Padding(4, 5, 4, 5);
			this.txtMeasurementDuration.MaxLength = 5;
			this.txtMeasurementDuration.Name = "txtMeasurementDuration";
			this.txtMeasurementDuration.ReadOnly = true;
			this.txtMeasurementDuration.Size = new Size(106, 26);
			this.txtMeasurementDuration.TabIndex = 33;
			this.txtMeasurementDuration.TabStop = false;
			this.txtMeasurementDuration.TextAlign = HorizontalAlignment.Right;
			//
			// lblPressure
			//
			this.lblPressure.AutoSize = true;
			this.lblPressure.Location = new Point(6, 49);
			this.lblPressure.Margin = new Padding(4, 0, 4, 0);
			this.lblPressure.Name = "lblPressure";
			this.lblPressure.Size = new Size(87, 20);
			this.lblPressure.TabIndex = 2;
			this.lblPressure.Text = "lblPressure";
			//
			// lblMeasurementDuration
			//
			this.lblMeasurementDuration.AutoSize = true;
			this.lblMeasurementDuration.Location = new Point(6, 9);
			this.lblMeasurementDuration.Margin = new Padding(4, 0, 4, 0);
			this.lblMeasurementDuration.Name = "lblMeasurementDuration";
			this.lblMeasurementDuration.Size = new Size(183, 20);
			this.lblMeasurementDuration.TabIndex = 32;
			this.lblMeasurementDuration.Text = "lblMeasurementDuration";
			//
			// lblDifference
			//
			this.lblDifference.AutoSize = true;
			this.lblDifference.Location = new Point(6, 89);
			this.lblDifference.Margin = new Padding(4, 0, 4, 0);
			this.lblDifference.Name = "lblDifference";
			this.lblDifference.Size = new Size(98, 20);
			this.lblDifference.TabIndex = 3;
			this.lblDifference.Text = "lblDifference";
			//
			// btnReadMem
			//
			this.btnReadMem.Image = GardeRo.WinClient.Properties.Resources.ReadMem_16;
			this.btnReadMem.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnReadMem.Location = new Point(10, 292);
			this.btnReadMem.Margin = new Padding(4, 5, 4, 5);
			this.btnReadMem.Name = "btnReadMem";
			this.btnReadMem.Size = new Size(207, 37);
			this.btnReadMem.TabIndex = 1;
			this.btnReadMem.Text = "btnReadMem";
			this.btnReadMem.TextAlign = ContentAlignment.MiddleRight;
			this.btnReadMem.UseVisualStyleBackColor = true;
			this.btnReadMem.Click += new EventHandler(this.btnReadMem_Click);
			//
			// lblAverage
			//
			this.lblAverage.AutoSize = true;
			this.lblAverage.Location = new Point(6, 129);
			this.lblAverage.Margin = new Padding(4, 0, 4, 0);
			this.lblAverage.Name = "lblAverage";
			this.lblAverage.Size = new Size(83, 20);
			this.lblAverage.TabIndex = 4;
			this.lblAverage.Text = "lblAverage";
			//
			// btnClearMem
			//
			this.btnClearMem.Image = GardeRo.WinClient.Properties.Resources.ClearMem_16;
			this.btnClearMem.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnClearMem.Location = new Point(10, 338);
			this.btnClearMem.Margin = new Padding(4, 5, 4, 5);
			this.btnClearMem.Name = "btnClearMem";
			this.btnClearMem.Size = new Size(207, 37);
			this.btnClearMem.TabIndex = 2;
			this.btnClearMem.Text = "btnClearMem";
			this.btnClearMem.TextAlign = ContentAlignment.MiddleRight;
			this.btnClearMem.UseVisualStyleBackColor = true;
			this.btnClearMem.Click += new EventHandler(this.btnClearMem_Click);
			//
			// lblMin
			//
			this.lblMin.AutoSize = true;
			this.lblMin.Location = new Point(6, 169);
			this.lblMin.Margin = new Padding(4, 0, 4, 0);
			this.lblMin.Name = "lblMin";
			this.lblMin.Size = new Size(49, 20);
			this.lblMin.TabIndex = 5;
			this.lblMin.Text = "lblMin";
			//
			// btnReset
			//
			this.btnReset.Image = GardeRo.WinClient.Properties.Resources.Delete_16;
			this.btnReset.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnReset.Location = new Point(10, 385);
			this.btnReset.Margin = new Padding(4, 5, 4, 5);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new Size(207, 37);
			this.btnReset.TabIndex = 3;
			this.btnReset.Text = "btnReset";
			this.btnReset.TextAlign = ContentAlignment.MiddleRight;
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new EventHandler(this.btnReset_Click);
			//
			// lblMax
			//
			this.lblMax.AutoSize = true;
			this.lblMax.Location = new Point(6, 209);
			this.lblMax.Margin = new Padding(4, 0, 4, 0);
			this.lblMax.Name = "lblMax";
			this.lblMax.Size = new Size(53, 20);
			this.lblMax.TabIndex = 6;
			this.lblMax.Text = "lblMax";
			//
			// txtMax
			//
			this.txtMax.BackColor = Color.LightYellow;
			this.txtMax.Location = new Point(236, 205);
			this.txtMax.Margin = new Padding(4, 5, 4, 5);
			this.txtMax.MaxLength = 5;
			this.txtMax.Name = "txtMax";
			this.txtMax.ReadOnly = true;
			this.txtMax.Size = new Size(106, 26);
			this.txtMax.TabIndex = 12;
			this.txtMax.TabStop = false;
			this.txtMax.TextAlign = HorizontalAlignment.Right;
			//
			// txtDifference
			//
			this.txtDifference.BackColor = Color.LightYellow;
			this.txtDifference.Location = new Point(236, 85);
			this.txtDifference.Margin = new Padding(4, 5, 4, 5);
			this.txtDifference.MaxLength = 5;
			this.txtDifference.Name = "txtDifference";
			this.txtDifference.ReadOnly = true;
			this.txtDifference.Size = new Size(106, 26);
			this.txtDifference.TabIndex = 9;
			this.txtDifference.TabStop = false;
			this.txtDifference.TextAlign = HorizontalAlignment.Right;
			//
			// txtMin
			//
			this.txtMin.BackColor = Color.LightYellow;
			this.txtMin.Location = new Point(236, 165);
			this.txtMin.Margin = new Padding(4, 5, 4, 5);
			this.txtMin.MaxLength = 5;
			this.txtMin.Name = "txtMin";
			this.txtMin.ReadOnly = true;
			this.txtMin.Size = new Size(106, 26);
			this.txtMin.TabIndex = 11;
			this.txtMin.TabStop = false;
			this.txtMin.TextAlign = HorizontalAlignment.Right;
			//
			// txtAverage
			//
			this.txtAverage.BackColor = Color.LightYellow;
			this.txtAverage.Location = new Point(236, 125);
			this.txtAverage.Margin = new Padding(4, 5, 4, 5);
			this.txtAverage.MaxLength = 5;
			this.txtAverage.Name = "txtAverage";
			this.txtAverage.ReadOnly = true;
			this.txtAverage.Size = new Size(106, 26);
			this.txtAverage.TabIndex = 10;
			this.txtAverage.TabStop = false;
			this.txtAverage.TextAlign = HorizontalAlignment.Right;
			//
			// gbxData
			//
			this.gbxData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.gbxData.Controls.Add(this.txtInterval);
			this.gbxData.Controls.Add(this.grdMessungen);
			this.gbxData.Controls.Add(this.lblInterval);
			this.gbxData.Controls.Add(this.ddlInterval);
			this.gbxData.Location = new Point(12, 242);
			this.gbxData.Margin = new Padding(4, 5, 4, 5);
			this.gbxData.Name = "gbxData";
			this.gbxData.Padding = new Padding(4, 5, 4, 5);
			this.gbxData.Size = new Size(636, 538);
			this.gbxData.TabIndex = 2;
			this.gbxData.TabStop = false;
			//
			// txtInterval
			//
			this.txtInterval.Location = new Point(189, 28);
			this.txtInterval.Margin = new Padding(4, 5, 4, 5);
			this.txtInterval.MaxLength = 4;
			this.txtInterval.Name = "txtInterval";
			this.txtInterval.Size = new Size(48, 26);
			this.txtInterval.TabIndex = 1;
			this.txtInterval.TextAlign = HorizontalAlignment.Right;
			this.txtInterval.Validating += new CancelEventHandler(this.txtInterval_Validating);
			//
			// grdMessungen
			//
			this.grdMessungen.AllowUserToAddRows = false;
			this.grdMessungen.AllowUserToDeleteRows = false;
			this.grdMessungen.AllowUserToResizeColumns = false;
			this.grdMessungen.AllowUserToResizeRows = false;
			this.grdMessungen.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.grdMessungen.BackgroundColor = Color.White;
			this.grdMessungen.BorderStyle = BorderStyle.Fixed3D;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = SystemColors.Control;
			dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
			this.grdMessungen.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.grdMessungen.ColumnHeadersHeight = 36;
			this.grdMessungen.Columns.AddRange(new DataGridViewColumn[] { this.Number, this.Time, this.Interval, this.Pressure, this.Temperature });
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Window;
			dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.grdMessungen.DefaultCellStyle = dataGridViewCellStyle2;
			this.grdMessungen.Location = new Point(9, 69);
			this.grdMessungen.Margin = new Padding(4, 5, 4, 5);
			this.grdMessungen.MultiSelect = false;
			this.grdMessungen.Name = "grdMessungen";
			this.grdMessungen.ReadOnly = true;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Control;
			dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			this.grdMessungen.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.grdMessungen.RowHeadersVisible = false;
			this.grdMessungen.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
			this.grdMessungen.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.Moccasin;
			this.grdMessungen.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
			this.grdMessungen.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.grdMessungen.Size = new Size(618, 460);
			this.grdMessungen.TabIndex = 3;
			//
			// lblInterval
			//
			this.lblInterval.AutoSize = true;
			this.lblInterval.Location = new Point(10, 32);
			this.lblInterval.Margin = new Padding(4, 0, 4, 0);
			this.lblInterval.Name = "lblInterval";
			this.lblInterval.Size = new Size(76, 20);
			this.lblInterval.TabIndex = 1;
			this.lblInterval.Text = "lblInterval";
			//
			// ddlInterval
			//
			this.ddlInterval.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ddlInterval.FormattingEnabled = true;
			this.ddlInterval.Location = new Point(243, 28);
			this.ddlInterval.Margin = new Padding(4, 5, 4, 5);
			this.ddlInterval.Name = "ddlInterval";
			this.ddlInterval.Size = new Size(103, 28);
			this.ddlInterval.TabIndex = 2;
			this.ddlInterval.SelectionChangeCommitted += new EventHandler(this.ddlInterval_SelectionChangeCommitted);
			//
			// gbxDevice
			//
			this.gbxDevice.Controls.Add(this.txtRefTime);
			this.gbxDevice.Controls.Add(this.txtRefDate);
			this.gbxDevice.Controls.Add(this.picDiffTime);
			this.gbxDevice.Controls.Add(this.txtProofUserName);
			this.gbxDevice.Controls.Add(this.lblProofUserName);
			this.gbxDevice.Controls.Add(this.Label2);
			this.gbxDevice.Controls.Add(this.lblKlasse);
			this.gbxDevice.Controls.Add(this.txtKlasse);
			this.gbxDevice.Controls.Add(this.btnClear);
			this.gbxDevice.Controls.Add(this.ddlTemUnit);
			this.gbxDevice.Controls.Add(this.txtDruckTo);
			this.gbxDevice.Controls.Add(this.picDiffDate);
			this.gbxDevice.Controls.Add(this.txtTempReferenz);
			this.gbxDevice.Controls.Add(this.txtDevice);
			this.gbxDevice.Controls.Add(this.picBattery);
			this.gbxDevice.Controls.Add(this.lblDeviceMax);
			this.gbxDevice.Controls.Add(this.lblTempReferenz);
			this.gbxDevice.Controls.Add(this.txtSerNoReferenz);
			this.gbxDevice.Controls.Add(this.lblTimeReferenz);
			this.gbxDevice.Controls.Add(this.lblDatumReferenz);
			this.gbxDevice.Controls.Add(this.lblTypeReferenz);
			this.gbxDevice.Controls.Add(this.lblSerNoReferenz);
			this.gbxDevice.Controls.Add(this.lblUnitDevice);
			this.gbxDevice.Location = new Point(12, 5);
			this.gbxDevice.Margin = new Padding(4, 5, 4, 5);
			this.gbxDevice.Name = "gbxDevice";
			this.gbxDevice.Padding = new Padding(4, 5, 4, 5);
			this.gbxDevice.Size = new Size(1008, 228);
			this.gbxDevice.TabIndex = 1;
			this.gbxDevice.TabStop = false;
			//
			// txtRefTime
			//
			this.txtRefTime.Location = new Point(544, 65);
			this.txtRefTime.Margin = new Padding(4, 5, 4, 5);
			this.txtRefTime.MaxLength = 20;
			this.txtRefTime.Name = "txtRefTime";
			this.txtRefTime.ReadOnly = true;
			this.txtRefTime.Size = new Size(56, 26);
			this.txtRefTime.TabIndex = 54;
			this.txtRefTime.TabStop = false;
			//
			// txtRefDate
			//
			this.txtRefDate.Location = new Point(189, 65);
			this.txtRefDate.Margin = new Padding(4, 5, 4, 5);
			this.txtRefDate.MaxLength = 20;
			this.txtRefDate.Name = "txtRefDate";
			this.txtRefDate.ReadOnly = true;
			this.txtRefDate.Size = new Size(132, 26);
			this.txtRefDate.TabIndex = 53;
			this.txtRefDate.TabStop = false;
			//
			// picDiffTime
			//
			this.picDiffTime.Image = GardeRo.WinClient.Properties.Resources.wrong_24x24;
			this.picDiffTime.Location = new Point(606, 62);
			this.picDiffTime.Margin = new Padding(4, 5, 4, 5);
			this.picDiffTime.Name = "picDiffTime";
			this.picDiffTime.Size = new Size(36, 37);
			this.picDiffTime.TabIndex = 49;
			this.picDiffTime.TabStop = false;
			this.picDiffTime.Visible = false;
			//
			// txtProofUserName
			//
			this.txtProofUserName.Location = new Point(189, 183);
			this.txtProofUserName.Margin = new Padding(4, 5, 4, 5);
			this.txtProofUserName.MaxLength = 50;
			this.txtProofUserName.Name = "txtProofUserName";
			this.txtProofUserName.Size = new Size(169, 26);
			this.txtProofUserName.TabIndex = 10;
			//
			// lblProofUserName
			//
			this.lblProofUserName.AutoSize = true;
			this.lblProofUserName.Location = new Point(10, 188);
			this.lblProofUserName.Margin = new Padding(4, 0, 4, 0);
			this.lblProofUserName.Name = "lblProofUserName";
			this.lblProofUserName.Size = new Size(118, 20);
			this.lblProofUserName.TabIndex = 48;
			this.lblProofUserName.Text = "lblPrueferName";
			//
			// Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.Location = new Point(238, 108);
			this.Label2.Margin = new Padding(4, 0, 4, 0);
			this.Label2.Name = "Label2";
			this.Label2.Size = new Size(56, 20);
			this.Label2.TabIndex = 37;
			this.Label2.Text = "% F.S.";
			//
			// lblKlasse
			//
			this.lblKlasse.AutoSize = true;
			this.lblKlasse.Location = new Point(10, 108);
			this.lblKlasse.Margin = new Padding(4, 0, 4, 0);
			this.lblKlasse.Name = "lblKlasse";
			this.lblKlasse.Size = new Size(71, 20);
			this.lblKlasse.TabIndex = 36;
			this.lblKlasse.Text = "lblKlasse";
			//
			// txtKlasse
			//
			this.txtKlasse.Location = new Point(189, 103);
			this.txtKlasse.Margin = new Padding(4, 5, 4, 5);
			this.txtKlasse.MaxLength = 5;
			this.txtKlasse.Name = "txtKlasse";
			this.txtKlasse.ReadOnly = true;
			this.txtKlasse.Size = new Size(48, 26);
			this.txtKlasse.TabIndex = 5;
			this.txtKlasse.TabStop = false;
			this.txtKlasse.TextAlign = HorizontalAlignment.Right;
			//
			// btnClear
			//
			this.btnClear.Image = GardeRo.WinClient.Properties.Resources.refresh_16px;
			this.btnClear.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnClear.Location = new Point(543, 138);
			this.btnClear.Margin = new Padding(4, 5, 4, 5);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new Size(164, 37);
			this.btnClear.TabIndex = 9;
			this.btnClear.Text = "btnClear";
			this.btnClear.TextAlign = ContentAlignment.MiddleRight;
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new EventHandler(this.btnClear_Click);
			//
			// ddlTemUnit
			//
			this.ddlTemUnit.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ddlTemUnit.FormattingEnabled = true;
			this.ddlTemUnit.Location = new Point(604, 103);
			this.ddlTemUnit.Margin = new Padding(4, 5, 4, 5);
			this.ddlTemUnit.Name = "ddlTemUnit";
			this.ddlTemUnit.Size = new Size(54, 28);
			this.ddlTemUnit.TabIndex = 7;
			this.ddlTemUnit.SelectionChangeCommitted += new EventHandler(this.ddlTemUnit_SelectionChangeCommitted);
			//
			// txtDruckTo
			//
			this.txtDruckTo.Location = new Point(189, 143);
			this.txtDruckTo.Margin = new Padding(4, 5, 4, 5);
			this.txtDruckTo.MaxLength = 5;
			this.txtDruckTo.Name = "txtDruckTo";
			this.txtDruckTo.ReadOnly = true;
			this.txtDruckTo.Size = new Size(130, 26);
			this.txtDruckTo.TabIndex = 8;
			this.txtDruckTo.TabStop = false;
			this.txtDruckTo.TextAlign = HorizontalAlignment.Right;
			//
			// picDiffDate
			//
			this.picDiffDate.Image = GardeRo.WinClient.Properties.Resources.wrong_24x24;
			this.picDiffDate.Location = new Point(326, 62);
			this.picDiffDate.Margin = new Padding(4, 5, 4, 5);
			this.picDiffDate.Name = "picDiffDate";
			this.picDiffDate.Size = new Size(36, 37);
			this.picDiffDate.TabIndex = 27;
			this.picDiffDate.TabStop = false;
			this.picDiffDate.Visible = false;
			//
			// txtTempReferenz
			//
			this.txtTempReferenz.Location = new Point(544, 103);
			this.txtTempReferenz.Margin = new Padding(4, 5, 4, 5);
			this.txtTempReferenz.MaxLength = 5;
			this.txtTempReferenz.Name = "txtTempReferenz";
			this.txtTempReferenz.ReadOnly = true;
			this.txtTempReferenz.Size = new Size(56, 26);
			this.txtTempReferenz.TabIndex = 6;
			this.txtTempReferenz.TabStop = false;
			this.txtTempReferenz.TextAlign = HorizontalAlignment.Right;
			this.txtTempReferenz.Validating += new CancelEventHandler(this.txtTempReferenz_Validating);
			this.txtTempReferenz.Validated += new EventHandler(this.txtTempReferenz_Validated);
			//
			// txtDevice
			//
			this.txtDevice.BackColor = SystemColors.Control;
			this.txtDevice.Location = new Point(544, 23);
			this.txtDevice.Margin = new Padding(4, 5, 4, 5);
			this.txtDevice.MaxLength = 20;
			this.txtDevice.Name = "txtDevice";
			this.txtDevice.ReadOnly = true;
			this.txtDevice.Size = new Size(187, 26);
			this.txtDevice.TabIndex = 2;
			this.txtDevice.TabStop = false;
			//
			// picBattery
			//
			this.picBattery.Location = new Point(324, 23);
			this.picBattery.Margin = new Padding(4, 5, 4, 5);
			this.picBattery.Name = "picBattery";
			this.picBattery.Size = new Size(30, 31);
			this.picBattery.TabIndex = 25;
			this.picBattery.TabStop = false;
			//
			// lblDeviceMax
			//
			this.lblDeviceMax.AutoSize = true;
			this.lblDeviceMax.Location = new Point(10, 148);
			this.lblDeviceMax.Margin = new Padding(4, 0, 4, 0);
			this.lblDeviceMax.Name = "lblDeviceMax";
			this.lblDeviceMax.Size = new Size(101, 20);
			this.lblDeviceMax.TabIndex = 22;
			this.lblDeviceMax.Text = "lblDeviceMax";
			//
			// lblTempReferenz
			//
			this.lblTempReferenz.AutoSize = true;
			this.lblTempReferenz.Location = new Point(381, 108);
			this.lblTempReferenz.Margin = new Padding(4, 0, 4, 0);
			this.lblTempReferenz.Name = "lblTempReferenz";
			this.lblTempReferenz.Size = new Size(130, 20);
			this.lblTempReferenz.TabIndex = 9;
			this.lblTempReferenz.Text = "lblTempReferenz";
			//
			// txtSerNoReferenz
			//
			this.txtSerNoReferenz.BackColor = SystemColors.Control;
			this.txtSerNoReferenz.Location = new Point(189, 23);
			this.txtSerNoReferenz.Margin = new Padding(4, 5, 4, 5);
			this.txtSerNoReferenz.MaxLength = 20;
			this.txtSerNoReferenz.Name = "txtSerNoReferenz";
			this.txtSerNoReferenz.ReadOnly = true;
			this.txtSerNoReferenz.Size = new Size(132, 26);
			this.txtSerNoReferenz.TabIndex = 1;
			this.txtSerNoReferenz.TabStop = false;
			//
			// lblTimeReferenz
			//
			this.lblTimeReferenz.AutoSize = true;
			this.lblTimeReferenz.Location = new Point(381, 69);
			this.lblTimeReferenz.Margin = new Padding(4, 0, 4, 0);
			this.lblTimeReferenz.Name = "lblTimeReferenz";
			this.lblTimeReferenz.Size = new Size(124, 20);
			this.lblTimeReferenz.TabIndex = 7;
			this.lblTimeReferenz.Text = "lblTimeReferenz";
			//
			// lblDatumReferenz
			//
			this.lblDatumReferenz.AutoSize = true;
			this.lblDatumReferenz.Location = new Point(10, 69);
			this.lblDatumReferenz.Margin = new Padding(4, 0, 4, 0);
			this.lblDatumReferenz.Name = "lblDatumReferenz";
			this.lblDatumReferenz.Size = new Size(72, 20);
			this.lblDatumReferenz.TabIndex = 4;
			this.lblDatumReferenz.Text = "lblDatum";
			//
			// lblTypeReferenz
			//
			this.lblTypeReferenz.AutoSize = true;
			this.lblTypeReferenz.Location = new Point(381, 28);
			this.lblTypeReferenz.Margin = new Padding(4, 0, 4, 0);
			this.lblTypeReferenz.Name = "lblTypeReferenz";
			this.lblTypeReferenz.Size = new Size(58, 20);
			this.lblTypeReferenz.TabIndex = 1;
			this.lblTypeReferenz.Text = "lblType";
			//
			// lblSerNoReferenz
			//
			this.lblSerNoReferenz.AutoSize = true;
			this.lblSerNoReferenz.Location = new Point(10, 28);
			this.lblSerNoReferenz.Margin = new Padding(4, 0, 4, 0);
			this.lblSerNoReferenz.Name = "lblSerNoReferenz";
			this.lblSerNoReferenz.Size = new Size(69, 20);
			this.lblSerNoReferenz.TabIndex = 0;
			this.lblSerNoReferenz.Text = "lblSerNo";
			//
			// lblUnitDevice
			//
			this.lblUnitDevice.Location = new Point(321, 148);
			this.lblUnitDevice.Margin = new Padding(4, 0, 4, 0);
			this.lblUnitDevice.Name = "lblUnitDevice";
			this.lblUnitDevice.Size = new Size(74, 26);
			this.lblUnitDevice.TabIndex = 18;
			this.lblUnitDevice.Text = "mbar";
			//
			// btnConnect
			//
			this.btnConnect.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnConnect.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnConnect.Location = new Point(15, 838);
			this.btnConnect.Margin = new Padding(4, 5, 4, 5);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Padding = new Padding(4, 0, 0, 0);
			this.btnConnect.Size = new Size(166, 55);
			this.btnConnect.TabIndex = 110;
			this.btnConnect.Text = "btnConnect";
			this.btnConnect.TextAlign = ContentAlignment.MiddleRight;
			this.btnConnect.UseVisualStyleBackColor = true;
			this.btnConnect.Click += new EventHandler(this.btnConnect_Click);
			//
			// lblComPorts
			//
			this.lblComPorts.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblComPorts.AutoSize = true;
			this.lblComPorts.Location = new Point(204, 857);
			this.lblComPorts.Margin = new Padding(4, 0, 4, 0);
			this.lblComPorts.Name = "lblComPorts";
			this.lblComPorts.Size = new Size(94, 20);
			this.lblComPorts.TabIndex = 112;
			this.lblComPorts.Text = "lblComPorts";
			//
			// ddlCommPorts
			//
			this.ddlCommPorts.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.ddlCommPorts.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ddlCommPorts.FormattingEnabled = true;
			this.ddlCommPorts.Location = new Point(327, 851);
			this.ddlCommPorts.Margin = new Padding(4, 5, 4, 5);
			this.ddlCommPorts.Name = "ddlCommPorts";
			this.ddlCommPorts.Size = new Size(92, 28);
			this.ddlCommPorts.TabIndex = 111;
			this.ddlCommPorts.SelectionChangeCommitted += new EventHandler(this.ddlCommPorts_SelectionChangeCommitted);
			//
			// picComPortState
			//
			this.picComPortState.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.picComPortState.Location = new Point(428, 842);
			this.picComPortState.Margin = new Padding(4, 5, 4, 5);
			this.picComPortState.Name = "picComPortState";
			this.picComPortState.Size = new Size(48, 49);
			this.picComPortState.SizeMode = PictureBoxSizeMode.CenterImage;
			this.picComPortState.TabIndex = 113;
			this.picComPortState.TabStop = false;
			//
			// btnStop
			//
			this.btnStop.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnStop.DialogResult = DialogResult.Cancel;
			this.btnStop.Enabled = false;
			this.btnStop.Image = GardeRo.WinClient.Properties.Resources.Stop_32x32;
			this.btnStop.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnStop.Location = new Point(860, 838);
			this.btnStop.Margin = new Padding(4, 5, 4, 5);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new Size(150, 55);
			this.btnStop.TabIndex = 105;
			this.btnStop.Text = "btnStop";
			this.btnStop.TextAlign = ContentAlignment.MiddleRight;
			this.btnStop.UseVisualStyleBackColor = true;
			this.btnStop.Click += new EventHandler(this.btnStop_Click);
			//
			// btnStart
			//
			this.btnStart.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnStart.Image = GardeRo.WinClient.Properties.Resources.Start_32x32;
			this.btnStart.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnStart.Location = new Point(698, 838);
			this.btnStart.Margin = new Padding(4, 5, 4, 5);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new Size(150, 55);
			this.btnStart.TabIndex = 104;
			this.btnStart.Text = "btnStart";
			this.btnStart.TextAlign = ContentAlignment.MiddleRight;
			this.btnStart.UseVisualStyleBackColor = true;
			this.btnStart.Click += new EventHandler(this.btnStart_Click);
			//
			// Number
			//
			this.Number.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.Number.DataPropertyName = "Number";
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.Number.DefaultCellStyle = dataGridViewCellStyle4;
			this.Number.HeaderText = "Number";
			this.Number.MinimumWidth = 10;
			this.Number.Name = "Number";
			this.Number.ReadOnly = true;
			this.Number.Resizable = DataGridViewTriState.True;
			this.Number.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Number.Width = 50;
			//
			// Time
			//
			this.Time.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.Time.DataPropertyName = "Time";
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle5.Format = "G";
			dataGridViewCellStyle5.NullValue = null;
			this.Time.DefaultCellStyle = dataGridViewCellStyle5;
			this.Time.HeaderText = "Time";
			this.Time.MinimumWidth = 135;
			this.Time.Name = "Time";
			this.Time.ReadOnly = true;
			this.Time.Resizable = DataGridViewTriState.True;
			this.Time.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Time.Width = 135;
			//
			// Interval
			//
			this.Interval.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.Interval.DataPropertyName = "Interval";
			this.Interval.HeaderText = "Interval";
			this.Interval.Name = "Interval";
			this.Interval.ReadOnly = true;
			this.Interval.Resizable = DataGridViewTriState.True;
			this.Interval.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Interval.Width = 60;
			//
			// Pressure
			//
			this.Pressure.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.Pressure.DataPropertyName = "Pressure";
			dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.Pressure.DefaultCellStyle = dataGridViewCellStyle6;
			this.Pressure.HeaderText = "Pressure";
			this.Pressure.MinimumWidth = 50;
			this.Pressure.Name = "Pressure";
			this.Pressure.ReadOnly = true;
			this.Pressure.Resizable = DataGridViewTriState.True;
			this.Pressure.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Pressure.Width = 90;
			//
			// Temperature
			//
			this.Temperature.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.Temperature.DataPropertyName = "Temperature";
			dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.Temperature.DefaultCellStyle = dataGridViewCellStyle7;
			this.Temperature.HeaderText = "Temperature";
			this.Temperature.MinimumWidth = 20;
			this.Temperature.Name = "Temperature";
			this.Temperature.ReadOnly = true;
			this.Temperature.Resizable = DataGridViewTriState.True;
			this.Temperature.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Temperature.Width = 50;
			//
			// ucDataLogger
			//
			this.AutoScaleDimensions = new SizeF(9F, 20F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.btnStart);
			this.Controls.Add(this.btnConnect);
			this.Controls.Add(this.picComPortState);
			this.Controls.Add(this.pnlData);
			this.Controls.Add(this.lblComPorts);
			this.Controls.Add(this.ddlCommPorts);
			this.Controls.Add(this.tbrMain);
			this.Margin = new Padding(4, 5, 4, 5);
			this.Name = "ucDataLogger";
			this.Size = new Size(1032, 905);
			this.tbrMain.ResumeLayout(false);
			this.tbrMain.PerformLayout();
			this.pnlData.ResumeLayout(false);
			this.gbxCurrent.ResumeLayout(false);
			this.pnlCurrent.ResumeLayout(false);
			this.pnlCurrent.PerformLayout();
			this.gbxData.ResumeLayout(false);
			this.gbxData.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdMessungen)).EndInit();
			this.gbxDevice.ResumeLayout(false);
			this.gbxDevice.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picDiffTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picDiffDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBattery)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picComPortState)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
