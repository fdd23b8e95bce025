using GardeRo.WinClient.HM30.Measurements.Validation;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace GardeRo.WinClient.HM30.Measurements
{
    public class HM30Measurement
    {
        /// <summary>
        /// Every timestamp in the data and notes files uses this format with the invariant culture;
        /// Load parses it back with ParseExact.
        /// </summary>
        private const string fileDataFormat = "yyyy-MM-dd HH:mm:ss";

        #region "Properties"
        public string Remark { get; set; }

        public string FileName { get; set; }

        public DateTime TimerStart { get; set; }

        public DateTime? TimerStop { get; set; }

        public bool AlarmNotesEnabled { get; set; }

        public HM30MeasurementIntervall Intervall { get; set; }

        public List<HM30MeasurementSensor> Sensors { get; private set; }

        public List<AlarmNotes> AlarmNotes { get; private set; }

        public int MeasurementCount { get; set; }

        private DateTime? lastSave { get; set; }

        private bool isSaving { get; set; }

        private DateTime? lastSaveNotes { get; set; }
        #endregion

        public HM30Measurement()
        {
            Sensors = new List<HM30MeasurementSensor>();
            this.AlarmNotes = new List<AlarmNotes>();
            MeasurementCount = 0;
        }

        public void AddSensor(HM30DeviceSensor sensor, bool record, decimal? alarmMin, decimal? alarmMax, decimal? warnMin, decimal? warnMax)
        {
            // A key is added only once; later calls for the same key are ignored, limits included.
            if (!Sensors.Any(s => s.Sensor.Key == sensor.Key))
            {
                var measurementSensor = new HM30MeasurementSensor();
                measurementSensor.Record = record;
                measurementSensor.Sensor = sensor;
                Sensors.Add(measurementSensor);
                // Results are added in this order: disconnect, alarm max, alarm min, warning max,
                // warning min. A null limit turns that check off.
                measurementSensor.Validators.Add(new HM30MeasurementSensorDisconnectValidation(HM30MeasurementValidationType.Alarm));
                measurementSensor.Validators.Add(new HM30MeasurementSensorMaxValidation(HM30MeasurementValidationType.Alarm, alarmMax));
                measurementSensor.Validators.Add(new HM30MeasurementSensorMinValidation(HM30MeasurementValidationType.Alarm, alarmMin));
                measurementSensor.Validators.Add(new HM30MeasurementSensorMaxValidation(HM30MeasurementValidationType.Warning, warnMax));
                measurementSensor.Validators.Add(new HM30MeasurementSensorMinValidation(HM30MeasurementValidationType.Warning, warnMin));
            }
        }

        public void Stop()
        {
            Save(true);
        }

        public List<HM30MeasurementValue> AddRange(List<HM30DeviceMeasurementValue> measurement)
        {
            var ret = new List<HM30MeasurementValue>();

            foreach (var value in measurement)
            {
                var sensor = Sensors.FirstOrDefault(s => s.Sensor.Key == value.SensorKey);
                if (sensor != null)
                    ret.Add(sensor.AddValue(value));
            }
            ExtractAlarmNotes(ret);
            // Counts device readings, one per AddRange call.
            MeasurementCount++;

            // Writes at most every 10 s unless forced, as Stop does.
            Save();
            return ret;
        }

        public void ExtractAlarmNotes()
        {
            foreach (var item in Sensors)
            {
                ExtractAlarmNotes(item.Values);
            }
        }

        public void ExtractAlarmNotes(List<HM30MeasurementValue> values)
        {
            foreach (var item in values)
            {
                foreach (var result in item.ValidationResults)
                {
                    // Only new alarm results make notes, so an ongoing alarm gives one note and
                    // warnings give none.
                    if (result.IsNew
                             && result.Type == HM30MeasurementValidationType.Alarm)
                    {
                        var note = new AlarmNotes();
                        note.MeasurementTime = item.Time;
                        note.Alarm = item.MeasurementSensor.Sensor.Label + ": " + result.ShortText;
                        note.Acknowledged = false;
                        AlarmNotes.Add(note);
                    }
                }
            }
        }

        public static HM30Measurement Load(List<HM30DeviceMeasurementValue> measurements)
        {
            int measurementCount = 0;
            var ret = new HM30Measurement();

            foreach (var sensor in HM30DeviceSensorFactory.GetDefaults)
            {
                var measurementSensor = new HM30MeasurementSensor();
                // A default sensor is recorded only when the device data holds values for its key.
                measurementSensor.Record = measurements.Any(a => a.SensorKey == sensor.Key);
                measurementSensor.Sensor = sensor;
                // These sensors get no validators, so AddValue below adds no validation results.
                ret.Sensors.Add(measurementSensor);
            }

            // One group per timestamp, each counting as one measurement.
            foreach (var measurementGroup in measurements.GroupBy(a => a.Time))
            {
                foreach (var value in measurementGroup)
                {
                    var sensor = ret.Sensors.FirstOrDefault(s => s.Sensor.Key == value.SensorKey);
                    if (sensor != null)
                    {
                        sensor.AddValue(value);
                    }
                }
                measurementCount++;
            }

            DetectProperties(ret, string.Empty, measurementCount);

            return ret;
        }

        private static void DetectProperties(HM30Measurement measurement, string filename, int count)
        {
            measurement.FileName = filename;
            measurement.Remark = string.Empty;
            measurement.AlarmNotesEnabled = false;

            // Takes the sensor with the most values, the first one on a tie; with no values at
            // all, Min throws.
            var firstValues = measurement.Sensors.Where(b => b.Values.Count == measurement.Sensors.Max(a => a.Values.Count)).First().Values.OrderBy(a => a.Time);
            measurement.TimerStart = firstValues.Min(a => a.Time);
            measurement.TimerStop = firstValues.Max(a => a.Time);
            measurement.MeasurementCount = count;

            // A single value gives no gap, so the first default interval (1 s) is used.
            var intervall = HM30MeasurementIntervallFactory.GetDefaults().First();
            if (firstValues.Count() > 1)
            {
                // This is the gap between the first two times, e.g. 10:00:00 and 10:00:30 give 30
                // and the 30 s interval. A gap matching no default interval leaves Intervall null.
                var rundenintervallSek = (firstValues.Skip(1).First().Time - firstValues.First().Time).TotalSeconds;
                // GetDefaults builds new instances, so the match is made by Seconds.
                intervall = HM30MeasurementIntervallFactory.GetDefaults().Where(a => a.Seconds == rundenintervallSek).FirstOrDefault();
            }
            measurement.Intervall = intervall;

            // Rebuilds the notes from the new alarm results of the loaded values.
            measurement.ExtractAlarmNotes();
        }

        public static HM30Measurement Load(string filename)
        {
            try
            {
                var ret = new HM30Measurement();

                var sensorColumns = new Dictionary<int, HM30MeasurementSensor>();

                foreach (var sensor in HM30DeviceSensorFactory.GetDefaults)
                {
                    var measurementSensor = new HM30MeasurementSensor();
                    measurementSensor.Record = false;
                    measurementSensor.Sensor = sensor;
                    ret.Sensors.Add(measurementSensor);
                }

                var lines = File.ReadAllLines(filename);
                var header = lines.First().Split(',');
                var data = lines.Skip(1);

                // Without a DATE header, the first column is taken as the date.
                int colDate = 0;
                // -1 means the file has no ALARMS column; both the alarm parsing and the split
                // limit below depend on it.
                int colAlarms = -1;
                for (int i = 0; i < header.Length; i++)
                {
                    var columnHeader = header[i];

                    //try for date column
                    if (columnHeader.Trim().ToUpper().Equals("DATE"))
                    {
                        colDate = i;
                        continue;
                    }
                    else if (columnHeader.Trim().ToUpper().Equals("ALARMS"))
                    {
                        colAlarms = i;
                        continue;
                    }

                    //try to match sensor with column
                    foreach (var sensor in ret.Sensors)
                    {
                        // Save writes sensor headers as Key[Unit], so the key is matched as a
                        // prefix.
                        if (columnHeader.StartsWith(sensor.Sensor.Key))
                        {
                            //add sensor to column
                            sensorColumns.Add(i, sensor);

                            //extract unit
                            var pos1 = columnHeader.LastIndexOf("[");
                            var pos2 = columnHeader.LastIndexOf("]");
                            // A unit is taken only when the last ']' comes after the last '['.
                            if (pos1 < pos2)
                            {
                                var unit = columnHeader.Substring(pos1 + 1, pos2 - pos1 - 1);
                                // A '?' in the unit is shown as a degree sign.
                                sensor.Sensor.Unit = unit.Replace("?", "°");
                            }
                        }
                    }
                }

                var alarms = new List<string>();
                foreach (var line in data)
                {
                    var newAlarms = new List<string>();
                    // the alarms are the last column and may hold commas (decimal commas of their limits)
                    var columns = line.Split(new[] { ',' }, colAlarms == -1 ? int.MaxValue : colAlarms + 1);
                    for (int i = 0; i < columns.Count(); i++)
                    {
                        if (i == colDate || i == colAlarms)
                            continue;

                        if (sensorColumns.ContainsKey(i))
                        {
                            var mValue = new HM30MeasurementValue();
                            mValue.MeasurementSensor = sensorColumns[i];
                            // A '#' in the date cell is removed before parsing with
                            // fileDataFormat.
                            mValue.Time = DateTime.ParseExact(columns[colDate].Replace("#", string.Empty), fileDataFormat, CultureInfo.InvariantCulture);

                            if (colAlarms != -1)
                            {
                                // Save joins alarms with ": ", so splitting on ':' and trimming
                                // gives one alarm per item; a short text holding ':' would be
                                // split as well.
                                var alarmValues = columns[colAlarms].Split(':');
                                foreach (var alarmValue in alarmValues)
                                {
                                    var alarm = alarmValue.Trim();
                                    if (!string.IsNullOrWhiteSpace(alarm)
                                             && alarm.Trim() != "---"
                                              && mValue.MeasurementSensor.Sensor.Key == alarm.Substring(0, alarm.Trim().IndexOf(" ")))
                                    {
                                        newAlarms.Add(alarm);

                                        var result = new HM30MeasurementSensorValidationResult();
                                        result.IsNew = !alarms.Contains(alarm);
                                        result.Type = HM30MeasurementValidationType.Alarm;
                                        // Keeps the text after the first space, e.g. "KEY Alarm
                                        // max 30" gives "Alarm max 30", the ShortText as Save
                                        // wrote it.
                                        result.ShortText = alarm.Trim().Substring(alarm.IndexOf(" ") + 1, alarm.Length - alarm.IndexOf(" ") - 1);

                                        mValue.ValidationResults.Add(result);
                                    }
                                }
                            }

                            // "---" marks a missing reading. The value stays null but is still
                            // added, so each sensor keeps one value per line. Record is set only
                            // by a real reading.
                            if (!string.IsNullOrWhiteSpace(columns[i]) && columns[i].Trim() != "---")
                            {
                                mValue.Value = decimal.Parse(columns[i], CultureInfo.InvariantCulture);
                                mValue.MeasurementSensor.Record = true;
                            }
                            // AddMeasurementValue rather than AddValue: no validators run here,
                            // and the alarms come from the ALARMS column instead.
                            mValue.MeasurementSensor.AddMeasurementValue(mValue);
                        }
                    }
                    // Only the alarms of the line just read count as previous, so an alarm is
                    // marked new when the line before did not hold it.
                    alarms = newAlarms;
                }

                // The count is the number of data lines, one per timestamp as Save writes them.
                DetectProperties(ret, filename, data.Count());

                //LOAD ALARMNOTES
                var file = new FileInfo(filename);
                // The notes file sits beside the data file, e.g. "run.csv" gives
                // "run-alarmnotes.csv"; SaveNotes builds the same name.
                var alarmnotesfilename = file.FullName.Replace(file.Extension, string.Empty) + "-alarmnotes.csv";
                if (File.Exists(alarmnotesfilename))
                {
                    lines = File.ReadAllLines(alarmnotesfilename);
                    foreach (var line in lines.Skip(1))
                    {
                        // alarm and comment may hold commas: the acknowledge time between them has none
                        var column = Regex.Match(line, @"^([^,]*),(.*?),(\d{4}-\d\d-\d\d \d\d:\d\d:\d\d),(.*)$").Groups.Cast<Group>().Skip(1).Where(g => g.Success).Select(g => g.Value).ToArray();
                        // Lines that do not match the four-column pattern are skipped.
                        if (column.Count() == 4)
                        {
                            var alarmdate = DateTime.ParseExact(column[0], fileDataFormat, CultureInfo.InvariantCulture);
                            var alarmtext = column[1];

                            // A note already rebuilt by DetectProperties with the same alarm text
                            // and time takes the saved acknowledgement; any other note is created
                            // here as acknowledged.
                            var note = ret.AlarmNotes.Where(a => a.Alarm == alarmtext && a.MeasurementTime == alarmdate).FirstOrDefault();

                            if (note == null)
                            {
                                note = new AlarmNotes()
                                {
                                    Acknowledged = true,
                                    Alarm = alarmtext,
                                    MeasurementTime = alarmdate
                                };
                                ret.AlarmNotes.Add(note);
                            }
                            note.AcknowledgeTime = DateTime.ParseExact(column[2], fileDataFormat, CultureInfo.InvariantCulture);
                            note.Comment = column[3];
                            note.Acknowledged = true;

                            // Notes found in the file switch note saving on, so SaveNotes keeps
                            // writing them.
                            ret.AlarmNotesEnabled = true;
                        }
                    }
                }

                return ret;
            }
            catch (Exception)
            {
                // Any read or parse error gives null, and callers must check for it.
                return null;
            }
        }

        public async Task SaveNotes()
        {
            SaveNotes(this.FileName);
        }

        public void Save(string filepath)
        {
            this.Save(null, filepath, this, false);
        }

        /// <summary>
        /// Writes the rows with times after since; a null since starts the file over with the
        /// header. If appending fails, the old since is returned, so the same rows are tried again.
        /// </summary>
        private DateTime? Save(DateTime? since, string filepath, HM30Measurement measurement, bool actualvalues)
        {
            var lines = new List<string>();
            //HEADER
            var header = "DATE,";
            foreach (var sensor in measurement.Sensors)
            {
                header += sensor.Sensor.Key + "[" + sensor.Sensor.Unit + "],";
            }
            // ALARMS stays the last column because alarm text may hold commas, and Load splits
            // each line with a limit that keeps that column whole.
            header += "ALARMS";

            if (!since.HasValue)
            {
                File.WriteAllText(filepath, string.Empty, Encoding.UTF8);
                lines.Add(header);
            }

            DateTime? calcSince = null;
            // One row per timestamp across all sensors.
            foreach (var measurements in measurement.Sensors.SelectMany(s => s.Values).Where(v => ((!since.HasValue) || v.Time > since)).GroupBy(v => v.Time))
            {

                var line = measurements.Key.ToString(fileDataFormat) + ",";

                foreach (var sensor in measurement.Sensors)
                {
                    var value = measurements.FirstOrDefault(a => a.MeasurementSensor.Sensor.Key == sensor.Sensor.Key);
                    // Missing readings and values of unrecorded sensors are written as "---",
                    // which Load reads as no value.
                    line += (value != null && value.Value.HasValue && value.MeasurementSensor.Record ? value.Value.Value.ToString(CultureInfo.InvariantCulture) : "---");
                    line += ",";
                }

                var alarms = new List<string>();
                foreach (var sensor in measurement.Sensors)
                {
                    var value = measurements.FirstOrDefault(a => a.MeasurementSensor.Sensor.Key == sensor.Sensor.Key);
                    if (value != null)
                    {
                        // Each alarm is written as "Key ShortText" and joined with ": ", the form
                        // Load splits back.
                        alarms.AddRange(value.ValidationResults.Where(v => v.Type == HM30MeasurementValidationType.Alarm).Select(a => value.MeasurementSensor.Sensor.Key + " " + a.ShortText));
                    }
                }
                if (alarms.Count > 0)
                {
                    line += string.Join(": ", alarms);
                }
                else
                {
                    line += "---";
                }

                lines.Add(line);

                calcSince = measurements.Key;

            }

            try
            {
                File.AppendAllLines(filepath, lines, Encoding.UTF8);
                since = calcSince;

                if (actualvalues)
                {
                    var file = new FileInfo(filepath);
                    // actualvalues.csv next to the data file is rewritten with only the header and
                    // the newest row.
                    File.WriteAllLines(Path.Combine(file.DirectoryName, "actualvalues.csv"), new[] { header, lines.Last() }, Encoding.UTF8);
                }
            }
            catch (Exception)
            {
            }

            return since;
        }

        public async Task Save(bool ignoretimespan = false)
        {
            // With no file name nothing is written; isSaving keeps an overlapping call from
            // writing the same rows.
            if (!string.IsNullOrWhiteSpace(this.FileName) && !isSaving)
            {
                isSaving = true;
                try
                {
                    // lastSave holds the newest row time written. It drives both the 10 s throttle
                    // and which rows the next write appends.
                    if ((lastSave == null || (DateTime.Now - lastSave.Value).TotalSeconds > 10) | ignoretimespan)
                    {
                        lastSave = Save(lastSave, this.FileName, this, true);
                    }
                }
                finally
                {
                    isSaving = false;
                }
            }
        }

        public void SaveNotes(string fileName)
        {
            if (!string.IsNullOrWhiteSpace(fileName) && AlarmNotesEnabled)
            {
                var lines = new List<string>();
                var file = new FileInfo(fileName);
                var filepath = Path.Combine(file.DirectoryName, file.Name.Replace(file.Extension, string.Empty) + "-alarmnotes.csv");

                // Taken before writing, so a note acknowledged meanwhile is still newer than this
                // mark on the next call.
                var calcSince = DateTime.Now;

                // The first call rewrites the file with every note; later calls append only notes
                // acknowledged after the last save.
                if (lastSaveNotes == null)
                {
                    File.WriteAllText(filepath, string.Empty, Encoding.UTF8);
                    lines.Add("DATE,ALARM,ACKNOWLEDGED,COMMENT");
                }

                foreach (var note in this.AlarmNotes.Where(v => ((!lastSaveNotes.HasValue) || v.AcknowledgeTime > lastSaveNotes)))
                {
                    // These are the four columns Load's pattern expects. Line breaks are removed
                    // from the comment so each note stays on one line.
                    lines.Add(note.MeasurementTime.ToString(fileDataFormat) + "," + note.Alarm + ","
                            + note.AcknowledgeTime.ToString(fileDataFormat) + "," + note.Comment.Replace("\r", string.Empty).Replace("\n", string.Empty));
                }

                try
                {
                    File.AppendAllLines(filepath, lines, Encoding.UTF8);
                    lastSaveNotes = calcSince;
                }
                catch (Exception)
                {
                }
            }
        }

        internal void AddNote(string text)
        {
            var note = new AlarmNotes();
            // A manual note takes the current time as its measurement time.
            note.MeasurementTime = System.DateTime.Now;
            note.Alarm = text;
            note.Acknowledged = false;
            AlarmNotes.Add(note);
        }
    }
}
