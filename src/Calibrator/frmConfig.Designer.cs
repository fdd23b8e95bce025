using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static GardeRo.Calibrator.Licences;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using GardeRo.Calibrator;
using GardeRo.WinClient.Classes;
using GardeRo.WinClient.Properties;

namespace GardeRo.Calibrator
{
    [DesignerGenerated()]
    public class frmConfig : Form
    {
        private IContainer components;
        internal Button btnOK;
        internal Label lblLanguage;
        internal ComboBox ddlLanguage;
        internal GroupBox gbxReportHeader;
        internal PictureBox picCompanyLogo;
        internal Button btnChangeImage;
        internal TextBox txtCompanyName;
        internal Label lblCompanyName;
        internal Label lblCompanyTel;
        internal TextBox txtCompanyTel;
        internal ToolTip ttForm;
        internal Button btnResetReportHeader;
        internal CheckBox chkBackButtonEnabled;
        internal TabControl tabConfig;
        internal TabPage tabGenerell;
        internal TabPage tabReferenzData;
        internal Label lblCaligrid;
        internal TextBox txtCaliNo;
        internal Label lblType;
        internal TextBox txtType;
        internal Label lblCaliDate;
        internal DataGridView grdCaliData;
        internal ComboBox ddlSerialNo;
        internal DateTimePicker dteCaliDate;
        internal Label lblSerialNo;
        internal Label lblCaliNo;
        internal Button btnEditSaveCaliData;
        internal Button btnCancel;
        internal DataGridViewTextBoxColumn Messwert;
        internal DataGridViewTextBoxColumn IstUp;
        internal DataGridViewTextBoxColumn IstDown;
        internal Button btnCode;
        internal GroupBox gbxMDirection;
        internal RadioButton radMDirectionDown;
        internal RadioButton radMDirectionUp;
        internal RadioButton radMDirectionUpDown;

        public event LanguageChangedEventHandler LanguageChanged;

        public delegate void LanguageChangedEventHandler();
        public event CaliBackButtonVisibleChangedEventHandler CaliBackButtonVisibleChanged;

        public delegate void CaliBackButtonVisibleChangedEventHandler(bool Visible);
        public event CaliMeasurementDirectionChangedEventHandler CaliMeasurementDirectionChanged;

        public delegate void CaliMeasurementDirectionChangedEventHandler(Measurement.MeasurementDirections bytMeasurementDirection);

        private void btnChangeImage_Click(object sender, EventArgs e)
        {
            try
            {
                string strTargetFn = mGlobal.gl_App_DataPath;
                Cursor = Cursors.WaitCursor;
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.AddExtension = true;
                    dlg.DefaultExt = ".JPG";
                    dlg.Filter = mGlobal.GetTxt("lblImageFiles") + "(*.PNG;*.JPG;*.GIF)|*.PNG;*.JPG;*.GIF";
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        File.Copy(dlg.FileName, strTargetFn + dlg.SafeFileName, true);
                        picCompanyLogo.ImageLocation = strTargetFn + dlg.SafeFileName;
                        mGlobal.gl_AppSettings.SetValue(AppSettings.Settings.ReportLogoFileName, dlg.SafeFileName);
                    }
                }
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
            Cursor = Cursors.Default;
        }

