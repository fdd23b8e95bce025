/*
 * Holds one calibration run as two parallel DataTables, MessdatenReferenz and MessdatenPruefling,
 * with one row per measuring step, and walks through the steps upward and optionally back
 * downward. The caller fills the target values with InitMessdatenReferenz and
 * InitMessdatenPruefling, moves with IncreaseMeasurementStep or DecreaseMeasurementStep, and
 * writes readings with SetCurrentReferenzValue and SetCurrentPrueflingValue into the row at
 * CurrentMeasurementStep - 1. GetMeasurementDataTable turns both tables into a result table of
 * deviations and tolerance limits, and SaveDataToCSV reuses it. SaveData, DeleteMeasurement and
 * GetMeasurementData keep many runs in the SavedMeasurements DataSet, whose Properties,
 * ReferenceData and ProofData tables are linked by Id and persisted as XML with schema.
 * LoadAllSavedData must have run before any method that reads SavedMeasurements directly.
 */
using System.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Windows.Forms;

namespace GardeRo.Calibrator
{
	/// <summary>
	/// Step numbers are one-based against zero-based rows: step n reads and writes row n - 1. At
	/// step 0 every row access uses index -1, so the caller must set CurrentMeasurementStep to at
	/// least 1 before reading or writing values.
	/// </summary>
	public class Measurement : IMeasurement
	{
		
		#region " ENUMERATIONS "
		
		/// <summary>
		/// UpDown counts as both directions in DoMeasurementUp and DoMeasurementDown. Undefined
		/// matches neither.
		/// </summary>
		public enum MeasurementDirections : byte
		{
			UpDown = 0,
			Up = 1,
			Down = 2,
			Undefined = 3
		}
		
		/// <summary>
		/// IncreaseMeasurementStep returns these codes. A Missing code leaves the step and
		/// direction unchanged, so the same point can be measured again.
		/// </summary>
		public enum ValidateCode
		{
			DataOk = 0,
			MissingReferenzUpData = 1,
			MissingReferenzDownData = 2,
			MissingPrueflingUpData = 3,
			MissingPrueflingDownData = 4,
			ReferenceValueToDifferent = 5,
			PrueflingValueToDifferent = 6,
			EndReached = 7
		}
		#endregion
		
		#region " VARIABLES "
		
		/// <summary>
		/// Built with NumMeasurementSteps empty rows by the constructor. Messwert holds the target,
		/// IstUp and IstDown hold the raw readings, and IstUpComp and IstDownComp hold the values
		/// returned by the compensation call.
		/// </summary>
		public DataTable MessdatenReferenz;
		/// <summary>
		/// Same layout as MessdatenReferenz, but SetCurrentPrueflingValue only fills IstUp and
		/// IstDown.
		/// </summary>
		public DataTable MessdatenPruefling;
		
		#endregion
		
		#region " PROPERTIES "
		
		/// <summary>
		/// IncreaseMeasurementStep reads this at the top step to decide whether to turn to Down or
		/// to return EndReached.
		/// </summary>
		public MeasurementDirections MeasurementDirectionToDo { get; set; }
		
		/// <summary>
		/// Chooses the column pair that the setters write and that IncreaseMeasurementStep checks.
		/// Any value other than Up is handled as Down.
		/// </summary>
		public MeasurementDirections CurrentMeasurementDirection { get; set; }
		public int NumMeasurementSteps { get; set; }
		/// <summary>
		/// Valid range while values are read or written is 1 to NumMeasurementSteps.
		/// </summary>
		public int CurrentMeasurementStep { get; set; }
		public DateTime? MeasurementTime { get; set; }
		/// <summary>
		/// Id of the stored run that matches the live tables. SaveData removes the record with this
		/// Id before writing, so saving again replaces the run instead of duplicating it.
		/// </summary>
		public int? MeasurementsSavedId { get; set; }
		/// <summary>
		/// Stays null until LoadAllSavedData creates or reads it.
		/// </summary>
		public DataSet SavedMeasurements { get; set; }
		public string Remark { get; set; }
		
		#endregion
		
		#region " CONSTRUCTION / DESTRUCTION "
		
		public Measurement()
		{
			// Anzahl Messschritte initialisieren
			NumMeasurementSteps = 11;
			CurrentMeasurementStep = 0;
			Remark = string.Empty;
			// The argument is passed by ref because InitMeasurementTable assigns a new table
			// object to the field.
			InitMeasurementTable("ReferenceData", NumMeasurementSteps, ref MessdatenReferenz);
			InitMeasurementTable("ProofData", NumMeasurementSteps, ref MessdatenPruefling);
		}
		#endregion
		
		#region " PUBLIC METHODS "
		
		/// <summary>
		/// Fills Messwert with evenly spaced targets from the minimum to the maximum and drops any
		/// earlier readings. Each device gets its own range through its own Init method.
		/// </summary>
		public void InitMessdatenReferenz(int intMinValue, int intMaxValue)
		{
			InitMessdaten(intMinValue, intMaxValue, MessdatenReferenz);
		}
		
