/*
 * Holds one logger recording in the Measurements table and keeps every saved recording in a single
 * XML file, Logger.data, under the application data path. The file is a DataSet with a Properties
 * table holding one row per recording and a Measurements table whose rows are linked to it by Id.
 * SavedMeasurements is loaded lazily by LoadAllSavedData. SaveData calls it itself, while the
 * other methods that use SavedMeasurements expect it to be loaded already. MeasurementsSavedId
 * records which saved recording the current data belongs to, so saving again overwrites that
 * recording instead of adding a new one. Every write replaces the whole file, with its schema
 * included.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using GardeRo.Calibrator;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GardeRo.Calibrator
{
    public class cLoggerData : IMeasurement
    {
        private const string DataFileName = "Logger.data";

        /// <summary>
        /// Null means the current data has not been saved or loaded under any Id.
        /// </summary>
        public int? MeasurementsSavedId { get; set; }
        public DataSet SavedMeasurements { get; set; }
        public string Remark { get; set; }

        public DataTable Measurements = new DataTable();

        public cLoggerData() : base()
        {
            this.Remark = string.Empty;
            Measurements = this.CreateLoggerTable("Measurements");
        }
        private DataTable CreateLoggerTable(string strTableName)
        {
            // Interval is at ordinal 3. LoadAllSavedData moves the Interval column of older files
            // to the same position.
            var oTable = new DataTable(strTableName) { Columns = { { "Id", typeof(int) }, { "Number", typeof(int) }, { "Time", typeof(DateTime) }, { "Interval", typeof(string) }, { "Pressure", typeof(decimal) }, { "PressureNotComp", typeof(decimal) }, { "Temperature", typeof(decimal) } } };

            return oTable;
        }

        /// <summary>
        /// Writes whatever SavedMeasurements currently holds, so it must have been loaded first.
        /// </summary>
        public void SaveCurrentData()
        {
            SavedMeasurements.AcceptChanges();
            SavedMeasurements.WriteXml(mGlobal.gl_App_DataPath + DataFileName, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// The Id is cleared when it matches, so the next SaveData creates a new recording instead
        /// of reusing a deleted Id.
        /// </summary>
        public void DeleteMeasurement(int MeasurementsId)
        {
            RemoveMeasurement(MeasurementsId);

            SavedMeasurements.AcceptChanges();
            SavedMeasurements.WriteXml(mGlobal.gl_App_DataPath + DataFileName, XmlWriteMode.WriteSchema);
            if (MeasurementsSavedId == MeasurementsId)
                MeasurementsSavedId = null;
        }
        /// <summary>
        /// Example: saved Ids 1, 2 and 5 with no current Id give 5 + 1 = 6. With a current Id of 2,
        /// the old rows for 2 are removed and the data is rewritten under 2. An empty file starts
        /// at 1. Measurements must hold at least one row, because its first Time becomes the
        /// recording date.
        /// </summary>
        public void SaveData(IDevice Device, string strUserName)
        {


            int intId = 1;

            LoadAllSavedData();

            if (this.MeasurementsSavedId != null)
            {
                intId = (int)this.MeasurementsSavedId;
                RemoveMeasurement(intId);
            }
            else if (SavedMeasurements.Tables["Properties"].Rows.Count > 0)
            {
                intId = Convert.ToInt32(SavedMeasurements.Tables["Properties"].Compute("Max(Id)", ""));
                intId = intId + 1;
            }

            var oRow = SavedMeasurements.Tables["Properties"].NewRow();

            oRow["Id"] = intId;
            oRow["Date"] = Measurements.Rows[0]["Time"];
            oRow["Remark"] = this.Remark;
            oRow["Username"] = strUserName;

            if (Device != null)
            {
                oRow["Device_SerialNo"] = Device.SerialNo;
                oRow["Device_Type"] = Device.DeviceType;
                // A null tolerance is stored as DBNull. GetMeasurementData reads it back as null
                // through "as decimal?".
                oRow["Device_Class"] = (object)Device.Tolerance ?? DBNull.Value;
                // Temperature and Range are read with .Value, so both must have values when a
                // device is given.
                oRow["Device_Temp"] = Device.Temperature.Value;
                // Stored in an int column and cast back to TempUnitItem.TempUnit when loaded.
                oRow["Device_TempUnit"] = Device.TemperatureUnit.Unit;
                oRow["Device_MaxPressure"] = Device.Range.Value;
                oRow["Device_PressureUnit"] = Device.DeviceUnit;
            }

            SavedMeasurements.Tables["Properties"].Rows.Add(oRow);

            foreach (DataRow item in Measurements.Rows)
            {
                // This also overwrites the Id in the current Measurements table, not only in the
                // imported copy.
                item["Id"] = intId;
                SavedMeasurements.Tables["Measurements"].ImportRow(item);
            }

            SavedMeasurements.AcceptChanges();
            SavedMeasurements.WriteXml(mGlobal.gl_App_DataPath + DataFileName, XmlWriteMode.WriteSchema);
            this.MeasurementsSavedId = intId;
        }

        /// <summary>
        /// Reads the file only on the first call; later calls keep the in-memory data even if the
        /// file has changed. When the file is missing, two empty tables are created, and the file
        /// is first written by a later save.
        /// </summary>
        public void LoadAllSavedData()

        {
            if (SavedMeasurements == null)
            {
                SavedMeasurements = new DataSet("Measurements");

                if (File.Exists(mGlobal.gl_App_DataPath + DataFileName))
                {
                    SavedMeasurements.ReadXml(mGlobal.gl_App_DataPath + DataFileName);
                    // Compatibility
                    if (SavedMeasurements.Tables["Measurements"].Columns.IndexOf("Interval") == -1)
                    {
                        // Older files lack Interval. Existing rows get a null value, and the
                        // column is moved to the position CreateLoggerTable gives it.
                        SavedMeasurements.Tables["Measurements"].Columns.Add("Interval", typeof(string));
                        SavedMeasurements.Tables["Measurements"].Columns["Interval"].SetOrdinal(3);
                        
                    }
                    // End Compatibility
                }
                else
                {
                    SavedMeasurements.Tables.Add(CreateMeasurementPropertiesTable("Properties"));
                    SavedMeasurements.Tables.Add(CreateLoggerTable("Measurements"));
                }
            }
        }

        /// <summary>
        /// Indexing the Select result with [0] throws when no recording has this Id. If the saved
        /// type or serial number is null, the lookup is skipped and the caller's DeviceRef is kept
        /// and filled from the saved row. A false return means no device was available, and a
        /// warning has already been shown.
        /// </summary>
        public bool GetMeasurementData(int MeasurementsId, ref IDevice DeviceRef, ref string strUsername)
        {
            var oMeasurement = SavedMeasurements.Tables["Properties"].Select("Id = " + MeasurementsId)[0];

            this.Remark = Conversions.ToString(oMeasurement["Remark"]);


            if ((oMeasurement["Device_Type"] != DBNull.Value) && (oMeasurement["Device_SerialNo"] != DBNull.Value))
            {
                DeviceRef = Device.FindCurrentDevice(new string[] { Conversions.ToString(oMeasurement["Device_Type"]), "", Conversions.ToString(oMeasurement["Device_SerialNo"]) });

                if (DeviceRef == null)
                {
                    DeviceRef = Device.FindCurrentDevice(new string[] { Conversions.ToString(oMeasurement["Device_Type"]), "", Conversions.ToString(oMeasurement["Device_SerialNo"]) });
                }
            }

            if (DeviceRef == null)
            {
                System.Windows.Forms.MessageBox.Show(string.Format(mGlobal.GetTxt("dlgUnknownDevice"), string.Empty), mGlobal.GetTxt("ProgramTitle"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }

            DeviceRef.Tolerance = oMeasurement["Device_Class"] as decimal?;
            DeviceRef.Temperature = Convert.ToDecimal(oMeasurement["Device_Temp"]);
            DeviceRef.TemperatureUnit = mGlobal.FindTempUnit((TempUnitItem.TempUnit)oMeasurement["Device_TempUnit"]);
            DeviceRef.Range = Convert.ToDecimal(oMeasurement["Device_MaxPressure"]);
            DeviceRef.DeviceUnit = Conversions.ToString(oMeasurement["Device_PressureUnit"]);
            strUsername = Conversions.ToString(oMeasurement["Username"]);

            // Only the rows of this recording are imported. Setting MeasurementsSavedId means a
            // later SaveData overwrites this recording.
            this.Measurements.Clear();

            foreach (var oRow in SavedMeasurements.Tables["Measurements"].Select("Id = " + MeasurementsId))
            {
                this.Measurements.ImportRow(oRow);
            }

            this.MeasurementsSavedId = MeasurementsId;
            return true;
        }
        /// <summary>
        /// One column per field that SaveData writes; Device_TempUnit holds the temperature unit as
        /// an int.
        /// </summary>
        private DataTable CreateMeasurementPropertiesTable(string strTableName)
        {
            var oTable = new DataTable(strTableName) {
                Columns = {
                { "Id", typeof(int) },
                { "Date", typeof(DateTime) },
                { "Remark", typeof(string) },
                { "Username", typeof(string) },
                { "Device_SerialNo", typeof(string) },
                { "Device_Type", typeof(string) },
                { "Device_Class", typeof(decimal) },
                { "Device_Temp", typeof(decimal) },
                { "Device_TempUnit", typeof(int) },
                { "Device_MaxPressure", typeof(decimal) },
                { "Device_PressureUnit", typeof(string) } } };

            return oTable;
        }

        /// <summary>
        /// Select returns a copied array, so removing rows inside the loop is allowed. Nothing is
        /// written to the file here; the callers write it.
        /// </summary>
        private void RemoveMeasurement(int intMeasurementsId)
        {
            foreach (var oRow in SavedMeasurements.Tables["Properties"].Select("Id = " + intMeasurementsId))
            {
                SavedMeasurements.Tables["Properties"].Rows.Remove(oRow);
            }
            foreach (var oRow in SavedMeasurements.Tables["Measurements"].Select("Id = " + intMeasurementsId))
            {
                SavedMeasurements.Tables["Measurements"].Rows.Remove(oRow);
            }
        }

        /// <summary>
        /// Overwrites strFileName with semicolon-separated lines, each ending in a semicolon. new
        /// UTF8Encoding() writes no byte-order mark. Values are written as they are stored and are
        /// not converted to the units named in the header. Id and PressureNotComp are not exported.
        /// </summary>
        public void SaveDataToCSV(string strFileName, string strPressureUnit, string strTempUnit)
        {
            using (StreamWriter sWriter = new StreamWriter(strFileName, false, new UTF8Encoding()))
            {

                string line = string.Format("{0};{1};{2};{3};{4};", "No", "Time", "Interval", "Pressure [" + strPressureUnit + "]", "Temperature [" + strTempUnit + "]");
                sWriter.WriteLine(line);

                foreach (DataRow oRow in Measurements.Rows)
                {
                    line = oRow["Number"] + ";";
                    line = line + mGlobal.GetDateString((DateTime)oRow["Time"]) + " " + Convert.ToDateTime(oRow["Time"]).ToShortTimeString() + ";";
                    line = line + oRow["Interval"] + ";";
                    line = line + oRow["Pressure"] + ";";
                    line = line + oRow["Temperature"] + ";";

                    sWriter.WriteLine(line);

                }
            }
        }
    }
}
