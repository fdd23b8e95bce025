/*
 * Reads all sensors with readall and turns the space-separated reply into measurement values.
 * Every value gets the same local time, taken before the request. The tokens are walked as a
 * sensor key and then its value. A "---" value marks a sensor without a reading and uses two
 * tokens; any other value is parsed and uses three.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;

namespace GardeRo.WinClient.HM30.Commands
{
    public class ReadAllCommand : HM30DeviceCommand
    {
        private const string Command = "readall";

        public async Task<List<HM30DeviceMeasurementValue>> Execute()
        {
            DateTime time = DateTime.Now;

            List<HM30DeviceMeasurementValue> values = new List<HM30DeviceMeasurementValue>();

            string answer = await Execute(Command, 950);
            var measurement = answer.Split(' ').ToList();

            //Attention on HM40 there is no battery voltage anymore (2 not 3 values anymore)
            while (measurement.Count >= 2)
            {
                // For the tokens "A --- B 12.5 x", A is added without a Value and two tokens are
                // dropped, then B gets 12.5 and three tokens are dropped.
                if (measurement[1] == "---")
                {
                    HM30DeviceMeasurementValue value = new HM30DeviceMeasurementValue();
                    value.Time = time;
                    value.SensorKey = measurement[0];

                    values.Add(value);

                    measurement = measurement.Skip(2).ToList();
                }
                else
                {
                    HM30DeviceMeasurementValue value = new HM30DeviceMeasurementValue();
                    value.Time = time;
                    value.SensorKey = measurement[0];
                    // The invariant culture makes a dot the decimal separator regardless of the
                    // PC's locale.
                    value.Value = Convert.ToDecimal(measurement[1], CultureInfo.InvariantCulture);

                    values.Add(value);

                    measurement = measurement.Skip(3).ToList();
                }

            }

            return values;
        }
    }
}
