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
        public EVVOZO.PPMOBILE_DIALOG PPMobile_Dialog;
        public int Cursor_Zustand;
    }
}
