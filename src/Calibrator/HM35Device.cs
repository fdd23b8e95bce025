/*
 * Declares two Device subclasses that differ in the device type names they report. Device_HM35
 * also exposes a fixed manufacturer string, and Device_Proof reports the single name "*".
 */
using System.Collections.Generic;
namespace GardeRo.Calibrator
{


    public class Device_HM35 : Device
    {
        /// <summary>
        /// Creates a new list on each read, so a caller that changes it does not alter the next
        /// result.
        /// </summary>
        public override List<string> DeviceTypeGroup
        {
            get
            {
                return new List<string>() { "HM35", "TM35" };
            }
        }
        public string Fabricator
        {
            get
            {
                return "Contoso Gauges";
            }
        }
        public Device_HM35()
        {
        }
    }

    public class Device_Proof : Device
    {
        public override List<string> DeviceTypeGroup
        {
            get
            {
                return new List<string>() { "*" };
            }
        }

        public Device_Proof()
        {
        }
    }
}
