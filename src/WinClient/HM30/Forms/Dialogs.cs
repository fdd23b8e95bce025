/*
 * Dialogs for the HM30 client, with texts fetched through mGlobal.GetTxt. The question and waiting
 * boxes only display text: the question box closes through its buttons' DialogResult, and the
 * waiting box waits for its caller to close it. FrmDatatransfer reads the device's records when it
 * loads and hands the chosen record to HM30Measurement.Load. FrmAlarms binds the alarm notes of a
 * caller-supplied Measurement, lets an open note be acknowledged with a comment, and saves through
 * SaveNotes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GardeRo.Calibrator;
using GardeRo.WinClient.HM30.Commands;
using GardeRo.WinClient.HM30.Forms.Charting;
using GardeRo.WinClient.HM30.Measurements;

namespace GardeRo.WinClient.HM30.Forms
{
    /// <summary>
    /// Question with two buttons: OK and Cancel
    /// </summary>
    public class FrmMessageBox : Form
    {
        public FrmMessageBox(string text, string title, string okText, string cancelText)
        {
            Text = title;
            ClientSize = new Size(340, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            // Both buttons carry a DialogResult, so a click closes the dialog with that result and
            // no handler is needed.
            var btnOk = new Button() { Text = okText, DialogResult = DialogResult.OK, Location = new Point(170, 75) };
            var btnCancel = new Button() { Text = cancelText, DialogResult = DialogResult.Cancel, Location = new Point(255, 75) };
            Controls.AddRange(new Control[] { new Label() { Text = text, Location = new Point(12, 12), Size = new Size(316, 55) }, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }
    }

    /// <summary>
    /// Shows a text while the device works; closed by its caller
    /// </summary>
    public class FrmWaiting : Form
    {
        public FrmWaiting(string text)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // With no control box the user cannot close the form, so the code that showed it must
            // close it.
            ControlBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = mGlobal.GetTxt("ProgramTitle");
            Controls.Add(new Label() { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }
    }

    /// <summary>
    /// Asks how a measurement with more than maxPoints times is charted
    /// </summary>
    public class FrmChartmode : Form
    {
        private readonly ComboBox ddlChartMode = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 60), Width = 200 };

        public FrmChartmode(int count, int maxPoints)
        {
            Text = mGlobal.GetTxt("lblChartMode");
            ClientSize = new Size(360, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // SelectedIndex 0 needs at least one entry in ChartModes.Items; an empty list makes
            // this assignment throw. Preselecting it means the ChartMode getter always finds an
            // item.
            ddlChartMode.Items.AddRange(ChartModes.Items.ToArray());
            ddlChartMode.SelectedIndex = 0;
            var btnOk = new Button() { Text = mGlobal.GetTxt("OK"), DialogResult = DialogResult.OK, Location = new Point(270, 95) };
            // The lblChartModeInfo text is passed to string.Format with maxPoints as its argument.
            var info = mGlobal.GetTxt("lblCount") + ": " + count + "\r\n" + string.Format(mGlobal.GetTxt("lblChartModeInfo"), maxPoints);
            Controls.AddRange(new Control[] { new Label() { Text = info, Location = new Point(12, 9), Size = new Size(336, 45) }, ddlChartMode, btnOk });
            AcceptButton = btnOk;
        }

        public ChartMode ChartMode
        {
            // This cast requires every entry of ChartModes.Items to be a ChartModeItem.
            get { return ((ChartModeItem)ddlChartMode.SelectedItem).ChartMode; }
        }
    }

    /// <summary>
    /// Reads the records stored in the device; the chosen one becomes the Measurement
    /// </summary>
    public class FrmDatatransfer : Form
    {
        private readonly HM30Device device;
        private readonly ListBox lstRecords = new ListBox() { Location = new Point(12, 12), Size = new Size(336, 160) };
        /// <summary>
        /// OK starts disabled and is enabled only by the selection handler, for a row that maps to
        /// a real record.
        /// </summary>
        private readonly Button btnOk = new Button() { DialogResult = DialogResult.OK, Location = new Point(192, 180), Enabled = false };
        /// <summary>
        /// This stays null until the load finishes, then holds only the records that have values.
        /// </summary>
        private List<List<HM30DeviceMeasurementValue>> records;

        public FrmDatatransfer(HM30Device device)
        {
            this.device = device;
            Text = mGlobal.GetTxt("mnuHM30Datatransfer");
            ClientSize = new Size(360, 215);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            btnOk.Text = mGlobal.GetTxt("OK");
            var btnCancel = new Button() { Text = mGlobal.GetTxt("btnCancel"), DialogResult = DialogResult.Cancel, Location = new Point(273, 180) };
            Controls.AddRange(new Control[] { lstRecords, btnOk, btnCancel });
            // The Count bound keeps OK disabled on the single dlgNoData row: with no records,
            // index 0 is not below Count 0.
            lstRecords.SelectedIndexChanged += (s, e) => btnOk.Enabled = lstRecords.SelectedIndex >= 0 && lstRecords.SelectedIndex < records.Count;
            // This handler runs before the button's DialogResult closes the form, so the caller
            // finds Measurement set after an OK result.
            btnOk.Click += (s, e) => Measurement = HM30Measurement.Load(records[lstRecords.SelectedIndex]);
            Load += FrmDatatransfer_Load;
        }

        public HM30Measurement Measurement { get; private set; }

        /// <summary>
        /// This handler is async void, so the form is shown and stays responsive while the device
        /// is read.
        /// </summary>
        private async void FrmDatatransfer_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Records without values are dropped, so the First and Last calls below always
                // find an element.
                records = (await device.ReadRecords()).Where(r => r.Any()).ToList();
                // Each row shows the first and last time plus the number of distinct times, not
                // values; for example, 12 values at 4 times show (4).
                foreach (var record in records)
                    lstRecords.Items.Add(record.First().Time.ToTimeDateString() + " - " + record.Last().Time.ToTimeDateString()
                                         + " (" + record.Select(v => v.Time).Distinct().Count() + ")");
                if (!records.Any())
                    lstRecords.Items.Add(mGlobal.GetTxt("dlgNoData"));
            }
            catch (CommandException)
            {
                // On a connection failure the dialog warns and closes itself, and the caller sees
                // a result other than OK.
                mGlobal.ShowWarning("HM30ConnectionIssue");
                Close();
            }
            // The cursor is reset after both the success path and the CommandException path.
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Alarm notes of a measurement; an open note is acknowledged with a comment
    /// </summary>
    public class FrmAlarms : Form
    {
        private readonly DataGridView grdNotes = new DataGridView()
        {
            Location = new Point(12, 12), Size = new Size(560, 220), ReadOnly = true, AllowUserToAddRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        private readonly TextBox txtComment = new TextBox() { Location = new Point(12, 240), Size = new Size(440, 20) };
        private readonly Button btnAcknowledge = new Button() { Location = new Point(460, 238), Size = new Size(112, 23) };

        public FrmAlarms()
        {
            Text = mGlobal.GetTxt("mnuHM30Alarms");
            ClientSize = new Size(584, 305);
            StartPosition = FormStartPosition.CenterParent;
            btnAcknowledge.Text = mGlobal.GetTxt("btnAcknowledge");
            var btnClose = new Button() { Text = mGlobal.GetTxt("Close"), DialogResult = DialogResult.Cancel, Location = new Point(497, 272) };
            Controls.AddRange(new Control[] { grdNotes, txtComment, btnAcknowledge, btnClose });
            CancelButton = btnClose;
            btnAcknowledge.Click += btnAcknowledge_Click;
            // Acknowledge is enabled only when the current row is a note that is not yet
            // acknowledged.
            grdNotes.SelectionChanged += (s, e) => btnAcknowledge.Enabled = SelectedNote != null && !SelectedNote.Acknowledged;
        }

        public HM30Measurement Measurement { get; set; }

        private AlarmNotes SelectedNote
        {
            // When the grid is unbound, or its current row holds something other than an
            // AlarmNotes, the result is null.
            get { return grdNotes.CurrentRow == null ? null : grdNotes.CurrentRow.DataBoundItem as AlarmNotes; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Refresh();
        }

        /// <summary>
        /// Rebinds the grid from Measurement. Clearing DataSource first makes the grid regenerate
        /// its columns from the AlarmNotes properties.
        /// </summary>
        public override void Refresh()
        {
            grdNotes.DataSource = null;
            if (Measurement != null)
            {
                // ToList gives the grid its own list, built from the notes at this moment.
                grdNotes.DataSource = Measurement.AlarmNotes.ToList();
                grdNotes.Columns["MeasurementTime"].HeaderText = mGlobal.GetTxt("lblDateZeit");
                grdNotes.Columns["Alarm"].HeaderText = mGlobal.GetTxt("lblAlarm");
                grdNotes.Columns["Acknowledged"].HeaderText = mGlobal.GetTxt("lblAcknowledged");
                grdNotes.Columns["AcknowledgeTime"].HeaderText = mGlobal.GetTxt("lblAcknowledgeTime");
                grdNotes.Columns["Comment"].HeaderText = mGlobal.GetTxt("lblRemark");
            }
            base.Refresh();
        }

        /// <summary>
        /// Marks the selected note acknowledged with the current time and the typed comment, clears
        /// the box, saves and rebinds so the row shows its new state.
        /// </summary>
        private void btnAcknowledge_Click(object sender, EventArgs e)
        {
            var note = SelectedNote;
            // This check repeats the button's enabled rule, so an already acknowledged note is
            // never overwritten.
            if (note == null || note.Acknowledged)
                return;
            note.Acknowledged = true;
            note.AcknowledgeTime = DateTime.Now;
            note.Comment = txtComment.Text;
            txtComment.Text = string.Empty;
            // Measurement is non-null here: a note can be selected only after Refresh has bound
            // the grid, and Refresh binds only when Measurement is set.
            Measurement.SaveNotes();
            Refresh();
        }
    }
}
