/*
 * Per-user settings kept through ApplicationSettingsBase and read and written through one shared
 * synchronized instance. Each property maps to a setting of the same name. The base class finds
 * settings from the properties it reflects over, so the string passed to the indexer must equal
 * the property name, or the lookup fails. A setting that was never written holds its
 * DefaultSettingValue text converted to the property's type, and the getter's cast then unboxes
 * it.
 */
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace GardeRo.WinClient.Properties
{
    /// <summary>
    /// User settings of the program, saved on exit
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single instance so that its indexer locks, which lets code on
        /// different threads read and write through Default alike.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Language code, empty = chosen from the system
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string Language
        {
            get { return (string)this["Language"]; }
            set { this["Language"] = value; }
        }

        /// <summary>
        /// Temperature unit (TempUnitItem.TempUnit), 1 = Celsius
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1")]
        public int TempUnit
        {
            get { return (int)this["TempUnit"]; }
            set { this["TempUnit"] = value; }
        }

        /// <summary>
        /// Module shown at start (ScreenModuleTypes), 1 = calibration
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1")]
        public int LastScreenModule
        {
            get { return (int)this["LastScreenModule"]; }
            set { this["LastScreenModule"] = value; }
        }

        /// <summary>
        /// The default text is converted by the property type's converter: Normal becomes
        /// FormWindowState.Normal here, and "0, 0" below becomes an empty Size and the origin
        /// Point.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Normal")]
        public FormWindowState frmMainWindowState
        {
            get { return (FormWindowState)this["frmMainWindowState"]; }
            set { this["frmMainWindowState"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0, 0")]
        public Size frmMainSize
        {
            get { return (Size)this["frmMainSize"]; }
            set { this["frmMainSize"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0, 0")]
        public Point frmMainLocation
        {
            get { return (Point)this["frmMainLocation"]; }
            set { this["frmMainLocation"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string AssayerName
        {
            get { return (string)this["AssayerName"]; }
            set { this["AssayerName"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string LastSelectedProofDeviceName
        {
            get { return (string)this["LastSelectedProofDeviceName"]; }
            set { this["LastSelectedProofDeviceName"] = value; }
        }
    }
}
