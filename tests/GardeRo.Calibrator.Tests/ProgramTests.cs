/*
 * Covers program start, the unhandled-error handler and the configuration, licence, calculator and
 * about dialogs, each against globals freshly reset by TestSetup.Init. Private handlers are
 * invoked by reflection with the arguments the event would pass. Dialogs a handler raises are
 * answered through DialogAnswer.While, and the returned list shows how many appeared. Settings
 * shared between tests, such as the language, are restored in finally blocks.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GardeRo.Calibrator.My;
using Microsoft.VisualBasic.ApplicationServices;
using Xunit;

namespace GardeRo.Calibrator.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void StartupLoadsTextsSettingsAndLicences()
        {
            TestSetup.Init();
            // The application's private startup handler is called with empty command-line
            // arguments; the application itself is not run.
            var application = new MyApplication();
            var startup = new StartupEventArgs(new System.Collections.ObjectModel.ReadOnlyCollection<string>(new string[0]));
            typeof(MyApplication).GetMethod("MyApplication_Startup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(application, new object[] { null, startup });
            // The startup handler creates the splash in the global, and it is hidden here so it
            // does not stay on screen.
            mGlobal.gl_frmSplash.Hide();
            Assert.False(startup.Cancel);
            // A title other than "Resource-Error!" shows the text lookup found its resources.
            Assert.NotEqual("Resource-Error!", mGlobal.GetTxt("ProgramTitle"));
            Assert.NotNull(mGlobal.gl_AppSettings);
            Assert.NotNull(mGlobal.gl_Compensation);
            // Start fills the temperature unit list with exactly two entries.
            Assert.Equal(2, mGlobal.gl_TemUnits.Count);
            // Start leaves the report logo in the data folder.
            Assert.True(System.IO.File.Exists(mGlobal.gl_App_DataPath + "ReportLogo.gif"));
        }

        [Fact]
        public void AnUnhandledErrorIsShown()
        {
            TestSetup.Init();
            // The handler is static, so it is invoked with a null target.
            var handler = typeof(MyApplication).GetMethod("Application_ThreadException", BindingFlags.NonPublic | BindingFlags.Static);
            var shown = DialogAnswer.While(() => handler.Invoke(null, new object[] { null, new ThreadExceptionEventArgs(new InvalidOperationException("broken")) }), d => d.DialogResult = DialogResult.OK);
            // Exactly one dialog shows the error.
            Assert.Single(shown);
        }

        [Fact]
        public void ConfigurationStoresItsChoicesAndSwitchesLanguage()
        {
            TestSetup.Init();
            using (var config = new frmConfig())
            {
                config.Show();
                var languageChanged = false;
                Measurement.MeasurementDirections? direction = null;
                bool? backButton = null;
                // The three events are recorded in locals so their firing and arguments can be
                // checked after OK.
                config.LanguageChanged += () => languageChanged = true;
                config.CaliMeasurementDirectionChanged += d => direction = d;
                config.CaliBackButtonVisibleChanged += v => backButton = v;

                config.txtCompanyName.Text = "Test Lab";
                config.radMDirectionDown.Checked = true;
                config.chkBackButtonEnabled.Checked = true;
                // OK stores the choices in the app settings and raises the change events.
                config.btnOK.PerformClick();
                Assert.Equal("Test Lab", mGlobal.gl_AppSettings.GetValue(AppSettings.Settings.ReportAdressLine1, ""));
                Assert.Equal(Measurement.MeasurementDirections.Down, mGlobal.gl_AppSettings.GetValue(AppSettings.Settings.CaliMeasurementDirection, Measurement.MeasurementDirections.UpDown));
                Assert.Equal(Measurement.MeasurementDirections.Down, direction);
                Assert.True(backButton);

                config.btnResetReportHeader.PerformClick();
                // After the reset, the header line is no longer stored, so the supplied default
                // "none" comes back.
                Assert.Equal("none", mGlobal.gl_AppSettings.GetValue(AppSettings.Settings.ReportAdressLine1, "none"));

                // The language is a persisted shared setting, so it is kept and restored in
                // finally.
                var language = WinClient.Properties.Settings.Default.Language;
                try
                {
                    config.ddlLanguage.SelectedValue = "de";
                    // Setting SelectedValue does not fire the commit handler, so the handler is
                    // invoked directly.
                    typeof(frmConfig).GetMethod("ddlLanguage_SelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(config, new object[] { null, EventArgs.Empty });
                    Assert.True(languageChanged);
                    // The dialog relabels itself at once in German.
                    Assert.Equal("Konfiguration", config.Text);
                }
                finally
                {
                    WinClient.Properties.Settings.Default.Language = language;
                }
            }
        }

        [Fact]
        public void LicenceDialogRefusesAMadeUpKey()
        {
            TestSetup.Init();
            // The serial number passed to the constructor appears in txtSerialNo.
            using (var dialog = new frmLicence("350123"))
            {
                dialog.Show();
                Assert.Equal("350123", dialog.txtSerialNo.Text);
                dialog.txtLicenceName.Text = "Test Lab";
                dialog.txtLicenceKey.Text = "ABCDEF01A-ABCDEF01B-ABCDEF01C-ABCDEF01D";
                // A refused key shows one message, answered OK, and the dialog is not closed with
                // OK.
                var answered = DialogAnswer.While(() => dialog.btnOK.PerformClick(), f => f.DialogResult = DialogResult.OK);
                Assert.Single(answered);
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                // Neither the licence list nor the stored licences setting gains an entry.
                Assert.Empty(mGlobal.gl_Licenses);
                Assert.Equal("", mGlobal.gl_AppSettings.GetValue(AppSettings.Settings.Licences, ""));
            }
        }

        [Fact]
        public void CalculatorConvertsTheInput()
        {
            TestSetup.Init();
            using (var calculator = new frmCalculator())
            {
                calculator.txtInput.Text = "2.5";
                // The validated handler is called directly since no focus change happens; the
                // input 2.5 must come out as 2500 with five decimals.
                typeof(frmCalculator).GetMethod("txtInput_Validated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(calculator, new object[] { null, EventArgs.Empty });
                Assert.Equal("2500.00000", calculator.txtOutput.Text);
            }
        }

        [Fact]
        public void AboutShowsTheDemoVersionWithoutLicence()
        {
            TestSetup.Init();
            using (var about = new frmAbout())
            {
                about.Show();
                // TestSetup.Init leaves the licence list empty, so the about box must show the
                // demo text.
                Assert.Contains(mGlobal.GetTxt("lblDemoVersion"), about.txtLicence.Text);
                about.Close();
            }
        }
    }
}
