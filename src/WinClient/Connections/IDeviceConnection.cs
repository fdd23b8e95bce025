namespace GardeRo.WinClient.Connections
{
    using System.IO.Ports;
    using System.Threading.Tasks;

    using GardeRo.WinClient.Properties;

    /// <summary>
    /// Device communication interface.
    /// </summary>
    public interface IDeviceConnection
    {
        /// <summary>
        /// Opens the connection to the device.
        /// </summary>
        void Open();

        /// <summary>
        /// Closes the connection to the device.
        /// </summary>
        void Close();


        /// <summary>
        /// Reads a number of bytes, until the response encoding is complete.
        /// </summary>
        /// <returns>
        /// The read string.
        /// </returns>
        string Read();

        /// <summary>
        /// Writes the given text to the device
        /// </summary>
        /// <param name="command">
        /// The command.
        /// </param>
        void Write(string command);

        /// <summary>
        /// Sets the name of the port.
        /// </summary>
        /// <param name="portName">
        /// The name of the port to use
        /// </param>
        void SetPortName(string portName);


        /// <summary>
        /// Writes the given text to the device and reads the response
        /// </summary>
        /// <param name="strSendData">
        /// The command.
        /// </param>
        /// <param name="sleep">
        /// Pause between request and reading response
        /// </param>
        /// <returns>
        /// The read string.
        /// </returns>
        string WriteAndRead(string strSendData, int sleep, string terminator);

        /// <summary>
        /// Writes the given text to the device and reads the response
        /// </summary>
        /// <param name="strSendData">
        /// The command.
        /// </param>
        /// <param name="sleep">
        /// Pause between request and reading response
        /// </param>
        /// <returns>
        /// The read string.
        /// </returns>
        Task<string> WriteAndReadAsync(string strSendData, int sleep, string terminator);
    }
}
