/*
 * Text box that blocks every typed character except digits, control keys, the current culture's
 * decimal separator and negative sign, and spaces when AllowSpace is set. DecimalValue parses the
 * text with the same culture.
 */
using System.Globalization;
using System.Windows.Forms;

namespace GardeRo.WinClient.HM30.Forms
{
    /// <summary>
    /// Text box that takes a decimal number (digits, sign, decimal separator; spaces when AllowSpace)
    /// </summary>
    public class NumericTextBox : TextBox
    {
        public bool AllowSpace { get; set; }

        public decimal DecimalValue
        {
            // Spaces are removed before parsing. Empty text or a lone sign makes decimal.Parse
            // throw a FormatException.
            get { return decimal.Parse(Text.Replace(" ", ""), NumberStyles.Number, CultureInfo.CurrentCulture); }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            var format = CultureInfo.CurrentCulture.NumberFormat;
            var key = e.KeyChar.ToString();
            // Setting Handled to true suppresses the character; control characters such as
            // Backspace always pass.
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)
                          || key == format.NumberDecimalSeparator || key == format.NegativeSign
                          || (AllowSpace && e.KeyChar == ' '));
            base.OnKeyPress(e);
        }
    }
}
