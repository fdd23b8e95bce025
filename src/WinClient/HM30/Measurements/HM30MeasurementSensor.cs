/*
 * Collects the readings of one sensor during a measurement. AddValue wraps a device value in an
 * HM30MeasurementValue linked back to this sensor, stores it through AddMeasurementValue, and
 * then, for recorded sensors only, runs each validator and attaches its non-null results.
 * AddMeasurementValue shifts the current and previous values and keeps the minimum and maximum up
 * to date. The file also holds the interval choices with their labels and the alarm-note record
 * edited in FrmAlarms.
 */
using System;
using System.Collections.Generic;
using GardeRo.WinClient.HM30.Measurements.Validation;

namespace GardeRo.WinClient.HM30.Measurements
{
    /// <summary>
    /// Values of one sensor during a measurement, with its validators
    /// </summary>
    public class HM30MeasurementSensor
    {
        public HM30MeasurementSensor()
        {
            Values = new List<HM30MeasurementValue>();
            Validators = new List<HM30MeasurementSensorValidation>();
        }

        public HM30DeviceSensor Sensor { get; set; }

        public bool Record { get; set; }

        public List<HM30MeasurementValue> Values { get; private set; }

        public List<HM30MeasurementSensorValidation> Validators { get; private set; }

        public HM30MeasurementValue CurrentValue { get; private set; }

        public HM30MeasurementValue PreviousValue { get; private set; }

        /// <summary>
        /// first value with the lowest reading
        /// </summary>
        public HM30MeasurementValue Min { get; private set; }

        /// <summary>
        /// first value with the highest reading
        /// </summary>
        public HM30MeasurementValue Max { get; private set; }

        /// <summary>
        /// adds a device value and validates it when the sensor is recorded
        /// </summary>
        public HM30MeasurementValue AddValue(HM30DeviceMeasurementValue deviceValue)
        {
            var value = new HM30MeasurementValue();
            value.MeasurementSensor = this;
            value.Time = deviceValue.Time;
            value.Value = deviceValue.Value;
            // The value is stored before validation, so validators see it as CurrentValue and the
            // reading before it as PreviousValue.
            AddMeasurementValue(value);

            if (Record)
            {
                foreach (var validator in Validators)
                {
                    // Each validator receives the whole sensor, not only the new value.
                    var result = validator.Validate(this);
                    if (result != null)
                        value.ValidationResults.Add(result);
                }
            }
            return value;
        }

        public void AddMeasurementValue(HM30MeasurementValue value)
        {
            // On the first add PreviousValue becomes null, since CurrentValue was still unset.
            PreviousValue = CurrentValue;
            CurrentValue = value;
            Values.Add(value);

            // Null readings are kept in Values but never become Min or Max.
            if (value.Value.HasValue)
            {
                // Strict comparisons keep the earliest extreme; for readings 20, 22 and 22, Max is
                // the second value.
                if (Min == null || value.Value < Min.Value)
                    Min = value;
                if (Max == null || value.Value > Max.Value)
                    Max = value;
            }
        }
    }

    /// <summary>
    /// ValidationResults is created in the constructor, so it is never null and starts empty.
    /// </summary>
    public class HM30MeasurementValue
    {
        public HM30MeasurementValue()
        {
            ValidationResults = new List<HM30MeasurementSensorValidationResult>();
        }

        public HM30MeasurementSensor MeasurementSensor { get; set; }

        public DateTime Time { get; set; }

        public decimal? Value { get; set; }

        public List<HM30MeasurementSensorValidationResult> ValidationResults { get; private set; }
    }

    public class HM30MeasurementIntervall
    {
        public HM30MeasurementIntervall(int seconds)
        {
            Seconds = seconds;
        }

        public int Seconds { get; private set; }

        /// <summary>
        /// For example, 7200 shows "2 h", 120 shows "2 min" and 90 shows "90 s"; 0 passes the first
        /// test and shows "0 h".
        /// </summary>
        public override string ToString()
        {
            if (Seconds % 3600 == 0)
                return Seconds / 3600 + " h";
            if (Seconds % 60 == 0)
                return Seconds / 60 + " min";
            return Seconds + " s";
        }
    }

    public static class HM30MeasurementIntervallFactory
    {
        /// <summary>
        /// the intervals a measurement can run with (the device's recording intervals)
        /// </summary>
        public static List<HM30MeasurementIntervall> GetDefaults()
        {
            // Each call builds a new list, so callers can change it without affecting others.
            var ret = new List<HM30MeasurementIntervall>();
            foreach (var seconds in new[] { 1, 5, 10, 20, 30, 60, 120, 300, 600, 1200, 1800, 3600, 10800, 21600, 86400 })
                ret.Add(new HM30MeasurementIntervall(seconds));
            return ret;
        }
    }

    public class AlarmNotes
    {
        public AlarmNotes()
        {
            // Comment starts empty rather than null.
            Comment = string.Empty;
        }

        public DateTime MeasurementTime { get; set; }

        public string Alarm { get; set; }

        public bool Acknowledged { get; set; }

        /// <summary>
        /// Holds DateTime.MinValue until the note is acknowledged.
        /// </summary>
        public DateTime AcknowledgeTime { get; set; }

        public string Comment { get; set; }
    }
}
