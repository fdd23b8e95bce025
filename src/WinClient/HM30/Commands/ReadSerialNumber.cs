/*
 * Sends a key command first. Only if that is acknowledged does it read the serial number and
 * return the raw reply; otherwise it returns null.
 */
using System.Threading.Tasks;

namespace GardeRo.WinClient.HM30.Commands
{
    public class ReadSerialNumber:HM30DeviceCommand
    {
        public async Task<string> Execute()
        {
            var key = await Execute("key hm30\r");
            if (CheckOk(key))
            {
                var serialString = await Execute("readsnr\r");
                return serialString;
            }
            return null;
        }
    }
}
