/*
 * Sends the readalti request with a timeout of 300, parses the first space-separated token of the
 * reply as an invariant-culture decimal, and returns null when that token is "---".
 */
using System;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace GardeRo.WinClient.HM30.Commands
{
    public class ReadAltiCommand : HM30DeviceCommand
    {
        public async Task<decimal?> Execute()
        {
            var value =  await Execute("readalti", timeout: 300, terminator: "\r");
            var valstring = value.Split(' ').First();
            if (valstring == "---")
                return null;

            return decimal.Parse(valstring,CultureInfo.InvariantCulture);
        }
    }
}
