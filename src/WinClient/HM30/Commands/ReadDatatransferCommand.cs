/*
 * Downloads every stored record in one tab-separated reply and turns each record into a list of
 * timestamped sensor values. A record is a start line with date, time and sample interval, a
 * sensor line of KEY[UNIT] entries, then one line per sample up to "record stopped" or "record
 * end". ParseValue trims each field and ParseSeconds converts the interval; nothing is parsed
 * unless the last field reads "ok".
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace GardeRo.WinClient.HM30.Commands
{
    public class ReadDatatransferCommand : HM30DeviceCommand
    {
        public async Task<List<List<HM30DeviceMeasurementValue>>> Execute()
        {
            var buffer = await Execute("readrecord", noparse: true, terminator: "\tok*13\r");

            List<List<HM30DeviceMeasurementValue>> values = new List<List<HM30DeviceMeasurementValue>>();

            // Splitting on tabs gives one field per device line; the part before the first tab is
            // dropped.
            var lines = buffer.Split('\t').Skip(1).ToArray();

            // check trailer
            if (ParseValue(lines.Last()) == "ok")
            {
                // Each pass consumes one record; the loop stops when the next field is "record
                // end" or the "ok" trailer.
                while (ParseValue(lines.First()) != "record end" && ParseValue(lines.First()) != "ok")
                {
                    var line = new List<HM30DeviceMeasurementValue>();
                    values.Add(line);

                    // # erste zeile record Startdatum und Startzeit Format ist d.m.Y H:m:s
                    var startprofile = ParseValue(lines.First());
                    var startparts = startprofile.Split(' ');

                    var start = DateTime.ParseExact(startparts.First()+" "+startparts.Skip(1).First(), "d.M.yyyy H:m:s", CultureInfo.InvariantCulture);
                    // The third and fourth tokens give the sample interval, e.g. "2 m" yields 120;
                    // any unit other than h or m counts as seconds.
                    var ticks = ParseSeconds(startparts.Skip(2).First(), startparts.Skip(3).First());

                    lines = lines.Skip(1).ToArray();

                    // # zweite zeile SENSORKEYS ["UNIT"]
                    var buf = ParseValue(lines.First());

                    var sensors = new Dictionary<int, string>();
                    var units = new Dictionary<int, string>();

                    var lineparts = buf.Split(' ');
                    for (int p = 0; p < lineparts.Count(); p++)
                    {
                        var part = lineparts[p];
                        // Position p keys both dictionaries, so the n-th value on a sample line
                        // belongs to the n-th sensor.
                        var s = part.IndexOf("[");
                        var e = part.IndexOf("]");

                        sensors.Add(p, part.Substring(0, s));
                        units.Add(p, part.Substring(s + 1, e - s - 1).Replace("?","°"));
                    }

                    lines = lines.Skip(1).ToArray();

                    // # profile values
                    buf = ParseValue(lines.First());
                    int count = 0;
                    while (buf != "record stopped" && buf != "record end")
                    {
                        int sensorIndex = 0;
                        // Values are taken from the front of the line one at a time until nothing
                        // is left.
                        while (!string.IsNullOrWhiteSpace(buf))
                        {
                            string end = "out of range";
                            string val = buf;
                            if (buf.IndexOf(" ") != -1)
                            {
                                val = buf.Substring(0, buf.IndexOf(" "));
                            }

                            // "out of range" contains spaces, so it is taken as one whole token
                            // instead of only its first word.
                            if(buf.StartsWith(end))
                            {
                                val=end;
                            }

                            var mval = new HM30DeviceMeasurementValue();
                            mval.SensorKey = sensors[sensorIndex];
                            mval.Unit = units[sensorIndex];
                            // Sample time is start plus interval times row index: with a 30 second
                            // interval the third row (count 2) lands 60 seconds after the start.
                            mval.Time = start.AddSeconds(ticks * count);
                            mval.Value = null;

                            line.Add(mval);

                            decimal v;
                            // Tokens that are not numbers, such as "out of range", keep Value
                            // null; en-US reads a dot as the decimal separator.
                            if (decimal.TryParse(val, NumberStyles.Any, new CultureInfo("en-US"), out v))
                            {
                                mval.Value = v;
                            }
                                                           
                            // Drops the consumed token and the spaces after it so the next pass
                            // reads the next column.
                            buf = buf.Substring(val.Length,buf.Length-val.Length).Trim();

                            sensorIndex++;
                        }

                        lines = lines.Skip(1).ToArray();
                        buf = ParseValue(lines.First());

                        count++;
                    }

                    // Skips the "record stopped" or "record end" line that closed the sample loop.
                    lines = lines.Skip(1).ToArray();
                    buf = ParseValue(lines.First());
                }
            }
            return values;
        }

        private string ParseValue(string data)
        {
            // Fields may carry a suffix after "*"; only the trimmed part before it is kept.
            return data.Split('*').First().Trim();
        }

        private int ParseSeconds(string time, string unit)
        {
            var val = int.Parse(time);
            if (unit == "h")
            {
                return val * 60 * 60;
            }
            else if (unit == "m")
            {
                return val*60;
            }
            //else s
            return val;
        }
    }
}
