/*
 * Shows a modal list of the rows in the Properties table of the measurement's SavedMeasurements
 * data set, newest first, by sorting the table's default view on Date descending. Once data
 * binding has created the grid columns, InitColumns shows only the columns whose DataColumn
 * caption is not empty and uses that caption as the header. OK, Enter, or a double-click on a data
 * row closes the form with OK; the caller then reads SelectedMeasurementId from the current row.
 * Delete asks for confirmation and passes that Id to the measurement's DeleteMeasurement. OK and
 * Delete are enabled only while the grid has rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GardeRo.Calibrator
{
    /// <summary>
    /// Lists the saved measurements (the columns of SavedMeasurements' Properties that have a caption);
    /// OK returns the chosen Id, Delete removes it
    /// </summary>
    public class frmMeasurements : Form
    {
        private readonly IMeasurement measurement;
        internal DataGridView grdMeasurements = new DataGridView()
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };
        internal Button btnOK = new Button() { DialogResult = DialogResult.OK };
        internal Button btnDelete = new Button();

        public frmMeasurements(IMeasurement measurement)
        {
            this.measurement = measurement;
            Text = mGlobal.GetTxt("lblMeasurementNum");
            ClientSize = new Size(640, 360);
            StartPosition = FormStartPosition.CenterParent;
            btnOK.Text = mGlobal.GetTxt("OK");
            btnDelete.Text = mGlobal.GetTxt("btnDelete");
            var btnCancel = new Button() { Text = mGlobal.GetTxt("Cancel"), DialogResult = DialogResult.Cancel };
            var pnlButtons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            pnlButtons.Controls.AddRange(new Control[] { btnCancel, btnOK, btnDelete });
            Controls.Add(grdMeasurements);
            Controls.Add(pnlButtons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            btnDelete.Click += btnDelete_Click;
            // A double-click on a column header gives RowIndex -1, so it does not close the form.
            grdMeasurements.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) DialogResult = DialogResult.OK; };
            // The grid columns exist only after binding has generated them, so their visibility
            // and headers are set after each binding pass rather than in the constructor.
            grdMeasurements.DataBindingComplete += (s, e) => InitColumns();

            var view = measurement.SavedMeasurements.Tables["Properties"].DefaultView;
            view.Sort = "Date DESC";
            grdMeasurements.DataSource = view;
            SetButtonState();
        }

        public int SelectedMeasurementId
        {
            // Reads Id from the DataRowView behind the current grid row. CurrentRow is null when
            // there is no current row, so this is meant to be read only after OK or Delete, which
            // are disabled while the grid is empty.
            get { return Convert.ToInt32(((DataRowView)grdMeasurements.CurrentRow.DataBoundItem)["Id"]); }
        }

        private void InitColumns()
        {
            var table = measurement.SavedMeasurements.Tables["Properties"];
            foreach (DataGridViewColumn column in grdMeasurements.Columns)
            {
                var caption = table.Columns[column.DataPropertyName].Caption;
                column.Visible = !string.IsNullOrEmpty(caption);
                column.HeaderText = caption;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        private void SetButtonState()
        {
            btnOK.Enabled = btnDelete.Enabled = grdMeasurements.Rows.Count > 0;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (grdMeasurements.CurrentRow != null && mGlobal.ShowQuestion("dlgDeleteMeasurement") == DialogResult.OK)
            {
                measurement.DeleteMeasurement(SelectedMeasurementId);
                SetButtonState();
            }
        }
    }
}
