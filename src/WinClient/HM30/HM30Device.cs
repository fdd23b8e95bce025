/*
 * Drives an HM30 logger through command objects. Run attaches the current connection to a
 * DeviceCommand, and each public member awaits that command's Execute. Connect stores the
 * connection and reads identity, setup and sensors in Initialize; on a CommandException it
 * disconnects and rethrows. StartMeasurement polls all sensors in a loop and publishes each
 * reading through the Measurement event. measurementRun numbers each loop so that an older loop
 * resuming after a newer start raises nothing and exits.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using GardeRo.WinClient.Commands;
using GardeRo.WinClient.Connections;
using GardeRo.WinClient.HM30.Commands;

namespace GardeRo.WinClient.HM30
{
    /// <summary>
    /// HM30 climate logger on a serial port; each member runs the matching device command
    /// </summary>
    public class HM30Device
    {
        private IDeviceConnection connection;
        /// <summary>
        /// Holds the defaults until Initialize replaces them with the sensors read from the device,
        /// so GetSensor already works before connecting.
        /// </summary>
        private List<HM30DeviceSensor> sensors = HM30DeviceSensorFactory.GetDefaults;
        /// <summary>
        /// Counts started measurement loops; each loop compares its own number with this one to
        /// tell whether it is still the current loop.
        /// </summary>
        private int measurementRun;

        public class MeasurementEventArgs : EventArgs
        {
            /// <summary>
            /// the values read, null when the device stopped answering
            /// </summary>
            public List<HM30DeviceMeasurementValue> MeasurementValues { get; set; }

            /// <summary>
            /// the reading took longer than the interval
            /// </summary>
            public bool TimeOverflow { get; set; }
        }

        public event EventHandler<MeasurementEventArgs> Measurement;

        public bool IsConnected { get; private set; }

        public bool MeasurementIsRunning { get; private set; }

        public string SerialNumber { get; private set; }

        public string Version { get; private set; }

        public string Battery { get; private set; }

        public List<HM30DeviceProperty> Properties { get; private set; }

        public async Task Connect(string port)
        {
            await Connect(new ComConnection(port));
        }

        public async Task Connect(IDeviceConnection deviceConnection)
        {
            connection = deviceConnection;
            try
            {
                await Initialize();
                // IsConnected becomes true only after every read in Initialize has succeeded.
                IsConnected = true;
            }
            catch (CommandException)
            {
                // Disconnect clears both flags and closes the connection before the exception is
                // rethrown to the caller.
                Disconnect();
                throw;
            }
        }

        public void Disconnect()
        {
            MeasurementIsRunning = false;
            IsConnected = false;
            if (connection != null)
                connection.Close();
        }

        /// <summary>
        /// reads serial number, version, battery, setup and the fitted sensors
        /// </summary>
        public async Task Initialize()
        {
            SerialNumber = await Run(new ReadSerialNumber()).Execute();
            // An empty or missing serial number counts as a failed connection, which Connect turns
            // into a disconnect.
            if (string.IsNullOrEmpty(SerialNumber))
                throw new CommandException("No serial number received");
            Version = await Run(new ReadVersionCommand()).Execute();
            Battery = await Run(new ReadBatteryCommand()).Execute();
            Properties = await Run(new ReadSetupCommand()).Execute();
            sensors = await Run(new ReadSensorsCommand()).Execute();
        }

        public HM30DeviceSensor GetSensor(string key)
        {
            return sensors.FirstOrDefault(s => s.Key == key);
        }

        public Task<decimal?> GetQNH()
        {
            return Run(new ReadQNHCommand()).Execute();
        }

        public Task<decimal?> GetAlti()
        {
            return Run(new ReadAltiCommand()).Execute();
        }

        public Task SaveDateTime()
        {
            return Run(new WriteDateTimeCommand() { DateTime = DateTime.Now }).Execute();
        }

        public async Task SaveSettings()
        {
            await Run(new WriteSetupCommand() { Properties = Properties }).Execute();
            // Runs only after the write succeeded; each property is initialized again with its own
            // current Value.
            foreach (var property in Properties)
                property.Initialize(property.Value);
        }

        public Task SaveAltiCalibration(decimal alti)
        {
            return Run(new WriteAltiCalibrationCommand() { Alti = alti }).Execute();
        }

        public Task SaveDefaultQNH(decimal qnh)
        {
            return Run(new WriteQNHCalibrationCommand() { QNH = qnh }).Execute();
        }

        public Task EraseMemory()
        {
            return Run(new EraseMemoryCommand()).Execute();
        }

        public Task Reset()
        {
            return Run(new ResetCommand()).Execute();
        }

        public Task<List<List<HM30DeviceMeasurementValue>>> ReadRecords()
        {
            return Run(new ReadDatatransferCommand()).Execute();
        }

        /// <summary>
        /// reads all sensors every interval and raises Measurement until stopped or the device stays silent;
        /// a loop that was stopped ends when it wakes after a newer one has started
        /// </summary>
        public async void StartMeasurement(int intervalMilliseconds)
        {
            // Increments the counter first, then captures the new number as this loop's identity.
            var run = ++measurementRun;
            MeasurementIsRunning = true;
            while (MeasurementIsRunning && run == measurementRun)
            {
                // The stopwatch covers the read, the event handlers and the time until the delay
                // is computed.
                var watch = Stopwatch.StartNew();
                var args = new MeasurementEventArgs();
                try
                {
                    // On a CommandException, MeasurementValues stays null, which subscribers take
                    // as the device having stopped answering.
                    args.MeasurementValues = await Run(new ReadAllCommand()).Execute();
                }
                catch (CommandException)
                {
                    // Only the current loop may clear the flag, so a failure in an older loop
                    // cannot stop a newer one.
                    if (run == measurementRun)
                        MeasurementIsRunning = false;
                }
                // For example, with a 1000 ms interval, a read taking 1300 ms sets TimeOverflow
                // and the next delay is Max(0, 1000 - 1300) = 0.
                args.TimeOverflow = watch.ElapsedMilliseconds > intervalMilliseconds;
                if (Measurement != null && run == measurementRun)
                    Measurement(this, args);
                // The elapsed time is subtracted so readings start about one interval apart; a 300
                // ms read with a 1000 ms interval waits 700 ms.
                if (MeasurementIsRunning)
                    await Task.Delay((int)Math.Max(0, intervalMilliseconds - watch.ElapsedMilliseconds));
            }
        }

        /// <summary>
        /// Only clears the flag. A read already in progress still raises its event, and the loop
        /// exits at its next check.
        /// </summary>
        public void StopMeasurement()
        {
            MeasurementIsRunning = false;
        }

        /// <summary>
        /// Returns the same command with the current connection set; before Connect that connection
        /// is null.
        /// </summary>
        private T Run<T>(T command) where T : DeviceCommand
        {
            command.Connection = connection;
            return command;
        }
    }
}
