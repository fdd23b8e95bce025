/*
 * Sends the readversion request with a timeout of 150 and returns the reply text unchanged.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace GardeRo.WinClient.HM30.Commands
{
    public class ReadVersionCommand : HM30DeviceCommand
    {
        public async Task<string> Execute()
        {
            return await Execute("readversion", timeout: 150, terminator: "\r");
        }

      
    }
}
