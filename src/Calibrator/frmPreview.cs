/*
 * Shows a report in a preview window. The caller fills Report, which is the viewer's own
 * LocalReport, before showing the form. On Load the window takes the report's display name as its
 * title and refreshes the viewer. The toolbar's print button passes the report and the viewer's
 * current page to Printing.Print. Errors from loading or printing are shown to the user instead of
 * being passed on.
 */
using System;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace GardeRo.Calibrator
{
    /// <summary>
    /// Shows the report its caller filled
    /// </summary>
    public class frmPreview : Form
    {
        private readonly ReportViewer rpvViewer = new ReportViewer() { Dock = DockStyle.Fill };

        public frmPreview()
        {
            Width = 900;
            Height = 1000;
            var tbrPreview = new ToolStrip();
            // The & accelerator marker in the menu text is removed so the toolbar label shows
            // plain text.
            tbrPreview.Items.Add(new ToolStripButton(mGlobal.GetTxt("mnuPrint").Replace("&", ""), WinClient.Properties.Resources.printer_16x16, (s, e) => Print()));
            Controls.Add(rpvViewer);
            Controls.Add(tbrPreview);
            Load += frmPreview_Load;
        }

        public LocalReport Report
        {
            get { return rpvViewer.LocalReport; }
        }

        private void frmPreview_Load(object sender, EventArgs e)
        {
            try
            {
                Text = Report.DisplayName;
                rpvViewer.RefreshReport();
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
        }

        private void Print()
        {
            try
            {
                Printing.Print(Report, false, rpvViewer.CurrentPage);
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
        }
    }
}