		public void InitMessdatenPruefling(int intMinValue, int intMaxValue)
		{
			InitMessdaten(intMinValue, intMaxValue, MessdatenPruefling);
		}
		
		/// <summary>
		/// Returns true only for Up or UpDown. Down and Undefined return false.
		/// </summary>
		public bool DoMeasurementUp(MeasurementDirections bytMeasurementDirectionToDo)
		{
			return bytMeasurementDirectionToDo == MeasurementDirections.Up | bytMeasurementDirectionToDo == MeasurementDirections.UpDown;
		}

		public bool DoMeasurementDown(MeasurementDirections bytMeasurementDirectionToDo)
		{
			return bytMeasurementDirectionToDo == MeasurementDirections.Down | bytMeasurementDirectionToDo == MeasurementDirections.UpDown;
		}
		
		/// <summary>
		/// First checks that both tables hold a reading for the current row and direction, then
		/// advances. Example with 11 steps and UpDown: Up runs through steps 1 to 11. At step 11
		/// the direction turns to Down without moving, so point 11 is read again downward. Down
		/// then runs from step 11 to step 1, and the call made at step 1 moves to step 0 and
		/// returns EndReached. With Up only, the call at step 11 returns EndReached.
		/// </summary>
		public ValidateCode IncreaseMeasurementStep()
		{
			// Fehlende Messdaten prüfen
			if (CurrentMeasurementDirection == MeasurementDirections.Up)
			{
				if (MessdatenReferenz.Rows[CurrentMeasurementStep - 1].IsNull("IstUp"))
				{
					return ValidateCode.MissingReferenzUpData;
				}
				else if (MessdatenPruefling.Rows[CurrentMeasurementStep - 1].IsNull("IstUp"))
				{
					return ValidateCode.MissingPrueflingUpData;
				}
			}
			else
			{
				if (MessdatenReferenz.Rows[CurrentMeasurementStep - 1].IsNull("IstDown"))
				{
					return ValidateCode.MissingReferenzDownData;
				}
				else if (MessdatenPruefling.Rows[CurrentMeasurementStep - 1].IsNull("IstDown"))
				{
					return ValidateCode.MissingPrueflingDownData;
				}
			}
			
			// This case is handled before the plain Up branch, so the Up branch never moves past
			// NumMeasurementSteps.
			if (CurrentMeasurementStep == NumMeasurementSteps & CurrentMeasurementDirection == MeasurementDirections.Up)
			{
				// Falls Up & Down gemessen werden muss dann auf Down wechseln ansonsten Ende erreicht
				if (DoMeasurementDown(MeasurementDirectionToDo))
				{
					CurrentMeasurementDirection = MeasurementDirections.Down;
				}
				else
				{
					return ValidateCode.EndReached;
				}
			}
			else if (CurrentMeasurementDirection == MeasurementDirections.Up)
			{
				// Einen Messschritt nach oben rechnen
				if (CurrentMeasurementStep < NumMeasurementSteps)
				{
					CurrentMeasurementStep += 1;
				}
			}
			else
			{
				// Einen Messschritt nach unten rechnen
				if (CurrentMeasurementStep > 0)
				{
					CurrentMeasurementStep -= 1;
					// The step is left at 0, where no row exists, so no further values may be set
					// until the caller repositions.
					if (CurrentMeasurementStep == 0)
					{
						return ValidateCode.EndReached;
					}
				}
				else
				{
					return ValidateCode.EndReached;
				}
			}
			return ValidateCode.DataOk;
		}

		/// <summary>
		/// Reverses IncreaseMeasurementStep: in Down at the top step it turns back to Up without
		/// moving; otherwise it moves one step the other way. It does not clamp, so the caller
		/// keeps the step within 1 to NumMeasurementSteps.
		/// </summary>
		public void DecreaseMeasurementStep()
		{
			if (CurrentMeasurementStep == NumMeasurementSteps & CurrentMeasurementDirection == MeasurementDirections.Down)
			{
				CurrentMeasurementDirection = MeasurementDirections.Up;
			}
			else if (CurrentMeasurementDirection == MeasurementDirections.Up)
			{
				CurrentMeasurementStep -= 1;
			}
			else
			{
				CurrentMeasurementStep += 1;
			}
		}
		
		/// <summary>
		/// Returns the target Messwert of the current reference row, the value the reference should
		/// be set to.
		/// </summary>
		public decimal GetCurrentReferenzSollValue()
		{
			return Conversions.ToDecimal(MessdatenReferenz.Rows[CurrentMeasurementStep - 1]["Messwert"]);
		}
		
