/*
 * Reads the device's setup words and decodes them into the default property list. Each word is
 * turned into a 16-character binary string, and fixed bit ranges initialize the individual
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GardeRo.WinClient.Properties;

namespace GardeRo.WinClient.HM30.Commands
{
    public class ReadSetupCommand : HM30DeviceCommand
    {
        private const string Command = "readsetup";


        public async Task<List<HM30DeviceProperty>> Execute()
        {
            string setupString = await Execute(Command);
            // Only the first and last space-separated parts are used, so a one-part reply feeds
            // the same value into both words.
            string[] SetupElements = setupString.Split(' ');

            var setup = HM30DevicePropertyFactory.GetDefaults();
            // Example: "5" becomes 101, padded to 0000000000000101. Character 0 is the most
            // significant bit.
            var setupOne = Convert.ToString(Convert.ToInt32(SetupElements.First()), 2).PadLeft(16, '0');
            var setupTwo = Convert.ToString(Convert.ToInt32(SetupElements.Last()), 2).PadLeft(16, '0');


            // Slices from the left of word one: 0-2 operating time, 3-4 baud rate, 5-8 saving
            // interval, 9-12 single-bit units, 13-15 pressure unit. Each First call throws if the
            // defaults lack that property type.
            setup.First(prop => prop.PropertyType == HM30DevicePropertyTypes.OperatingTime).
                Initialize(new string(setupOne.Take(3).ToArray()));
            setup.First(prop => prop.PropertyType == HM30DevicePropertyTypes.BaudRate).
                Initialize(new string(setupOne.Skip(3).Take(2).ToArray()));
            setup.First(prop => prop.PropertyType == HM30DevicePropertyTypes.SavingIntervall).
                Initialize(new string(setupOne.Skip(5).Take(4).ToArray()));
            setup.First(prop => prop.PropertyType == HM30DevicePropertyTypes.TimeUnit).
                Initialize(new string(setupOne.Skip(9).Take(1).ToArray()));
            setup.First(prop => prop.PropertyType == HM30DevicePropertyTypes.HeightUnit).
                Initialize(new string(setupOne.Skip(10).Take(1).ToArray()));
            setup.First(prop => prop.PropertyType == HM30DevicePropertyTypes.HumidityUnit).
                Initialize(new string(setupOne.Skip(11).Take(1).ToArray()));
            setup.First(prop => prop.PropertyType == HM30DevicePropertyTypes.TempUnit).
                Initialize(new string(setupOne.Skip(12).Take(1).ToArray()));
            setup.First(prop => prop.PropertyType == HM30DevicePropertyTypes.PressureUnit).
                Initialize(new string(setupOne.Skip(13).Take(3).ToArray()));
            // Only the two lowest bits of the second word are used.
            setup.First(prop => prop.PropertyType == HM30DevicePropertyTypes.MixedMode).
                Initialize(new string(setupTwo.Skip(14).Take(2).ToArray()));


            return setup;
        }
    }
}
