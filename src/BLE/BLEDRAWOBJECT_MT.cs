/** \file
  * \brief In dieser Datei ist die Klasse BLEDRAWOBJECT_MT (Ausgabe der 3D-Objekte der Bälle) implementiert.
  */

namespace BLE
  {

  using System;
  using System.Drawing;
  using zenraTra;

  /// <summary>
  /// 3D-Objekte der Blocker-Bälle: die gemeinsame Objektausgabe DRAWOBJECT_MT mit den Tabellenwerten des Blockers.
  /// </summary>
  [CLSCompliant(true)]
  public class BLEDRAWOBJECT_MT : DRAWOBJECT_MT
    {
    public BLEDRAWOBJECT_MT(BASIS_GLOBALS BasisGlobals, BLOCKER_GLOBALS BLEbenenGlobals, BLOCKER_PROCS BLEbenen_Procs)
      : base(BasisGlobals, BLOCKER_GLOBALS.BLESINTAB, BLOCKER_GLOBALS.BLETABWERT, BLOCKER_GLOBALS.BLECESHIFT,
             BLOCKER_GLOBALS.BLEBOGENWERTFAKTOR, BLOCKER_GLOBALS.KUGELMIN_LINIE)
      {
      }

    /// <summary>
    /// Zeichnet Objekt Objekt_Nr der Kugel in KgGrBitmap (MT_Ablauf ist im Blocker immer false: serielle Ausgabe).
    /// </summary>
    public void Draw_Objekt(bool MT_Ablauf, BLEKUGEL Kugel, bool int_Arithmetik, Graphics KgGrBitmap, object MT_Daten, int Objekt_Nr,
      Point Groesse, bool Neu_Drehachse, BASIS_GLOBALS.PointF3D Rotat_Winkel, int Eckendicke, Rectangle KugelRect,
      ref BASIS_GLOBALS.Point3D Drehrichtung, BASIS_GLOBALS.Point3D Drehachse, out BASIS_GLOBALS.Point3D First_KugelWelt_Vektor)
      {
      Draw_Objekt(int_Arithmetik, KgGrBitmap, Objekt_Nr, Groesse, Neu_Drehachse, Rotat_Winkel, Eckendicke, KugelRect,
        ref Drehrichtung, Drehachse, out First_KugelWelt_Vektor);
      }
    }
  }
