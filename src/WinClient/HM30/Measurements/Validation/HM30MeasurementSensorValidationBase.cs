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
}
