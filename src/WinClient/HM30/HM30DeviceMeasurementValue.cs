using System;

namespace GardeRo.WinClient.HM30
{
    /// <summary>
    /// One value of one sensor as the device sent it
    /// </summary>
    public class HM30DeviceMeasurementValue
    {
        public string SensorKey { get; set; }

        public DateTime Time { get; set; }

        /// <summary>
        /// null when the sensor answered "---" or "out of range"
        /// </summary>
        public decimal? Value { get; set; }

        public string Unit { get; set; }
    }
}
