using System;
using System.Threading.Tasks;

namespace GardeRo.WinClient.HM30.Commands
{
    public class WriteAltiCalibrationCommand : HM30DeviceCommand
    {
        public decimal Alti { get; set; }

        public async Task Execute()
        {
            await Execute("setalti " + Alti, -1);
        }
    }
}
