// Stand-in for Microsoft.VisualBasic.ApplicationServices (part of the Microsoft.VisualBasic stand-in):
// the application model the program's start (Calibrator/My/Application.Designer.cs) uses.
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.ApplicationServices
{
    public enum AuthenticationMode { Windows, ApplicationDefined }

    public enum ShutdownMode { AfterMainFormCloses, AfterAllFormsClose }

    public class StartupEventArgs : CancelEventArgs
    {
        public StartupEventArgs(ReadOnlyCollection<string> args)
        {
            CommandLine = args;
        }

        public ReadOnlyCollection<string> CommandLine { get; private set; }
    }

    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public delegate void ShutdownEventHandler(object sender, EventArgs e);

    /// <summary>Product name, version and copyright of the program (its entry assembly).</summary>
    public class AssemblyInfo
    {
        private readonly Assembly assembly;

        public AssemblyInfo(Assembly assembly)
        {
            this.assembly = assembly;
        }

        public string ProductName
        {
            get
            {
                var attribute = assembly.GetCustomAttribute<AssemblyProductAttribute>();
                return attribute == null ? assembly.GetName().Name : attribute.Product;
            }
        }

        public string Copyright
        {
            get
            {
                var attribute = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>();
                return attribute == null ? "" : attribute.Copyright;
            }
        }

        public Version Version
        {
            get { return assembly.GetName().Version; }
        }
    }

    public class WindowsFormsApplicationBase
    {
        /// <summary>
        /// The authentication mode is ignored here, whereas the library's base class, given
        /// Windows, sets the thread's principal to the current Windows user.
        /// </summary>
        public WindowsFormsApplicationBase(AuthenticationMode authenticationMode)
        {
            ShutdownStyle = ShutdownMode.AfterMainFormCloses;
        }

        public event StartupEventHandler Startup;

        public event ShutdownEventHandler Shutdown;

        public static bool UseCompatibleTextRendering
        {
            get { return false; }
        }

        /// <summary>
        /// This is only stored, and Run starts a second instance as usual, unlike the library,
        /// which with this set hands the command line to the running instance and exits.
        /// </summary>
        public bool IsSingleInstance { get; set; }

        public bool EnableVisualStyles { get; set; }

        public bool SaveMySettingsOnExit { get; set; }

        public ShutdownMode ShutdownStyle { get; set; }

        public Form MainForm { get; set; }

        public AssemblyInfo Info
        {
            get { return new AssemblyInfo(Assembly.GetEntryAssembly() ?? GetType().Assembly); }
        }

        protected virtual void OnCreateMainForm()
        {
        }

        public void Run(string[] commandLine)
        {
            if (EnableVisualStyles)
                Application.EnableVisualStyles();
            var startup = new StartupEventArgs(new ReadOnlyCollection<string>(commandLine));
            if (Startup != null)
                Startup(this, startup);
            if (startup.Cancel)
                return;
            OnCreateMainForm();
            var context = new ApplicationContext(MainForm);
            if (ShutdownStyle == ShutdownMode.AfterAllFormsClose)
                MainForm.FormClosed += (s, e) => KeepRunningWhileFormsOpen(context);
            Application.Run(context);
            if (Shutdown != null)
                Shutdown(this, EventArgs.Empty);
        }

        private static void KeepRunningWhileFormsOpen(ApplicationContext context)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form != context.MainForm && form.Visible)
                {
                    context.MainForm = form;
                    form.FormClosed += (s, e) => KeepRunningWhileFormsOpen(context);
                    return;
                }
            }
        }
    }
}
