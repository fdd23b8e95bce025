/*
 * Creates and checks licence keys that are bound to a licence name and a device serial number.
 * Each 39-character key is an upper-case MD5 hash of the name, the serial number and a
 * four-hex-digit code, with one code digit inserted after each 8-character block. Licence decodes
 * the version and module bits from those digits, rebuilds the key and compares the two, throwing
 * when they do not match. LicensesList keeps the verified licences and rewrites the whole list as
 * encrypted XML into the application settings after every add. AddRange reads that setting back
 * through DecryptString, and the same key string is used for both directions.
 */
using System;
using System.IO;
using Microsoft.VisualBasic;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Collections.Generic;

namespace GardeRo.Calibrator
{

    public class Licences
    {

        /// <summary>
        /// Passphrase whose MD5 digest is the cipher key for the stored licence list. Changing it
        /// makes settings already saved undecryptable: DecryptString then returns "" and AddRange
        /// loads nothing.
        /// </summary>
        internal const string LicencesAppKey = @"<licence-app-key>";


        /// <summary>
        /// Adds two weighted sums over the UTF-16 code units. Example "AB" (65, 66): the first loop
        /// gives 66*2+1 + 65*1+0 = 198, and the second gives 65*1 + 66*4 = 329, so the result is
        /// "527". An empty string gives "0".
        /// </summary>
        internal static string GetResetCode(string strRequestResetCode)
        {
            int intSum = 0;
            char[] chrArr = strRequestResetCode.ToCharArray();
            for (int i = chrArr.Length - 1; i >= 0; i += -1)
            {
                intSum += Strings.AscW(chrArr[i]) * (i + 1) + i;
            }

            for (int i = 0; i <= (chrArr.Length - 1); i++)
            {
                intSum = intSum + (Strings.AscW(chrArr[i]) * ((i + 1) * (i + 1)));
            }
            return intSum.ToString();
        }
        /// <summary>
        /// Returns Base64 of a 16-byte random IV followed by the ciphertext. The key is the 16-byte
        /// MD5 digest of strKey. Because a new IV is drawn each time, the same input encrypts
        /// differently on each call. Any exception, for example null input, yields "".
        /// </summary>
        public static string EncryptString(string strOrigValue, string strKey)
        {
            string ret = "";

            try
            {
                Byte[] Key = null;

                using (var myMD5 = new MD5CryptoServiceProvider())
                {
                    Key = myMD5.ComputeHash(Encoding.UTF8.GetBytes(strKey));
                }

                using (RijndaelManaged myRijndael = new RijndaelManaged())
                {
                    myRijndael.Key = Key;
                    myRijndael.GenerateIV();
                    var IV = myRijndael.IV;

                    using (MemoryStream myMemoryStream = new MemoryStream())
                    {
                        // The IV goes in front so that DecryptString can read it back from the
                        // first 16 bytes.
                        myMemoryStream.Write(IV, 0, IV.Length);
                        using (CryptoStream myCryptoStream = new CryptoStream(myMemoryStream, myRijndael.CreateEncryptor(), CryptoStreamMode.Write))
                        {
                            Byte[] xBuff = null;
                            xBuff = Encoding.UTF8.GetBytes(strOrigValue);
                            myCryptoStream.Write(xBuff, 0, xBuff.Length);
                            // The final padded block reaches the memory stream only after this
                            // flush, so ToArray must come after it.
                            myCryptoStream.FlushFinalBlock();

                            ret = Convert.ToBase64String(myMemoryStream.ToArray());
                            myCryptoStream.Close();
                        }
                    }
                }
            }
            catch (Exception) { }

            return ret;
        }

        /// <summary>
        /// Reverses EncryptString: it splits off the leading 16-byte IV and decrypts the rest with
        /// the MD5 digest of strKey. Bad Base64, a wrong key (which gives a padding error) or any
        /// other failure returns "".
        /// </summary>
        public static string DecryptString(string strEncriptedValue, string strKey)
        {

            string functionReturnValue = "";
            try
            {
                byte[] bytKey = null;
                RijndaelManaged RijndaelCipher = new RijndaelManaged();
                const int intIVLength = 16;

                using (var myMD5 = new MD5CryptoServiceProvider())
                {
                    bytKey = myMD5.ComputeHash(Encoding.UTF8.GetBytes(strKey));
                }

                using (MemoryStream msInput = new MemoryStream(Convert.FromBase64String(strEncriptedValue)))
                {
                    Byte[] IV = new byte[16];
                    //Get the initialization vector from the encrypted stream
                    msInput.Read(IV, 0, intIVLength);

                    RijndaelCipher.IV = IV;
                    RijndaelCipher.Key = bytKey;

                    using (CryptoStream csDecrypt = new CryptoStream(msInput, RijndaelCipher.CreateDecryptor(), CryptoStreamMode.Read))
                    {
                        // Padded ciphertext is never shorter than its plaintext, so this buffer
                        // can hold the whole result. intCount trims the output to the bytes
                        // actually produced.
                        var bData = new byte[(Convert.ToInt32(msInput.Length - intIVLength) + 1)];

                        //Read the encrypted message into the decrypted data array
                        var intCount = csDecrypt.Read(bData, 0, bData.Length);

                        //Get the Actual string from the array
                        functionReturnValue = Encoding.UTF8.GetString(bData, 0, intCount);
                        csDecrypt.Close();
                    }
                }
            }
            catch (Exception) { }

            return functionReturnValue;
        }
        /// <summary>
        /// Returns the 32-character lower-case hex MD5 digest. The bytes come from
        /// Encoding.Default, so for non-ASCII text the digest depends on that encoding.
        /// </summary>
        public static string GetMD5Hash(string Value)
        {
            using (MD5 md5Hash = MD5.Create())
            {
                byte[] data = md5Hash.ComputeHash(Encoding.Default.GetBytes(Value));
                StringBuilder sBuilder = new StringBuilder();
                for (int i = 0; i <= (data.Length - 1); i++)
                {
                    sBuilder.Append(data[i].ToString("x2"));
                }

                return sBuilder.ToString();
            }
        }

