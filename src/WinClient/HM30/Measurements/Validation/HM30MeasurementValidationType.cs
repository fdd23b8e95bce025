namespace GardeRo.WinClient.HM30.Measurements.Validation
{
    /// <summary>
    /// Validierungstype
    /// </summary>
    public enum HM30MeasurementValidationType
    {
        /// <summary>
        /// Warnung
        /// </summary>
        Warning,
        /// <summary>
        /// Alarm
        /// </summary>
        Alarm 
    }
}
