using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace GardeRo.Calibrator.Tests
{
    /// <summary>
    /// DeviceCommunication over a ComConnection to the HM35 stand-in on a pty (needs socat, python3 and the
    /// pty preload library in LD_PRELOAD, as .ci/run sets up)
    /// </summary>
    public class ManometerLinkTests : IDisposable
    {
        private readonly Process socat;
        private readonly string port = "/tmp/gardero-hm35-" + Guid.NewGuid().ToString("N");
        private readonly ConcurrentDictionary<DeviceCommand.Commands, object> received = new ConcurrentDictionary<DeviceCommand.Commands, object>();

        public ManometerLinkTests()
        {
            var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(folder.FullName, "stubs")))
                folder = folder.Parent;
            var simulator = Path.Combine(folder.FullName, "stubs", "devices", "hm35.py");
            socat = Process.Start(new ProcessStartInfo("socat", string.Format("PTY,link={0},raw,echo=0 \"EXEC:python3 {1} 350123 HM35 bar\"", port, simulator)) { UseShellExecute = false });
            for (var i = 0; i < 50 && !File.Exists(port); i++)
                Thread.Sleep(100);
            Thread.Sleep(500);
        }

        public void Dispose()
        {
            socat.Kill();
        }

        private void Run(DeviceCommand.CommandList commands)
        {
            TestSetup.Init();
            var communication = new DeviceCommunication(DeviceCommunication.CommPortType.Serial, port);
            communication.DateReceived += (command, state, data) =>
            {
                if (state == DeviceCommunication.CommState.OK)
                    received[command] = data;
            };
            var expected = commands.Count;
            communication.StartCommQueue(commands, false);
            var watch = Stopwatch.StartNew();
            while (received.Count < expected && watch.Elapsed.TotalSeconds < 20)
                Thread.Sleep(100);
            communication.ClosePort();
        }

        [Fact]
        public void DevicePropertiesAreDecoded()
        {
            Run(DeviceCommand.GetDevicePropertiesCommandList());
            Assert.Equal(new[] { "HM35", "?", "350123" }, (string[])received[DeviceCommand.Commands.GetDeviceIdentity]);
            Assert.Equal("bar", received[DeviceCommand.Commands.GetDevicePressureUnit]);
            Assert.Equal(20000, received[DeviceCommand.Commands.GetDeviceMeasuringRange]);
            Assert.InRange((int)received[DeviceCommand.Commands.GetDeviceBatterySate], 5, 95);
            Assert.Equal(DateTime.Today, received[DeviceCommand.Commands.GetDeviceDate]);
            Assert.Equal(1, ((DateTime)received[DeviceCommand.Commands.GetDeviceTime]).Year);
            Assert.EndsWith("#1", (string)received[DeviceCommand.Commands.GetDeviceTemperature]);
            Assert.Equal(0.1m, received[DeviceCommand.Commands.GetDeviceTolerance]);
        }
    }
}
