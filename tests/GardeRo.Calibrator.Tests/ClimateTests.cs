/*
 * Tests for the HM30 climate device client and its measurement model. FakeHM30Connection answers
 * text commands from a dictionary, in the device's framed form. HM30DeviceTests connect an
 * HM30Device to it and cover reading identity and settings, sending calibration values, turning
 * error answers and silence into exceptions, the polling measurement loop, two forms, and record
 * transfer. HM30MeasurementTests feed readings straight into HM30Measurement to check alarm
 * validation, CSV saving and loading with alarm notes, and chart markers. Tests steer the device
 * by adding, changing or removing dictionary entries, some of them while the device is polling.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using GardeRo.WinClient.Connections;
using GardeRo.WinClient.HM30;
using GardeRo.WinClient.HM30.Commands;
using GardeRo.WinClient.HM30.Forms;
using GardeRo.WinClient.HM30.Forms.Charting;
using GardeRo.WinClient.HM30.Measurements;
using GardeRo.WinClient.HM30.Measurements.Validation;
using Xunit;

namespace GardeRo.Calibrator.Tests
{
    /// <summary>
    /// Answers like an HM30: "\t&lt;answer&gt;*&lt;xor checksum&gt;\r" (after Lead); a command it has no answer for stays unanswered
    /// </summary>
    public class FakeHM30Connection : IDeviceConnection
    {
        /// <summary>
        /// Text put before every dictionary answer's frame, so a test can check that the client
        /// finds the tab-led frame after stray characters; the built-in readrecord dump is sent
        /// without it.
        /// </summary>
        public string Lead = "";
        /// <summary>
        /// Keyed by the trimmed command text. "clearmem" answers "er busy", which the tests expect
        /// to surface as a CommandException, and "readalti" answers "--- m", which GetAlti turns
        /// into null. Removing an entry makes that command go silent.
        /// </summary>
        public readonly Dictionary<string, string> Answers = new Dictionary<string, string>
        {
            { "key hm30", "ok" }, { "readsnr", "300456" }, { "readversion", "HM30 V2.10" }, { "readbat", "3.0 V" },
            { "readsetup", "48895 3" }, { "readall", "ALTI 412 m BARO 966.5 mbar HUMI 45.2 %rF TEMP1 21.3 C TEMP2 --- QNH 1013.2 mbar" },
            { "readqnh", "1013.2 mbar" }, { "readalti", "--- m" }, { "clearmem", "er busy" }
        };

        /// <summary>
        /// The checksum is the XOR of the character codes of the tab and the text, written in
        /// decimal. For "ok": 9 ^ 111 = 102, 102 ^ 107 = 13, giving "\tok*13\r".
        /// </summary>
        public static string Frame(string text)
        {
            var check = ("\t" + text).Aggregate(0, (x, c) => x ^ c);
            return "\t" + text + "*" + check + "\r";
        }

        /// <summary>
        /// The sleep and terminator arguments are ignored; the answer depends only on the command
        /// text and the dictionary.
        /// </summary>
        public Task<string> WriteAndReadAsync(string strSendData, int sleep, string terminator)
        {
            // Trimming lets a command sent with surrounding whitespace or a line end still match
            // its key.
            var command = strSendData.Trim();
            // With no readrecord entry, the whole record dump comes back as eight concatenated
            // frames: a header with the start time and a 10 s interval, the column heading, three
            // rows (the second with TEMP1 "out of range"), then "record stopped", "record end" and
            // "ok". RecordTransferBuildsAMeasurement depends on exactly these lines. A readrecord
            // entry replaces the dump with one frame.
            if (command == "readrecord" && !Answers.ContainsKey(command))
                return Task.FromResult(string.Concat(new[]
                {
                    "1.3.2026 8:0:0 10 s", "BARO[mbar] TEMP1[?C]", "966.1 21.0", "966.3 out of range", "966.2 21.4", "record stopped", "record end", "ok"
                }.Select(Frame)));
            string answer;
            if (!Answers.TryGetValue(command, out answer))
                return Task.Run(new Func<string>(() => { throw new TimeoutException(); }));
            return Task.FromResult(Lead + Frame(answer));
        }

        /// <summary>
        /// These members do nothing; answers come only through the write-and-read path.
        /// </summary>
        public void Open() { }
        public void Close() { }
        public string Read() { return ""; }
        public void Write(string command) { }
        public void SetPortName(string portName) { }
        /// <summary>
        /// Blocks on the async result, so silence surfaces here as an AggregateException wrapping
        /// the TimeoutException.
        /// </summary>
        public string WriteAndRead(string strSendData, int sleep, string terminator) { return WriteAndReadAsync(strSendData, sleep, terminator).Result; }
    }

    /// <summary>
    /// Each test connects a new HM30Device to a FakeHM30Connection. The asserted values come
    /// straight from the default answers: "300456", "HM30 V2.10", "48895 3" and the readall line.
    /// </summary>
    public class HM30DeviceTests
    {
        [Fact]
        public async Task ConnectReadsIdentitySetupAndFittedSensors()
        {
            TestSetup.Init();
            var device = new HM30Device();
            await device.Connect(new FakeHM30Connection());
            Assert.True(device.IsConnected);
            Assert.Equal("300456", device.SerialNumber);
            Assert.Equal("HM30 V2.10", device.Version);
            // 48895 = 101 11 1101 1 1 1 1 111
            Assert.Equal("101", device.Properties.First(p => p.PropertyType == HM30DevicePropertyTypes.OperatingTime).Value);
            Assert.Equal("1101", device.Properties.First(p => p.PropertyType == HM30DevicePropertyTypes.SavingIntervall).Value);
            // Value holds the raw code from the setup field, and DisplayValue the text shown for
            // it.
            Assert.Equal("mbar", device.Properties.First(p => p.PropertyType == HM30DevicePropertyTypes.PressureUnit).DisplayValue);
            Assert.Equal("Baro", device.Properties.First(p => p.PropertyType == HM30DevicePropertyTypes.MixedMode).DisplayValue);
            Assert.True(device.GetSensor("BARO").Active);
            Assert.False(device.GetSensor("TEMP2").Active);
            // "--- m" reads as no altitude (null), while "1013.2 mbar" parses to the decimal
            // 1013.2.
            Assert.Null(await device.GetAlti());
            Assert.Equal(1013.2m, await device.GetQNH());

            // a setting changed and set back is not written (the fake answers no write)
            var unit = device.Properties.First(p => p.PropertyType == HM30DevicePropertyTypes.PressureUnit);
            var held = unit.Value;
            unit.Value = unit.PossibleValues.First(v => v.Code != held).Code;
            unit.Value = held;
            // If SaveSettings sent the unchanged setting, that write would hit the timeout branch
            // and the await would throw. The test therefore passes only when nothing is written.
            await device.SaveSettings();

            // an answer with a character before its frame
            var echoed = new HM30Device();
            await echoed.Connect(new FakeHM30Connection() { Lead = "\r" });
            Assert.Equal("300456", echoed.SerialNumber);
        }

        [Fact]
        public async Task CalibrationValuesAreSentWithADecimalPointInAnyLanguage()
        {
            TestSetup.Init();
            // Under de-DE, a decimal formatted with the current culture reads "1013,5". The fake
            // only holds keys with a point, so a comma would send the command to the timeout
            // branch and throw.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            var connection = new FakeHM30Connection();
            connection.Answers["setqnh 1013.5"] = "ok";
            connection.Answers["setalti 412.5"] = "ok";
            var device = new HM30Device();
            await device.Connect(connection);
            await device.SaveDefaultQNH(1013.5m);
            await device.SaveAltiCalibration(412.5m);
        }

        [Fact]
        public async Task ErrorAnswersAndSilenceBecomeCommandExceptions()
        {
            TestSetup.Init();
            var connection = new FakeHM30Connection();
            var device = new HM30Device();
            await device.Connect(connection);
            // "er busy" is an error answer, not silence, and must also become a CommandException.
            await Assert.ThrowsAsync<CommandException>(() => device.EraseMemory());
            connection.Answers.Remove("readqnh");
            await Assert.ThrowsAsync<CommandException>(() => device.GetQNH());
            connection.Answers.Remove("readsnr");
            // Reuses the same connection: with readsnr gone, Connect on a fresh device fails on
            // the serial-number query.
            await Assert.ThrowsAsync<CommandException>(() => new HM30Device().Connect(connection));
        }

        [Fact]
        public async Task MeasurementLoopRaisesValuesThenNullWhenTheDeviceFallsSilent()
        {
            TestSetup.Init();
            var connection = new FakeHM30Connection();
            var device = new HM30Device();
            await device.Connect(connection);
            var received = new List<HM30Device.MeasurementEventArgs>();
            var silent = new ManualResetEventSlim();
            // Runs on the measurement loop's thread, so the list is locked while adding.
            device.Measurement += (s, e) =>
            {
                lock (received)
                    received.Add(e);
                // After the second reading, readall goes silent. The next poll times out, and the
                // device is expected to raise one last event with null values and stop its loop.
                if (received.Count == 2)
                    connection.Answers.Remove("readall");
                if (e.MeasurementValues == null)
                    silent.Set();
            };
            // 50 is the poll interval in milliseconds, going by the timing in the next test.
            device.StartMeasurement(50);
            Assert.True(silent.Wait(10000));
            Assert.False(device.MeasurementIsRunning);
            var first = received.First().MeasurementValues;
            Assert.Equal(966.5m, first.First(v => v.SensorKey == "BARO").Value);
            // TEMP2 answers "---" in readall, so its value is null rather than zero.
            Assert.Null(first.First(v => v.SensorKey == "TEMP2").Value);
            Assert.Null(received.Last().MeasurementValues);
        }

        [Fact]
        public async Task MeasurementStoppedAndStartedAgainPollsInOneLoop()
        {
            TestSetup.Init();
            var device = new HM30Device();
            await device.Connect(new FakeHM30Connection());
            var first = new ManualResetEventSlim();
            var reads = 0;
            device.Measurement += (s, e) =>
            {
                first.Set();
                Interlocked.Increment(ref reads);
            };
            device.StartMeasurement(500);
            // Waiting for the first event ensures the first loop has really polled before it is
            // stopped.
            Assert.True(first.Wait(5000));
            device.StopMeasurement();
            // The count is reset after the stop, so only reads after the restart are counted. A
            // first loop still running would push the count past 3.
            Interlocked.Exchange(ref reads, 0);
            device.StartMeasurement(500);
            await Task.Delay(1200);
            device.StopMeasurement();
            // one loop reads at 0, 500 and 1000 ms; the stopped one must not read as well
            Assert.InRange(reads, 1, 3);
        }

        [Fact]
        public async Task DatatransferWithoutRecordsOffersNothingToOpen()
        {
            TestSetup.Init();
            var connection = new FakeHM30Connection();
            // A lone "ok" for readrecord means the device holds no records.
            connection.Answers["readrecord"] = "ok";
            var device = new HM30Device();
            await device.Connect(connection);
            using (var dialog = new FrmDatatransfer(device))
            {
                dialog.Show();
                // The dialog's private controls are reached by reflection, so these strings must
                // match the form's field names.
                var records = (ListBox)typeof(FrmDatatransfer).GetField("lstRecords", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                // Setting index 0 throws on an empty ListBox, so the list must show an entry even
                // without records. Selecting it must still leave OK disabled.
                records.SelectedIndex = 0;
                Assert.False(((Button)typeof(FrmDatatransfer).GetField("btnOk", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Enabled);
            }
        }

        [Fact]
        public void PlannedStartCancelledDoesNotStart()
        {
            TestSetup.Init();
            var device = new HM30Device();
            // Connect is awaited by blocking here, before the WinForms context is installed on
            // this thread.
            device.Connect(new FakeHM30Connection()).Wait();
            var context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());   // as on the program's window thread
            try
            {
                using (var dialog = new FrmMeasurement(device))
                {
                    dialog.Show();
                    var flags = BindingFlags.NonPublic | BindingFlags.Instance;
                    // A start one second ahead makes the start a planned one instead of an
                    // immediate one.
                    var start = DateTime.Now.AddSeconds(1);
                    ((DateTimePicker)typeof(FrmMeasurement).GetField("dtpDateStart", flags).GetValue(dialog)).Value = start;
                    ((DateTimePicker)typeof(FrmMeasurement).GetField("dtpTimeStart", flags).GetValue(dialog)).Value = start;
                    // The click handler is invoked directly with a null sender, as the button
                    // would call it.
                    typeof(FrmMeasurement).GetMethod("btnStart_Click", flags).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    Assert.True(((Panel)typeof(FrmMeasurement).GetField("pnlPlannedMeasurement", flags).GetValue(dialog)).Visible);
                    typeof(FrmMeasurement).GetMethod("btnCancel_Click", flags).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    // Pumps messages for two seconds, past the planned start, so any timer tick or
                    // continuation posted to the WinForms context gets the chance to run.
                    var until = DateTime.Now.AddSeconds(2);
                    while (DateTime.Now < until)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    // The cancelled plan must create no measurement and must leave the dialog
                    // open.
                    Assert.Null(dialog.Measurement);
                    Assert.True(dialog.Visible);
                }
            }
            finally
            {
                // Restores the earlier context so later tests on this thread do not post to a
                // WinForms context.
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        [Fact]
        public async Task RecordTransferBuildsAMeasurement()
        {
            TestSetup.Init();
            var device = new HM30Device();
            await device.Connect(new FakeHM30Connection());
            // Uses the fake's built-in dump, which holds exactly one record.
            var records = await device.ReadRecords();
            var measurement = HM30Measurement.Load(records.Single());
            var baro = measurement.Sensors.First(s => s.Sensor.Key == "BARO");
            var temp = measurement.Sensors.First(s => s.Sensor.Key == "TEMP1");
            Assert.True(baro.Record);
            // HUMI is not in the record's column heading, so it is present but not recorded.
            Assert.False(measurement.Sensors.First(s => s.Sensor.Key == "HUMI").Record);
            Assert.Equal(new decimal?[] { 966.1m, 966.3m, 966.2m }, baro.Values.Select(v => v.Value));
            // The row with TEMP1 "out of range" gives a null TEMP1 value, while BARO keeps 966.3.
            Assert.Null(temp.Values[1].Value);
            Assert.Equal(10, measurement.Intervall.Seconds);
            // Three rows at a 10 s interval: the stop time is the header's start plus 20 s, the
            // time of the last row.
            Assert.Equal(new DateTime(2026, 3, 1, 8, 0, 20), measurement.TimerStop);
        }
    }

    public class HM30MeasurementTests
    {
        /// <summary>
        /// Builds a one-sensor BARO reading; a null baro stands for a reading with no value.
        /// </summary>
        private static List<HM30DeviceMeasurementValue> Reading(DateTime time, decimal? baro)
        {
            return new List<HM30DeviceMeasurementValue> { new HM30DeviceMeasurementValue() { SensorKey = "BARO", Time = time, Value = baro } };
        }

        [Fact]
        public void AlarmsAreNotedOnceWhenALimitIsCrossed()
        {
            TestSetup.Init();
            var measurement = new HM30Measurement();
            // Going by the asserted texts, the four limits are alarm min 950, alarm max 1000,
            // warning min 960 and warning max 990.
            measurement.AddSensor(HM30DeviceSensorFactory.GetDefaults.First(s => s.Key == "BARO"), true, 950m, 1000m, 960m, 990m);
            var start = new DateTime(2026, 3, 1, 8, 0, 0);
            // Trace: 970 is within all limits. 995 crosses warning max, new. 1001 crosses alarm
            // max, new, and the warning continues (not new). 1002 continues both. 970 clears them.
            // null gives a new "Disconnected" alarm. 940 crosses both minimums, each new.
            var values = new decimal?[] { 970m, 995m, 1001m, 1002m, 970m, null, 940m };
            for (var i = 0; i < values.Length; i++)
                measurement.AddRange(Reading(start.AddSeconds(i), values[i]));

            // Each value becomes "Type:ShortText:IsNew" for each validation result, joined with
            // "|". An empty string means no result.
            var results = measurement.Sensors.Single().Values.Select(v => string.Join("|", v.ValidationResults.Select(r => r.Type + ":" + r.ShortText + ":" + r.IsNew))).ToList();
            Assert.Equal("", results[0]);
            Assert.Equal("Warning:Alarm max 990:True", results[1]);
            Assert.Equal("Alarm:Alarm max 1000:True|Warning:Alarm max 990:False", results[2]);
            Assert.Equal("Alarm:Alarm max 1000:False|Warning:Alarm max 990:False", results[3]);
            Assert.Equal("Alarm:Disconnected:True", results[5]);
            Assert.Equal("Alarm:Alarm min 950:True|Warning:Alarm min 960:True", results[6]);
            // Only Alarm-type results that are new produce a note, so warnings and continuing
            // alarms add none. The text after the last colon is compared.
            Assert.Equal(new[] { "Alarm max 1000", "Disconnected", "Alarm min 950" }, measurement.AlarmNotes.Select(n => n.Alarm.Split(':').Last().Trim()));
            // Max and Min skip the null reading: 1002 and 940.
            Assert.Equal(1002m, measurement.Sensors.Single().Max.Value);
            Assert.Equal(940m, measurement.Sensors.Single().Min.Value);
        }

        [Fact]
        public void RecordingSavesAgainOnceTheFileCanBeWritten()
        {
            // TestSetup.Init returns a folder. "records" below it does not exist yet, so the first
            // reading cannot be written, and AddRange must not throw for that.
            var folder = Path.Combine(TestSetup.Init(), "records");
            var file = Path.Combine(folder, "climate.csv");
            var measurement = new HM30Measurement() { FileName = file };
            measurement.AddSensor(HM30DeviceSensorFactory.GetDefaults.First(s => s.Key == "BARO"), true, null, null, null, null);
            var start = new DateTime(2026, 3, 1, 8, 0, 0);
            measurement.AddRange(Reading(start, 990m));
            Assert.False(File.Exists(file));
            Directory.CreateDirectory(folder);
            measurement.AddRange(Reading(start.AddSeconds(10), 995m));
            // Three lines are expected. The reading held while the folder was missing is written
            // along with the second one.
            Assert.Equal(3, File.ReadAllLines(file).Length);
        }

        [Fact]
        public void SavedCsvWithAlarmNotesLoadsAgain()
        {
            var folder = TestSetup.Init();
            Directory.CreateDirectory(folder);
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");   // the alarm limit is written "1000,5"
            var measurement = new HM30Measurement() { AlarmNotesEnabled = true };
            // All default sensors are added, but only BARO is recorded. Its only limit is an alarm
            // max of 1000.5.
            foreach (var sensor in HM30DeviceSensorFactory.GetDefaults)
                measurement.AddSensor(sensor, sensor.Key == "BARO", null, 1000.5m, null, null);
            var start = new DateTime(2026, 3, 1, 8, 0, 0);
            measurement.AddRange(Reading(start, 990m));
            // Only 1005 exceeds 1000.5, so exactly one note is made, timed at this reading.
            measurement.AddRange(Reading(start.AddSeconds(10), 1005m));
            measurement.AddRange(Reading(start.AddSeconds(20), 995m));
            var note = measurement.AlarmNotes.Single();
            note.Acknowledged = true;
            note.AcknowledgeTime = start.AddMinutes(5);
            note.Comment = "door open, fan off";
            var file = Path.Combine(folder, "climate.csv");
            measurement.Save(file);
            // Notes go to a second file named after the data file with "-alarmnotes" before the
            // extension.
            measurement.SaveNotes(file);
            Assert.True(File.Exists(Path.Combine(folder, "climate-alarmnotes.csv")));

            // Load reads the notes file back too. The readings are 10 s apart, and the loaded
            // interval is expected to be 10 s.
            var loaded = HM30Measurement.Load(file);
            var baro = loaded.Sensors.First(s => s.Sensor.Key == "BARO");
            Assert.Equal(new decimal?[] { 990m, 1005m, 995m }, baro.Values.Select(v => v.Value));
            Assert.False(loaded.Sensors.First(s => s.Sensor.Key == "HUMI").Record);
            Assert.Equal(10, loaded.Intervall.Seconds);
            var loadedNote = loaded.AlarmNotes.Single();
            Assert.True(loadedNote.Acknowledged);
            Assert.Equal("door open, fan off", loadedNote.Comment);
            Assert.Equal(note.Alarm, loadedNote.Alarm);
            Assert.Equal(start.AddSeconds(10), loadedNote.MeasurementTime);
        }

        [Fact]
        public void TrendChartKeepsItsMarkersWhenItThinsItsPoints()
        {
            TestSetup.Init();
            var measurement = new HM30Measurement();
            measurement.AddSensor(HM30DeviceSensorFactory.GetDefaults.First(s => s.Key == "BARO"), true, null, 1000m, null, null);
            // The series follows the single BARO sensor, with its alarm max of 1000.
            var series = new SensorChartSeries(measurement.Sensors.Single(), ChartMode.Trend, 4);
            var start = new DateTime(2026, 3, 1, 8, 0, 0);
            // 1005 and 1008 are two separate crossings of 1000, hence two alarm markers. Max is
            // 1008 and min is 989.
            var values = new[] { 990m, 995m, 1005m, 992m, 991m, 1008m, 993m, 994m, 989m };
            for (var i = 0; i < values.Length; i++)
                series.AddPoint(measurement.AddRange(Reading(start.AddSeconds(i), values[i])).Single(), true);
            Assert.Equal(2, series.Alarms.Count);
            foreach (var marker in series.Alarms.Concat(new[] { series.Max, series.Min }))
            {
                // After thinning, every alarm, max and min marker must still point at a point kept
                // in the series and keep its circle marker.
                Assert.Contains(marker.Point, series.Points);
                Assert.Equal(MarkerStyle.Circle, marker.Point.MarkerStyle);
            }
        }
    }
}
