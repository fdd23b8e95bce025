/*
 * Sets the program's shared globals as its start does, with data in a new temporary folder per
 * call, and provides the reference device and a saved calibration run that tests build on. Because
 * every test reads and writes the same static globals, the assembly attribute turns off parallel
 * test runs. Init must run before any test code that uses the globals.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using GardeRo.Calibrator;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GardeRo.Calibrator.Tests
{
    /// <summary>
    /// Sets up the program's globals as its start does, with the data folder in a fresh temporary folder
    /// </summary>
    public static class TestSetup
    {
        /// <summary>
        /// Returns the new data folder with a trailing separator. The caller's synchronization
        /// context is restored after the globals are built.
        /// </summary>
        public static string Init()
        {
            var context = SynchronizationContext.Current;
            var dataPath = InitGlobals();
            // Mono's Form constructor (the splash that mGlobal makes) puts in a window context that no test pumps
            SynchronizationContext.SetSynchronizationContext(context);
            return dataPath;
        }

        private static string InitGlobals()
        {
            // A fixed en-US culture gives tests English texts and "." decimals unless they change
            // it.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            // A new GUID subfolder keeps each test's files apart from every other run.
            var dataPath = Path.Combine(Path.GetTempPath(), "GardeRoTests", Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            mGlobal.gl_Res = new ResourceManager("GardeRo.WinClient.Resources.MyResources", typeof(mGlobal).Assembly);
            mGlobal.gl_App_DataPath = dataPath;
            // Trimming and re-adding the separator leaves exactly one at the end.
            mGlobal.gl_App_Path = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // The settings file is compressed, as the second argument selects.
            mGlobal.gl_AppSettings = new AppSettings(dataPath, true);
            mGlobal.gl_TemUnits = new List<TempUnitItem>
            {
                new TempUnitItem(TempUnitItem.TempUnit.Celsius, "°C"),
                new TempUnitItem(TempUnitItem.TempUnit.Fahrenheit, "°F")
            };
            mGlobal.gl_Licenses = new Licences.LicensesList();
            mGlobal.gl_Compensation = new cCompensation("");
            return dataPath;
        }

        /// <summary>
        /// Builds a new device on every call, so a test can change its tolerance without touching
        /// others.
        /// </summary>
        public static Device_HM35 Reference()
        {
            return new Device_HM35() { SerialNo = "4711", DeviceType = "HM35", DeviceUnit = "mbar", Tolerance = 0.1m, Temperature = 21m, Range = 2000m, TemperatureUnit = mGlobal.FindTempUnit(TempUnitItem.TempUnit.Celsius) };
        }

        /// <summary>an upward calibration run (two steps unless told), saved to Calibration.data</summary>
        public static Measurement SaveCalibration(int steps = 2)
        {
            // The reference also becomes the global reference device as a side effect.
            mGlobal.gl_ReferenceDevice = Reference();
            var run = new Measurement() { NumMeasurementSteps = steps, MeasurementDirectionToDo = Measurement.MeasurementDirections.Up, CurrentMeasurementDirection = Measurement.MeasurementDirections.Up };
            run.InitMessdatenReferenz(0, 100);
            run.InitMessdatenPruefling(0, 100);
            for (var step = 1; step <= steps; step++)
            {
                run.CurrentMeasurementStep = step;
                // With two steps, the reference values are 0 and 100 and the proof values are 1
                // and 101.
                run.SetCurrentReferenzValue(step * 100m - 100m);
                run.SetCurrentPrueflingValue(step * 100m - 99m);
            }
            // A fixed time makes saved data the same on every run.
            run.MeasurementTime = new DateTime(2026, 5, 4, 10, 30, 0);
            run.SaveData(mGlobal.gl_ReferenceDevice, new Device_Proof() { SerialNo = "P-1", DeviceType = "Gauge", Tolerance = 1m, Fabricator = "Acme" }, "Tester", "mbar");
            return run;
        }
    }
}
