/*
 * Holds the program-wide state as static fields: the device list, reference device, communication
 * module, licences, resource manager and calculator window. It also supplies helpers for messages,
 * localized text, file names, formatting, compression and serialization. Most helpers read text
 * through GetTxt, so gl_Res should be assigned before any message or form text is built.
 * InitCurrentReferenceDevice links device and licence state: it resolves the connected device,
 * looks up its licence by serial number, and clears the device and stops communication when no
 * licence matches. SetCulture sets the thread culture from the language setting and the current
 * region.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using GardeRo.WinClient.Properties;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GardeRo.Calibrator
{
    /// <summary>
    /// gl_Res, gl_App_Path, gl_DeviceComm, gl_AppSettings and gl_TemUnits start unset, and the
    /// helpers that read them rely on their being assigned first.
    /// </summary>
    static class mGlobal
    {
        /// <summary>
        /// The splash form is built in the static initializer, so the first use of mGlobal also
        /// creates that form.
        /// </summary>
        static public frmSplashScreen gl_frmSplash = new frmSplashScreen();

        //Aktuelle Geräteliste
        static public List<IDevice> gl_Devices = new List<IDevice>() { new Device_HM35() };

        //Referenzgerät
        static public IDevice gl_ReferenceDevice = null;

        //Kommunikationsmodul
        static public DeviceCommunication gl_DeviceComm;

        //Globale Einstellungen
        static public AppSettings gl_AppSettings;

        //neue Try Kommunikation
        static public bool gl_TryConnection = false;

        /// <summary>
        /// InitCurrentReferenceDevice searches this list by serial number; frmAbout shows its first
        /// entry when no licence is active, and a demo text when the list is empty.
        /// </summary>
        static public Licences.LicensesList gl_Licenses = new Licences.LicensesList();

        static public byte gl_ProgramVersion = 1;

        //Aktuell aktive Lizens
        static public Licences.Licence gl_ActiveLicence = null;

        //Mögliche Temperatureinheiten
        static public IList<TempUnitItem> gl_TemUnits = null;

        /// <summary>
        /// Datenbasis der Justiergeräte
        /// </summary>
        static public ProofDevices gl_ProofDevices = new ProofDevices();

        //Pfad zur Ausführungsdatei
        static public string gl_App_Path;

        /// <summary>
        /// Default-Logo für alle Reports
        /// </summary>
        /// <remarks>Logo muss sich im Exe-Path befinden!</remarks>
        public const string gl_DefaultReportLogoFileName = "ReportLogo.gif";

        /// <summary>
        /// Allgemeiner Applications-Ordner
        /// </summary>
        static public string gl_App_DataPath;

        //Sprachcode
        static public string gl_LG;

        //Sprachobjekt
        static public ResourceManager gl_Res;

        //Taschenrechnerformular
        static public frmCalculator gl_frmCalc = null;

        //Globale Kompensationen
        static public cCompensation gl_Compensation;
        #region <General Functions>

        /// <summary>
        /// DoubleBuffered is not public on DataGridView, so it is set through reflection on the
        /// non-public instance property; the ref parameter is only read.
        /// </summary>
        static public void DoubleBuffered(ref DataGridView dgv, bool setting)
        {
            Type dgvType = dgv.GetType();
            System.Reflection.PropertyInfo pi = dgvType.GetProperty("DoubleBuffered",
                  System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            pi.SetValue(dgv, setting, null);
        }

        static public System.Windows.Forms.DialogResult ShowWarning(string textKey)
        {
            // textKey is a resource name looked up by GetTxt, whereas ShowWarningText takes
            // ready-made text.
            return MessageBox.Show(GetTxt(textKey), GetTxt("ProgramTitle"),
                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        static public System.Windows.Forms.DialogResult ShowWarningText(string text)
        {
            return MessageBox.Show(text, GetTxt("ProgramTitle"),
                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Returns OK or Cancel, so callers test for DialogResult.OK to go on.
        /// </summary>
        static public System.Windows.Forms.DialogResult ShowQuestion(string textKey)
        {
            return MessageBox.Show(GetTxt(textKey), GetTxt("ProgramTitle"),
                                   MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        public static void ShowErrorMsg(Exception ex)
        {
            // The message has two localized header lines, then the outer message, then one line
            // per inner exception down the whole InnerException chain. Example: an exception
            // wrapping one inner exception gives two message lines.
            string strMsg = GetTxt("ErrorOccured") + "\r\n\r\n" + GetTxt("ErrorMsg") + ":\r\n";
            strMsg += ex.Message;

            Exception iEx = ex.InnerException;
            while (iEx != null)
            {
                strMsg += "\r\n" + iEx.Message;
                iEx = iEx.InnerException;
            }
            MessageBox.Show(strMsg, GetTxt("ProgramTitle"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static string GetTxt(string strResourceName)
        {
            try
            {
                // The lookup uses the thread's CurrentCulture, which SetCulture sets; an
                // exception, for example while gl_Res is still null, returns the fixed text
                // Resource-Error!.
                return gl_Res.GetString(strResourceName, CultureInfo.CurrentCulture);
            }
            catch (Exception ex)
            {
                return "Resource-Error!";
            }
        }

        public static TempUnitItem FindTempUnit(TempUnitItem.TempUnit TempUnit)
        {
            // Linear search that returns the first item with a matching Unit, or null when none
            // matches; a null gl_TemUnits makes the foreach throw.
            foreach (TempUnitItem i in gl_TemUnits)
            {
                if (i.Unit == TempUnit)
                {
                    return i;
                }
            }
            return null;
        }

        /// <summary>
        /// Each listed character is replaced in turn by strNewChar. With bolWithoutUmlaute, umlauts
        /// become two-letter forms and three accented vowels lose their accents. Example: "a:b?ä"
        /// gives "a_b_ä" by default and "a_b_ae" with bolWithoutUmlaute set.
        /// </summary>
        public static string ReplaceWrongFilenameChars(string strFileName, string strNewChar = "_", bool bolWithoutUmlaute = false)
        {
            string strNewFilename = strFileName;

            //* Falsche Zeichen ersetzen
            strNewFilename = strNewFilename.Replace(@"\", strNewChar);
            strNewFilename = strNewFilename.Replace(@"/", strNewChar);
            strNewFilename = strNewFilename.Replace(@":", strNewChar);
            strNewFilename = strNewFilename.Replace(@"*", strNewChar);
            strNewFilename = strNewFilename.Replace(@"#", strNewChar);
            strNewFilename = strNewFilename.Replace(@"?", strNewChar);
            strNewFilename = strNewFilename.Replace("\"", strNewChar);
            strNewFilename = strNewFilename.Replace(@"<", strNewChar);
            strNewFilename = strNewFilename.Replace(@">", strNewChar);
            strNewFilename = strNewFilename.Replace(@"|", strNewChar);
            strNewFilename = strNewFilename.Replace(@"¦", strNewChar);
            strNewFilename = strNewFilename.Replace(@"°", strNewChar);

            if (bolWithoutUmlaute)
            {
                strNewFilename = strNewFilename.Replace(@"ä", @"ae");
                strNewFilename = strNewFilename.Replace(@"ö", @"oe");
                strNewFilename = strNewFilename.Replace(@"ü", @"ue");
                strNewFilename = strNewFilename.Replace(@"Ä", @"Ae");
                strNewFilename = strNewFilename.Replace(@"Ö", @"Oe");
                strNewFilename = strNewFilename.Replace(@"Ü", @"Ue");
                strNewFilename = strNewFilename.Replace(@"è", @"e");
                strNewFilename = strNewFilename.Replace(@"é", @"e");
                strNewFilename = strNewFilename.Replace(@"à", @"a");
            }
            return strNewFilename;
        }

        public static string GetReportPath()
        {
            // gl_App_Path is joined directly, so it must end with a separator for the result to
            // name a Reports folder inside it.
            return gl_App_Path + "Reports" + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Convert.ToDecimal parses with the current culture, so the decimal separator follows
        /// SetCulture, and one unparsable entry makes the whole call throw.
        /// </summary>
        public static decimal[] convert_ArrayStringToDecimal(string[] aryObject)
        {
            // Ausgabe des Konvertierungsergebnis
            return Array.ConvertAll(aryObject, new Converter<string, decimal>(Convert.ToDecimal));
        }

        public static string FormatDateValue(DateTime dteValue)
        {
            // Each part except the year is padded to two digits, giving year-MM-dd HH:mm:ss text.
            // Example: month 3, day 5, 9:07:03 gives "-03-05 09:07:03" after the year.
            return dteValue.Year + "-" + dteValue.Month.ToString().PadLeft(2, '0') + "-" + dteValue.Day.ToString().PadLeft(2, '0') + " " +
                   dteValue.Hour.ToString().PadLeft(2, '0') + ":" + dteValue.Minute.ToString().PadLeft(2, '0') + ":" + dteValue.Second.ToString().PadLeft(2, '0');
        }

        public static void ShowCalcForm()
        {
            // Only one calculator window is kept. It is recreated only when none exists or the
            // last one was disposed, and is then focused if visible or shown modelessly if not.
            if (gl_frmCalc == null || gl_frmCalc.IsDisposed)
            {
                gl_frmCalc = new frmCalculator();
            }

            if (gl_frmCalc.Visible)
            {
                gl_frmCalc.Focus();
            }
            else
            {
                gl_frmCalc.Show();
            }
        }

        #endregion
        /// <summary>
        /// Resolves the device from Data via Device.FindCurrentDevice. It then requires a licence
        /// for that device's serial number before keeping it as the reference device.
        /// </summary>
        public static void InitCurrentReferenceDevice(object Data)
        {
            object[] constructorArgs = new[] {Data};
            var en = new bool[] {true};

            if (en[0])
            {
                Data = constructorArgs[0];
            }
            // A null result means the device was not recognised, which leads to the unknown-device
            // warning below.
            gl_ReferenceDevice = (IDevice)NewLateBinding.LateGet(null, typeof(Device), "FindCurrentDevice", constructorArgs, null, null, en);

            if (gl_ReferenceDevice != null)
            {
                string strSerialNo = gl_ReferenceDevice.SerialNo;
                // The matching licence becomes the active licence, which frmAbout also shows.
                gl_ActiveLicence = gl_Licenses.Find(strSerialNo);
                if (gl_ActiveLicence == null)
                {
                    // With no licence, the reference device is cleared and communication is
                    // cancelled before the prompt; DoEvents lets pending window messages run
                    // first.
                    gl_ReferenceDevice = null;
                    gl_DeviceComm.CancelCommunication(false);
                    Application.DoEvents();

                    if (MessageBox.Show(
                        string.Format(GetTxt("dlgDeviceLicenceNotExists"),
                                      strSerialNo) + "\r\n" + GetTxt("dlgDeviceLicenceNotExists2") + "\r\n\r\n" +
                        GetTxt("dlgAddNewLicence"), GetTxt("ProgramTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) ==
                        DialogResult.Yes)
                    {
                        // The licence dialog gets the serial number; even if a licence is added
                        // there, this call still ends with no reference device.
                        using (
                            var frmLicence = new frmLicence(strSerialNo))
                        {
                            frmLicence.ShowDialog();
                        }
                    }


                }
            }
            else
            {
                // Element 0 of Data, read by late-bound indexing, is put into the unknown-device
                // text.
                MessageBox.Show(string.Format(GetTxt("dlgUnknownDevice"), NewLateBinding.LateIndexGet(Data, new object[]{0}, null)), GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Only a recognised, licensed device gets a temperature unit: the saved setting value
            // is cast to the enum and looked up with FindTempUnit.
            if (gl_ReferenceDevice != null)
            {
                gl_ReferenceDevice.TemperatureUnit = FindTempUnit((TempUnitItem.TempUnit)Settings.Default.TempUnit);
            }

        }
        /// <summary>
        /// The output is four bytes holding the UTF-8 length from BitConverter (machine byte
        /// order), then the GZip data, all encoded as Base64; DecompressString reads this same
        /// layout.
        /// </summary>
        static public string CompressString(string strText)
        {
            // UTF8-Text in ein Byte-Array konvertieren (da fehlte mir bisher 'nen Zeichensatz!) 
            var plainText = Encoding.UTF8.GetBytes(strText);

            using (var outFile = new MemoryStream())
            {
                // leaveOpen true keeps outFile usable after the GZip stream is disposed, and that
                // disposal writes out the last compressed data.
                using (var gzfileStream = new GZipStream(outFile, CompressionMode.Compress, true)) 
                {
                    gzfileStream.Write(plainText, 0, plainText.Length);
                }

                // The stream is rewound so the compressed bytes can be read back from the start.
                outFile.Position = 0;

                // die Bytes auslesen und in ein anderes Array lesen
                var compressedText = new byte[Convert.ToInt32(outFile.Length) + 1];
                outFile.Read(compressedText, 0, compressedText.Length);

                var outByte = new byte[compressedText.Length + 5];
                Buffer.BlockCopy(compressedText, 0, outByte, 4, compressedText.Length);
                Buffer.BlockCopy(BitConverter.GetBytes(plainText.Length), 0, outByte, 0, 4);
                
                return Convert.ToBase64String(outByte); //  in Base64 konvertieren und zurückgeben
            }
        }

        static public string DecompressString(string strCompressedText)
        {
            // The first four bytes hold the original UTF-8 length, which sizes the output buffer;
            // the remaining bytes are the GZip data, copied into a new stream.
            var plainText = Convert.FromBase64String(strCompressedText);

            using (var inStream = new MemoryStream())
            {
                var fileLength = BitConverter.ToInt32(plainText, 0);
                inStream.Write(plainText, 4, plainText.Length - 4);

                var buffer = new byte[fileLength];
                
                // Position is reset so the GZip stream reads the copied data from its start.
                inStream.Position = 0;
                using (var gzfileStream = new GZipStream(inStream, CompressionMode.Decompress))
                {
                    gzfileStream.Read(buffer, 0, buffer.Length);
                }
                return Encoding.UTF8.GetString(buffer);
            }
        }

        static public string GetDateString(DateTime Value)
        {
            return Value.ToShortDateString();
        }

        /// <summary>
        /// Deep copy by a binary serialization round trip, so T and every object it references must
        /// be serializable; the clone shares no objects with the source.
        /// </summary>
        public static T CloneObject<T>(T objSource)
        {
            using (MemoryStream memStream = new MemoryStream())
            {
                BinaryFormatter binaryFormatter =
                    new BinaryFormatter(null, new StreamingContext(StreamingContextStates.Clone));

                binaryFormatter.Serialize(memStream, objSource);

                memStream.Seek(0, SeekOrigin.Begin);

                return (T)binaryFormatter.Deserialize(memStream);
            }
        }

        public static string SerializeObjectToXMLString<T>(T objSource)
        {
            // The serializer is built for the runtime type of objSource, not T, so derived types
            // write their own members; a null objSource throws here.
            XmlSerializer xmlSer = new XmlSerializer(objSource.GetType());

            using (var memStream = new MemoryStream()) 
            {
                xmlSer.Serialize(memStream, objSource);

                var data = memStream.ToArray();
                return new string(Encoding.UTF8.GetChars(data));
            }
        }

        public static T DeserializeXMLStringToObject<T>(string strObjectStream)
        {
            var data = Encoding.UTF8.GetBytes(strObjectStream);

            var value = default(T);

            // The serializer is built for T, so T has to match the root element that
            // SerializeObjectToXMLString wrote.
            XmlSerializer xmlSer = new XmlSerializer(typeof (T));

            using (var memStream = new MemoryStream(data))
            {
                value = (T)xmlSer.Deserialize(memStream);
            }
            return value;
        }

        public static void SetCulture()
        {
            // Keeps the region part of the current culture name and pairs it with the language
            // setting. Example: current culture de-CH with language fr gives fr-CH.
            var strCulture = CultureInfo.CurrentCulture.Name.Split('-')[1];
            var strLanguageCulture = string.Format("{0}-{1}", Settings.Default.Language, strCulture);
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(strLanguageCulture);
            }
            catch (Exception ex)
            {
                // If that pairing is not a valid culture, the region falls back to CH for de and
                // to US for any other language; only CurrentCulture changes, not CurrentUICulture.
                strLanguageCulture = string.Format("{0}-{1}", Settings.Default.Language, Settings.Default.Language == "de" ? "CH" : "US");
                Thread.CurrentThread.CurrentCulture = new CultureInfo(strLanguageCulture);
            }
        }
    }
}
