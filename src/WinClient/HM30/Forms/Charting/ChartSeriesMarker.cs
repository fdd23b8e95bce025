/*
 * Provides a chart series for one measured sensor: points are appended as values arrive, trimmed
 * to a point limit, and tagged with alarm, maximum and minimum markers. ChartSeriesMarker ties a
 * DataPoint to its label, tooltip and source value so the marker can be restyled or moved onto a
 * rebuilt point. AddPoint adds the point, calls ApplyMaxPoints to trim or thin the series, records
 * new alarms and peaks, then SetMarkers draws the labels; the enable setters and the sensor's
 * color event reuse ResetMarker and SetMarkers. In Trend mode thinning rebuilds the points from
 * the sensor's stored values, which is why markers also keep their value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using GardeRo.WinClient.HM30.Measurements;

namespace GardeRo.WinClient.HM30.Forms.Charting
{ 
#region HM30ChartSeries
public class ChartSeriesMarker
    {
        public DataPoint Point { get; set; }
        public string Label { get; set; }
        public string Tooltip { get; set; }
        public HM30MeasurementValue Value { get; set; }

        public ChartSeriesMarker(DataPoint point, string label, string tooltip, HM30MeasurementValue value)
        {
            Point = point;
            Label = label;
            Tooltip = tooltip;
            Value = value;
        }        
    }

    public class SensorChartSeries : Series
    {
        /// <summary>
        /// Zero or below means no limit; ApplyMaxPoints does nothing then.
        /// </summary>
        private int MaxPoints = -1;       
        private int FixPointCounter = 1;
        private bool enableMinMaxMarker;
        private bool enableAlarmMarkers;
                
        public HM30DeviceSensor Sensor { get; private set; }
        public HM30MeasurementSensor MeasurementSensor { get; private set; }
        public List<ChartSeriesMarker> Alarms { get; set; }
        public ChartSeriesMarker Max { get; set; }
        public ChartSeriesMarker Min { get; set; }
        private ChartMode ChartMode { get; set; }
        public DateTime First { get; private set; }
        public DateTime Last { get; private set; }

        /// <summary>
        /// The series is named after the sensor key; Limit mode keeps MaxPoints at -1, so nothing
        /// is trimmed until SetMaxPoints sets a limit.
        /// </summary>
        public SensorChartSeries(HM30MeasurementSensor sensor, ChartMode mode, int maxPoints)
	        : base(sensor.Sensor.Key)
        {
            Sensor = sensor.Sensor;
            MeasurementSensor = sensor;
            ChartMode = mode;

            if (mode != ChartMode.Limit)
            {
                MaxPoints = maxPoints;
            }

            Alarms = new List<ChartSeriesMarker>();

            enableMinMaxMarker = true;
            enableAlarmMarkers = true;

            // Temperature and humidity series are drawn against the secondary Y axis.
            if (Sensor.Key== HM30DeviceSensorTypes.TEMP1 || Sensor.Key == HM30DeviceSensorTypes.TEMP2 ||Sensor.Key == HM30DeviceSensorTypes.HUMI)
            {
                YAxisType = AxisType.Secondary;
            }

            // #VALY and #VALX are chart keywords replaced by each point's Y and X value; the X
            // value uses the application's date-time format.
            ToolTip = Sensor.Label + ": #VALY " + Sensor.Unit + " \r\n" + Calibrator.mGlobal.GetTxt("lblMeasurePoint") + ":  #VALX" + GardeRo.Calibrator.DateExtensions.GetDateTimeFormatString();
            ChartType = SeriesChartType.Line;
            XValueType = ChartValueType.DateTime;
            Color = Sensor.Color;

            // set event
            Sensor.ColorChanged += new EventHandler(Sensor_ColorChanged);
        }


        /// <summary>
        /// Keeps the line and every marker's label border in the sensor's current color.
        /// </summary>
        private void Sensor_ColorChanged(object sender, EventArgs e)
        {
            Color = Sensor.Color;
            SetPointColor(Max);
            SetPointColor(Min);
            foreach (ChartSeriesMarker marker in Alarms)
            {
                SetPointColor(marker);
            }
        }

        private void SetPointColor(ChartSeriesMarker marker)
        {
            if (marker != null)
            {                
                marker.Point.LabelBorderColor = Sensor.Color;
            }
        }

        #region public method

        /// <summary>
        /// Clears the min and max labels, then SetMarkers draws them again only if enabled; alarm
        /// labels are redrawn as well.
        /// </summary>
        public bool EnableMinMaxMarker
        {
            set
            {
                enableMinMaxMarker = value;
                this.ResetMarker(Max);
                this.ResetMarker(Min);
                SetMarkers();
            }
        }

        /// <summary>
        /// Same pattern for alarms: every alarm point is cleared before SetMarkers redraws whatever
        /// is enabled.
        /// </summary>
        public bool EnableAlarmMarkers
        {
            set
            {
                enableAlarmMarkers = value;
                foreach (ChartSeriesMarker marker in Alarms)
                {
                    this.ResetMarker(marker);
                }
                SetMarkers();
            }
        }

        /// <summary>
        /// Applies the new limit at once, with chart updates suspended while points are removed or
        /// rebuilt.
        /// </summary>
        public void SetMaxPoints(int maxpoints)
        {
			this.MaxPoints = maxpoints;
			
            this.ApplyMaxPoints(true);
        }

        /// <summary>
        /// invalidate is false when the caller, such as AddPoint, has already suspended updates.
        /// </summary>
        private void ApplyMaxPoints(bool invalidate)
        {
            if(this.MaxPoints > 0)
            {
                if ( invalidate )  
                {
                    Points.Invalidate();
                    Points.SuspendUpdates();
                }

                // Outside Trend mode the oldest points are dropped: with a limit of 100, adding
                // the 101st point removes the first.
                if (this.ChartMode != ChartMode.Trend)
                {
                    while (Points.Count > this.MaxPoints)
                    {
                        Points.RemoveAt(0);
                    }
                }
                else
                {
                    // Trend mode keeps the whole time range but thins it, rebuilding the series
                    // once the point count reaches about one and a half times the limit.
                    if ((int)Math.Round((float)Points.Count / (float)this.MaxPoints) > 1)
                    {
                        Points.Clear();

                        // get new maximum points
                        int count = 0;
                        int lengthValues = this.MeasurementSensor.Values.Count();
                        // Every pointsShowing-th value is kept: 151 values with a limit of 100
                        // give round(1.51) = 2, so every second value stays.
                        int pointsShowing = (int)Math.Round((float)lengthValues / (float)this.MaxPoints);

                        foreach (HM30MeasurementValue value in this.MeasurementSensor.Values)
                        {
                           // Markers that belong to this value; their points are kept and rebound
                           // because Clear discarded the old DataPoint objects.
                           var markers = this.Alarms.Concat(new[] { this.Max, this.Min }).Where(m => m != null && m.Value == value).ToList();
                           // suppress the following points   or add last point, keep the marked points
                           if (count % pointsShowing == 0 || lengthValues-1 == count || markers.Any())
                            {
                                int index = Points.AddXY(value.Time, value.Value);
                                markers.ForEach(m => m.Point = Points[index]);
                            }
							
                            count++;
                        }
                    }
                }

                if ( invalidate) Points.ResumeUpdates();
            }
        }

        /// <summary>
        /// Appends one value and updates the point limit, time span, alarm and peak markers;
        /// validate false skips the limit.
        /// </summary>
        public void AddPoint(HM30MeasurementValue value,bool validate)
        {
            // suspend refresh points
            Points.Invalidate();
            Points.SuspendUpdates();

            // create point
            int index=Points.AddXY(value.Time, value.Value);
			DataPoint point = Points[index];
            
            // fit point count
            if ( validate ) this.ApplyMaxPoints(false);
            point = Points[Points.Count - 1];   // the trend mode may have built the points anew

            Points.ResumeUpdates();

            // set test time
            First = DateTime.FromOADate(this.Points.ToList().First().XValue);
            Last = value.Time;

            // add alarm
            if (value.ValidationResults.Any(a => a.Type == Measurements.Validation.HM30MeasurementValidationType.Alarm && a.IsNew))
            {
                string title = string.Empty;
                foreach (var result in value.ValidationResults)
                {
                    title += result.ShortText + ": ";
                }
                title += this.Sensor.Label + " " + value.Value + " " + this.Sensor.Unit;

                this.Alarms.Add(new ChartSeriesMarker(point, "!", title, value));               
            }

            // add min max             
            // set max marker
            if (this.Max == null || point.YValues.First() > this.Max.Point.YValues.First())
            {
                if (value == value.MeasurementSensor.Max)
                {
                    ResetMarker(this.Max);
                    string maxtext= PeakMarkerText("lblSensorMax",value);
                    this.Max = new ChartSeriesMarker(point, Calibrator.mGlobal.GetTxt("lblSensorMax"),maxtext, value);
                }
            }

            // set min marker
            if (this.Min == null || point.YValues.First() < this.Min.Point.YValues.First())
            {
                // Same rule for the minimum: a lower point becomes the min marker only if its
                // value is the sensor's recorded minimum.
                if (value == value.MeasurementSensor.Min)
                {
                    ResetMarker(this.Min);
                   string mintext= PeakMarkerText("lblSensorMin",value);
                    this.Min = new ChartSeriesMarker(point,Calibrator.mGlobal.GetTxt("lblSensorMin"),mintext, value);
                }
            }
           
            
            SetMarkers();
        }

        private string PeakMarkerText(string label, HM30MeasurementValue value)
        {
            return Calibrator.mGlobal.GetTxt(label) + " "+Sensor.Label + " " + value.Value + " " + this.Sensor.Unit;
        }

        /// <summary>
        /// Hides a marker's circle and label; a label shared with another marker goes too, so
        /// callers follow with SetMarkers.
        /// </summary>
        private void ResetMarker(ChartSeriesMarker marker)
        {
            if (marker != null)
            {
                marker.Point.MarkerStyle = MarkerStyle.None;
                marker.Point.Label = null;
            }
        }

        /// <summary>
        /// Alarms are drawn first, then max, then min, so on a shared point the later labels end up
        /// in front.
        /// </summary>
        private void SetMarkers()
        {
            if (enableAlarmMarkers)
            {
                foreach (ChartSeriesMarker marker in Alarms)
                {
                    SetMarker(marker);
                }
            }

            if (enableMinMaxMarker)
            {
                if (MeasurementSensor.Min != null && MeasurementSensor.Max != null)
                {
                    decimal? min = MeasurementSensor.Min.Value;
                    decimal? max = MeasurementSensor.Max.Value;
                    // A constant series, where min equals max, shows no min or max labels.
                    if (min != max)   // not equal
                    {
                        if (this.Max != null)
                            SetMarker(this.Max);

                        if (this.Min != null)
                            SetMarker(this.Min);
                    }
                }
            }
        }

        private void SetMarker(ChartSeriesMarker marker)
        {
            var point = marker.Point;

            point.MarkerBorderWidth = 1;
            point.MarkerBorderColor = System.Drawing.Color.Black;
            point.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            point.LabelBorderDashStyle = ChartDashStyle.Solid;
            point.LabelBorderWidth = 1;
            point.LabelBorderColor = Sensor.Color;
            point.LabelBackColor = System.Windows.Forms.Control.DefaultBackColor;

            // A free point, or one already showing this label, gets the label and a fresh tooltip;
            // otherwise both are put in front of the existing ones, and the Contains check keeps
            // repeated SetMarkers calls from stacking the same label.
            if (string.IsNullOrWhiteSpace(point.Label) || point.Label.Contains(marker.Label))
            {
                point.Label = marker.Label;
                point.LabelToolTip = marker.Tooltip + "\r\n" + Calibrator.mGlobal.GetTxt("lblMeasurePoint") + ": " + GardeRo.Calibrator.DateExtensions.ToTimeDateString(marker.Value.Time);
            }
            else
            {
                
                point.Label = marker.Label + " " + point.Label;
                point.LabelToolTip = marker.Tooltip + "\r\n" + point.LabelToolTip;
            }            
        }

        #endregion
    }    
    #endregion
}
