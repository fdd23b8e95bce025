using System;
using System.Data;

namespace GardeRo.Calibrator
{
    /// <summary>
    /// Methoden für das Speichern von Messungen
    /// </summary>
    public interface IMeasurement
    {
        /// <summary>
        /// Id der gespeicherten aktuellen Messung
        /// </summary>
        Nullable<int> MeasurementsSavedId { get; set; }
        /// <summary>
        /// DataSet für die gespeicherten Messungen aus der Datenbank
        /// </summary>
        DataSet SavedMeasurements { get; set; }
        /// <summary>
        /// speichert die aktuelle Messung in die Datenbank
        /// </summary>
        void SaveCurrentData();
        /// <summary>
        /// läd alle gespeicherten Messungen aus der Datenbank
        /// </summary>
        void LoadAllSavedData();
        /// <summary>
        /// löscht den Messung aus der Datenbank
        /// </summary>
        void DeleteMeasurement(int MeasurementsId);

    }
}
