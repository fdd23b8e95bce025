namespace GardeRo.WinClient.Commands
{
    /// <summary>
    /// Gerätebefehl mit Verbindung zum Gerät
    /// </summary>
    public interface IDeviceCommand
    {
        /// <summary>
        /// aktuelle Verbindung zum Gerät
        /// </summary>
        GardeRo.WinClient.Connections.IDeviceConnection Connection { get; set; }
    }
}
