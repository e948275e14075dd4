/** \file
  * \brief In dieser Datei ist die Klasse BLEDRAWOBJECT_MT (Ausgabe der 3D-Objekte der Bälle) implementiert.
  */

namespace BLE
  {

  using System;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using zenraTra;

  /// <summary>
  /// Zeichnet das 3D-Objekt eines Balls in seine Kugelbitmap.
  /// </summary>
  [CLSCompliant(true)]
  public class BLEDRAWOBJECT_MT
    {
    readonly BASIS_GLOBALS BGlobals;
    readonly BLOCKER_GLOBALS BLEGlobals;
    readonly BLOCKER_PROCS BLEProcs;

    public BLEDRAWOBJECT_MT(BASIS_GLOBALS BasisGlobals, BLOCKER_GLOBALS BLEbenenGlobals, BLOCKER_PROCS BLEbenen_Procs)
      {
      BGlobals = BasisGlobals;
      BLEGlobals = BLEbenenGlobals;
      BLEProcs = BLEbenen_Procs;
      }

    /// <summary>
    /// Zeichnet Objekt Objekt_Nr (0..11) in der Größe Groesse in KgGrBitmap (Weiß = Farbschlüssel).
    /// </summary>
    public void Draw_Objekt(bool MT_Ablauf, BLEKUGEL Kugel, bool int_Arithmetik, Graphics KgGrBitmap, object MT_Daten, int Objekt_Nr,
      Point Groesse, bool Neu_Drehachse, BASIS_GLOBALS.PointF3D Rotat_Winkel, int Eckendicke, Rectangle KugelRect,
      ref BASIS_GLOBALS.Point3D Drehrichtung, BASIS_GLOBALS.Point3D Drehachse, out BASIS_GLOBALS.Point3D First_KugelWelt_Vektor)
      {
      First_KugelWelt_Vektor.X = First_KugelWelt_Vektor.Y = 0;
      First_KugelWelt_Vektor.Z = 1;
      try
        {
        if (Neu_Drehachse)
          {
          Drehrichtung.X = Drehachse.X != 0 ? (BGlobals.rand.Next(2) * 2 - 1) : 0;
          Drehrichtung.Y = Drehachse.Y != 0 ? (BGlobals.rand.Next(2) * 2 - 1) : 0;
          Drehrichtung.Z = Drehachse.Z != 0 ? (BGlobals.rand.Next(2) * 2 - 1) : 0;
          }
        if (Objekt_Nr < 0 || Objekt_Nr >= BLOCKER_GLOBALS.BLEDRAW_OBJEKT_ANZ || Groesse.X < 2 || Groesse.Y < 2) return;
        Color Farbe = Color.FromArgb(200 - 15 * (Objekt_Nr % 4), 40 + 50 * (Objekt_Nr / 4), 60 + 40 * (Objekt_Nr % 4));
        Rectangle Rect = new Rectangle(0, 0, Groesse.X - 1, Groesse.Y - 1);
        using (GraphicsPath Pfad = new GraphicsPath())
          {
          Pfad.AddEllipse(Rect);
          using (PathGradientBrush Pinsel = new PathGradientBrush(Pfad))
            {
            Pinsel.CenterPoint = new PointF(Groesse.X * (0.5f + 0.2f * (float)Math.Sin(Rotat_Winkel.Y)), Groesse.Y * (0.5f - 0.2f * (float)Math.Cos(Rotat_Winkel.X)));
            Pinsel.CenterColor = Color.FromArgb(250, 250, 240);
            Pinsel.SurroundColors = new[] { Farbe };
            KgGrBitmap.FillEllipse(Pinsel, Rect);
            }
          }
        }
      catch (Exception e)
        {
        BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
        }
      }
    }
  }
