/*
 * Sends setalti followed by Alti in invariant-culture format, so the decimal separator is a dot,
 * with timeout -1.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace GardeRo.WinClient.HM30.Commands
{
    public class WriteAltiCalibrationCommand : HM30DeviceCommand
    {
        public decimal Alti { get; set; }

        public async Task Execute()
        {
            await Execute("setalti " + Alti.ToString(CultureInfo.InvariantCulture), -1);
        }
    }
}
