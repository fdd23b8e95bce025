/*
 * Fills RDLC local reports for a calibration run or a data-logger run, translates their static
 * texts from resources, and prints them once the user confirms a print dialog. Each Print*Report
 * method sets the report file, the data source and the parameters. When the caller supplies no
 * LocalReport, the method creates one and sends it to Print; otherwise it only configures the
 * caller's report. Print asks for printer settings and hands the report to RenderReport.
 * RenderReport renders every page into an in-memory EMF stream, then draws those streams one per
 * printed page through a PrintDocument event.
 */
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Reporting.WinForms;
using System.Text;
using System.Data;
using System.Drawing.Imaging;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Xml;
using GardeRo.Calibrator.My;
using System.Threading;

namespace GardeRo.Calibrator
{
    public class Printing
    {
        /// <summary>
        /// Passing a Report only prepares it, while passing null builds, fills and prints a new
        /// one. tblMeasurements is bound as the "Measurements" data source, and both devices supply
        /// unit, type, serial number and tolerance parameters.
        /// </summary>
        public void PrintCalibrationReport(string strReportPath, string strReportTitle, DataTable tblMeasurements, IDevice DeviceRef, IDevice DeviceProof, DateTime dteMeasurementTime, string strCompanyLogo, string strCompanyAdress1, string strCompanyAdress2, string strUserName, string strRemark, LocalReport Report = null)
        {
            //Reference: "ms-help://MS.MSDNQTR.v90.de/MS.MSDN.v90/MS.VisualStudio.v90.de/dv_fxfund/html/02f2418a-f822-452d-b060-d0e4fadb559d.htm"
            //Reference: "ms-help://MS.MSDNQTR.v90.de/rd_vs90ide/html/644bbe64-b9ef-4648-b6b8-54e4fce7af9c.htm"
            //Reference: "ms-help://MS.MSDNQTR.v90.de/rd_vs90ide/html/02b07089-b99a-4ab8-bee1-9b357d639e22.htm"
            bool bolPrintWithCurrentReport = true;
            string strImagePath = "file:///" + mGlobal.gl_App_DataPath.Replace(Path.DirectorySeparatorChar.ToString(), "/").Replace(" ", "%20");
            if (Report == null)
            {
                bolPrintWithCurrentReport = false;
                Report = new LocalReport();
            }
            Report.ReportPath = strReportPath + "Calibration.rdlc";
            Report.DisplayName = strReportTitle;

            //append the measurements into the dataset
            Report.DataSources.Add(new ReportDataSource("Measurements", tblMeasurements));
            // Must follow the ReportPath assignment: LocalizeReport reads that file, then clears
            // ReportPath and loads the translated definition from memory, so the parameters are
            // set afterwards against that definition.
            RenderReport.LocalizeReport(Report, mGlobal.gl_Res);
            // These captions reach the report as one multi-valued "Messages" parameter, so their
            // order here is the order the report receives.
            string[] strMsg = { mGlobal.GetTxt("lblAbweichungen"), mGlobal.GetTxt("colAbweichung") + " [%]", mGlobal.GetTxt("lblMesswerte") + " [" + DeviceRef.DeviceUnit + "]", mGlobal.GetTxt("lblTolerance") + " [%]" };

            // Needed so the report may load the logo from the file URI built above.
            Report.EnableExternalImages = true;
            ReportParameter prmRefUnit = new ReportParameter("RefUnit", DeviceRef.DeviceUnit);
            ReportParameter prmProofUnit = new ReportParameter("ProofUnit", DeviceProof.DeviceUnit);
            ReportParameter prmLanguage = new ReportParameter("Language", System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            // The measurement time is passed as text through the VB conversion, not as a date
            // value.
            ReportParameter prmCaliDate = new ReportParameter("CaliDate", Conversions.ToString(dteMeasurementTime));
            ReportParameter prmMessages = new ReportParameter("Messages", strMsg);
            ReportParameter prmProofDeviceType = new ReportParameter("ProofDeviceType", DeviceProof.DeviceType);
            ReportParameter prmProofDeviceSn = new ReportParameter("ProofDeviceSn", DeviceProof.SerialNo);
            ReportParameter prmCompanyLogo = new ReportParameter("CompanyLogo", strImagePath + strCompanyLogo);
            ReportParameter prmUserName = new ReportParameter("UserName", strUserName);
            ReportParameter prmProofDeviceTolerance = new ReportParameter("ProofDeviceTolerance", DeviceProof.Tolerance.Value.ToString());
            ReportParameter prmRefDeviceType = new ReportParameter("RefDeviceType", DeviceRef.DeviceType);
            ReportParameter prmRefDeviceSn = new ReportParameter("RefDeviceSn", DeviceRef.SerialNo);
            ReportParameter prmRefTemp = new ReportParameter("RefTemp", DeviceRef.Temperature + " " + DeviceRef.TemperatureUnit.Name);
            ReportParameter prmProofDeviceFabricator = new ReportParameter("ProofDeviceFabricator", DeviceProof.Fabricator);
            ReportParameter prmRefDeviceTolerance = new ReportParameter("RefDeviceTolerance", DeviceRef.Tolerance.Value.ToString());
            ReportParameter prmCopyright = new ReportParameter("Copyright", My.MyProject.Application.Info.Copyright);
            ReportParameter prmCompanyAdress1 = new ReportParameter("CompanyAdress1", strCompanyAdress1);
            ReportParameter prmCompanyAdress2 = new ReportParameter("CompanyAdress2", strCompanyAdress2);
            ReportParameter prmRemark = new ReportParameter("Remark", strRemark);

            // All parameters are set in one call, after localization has loaded the definition.
            Report.SetParameters(new ReportParameter[] { prmRefUnit, prmProofUnit, prmLanguage, prmCaliDate, prmMessages, prmProofDeviceType, prmProofDeviceSn, prmCompanyLogo, prmUserName, prmProofDeviceTolerance, prmRefDeviceType, prmRefDeviceSn, prmRefTemp, prmProofDeviceFabricator, prmRefDeviceTolerance, prmCopyright, prmCompanyAdress1, prmCompanyAdress2, prmRemark });

            // Only a report created here is printed; a report passed in by the caller is just
            // configured.
            if (!bolPrintWithCurrentReport)
            {
                // Prints in portrait with no current page: -1 makes a "current page" choice in the
                // dialog fall back to the first page.
                Print(Report, false, -1);
            }
        }

        /// <summary>
        /// Same flow as PrintCalibrationReport, but with DataLogger.rdlc and a single reference
        /// device; the value unit, temperature column caption and duration text come from the
        /// caller.
        /// </summary>
        public void PrintDataLoggerReport(string strReportPath, string strReportTitle, DataTable tblMeasurements, DateTime dteMeasurementTime, IDevice DeviceRef, string strValuesUnit, string strTempColName, string strMeasurementDuration, string strCompanyLogo, string strCompanyAdress1, string strCompanyAdress2, string strUserName, string strRemark, LocalReport Report = null)
        {
            //Reference: "ms-help://MS.MSDNQTR.v90.de/MS.MSDN.v90/MS.VisualStudio.v90.de/dv_fxfund/html/02f2418a-f822-452d-b060-d0e4fadb559d.htm"
            //Reference: "ms-help://MS.MSDNQTR.v90.de/rd_vs90ide/html/644bbe64-b9ef-4648-b6b8-54e4fce7af9c.htm"
            //Reference: "ms-help://MS.MSDNQTR.v90.de/rd_vs90ide/html/02b07089-b99a-4ab8-bee1-9b357d639e22.htm"
            bool bolPrintWithCurrentReport = true;
            string strImagePath = "file:///" + mGlobal.gl_App_DataPath.Replace(Path.DirectorySeparatorChar.ToString(), "/").Replace(" ", "%20");
            if (Report == null)
            {
                bolPrintWithCurrentReport = false;
                Report = new LocalReport();
            }
            Report.ReportPath = strReportPath + "DataLogger.rdlc";
            Report.DisplayName = strReportTitle;

            //append the measurements into the dataset
            Report.DataSources.Add(new ReportDataSource("Measurements", tblMeasurements));
            RenderReport.LocalizeReport(Report, mGlobal.gl_Res);
            // Captions for the "Messages" parameter; the third is the caller's temperature column
            // name rather than a resource text.
            string[] strMsg = { mGlobal.GetTxt("lblMesswert"), mGlobal.GetTxt("lblMesswerte"), strTempColName };

            Report.EnableExternalImages = true;
            ReportParameter prmRefUnit = new ReportParameter("RefUnit", strValuesUnit);
            ReportParameter prmLanguage = new ReportParameter("Language", System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            ReportParameter prmMessages = new ReportParameter("Messages", strMsg);
            ReportParameter prmMeasurementDuration = new ReportParameter("MeasurementDuration", strMeasurementDuration);
            ReportParameter prmCompanyLogo = new ReportParameter("CompanyLogo", strImagePath + strCompanyLogo);
            ReportParameter prmUserName = new ReportParameter("UserName", strUserName);
            ReportParameter prmRefDeviceType = new ReportParameter("RefDeviceType", DeviceRef.DeviceType);
            ReportParameter prmRefDeviceSn = new ReportParameter("RefDeviceSn", DeviceRef.SerialNo);
            // Convert.ToString gives an empty string when Tolerance is null.
            ReportParameter prmRefDeviceTolerance = new ReportParameter("RefDeviceTolerance", Convert.ToString(DeviceRef.Tolerance));
            ReportParameter prmCopyright = new ReportParameter("Copyright", My.MyProject.Application.Info.Copyright);
            ReportParameter prmCompanyAdress1 = new ReportParameter("CompanyAdress1", strCompanyAdress1);
            ReportParameter prmCompanyAdress2 = new ReportParameter("CompanyAdress2", strCompanyAdress2);
            ReportParameter prmRemark = new ReportParameter("Remark", strRemark);

            Report.SetParameters(new ReportParameter[] { prmRefUnit, prmLanguage, prmMessages, prmMeasurementDuration, prmCompanyLogo, prmUserName, prmRefDeviceType, prmRefDeviceSn, prmRefDeviceTolerance, prmCopyright, prmCompanyAdress1, prmCompanyAdress2, prmRemark });

            if (!bolPrintWithCurrentReport)
            {
                Print(Report, false, -1);
            }
        }

        /// <summary>
        /// Shows the print dialog with the report's page count, then renders and prints; a
        /// cancelled dialog prints nothing. bolPrintLandscape applies to every page, and
        /// intCurrentPage is the 1-based page used when the user picks "current page".
        /// </summary>
        public static void Print(LocalReport Report, bool bolPrintLandscape, int intCurrentPage)
        {
            PrinterSettings PrinterSetting = GetPrinterSettings(Report.GetTotalPages());
            if (PrinterSetting == null)
            {
                return;
            }
            // Disposing the renderer after printing closes its page streams and its PrintDocument.
            using (RenderReport Renderer = new RenderReport())
            {
                Renderer.PrintReport(Report, bolPrintLandscape, PrinterSetting, intCurrentPage);
            }
            // Lets pending window messages run after the print job.
            Application.DoEvents();
        }

        /// <summary>
        /// Returns the settings chosen in the dialog, or null if the dialog was not confirmed with
        /// OK. With a positive page count, the page range defaults to 1..count and the current-page
        /// option is offered. With zero or fewer pages, that option is hidden and the range is left
        /// unset.
        /// </summary>
        public static PrinterSettings GetPrinterSettings(int intTotalPages)
        {
            using (PrintDialog Dialog = new PrintDialog())
            {
                Dialog.UseEXDialog = true;
                Dialog.AllowSelection = false;
                Dialog.AllowSomePages = true;
                Dialog.AllowCurrentPage = (intTotalPages > 0);
                if (intTotalPages > 0)
                {
                    Dialog.PrinterSettings.FromPage = 1;
                    Dialog.PrinterSettings.ToPage = intTotalPages;
                }
                if (Dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return Dialog.PrinterSettings;
                }
                return null;
            }
        }

        /// <summary>
        /// Renders a LocalReport to EMF pages held in memory and prints them; each PrintReport call
        /// refills the page list, and the instance owns those streams until it is disposed.
        /// </summary>
        public class RenderReport : IDisposable
        {
            /// <summary>
            /// Its PrintPage event is raised once per printed page.
            /// </summary>
            private PrintDocument PrintDoc = new PrintDocument();
            /// <summary>
            /// Zero-based index of the next page stream to draw; PrintReport sets the start and
            /// PrintDoc_PrintPage advances it.
            /// </summary>
            private int _intCurrentPageIndex;
            /// <summary>
            /// Holds one stream per rendered page, filled by CreateStream while the report renders.
            /// </summary>
            private IList<Stream> _ReportOutputStreams;

            public RenderReport()
            {
                PrintDoc.PrintPage += PrintDoc_PrintPage;
            }

            #region " IDisposable Support "
            private bool disposedValue;

            /// <summary>
            /// Closes every page stream and disposes the PrintDocument on the first call; later
            /// calls skip the cleanup.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (!disposedValue)
                {
                    if ((_ReportOutputStreams != null))
                    {
                        foreach (Stream Stream in _ReportOutputStreams)
                        {
                            Stream.Close();
                        }
                        _ReportOutputStreams = null;
                    }
                    PrintDoc.Dispose();
                }
                this.disposedValue = true;
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
 #endregion

            /// <summary>
            /// Draws the page at the current index stretched to the full page bounds, advances the
            /// index and decides whether another page follows. With pages 2 to 3 of 5 chosen, the
            /// index starts at 1. After page 2 it is 2, which is below ToPage 3, so printing goes
            /// on; after page 3 it is 3 and printing stops.
            /// </summary>
            private void PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
            {
                using (Metafile PageToPrint = new Metafile(_ReportOutputStreams[_intCurrentPageIndex]))
                {
                    e.Graphics.DrawImage(PageToPrint, e.PageBounds);
                }
                _intCurrentPageIndex += 1;
                switch (PrintDoc.PrinterSettings.PrintRange)
                {
                    // All pages: continue until every stream has been printed.
                    case PrintRange.AllPages:
                        e.HasMorePages = (_intCurrentPageIndex < _ReportOutputStreams.Count);
                        break;
                    // Current page: print exactly one page.
                    case PrintRange.CurrentPage:
                        e.HasMorePages = false;
                        break;
                    default:
                        e.HasMorePages = (_intCurrentPageIndex < PrintDoc.PrinterSettings.ToPage && _intCurrentPageIndex < _ReportOutputStreams.Count);
                        break;
                }
            }

            /// <summary>
            /// Rendering happens before the print range is applied, so page counts come from the
            /// rendered output. The start index follows the chosen range: FromPage for some pages,
            /// intCurrentPage for the current page, otherwise the first page. Out-of-range values
            /// fall back to the first page.
            /// </summary>
            public void PrintReport(LocalReport Report, bool bolPrintLandscape, PrinterSettings PrinterSettings = null, int intCurrentPage = -1)
            {
                //Export the RDLC Report to a Metafile
                Warning[] Warnings = null;
                // Asks the Image renderer for EMF output, which Metafile can read back in
                // PrintDoc_PrintPage.
                string strDeviceInfo = "<DeviceInfo><OutputFormat>EMF</OutputFormat></DeviceInfo>";
                // Starts a fresh list, since Render calls CreateStream once per page and each call
                // appends to it.
                _ReportOutputStreams = new List<Stream>();
                Report.Render("Image", strDeviceInfo, CreateStream, out Warnings);
                // Rendering leaves each stream positioned at its end; rewinding lets Metafile read
                // it from the start.
                foreach (Stream Stream in _ReportOutputStreams)
                {
                    Stream.Position = 0;
                }
                //set the printersettings to the class
                if (PrinterSettings != null)
                {
                    // Without dialog settings, the PrintDocument keeps its default printer
                    // settings.
                    PrintDoc.PrinterSettings = PrinterSettings;
                }
                //setup the page for printing
                if (PrintDoc.PrinterSettings.PrintRange == PrintRange.SomePages)
                {
                    //from page setting at printer dialog
                    if (PrinterSettings.FromPage < 1 || PrinterSettings.FromPage > _ReportOutputStreams.Count)
                    {
                        _intCurrentPageIndex = 0;
                    }
                    else
                    {
                        _intCurrentPageIndex = PrinterSettings.FromPage - 1;
                    }
                    //to page setting at printer dialog
                    if (PrinterSettings.ToPage > _ReportOutputStreams.Count)
                    {
                        // Clamps ToPage so PrintDoc_PrintPage stops at the last rendered page; for
                        // example, ToPage 10 with 4 pages becomes 4.
                        PrinterSettings.ToPage = _ReportOutputStreams.Count;
                    }
                }
                else if (PrintDoc.PrinterSettings.PrintRange == PrintRange.CurrentPage)
                {
                    //from the current report page setting
                    if (intCurrentPage < 1 || intCurrentPage > _ReportOutputStreams.Count)
                    {
                        _intCurrentPageIndex = 0;
                    }
                    else
                    {
                        // intCurrentPage is 1-based, so page 3 becomes index 2.
                        _intCurrentPageIndex = intCurrentPage - 1;
                    }
                }
                else
                {
                    //from start
                    _intCurrentPageIndex = 0;
                }
                // The print job name comes from the report's display name, passed through
                // mGlobal.ReplaceWrongFilenameChars with "_".
                PrintDoc.DocumentName = mGlobal.ReplaceWrongFilenameChars(Report.DisplayName, "_", true);
                PrintDoc.DefaultPageSettings.Landscape = bolPrintLandscape;
                // Raises PrintPage repeatedly until the handler clears HasMorePages.
                PrintDoc.Print();
            }

            /// <summary>
            /// Render callback: each page gets its own MemoryStream, which is recorded for
            /// printing; the name, extension, encoding and MIME type arguments are not used.
            /// </summary>
            private Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
            {
                Stream Stream = new MemoryStream();
                _ReportOutputStreams.Add(Stream);
                return Stream;
            }

            /// <summary>
            /// Replaces the static texts of the report file with resource strings for the current
            /// culture. Each Value, ToolTip or Label element with an rd:LocID attribute gets
            /// Res.GetString of that ID. Only elements in the 2008/01 report definition namespace
            /// match the XPath. The edited XML is then loaded as the report definition in place of
            /// the file.
            /// </summary>
            public static void LocalizeReport(LocalReport Report, System.Resources.ResourceManager Res)
            {

                XmlDocument doc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities.
                doc.XmlResolver = null;
                doc.Load(Report.ReportPath);
                //Base the namespace manager on the XmlDocument Data.NameTable so that the XPath expression can be resolved.
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("rd", "http://schemas.microsoft.com/SQLServer/reporting/reportdesigner");
                nsmgr.AddNamespace("nm", "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition");
                string[] ValueTypes = { "Value", "ToolTip", "Label" };
                foreach (string ValueType in ValueTypes)
                {
                    foreach (XmlNode Element in doc.DocumentElement.SelectNodes(string.Format("//nm:{0}[@rd:LocID]", ValueType), nsmgr))
                    {
                        //dont change expressions
                        string strValue = Element.InnerText;
                        // Texts starting with "=" are report expressions and are left alone, so
                        // "=Fields!Value.Value" stays while a literal such as "Date" is replaced;
                        // empty texts are filled too.
                        if (string.IsNullOrEmpty(strValue) || !strValue.StartsWith("="))
                        {
                            try
                            {
                                string strLocValue = Res.GetString(Element.Attributes["rd:LocID"].Value, Thread.CurrentThread.CurrentCulture);
                                // A missing or empty resource keeps the text from the report file.
                                if (!string.IsNullOrEmpty(strLocValue))
                                {
                                    Element.InnerText = strLocValue;
                                }
                            }
                            catch (Exception)
                            {
                                // just ignore if a specific label is not found in the resource files
                            }
                        }
                    }

                }
                // Clears the path so the report uses the definition loaded from memory below
                // instead of the file.
                Report.ReportPath = string.Empty;
                using (StringReader stringReader = new StringReader(doc.DocumentElement.OuterXml))
                {
                    Report.LoadReportDefinition(stringReader);
                }

            }  
        }
    }
}
