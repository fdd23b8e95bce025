/*
 * Shows a modal dialog for viewing and editing the settings of the HM30Device passed in by the
 * caller. The constructor builds the controls and sets their captions by key. LoadData then binds
 * each settings drop-down to the matching entry in Device.Properties and starts reading QNH and
 * altitude from the device in the background. Saving copies the drop-down selections back into
 * those same property objects and sends date/time, settings, altitude calibration and QNH to the
 * device behind a waiting dialog. Erase and Reset send device commands directly, and a
 * CommandException from any command shows a connection warning instead of propagating.
 */
using GardeRo.WinClient.HM30.Commands;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GardeRo.Calibrator;

namespace GardeRo.WinClient.HM30.Forms
{
    public class FrmConfiguration : Form
    {
        /// <summary>
        /// Shared by every method; its Properties list feeds the drop-downs and also receives the
        /// edited values, so SetDataSource and SetDropDownValue must pair each property type with
        /// the same box.
        /// </summary>
        HM30Device Device;

        /// <summary>
        /// Disposed in Dispose when set; InitializeComponent here never assigns it, so it stays
        /// null.
        /// </summary>
        private IContainer components = null;
        private GroupBox grpInfos;
        private GroupBox grpUnits;
        private GroupBox grpSettings;
        private Button btnReset;
        private Button btnErase;
        private Button btnSave;
        private Button btnCancel;
        private TextBox txtBattery;
        private Label lblBattery;
        private TextBox txtVersion;
        private Label lblVersion;
        private TextBox txtSerialNo;
        private Label lblSerialNo;
        private Label lblTendenzUnit;
        private ComboBox ddlTendenzUnit;
        private Label lblHoeheUnit;
        private ComboBox ddlHoeheUnit;
        private Label lblFeuchteUnit;
        private ComboBox ddlFeuchteUnit;
        private Label lblTempUnit;
        private ComboBox ddlTempUnit;
        private Label lblDruckUnit;
        private ComboBox ddlDruckUnit;
        private Label lblTimeout;
        private ComboBox ddlTimeout;
        private Label lblRecordIntervall;
        private ComboBox ddlRecordIntervall;
        private Label lblQNH;
        private Label lblMixedMode;
        private Label lblHoehe;
        private ComboBox ddlMixedMode;
        private NumericTextBox txtQNH;
        private NumericTextBox txtHoehe;

        public FrmConfiguration(HM30Device device)
        {            
            // Must run first so every control exists before captions and data are assigned below.
            InitializeComponent();

            Device = device;

            #region [ TXT ]

            this.Text = mGlobal.GetTxt("frmConfiguration");

            grpInfos.Text = mGlobal.GetTxt("lblConfigGrpInfos");
            grpSettings.Text = mGlobal.GetTxt("lblConfigGrpSettings");
            grpUnits.Text = mGlobal.GetTxt("lblConfigGrpUnits");

            lblSerialNo.Text = mGlobal.GetTxt("lblConfigSerialNo");
            lblBattery.Text = mGlobal.GetTxt("lblConfigBattery");
            lblVersion.Text = mGlobal.GetTxt("lblConfigVersion");

            lblDruckUnit.Text = mGlobal.GetTxt("lblConfigPressureUnit");
            lblTempUnit.Text = mGlobal.GetTxt("lblConfigTempUnit");
            lblFeuchteUnit.Text = mGlobal.GetTxt("lblConfigFeuchteUnit");
            lblHoeheUnit.Text = mGlobal.GetTxt("lblConfigAltiUnit");
            lblTendenzUnit.Text = mGlobal.GetTxt("lblConfigTendezUnit");

            lblHoehe.Text = mGlobal.GetTxt("lblConfigAlti");
            lblQNH.Text = mGlobal.GetTxt("lblConfigQNH");
            lblMixedMode.Text = mGlobal.GetTxt("lblConfigMixedMode");
            lblRecordIntervall.Text = mGlobal.GetTxt("lblConfigIntervall");
            lblTimeout.Text = mGlobal.GetTxt("lblConfigTimeout");

            btnCancel.Text = mGlobal.GetTxt("btnCancel");
            btnSave.Text = mGlobal.GetTxt("btnSave");
            btnErase.Text = mGlobal.GetTxt("btnErase");
            btnReset.Text = mGlobal.GetTxt("btnResetDevice");

            #endregion

            LoadData();
        }