		/// <summary>
		/// A reading is stored both raw and compensated in the column pair for the current
		/// direction. Passing null writes DBNull to both, so IncreaseMeasurementStep reports the
		/// data as missing again.
		/// </summary>
		public void SetCurrentReferenzValue(decimal? Value)
		{
			decimal? comp = null;
			if (Value != null)
			{
				comp = mGlobal.gl_Compensation.CompensateValue(mGlobal.gl_ReferenceDevice.SerialNo, (decimal)Value, 
					CurrentMeasurementDirection, mGlobal.gl_ReferenceDevice.DeviceUnit);
			}
			if (CurrentMeasurementDirection == MeasurementDirections.Up)
			{
				// IIf returns object. A non-null decimal? boxes as a plain decimal, which the
				// decimal column accepts, and DBNull.Value marks the cell as empty.
				MessdatenReferenz.Rows[CurrentMeasurementStep - 1]["IstUp"] = Interaction.IIf(Value != null , Value, DBNull.Value);
				MessdatenReferenz.Rows[CurrentMeasurementStep - 1]["IstUpComp"] = Interaction.IIf(comp != null, comp, DBNull.Value);
			}
			else
			{
				MessdatenReferenz.Rows[CurrentMeasurementStep - 1]["IstDown"] = Interaction.IIf(Value != null, Value, DBNull.Value);
				MessdatenReferenz.Rows[CurrentMeasurementStep - 1]["IstDownComp"] = Interaction.IIf(comp != null, comp, DBNull.Value);
			}
		}
		
		/// <summary>
		/// Same as the reference setter, but without compensation and without a Comp column.
		/// </summary>
		public void SetCurrentPrueflingValue(decimal? Value)
		{
			if (CurrentMeasurementDirection == MeasurementDirections.Up)
			{
				MessdatenPruefling.Rows[CurrentMeasurementStep - 1]["IstUp"] = Interaction.IIf(Value != null, Value, DBNull.Value);
			}
			else
			{
				MessdatenPruefling.Rows[CurrentMeasurementStep - 1]["IstDown"] = Interaction.IIf(Value != null, Value, DBNull.Value);
			}
		}
		
