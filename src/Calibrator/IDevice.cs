using System;
using System.Collections.Generic;

namespace GardeRo.Calibrator
{
    /// <summary>
    /// geräteunabhängiges Interface
    /// </summary>
    public interface IDevice
    {
        #region Property

        /// <summary>
        /// gibt an, dass alle Parameter ausgelesen wurden
        /// </summary>
        bool AllPropertiesReaded { get; }
        /// <summary>
        /// Gruppennamen für die Darstellung der Gerätetypen
        /// </summary>
        List<string> DeviceTypeGroup { get; }
        /// <summary>
        /// Gerätetyp
        /// </summary>
        string DeviceType { get; set; }
        /// <summary>
        /// Seriennummer
        /// </summary>
        string SerialNo { get; set; }
        /// <summary>
        /// Hersteller
        /// </summary>
        string Fabricator { get; set; }
        /// <summary>
        /// Messbereich
        /// </summary>
        Nullable<decimal> Range { get; set; }
        /// <summary>
        /// Messtoleranz
        /// </summary>
        Nullable<decimal> Tolerance { get; set; }
        /// <summary>
        /// Batteriezustand
        /// </summary>
        Nullable<int> BatterySate { get; set; }
        /// <summary>
        /// Temperatur
        /// </summary>
        Nullable<decimal> Temperature { get; set; }
        /// <summary>
        /// Temperatureinheit
        /// </summary>
        TempUnitItem TemperatureUnit { get; set; }
        /// <summary>
        /// Datum des Gerätes
        /// </summary>
        Nullable<DateTime> DeviceDate { get; set; }
        /// <summary>
        /// Gerätemesseinheit
        /// </summary>
        string DeviceUnit { get; set; }

        #endregion
    }
}
