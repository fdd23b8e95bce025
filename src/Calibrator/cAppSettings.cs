/*
 * Keeps named application settings in an in-memory XML document. Its root holds one setting
 * element per entry, keyed by a name attribute that matches a Settings enum member. The
 * constructor makes sure the folder exists and loads the config file, as compressed text or plain
 * XML, or starts from an empty root. GetValue and SetValue only touch the in-memory document.
 * Nothing reaches disk until SaveSettings writes it back in the form chosen at construction.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using Microsoft.VisualBasic.CompilerServices;
using GardeRo.WinClient.Classes;

namespace GardeRo.Calibrator
{
    public class AppSettings
    {
        public enum Settings
        {
            LastComPortName,
            ReportLogoFileName,
            ReportAdressLine1,
            ReportAdressLine2,
            Licences,
            CalibrationBackSteppEnabled,
            CompensationData,
            CEC,
            RCEC,
            CaliMeasurementDirection,
            ProofDevices
        }

        const string ConfigFileName = "AppSettings.cfg";
        const string SettingMainElement = "AppSettings";
        private string _FilePath = "";
        private XmlDocument XMLDoc;
        private bool _CompressFile;

        public AppSettings(string strFilePath, bool CompressFile)
        {
            _CompressFile = CompressFile;
            _FilePath = strFilePath;
            // The path must end with a separator because the file name is appended by plain string
            // concatenation in every file access below.
            if (!_FilePath.EndsWith(Conversions.ToString(Path.DirectorySeparatorChar)))
                _FilePath += Path.DirectorySeparatorChar;
            if (!Directory.Exists(_FilePath))
            {
                try
                {
                    Directory.CreateDirectory(_FilePath);
                }
                catch (Exception)
                {
                    throw new Exception(mGlobal.GetTxt("dlgErrorOnCreatePath") + "\r\n\r\n" + string.Format(mGlobal.GetTxt("dlgErrorOnCreatePath2"), _FilePath));
                }
            }
            XMLDoc = new XmlDocument();
            // With no resolver, loading cannot fetch external resources such as DTDs that the file
            // refers to.
            XMLDoc.XmlResolver = null;
            if (File.Exists(_FilePath + ConfigFileName))
            {
                // The compression flag must match how the file was last saved; otherwise
                // decompression or XML parsing of the content fails.
                if (_CompressFile)
                {
                    var buffer = "";
                    using (StreamReader sReader = File.OpenText(_FilePath + ConfigFileName))
                        buffer = mGlobal.DecompressString(sReader.ReadToEnd());

                    XMLDoc.LoadXml(buffer);
                }
                else
                {
                    XMLDoc.Load(_FilePath + ConfigFileName);
                }
            }
            else
            {
                // With no file, a bare root element means every lookup returns its default until
                // values are set.
                XMLDoc.LoadXml(string.Format("<?xml version=\"1.0\" encoding=\"utf-8\"?><{0}/>", SettingMainElement));
            }
        }

        /// <summary>
        /// Scans the root's children in order, and the first element whose name attribute equals
        /// the enum name wins. An empty element, or one with blank text, returns DefaultValue just
        /// as a missing one does. Otherwise the text goes through the Visual Basic runtime
        /// conversion to t, which can throw for text that does not fit the type.
        /// </summary>
        public t GetValue<t>(Settings Setting, t DefaultValue)
        {
            foreach (XmlElement xmlElem in XMLDoc[SettingMainElement])
            {
                if (xmlElem.GetAttribute("name") == Setting.ToString())
                {
                    if (xmlElem.IsEmpty || string.IsNullOrEmpty(xmlElem.InnerText))
                        return DefaultValue;
                    return Conversions.ToGenericParameter<t>(xmlElem.InnerText);
                }
            }
            return DefaultValue;
        }

        /// <summary>
        /// Updates the first matching element or appends a new one. A null Value clears the text,
        /// which GetValue then reads as the default.
        /// </summary>
        public void SetValue(Settings Setting, object Value)
        {
            var parentNode = XMLDoc[SettingMainElement];
            bool bFound = false;
            foreach (XmlElement xmlElem in parentNode)
            {
                if (xmlElem.GetAttribute("name") == Setting.ToString())
                {
                    if (Value == null)
                    {
                        xmlElem.InnerText = "";
                        xmlElem.IsEmpty = true;
                    }
                    else
                    {
                        xmlElem.IsEmpty = false;
                        xmlElem.InnerText = Conversions.ToString(Value);
                    }
                    bFound = true;
                    break;
                }
            }
            if (bFound == false)
            {
                XmlNode node = XMLDoc.CreateElement("setting");
                XmlAttribute attrib = (XmlAttribute)XMLDoc.CreateNode(XmlNodeType.Attribute, "name", "");
                attrib.Value = Setting.ToString();
                node.Attributes.Append(attrib);
                if (Value == null)
                {
                    node.InnerText = "";
                }
                else
                {
                    node.InnerText = Conversions.ToString(Value);
                }
                parentNode.AppendChild(node);
            }

        }
        /// <summary>
        /// Overwrites the whole file. In compressed mode the compressed string is written as UTF-8
        /// text.
        /// </summary>
        public void SaveSettings()
        {
            if (_CompressFile)
            {
                var CompressedContent = mGlobal.CompressString(XMLDoc.OuterXml);
                System.IO.File.WriteAllText(_FilePath + ConfigFileName, CompressedContent, new UTF8Encoding());
            }
            else
            {
                XMLDoc.Save(_FilePath + ConfigFileName);
            }
        }

    }
}
