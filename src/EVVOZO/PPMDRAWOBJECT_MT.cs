using System;
using System.Drawing;
using zenraTra;

namespace EVVOZO
{
    [CLSCompliant(true)]
    public class PPMDRAWOBJECT_MT
    {
        public PPMDRAWOBJECT_MT(BASIS_GLOBALS BasisGlobals, PPMOBILE_GLOBALS PPMobileGlobals, PPMOBILE_PROCS PPMobileProcs)
        {
        }

        public void Draw_Objekt(bool MT_Ablauf, PPMKUGEL Kugel, bool int_Arithmetik, Graphics Ziel, Bitmap Ziel2, int Objekt_Nr, Point Groesse, bool Neu_Drehachse, BASIS_GLOBALS.PointF3D Rotat_Winkel, int Eckendicke, Rectangle KugelRect, ref BASIS_GLOBALS.Point3D Drehrichtung, BASIS_GLOBALS.Point3D Drehachse, out BASIS_GLOBALS.Point3D WeltVektor)
        {
            WeltVektor = default;
        }
    }
}
