namespace GardeRo.WinClient.HM30.Forms
{
    using Microsoft.VisualBasic.CompilerServices;

    [DesignerGenerated()]
    public partial class ucKlima : System.Windows.Forms.UserControl
    {

        // UserControl1 überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Wird vom Windows Form-Designer benötigt.
        private System.ComponentModel.IContainer components;

        // Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
        // Das Bearbeiten ist mit dem Windows Form-Designer möglich.  
        // Das Bearbeiten mit dem Code-Editor ist nicht möglich.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var ChartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.tbrMain = new System.Windows.Forms.ToolStrip();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbAlarms = new System.Windows.Forms.ToolStripLabel();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbConfig = new System.Windows.Forms.ToolStripButton();
            this.tsbDatentransfer = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tlpDigitalSensorList = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblMeasurementStart = new System.Windows.Forms.Label();
            this.lblMeasurement = new System.Windows.Forms.Label();
            this.lblMeasurementCountValue = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblMeasurementFirstValue = new System.Windows.Forms.Label();
            this.lblMeasurementLast = new System.Windows.Forms.Label();
            this.lblMeasurementLastValue = new System.Windows.Forms.Label();
            this.lblCursor = new System.Windows.Forms.Label();
            this.lblCursorTimeValue = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cbAlarmSignal = new System.Windows.Forms.CheckBox();
            this.lblSettings = new System.Windows.Forms.Label();
            this.cbShowAlarms = new System.Windows.Forms.CheckBox();
            this.cbShowPeaks = new System.Windows.Forms.CheckBox();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblChartMode = new System.Windows.Forms.Label();
            this.picInfoChartMode = new System.Windows.Forms.PictureBox();
            this.ddlChartMode = new System.Windows.Forms.ComboBox();
            this.btnPreviousData = new System.Windows.Forms.Button();
            this.btnNextData = new System.Windows.Forms.Button();
            this.btnLoadTime = new System.Windows.Forms.Button();
            this.lblTimeEnd = new System.Windows.Forms.Label();
            this.lblTimeStart = new System.Windows.Forms.Label();
            this.txtTimeStart = new System.Windows.Forms.DateTimePicker();
            this.txtTimeDateStart = new System.Windows.Forms.DateTimePicker();
            this.txtTimeEnd = new System.Windows.Forms.DateTimePicker();
            this.txtTimeDateEnd = new System.Windows.Forms.DateTimePicker();
            this.lblDisplayMode = new System.Windows.Forms.Label();
            this.ddlDisplayMode = new System.Windows.Forms.ComboBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.picComPortState = new System.Windows.Forms.PictureBox();
            this.lblComPorts = new System.Windows.Forms.Label();
            this.ddlCommPorts = new System.Windows.Forms.ComboBox();
            this.ucTemp1Sensor = new ucSensorLegendEntry();
            this.ucTemp2Sensor = new ucSensorLegendEntry();
            this.ucHumiSensor = new ucSensorLegendEntry();
            this.ucAltiSensor = new ucSensorLegendEntry();
            this.ucQNHSensor = new ucSensorLegendEntry();
            this.ucBaroSensor = new ucSensorLegendEntry();
            this.ucBaroDigital = new ucSensorDigitalDisplay();
            this.ucQNHDigital = new ucSensorDigitalDisplay();
            this.ucAltiDigital = new ucSensorDigitalDisplay();
            this.ucHumiDigital = new ucSensorDigitalDisplay();
            this.ucTemp1Digital = new ucSensorDigitalDisplay();
            this.ucTemp2Digital = new ucSensorDigitalDisplay();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tbrMain.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tlpDigitalSensorList.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize )this.chart1).BeginInit();
            this.panel2.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize )this.picInfoChartMode).BeginInit();
            (( System.ComponentModel.ISupportInitialize )this.picComPortState).BeginInit();
            this.SuspendLayout();
            // 
            // tbrMain
            // 
            this.tbrMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbrMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsbOpen, this.tsbSave, this.tsbPrint, this.tsbAlarms, this.ToolStripSeparator1, this.tsbConfig, this.tsbDatentransfer, this.ToolStripSeparator2 });
            this.tbrMain.Location = new System.Drawing.Point(0, 0);
            this.tbrMain.Name = "tbrMain";
            this.tbrMain.Size = new System.Drawing.Size(950, 25);
            this.tbrMain.TabIndex = 4;
            this.tbrMain.Text = "ToolStrip1";
            // 
            // tsbOpen
            // 
            this.tsbOpen.Image = GardeRo.WinClient.Properties.Resources.open_16x16;
            this.tsbOpen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpen.Margin = new System.Windows.Forms.Padding(6, 1, 0, 2);
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Size = new System.Drawing.Size(72, 22);
            this.tsbOpen.Text = "tsbOpen";
            this.tsbOpen.Click += new System.EventHandler(this.mnuLoad_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Enabled = false;
            this.tsbSave.Image = GardeRo.WinClient.Properties.Resources.Save_16x16;
            this.tsbSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(67, 22);
            this.tsbSave.Text = "tsbSave";
            this.tsbSave.Click += new System.EventHandler(this.mnuSave_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Enabled = false;
            this.tsbPrint.Image = GardeRo.WinClient.Properties.Resources.PreviewPrint_16;
            this.tsbPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(68, 22);
            this.tsbPrint.Text = "tsbPrint";
            this.tsbPrint.Click += new System.EventHandler(this.mnuPrint_Click);
            // 
            // tsbAlarms
            // 
            this.tsbAlarms.Enabled = false;
            this.tsbAlarms.Image = Properties.Resources.nok_24x24;
            this.tsbAlarms.Name = "tsbAlarms";
            this.tsbAlarms.Size = new System.Drawing.Size(76, 22);
            this.tsbAlarms.Text = "tsbAlarms";
            this.tsbAlarms.Click += new System.EventHandler(this.tsbAlarms_Click);
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbConfig
            // 
            this.tsbConfig.Enabled = false;
            this.tsbConfig.Image = GardeRo.WinClient.Properties.Resources.Properties_16x16;
            this.tsbConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbConfig.Name = "tsbConfig";
            this.tsbConfig.Size = new System.Drawing.Size(79, 22);
            this.tsbConfig.Text = "tsbConfig";
            this.tsbConfig.Click += new System.EventHandler(this.tsbConfig_Click);
            // 
            // tsbDatentransfer
            // 
            this.tsbDatentransfer.Enabled = false;
            this.tsbDatentransfer.Image = GardeRo.WinClient.Properties.Resources.ReadMem_16;
            this.tsbDatentransfer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDatentransfer.Name = "tsbDatentransfer";
            this.tsbDatentransfer.Size = new System.Drawing.Size(114, 22);
            this.tsbDatentransfer.Text = "tsbDatentransfer";
            this.tsbDatentransfer.Click += new System.EventHandler(this.tsbDatentransfer_Click);
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            this.ToolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // Panel1
            // 
            this.Panel1.AutoScroll = true;
            this.Panel1.BackColor = System.Drawing.Color.White;
            this.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Location = new System.Drawing.Point(0, 25);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(950, 793);
            this.Panel1.TabIndex = 5;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.tlpDigitalSensorList, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.chart1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(950, 793);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // tlpDigitalSensorList
            // 
            this.tlpDigitalSensorList.ColumnCount = 1;
            this.tlpDigitalSensorList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tlpDigitalSensorList.Controls.Add(this.ucTemp1Digital, 0, 4);
            this.tlpDigitalSensorList.Controls.Add(this.ucHumiDigital, 0, 3);
            this.tlpDigitalSensorList.Controls.Add(this.ucAltiDigital, 0, 2);
            this.tlpDigitalSensorList.Controls.Add(this.ucQNHDigital, 0, 1);
            this.tlpDigitalSensorList.Controls.Add(this.ucBaroDigital, 0, 0);
            this.tlpDigitalSensorList.Controls.Add(this.ucTemp2Digital, 0, 5);
            this.tlpDigitalSensorList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpDigitalSensorList.Location = new System.Drawing.Point(3, 414);
            this.tlpDigitalSensorList.Name = "tlpDigitalSensorList";
            this.tlpDigitalSensorList.RowCount = 6;
            this.tlpDigitalSensorList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
            this.tlpDigitalSensorList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
            this.tlpDigitalSensorList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
            this.tlpDigitalSensorList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
            this.tlpDigitalSensorList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
            this.tlpDigitalSensorList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
            this.tlpDigitalSensorList.Size = new System.Drawing.Size(744, 376);
            this.tlpDigitalSensorList.TabIndex = 6;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.panel4);
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.Controls.Add(this.ucBaroSensor);
            this.flowLayoutPanel1.Controls.Add(this.ucQNHSensor);
            this.flowLayoutPanel1.Controls.Add(this.ucAltiSensor);
            this.flowLayoutPanel1.Controls.Add(this.ucHumiSensor);
            this.flowLayoutPanel1.Controls.Add(this.ucTemp1Sensor);
            this.flowLayoutPanel1.Controls.Add(this.ucTemp2Sensor);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(750, 30);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.tableLayoutPanel1.SetRowSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(200, 763);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.lblMeasurementStart);
            this.panel4.Controls.Add(this.lblMeasurement);
            this.panel4.Controls.Add(this.lblMeasurementCountValue);
            this.panel4.Controls.Add(this.lblCount);
            this.panel4.Controls.Add(this.lblMeasurementFirstValue);
            this.panel4.Controls.Add(this.lblMeasurementLast);
            this.panel4.Controls.Add(this.lblMeasurementLastValue);
            this.panel4.Controls.Add(this.lblCursor);
            this.panel4.Controls.Add(this.lblCursorTimeValue);
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(174, 91);
            this.panel4.TabIndex = 9;
            // 
            // lblMeasurementStart
            // 
            this.lblMeasurementStart.AutoSize = true;
            this.lblMeasurementStart.Location = new System.Drawing.Point(3, 23);
            this.lblMeasurementStart.Name = "lblMeasurementStart";
            this.lblMeasurementStart.Size = new System.Drawing.Size(31, 13);
            this.lblMeasurementStart.TabIndex = 13;
            this.lblMeasurementStart.Text = "Erste";
            // 
            // lblMeasurement
            // 
            this.lblMeasurement.AutoSize = true;
            this.lblMeasurement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblMeasurement.Location = new System.Drawing.Point(3, 5);
            this.lblMeasurement.Name = "lblMeasurement";
            this.lblMeasurement.Size = new System.Drawing.Size(95, 13);
            this.lblMeasurement.TabIndex = 12;
            this.lblMeasurement.Text = "lblMeasurement";
            // 
            // lblMeasurementCountValue
            // 
            this.lblMeasurementCountValue.AutoSize = true;
            this.lblMeasurementCountValue.Location = new System.Drawing.Point(64, 71);
            this.lblMeasurementCountValue.Name = "lblMeasurementCountValue";
            this.lblMeasurementCountValue.Size = new System.Drawing.Size(10, 13);
            this.lblMeasurementCountValue.TabIndex = 9;
            this.lblMeasurementCountValue.Text = "-";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(3, 71);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(39, 13);
            this.lblCount.TabIndex = 8;
            this.lblCount.Text = "Anzahl";
            // 
            // lblMeasurementFirstValue
            // 
            this.lblMeasurementFirstValue.AutoSize = true;
            this.lblMeasurementFirstValue.Location = new System.Drawing.Point(64, 23);
            this.lblMeasurementFirstValue.Name = "lblMeasurementFirstValue";
            this.lblMeasurementFirstValue.Size = new System.Drawing.Size(10, 13);
            this.lblMeasurementFirstValue.TabIndex = 7;
            this.lblMeasurementFirstValue.Text = "-";
            // 
            // lblMeasurementLast
            // 
            this.lblMeasurementLast.AutoSize = true;
            this.lblMeasurementLast.Location = new System.Drawing.Point(3, 39);
            this.lblMeasurementLast.Name = "lblMeasurementLast";
            this.lblMeasurementLast.Size = new System.Drawing.Size(36, 13);
            this.lblMeasurementLast.TabIndex = 6;
            this.lblMeasurementLast.Text = "Letzte";
            // 
            // lblMeasurementLastValue
            // 
            this.lblMeasurementLastValue.AutoSize = true;
            this.lblMeasurementLastValue.Location = new System.Drawing.Point(64, 39);
            this.lblMeasurementLastValue.Name = "lblMeasurementLastValue";
            this.lblMeasurementLastValue.Size = new System.Drawing.Size(10, 13);
            this.lblMeasurementLastValue.TabIndex = 5;
            this.lblMeasurementLastValue.Text = "-";
            // 
            // lblCursor
            // 
            this.lblCursor.AutoSize = true;
            this.lblCursor.Location = new System.Drawing.Point(3, 55);
            this.lblCursor.Name = "lblCursor";
            this.lblCursor.Size = new System.Drawing.Size(37, 13);
            this.lblCursor.TabIndex = 4;
            this.lblCursor.Text = "Cursor";
            // 
            // lblCursorTimeValue
            // 
            this.lblCursorTimeValue.AutoSize = true;
            this.lblCursorTimeValue.Location = new System.Drawing.Point(64, 55);
            this.lblCursorTimeValue.Name = "lblCursorTimeValue";
            this.lblCursorTimeValue.Size = new System.Drawing.Size(10, 13);
            this.lblCursorTimeValue.TabIndex = 3;
            this.lblCursorTimeValue.Text = "-";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.cbAlarmSignal);
            this.panel3.Controls.Add(this.lblSettings);
            this.panel3.Controls.Add(this.cbShowAlarms);
            this.panel3.Controls.Add(this.cbShowPeaks);
            this.panel3.Location = new System.Drawing.Point(3, 100);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(174, 84);
            this.panel3.TabIndex = 8;
            // 
            // cbAlarmSignal
            // 
            this.cbAlarmSignal.AutoSize = true;
            this.cbAlarmSignal.Checked = true;
            this.cbAlarmSignal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAlarmSignal.Location = new System.Drawing.Point(6, 25);
            this.cbAlarmSignal.Name = "cbAlarmSignal";
            this.cbAlarmSignal.Size = new System.Drawing.Size(93, 17);
            this.cbAlarmSignal.TabIndex = 11;
            this.cbAlarmSignal.Text = "cbAlarmSignal";
            this.cbAlarmSignal.UseVisualStyleBackColor = true;
            this.cbAlarmSignal.CheckedChanged += new System.EventHandler(this.cbAlarmSignal_CheckedChanged);
            // 
            // lblSettings
            // 
            this.lblSettings.AutoSize = true;
            this.lblSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSettings.Location = new System.Drawing.Point(3, 5);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.Size = new System.Drawing.Size(66, 13);
            this.lblSettings.TabIndex = 10;
            this.lblSettings.Text = "lblSettings";
            // 
            // cbShowAlarms
            // 
            this.cbShowAlarms.AutoSize = true;
            this.cbShowAlarms.Checked = true;
            this.cbShowAlarms.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowAlarms.Location = new System.Drawing.Point(6, 61);
            this.cbShowAlarms.Name = "cbShowAlarms";
            this.cbShowAlarms.Size = new System.Drawing.Size(96, 17);
            this.cbShowAlarms.TabIndex = 1;
            this.cbShowAlarms.Text = "cbShowAlarms";
            this.cbShowAlarms.UseVisualStyleBackColor = true;
            this.cbShowAlarms.CheckedChanged += new System.EventHandler(this.cbShowAlarms_CheckedChanged);
            // 
            // cbShowPeaks
            // 
            this.cbShowPeaks.AutoSize = true;
            this.cbShowPeaks.Checked = true;
            this.cbShowPeaks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowPeaks.Location = new System.Drawing.Point(6, 43);
            this.cbShowPeaks.Name = "cbShowPeaks";
            this.cbShowPeaks.Size = new System.Drawing.Size(95, 17);
            this.cbShowPeaks.TabIndex = 0;
            this.cbShowPeaks.Text = "cbShowPeaks";
            this.cbShowPeaks.UseVisualStyleBackColor = true;
            this.cbShowPeaks.CheckedChanged += new System.EventHandler(this.cbShowPeaks_CheckedChanged);
            // 
            // chart1
            // 
            ChartArea1.CursorX.Interval = 0.0001D;
            ChartArea1.CursorX.IsUserEnabled = true;
            ChartArea1.CursorX.IsUserSelectionEnabled = true;
            ChartArea1.CursorX.LineColor = System.Drawing.Color.Transparent;
            ChartArea1.CursorY.IsUserEnabled = true;
            ChartArea1.CursorY.IsUserSelectionEnabled = true;
            ChartArea1.CursorY.LineColor = System.Drawing.Color.Transparent;
            ChartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(ChartArea1);
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart1.Location = new System.Drawing.Point(0, 30);
            this.chart1.Margin = new System.Windows.Forms.Padding(0);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(750, 381);
            this.chart1.TabIndex = 0;
            this.chart1.Text = "chart1";
            this.chart1.MouseLeave += new System.EventHandler(this.chart1_MouseLeave);
            this.chart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseMove);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.SetColumnSpan(this.panel2, 2);
            this.panel2.Controls.Add(this.btnReset);
            this.panel2.Controls.Add(this.lblChartMode);
            this.panel2.Controls.Add(this.picInfoChartMode);
            this.panel2.Controls.Add(this.ddlChartMode);
            this.panel2.Controls.Add(this.btnPreviousData);
            this.panel2.Controls.Add(this.btnNextData);
            this.panel2.Controls.Add(this.btnLoadTime);
            this.panel2.Controls.Add(this.lblTimeEnd);
            this.panel2.Controls.Add(this.lblTimeStart);
            this.panel2.Controls.Add(this.txtTimeStart);
            this.panel2.Controls.Add(this.txtTimeDateStart);
            this.panel2.Controls.Add(this.txtTimeEnd);
            this.panel2.Controls.Add(this.txtTimeDateEnd);
            this.panel2.Controls.Add(this.lblDisplayMode);
            this.panel2.Controls.Add(this.ddlDisplayMode);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(950, 30);
            this.panel2.TabIndex = 7;
            // 
            // btnReset
            // 
            this.btnReset.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnReset.Image = Properties.Resources.refresh_16px;
            this.btnReset.Location = new System.Drawing.Point(424, 3);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(27, 23);
            this.btnReset.TabIndex = 114;
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblChartMode
            // 
            this.lblChartMode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblChartMode.AutoSize = true;
            this.lblChartMode.Location = new System.Drawing.Point(265, 8);
            this.lblChartMode.Name = "lblChartMode";
            this.lblChartMode.Size = new System.Drawing.Size(69, 13);
            this.lblChartMode.TabIndex = 113;
            this.lblChartMode.Text = "lblChartMode";
            // 
            // picInfoChartMode
            // 
            this.picInfoChartMode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picInfoChartMode.Image = GardeRo.WinClient.Properties.Resources.Info2_16x16;
            this.picInfoChartMode.Location = new System.Drawing.Point(404, 8);
            this.picInfoChartMode.Name = "picInfoChartMode";
            this.picInfoChartMode.Size = new System.Drawing.Size(18, 17);
            this.picInfoChartMode.TabIndex = 112;
            this.picInfoChartMode.TabStop = false;
            // 
            // ddlChartMode
            // 
            this.ddlChartMode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ddlChartMode.Location = new System.Drawing.Point(336, 5);
            this.ddlChartMode.Name = "ddlChartMode";
            this.ddlChartMode.Size = new System.Drawing.Size(64, 21);
            this.ddlChartMode.TabIndex = 111;
            this.ddlChartMode.SelectedIndexChanged += new System.EventHandler(this.ddlChartMode_SelectedIndexChanged);
            // 
            // btnPreviousData
            // 
            this.btnPreviousData.Location = new System.Drawing.Point(4, 3);
            this.btnPreviousData.Name = "btnPreviousData";
            this.btnPreviousData.Size = new System.Drawing.Size(27, 23);
            this.btnPreviousData.TabIndex = 13;
            this.btnPreviousData.Text = "<<";
            this.btnPreviousData.UseVisualStyleBackColor = true;
            this.btnPreviousData.Click += new System.EventHandler(this.btnPreviousData_Click);
            // 
            // btnNextData
            // 
            this.btnNextData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnNextData.Location = new System.Drawing.Point(686, 3);
            this.btnNextData.Name = "btnNextData";
            this.btnNextData.Size = new System.Drawing.Size(27, 23);
            this.btnNextData.TabIndex = 12;
            this.btnNextData.Text = ">>";
            this.btnNextData.UseVisualStyleBackColor = true;
            this.btnNextData.Click += new System.EventHandler(this.btnNextData_Click);
            // 
            // btnLoadTime
            // 
            this.btnLoadTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnLoadTime.Image = GardeRo.WinClient.Properties.Resources.Preview_16;
            this.btnLoadTime.Location = new System.Drawing.Point(716, 3);
            this.btnLoadTime.Name = "btnLoadTime";
            this.btnLoadTime.Size = new System.Drawing.Size(27, 23);
            this.btnLoadTime.TabIndex = 11;
            this.btnLoadTime.UseVisualStyleBackColor = false;
            this.btnLoadTime.Click += new System.EventHandler(this.btnLoadTime_Click);
            // 
            // lblTimeEnd
            // 
            this.lblTimeEnd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblTimeEnd.AutoSize = true;
            this.lblTimeEnd.Location = new System.Drawing.Point(496, 8);
            this.lblTimeEnd.Name = "lblTimeEnd";
            this.lblTimeEnd.Size = new System.Drawing.Size(21, 13);
            this.lblTimeEnd.TabIndex = 10;
            this.lblTimeEnd.Text = "Bis";
            // 
            // lblTimeStart
            // 
            this.lblTimeStart.AutoSize = true;
            this.lblTimeStart.Location = new System.Drawing.Point(32, 8);
            this.lblTimeStart.Name = "lblTimeStart";
            this.lblTimeStart.Size = new System.Drawing.Size(26, 13);
            this.lblTimeStart.TabIndex = 9;
            this.lblTimeStart.Text = "Von";
            this.lblTimeStart.Click += new System.EventHandler(this.lblTimeStart_Click);
            // 
            // txtTimeStart
            // 
            this.txtTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.txtTimeStart.Location = new System.Drawing.Point(146, 5);
            this.txtTimeStart.Name = "txtTimeStart";
            this.txtTimeStart.ShowUpDown = true;
            this.txtTimeStart.Size = new System.Drawing.Size(76, 20);
            this.txtTimeStart.TabIndex = 8;
            // 
            // txtTimeDateStart
            // 
            this.txtTimeDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtTimeDateStart.Location = new System.Drawing.Point(64, 5);
            this.txtTimeDateStart.Name = "txtTimeDateStart";
            this.txtTimeDateStart.Size = new System.Drawing.Size(76, 20);
            this.txtTimeDateStart.TabIndex = 7;
            // 
            // txtTimeEnd
            // 
            this.txtTimeEnd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.txtTimeEnd.Location = new System.Drawing.Point(605, 5);
            this.txtTimeEnd.Name = "txtTimeEnd";
            this.txtTimeEnd.ShowUpDown = true;
            this.txtTimeEnd.Size = new System.Drawing.Size(76, 20);
            this.txtTimeEnd.TabIndex = 6;
            // 
            // txtTimeDateEnd
            // 
            this.txtTimeDateEnd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtTimeDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtTimeDateEnd.Location = new System.Drawing.Point(523, 5);
            this.txtTimeDateEnd.Name = "txtTimeDateEnd";
            this.txtTimeDateEnd.Size = new System.Drawing.Size(76, 20);
            this.txtTimeDateEnd.TabIndex = 5;
            // 
            // lblDisplayMode
            // 
            this.lblDisplayMode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblDisplayMode.AutoSize = true;
            this.lblDisplayMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDisplayMode.Location = new System.Drawing.Point(747, 8);
            this.lblDisplayMode.Name = "lblDisplayMode";
            this.lblDisplayMode.Size = new System.Drawing.Size(78, 13);
            this.lblDisplayMode.TabIndex = 2;
            this.lblDisplayMode.Text = "lblDisplayMode";
            // 
            // ddlDisplayMode
            // 
            this.ddlDisplayMode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ddlDisplayMode.FormattingEnabled = true;
            this.ddlDisplayMode.Items.AddRange(new object[] { "Chart", "Digitalanzeige" });
            this.ddlDisplayMode.Location = new System.Drawing.Point(844, 5);
            this.ddlDisplayMode.Name = "ddlDisplayMode";
            this.ddlDisplayMode.Size = new System.Drawing.Size(80, 21);
            this.ddlDisplayMode.TabIndex = 1;
            this.ddlDisplayMode.SelectedIndexChanged += new System.EventHandler(this.ddlDisplayMode_SelectedIndexChanged);
            // 
            // btnStop
            // 
            this.btnStop.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnStop.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnStop.Enabled = false;
            this.btnStop.Image = GardeRo.WinClient.Properties.Resources.Stop_32x32;
            this.btnStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStop.Location = new System.Drawing.Point(840, 825);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(100, 36);
            this.btnStop.TabIndex = 115;
            this.btnStop.Text = "btnStop";
            this.btnStop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnStart
            // 
            this.btnStart.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnStart.Enabled = false;
            this.btnStart.Image = GardeRo.WinClient.Properties.Resources.Start_32x32;
            this.btnStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStart.Location = new System.Drawing.Point(734, 825);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(100, 36);
            this.btnStart.TabIndex = 114;
            this.btnStart.Text = "btnStart";
            this.btnStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConnect.Location = new System.Drawing.Point(15, 825);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnConnect.Size = new System.Drawing.Size(111, 36);
            this.btnConnect.TabIndex = 116;
            this.btnConnect.Text = "btnConnect";
            this.btnConnect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // picComPortState
            // 
            this.picComPortState.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.picComPortState.Location = new System.Drawing.Point(290, 827);
            this.picComPortState.Name = "picComPortState";
            this.picComPortState.Size = new System.Drawing.Size(32, 32);
            this.picComPortState.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picComPortState.TabIndex = 119;
            this.picComPortState.TabStop = false;
            // 
            // lblComPorts
            // 
            this.lblComPorts.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblComPorts.AutoSize = true;
            this.lblComPorts.Location = new System.Drawing.Point(141, 837);
            this.lblComPorts.Name = "lblComPorts";
            this.lblComPorts.Size = new System.Drawing.Size(62, 13);
            this.lblComPorts.TabIndex = 118;
            this.lblComPorts.Text = "lblComPorts";
            // 
            // ddlCommPorts
            // 
            this.ddlCommPorts.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ddlCommPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlCommPorts.FormattingEnabled = true;
            this.ddlCommPorts.Location = new System.Drawing.Point(223, 833);
            this.ddlCommPorts.Name = "ddlCommPorts";
            this.ddlCommPorts.Size = new System.Drawing.Size(63, 21);
            this.ddlCommPorts.TabIndex = 117;
            // 
            // ucTemp1Sensor
            // 
            this.ucTemp1Sensor.AlarmSignal = false;
            this.ucTemp1Sensor.BackColor = System.Drawing.SystemColors.Control;
            this.ucTemp1Sensor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucTemp1Sensor.Location = new System.Drawing.Point(3, 574);
            this.ucTemp1Sensor.Name = "ucTemp1Sensor";
            this.ucTemp1Sensor.Size = new System.Drawing.Size(174, 90);
            this.ucTemp1Sensor.TabIndex = 6;
            // 
            // ucTemp2Sensor
            // 
            this.ucTemp2Sensor.AlarmSignal = false;
            this.ucTemp2Sensor.BackColor = System.Drawing.SystemColors.Control;
            this.ucTemp2Sensor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucTemp2Sensor.Location = new System.Drawing.Point(3, 670);
            this.ucTemp2Sensor.Name = "ucTemp2Sensor";
            this.ucTemp2Sensor.Size = new System.Drawing.Size(174, 90);
            this.ucTemp2Sensor.TabIndex = 7;
            // 
            // ucHumiSensor
            // 
            this.ucHumiSensor.AlarmSignal = false;
            this.ucHumiSensor.BackColor = System.Drawing.SystemColors.Control;
            this.ucHumiSensor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucHumiSensor.Location = new System.Drawing.Point(3, 478);
            this.ucHumiSensor.Name = "ucHumiSensor";
            this.ucHumiSensor.Size = new System.Drawing.Size(174, 90);
            this.ucHumiSensor.TabIndex = 5;
            // 
            // ucAltiSensor
            // 
            this.ucAltiSensor.AlarmSignal = false;
            this.ucAltiSensor.BackColor = System.Drawing.SystemColors.Control;
            this.ucAltiSensor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucAltiSensor.Location = new System.Drawing.Point(3, 382);
            this.ucAltiSensor.Name = "ucAltiSensor";
            this.ucAltiSensor.Size = new System.Drawing.Size(174, 90);
            this.ucAltiSensor.TabIndex = 4;
            // 
            // ucQNHSensor
            // 
            this.ucQNHSensor.AlarmSignal = false;
            this.ucQNHSensor.BackColor = System.Drawing.SystemColors.Control;
            this.ucQNHSensor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucQNHSensor.Location = new System.Drawing.Point(3, 286);
            this.ucQNHSensor.Name = "ucQNHSensor";
            this.ucQNHSensor.Size = new System.Drawing.Size(174, 90);
            this.ucQNHSensor.TabIndex = 3;
            // 
            // ucBaroSensor
            // 
            this.ucBaroSensor.AlarmSignal = false;
            this.ucBaroSensor.BackColor = System.Drawing.SystemColors.Control;
            this.ucBaroSensor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucBaroSensor.Location = new System.Drawing.Point(3, 190);
            this.ucBaroSensor.Name = "ucBaroSensor";
            this.ucBaroSensor.Size = new System.Drawing.Size(174, 90);
            this.ucBaroSensor.TabIndex = 2;
            // 
            // ucBaroDigital
            // 
            this.ucBaroDigital.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.ucBaroDigital.BackColor = System.Drawing.Color.Transparent;
            this.ucBaroDigital.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucBaroDigital.Location = new System.Drawing.Point(3, 3);
            this.ucBaroDigital.MeasurementSensor = null;
            this.ucBaroDigital.Name = "ucBaroDigital";
            this.ucBaroDigital.Padding = new System.Windows.Forms.Padding(20, 20, 0, 0);
            this.ucBaroDigital.Sensor = null;
            this.ucBaroDigital.Size = new System.Drawing.Size(738, 56);
            this.ucBaroDigital.TabIndex = 0;
            // 
            // ucQNHDigital
            // 
            this.ucQNHDigital.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.ucQNHDigital.BackColor = System.Drawing.Color.Transparent;
            this.ucQNHDigital.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucQNHDigital.Location = new System.Drawing.Point(3, 65);
            this.ucQNHDigital.MeasurementSensor = null;
            this.ucQNHDigital.Name = "ucQNHDigital";
            this.ucQNHDigital.Padding = new System.Windows.Forms.Padding(20, 20, 0, 0);
            this.ucQNHDigital.Sensor = null;
            this.ucQNHDigital.Size = new System.Drawing.Size(738, 56);
            this.ucQNHDigital.TabIndex = 1;
            // 
            // ucAltiDigital
            // 
            this.ucAltiDigital.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.ucAltiDigital.BackColor = System.Drawing.Color.Transparent;
            this.ucAltiDigital.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucAltiDigital.Location = new System.Drawing.Point(3, 127);
            this.ucAltiDigital.MeasurementSensor = null;
            this.ucAltiDigital.Name = "ucAltiDigital";
            this.ucAltiDigital.Padding = new System.Windows.Forms.Padding(20, 20, 0, 0);
            this.ucAltiDigital.Sensor = null;
            this.ucAltiDigital.Size = new System.Drawing.Size(738, 56);
            this.ucAltiDigital.TabIndex = 2;
            // 
            // ucHumiDigital
            // 
            this.ucHumiDigital.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.ucHumiDigital.BackColor = System.Drawing.Color.Transparent;
            this.ucHumiDigital.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucHumiDigital.Location = new System.Drawing.Point(3, 189);
            this.ucHumiDigital.MeasurementSensor = null;
            this.ucHumiDigital.Name = "ucHumiDigital";
            this.ucHumiDigital.Padding = new System.Windows.Forms.Padding(20, 20, 0, 0);
            this.ucHumiDigital.Sensor = null;
            this.ucHumiDigital.Size = new System.Drawing.Size(738, 56);
            this.ucHumiDigital.TabIndex = 3;
            // 
            // ucTemp1Digital
            // 
            this.ucTemp1Digital.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.ucTemp1Digital.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucTemp1Digital.BackColor = System.Drawing.Color.Transparent;
            this.ucTemp1Digital.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucTemp1Digital.Location = new System.Drawing.Point(3, 251);
            this.ucTemp1Digital.MeasurementSensor = null;
            this.ucTemp1Digital.Name = "ucTemp1Digital";
            this.ucTemp1Digital.Padding = new System.Windows.Forms.Padding(20, 20, 0, 0);
            this.ucTemp1Digital.Sensor = null;
            this.ucTemp1Digital.Size = new System.Drawing.Size(738, 56);
            this.ucTemp1Digital.TabIndex = 4;
            // 
            // ucTemp2Digital
            // 
            this.ucTemp2Digital.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.ucTemp2Digital.BackColor = System.Drawing.Color.Transparent;
            this.ucTemp2Digital.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucTemp2Digital.Location = new System.Drawing.Point(3, 313);
            this.ucTemp2Digital.MeasurementSensor = null;
            this.ucTemp2Digital.Name = "ucTemp2Digital";
            this.ucTemp2Digital.Padding = new System.Windows.Forms.Padding(20, 20, 0, 0);
            this.ucTemp2Digital.Sensor = null;
            this.ucTemp2Digital.Size = new System.Drawing.Size(738, 60);
            this.ucTemp2Digital.TabIndex = 5;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // ucKlima
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.picComPortState);
            this.Controls.Add(this.lblComPorts);
            this.Controls.Add(this.ddlCommPorts);
            this.Controls.Add(this.tbrMain);
            this.Name = "ucKlima";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 48);
            this.Size = new System.Drawing.Size(950, 866);
            this.tbrMain.ResumeLayout(false);
            this.tbrMain.PerformLayout();
            this.Panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tlpDigitalSensorList.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            (( System.ComponentModel.ISupportInitialize )this.chart1).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            (( System.ComponentModel.ISupportInitialize )this.picInfoChartMode).EndInit();
            (( System.ComponentModel.ISupportInitialize )this.picComPortState).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal System.Windows.Forms.ToolStrip tbrMain;
        internal System.Windows.Forms.ToolStripButton tsbOpen;
        internal System.Windows.Forms.ToolStripButton tsbSave;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
        internal System.Windows.Forms.ToolStripButton tsbPrint;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.Button btnStop;
        internal System.Windows.Forms.Button btnStart;
        internal System.Windows.Forms.Button btnConnect;
        internal System.Windows.Forms.PictureBox picComPortState;
        internal System.Windows.Forms.Label lblComPorts;
        internal System.Windows.Forms.ComboBox ddlCommPorts;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ucSensorLegendEntry ucBaroSensor;
        private ucSensorLegendEntry ucQNHSensor;
        private ucSensorLegendEntry ucAltiSensor;
        private ucSensorLegendEntry ucHumiSensor;
        private ucSensorLegendEntry ucTemp1Sensor;
        private ucSensorLegendEntry ucTemp2Sensor;
        private System.Windows.Forms.TableLayoutPanel tlpDigitalSensorList;
        private ucSensorDigitalDisplay ucTemp1Digital;
        private ucSensorDigitalDisplay ucHumiDigital;
        private ucSensorDigitalDisplay ucAltiDigital;
        private ucSensorDigitalDisplay ucQNHDigital;
        private ucSensorDigitalDisplay ucBaroDigital;
        private ucSensorDigitalDisplay ucTemp2Digital;
        private System.Windows.Forms.Panel pnlHead;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox ddlDisplayMode;
        private System.Windows.Forms.Label lblDisplayMode;
        private System.Windows.Forms.ToolStripButton tsbConfig;
        private System.Windows.Forms.ToolStripButton tsbDatentransfer;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox cbShowAlarms;
        private System.Windows.Forms.CheckBox cbShowPeaks;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblMeasurementLast;
        private System.Windows.Forms.Label lblMeasurementLastValue;
        private System.Windows.Forms.Label lblCursor;
        private System.Windows.Forms.Label lblCursorTimeValue;
        private System.Windows.Forms.Label lblMeasurementCountValue;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblMeasurementFirstValue;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolStripLabel tsbAlarms;
        private System.Windows.Forms.CheckBox cbAlarmSignal;
        private System.Windows.Forms.Label lblSettings;
        private System.Windows.Forms.DateTimePicker txtTimeStart;
        private System.Windows.Forms.DateTimePicker txtTimeDateStart;
        private System.Windows.Forms.DateTimePicker txtTimeEnd;
        private System.Windows.Forms.DateTimePicker txtTimeDateEnd;
        private System.Windows.Forms.Label lblTimeStart;
        private System.Windows.Forms.Button btnLoadTime;
        private System.Windows.Forms.Label lblTimeEnd;
        private System.Windows.Forms.Label lblMeasurementStart;
        private System.Windows.Forms.Label lblMeasurement;
        private System.Windows.Forms.Button btnPreviousData;
        private System.Windows.Forms.Button btnNextData;
        internal System.Windows.Forms.PictureBox picInfoChartMode;
        private System.Windows.Forms.ComboBox ddlChartMode;
        private System.Windows.Forms.Label lblChartMode;
        private System.Windows.Forms.Button btnReset;
    }
}
