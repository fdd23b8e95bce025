/*
 * Serial link at 9600 baud with ASCII text; the port opens itself on the first call that needs it.
 * Write, Read and WriteAndRead go through Try, which turns I/O, access, invalid-operation and
 * timeout exceptions into an empty string. WriteAndReadAsync runs the same Exchange on a pool
 * thread and lets those exceptions reach the caller. Exchange holds portLock so two exchanges
 * cannot interleave on the wire; Write and Read do not take that lock.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace GardeRo.WinClient.Connections
{
    /// <summary>
    /// Serial connection to a device; the port is opened on first use.
    /// The synchronous calls answer an empty string when the device does not answer or the port fails,
    /// the asynchronous call throws, as the HM30 commands expect.
    /// </summary>
    public class ComConnection : IDeviceConnection
    {
        /// <summary>
        /// Used as the port's read and write timeout and as the base wait that Exchange allows for
        /// an answer.
        /// </summary>
        private const int ReadTimeout = 1000;
        private readonly SerialPort port = new SerialPort();
        private readonly object portLock = new object();

        public ComConnection(string portName)
        {
            port.BaudRate = 9600;
            port.Encoding = Encoding.ASCII;
            port.ReadTimeout = ReadTimeout;
            port.WriteTimeout = ReadTimeout;
            SetPortName(portName);
        }

        public string ComPort
        {
            get { return port.PortName; }
        }

        public void SetPortName(string portName)
        {
            // A null or empty name keeps the current port, and the same name does nothing, so an
            // open port is not closed needlessly.
            if (string.IsNullOrEmpty(portName) || portName == port.PortName)
                return;
            // SerialPort refuses a new PortName while it is open, so the port is closed before the
            // name is changed.
            Close();
            port.PortName = portName;
        }

        public void Open()
        {
            if (!port.IsOpen)
                port.Open();
        }

        public void Close()
        {
            if (port.IsOpen)
                port.Close();
        }

        public void Write(string command)
        {
            Try(() =>
            {
                Open();
                port.Write(command);
                // Try maps this null to an empty string.
                return null;
            });
        }

        public string Read()
        {
            return Try(() =>
            {
                Open();
                return port.ReadExisting();
            });
        }

        public string WriteAndRead(string strSendData, int sleep)
        {
            // The answer is treated as complete once it ends with a carriage return.
            return WriteAndRead(strSendData, sleep, "\r");
        }

        public string WriteAndRead(string strSendData, int sleep, string terminator)
        {
            return Try(() => Exchange(strSendData, sleep, terminator));
        }

        public Task<string> WriteAndReadAsync(string strSendData, int sleep, string terminator)
        {
            return Task.Run(() => Exchange(strSendData, sleep, terminator));
        }

        /// <summary>
        /// Writes the command, waits, then reads until the answer ends with the terminator
        /// (TimeoutException when the device stays silent)
        /// </summary>
        private string Exchange(string command, int sleep, string terminator)
        {
            lock (portLock)
            {
                Open();
                // Stale bytes left from an earlier exchange are dropped so that the answer belongs
                // to this command.
                port.DiscardInBuffer();
                port.Write(command);
                if (sleep > 0)
                    Thread.Sleep(sleep);
                var answer = new StringBuilder();
                // The deadline starts after the sleep. For example, with sleep 200 the device gets
                // 1000 + 200 = 1200 ms more to finish; a negative sleep counts as 0, giving 1000
                // ms.
                var deadline = DateTime.Now.AddMilliseconds(ReadTimeout + Math.Max(sleep, 0));
                // Text keeps accumulating until the whole answer ends with the terminator, so
                // several chunks may be joined before the loop stops.
                while (!answer.ToString().EndsWith(terminator))
                {
                    // The deadline is checked only while no bytes are waiting, so a device that
                    // keeps sending keeps the loop alive.
                    if (port.BytesToRead > 0)
                        answer.Append(port.ReadExisting());
                    else if (DateTime.Now > deadline)
                        throw new TimeoutException("No answer to " + command.Trim());
                    else
                        Thread.Sleep(10);
                }
                return answer.ToString();
            }
        }

        private string Try(Func<string> action)
        {
            try
            {
                return action() ?? "";
            }
            catch (Exception ex)
            {
                // Any other exception is rethrown unchanged by the bare throw, which keeps its
                // stack trace.
                if (ex is IOException || ex is UnauthorizedAccessException || ex is InvalidOperationException || ex is TimeoutException)
                    return "";
                throw;
            }
        }
    }
}
