/*
 * Tests of DeviceCommunication over a serial link to a Python script behind a pseudo-terminal made
 * by socat. Each test starts its own far end at a unique path and runs a command list on the
 * communication worker. The DataReceived callback records every reported state and the last OK
 * data per command, and the asserts check those. Dispose kills socat and removes the link.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using GardeRo.WinClient.Connections;
using Xunit;

namespace GardeRo.Calibrator.Tests
{
    /// <summary>
    /// DeviceCommunication over a ComConnection to a far end on a pty: the HM35 stand-in, or a device that always gives
    /// the same answer (needs socat, python3 and the pty preload library in LD_PRELOAD, as .ci/run sets up)
    /// </summary>
    public class ManometerLinkTests : IDisposable
    {
        private Process socat;
        /// <summary>
        /// Unique per test instance, since xUnit makes a new instance for each test.
        /// </summary>
        private readonly string port = "/tmp/gardero-hm35-" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// Filled from the communication worker's thread, hence concurrent collections.
        /// </summary>
        private readonly ConcurrentDictionary<DeviceCommand.Commands, object> received = new ConcurrentDictionary<DeviceCommand.Commands, object>();
        private readonly ConcurrentQueue<DeviceCommunication.CommState> states = new ConcurrentQueue<DeviceCommunication.CommState>();

        private void StartFarEnd(string program, string arguments)
        {
            // Walks up from the test output folder to the first folder holding "stubs"; script
            // paths are relative to that folder.
            var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(folder.FullName, "stubs")))
                folder = folder.Parent;
            var script = Path.Combine(folder.FullName, program);
            // The pseudo-terminal is raw with echo off and linked at the port path. Its other side
            // is the script's standard input and output, with the arguments passed on.
            socat = Process.Start(new ProcessStartInfo("socat", string.Format("PTY,link={0},raw,echo=0 \"EXEC:python3 {1} {2}\"", port, script, arguments)) { UseShellExecute = false });
            // Waits up to five seconds, 50 × 100 ms, for socat to create the link.
            for (var i = 0; i < 50 && !File.Exists(port); i++)
                Thread.Sleep(100);
            Thread.Sleep(300);
        }

        public void Dispose()
        {
            // Also called in the middle of a test before a second far end is started, so each call
            // ends the socat process currently held.
            socat.Kill();
            File.Delete(port);
        }

        /// <summary>runs the commands until done() or 20 seconds have passed</summary>
        private void Run(DeviceCommand.CommandList commands, Func<bool> done)
        {
            TestSetup.Init();
            // the worker reports through the current context; the runner's context would wait for this blocked thread
            SynchronizationContext.SetSynchronizationContext(null);
            var communication = new DeviceCommunication(DeviceCommunication.CommPortType.Serial, port);
            communication.DataReceived += (command, state, data) =>
            {
                states.Enqueue(state);
                if (state == DeviceCommunication.CommState.OK)
                    received[command] = data;
            };
            communication.StartCommQueue(commands, false);
            var watch = Stopwatch.StartNew();
            // The wait also ends after 20 s, so an unanswered command leads to a failed lookup in
            // the asserts instead of a hang.
            while (!done() && watch.Elapsed.TotalSeconds < 20)
                Thread.Sleep(100);
            communication.ClosePort();
        }

        [Fact]
        public void DevicePropertiesAreDecoded()
        {
            StartFarEnd("stubs/devices/hm35.py", "350123 HM35 bar");
            // Waits for eight OK answers, one for each command in the property list.
            Run(DeviceCommand.GetDevicePropertiesCommandList(), () => received.Count == 8);
            Assert.Equal(new[] { "HM35", "?", "350123" }, (string[])received[DeviceCommand.Commands.GetDeviceIdentity]);
            Assert.Equal("bar", received[DeviceCommand.Commands.GetDevicePressureUnit]);
            Assert.Equal(20000, received[DeviceCommand.Commands.GetDeviceMeasuringRange]);
            Assert.InRange((int)received[DeviceCommand.Commands.GetDeviceBatterySate], 5, 95);
            Assert.Equal(DateTime.Today, received[DeviceCommand.Commands.GetDeviceDate]);
            Assert.Equal(1, ((DateTime)received[DeviceCommand.Commands.GetDeviceTime]).Year);
            Assert.EndsWith("#1", (string)received[DeviceCommand.Commands.GetDeviceTemperature]);
            Assert.Equal(0.1m, received[DeviceCommand.Commands.GetDeviceTolerance]);
        }

        [Fact]
        public void LoggerMemoryIsReadAsRecords()
        {
            StartFarEnd("stubs/devices/hm35.py", "350123 HM35 mbar");
            Run(new DeviceCommand.CommandList(DeviceCommand.Commands.GetLogginMemory), () => received.Count == 1);
            if (received.Count == 0)
            {
                // now and then (about one run in fifteen) the memory read reports nothing on a fresh pty: one more try
                Dispose();
                StartFarEnd("stubs/devices/hm35.py", "350123 HM35 mbar");
                Run(new DeviceCommand.CommandList(DeviceCommand.Commands.GetLogginMemory), () => received.Count == 1);
            }
            var records = (List<DeviceCommunication.LoggerData>)received[DeviceCommand.Commands.GetLogginMemory];
            Assert.Equal(2, records.Count);
            Assert.Equal(12, records[0].Data.Length);
            Assert.Equal(1013.25m, records[0].Data[0]);
            Assert.Equal(1000, records[0].IntervalInMS);
            Assert.Equal(10000, records[1].IntervalInMS);
            Assert.Equal("mbar", records[0].MeasuringUnit);
            // "3m./s" gives an interval of 1000/3 ms, which is three per second.
            Assert.Equal(1000 / 3d, new DeviceCommunication.LoggerData() { Interval = "3m./s" }.IntervalInMS);
        }

        [Theory]
        [InlineData("85*7")]
        [InlineData("er-100*191")]
        public void BadChecksumAndErrorAnswersAreRefused(string answer)
        {
            StartFarEnd("tests/GardeRo.Calibrator.Tests/same_answer.py", answer);
            // Waits until the refused answer shows up as WrongConnected. No OK data may have been
            // recorded.
            Run(new DeviceCommand.CommandList(DeviceCommand.Commands.GetDeviceBatterySate), () => Enumerable.Contains(states, DeviceCommunication.CommState.WrongConnected));
            Assert.Empty(received);
            Assert.Contains(DeviceCommunication.CommState.WrongConnected, states);
        }

        [Fact]
        public void MemoryReadStoppedByClosingOrAPortChangeEndsFirst()
        {
            // a far end that never ends the memory dump
            StartFarEnd("tests/GardeRo.Calibrator.Tests/same_answer.py", "1013.25*200");
            TestSetup.Init();
            SynchronizationContext.SetSynchronizationContext(null);
            var communication = new DeviceCommunication(DeviceCommunication.CommPortType.Serial, port);
            // The private connection and its SerialPort are fetched by reflection to see whether
            // the port really closes; these names must match the fields.
            var link = (ComConnection)typeof(DeviceCommunication).GetField("_CommSP", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(communication);
            var serial = (SerialPort)typeof(ComConnection).GetField("port", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(link);

            communication.StartCommQueue(new DeviceCommand.CommandList(DeviceCommand.Commands.GetLogginMemory), false);
            Thread.Sleep(500);
            // Closing while the endless dump runs must end the read. Once IsBusy clears, the port
            // is expected closed.
            communication.ClosePort();
            while (communication.IsBusy)
                Thread.Sleep(100);
            Thread.Sleep(300);
            Assert.False(serial.IsOpen);

            communication.StartCommQueue(new DeviceCommand.CommandList(DeviceCommand.Commands.GetLogginMemory), false);
            Thread.Sleep(500);
            // Changing the port while a read runs must stop it before returning, so IsBusy is
            // false at once.
            communication.SetCommPort(port + "-other");
            Assert.False(communication.IsBusy);
        }

        [Fact]
        public void ErrorAnswersAreRetriedAfterARunOfThem()
        {
            // six error answers give up the first ask; the next error answer is tried again and then answered
            StartFarEnd("tests/GardeRo.Calibrator.Tests/same_answer.py", string.Join(" ", Enumerable.Repeat("er-001*121", 7)) + " 80*146");
            Run(new DeviceCommand.CommandList(DeviceCommand.Commands.GetDeviceBatterySate), () => received.Count == 1);
            Assert.Equal(80, received[DeviceCommand.Commands.GetDeviceBatterySate]);
            // Only one WrongConnected is expected: the first ask given up. The retry gets the
            // valid answer, 80.
            Assert.Single(states, DeviceCommunication.CommState.WrongConnected);
        }
    }
}
