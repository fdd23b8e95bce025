/*
 * Sends the clearmem command to the device, passing -1 as the timeout.
 */
using System;
using System.Threading.Tasks;

namespace GardeRo.WinClient.HM30.Commands
{
    public class EraseMemoryCommand : HM30DeviceCommand
    {
        public async Task Execute()
        {
            await Execute("clearmem", -1);
        }
    }
}