        private void ddlLanguage_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Settings.Default.Language = Conversions.ToString(ddlLanguage.SelectedValue);
                mGlobal.SetCulture();
                Init_Labels();
                if (LanguageChanged != null)
                    LanguageChanged();
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
            Cursor = Cursors.Default;
        }

        private void btnResetReportHeader_Click(object sender, EventArgs e)
        {
            try
            {
                string Dest = mGlobal.gl_App_DataPath + mGlobal.gl_DefaultReportLogoFileName;
                if (File.Exists(Dest))
                    File.Delete(Dest);
                Resources.ReportLogo.Save(Dest);
                mGlobal.gl_AppSettings.SetValue(AppSettings.Settings.ReportLogoFileName, null);
                picCompanyLogo.ImageLocation = Dest;
                txtCompanyName.Text = mGlobal.GetTxt("FirmAdress");
                txtCompanyTel.Text = mGlobal.GetTxt("RepFirmTel");
                mGlobal.gl_AppSettings.SetValue(AppSettings.Settings.ReportAdressLine1, null);
                mGlobal.gl_AppSettings.SetValue(AppSettings.Settings.ReportAdressLine2, null);
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Adressdaten
                if (txtCompanyName.Text != mGlobal.gl_AppSettings.GetValue(AppSettings.Settings.ReportAdressLine1, mGlobal.GetTxt("FirmAdress")))
                    mGlobal.gl_AppSettings.SetValue(AppSettings.Settings.ReportAdressLine1, txtCompanyName.Text);
                if (txtCompanyTel.Text != mGlobal.gl_AppSettings.GetValue(AppSettings.Settings.ReportAdressLine2, mGlobal.GetTxt("RepFirmTel")))
                    mGlobal.gl_AppSettings.SetValue(AppSettings.Settings.ReportAdressLine2, txtCompanyTel.Text);

                // Kalibrier-Taste ein-/ausblenden
                if (chkBackButtonEnabled.Checked != mGlobal.gl_AppSettings.GetValue(AppSettings.Settings.CalibrationBackSteppEnabled, false))
                {
                    mGlobal.gl_AppSettings.SetValue(AppSettings.Settings.CalibrationBackSteppEnabled, chkBackButtonEnabled.Checked);
                    if (CaliBackButtonVisibleChanged != null)
                        CaliBackButtonVisibleChanged(chkBackButtonEnabled.Checked);
                }

                // Kalibrier-Taste ein-/ausblenden
                if (chkBackButtonEnabled.Checked != mGlobal.gl_AppSettings.GetValue(AppSettings.Settings.CalibrationBackSteppEnabled, false))
                {
                    mGlobal.gl_AppSettings.SetValue(AppSettings.Settings.CalibrationBackSteppEnabled, chkBackButtonEnabled.Checked);
                    if (CaliBackButtonVisibleChanged != null)
                        CaliBackButtonVisibleChanged(chkBackButtonEnabled.Checked);
                }

                // MeasurementDirection
                Measurement.MeasurementDirections defaultDirection = Measurement.MeasurementDirections.UpDown;
                
                if (radMDirectionUp.Checked)
                    defaultDirection = Measurement.MeasurementDirections.Up;
                else if (radMDirectionDown.Checked)
                    defaultDirection = Measurement.MeasurementDirections.Down;

                if (defaultDirection != mGlobal.gl_AppSettings.GetValue(AppSettings.Settings.CaliMeasurementDirection, Measurement.MeasurementDirections.UpDown))
                {
                    mGlobal.gl_AppSettings.SetValue(AppSettings.Settings.CaliMeasurementDirection, Convert.ToByte(defaultDirection));
                    if (CaliMeasurementDirectionChanged != null)
                        CaliMeasurementDirectionChanged(defaultDirection);
                }

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
        }
        private void btnEditSaveCaliData_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                bool bolEditMode = VbConversions.ToBoolean(btnEditSaveCaliData.Tag);
                if (bolEditMode)
                {
                    // Speichern nach einer Bearbeitung
                    if (!SaveCaliData(Conversions.ToString(ddlSerialNo.SelectedValue)))
                    {
                        Cursor = Cursors.Default;
                        return;
                    }
                }
                else if (!ValidateCaliEditCode(Conversions.ToString(ddlSerialNo.SelectedValue)))
                {
                    Cursor = Cursors.Default;
                    return;
                }

                btnEditSaveCaliData.Tag = !bolEditMode;
                initCaliMode(VbConversions.ToBoolean(btnEditSaveCaliData.Tag));
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
            Cursor = Cursors.Default;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                btnEditSaveCaliData.Tag = false;
                string strCompData = mGlobal.gl_AppSettings.GetValue(AppSettings.Settings.CompensationData, "");
                mGlobal.gl_Compensation.InitCompensationsData(strCompData);
                initCaliMode(VbConversions.ToBoolean(btnEditSaveCaliData.Tag));
                LoadCaliData(Conversions.ToString(ddlSerialNo.SelectedValue));
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
            Cursor = Cursors.Default;
        }

        private void btnCode_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                using (var frmForm = new frmSetPassword())
                {
                    frmForm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
            Cursor = Cursors.Default;
        }

        private void ddlSerialNo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                LoadCaliData(Conversions.ToString(ddlSerialNo.SelectedValue));
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
        }
        private void grdCaliData_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }
        public frmConfig()
        {
            InitializeComponent();
            Init_Form();
        }

        private void Init_Form()
        {
            try
            {
                // Labelbeschriftungen übersetzen
                Init_Labels();

                // mit Daten füllen
                Fill_DDL_Language();

                // Darstellung im Test-Report
                string strImgFN = mGlobal.gl_AppSettings.GetValue(AppSettings.Settings.ReportLogoFileName, mGlobal.gl_DefaultReportLogoFileName);
                picCompanyLogo.ImageLocation = mGlobal.gl_App_DataPath + strImgFN;
                txtCompanyName.Text = mGlobal.gl_AppSettings.GetValue(AppSettings.Settings.ReportAdressLine1, mGlobal.GetTxt("FirmAdress"));
                txtCompanyTel.Text = mGlobal.gl_AppSettings.GetValue(AppSettings.Settings.ReportAdressLine2, mGlobal.GetTxt("RepFirmTel"));

                // Kalibrier-Taste ein-/ausblenden
                chkBackButtonEnabled.Checked = mGlobal.gl_AppSettings.GetValue(AppSettings.Settings.CalibrationBackSteppEnabled, false);

                // MeasurementDirection
                var direction = mGlobal.gl_AppSettings.GetValue(AppSettings.Settings.CaliMeasurementDirection, Measurement.MeasurementDirections.UpDown);
                radMDirectionUpDown.Checked = direction == Measurement.MeasurementDirections.UpDown;
                radMDirectionUp.Checked = direction == Measurement.MeasurementDirections.Up;
                radMDirectionDown.Checked = direction == Measurement.MeasurementDirections.Down;

                // Informationen zur Kalibrierung laden
                grdCaliData.AutoGenerateColumns = false;
                if (mGlobal.gl_Licenses.Where(a => a.Module1).Count() > 0)
                {
                    ddlSerialNo.DataSource = mGlobal.gl_Licenses.Where(a => a.Module1).ToList();
                    ddlSerialNo.DisplayMember = "DeviceSerialNo";
                    ddlSerialNo.ValueMember = "DeviceSerialNo";
                    if (mGlobal.gl_ActiveLicence != null)
                        ddlSerialNo.SelectedValue = mGlobal.gl_ActiveLicence.DeviceSerialNo;
                    else
                        ddlSerialNo.SelectedIndex = 0;

                    LoadCaliData(Conversions.ToString(ddlSerialNo.SelectedValue));
                }
                else
                {
                    btnEditSaveCaliData.Enabled = false;
                    ddlSerialNo.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
        }
        private void Init_Labels()
        {
            // Titel
            Text = mGlobal.GetTxt("Config");
            tabGenerell.Text = mGlobal.GetTxt("lblGenerell");
            tabReferenzData.Text = mGlobal.GetTxt("lblCalibartion");
            lblLanguage.Text = mGlobal.GetTxt("Language") + ":";
            lblCompanyName.Text = mGlobal.GetTxt("lblReportHeader1");
            lblCompanyTel.Text = mGlobal.GetTxt("lblReportHeader2");
            gbxReportHeader.Text = mGlobal.GetTxt("lblReportHeader");
            btnOK.Text = mGlobal.GetTxt("OK");
            ttForm.SetToolTip(btnChangeImage, mGlobal.GetTxt("btnChangeImage"));
            ttForm.SetToolTip(btnResetReportHeader, mGlobal.GetTxt("btnResetReportHeader"));
            chkBackButtonEnabled.Text = mGlobal.GetTxt("chkBackButtonEnabled");

            lblCaligrid.Text = mGlobal.GetTxt("lblCompensation") + ":";
            lblCaliNo.Text = mGlobal.GetTxt("lblCalibartionNo") + ":";
            lblCaliDate.Text = mGlobal.GetTxt("lblDatum") + ":";
            lblType.Text = mGlobal.GetTxt("lblType") + ":";
            lblSerialNo.Text = mGlobal.GetTxt("lblSerienNo") + ":";
            btnCancel.Text = mGlobal.GetTxt("Cancel");
            ttForm.SetToolTip(btnCode, mGlobal.GetTxt("btnCode"));

            // Rückwärts-Nav.-Messung
            gbxMDirection.Text = mGlobal.GetTxt("lblMeasurementDirection");
            radMDirectionUpDown.Text = mGlobal.GetTxt("lblDirectionUpDown");
            radMDirectionUp.Text = mGlobal.GetTxt("lblDirectionUp");
            radMDirectionDown.Text = mGlobal.GetTxt("lblDirectionDown");
            string UnitText = "mbar";
            grdCaliData.Columns[0].HeaderText = mGlobal.GetTxt("colMesswertSoll") + string.Format(" [{0}]", UnitText);
            grdCaliData.Columns[1].HeaderText = mGlobal.GetTxt("colAbweichung") + " " + mGlobal.GetTxt("colUp") + string.Format(" [{0}]", UnitText);
            grdCaliData.Columns[2].HeaderText = mGlobal.GetTxt("colAbweichung") + " " + mGlobal.GetTxt("colDown") + string.Format(" [{0}]", UnitText);
            initCaliMode(VbConversions.ToBoolean(btnEditSaveCaliData.Tag));
        }

        private void initCaliMode(bool bolEditMode)
        {
            ddlSerialNo.Enabled = !bolEditMode;
            txtType.Enabled = bolEditMode;
            txtCaliNo.Enabled = bolEditMode;
            grdCaliData.ReadOnly = !bolEditMode;
            dteCaliDate.Enabled = bolEditMode;
            btnEditSaveCaliData.Text = mGlobal.GetTxt(!bolEditMode ? "btnEdit" : "btnSave");
            btnEditSaveCaliData.Image = !bolEditMode ? Resources.Edit_16x16 : Resources.Save_16x16;
            btnCancel.Enabled = bolEditMode;
            if (bolEditMode && string.IsNullOrEmpty(txtType.Text) && mGlobal.gl_ReferenceDevice.SerialNo == Conversions.ToString(ddlSerialNo.SelectedValue))
                txtType.Text = mGlobal.gl_ReferenceDevice.DeviceType;
        }
        private void Fill_DDL_Language()
        {
            DataTable dtbLanguages = new DataTable();
            dtbLanguages.Columns.Add("key", typeof(string));
            dtbLanguages.Columns.Add("value", typeof(string));
            DataRow dr1 = dtbLanguages.NewRow();
            dr1["key"] = "de";
            dr1["value"] = "Deutsch";
            dtbLanguages.Rows.Add(dr1);
            DataRow dr2 = dtbLanguages.NewRow();
            dr2["key"] = "en";
            dr2["value"] = "English";
            dtbLanguages.Rows.Add(dr2);
            dtbLanguages.AcceptChanges();

            ddlLanguage.DisplayMember = "value";
            ddlLanguage.ValueMember = "key";
            ddlLanguage.DataSource = dtbLanguages;
            ddlLanguage.SelectedValue = Settings.Default.Language;
        }

        private bool SaveCaliData(string strSerialNo)
        {
            if (string.IsNullOrEmpty(txtType.Text.Trim()))
            {
                MessageBox.Show(mGlobal.GetTxt("dlgCompDataNotComplete"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtType.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtCaliNo.Text.Trim()))
            {
                MessageBox.Show(mGlobal.GetTxt("dlgCompDataNotComplete"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtCaliNo.Focus();
                return false;
            }
            if (mGlobal.gl_Compensation.ValidateDataComplete(strSerialNo))
            {
                mGlobal.gl_Compensation.SetProperties(strSerialNo, dteCaliDate.Value, txtCaliNo.Text, txtType.Text);
                mGlobal.gl_AppSettings.SetValue(AppSettings.Settings.CompensationData, mGlobal.gl_Compensation.GetXMLString());
                mGlobal.gl_AppSettings.SaveSettings();
                return true;
            }
            MessageBox.Show(mGlobal.GetTxt("dlgNotAllValuesComlete"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }
        private void LoadCaliData(string strSerialNo)
        {
            DateTime CaliDate = DateTime.Now;
            string CaliNo = "";
            string CaliType = "";

            mGlobal.gl_Compensation.GetProperties(strSerialNo, ref CaliDate, ref CaliNo, ref CaliType);

            dteCaliDate.Value = CaliDate;
            txtCaliNo.Text = CaliNo;
            txtType.Text = CaliType;

            grdCaliData.DataSource = mGlobal.gl_Compensation.GetCompDataview(strSerialNo);
        }
        private bool ValidateCaliEditCode(string strSerialNo)
        {
            if (!string.IsNullOrEmpty(mGlobal.gl_AppSettings.GetValue(AppSettings.Settings.CEC, "")))
            {
                using (var frmForm = new frmPassword())
                    return frmForm.ShowDialog(this) == DialogResult.OK;
            }
            return true;
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new Container();
            btnOK = new Button();
            lblLanguage = new Label();
            ddlLanguage = new ComboBox();
            gbxReportHeader = new GroupBox();
            btnResetReportHeader = new Button();
            lblCompanyTel = new Label();
            txtCompanyTel = new TextBox();
            txtCompanyName = new TextBox();
            lblCompanyName = new Label();
            btnChangeImage = new Button();
            picCompanyLogo = new PictureBox();
            ttForm = new ToolTip(components);
            chkBackButtonEnabled = new CheckBox();
            tabConfig = new TabControl();
            tabGenerell = new TabPage();
            gbxMDirection = new GroupBox();
            radMDirectionDown = new RadioButton();
            radMDirectionUp = new RadioButton();
            radMDirectionUpDown = new RadioButton();
            tabReferenzData = new TabPage();
            btnCode = new Button();
            btnCancel = new Button();
            btnEditSaveCaliData = new Button();
            lblCaliNo = new Label();
            lblCaligrid = new Label();
            txtCaliNo = new TextBox();
            lblType = new Label();
            txtType = new TextBox();
            lblCaliDate = new Label();
            grdCaliData = new DataGridView();
            Messwert = new DataGridViewTextBoxColumn();
            IstUp = new DataGridViewTextBoxColumn();
            IstDown = new DataGridViewTextBoxColumn();
            ddlSerialNo = new ComboBox();
            dteCaliDate = new DateTimePicker();
            lblSerialNo = new Label();
            gbxReportHeader.SuspendLayout();
            ((ISupportInitialize)picCompanyLogo).BeginInit();
            tabConfig.SuspendLayout();
            tabGenerell.SuspendLayout();
            gbxMDirection.SuspendLayout();
            tabReferenzData.SuspendLayout();
            ((ISupportInitialize)grdCaliData).BeginInit();
            SuspendLayout();
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.DialogResult = DialogResult.Cancel;
            btnOK.Location = new Point(247, 494);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 0;
            btnOK.Text = "btnOK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // lblLanguage
            // 
            lblLanguage.AutoSize = true;
            lblLanguage.Location = new Point(5, 13);
            lblLanguage.Name = "lblLanguage";
            lblLanguage.Size = new Size(65, 13);
            lblLanguage.TabIndex = 1;
            lblLanguage.Text = "lblLanguage";
            // 
            // ddlLanguage
            // 
            ddlLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            ddlLanguage.FormattingEnabled = true;
            ddlLanguage.Location = new Point(107, 10);
            ddlLanguage.Name = "ddlLanguage";
            ddlLanguage.Size = new Size(129, 21);
            ddlLanguage.TabIndex = 2;
            ddlLanguage.SelectionChangeCommitted += ddlLanguage_SelectionChangeCommitted;
            // 
            // gbxReportHeader
            // 
            gbxReportHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gbxReportHeader.Controls.Add(btnResetReportHeader);
            gbxReportHeader.Controls.Add(lblCompanyTel);
            gbxReportHeader.Controls.Add(txtCompanyTel);
            gbxReportHeader.Controls.Add(txtCompanyName);
            gbxReportHeader.Controls.Add(lblCompanyName);
            gbxReportHeader.Controls.Add(btnChangeImage);
            gbxReportHeader.Controls.Add(picCompanyLogo);
            gbxReportHeader.Location = new Point(8, 37);
            gbxReportHeader.Name = "gbxReportHeader";
            gbxReportHeader.Size = new Size(310, 177);
            gbxReportHeader.TabIndex = 3;
            gbxReportHeader.TabStop = false;
            gbxReportHeader.Text = "gbxReportHeader";
            // 
            // btnResetReportHeader
            // 
            btnResetReportHeader.Image = Resources.refresh_16px;
            btnResetReportHeader.ImageAlign = ContentAlignment.MiddleLeft;
            btnResetReportHeader.Location = new Point(276, 49);
            btnResetReportHeader.Name = "btnResetReportHeader";
            btnResetReportHeader.Size = new Size(24, 24);
            btnResetReportHeader.TabIndex = 6;
            btnResetReportHeader.TabStop = false;
            btnResetReportHeader.TextAlign = ContentAlignment.MiddleRight;
            btnResetReportHeader.UseVisualStyleBackColor = true;
            btnResetReportHeader.Click += btnResetReportHeader_Click;
            // 
            // lblCompanyTel
            // 
            lblCompanyTel.AutoSize = true;
            lblCompanyTel.Location = new Point(6, 131);
            lblCompanyTel.Name = "lblCompanyTel";
            lblCompanyTel.Size = new Size(76, 13);
            lblCompanyTel.TabIndex = 5;
            lblCompanyTel.Text = "lblCompanyTel";
            // 
            // txtCompanyTel
            // 
            txtCompanyTel.Location = new Point(8, 147);
            txtCompanyTel.Name = "txtCompanyTel";
            txtCompanyTel.Size = new Size(292, 20);
            txtCompanyTel.TabIndex = 4;
            // 
            // txtCompanyName
            // 
            txtCompanyName.Location = new Point(8, 105);
            txtCompanyName.Name = "txtCompanyName";
            txtCompanyName.Size = new Size(292, 20);
            txtCompanyName.TabIndex = 3;
            // 
            // lblCompanyName
            // 
            lblCompanyName.AutoSize = true;
            lblCompanyName.Location = new Point(6, 89);
            lblCompanyName.Name = "lblCompanyName";
            lblCompanyName.Size = new Size(89, 13);
            lblCompanyName.TabIndex = 2;
            lblCompanyName.Text = "lblCompanyName";
            // 
            // btnChangeImage
            // 
            btnChangeImage.Image = Resources.open_16x16;
            btnChangeImage.ImageAlign = ContentAlignment.MiddleLeft;
            btnChangeImage.Location = new Point(276, 19);
            btnChangeImage.Name = "btnChangeImage";
            btnChangeImage.Size = new Size(24, 24);
            btnChangeImage.TabIndex = 1;
            btnChangeImage.TabStop = false;
            btnChangeImage.TextAlign = ContentAlignment.MiddleRight;
            btnChangeImage.UseVisualStyleBackColor = true;
            btnChangeImage.Click += btnChangeImage_Click;
            // 
            // picCompanyLogo
            // 
            picCompanyLogo.BackColor = Color.White;
            picCompanyLogo.Location = new Point(8, 19);
            picCompanyLogo.Name = "picCompanyLogo";
            picCompanyLogo.Size = new Size(262, 60);
            picCompanyLogo.SizeMode = PictureBoxSizeMode.Zoom;
            picCompanyLogo.TabIndex = 0;
            picCompanyLogo.TabStop = false;
            // 
            // chkBackButtonEnabled
            // 
            chkBackButtonEnabled.AutoSize = true;
            chkBackButtonEnabled.Location = new Point(9, 92);
            chkBackButtonEnabled.Name = "chkBackButtonEnabled";
            chkBackButtonEnabled.Size = new Size(139, 17);
            chkBackButtonEnabled.TabIndex = 5;
            chkBackButtonEnabled.Text = "chkBackButtonEnabled";
            chkBackButtonEnabled.UseVisualStyleBackColor = true;
            // 
            // tabConfig
            // 
            tabConfig.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabConfig.Controls.Add(tabGenerell);
            tabConfig.Controls.Add(tabReferenzData);
            tabConfig.HotTrack = true;
            tabConfig.Location = new Point(2, 4);
            tabConfig.Name = "tabConfig";
            tabConfig.SelectedIndex = 0;
            tabConfig.Size = new Size(332, 484);
            tabConfig.TabIndex = 1;
            // 
            // tabGenerell
            // 
            tabGenerell.BackColor = Color.White;
            tabGenerell.Controls.Add(gbxMDirection);
            tabGenerell.Controls.Add(ddlLanguage);
            tabGenerell.Controls.Add(lblLanguage);
            tabGenerell.Controls.Add(gbxReportHeader);
            tabGenerell.Location = new Point(4, 22);
            tabGenerell.Name = "tabGenerell";
            tabGenerell.Padding = new Padding(3);
            tabGenerell.Size = new Size(324, 458);
            tabGenerell.TabIndex = 0;
            tabGenerell.Text = "tabGenerell";
            // 
            // gbxMDirection
            // 
            gbxMDirection.Controls.Add(radMDirectionDown);
            gbxMDirection.Controls.Add(radMDirectionUp);
            gbxMDirection.Controls.Add(chkBackButtonEnabled);
            gbxMDirection.Controls.Add(radMDirectionUpDown);
            gbxMDirection.Location = new Point(8, 220);
            gbxMDirection.Name = "gbxMDirection";
            gbxMDirection.Size = new Size(310, 119);
            gbxMDirection.TabIndex = 4;
            gbxMDirection.TabStop = false;
            gbxMDirection.Text = "gbxMDirection";
            // 
            // radMDirectionDown
            // 
            radMDirectionDown.AutoSize = true;
            radMDirectionDown.Location = new Point(9, 67);
            radMDirectionDown.Name = "radMDirectionDown";
            radMDirectionDown.Size = new Size(119, 17);
            radMDirectionDown.TabIndex = 2;
            radMDirectionDown.TabStop = true;
            radMDirectionDown.Text = "radMDirectionDown";
            radMDirectionDown.UseVisualStyleBackColor = true;
            // 
            // radMDirectionUp
            // 
            radMDirectionUp.AutoSize = true;
            radMDirectionUp.Location = new Point(9, 44);
            radMDirectionUp.Name = "radMDirectionUp";
            radMDirectionUp.Size = new Size(105, 17);
            radMDirectionUp.TabIndex = 1;
            radMDirectionUp.TabStop = true;
            radMDirectionUp.Text = "radMDirectionUp";
            radMDirectionUp.UseVisualStyleBackColor = true;
            // 
            // radMDirectionUpDown
            // 
            radMDirectionUpDown.AutoSize = true;
            radMDirectionUpDown.Location = new Point(9, 20);
            radMDirectionUpDown.Name = "radMDirectionUpDown";
            radMDirectionUpDown.Size = new Size(133, 17);
            radMDirectionUpDown.TabIndex = 0;
            radMDirectionUpDown.TabStop = true;
            radMDirectionUpDown.Text = "radMDirectionUpDown";
            radMDirectionUpDown.UseVisualStyleBackColor = true;
            // 
            // tabReferenzData
            // 
            tabReferenzData.BackColor = Color.White;
            tabReferenzData.Controls.Add(btnCode);
            tabReferenzData.Controls.Add(btnCancel);
            tabReferenzData.Controls.Add(btnEditSaveCaliData);
            tabReferenzData.Controls.Add(lblCaliNo);
            tabReferenzData.Controls.Add(lblCaligrid);
            tabReferenzData.Controls.Add(txtCaliNo);
            tabReferenzData.Controls.Add(lblType);
            tabReferenzData.Controls.Add(txtType);
            tabReferenzData.Controls.Add(lblCaliDate);
            tabReferenzData.Controls.Add(grdCaliData);
            tabReferenzData.Controls.Add(ddlSerialNo);
            tabReferenzData.Controls.Add(dteCaliDate);
            tabReferenzData.Controls.Add(lblSerialNo);
            tabReferenzData.Location = new Point(4, 22);
            tabReferenzData.Name = "tabReferenzData";
            tabReferenzData.Padding = new Padding(3);
            tabReferenzData.Size = new Size(324, 458);
            tabReferenzData.TabIndex = 1;
            tabReferenzData.Text = "tabReferenzData";
            // 
            // btnCode
            // 
            btnCode.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnCode.Image = Resources.Lock_16;
            btnCode.Location = new Point(8, 428);
            btnCode.Name = "btnCode";
            btnCode.Size = new Size(24, 24);
            btnCode.TabIndex = 101;
            btnCode.Tag = "";
            btnCode.UseVisualStyleBackColor = true;
            btnCode.Click += btnCode_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Image = Resources.Cancel_16x16;
            btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            btnCancel.Location = new Point(216, 428);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(100, 24);
            btnCancel.TabIndex = 100;
            btnCancel.Tag = "";
            btnCancel.Text = "btnCancel";
            btnCancel.TextAlign = ContentAlignment.MiddleRight;
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnEditSaveCaliData
            // 
            btnEditSaveCaliData.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnEditSaveCaliData.ImageAlign = ContentAlignment.MiddleLeft;
            btnEditSaveCaliData.Location = new Point(110, 428);
            btnEditSaveCaliData.Name = "btnEditSaveCaliData";
            btnEditSaveCaliData.Size = new Size(100, 24);
            btnEditSaveCaliData.TabIndex = 0;
            btnEditSaveCaliData.Tag = "0";
            btnEditSaveCaliData.Text = "btnEditSaveCaliData";
            btnEditSaveCaliData.TextAlign = ContentAlignment.MiddleRight;
            btnEditSaveCaliData.UseVisualStyleBackColor = true;
            btnEditSaveCaliData.Click += btnEditSaveCaliData_Click;
            // 
            // lblCaliNo
            // 
            lblCaliNo.AutoSize = true;
            lblCaliNo.Location = new Point(6, 66);
            lblCaliNo.Name = "lblCaliNo";
            lblCaliNo.Size = new Size(48, 13);
            lblCaliNo.TabIndex = 8;
            lblCaliNo.Text = "lblCaliNo";
            // 
            // lblCaligrid
            // 
            lblCaligrid.AutoSize = true;
            lblCaligrid.Location = new Point(6, 123);
            lblCaligrid.Name = "lblCaligrid";
            lblCaligrid.Size = new Size(51, 13);
            lblCaligrid.TabIndex = 0;
            lblCaligrid.Text = "lblCaligrid";
            // 
            // txtCaliNo
            // 
            txtCaliNo.Location = new Point(107, 63);
            txtCaliNo.MaxLength = 12;
            txtCaliNo.Name = "txtCaliNo";
            txtCaliNo.Size = new Size(89, 20);
            txtCaliNo.TabIndex = 3;
            // 
            // lblType
            // 
            lblType.AutoSize = true;
            lblType.Location = new Point(6, 40);
            lblType.Name = "lblType";
            lblType.Size = new Size(41, 13);
            lblType.TabIndex = 6;
            lblType.Text = "lblType";
            // 
            // txtType
            // 
            txtType.Location = new Point(107, 37);
            txtType.Name = "txtType";
            txtType.Size = new Size(148, 20);
            txtType.TabIndex = 2;
            // 
            // lblCaliDate
            // 
            lblCaliDate.AutoSize = true;
            lblCaliDate.Location = new Point(6, 93);
            lblCaliDate.Name = "lblCaliDate";
            lblCaliDate.Size = new Size(57, 13);
            lblCaliDate.TabIndex = 4;
            lblCaliDate.Text = "lblCaliDate";
            // 
            // grdCaliData
            // 
            grdCaliData.AllowUserToAddRows = false;
            grdCaliData.AllowUserToDeleteRows = false;
            grdCaliData.AllowUserToResizeRows = false;
            grdCaliData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdCaliData.BackgroundColor = Color.White;
            grdCaliData.BorderStyle = BorderStyle.Fixed3D;
            grdCaliData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdCaliData.Columns.AddRange(new DataGridViewColumn[] { Messwert, IstUp, IstDown });
            grdCaliData.EditMode = DataGridViewEditMode.EditOnEnter;
            grdCaliData.Location = new Point(8, 139);
            grdCaliData.Name = "grdCaliData";
            grdCaliData.RowHeadersVisible = false;
            grdCaliData.Size = new Size(308, 283);
            grdCaliData.TabIndex = 5;
            grdCaliData.DataError += grdCaliData_DataError;
            // 
            // Messwert
            // 
            Messwert.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Messwert.DataPropertyName = "Messwert";
            Messwert.HeaderText = "Messwert";
            Messwert.Name = "Messwert";
            Messwert.SortMode = DataGridViewColumnSortMode.NotSortable;
            Messwert.Width = 58;
            // 
            // IstUp
            // 
            IstUp.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            IstUp.DataPropertyName = "IstUp";
            IstUp.HeaderText = "IstUp";
            IstUp.MaxInputLength = 10;
            IstUp.Name = "IstUp";
            IstUp.SortMode = DataGridViewColumnSortMode.NotSortable;
            IstUp.Width = 38;
            // 
            // IstDown
            // 
            IstDown.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            IstDown.DataPropertyName = "IstDown";
            IstDown.HeaderText = "IstDown";
            IstDown.MaxInputLength = 10;
            IstDown.Name = "IstDown";
            IstDown.SortMode = DataGridViewColumnSortMode.NotSortable;
            IstDown.Width = 52;
            // 
            // ddlSerialNo
            // 
            ddlSerialNo.DropDownStyle = ComboBoxStyle.DropDownList;
            ddlSerialNo.FormattingEnabled = true;
            ddlSerialNo.Location = new Point(107, 10);
            ddlSerialNo.Name = "ddlSerialNo";
            ddlSerialNo.Size = new Size(148, 21);
            ddlSerialNo.TabIndex = 1;
            ddlSerialNo.SelectionChangeCommitted += ddlSerialNo_SelectionChangeCommitted;
            // 
            // dteCaliDate
            // 
            dteCaliDate.CustomFormat = "yyyy-MM-dd";
            dteCaliDate.Format = DateTimePickerFormat.Custom;
            dteCaliDate.Location = new Point(107, 89);
            dteCaliDate.Name = "dteCaliDate";
            dteCaliDate.Size = new Size(89, 20);
            dteCaliDate.TabIndex = 4;
            // 
            // lblSerialNo
            // 
            lblSerialNo.AutoSize = true;
            lblSerialNo.Location = new Point(6, 13);
            lblSerialNo.Name = "lblSerialNo";
            lblSerialNo.Size = new Size(57, 13);
            lblSerialNo.TabIndex = 3;
            lblSerialNo.Text = "lblSerialNo";
            // 
            // frmConfig
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnOK;
            ClientSize = new Size(334, 527);
            Controls.Add(tabConfig);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmConfig";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "frmConfig";
            gbxReportHeader.ResumeLayout(false);
            gbxReportHeader.PerformLayout();
            ((ISupportInitialize)picCompanyLogo).EndInit();
            tabConfig.ResumeLayout(false);
            tabGenerell.ResumeLayout(false);
            tabGenerell.PerformLayout();
            gbxMDirection.ResumeLayout(false);
            gbxMDirection.PerformLayout();
            tabReferenzData.ResumeLayout(false);
            tabReferenzData.PerformLayout();
            ((ISupportInitialize)grdCaliData).EndInit();
            ResumeLayout(false);
        }
    }
}
