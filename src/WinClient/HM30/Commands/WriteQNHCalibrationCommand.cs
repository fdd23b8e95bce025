/*
 * Sends setqnh followed by QNH in invariant-culture format with timeout 150; a failing reply
 * raises CommandException.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace GardeRo.WinClient.HM30.Commands
{
    public class WriteQNHCalibrationCommand : HM30DeviceCommand
    {
        public decimal QNH { get; set; }

        public async Task Execute()
        {
            await Execute("setqnh " + QNH.ToString(CultureInfo.InvariantCulture), 150);
        }
    }
}
