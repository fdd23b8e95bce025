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
        public static string Init()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            var dataPath = Path.Combine(Path.GetTempPath(), "GardeRoTests", Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            mGlobal.gl_Res = new ResourceManager("GardeRo.WinClient.Resources.MyResources", typeof(mGlobal).Assembly);
            mGlobal.gl_App_DataPath = dataPath;
            mGlobal.gl_App_Path = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            mGlobal.gl_AppSettings = new AppSettigs(dataPath, true);
            mGlobal.gl_TemUnits = new List<TempUnitItem>
            {
                new TempUnitItem(TempUnitItem.TempUnit.Celsius, "°C"),
                new TempUnitItem(TempUnitItem.TempUnit.Fahrenheit, "°F")
            };
            mGlobal.gl_Licenses = new Licences.LicensesList();
            mGlobal.gl_Compensation = new cCompensation("");
            return dataPath;
        }
    }
}
