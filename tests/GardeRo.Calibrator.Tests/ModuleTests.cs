/*
 * Drives the calibration and data logger screen modules, the saved-run list and the main window
 * through their real WinForms handlers. It checks what reaches the grids, text boxes, stored
 * settings and data files. Each test first resets the shared globals with TestSetup.Init, then
 * hosts a module through Open, which runs its InitForm while DialogAnswer.While answers every
 * modal dialog raised. Offline is the usual answer set, and tests that need other answers pass
 * their own lambda. Private handlers and fields are reached by reflection, and every test that
 * hosts a module disposes the host form at its end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GardeRo.WinClient.HM30.Forms;
using Xunit;

namespace GardeRo.Calibrator.Tests
{
    /// <summary>
    /// The calibration and data logger modules as the main window hosts them, offline, with saved data
    /// </summary>
    public class ModuleTests
    {
        /// <summary>answers like a user working offline: "Offline" to the start question, OK to messages</summary>
        private static void Offline(Form dialog)
        {
            // Message boxes get Cancel and ordinary dialogs get OK. A frmMeasurements list gets
            // None, so setting the result alone does not close it; its OK button is clicked below
            // instead.
            dialog.DialogResult = dialog is FrmMessageBox ? DialogResult.Cancel : dialog is frmMeasurements ? DialogResult.None : DialogResult.OK;
            var list = dialog as frmMeasurements;
            // Closing the list through btnOK runs its click handler, so the chosen run is taken
            // over, not just the dialog dismissed.
            if (list != null)
                list.btnOK.PerformClick();
        }

        /// <summary>
        /// Puts the module into a shown host form large enough for its layout, then runs InitForm
        /// with Offline answering any dialogs. The same module instance is returned, and the caller
        /// must dispose module.FindForm() when done. T has to be both a Control and an
        /// IScreenModule so it can be added to the form and initialised.
        /// </summary>
        private static T Open<T>(T module) where T : Control, WinClient.Forms.IScreenModule
        {
            var host = new Form() { Width = 1100, Height = 700 };
            host.Controls.Add(module);
            host.Show();
            DialogAnswer.While(module.InitForm, Offline);
            return module;
        }

        [Fact]
        public void CalibrationOpensASavedRunChosenInTheList()
        {
            TestSetup.Init();
            // Saves a four-step run, which is the one the list offers below.
            TestSetup.SaveCalibration(4);
            // With the global reference cleared, the reference serial "4711" asserted below can
            // only have come from the loaded run.
            mGlobal.gl_ReferenceDevice = null;
            var module = Open(new ucCali());
            // mnuLoad_Click opens the saved-run list, and Offline confirms it with btnOK. The
            // returned list holds every dialog shown during the call.
            var dialogs = DialogAnswer.While(() => module.mnuLoad_Click(null, EventArgs.Empty), Offline);
            Assert.Contains(dialogs, d => d is frmMeasurements);
            Assert.Equal("P-1", module.txtProofSerialNo.Text);
            Assert.Equal("4711", module.txtRefSerialNo.Text);
            // SaveCalibration writes proof values of step*100-99, so row 1 (step 2) holds 2*100-99
            // = 101.
            Assert.Equal(101m, Convert.ToDecimal(module.grdMessungPruefling.Rows[1].Cells["IstUpPruef"].Value));
            Assert.Equal(3, module.ddlSteps.SelectedItem);

            // another step count refused for the unsaved run: the box shows the run's steps again
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            ((Measurement)typeof(ucCali).GetField("Measurement", flags).GetValue(module)).MeasurementsSavedId = null;
            // The saved id was cleared just above, so the run counts as unsaved and changing the
            // step count must ask first. Index 2 picks a count other than the 3 shown.
            module.ddlSteps.SelectedIndex = 2;
            // The handler is private and only fires on a user commit, so it is invoked by
            // reflection after SelectedIndex is set. Every question is answered No, which must put
            // the box back to 3.
            DialogAnswer.While(() => typeof(ucCali).GetMethod("ddlSteps_SelectionChangeCommitted", flags).Invoke(module, new object[] { null, EventArgs.Empty }), d => d.DialogResult = DialogResult.No);
            Assert.Equal(3, module.ddlSteps.SelectedItem);
            module.FindForm().Dispose();
        }

        [Fact]
        public void DeletingInTheListRemovesTheRunFromTheFile()
        {
            TestSetup.Init();
            // Saves exactly one run, so deleting it leaves the list empty.
            TestSetup.SaveCalibration();
            var saved = new Measurement();
            saved.LoadAllSavedData();
            using (var list = new frmMeasurements(saved))
            {
                list.Show();
                // The delete confirmation is answered OK. With the only run gone, nothing is left
                // to choose, and btnOK must be disabled.
                DialogAnswer.While(list.btnDelete.PerformClick, d => d.DialogResult = DialogResult.OK);
                Assert.False(list.btnOK.Enabled);
            }
            // A fresh Measurement reads the file again, proving the deletion reached disk and not
            // just the list in memory.
            var reloaded = new Measurement();
            reloaded.LoadAllSavedData();
            Assert.Equal(0, reloaded.SavedMeasurements.Tables["Properties"].Rows.Count);
        }

        [Fact]
        public void ProofDeviceProfileIsSavedFoundAndDeleted()
        {
            TestSetup.Init();
            // An empty ProofDevices means the only stored profile is the one this test saves.
            mGlobal.gl_ProofDevices = new ProofDevices();
            var module = Open(new ucCali());
            module.txtProofFabricator.Text = "Acme";
            module.txtProofType.Text = "Bourdon 100";
            module.txtProofSerialNo.Text = "G-778";
            DialogAnswer.While(module.tsbSaveProofDeviceProfil.PerformClick, d => d.DialogResult = DialogResult.OK);
            // Reads the XML back out of the app settings, so the check covers what was persisted,
            // not the combo box contents.
            var stored = mGlobal.DeserializeXMLStringToObject<ProofDevices>(mGlobal.gl_AppSettings.GetValue(AppSettings.Settings.ProofDevices, ""));
            Assert.NotNull(stored.Find("Acme", "Bourdon 100", "G-778"));
            // The profile just saved is the selected entry, at index 0 of the now one-item list.
            Assert.Equal(0, module.cboProofDevices.ComboBox.SelectedIndex);

            // The delete confirmation is answered Yes. The stored list must then be empty again.
            DialogAnswer.While(module.tsbDeleteProofDeviceProfil.PerformClick, d => d.DialogResult = DialogResult.Yes);
            stored = mGlobal.DeserializeXMLStringToObject<ProofDevices>(mGlobal.gl_AppSettings.GetValue(AppSettings.Settings.ProofDevices, ""));
            Assert.Empty(stored);
            module.FindForm().Dispose();
        }

        [Fact]
        public void DataLoggerChangesTheUnitOfEveryValue()
        {
            TestSetup.Init();
            var logger = new cLoggerData();
            for (var i = 0; i < 3; i++)
                logger.Measurements.Rows.Add(0, i + 1, new DateTime(2026, 3, 2, 8, 0, i), "1s", 1000m + 100m * i, 1000m, 21m);
            var reference = TestSetup.Reference();
            // The reference's tolerance is set to null before saving, and the run must still save
            // and load.
            reference.Tolerance = null;   // a device whose class was not read
            logger.SaveData(reference, "Tester");

            var module = Open(new ucDataLogger());
            // Loads the run just saved through the list, answered by Offline.
            DialogAnswer.While(() => module.mnuLoad_Click(null, EventArgs.Empty), Offline);
            Assert.Equal(3, module.grdMessungen.Rows.Count);
            // btnCalc opens frmChangeUnit, where bar is chosen and confirmed with OK.
            DialogAnswer.While(module.btnCalc.PerformClick, d =>
            {
                ((frmChangeUnit)d).SelectedUnit = "bar";
                d.DialogResult = DialogResult.OK;
            });
            // Each pressure is converted at 1000 mbar = 1 bar: 1000→1, 1100→1.1, 1200→1.2.
            Assert.Equal(new[] { 1m, 1.1m, 1.2m }, module.grdMessungen.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDecimal(r.Cells["Pressure"].Value)));
            // The average of the converted values is (1 + 1.1 + 1.2) / 3 = 1.1.
            Assert.Equal(1.1m, decimal.Parse(module.txtAverage.Text));
            module.FindForm().Dispose();
        }

        [Fact]
        public void DataLoggerStoresAReadingCompensatedOnceAndKeepsUnsavedReadings()
        {
            var compensation = CompensationTests.Table();
            var module = Open(new ucDataLogger());
            // The compensation table and reference are set after Open, so these are the globals in
            // force when the reading arrives.
            mGlobal.gl_Compensation = compensation;
            mGlobal.gl_ReferenceDevice = TestSetup.Reference();
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // Simulates the device answering GetCurrentPressure with state OK and a value of 150.
            // This goes through the private handler that processes received data.
            typeof(ucDataLogger).GetMethod("ProcessReceivedData", flags).Invoke(module, new object[] { DeviceCommand.Commands.GetCurrentPressure, DeviceCommunication.CommState.OK, 150m });
            var readings = ((cLoggerData)typeof(ucDataLogger).GetField("DataLogger", flags).GetValue(module)).Measurements;
            // The table turns 150 into 147, which is stored once as Pressure, while the raw 150 is
            // kept in PressureNotComp.
            Assert.Equal(147m, readings.Rows[0]["Pressure"]);
            Assert.Equal(150m, readings.Rows[0]["PressureNotComp"]);
            Assert.Equal("147", module.txtPressure.Text);

            // reading the logger memory: "No" to overwriting the unsaved readings keeps them and reads nothing
            var answers = new Queue<DialogResult>(new[] { DialogResult.Yes, DialogResult.No });
            // The first dialog is answered Yes and the second No. Any further dialog would get OK,
            // but exactly two are expected.
            var dialogs = DialogAnswer.While(() => typeof(ucDataLogger).GetMethod("btnReadMem_Click", flags).Invoke(module, new object[] { null, EventArgs.Empty }),
                d => d.DialogResult = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK);
            Assert.Equal(2, dialogs.Count);
            // After No, the one unsaved reading is still there and nothing has been read in.
            Assert.Equal(1, readings.Rows.Count);
            // Reset stays enabled because unsaved readings remain.
            Assert.True(module.btnReset.Enabled);
            module.FindForm().Dispose();
        }

        [Fact]
        public void CsvExportsHoldTheValues()
        {
            // Init returns the data folder with a trailing separator, so file names are appended
            // directly.
            var folder = TestSetup.Init();
            var run = TestSetup.SaveCalibration();
            // The CSV header carries the pressure unit in brackets and ";" separators.
            run.SaveDataToCSV(folder + "calibration.csv");
            var lines = File.ReadAllLines(folder + "calibration.csv");
            Assert.StartsWith("Pressure [mbar] up;", lines[0]);
            Assert.StartsWith("101;1;1;", lines[2]);

            var logger = new cLoggerData();
            logger.Measurements.Rows.Add(0, 1, new DateTime(2026, 3, 2, 8, 0, 0), "1s", 1013.5m, 1013.5m, 21.5m);
            // The units passed in become the bracketed parts of the header line.
            logger.SaveDataToCSV(folder + "logger.csv", "mbar", "°C");
            lines = File.ReadAllLines(folder + "logger.csv");
            Assert.Equal("No;Time;Interval;Pressure [mbar];Temperature [°C];", lines[0]);
            // The data line must end with the interval, pressure and temperature, each followed by
            // ";" just as in the header.
            Assert.EndsWith(";1s;1013.5;21.5;", lines[1]);
        }

        [Fact]
        public void ExitClosesTheMainWindowFromTheDataLogger()
        {
            TestSetup.Init();
            var settings = WinClient.Properties.Settings.Default;
            // LastScreenModule and the splash global are shared between tests, so both are kept
            // here and restored in finally.
            var lastModule = settings.LastScreenModule;
            var splash = mGlobal.gl_frmSplash;
            try
            {
                // Makes the main window open on the data logger module.
                settings.LastScreenModule = (int)WinClient.Forms.ScreenModuleTypes.DataLogger;
                mGlobal.gl_frmSplash = new frmSplashScreen();   // as at the start: the main window closes it when shown
                frmMain main = null;
                // Constructing frmMain can raise dialogs, so the constructor runs inside
                // DialogAnswer.While with Offline answers.
                DialogAnswer.While(() => main = new frmMain(), Offline);
                main.Show();
                // The size set after Show must end up in frmMainSize when the window exits.
                main.Size = new System.Drawing.Size(1000, 650);

                // to calibration and back: the module left is released
                var logger = main.pnlUC.Controls[0];
                DialogAnswer.While(main.tbrCali.PerformClick, Offline);
                DialogAnswer.While(main.tbrLogger.PerformClick, Offline);
                // Returning to the logger creates a new module, and the one left behind must be
                // disposed, not reused.
                Assert.True(logger.IsDisposed);
                // a language change keeps the data logger's preview caption
                typeof(frmMain).GetMethod("ChangeLabels", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(main, null);
                Assert.Equal(mGlobal.GetTxt("mnuPreview"), main.mnuPreview.Text);

                // Exit must close and dispose the main window and store its size.
                DialogAnswer.While(main.mnuExit.PerformClick, Offline);
                Assert.True(main.IsDisposed);
                Assert.Equal(new System.Drawing.Size(1000, 650), settings.frmMainSize);
            }
            finally
            {
                settings.LastScreenModule = lastModule;
                mGlobal.gl_frmSplash = splash;
            }
        }
    }
}