        public static string ConversionsintCode { get; set; }

        /// <summary>
        /// A licence is only ever built through its constructor, and the constructor throws before
        /// setting any property when the key does not verify.
        /// </summary>
        public class Licence
        {
            public string LicenceName { get; set; }
            public string DeviceSerialNo { get; set; }
            public string LicenceKey { get; set; }
            public int Version { get; set; }
            public byte Modules { get; set; }
            public bool Module1 { get; set; }
            public bool Module2 { get; set; }

            public Licence(string strLicenceName, string strLicenceKey, string strSerialNo, int MinProgramVersion)
            {
                byte bytModules = 0;
                int intPVer = 0;

                this.DecodeLicence(strLicenceName, strLicenceKey, strSerialNo, MinProgramVersion, ref intPVer, ref bytModules);

                this.LicenceName = strLicenceName;
                this.DeviceSerialNo = strSerialNo;
                this.LicenceKey = strLicenceKey;
                this.Version = intPVer;
                this.Modules = bytModules;
                var oBits = new BitArray((int)bytModules);

            }

            /// <summary>
            /// The 39-character layout is four groups of 8 hash characters plus 1 code digit (4*9),
            /// joined by 3 dashes. The code digits therefore sit at indexes 8, 18, 28 and 38. The
            /// version is checked only after the key matches. Every other failure, including
            /// non-hex digits or a null key, becomes InvalidLicenceKeyException.
            /// </summary>
            private void DecodeLicence(string strLicenceName, string strLicenceKey, string strSerialNo, int MinProgramVersion, ref int intPVer, ref byte bytModules)
            {
                Exception Flag = null;

                try
                {
                    if (strLicenceKey.Length == 39)
                    {
                        string PVerString = strLicenceKey.Substring(8, 1) + strLicenceKey.Substring(18, 1);
                        // The key stores the version minus one. For example, digits "0" and "5"
                        // give 0x05 + 1 = 6, and CreateKey later receives 6 - 1 = 5 to rebuild the
                        // same key.
                        intPVer = Convert.ToByte(PVerString, 16) + 1;

                        string AppString = strLicenceKey.Substring(28, 1) + strLicenceKey.Substring(38, 1);
                        bytModules = Convert.ToByte(AppString, 16);

                        // BitArray index 0 is the lowest bit of the byte. A module byte of 0x03
                        // therefore sets both Module1 and Module2.
                        BitArray oBits = new BitArray(new byte[] { bytModules });

                        this.Module1 = oBits[0];
                        this.Module2 = oBits[1];

                        string keyTest = this.CreateKey(strLicenceName, strSerialNo, (byte)(intPVer - 1), bytModules);

                        // The comparison is exact and case-sensitive. CreateKey produces
                        // upper-case hex, so a key typed in lower case fails here.
                        if (keyTest == strLicenceKey)
                        {

                            if (intPVer < MinProgramVersion)
                            {
                                Flag = new ToOldLicenceKeyException();
                            }
                        }
                        else
                        {
                            Flag = new InvalidLicenceKeyException();
                        }
                    }
                    else
                    {
                        Flag = new InvalidLicenceKeyException();
                    }
                }
                catch (Exception)
                {
                    Flag = new InvalidLicenceKeyException();
                }

                // The throw sits outside the try, so the catch above cannot turn a too-old result
                // into an invalid-key result.
                if (Flag != null)
                {
                    throw Flag;
                }
            }

            /// <summary>
            /// Example: version 5 and modules 3 give Code "0503", and the hash is taken of
            /// "owner@serial#0503". The key is h[0..8]+"0", h[8..16]+"5", h[16..24]+"0" and
            /// h[24..32]+"3", joined by dashes, with the trailing dash removed.
            /// </summary>
            private string CreateKey(string LicenseOwner, string SerialNo, byte ProgramVersion, byte ModuleNo)
            {
                // Padding to two hex digits keeps Code at exactly four characters, which the
                // Substring(i, 1) calls for i from 0 to 3 rely on.
                string PVString = Conversion.Hex(ProgramVersion).PadLeft(2, '0');
                string ModuleNoString = Conversion.Hex(ModuleNo).PadLeft(2, '0');

                string Code = PVString + ModuleNoString;
                string hash = Licences.GetMD5Hash(LicenseOwner + "@" + SerialNo + "#" + Code).ToUpper();

                string KeyString = "";
                for (int i = 0; i <= 3; i++)
                {
                    KeyString = KeyString + hash.Substring(i * 8, 8) + Code.Substring(i, 1) + "-";
                }

                return KeyString.Remove(KeyString.Length - 1);
            }
        }