		/// <summary>
		/// Builds one output row per step. SollUp and SollDown are the compensated reference
		/// readings, IstUp and IstDown are the Pruefling readings, rescaled into the reference unit
		/// when strProofUnit differs, Diff is Ist minus Soll, and DiffPrc is Diff as a percentage
		/// of the last reference Messwert. The directions come from GetMeasurementDataDirections,
		/// not from MeasurementDirectionToDo, and every row needs values in the evaluated columns.
		/// </summary>
		public DataTable GetMeasurementDataTable(decimal decDeviceTolerance, string strProofUnit)
		{
			MeasurementDirections MeasurementDirectionToEvaluate = GetMeasurementDataDirections();
			bool blnDoDownEvaluation = DoMeasurementDown(MeasurementDirectionToEvaluate);
			bool blnDoUpEvaluation = DoMeasurementUp(MeasurementDirectionToEvaluate);

			//erstellen der zusätzlichen Spalten für die Messergebnisse
			DataTable tblMessdaten = new DataTable();
			tblMessdaten.Columns.Add("RefMesswert", typeof(decimal));
			tblMessdaten.Columns.Add("SollUp", typeof(decimal));
			tblMessdaten.Columns.Add("SollDown", typeof(decimal));
			tblMessdaten.Columns.Add("IstUp", typeof(decimal));
			tblMessdaten.Columns.Add("IstDown", typeof(decimal));
			tblMessdaten.Columns.Add("DiffUp", typeof(decimal));
			tblMessdaten.Columns.Add("DiffDown", typeof(decimal));
			tblMessdaten.Columns.Add("DiffPrcUp", typeof(decimal));
			tblMessdaten.Columns.Add("DiffPrcDown", typeof(decimal));
			tblMessdaten.Columns.Add("ToleranceMin", typeof(decimal));
			tblMessdaten.Columns.Add("ToleranceMax", typeof(decimal));
			tblMessdaten.Columns.Add("ZeroLine", typeof(decimal));

			//Selektieren des Endwertes aus dem Referenzdatensatz
			decimal ReferenzDataRow = Conversions.ToDecimal(MessdatenReferenz.Rows[NumMeasurementSteps - 1]["Messwert"]);

			//loop über das Referenz Messdatentabelle
			for (int i = 0; i <= NumMeasurementSteps - 1; i++)
            {
				decimal decSollUp = 0;
				decimal decIstUp = 0;

				decimal decSollDown = 0;
				decimal decIstDown = 0;
				
				//Neue Row hinzufügen und Pflichtdaten zuweisen
				System.Data.DataRow NewRow = tblMessdaten.NewRow();
				NewRow["RefMesswert"] = MessdatenReferenz.Rows[i]["Messwert"];
				
				if ((blnDoUpEvaluation))
				{
					decSollUp = Conversions.ToDecimal(MessdatenReferenz.Rows[i]["IstUpComp"]);
					decIstUp = Convert.ToDecimal(MessdatenPruefling.Rows[i]["IstUp"]);
					NewRow["SollUp"] = decSollUp;
				}
				
				if ((blnDoDownEvaluation))
				{
					decSollDown = Conversions.ToDecimal(MessdatenReferenz.Rows[i]["IstDownComp"]);
					decIstDown = Convert.ToDecimal(MessdatenPruefling.Rows[i]["IstDown"]);
					NewRow["SollDown"] = decSollDown;
				}

				// Wenn Masseinheiten unterschiedlich dann Istwerte aus hochgerechneten Prüflingswerten holen
				if (strProofUnit != mGlobal.gl_ReferenceDevice.DeviceUnit)
				{
					// Falls Wert am Startpunkt = 0 dann Faktor vom letzten Wert holen
					if (Convert.ToDecimal(MessdatenPruefling.Rows[i]["Messwert"]) == 0m)
					{
						// Factor times Ist divided by the last Ist reduces to lastRefMesswert *
						// Ist / lastPruefMesswert. Example: reference 0 to 10, Pruefling 0 to 100,
						// last IstUp 100 gives factor 10 * 100 / 100 = 10, and IstUp 0.5 becomes
						// 10 * 0.5 / 100 = 0.05.
						decimal decFactor = Convert.ToDecimal(MessdatenReferenz.Rows[MessdatenReferenz.Rows.Count - 1]["Messwert"]) * Convert.ToDecimal(MessdatenPruefling.Rows[MessdatenPruefling.Rows.Count - 1][blnDoUpEvaluation ? "IstUp" : "IstDown"]) / Convert.ToDecimal(MessdatenPruefling.Rows[MessdatenPruefling.Rows.Count - 1]["Messwert"]);
						if ((blnDoUpEvaluation))
						{
							decIstUp = decFactor * Convert.ToDecimal(MessdatenPruefling.Rows[i]["IstUp"]) / Convert.ToDecimal(MessdatenPruefling.Rows[MessdatenPruefling.Rows.Count - 1]["IstUp"]);
						}
						if ((blnDoDownEvaluation))
						{
							// Divides by the same column that the factor used, so the last Ist
							// cancels out here as well.
							decIstDown = decFactor * Convert.ToDecimal(MessdatenPruefling.Rows[i]["IstDown"]) / Convert.ToDecimal(MessdatenPruefling.Rows[MessdatenPruefling.Rows.Count - 1][blnDoUpEvaluation ? "IstUp" : "IstDown"]);
						}
					}
					else
					{
						if ((blnDoUpEvaluation))
						{
							// Scales by this row's own target ratio. Example: reference target 5,
							// Pruefling target 50, IstUp 49.8 gives 5 * 49.8 / 50 = 4.98.
							decIstUp = Convert.ToDecimal(MessdatenReferenz.Rows[i]["Messwert"]) * Convert.ToDecimal(MessdatenPruefling.Rows[i]["IstUp"]) / Convert.ToDecimal(MessdatenPruefling.Rows[i]["Messwert"]);
						}
						if ((blnDoDownEvaluation))
						{
							decIstDown = Convert.ToDecimal(MessdatenReferenz.Rows[i]["Messwert"]) * Convert.ToDecimal(MessdatenPruefling.Rows[i]["IstDown"]) / Convert.ToDecimal(MessdatenPruefling.Rows[i]["Messwert"]);
						}
					}
				}
				
				if ((blnDoUpEvaluation))
				{
					NewRow["IstUp"] = decIstUp;
					NewRow["DiffUp"] = decIstUp - decSollUp;
					NewRow["DiffPrcUp"] = GetPercentDifference(ReferenzDataRow, Convert.ToDecimal(NewRow["DiffUp"]));
				}
				
				if ((blnDoDownEvaluation))
				{
					NewRow["DiffDown"] = decIstDown - decSollDown;
					NewRow["IstDown"] = decIstDown;
					NewRow["DiffPrcDown"] = GetPercentDifference(ReferenzDataRow, Convert.ToDecimal(NewRow["DiffDown"]));
				}
				
				// The same symmetric band and a zero value are repeated on every row, so each row
				// carries its own limits.
				NewRow["ToleranceMin"] = decDeviceTolerance * -1;
				NewRow["ToleranceMax"] = decDeviceTolerance;
				NewRow["ZeroLine"] = 0;
				
				//Neue Row in die Tabelle schreiben
				tblMessdaten.Rows.Add(NewRow);
			}
			
			tblMessdaten.AcceptChanges();
			
			//Tabelle mit den zusätzlichen Ergebnissen zurückgeben
			return tblMessdaten;
		}
		
