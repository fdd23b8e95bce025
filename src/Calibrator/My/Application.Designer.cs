namespace GardeRo.Calibrator.My
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;
    using Microsoft.VisualBasic.ApplicationServices;
    using Props = GardeRo.WinClient.Properties;

    internal class MyApplication : WindowsFormsApplicationBase
    {
        public MyApplication() : base(AuthenticationMode.Windows)
        {
            Shutdown += MyApplication_Shutdown;
            Startup += MyApplication_Startup;
            IsSingleInstance = false;
            EnableVisualStyles = true;
            SaveMySettingsOnExit = true;
            ShutdownStyle = ShutdownMode.AfterAllFormsClose;
        }

        [STAThread]
        public static void Main(string[] args)
        {
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(WindowsFormsApplicationBase.UseCompatibleTextRendering);
            System.Windows.Forms.Application.ThreadException += Application_ThreadException;
            new MyApplication().Run(args);
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            mGlobal.ShowErrorMsg(e.Exception);
        }

        protected override void OnCreateMainForm()
        {
            MainForm = MyProject.Forms.frmMain;
        }

        private void MyApplication_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(Props.Settings.Default.Language))
                {
                    string systemLanguage = CultureInfo.CurrentCulture.TwoLetterISOLanguageName.ToLower();
                    if (systemLanguage == "en")
                    {
                        Props.Settings.Default.Language = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName.ToLower();
                    }
                    else
                    {
                        Props.Settings.Default.Language = "de";
                    }
                }
                if (CultureInfo.CurrentCulture.TwoLetterISOLanguageName.ToLower() != Props.Settings.Default.Language)
                {
                    mGlobal.SetCulture();
                }

                mGlobal.gl_Res = new ResourceManager("GardeRo.WinClient.Resources.MyResources", Assembly.GetExecutingAssembly());
                mGlobal.gl_frmSplash.Show();
                System.Windows.Forms.Application.DoEvents();

                mGlobal.gl_App_Path = Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar.ToString();
                string commonDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                string dataPath = Path.Combine(commonDataPath, "GardeRo" + Path.DirectorySeparatorChar.ToString() + "Calibrator");
                mGlobal.gl_App_DataPath = dataPath + Path.DirectorySeparatorChar.ToString();
                mGlobal.gl_AppSettings = new AppSettings(mGlobal.gl_App_DataPath, true);

                string logoFile = mGlobal.gl_App_DataPath + mGlobal.gl_DefaultReportLogoFileName;
                if (!File.Exists(logoFile))
                {
                    Props.Resources.ReportLogo.Save(logoFile);
                }

                mGlobal.gl_TemUnits = new List<TempUnitItem>();
                mGlobal.gl_TemUnits.Add(new TempUnitItem(TempUnitItem.TempUnit.Celsius, "°C"));
                mGlobal.gl_TemUnits.Add(new TempUnitItem(TempUnitItem.TempUnit.Fahrenheit, "°F"));

                mGlobal.gl_Licenses.AddRange(mGlobal.gl_AppSettings.GetValue<string>(AppSettings.Settings.Licences, ""), mGlobal.gl_ProgramVersion);
                mGlobal.gl_Compensation = new cCompensation(mGlobal.gl_AppSettings.GetValue<string>(AppSettings.Settings.CompensationData, ""));

                string proofDevicesXml = mGlobal.gl_AppSettings.GetValue<string>(AppSettings.Settings.ProofDevices, "");
                if (!string.IsNullOrEmpty(proofDevicesXml))
                {
                    mGlobal.gl_ProofDevices = mGlobal.DeserializeXMLStringToObject<ProofDevices>(proofDevicesXml);
                }
            }
            catch (Exception ex)
            {
                mGlobal.gl_frmSplash.Close();
                mGlobal.ShowErrorMsg(ex);
                e.Cancel = true;
            }
        }

        private void MyApplication_Shutdown(object sender, EventArgs e)
        {
            Props.Settings.Default.Save();
            mGlobal.gl_AppSettings.SaveSettings();
        }
    }

    internal sealed class MyProject
    {
        [ThreadStatic]
        private static MyApplication application;

        [ThreadStatic]
        private static MyForms forms;

        public static MyApplication Application
        {
            [DebuggerStepThrough]
            get
            {
                if (application == null)
                {
                    application = new MyApplication();
                }
                return application;
            }
        }

        public static MyForms Forms
        {
            [DebuggerStepThrough]
            get
            {
                if (forms == null)
                {
                    forms = new MyForms();
                }
                return forms;
            }
        }

        internal sealed class MyForms
        {
            private frmMain frmMain_instance;
            private bool frmMain_isCreating;

            public frmMain frmMain
            {
                [DebuggerStepThrough]
                get
                {
                    return GetForm<frmMain>(ref frmMain_instance, ref frmMain_isCreating);
                }
                [DebuggerStepThrough]
                set
                {
                    SetForm<frmMain>(ref frmMain_instance, value);
                }
            }

            [DebuggerStepThrough]
            private static T GetForm<T>(ref T instance, ref bool isCreating) where T : Form, new()
            {
                if (instance == null || instance.IsDisposed)
                {
                    if (isCreating)
                    {
                        throw new InvalidOperationException(Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString("WinForms_RecursiveFormCreate", new string[0]));
                    }
                    isCreating = true;
                    try
                    {
                        instance = Activator.CreateInstance<T>();
                    }
                    catch (TargetInvocationException ex)
                    {
                        throw new InvalidOperationException(Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString("WinForms_SeeInnerException", new string[] { ex.InnerException.Message }), ex.InnerException);
                    }
                    finally
                    {
                        isCreating = false;
                    }
                }
                return instance;
            }

            [DebuggerStepThrough]
            private static void SetForm<T>(ref T instance, T value) where T : Form
            {
                if (instance != value)
                {
                    if (value == null)
                    {
                        instance.Dispose();
                        instance = null;
                        return;
                    }
                    throw new ArgumentException("Property can only be set to null");
                }
            }
        }
    }
}
