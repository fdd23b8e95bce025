/*
 * Tests for the calibrator core. They cover pressure unit conversion in frmCalculator, the
 * step-and-direction logic and validation codes of a Measurement calibration run, its result table
 * and its save and load through Calibration.data, and cCompensation, which corrects a value from a
 * per-serial table of deviations. Calibration runs set the global mGlobal.gl_ReferenceDevice
 * before building the run. Compensation tests build one shared table through
 * CompensationTests.Table.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using GardeRo.Calibrator;
using Xunit;

namespace GardeRo.Calibrator.Tests
{
    public class PressureConversionTests
    {
        [Fact]
        public void ConvertsBetweenUnitsAndRejectsUnknownUnit()
        {
            Assert.Equal(1m, frmCalculator.CalcPressure(1000m, "mbar", "bar"));
            Assert.Equal(100000m, frmCalculator.CalcPressure(100m, "bar", "hPa"));
            // 1000 mbar is about 750.0616 mmHg, so the result is expected cut to two decimals.
            Assert.Equal(750.06m, frmCalculator.CalcPressure(1000m, "mbar", "mmHg"));
            // Assert.Throws matches the exact type, so an unknown unit must throw System.Exception
            // itself, not a subclass.
            Assert.Throws<Exception>(() => frmCalculator.CalcPressure(1m, "furlong", "bar"));
        }
    }

    public class CalibrationRunTests
    {
        /// <summary>
        /// A three-step run over 0 to 200 with steps at 0, 100 and 200. Down-only runs start at
        /// step 3 going down; Up and UpDown runs start at step 1 going up.
        /// </summary>
        private static Measurement NewRun(Measurement.MeasurementDirections direction)
        {
            TestSetup.Init();
            // The run reads the reference device from this global, so each run replaces it.
            mGlobal.gl_ReferenceDevice = new Device_HM35() { SerialNo = "4711", DeviceUnit = "mbar" };
            var run = new Measurement() { NumMeasurementSteps = 3, MeasurementDirectionToDo = direction };
            run.InitMessdatenReferenz(0, 200);
            run.InitMessdatenPruefling(0, 200);
            run.CurrentMeasurementDirection = direction == Measurement.MeasurementDirections.Down ? Measurement.MeasurementDirections.Down : Measurement.MeasurementDirections.Up;
            run.CurrentMeasurementStep = direction == Measurement.MeasurementDirections.Down ? 3 : 1;
            return run;
        }

        /// <summary>
        /// Sets both current values, then advances, returning the code the run gives for the step
        /// just completed.
        /// </summary>
        private static Measurement.ValidateCode Measure(Measurement run, decimal reference, decimal proof)
        {
            run.SetCurrentReferenzValue(reference);
            run.SetCurrentPrueflingValue(proof);
            return run.IncreaseMeasurementStep();
        }

        [Fact]
        public void UpDownRunGoesUpThenDownAndEnds()
        {
            var run = NewRun(Measurement.MeasurementDirections.UpDown);
            Assert.Equal(Measurement.ValidateCode.DataOk, Measure(run, 0m, 0m));
            Assert.Equal(Measurement.ValidateCode.DataOk, Measure(run, 100m, 101m));
            Assert.Equal(3, run.CurrentMeasurementStep);
            Assert.Equal(Measurement.ValidateCode.DataOk, Measure(run, 200m, 202m));
            // After the top step, an UpDown run turns to Down and measures 200 again before going
            // down to 0.
            Assert.Equal(Measurement.MeasurementDirections.Down, run.CurrentMeasurementDirection);
            Assert.Equal(Measurement.ValidateCode.DataOk, Measure(run, 200m, 200m));
            Assert.Equal(Measurement.ValidateCode.DataOk, Measure(run, 100m, 99m));
            Assert.Equal(Measurement.ValidateCode.EndReached, Measure(run, 0m, 0m));

            var table = run.GetMeasurementDataTable(1m, "mbar");
            Assert.Equal(3, table.Rows.Count);
            // Row 1 is the 100 step. DiffUp = 101 - 100 = 1. DiffPrcUp = 1 / 200 × 100 = 0.5, a
            // percentage of the 200 range. DiffDown = 99 - 100 = -1.
            Assert.Equal(1m, (decimal)table.Rows[1]["DiffUp"]);
            Assert.Equal(0.5m, (decimal)table.Rows[1]["DiffPrcUp"]);
            Assert.Equal(-1m, (decimal)table.Rows[1]["DiffDown"]);
        }

        [Fact]
        public void UpOnlyRunEndsAtTheTop()
        {
            var run = NewRun(Measurement.MeasurementDirections.Up);
            Measure(run, 0m, 0m);
            Measure(run, 100m, 100m);
            Assert.Equal(Measurement.ValidateCode.EndReached, Measure(run, 200m, 200m));
        }

        [Fact]
        public void DownOnlyRunStartsAtTheTopAndEndsAtZero()
        {
            var run = NewRun(Measurement.MeasurementDirections.Down);
            Assert.Equal(Measurement.ValidateCode.DataOk, Measure(run, 200m, 200m));
            // Going down lowers the step from 3 to 2.
            Assert.Equal(2, run.CurrentMeasurementStep);
            Measure(run, 100m, 100m);
            Assert.Equal(Measurement.ValidateCode.EndReached, Measure(run, 0m, 0m));

            // the proof device in another unit than the reference
            var table = run.GetMeasurementDataTable(1m, "bar");
            Assert.Equal(new[] { 0m, 100m, 200m }, table.Rows.Cast<DataRow>().Select(r => (decimal)r["IstDown"]));
        }

        [Fact]
        public void MissingValuesAreReportedPerDeviceAndDirection()
        {
            var run = NewRun(Measurement.MeasurementDirections.UpDown);
            // With no values set, the reference is reported missing first. Once it is set, the
            // proof device is reported.
            Assert.Equal(Measurement.ValidateCode.MissingReferenzUpData, run.IncreaseMeasurementStep());
            run.SetCurrentReferenzValue(0m);
            Assert.Equal(Measurement.ValidateCode.MissingPrueflingUpData, run.IncreaseMeasurementStep());
            run.CurrentMeasurementDirection = Measurement.MeasurementDirections.Down;
            // Values are kept per direction, so after switching to Down the up values set earlier
            // do not count.
            Assert.Equal(Measurement.ValidateCode.MissingReferenzDownData, run.IncreaseMeasurementStep());
            run.SetCurrentReferenzValue(0m);
            Assert.Equal(Measurement.ValidateCode.MissingPrueflingDownData, run.IncreaseMeasurementStep());
        }

        [Fact]
        public void SavedRunReadsBack()
        {
            var run = NewRun(Measurement.MeasurementDirections.Up);
            Measure(run, 0m, 0m);
            Measure(run, 100m, 101m);
            Measure(run, 200m, 202m);
            run.MeasurementTime = new DateTime(2026, 5, 4, 10, 30, 0);
            run.Remark = "after service";
            var reference = new Device_HM35() { SerialNo = "4711", DeviceType = "HM35", DeviceUnit = "mbar", Tolerance = 0.1m, Temperature = 21m, Range = 2000m, TemperatureUnit = mGlobal.FindTempUnit(TempUnitItem.TempUnit.Celsius) };
            var proof = new Device_Proof() { SerialNo = "P-1", DeviceType = "Gauge", Tolerance = 1m, Fabricator = "Acme" };
            // Saving assigns MeasurementsSavedId, which is used below to find the run again.
            run.SaveData(reference, proof, "Tester", "mbar");
            Assert.True(File.Exists(mGlobal.gl_App_DataPath + "Calibration.data"));

            var loaded = new Measurement();
            loaded.LoadAllSavedData();
            IDevice refDevice = null;
            // Only the reference device is passed as null. The proof device is an existing object
            // that the load fills in.
            IDevice proofDevice = new Device_Proof();
            string user = null, unit = null;
            Assert.True(loaded.GetMeasurementData(run.MeasurementsSavedId.Value, ref refDevice, ref proofDevice, ref user, ref unit));
            Assert.Equal("Tester", user);
            Assert.Equal("after service", loaded.Remark);
            Assert.Equal("4711", refDevice.SerialNo);
            Assert.Equal("P-1", proofDevice.SerialNo);
            Assert.Equal(Measurement.MeasurementDirections.Up, loaded.GetMeasurementDataDirections());
            // Row 1 is the 100 step, where 101 was entered.
            Assert.Equal(101m, Convert.ToDecimal(loaded.MessdatenPruefling.Rows[1]["IstUp"]));

            // a reference device of a type the program does not know: warned, not loaded
            loaded.SavedMeasurements.Tables["Properties"].Rows[0]["Ref_Type"] = "XY10";
            var ok = true;
            var warnings = DialogAnswer.While(() => ok = loaded.GetMeasurementData(run.MeasurementsSavedId.Value, ref refDevice, ref proofDevice, ref user, ref unit), d => d.DialogResult = System.Windows.Forms.DialogResult.OK);
            Assert.False(ok);
            Assert.Single(warnings);

            // a second run saved, the first deleted: saving the second again overwrites it
            var first = run.MeasurementsSavedId.Value;
            // Clearing the id makes the next save add a new run instead of overwriting the first.
            run.MeasurementsSavedId = null;
            run.SaveData(reference, proof, "Tester", "mbar");
            run.DeleteMeasurement(first);
            run.SaveData(reference, proof, "Tester", "mbar");
            // Once the first run is deleted, saving the second again (its id now set) overwrites
            // it, leaving a single Properties row.
            Assert.Equal(1, run.SavedMeasurements.Tables["Properties"].Rows.Count);
        }
    }

    public class CompensationTests
    {
        /// <summary>
        /// Builds a table for serial 4711 with deviations 0/1/3 going up and 0/2/4 going down at 0,
        /// 100 and 200. The loop stops at the view's row count if it has fewer rows.
        /// </summary>
        internal static cCompensation Table()
        {
            TestSetup.Init();
            var compensation = new cCompensation("");
            compensation.SetProperties("4711", DateTime.Today, "C-1", "HM35");
            var view = compensation.GetCompDataview("4711");
            var values = new[] { new[] { 0m, 0m, 0m }, new[] { 100m, 1m, 2m }, new[] { 200m, 3m, 4m } };
            for (var i = 0; i < view.Count && i < values.Length; i++)
            {
                view[i]["Messwert"] = values[i][0];
                view[i]["IstUp"] = values[i][1];
                view[i]["IstDown"] = values[i][2];
            }
            return compensation;
        }

        [Fact]
        public void InterpolatesInsideAndClampsOutsideTheTable()
        {
            var compensation = Table();
            // The result is the value minus the interpolated deviation. Going up, 150 lies halfway
            // between 100 (1) and 200 (3), so the deviation is 2 and the result 148. Going down, 2
            // and 4 give 3, so 147.
            Assert.Equal(148m, compensation.CompensateValue("4711", 150m, Measurement.MeasurementDirections.Up, "mbar"));
            Assert.Equal(147m, compensation.CompensateValue("4711", 150m, Measurement.MeasurementDirections.Down, "mbar"));
            // Outside the table the end deviation is kept: above 200 it is 3 (300 gives 297),
            // below 0 it is 0 (-5 stays -5). A serial with no table is returned unchanged.
            Assert.Equal(297m, compensation.CompensateValue("4711", 300m, Measurement.MeasurementDirections.Up, "mbar"));
            Assert.Equal(-5m, compensation.CompensateValue("4711", -5m, Measurement.MeasurementDirections.Up, "mbar"));
            Assert.Equal(150m, compensation.CompensateValue("other", 150m, Measurement.MeasurementDirections.Up, "mbar"));
            // a serial with one row filled in so far, and a value right on it
            var row = compensation.GetCompDataview("4712")[0];
            row["Messwert"] = 100m;
            row["IstUp"] = 1m;
            // A serial's view has a first row at once. With just one row, the value on it uses its
            // deviation of 1: 100 gives 99.
            Assert.Equal(99m, compensation.CompensateValue("4712", 100m, Measurement.MeasurementDirections.Up, "mbar"));
        }

        [Fact]
        public void SavedTableLoadsAgainUnchanged()
        {
            var compensation = Table();
            compensation.SetProperties("4711", new DateTime(2026, 1, 5), "C 1/26", "HM35 Pro");
            // The XML round trip must keep the property texts, spaces and slash included, and the
            // table values.
            var loaded = new cCompensation(compensation.GetXMLString());
            DateTime date = DateTime.MinValue;
            string number = null, type = null;
            Assert.True(loaded.GetProperties("4711", ref date, ref number, ref type));
            Assert.Equal("C 1/26", number);
            Assert.Equal("HM35 Pro", type);
            Assert.Equal(148m, loaded.CompensateValue("4711", 150m, Measurement.MeasurementDirections.Up, "mbar"));
        }

        [Fact]
        public void CompensatesInTheDeviceUnit()
        {
            var compensation = Table();
            // The table holds mbar values. 15 kPa is 150 mbar, compensated to 148 mbar, returned
            // as 14.8 kPa.
            Assert.Equal(14.8m, compensation.CompensateValue("4711", 15m, Measurement.MeasurementDirections.Up, "kPa"));
        }
    }
}
