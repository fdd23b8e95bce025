// Part of the report viewer stand-in: the viewer control; shows the laid out pages of its LocalReport.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly ToolStrip toolStrip = new ToolStrip();
        private readonly ToolStripLabel lblPage = new ToolStripLabel();
        private readonly Panel pnlPage = new Panel() { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.Gray };
        private readonly PagePanel page = new PagePanel();
        private int pageIndex;

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            // This toolbar only pages back and forth. The real ReportViewer toolbar also offers
            // printing, export, zoom and search.
            toolStrip.Items.Add(new ToolStripButton("<", null, (s, e) => ShowPage(pageIndex - 1)));
            toolStrip.Items.Add(lblPage);
            toolStrip.Items.Add(new ToolStripButton(">", null, (s, e) => ShowPage(pageIndex + 1)));
            pnlPage.Controls.Add(page);
            Controls.Add(pnlPage);
            Controls.Add(toolStrip);
        }

        public LocalReport LocalReport { get; private set; }

        /// <summary>the page shown, counted from 1</summary>
        public int CurrentPage
        {
            get { return pageIndex + 1; }
        }

        public void RefreshReport()
        {
            page.Pages = LocalReport.GetPages();
            ShowPage(0);
        }

        private void ShowPage(int index)
        {
            if (page.Pages == null || index < 0 || index >= page.Pages.Count)
                return;
            pageIndex = index;
            page.Index = index;
            lblPage.Text = (index + 1) + " / " + page.Pages.Count;
            page.Invalidate();
        }

        private class PagePanel : Panel
        {
            public System.Collections.Generic.List<System.Collections.Generic.List<ReportLine>> Pages;
            public int Index;

            public PagePanel()
            {
                Size = new Size(EmfPage.Width, EmfPage.Height);
                Location = new Point(10, 10);
                BackColor = Color.White;
                DoubleBuffered = true;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                if (Pages == null)
                    return;
                using (var regular = new Font(FontFamily.GenericSansSerif, 9.75f))
                using (var bold = new Font(FontFamily.GenericSansSerif, 9.75f, FontStyle.Bold))
                {
                    EmfPage.Lay(Pages[Index], (text, cell, isBold) => e.Graphics.DrawString(text, isBold ? bold : regular, Brushes.Black, cell, EmfPage.CellFormat),
                        (image, box) => e.Graphics.DrawImage(image, box));
                }
            }
        }
    }
}
