/*
 * Sends readbat with the default timeout of 150 and returns the unwrapped reply text.
 */
using System;
using System.Threading.Tasks;

namespace GardeRo.WinClient.HM30.Commands
{
    public class ReadBatteryCommand : HM30DeviceCommand
    {
        public async Task<string> Execute()
        {
            return await Execute("readbat\r");
        }
    }
}
