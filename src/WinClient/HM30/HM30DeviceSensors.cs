using System;
using System.Collections.Generic;
using System.Drawing;
using GardeRo.Calibrator;

namespace GardeRo.WinClient.HM30
{
    public class HM30DeviceSensor
    {
        private Color color;

        /// <summary>
        /// gets or sets the visible state of the sensor
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// gets the key of the sensor
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// gets the labelkey of the sensor. Used for multilanguage support.
        /// </summary>
        public string LabelKey { get; set; }

        /// <summary>
        /// gets the unit of the sensor
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// gets or sets the color with which the sensor is diplayed in charts
        /// </summary>
        public Color Color
        {
            get { return this.color; }
            set
            {
                this.color = value;
                // Handlers receive null instead of EventArgs. The event is raised on every
                // assignment, even when the color is unchanged.
                if (ColorChanged != null)
                {
                    ColorChanged(this, null);
                }
            }
        }

        /// <summary>
        /// gets the number of decimal the units have
        /// </summary>
        public int Decimals { get; set; }

        /// <summary>
        /// gets the language spepecific label for this sensor
        /// </summary>
        public string Label
        {
            get
            {
                // Taken from LabelKey on every read rather than stored.
                return mGlobal.GetTxt(this.LabelKey);
            }
        }

        /// <summary>
        /// occurs when the color has been chagned
        /// </summary>
        public event EventHandler ColorChanged;

        public HM30DeviceSensor Clone()
        {
            // Shallow copy: the clone keeps the ColorChanged subscribers present at this point, so
            // changing its Color notifies the same handlers as the original. Later subscriptions
            // on either object do not carry over to the other.
            return (HM30DeviceSensor)this.MemberwiseClone();
        }
    }

    public static class HM30DeviceSensorFactory
    {
        /// <summary>
        /// returns the default preset HM30 sensors
        /// </summary>
        public static List<HM30DeviceSensor> GetDefaults
        {
            get
            {
                // Every read builds a new list of new sensor objects, so changes to one result
                // never show up in another. The colors set here raise no events because nothing
                // has subscribed yet.
                return new List<HM30DeviceSensor>()
                {
                    new HM30DeviceSensor(){ Color = Color.Green, Key = HM30DeviceSensorTypes.ALTI, LabelKey = "lblAltiSensor", Unit="m", Decimals = 0 },
                    new HM30DeviceSensor(){ Color = Color.Purple, Key = HM30DeviceSensorTypes.BARO, LabelKey="lblBaroSensor", Unit="mbar", Decimals = 1 },
                    new HM30DeviceSensor(){ Color = Color.Blue, Key = HM30DeviceSensorTypes.HUMI, LabelKey="lblHumiSensor", Unit="%rF", Decimals = 1 },
                    new HM30DeviceSensor(){ Color = Color.SandyBrown, Key = HM30DeviceSensorTypes.TEMP1, LabelKey="lblTemp1Sensor", Unit="°C", Decimals = 1 },
                    new HM30DeviceSensor(){ Color = Color.Red, Key = HM30DeviceSensorTypes.TEMP2, LabelKey="lblTemp2Sensor", Unit="°C", Decimals = 1 },
                    new HM30DeviceSensor(){ Color = Color.LightBlue, Key = HM30DeviceSensorTypes.QNH, LabelKey="lblQNHSensor", Unit="mbar", Decimals = 1 }
                };
            }
        }
    }
}
