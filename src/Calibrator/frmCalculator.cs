/*
 * A pressure converter dialog: the user enters a value, picks an input unit, an output unit and a
 * number of decimal places, and the output box is recomputed whenever the input passes validation
 * or a dropdown selection is committed. Both handlers run the same chain: parse the text, convert
 * through bar with CalcPressure and GetCalcFactorBar, round, then format to the chosen places.
 * Captions come from mGlobal.GetTxt, and errors are shown through mGlobal.ShowErrorMsg.
 * FillDDLUnits is public static so frmChangeUnit can fill its own unit list with the same names.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GardeRo.Calibrator
{
	public partial class frmCalculator : Form
	{
		#region Message Handler

		//close form
		private void btnClose_Click(System.Object sender, System.EventArgs e)
		{
			Close();
		}

		//form input data validiert -> convert
		private void txtInput_Validated(System.Object sender, System.EventArgs e)
		{
			try {
				// Validated only runs after Validating did not cancel, so the text already parsed
				// as a decimal. The value is rounded and then formatted with the same place count,
				// so 1.5 at 5 places shows as "1.50000".
				txtOutput.Text = CalcPressure(Convert.ToDecimal(txtInput.Text), Conversions.ToString(ddlUnitInput.SelectedItem), Conversions.ToString(ddlUnitOutput.SelectedItem), Conversions.ToInteger(ddlDecimalPlaces.SelectedItem)).ToString("F" + Conversions.ToInteger(ddlDecimalPlaces.SelectedItem));
			} catch (Exception ex) {
				mGlobal.ShowErrorMsg(ex);
			}
		}

        
		//validate input value
		private void txtInput_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			decimal val = 0;
			//check numeric and convert
			if (!decimal.TryParse(txtInput.Text,out val)) {
				MessageBox.Show(mGlobal.GetTxt("dlgInvalidValue"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// Cancelling keeps focus in the textbox, so Validated never converts text that
				// fails to parse.
				e.Cancel = true;
			}
		}

		//change pressure units DDL
		private void ddl_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
			try {
				// All three dropdowns share this handler. SelectionChangeCommitted fires only on
				// user changes, not on the selections made in Fill_DDL, so the output keeps the
				// designer's "0" until the first edit.
				txtOutput.Text = CalcPressure(Convert.ToDecimal(txtInput.Text), Conversions.ToString(ddlUnitInput.SelectedItem), Conversions.ToString(ddlUnitOutput.SelectedItem), Conversions.ToInteger(ddlDecimalPlaces.SelectedItem)).ToString("F" + Conversions.ToInteger(ddlDecimalPlaces.SelectedItem));
			} catch (Exception ex) {
				mGlobal.ShowErrorMsg(ex);
			}
		}
		#endregion

		#region init

		public frmCalculator()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			//Add any initialization after the InitializeComponent() call
			Init_Form();
		}

		//init view
		private void Init_Form()
		{
			try {
				// If Init_Labels throws, Fill_DDL is skipped and the dropdowns stay empty.
				Init_Labels();
				Fill_DDL();
			} catch (Exception ex) {
				mGlobal.ShowErrorMsg(ex);
			}
		}

		//labels & caption
		private void Init_Labels()
		{
			// Strips the menu mnemonic "&" and a trailing "..." so the menu caption can serve as
			// the window title.
			Text = mGlobal.GetTxt("mnuCalculator").Replace("&", "").Replace("...", "");
			lblInputValue.Text = mGlobal.GetTxt("lblInputValue") + ":";
			lblOutputValue.Text = mGlobal.GetTxt("lblOutputValue") + ":";
			lblUnitInput.Text = mGlobal.GetTxt("lblPressureUnit") + ":";
			lblUnitOutput.Text = mGlobal.GetTxt("lblPressureUnit") + ":";
			lblDecimalPlaces.Text = mGlobal.GetTxt("lblDecimalPlaces") + ":";
			btnClose.Text = mGlobal.GetTxt("Close");
		}

		//fill DDL
		private void Fill_DDL()
		{
			//fill decimal places
			int counter = 0;

			// Adds the integers 0 through 10, which is 11 items; the loop stops once counter
			// reaches 11.
			do {
				ddlDecimalPlaces.Items.Add(counter);
				counter += 1;
			} while (!(counter > 10));
			// Matches the boxed int 5 in the list, so the default is 5 places.
			ddlDecimalPlaces.SelectedItem = 5;

			FillDDLUnits(ddlUnitInput);
			FillDDLUnits(ddlUnitOutput);
			// These strings must match FillDDLUnits entries exactly, or no item is selected.
			ddlUnitInput.SelectedItem = "bar";
			ddlUnitOutput.SelectedItem = "mbar";
		}

		/// <summary>
		/// Every entry added here has a matching case in GetCalcFactorBar. A new entry without one
		/// makes each conversion throw "unknown pressure unit!".
		/// </summary>
		public static void FillDDLUnits(ComboBox ddlUnits)
		{
			ddlUnits.Items.Add("µbar");
			ddlUnits.Items.Add("mbar");
			ddlUnits.Items.Add("bar");
			ddlUnits.Items.Add("Pa");
			ddlUnits.Items.Add("hPa");
			ddlUnits.Items.Add("kPa");
			ddlUnits.Items.Add("MPa");
			ddlUnits.Items.Add("kg/mm²");
			ddlUnits.Items.Add("kg/cm²");
			ddlUnits.Items.Add("kg/dm²");
			ddlUnits.Items.Add("kg/m²");
			ddlUnits.Items.Add("mmHg (0 °C)");
			ddlUnits.Items.Add("cmHg (0 °C)");
			ddlUnits.Items.Add("mHg (0 °C)");
			ddlUnits.Items.Add("inHg (32 °F)");
			ddlUnits.Items.Add("mmH2O (16 °C)");
			ddlUnits.Items.Add("cmH2O (16 °C)");
			ddlUnits.Items.Add("mH2O (16 °C)");
			ddlUnits.Items.Add("inH2O (60 °F)");
			ddlUnits.Items.Add("ftH2O (60 °F)");
			ddlUnits.Items.Add("psi");
			ddlUnits.Items.Add("lb/in²");
			ddlUnits.Items.Add("lb/ft²");
			ddlUnits.Items.Add("torr");
			ddlUnits.Items.Add("at");
			ddlUnits.Items.Add("atm");
        }
		#endregion

		#region Conversion

		public static decimal CalcPressure(decimal decInputValue, string strInputUnit, string strOutputUnit, int intDecimalPlaces = 2)
		{
			// Converts to bar, then to the target unit. For example, 2 bar to kPa gives 2 / 1 *
			// 100 = 200.
			decimal decReturnValue = decInputValue / GetCalcFactorBar(strInputUnit) * GetCalcFactorBar(strOutputUnit);

			if (intDecimalPlaces == -1) {
				//without round
				return decReturnValue;
			} else {
				// Math.Round on a decimal rounds midpoints to even, so 0.125 at 2 places gives
				// 0.12. Any negative count other than -1 makes Math.Round throw.
				return Math.Round(decReturnValue, intDecimalPlaces);
			}
		}

		//returns the number of units that equal one bar
		//pressure(bar) = value / factor(unit)
		//
		//example: convert 1000 mbar to bar: pressure(bar) = 1000 / 1000 = 1
		//example: convert 100 bar to hPa: pressure(hPa) = 100 / 1 * 1000 = 100000
		//
		private static decimal GetCalcFactorBar(string strUnit)
		{
			// Besides the listed display names, the switch also accepts bare names without the
			// temperature suffix, "2" in place of "²", and "µHg". mmHg and torr share one factor.
			switch (strUnit) {
				case "µbar":
					return 1000000m;
				case "mbar":
					return 1000m;
				case "bar":
					return 1m;
				case "Pa":
					return 100000m;
				case "hPa":
					return 1000m;
				case "kPa":
					return 100m;
				case "MPa":
					return 0.1m;
				case "kg/mm²":
				case "kg/mm2":
					return 0.01019716212978m;
				case "kg/cm²":
				case "kg/cm2":
					return 1.019716212978m;
				case "kg/dm²":
				case "kg/dm2":
					return 101.9716212978m;
				case "kg/m²":
				case "kg/m2":
					return 10197.16212978m;
				case "µHg":
				case "µHg (0 °C)":
					return 750061.6827042m;
				case "mmHg":
				case "mmHg (0 °C)":
					return 750.0616827042m;
				case "cmHg":
				case "cmHg (0 °C)":
					return 75.00616827042m;
				case "mHg":
				case "mHg (0 °C)":
					return 0.7500616827042m;
				case "inHg":
				case "inHg (32 °F)":
					return 29.529983071416m;
				case "mmH2O":
				case "mmH2O (16 °C)":
					return 10207.1m;
				case "cmH2O":
				case "cmH2O (16 °C)":
					return 1020.71m;
				case "mH2O":
				case "mH2O (16 °C)":
					return 10.2071m;
				case "inH2O":
				case "inH2O (60 °F)":
					return 401.856m;
				case "ftH2O":
				case "ftH2O (60 °F)":
					return 33.488m;
				case "psi":
				case "lb/in²":
				case "lb/in2":
					return 14.50378911491m;
				case "lb/ft²":
				case "lb/ft2":
					return 2088.5434273m;
				case "torr":
					return 750.0616827042m;
				case "at":
					return 1.01972m;
				case "atm":
					return 0.986923266716m;
				default:
					//error
					throw new Exception("unknown pressure unit!");
			}
        }
		#endregion

	}
}
