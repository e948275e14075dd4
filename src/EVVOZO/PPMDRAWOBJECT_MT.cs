using System;
using System.Drawing;
using zenraTra;

namespace EVVOZO
{
    /// <summary>
    /// 3D-Objektausgabe der Bälle von Perpetuum mobile: die gemeinsame Ausgabe zenraTra.DRAWOBJECT_MT
    /// mit der Sinustabelle und den Festwerten von PPMOBILE_GLOBALS
    /// </summary>
    [CLSCompliant(true)]
    public class PPMDRAWOBJECT_MT : DRAWOBJECT_MT
    {
        public PPMDRAWOBJECT_MT(BASIS_GLOBALS BasisGlobals, PPMOBILE_GLOBALS PPMobileGlobals, PPMOBILE_PROCS PPMobileProcs)
            : base(BasisGlobals, PPMOBILE_GLOBALS.PPMSINTAB, PPMOBILE_GLOBALS.PPMTABWERT, PPMOBILE_GLOBALS.PPMCESHIFT,
                   PPMOBILE_GLOBALS.PPMBOGENWERTFAKTOR, PPMOBILE_GLOBALS.KUGELMIN_LINIE)
        {
        }

        /// <summary>
        /// Zeichnet Objekt Objekt_Nr (0..11) der Kugel in der Größe Groesse in KgGrBitmap (Weiß = Farbschlüssel).
        /// </summary>
        public void Draw_Objekt(bool MT_Ablauf, PPMKUGEL Kugel, bool int_Arithmetik, Graphics KgGrBitmap, object MT_Daten, int Objekt_Nr,
            Point Groesse, bool Neu_Drehachse, BASIS_GLOBALS.PointF3D Rotat_Winkel, int Eckendicke, Rectangle KugelRect,
            ref BASIS_GLOBALS.Point3D Drehrichtung, BASIS_GLOBALS.Point3D Drehachse, out BASIS_GLOBALS.Point3D First_KugelWelt_Vektor)
        {
            Draw_Objekt(int_Arithmetik, KgGrBitmap, Objekt_Nr, Groesse, Neu_Drehachse, Rotat_Winkel, Eckendicke, KugelRect,
                        ref Drehrichtung, Drehachse, out First_KugelWelt_Vektor);
        }
    }
}
