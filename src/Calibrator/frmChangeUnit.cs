using System;
using System.Windows.Forms;
using GardeRo.Calibrator;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GardeRo.Calibrator
{
	public partial class frmChangeUnit : Form
	{

		//get or set unit via procedure
		public string SelectedUnit {
			get { return Conversions.ToString(ddlUnitInput.SelectedItem); }
			set { ddlUnitInput.SelectedItem = value; }
		}
		public string DecimalPlaces {
			get { return Conversions.ToString(ddlDecimalPlaces.SelectedItem); }
		}

		//close form
		private void btnClose_Click(System.Object sender, System.EventArgs e)
		{
			Close();
		}

		public frmChangeUnit()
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
				Init_Labels();
				Fill_DDL();
			} catch (Exception ex) {
				mGlobal.ShowErrorMsg(ex);
			}
		}

		//labels & caption
		private void Init_Labels()
		{
			// The menu caption is reused as the title, minus its access-key ampersand and trailing
			// ellipsis.
			Text = mGlobal.GetTxt("mnuCalculator").Replace("&", "").Replace("...", "");
			lblUnitInput.Text = mGlobal.GetTxt("lblPressureUnit") + ":";
			lblDecimalPlaces.Text = mGlobal.GetTxt("lblDecimalPlaces") + ":";
			btnOK.Text = mGlobal.GetTxt("OK");
			btnClose.Text = mGlobal.GetTxt("Cancel");
		}

		//fill DDL
		private void Fill_DDL()
		{
			//fill decimal places
			for (int i = 0; i <= 10; i++) {
				ddlDecimalPlaces.Items.Add(i);
			}
			// Items are boxed ints, so the default must be the int 4; a string "4" would match no
			// item.
			ddlDecimalPlaces.SelectedItem = 4;

			frmCalculator.FillDDLUnits(ddlUnitInput);
			// Only selected if the unit list holds exactly the string "bar".
			ddlUnitInput.SelectedItem = "bar";
        }
	}

}