		/// <summary>
		/// Looks only at the first Pruefling row: empty IstUp gives Down, otherwise empty IstDown
		/// gives Up, otherwise UpDown. If both are empty the result is Down.
		/// </summary>
		public MeasurementDirections GetMeasurementDataDirections()
		{
			// Erkennen, wenn nur in eine Richtung gemessen wird.
			MeasurementDirections MeasurementDirectionToEvaluate = MeasurementDirections.UpDown;
			if (MessdatenPruefling.Rows[0].IsNull("IstUp"))
			{
				MeasurementDirectionToEvaluate = MeasurementDirections.Down;
			}
			else if (MessdatenPruefling.Rows[0].IsNull("IstDown"))
			{
				MeasurementDirectionToEvaluate = MeasurementDirections.Up;
			}
			return MeasurementDirectionToEvaluate;
		}
		
		/// <summary>
		/// Returns 0 when either value is 0, which avoids division by zero. Example: 10 and 0.05
		/// gives 0.05 * 100 / 10 = 0.5.
		/// </summary>
		private decimal GetPercentDifference(decimal SollValue, decimal IstValue)
		{
			return SollValue != 0m && IstValue != 0m ? IstValue * new decimal(100) / SollValue : 0m;
		}

		/// <summary>
		/// NumMeasurementSteps must be at least 2, otherwise the step width divides by zero.
		/// </summary>
		private void InitMessdaten(int intMinValue, int intMaxValue, DataTable tblMeasurement)
		{
			bool blnDoDownEvaluation = DoMeasurementDown(MeasurementDirectionToDo);
			bool blnDoUpEvaluation = DoMeasurementUp(MeasurementDirectionToDo);
			// Clearing drops every earlier reading, and resetting MeasurementsSavedId makes the
			// next SaveData create a new record instead of replacing a loaded one.
			tblMeasurement.Clear();
			MeasurementsSavedId = null;
			
			// Example: 0 to 100 with 11 steps gives a width of 10 and targets 0, 10, ... 100.
			// Interior targets are rounded to two decimals, while the endpoints are written
			// exactly.
			decimal decMesswertStep = (decimal)(intMaxValue - intMinValue) / (NumMeasurementSteps - 1);
			for (var i = 0; i <= NumMeasurementSteps - 1; i++)
			{
				DataRow dtsrMessdaten = tblMeasurement.NewRow();
				// Ersten Messwert als Minimum schreiben
				if (i == 0)
				{
					dtsrMessdaten["Messwert"] = intMinValue;
				}
				// Letzter Messwert als Maximum
				else if (i == NumMeasurementSteps - 1)
				{
					dtsrMessdaten["Messwert"] = intMaxValue;
				}
				// Ansonsten den Messwert = Minimum + (Step * Aktueller Messschritt) setzen
				else
				{
					dtsrMessdaten["Messwert"] = Math.Round(Convert.ToDecimal(intMinValue + decMesswertStep * i), 2);
				}
				tblMeasurement.Rows.Add(dtsrMessdaten);
			}
			tblMeasurement.AcceptChanges();
		}

