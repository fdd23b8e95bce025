/*
 * Supplies the chart mode choices as pairs of localized name and mode; ToString returns the name,
 * so a list control can show an item directly.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using GardeRo.Calibrator;

namespace GardeRo.WinClient.HM30.Forms.Charting
{
    public class ChartModeItem
    {
        public ChartModeItem(string name, ChartMode chartmode)
        {
            this.Text = name;
            this.ChartMode = chartmode;
        }
        public ChartMode ChartMode { get; private set; }
        public string Text { get; private set; }

        public override string ToString()
        {
            return this.Text;
        }    
    }

    public class ChartModes
    {
        public static List<ChartModeItem> Items
        {
            get
            {
                return items;
            }
        }

        /// <summary>
        /// Builds a new two-item list on every call, leaving out the All mode.
        /// </summary>
        public static List<ChartModeItem> RecordItems
        {
            get
            {
                return new List<ChartModeItem>()
                {
                    new ChartModeItem(mGlobal.GetTxt("lblChartModeLimit"),ChartMode.Limit),
                    new ChartModeItem(mGlobal.GetTxt("lblChartModeFix"),ChartMode.Trend)
                };
            }
        }    

        /// <summary>
        /// Built once when the type is first used, with the texts looked up at that moment; Items
        /// hands out this same list.
        /// </summary>
        public static List<ChartModeItem> items = new List<ChartModeItem>()
        {
            new ChartModeItem(mGlobal.GetTxt("lblChartModeLimit"),ChartMode.Limit),
            new ChartModeItem(mGlobal.GetTxt("lblChartModeFix"),ChartMode.Trend),
            new ChartModeItem(mGlobal.GetTxt("lblChartModeAll"),ChartMode.All)
        };
    }
}
