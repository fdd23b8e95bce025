/*
 * Checks a sensor's current reading against alarm conditions: a missing value, a value at or above
 * a maximum, or a value at or below a minimum. Each check derives from an abstract base whose
 * Validate returns null when the reading passes and otherwise returns a result from
 * CreateValidationResult, which copies the check's Type. The result's IsNew flag looks at the
 * sensor's previous reading, so a caller can tell an alarm that just began from one that persists.
 */
using System;

namespace GardeRo.WinClient.HM30.Measurements.Validation
{
    /// <summary>
    /// Prüft den aktuellen Wert eines Sensors; null wenn der Wert in Ordnung ist
    /// </summary>
    public abstract class HM30MeasurementSensorValidation
    {
        public HM30MeasurementValidationType Type { get; set; }

        public abstract HM30MeasurementSensorValidationResult Validate(HM30MeasurementSensor sensor);

        protected HM30MeasurementSensorValidationResult CreateValidationResult()
        {
            var ret = new HM30MeasurementSensorValidationResult();
            ret.Type = Type;
            return ret;
        }
    }

    public class HM30MeasurementSensorValidationResult
    {
        /// <summary>
        /// True when the previous reading did not already violate the same condition, or when there
        /// is no previous reading.
        /// </summary>
        public bool IsNew { get; set; }

        public string ShortText { get; set; }

        public HM30MeasurementValidationType Type { get; set; }
    }

    public class HM30MeasurementSensorDisconnectValidation : HM30MeasurementSensorValidation
    {
        public HM30MeasurementSensorDisconnectValidation(HM30MeasurementValidationType type)
        {
            this.Type = type;
        }

        public override HM30MeasurementSensorValidationResult Validate(HM30MeasurementSensor sensor)
        {
            if (!sensor.CurrentValue.Value.HasValue)
            {
                var ret = CreateValidationResult();
                // The alarm counts as new when there was no previous reading or the previous one
                // still had a value. For example, a previous 21.5 and a current null is new, while
                // two nulls in a row are not.
                ret.IsNew = sensor.PreviousValue == null
	                            || sensor.PreviousValue.Value.HasValue;
                ret.ShortText = "Disconnected";
                return ret;
            }
            return null;
        }
    }

    public class HM30MeasurementSensorMaxValidation : HM30MeasurementSensorValidation
    {
        public decimal? MaxValue { get; set; }

        public HM30MeasurementSensorMaxValidation(HM30MeasurementValidationType type, decimal? value)
        {
            this.Type = type;
            MaxValue = value;
        }

        public override HM30MeasurementSensorValidationResult Validate(HM30MeasurementSensor sensor)
        {
            // Both limits are inclusive. With MaxValue 30 and a current value of 30 the alarm
            // fires; a previous 29 makes it new, a previous 31 does not.
            if (MaxValue != null
                && sensor.CurrentValue.Value != null
                && sensor.CurrentValue.Value >= MaxValue)
            {
                var ret = CreateValidationResult();

                // A previous reading without a value also counts as new.
                ret.IsNew = sensor.PreviousValue == null
                                || sensor.PreviousValue.Value == null
                                || (sensor.PreviousValue.Value < MaxValue);
                ret.ShortText = "Alarm max " + MaxValue;
                return ret;
            }

            return null;

        }
    }

    public class HM30MeasurementSensorMinValidation : HM30MeasurementSensorValidation
    {
        public decimal? MinValue { get; set; }

        public HM30MeasurementSensorMinValidation(HM30MeasurementValidationType type, decimal? value)
        {
            this.Type = type;
            MinValue = value;
        }

        public override HM30MeasurementSensorValidationResult Validate(HM30MeasurementSensor sensor)
        {
            if (MinValue != null
                && sensor.CurrentValue.Value != null
                && sensor.CurrentValue.Value <= MinValue)
            {
                var ret = CreateValidationResult();
                // Mirrors the max check. With MinValue 5, a previous 6 and a current 5 is new,
                // while a previous 4 means the alarm is ongoing.
                ret.IsNew = sensor.PreviousValue == null
                                || sensor.PreviousValue.Value == null
                                   || (sensor.PreviousValue.Value > MinValue);

                ret.ShortText = "Alarm min " + MinValue;
                return ret;
            }

            return null;
        }

    }
}
