/*
 * Keeps calibration corrections per device serial number in one DataSet. Its "Data" table holds
 * reference points (Messwert with the IstUp and IstDown corrections), and its "Properties" table
 * holds one calibration record per serial. InitCompensationsData must run before any other member,
 * and the constructor makes sure it does; it builds both tables and loads them from XML, and
 * GetXMLString writes them back out. GetCompDataview seeds a new serial with blank points for
 * editing, and ValidateDataComplete checks that they are filled. CompensateValue uses the points
 * to correct a reading by linear interpolation in mbar. Every lookup filters rows through
 * GetSelQuery.
 */
#region

using System;
using System.Data;
using System.IO;
using System.Xml;
using Microsoft.VisualBasic.CompilerServices;

#endregion

namespace GardeRo.Calibrator
{
    public class cCompensation
    {
        /// <summary>
        /// Both tables live in this single DataSet, so Clear and AcceptChanges in any method act on
        /// the rows of every serial number at once.
        /// </summary>
        private DataSet Compensation = new DataSet("Compensation");

        /// <summary>
        ///     Konstruktor für Klasse Compensation
        /// </summary>
        /// <param name="CompInitXMLString">Die XML-Daten mit der Korrekturtabelle</param>
        public cCompensation(string CompInitXMLString)
        {
            InitCompensationsData(CompInitXMLString);
        }

        /// <summary>
        ///     Funktion zum Initialisieren der Daten
        /// </summary>
        /// <param name="InitXMLString">Der XML-String mit der Korrektur, leer falls neu angelegt</param>
        public void InitCompensationsData(string InitXMLString)
        {
            // On the first call the tables are created. On later calls the existing tables are
            // kept and Clear drops the rows of both, so loading XML replaces the whole content
            // instead of merging into it.
            if (Compensation.Tables.IndexOf("Data") == -1)
            {
                Compensation.Tables.Add(GetNewCompTable());
            }
            else
            {
                Compensation.Clear();
            }
            if (Compensation.Tables.IndexOf("Properties") == -1)
            {
                Compensation.Tables.Add(GetNewCompPropertiesTable());
            }
            if (!string.IsNullOrEmpty(InitXMLString))
            {
                var sr = new StringReader(InitXMLString);
                // DTD processing is refused and no resolver is set, so the XML cannot pull in
                // external entities or documents while it is read.
                var settings = new XmlReaderSettings {DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null};
                // IgnoreSchema reads rows into the tables defined above and discards data that
                // does not match that schema, so the column set stays fixed.
                Compensation.ReadXml(XmlReader.Create(sr, settings), XmlReadMode.IgnoreSchema);
            }
        }

        /// <summary>
        ///     Liefert die Korrekurdaten als XML
        /// </summary>
        public string GetXMLString()
        {
            // Line breaks are removed so the XML is one line; the same text can be handed back to
            // the constructor to restore the data.
            return Compensation.GetXml().Replace("\r\n", "");
        }

        /// <summary>
        ///     Liefert die Eigenschaften des Gerät
        /// </summary>
        public bool GetProperties(string strSerialNo, ref DateTime dteCaliDate, ref string strCaliNo, ref string strType)
        {
            // Only the first row for the serial is used. When nothing matches, the ref arguments
            // keep what the caller passed in and false is returned.
            var findRows = Compensation.Tables["Properties"].Select(GetSelQuery(strSerialNo));
            if (findRows.Length > 0)
            {
                dteCaliDate = Convert.ToDateTime(findRows[0]["Date"]);
                strCaliNo = Conversions.ToString(findRows[0]["CalibrationNo"]);
                strType =  Conversions.ToString(findRows[0]["Type"]);
                return true;
            }
            return false;
        }

        /// <summary>
        ///     Setzt die Eigenschaften des Geräts
        /// </summary>
        public void SetProperties(string strSerialNo, DateTime dteCaliDate, string strCaliNo, string strType)
        {
            var findRows = Compensation.Tables["Properties"].Select(GetSelQuery(strSerialNo));
            DataRow dataRows = null;
            // An existing record for the serial is overwritten in place. Otherwise a new row gets
            // the serial here and is added to the table only after all values are set.
            if (findRows.Length > 0)
            {
                dataRows = findRows[0];
            }
            else
            {
                dataRows = Compensation.Tables["Properties"].NewRow();
                dataRows["SerialNo"] = strSerialNo;
            }
            dataRows["Date"] = dteCaliDate;
            dataRows["CalibrationNo"] = strCaliNo;
            dataRows["Type"] = strType;

            if (findRows.Length == 0)
            {
                Compensation.Tables["Properties"].Rows.Add(dataRows);
            }
            // AcceptChanges on the whole DataSet marks every pending change in both tables as
            // accepted, not only this row.
            Compensation.AcceptChanges();
        }