        public class InvalidLicenceKeyException : Exception
        {
            public InvalidLicenceKeyException()
            {
            }
        }
        public class ToOldLicenceKeyException : Exception
        {
            public ToOldLicenceKeyException()
            {
            }
        }

        /// <summary>
        /// Holds at most one licence per device serial number, as long as entries are added through
        /// the string overload of Add.
        /// </summary>
        public class LicensesList : List<Licence>
        {
            /// <summary>
            /// The Licence constructor runs first, so an invalid or too-old key throws before the
            /// list or the stored settings change. An existing licence with the same serial number
            /// is replaced, and the whole encrypted list is written to the settings after every
            /// successful add.
            /// </summary>
            public void Add(string strLicenceName, string strLicenceKey, string strSerialNo, byte MinProgramVersion)
            {
                var oLicense = new Licence(strLicenceName, strLicenceKey, strSerialNo, MinProgramVersion);

                Licence licenceOld = this.Find(oLicense.DeviceSerialNo);
                if (licenceOld != null)
                {
                    this.Remove(licenceOld);
                }

                base.Add(oLicense);
                this.UpdateLicencesSettingString();
            }



            /// <summary>
            /// When decryption returns "" (empty input, a wrong key or damaged data), nothing is
            /// loaded. Each licence element must have at least three children, read by position as
            /// name, key and serial number, which is the order UpdateLicencesSettingString writes
            /// them. Entries that fail verification are skipped. Because each accepted entry calls
            /// Add, the stored setting is rewritten to hold only the accepted licences.
            /// </summary>
            public void AddRange(string LicencesString, byte MinProgramVersion)
            {

                string xmlLicencesString = Licences.DecryptString(LicencesString, LicencesAppKey);

                if (!string.IsNullOrEmpty(xmlLicencesString))
                {
                    XmlDocument xDoc = new XmlDocument();
                    // With no resolver, external resources referenced by the XML are not fetched.
                    xDoc.XmlResolver = null;

                    xDoc.LoadXml(xmlLicencesString);
                    if (xDoc.ChildNodes.Count > 0)
                    {
                        // The root is taken as the first document child;
                        // UpdateLicencesSettingString writes no XML declaration ahead of it.
                        foreach (XmlNode oNode in xDoc.ChildNodes.Item(0))
                        {
                            string licenceName = oNode.ChildNodes.Item(0).InnerText;
                            string licenceKey = oNode.ChildNodes.Item(1).InnerText;
                            string deviceSerialNo = oNode.ChildNodes.Item(2).InnerText;

                            try
                            {
                                this.Add(licenceName, licenceKey, deviceSerialNo, MinProgramVersion);
                            }
                            catch (Exception)
                            {
                                // do nothing, just skip usless entrys
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// A linear search that returns the first licence whose serial number matches exactly,
            /// or null when none does.
            /// </summary>
            public Licence Find(string SerialNo)
            {
                foreach (Licence iLic in this)
                {
                    if (iLic.DeviceSerialNo == SerialNo)
                    {
                        return iLic;
                    }
                }

                return null;
            }

            public byte GetProgrammModule()
            {
                byte bytResult = 0;
                foreach (Licence item in this)
                {
                    bytResult = (byte)(item.Modules & bytResult);
                }

                return bytResult;
            }


            /// <summary>
            /// Builds the XML by hand, escaping each value so that characters such as &lt; and
            /// &amp; stay text. An empty list stores "&lt;licences&gt;&lt;/licences&gt;".
            /// </summary>
            private void UpdateLicencesSettingString()
            {
                string xmlLicencesString = "<licences>";
                foreach (var oLicence in this)
                {
                    xmlLicencesString = xmlLicencesString + "<licence>";
                    xmlLicencesString = xmlLicencesString + string.Format("<LicenceName>{0}</LicenceName>", System.Security.SecurityElement.Escape(oLicence.LicenceName));
                    xmlLicencesString = xmlLicencesString + string.Format("<LicenceKey>{0}</LicenceKey>", System.Security.SecurityElement.Escape(oLicence.LicenceKey));
                    xmlLicencesString = xmlLicencesString + string.Format("<DeviceSerialNo>{0}</DeviceSerialNo>", System.Security.SecurityElement.Escape(oLicence.DeviceSerialNo));
                    xmlLicencesString = xmlLicencesString + "</licence>";
                }

                xmlLicencesString = xmlLicencesString + "</licences>";
                mGlobal.gl_AppSettings.SetValue(AppSettings.Settings.Licences, Licences.EncryptString(xmlLicencesString, LicencesAppKey));
            }
        }

    }
}