        /// <summary>
        /// Also called by Reset after the device is reinitialised, so the form shows the device's
        /// state after the reset.
        /// </summary>
        private void LoadData()
        {
            SetDataSource(HM30DevicePropertyTypes.PressureUnit, ddlDruckUnit);
            SetDataSource(HM30DevicePropertyTypes.TempUnit, ddlTempUnit);
            SetDataSource(HM30DevicePropertyTypes.HumidityUnit, ddlFeuchteUnit);
            SetDataSource(HM30DevicePropertyTypes.HeightUnit, ddlHoeheUnit);
            SetDataSource(HM30DevicePropertyTypes.TimeUnit, ddlTendenzUnit);
            SetDataSource(HM30DevicePropertyTypes.MixedMode, ddlMixedMode);
            SetDataSource(HM30DevicePropertyTypes.SavingIntervall, ddlRecordIntervall);
            SetDataSource(HM30DevicePropertyTypes.OperatingTime, ddlTimeout);

            txtSerialNo.Text = Device.SerialNumber;
            txtBattery.Text = Device.Battery;
            txtVersion.Text = Device.Version;

            // Started without await, so the constructor returns while QNH and altitude are still
            // being read, and the two boxes fill in when the device answers.
            SetDefaults();
        }

        private async Task SetDefaults()
        {
            try
            {
                // QNH is read before altitude, so a CommandException here skips the altitude read
                // and leaves both boxes unchanged.
                txtQNH.Text = (await this.Device.GetQNH()).ToString();

                txtHoehe.Text = (await this.Device.GetAlti()).ToString();
            }
            catch (CommandException)
            {
                mGlobal.ShowWarning("HM30ConnectionIssue");
            }
        }

        private void SetDataSource(HM30DevicePropertyTypes type, ComboBox box)
        {
            // First throws InvalidOperationException if the device has no property of this type.
            var prop = Device.Properties.Where(a => a.PropertyType == type).First();
            box.DataSource = prop.PossibleValues;
            // The items in PossibleValues must expose Text and Code members; Code is what gets
            // written back on save.
            box.DisplayMember = "Text";
            box.ValueMember = "Code";
            // Assigned after DataSource and ValueMember so the stored code can be matched against
            // the bound items.
            box.SelectedValue = prop.Value;
        }

        private void SetDropDownValue(HM30DevicePropertyTypes type, ComboBox box)
        {
            // Changes only the local property object; the device receives the value only when Save
            // calls SaveSettings. The box needs a selected item, because SelectedValue is
            // converted with ToString.
            Device.Properties.Where(a => a.PropertyType == type).First().Value = box.SelectedValue.ToString();
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // All eight values are copied before Save starts, because SaveSettings sends whatever
            // the property objects hold.
            SetDropDownValue(HM30DevicePropertyTypes.PressureUnit, ddlDruckUnit);
            SetDropDownValue(HM30DevicePropertyTypes.TempUnit, ddlTempUnit);
            SetDropDownValue(HM30DevicePropertyTypes.HumidityUnit, ddlFeuchteUnit);
            SetDropDownValue(HM30DevicePropertyTypes.HeightUnit, ddlHoeheUnit);
            SetDropDownValue(HM30DevicePropertyTypes.TimeUnit, ddlTendenzUnit);
            SetDropDownValue(HM30DevicePropertyTypes.MixedMode, ddlMixedMode);
            SetDropDownValue(HM30DevicePropertyTypes.SavingIntervall, ddlRecordIntervall);
            SetDropDownValue(HM30DevicePropertyTypes.OperatingTime, ddlTimeout);

            using (var waitingForm = new FrmWaiting(mGlobal.GetTxt("lblSaveConfigDataWait")))
            {
                // Save runs until its first await and then yields, so ShowDialog can start the
                // modal loop; Save's form.Close ends that loop, and the using block then disposes
                // the dialog.
                Save(waitingForm);
                waitingForm.Width = 405;
                waitingForm.Height = 100;
                waitingForm.ShowDialog();
            }
        }
        
