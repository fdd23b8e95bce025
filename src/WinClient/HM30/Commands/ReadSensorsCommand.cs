/*
 * Finds which sensors are active by sending readall and marking entries in the list from
 * HM30DeviceSensorFactory.GetDefaults. When a key in the reply is followed by "---", the matching
 * sensor is set inactive and two tokens are skipped. Any other value sets it active and skips
 * three tokens. Keys not in the list are ignored, and listed sensors missing from the reply keep
 * their default state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GardeRo.WinClient.HM30.Commands
{
    public class ReadSensorsCommand : HM30DeviceCommand
    {
        private const string Command = "readall";

        public async Task<List<HM30DeviceSensor>> Execute()
        {
            var answer = await Execute(Command, 500);
            var measurement = answer.Split(' ').ToList();

            List<HM30DeviceSensor> values = HM30DeviceSensorFactory.GetDefaults;

            //Attention on HM40 there is no battery voltage anymore (2 not 3 values anymore)
            while (measurement.Count >= 2)
            {
                HM30DeviceSensor SensorActive = values.FirstOrDefault(s => s.Key == measurement[0]);

                if (measurement[1] == "---")
                {
                    if (SensorActive != null)
                    {
                        SensorActive.Active = false;
                    }

                    measurement = measurement.Skip(2).ToList();
                }
                else
                {
                    if (SensorActive != null)
                    {
                        SensorActive.Active = true;
                    }

                    measurement = measurement.Skip(3).ToList();
                }

            }

            return values;
        }
    }
}
