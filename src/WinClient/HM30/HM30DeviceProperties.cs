/*
 * Builds the default set of HM30 device settings and tracks whether each one has been edited.
 * GetDefaults makes one HM30DeviceProperty per setting. Each holds a list of
 * HM30DevicePropertyValue entries that pair a code with a display text and a command string.
 * GetDefaults then calls Initialize with a preset code, so Value and OriginalValue start equal and
 * IsDirty starts false. Later writes to Value recompute IsDirty against OriginalValue, and
 * DisplayValue maps the current code back to its text.
 */
using GardeRo.Calibrator;
using System.Collections.Generic;
using System.Linq;

namespace GardeRo.WinClient.HM30
{
    /// <summary>
    /// Factory class to prepopulate device properties
    /// </summary>
    public static class HM30DevicePropertyFactory
    {
        /// <summary>
        /// returns the default preset HM30 device properties
        /// </summary>
        public static List<HM30DeviceProperty> GetDefaults()
        {
            // Receives nine properties in a fixed order: pressure, temperature, humidity, height,
            // time unit, operating time, saving interval, baud rate and mixed mode.
            var retval = new List<HM30DeviceProperty>();

            // Codes are only unique within one list; "0" and "1", for example, recur across
            // several properties. So a code only means something together with the property that
            // owns it.
            var values = new List<HM30DevicePropertyValue>();
            values.Add(new HM30DevicePropertyValue("010", "hPa", "setunit hpa"));
            values.Add(new HM30DevicePropertyValue("011", "mmHg", "setunit mmhg"));
            values.Add(new HM30DevicePropertyValue("100", "inH2O", "setunit inh2o"));
            values.Add(new HM30DevicePropertyValue("101", "inHg", "setunit inhg"));
            values.Add(new HM30DevicePropertyValue("110", "psia", "setunit psia"));
            values.Add(new HM30DevicePropertyValue("111", "mbar", "setunit mbar"));
            // PossibleValues must be set before Initialize is called. Initialize does not check
            // that its code exists in the list, but DisplayValue later needs a matching entry.
            var pressure = new HM30DeviceProperty() { PossibleValues = values, PropertyType = HM30DevicePropertyTypes.PressureUnit };
            // With "111", Value and OriginalValue both point at the mbar entry and IsDirty stays
            // false.
            pressure.Initialize("111");
            retval.Add(pressure);

            // A new list is assigned instead of clearing the old one, because the pressure
            // property still holds a reference to that list; clearing it would empty pressure's
            // values.
            values = new List<HM30DevicePropertyValue>();
            values.Add(new HM30DevicePropertyValue("0", "°F", "setunit f"));
            values.Add(new HM30DevicePropertyValue("1", "°C", "setunit c"));
            var temperature = new HM30DeviceProperty() { PossibleValues = values, PropertyType = HM30DevicePropertyTypes.TempUnit };
            temperature.Initialize("1");
            retval.Add(temperature);

            values = new List<HM30DevicePropertyValue>();
            values.Add(new HM30DevicePropertyValue("0", "%rH", "setunit rh"));
            values.Add(new HM30DevicePropertyValue("1", "%rF", "setunit rf"));
            var humidity = new HM30DeviceProperty() { PossibleValues = values, PropertyType = HM30DevicePropertyTypes.HumidityUnit };
            humidity.Initialize("1");
            retval.Add(humidity);

            values = new List<HM30DevicePropertyValue>();
            values.Add(new HM30DevicePropertyValue("0", "ft", "setunit ft"));
            values.Add(new HM30DevicePropertyValue("1", "m", "setunit m"));
            var height = new HM30DeviceProperty() { PossibleValues = values, PropertyType = HM30DevicePropertyTypes.HeightUnit };
            height.Initialize("1");
            retval.Add(height);

            values = new List<HM30DevicePropertyValue>();
            values.Add(new HM30DevicePropertyValue("0", "/hours", "setunit perh"));
            values.Add(new HM30DevicePropertyValue("1", "/minutes", "setunit permin"));
            var timeunit = new HM30DeviceProperty() { PossibleValues = values, PropertyType = HM30DevicePropertyTypes.TimeUnit };
            timeunit.Initialize("1");
            retval.Add(timeunit);

            values = new List<HM30DevicePropertyValue>();
            // Only five codes are defined here, so setting any other three-digit code on this
            // property makes DisplayValue fail.
            values.Add(new HM30DevicePropertyValue("011", "30 min.", "settimeout 30"));
            values.Add(new HM30DevicePropertyValue("100", "60 min.", "settimeout 60"));
            values.Add(new HM30DevicePropertyValue("101", "continous", "settimeout man"));
            values.Add(new HM30DevicePropertyValue("110", "1 min.", "settimeout 1"));
            values.Add(new HM30DevicePropertyValue("111", "10 min.", "settimeout 10"));
            var timeout = new HM30DeviceProperty() { PossibleValues = values, PropertyType = HM30DevicePropertyTypes.OperatingTime };
            // The preset "101" makes "continous" the starting text of this property.
            timeout.Initialize("101");
            retval.Add(timeout);

            values = new List<HM30DevicePropertyValue>();
            // Entries are listed in order of interval length, not of code. DisplayValue searches
            // by code, so list order does not change which text it returns.
            values.Add(new HM30DevicePropertyValue("1110", "1 s", "setrecint 1s"));
            values.Add(new HM30DevicePropertyValue("1111", "5 s", "setrecint 5s"));
            values.Add(new HM30DevicePropertyValue("0000", "10 s", "setrecint 10s"));
            values.Add(new HM30DevicePropertyValue("0001", "20 s", "setrecint 20s"));
            values.Add(new HM30DevicePropertyValue("0010", "30 s", "setrecint 30s"));
            values.Add(new HM30DevicePropertyValue("0011", "1 min", "setrecint 1m"));
            values.Add(new HM30DevicePropertyValue("0100", "2 min", "setrecint 2m"));
            values.Add(new HM30DevicePropertyValue("0101", "5 min", "setrecint 5m"));
            values.Add(new HM30DevicePropertyValue("0110", "10 min", "setrecint 10m"));
            values.Add(new HM30DevicePropertyValue("0111", "20 min", "setrecint 20m"));
            values.Add(new HM30DevicePropertyValue("1000", "30 min", "setrecint 30m"));
            values.Add(new HM30DevicePropertyValue("1001", "1 h", "setrecint 1h"));
            values.Add(new HM30DevicePropertyValue("1010", "3 h", "setrecint 3h"));
            values.Add(new HM30DevicePropertyValue("1011", "6 h", "setrecint 6h"));
            values.Add(new HM30DevicePropertyValue("1100", "24 h", "setrecint 24h"));
            values.Add(new HM30DevicePropertyValue("1101", "manuell", "setrecint man"));
            var savingsintervall = new HM30DeviceProperty() { PossibleValues = values, PropertyType = HM30DevicePropertyTypes.SavingIntervall };
            // The preset "1101" makes "manuell" the starting text.
            savingsintervall.Initialize("1101");
            retval.Add(savingsintervall);

            values = new List<HM30DevicePropertyValue>();
            values.Add(new HM30DevicePropertyValue("00", "1200 Baud", "setbaud 1200"));
            values.Add(new HM30DevicePropertyValue("01", "2400 Baud", "setbaud 2400"));
            values.Add(new HM30DevicePropertyValue("10", "4800 Baud", "setbaud 4800"));
            values.Add(new HM30DevicePropertyValue("11", "9600 Baud", "setbaud 9600"));
            var serialrate = new HM30DeviceProperty() { PossibleValues = values, PropertyType = HM30DevicePropertyTypes.BaudRate };
            // The preset "11" selects the 9600 Baud entry.
            serialrate.Initialize("11");
            retval.Add(serialrate);

            values = new List<HM30DevicePropertyValue>();
            // This list has no "00" entry, so that code has no text for this property.
            values.Add(new HM30DevicePropertyValue("01", "QNH", "setmixmode qnh"));
            values.Add(new HM30DevicePropertyValue("10", "Altitude", "setmixmode alti"));
            values.Add(new HM30DevicePropertyValue("11", "Baro", "setmixmode baro"));
            var mixedmode = new HM30DeviceProperty() { PossibleValues = values, PropertyType = HM30DevicePropertyTypes.MixedMode };
            mixedmode.Initialize("11");
            retval.Add(mixedmode);

            // Every call builds new objects, so edits made to one returned list never show up in
            // the result of another call.
            return retval;
        }
    }