        /// <summary>
        ///     Funktion zum Ausgeben der Korrekturwerte
        /// </summary>
        /// <param name="strSerialNo">Die Seriennummer</param>
        /// <returns>DataView mit den Daten</returns>
        public DataView GetCompDataview(string strSerialNo)
        {
            // The view stays live on the table, so rows added by AddNewSerialDatas below show up
            // in it. A new serial therefore comes back with 11 empty points instead of an empty
            // view.
            var dv = new DataView(Compensation.Tables["Data"], GetSelQuery(strSerialNo), "", DataViewRowState.CurrentRows);
            if (dv.Count == 0)
            {
                var tbl = Compensation.Tables["Data"];
                AddNewSerialDatas(strSerialNo, 11, tbl);
            }
            return dv;
        }

        /// <summary>
        ///     Test ob Daten vollständig sind
        /// </summary>
        public bool ValidateDataComplete(string strSerialNo)
        {
            // A DBNull cell turns into an empty string through ToString, which is how a missing
            // value is found. A serial without any rows passes and yields true.
            foreach (DataRow row in Compensation.Tables["Data"].Select(GetSelQuery(strSerialNo)))
            {
                if (string.IsNullOrEmpty(row["Messwert"].ToString()))
                {
                    return false;
                }
                if (string.IsNullOrEmpty(row["IstUp"].ToString()))
                {
                    return false;
                }
                if (string.IsNullOrEmpty(row["IstDown"].ToString()))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        ///     Liefert den korrigierten Messwert einer Seriennummer
        /// </summary>
        public decimal CompensateValue(string strSerialNo, decimal decMessvalue, Measurement.MeasurementDirections MeasurementDirection, string DeviceUnit)
        {
            // The reading is converted to mbar, and the correction at that point is interpolated
            // between the two neighbouring reference points of the chosen direction. The
            // correction is subtracted and the result converted back. Example: points 0→0.2 and
            // 100→0.6 in IstUp, reading 25 mbar Up: percent is 25, correction is
            // 0.2+0.4·25/100=0.3, and the result is 24.7. Without rows the correction is 0.
            var strSelString = GetSelQuery(strSerialNo);
            var decCompValue = default(decimal);

            if (DeviceUnit != "mbar")
            {
                decMessvalue = frmCalculator.CalcPressure(decMessvalue, DeviceUnit, "mbar");
            }
            // The ascending sort is what lets the loop treat rows i and i+1 as the interval around
            // the reading.
            var dtaRows = Compensation.Tables["Data"].Select(strSelString, "Messwert Asc");
            if (dtaRows.Length > 0)
            {
                var decRow1 = default(decimal);
                var decRow2 = default(decimal);
                var decCompValue1 = default(decimal);
                var decCompValue2 = default(decimal);
                var strField = MeasurementDirection == Measurement.MeasurementDirections.Up ? "IstUp" : "IstDown";
                for (var i = 0; i <= dtaRows.Length - 1; i++)
                {
                    var rowValue = dtaRows[i]["Messwert"];
                    // nach der letzten Zeile gibt es keine weitere: sie bildet den Bereich mit sich selbst
                    var intNext = Math.Min(i + 1, dtaRows.Length - 1);
                    // A reading below a row's point is clamped to that point, so with ascending
                    // rows a reading below every point gets the first point's correction
                    // unchanged.
                    if (rowValue != DBNull.Value && decMessvalue < Conversions.ToDecimal(rowValue))
                    {
                        // ist kleiner als der erste Wert
                        decRow1 = Conversions.ToDecimal(dtaRows[i]["Messwert"]);
                        decRow2 = decRow1;
                        decCompValue1 = Conversions.ToDecimal(dtaRows[i][strField]);
                        decCompValue2 = decCompValue1;
                        break;
                    }
                        rowValue = dtaRows[dtaRows.Length - 1]["Messwert"];
                        // Above the last point the last row's correction is used unchanged; the
                        // interpolation below then has zero width.
                        if (rowValue != DBNull.Value && decMessvalue > Conversions.ToDecimal(rowValue))
                        {
                            // ist größer als der letzte Wert
                            decRow1 = Conversions.ToDecimal(dtaRows[dtaRows.Length - 1]["Messwert"]);
                            decRow2 = decRow1;
                            decCompValue1 = Conversions.ToDecimal(dtaRows[dtaRows.Length - 1][strField]);
                            decCompValue2 = decCompValue1;
                            break;
                        }
                            // Both bounds are inclusive, so a reading equal to a point matches the
                            // interval starting at it. For the last row, intNext equals i and the
                            // interval has zero width.
                            if (DBNull.Value != dtaRows[i]["Messwert"] && DBNull.Value != dtaRows[intNext]["Messwert"]
                                && (decMessvalue >= Conversions.ToDecimal(dtaRows[i]["Messwert"]) &&
                                    decMessvalue <= Conversions.ToDecimal(dtaRows[intNext]["Messwert"])))
                            {
                                //Den richtigen Bereich gefunden
                                decRow1 = Conversions.ToDecimal(dtaRows[i]["Messwert"]);
                                decRow2 = Conversions.ToDecimal(dtaRows[intNext]["Messwert"]);
                                decCompValue1 = Conversions.ToDecimal(dtaRows[i][strField]);
                                decCompValue2 = Conversions.ToDecimal(dtaRows[intNext][strField]);
                                break;
                            }
                }
                // With zero width (a clamped case or two equal points) the percent stays 0 and the
                // correction is decCompValue1. If no branch matched, all four values are still 0
                // and so is the correction.
                var decDelta = decRow2 - decRow1;
                var decDelta2 = decMessvalue - decRow1;
                var decPercent = default(decimal);
                if (decDelta > 0)
                {
                    decPercent = 100*decDelta2/decDelta;
                }
                var decDiff = (decCompValue2 - decCompValue1)*decPercent/100;
                decCompValue = decCompValue1 + decDiff;
            }
            // Subtracting means a positive correction lowers the returned reading.
            var decReturn = decMessvalue - decCompValue;
            if (DeviceUnit != "mbar")
            {
                decReturn = frmCalculator.CalcPressure(decReturn, "mbar", DeviceUnit);
            }
            return decReturn;
        }

        /// <summary>
        /// Percentage deviation of a value from its target: 101 against 100 gives 1. A zero target
        /// throws DivideByZeroException.
        /// </summary>
        private decimal GetDifference(decimal decCompValue, decimal decSollValue)
        {
            return 100*decCompValue/decSollValue - 100;
        }

        private string GetSelQuery(string strSerialNo)
        {
            // Single quotes are doubled so the serial stays a literal in the filter expression:
            // A'1 becomes (SerialNo = 'A''1'). A null serial matches as an empty string.
            return string.Format("(SerialNo = '{0}')", (strSerialNo ?? string.Empty).Replace("'", "''"));
        }

        /// <summary>
        ///     Funktion zum Hizufügen von neuen Seriennummer
        /// </summary>
        /// <param name="strSerialNo">Die Seriennummer</param>
        /// <param name="intSteps">Anzahl der Messungen</param>
        private void AddNewSerialDatas(string strSerialNo, int intSteps, DataTable tblMeasurement)
        {
            // New rows carry only the serial, leaving Messwert, IstUp and IstDown DBNull until
            // they are filled. AcceptChanges marks them unchanged instead of added. A step count
            // of zero or less adds nothing.
            for (var i = 0; i <= intSteps - 1; i++)
            {
                var rowNew = tblMeasurement.NewRow();
                rowNew["SerialNo"] = strSerialNo;
                tblMeasurement.Rows.Add(rowNew);
            }
            tblMeasurement.AcceptChanges();
        }

        private DataTable GetNewCompTable()
        {
            // The three measure columns are decimal, which the Conversions.ToDecimal calls in
            // CompensateValue read back.
            var tblReturn = new DataTable("Data");
            tblReturn.Columns.Add(new DataColumn("SerialNo", typeof (string)));
            tblReturn.Columns.Add(new DataColumn("Messwert", typeof (decimal)));
            tblReturn.Columns.Add(new DataColumn("IstUp", typeof (decimal)));
            tblReturn.Columns.Add(new DataColumn("IstDown", typeof (decimal)));

            return tblReturn;
        }

        private DataTable GetNewCompPropertiesTable()
        {
            var tblReturn = new DataTable("Properties");
            tblReturn.Columns.Add(new DataColumn("SerialNo", typeof (string)));
            tblReturn.Columns.Add(new DataColumn("Date", typeof (DateTime)));
            tblReturn.Columns.Add(new DataColumn("Type", typeof (string)));
            tblReturn.Columns.Add(new DataColumn("CalibrationNo", typeof (string)));

            return tblReturn;
        }
    }
}
