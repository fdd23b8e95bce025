/*
 * Keeps a serializable list of proof device descriptions ordered by their composed Name. Add
 * builds an entry and re-sorts the list. The Find overloads look up an entry by that Name, given
 * either directly or composed from fabricator, type and serial number.
 */
using GardeRo.Calibrator;
using System;
using System.Collections.Generic;

namespace GardeRo.Calibrator
{
    #region "ProofDevices"
    [Serializable]
    public class ProofDevices : List<ProofDevicesProperties>
    {
        /// <summary>
        /// Only the fabricator, type, serial number, pressure unit and class are set, so the ranges
        /// stay 0. The list is re-sorted ascending by Name after each add, and the new entry is
        /// returned.
        /// </summary>
        public ProofDevicesProperties Add(string strFabricator, string strDeviceType, string strSerialNo, string strPressureUnit, string strProofClass)
        {
            ProofDevicesProperties NewDevice = new ProofDevicesProperties();
            NewDevice.DeviceType = strDeviceType;
            NewDevice.Fabricator = strFabricator;
            NewDevice.SerialNo = strSerialNo;
            NewDevice.ProofClass = strProofClass;
            NewDevice.PressureUnit = strPressureUnit;

            base.Add(NewDevice);
            Sort("Name");
            return NewDevice;
        }

        public ProofDevicesProperties Find(string Name)
        {
            // Exact, case-sensitive match; returns null when no entry has that Name.
            return base.Find(a => a.Name.Equals(Name));
        }

        public ProofDevicesProperties Find(string Fabricator, string DeviceType, string SerialNo)
        {
            var Name = ProofDevicesProperties.GetName(Fabricator, DeviceType, SerialNo);
            return base.Find(a => a.Name.Equals(Name));
        }

        public void Sort(string AttributName, bool AscendSort = true)
        {
            var SortClass = ProofDevices.GetSortClass(AttributName, AscendSort);
            if (SortClass != null)
            {
                this.Sort(SortClass);
            }
        }

        /// <summary>
        /// Only "Name" is recognised; any other attribute yields null, and Sort then leaves the
        /// order unchanged.
        /// </summary>
        public static IComparer<ProofDevicesProperties> GetSortClass(string AttributName, bool AscendSort = true)
        {
            IComparer<ProofDevicesProperties> SortClass = null;
            //select case for the case insensitive strings 
            switch (AttributName)
            {
                case "Name":
                    SortClass = new ProofDevicesProperties.Sorter_Name(AscendSort);
                    break;

            }
            return SortClass;
        }
    }
    #endregion
}
