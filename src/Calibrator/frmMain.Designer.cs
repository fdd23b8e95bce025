using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Windows.Forms;
namespace GardeRo.Calibrator
{
	[DesignerGenerated()]
	public class frmMain : Form
	{
		private IContainer components;
		internal Panel pnlUC;
		internal ToolStrip tbrMain;
		internal ToolStripButton tbrCali;
		internal ToolStripButton tbrKlima;
		internal MenuStrip mnuMain;
		internal ToolStripMenuItem mnuFile;
		internal ToolStripMenuItem mnuLoad;
		internal ToolStripMenuItem mnuSave;
		internal ToolStripSeparator ToolStripMenuItem2;
		internal ToolStripMenuItem mnuPreview;
		internal ToolStripMenuItem mnuPrint;
		internal ToolStripSeparator ToolStripMenuItem1;
		internal ToolStripMenuItem mnuExit;
		internal ToolStripMenuItem mnuExtras;
		internal ToolStripMenuItem mnuConfig;
		internal ToolStripMenuItem mnuHelp;
		internal ToolStripMenuItem mnuInfo;
		internal ToolStripMenuItem mnuCalculator;
		internal ToolStripMenuItem mnuLicence;
		internal ToolStripButton tbrLogger;

		public frmMain()
		{
			Shown += new System.EventHandler(frmMain_Shown);
			FormClosing += new FormClosingEventHandler(frmMain_FormClosing);
			InitializeComponent();
			Init_Form();
			ResizeBegin += (s, e) => SuspendLayout();
			ResizeEnd += (s, e) => ResumeLayout(true);
		}

		private GardeRo.WinClient.Forms.IScreenModule ActiveScreenModule {
			get {
				if (pnlUC.Controls.Count > 0) {
					return (WinClient.Forms.IScreenModule)pnlUC.Controls[0];
				}
				else {
					return null;
				}

			}
			set {
				if (ActiveScreenModule != null) {
					((Control)ActiveScreenModule).Dispose();
				}
				pnlUC.Controls.Clear();
				pnlUC.Controls.Add((Control)value);
			}
		}


		#region "Events"
		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			try {
				e.Cancel = false;
				SetDefaultValues();
				if (ActiveScreenModule != null) {
					ActiveScreenModule.FormClosing();
				}
			}
			catch (Exception ex) {
				mGlobal.ShowErrorMsg(ex);
			}
		}

		private void frmMain_Shown(object sender, EventArgs e)
		{
			try {
				mGlobal.gl_frmSplash.Close();
			}
			catch (Exception ex) {
				mGlobal.ShowErrorMsg(ex);
			}
		}
		#endregion

		#region "Menu"

