/*
 * Pairs a temperature unit with a display name and converts temperatures between Celsius and
 * Fahrenheit.
 */
using System;

namespace GardeRo.Calibrator
{
    public class TempUnitItem
    {
        public TempUnit Unit { get; set; }
        public string Name { get; set; }

        public enum TempUnit
        {
            Celsius = 1,
            Fahrenheit = 2
        }

        public TempUnitItem(TempUnit TUnit, String TName)
        {
            Unit = TUnit;
            Name = TName;
        }

        /// <summary>
        /// The input is taken in the other unit and the result is rounded to one decimal: 212 to
        /// Celsius gives 100, and 100 to Fahrenheit gives 212.
        /// </summary>
        public static decimal CalcTemp(decimal decTemp, TempUnit OutPutTempUnit)
        {
            if (OutPutTempUnit == TempUnit.Celsius)
            {
                return Math.Round((((decTemp - 32) * 5) / 9), 1);
            }
            else
            {
                return Math.Round(((decTemp * 9) / 5) + 32, 1);
            }
        }

        public override string ToString()
        {
            return Unit.ToString();
        }
    }
}
