using System;
using System.Windows.Forms;

namespace TheaterPrj
{
    /// <summary>
    /// Das Theater: MDI-Rahmen, in dem die Programme als Kindfenster laufen.
    /// </summary>
    [CLSCompliant(true)]
    public class ALMEZO_THEATER : Form
    {
        public readonly THEATER_GLOBALS TheaterGlobals = new THEATER_GLOBALS();

        public ALMEZO_THEATER()
        {
            IsMdiContainer = true;
        }
    }

    /// <summary>
    /// Gemeinsame Daten des Theaters: je Programmart ein Einstellungsdialog.
    /// </summary>
    [CLSCompliant(true)]
    public class THEATER_GLOBALS
    {
        public String Konfig_Dateiname = "";
        public BLE.BLOCKER_DIALOG BLEbenen_Dialog;          // Einstellungsdialog der Blocker Show (einer für alle BLE-Fenster)
        public int Cursor_Zustand;                          // Zählerstand der Cursoranzeige (Cursor.Show/Hide) der Programme
        public CL3D.ABLAUF_DIALOG CL3D_Ablauf_Dialog = null;
        public CL3D.DARSTELLUNG_DIALOG CL3D_Darstellung_Dialog = null;
        public EVVOZO.PPMOBILE_DIALOG PPMobile_Dialog;
    }
}
