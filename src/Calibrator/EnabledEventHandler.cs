namespace GardeRo.Calibrator
{
    /// <summary>
    /// Meldet, ob ein Element aktiviert werden soll
    /// </summary>
    public delegate void EnabledEventHandler(bool Enabled);
}
