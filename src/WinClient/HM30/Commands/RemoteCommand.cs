/*
 * Sends the "remote" command and returns whether CheckOk accepts the device's reply.
 */
using System.Threading.Tasks;

namespace GardeRo.WinClient.HM30.Commands
{
    public class RemoteCommand:HM30DeviceCommand
    {
        private const string Command = "remote";

        public async Task<bool> Execute()
        {
            var s = await Execute(Command);
            return CheckOk(s);
        }
    }
}
