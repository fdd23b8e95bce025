/*
 * Talks to a serial device through a BackgroundWorker. StartCommQueue hands the port and a command
 * list to the worker, and ProcessCommandList sends the commands one by one, decodes the replies
 * and reports each outcome through ReportProgress. The progress handler removes confirmed commands
 * from the same list and raises DataReceived. Replies carry a '*' and an additive checksum that
 * ValidateChecksum and GetChecksum verify. CancelCommunication clears the list and can ask for the
 * port to be closed once the worker reports or ends.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GardeRo.WinClient.Connections;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

#endregion

namespace GardeRo.Calibrator
{
    public class DeviceCommunication
    {
        /// <summary>
        /// DoWork runs on a pool thread. ProgressChanged and RunWorkerCompleted are raised on the
        /// starting thread when it has a synchronization context, such as a Windows Forms UI
        /// thread.
        /// </summary>
        private readonly BackgroundWorker _DataComm = new BackgroundWorker();
        protected ComConnection _CommSP;
        /// <summary>
        /// Set by CancelCommunication and reset by StartCommQueue. The progress and completed
        /// handlers read it to decide whether to close the port.
        /// </summary>
        private bool _bolCloseConnection;
        /// <summary>
        /// Static, so the retry count used by SendData is shared by every instance.
        /// </summary>
        private static int _intNumTries;
        /// <summary>
        /// This is the same list object the worker processes. The worker and the progress handler
        /// both remove from it, and CancelCommunication clears it.
        /// </summary>
        private DeviceCommand.CommandList _Commands;

        public DeviceCommunication(CommPortType CommPortType, string CommPortName)
        {
            _DataComm.DoWork += _DataComm_DoWork;
            _DataComm.ProgressChanged += _DataComm_ProgressChanged;
            _DataComm.RunWorkerCompleted += _DataComm_RunWorkerCompleted;


            if (CommPortType == CommPortType.Serial)
            {
                _CommSP = new ComConnection(CommPortName);
            }
            else
            {
                // Only serial connections exist, so any other value stops construction.
                throw new Exception("CommPortType not supported!");
            }
        }

        /// <summary>
        ///     Liefert den aktuellen Port zurück
        /// </summary>
        public string PortName
        {
            get { return _CommSP.ComPort; }
        }

        public event DataReceivedEventHandler DataReceived;

        public event ExceptionEventHandler Exception;

        /// <summary>
        ///     Ausgabe ergibt false wenn der Kommunikationsthread nicht aktiv ist
        /// </summary>
        public bool IsBusy
        {
            get { return _DataComm.IsBusy; }
        }

        public DeviceCommand.CommandList Commands
        {
            get { return _Commands; }
        }

        /// <summary>
        ///     Setzt den Port
        /// </summary>
        public void SetCommPort(string CommPortName)
        {
            if (IsBusy)
            {
                _DataComm.CancelAsync();
                do
                {
                    // DoEvents keeps the message loop running while waiting, so the worker's
                    // progress and completed handlers can still run and the worker can finish.
                    Application.DoEvents();
                    Thread.Sleep(100);
                } while (IsBusy);
            }
            _CommSP.SetPortName(CommPortName);
        }

        /// <summary>
        ///     Schliessen des Ports
        /// </summary>
        public void ClosePort()
        {
            CancelCommunication(true);
            // If the worker is still running, the port is closed later by the progress or
            // completed handler, because _bolCloseConnection is now set.
            if (!IsBusy)
            {
                _CommSP.Close();
            }
        }

        /// <summary>
        ///     Abbruch wird an Kommunikationsthread gesendet.
        ///     Die Liste der Nachrichten wird gelöscht
        /// </summary>
        public void CancelCommunication(bool CloseConnection)
        {
            try
            {
                _bolCloseConnection = CloseConnection;
                _DataComm.CancelAsync();
                Thread.Sleep(100);
                // Clearing the shared list ends the worker's outer loop even if it has not yet
                // checked for cancellation. Before the first StartCommQueue the list is null, and
                // the resulting exception is caught and ignored.
                _Commands.Clear();
            }
            catch (Exception)
            {
            }
        }

        public bool StartCommQueue(DeviceCommand.CommandList Commands, bool WaitingUntilReady)
        {
            // Without waiting, a busy worker means the list is refused and false is returned. With
            // waiting, the call blocks in a DoEvents loop until the previous run has finished.
            if (WaitingUntilReady || IsBusy == false)
            {
                if (WaitingUntilReady && IsBusy)
                {
                    do
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    } while (IsBusy);
                }

                // The close request of an earlier cancel is dropped, so it cannot close the port
                // during the new run.
                _bolCloseConnection = false;
                _Commands = Commands;
                // The port and list travel as an object array that DoWork unpacks in the same
                // order.
                object[] argument = {_CommSP, Commands};
                _DataComm.WorkerReportsProgress = true;
                _DataComm.WorkerSupportsCancellation = true;
                _DataComm.RunWorkerAsync(argument);
                return true;
            }
            return false;
        }

        private void _DataComm_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var arguments = (object[]) e.Argument;
                ProcessCommandList((ComConnection) arguments[0], (DeviceCommand.CommandList) arguments[1], _DataComm);
            }
            catch (Exception ex)
            {
                // Exceptions from the port or from decoding end the run and are raised through
                // Exception on the worker thread. Without a subscriber they are dropped.
                if (Exception != null)
                {
                    Exception(ex);
                }
            }
        }

        private void _DataComm_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // UserState is the three-element array of command, state and data built in
            // ProcessCommandList.
            var arguments = (object[]) e.UserState;
            var Command = (DeviceCommand.Commands) Conversions.ToInteger(arguments[0]);
            var CState = (CommState) Conversions.ToInteger(arguments[1]);

            if (CState == CommState.OK)
            {
                // In the default branch the worker has already removed the command before
                // reporting. For interval measurements, the first OK report takes the running
                // command out of the list while the worker keeps reading.
                _Commands.Remove(Command);
            }

            if (DataReceived != null)
            {
                DataReceived(Command, CState, arguments[2]);
            }

            if (_bolCloseConnection)
            {
                _CommSP.Close();
            }
        }

        /// <summary>
        ///     Ein beim Abbruch verlangtes Schliessen des Ports, auch wenn kein Fortschritt mehr gemeldet wurde
        /// </summary>
        private void _DataComm_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_bolCloseConnection)
            {
                _CommSP.Close();
            }
        }


        /// <summary>
        ///     Wird aufgerufen, wenn Commandoliste verarbeitet wird
        /// </summary>
        private static void ProcessCommandList(ComConnection CommSP, DeviceCommand.CommandList Commands,
            BackgroundWorker DataComm)
        {
            // Holds the time of the first failure in the current run of connection errors; any OK
            // reply clears it.
            DateTime? dteCommunicationStrike = null;

            DeviceCommand.Commands Command = DeviceCommand.Commands.GetDeviceIdentity;
            // The initial count drives the progress percent: with 4 commands and 1 left, 100 -
            // 1*100/4 = 75. A list that is empty at the start never enters the loop.
            var intNumCommands = Commands.Count;
            var intNumTries = 0;

            // There is a 50 ms pause between commands. It is set to 0 after GetIntervalPressure5
            // and keeps that value until another default-branch command sets it back.
            var intSleepTime = 50;
            var intNumInterval = 0;
            decimal? decTemperature = null;

            // A failed command stays at index 0 and is sent again on the next pass. The loop ends
            // only when the list is empty or cancellation is requested.
            while (Commands.Count > 0 && DataComm.CancellationPending == false)
            {
                Command = Commands[0];
                // Pressure Messung ist eine Endlose Schleife
                if (Command == DeviceCommand.Commands.GetIntervalPressure10 ||
                    Command == DeviceCommand.Commands.GetIntervalPressure25 ||
                    Command == DeviceCommand.Commands.GetIntervalPressureStop)
                {
                    //Temperature lesen
                    object strData = null;
                    // The temperature is read before streaming starts and parsed with en-US rules,
                    // so '.' is the decimal separator. A failed read keeps the previous value.
                    if (SendData(CommSP, DeviceCommand.Commands.GetDeviceTemperature, 150, ref strData) ==
                        CommState.OK)
                    {
                        decimal ret;
                        if (
                            decimal.TryParse(strData.ToString(), NumberStyles.Any,
                                new CultureInfo("en-US").NumberFormat, out ret))
                        {
                            decTemperature = ret;
                        }
                    }

                    var bolCoerce = true;
                    var bolStop = false;
                    var strCommand = DeviceCommand.CommandOrders[Command];
                    // The command is written once; the device then delivers readings that are
                    // collected once per second below.
                    CommSP.Write(strCommand);
                    // Endlosschleife für kontinuierliche Messungen
                    do
                    {
                        string strResult = null;
                        // nach 60 Sekunden muss gestoppt werden
                        if (intNumInterval >= 60)
                        {
                            CommSP.Write(DeviceCommand.CommandOrders[DeviceCommand.Commands.GetIntervalPressureStop]);
                            Thread.Sleep(150);
                            strResult = CommSP.Read();
                            //Temperature lesen
                            object Sresult = null;
                            if (SendData(CommSP, DeviceCommand.Commands.GetDeviceTemperature, 150, ref Sresult) ==
                                CommState.OK)
                            {
                                decimal ret;
                                if (
                                    decimal.TryParse(Sresult.ToString(), NumberStyles.Any,
                                        new CultureInfo("en-US").NumberFormat, out ret))
                                {
                                    decTemperature = ret;
                                }
                            }
                            intNumInterval = 0;
                            CommSP.Write(DeviceCommand.CommandOrders[Command]);
                        }
                        intNumInterval++;
                        Thread.Sleep(1000);
                        strResult = CommSP.Read();
                        // A reply counts when it is non-empty, not an echo of the command and free
                        // of an er- code. If none of its lines passes the checksum and parse, it
                        // yields no values and nothing is reported.
                        if (!string.IsNullOrEmpty(strResult) && strResult != strCommand &&
                            strResult.IndexOf("er-") == -1)
                        {
                            var dat = new IntervalData();
                            dat.Data = DecodeMeasurementSeriesData(strResult);
                            dat.Temperature = decTemperature;
                            if (dat.Data.Length > 0)
                            {
                                var arguments = new object[] {Command, CommState.OK, dat};
                                DataComm.ReportProgress(100 - Convert.ToInt32(Commands.Count*100/intNumCommands),
                                    arguments);
                            }
                        }
                        else
                        {
                            // Only a bad first reply aborts the loop and leaves the command queued
                            // for another attempt. Later bad replies are reported as
                            // WrongConnected while reading goes on.
                            if (bolCoerce)
                            {
                                bolStop = true;
                            }
                            var arguments = new object[] {Command, CommState.WrongConnected, null};
                            DataComm.ReportProgress(100 - Convert.ToInt32(Commands.Count*100/intNumCommands),
                                arguments);
                        }
                        if (bolCoerce) bolCoerce = false;
                    } while (!(bolStop || DataComm.CancellationPending ||
                               Command == DeviceCommand.Commands.GetIntervalPressureStop));
                    // The loop ends on a bad first reply, on cancellation, or after one pass for
                    // GetIntervalPressureStop, which thus sends the stop order and reads once. In
                    // every case but the bad first reply, the command is removed.
                    if (!bolStop)
                    {
                        Commands.Remove(Command);
                    }
                }
                else if (Command == DeviceCommand.Commands.GetLogginMemory)
                {
                    var bolCoerce = true;
                    var bolStop = false;
                    var bolEnd = false;
                    // Logger memory arrives in chunks. Each 5 s pass appends what was read until a
                    // chunk contains End, and then the whole text is parsed once.
                    var strCommand = DeviceCommand.CommandOrders[Command];
                    var strResult = "";
                    CommSP.Write(strCommand);
                    // Endlosschleife für kontinuierliche Messungen
                    do
                    {
                        // nach 5 Sekunden muss
                        Thread.Sleep(5000);
                        var buffer = CommSP.Read();
                        if (!string.IsNullOrEmpty(buffer) && buffer.IndexOf("End") > -1)
                        {
                            // End ist gefunden
                            strResult += buffer;
                            bolEnd = true;
                        }
                        else if (!string.IsNullOrEmpty(buffer) && buffer != strCommand && buffer.IndexOf("er-") == -1)
                        {
                            strResult += buffer;
                        }
                        else
                        {
                            // As with interval data, only a failure on the very first read aborts
                            // and keeps the command queued; later bad chunks are reported and
                            // reading continues.
                            if (bolCoerce)
                            {
                                bolStop = true;
                            }
                            var arguments = new object[] {Command, CommState.WrongConnected, null};
                            DataComm.ReportProgress(100 - Convert.ToInt32(Commands.Count*100/intNumCommands),
                                arguments);
                        }
                        if (bolCoerce) bolCoerce = false;
                    } while (!(bolEnd || bolStop || DataComm.CancellationPending));

                    if (bolEnd)
                    {
                        var LData = new List<LoggerData>();
                        // Hier die Werte decodieren
                        if (ValidateReceivedLoggerData(strResult, ref LData))
                        {
                            var arguments = new object[] {Command, CommState.OK, LData};
                            DataComm.ReportProgress(100 - Convert.ToInt32(Commands.Count*100/intNumCommands),
                                arguments);
                        }
                        else
                        {
                            var arguments = new object[] {Command, CommState.WrongData, null};
                            DataComm.ReportProgress(100 - Convert.ToInt32(Commands.Count*100/intNumCommands),
                                arguments);
                        }
                    }
                    // The command is also removed after cancellation without End, so it is not
                    // retried in that case.
                    if (bolStop == false)
                    {
                        Commands.Remove(Command);
                    }
                }
                else
                {
                    object Sresult = null;
                    object Result = null;

                    // GetIntervalPressure5 is polled with a shorter reply wait and no pause
                    // between polls.
                    var timeout = Command == DeviceCommand.Commands.GetIntervalPressure5 ? 140 : 150;
                    intSleepTime = Command == DeviceCommand.Commands.GetIntervalPressure5 ? 0 : 50;

                    var state = SendData(CommSP, Command, timeout, ref Sresult);

                    if (state == CommState.OK)
                    {
                        dteCommunicationStrike = null;
                        switch (Command)
                        {
                            case DeviceCommand.Commands.GetCurrentPressure:
                            case DeviceCommand.Commands.GetIntervalPressure5:
                                var decRet = default(decimal);
                                // A reply that does not parse still counts as OK with the value 0,
                                // because TryParse leaves 0 in decRet.
                                decimal.TryParse(Sresult.ToString(), NumberStyles.Any, new CultureInfo("en-US").NumberFormat,
                                    out decRet);
                                Result = decRet;
                                break;
                            case DeviceCommand.Commands.GetDeviceBatterySate:
                                var intRet = 0;
                                // An unparsable battery reply likewise becomes 0.
                                int.TryParse(Sresult.ToString(), out intRet);
                                Result = intRet;
                                break;
                            case DeviceCommand.Commands.GetDeviceDate:
                                // The date, time and identity decoders return null when the comma
                                // part count is not three, which turns the reply into WrongData
                                // below.
                                Result = DecodeDeviceDate(Sresult.ToString());
                                break;
                            case DeviceCommand.Commands.GetDeviceTime:
                                Result = DecodeDeviceTime(Sresult.ToString());
                                break;
                            case DeviceCommand.Commands.GetDeviceIdentity:
                                Result = DecodeDeviceId(Sresult.ToString());
                                break;
                            case DeviceCommand.Commands.GetDeviceMeasuringRange:
                                Result = DecodeDeviceMeasuringRange(Sresult.ToString());
                                break;
                            case DeviceCommand.Commands.GetDeviceTemperature:
                                var dec = default(decimal);
                                Result = dec;
                                // Result starts as the decimal 0, so an unparsable reply stays 0.
                                // A parsed one becomes a string of the value, '#' and the integer
                                // of TempUnitItem.TempUnit.Celsius.
                                if (decimal.TryParse(Sresult.ToString(), NumberStyles.Any,
                                    new CultureInfo("en-US").NumberFormat, out dec))
                                {
                                    Result = dec;
                                    Result += "#" + Convert.ToInt32(TempUnitItem.TempUnit.Celsius);
                                }
                                break;
                            case DeviceCommand.Commands.GetDeviceTolerance:
                                // Only the text before the first % is used, with quotes removed
                                // and parsed with invariant rules, so "0.1 %" gives 0.1. Without
                                // %, Result stays null and becomes WrongData; text that does not
                                // parse throws and ends the run.
                                if (Sresult.ToString().IndexOf("%") > -1)
                                {
                                    Result =
                                        Convert.ToDecimal(
                                            Sresult.ToString()
                                                .Split('%')[0].ToString()
                                                .Replace("\"", "")
                                                .Trim(), CultureInfo.InvariantCulture);
                                }
                                break;
                            case DeviceCommand.Commands.GetDevicePressureUnit:
                                Result = Sresult.ToString().Trim();
                                break;
                            case DeviceCommand.Commands.SetZero:
                            case DeviceCommand.Commands.ErasingLogginMemory:
                                Result = true;
                                break;
                            case DeviceCommand.Commands.GetLogginMemory:
                                Result = Sresult;
                                break;
                        }
                        // WrongData keeps the command queued but does not count toward the
                        // connection timeout below.
                        if (Result == null)
                        {
                            state = CommState.WrongData;
                            intNumTries++;
                        }
                    }
                    if (state == CommState.OK)
                    {
                        Commands.Remove(Command);
                        intNumTries = 0;
                    }
                    else if (state == CommState.NotConnected || state == CommState.NoCommunication ||
                             state == CommState.WrongConnected)
                    {
                        // Connection errors close the port only after they have lasted more than 3
                        // seconds since the first one. Until an OK reply clears the start time,
                        // every later failed pass closes it again.
                        if (dteCommunicationStrike == null)
                        {
                            dteCommunicationStrike = DateTime.Now;
                        }

                        if (DateTime.Now.Subtract(dteCommunicationStrike.Value).TotalSeconds > 3)
                        {
                            CommSP.Close();
                        }
                    }
                    var arg = new object[] {Command, state, Result};
                    // Every outcome of this branch is reported, including failures, with whatever
                    // Result holds.
                    DataComm.ReportProgress(100 - Convert.ToInt32(Commands.Count*100/intNumCommands), arg);
                }
                Thread.Sleep(intSleepTime);
            }
        }

        private static DateTime? DecodeDeviceDate(string strData)
        {
            // The parts are read as year, month and day. Non-numeric or out-of-range parts throw
            // and end the run.
            var arrValues = strData.Split(',');
            if (arrValues.Length == 3)
            {
                return new DateTime(Conversions.ToInteger(arrValues[0]), Conversions.ToInteger(arrValues[1]),
                    Conversions.ToInteger(arrValues[2]));
            }
            return null;
        }

        private static DateTime? DecodeDeviceTime(string strData)
        {
            var arrValues = strData.Split(',');
            if (arrValues.Length == 3)
            {
                // Only hour, minute and second carry meaning; the date part is DateTime's earliest
                // day.
                return new DateTime(1, 1, 1, Conversions.ToInteger(arrValues[0]), Conversions.ToInteger(arrValues[1]),
                    Conversions.ToInteger(arrValues[2]));
            }
            return null;
        }

        private static int DecodeDeviceMeasuringRange(string strData)
        {
            var intRet = 0;
            // Quotes are removed and case ignored. "700 mbar" gives 700 and "2 bar" gives 2 * 1000
            // = 2000, so the range is always in mbar. Any other unit, or a non-integer number such
            // as 2.5 bar, gives 0.
            if (strData.Replace("\"", "").ToLower().IndexOf(" mbar") > -1)
            {
                int.TryParse(strData.Replace("\"", "").ToLower().Replace("mbar", "").Trim(), out intRet);
            }
            else if (strData.Replace("\"", "").ToLower().IndexOf(" bar") > -1)
            {
                int.TryParse(strData.Replace("\"", "").ToLower().Replace("bar", "").Trim(), out intRet);
                intRet *= 1000;
            }
            return intRet;
        }

        private static string[] DecodeDeviceId(string strData)
        {
            // Exactly three comma parts are required; the result is the array FindCurrentDevice
            // reads elements 0 and 2 from.
            var result = strData.Replace("\"", "").Trim().Split(',');
            if (result.Length == 3)
            {
                return result;
            }
            return null;
        }

        private static decimal[] DecodeMeasurementSeriesData(string strData)
        {
            var AData = new decimal[0];
            // Each carriage-return line with a '*', a matching checksum and an en-US number adds
            // one value; all other lines are skipped.
            foreach (var strLine in strData.Split('\r'))
            {
                if (strLine.IndexOf("*") > -1)
                {
                    var buffer = "";
                    if (ValidateChecksum(strLine, ref buffer))
                    {
                        var dblRet = default(decimal);
                        if (decimal.TryParse(buffer, NumberStyles.Any, new CultureInfo("en-US").NumberFormat, out dblRet))
                        {
                            Array.Resize(ref AData, AData.Length + 1);
                            AData[AData.Length - 1] = dblRet;
                        }
                    }
                }
            }
            return AData;
        }

        private static CommState SendData(ComConnection CommSP, DeviceCommand.Commands Command, int intWaitingTime,
            ref object Data)
        {
            var strCommand = DeviceCommand.CommandOrders[Command];
            var Result = CommSP.WriteAndRead(strCommand, intWaitingTime);

            // A reply identical to the command text is treated as an echo with no answer from the
            // device.
            if (Result == strCommand)
            {
                return CommState.NoCommunication;
            }
            if (!string.IsNullOrEmpty(Result))
            {
                if (Result.IndexOf("er-") == -1 && ValidateReceivedData(Result, ref Data))
                {
                    _intNumTries = 0;
                    return CommState.OK;
                }
                // The codes er-001 and er-110 are retried by calling SendData again, at most five
                // extra times as counted by _intNumTries. Any other error code, or a reply that
                // fails validation, gives WrongConnected.
                if ((Result.IndexOf("er-001") > -1 || Result.IndexOf("er-110") > -1) && _intNumTries < 5)
                {
                    _intNumTries += 1;
                    return SendData(CommSP, Command, intWaitingTime, ref Data);
                }
                _intNumTries = 0;
                return CommState.WrongConnected;
            }

            // An empty or null reply is reported as NotConnected.
            return CommState.NotConnected;
        }

        /// <summary>
        ///     Empfangene Nachricht wird verarbeitet
        /// </summary>
        /// <param name="Value"></param>
        /// <param name="DataList"></param>
        private static bool ValidateReceivedLoggerData(string Value, ref List<LoggerData> DataList)
        {
            // Parses the text block by block. A block ends at the first carriage return after a
            // '*', and any checksum mismatch rejects everything. A PRESS block starts a record
            // from its first five lines. Following blocks add their numeric lines, and a block
            // containing STOP or END adds the record to DataList. Parsing ends when the rest
            // starts with END.
            if (Value.ToUpper().IndexOf("END") > -1)
            {
                var Log = new LoggerData();
                var buffer = "";
                do
                {
                    var idx = Value.IndexOf("*");
                    // idx2 points just past the carriage return that follows the checksum, so the
                    // block includes its checksum line.
                    var idx2 = idx + Value.Substring(idx).IndexOf("\r") + 1;

                    if (ValidateChecksum(Value.Substring(0, idx2), ref buffer) == false)
                    {
                        return false;
                    }
                    if (buffer.ToUpper().IndexOf("PRESS") > -1)
                    {
                        Log = new LoggerData();
                        Log.Time = Convert.ToDateTime(buffer.Split('\r')[0] + " " + buffer.Split('\r')[1]);
                        Log.Interval = buffer.Split('\r')[2];
                        Log.LoggerFunction = buffer.Split('\r')[3];
                        Log.MeasuringUnit = buffer.Split('\r')[4].Trim();
                        Log.Data = new decimal[0];
                    }
                    else if (Value.ToUpper().StartsWith("END"))
                    {
                        return true;
                    }
                    else
                    {
                        // jetzt sind die Daten da
                        foreach (var strData in buffer.Split('\r'))
                        {
                            var dec = default(decimal);
                            if (
                                decimal.TryParse(strData, NumberStyles.Any, new CultureInfo("en-US").NumberFormat,
                                    out dec))
                            {
                                var arrData = Log.Data;
                                Array.Resize(ref arrData, Log.Data.Length + 1);
                                Log.Data = arrData;
                                Log.Data[Log.Data.Length - 1] = dec;
                            }
                        }
                        if (buffer.ToUpper().IndexOf("STOP") > -1 | buffer.ToUpper().IndexOf("END") > -1)
                        {
                            DataList.Add(Log);
                        }
                    }
                    // The parsed block is cut off, so the next pass starts at the following block.
                    Value = Value.Substring(idx2);
                } while (Value.ToUpper().StartsWith("END") == false);
                return true;
            }
            return false;
        }

        /// <summary>
        ///     Empfangene Nachricht wird verarbeitet
        /// </summary>
        /// <param name="Value"></param>
        /// <param name="Data"></param>
        private static bool ValidateReceivedData(string Value, ref object Data)
        {
            if (Value.IndexOf("*") > -1)
            {
                var StringArr = Value.Split('\r');
                // A non-empty second line marks a multi-line reply. Each line with a valid
                // checksum and non-empty payload is kept, and Data becomes a string array, so
                // lines that fail the check are dropped.
                if (StringArr.Length > 1 && string.IsNullOrEmpty(StringArr[1]) == false)
                {
                    var Result = new string[0];

                    foreach (var strValue in StringArr)
                    {
                        var strData = "";
                        if (ValidateChecksum(strValue, ref strData) && string.IsNullOrEmpty(strData) == false)
                        {
                            Array.Resize(ref Result, Result.Length + 1);
                            Result[Result.Length - 1] = strData;
                        }
                    }
                    Data = Result;
                    return Result.Length > 0;
                }
                // For a single line, Data becomes the payload in front of the '*'.
                var strString = Conversions.ToString(Data);
                var bolReturn = ValidateChecksum(Value, ref strString);
                Data = strString;
                return bolReturn;
            }
            return false;
        }

        private static bool ValidateChecksum(string Value, ref string strData)
        {
            if (Value.IndexOf("*") > -1)
            {
                try
                {
                    // The number after the first '*' is the decimal checksum, and the payload is
                    // everything before that '*'. A checksum that is not a number makes the line
                    // invalid.
                    var intCheckSum = Convert.ToInt32(Value.Split('*')[1]);
                    strData = Value.Split('*')[0];
                    return GetChecksum(strData + "*") == intCheckSum;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            // Text without '*' carries no checksum and is accepted as it is.
            strData = Value;
            return true;
        }

        private static int GetChecksum(string strData)
        {
            // The sum of the ASCII bytes is reduced to its last two hex digits, which is the sum
            // modulo 256. For "1*", 49 + 42 = 91 = 0x5B, so a valid line reads 1*91. The trailing
            // '*' alone adds 42, so the hex string always has at least two digits.
            var intReturn = 0;
            foreach (var b in Encoding.ASCII.GetBytes(strData))
            {
                intReturn += b;
            }
            var strHex = Conversion.Hex(intReturn);
            return Convert.ToInt32(strHex.Substring(strHex.Length - 2), 16);
        }

        #region "Structure"

        /// <summary>
        /// Values of one interval reply, together with the last temperature read before or during
        /// streaming.
        /// </summary>
        public struct IntervalData
        {
            public decimal? Temperature { get; set; }
            public decimal[] Data { get; set; }
        }
        

        public enum CommPortType
        {
            Serial
        }

        public class LoggerData
        {
            /// <summary>
            /// Cached by the Interval setter, so IntervalInMS always matches the last Interval
            /// text.
            /// </summary>
            private double _IntervalInMS;
            private string _Interval;
            public DateTime Time { get; set; }
            public string MeasuringUnit { get; set; }

            public string Interval
            {
                get { return _Interval; }
                set
                {
                    _Interval = value;
                    _IntervalInMS = GetIntervalInMS(value);
                }
            }

            public double IntervalInMS
            {
                get { return _IntervalInMS; }
            }

            public string LoggerFunction { get; set; }

            public decimal[] Data { get; set; }

            private static double GetIntervalInMS(string strInterval)
            {
                // "4m./s" means 1000/4 = 250 ms and is tested before the plain "s" suffix, which
                // it also ends with. "user 0:1:30" gives 90000, "10s" gives 10000, "5min" gives
                // 300000 and "2h" gives 7200000. Anything else gives 0.
                if (strInterval.ToLower().EndsWith("m./s"))
                {
                    return 1000d/Convert.ToInt32(strInterval.ToLower().Replace("m./s", ""));
                }
                    if (strInterval.ToLower().StartsWith("user"))
                    {
                        var dat = strInterval.ToLower().Replace("user ", "").Split(':');
                        var Tsp = new TimeSpan(Convert.ToInt32(dat[0]), Convert.ToInt32(dat[1]), Convert.ToInt32(dat[2]));
                        return Tsp.TotalMilliseconds;
                    }
                        else if (strInterval.ToLower().EndsWith("s"))
                        {
                            return Convert.ToInt32(strInterval.ToLower().Replace("s", ""))*1000;
                        }
                        else if (strInterval.ToLower().EndsWith("min"))
                        {
                            return Convert.ToInt32(strInterval.ToLower().Replace("min", ""))*60*1000;
                        }
                        else if (strInterval.ToLower().EndsWith("h"))
                        {
                            return Convert.ToInt32(strInterval.ToLower().Replace("h", ""))*60*60*1000;
                        }
                        return 0.0;
            }
        }

        /// <summary>
        /// SendData produces OK, NotConnected, WrongConnected and NoCommunication, and
        /// ProcessCommandList adds WrongData when a reply cannot be decoded.
        /// </summary>
        public enum CommState
        {
            OK,
            NotConnected,
            WrongConnected,
            NoCommunication,
            WrongData
        }

        #endregion
        #region Delegates

        /// <summary>
        /// The type of Data depends on the command, such as a decimal, an int, a string array,
        /// IntervalData or a list of LoggerData, and it is null for failed reports.
        /// </summary>
        public delegate void DataReceivedEventHandler(DeviceCommand.Commands Command, CommState CState, object Data);

        public delegate void ExceptionEventHandler(Exception ex);

        #endregion
    }
}