        private async Task Save(FrmWaiting form)
        {
            try
            {
                await this.Device.SaveDateTime();
                await this.Device.SaveSettings();
                // An empty box skips that command; otherwise the box's DecimalValue is sent.
                if (!string.IsNullOrEmpty(txtHoehe.Text))
                    await this.Device.SaveAltiCalibration(txtHoehe.DecimalValue);
                if (!string.IsNullOrEmpty(txtQNH.Text))
                    await this.Device.SaveDefaultQNH(txtQNH.DecimalValue);
            }
            catch (CommandException)
            {
                mGlobal.ShowWarning("HM30ConnectionIssue");
            }

            // Runs after both success and a CommandException, so the waiting dialog closes in
            // either case.
            form.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Sends the erase command without a waiting dialog; the information box appears only if
        /// the command completes.
        /// </summary>
        private async void btnErase_Click(object sender, EventArgs e)
        {
            try
            {
                await this.Device.EraseMemory();
                MessageBox.Show(mGlobal.GetTxt("lblInfoMemoryErase"), mGlobal.GetTxt("lblInfo"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (CommandException)
            {
                mGlobal.ShowWarning("HM30ConnectionIssue");
            }
        }

        private async Task Reset(FrmWaiting form)
        {
            try
            {
                await this.Device.Reset();
                // Waits 10 × 1000 ms = 10 s between the reset command and Initialize.
                await Task.Delay(10 * 1000);
                await this.Device.Initialize();
            }
            catch (CommandException)
            {
                mGlobal.ShowWarning("HM30ConnectionIssue");
            }

            form.Close();
            // Runs after success or a caught failure and rebinds the drop-downs to whatever
            // Device.Properties then holds.
            LoadData();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            using (var waitingForm = new FrmWaiting(mGlobal.GetTxt("lblResetDeviceWait")))
            {
                Reset(waitingForm);
                waitingForm.Width = 405;
                waitingForm.Height = 100;
                waitingForm.ShowDialog();
            }
        }

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base Form
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three group boxes and four buttons on a fixed, centred 589×324 dialog and wires
        /// the four Click handlers. The Text values set here are placeholders that the constructor
        /// replaces with looked-up captions.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpInfos = new GroupBox();
            this.txtBattery = new TextBox();
            this.lblBattery = new Label();
            this.txtVersion = new TextBox();
            this.lblVersion = new Label();
            this.txtSerialNo = new TextBox();
            this.lblSerialNo = new Label();
            this.grpUnits = new GroupBox();
            this.lblTendenzUnit = new Label();
            this.ddlTendenzUnit = new ComboBox();
            this.lblHoeheUnit = new Label();
            this.ddlHoeheUnit = new ComboBox();
            this.lblFeuchteUnit = new Label();
            this.ddlFeuchteUnit = new ComboBox();
            this.lblTempUnit = new Label();
            this.ddlTempUnit = new ComboBox();
            this.lblDruckUnit = new Label();
            this.ddlDruckUnit = new ComboBox();
            this.grpSettings = new GroupBox();
            this.txtQNH = new NumericTextBox();
            this.txtHoehe = new NumericTextBox();
            this.lblTimeout = new Label();
            this.ddlTimeout = new ComboBox();
            this.lblRecordIntervall = new Label();
            this.ddlRecordIntervall = new ComboBox();
            this.lblQNH = new Label();
            this.lblMixedMode = new Label();
            this.lblHoehe = new Label();
            this.ddlMixedMode = new ComboBox();
            this.btnReset = new Button();
            this.btnErase = new Button();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.grpInfos.SuspendLayout();
            this.grpUnits.SuspendLayout();
            this.grpSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpInfos
            // 
            this.grpInfos.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpInfos.Controls.Add(this.txtBattery);
            this.grpInfos.Controls.Add(this.lblBattery);
            this.grpInfos.Controls.Add(this.txtVersion);
            this.grpInfos.Controls.Add(this.lblVersion);
            this.grpInfos.Controls.Add(this.txtSerialNo);
            this.grpInfos.Controls.Add(this.lblSerialNo);
            this.grpInfos.Location = new Point(9, 5);
            this.grpInfos.Name = "grpInfos";
            this.grpInfos.Size = new Size(572, 79);
            this.grpInfos.TabIndex = 0;
            this.grpInfos.TabStop = false;
            this.grpInfos.Text = "grpInfos";
            // 
            // txtBattery
            // 
            this.txtBattery.Location = new Point(158, 45);
            this.txtBattery.Name = "txtBattery";
            this.txtBattery.ReadOnly = true;
            this.txtBattery.Size = new Size(121, 20);
            this.txtBattery.TabIndex = 7;
            // 
            // lblBattery
            // 
            this.lblBattery.AutoSize = true;
            this.lblBattery.Location = new Point(6, 48);
            this.lblBattery.Name = "lblBattery";
            this.lblBattery.Size = new Size(50, 13);
            this.lblBattery.TabIndex = 6;
            this.lblBattery.Text = "lblBattery";
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new Point(445, 19);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.Size = new Size(121, 20);
            this.txtVersion.TabIndex = 5;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(297, 22);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(52, 13);
            this.lblVersion.TabIndex = 4;
            this.lblVersion.Text = "lblVersion";
            // 
            // txtSerialNo
            // 
            this.txtSerialNo.Location = new Point(158, 19);
            this.txtSerialNo.Name = "txtSerialNo";
            this.txtSerialNo.ReadOnly = true;
            this.txtSerialNo.Size = new Size(121, 20);
            this.txtSerialNo.TabIndex = 1;
            // 
            // lblSerialNo
            // 
            this.lblSerialNo.AutoSize = true;
            this.lblSerialNo.Location = new Point(6, 22);
            this.lblSerialNo.Name = "lblSerialNo";
            this.lblSerialNo.Size = new Size(57, 13);
            this.lblSerialNo.TabIndex = 0;
            this.lblSerialNo.Text = "lblSerialNo";
            // 
            // grpUnits
            // 
            this.grpUnits.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpUnits.Controls.Add(this.lblTendenzUnit);
            this.grpUnits.Controls.Add(this.ddlTendenzUnit);
            this.grpUnits.Controls.Add(this.lblHoeheUnit);
            this.grpUnits.Controls.Add(this.ddlHoeheUnit);
            this.grpUnits.Controls.Add(this.lblFeuchteUnit);
            this.grpUnits.Controls.Add(this.ddlFeuchteUnit);
            this.grpUnits.Controls.Add(this.lblTempUnit);
            this.grpUnits.Controls.Add(this.ddlTempUnit);
            this.grpUnits.Controls.Add(this.lblDruckUnit);
            this.grpUnits.Controls.Add(this.ddlDruckUnit);
            this.grpUnits.Location = new Point(9, 126);
            this.grpUnits.Name = "grpUnits";
            this.grpUnits.Size = new Size(285, 158);
            this.grpUnits.TabIndex = 1;
            this.grpUnits.TabStop = false;
            this.grpUnits.Text = "grpUnits";
            // 
            // lblTendenzUnit
            // 
            this.lblTendenzUnit.AutoSize = true;
            this.lblTendenzUnit.Location = new Point(6, 130);
            this.lblTendenzUnit.Name = "lblTendenzUnit";
            this.lblTendenzUnit.Size = new Size(59, 13);
            this.lblTendenzUnit.TabIndex = 9;
            this.lblTendenzUnit.Text = "lblTendenz";
            // 
            // ddlTendenzUnit
            // 
            this.ddlTendenzUnit.FormattingEnabled = true;
            this.ddlTendenzUnit.Location = new Point(158, 127);
            this.ddlTendenzUnit.Name = "ddlTendenzUnit";
            this.ddlTendenzUnit.Size = new Size(121, 21);
            this.ddlTendenzUnit.TabIndex = 8;
            // 
            // lblHoeheUnit
            // 
            this.lblHoeheUnit.AutoSize = true;
            this.lblHoeheUnit.Location = new Point(6, 103);
            this.lblHoeheUnit.Name = "lblHoeheUnit";
            this.lblHoeheUnit.Size = new Size(43, 13);
            this.lblHoeheUnit.TabIndex = 7;
            this.lblHoeheUnit.Text = "lblHöhe";
            // 
            // ddlHoeheUnit
            // 
            this.ddlHoeheUnit.FormattingEnabled = true;
            this.ddlHoeheUnit.Location = new Point(158, 100);
            this.ddlHoeheUnit.Name = "ddlHoeheUnit";
            this.ddlHoeheUnit.Size = new Size(121, 21);
            this.ddlHoeheUnit.TabIndex = 6;
            // 
            // lblFeuchteUnit
            // 
            this.lblFeuchteUnit.AutoSize = true;
            this.lblFeuchteUnit.Location = new Point(6, 76);
            this.lblFeuchteUnit.Name = "lblFeuchteUnit";
            this.lblFeuchteUnit.Size = new Size(56, 13);
            this.lblFeuchteUnit.TabIndex = 5;
            this.lblFeuchteUnit.Text = "lblFeuchte";
            // 
            // ddlFeuchteUnit
            // 
            this.ddlFeuchteUnit.FormattingEnabled = true;
            this.ddlFeuchteUnit.Location = new Point(158, 73);
            this.ddlFeuchteUnit.Name = "ddlFeuchteUnit";
            this.ddlFeuchteUnit.Size = new Size(121, 21);
            this.ddlFeuchteUnit.TabIndex = 4;
            // 
            // lblTempUnit
            // 
            this.lblTempUnit.AutoSize = true;
            this.lblTempUnit.Location = new Point(6, 49);
            this.lblTempUnit.Name = "lblTempUnit";
            this.lblTempUnit.Size = new Size(44, 13);
            this.lblTempUnit.TabIndex = 3;
            this.lblTempUnit.Text = "lblTemp";
            // 
            // ddlTempUnit
            // 
            this.ddlTempUnit.FormattingEnabled = true;
            this.ddlTempUnit.Location = new Point(158, 46);
            this.ddlTempUnit.Name = "ddlTempUnit";
            this.ddlTempUnit.Size = new Size(121, 21);
            this.ddlTempUnit.TabIndex = 2;
            // 
            // lblDruckUnit
            // 
            this.lblDruckUnit.AutoSize = true;
            this.lblDruckUnit.Location = new Point(6, 22);
            this.lblDruckUnit.Name = "lblDruckUnit";
            this.lblDruckUnit.Size = new Size(46, 13);
            this.lblDruckUnit.TabIndex = 1;
            this.lblDruckUnit.Text = "lblDruck";
            // 
            // ddlDruckUnit
            // 
            this.ddlDruckUnit.FormattingEnabled = true;
            this.ddlDruckUnit.Location = new Point(158, 19);
            this.ddlDruckUnit.Name = "ddlDruckUnit";
            this.ddlDruckUnit.Size = new Size(121, 21);
            this.ddlDruckUnit.TabIndex = 0;
            // 
            // grpSettings
            // 
            this.grpSettings.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpSettings.Controls.Add(this.txtQNH);
            this.grpSettings.Controls.Add(this.txtHoehe);
            this.grpSettings.Controls.Add(this.lblTimeout);
            this.grpSettings.Controls.Add(this.ddlTimeout);
            this.grpSettings.Controls.Add(this.lblRecordIntervall);
            this.grpSettings.Controls.Add(this.ddlRecordIntervall);
            this.grpSettings.Controls.Add(this.lblQNH);
            this.grpSettings.Controls.Add(this.lblMixedMode);
            this.grpSettings.Controls.Add(this.lblHoehe);
            this.grpSettings.Controls.Add(this.ddlMixedMode);
            this.grpSettings.Location = new Point(300, 126);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.Size = new Size(281, 158);
            this.grpSettings.TabIndex = 2;
            this.grpSettings.TabStop = false;
            this.grpSettings.Text = "grpSettings";
            // 
            // txtQNH
            // 
            this.txtQNH.AllowSpace = false;
            this.txtQNH.Location = new Point(154, 46);
            this.txtQNH.Name = "txtQNH";
            this.txtQNH.Size = new Size(121, 20);
            this.txtQNH.TabIndex = 19;
            // 
            // txtHoehe
            // 
            this.txtHoehe.AllowSpace = false;
            this.txtHoehe.Location = new Point(154, 19);
            this.txtHoehe.Name = "txtHoehe";
            this.txtHoehe.Size = new Size(121, 20);
            this.txtHoehe.TabIndex = 18;
            // 
            // lblTimeout
            // 
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Location = new Point(6, 130);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new Size(55, 13);
            this.lblTimeout.TabIndex = 16;
            this.lblTimeout.Text = "lblTimeout";
            // 
            // ddlTimeout
            // 
            this.ddlTimeout.FormattingEnabled = true;
            this.ddlTimeout.Location = new Point(154, 127);
            this.ddlTimeout.Name = "ddlTimeout";
            this.ddlTimeout.Size = new Size(121, 21);
            this.ddlTimeout.TabIndex = 17;
            // 
            // lblRecordIntervall
            // 
            this.lblRecordIntervall.AutoSize = true;
            this.lblRecordIntervall.Location = new Point(6, 103);
            this.lblRecordIntervall.Name = "lblRecordIntervall";
            this.lblRecordIntervall.Size = new Size(89, 13);
            this.lblRecordIntervall.TabIndex = 14;
            this.lblRecordIntervall.Text = "lblRecordIntervall";
            // 
            // ddlRecordIntervall
            // 
            this.ddlRecordIntervall.FormattingEnabled = true;
            this.ddlRecordIntervall.Location = new Point(154, 100);
            this.ddlRecordIntervall.Name = "ddlRecordIntervall";
            this.ddlRecordIntervall.Size = new Size(121, 21);
            this.ddlRecordIntervall.TabIndex = 15;
            // 
            // lblQNH
            // 
            this.lblQNH.AutoSize = true;
            this.lblQNH.Location = new Point(6, 50);
            this.lblQNH.Name = "lblQNH";
            this.lblQNH.Size = new Size(41, 13);
            this.lblQNH.TabIndex = 12;
            this.lblQNH.Text = "lblQNH";
            // 
            // lblMixedMode
            // 
            this.lblMixedMode.AutoSize = true;
            this.lblMixedMode.Location = new Point(6, 76);
            this.lblMixedMode.Name = "lblMixedMode";
            this.lblMixedMode.Size = new Size(72, 13);
            this.lblMixedMode.TabIndex = 8;
            this.lblMixedMode.Text = "lblMixedMode";
            // 
            // lblHoehe
            // 
            this.lblHoehe.AutoSize = true;
            this.lblHoehe.Location = new Point(6, 23);
            this.lblHoehe.Name = "lblHoehe";
            this.lblHoehe.Size = new Size(49, 13);
            this.lblHoehe.TabIndex = 8;
            this.lblHoehe.Text = "lblHoehe";
            // 
            // ddlMixedMode
            // 
            this.ddlMixedMode.FormattingEnabled = true;
            this.ddlMixedMode.Location = new Point(154, 73);
            this.ddlMixedMode.Name = "ddlMixedMode";
            this.ddlMixedMode.Size = new Size(121, 21);
            this.ddlMixedMode.TabIndex = 10;
            // 
            // btnReset
            // 
            this.btnReset.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnReset.Location = new Point(475, 90);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(106, 23);
            this.btnReset.TabIndex = 3;
            this.btnReset.Text = "btnReset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // btnErase
            // 
            this.btnErase.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnErase.Location = new Point(363, 90);
            this.btnErase.Name = "btnErase";
            this.btnErase.Size = new Size(106, 23);
            this.btnErase.TabIndex = 4;
            this.btnErase.Text = "btnErase";
            this.btnErase.UseVisualStyleBackColor = true;
            this.btnErase.Click += new EventHandler(this.btnErase_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSave.Location = new Point(363, 290);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(106, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.Location = new Point(475, 290);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(106, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FrmConfiguration
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(589, 324);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnErase);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpSettings);
            this.Controls.Add(this.grpUnits);
            this.Controls.Add(this.grpInfos);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmConfiguration";
            this.grpInfos.ResumeLayout(false);
            this.grpInfos.PerformLayout();
            this.grpUnits.ResumeLayout(false);
            this.grpUnits.PerformLayout();
            this.grpSettings.ResumeLayout(false);
            this.grpSettings.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
