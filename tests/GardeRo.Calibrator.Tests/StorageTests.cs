/*
 * Checks what persists to files and comes back: typed app settings, with and without compression;
 * the licence list refusing bad keys and skipping bad stored entries; and logger runs saved,
 * reloaded, re-saved and deleted. Each test starts from TestSetup.Init, so its files go to a new
 * data folder.
 */
using System;
using System.IO;
using System.Linq;
using GardeRo.Calibrator;
using Xunit;

namespace GardeRo.Calibrator.Tests
{
    public class SettingsFileTests
    {
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SavedSettingsLoadAgainTyped(bool compressed)
        {
            var path = TestSetup.Init();
            // The same compression flag must be used for writing and reading.
            var settings = new AppSettings(path, compressed);
            settings.SetValue(AppSettings.Settings.CalibrationBackSteppEnabled, true);
            settings.SetValue(AppSettings.Settings.CaliMeasurementDirection, Measurement.MeasurementDirections.Up);
            settings.SetValue(AppSettings.Settings.ReportAdressLine1, "Ünïcode Street 5");
            settings.SetValue(AppSettings.Settings.ReportAdressLine2, null);
            settings.SaveSettings();

            // A second instance on the same folder reads only what SaveSettings wrote to disk.
            var loaded = new AppSettings(path, compressed);
            Assert.True(loaded.GetValue(AppSettings.Settings.CalibrationBackSteppEnabled, false));
            Assert.Equal(Measurement.MeasurementDirections.Up, loaded.GetValue(AppSettings.Settings.CaliMeasurementDirection, Measurement.MeasurementDirections.UpDown));
            Assert.Equal("Ünïcode Street 5", loaded.GetValue(AppSettings.Settings.ReportAdressLine1, ""));
            Assert.Equal("default", loaded.GetValue(AppSettings.Settings.ReportAdressLine2, "default"));
            // A setting never written also yields the caller's default.
            Assert.Equal("COM9", loaded.GetValue(AppSettings.Settings.LastComPortName, "COM9"));
            // Compressing and decompressing must keep non-ASCII characters unchanged.
            Assert.Equal("Ünïcode Street 5", mGlobal.DecompressString(mGlobal.CompressString("Ünïcode Street 5")));
        }
    }

    public class LicenceTests
    {
        [Fact]
        public void WrongKeysAreRefusedAndNothingIsAdded()
        {
            TestSetup.Init();
            var list = mGlobal.gl_Licenses;
            // Both a wrongly formed key and a too-short key throw InvalidLicenceKeyException.
            Assert.Throws<Licences.InvalidLicenceKeyException>(() => list.Add("Somebody", "00000000A-00000000B-00000000C-00000000D", "4711", 1));
            Assert.Throws<Licences.InvalidLicenceKeyException>(() => list.Add("Somebody", "too-short", "4711", 1));
            // After the throws, the list is still empty, and the serial finds nothing.
            Assert.Empty(list);
            Assert.Null(list.Find("4711"));
        }

        [Fact]
        public void StoredListSkipsBadEntries()
        {
            TestSetup.Init();
            var xml = "<licences><licence><LicenceName>A</LicenceName><LicenceKey>bad</LicenceKey><DeviceSerialNo>1</DeviceSerialNo></licence></licences>";
            var list = new Licences.LicensesList();
            // The stored form is the XML encrypted with the application key. Its only entry has a
            // bad key and is skipped.
            list.AddRange(Licences.EncryptString(xml, Licences.LicencesAppKey), 1);
            // An empty stored string adds nothing.
            list.AddRange("", 1);
            Assert.Empty(list);
        }
    }

    public class LoggerDataTests
    {
        [Fact]
        public void SavedLoggerRunReadsBack()
        {
            TestSetup.Init();
            var logger = new cLoggerData() { Remark = "tank test" };
            var start = new DateTime(2026, 3, 2, 8, 0, 0);
            for (var i = 0; i < 3; i++)
                logger.Measurements.Rows.Add(0, i + 1, start.AddSeconds(i), "1s", 1000m + i, 1000m + i, 21.5m);
            var device = new Device_HM35() { SerialNo = "4711", DeviceType = "HM35", DeviceUnit = "mbar", Tolerance = 0.1m, Temperature = 21m, Range = 2000m, TemperatureUnit = mGlobal.FindTempUnit(TempUnitItem.TempUnit.Celsius) };
            // SaveData sets MeasurementsSavedId, which is then used to read the run back.
            logger.SaveData(device, "Tester");

            var loaded = new cLoggerData();
            loaded.LoadAllSavedData();
            IDevice reference = null;
            string user = null;
            // The reference device and user are returned through the ref parameters.
            Assert.True(loaded.GetMeasurementData(logger.MeasurementsSavedId.Value, ref reference, ref user));
            Assert.Equal("Tester", user);
            Assert.Equal("tank test", loaded.Remark);
            // The device's range survives the round trip.
            Assert.Equal(2000m, reference.Range);
            Assert.Equal(new[] { 1000m, 1001m, 1002m }, loaded.Measurements.Rows.Cast<System.Data.DataRow>().Select(r => (decimal)r["Pressure"]));

            // a device whose class was not read
            device.Tolerance = null;
            // Clearing the id makes the next SaveData store a second run with a new id.
            logger.MeasurementsSavedId = null;
            logger.SaveData(device, "Tester");
            loaded = new cLoggerData();
            loaded.LoadAllSavedData();
            Assert.True(loaded.GetMeasurementData(logger.MeasurementsSavedId.Value, ref reference, ref user));
            // A null tolerance stays null after reload.
            Assert.Null(reference.Tolerance);

            // the first run deleted: saving the second again overwrites it
            logger.DeleteMeasurement(1);
            // With the first run deleted, saving the second again overwrites its own entry,
            // leaving one Properties row.
            logger.SaveData(device, "Tester");
            Assert.Equal(1, logger.SavedMeasurements.Tables["Properties"].Rows.Count);
        }
    }
}
