using System.Threading.Tasks;
using GardeRo.WinClient.Connections;

namespace GardeRo.WinClient.Commands
{
    /// <summary>
    /// Gerätebefehl: sendet über die Verbindung und liest die Antwort bis zum Endzeichen
    /// </summary>
    public class DeviceCommand : IDeviceCommand
    {
        public IDeviceConnection Connection { get; set; }

        /// <summary>
        /// Connection must be assigned before use; timeout and terminator are handed to the
        /// connection unchanged.
        /// </summary>
        protected Task<string> InternalExecute(string command, int timeout, string terminator)
        {
            return Connection.WriteAndReadAsync(command, timeout, terminator);
        }
    }
}