    /// <summary>
    /// Holds one selectable option; the constructor copies the three strings as given, without
    /// validation.
    /// </summary>
    public class HM30DevicePropertyValue
    {
        public HM30DevicePropertyValue(string code, string text, string command)
        {
            this.Code = code;
            this.Text = text;
            this.WriteCommand = command;
        }

        /// <summary>
        /// returns the code identifying the property value
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// the RS232 command to change the property value
        /// </summary>
        public string WriteCommand { get; set; }

        /// <summary>
        /// gets the human readable text of the property value
        /// </summary>
        public string Text { get; set; }
    }

    /// <summary>
    /// Helper Class to support OrginalValue and Dirty Flag in Properties
    /// </summary>
    public class HM30DeviceProperty
    {
        /// <summary>
        /// Backing field for Value; only Initialize and the Value setter write it.
        /// </summary>
        private string value;

        /// <summary>
        /// list of possible HM30DevicePropertyValues
        /// </summary>
        public List<HM30DevicePropertyValue> PossibleValues { get; set; }

        /// <summary>
        /// gets the original value of this property
        /// </summary>
        public string OriginalValue { get; private set; }

        /// <summary>
        /// true if the current value has changed from original
        /// </summary>
        public bool IsDirty { get; private set; }

        /// <summary>
        /// gets or sets the propertytype
        /// </summary>
        public HM30DevicePropertyTypes PropertyType { get; set; }

        /// <summary>
        /// initialize the property value resetting the dirty flag
        /// </summary>
        /// <param name="value"></param>
        public void Initialize(string value)
        {
            // Calling Initialize again makes the given code the new baseline, so later comparisons
            // for IsDirty use it instead of the earlier preset.
            this.value = value;
            this.OriginalValue = value;
            this.IsDirty = false;
        }

        /// <summary>
        /// gets or sets the property value
        /// </summary>
        public string Value
        {
            get { return this.value; }
            set
            {
                // Assigning the value the property already holds changes nothing, so IsDirty keeps
                // its current state.
                if (this.value != value)
                {
                    this.value = value;
                    // IsDirty is recomputed on every change instead of being set once. Example:
                    // original "111", set "010" gives true; setting "111" again gives false.
                    this.IsDirty = value != this.OriginalValue;
                }
            }
        }

        /// <summary>
        /// returns the value.text property instead of the value itself
        /// </summary>
        public string DisplayValue
        {
            get
            {
                // Returns the text of the first entry whose code equals Value. First throws
                // InvalidOperationException if no entry matches, which includes Value being null
                // before Initialize has run.
                return PossibleValues.Where(a => a.Code == Value).First().Text;
            }
        }
    }
}