		/// <summary>
		/// Checks only the Pruefling table, in the directions found from its first row. Returns
		/// false for an empty table or when any row lacks a value in an evaluated direction.
		/// </summary>
		public bool HasMeasurements()
		{
			// Erkennen, wenn nur in eine Richtung gemessen wird.
			MeasurementDirections MeasurementDirectionToEvaluate = GetMeasurementDataDirections();
			bool blnDoDownEvaluation = DoMeasurementDown(MeasurementDirectionToEvaluate);
			bool blnDoUpEvaluation = DoMeasurementUp(MeasurementDirectionToEvaluate);

			// Up- und Down-Werte auf IsNull prüfen
			if (MessdatenPruefling.Rows.Count > 0)
			{
				foreach (var row in MessdatenPruefling.Rows.Cast<DataRow>())
				{
					if (blnDoDownEvaluation && row.IsNull("IstDown"))
					{
						return false;
					}
					if (blnDoUpEvaluation && row.IsNull("IstUp"))
					{
						return false;
					}
				}

				// Alles ok, Für jede Richtung Eintrag vorhanden
				return true;
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Rows are created with every cell DBNull, so the IsNull checks report data as missing
		/// until it is filled.
		/// </summary>
		private void InitMeasurementTable(string strTableName, int intSteps, ref DataTable tblMeasurement)
		{
			tblMeasurement = CreateMeasurementsTable(strTableName);
			for (var i = 0; i <= intSteps - 1; i++)
			{
				DataRow dtsrMessdaten = tblMeasurement.NewRow();
				tblMeasurement.Rows.Add(dtsrMessdaten);
			}
			tblMeasurement.AcceptChanges();
		}
		
		/// <summary>
		/// Shared by the live tables and the saved ReferenceData and ProofData tables, so ImportRow
		/// can copy rows between them column by column. Id ties rows to their Properties record.
		/// </summary>
		private DataTable CreateMeasurementsTable(string strTableName)
		{
			DataTable tblMeasurementsTable = new DataTable(strTableName);
			tblMeasurementsTable.Columns.Add("Id", typeof(int));
			tblMeasurementsTable.Columns.Add("Messwert", typeof(decimal));
			tblMeasurementsTable.Columns.Add("IstUp", typeof(decimal));
			tblMeasurementsTable.Columns.Add("IstDown", typeof(decimal));
			tblMeasurementsTable.Columns.Add("IstUpComp", typeof(decimal));
			tblMeasurementsTable.Columns.Add("IstDownComp", typeof(decimal));
			return tblMeasurementsTable;
		}
		
		/// <summary>
		/// One row per saved run, holding the Id, the date, the remark and the details of both
		/// devices.
		/// </summary>
		private DataTable CreateMeasurementPropertiesTable(string strTableName)
		{
			DataTable tblMeasurementPropertiesTable = new DataTable(strTableName);
			tblMeasurementPropertiesTable.Columns.Add("Id", typeof(int));
			tblMeasurementPropertiesTable.Columns.Add("Date", typeof(DateTime));
			tblMeasurementPropertiesTable.Columns.Add("Remark", typeof(string));
			
			tblMeasurementPropertiesTable.Columns.Add("Ref_SerialNo", typeof(string));
			tblMeasurementPropertiesTable.Columns.Add("Ref_Type", typeof(string));
			tblMeasurementPropertiesTable.Columns.Add("Ref_Class", typeof(decimal));
			tblMeasurementPropertiesTable.Columns.Add("Ref_Temp", typeof(decimal));
			tblMeasurementPropertiesTable.Columns.Add("Ref_TempUnit", typeof(int));
			tblMeasurementPropertiesTable.Columns.Add("Ref_MaxPressure", typeof(decimal));
			tblMeasurementPropertiesTable.Columns.Add("Ref_PressureUnit", typeof(string));

			tblMeasurementPropertiesTable.Columns.Add("Proof_SerialNo", typeof(string));
			tblMeasurementPropertiesTable.Columns.Add("Proof_Type", typeof(string));
			tblMeasurementPropertiesTable.Columns.Add("Proof_Class", typeof(decimal));
			tblMeasurementPropertiesTable.Columns.Add("Proof_Fabricator", typeof(string));
			tblMeasurementPropertiesTable.Columns.Add("Proof_Username", typeof(string));
			tblMeasurementPropertiesTable.Columns.Add("Proof_MeasureUnit", typeof(string));
			return tblMeasurementPropertiesTable;
		}
		
		#region Messdaten abspeichern
		/// <summary>
		/// MeasurementTime must be set before this is called. The run gets a fresh Id even when it
		/// replaces an earlier record, and the whole DataSet is rewritten to the file.
		/// </summary>
		public void SaveData(IDevice DeviceRef, IDevice DeviceProof, string strUserName, string strMeasureUnit)
		{
			LoadAllSavedData();

			// Wenn ein vorhandener Datensatz gelade war, zuerst löschen
			if (MeasurementsSavedId != null)
			{
				RemoveMeasurement((int)MeasurementsSavedId);
			}

			int intMeasurementsId = 1;
			if (SavedMeasurements.Tables["Properties"].Rows.Count > 0)
			{
				// Example: stored Ids 1, 2 and 5 give 6. Because removal happens first, saving the
				// run with the highest Id again can receive that same Id back.
				intMeasurementsId = Convert.ToInt32(SavedMeasurements.Tables["Properties"].Compute("Max(Id)", "")) + 1;
			}

			DataRow newRow = SavedMeasurements.Tables["Properties"].NewRow();
			newRow["Id"] = intMeasurementsId;
			newRow["Date"] = (DateTime)MeasurementTime;
			newRow["Remark"] = Remark;
			newRow["Ref_SerialNo"] = DeviceRef.SerialNo;
			newRow["Ref_Type"] = DeviceRef.DeviceType;
			newRow["Ref_Class"] = DeviceRef.Tolerance;
			newRow["Ref_Temp"] = (decimal)DeviceRef.Temperature;
			newRow["Ref_TempUnit"] = DeviceRef.TemperatureUnit.Unit;
			newRow["Ref_MaxPressure"] = (decimal)DeviceRef.Range;
			newRow["Ref_PressureUnit"] = DeviceRef.DeviceUnit;
			newRow["Proof_SerialNo"] = DeviceProof.SerialNo;
			newRow["Proof_Type"] = DeviceProof.DeviceType;
			newRow["Proof_Class"] = DeviceProof.Tolerance;
			newRow["Proof_Fabricator"] = DeviceProof.Fabricator;
			newRow["Proof_Username"] = strUserName;
			newRow["Proof_MeasureUnit"] = strMeasureUnit;

			SavedMeasurements.Tables["Properties"].Rows.Add(newRow);

			foreach (DataRow row in MessdatenReferenz.Rows)
			{
				// The Id is also written into the live rows before they are copied.
				row["Id"] = intMeasurementsId;
				SavedMeasurements.Tables["ReferenceData"].ImportRow(row);
			}

			foreach (DataRow row in MessdatenPruefling.Rows)
			{
				row["Id"] = intMeasurementsId;
				SavedMeasurements.Tables["ProofData"].ImportRow(row);
			}

			SavedMeasurements.AcceptChanges();
			SavedMeasurements.WriteXml(mGlobal.gl_App_DataPath + DataFileName, XmlWriteMode.WriteSchema);
			MeasurementsSavedId = intMeasurementsId;
		}
		#endregion

		#region Messdaten als CSV abspeichern
		/// <summary>
		/// Writes a semicolon-separated file, replacing any existing one, with three columns per
		/// evaluated direction. Passing the reference unit as the proof unit means no rescaling
		/// takes place, and passing tolerance 0 leaves the band columns at zero, though they are
		/// not written out.
		/// </summary>
		public void SaveDataToCSV(string strFileName)
		{
			MeasurementDirections MeasurementDirectionToEvaluate = GetMeasurementDataDirections();
			bool blnDoDownEvaluation = DoMeasurementDown(MeasurementDirectionToEvaluate);
			bool blnDoUpEvaluation = DoMeasurementUp(MeasurementDirectionToEvaluate);

			string strEvaluationHeaderUp = String.Format("Pressure [{0}] up;Aberration [{0}] up; Aberration [%] up;", mGlobal.gl_ReferenceDevice.DeviceUnit);
			string strEvaluationHeaderDown = String.Format("Pressure [{0}] down;Aberration [{0}] down; Aberration [%] down;", mGlobal.gl_ReferenceDevice.DeviceUnit);
			
			using (System.IO.StreamWriter objStreamWriter = new System.IO.StreamWriter(strFileName, false))
			{
				string strEvaluationHeader = "";
				strEvaluationHeader = (blnDoUpEvaluation?strEvaluationHeaderUp:"") + (blnDoDownEvaluation?strEvaluationHeaderDown:"");
				objStreamWriter.WriteLine(strEvaluationHeader);
				
				DataTable MessdatenAusgabe = GetMeasurementDataTable(0, mGlobal.gl_ReferenceDevice.DeviceUnit);

				//loop über die Ausgabetabelle
				foreach (DataRow Row in MessdatenAusgabe.Rows)
				{
					string strEvaluations = "";

					if ((blnDoUpEvaluation))
					{
						strEvaluations = strEvaluations + Row["IstUp"] + ";";
						strEvaluations = strEvaluations + Row["DiffUp"] + ";";
						strEvaluations = strEvaluations + Row["DiffPrcUp"] + ";";
					}
					
					if ((blnDoDownEvaluation))
					{
						strEvaluations = strEvaluations + Row["IstDown"] + ";";
						strEvaluations = strEvaluations + Row["DiffDown"] + ";";
						strEvaluations = strEvaluations + Row["DiffPrcDown"] + ";";
					}
					objStreamWriter.WriteLine(strEvaluations);
				}
			}
		}
		#endregion
		
		#region SaveCurrentData
		/// <summary>
		/// Writes SavedMeasurements to the file as it is. It must already be loaded.
		/// </summary>
		public void SaveCurrentData()
		{
			SavedMeasurements.AcceptChanges();
			SavedMeasurements.WriteXml(mGlobal.gl_App_DataPath + DataFileName, XmlWriteMode.WriteSchema);
		}
		#endregion

		#region DeleteMeasurement
		/// <summary>
		/// Clearing MeasurementsSavedId when the deleted run was the current one stops the next
		/// SaveData from removing an Id that no longer exists, and makes it create a new record.
		/// </summary>
		public void DeleteMeasurement(int MeasurementsId)
		{
			RemoveMeasurement(MeasurementsId);
			SavedMeasurements.AcceptChanges();
			SavedMeasurements.WriteXml(mGlobal.gl_App_DataPath + DataFileName, XmlWriteMode.WriteSchema);
			if (MeasurementsSavedId == MeasurementsId)
				MeasurementsSavedId = null;
		}
		#endregion
		
		#region RemoveMeasurement
		/// <summary>
		/// Select returns an array, so removing rows inside the loop does not disturb the
		/// enumeration. An unknown Id removes nothing.
		/// </summary>
		private void RemoveMeasurement(int MeasurementsId)
		{
			foreach (var row in SavedMeasurements.Tables["Properties"].Select("Id = " + MeasurementsId))
			{
				SavedMeasurements.Tables["Properties"].Rows.Remove(row);
			}

			foreach (var row in SavedMeasurements.Tables["ReferenceData"].Select("Id = " + MeasurementsId))
			{
				SavedMeasurements.Tables["ReferenceData"].Rows.Remove(row);
			}

			foreach (var row in SavedMeasurements.Tables["ProofData"].Select("Id = " + MeasurementsId))
			{
				SavedMeasurements.Tables["ProofData"].Rows.Remove(row);
			}
		}
		#endregion

		#region LoadAllSavedData
		/// <summary>
		/// Only the first call does any work, and later calls keep the in-memory DataSet. The
		/// stored schema restores the column types. With no file present, three empty tables are
		/// built, and the file appears only when something is saved.
		/// </summary>
		public void LoadAllSavedData()
		{
			if (SavedMeasurements == null)
			{
				SavedMeasurements = new DataSet("Measurements");
				if (System.IO.File.Exists(mGlobal.gl_App_DataPath + DataFileName))
				{
					// DTD processing is prohibited and no resolver is set while the stored XML is
					// read.
					System.Xml.XmlReaderSettings objReaderSettings = new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null };
					using (System.Xml.XmlReader objReader = System.Xml.XmlReader.Create(mGlobal.gl_App_DataPath + DataFileName, objReaderSettings))
					{
						SavedMeasurements.ReadXml(objReader);
					}
				}
				else
				{
					SavedMeasurements.Tables.Add(CreateMeasurementPropertiesTable("Properties"));
					SavedMeasurements.Tables.Add(CreateMeasurementsTable("ReferenceData"));
					SavedMeasurements.Tables.Add(CreateMeasurementsTable("ProofData"));
				}
			}
		}
		#endregion

		#region GetMeasurementData
		/// <summary>
		/// The Id must exist, because the code indexes element 0 of the Select result. When no
		/// reference device is found, a warning is shown and false is returned before any device or
		/// table is changed. Otherwise both devices are overwritten from the stored record,
		/// DeviceProof must already be an object, and its unit is set to the reference unit.
		/// </summary>
		public bool GetMeasurementData(int MeasurementsId, ref IDevice DeviceRef, ref IDevice DeviceProof, ref string strUserName, ref string strMeasureUnit)
		{
			DataRow newRow = SavedMeasurements.Tables["Properties"].Select("Id = " + MeasurementsId)[0];
			MeasurementTime = (DateTime)newRow["Date"];
			Remark = Conversions.ToString(newRow["Remark"]);

			//Referenzgerät
			DeviceRef = Device.FindCurrentDevice(new string[] { Conversions.ToString(newRow["Ref_Type"]), "", Conversions.ToString(newRow["Ref_SerialNo"]) });
			if (DeviceRef == null)
			{
				object[] parms = new object[] { newRow["Ref_Type"] };
				bool[] parmsAreByRef = new bool[] { true };
				if (parmsAreByRef[0])
				{
					newRow["Ref_Type"] = parms[0];
				}

				// Retries the lookup, passing only the stored type.
				DeviceRef = (IDevice)NewLateBinding.LateGet(null, typeof(Device), "FindCurrentDevice", parms, null, null, parmsAreByRef);
				if (DeviceRef == null)
				{
					MessageBox.Show(String.Format(mGlobal.GetTxt("dlgUnknownDevice"), newRow["Ref_Type"]), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}
			}
			DeviceRef.Tolerance = (decimal)newRow["Ref_Class"];
			DeviceRef.Temperature = Convert.ToDecimal(newRow["Ref_Temp"]);
			DeviceRef.TemperatureUnit = mGlobal.FindTempUnit((TempUnitItem.TempUnit)newRow["Ref_TempUnit"]);
			DeviceRef.Range = Convert.ToDecimal(newRow["Ref_MaxPressure"]);
			DeviceRef.DeviceUnit = Conversions.ToString(newRow["Ref_PressureUnit"]);

			// Prüfling
			DeviceProof.SerialNo = Conversions.ToString(newRow["Proof_SerialNo"]);
			DeviceProof.DeviceType = Conversions.ToString(newRow["Proof_Type"]);
			DeviceProof.Tolerance = Convert.ToDecimal(newRow["Proof_Class"]);
			DeviceProof.Fabricator = Conversions.ToString(newRow["Proof_Fabricator"]);
			DeviceProof.DeviceUnit = DeviceRef.DeviceUnit;

			strUserName = Conversions.ToString(newRow["Proof_Username"]);
			strMeasureUnit = Conversions.ToString(newRow["Proof_MeasureUnit"]);

			//Import Referenzdaten
			MessdatenReferenz.Clear();
			foreach (var row in SavedMeasurements.Tables["ReferenceData"].Select("Id = " + MeasurementsId))
			{
				MessdatenReferenz.ImportRow(row);
			}

			//Import Prüflingsdaten
			MessdatenPruefling.Clear();
			foreach (var row in SavedMeasurements.Tables["ProofData"].Select("Id = " + MeasurementsId))
			{
				MessdatenPruefling.ImportRow(row);
			}
			MeasurementsSavedId = MeasurementsId;
			return true;
		}
		#endregion
		
		#endregion
		
		#region " CONSTANT "

		/// <summary>
		/// Joined to mGlobal.gl_App_DataPath by plain string concatenation, not by Path.Combine.
		/// </summary>
		private const string DataFileName = "Calibration.data";
		#endregion

	}
}
