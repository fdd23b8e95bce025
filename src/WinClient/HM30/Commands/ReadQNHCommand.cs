/*
 * Sends the readqnh request with a timeout of 150 and returns the first space-separated token of
 * the reply as a decimal, or null when it reads "---".
 */
using System;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace GardeRo.WinClient.HM30.Commands
{
    public class ReadQNHCommand : HM30DeviceCommand
    {
        public async Task<decimal?> Execute()
        {
            var value =  await Execute("readqnh", timeout:150, terminator: "\r");
            var valstring = value.Split(' ').First();

            if (valstring == "---")
                return null;

            return decimal.Parse(valstring,CultureInfo.InvariantCulture);
        }
    }
}