		private void mnuExit_Click(object sender, EventArgs e)
		{
			try {
				Application.DoEvents();
				Close();
			}
			catch (Exception) {
			}
		}
		private void mnuInfo_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			using (frmAbout frmAbout1 = new frmAbout()) {
				frmAbout1.ShowDialog(this);
			}
			this.Cursor = Cursors.Default;
		}

		private void mnuConfig_Click(object sender, EventArgs e)
		{
			try {
				this.Cursor = Cursors.WaitCursor;
				using (frmConfig frmConfig1 = new frmConfig()) {
					frmConfig1.LanguageChanged += ChangeLabels;
					if (ActiveScreenModule is ucCali) {
						frmConfig1.CaliBackButtonVisibleChanged += ((ucCali)ActiveScreenModule).CaliBackButtonVisibleChanged;
						frmConfig1.CaliMeasurementDirectionChanged += ((ucCali)ActiveScreenModule).InitMeasurementDirection;
					}
				    frmConfig1.ShowDialog(this);
				}
			}
			catch (Exception ex) {
				mGlobal.ShowErrorMsg(ex);
			}
			this.Cursor = Cursors.Default;
		}

		private void mnuLoad_Click(object sender, EventArgs e)
		{
			try {
				this.Cursor = Cursors.WaitCursor;
				if (ActiveScreenModule != null) {
					ActiveScreenModule.mnuLoad_Click(sender, e);
				}
			}
			catch (Exception ex) {
				mGlobal.ShowErrorMsg(ex);
			}
			this.Cursor = Cursors.Default;
		}

		private void mnuSave_Click(object sender, EventArgs e)
		{
			try {
				this.Cursor = Cursors.WaitCursor;
				if (ActiveScreenModule != null) {
					ActiveScreenModule.mnuSave_Click(sender, e);
				}
			}
			catch (Exception ex) {
				mGlobal.ShowErrorMsg(ex);
			}
			this.Cursor = Cursors.Default;
		}

		private void mnuPreview_Click(object sender, EventArgs e)
		{
			try {
				this.Cursor = Cursors.WaitCursor;
				if (ActiveScreenModule != null) {
					ActiveScreenModule.mnuPreview_Click(sender, e);
				}
			}
			catch (Exception ex) {
				mGlobal.ShowErrorMsg(ex);
			}
			this.Cursor = Cursors.Default;
		}

		private void mnuPrint_Click(object sender, EventArgs e)
		{
			try {
				this.Cursor = Cursors.WaitCursor;
				if (ActiveScreenModule != null) {
					ActiveScreenModule.mnuPrint_Click(sender, e);
				}
			}
			catch (Exception ex) {
				mGlobal.ShowErrorMsg(ex);
			}
			this.Cursor = Cursors.Default;
		}
		#endregion

		#region "Toolbar"
		private void tbrLogger_Click(object sender, EventArgs e)
		{
			LoadScreenModul(WinClient.Forms.ScreenModuleTypes.DataLogger);
		}

		private void tbrKlima_Click(object sender, EventArgs e)
		{
			LoadScreenModul(WinClient.Forms.ScreenModuleTypes.Klima);
		}

		private void tbrCali_Click(object sender, EventArgs e)
		{
			LoadScreenModul(WinClient.Forms.ScreenModuleTypes.Cali);
		}

		private void mnuCalculator_Click(object sender, EventArgs e)
		{
		    mGlobal.ShowCalcForm();
		}
		#endregion

		#region "Methods"

		private void Init_Form()
		{
			Init_Labels();
			GetDefaultValues();
		}

		private void GetDefaultValues()
		{
			if (WinClient.Properties.Settings.Default.frmMainWindowState == FormWindowState.Normal | WinClient.Properties.Settings.Default.frmMainWindowState == FormWindowState.Minimized) {
				WindowState = FormWindowState.Normal;
			    if (WinClient.Properties.Settings.Default.frmMainSize.Height > 100 & WinClient.Properties.Settings.Default.frmMainSize.Width > 100) {
			        Size = WinClient.Properties.Settings.Default.frmMainSize;
			        Location = WinClient.Properties.Settings.Default.frmMainLocation;
			    }
			}
			else {
				WindowState = FormWindowState.Maximized;
			}
			LoadScreenModul((WinClient.Forms.ScreenModuleTypes)(WinClient.Properties.Settings.Default.LastScreenModule));
		}

		private void SetDefaultValues()
		{
			if (ActiveScreenModule != null) {
				WinClient.Properties.Settings.Default.LastScreenModule = (int)ActiveScreenModule.ScreenModuleType;
			}
		    WinClient.Properties.Settings.Default.frmMainLocation = Location;
		    WinClient.Properties.Settings.Default.frmMainWindowState = WindowState;
		    WinClient.Properties.Settings.Default.frmMainSize = Size;
    	}

		private void LoadScreenModul(WinClient.Forms.ScreenModuleTypes Modul)
		{
			if ((ActiveScreenModule != null) && ActiveScreenModule.ScreenModuleType == Modul)
				return;

			if (ActiveScreenModule != null) {
				ActiveScreenModule.ControlClosing();
			}

			if (Modul == WinClient.Forms.ScreenModuleTypes.Cali) {
				mnuPreview.Text = mGlobal.GetTxt("mnuPreviewCaliReport");
				mnuPrint.Text = mGlobal.GetTxt("mnuPrint");
				ActiveScreenModule = new ucCali();
			}
			else if (Modul == WinClient.Forms.ScreenModuleTypes.DataLogger) {
				mnuPreview.Text = mGlobal.GetTxt("mnuPreview");
				mnuPrint.Text = mGlobal.GetTxt("mnuPrint");
				ActiveScreenModule = new ucDataLogger();
			}
			else if (Modul == WinClient.Forms.ScreenModuleTypes.Klima) {
				mnuPreview.Text = mGlobal.GetTxt("mnuHM30Preview");
				mnuPrint.Text = mGlobal.GetTxt("mnuHM30Print");
				ActiveScreenModule = new WinClient.HM30.Forms.ucKlima();
			}

			ActiveScreenModule.MenuConfigEnabled += (enabled) => mnuConfig.Enabled = enabled;
			ActiveScreenModule.MenuLoadEnabled += (enabled) => mnuLoad.Enabled = enabled;
			ActiveScreenModule.MenuSaveEnabled += (enabled) => mnuSave.Enabled = enabled;
			ActiveScreenModule.MenuPrintEnabled += (enabled) => mnuPrint.Enabled = enabled;
			ActiveScreenModule.MenuPreviewEnabled += (enabled) => mnuPreview.Enabled = enabled;
			ActiveScreenModule.OutlookBarEnabled += (enabled) => tbrMain.Enabled = enabled;

			tbrCali.Checked = ActiveScreenModule is ucCali;
			tbrLogger.Checked = ActiveScreenModule is ucDataLogger;
			tbrKlima.Checked = ActiveScreenModule is WinClient.HM30.Forms.ucKlima;
			Application.DoEvents();
			ActiveScreenModule.InitForm();
		}

		private void ChangeLabels()
		{
			Init_Labels();
			if ((ActiveScreenModule != null)) {
				ActiveScreenModule.InitLabels();
			}
		}

		private void Init_Labels()
		{
			Text = mGlobal.GetTxt("ProgramTitle");
			InitMenu();
			tbrCali.Text = mGlobal.GetTxt("btnKalibrierung");
			tbrLogger.Text = mGlobal.GetTxt("btnDatalogger");
			tbrKlima.Text = mGlobal.GetTxt("btnKlima");
		}

		private void InitMenu()
		{
			mnuFile.Text = mGlobal.GetTxt("mnuFile");
			mnuLoad.Text = mGlobal.GetTxt("mnuOpenFile");
			mnuSave.Text = mGlobal.GetTxt("mnuSaveData");
			mnuPreview.Text = mGlobal.GetTxt(ActiveScreenModule is ucCali ? "mnuPreviewCaliReport" : ActiveScreenModule is WinClient.HM30.Forms.ucKlima ? "mnuHM30Preview" : "mnuPreview");
			mnuPrint.Text = mGlobal.GetTxt(ActiveScreenModule is WinClient.HM30.Forms.ucKlima ? "mnuHM30Print" : "mnuPrint");
			mnuExit.Text = mGlobal.GetTxt("mnuProgramExit");
			mnuExtras.Text = mGlobal.GetTxt("mnuExtras");
			mnuConfig.Text = mGlobal.GetTxt("mnuConfig");
            mnuCalculator.Text = mGlobal.GetTxt("mnuCalculator");
            mnuLicence.Image = WinClient.Properties.Resources.icoSchluessel.ToBitmap();
            mnuLicence.Text = mGlobal.GetTxt("lblLicence");
            mnuHelp.Text = mGlobal.GetTxt("mnuHelp");
			mnuInfo.Text = mGlobal.GetTxt("mnuInfo");
		}

		public static Bitmap GetBatteryPic(int intBattery)
		{
			if (intBattery > 75) {
				return WinClient.Properties.Resources.Battery_100_20px;
			}
			else if (intBattery > 50) {
				return WinClient.Properties.Resources.Battery_75_20px;
			}
			else if (intBattery > 25) {
				return WinClient.Properties.Resources.Battery_50_20px;
			}
			else if (intBattery > 8) {
				return WinClient.Properties.Resources.Battery_25_20px;
			}
			else if (intBattery >= 0) {
				return WinClient.Properties.Resources.Battery_0_20px;
			}
			else {
				return null;
			}
		}

		public static Bitmap GetCommStatePic(DeviceCommunication.CommState CS, bool bolTryConn, ref string strToolTip, ref string strPicName)
		{
		    if (CS == DeviceCommunication.CommState.OK & bolTryConn & (mGlobal.gl_ReferenceDevice != null) && mGlobal.gl_ReferenceDevice.AllPropertiesReaded) {
				strPicName = "ok_24x24";
				strToolTip = mGlobal.GetTxt("DeviceConnected");
				return WinClient.Properties.Resources.ok_24x24;
			}
			else {
				strToolTip = mGlobal.GetTxt("DeviceNotConnected") + "\r\n\r\n" + mGlobal.GetTxt("ConnTip");
				if (bolTryConn) {
					strPicName = "Waiting";
					return WinClient.Properties.Resources.Waiting;
				}
				else {
					strPicName = "nok_24x24";
					return WinClient.Properties.Resources.nok_24x24;
				}
			}
		}

		public static bool FillCommPortList(ComboBox ddlCommPorts)
		{
			ddlCommPorts.Items.Clear();
			foreach (string s in SerialPort.GetPortNames()) {
				ddlCommPorts.Items.Add(s);
			}
			if (ddlCommPorts.Items.Count > 0) {
				int idx = ddlCommPorts.FindStringExact(Conversions.ToString(mGlobal.gl_AppSettings.GetValue<object>(AppSettings.Settings.LastComPortName, ddlCommPorts.Items[0])));
				if (idx == -1) {
					idx = 0;
				}
				ddlCommPorts.SelectedIndex = idx;
				return true;
			}
			else {
				MessageBox.Show(mGlobal.GetTxt("dlgNoCommPort") + "\r\n\r\n" + mGlobal.GetTxt("dlgNoCommPort1"), mGlobal.GetTxt("ProgramTitle"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
		}

		#endregion

        private void mnuLicence_Click(object sender, EventArgs e)
        {
            try {
                using (frmLicence frmLicence = new frmLicence(""))
                    frmLicence.ShowDialog(this);
            }
            catch (Exception ex)
            {
                mGlobal.ShowErrorMsg(ex);
            }
        }

		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			}
			finally {
				base.Dispose(disposing);
			}
		}

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMain));
			pnlUC = new Panel();
			tbrMain = new ToolStrip();
			tbrCali = new ToolStripButton();
			tbrLogger = new ToolStripButton();
			tbrKlima = new ToolStripButton();
			mnuMain = new MenuStrip();
			mnuFile = new ToolStripMenuItem();
			mnuLoad = new ToolStripMenuItem();
			mnuSave = new ToolStripMenuItem();
			ToolStripMenuItem2 = new ToolStripSeparator();
			mnuPreview = new ToolStripMenuItem();
			mnuPrint = new ToolStripMenuItem();
			ToolStripMenuItem1 = new ToolStripSeparator();
			mnuExit = new ToolStripMenuItem();
			mnuExtras = new ToolStripMenuItem();
			mnuConfig = new ToolStripMenuItem();
			mnuCalculator = new ToolStripMenuItem();
			mnuHelp = new ToolStripMenuItem();
			mnuLicence = new ToolStripMenuItem();
			mnuInfo = new ToolStripMenuItem();
			tbrMain.SuspendLayout();
			mnuMain.SuspendLayout();
			SuspendLayout();
			//
			// pnlUC
			//
			pnlUC.BackColor = Color.Transparent;
			pnlUC.Dock = DockStyle.Fill;
			pnlUC.Location = new Point(114, 24);
			pnlUC.Name = "pnlUC";
			pnlUC.Size = new Size(1018, 622);
			pnlUC.TabIndex = 0;
			//
			// tbrMain
			//
			tbrMain.AutoSize = false;
			tbrMain.Dock = DockStyle.Left;
			tbrMain.GripStyle = ToolStripGripStyle.Hidden;
			tbrMain.ImageScalingSize = new Size(32, 32);
			tbrMain.Items.AddRange(new ToolStripItem[] { tbrCali, tbrLogger, tbrKlima });
			tbrMain.Location = new Point(0, 24);
			tbrMain.Name = "tbrMain";
			tbrMain.Padding = new Padding(8, 10, 10, 0);
			tbrMain.Size = new Size(114, 622);
			tbrMain.TabIndex = 2;
			//
			// tbrCali
			//
			tbrCali.Image = WinClient.Properties.Resources.Cali_32x32;
			tbrCali.ImageScaling = ToolStripItemImageScaling.None;
			tbrCali.ImageTransparentColor = Color.Magenta;
			tbrCali.Name = "tbrCali";
			tbrCali.Padding = new Padding(0, 4, 0, 0);
			tbrCali.Size = new Size(95, 55);
			tbrCali.Text = "tbrCali";
			tbrCali.TextDirection = ToolStripTextDirection.Horizontal;
			tbrCali.TextImageRelation = TextImageRelation.ImageAboveText;
			tbrCali.Click += new System.EventHandler(tbrCali_Click);
			//
			// tbrLogger
			//
			tbrLogger.Image = WinClient.Properties.Resources.Chart_32;
			tbrLogger.ImageScaling = ToolStripItemImageScaling.None;
			tbrLogger.ImageTransparentColor = Color.Magenta;
			tbrLogger.Name = "tbrLogger";
			tbrLogger.Overflow = ToolStripItemOverflow.Never;
			tbrLogger.Padding = new Padding(0, 4, 0, 0);
			tbrLogger.Size = new Size(95, 55);
			tbrLogger.Text = "tbrLogger";
			tbrLogger.TextDirection = ToolStripTextDirection.Horizontal;
			tbrLogger.TextImageRelation = TextImageRelation.ImageAboveText;
			tbrLogger.Click += new System.EventHandler(tbrLogger_Click);
			//
			// tbrKlima
			//
			tbrKlima.Image = WinClient.Properties.Resources.weather;
			tbrKlima.ImageScaling = ToolStripItemImageScaling.None;
			tbrKlima.ImageTransparentColor = Color.Magenta;
			tbrKlima.Name = "tbrKlima";
			tbrKlima.Overflow = ToolStripItemOverflow.Never;
			tbrKlima.Padding = new Padding(0, 4, 0, 0);
			tbrKlima.Size = new Size(95, 55);
			tbrKlima.Text = "tbrKlima";
			tbrKlima.TextDirection = ToolStripTextDirection.Horizontal;
			tbrKlima.TextImageRelation = TextImageRelation.ImageAboveText;
			tbrKlima.Click += new System.EventHandler(tbrKlima_Click);
			//
			// mnuMain
			//
			mnuMain.Items.AddRange(new ToolStripItem[] { mnuFile, mnuExtras, mnuHelp });
			mnuMain.Location = new Point(0, 0);
			mnuMain.Name = "mnuMain";
			mnuMain.Size = new Size(1132, 24);
			mnuMain.TabIndex = 1;
			//
			// mnuFile
			//
			mnuFile.DropDownItems.AddRange(new ToolStripItem[] { mnuLoad, mnuSave, ToolStripMenuItem2, mnuPreview, mnuPrint, ToolStripMenuItem1, mnuExit });
			mnuFile.Name = "mnuFile";
			mnuFile.Size = new Size(62, 20);
			mnuFile.Text = "mnuFile";
			//
			// mnuLoad
			//
			mnuLoad.Image = WinClient.Properties.Resources.open_16x16;
			mnuLoad.Name = "mnuLoad";
			mnuLoad.Size = new Size(140, 22);
			mnuLoad.Text = "mnuLoad";
			mnuLoad.Click += new System.EventHandler(mnuLoad_Click);
			//
			// mnuSave
			//
			mnuSave.Image = WinClient.Properties.Resources.Save_16x16;
			mnuSave.Name = "mnuSave";
			mnuSave.Size = new Size(140, 22);
			mnuSave.Text = "mnuSave";
			mnuSave.Click += new System.EventHandler(mnuSave_Click);
			//
			// ToolStripMenuItem2
			//
			ToolStripMenuItem2.Name = "ToolStripMenuItem2";
			ToolStripMenuItem2.Size = new Size(137, 6);
			//
			// mnuPreview
			//
			mnuPreview.Image = WinClient.Properties.Resources.Preview_16;
			mnuPreview.Name = "mnuPreview";
			mnuPreview.Size = new Size(140, 22);
			mnuPreview.Text = "mnuPreview";
			mnuPreview.Click += new System.EventHandler(mnuPreview_Click);
			//
			// mnuPrint
			//
			mnuPrint.Image = WinClient.Properties.Resources.printer_16x16;
			mnuPrint.Name = "mnuPrint";
			mnuPrint.Size = new Size(140, 22);
			mnuPrint.Text = "mnuPrint";
			mnuPrint.Click += new System.EventHandler(mnuPrint_Click);
			//
			// ToolStripMenuItem1
			//
			ToolStripMenuItem1.Name = "ToolStripMenuItem1";
			ToolStripMenuItem1.Size = new Size(137, 6);
			//
			// mnuExit
			//
			mnuExit.Name = "mnuExit";
			mnuExit.Size = new Size(140, 22);
			mnuExit.Text = "mnuExit";
			mnuExit.Click += new System.EventHandler(mnuExit_Click);
			//
			// mnuExtras
			//
			mnuExtras.DropDownItems.AddRange(new ToolStripItem[] { mnuConfig, mnuCalculator });
			mnuExtras.Name = "mnuExtras";
			mnuExtras.Size = new Size(74, 20);
			mnuExtras.Text = "mnuExtras";
			//
			// mnuConfig
			//
			mnuConfig.Image = WinClient.Properties.Resources.Properties_16x16;
			mnuConfig.Name = "mnuConfig";
			mnuConfig.Size = new Size(153, 22);
			mnuConfig.Text = "mnuConfig";
			mnuConfig.Click += new System.EventHandler(mnuConfig_Click);
			//
			// mnuCalculator
			//
			mnuCalculator.Image = WinClient.Properties.Resources.Calc_16px;
			mnuCalculator.Name = "mnuCalculator";
			mnuCalculator.Size = new Size(153, 22);
			mnuCalculator.Text = "mnuCalculator";
			mnuCalculator.Click += new System.EventHandler(mnuCalculator_Click);
			//
			// mnuHelp
			//
			mnuHelp.DropDownItems.AddRange(new ToolStripItem[] { mnuLicence, mnuInfo });
			mnuHelp.Name = "mnuHelp";
			mnuHelp.Size = new Size(69, 20);
			mnuHelp.Text = "mnuHelp";
			//
			// mnuLicence
			//
			mnuLicence.Name = "mnuLicence";
			mnuLicence.Size = new Size(152, 22);
			mnuLicence.Text = "mnuLicence";
			mnuLicence.Click += new System.EventHandler(mnuLicence_Click);
			//
			// mnuInfo
			//
			mnuInfo.Image = WinClient.Properties.Resources.Info_16x16;
			mnuInfo.Name = "mnuInfo";
			mnuInfo.Size = new Size(152, 22);
			mnuInfo.Text = "mnuInfo";
			mnuInfo.Click += new System.EventHandler(mnuInfo_Click);
			//
			// frmMain
			//
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1132, 646);
			Controls.Add(pnlUC);
			Controls.Add(tbrMain);
			Controls.Add(mnuMain);
			Icon = (Icon)resources.GetObject("$this.Icon");
			KeyPreview = true;
			MinimumSize = new Size(1000, 500);
			Name = "frmMain";
			SizeGripStyle = SizeGripStyle.Show;
			StartPosition = FormStartPosition.Manual;
			Text = "frmMain";
			tbrMain.ResumeLayout(false);
			tbrMain.PerformLayout();
			mnuMain.ResumeLayout(false);
			mnuMain.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
    }
}
