namespace GardeRo.WinClient.HM30.Forms
{
	partial class FrmMeasurement : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cbRecord = new System.Windows.Forms.CheckBox();
			this.lblRemark = new System.Windows.Forms.Label();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.dtpTimeStart = new System.Windows.Forms.DateTimePicker();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.btnFileName = new System.Windows.Forms.Button();
			this.dtpDateStop = new System.Windows.Forms.DateTimePicker();
			this.lblIntervall = new System.Windows.Forms.Label();
			this.btnStart = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grbMeasurement = new System.Windows.Forms.GroupBox();
			this.cbAlarmNotes = new System.Windows.Forms.CheckBox();
			this.lblAlarmNotes = new System.Windows.Forms.Label();
			this.ddlIntervall = new System.Windows.Forms.ComboBox();
			this.lblRecord = new System.Windows.Forms.Label();
			this.grbTimer = new System.Windows.Forms.GroupBox();
			this.lblTimerStop = new System.Windows.Forms.Label();
			this.lblTimerStart = new System.Windows.Forms.Label();
			this.dtpTimeStop = new System.Windows.Forms.DateTimePicker();
			this.dtpDateStart = new System.Windows.Forms.DateTimePicker();
			this.cbTimerStop = new System.Windows.Forms.CheckBox();
			this.cbTimerStart = new System.Windows.Forms.CheckBox();
			this.lblPlannedMeasurement = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblWarnMax = new System.Windows.Forms.Label();
			this.lblWarnMin = new System.Windows.Forms.Label();
			this.lblAlarmMax = new System.Windows.Forms.Label();
			this.lblAlarmMin = new System.Windows.Forms.Label();
			this.grbSensor = new System.Windows.Forms.GroupBox();
			this.pnlPlannedMeasurement = new System.Windows.Forms.Panel();
			this.picIcon = new System.Windows.Forms.PictureBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.ddlChartMode = new System.Windows.Forms.ComboBox();
			this.lblChartMode = new System.Windows.Forms.Label();
			this.picInfoChartMode = new System.Windows.Forms.PictureBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.ucTemp2 = new ucMeasurementSensor();
			this.ucBaro = new ucMeasurementSensor();
			this.ucTemp1 = new ucMeasurementSensor();
			this.ucHumi = new ucMeasurementSensor();
			this.ucAlti = new ucMeasurementSensor();
			this.ucQNH = new ucMeasurementSensor();
			this.grbMeasurement.SuspendLayout();
			this.grbTimer.SuspendLayout();
			this.panel1.SuspendLayout();
			this.grbSensor.SuspendLayout();
			this.pnlPlannedMeasurement.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picInfoChartMode)).BeginInit();
			this.SuspendLayout();
			// 
			// cbRecord
			// 
			this.cbRecord.AutoSize = true;
			this.cbRecord.Location = new System.Drawing.Point(16, 49);
			this.cbRecord.Name = "cbRecord";
			this.cbRecord.Size = new System.Drawing.Size(15, 14);
			this.cbRecord.TabIndex = 0;
			this.cbRecord.UseVisualStyleBackColor = true;
			// 
			// lblRemark
			// 
			this.lblRemark.AutoSize = true;
			this.lblRemark.Location = new System.Drawing.Point(13, 23);
			this.lblRemark.Name = "lblRemark";
			this.lblRemark.Size = new System.Drawing.Size(54, 13);
			this.lblRemark.TabIndex = 1;
			this.lblRemark.Text = "lblRemark";
			// 
			// txtRemark
			// 
			this.txtRemark.Location = new System.Drawing.Point(151, 20);
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.Size = new System.Drawing.Size(218, 20);
			this.txtRemark.TabIndex = 0;
			// 
			// dtpTimeStart
			// 
			this.dtpTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtpTimeStart.Location = new System.Drawing.Point(248, 19);
			this.dtpTimeStart.Name = "dtpTimeStart";
			this.dtpTimeStart.ShowUpDown = true;
			this.dtpTimeStart.Size = new System.Drawing.Size(91, 20);
			this.dtpTimeStart.TabIndex = 5;
			this.dtpTimeStart.ValueChanged += new System.EventHandler(this.dtpTimeStart_ValueChanged);
			// 
			// txtFileName
			// 
			this.txtFileName.Location = new System.Drawing.Point(151, 46);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(188, 20);
			this.txtFileName.TabIndex = 1;
			// 
			// btnFileName
			// 
			this.btnFileName.Location = new System.Drawing.Point(345, 46);
			this.btnFileName.Name = "btnFileName";
			this.btnFileName.Size = new System.Drawing.Size(24, 20);
			this.btnFileName.TabIndex = 2;
			this.btnFileName.Text = "...";
			this.btnFileName.UseVisualStyleBackColor = true;
			this.btnFileName.Click += new System.EventHandler(this.btnFileName_Click);
			// 
			// dtpDateStop
			// 
			this.dtpDateStop.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDateStop.Location = new System.Drawing.Point(151, 46);
			this.dtpDateStop.Name = "dtpDateStop";
			this.dtpDateStop.Size = new System.Drawing.Size(91, 20);
			this.dtpDateStop.TabIndex = 6;
			this.dtpDateStop.ValueChanged += new System.EventHandler(this.dtpDateStop_ValueChanged);
			// 
			// lblIntervall
			// 
			this.lblIntervall.AutoSize = true;
			this.lblIntervall.Location = new System.Drawing.Point(13, 75);
			this.lblIntervall.Name = "lblIntervall";
			this.lblIntervall.Size = new System.Drawing.Size(54, 13);
			this.lblIntervall.TabIndex = 9;
			this.lblIntervall.Text = "lblIntervall";
			// 
			// btnStart
			// 
			this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnStart.Location = new System.Drawing.Point(182, 437);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(100, 23);
			this.btnStart.TabIndex = 20;
			this.btnStart.Text = "btnStart";
			this.btnStart.UseVisualStyleBackColor = true;
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(288, 437);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(106, 23);
			this.btnCancel.TabIndex = 30;
			this.btnCancel.Text = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// grbMeasurement
			// 
			this.grbMeasurement.Controls.Add(this.picInfoChartMode);
			this.grbMeasurement.Controls.Add(this.ddlChartMode);
			this.grbMeasurement.Controls.Add(this.lblChartMode);
			this.grbMeasurement.Controls.Add(this.cbAlarmNotes);
			this.grbMeasurement.Controls.Add(this.lblAlarmNotes);
			this.grbMeasurement.Controls.Add(this.ddlIntervall);
			this.grbMeasurement.Controls.Add(this.lblRecord);
			this.grbMeasurement.Controls.Add(this.txtFileName);
			this.grbMeasurement.Controls.Add(this.cbRecord);
			this.grbMeasurement.Controls.Add(this.lblRemark);
			this.grbMeasurement.Controls.Add(this.txtRemark);
			this.grbMeasurement.Controls.Add(this.lblIntervall);
			this.grbMeasurement.Controls.Add(this.btnFileName);
			this.grbMeasurement.Location = new System.Drawing.Point(9, 5);
			this.grbMeasurement.Name = "grbMeasurement";
			this.grbMeasurement.Size = new System.Drawing.Size(385, 153);
			this.grbMeasurement.TabIndex = 13;
			this.grbMeasurement.TabStop = false;
			this.grbMeasurement.Text = "grbMeasurement";
			// 
			// cbAlarmNotes
			// 
			this.cbAlarmNotes.AutoSize = true;
			this.cbAlarmNotes.Checked = true;
			this.cbAlarmNotes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbAlarmNotes.Location = new System.Drawing.Point(151, 127);
			this.cbAlarmNotes.Name = "cbAlarmNotes";
			this.cbAlarmNotes.Size = new System.Drawing.Size(15, 14);
			this.cbAlarmNotes.TabIndex = 14;
			this.cbAlarmNotes.UseVisualStyleBackColor = true;
			// 
			// lblAlarmNotes
			// 
			this.lblAlarmNotes.AutoSize = true;
			this.lblAlarmNotes.Location = new System.Drawing.Point(13, 127);
			this.lblAlarmNotes.Name = "lblAlarmNotes";
			this.lblAlarmNotes.Size = new System.Drawing.Size(71, 13);
			this.lblAlarmNotes.TabIndex = 14;
			this.lblAlarmNotes.Text = "lblAlarmNotes";
			// 
			// ddlIntervall
			// 
			this.ddlIntervall.Location = new System.Drawing.Point(151, 72);
			this.ddlIntervall.Name = "ddlIntervall";
			this.ddlIntervall.Size = new System.Drawing.Size(188, 21);
			this.ddlIntervall.TabIndex = 3;
			// 
			// lblRecord
			// 
			this.lblRecord.AutoSize = true;
			this.lblRecord.Location = new System.Drawing.Point(34, 50);
			this.lblRecord.Name = "lblRecord";
			this.lblRecord.Size = new System.Drawing.Size(52, 13);
			this.lblRecord.TabIndex = 11;
			this.lblRecord.Text = "lblRecord";
			this.lblRecord.Click += new System.EventHandler(this.lblRecord_Click);
			// 
			// grbTimer
			// 
			this.grbTimer.Controls.Add(this.lblTimerStop);
			this.grbTimer.Controls.Add(this.lblTimerStart);
			this.grbTimer.Controls.Add(this.dtpTimeStop);
			this.grbTimer.Controls.Add(this.dtpDateStart);
			this.grbTimer.Controls.Add(this.cbTimerStop);
			this.grbTimer.Controls.Add(this.cbTimerStart);
			this.grbTimer.Controls.Add(this.dtpDateStop);
			this.grbTimer.Controls.Add(this.dtpTimeStart);
			this.grbTimer.Location = new System.Drawing.Point(9, 164);
			this.grbTimer.Name = "grbTimer";
			this.grbTimer.Size = new System.Drawing.Size(385, 75);
			this.grbTimer.TabIndex = 14;
			this.grbTimer.TabStop = false;
			this.grbTimer.Text = "grbTimer";
			// 
			// lblTimerStop
			// 
			this.lblTimerStop.AutoSize = true;
			this.lblTimerStop.Location = new System.Drawing.Point(34, 49);
			this.lblTimerStop.Name = "lblTimerStop";
			this.lblTimerStop.Size = new System.Drawing.Size(65, 13);
			this.lblTimerStop.TabIndex = 13;
			this.lblTimerStop.Text = "lblTimerStop";
			this.lblTimerStop.Click += new System.EventHandler(this.lblTimerStop_Click);
			// 
			// lblTimerStart
			// 
			this.lblTimerStart.AutoSize = true;
			this.lblTimerStart.Location = new System.Drawing.Point(34, 22);
			this.lblTimerStart.Name = "lblTimerStart";
			this.lblTimerStart.Size = new System.Drawing.Size(65, 13);
			this.lblTimerStart.TabIndex = 12;
			this.lblTimerStart.Text = "lblTimerStart";
			this.lblTimerStart.Click += new System.EventHandler(this.lblTimerStart_Click);
			// 
			// dtpTimeStop
			// 
			this.dtpTimeStop.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtpTimeStop.Location = new System.Drawing.Point(248, 45);
			this.dtpTimeStop.Name = "dtpTimeStop";
			this.dtpTimeStop.ShowUpDown = true;
			this.dtpTimeStop.Size = new System.Drawing.Size(91, 20);
			this.dtpTimeStop.TabIndex = 7;
			this.dtpTimeStop.ValueChanged += new System.EventHandler(this.dtpDateStop_ValueChanged);
			// 
			// dtpDateStart
			// 
			this.dtpDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDateStart.Location = new System.Drawing.Point(151, 19);
			this.dtpDateStart.Name = "dtpDateStart";
			this.dtpDateStart.Size = new System.Drawing.Size(91, 20);
			this.dtpDateStart.TabIndex = 4;
			this.dtpDateStart.ValueChanged += new System.EventHandler(this.dtpTimeStart_ValueChanged);
			// 
			// cbTimerStop
			// 
			this.cbTimerStop.AutoSize = true;
			this.cbTimerStop.Location = new System.Drawing.Point(16, 49);
			this.cbTimerStop.Name = "cbTimerStop";
			this.cbTimerStop.Size = new System.Drawing.Size(15, 14);
			this.cbTimerStop.TabIndex = 0;
			this.cbTimerStop.UseVisualStyleBackColor = true;
			// 
			// cbTimerStart
			// 
			this.cbTimerStart.AutoSize = true;
			this.cbTimerStart.Location = new System.Drawing.Point(16, 22);
			this.cbTimerStart.Name = "cbTimerStart";
			this.cbTimerStart.Size = new System.Drawing.Size(15, 14);
			this.cbTimerStart.TabIndex = 0;
			this.cbTimerStart.UseVisualStyleBackColor = true;
			// 
			// lblPlannedMeasurement
			// 
			this.lblPlannedMeasurement.AutoSize = true;
			this.lblPlannedMeasurement.Location = new System.Drawing.Point(51, 17);
			this.lblPlannedMeasurement.Name = "lblPlannedMeasurement";
			this.lblPlannedMeasurement.Size = new System.Drawing.Size(120, 13);
			this.lblPlannedMeasurement.TabIndex = 15;
			this.lblPlannedMeasurement.Text = "lblPlannedMeasurement";
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Controls.Add(this.lblWarnMax);
			this.panel1.Controls.Add(this.lblWarnMin);
			this.panel1.Controls.Add(this.lblAlarmMax);
			this.panel1.Controls.Add(this.lblAlarmMin);
			this.panel1.Controls.Add(this.grbSensor);
			this.panel1.Controls.Add(this.grbMeasurement);
			this.panel1.Controls.Add(this.btnStart);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.grbTimer);
			this.panel1.Location = new System.Drawing.Point(3, 57);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(401, 468);
			this.panel1.TabIndex = 18;
			// 
			// lblWarnMax
			// 
			this.lblWarnMax.Location = new System.Drawing.Point(255, 242);
			this.lblWarnMax.Name = "lblWarnMax";
			this.lblWarnMax.Size = new System.Drawing.Size(44, 28);
			this.lblWarnMax.TabIndex = 49;
			this.lblWarnMax.Text = "Warn max";
			this.lblWarnMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblWarnMin
			// 
			this.lblWarnMin.Location = new System.Drawing.Point(206, 242);
			this.lblWarnMin.Name = "lblWarnMin";
			this.lblWarnMin.Size = new System.Drawing.Size(47, 28);
			this.lblWarnMin.TabIndex = 48;
			this.lblWarnMin.Text = "Warn min";
			this.lblWarnMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblAlarmMax
			// 
			this.lblAlarmMax.Location = new System.Drawing.Point(305, 242);
			this.lblAlarmMax.Name = "lblAlarmMax";
			this.lblAlarmMax.Size = new System.Drawing.Size(44, 28);
			this.lblAlarmMax.TabIndex = 50;
			this.lblAlarmMax.Text = "Alarm max";
			this.lblAlarmMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblAlarmMin
			// 
			this.lblAlarmMin.Location = new System.Drawing.Point(159, 242);
			this.lblAlarmMin.Name = "lblAlarmMin";
			this.lblAlarmMin.Size = new System.Drawing.Size(43, 28);
			this.lblAlarmMin.TabIndex = 47;
			this.lblAlarmMin.Text = "Alarm min";
			this.lblAlarmMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// grbSensor
			// 
			this.grbSensor.Controls.Add(this.ucTemp2);
			this.grbSensor.Controls.Add(this.ucBaro);
			this.grbSensor.Controls.Add(this.ucTemp1);
			this.grbSensor.Controls.Add(this.ucHumi);
			this.grbSensor.Controls.Add(this.ucAlti);
			this.grbSensor.Controls.Add(this.ucQNH);
			this.grbSensor.Location = new System.Drawing.Point(9, 249);
			this.grbSensor.Name = "grbSensor";
			this.grbSensor.Size = new System.Drawing.Size(385, 180);
			this.grbSensor.TabIndex = 15;
			this.grbSensor.TabStop = false;
			this.grbSensor.Text = "grbSensor";
			// 
			// pnlPlannedMeasurement
			// 
			this.pnlPlannedMeasurement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlPlannedMeasurement.BackColor = System.Drawing.Color.White;
			this.pnlPlannedMeasurement.Controls.Add(this.picIcon);
			this.pnlPlannedMeasurement.Controls.Add(this.lblPlannedMeasurement);
			this.pnlPlannedMeasurement.Location = new System.Drawing.Point(3, 3);
			this.pnlPlannedMeasurement.Name = "pnlPlannedMeasurement";
			this.pnlPlannedMeasurement.Size = new System.Drawing.Size(401, 48);
			this.pnlPlannedMeasurement.TabIndex = 19;
			// 
			// picIcon
			// 
			this.picIcon.Image = global::GardeRo.WinClient.Properties.Resources.warning_32x32;
			this.picIcon.Location = new System.Drawing.Point(13, 4);
			this.picIcon.Name = "picIcon";
			this.picIcon.Size = new System.Drawing.Size(32, 32);
			this.picIcon.TabIndex = 109;
			this.picIcon.TabStop = false;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.pnlPlannedMeasurement, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(407, 525);
			this.tableLayoutPanel1.TabIndex = 18;
			// 
			// ddlChartMode
			// 
			this.ddlChartMode.Location = new System.Drawing.Point(151, 98);
			this.ddlChartMode.Name = "ddlChartMode";
			this.ddlChartMode.Size = new System.Drawing.Size(188, 21);
			this.ddlChartMode.TabIndex = 15;
			this.ddlChartMode.SelectedIndexChanged += new System.EventHandler(this.ddlChartMode_SelectedIndexChanged);
			// 
			// lblChartMode
			// 
			this.lblChartMode.AutoSize = true;
			this.lblChartMode.Location = new System.Drawing.Point(13, 101);
			this.lblChartMode.Name = "lblChartMode";
			this.lblChartMode.Size = new System.Drawing.Size(69, 13);
			this.lblChartMode.TabIndex = 16;
			this.lblChartMode.Text = "lblChartMode";
			// 
			// picInfoChartMode
			// 
			this.picInfoChartMode.Image = global::GardeRo.WinClient.Properties.Resources.Info2_16x16;
			this.picInfoChartMode.Location = new System.Drawing.Point(345, 101);
			this.picInfoChartMode.Name = "picInfoChartMode";
			this.picInfoChartMode.Size = new System.Drawing.Size(18, 17);
			this.picInfoChartMode.TabIndex = 110;
			this.picInfoChartMode.TabStop = false;
			// 
			// ucTemp2
			// 
			this.ucTemp2.Location = new System.Drawing.Point(16, 152);
			this.ucTemp2.Name = "ucTemp2";
			this.ucTemp2.Sensor = null;
			this.ucTemp2.Size = new System.Drawing.Size(359, 20);
			this.ucTemp2.TabIndex = 13;
			// 
			// ucBaro
			// 
			this.ucBaro.Location = new System.Drawing.Point(16, 22);
			this.ucBaro.Name = "ucBaro";
			this.ucBaro.Sensor = null;
			this.ucBaro.Size = new System.Drawing.Size(359, 20);
			this.ucBaro.TabIndex = 8;
			// 
			// ucTemp1
			// 
			this.ucTemp1.Location = new System.Drawing.Point(16, 126);
			this.ucTemp1.Name = "ucTemp1";
			this.ucTemp1.Sensor = null;
			this.ucTemp1.Size = new System.Drawing.Size(359, 20);
			this.ucTemp1.TabIndex = 12;
			// 
			// ucHumi
			// 
			this.ucHumi.Location = new System.Drawing.Point(16, 100);
			this.ucHumi.Name = "ucHumi";
			this.ucHumi.Sensor = null;
			this.ucHumi.Size = new System.Drawing.Size(359, 20);
			this.ucHumi.TabIndex = 11;
			// 
			// ucAlti
			// 
			this.ucAlti.Location = new System.Drawing.Point(16, 74);
			this.ucAlti.Name = "ucAlti";
			this.ucAlti.Sensor = null;
			this.ucAlti.Size = new System.Drawing.Size(359, 20);
			this.ucAlti.TabIndex = 10;
			// 
			// ucQNH
			// 
			this.ucQNH.Location = new System.Drawing.Point(16, 48);
			this.ucQNH.Name = "ucQNH";
			this.ucQNH.Sensor = null;
			this.ucQNH.Size = new System.Drawing.Size(359, 20);
			this.ucQNH.TabIndex = 9;
			// 
			// FrmMeasurement
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(407, 525);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmMeasurement";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmMeasurement";
			this.grbMeasurement.ResumeLayout(false);
			this.grbMeasurement.PerformLayout();
			this.grbTimer.ResumeLayout(false);
			this.grbTimer.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.grbSensor.ResumeLayout(false);
			this.pnlPlannedMeasurement.ResumeLayout(false);
			this.pnlPlannedMeasurement.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picInfoChartMode)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.CheckBox cbRecord;
		private System.Windows.Forms.Label lblRemark;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.DateTimePicker dtpTimeStart;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.TextBox txtFileName;
		private System.Windows.Forms.Button btnFileName;
		private System.Windows.Forms.DateTimePicker dtpDateStop;
		private System.Windows.Forms.Label lblIntervall;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox grbMeasurement;
		private System.Windows.Forms.GroupBox grbTimer;
		private System.Windows.Forms.CheckBox cbTimerStop;
		private System.Windows.Forms.CheckBox cbTimerStart;
		private System.Windows.Forms.Label lblPlannedMeasurement;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel pnlPlannedMeasurement;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		internal System.Windows.Forms.PictureBox picIcon;
		private System.Windows.Forms.DateTimePicker dtpTimeStop;
		private System.Windows.Forms.DateTimePicker dtpDateStart;
		private System.Windows.Forms.Label lblRecord;
		private System.Windows.Forms.Label lblTimerStop;
		private System.Windows.Forms.Label lblTimerStart;
		private System.Windows.Forms.GroupBox grbSensor;
		private System.Windows.Forms.Label lblAlarmMin;
		private ucMeasurementSensor ucQNH;
		private ucMeasurementSensor ucTemp2;
		private ucMeasurementSensor ucBaro;
		private ucMeasurementSensor ucTemp1;
		private ucMeasurementSensor ucHumi;
		private ucMeasurementSensor ucAlti;
		private System.Windows.Forms.ComboBox ddlIntervall;
		private System.Windows.Forms.CheckBox cbAlarmNotes;
		private System.Windows.Forms.Label lblAlarmNotes;
		private System.Windows.Forms.Label lblWarnMin;
		private System.Windows.Forms.Label lblWarnMax;
		private System.Windows.Forms.Label lblAlarmMax;
		private System.Windows.Forms.ComboBox ddlChartMode;
		private System.Windows.Forms.Label lblChartMode;
		internal System.Windows.Forms.PictureBox picInfoChartMode;
		private System.Windows.Forms.ToolTip toolTip1;
	}
}
