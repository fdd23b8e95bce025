/*
 * Builds reports through Printing and the climate module, then reads the rendered pages back as
 * text. GetPages yields pages of lines, each with cells and possibly an image. PageText flattens
 * these, so assertions can search the whole report for titles, headers and values. Some tests set
 * the thread culture to show that it decides the report language. TextTests checks that the German
 * resources hold every key the neutral ones do, and that GetTxt follows CurrentCulture.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GardeRo.WinClient.HM30.Forms;
using GardeRo.WinClient.HM30.Measurements;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace GardeRo.Calibrator.Tests
{
    public class ReportTests
    {
        private static string PageText(LocalReport report)
        {
            // Cells on a line are joined with spaces and lines with newlines across all pages. A
            // value split over cells can only be matched as space-separated text.
            return string.Join("\n", report.GetPages().SelectMany(p => p).Select(l => string.Join(" ", l.Cells)));
        }

        [Theory]
        [InlineData("en-US", "Calibration report", "Reference device up")]
        [InlineData("de-CH", "Kalibrierprotokoll", "Referenzgerät ab")]
        public void CalibrationReportTakesWhatPrintingSets(string culture, string title, string header)
        {
            TestSetup.Init();
            // The culture of each case picks the report's language, so title and header are
            // checked in that language.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            var run = TestSetup.SaveCalibration();
            var proof = new Device_Proof() { SerialNo = "P-1", DeviceType = "Gauge", DeviceUnit = "mbar", Tolerance = 1m, Fabricator = "Acme" };
            var report = new LocalReport();
            // The table from the saved run and the global reference device that SaveCalibration
            // set are passed with the proof device built above.
            new Printing().PrintCalibrationReport(mGlobal.GetReportPath(), mGlobal.GetTxt("ReportNameCali"), run.GetMeasurementDataTable(1m, "mbar"),
                mGlobal.gl_ReferenceDevice, proof, DateTime.Now, "ReportLogo.gif", "Line one", "Line two", "Tester", "ok", report);
            var text = PageText(report);
            Assert.Contains(title, text);
            Assert.Contains(header, text);
            Assert.Contains("Acme", text);
            // The second step's value 101 must appear formatted with two decimals in both
            // cultures.
            Assert.Contains("101.00", text);
        }

        [Fact]
        public void CancelInThePrintDialogPrintsNothing()
        {
            TestSetup.Init();
            var report = new LocalReport();
            new Printing().PrintDataLoggerReport(mGlobal.GetReportPath(), mGlobal.GetTxt("ReportNameDataLogger"), new cLoggerData().Measurements, DateTime.Now, TestSetup.Reference(),
                "mbar", "Temperature [°C]", "00:00:00", "ReportLogo.gif", "", "", "Tester", "", report);
            // Printing asks through a print dialog, which is answered Cancel here.
            var dialogs = DialogAnswer.While(() => Printing.Print(report, false, -1), d =>
            {
                report.DataSources.Clear();   // a report still rendered for the printer after Cancel fails without its data
                d.DialogResult = DialogResult.Cancel;
            });
            // Only the print dialog appears after Cancel.
            Assert.Single(dialogs);
        }

        [Fact]
        public void DataLoggerReportTakesWhatPrintingSets()
        {
            TestSetup.Init();
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-CH");
            var logger = new cLoggerData();
            logger.Measurements.Rows.Add(1, 1, DateTime.Now, "1s", 1013.5m, 1013.5m, 21m);
            var report = new LocalReport();
            var reference = TestSetup.Reference();
            // The reference's tolerance is set to null, and the report must still be produced.
            reference.Tolerance = null;   // a device whose class was not read
            new Printing().PrintDataLoggerReport(mGlobal.GetReportPath(), mGlobal.GetTxt("ReportNameDataLogger"), logger.Measurements, DateTime.Now, reference,
                "mbar", "Temperatur [°C]", "00:00:01", "ReportLogo.gif", "Line one", "Line two", "Tester", "", report);
            var text = PageText(report);
            // The de-CH culture gives the German report title.
            Assert.Contains("Datenlogger-Protokoll", text);
            Assert.Contains("1013.5", text);
        }

        [Fact]
        public void ClimateReportTakesWhatTheModuleSets()
        {
            TestSetup.Init();
            var measurement = new HM30Measurement();
            measurement.AlarmNotes.Add(new AlarmNotes() { MeasurementTime = DateTime.Now, Alarm = "Barometer: Alarm max 1000" });
            using (var module = new ucKlima())
            {
                // The measurement with one alarm note is put into the module's private field, so
                // printing uses it.
                typeof(ucKlima).GetField("Measurement", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(module, measurement);
                // Printing opens a frmPreview, which stays open after the module is disposed.
                module.mnuPrint_Click(null, EventArgs.Empty);
            }
            // Exactly one preview window must be open.
            var preview = Application.OpenForms.OfType<frmPreview>().Single();
            var lines = preview.Report.GetPages().SelectMany(p => p).ToList();
            // rendered for the printer as Printing.RenderReport does
            var pages = new List<Stream>();
            Warning[] warnings;
            // Each page EMF rendering asks for gets a new MemoryStream, so pages ends with one
            // stream per page.
            preview.Report.Render("Image", "<DeviceInfo><OutputFormat>EMF</OutputFormat></DeviceInfo>", (name, extension, encoding, mimeType, willSeek) =>
            {
                pages.Add(new MemoryStream());
                return pages[pages.Count - 1];
            }, out warnings);
            preview.Close();
            Assert.NotEmpty(pages);
            foreach (var page in pages)
            {
                // Each stream is rewound before reading, then drawn into a small bitmap to show
                // the page is a usable metafile.
                page.Position = 0;
                using (var metafile = new Metafile(page))
                using (var bitmap = new Bitmap(200, 280))
                using (var graphics = Graphics.FromImage(bitmap))
                    graphics.DrawImage(metafile, new Rectangle(0, 0, 200, 280));
            }
            // At least one line carries an image, the report logo.
            Assert.Contains(lines, l => l.Image != null);
            var text = string.Join("\n", lines.Select(l => string.Join(" ", l.Cells)));
            Assert.Contains("Climate report", text);
            Assert.Contains("Barometer: Alarm max 1000", text);
        }
    }

    public class TextTests
    {
        [Fact]
        public void BothLanguagesHoldEveryText()
        {
            TestSetup.Init();
            // The neutral set may fall back to parents, but the German set may not. Only keys
            // actually present in the German resources count.
            var neutral = mGlobal.gl_Res.GetResourceSet(CultureInfo.InvariantCulture, true, true).Cast<System.Collections.DictionaryEntry>().Select(e => (string)e.Key).ToList();
            var german = mGlobal.gl_Res.GetResourceSet(new CultureInfo("de"), true, false).Cast<System.Collections.DictionaryEntry>().Select(e => (string)e.Key).ToList();
            // Every neutral key must also exist in German.
            Assert.Empty(neutral.Except(german));
            Assert.Equal("&File", mGlobal.GetTxt("mnuFile"));
            // Only CurrentCulture changes here while the UI culture stays en-US, so GetTxt follows
            // CurrentCulture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-CH");
            Assert.Equal("&Datei", mGlobal.GetTxt("mnuFile"));
        }
    }
}
