/*
 * Runs a pressure-calibration session in one Windows Forms screen: the left half shows a reference
 * device read over a shared serial link, and the right half shows the proof device whose readings
 * the user types in. Device replies arrive through DeviceComm_DataReceived, are moved onto the UI
 * thread and handled by ProcessReceivedData. That method updates the reference fields and then
 * calls SetCommState, which enables Start and drives the keep-alive and connect-timeout timers.
 * Start at step 0 validates both input groups and calls InitMeasurement(true), which rebuilds the
 * Measurement tables and starts pressure polling. Each later Start or Return press calls
 * NextMeasurementStep until Measurement reports the end. The Measurement object,
 * CurrentProofDevice and the mGlobal device globals are state shared by every handler. InitForm
 * must run before use, and FormClosing or ControlClosing must run last so the handlers on the
 * shared comm object are removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GardeRo.Calibrator
{
    /// <summary>
    /// As an IScreenModule the control reports its type to the host and raises the Menu*Enabled and
    /// OutlookBarEnabled events, so the host can grey out its own menus and navigation while a run
    /// is in progress.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class ucCali :
        System.Windows.Forms.UserControl, GardeRo.WinClient.Forms.IScreenModule
    {
        /// <summary>
        /// Set when a battery-state reply arrives. During a run the pressure loop compares it with
        /// the current time, and when more than one minute has passed it adds identity, temperature
        /// and battery queries ahead of the next pressure request; for example, a last reading at
        /// 10:00:00 and a reply at 10:01:05 gives about 1.08 minutes, so the longer list is queued.
        /// </summary>
        private DateTime? _dteLastBatteryTime;
        /// <summary>
        /// Parameterless delegate used to wrap the lambda handed to Control.Invoke, which needs a
        /// concrete delegate type rather than a bare lambda.
        /// </summary>
        private delegate void ToDoDelegate();
        // UserControl overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The components container owns ToolTip1, which is created with it in
                // InitializeComponent, so disposing the container also releases the tooltip.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                // Runs in finally so the base control and its child controls are released even if
                // disposing the container throws.
                base.Dispose(disposing);
            }
        }

        // Erforderlich fÃ¼r den Windows Form-Designer
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The whole main toolbar; InitMeasurement disables it for the duration of a run, so open,
        /// save, export, print and remark cannot be used mid-measurement.
        /// </summary>
        internal System.Windows.Forms.ToolStrip tbrMain;
        internal System.Windows.Forms.ToolStripButton tsbOpen;
        internal System.Windows.Forms.ToolStripButton tsbSave;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
        internal System.Windows.Forms.ToolStripButton tsbPrint;
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
        internal System.Windows.Forms.Panel pnlPrueflingWerte;
        internal System.Windows.Forms.Label lblMessungPruefling;
        /// <summary>
        /// The only grid the user types into. Whole-grid ReadOnly is toggled by InitMeasurement,
        /// and per-row and per-cell ReadOnly decide which single cell is editable at each step.
        /// </summary>
        internal System.Windows.Forms.DataGridView grdMessungPruefling;
        internal System.Windows.Forms.DataGridViewTextBoxColumn MesswertPruef;
        internal System.Windows.Forms.DataGridViewTextBoxColumn IstUpPruef;
        internal System.Windows.Forms.DataGridViewTextBoxColumn IstDownPruef;
        internal System.Windows.Forms.GroupBox boxPrueflingWerte;
        internal System.Windows.Forms.TextBox txtProofMeasuringRangeTo;
        internal System.Windows.Forms.TextBox txtProofMeasuringRangeFrom;
        internal System.Windows.Forms.Label lblProofMeasuringRangeTo;
        internal System.Windows.Forms.ComboBox ddlProofPressureUnit;
        internal System.Windows.Forms.Label lblProofMeasuringRangeFrom;
        internal System.Windows.Forms.TextBox txtProofType;
        internal System.Windows.Forms.TextBox txtProofSerialNo;
        internal System.Windows.Forms.Label lblTimePruef;
        internal System.Windows.Forms.Label lblDatumPruef;
        internal System.Windows.Forms.Label lblTypePruef;
        internal System.Windows.Forms.Label lblSerNoPruef;
        internal System.Windows.Forms.Label lblMessbereichToPruefUnit;
        internal System.Windows.Forms.PictureBox picPrueflingWerte;
        internal System.Windows.Forms.Label lblPrueflingWerte;
        internal System.Windows.Forms.Panel pnlReferenzWerte;
        internal System.Windows.Forms.Label lblMessungReferenz;
        /// <summary>
        /// Read-only grid bound to Measurement's reference table; its current-step cell is filled
        /// from GetCurrentPressure replies, not by the user.
        /// </summary>
        internal System.Windows.Forms.DataGridView grdMessungReferenz;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Messwert;
        internal System.Windows.Forms.DataGridViewTextBoxColumn IstUp;
        internal System.Windows.Forms.DataGridViewTextBoxColumn IstDown;
        internal System.Windows.Forms.PictureBox picReferenzWerte;
        internal System.Windows.Forms.Label lblReferenzWerte;
        internal System.Windows.Forms.GroupBox boxReferenzWerte;
        /// <summary>
        /// Shown by InitReferenceUnit whenever the reference device reports a pressure unit other
        /// than mbar, compared case-insensitively.
        /// </summary>
        internal System.Windows.Forms.PictureBox picWrongUnit;
        internal System.Windows.Forms.TextBox txtRefMaxPressure;
        /// <summary>
        /// Shown when the reference device's date differs from today's date; only the date part is
        /// compared.
        /// </summary>
        internal PictureBox picDiffDate;
        internal System.Windows.Forms.TextBox txtRefTemp;
        internal System.Windows.Forms.TextBox txtRefDeviceType;
        internal System.Windows.Forms.PictureBox picBattery;
        internal System.Windows.Forms.Label lblMaxPressure;
        internal System.Windows.Forms.Label lblTempReferenz;
        internal System.Windows.Forms.TextBox txtRefSerialNo;
        internal System.Windows.Forms.Label lblDatumReferenz;
        internal System.Windows.Forms.Label lblTypeReferenz;
        internal System.Windows.Forms.Label lblSerNoReferenz;
        internal System.Windows.Forms.Label lblMaxPressureUnit;
        internal Button btnStop;
        internal Button btnStart;
        internal System.Windows.Forms.ToolTip ToolTip1;
        internal PictureBox picComPortState;
        internal System.Windows.Forms.Label lblComPorts;
        internal System.Windows.Forms.ComboBox ddlCommPorts;
        /// <summary>
        /// Shown by ValidateReferenceMaxRange when the upper test pressure exceeds the reference
        /// range, and hidden again once txtProofToPressure validates successfully.
        /// </summary>
        internal PictureBox picExceedMaxPressure;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label lblKlasse;
        internal System.Windows.Forms.TextBox txtRefClass;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label lblKlasseProof;
        internal System.Windows.Forms.TextBox txtProofClass;
        internal Button btnClear;
        internal Button btnBack;
        internal ComboBox ddlTemUnit;
        internal System.Windows.Forms.Label lblSteps;
        /// <summary>
        /// Filled with 3, 5 and 10 by FillDefaultValues; Measurement.NumMeasurementSteps is the
        /// selected item plus one, so choosing 10 gives 11 measuring points.
        /// </summary>
        internal ComboBox ddlSteps;
        internal Button btnConnect;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
        internal System.Windows.Forms.ToolStripButton tsbCalc;
        internal System.Windows.Forms.TextBox txtProofFabricator;
        internal System.Windows.Forms.Label lblPrueflingHersteller;
        internal System.Windows.Forms.Label lblProofToPressure;
        internal System.Windows.Forms.Label lblProofFromPressure;
        internal System.Windows.Forms.TextBox txtProofToPressure;
        internal System.Windows.Forms.TextBox txtProofFromPressure;
        internal Label lblPruefDruckUnitFrom;
        internal Label lblPruefDruckUnitTo;
        internal TextBox txtProofUserName;
        internal Label lblProofUserName;
        internal Label lblUnitPruef;
        internal Label txtProofMeasuringUnit;
        internal TextBox txtProofTime;
        internal TextBox txtProofDate;
        internal TextBox txtRefDate;
        internal PictureBox picDiffTime;
        internal TextBox txtRefTime;
        internal Label lblTimeReferenz;
        internal System.Windows.Forms.ToolStripButton tsbExportCSV;
        internal ToolStripButton btnRemark;
        internal ToolStrip tbrProofDevice;
        internal ToolStripComboBox cboProofDevices;
        internal ToolStripButton tsbSaveProofDeviceProfil;
        internal ToolStripButton tsbDeleteProofDeviceProfil;

        /// <summary>
        /// The host subscribes to these; EnableDataMenu and InitMeasurement raise them with the
        /// same enabled state as the matching local buttons.
        /// </summary>
        public event EnabledEventHandler MenuLoadEnabled;
        public event EnabledEventHandler MenuSaveEnabled;
        public event EnabledEventHandler MenuPreviewEnabled;
        public event EnabledEventHandler MenuPrintEnabled;
        public event EnabledEventHandler MenuConfigEnabled;
        public event EnabledEventHandler OutlookBarEnabled;

        public delegate void MainKeyDownEventHandler(object sender, KeyEventArgs e);
        public event MainKeyDownEventHandler MainKeyDown;


        /// <summary>
        /// Holds the reference and proof tables, the current step and direction, the remark and the
        /// saved id. Both grids bind straight to its tables, so replacing the tables requires
        /// FillMessdata to rebind.
        /// </summary>
        private Measurement Measurement = new Measurement();
        /// <summary>
        /// Built up from the proof text boxes as they validate. It is passed to saving, printing
        /// and profile code, and its DeviceUnit is kept equal to the reference unit by
        /// InitReferenceUnit.
        /// </summary>
        private Device_Proof CurrentProofDevice = new Device_Proof();
        /// <summary>
        /// Idle poll timer with a 10 s interval set in InitForm. SetCommState starts it only when a
        /// connected device is idle at step 0 with an empty command queue, and stops it otherwise.
        /// </summary>
        private System.Windows.Forms.Timer _trmKeepAliveInterval = new System.Windows.Forms.Timer();
        /// <summary>
        /// Connect-timeout timer with a 60 s interval. Its Tag acts as a flag: true allows
        /// SetCommState to start it; the tick sets it to false so the warning is shown once, until
        /// an OK state or a disconnect sets it back to true.
        /// </summary>
        private System.Windows.Forms.Timer _trmTryConnect = new System.Windows.Forms.Timer();

        public ucCali()
        {
            // Starts hidden; InitForm sets Visible to true after the labels and the connect button
            // have been initialised.
            Visible = false;
            // Dieser Aufruf ist fÃ¼r den Windows Form-Designer erforderlich.
            InitializeComponent();
            // Handlers are wired once here. Intervals are assigned in InitForm, and neither timer
            // is started before that.
            _trmTryConnect.Tick += _trmTryConnect_Tick;
            _trmKeepAliveInterval.Tick += _trmKeepAliveInterval_Tick;
            // Die InitializeComponent()-Aufrufe werden nach der InitializeComponent()-Anweisung hinzugefÃ¼gt
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// During a run, that is when Start and Stop are both enabled and the step is above 0,
        /// Return acts like pressing Start (Next). Returning true consumes the key so the grid
        /// never receives it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (btnStart.Enabled & btnStop.Enabled && keyData == Keys.Return && Measurement.CurrentMeasurementStep > 0)
            {
                btnStart.PerformClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Tells the host which screen module this control is.
        /// </summary>
        public GardeRo.WinClient.Forms.ScreenModuleTypes ScreenModuleType
        {
            get
            {
                return GardeRo.WinClient.Forms.ScreenModuleTypes.Cali;
            }
        }


        /// <summary>
        /// The host's menu commands forward to the toolbar buttons, so the same wait-cursor and
        /// error handling runs whichever way a command is triggered.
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
        /// Unlike the toolbar print button, which opens a preview, the host's print menu calls
        /// PrintReport(false) and prints directly.
        /// </summary>
        public void mnuPrint_Click(System.Object sender, System.EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                PrintReport(false);
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
            Cursor = Cursors.Default;
        }

        protected void tsbOpen_Click(System.Object sender, System.EventArgs e)
        {
            // Every toolbar and button handler follows this pattern: show the wait cursor, route
            // any exception to ShowErrorMsg, then restore the cursor after the catch, so it is
            // reset on failure too.
            Cursor = Cursors.WaitCursor;
            try
            {
                OpenMeasurementsData();
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
            Cursor = Cursors.Default;
        }

        protected void tsbPrint_Click(System.Object sender, System.EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                PrintReport(true);
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
            Cursor = Cursors.Default;
        }

        protected void tsbSave_Click(System.Object sender, System.EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // With no info text the save asks nothing up front, unless the measurement already
                // has a saved id, in which case SaveMeasurement substitutes its own question.
                SaveMeasurement("");
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
            Cursor = Cursors.Default;
        }

        private void tsbExportCSV_Click(System.Object sender, System.EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                ExportMeasurement();
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
            Cursor = Cursors.Default;
        }

        private void tsbCalc_Click(Object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                mGlobal.ShowCalcForm();
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
            Cursor = Cursors.Default;
        }


        private void btnClear_Click(Object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Queues a single SetZero command. The device's answer arrives in
                // ProcessReceivedData, which shows a confirmation only when the returned data
                // converts to true.
                mGlobal.gl_DeviceComm.StartCommQueue(new DeviceCommand.CommandList(DeviceCommand.Commands.SetZero), false);
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
            Cursor = Cursors.Default;
        }

        private void btnStart_Click(System.Object sender, System.EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Step 0 means no run is active, so this click starts one; any other step means
                // the click confirms the current reading and advances.
                if (Measurement.CurrentMeasurementStep == 0)
                {
                    // The validators set this to false when they have already shown a more
                    // specific message, which suppresses the generic warning below.
                    bool bolShowMsg = true;
                    if (!ValidateReferenzValues(ref bolShowMsg))
                    {
                        if (bolShowMsg == true)
                        {
                            MessageBox.Show(mGlobal.GetTxt("dlgReferenzWerte"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        Cursor = Cursors.Default;
                        return;
                    }
                    if (!ValidatePrueflingValues(ref bolShowMsg))
                    {
                        if (bolShowMsg == true)
                        {
                            MessageBox.Show(mGlobal.GetTxt("dlgPrueflingWerte"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        Cursor = Cursors.Default;
                        return;
                    }
                    // Unsaved results (no saved id but data present) would be overwritten by
                    // InitMeasurement, so the user may cancel the start here.
                    if (!Measurement.MeasurementsSavedId.HasValue && Measurement.HasMeasurements())
                    {
                        if (MessageBox.Show(mGlobal.GetTxt("WriteOverMeasurement"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            Cursor = Cursors.Default;
                            return;
                        }
                    }
                    InitMeasurement(true);
                }
                else
                {
                    // NextMeasurementStep checks that the current step has its values before
                    // moving on, and it ends the run when the last step is done.
                    NextMeasurementStep();
                }
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
            Cursor = Cursors.Default;
        }


        private void btnBack_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // PreviousMeasurementStep clears the current and the previous step's values before
                // reopening the earlier cell.
                PreviousMeasurementStep();
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
            Cursor = Cursors.Default;
        }

        private void btnStop_Click(System.Object sender, System.EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (MessageBox.Show(mGlobal.GetTxt("dlgAskForStop"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Resets the step to 0 and restores the idle UI. The tables are not rebuilt,
                    // so the values entered so far stay visible and can be saved.
                    InitMeasurement(false);
                }
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
            Cursor = Cursors.Default;
        }

        private void btnRemark_Click(System.Object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // The return value of ShowRemark is ignored here; the remark is stored on
                // Measurement only when the dialog ends with OK.
                ShowRemark(mGlobal.GetTxt("lblBemerkung"));
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
            Cursor = Cursors.Default;
        }

        private void ddlProofPressureUnit_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Switching between pressure, current and voltage changes which range fields are
                // shown and can rebuild the measurement tables.
                ProofUnitChanged();
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
            Cursor = Cursors.Default;
        }


        private void ddlCommPorts_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Switches the shared comm object to the selected port. I/O failures show only
                // their message, while all other errors go through ShowErrorMsg.
                mGlobal.gl_DeviceComm.SetCommPort(Conversions.ToString(ddlCommPorts.SelectedItem));
            }
            catch (System.IO.IOException ex)
            {
                MessageBox.Show(ex.Message, mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
        }

        private void ddlSteps_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            try
            {
                // If unsaved results would be lost and the user declines, the previous selection
                // is restored: items store the step count minus one, so NumMeasurementSteps 11
                // reselects item 10.
                if (!Measurement.MeasurementsSavedId.HasValue && Measurement.HasMeasurements())
                {
                    if (MessageBox.Show(mGlobal.GetTxt("WriteOverMeasurement"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        ddlSteps.SelectedItem = Measurement.NumMeasurementSteps - 1;
                        return;
                    }
                }

                // The row count is the selected number plus one; OpenMeasurementsData uses the
                // same convention in reverse (rows - 1 for the drop-down).
                Measurement.NumMeasurementSteps = Convert.ToInt32(ddlSteps.SelectedItem) + 1;
                // Tables are rebuilt only when both ranges still fit the new step count; otherwise
                // the old tables remain bound.
                if (ValidateMessbereich() && ValidatePruefDruck())
                {
                    InitMessdaten();
                    FillMessdata();
                }
                EnableDataMenu(true);
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
        }

        private void DeviceComm_DataReceived(DeviceCommand.Commands Command, DeviceCommunication.CommState CState, object Data)
        {
            try
            {
                // Invoke runs ProcessReceivedData on the thread that owns the control and waits
                // for it to finish, so all grid and text box updates happen on the UI thread.
                this.Invoke(new ToDoDelegate(() =>
                {
                    ProcessReceivedData(Command, ref CState, Data);
                }));
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
        }

        private void DeviceComm_Exception(System.Exception ex)
        {
            // Communication exceptions are shown with their message only, bypassing ShowErrorMsg.
            MessageBox.Show(ex.Message, mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void txtProofSerialNo_Validated(object sender, System.EventArgs e)
        {
            // Editing the serial number detaches the fields from any saved profile: the selection
            // is cleared, and clearing it makes cboProofDevices_SelectedIndexChanged do nothing
            // because the index is -1.
            CurrentProofDevice.SerialNo = txtProofSerialNo.Text;
            cboProofDevices.ComboBox.SelectedIndex = -1;
            tsbDeleteProofDeviceProfil.Enabled = false;
        }

        private void txtProofType_Validated(object sender, System.EventArgs e)
        {
            CurrentProofDevice.DeviceType = txtProofType.Text;
            cboProofDevices.ComboBox.SelectedIndex = -1;
            tsbDeleteProofDeviceProfil.Enabled = false;
        }

        private void txtProofMeasuringRangeFrom_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string strInvalidValue = mGlobal.GetTxt("dlgInvalidValue") + " ('" + mGlobal.GetTxt("lblMessbereichMin") + "')";

            int intTemp = 0;
            // The measuring range fields are visible only when the selected proof unit differs
            // from the device unit (current or voltage), so hidden fields are never checked.
            if (!txtProofMeasuringRangeFrom.Visible)
                return;
            if (int.TryParse(txtProofMeasuringRangeFrom.Text, out intTemp) == false)
            {
                MessageBox.Show(strInvalidValue, mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
                txtProofMeasuringRangeFrom.Focus();
                return;
            }
            if (intTemp < 0)
            {
                MessageBox.Show(strInvalidValue, mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
                txtProofMeasuringRangeFrom.Focus();
                return;
            }
            // The pair check runs only once the other end is also an integer. ValidateMessbereich
            // needs To - (steps - 1) >= From; with From 0, To 5 and 11 steps, 5 - 10 = -5 < 0
            // fails.
            if (int.TryParse(txtProofMeasuringRangeTo.Text, out intTemp) == true)
            {
                if (!ValidateMessbereich())
                {
                    MessageBox.Show(strInvalidValue, mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    e.Cancel = true;
                    txtProofMeasuringRangeTo.Focus();
                }
            }
        }

        private void txtProofMeasuringRangeTo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string strInvalidValue = mGlobal.GetTxt("dlgInvalidValue") + " ('" + mGlobal.GetTxt("lblMessbereichMax") + "')";
            int intTemp = 0;
            if (!txtProofMeasuringRangeTo.Visible)
                return;
            if (int.TryParse(txtProofMeasuringRangeTo.Text, out intTemp) == false)
            {
                MessageBox.Show(strInvalidValue, mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
                txtProofMeasuringRangeTo.Focus();
                return;
            }
            if (intTemp < 0)
            {
                MessageBox.Show(strInvalidValue, mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
                txtProofMeasuringRangeTo.Focus();
                return;
            }
            // Mirrors the From handler: the pair check runs only once the lower end is an integer.
            if (int.TryParse(txtProofMeasuringRangeFrom.Text, out intTemp) == true)
            {
                if (!ValidateMessbereich())
                {
                    MessageBox.Show(strInvalidValue, mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    e.Cancel = true;
                    txtProofMeasuringRangeTo.Focus();
                }
            }
        }

        /// <summary>
        /// Only the format and sign are checked here; the pair rule and the reference limit are
        /// enforced when the upper pressure is validated.
        /// </summary>
        private void txtProofFromPressure_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string strInvalidValue = mGlobal.GetTxt("dlgInvalidValue") + " ('" + mGlobal.GetTxt("lblDruckbereichFrom") + "')";
            int intTemp = 0;
            if (int.TryParse(txtProofFromPressure.Text, out intTemp) == false)
            {
                MessageBox.Show(strInvalidValue, mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
                txtProofFromPressure.Focus();
                return;
            }
            if (intTemp < 0)
            {
                MessageBox.Show(strInvalidValue, mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
                txtProofFromPressure.Focus();
            }
        }

        private void txtProofToPressure_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string strInvalidValue = mGlobal.GetTxt("dlgInvalidValue") + " ('" + mGlobal.GetTxt("lblDruckbereichTo") + "')";
            int intTemp;
            int intTemp2;
            if (int.TryParse(txtProofToPressure.Text, out intTemp) == false)
            {
                MessageBox.Show(strInvalidValue, mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
                return;
            }

            if (intTemp < 0)
            {
                MessageBox.Show(strInvalidValue, mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
                return;
            }

            // The upper test pressure must not exceed the reference device's range; the message
            // shows that range and the unit from lblMaxPressureUnit.
            if (ValidateMaxPressure(intTemp) == false)
            {
                MessageBox.Show(string.Format(mGlobal.GetTxt("dlgMaxRange"), mGlobal.gl_ReferenceDevice.Range.Value, lblMaxPressureUnit.Text), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
                return;
            }

            // Same pair rule as the measuring range, applied to the pressure fields through
            // ValidatePruefDruck.
            if (int.TryParse(txtProofFromPressure.Text, out intTemp2) == true)
            {
                if (!ValidatePruefDruck())
                {
                    MessageBox.Show(strInvalidValue, mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    e.Cancel = true;
                    return;
                }
            }

            // Reached only when every check passed, so CurrentProofDevice.Range and the warning
            // icon are updated only for an accepted value.
            CurrentProofDevice.Range = Convert.ToInt32(txtProofToPressure.Text);
            picExceedMaxPressure.Visible = false;
        }

        private void txtProofFabricator_Validated(object sender, EventArgs e)
        {
            // Like the serial and type handlers: a manual edit clears the profile selection and
            // disables delete.
            CurrentProofDevice.Fabricator = txtProofFabricator.Text;
            cboProofDevices.ComboBox.SelectedIndex = -1;
            tsbDeleteProofDeviceProfil.Enabled = false;
        }

        private void ddlTemUnit_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                TempUnitItem.TempUnit TU = ((TempUnitItem)ddlTemUnit.SelectedItem).Unit;
                // The conversion runs only when the chosen unit differs from the one stored in
                // settings, so the new unit is persisted before the values are converted.
                if ((int)TU != GardeRo.WinClient.Properties.Settings.Default.TempUnit)
                {
                    GardeRo.WinClient.Properties.Settings.Default.TempUnit = (int)TU;
                    if (txtRefTemp.Text != "")
                        txtRefTemp.Text = Conversions.ToString(TempUnitItem.CalcTemp(Conversions.ToDecimal(txtRefTemp.Text), TU));
                    if (mGlobal.gl_ReferenceDevice != null)
                    {
                        // The unit is assigned before the temperature, so the stored value is
                        // paired with the new unit.
                        mGlobal.gl_ReferenceDevice.TemperatureUnit = (TempUnitItem)ddlTemUnit.SelectedItem;
                        if (txtRefTemp.Text != "")
                            mGlobal.gl_ReferenceDevice.Temperature = Conversions.ToDecimal(txtRefTemp.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
        }

        private void grdMessungPruefling_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            // Suppresses the grid's exception for values the bound column cannot accept, such as
            // non-numeric text, instead of letting it surface as an unhandled error.
            e.ThrowException = false;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // One button toggles between connecting and disconnecting; ControlClosing and
                // OpenMeasurementsData press it programmatically to disconnect.
                mGlobal.gl_TryConnection = !mGlobal.gl_TryConnection;
                if (mGlobal.gl_TryConnection == true)
                {
                    // Connecting queues the device-property commands and starts the 60 s timeout;
                    // replies then arrive through ProcessReceivedData.
                    GetDeviceProperties();
                }
                else
                {
                    AbortConnection();
                }
                // NotConnected refreshes the button text, disables Start and Clear, and lets
                // SetCommState arm or disarm the timeout timer according to gl_TryConnection.
                SetCommState(DeviceCommunication.CommState.NotConnected);
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
        }

        private void _trmKeepAliveInterval_Tick(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Errors are swallowed so a failed idle poll does not pop up a dialog every 10
                // seconds.
                mGlobal.gl_DeviceComm.StartCommQueue(new DeviceCommand.CommandList(DeviceCommand.Commands.GetDeviceTemperature), false);
            }
            catch (Exception)
            {
            }
        }

        private void _trmTryConnect_Tick(object sender, EventArgs e)
        {
            try
            {
                // One-shot: the timer stops itself and sets Tag to false, so SetCommState will not
                // restart it on later failed states until an OK state or a disconnect resets Tag.
                _trmTryConnect.Stop();
                _trmTryConnect.Tag = false;
                MessageBox.Show(mGlobal.GetTxt("dlgWrongComm") + "\r\n" + mGlobal.GetTxt("dlgCheckDevice"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception)
            {
            }
        }

        private void tsbSaveProofDeviceProfil_Click(object sender, EventArgs e)
        {
            try
            {
                SaveProofDeviceProperties(true);
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
        }

        private void tsbDeleteProofDeviceProfil_Click(object sender, EventArgs e)
        {
            try
            {
                // Profiles are looked up by the display name shown in the combo box.
                ProofDevicesProperties DeviceProperties = mGlobal.gl_ProofDevices.Find(Conversions.ToString(cboProofDevices.ComboBox.SelectedItem));
                if (DeviceProperties != null)
                {
                    DeleteProofDeviceProperties(DeviceProperties);
                }
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
        }

        private void cboProofDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index -1 comes from the text-field handlers clearing the selection and is
                // ignored; otherwise the profile's values are copied into the fields.
                if (cboProofDevices.ComboBox.SelectedIndex > -1)
                {
                    ProofDevicesProperties DeviceProperties = mGlobal.gl_ProofDevices.Find(Conversions.ToString(cboProofDevices.ComboBox.SelectedItem));
                    if (DeviceProperties != null)
                    {
                        ShowProofDeviceProperties(DeviceProperties);
                    }
                    tsbDeleteProofDeviceProfil.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
        }

        public void InitForm()
        {
            try
            {
                InitLabels();
                InitConnectBtn();
                Visible = true;
                btnStart.Enabled = false;
                btnStop.Enabled = false;
                btnBack.Enabled = false;
                btnClear.Enabled = false;
                // The back button is shown only when the app setting enables stepping back;
                // CaliBackButtonVisibleChanged updates it later.
                btnBack.Visible = (mGlobal.gl_AppSettings.GetValue<bool>(AppSettings.Settings.CalibrationBackSteppEnabled, false));
                tsbDeleteProofDeviceProfil.Enabled = false;
                _trmKeepAliveInterval.Interval = 10000;
                _trmTryConnect.Interval = 60000;
                // Arms the connect-timeout flag so the first failed state may start the timer.
                _trmTryConnect.Tag = true;
                grdMessungPruefling.ReadOnly = true;
                // Automatic column generation is off, so the grids show only their three designer
                // columns, bound by DataPropertyName to Messwert, IstUp and IstDown.
                grdMessungReferenz.AutoGenerateColumns = false;
                grdMessungPruefling.AutoGenerateColumns = false;
                // The planned direction comes from app settings and defaults to UpDown when unset.
                InitMeasurementDirection(mGlobal.gl_AppSettings.GetValue<Measurement.MeasurementDirections>(AppSettings.Settings.CaliMeasurementDirection, GardeRo.Calibrator.Measurement.MeasurementDirections.UpDown));

                // Returns whether any port was listed; without one, no comm object is created and
                // Connect is disabled.
                bool bolPortAvailable = frmMain.FillCommPortList(ddlCommPorts);

                FillDDLUnits();
                FillDefaultValues();
                FillMessdata();
                // Profiles must be in the combo box before GetDefaultValues, which selects the
                // last-used profile by exact name.
                FillProofDevices();
                GetDefaultValues();
                if (bolPortAvailable == true)
                {
                    // The comm object is shared through mGlobal and outlives this control; when it
                    // already exists, the drop-down is synced to the port it uses.
                    if (mGlobal.gl_DeviceComm == null)
                    {
                        mGlobal.gl_DeviceComm = new DeviceCommunication(DeviceCommunication.CommPortType.Serial, Conversions.ToString(ddlCommPorts.SelectedItem));
                    }
                    else
                    {
                        ddlCommPorts.SelectedItem = mGlobal.gl_DeviceComm.PortName;
                    }
                    // Handlers are attached only after the comm object exists. AddDeviceHandler
                    // returns without effect when there is none.
                    AddDeviceHandler();
                    ShowDeviceState();
                }
                else
                {
                    btnConnect.Enabled = false;
                    InitConnectBtn();
                }
                EnableDataMenu(true);
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
        }

        public void AddDeviceHandler()
        {
            if (mGlobal.gl_DeviceComm == null)
                return;
            // Each call adds one more subscription, so it must be balanced by RemovedDeviceHandler
            // (called from ControlClosing) or every reply would be handled once per subscription.
            mGlobal.gl_DeviceComm.DataReceived += DeviceComm_DataReceived;
            mGlobal.gl_DeviceComm.Exception += DeviceComm_Exception;
        }

        public void RemovedDeviceHandler()
        {
            if (mGlobal.gl_DeviceComm == null)
                return;
            mGlobal.gl_DeviceComm.DataReceived -= DeviceComm_DataReceived;
            mGlobal.gl_DeviceComm.Exception -= DeviceComm_Exception;
        }

        public void InitMeasurementDirection(Measurement.MeasurementDirections bytMeasurementDirection)
        {
            // Stores the planned direction used when the next run starts, and adjusts the grid
            // columns to match.
            Measurement.MeasurementDirectionToDo = bytMeasurementDirection;
            InitGridMeasurementDirection(bytMeasurementDirection);
        }

        private void InitGridMeasurementDirection(Measurement.MeasurementDirections bytMeasurementDirection)
        {
            // Up shows only the up columns, Down only the down columns, and UpDown shows both, in
            // both grids.
            grdMessungPruefling.Columns["IstUpPruef"].Visible = (bytMeasurementDirection == Measurement.MeasurementDirections.Up || bytMeasurementDirection == Measurement.MeasurementDirections.UpDown);
            grdMessungPruefling.Columns["IstDownPruef"].Visible = (bytMeasurementDirection == Measurement.MeasurementDirections.Down || bytMeasurementDirection == Measurement.MeasurementDirections.UpDown);
            grdMessungReferenz.Columns["IstUp"].Visible = (bytMeasurementDirection == Measurement.MeasurementDirections.Up || bytMeasurementDirection == Measurement.MeasurementDirections.UpDown);
            grdMessungReferenz.Columns["IstDown"].Visible = (bytMeasurementDirection == Measurement.MeasurementDirections.Down || bytMeasurementDirection == Measurement.MeasurementDirections.UpDown);
        }

        public void ShowDeviceState()
        {
            // Without a fully read reference device, pending communication is cancelled and the
            // user chooses between connecting now (OK) and working offline.
            if (mGlobal.gl_ReferenceDevice == null || !mGlobal.gl_ReferenceDevice.AllPropertiesReaded)
            {
                CancelCommunication();
                using (GardeRo.WinClient.HM30.Forms.FrmMessageBox frm = new WinClient.HM30.Forms.FrmMessageBox(mGlobal.GetTxt("StartConn"), mGlobal.GetTxt("ProgramTitle"), "Ok", "Offline"))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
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
                return;
            }
            // With a known device, the cached properties are shown immediately, and the queue
            // below refreshes unit, range, battery, date and time from the device.
            SetBatteryState(mGlobal.gl_ReferenceDevice.BatterySate.Value);
            txtRefDeviceType.Text = mGlobal.gl_ReferenceDevice.DeviceType;
            txtRefSerialNo.Text = mGlobal.gl_ReferenceDevice.SerialNo;
            ValidateReferenceMaxRange();
            txtRefTemp.Text = Conversions.ToString(mGlobal.gl_ReferenceDevice.Temperature.Value);
            ddlTemUnit.SelectedItem = mGlobal.gl_ReferenceDevice.TemperatureUnit;
            txtRefClass.Text = Conversions.ToString(mGlobal.gl_ReferenceDevice.Tolerance.Value);
            // Only the date part is compared, so a device clock that is merely hours off does not
            // raise this warning.
            picDiffDate.Visible = mGlobal.gl_ReferenceDevice.DeviceDate.Value.Date != DateTime.Now.Date;
            InitReferenceUnit(mGlobal.gl_ReferenceDevice.DeviceUnit);
            DeviceCommand.CommandList cmdList = new DeviceCommand.CommandList
            {
                DeviceCommand.Commands.GetDevicePressureUnit,
                DeviceCommand.Commands.GetDeviceMeasuringRange,
                DeviceCommand.Commands.GetDeviceBatterySate,
                DeviceCommand.Commands.GetDeviceDate,
                DeviceCommand.Commands.GetDeviceTime
            };
            mGlobal.gl_DeviceComm.StartCommQueue(cmdList, true);

        }

        public void ControlClosing()
        {
            // Offers to save only when nothing has been saved yet and the save button is enabled,
            // which requires measurements and a reference device.
            if (!Measurement.MeasurementsSavedId.HasValue & tsbSave.Enabled)
            {
                SaveMeasurement(mGlobal.GetTxt("dlgSaveData"));
            }
            if (mGlobal.gl_TryConnection)
            {
                // Pressing Connect while a connection is active toggles it off and closes the port
                // through AbortConnection.
                btnConnect.PerformClick();
            }
            CancelCommunication();
            // Handlers are detached last so no reply reaches this control after closing.
            RemovedDeviceHandler();
        }

        private void ValidateReferenceMaxRange()
        {
            if (mGlobal.gl_ReferenceDevice != null)
            {
                // The check runs only when the range is known and an upper test pressure has been
                // entered; otherwise the icon keeps its current state.
                if (mGlobal.gl_ReferenceDevice.Range.HasValue)
                {
                    if (!string.IsNullOrEmpty(txtProofToPressure.Text))
                    {
                        picExceedMaxPressure.Visible = !ValidateMaxPressure(Convert.ToInt32(txtProofToPressure.Text));
                        ToolTip1.SetToolTip(picExceedMaxPressure, string.Format(mGlobal.GetTxt("dlgMaxRange"), mGlobal.gl_ReferenceDevice.Range.Value, lblMaxPressureUnit.Text));
                    }
                }
            }
        }

        public void InitLabels()
        {
            // Menu texts are reused for the toolbar with the '&' accelerator markers and trailing
            // '...' removed.
            tsbOpen.Text = mGlobal.GetTxt("mnuOpenFile").Replace("&", "").Replace("...", "");
            tsbSave.Text = mGlobal.GetTxt("mnuSaveData").Replace("&", "").Replace("...", "");
            tsbPrint.Text = mGlobal.GetTxt("ReportNameCali").Replace("&", "").Replace("...", "");
            tsbPrint.ToolTipText = mGlobal.GetTxt("mnuPreviewCaliReport").Replace("&", "");
            tsbCalc.Text = mGlobal.GetTxt("mnuCalculator").Replace("&", "").Replace("...", "");
            tsbExportCSV.Text = mGlobal.GetTxt("ExportToCSV");
            tsbExportCSV.ToolTipText = mGlobal.GetTxt("mnuExportToCSV").Replace("&", "").Replace("...", "");
            btnRemark.Text = mGlobal.GetTxt("lblBemerkung");
            tsbSaveProofDeviceProfil.ToolTipText = mGlobal.GetTxt("SaveProofDevice");
            tsbDeleteProofDeviceProfil.ToolTipText = mGlobal.GetTxt("DeleteProofDevice");
            btnStart.Text = mGlobal.GetTxt("lblStart");
            btnStop.Text = mGlobal.GetTxt("lblStop");
            btnClear.Text = mGlobal.GetTxt("btnClear");
            btnBack.Text = mGlobal.GetTxt("btnBack");
            ToolTip1.SetToolTip(btnStart, mGlobal.GetTxt("ttStart"));
            ToolTip1.SetToolTip(btnStop, mGlobal.GetTxt("ttStop"));
            ToolTip1.SetToolTip(picComPortState, mGlobal.GetTxt("DeviceNotConnected"));
            ToolTip1.SetToolTip(picBattery, mGlobal.GetTxt("BatteryZustand") + ": ?");
            ToolTip1.SetToolTip(picDiffDate, mGlobal.GetTxt("ttDateDiff"));
            ToolTip1.SetToolTip(picDiffTime, mGlobal.GetTxt("ttTimeDiff"));
            ToolTip1.SetToolTip(btnClear, mGlobal.GetTxt("ttClear"));
            ToolTip1.SetToolTip(btnBack, mGlobal.GetTxt("ttBack"));

            lblPrueflingWerte.Text = mGlobal.GetTxt("lblPruefling");
            lblReferenzWerte.Text = mGlobal.GetTxt("lblReferenz");
            boxReferenzWerte.Text = mGlobal.GetTxt("lblAngaben");
            boxPrueflingWerte.Text = mGlobal.GetTxt("lblAngaben");
            lblKlasse.Text = mGlobal.GetTxt("lblKlasse");
            lblKlasseProof.Text = mGlobal.GetTxt("lblKlasse");
            lblDatumPruef.Text = mGlobal.GetTxt("lblDatum") + ":";
            lblDatumReferenz.Text = mGlobal.GetTxt("lblDatum") + ":";
            lblMaxPressure.Text = mGlobal.GetTxt("lblMessbereichMax") + ":";
            lblSerNoPruef.Text = mGlobal.GetTxt("lblSerienNo");
            lblSerNoReferenz.Text = mGlobal.GetTxt("lblSerienNo");
            lblTempReferenz.Text = mGlobal.GetTxt("lblTemperatur") + ":";
            lblTimeReferenz.Text = mGlobal.GetTxt("lblZeit") + ":";
            lblTimePruef.Text = mGlobal.GetTxt("lblZeit") + ":";
            lblTypePruef.Text = mGlobal.GetTxt("lblType") + ":";
            lblTypeReferenz.Text = mGlobal.GetTxt("lblType") + ":";
            lblMessungPruefling.Text = mGlobal.GetTxt("lblMesswerte");
            lblMessungReferenz.Text = mGlobal.GetTxt("lblMesswerte");
            lblProofMeasuringRangeFrom.Text = mGlobal.GetTxt("lblMessbereichMin") + ":";
            lblProofMeasuringRangeTo.Text = mGlobal.GetTxt("lblMessbereichMax") + ":";
            lblComPorts.Text = mGlobal.GetTxt("lblComPorts") + ":";
            lblSteps.Text = mGlobal.GetTxt("lblSteps") + ":";
            lblProofFromPressure.Text = mGlobal.GetTxt("lblDruckbereichFrom") + ":";
            lblProofToPressure.Text = mGlobal.GetTxt("lblDruckbereichTo") + ":";
            lblPrueflingHersteller.Text = mGlobal.GetTxt("lblHersteller") + ":";
            lblProofUserName.Text = mGlobal.GetTxt("lblPrueferName") + ":";
            lblUnitPruef.Text = mGlobal.GetTxt("lblMesseinheit") + ":";

            // Headers and unit labels start as mbar until the device reports its real pressure
            // unit.
            InitReferenceUnit("mbar");
            InitProofUnit();
        }

        private void FillDefaultValues()
        {
            txtProofDate.Text = mGlobal.GetDateString(DateTime.Now);
            txtProofTime.Text = DateTime.Now.ToShortTimeString();
            txtProofType.Text = "";
            txtRefTemp.Text = "";
            txtRefSerialNo.Text = "";
            txtProofSerialNo.Text = "";
            txtRefMaxPressure.Text = "";
            ddlSteps.Items.Add(3);
            ddlSteps.Items.Add(5);
            ddlSteps.Items.Add(10);
            // Index 2 selects 10. Setting SelectedIndex from code does not raise
            // SelectionChangeCommitted, so Measurement.NumMeasurementSteps is not changed by this.
            ddlSteps.SelectedIndex = 2;
        }

        private void EnableDataMenu(bool bolEnable)
        {
            tsbOpen.Enabled = bolEnable;
            // Save, export and print also need recorded measurements and a reference device; with
            // enable true but no data, only Open is enabled.
            bool bolVal = Measurement.HasMeasurements() & mGlobal.gl_ReferenceDevice != null;
            tsbSave.Enabled = bolEnable & bolVal;
            tsbExportCSV.Enabled = bolEnable & bolVal;
            tsbPrint.Enabled = bolEnable & bolVal;
            if (MenuLoadEnabled != null)
                MenuLoadEnabled((bolEnable));
            if (MenuSaveEnabled != null)
                MenuSaveEnabled((bolEnable & bolVal));
            if (MenuPrintEnabled != null)
                MenuPrintEnabled((bolEnable & bolVal));
            if (MenuPreviewEnabled != null)
                MenuPreviewEnabled((bolEnable & bolVal));
        }

        private void InitReferenceUnit(string strUnit)
        {
            grdMessungReferenz.Columns[0].HeaderText = mGlobal.GetTxt("colMesswertSoll") + string.Format(" [{0}]", strUnit);
            grdMessungReferenz.Columns[1].HeaderText = mGlobal.GetTxt("colMesswertIst") + " " + mGlobal.GetTxt("colUp") + string.Format(" [{0}]", strUnit);
            grdMessungReferenz.Columns[2].HeaderText = mGlobal.GetTxt("colMesswertIst") + " " + mGlobal.GetTxt("colDown") + string.Format(" [{0}]", strUnit);
            // The proof device takes over the reference unit, so GetSelectedProofUnit returns this
            // unit while the pressure entry is selected.
            CurrentProofDevice.DeviceUnit = strUnit;
            lblPruefDruckUnitFrom.Text = strUnit;
            lblPruefDruckUnitTo.Text = strUnit;
            // The proof grid shares these headers only when the proof side also measures pressure;
            // for current or voltage it keeps its own unit.
            if (this.GetSelectedProofUnit() == strUnit)
                InitProofGridUnit(strUnit);
            if (strUnit.ToLower() != "mbar")
            {
                ToolTip1.SetToolTip(picWrongUnit, string.Format(mGlobal.GetTxt("WrongUnit"), CurrentProofDevice.DeviceUnit));
            }
            // Any unit other than mbar, compared case-insensitively, shows the warning icon whose
            // tooltip was set just above.
            picWrongUnit.Visible = (strUnit.ToLower() != "mbar");
        }

        private void InitProofUnit()
        {
            string strUnit = this.GetSelectedProofUnit();
            // The separate measuring range applies only when the proof device measures something
            // other than the reference unit; for example, the current entry gives "mAmpere" and
            // "mAmpere" != "mbar", so the range fields appear.
            bool bolVisible = (strUnit != CurrentProofDevice.DeviceUnit);
            InitProofGridUnit(strUnit);
            txtProofMeasuringUnit.Text = strUnit;
            lblMessbereichToPruefUnit.Text = strUnit;
            txtProofMeasuringUnit.Visible = bolVisible;
            lblMessbereichToPruefUnit.Visible = bolVisible;
            txtProofMeasuringRangeFrom.Visible = bolVisible;
            txtProofMeasuringRangeTo.Visible = bolVisible;
            lblProofMeasuringRangeFrom.Visible = bolVisible;
            lblProofMeasuringRangeTo.Visible = bolVisible;
        }

        private string GetSelectedProofUnit()
        {
            string strUnit = Conversions.ToString(ddlProofPressureUnit.SelectedItem);

            // Maps the localised drop-down texts to fixed unit strings; any other selection falls
            // back to the proof device unit, which InitReferenceUnit keeps equal to the reference
            // unit.
            if (strUnit == mGlobal.GetTxt("lblSpannung"))
                return "mVolt";
            else if (strUnit == mGlobal.GetTxt("lblStrom"))
                return "mAmpere";
            return CurrentProofDevice.DeviceUnit;
        }

        private void InitProofGridUnit(string strUnit)
        {
            grdMessungPruefling.Columns[0].HeaderText = mGlobal.GetTxt("colMesswertSoll") + string.Format(" [{0}]", strUnit);
            grdMessungPruefling.Columns[1].HeaderText = mGlobal.GetTxt("colMesswertIst") + " " + mGlobal.GetTxt("colUp") + string.Format(" [{0}]", strUnit);
            grdMessungPruefling.Columns[2].HeaderText = mGlobal.GetTxt("colMesswertIst") + " " + mGlobal.GetTxt("colDown") + string.Format(" [{0}]", strUnit);
        }

        private void InitMeasurement(bool bolRun)
        {
            btnStop.Enabled = bolRun;
            // Back requires both a running measurement and the position rule in BackButtonEnabled.
            btnBack.Enabled = (bolRun & this.BackButtonEnabled);
            boxReferenzWerte.Enabled = !bolRun;
            boxPrueflingWerte.Enabled = !bolRun;
            ddlSteps.Enabled = !bolRun;
            btnConnect.Enabled = !bolRun;
            if (bolRun)
            {
                // During a run the pressure loop in ProcessReceivedData keeps querying the device,
                // so the idle poll is stopped; SetCommState restarts it once the run is back at
                // step 0.
                _trmKeepAliveInterval.Stop();
            }
            grdMessungPruefling.ReadOnly = !bolRun;
            btnStart.Text = bolRun ? mGlobal.GetTxt("lblWeiter") : mGlobal.GetTxt("lblStart");
            tbrMain.Enabled = (!bolRun);
            btnClear.Enabled = (!bolRun);
            if (MenuConfigEnabled != null)
            {
                MenuConfigEnabled(!bolRun);
            }
            if (OutlookBarEnabled != null)
            {
                OutlookBarEnabled(!bolRun);
            }
            EnableDataMenu(!bolRun);
            if (bolRun)
            {
                // Starting a run rebuilds both tables from the current ranges, which discards any
                // previous values, and rebinds the grids.
                InitMessdaten();
                FillMessdata();
                LockAllRows();
                InitGridMeasurementDirection(Measurement.MeasurementDirectionToDo);
                // A down-only run starts at the last row; with 11 steps the step becomes 11 and
                // row index 10 gets the editable IstDown cell. Up and UpDown start at row 0 with
                // IstUp.
                if (Measurement.MeasurementDirectionToDo == Measurement.MeasurementDirections.Down)
                {
                    Measurement.CurrentMeasurementStep = Measurement.NumMeasurementSteps;
                    grdMessungPruefling.Rows[Measurement.CurrentMeasurementStep - 1].Cells["IstDownPruef"].Selected = true;
                    grdMessungPruefling.Rows[Measurement.CurrentMeasurementStep - 1].Cells["IstDownPruef"].ReadOnly = false;
                }
                else
                {
                    Measurement.CurrentMeasurementStep = 1;
                    grdMessungPruefling.Rows[0].Cells["IstUpPruef"].Selected = true;
                    grdMessungPruefling.Rows[0].Cells["IstUpPruef"].ReadOnly = false;
                }
                // Opening the editor right away lets the user type the proof reading without
                // clicking the cell.
                grdMessungPruefling.BeginEdit(true);

                // Battery state is queued ahead of the first pressure request, so its reply sets
                // _dteLastBatteryTime before the pressure loop compares against it.
                DeviceCommand.CommandList cmdList = new DeviceCommand.CommandList
                {
                    DeviceCommand.Commands.GetDevicePressureUnit,
                    DeviceCommand.Commands.GetDeviceBatterySate,
                    DeviceCommand.Commands.GetCurrentPressure
                };
                mGlobal.gl_DeviceComm.StartCommQueue(cmdList, true);

            }
            else
            {
                // Step 0 marks the idle state that btnStart_Click, ProcessCmdKey and SetCommState
                // test for.
                Measurement.CurrentMeasurementStep = 0;
            }
            // Down-only runs begin going down; Up and UpDown begin going up.
            if (Measurement.MeasurementDirectionToDo == Measurement.MeasurementDirections.Down)
            {
                Measurement.CurrentMeasurementDirection = Measurement.MeasurementDirections.Down;
            }
            else
            {
                Measurement.CurrentMeasurementDirection = Measurement.MeasurementDirections.Up;
            }
        }

        private void LockAllRows()
        {
            // Locks at row level; callers then unlock exactly one cell of the current row.
            foreach (DataGridViewRow row in grdMessungPruefling.Rows)
            {
                row.ReadOnly = true;
            }
        }

        private void FillDDLUnits()
        {
            ddlProofPressureUnit.Items.Add(mGlobal.GetTxt("lblDruck"));
            ddlProofPressureUnit.Items.Add(mGlobal.GetTxt("lblStrom"));
            ddlProofPressureUnit.Items.Add(mGlobal.GetTxt("lblSpannung"));
            // Index 0 is the pressure entry, so the proof device starts in the reference unit.
            ddlProofPressureUnit.SelectedIndex = 0;

            ddlTemUnit.DataSource = mGlobal.gl_TemUnits;
            ddlTemUnit.DisplayMember = "Name";
            ddlTemUnit.ValueMember = "Unit";
            // The saved temperature-unit code selects the matching item from the global list.
            ddlTemUnit.SelectedItem = mGlobal.FindTempUnit((TempUnitItem.TempUnit)(GardeRo.WinClient.Properties.Settings.Default.TempUnit));
        }

        private void GetDefaultValues()
        {
            if (!string.IsNullOrEmpty(GardeRo.WinClient.Properties.Settings.Default.LastSelectedProofDeviceName) && cboProofDevices.ComboBox.FindStringExact(GardeRo.WinClient.Properties.Settings.Default.LastSelectedProofDeviceName) > -1)
            {
                // Selecting the index raises SelectedIndexChanged, which loads the profile's
                // values into the proof fields.
                cboProofDevices.SelectedIndex = cboProofDevices.ComboBox.FindStringExact(GardeRo.WinClient.Properties.Settings.Default.LastSelectedProofDeviceName);
            }
            txtProofUserName.Text = GardeRo.WinClient.Properties.Settings.Default.AssayerName;
        }

        private void SetDefaultValues()
        {
            // With false, the empty-field check in SaveProofDeviceProperties is skipped, so the
            // current proof fields are stored as a profile without a message.
            SaveProofDeviceProperties(false);
            // An empty name is stored when no profile is selected, which makes GetDefaultValues
            // skip the selection at the next start.
            GardeRo.WinClient.Properties.Settings.Default.LastSelectedProofDeviceName = Conversions.ToString(cboProofDevices.SelectedIndex > -1 ? cboProofDevices.SelectedItem : "");
            GardeRo.WinClient.Properties.Settings.Default.AssayerName = txtProofUserName.Text;
        }

        private bool ValidateReferenzValues(ref bool bolShowMsg)
        {
            // The serial number is filled only from the device, so an empty box means no reference
            // device has identified itself.
            if (string.IsNullOrEmpty(txtRefSerialNo.Text))
            {
                txtRefSerialNo.Focus();
                return false;
            }
            if (!Information.IsNumeric(txtProofToPressure.Text))
            {
                txtProofToPressure.Focus();
                return false;
            }
            // Only this failure shows its own message, with the allowed range, and clears
            // bolShowMsg so the caller does not add the generic warning.
            if (!ValidateMaxPressure(Convert.ToInt32(txtProofToPressure.Text)))
            {
                txtProofToPressure.Focus();
                MessageBox.Show(mGlobal.GetTxt("dlgReferenzMessbereichWrong") + "\r\n\r\n" + string.Format(mGlobal.GetTxt("dlgMaxRange"), mGlobal.gl_ReferenceDevice.Range.Value.ToString(), lblMaxPressureUnit.Text), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                bolShowMsg = false;
                return false;
            }
            return true;
        }

        private bool ValidateMaxPressure(int intMaxPressure)
        {
            if (mGlobal.gl_ReferenceDevice != null)
            {
                if (mGlobal.gl_ReferenceDevice.Range.HasValue)
                {
                    // The entered pressure is converted with two decimals from the device unit to
                    // the unit in lblMaxPressureUnit before comparing; equal values pass, and only
                    // a range strictly below the converted value fails.
                    decimal dec = frmCalculator.CalcPressure(intMaxPressure, mGlobal.gl_ReferenceDevice.DeviceUnit, lblMaxPressureUnit.Text, 2);
                    return !(mGlobal.gl_ReferenceDevice.Range.Value < dec);
                }
            }
            // Without a reference device or a known range, there is nothing to check against, so
            // the value passes.
            return true;
        }

        private bool ValidatePrueflingValues(ref bool bolShowMsg)
        {
            if (string.IsNullOrEmpty(txtProofSerialNo.Text))
            {
                txtProofSerialNo.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtProofType.Text))
            {
                txtProofType.Focus();
                return false;
            }
            if (!Information.IsNumeric(txtProofClass.Text))
            {
                txtProofClass.Focus();
                return false;
            }
            // The tolerance is stored here because the text box has no Validated handler; printing
            // and saving read it from CurrentProofDevice.
            CurrentProofDevice.Tolerance = Conversions.ToDecimal(txtProofClass.Text);
            if (this.ValidatePruefDruck() == false)
            {
                txtProofFromPressure.Focus();
                MessageBox.Show(mGlobal.GetTxt("dlgReferenzMessbereichWrong"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                bolShowMsg = false;
                return false;
            }
            // The separate measuring range is checked only when the proof device measures current
            // or voltage.
            if (this.GetSelectedProofUnit() != CurrentProofDevice.DeviceUnit)
            {
                if (!Information.IsNumeric(txtProofMeasuringRangeFrom.Text))
                {
                    txtProofMeasuringRangeFrom.Focus();
                    return false;
                }
                if (!Information.IsNumeric(txtProofMeasuringRangeTo.Text))
                {
                    txtProofMeasuringRangeTo.Focus();
                    return false;
                }
                if (ValidateMessbereich() == false)
                {
                    txtProofMeasuringRangeFrom.Focus();
                    MessageBox.Show(mGlobal.GetTxt("dlgPruefMessbereichWrong"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    bolShowMsg = false;
                    return false;
                }
            }
            return true;
        }

        private bool ValidateMessbereich()
        {
            // Valid means both ends are numeric, From is at least 0, and the range holds one whole
            // unit per gap; for example From 4, To 20 and 11 steps gives 20 - 10 = 10 >= 4 and
            // passes, while To 12 gives 2 < 4 and fails.
            if (!Information.IsNumeric(txtProofMeasuringRangeFrom.Text) | !Information.IsNumeric(txtProofMeasuringRangeTo.Text))
            {
                return false;
            }
            else if (Convert.ToInt32(txtProofMeasuringRangeFrom.Text) < 0 | Convert.ToInt32(txtProofMeasuringRangeTo.Text) - (Measurement.NumMeasurementSteps - 1) < Convert.ToInt32(txtProofMeasuringRangeFrom.Text))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private bool ValidatePruefDruck()
        {
            // Same rule for the test-pressure range: From 0, To 1000 and 11 steps gives 1000 - 10
            // = 990 >= 0 and passes.
            if (!Information.IsNumeric(txtProofFromPressure.Text) | !Information.IsNumeric(txtProofToPressure.Text))
            {
                return false;
            }
            else if (Convert.ToInt32(txtProofFromPressure.Text) < 0 | Convert.ToInt32(txtProofToPressure.Text) - (Measurement.NumMeasurementSteps - 1) < Convert.ToInt32(txtProofFromPressure.Text))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private void InitMessdaten()
        {
            // The reference rows always span the test-pressure range; the proof rows use either
            // that range or the separate measuring range, depending on the unit selection.
            Measurement.InitMessdatenReferenz(Conversions.ToInteger(txtProofFromPressure.Text), Conversions.ToInteger(txtProofToPressure.Text));
            if (ddlProofPressureUnit.SelectedItem == mGlobal.GetTxt("lblDruck"))
            {
                Measurement.InitMessdatenPruefling(Conversions.ToInteger(txtProofFromPressure.Text), Conversions.ToInteger(txtProofToPressure.Text));
            }
            else
            {
                Measurement.InitMessdatenPruefling(Conversions.ToInteger(txtProofMeasuringRangeFrom.Text), Conversions.ToInteger(txtProofMeasuringRangeTo.Text));
            }
            // This timestamp goes into the report and the saved record, and is shown again when a
            // measurement is loaded.
            Measurement.MeasurementTime = DateTime.Now;
        }

        private void FillMessdata()
        {
            // The tables may have been replaced, so the data sources are assigned again and
            // columns resized to the new contents.
            grdMessungReferenz.DataSource = Measurement.MessdatenReferenz;
            grdMessungReferenz.AutoResizeColumns();

            grdMessungPruefling.DataSource = Measurement.MessdatenPruefling;
            grdMessungPruefling.AutoResizeColumns();
        }

        private void ProcessReceivedData(DeviceCommand.Commands Command, ref DeviceCommunication.CommState CState, object Data)
        {
            // Only successful replies are handled, and only while a reference device exists,
            // except identity, which creates it. The comm state is passed on afterwards in every
            // case.
            if (CState == DeviceCommunication.CommState.OK & (mGlobal.gl_ReferenceDevice != null | Command == DeviceCommand.Commands.GetDeviceIdentity))
            {
                switch (Command)
                {
                    case DeviceCommand.Commands.GetCurrentPressure:
                        // Pressure values are used only during a run. Each reply fills the current
                        // step's reference cell and queues the next request, which keeps the
                        // device polled.
                        if (Measurement.CurrentMeasurementStep > 0)
                        {
                            Measurement.SetCurrentReferenzValue(Conversions.ToDecimal(Data));
                            DeviceCommand.CommandList cmdList = new DeviceCommand.CommandList(DeviceCommand.Commands.GetCurrentPressure);
                            if (DateTime.Now.Subtract(_dteLastBatteryTime.Value).TotalMinutes > 1)
                            {
                                cmdList = new DeviceCommand.CommandList
                                {
                                    DeviceCommand.Commands.GetDeviceIdentity,
                                    DeviceCommand.Commands.GetDeviceTemperature,
                                    DeviceCommand.Commands.GetDeviceBatterySate,
                                    DeviceCommand.Commands.GetCurrentPressure
                                };
                            }
                            // Waits in 50 ms slices until the comm object is idle before queueing;
                            // DoEvents keeps the UI responsive, so Next clicks are processed while
                            // waiting.
                            do
                            {
                                System.Threading.Thread.Sleep(50);
                                Application.DoEvents();
                            } while (mGlobal.gl_DeviceComm.IsBusy);
                            mGlobal.gl_DeviceComm.StartCommQueue(cmdList, false);
                        }
                        break;

                    case DeviceCommand.Commands.GetDeviceBatterySate:
                        {
                            // The timestamp set here gates the once-a-minute extra queries in the
                            // pressure loop.
                            mGlobal.gl_ReferenceDevice.BatterySate = (int?)Data;
                            SetBatteryState(mGlobal.gl_ReferenceDevice.BatterySate.Value);
                            _dteLastBatteryTime = DateTime.Now;
                            break;
                        }

                    case DeviceCommand.Commands.GetDeviceDate:
                        {
                            mGlobal.gl_ReferenceDevice.DeviceDate = (DateTime?)Data;
                            txtRefDate.Text = mGlobal.GetDateString(mGlobal.gl_ReferenceDevice.DeviceDate.Value);
                            picDiffDate.Visible = mGlobal.gl_ReferenceDevice.DeviceDate.Value.Date != DateTime.Now.Date;
                            break;
                        }

                    case DeviceCommand.Commands.GetDeviceTime:
                        {
                            txtRefTime.Text = Convert.ToDateTime(Data).ToShortTimeString();
                            // Only the hour is compared: a device at 10:59 with the PC at 11:00
                            // shows the warning, while 10:01 against 10:58 does not.
                            picDiffTime.Visible = Convert.ToDateTime(Data).Hour != DateTime.Now.Hour;
                            break;
                        }

                    case DeviceCommand.Commands.GetDeviceIdentity:
                        {
                            // InitCurrentReferenceDevice sets or clears gl_ReferenceDevice. When
                            // it ends up null, the run is stopped and the connection torn down, so
                            // Start is disabled again.
                            mGlobal.InitCurrentReferenceDevice(Data);
                            if (mGlobal.gl_ReferenceDevice == null)
                            {
                                InitMeasurement(false);
                                mGlobal.gl_TryConnection = false;
                                AbortConnection();
                                SetCommState(DeviceCommunication.CommState.NotConnected);
                            }
                            else
                            {
                                txtRefDeviceType.Text = mGlobal.gl_ReferenceDevice.DeviceType;
                                txtRefSerialNo.Text = mGlobal.gl_ReferenceDevice.SerialNo;
                            }
                            break;
                        }

                    case DeviceCommand.Commands.GetDeviceMeasuringRange:
                        {
                            decimal dec = Conversions.ToDecimal(Data);
                            // Reported ranges are converted from mbar into the device unit with
                            // four decimals when the device works in another unit.
                            if (mGlobal.gl_ReferenceDevice.DeviceUnit != "mbar")
                            {
                                dec = frmCalculator.CalcPressure(dec, "mbar", mGlobal.gl_ReferenceDevice.DeviceUnit, 4);
                            }
                            // The text box shows a whole number, rounded by Convert.ToInt32 to the
                            // nearest integer with ties to even (2.5 becomes 2), while Range keeps
                            // the unrounded value used for validation.
                            int intVal = Convert.ToInt32(dec);
                            txtRefMaxPressure.Text = Conversions.ToString(intVal);
                            mGlobal.gl_ReferenceDevice.Range = dec;
                            ValidateReferenceMaxRange();
                            break;
                        }

                    case DeviceCommand.Commands.GetDeviceTemperature:
                        {
                            // The reply is a value and a unit code separated by '#'. Replies
                            // without a unit part are ignored; a value in another unit is
                            // converted into the unit chosen in ddlTemUnit.
                            string[] dat = Data.ToString().Split('#');
                            if (dat.Length > 1)
                            {
                                if (mGlobal.FindTempUnit((TempUnitItem.TempUnit)Conversions.ToInteger(dat[1])).Unit == mGlobal.gl_ReferenceDevice.TemperatureUnit.Unit)
                                {
                                    mGlobal.gl_ReferenceDevice.Temperature = Conversions.ToDecimal(Data.ToString().Split('#')[0]);
                                }
                                else
                                {
                                    mGlobal.gl_ReferenceDevice.Temperature = TempUnitItem.CalcTemp(Conversions.ToDecimal(Data.ToString().Split('#')[0]), mGlobal.gl_ReferenceDevice.TemperatureUnit.Unit);
                                }
                                txtRefTemp.Text = Conversions.ToString(mGlobal.gl_ReferenceDevice.Temperature.Value);
                            }
                            break;
                        }

                    case DeviceCommand.Commands.GetDeviceTolerance:
                        mGlobal.gl_ReferenceDevice.Tolerance = (decimal?)Data;
                        txtRefClass.Text = Conversions.ToString(Data);
                        break;

                    case DeviceCommand.Commands.GetDevicePressureUnit:
                        mGlobal.gl_ReferenceDevice.DeviceUnit = Conversions.ToString(Data);
                        InitReferenceUnit(mGlobal.gl_ReferenceDevice.DeviceUnit);
                        // lblMaxPressureUnit still holds the previous unit at this point, so an
                        // existing range is converted from the old to the new unit before the
                        // label is updated.
                        if (lblMaxPressureUnit.Text != mGlobal.gl_ReferenceDevice.DeviceUnit & mGlobal.gl_ReferenceDevice.Range.HasValue)
                        {
                            mGlobal.gl_ReferenceDevice.Range = frmCalculator.CalcPressure(mGlobal.gl_ReferenceDevice.Range.Value, lblMaxPressureUnit.Text, mGlobal.gl_ReferenceDevice.DeviceUnit, 2);
                        }
                        lblMaxPressureUnit.Text = mGlobal.gl_ReferenceDevice.DeviceUnit;
                        break;

                    case DeviceCommand.Commands.SetZero:
                        if (Conversions.ToBoolean(Data))
                        {
                            MessageBox.Show(mGlobal.GetTxt("dlgExecuted"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                }
            }
            // Runs for every reply, including failures, so the status icon, the Start button and
            // both timers follow the latest state.
            SetCommState(CState);
        }

        private void NextMeasurementStep()
        {
            string strInfo = "";
            // IncreaseMeasurementStep reports either a missing value at the current step or the
            // outcome of moving on; on a missing value the step is not advanced here and the
            // offending row or cell is highlighted.
            Measurement.ValidateCode validateCode = Measurement.IncreaseMeasurementStep();
            switch (validateCode)
            {
                case Measurement.ValidateCode.MissingReferenzUpData:
                case Measurement.ValidateCode.MissingReferenzDownData:
                    strInfo = mGlobal.GetTxt("ReferenceValueMissing");
                    grdMessungReferenz.Rows[Measurement.CurrentMeasurementStep - 1].Selected = true;
                    break;

                case Measurement.ValidateCode.MissingPrueflingUpData:
                case Measurement.ValidateCode.MissingPrueflingDownData:
                    strInfo = mGlobal.GetTxt("PrueflingValueMissing");
                    if (validateCode == Measurement.ValidateCode.MissingPrueflingUpData)
                    {
                        grdMessungPruefling.Rows[Measurement.CurrentMeasurementStep - 1].Cells["IstUpPruef"].Selected = true;
                    }
                    else
                    {
                        grdMessungPruefling.Rows[Measurement.CurrentMeasurementStep - 1].Cells["IstDownPruef"].Selected = true;
                    }
                    grdMessungPruefling.BeginEdit(true);
                    break;
            }
            if (!string.IsNullOrEmpty(strInfo))
            {
                MessageBox.Show(strInfo, mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // After a successful advance, every row is locked and only the cell for the new step
            // and current direction is opened. CurrentMeasurementDirection is read after the call,
            // so any direction change made by Measurement is honoured.
            LockAllRows();
            if (validateCode != Measurement.ValidateCode.EndReached)
            {
                grdMessungReferenz.Rows[Measurement.CurrentMeasurementStep - 1].Selected = true;
                if (Measurement.CurrentMeasurementDirection == Measurement.MeasurementDirections.Up)
                {
                    grdMessungPruefling.Rows[Measurement.CurrentMeasurementStep - 1].Cells["IstUpPruef"].Selected = true;
                    grdMessungPruefling.Rows[Measurement.CurrentMeasurementStep - 1].Cells["IstUpPruef"].ReadOnly = false;
                }
                else
                {
                    grdMessungPruefling.Rows[Measurement.CurrentMeasurementStep - 1].Cells["IstDownPruef"].Selected = true;
                    grdMessungPruefling.Rows[Measurement.CurrentMeasurementStep - 1].Cells["IstDownPruef"].ReadOnly = false;
                }
                grdMessungPruefling.BeginEdit(true);
                btnBack.Enabled = true;
            }
            else
            {
                // On the last step the run ends, the idle UI returns, and save, export and print
                // become available because measurements now exist.
                MessageBox.Show(mGlobal.GetTxt("dlgMessungEnd"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                InitMeasurement(false);
                EnableDataMenu(true);
            }
        }

        private void PreviousMeasurementStep()
        {
            // Clears the values at the step being left, steps back, then clears the values of the
            // step being reopened, so both must be measured again.
            Measurement.SetCurrentReferenzValue(null);
            Measurement.SetCurrentPrueflingValue(null);
            Measurement.DecreaseMeasurementStep();
            LockAllRows();
            Measurement.SetCurrentReferenzValue(null);
            Measurement.SetCurrentPrueflingValue(null);
            grdMessungReferenz.Rows[Measurement.CurrentMeasurementStep - 1].Selected = true;
            if (Measurement.CurrentMeasurementDirection == Measurement.MeasurementDirections.Up)
            {
                grdMessungPruefling.Rows[Measurement.CurrentMeasurementStep - 1].Cells["IstUpPruef"].Selected = true;
                grdMessungPruefling.Rows[Measurement.CurrentMeasurementStep - 1].Cells["IstUpPruef"].ReadOnly = false;
            }
            else
            {
                grdMessungPruefling.Rows[Measurement.CurrentMeasurementStep - 1].Cells["IstDownPruef"].Selected = true;
                grdMessungPruefling.Rows[Measurement.CurrentMeasurementStep - 1].Cells["IstDownPruef"].ReadOnly = false;
            }
            grdMessungPruefling.BeginEdit(true);
            // Re-evaluated after stepping back, so Back turns off once the first allowed position
            // is reached.
            btnBack.Enabled = this.BackButtonEnabled;
        }

        bool BackButtonEnabled
        {
            get
            {
                if (Measurement.MeasurementDirectionToDo == Measurement.MeasurementDirections.Down)
                {
                    // Down-only runs allow Back strictly between the first and the second-to-last
                    // step; with 11 steps that is steps 2 to 9. Other directions allow it from
                    // step 2 on.
                    return Measurement.CurrentMeasurementStep > 1 & Measurement.CurrentMeasurementStep < Measurement.NumMeasurementSteps - 1;
                }
                else
                {
                    return Measurement.CurrentMeasurementStep > 1;
                }
            }
        }

        private void GetDeviceProperties()
        {
            // Queues the command list that reads all device properties and starts the 60 s
            // timeout, which SetCommState stops once an OK state arrives.
            mGlobal.gl_DeviceComm.StartCommQueue(DeviceCommand.GetDevicePropertiesCommandList(), false);
            _trmTryConnect.Start();
        }

        private void SetCommState(DeviceCommunication.CommState CS)
        {
            string strState = "";
            string strValue = "";

            Image pic = frmMain.GetCommStatePic(CS, mGlobal.gl_TryConnection, ref strState, ref strValue);
            if (picComPortState.Tag != (object)strValue)
            {
                picComPortState.Image = pic;
                picComPortState.Tag = strValue;
            }
            ToolTip1.SetToolTip(picComPortState, strState);
            // Start and Clear need an OK state and a reference device whose properties have all
            // been read.
            btnStart.Enabled = mGlobal.gl_ReferenceDevice != null && CS == DeviceCommunication.CommState.OK && mGlobal.gl_ReferenceDevice.AllPropertiesReaded;
            btnClear.Enabled = btnStart.Enabled;

            if (mGlobal.gl_ReferenceDevice != null && CS == DeviceCommunication.CommState.OK)
            {
                // The port is remembered only after it produced a valid reply from a reference
                // device.
                mGlobal.gl_AppSettings.SetValue(AppSettings.Settings.LastComPortName, ddlCommPorts.SelectedItem);
            }
            // While connecting and not yet OK, the timeout timer runs unless it already fired (Tag
            // false). Otherwise it is stopped and re-armed.
            if (mGlobal.gl_TryConnection && CS != DeviceCommunication.CommState.OK)
            {
                if (!_trmTryConnect.Enabled && Equals(_trmTryConnect.Tag, true))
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
            this.InitConnectBtn();
            // The idle poll runs only when connected, at step 0 and with an empty command queue;
            // during a run or while commands are pending it is stopped.
            if (btnStart.Enabled & Measurement.CurrentMeasurementStep == 0 && mGlobal.gl_DeviceComm.Commands.Count == 0)
            {
                if (!_trmKeepAliveInterval.Enabled)
                    _trmKeepAliveInterval.Start();
            }
            else
            {
                _trmKeepAliveInterval.Stop();
            }
        }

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
            // The port cannot be changed while a connection is active or being attempted.
            ddlCommPorts.Enabled = !mGlobal.gl_TryConnection;
        }

        private void SetBatteryState(int intBattery)
        {
            ToolTip1.SetToolTip(picBattery, mGlobal.GetTxt("BatteryZustand") + ": " + (intBattery).ToString() + "%");
            // The tooltip shows the raw percentage, and the icon comes from frmMain.GetBatteryPic.
            picBattery.Image = frmMain.GetBatteryPic(intBattery);
        }

        private void AbortConnection()
        {
            ClosePort();
            // Dropping the reference device makes EnableDataMenu below disable save, export and
            // print, and makes ProcessReceivedData ignore replies other than identity.
            mGlobal.gl_ReferenceDevice = null;
            txtRefSerialNo.Text = "";
            txtRefDeviceType.Text = "";
            txtRefClass.Text = "";
            txtRefMaxPressure.Text = "";
            txtRefDate.Text = "";
            txtRefTime.Text = "";
            txtRefTemp.Text = "";
            picBattery.Image = null;
            picDiffDate.Visible = false;
            picDiffTime.Visible = false;
            EnableDataMenu(true);
        }

        public void PrintReport(bool bolPreview)
        {
            string strFileName = mGlobal.GetReportPath();
            Printing objPrint = new Printing();
            frmPreview frmForm = null;
            string strRemark = "";
            Microsoft.Reporting.WinForms.LocalReport RP = null;
            if (bolPreview)
            {
                frmForm = new frmPreview();
                RP = frmForm.Report;
            }
            // ValidateChildren raises the Validating and Validated handlers of any edited field,
            // so CurrentProofDevice holds the latest text before it is read.
            this.ValidateChildren();
            string strPressureUnit = GetSelectedProofUnit();
            DataTable dtbMeasurement = Measurement.GetMeasurementDataTable(CurrentProofDevice.Tolerance.Value, strPressureUnit);
            // The tolerance is formatted with the invariant culture so the filter expression uses
            // '.' as the decimal separator; any row whose up or down deviation exceeds it adds the
            // out-of-range remark.
            if (dtbMeasurement.Select(string.Format(CultureInfo.InvariantCulture, "(DiffPrcUp > {0}) OR (DiffPrcDown > {0}) ", CurrentProofDevice.Tolerance)).Length > 0)
            {
                strRemark = mGlobal.GetTxt("ExteriorlyRange");
            }
            // The user's remark follows the out-of-range note after a blank line, or stands alone
            // when no row is out of range.
            if (!string.IsNullOrEmpty(Measurement.Remark))
            {
                if (!string.IsNullOrEmpty(strRemark))
                {
                    strRemark += "\r\n\r\n";
                }
                strRemark += Measurement.Remark;
            }
            // Logo and the two address lines come from app settings, with defaults used when
            // unset. RP is null when printing without preview.
            objPrint.PrintCalibrationReport(strFileName, mGlobal.GetTxt("ReportNameCali"), dtbMeasurement, mGlobal.gl_ReferenceDevice, CurrentProofDevice, Measurement.MeasurementTime.Value, mGlobal.gl_AppSettings.GetValue<string>(AppSettings.Settings.ReportLogoFileName, mGlobal.gl_DefaultReportLogoFileName), mGlobal.gl_AppSettings.GetValue<string>(AppSettings.Settings.ReportAdressLine1, mGlobal.GetTxt("FirmAdress")), mGlobal.gl_AppSettings.GetValue<string>(AppSettings.Settings.ReportAdressLine2, mGlobal.GetTxt("RepFirmTel")), txtProofUserName.Text, strRemark, RP);
            if (bolPreview)
            {
                // The preview opens modeless with this control as owner, so PrintReport returns
                // without waiting.
                frmForm.Show(this);
            }
        }

        private void ClosePort()
        {
            try
            {
                if (mGlobal.gl_DeviceComm != null)
                {
                    // Errors from closing are swallowed so AbortConnection and FormClosing can
                    // continue their cleanup.
                    mGlobal.gl_DeviceComm.ClosePort();
                }
            }
            catch (Exception)
            {
            }
        }

        public void CancelCommunication()
        {
            try
            {
                // Cancelling only happens when a reference device exists; the idle poll is stopped
                // regardless.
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

        public void CaliBackButtonVisibleChanged(bool Visible)
        {
            // Lets the host apply a changed back-stepping setting without reinitialising the
            // control.
            btnBack.Visible = Visible;
        }

        public void CaliMeasurementDirectionChanged(Measurement.MeasurementDirections bytMeasurementDirection)
        {

        }

        public void FormClosing()
        {
            // Closes the port, stores the proof profile and defaults, then runs ControlClosing,
            // which may offer a save and detaches the comm handlers.
            ClosePort();
            SetDefaultValues();
            ControlClosing();
        }

        private void OpenMeasurementsData()
        {
            // Any active connection is closed first, since loading replaces gl_ReferenceDevice
            // with the stored device.
            if (mGlobal.gl_TryConnection)
            {
                btnConnect.PerformClick();
            }
            if (!Measurement.MeasurementsSavedId.HasValue && Measurement.HasMeasurements())
            {
                if (MessageBox.Show(mGlobal.GetTxt("WriteOverMeasurement"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
            }
            Measurement.LoadAllSavedData();
            // Every caption of the properties table is cleared, and only the five columns below
            // get localised captions for the selection dialog.
            foreach (DataColumn dtcColumn in Measurement.SavedMeasurements.Tables["Properties"].Columns)
            {
                dtcColumn.Caption = "";
            }
            Measurement.SavedMeasurements.Tables["Properties"].Columns["Date"].Caption = mGlobal.GetTxt("MeasureTime");
            Measurement.SavedMeasurements.Tables["Properties"].Columns["Remark"].Caption = mGlobal.GetTxt("lblBemerkung");
            Measurement.SavedMeasurements.Tables["Properties"].Columns["Proof_Type"].Caption = mGlobal.GetTxt("lblType");
            Measurement.SavedMeasurements.Tables["Properties"].Columns["Proof_SerialNo"].Caption = mGlobal.GetTxt("lblSerienNo");
            Measurement.SavedMeasurements.Tables["Properties"].Columns["Proof_Username"].Caption = mGlobal.GetTxt("lblPrueferName");
            using (frmMeasurements frmMeasurement = new frmMeasurements(Measurement))
            {
                if (frmMeasurement.ShowDialog(this) == DialogResult.OK)
                {
                    string strProofUserName = "";
                    string strPressureUnit = "";
                    IDevice DP = CurrentProofDevice;
                    // Fills the reference device, the proof device, the user name and the unit
                    // text from the chosen record, and all fields below are refreshed only when
                    // that succeeds.
                    if (Measurement.GetMeasurementData(frmMeasurement.SelectedMeasurementId, ref mGlobal.gl_ReferenceDevice, ref DP, ref strProofUserName, ref strPressureUnit))
                    {
                        txtRefDeviceType.Text = mGlobal.gl_ReferenceDevice.DeviceType;
                        txtRefSerialNo.Text = mGlobal.gl_ReferenceDevice.SerialNo;
                        txtRefClass.Text = Conversions.ToString(mGlobal.gl_ReferenceDevice.Tolerance.Value);
                        txtRefMaxPressure.Text = Conversions.ToString(mGlobal.gl_ReferenceDevice.Range.Value);
                        txtRefDate.Text = mGlobal.GetDateString(Measurement.MeasurementTime.Value);
                        txtRefTime.Text = Measurement.MeasurementTime.Value.ToShortTimeString();
                        picDiffDate.Visible = false;
                        picDiffTime.Visible = false;
                        txtRefTemp.Text = Conversions.ToString(mGlobal.gl_ReferenceDevice.Temperature.Value);
                        ddlTemUnit.SelectedItem = mGlobal.gl_ReferenceDevice.TemperatureUnit;
                        // Follows the drop-down convention of item = rows - 1, and sets the step
                        // count directly because assigning SelectedItem from code raises no
                        // SelectionChangeCommitted.
                        ddlSteps.SelectedItem = Measurement.MessdatenReferenz.Rows.Count - 1;
                        Measurement.NumMeasurementSteps = Measurement.MessdatenReferenz.Rows.Count;
                        txtProofType.Text = CurrentProofDevice.DeviceType;
                        txtProofSerialNo.Text = CurrentProofDevice.SerialNo;
                        txtProofClass.Text = Conversions.ToString(CurrentProofDevice.Tolerance.Value);
                        txtProofFabricator.Text = CurrentProofDevice.Fabricator;
                        txtProofDate.Text = mGlobal.GetDateString(Measurement.MeasurementTime.Value);
                        txtProofTime.Text = Measurement.MeasurementTime.Value.ToShortTimeString();
                        txtProofUserName.Text = strProofUserName;
                        ddlProofPressureUnit.SelectedItem = strPressureUnit;
                        // The test-pressure range is rebuilt from the first and last reference
                        // rows.
                        txtProofFromPressure.Text = Conversions.ToString(Measurement.MessdatenReferenz.Rows[0]["Messwert"]);
                        txtProofToPressure.Text = Conversions.ToString(Measurement.MessdatenReferenz.Rows[Measurement.MessdatenReferenz.Rows.Count - 1]["Messwert"]);
                        if (ddlProofPressureUnit.SelectedItem != mGlobal.GetTxt("lblDruck"))
                        {
                            txtProofMeasuringRangeFrom.Text = Conversions.ToString(Measurement.MessdatenPruefling.Rows[0]["Messwert"]);
                            txtProofMeasuringRangeTo.Text = Conversions.ToString(Measurement.MessdatenPruefling.Rows[Measurement.MessdatenPruefling.Rows.Count - 1]["Messwert"]);
                        }
                        else
                        {
                            txtProofMeasuringRangeFrom.Text = "";
                            txtProofMeasuringRangeTo.Text = "";
                        }
                        InitReferenceUnit(mGlobal.gl_ReferenceDevice.DeviceUnit);
                        InitProofUnit();
                        // The columns shown follow the direction stored with the loaded data, not
                        // the planned direction.
                        Measurement.MeasurementDirections dir = Measurement.GetMeasurementDataDirections();
                        InitGridMeasurementDirection(dir);
                        EnableDataMenu(true);
                    }
                }
            }
        }

        private void SaveMeasurement(string strInfoText)
        {
            // Once a measurement has been saved, a new save always asks first, using the
            // already-saved text.
            if (Measurement.MeasurementsSavedId.HasValue)
            {
                strInfoText = mGlobal.GetTxt("dlgDataSaved");
            }
            if (!string.IsNullOrEmpty(strInfoText))
            {
                if (MessageBox.Show(strInfoText, mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }
            // Saving requires confirming the remark dialog; cancelling it cancels the save as
            // well.
            if (ShowRemark(mGlobal.GetTxt("lblBemerkung")))
            {
                Measurement.SaveData(mGlobal.gl_ReferenceDevice, CurrentProofDevice, txtProofUserName.Text, Conversions.ToString(ddlProofPressureUnit.SelectedItem));
                MessageBox.Show(mGlobal.GetTxt("dlgDataSave"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        bool ShowRemark(string strTitle)
        {
            using (frmRemark frmForm = new frmRemark(strTitle, Measurement.Remark))
            {
                if (frmForm.ShowDialog(this) == DialogResult.OK)
                {
                    // The remark is written to Measurement only on OK, so Cancel leaves the
                    // previous remark unchanged.
                    Measurement.Remark = frmForm.Value;
                    return true;
                }
            }
            return false;
        }

        private void ExportMeasurement()
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Title = mGlobal.GetTxt("mnuExportToCSV").Replace("&", "").Replace("...", "");
                dlg.CheckFileExists = false;
                dlg.OverwritePrompt = true;
                dlg.Filter = "Text (*.csv)|*.csv";
                dlg.DefaultExt = "csv";
                // The suggested file name is built from a localised prefix, the proof device type
                // and the date text; OverwritePrompt asks before replacing an existing file.
                dlg.FileName = mGlobal.GetTxt("CalibratorMessdaten") + "_" + CurrentProofDevice.DeviceType + "_" + txtProofDate.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    Measurement.SaveDataToCSV(dlg.FileName);
                }
            }
        }

        private void SaveProofDeviceProperties(bool bolShowMsg)
        {
            if (bolShowMsg == true)
            {
                // Fabricator, type and serial number identify a profile, so an interactive save
                // requires all three.
                if (txtProofFabricator.Text.Trim() == "" | txtProofType.Text.Trim() == "" | txtProofSerialNo.Text.Trim() == "")
                {
                    MessageBox.Show(mGlobal.GetTxt("dlgSaveProofDeviceNotValid"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            int intTemp;
            // The lookup uses trimmed fabricator and type but the serial number as typed, and Add
            // stores the same values.
            ProofDevicesProperties DeviceProperties = mGlobal.gl_ProofDevices.Find(txtProofFabricator.Text.Trim(), txtProofType.Text.Trim(), txtProofSerialNo.Text);
            if (DeviceProperties == null)
            {
                DeviceProperties = mGlobal.gl_ProofDevices.Add(txtProofFabricator.Text.Trim(), txtProofType.Text.Trim(), txtProofSerialNo.Text, Conversions.ToString(ddlProofPressureUnit.SelectedItem), txtProofClass.Text.Trim());
                // Unparsable pressure text is stored as 0 because TryParse sets its output to 0 on
                // failure.
                int.TryParse(txtProofFromPressure.Text, out intTemp);
                DeviceProperties.PressureFrom = intTemp;
                int.TryParse(txtProofToPressure.Text, out intTemp);
                DeviceProperties.PressureTo = intTemp;
                // Measuring ranges are stored only while their fields are visible (current or
                // voltage); otherwise a new profile keeps its defaults and an existing one keeps
                // its previous values.
                if (txtProofMeasuringRangeFrom.Visible)
                {
                    int.TryParse(txtProofMeasuringRangeFrom.Text, out intTemp);
                    DeviceProperties.MeasuringRangeFrom = intTemp;
                    int.TryParse(txtProofMeasuringRangeTo.Text, out intTemp);
                    DeviceProperties.MeasuringRangeTo = intTemp;
                }
                cboProofDevices.ComboBox.BeginUpdate();
                cboProofDevices.ComboBox.Items.Add(DeviceProperties.Name);
                cboProofDevices.ComboBox.EndUpdate();
            }
            else
            {
                DeviceProperties.PressureUnit = Conversions.ToString(ddlProofPressureUnit.SelectedItem);
                DeviceProperties.ProofClass = txtProofClass.Text;
                int.TryParse(txtProofFromPressure.Text, out intTemp);
                DeviceProperties.PressureFrom = intTemp;
                int.TryParse(txtProofToPressure.Text, out intTemp);
                DeviceProperties.PressureTo = intTemp;
                if (txtProofMeasuringRangeFrom.Visible)
                {
                    int.TryParse(txtProofMeasuringRangeFrom.Text, out intTemp);
                    DeviceProperties.MeasuringRangeFrom = intTemp;
                    int.TryParse(txtProofMeasuringRangeTo.Text, out intTemp);
                    DeviceProperties.MeasuringRangeTo = intTemp;
                }
            }
            // The whole profile list is serialised to XML and written back to app settings after
            // each change.
            string strAppSetting = mGlobal.SerializeObjectToXMLString(mGlobal.gl_ProofDevices);
            mGlobal.gl_AppSettings.SetValue(AppSettings.Settings.ProofDevices, strAppSetting);
            // Selecting by name raises SelectedIndexChanged, which reloads the fields from the
            // stored profile and enables delete.
            cboProofDevices.ComboBox.SelectedIndex = cboProofDevices.ComboBox.FindStringExact(DeviceProperties.Name);
            tsbDeleteProofDeviceProfil.Enabled = (cboProofDevices.ComboBox.SelectedIndex > -1);
        }

        private void DeleteProofDeviceProperties(ProofDevicesProperties device)
        {
            if (MessageBox.Show(mGlobal.GetTxt("dlgDeleteProofDevice"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The selection is cleared first, so the removed item is not the selected one when
                // it leaves the list.
                cboProofDevices.ComboBox.SelectedIndex = -1;
                cboProofDevices.ComboBox.BeginUpdate();
                cboProofDevices.ComboBox.Items.Remove(device.Name);
                cboProofDevices.ComboBox.EndUpdate();
                mGlobal.gl_ProofDevices.Remove(device);
                string strAppSetting = mGlobal.SerializeObjectToXMLString(mGlobal.gl_ProofDevices);
                mGlobal.gl_AppSettings.SetValue(AppSettings.Settings.ProofDevices, strAppSetting);
                tsbDeleteProofDeviceProfil.Enabled = false;
            }
        }

        private void ShowProofDeviceProperties(ProofDevicesProperties DeviceProperties)
        {
            txtProofFabricator.Text = DeviceProperties.Fabricator;
            txtProofType.Text = DeviceProperties.DeviceType;
            txtProofSerialNo.Text = DeviceProperties.SerialNo;
            txtProofClass.Text = DeviceProperties.ProofClass;
            ddlProofPressureUnit.SelectedItem = DeviceProperties.PressureUnit;
            // Setting Text from code raises no Validated events, so CurrentProofDevice is updated
            // explicitly below.
            txtProofFromPressure.Text = Conversions.ToString(DeviceProperties.PressureFrom);
            txtProofToPressure.Text = Conversions.ToString(DeviceProperties.PressureTo);
            txtProofMeasuringRangeFrom.Text = Conversions.ToString(DeviceProperties.MeasuringRangeFrom);
            txtProofMeasuringRangeTo.Text = Conversions.ToString(DeviceProperties.MeasuringRangeTo);
            CurrentProofDevice.DeviceType = DeviceProperties.DeviceType;
            CurrentProofDevice.SerialNo = DeviceProperties.SerialNo;
            CurrentProofDevice.Fabricator = DeviceProperties.Fabricator;
            decimal dec;
            dec = 0;
            // The tolerance is taken over only when the stored class text parses; otherwise the
            // previous tolerance remains.
            if (decimal.TryParse(DeviceProperties.ProofClass, out dec))
            {
                CurrentProofDevice.Tolerance = dec;
            }
            // Updates the range field visibility for the loaded unit and rebuilds the tables when
            // both ranges fit the current step count.
            ProofUnitChanged();
        }

        private void FillProofDevices()
        {
            cboProofDevices.ComboBox.BeginUpdate();
            foreach (ProofDevicesProperties device in mGlobal.gl_ProofDevices)
            {
                cboProofDevices.ComboBox.Items.Add(device.Name);
            }
            cboProofDevices.ComboBox.EndUpdate();
            // Widens the embedded combo box so long profile names are readable.
            cboProofDevices.ComboBox.Width = 250;
        }

        private void ProofUnitChanged()
        {
            InitProofUnit();
            // Like the step-count change, the tables are rebuilt only when both ranges are valid,
            // so an invalid pair leaves the old tables bound.
            if (ValidateMessbereich() && ValidatePruefDruck())
            {
                InitMessdaten();
                FillMessdata();
            }
        }

        /// <summary>
        /// Builds the control tree: the main toolbar on top, a two-column table with reference
        /// values on the left and proof values on the right, and the connect, port, status, back,
        /// start and stop controls along the bottom. It also wires every control event to the
        /// handlers above and binds each grid column to its table field by DataPropertyName.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            tbrMain = new System.Windows.Forms.ToolStrip();
            tsbOpen = new System.Windows.Forms.ToolStripButton();
            tsbSave = new System.Windows.Forms.ToolStripButton();
            tsbExportCSV = new System.Windows.Forms.ToolStripButton();
            ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tsbPrint = new System.Windows.Forms.ToolStripButton();
            btnRemark = new System.Windows.Forms.ToolStripButton();
            ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            tsbCalc = new System.Windows.Forms.ToolStripButton();
            TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            pnlPrueflingWerte = new System.Windows.Forms.Panel();
            tbrProofDevice = new System.Windows.Forms.ToolStrip();
            cboProofDevices = new System.Windows.Forms.ToolStripComboBox();
            tsbSaveProofDeviceProfil = new System.Windows.Forms.ToolStripButton();
            tsbDeleteProofDeviceProfil = new System.Windows.Forms.ToolStripButton();
            boxPrueflingWerte = new System.Windows.Forms.GroupBox();
            txtProofTime = new System.Windows.Forms.TextBox();
            txtProofDate = new System.Windows.Forms.TextBox();
            lblProofMeasuringRangeTo = new System.Windows.Forms.Label();
            txtProofMeasuringUnit = new System.Windows.Forms.Label();
            lblUnitPruef = new System.Windows.Forms.Label();
            txtProofUserName = new System.Windows.Forms.TextBox();
            lblProofUserName = new System.Windows.Forms.Label();
            txtProofFabricator = new System.Windows.Forms.TextBox();
            lblPrueflingHersteller = new System.Windows.Forms.Label();
            lblProofToPressure = new System.Windows.Forms.Label();
            picWrongUnit = new System.Windows.Forms.PictureBox();
            picExceedMaxPressure = new System.Windows.Forms.PictureBox();
            lblProofFromPressure = new System.Windows.Forms.Label();
            txtProofToPressure = new System.Windows.Forms.TextBox();
            txtProofFromPressure = new System.Windows.Forms.TextBox();
            Label3 = new System.Windows.Forms.Label();
            lblKlasseProof = new System.Windows.Forms.Label();
            txtProofClass = new System.Windows.Forms.TextBox();
            txtProofMeasuringRangeTo = new System.Windows.Forms.TextBox();
            txtProofMeasuringRangeFrom = new System.Windows.Forms.TextBox();
            ddlProofPressureUnit = new System.Windows.Forms.ComboBox();
            lblProofMeasuringRangeFrom = new System.Windows.Forms.Label();
            txtProofType = new System.Windows.Forms.TextBox();
            txtProofSerialNo = new System.Windows.Forms.TextBox();
            lblTimePruef = new System.Windows.Forms.Label();
            lblDatumPruef = new System.Windows.Forms.Label();
            lblTypePruef = new System.Windows.Forms.Label();
            lblSerNoPruef = new System.Windows.Forms.Label();
            lblMessbereichToPruefUnit = new System.Windows.Forms.Label();
            lblPruefDruckUnitFrom = new System.Windows.Forms.Label();
            lblPruefDruckUnitTo = new System.Windows.Forms.Label();
            lblMessungPruefling = new System.Windows.Forms.Label();
            grdMessungPruefling = new System.Windows.Forms.DataGridView();
            MesswertPruef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            IstUpPruef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            IstDownPruef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            picPrueflingWerte = new System.Windows.Forms.PictureBox();
            lblPrueflingWerte = new System.Windows.Forms.Label();
            pnlReferenzWerte = new System.Windows.Forms.Panel();
            lblMessungReferenz = new System.Windows.Forms.Label();
            grdMessungReferenz = new System.Windows.Forms.DataGridView();
            Messwert = new System.Windows.Forms.DataGridViewTextBoxColumn();
            IstUp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            IstDown = new System.Windows.Forms.DataGridViewTextBoxColumn();
            picReferenzWerte = new System.Windows.Forms.PictureBox();
            lblReferenzWerte = new System.Windows.Forms.Label();
            boxReferenzWerte = new System.Windows.Forms.GroupBox();
            picDiffTime = new System.Windows.Forms.PictureBox();
            txtRefTime = new System.Windows.Forms.TextBox();
            txtRefDate = new System.Windows.Forms.TextBox();
            btnClear = new System.Windows.Forms.Button();
            ddlSteps = new System.Windows.Forms.ComboBox();
            lblSteps = new System.Windows.Forms.Label();
            ddlTemUnit = new System.Windows.Forms.ComboBox();
            Label2 = new System.Windows.Forms.Label();
            lblKlasse = new System.Windows.Forms.Label();
            txtRefClass = new System.Windows.Forms.TextBox();
            txtRefMaxPressure = new System.Windows.Forms.TextBox();
            picDiffDate = new System.Windows.Forms.PictureBox();
            txtRefTemp = new System.Windows.Forms.TextBox();
            txtRefDeviceType = new System.Windows.Forms.TextBox();
            picBattery = new System.Windows.Forms.PictureBox();
            lblMaxPressure = new System.Windows.Forms.Label();
            txtRefSerialNo = new System.Windows.Forms.TextBox();
            lblDatumReferenz = new System.Windows.Forms.Label();
            lblSerNoReferenz = new System.Windows.Forms.Label();
            lblMaxPressureUnit = new System.Windows.Forms.Label();
            lblTempReferenz = new System.Windows.Forms.Label();
            lblTimeReferenz = new System.Windows.Forms.Label();
            lblTypeReferenz = new System.Windows.Forms.Label();
            ToolTip1 = new System.Windows.Forms.ToolTip(components);
            lblComPorts = new System.Windows.Forms.Label();
            ddlCommPorts = new System.Windows.Forms.ComboBox();
            btnConnect = new System.Windows.Forms.Button();
            btnBack = new System.Windows.Forms.Button();
            picComPortState = new System.Windows.Forms.PictureBox();
            btnStop = new System.Windows.Forms.Button();
            btnStart = new System.Windows.Forms.Button();
            tbrMain.SuspendLayout();
            TableLayoutPanel1.SuspendLayout();
            pnlPrueflingWerte.SuspendLayout();
            tbrProofDevice.SuspendLayout();
            boxPrueflingWerte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picWrongUnit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picExceedMaxPressure).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grdMessungPruefling).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picPrueflingWerte).BeginInit();
            pnlReferenzWerte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdMessungReferenz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picReferenzWerte).BeginInit();
            boxReferenzWerte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picDiffTime).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picDiffDate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picBattery).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picComPortState).BeginInit();
            this.SuspendLayout();
            //
            // tbrMain
            //
            tbrMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tbrMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsbOpen, tsbSave, tsbExportCSV, ToolStripSeparator1, tsbPrint, btnRemark, ToolStripSeparator2, tsbCalc });
            tbrMain.Location = new System.Drawing.Point(0, 0);
            tbrMain.Name = "tbrMain";
            tbrMain.Size = new System.Drawing.Size(1028, 25);
            tbrMain.TabIndex = 2;
            tbrMain.Text = "ToolStrip1";
            //
            // tsbOpen
            //
            tsbOpen.Image = GardeRo.WinClient.Properties.Resources.open_16x16;
            tsbOpen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbOpen.Margin = new System.Windows.Forms.Padding(6, 1, 0, 2);
            tsbOpen.Name = "tsbOpen";
            tsbOpen.Size = new System.Drawing.Size(72, 22);
            tsbOpen.Text = "tsbOpen";
            tsbOpen.Click += tsbOpen_Click;
            //
            // tsbSave
            //
            tsbSave.Image = GardeRo.WinClient.Properties.Resources.Save_16x16;
            tsbSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbSave.Name = "tsbSave";
            tsbSave.Size = new System.Drawing.Size(67, 22);
            tsbSave.Text = "tsbSave";
            tsbSave.Click += tsbSave_Click;
            //
            // tsbExportCSV
            //
            tsbExportCSV.Image = GardeRo.WinClient.Properties.Resources.Export_16;
            tsbExportCSV.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbExportCSV.Name = "tsbExportCSV";
            tsbExportCSV.Size = new System.Drawing.Size(97, 22);
            tsbExportCSV.Text = "tsbExportCSV";
            tsbExportCSV.Click += tsbExportCSV_Click;
            //
            // ToolStripSeparator1
            //
            ToolStripSeparator1.Name = "ToolStripSeparator1";
            ToolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            //
            // tsbPrint
            //
            tsbPrint.Image = GardeRo.WinClient.Properties.Resources.PreviewPrint_16;
            tsbPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbPrint.Name = "tsbPrint";
            tsbPrint.Size = new System.Drawing.Size(68, 22);
            tsbPrint.Text = "tsbPrint";
            tsbPrint.Click += tsbPrint_Click;
            //
            // btnRemark
            //
            btnRemark.Image = GardeRo.WinClient.Properties.Resources.Info2_16x16;
            btnRemark.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnRemark.Name = "btnRemark";
            btnRemark.Size = new System.Drawing.Size(85, 22);
            btnRemark.Text = "btnRemark";
            btnRemark.Click += btnRemark_Click;
            //
            // ToolStripSeparator2
            //
            ToolStripSeparator2.Name = "ToolStripSeparator2";
            ToolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            //
            // tsbCalc
            //
            tsbCalc.Image = GardeRo.WinClient.Properties.Resources.Calc_16px;
            tsbCalc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            tsbCalc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            tsbCalc.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbCalc.Name = "tsbCalc";
            tsbCalc.Size = new System.Drawing.Size(66, 22);
            tsbCalc.Text = "tsbCalc";
            tsbCalc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            tsbCalc.Click += tsbCalc_Click;
            //
            // TableLayoutPanel1
            //
            TableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.OutsetDouble;
            TableLayoutPanel1.ColumnCount = 2;
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            TableLayoutPanel1.Controls.Add(pnlPrueflingWerte, 1, 0);
            TableLayoutPanel1.Controls.Add(pnlReferenzWerte, 0, 0);
            TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanel1.Location = new System.Drawing.Point(0, 25);
            TableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.RowCount = 1;
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            TableLayoutPanel1.Size = new System.Drawing.Size(1028, 510);
            TableLayoutPanel1.TabIndex = 3;
            //
            // pnlPrueflingWerte
            //
            pnlPrueflingWerte.AutoScroll = true;
            pnlPrueflingWerte.BackColor = System.Drawing.Color.White;
            pnlPrueflingWerte.Controls.Add(tbrProofDevice);
            pnlPrueflingWerte.Controls.Add(boxPrueflingWerte);
            pnlPrueflingWerte.Controls.Add(lblMessungPruefling);
            pnlPrueflingWerte.Controls.Add(grdMessungPruefling);
            pnlPrueflingWerte.Controls.Add(picPrueflingWerte);
            pnlPrueflingWerte.Controls.Add(lblPrueflingWerte);
            pnlPrueflingWerte.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlPrueflingWerte.Location = new System.Drawing.Point(515, 3);
            pnlPrueflingWerte.Margin = new System.Windows.Forms.Padding(0);
            pnlPrueflingWerte.Name = "pnlPrueflingWerte";
            pnlPrueflingWerte.Size = new System.Drawing.Size(510, 504);
            pnlPrueflingWerte.TabIndex = 3;
            //
            // tbrProofDevice
            //
            tbrProofDevice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            tbrProofDevice.Dock = System.Windows.Forms.DockStyle.None;
            tbrProofDevice.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tbrProofDevice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { cboProofDevices, tsbSaveProofDeviceProfil, tsbDeleteProofDeviceProfil });
            tbrProofDevice.Location = new System.Drawing.Point(299, 13);
            tbrProofDevice.Name = "tbrProofDevice";
            tbrProofDevice.Size = new System.Drawing.Size(203, 25);
            tbrProofDevice.TabIndex = 3;
            tbrProofDevice.TabStop = true;
            tbrProofDevice.Text = "ToolStrip1";
            //
            // cboProofDevices
            //
            cboProofDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboProofDevices.DropDownWidth = 200;
            cboProofDevices.MaxDropDownItems = 20;
            cboProofDevices.Name = "cboProofDevices";
            cboProofDevices.Size = new System.Drawing.Size(121, 25);
            cboProofDevices.SelectedIndexChanged += cboProofDevices_SelectedIndexChanged;
            //
            // tsbSaveProofDeviceProfil
            //
            tsbSaveProofDeviceProfil.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbSaveProofDeviceProfil.Image = GardeRo.WinClient.Properties.Resources.Save_16x16;
            tsbSaveProofDeviceProfil.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbSaveProofDeviceProfil.Name = "tsbSaveProofDeviceProfil";
            tsbSaveProofDeviceProfil.Size = new System.Drawing.Size(23, 22);
            tsbSaveProofDeviceProfil.Text = "ToolStripButton1";
            tsbSaveProofDeviceProfil.Click += tsbSaveProofDeviceProfil_Click;
            //
            // tsbDeleteProofDeviceProfil
            //
            tsbDeleteProofDeviceProfil.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbDeleteProofDeviceProfil.Image = GardeRo.WinClient.Properties.Resources.Delete_16;
            tsbDeleteProofDeviceProfil.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbDeleteProofDeviceProfil.Name = "tsbDeleteProofDeviceProfil";
            tsbDeleteProofDeviceProfil.Size = new System.Drawing.Size(23, 22);
            tsbDeleteProofDeviceProfil.Text = "ToolStripButton1";
            tsbDeleteProofDeviceProfil.Click += tsbDeleteProofDeviceProfil_Click;
            //
            // boxPrueflingWerte
            //
            boxPrueflingWerte.Controls.Add(txtProofTime);
            boxPrueflingWerte.Controls.Add(txtProofDate);
            boxPrueflingWerte.Controls.Add(lblProofMeasuringRangeTo);
            boxPrueflingWerte.Controls.Add(txtProofMeasuringUnit);
            boxPrueflingWerte.Controls.Add(lblUnitPruef);
            boxPrueflingWerte.Controls.Add(txtProofUserName);
            boxPrueflingWerte.Controls.Add(lblProofUserName);
            boxPrueflingWerte.Controls.Add(txtProofFabricator);
            boxPrueflingWerte.Controls.Add(lblPrueflingHersteller);
            boxPrueflingWerte.Controls.Add(lblProofToPressure);
            boxPrueflingWerte.Controls.Add(picWrongUnit);
            boxPrueflingWerte.Controls.Add(picExceedMaxPressure);
            boxPrueflingWerte.Controls.Add(lblProofFromPressure);
            boxPrueflingWerte.Controls.Add(txtProofToPressure);
            boxPrueflingWerte.Controls.Add(txtProofFromPressure);
            boxPrueflingWerte.Controls.Add(Label3);
            boxPrueflingWerte.Controls.Add(lblKlasseProof);
            boxPrueflingWerte.Controls.Add(txtProofClass);
            boxPrueflingWerte.Controls.Add(txtProofMeasuringRangeTo);
            boxPrueflingWerte.Controls.Add(txtProofMeasuringRangeFrom);
            boxPrueflingWerte.Controls.Add(ddlProofPressureUnit);
            boxPrueflingWerte.Controls.Add(lblProofMeasuringRangeFrom);
            boxPrueflingWerte.Controls.Add(txtProofType);
            boxPrueflingWerte.Controls.Add(txtProofSerialNo);
            boxPrueflingWerte.Controls.Add(lblTimePruef);
            boxPrueflingWerte.Controls.Add(lblDatumPruef);
            boxPrueflingWerte.Controls.Add(lblTypePruef);
            boxPrueflingWerte.Controls.Add(lblSerNoPruef);
            boxPrueflingWerte.Controls.Add(lblMessbereichToPruefUnit);
            boxPrueflingWerte.Controls.Add(lblPruefDruckUnitFrom);
            boxPrueflingWerte.Controls.Add(lblPruefDruckUnitTo);
            boxPrueflingWerte.Location = new System.Drawing.Point(7, 43);
            boxPrueflingWerte.Name = "boxPrueflingWerte";
            boxPrueflingWerte.Size = new System.Drawing.Size(487, 173);
            boxPrueflingWerte.TabIndex = 1;
            boxPrueflingWerte.TabStop = false;
            //
            // txtProofTime
            //
            txtProofTime.Location = new System.Drawing.Point(355, 40);
            txtProofTime.MaxLength = 20;
            txtProofTime.Name = "txtProofTime";
            txtProofTime.ReadOnly = true;
            txtProofTime.Size = new System.Drawing.Size(58, 20);
            txtProofTime.TabIndex = 50;
            txtProofTime.TabStop = false;
            //
            // txtProofDate
            //
            txtProofDate.Location = new System.Drawing.Point(118, 40);
            txtProofDate.MaxLength = 20;
            txtProofDate.Name = "txtProofDate";
            txtProofDate.ReadOnly = true;
            txtProofDate.Size = new System.Drawing.Size(114, 20);
            txtProofDate.TabIndex = 49;
            txtProofDate.TabStop = false;
            //
            // lblProofMeasuringRangeTo
            //
            lblProofMeasuringRangeTo.AutoSize = true;
            lblProofMeasuringRangeTo.Location = new System.Drawing.Point(247, 146);
            lblProofMeasuringRangeTo.Name = "lblProofMeasuringRangeTo";
            lblProofMeasuringRangeTo.Size = new System.Drawing.Size(62, 13);
            lblProofMeasuringRangeTo.TabIndex = 25;
            lblProofMeasuringRangeTo.Text = "lblMaxPruef";
            //
            // txtProofMeasuringUnit
            //
            txtProofMeasuringUnit.AutoSize = true;
            txtProofMeasuringUnit.Location = new System.Drawing.Point(162, 146);
            txtProofMeasuringUnit.Name = "txtProofMeasuringUnit";
            txtProofMeasuringUnit.Size = new System.Drawing.Size(111, 13);
            txtProofMeasuringUnit.TabIndex = 48;
            txtProofMeasuringUnit.Text = "txtProofMeasuringUnit";
            //
            // lblUnitPruef
            //
            lblUnitPruef.AutoSize = true;
            lblUnitPruef.Location = new System.Drawing.Point(247, 94);
            lblUnitPruef.Name = "lblUnitPruef";
            lblUnitPruef.Size = new System.Drawing.Size(61, 13);
            lblUnitPruef.TabIndex = 47;
            lblUnitPruef.Text = "lblUnitPruef";
            //
            // txtProofUserName
            //
            txtProofUserName.Location = new System.Drawing.Point(118, 91);
            txtProofUserName.MaxLength = 50;
            txtProofUserName.Name = "txtProofUserName";
            txtProofUserName.Size = new System.Drawing.Size(118, 20);
            txtProofUserName.TabIndex = 6;
            //
            // lblProofUserName
            //
            lblProofUserName.AutoSize = true;
            lblProofUserName.Location = new System.Drawing.Point(7, 94);
            lblProofUserName.Name = "lblProofUserName";
            lblProofUserName.Size = new System.Drawing.Size(79, 13);
            lblProofUserName.TabIndex = 46;
            lblProofUserName.Text = "lblPrueferName";
            //
            // txtProofFabricator
            //
            txtProofFabricator.Location = new System.Drawing.Point(355, 65);
            txtProofFabricator.MaxLength = 30;
            txtProofFabricator.Name = "txtProofFabricator";
            txtProofFabricator.Size = new System.Drawing.Size(126, 20);
            txtProofFabricator.TabIndex = 5;
            txtProofFabricator.Validated += txtProofFabricator_Validated;
            //
            // lblPrueflingHersteller
            //
            lblPrueflingHersteller.AutoSize = true;
            lblPrueflingHersteller.Location = new System.Drawing.Point(247, 68);
            lblPrueflingHersteller.Name = "lblPrueflingHersteller";
            lblPrueflingHersteller.Size = new System.Drawing.Size(102, 13);
            lblPrueflingHersteller.TabIndex = 44;
            lblPrueflingHersteller.Text = "lblPrueflingHersteller";
            //
            // lblProofToPressure
            //
            lblProofToPressure.AutoSize = true;
            lblProofToPressure.Location = new System.Drawing.Point(247, 120);
            lblProofToPressure.Name = "lblProofToPressure";
            lblProofToPressure.Size = new System.Drawing.Size(84, 13);
            lblProofToPressure.TabIndex = 43;
            lblProofToPressure.Text = "lblPruefToDruck";
            //
            // picWrongUnit
            //
            picWrongUnit.Image = GardeRo.WinClient.Properties.Resources.wrong_24x24;
            picWrongUnit.Location = new System.Drawing.Point(212, 114);
            picWrongUnit.Name = "picWrongUnit";
            picWrongUnit.Size = new System.Drawing.Size(24, 24);
            picWrongUnit.TabIndex = 30;
            picWrongUnit.TabStop = false;
            picWrongUnit.Visible = false;
            //
            // picExceedMaxPressure
            //
            picExceedMaxPressure.Image = GardeRo.WinClient.Properties.Resources.wrong_24x24;
            picExceedMaxPressure.Location = new System.Drawing.Point(457, 114);
            picExceedMaxPressure.Name = "picExceedMaxPressure";
            picExceedMaxPressure.Size = new System.Drawing.Size(24, 24);
            picExceedMaxPressure.TabIndex = 31;
            picExceedMaxPressure.TabStop = false;
            picExceedMaxPressure.Visible = false;
            //
            // lblProofFromPressure
            //
            lblProofFromPressure.AutoSize = true;
            lblProofFromPressure.Location = new System.Drawing.Point(7, 120);
            lblProofFromPressure.Name = "lblProofFromPressure";
            lblProofFromPressure.Size = new System.Drawing.Size(94, 13);
            lblProofFromPressure.TabIndex = 42;
            lblProofFromPressure.Text = "lblPruefFromDruck";
            //
            // txtProofToPressure
            //
            txtProofToPressure.Location = new System.Drawing.Point(355, 117);
            txtProofToPressure.MaxLength = 6;
            txtProofToPressure.Name = "txtProofToPressure";
            txtProofToPressure.Size = new System.Drawing.Size(43, 20);
            txtProofToPressure.TabIndex = 9;
            txtProofToPressure.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtProofToPressure.Validating += txtProofToPressure_Validating;
            //
            // txtProofFromPressure
            //
            txtProofFromPressure.Location = new System.Drawing.Point(118, 117);
            txtProofFromPressure.MaxLength = 6;
            txtProofFromPressure.Name = "txtProofFromPressure";
            txtProofFromPressure.Size = new System.Drawing.Size(43, 20);
            txtProofFromPressure.TabIndex = 8;
            txtProofFromPressure.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtProofFromPressure.Validating += txtProofFromPressure_Validating;
            //
            // Label3
            //
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(151, 68);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(37, 13);
            Label3.TabIndex = 37;
            Label3.Text = "% F.S.";
            //
            // lblKlasseProof
            //
            lblKlasseProof.AutoSize = true;
            lblKlasseProof.Location = new System.Drawing.Point(7, 68);
            lblKlasseProof.Name = "lblKlasseProof";
            lblKlasseProof.Size = new System.Drawing.Size(73, 13);
            lblKlasseProof.TabIndex = 36;
            lblKlasseProof.Text = "lblKlasseProof";
            //
            // txtProofClass
            //
            txtProofClass.Location = new System.Drawing.Point(118, 65);
            txtProofClass.MaxLength = 5;
            txtProofClass.Name = "txtProofClass";
            txtProofClass.Size = new System.Drawing.Size(33, 20);
            txtProofClass.TabIndex = 4;
            txtProofClass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // txtProofMeasuringRangeTo
            //
            txtProofMeasuringRangeTo.Location = new System.Drawing.Point(355, 143);
            txtProofMeasuringRangeTo.MaxLength = 6;
            txtProofMeasuringRangeTo.Name = "txtProofMeasuringRangeTo";
            txtProofMeasuringRangeTo.Size = new System.Drawing.Size(43, 20);
            txtProofMeasuringRangeTo.TabIndex = 11;
            txtProofMeasuringRangeTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtProofMeasuringRangeTo.Validating += txtProofMeasuringRangeTo_Validating;
            //
            // txtProofMeasuringRangeFrom
            //
            txtProofMeasuringRangeFrom.Location = new System.Drawing.Point(118, 143);
            txtProofMeasuringRangeFrom.MaxLength = 6;
            txtProofMeasuringRangeFrom.Name = "txtProofMeasuringRangeFrom";
            txtProofMeasuringRangeFrom.Size = new System.Drawing.Size(43, 20);
            txtProofMeasuringRangeFrom.TabIndex = 10;
            txtProofMeasuringRangeFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtProofMeasuringRangeFrom.Validating += txtProofMeasuringRangeFrom_Validating;
            //
            // ddlProofPressureUnit
            //
            ddlProofPressureUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ddlProofPressureUnit.FormattingEnabled = true;
            ddlProofPressureUnit.Location = new System.Drawing.Point(355, 91);
            ddlProofPressureUnit.Name = "ddlProofPressureUnit";
            ddlProofPressureUnit.Size = new System.Drawing.Size(126, 21);
            ddlProofPressureUnit.TabIndex = 7;
            ddlProofPressureUnit.SelectionChangeCommitted += ddlProofPressureUnit_SelectionChangeCommitted;
            //
            // lblProofMeasuringRangeFrom
            //
            lblProofMeasuringRangeFrom.AutoSize = true;
            lblProofMeasuringRangeFrom.Location = new System.Drawing.Point(7, 147);
            lblProofMeasuringRangeFrom.Name = "lblProofMeasuringRangeFrom";
            lblProofMeasuringRangeFrom.Size = new System.Drawing.Size(146, 13);
            lblProofMeasuringRangeFrom.TabIndex = 16;
            lblProofMeasuringRangeFrom.Text = "lblProofMeasuringRangeFrom";
            //
            // txtProofType
            //
            txtProofType.Location = new System.Drawing.Point(355, 13);
            txtProofType.MaxLength = 30;
            txtProofType.Name = "txtProofType";
            txtProofType.Size = new System.Drawing.Size(126, 20);
            txtProofType.TabIndex = 1;
            txtProofType.Validated += txtProofType_Validated;
            //
            // txtProofSerialNo
            //
            txtProofSerialNo.Location = new System.Drawing.Point(118, 13);
            txtProofSerialNo.MaxLength = 20;
            txtProofSerialNo.Name = "txtProofSerialNo";
            txtProofSerialNo.Size = new System.Drawing.Size(114, 20);
            txtProofSerialNo.TabIndex = 0;
            txtProofSerialNo.Validated += txtProofSerialNo_Validated;
            //
            // lblTimePruef
            //
            lblTimePruef.AutoSize = true;
            lblTimePruef.Location = new System.Drawing.Point(247, 43);
            lblTimePruef.Name = "lblTimePruef";
            lblTimePruef.Size = new System.Drawing.Size(65, 13);
            lblTimePruef.TabIndex = 7;
            lblTimePruef.Text = "lblTimePruef";
            //
            // lblDatumPruef
            //
            lblDatumPruef.AutoSize = true;
            lblDatumPruef.Location = new System.Drawing.Point(7, 43);
            lblDatumPruef.Name = "lblDatumPruef";
            lblDatumPruef.Size = new System.Drawing.Size(48, 13);
            lblDatumPruef.TabIndex = 4;
            lblDatumPruef.Text = "lblDatum";
            //
            // lblTypePruef
            //
            lblTypePruef.AutoSize = true;
            lblTypePruef.Location = new System.Drawing.Point(247, 16);
            lblTypePruef.Name = "lblTypePruef";
            lblTypePruef.Size = new System.Drawing.Size(41, 13);
            lblTypePruef.TabIndex = 1;
            lblTypePruef.Text = "lblType";
            //
            // lblSerNoPruef
            //
            lblSerNoPruef.AutoSize = true;
            lblSerNoPruef.Location = new System.Drawing.Point(7, 16);
            lblSerNoPruef.Name = "lblSerNoPruef";
            lblSerNoPruef.Size = new System.Drawing.Size(47, 13);
            lblSerNoPruef.TabIndex = 0;
            lblSerNoPruef.Text = "lblSerNo";
            //
            // lblMessbereichToPruefUnit
            //
            lblMessbereichToPruefUnit.AutoSize = true;
            lblMessbereichToPruefUnit.Location = new System.Drawing.Point(399, 148);
            lblMessbereichToPruefUnit.Name = "lblMessbereichToPruefUnit";
            lblMessbereichToPruefUnit.Size = new System.Drawing.Size(134, 13);
            lblMessbereichToPruefUnit.TabIndex = 26;
            lblMessbereichToPruefUnit.Text = "lblMessbereichToPruefUnit";
            //
            // lblPruefDruckUnitFrom
            //
            lblPruefDruckUnitFrom.AutoSize = true;
            lblPruefDruckUnitFrom.Location = new System.Drawing.Point(162, 120);
            lblPruefDruckUnitFrom.Name = "lblPruefDruckUnitFrom";
            lblPruefDruckUnitFrom.Size = new System.Drawing.Size(30, 13);
            lblPruefDruckUnitFrom.TabIndex = 40;
            lblPruefDruckUnitFrom.Text = "mbar";
            //
            // lblPruefDruckUnitTo
            //
            lblPruefDruckUnitTo.AutoSize = true;
            lblPruefDruckUnitTo.Location = new System.Drawing.Point(399, 120);
            lblPruefDruckUnitTo.Name = "lblPruefDruckUnitTo";
            lblPruefDruckUnitTo.Size = new System.Drawing.Size(30, 13);
            lblPruefDruckUnitTo.TabIndex = 41;
            lblPruefDruckUnitTo.Text = "mbar";
            //
            // lblMessungPruefling
            //
            lblMessungPruefling.AutoSize = true;
            lblMessungPruefling.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblMessungPruefling.Location = new System.Drawing.Point(4, 219);
            lblMessungPruefling.Name = "lblMessungPruefling";
            lblMessungPruefling.Size = new System.Drawing.Size(159, 18);
            lblMessungPruefling.TabIndex = 9;
            lblMessungPruefling.Text = "lblMessungPruefling";
            //
            // grdMessungPruefling
            //
            grdMessungPruefling.AllowUserToAddRows = false;
            grdMessungPruefling.AllowUserToDeleteRows = false;
            grdMessungPruefling.AllowUserToResizeColumns = false;
            grdMessungPruefling.AllowUserToResizeRows = false;
            grdMessungPruefling.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            grdMessungPruefling.BackgroundColor = System.Drawing.Color.White;
            grdMessungPruefling.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            grdMessungPruefling.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            grdMessungPruefling.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdMessungPruefling.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { MesswertPruef, IstUpPruef, IstDownPruef });
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            grdMessungPruefling.DefaultCellStyle = dataGridViewCellStyle2;
            grdMessungPruefling.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            grdMessungPruefling.Location = new System.Drawing.Point(7, 240);
            grdMessungPruefling.MultiSelect = false;
            grdMessungPruefling.Name = "grdMessungPruefling";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            grdMessungPruefling.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            grdMessungPruefling.RowHeadersVisible = false;
            grdMessungPruefling.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grdMessungPruefling.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Moccasin;
            grdMessungPruefling.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            grdMessungPruefling.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            grdMessungPruefling.Size = new System.Drawing.Size(494, 254);
            grdMessungPruefling.TabIndex = 2;
            grdMessungPruefling.DataError += grdMessungPruefling_DataError;
            //
            // MesswertPruef
            //
            MesswertPruef.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            MesswertPruef.DataPropertyName = "Messwert";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            MesswertPruef.DefaultCellStyle = dataGridViewCellStyle4;
            MesswertPruef.HeaderText = "Messwert";
            MesswertPruef.Name = "MesswertPruef";
            MesswertPruef.ReadOnly = true;
            MesswertPruef.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            MesswertPruef.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            MesswertPruef.Width = 58;
            //
            // IstUpPruef
            //
            IstUpPruef.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            IstUpPruef.DataPropertyName = "IstUp";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            IstUpPruef.DefaultCellStyle = dataGridViewCellStyle5;
            IstUpPruef.HeaderText = "IstUp";
            IstUpPruef.Name = "IstUpPruef";
            IstUpPruef.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            IstUpPruef.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            IstUpPruef.Width = 38;
            //
            // IstDownPruef
            //
            IstDownPruef.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            IstDownPruef.DataPropertyName = "IstDown";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            IstDownPruef.DefaultCellStyle = dataGridViewCellStyle6;
            IstDownPruef.HeaderText = "IstDown";
            IstDownPruef.Name = "IstDownPruef";
            IstDownPruef.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            IstDownPruef.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            IstDownPruef.Width = 52;
            //
            // picPrueflingWerte
            //
            picPrueflingWerte.Image = GardeRo.WinClient.Properties.Resources.Luppe_32x32;
            picPrueflingWerte.Location = new System.Drawing.Point(7, 6);
            picPrueflingWerte.Name = "picPrueflingWerte";
            picPrueflingWerte.Size = new System.Drawing.Size(32, 32);
            picPrueflingWerte.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            picPrueflingWerte.TabIndex = 4;
            picPrueflingWerte.TabStop = false;
            //
            // lblPrueflingWerte
            //
            lblPrueflingWerte.AutoSize = true;
            lblPrueflingWerte.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblPrueflingWerte.Location = new System.Drawing.Point(45, 15);
            lblPrueflingWerte.Name = "lblPrueflingWerte";
            lblPrueflingWerte.Size = new System.Drawing.Size(133, 17);
            lblPrueflingWerte.TabIndex = 2;
            lblPrueflingWerte.Text = "lblPrueflingWerte";
            //
            // pnlReferenzWerte
            //
            pnlReferenzWerte.AutoScroll = true;
            pnlReferenzWerte.BackColor = System.Drawing.Color.White;
            pnlReferenzWerte.Controls.Add(lblMessungReferenz);
            pnlReferenzWerte.Controls.Add(grdMessungReferenz);
            pnlReferenzWerte.Controls.Add(picReferenzWerte);
            pnlReferenzWerte.Controls.Add(lblReferenzWerte);
            pnlReferenzWerte.Controls.Add(boxReferenzWerte);
            pnlReferenzWerte.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlReferenzWerte.Location = new System.Drawing.Point(3, 3);
            pnlReferenzWerte.Margin = new System.Windows.Forms.Padding(0);
            pnlReferenzWerte.Name = "pnlReferenzWerte";
            pnlReferenzWerte.Size = new System.Drawing.Size(509, 504);
            pnlReferenzWerte.TabIndex = 2;
            //
            // lblMessungReferenz
            //
            lblMessungReferenz.AutoSize = true;
            lblMessungReferenz.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblMessungReferenz.Location = new System.Drawing.Point(4, 219);
            lblMessungReferenz.Name = "lblMessungReferenz";
            lblMessungReferenz.Size = new System.Drawing.Size(152, 18);
            lblMessungReferenz.TabIndex = 7;
            lblMessungReferenz.Text = "lblMessungReferenz";
            //
            // grdMessungReferenz
            //
            grdMessungReferenz.AllowUserToAddRows = false;
            grdMessungReferenz.AllowUserToDeleteRows = false;
            grdMessungReferenz.AllowUserToResizeColumns = false;
            grdMessungReferenz.AllowUserToResizeRows = false;
            grdMessungReferenz.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            grdMessungReferenz.BackgroundColor = System.Drawing.Color.White;
            grdMessungReferenz.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            grdMessungReferenz.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            grdMessungReferenz.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdMessungReferenz.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Messwert, IstUp, IstDown });
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            grdMessungReferenz.DefaultCellStyle = dataGridViewCellStyle8;
            grdMessungReferenz.Location = new System.Drawing.Point(7, 240);
            grdMessungReferenz.MultiSelect = false;
            grdMessungReferenz.Name = "grdMessungReferenz";
            grdMessungReferenz.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            grdMessungReferenz.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            grdMessungReferenz.RowHeadersVisible = false;
            grdMessungReferenz.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            grdMessungReferenz.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Moccasin;
            grdMessungReferenz.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            grdMessungReferenz.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            grdMessungReferenz.Size = new System.Drawing.Size(496, 254);
            grdMessungReferenz.TabIndex = 3;
            grdMessungReferenz.TabStop = false;
            //
            // Messwert
            //
            Messwert.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            Messwert.DataPropertyName = "Messwert";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            Messwert.DefaultCellStyle = dataGridViewCellStyle10;
            Messwert.HeaderText = "Messwert";
            Messwert.Name = "Messwert";
            Messwert.ReadOnly = true;
            Messwert.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            Messwert.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Messwert.Width = 58;
            //
            // IstUp
            //
            IstUp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            IstUp.DataPropertyName = "IstUp";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            IstUp.DefaultCellStyle = dataGridViewCellStyle11;
            IstUp.HeaderText = "IstUp";
            IstUp.Name = "IstUp";
            IstUp.ReadOnly = true;
            IstUp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            IstUp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            IstUp.Width = 38;
            //
            // IstDown
            //
            IstDown.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            IstDown.DataPropertyName = "IstDown";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            IstDown.DefaultCellStyle = dataGridViewCellStyle12;
            IstDown.HeaderText = "IstDown";
            IstDown.Name = "IstDown";
            IstDown.ReadOnly = true;
            IstDown.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            IstDown.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            IstDown.Width = 52;
            //
            // picReferenzWerte
            //
            picReferenzWerte.Image = GardeRo.WinClient.Properties.Resources.referenz_32x32;
            picReferenzWerte.Location = new System.Drawing.Point(10, 6);
            picReferenzWerte.Name = "picReferenzWerte";
            picReferenzWerte.Size = new System.Drawing.Size(32, 32);
            picReferenzWerte.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            picReferenzWerte.TabIndex = 5;
            picReferenzWerte.TabStop = false;
            //
            // lblReferenzWerte
            //
            lblReferenzWerte.AutoSize = true;
            lblReferenzWerte.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblReferenzWerte.Location = new System.Drawing.Point(50, 13);
            lblReferenzWerte.Name = "lblReferenzWerte";
            lblReferenzWerte.Size = new System.Drawing.Size(138, 18);
            lblReferenzWerte.TabIndex = 1;
            lblReferenzWerte.Text = "lblReferenzWerte";
            //
            // boxReferenzWerte
            //
            boxReferenzWerte.Controls.Add(picDiffTime);
            boxReferenzWerte.Controls.Add(txtRefTime);
            boxReferenzWerte.Controls.Add(txtRefDate);
            boxReferenzWerte.Controls.Add(btnClear);
            boxReferenzWerte.Controls.Add(ddlSteps);
            boxReferenzWerte.Controls.Add(lblSteps);
            boxReferenzWerte.Controls.Add(ddlTemUnit);
            boxReferenzWerte.Controls.Add(Label2);
            boxReferenzWerte.Controls.Add(lblKlasse);
            boxReferenzWerte.Controls.Add(txtRefClass);
            boxReferenzWerte.Controls.Add(txtRefMaxPressure);
            boxReferenzWerte.Controls.Add(picDiffDate);
            boxReferenzWerte.Controls.Add(txtRefTemp);
            boxReferenzWerte.Controls.Add(txtRefDeviceType);
            boxReferenzWerte.Controls.Add(picBattery);
            boxReferenzWerte.Controls.Add(lblMaxPressure);
            boxReferenzWerte.Controls.Add(txtRefSerialNo);
            boxReferenzWerte.Controls.Add(lblDatumReferenz);
            boxReferenzWerte.Controls.Add(lblSerNoReferenz);
            boxReferenzWerte.Controls.Add(lblMaxPressureUnit);
            boxReferenzWerte.Controls.Add(lblTempReferenz);
            boxReferenzWerte.Controls.Add(lblTimeReferenz);
            boxReferenzWerte.Controls.Add(lblTypeReferenz);
            boxReferenzWerte.Location = new System.Drawing.Point(7, 43);
            boxReferenzWerte.Name = "boxReferenzWerte";
            boxReferenzWerte.Size = new System.Drawing.Size(487, 173);
            boxReferenzWerte.TabIndex = 0;
            boxReferenzWerte.TabStop = false;
            //
            // picDiffTime
            //
            picDiffTime.Image = GardeRo.WinClient.Properties.Resources.wrong_24x24;
            picDiffTime.Location = new System.Drawing.Point(402, 38);
            picDiffTime.Name = "picDiffTime";
            picDiffTime.Size = new System.Drawing.Size(24, 24);
            picDiffTime.TabIndex = 53;
            picDiffTime.TabStop = false;
            picDiffTime.Visible = false;
            //
            // txtRefTime
            //
            txtRefTime.Location = new System.Drawing.Point(349, 40);
            txtRefTime.MaxLength = 20;
            txtRefTime.Name = "txtRefTime";
            txtRefTime.ReadOnly = true;
            txtRefTime.Size = new System.Drawing.Size(51, 20);
            txtRefTime.TabIndex = 52;
            txtRefTime.TabStop = false;
            //
            // txtRefDate
            //
            txtRefDate.Location = new System.Drawing.Point(137, 40);
            txtRefDate.MaxLength = 20;
            txtRefDate.Name = "txtRefDate";
            txtRefDate.ReadOnly = true;
            txtRefDate.Size = new System.Drawing.Size(89, 20);
            txtRefDate.TabIndex = 51;
            txtRefDate.TabStop = false;
            //
            // btnClear
            //
            btnClear.Image = GardeRo.WinClient.Properties.Resources.refresh_16px;
            btnClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnClear.Location = new System.Drawing.Point(374, 140);
            btnClear.Name = "btnClear";
            btnClear.Size = new System.Drawing.Size(107, 24);
            btnClear.TabIndex = 13;
            btnClear.Text = "btnClear";
            btnClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnClear.UseVisualStyleBackColor = true;
            btnClear.Click += btnClear_Click;
            //
            // ddlSteps
            //
            ddlSteps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ddlSteps.FormattingEnabled = true;
            ddlSteps.Location = new System.Drawing.Point(10, 144);
            ddlSteps.Name = "ddlSteps";
            ddlSteps.Size = new System.Drawing.Size(43, 21);
            ddlSteps.TabIndex = 12;
            ddlSteps.SelectionChangeCommitted += ddlSteps_SelectionChangeCommitted;
            //
            // lblSteps
            //
            lblSteps.AutoSize = true;
            lblSteps.Location = new System.Drawing.Point(7, 128);
            lblSteps.Name = "lblSteps";
            lblSteps.Size = new System.Drawing.Size(44, 13);
            lblSteps.TabIndex = 37;
            lblSteps.Text = "lblSteps";
            //
            // ddlTemUnit
            //
            ddlTemUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ddlTemUnit.FormattingEnabled = true;
            ddlTemUnit.Location = new System.Drawing.Point(390, 65);
            ddlTemUnit.Name = "ddlTemUnit";
            ddlTemUnit.Size = new System.Drawing.Size(37, 21);
            ddlTemUnit.TabIndex = 7;
            ddlTemUnit.SelectionChangeCommitted += ddlTemUnit_SelectionChangeCommitted;
            //
            // Label2
            //
            Label2.AutoSize = true;
            Label2.Location = new System.Drawing.Point(170, 68);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(37, 13);
            Label2.TabIndex = 34;
            Label2.Text = "% F.S.";
            //
            // lblKlasse
            //
            lblKlasse.AutoSize = true;
            lblKlasse.Location = new System.Drawing.Point(7, 68);
            lblKlasse.Name = "lblKlasse";
            lblKlasse.Size = new System.Drawing.Size(48, 13);
            lblKlasse.TabIndex = 33;
            lblKlasse.Text = "lblKlasse";
            //
            // txtRefClass
            //
            txtRefClass.Location = new System.Drawing.Point(137, 65);
            txtRefClass.MaxLength = 5;
            txtRefClass.Name = "txtRefClass";
            txtRefClass.ReadOnly = true;
            txtRefClass.Size = new System.Drawing.Size(33, 20);
            txtRefClass.TabIndex = 5;
            txtRefClass.TabStop = false;
            txtRefClass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // txtRefMaxPressure
            //
            txtRefMaxPressure.BackColor = System.Drawing.SystemColors.Control;
            txtRefMaxPressure.Location = new System.Drawing.Point(137, 91);
            txtRefMaxPressure.MaxLength = 0;
            txtRefMaxPressure.Name = "txtRefMaxPressure";
            txtRefMaxPressure.ReadOnly = true;
            txtRefMaxPressure.Size = new System.Drawing.Size(43, 20);
            txtRefMaxPressure.TabIndex = 11;
            txtRefMaxPressure.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // picDiffDate
            //
            picDiffDate.Image = GardeRo.WinClient.Properties.Resources.wrong_24x24;
            picDiffDate.Location = new System.Drawing.Point(227, 38);
            picDiffDate.Name = "picDiffDate";
            picDiffDate.Size = new System.Drawing.Size(24, 24);
            picDiffDate.TabIndex = 27;
            picDiffDate.TabStop = false;
            picDiffDate.Visible = false;
            //
            // txtRefTemp
            //
            txtRefTemp.Location = new System.Drawing.Point(349, 65);
            txtRefTemp.MaxLength = 5;
            txtRefTemp.Name = "txtRefTemp";
            txtRefTemp.ReadOnly = true;
            txtRefTemp.Size = new System.Drawing.Size(39, 20);
            txtRefTemp.TabIndex = 6;
            txtRefTemp.TabStop = false;
            txtRefTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // txtRefDeviceType
            //
            txtRefDeviceType.BackColor = System.Drawing.SystemColors.Control;
            txtRefDeviceType.Location = new System.Drawing.Point(349, 13);
            txtRefDeviceType.MaxLength = 20;
            txtRefDeviceType.Name = "txtRefDeviceType";
            txtRefDeviceType.ReadOnly = true;
            txtRefDeviceType.Size = new System.Drawing.Size(132, 20);
            txtRefDeviceType.TabIndex = 2;
            txtRefDeviceType.TabStop = false;
            //
            // picBattery
            //
            picBattery.Location = new System.Drawing.Point(227, 13);
            picBattery.Name = "picBattery";
            picBattery.Size = new System.Drawing.Size(20, 20);
            picBattery.TabIndex = 25;
            picBattery.TabStop = false;
            //
            // lblMaxPressure
            //
            lblMaxPressure.AutoSize = true;
            lblMaxPressure.Location = new System.Drawing.Point(7, 94);
            lblMaxPressure.Name = "lblMaxPressure";
            lblMaxPressure.Size = new System.Drawing.Size(37, 13);
            lblMaxPressure.TabIndex = 22;
            lblMaxPressure.Text = "lblMax";
            //
            // txtRefSerialNo
            //
            txtRefSerialNo.BackColor = System.Drawing.SystemColors.Control;
            txtRefSerialNo.Location = new System.Drawing.Point(137, 13);
            txtRefSerialNo.MaxLength = 20;
            txtRefSerialNo.Name = "txtRefSerialNo";
            txtRefSerialNo.ReadOnly = true;
            txtRefSerialNo.Size = new System.Drawing.Size(89, 20);
            txtRefSerialNo.TabIndex = 1;
            txtRefSerialNo.TabStop = false;
            //
            // lblDatumReferenz
            //
            lblDatumReferenz.AutoSize = true;
            lblDatumReferenz.Location = new System.Drawing.Point(7, 43);
            lblDatumReferenz.Name = "lblDatumReferenz";
            lblDatumReferenz.Size = new System.Drawing.Size(48, 13);
            lblDatumReferenz.TabIndex = 4;
            lblDatumReferenz.Text = "lblDatum";
            //
            // lblSerNoReferenz
            //
            lblSerNoReferenz.AutoSize = true;
            lblSerNoReferenz.Location = new System.Drawing.Point(7, 16);
            lblSerNoReferenz.Name = "lblSerNoReferenz";
            lblSerNoReferenz.Size = new System.Drawing.Size(47, 13);
            lblSerNoReferenz.TabIndex = 0;
            lblSerNoReferenz.Text = "lblSerNo";
            //
            // lblMaxPressureUnit
            //
            lblMaxPressureUnit.AutoSize = true;
            lblMaxPressureUnit.Location = new System.Drawing.Point(180, 94);
            lblMaxPressureUnit.Name = "lblMaxPressureUnit";
            lblMaxPressureUnit.Size = new System.Drawing.Size(30, 13);
            lblMaxPressureUnit.TabIndex = 23;
            lblMaxPressureUnit.Text = "mbar";
            //
            // lblTempReferenz
            //
            lblTempReferenz.AutoSize = true;
            lblTempReferenz.Location = new System.Drawing.Point(259, 68);
            lblTempReferenz.Name = "lblTempReferenz";
            lblTempReferenz.Size = new System.Drawing.Size(87, 13);
            lblTempReferenz.TabIndex = 9;
            lblTempReferenz.Text = "lblTempReferenz";
            //
            // lblTimeReferenz
            //
            lblTimeReferenz.AutoSize = true;
            lblTimeReferenz.Location = new System.Drawing.Point(259, 43);
            lblTimeReferenz.Name = "lblTimeReferenz";
            lblTimeReferenz.Size = new System.Drawing.Size(83, 13);
            lblTimeReferenz.TabIndex = 7;
            lblTimeReferenz.Text = "lblTimeReferenz";
            //
            // lblTypeReferenz
            //
            lblTypeReferenz.AutoSize = true;
            lblTypeReferenz.Location = new System.Drawing.Point(259, 16);
            lblTypeReferenz.Name = "lblTypeReferenz";
            lblTypeReferenz.Size = new System.Drawing.Size(41, 13);
            lblTypeReferenz.TabIndex = 1;
            lblTypeReferenz.Text = "lblType";
            //
            // lblComPorts
            //
            lblComPorts.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lblComPorts.AutoSize = true;
            lblComPorts.Location = new System.Drawing.Point(136, 553);
            lblComPorts.Name = "lblComPorts";
            lblComPorts.Size = new System.Drawing.Size(62, 13);
            lblComPorts.TabIndex = 108;
            lblComPorts.Text = "lblComPorts";
            //
            // ddlCommPorts
            //
            ddlCommPorts.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            ddlCommPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ddlCommPorts.FormattingEnabled = true;
            ddlCommPorts.Location = new System.Drawing.Point(218, 549);
            ddlCommPorts.Name = "ddlCommPorts";
            ddlCommPorts.Size = new System.Drawing.Size(63, 21);
            ddlCommPorts.TabIndex = 107;
            ddlCommPorts.SelectionChangeCommitted += ddlCommPorts_SelectionChangeCommitted;
            //
            // btnConnect
            //
            btnConnect.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnConnect.Location = new System.Drawing.Point(10, 541);
            btnConnect.Name = "btnConnect";
            btnConnect.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            btnConnect.Size = new System.Drawing.Size(111, 36);
            btnConnect.TabIndex = 106;
            btnConnect.Text = "btnConnect";
            btnConnect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnConnect.UseVisualStyleBackColor = true;
            btnConnect.Click += btnConnect_Click;
            //
            // btnBack
            //
            btnBack.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnBack.Image = GardeRo.WinClient.Properties.Resources.Back_32x32;
            btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnBack.Location = new System.Drawing.Point(701, 541);
            btnBack.Name = "btnBack";
            btnBack.Size = new System.Drawing.Size(100, 36);
            btnBack.TabIndex = 104;
            btnBack.Text = "btnBack";
            btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnBack.UseVisualStyleBackColor = true;
            btnBack.Click += btnBack_Click;
            //
            // picComPortState
            //
            picComPortState.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            picComPortState.Location = new System.Drawing.Point(285, 543);
            picComPortState.Name = "picComPortState";
            picComPortState.Size = new System.Drawing.Size(32, 32);
            picComPortState.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            picComPortState.TabIndex = 109;
            picComPortState.TabStop = false;
            //
            // btnStop
            //
            btnStop.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnStop.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnStop.Enabled = false;
            btnStop.Image = GardeRo.WinClient.Properties.Resources.Stop_32x32;
            btnStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnStop.Location = new System.Drawing.Point(915, 541);
            btnStop.Name = "btnStop";
            btnStop.Size = new System.Drawing.Size(100, 36);
            btnStop.TabIndex = 103;
            btnStop.Text = "btnStop";
            btnStop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnStop.UseVisualStyleBackColor = true;
            btnStop.Click += btnStop_Click;
            //
            // btnStart
            //
            btnStart.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnStart.Image = GardeRo.WinClient.Properties.Resources.Start_32x32;
            btnStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnStart.Location = new System.Drawing.Point(807, 541);
            btnStart.Name = "btnStart";
            btnStart.Size = new System.Drawing.Size(100, 36);
            btnStart.TabIndex = 102;
            btnStart.Text = "btnStart";
            btnStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnStart.UseVisualStyleBackColor = true;
            btnStart.Click += btnStart_Click;
            //
            // ucCali
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(btnConnect);
            this.Controls.Add(btnBack);
            this.Controls.Add(picComPortState);
            this.Controls.Add(lblComPorts);
            this.Controls.Add(ddlCommPorts);
            this.Controls.Add(btnStop);
            this.Controls.Add(btnStart);
            this.Controls.Add(TableLayoutPanel1);
            this.Controls.Add(tbrMain);
            this.Name = "ucCali";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 48);
            this.Size = new System.Drawing.Size(1028, 583);
            tbrMain.ResumeLayout(false);
            tbrMain.PerformLayout();
            TableLayoutPanel1.ResumeLayout(false);
            pnlPrueflingWerte.ResumeLayout(false);
            pnlPrueflingWerte.PerformLayout();
            tbrProofDevice.ResumeLayout(false);
            tbrProofDevice.PerformLayout();
            boxPrueflingWerte.ResumeLayout(false);
            boxPrueflingWerte.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picWrongUnit).EndInit();
            ((System.ComponentModel.ISupportInitialize)picExceedMaxPressure).EndInit();
            ((System.ComponentModel.ISupportInitialize)grdMessungPruefling).EndInit();
            ((System.ComponentModel.ISupportInitialize)picPrueflingWerte).EndInit();
            pnlReferenzWerte.ResumeLayout(false);
            pnlReferenzWerte.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grdMessungReferenz).EndInit();
            ((System.ComponentModel.ISupportInitialize)picReferenzWerte).EndInit();
            boxReferenzWerte.ResumeLayout(false);
            boxReferenzWerte.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picDiffTime).EndInit();
            ((System.ComponentModel.ISupportInitialize)picDiffDate).EndInit();
            ((System.ComponentModel.ISupportInitialize)picBattery).EndInit();
            ((System.ComponentModel.ISupportInitialize)picComPortState).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
