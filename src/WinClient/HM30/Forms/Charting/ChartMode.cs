namespace GardeRo.WinClient.HM30.Forms.Charting
{
    /// <summary>
    /// Kalibrierungsgerätechart
    /// </summary>
    public enum ChartMode
    {
        /// <summary>
        /// Alle
        /// </summary>
        All,
        /// <summary>
        /// Trend
        /// </summary>
        Trend,
        /// <summary>
        /// Bereich
        /// </summary>
        Limit
    }
}
