namespace GardeRo.WinClient.HM30
{
    /// <summary>
    /// Enthält Typbeschreibungen auf die Eigenschaften deines HM30-Geräts.
    /// </summary>
    /// <remarks>
    /// Die enumerierten Datentypen sind nach Funktion und nicht nach Position gelistet.
    /// </remarks>
    public enum HM30DevicePropertyTypes
    {
        /// <summary>
        /// Art der <see href="DevicePropertyPressureUnits">Druckeinheit</see>.
        /// </summary>
        PressureUnit,

        /// <summary>
        /// Art der <see href="DevicePropertyTemperatureUnits">Temperatureinheit</see>.
        /// </summary>
        TempUnit,

        /// <summary>
        /// Art der <see href="DevicePropertyHumidityUnits">Feuchtigkeitseinheit</see>.
        /// </summary>
        HumidityUnit,

        /// <summary>
        /// Art der <see href="DevicePropertyHeightUnits">Höheneinheit</see>.
        /// </summary>
        HeightUnit,

        /// <summary>
        /// Art der <see href="DevicePropertyTimeUnits">Zeiteinheit</see>.
        /// </summary>
        TimeUnit,

        /// <summary>
        /// Geräte <see href="OperatingTime">Betriebszeit</see>.
        /// </summary>
        OperatingTime,

        /// <summary>
        /// Aufnahmefrequenz.
        /// </summary>
        /// <description>
        /// Gibt den Aufnahmeintervall der Geräteparameter an.
        /// </description>
        SavingIntervall,

        /// <summary>
        /// Art der <see href="DevicePropertyBaudRates">Datenübertragungsrate</see>, die dein Gerät aktuell benutzt.
        /// </summary>
        BaudRate,

        /// <summary>
        /// Art der <see href="DevicePropertyMixedModes">Anzeigeart der Luftdruckwerte</see>
        /// </summary>
        MixedMode
    }


    /// <summary>
    /// Enthält Typbeschreibungen auf die Sensoren deines HM30-Geräts.
    /// </summary>
    /// <remarks>
    /// Die enumerierten Datentypen sind nach Funktion und nicht nach Position gelistet.
    /// </remarks>
    public static class HM30DeviceSensorTypes
    {
        /// <summary>
        /// Höhe x...y
        /// </summary>
        public const string ALTI = "ALTI";

        /// <summary>
        /// Each value equals its constant's name. Being const, it is copied into every caller at
        /// compile time, so changing a value means rebuilding every assembly that references it.
        /// </summary>
        public const string HUMI = "HUMI";
        public const string BARO = "BARO";
        public const string QNH = "QNH";

        /// <summary>
        /// The trailing digit is part of the value, so TEMP1 and TEMP2 never match each other in a
        /// string comparison.
        /// </summary>
        public const string TEMP1 = "TEMP1";
        public const string TEMP2 = "TEMP2";
        public const string DEW = "DEW";
    }
}
