/*
 * Writes only the properties flagged IsDirty, sending for each one the WriteCommand of the
 * possible value whose Code equals its Value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GardeRo.WinClient.HM30.Commands
{
    public class WriteSetupCommand : HM30DeviceCommand
    {
        public List<HM30DeviceProperty> Properties { get; set; }
        
        public async Task Execute()
        {
            foreach (HM30DeviceProperty value in Properties.Where(p => p.IsDirty))
            {
                //Find the Set Command
                var command = value.PossibleValues.Where(a => a.Code == value.Value).First().WriteCommand;
                // Each command is awaited in turn, so one that fails throws and leaves later
                // properties unsent.
                await Execute(command, 150);
            }

        }
    }
}
