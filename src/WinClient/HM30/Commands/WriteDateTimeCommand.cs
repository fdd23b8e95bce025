/*
 * Sets the device clock from DateTime with two commands, settime as HHmmss and then setdate as
 * ddMMyy; 14:05:09 becomes 140509.
 */
using System;
using System.Threading.Tasks;

namespace GardeRo.WinClient.HM30.Commands
{
    public class WriteDateTimeCommand : HM30DeviceCommand
    {
        public DateTime DateTime { get; set; }

        public async Task Execute()
        {
            await Execute("settime " + DateTime.ToString("HHmmss"), 150);
            await Execute("setdate " + DateTime.ToString("ddMMyy"), 150);
        }
    }
}
