/*
 * Maps each symbolic device command to the text line sent to the device, and supplies a ready-made
 * batch of queries for reading device properties. Every command string is a fixed text followed by
 * the same tab and carriage-return terminator. Callers look up the text through the static
 * CommandOrders dictionary using a Commands value, either one at a time or by walking a
 * CommandList.
 */
using System.Collections.Generic;
using Microsoft.VisualBasic;
namespace GardeRo.Calibrator
{
    public class DeviceCommand
    {

        /// <summary>
        /// An ordered list of commands to send in turn; it is an ordinary List, so duplicates and
        /// any order are allowed.
        /// </summary>
        public class CommandList : List<Commands>
        {
            public CommandList()
            {
            }

            /// <summary>
            /// Adds the given command first, so any collection-initializer items that follow the
            /// constructor call come after it in the list.
            /// </summary>
            public CommandList(Commands FirstCommand)
            {
                this.Add(FirstCommand);
            }
        }

        /// <summary>
        /// Appended to every command below; changing it changes the line ending of every command
        /// sent.
        /// </summary>
        private const string CommandEnd = "\t\r";
        private const string _GetIdent = "SYSTem:IDENt?" + CommandEnd;
        private const string _GetBattery = "SYSTem:BATTery?" + CommandEnd;
        private const string _GetDate = "SYSTem:DATE?" + CommandEnd;
        private const string _GetTime = "SYSTem:TIME?" + CommandEnd;
        private const string _GetTolerance = "SYSTem:TOLerance?" + CommandEnd;
        private const string _GetRange = "SYSTem:RANGe?" + CommandEnd;
        private const string _GetPressureUnit = "UNITs:PRESsure?" + CommandEnd;
        private const string _GetTemperature = "MEASure:TEMPerature?" + CommandEnd;
        private const string _GetPressure = "MEASure:PRESsure?" + CommandEnd;
        private const string _GetPressureInterval_10 = "MEASure:PRESsure 10" + CommandEnd;
        private const string _GetPressureInterval_25 = "MEASure:PRESsure 25" + CommandEnd;

        private const string _SetDate = "SYSTem:DATE" + CommandEnd;
        private const string _SetZero = "SYSTem:SET:ZERO" + CommandEnd;

        /// <summary>
        /// Uses the same pressure command as the two interval commands above, with 0 as its
        /// argument.
        /// </summary>
        private const string _GetPressureIntervalStop = "MEASure:PRESsure 0" + CommandEnd;
        private const string _GetLogginMemory = "MEMory:COPY:DLOG?" + CommandEnd;
        private const string _ErasingLogginMemory = "MEMory:DELete:ALL" + CommandEnd;
        private const string _DiagnosticError = "DIAGnostic:ERRors?" + CommandEnd;

        /// <summary>
        /// Builds a new list on each call, so a caller can change the returned list without
        /// affecting later calls. The order is identity, pressure unit, measuring range, battery,
        /// date, time, temperature, tolerance.
        /// </summary>
        public static CommandList GetDevicePropertiesCommandList()
        {
            return new CommandList(Commands.GetDeviceIdentity) {
                Commands.GetDevicePressureUnit,
                Commands.GetDeviceMeasuringRange,
                Commands.GetDeviceBatterySate,
                Commands.GetDeviceDate,
                Commands.GetDeviceTime,
                Commands.GetDeviceTemperature,
                Commands.GetDeviceTolerance
            };
        }
        /// <summary>
        /// As initialised, CommandOrders holds exactly one entry for each of these seventeen
        /// members. Adding a member without a matching entry makes its lookup throw
        /// KeyNotFoundException.
        /// </summary>
        public enum Commands
        {
            GetDeviceIdentity,
            GetDeviceBatterySate,
            GetDeviceDate,
            GetDeviceTime,
            GetDeviceTolerance,
            GetDeviceMeasuringRange,
            GetDeviceTemperature,
            GetDevicePressureUnit,
            GetCurrentPressure,
            GetIntervalPressure5,
            GetIntervalPressure10,
            GetIntervalPressure25,
            SetZero,
            GetIntervalPressureStop,
            GetLogginMemory,
            ErasingLogginMemory,
            DiagnosticError,
        }

        public DeviceCommand()
        {
        }

        /// <summary>
        /// A public static field that is built once when the type is first used. Keys must be
        /// unique, because a repeated key in this initializer would make the type's initialisation
        /// throw. Looking up an integer cast to Commands that names no member also throws.
        /// </summary>
        public static Dictionary<Commands, string> CommandOrders = new Dictionary<Commands, string>() {
            {
                Commands.GetDeviceDate,
                _GetDate
            },
            {
                Commands.GetDeviceTime,
                _GetTime
            },
            {
                Commands.GetDeviceIdentity,
                _GetIdent
            },
            {
                Commands.GetDevicePressureUnit,
                _GetPressureUnit
            },
            {
                Commands.GetCurrentPressure,
                _GetPressure
            },
            {
                Commands.GetDeviceBatterySate,
                _GetBattery
            },
            {
                Commands.GetDeviceMeasuringRange,
                _GetRange
            },
            {
                Commands.GetDeviceTemperature,
                _GetTemperature
            },
            {
                Commands.GetDeviceTolerance,
                _GetTolerance
            },
            {
                Commands.GetIntervalPressure5,
                _GetPressure
            },
            {
                Commands.GetIntervalPressure10,
                _GetPressureInterval_10
            },
            {
                Commands.GetIntervalPressure25,
                _GetPressureInterval_25
            },
            {
                Commands.GetIntervalPressureStop,
                _GetPressureIntervalStop
            },
            {
                Commands.GetLogginMemory,
                _GetLogginMemory
            },
            {
                Commands.ErasingLogginMemory,
                _ErasingLogginMemory
            },
            {
                Commands.SetZero,
                _SetZero
            },
            {
                Commands.DiagnosticError,
                _DiagnosticError
            }
        };
    }
}
