using System;

namespace EVVOZO
{
    /// <summary>
    /// Vorgaben von Perpetuum mobile: Kugelgrößen-Varianten, Objektarten und Zuschauerpositionen
    /// </summary>
    [CLSCompliant(true)]
    public class PPMOBILE_DEFAULTS
    {
        /// <summary>
        /// variable Kugelgröße (KgGrvariabel): keine, oder Form 1 bis 4
        /// </summary>
        public enum KgGrvar { keine = 0, Form1 = 1, Form2, Form3, Form4 }

        /// <summary>
        /// 3D-Objekte als Bitmaske (Objekt_Art): Fußball ("Affen") 1, Kugel 2, Handball ("Sterne") 4
        /// </summary>
        public enum KgObjekt { Affen = 1, Kugeln = 2, Affen_Kugeln = 3, Sterne = 4, Affen_Stern = 5, Kugel_Stern = 6, Affen_Kugel_Stern = 7 }

        /// <summary>
        /// Zuhörer-/Zuschauerposition (Positionsmodus): 1 Bildschirm, 2 Raummitte, 3 Fahrstuhl, 4 erster Ball, 5 Raumecke
        /// </summary>
        public enum PositionsMode { Rundlauf = 1, Raummitte = 2, Schiebungen = 3, Objekt_Mitnehmer = 4, Indiana_Jones_Posi = 5 }
    }
}
