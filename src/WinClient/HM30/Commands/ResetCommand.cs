/*
 * Sends the setdefault request and awaits it without reading anything from the reply.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace GardeRo.WinClient.HM30.Commands
{
    public class ResetCommand : HM30DeviceCommand
    {
        public async Task Execute()
        {
            await Execute("setdefault", terminator: "\r");
        }
    }
}
