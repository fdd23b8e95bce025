// Strongly typed access to the program's images (Properties/Resources.resx); the images are blank placeholders.
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace GardeRo.WinClient.Properties
{
    internal static class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("GardeRo.WinClient.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap Back_32x32
        {
            get { return (Bitmap)ResourceManager.GetObject("Back_32x32", resourceCulture); }
        }

        internal static Bitmap Battery_0_20px
        {
            get { return (Bitmap)ResourceManager.GetObject("Battery_0_20px", resourceCulture); }
        }

        internal static Bitmap Battery_100_20px
        {
            get { return (Bitmap)ResourceManager.GetObject("Battery_100_20px", resourceCulture); }
        }

        internal static Bitmap Battery_25_20px
        {
            get { return (Bitmap)ResourceManager.GetObject("Battery_25_20px", resourceCulture); }
        }

        internal static Bitmap Battery_50_20px
        {
            get { return (Bitmap)ResourceManager.GetObject("Battery_50_20px", resourceCulture); }
        }

        internal static Bitmap Battery_75_20px
        {
            get { return (Bitmap)ResourceManager.GetObject("Battery_75_20px", resourceCulture); }
        }

        internal static Bitmap Calc_16px
        {
            get { return (Bitmap)ResourceManager.GetObject("Calc_16px", resourceCulture); }
        }

        internal static Bitmap Cali_32x32
        {
            get { return (Bitmap)ResourceManager.GetObject("Cali_32x32", resourceCulture); }
        }

        internal static Bitmap Cancel_16x16
        {
            get { return (Bitmap)ResourceManager.GetObject("Cancel_16x16", resourceCulture); }
        }

        internal static Bitmap Chart_32
        {
            get { return (Bitmap)ResourceManager.GetObject("Chart_32", resourceCulture); }
        }

        internal static Bitmap ClearMem_16
        {
            get { return (Bitmap)ResourceManager.GetObject("ClearMem_16", resourceCulture); }
        }

        internal static Bitmap Connect
        {
            get { return (Bitmap)ResourceManager.GetObject("Connect", resourceCulture); }
        }

        internal static Bitmap Delete_16
        {
            get { return (Bitmap)ResourceManager.GetObject("Delete_16", resourceCulture); }
        }

        internal static Bitmap Disable_24x24
        {
            get { return (Bitmap)ResourceManager.GetObject("Disable_24x24", resourceCulture); }
        }

        internal static Bitmap Edit_16x16
        {
            get { return (Bitmap)ResourceManager.GetObject("Edit_16x16", resourceCulture); }
        }

        internal static Bitmap Export_16
        {
            get { return (Bitmap)ResourceManager.GetObject("Export_16", resourceCulture); }
        }

        internal static Bitmap Info2_16x16
        {
            get { return (Bitmap)ResourceManager.GetObject("Info2_16x16", resourceCulture); }
        }

        internal static Bitmap Info_16x16
        {
            get { return (Bitmap)ResourceManager.GetObject("Info_16x16", resourceCulture); }
        }

        internal static Bitmap Lock_16
        {
            get { return (Bitmap)ResourceManager.GetObject("Lock_16", resourceCulture); }
        }

        internal static Bitmap Luppe_32x32
        {
            get { return (Bitmap)ResourceManager.GetObject("Luppe_32x32", resourceCulture); }
        }

        internal static Bitmap PreviewPrint_16
        {
            get { return (Bitmap)ResourceManager.GetObject("PreviewPrint_16", resourceCulture); }
        }

        internal static Bitmap Preview_16
        {
            get { return (Bitmap)ResourceManager.GetObject("Preview_16", resourceCulture); }
        }

        internal static Bitmap Properties_16x16
        {
            get { return (Bitmap)ResourceManager.GetObject("Properties_16x16", resourceCulture); }
        }

        internal static Bitmap ReadMem_16
        {
            get { return (Bitmap)ResourceManager.GetObject("ReadMem_16", resourceCulture); }
        }

        internal static Bitmap ReportLogo
        {
            get { return (Bitmap)ResourceManager.GetObject("ReportLogo", resourceCulture); }
        }

        internal static Bitmap Save_16x16
        {
            get { return (Bitmap)ResourceManager.GetObject("Save_16x16", resourceCulture); }
        }

        internal static Bitmap Start_32x32
        {
            get { return (Bitmap)ResourceManager.GetObject("Start_32x32", resourceCulture); }
        }

        internal static Bitmap Stop_32x32
        {
            get { return (Bitmap)ResourceManager.GetObject("Stop_32x32", resourceCulture); }
        }

        internal static Bitmap Unlock_16
        {
            get { return (Bitmap)ResourceManager.GetObject("Unlock_16", resourceCulture); }
        }

        internal static Bitmap Waiting
        {
            get { return (Bitmap)ResourceManager.GetObject("Waiting", resourceCulture); }
        }

        internal static Bitmap nok_24x24
        {
            get { return (Bitmap)ResourceManager.GetObject("nok_24x24", resourceCulture); }
        }

        internal static Bitmap ok_24x24
        {
            get { return (Bitmap)ResourceManager.GetObject("ok_24x24", resourceCulture); }
        }

        internal static Bitmap open_16x16
        {
            get { return (Bitmap)ResourceManager.GetObject("open_16x16", resourceCulture); }
        }

        internal static Bitmap printer_16x16
        {
            get { return (Bitmap)ResourceManager.GetObject("printer_16x16", resourceCulture); }
        }

        internal static Bitmap referenz_32x32
        {
            get { return (Bitmap)ResourceManager.GetObject("referenz_32x32", resourceCulture); }
        }

        internal static Bitmap refresh_16px
        {
            get { return (Bitmap)ResourceManager.GetObject("refresh_16px", resourceCulture); }
        }

        internal static Bitmap warning_32x32
        {
            get { return (Bitmap)ResourceManager.GetObject("warning_32x32", resourceCulture); }
        }

        internal static Bitmap weather
        {
            get { return (Bitmap)ResourceManager.GetObject("weather", resourceCulture); }
        }

        internal static Bitmap wrong_24x24
        {
            get { return (Bitmap)ResourceManager.GetObject("wrong_24x24", resourceCulture); }
        }

        internal static Icon icoSchluessel
        {
            get { return (Icon)ResourceManager.GetObject("icoSchluessel", resourceCulture); }
        }
    }
}
