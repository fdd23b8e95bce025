/*
 * Sends the "local" command and returns whether CheckOk accepts the device's reply.
 */
using System.Threading.Tasks;

namespace GardeRo.WinClient.HM30.Commands
{
    public class LocalCommand:HM30DeviceCommand
    {
        private const string Command = "local";

        public async Task<bool> Execute()
        {
            var s=await Execute(Command);
            return CheckOk(s);
        }
    }
}
