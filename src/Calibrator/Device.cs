/*
 * Abstract base for device types. It holds the values read from a device and lets a device
 * instance be picked from mGlobal.gl_Devices by matching its DeviceTypeGroup entries against a
 * reported type. The string-array overload also writes the serial number and type onto the shared
 * instance it returns.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace GardeRo.Calibrator
{
    public abstract class Device : IDevice
    {
        public abstract List<string> DeviceTypeGroup { get; }
        #region IDevice Members

        public string DeviceType { get; set; }

        /// <summary>
        /// Liefert ob die Initabgefragt wurden
        /// </summary>
        public bool AllPropertiesReaded
        {
            get
            {
                // SerialNo, Fabricator and TemperatureUnit are not part of this check; only the
                // six listed values must be present.
                return Range != null &&
                    string.IsNullOrEmpty(DeviceUnit) == false &&
                    Temperature != null &&
                    DeviceDate != null &&
                    BatterySate != null &&
                    Tolerance != null;
            }
        }
        public string Fabricator { get; set; }

        public string SerialNo { get; set; }
        
        public decimal? Range { get; set; }
        
        public decimal? Tolerance { get; set; }
        
        public int? BatterySate { get; set; }

        public decimal? Temperature { get; set; }

        public TempUnitItem TemperatureUnit { get; set; }

        public DateTime? DeviceDate { get; set; }
        public string DeviceUnit { get; set; }

        #endregion
        #region Methods

        /// <summary>
        ///     Liefert das aktuelle Device
        /// </summary>
        public static IDevice FindCurrentDevice(string[] strDeviceId)
        {
            foreach (var item in mGlobal.gl_Devices)
            {
                foreach (var strTypeGroup in item.DeviceTypeGroup)
                {
                    // This is an ordinal prefix match on element 0, so a group entry ABC matches
                    // ABC-5. The array needs at least three elements because element 2 supplies
                    // the serial, as in the three parts from DecodeDeviceId. The first match in
                    // list order wins.
                    if (strDeviceId[0].StartsWith(strTypeGroup, StringComparison.Ordinal))
                    {
                        item.SerialNo = strDeviceId[2];
                        item.DeviceType = strDeviceId[0];
                        return item;
                    }
                }
            }
            return null;
        }

        public static IDevice FindCurrentDevice(string strDeviceType)
        {
            foreach (var item in mGlobal.gl_Devices)
            {
                foreach (var strTypeGroup in item.DeviceTypeGroup)
	    		{
		            // Here the type must equal an entry exactly, and the device is returned
		            // unchanged. Null is returned when no device matches.
		            if (strTypeGroup == strDeviceType)
            		{
		                return item;
            		}
	    		}
            }
            return null;
        }

        #endregion
    }
}
