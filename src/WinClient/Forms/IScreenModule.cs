using System;

namespace GardeRo.WinClient.Forms
{
    /// <summary>
    /// Interface für die Unterform, die in die Hauformen integriert wird
    /// </summary>
    public interface IScreenModule
    {
        /// <summary>
        /// Füllt die Formularsteuerelemente
        /// </summary>
        void InitLabels();
        /// <summary>
        /// Initialisiert das Formular
        /// </summary>
        void InitForm();
        /// <summary>
        /// Wird beim Schliessen der form aufgerufen
        /// </summary>
        void FormClosing();
        /// <summary>
        /// Wird beim Schliessen des Steuerelemnts aufgerufen
        /// </summary>
        void ControlClosing();


        ScreenModuleTypes ScreenModuleType { get; }
        void mnuLoad_Click(object sender, EventArgs e);
        void mnuSave_Click(object sender, EventArgs e);
        void mnuPreview_Click(object sender, EventArgs e);
        void mnuPrint_Click(object sender, EventArgs e);
        /// <summary>
        /// Each event passes a bool telling the host whether the matching menu item or the outlook
        /// bar should be enabled.
        /// </summary>
        event Calibrator.EnabledEventHandler MenuLoadEnabled;
        event Calibrator.EnabledEventHandler MenuSaveEnabled;
        event Calibrator.EnabledEventHandler MenuPreviewEnabled;
        event Calibrator.EnabledEventHandler MenuPrintEnabled;
        event Calibrator.EnabledEventHandler MenuConfigEnabled;
        event Calibrator.EnabledEventHandler OutlookBarEnabled;
    }

    public enum ScreenModuleTypes
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 is no named module; DataLogger is 2 and
        /// Klima is 3.
        /// </summary>
        Cali = 1,
        DataLogger,
        Klima

    }
}
