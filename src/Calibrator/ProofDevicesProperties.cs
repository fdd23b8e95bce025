/*
 * Describes one proof device and derives its display Name from fabricator, device type and serial
 * number; the nested Sorter_Name orders devices by that Name for ProofDevices.
 */
using GardeRo.Calibrator;
using System;
using System.Collections.Generic;

namespace GardeRo.Calibrator
{
    #region "ProofDevicesProperties"
    [Serializable]
    public class ProofDevicesProperties
    {
        public string Fabricator { get; set; }
        public string DeviceType { get; set; }
        public string SerialNo { get; set; }
        public string ProofClass { get; set; }
        public int PressureFrom { get; set; }
        public int PressureTo { get; set; }
        public string PressureUnit { get; set; }
        public int MeasuringRangeFrom { get; set; }
        public int MeasuringRangeTo { get; set; }

        /// <summary>
        /// Computed on each read, so changing any of the three parts changes the Name used for
        /// lookup and sorting.
        /// </summary>
        public string Name
        {
            get
            {
                return GetName(Fabricator, DeviceType, SerialNo);
            }
        }

        /// <summary>
        /// Separators appear only for non-blank parts: "F", "T", "1" gives "F, T - 1"; an empty
        /// fabricator gives "T - 1" and an empty serial gives "F, T".
        /// </summary>
        public static string GetName(string strFabricator, string strDeviceType, string strSerialNo)
        {
            return strFabricator + (string.IsNullOrEmpty(strFabricator.Trim()) ? "" : ", ") + strDeviceType + (string.IsNullOrEmpty(strSerialNo.Trim()) ? "" : " - ") + strSerialNo;
        }

        #region "Sorting"
        /// <summary>
        /// Sorter for Name.
        /// </summary>
        public class Sorter_Name : IComparer<ProofDevicesProperties>
        {
            private bool _AscendSort = true;
            public Sorter_Name(bool AscendSort = true)
            {
                _AscendSort = AscendSort;
            }
            /// <summary>
            /// Uses culture-sensitive string comparison of the Names; descending order swaps the
            /// operands.
            /// </summary>
            public int Compare(ProofDevicesProperties x, ProofDevicesProperties y)
            {
                if (_AscendSort)
                {
                    return x.Name.CompareTo(y.Name);
                }
                else
                {
                    return y.Name.CompareTo(x.Name);
                }
            }
        }
        #endregion
    }
    #endregion

}
