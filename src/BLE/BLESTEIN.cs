/** \file
  * \brief In dieser Datei ist (unter anderem) die Klasse BLESTEIN vollständig implementiert.
  */

namespace BLE
  {

  using System;
  using System.Drawing;
  using System.Drawing.Drawing2D;

  /// <summary>
  /// Diese Klasse imlementiert e. einzelnen Stein, welche im Blocker
  /// verwendet werden.
  /// </summary>
  [CLSCompliant(true)]
  public class BLESTEIN
    {
    /// <summary>
    /// BGlobals supplies the shared random generator rand, used for all random colors and hatch
    /// styles, and the exception logger called by both drawing methods.
    /// </summary>
    readonly zenraTra.BASIS_GLOBALS BGlobals; // Basis-Globals
    /// <summary>
    /// BLEGlobals supplies the projection geometry (KugelRect, KugelbodenRect, Blocker_Raumtiefe,
    /// SteinGrFaktor, Blocker_Pos, BlGr) and the graphics and level objects reached through
    /// Blocker_Ebenen.
    /// </summary>
    readonly BLOCKER_GLOBALS BLEGlobals;    // Basis-Globals des Blocker
    /// <summary>
    /// Next and Prev form a doubly linked list of stones; the constructor sets only Prev.
    /// </summary>
    public BLESTEIN Next;                   // Zeiger auf das nächste Steinobjekd
    /// <summary>
    /// Raumposition reads Prev's GrafikPolygon when GrafikPolygon_Endpunkte_verwenden is 1 or 2, so
    /// Prev must be non-null in those cases.
    /// </summary>
    public BLESTEIN Prev;                   // Zeiger auf das letzte Steinobjekt
    // Physikalische Daten
    public zenraTra.BASIS_GLOBALS.Point3D StPos;             // Position des Steins im physikalischen Raum
    /// <summary>
    /// StGr spans the collision box: X and Y run from StPos towards larger values, Z runs from
    /// StPos.Z - StGr.Z up to StPos.Z, as Abfrage, KontrAbfr2 and Seitenangabe test it.
    /// </summary>
    public zenraTra.BASIS_GLOBALS.Point3D StGr;              // Größe des Steins im physikalischen Raum (0./9./über X neg.)
    /// <summary>
    /// BasisStGr, not StGr, sets the drawn size in Raumposition.
    /// </summary>
    public zenraTra.BASIS_GLOBALS.Point3D BasisStGr;         // Basis-Größe des Steins (basierend auf Ausgangswert)
    // Ausgabe
    public Point GrafikStPos;               // Position des Steins im dreidimensionalen Bild
    public Point GrafikStGr;                // Größe des Steins im dreidimensionalen Bild
    /// <summary>
    /// Corner order is 0 top-left, 1 top-right, 2 bottom-right, 3 bottom-left, with screen Y
    /// growing downward.
    /// </summary>
    public Point[] GrafikPolygon = new Point[4];  // Endpunkte der Vorderseite des Steins im dreidimensionalen Bild
    public bool einsortiert;                // true : der Stein wurde verarbeitet
    /// <summary>
    /// Only the values 1 and 2 change anything in Raumposition; any other value keeps the stone's
    /// own edges.
    /// </summary>
    public int GrafikPolygon_Endpunkte_verwenden; // Gibt an, ob Endpunkte vom gegenüberliegenden Stein verwendet werden, 0 : nicht verwenden
    /// <summary>
    /// readonly fixes only the array reference; the constructor overwrites all four elements with
    /// random colors before any drawing, so these initial colors are never drawn.
    /// </summary>
    readonly Color[] SurroundColor = { Color.LimeGreen, Color.CadetBlue, Color.Blue, Color.OrangeRed }; // Farbe von Stein
    // Spielvariablen
    public int StTrefferAnz;                // Anzahl der erforderlichen Treffer
    /// <summary>
    /// A nonzero StFarbIndex pins the face color to SteinPal[StFarbIndex] and makes Getroffen skip
    /// the hit animation until the stone is destroyed.
    /// </summary>
    public int StFarbIndex;                 // Farbindex
    int Treffer;                            // Treffer auf den Stein
    /// <summary>
    /// Holds a value from 0 to 51 that is cast to the HatchStyle enum for the lowest drawing tier.
    /// </summary>
    int HatchStyle;                         // Art der Schraffur Grafik_Basis.Stein_Ausgabe
    /// <summary>
    /// Konstruktor dieser Klasse.
    /// </summary>
    public BLESTEIN(zenraTra.BASIS_GLOBALS BasisGlobals, BLOCKER_GLOBALS BLEbenenGlobals, ref BLEMAUER.Stein_Daten Steindaten)
      {
      BGlobals = BasisGlobals;
      BLEGlobals = BLEbenenGlobals;
      //physikalische Daten
      StPos = Steindaten.Position;
      StGr = Steindaten.Groesse;
      BasisStGr = Steindaten.BasisGr;
      StTrefferAnz = Steindaten.Treffer;
      StFarbIndex = 0;
      // Prev must be assigned before Raumposition runs, since the edge-sharing modes read Prev's
      // polygon.
      Prev = Steindaten.Previous;
      GrafikPolygon_Endpunkte_verwenden = Steindaten.GrafikPolygon_Endpunkte_Definition;
      // graphische Daten
      Raumposition();
      Treffer = 0;
      HatchStyle = BGlobals.rand.Next(52);
      // These random colors replace the defaults and serve as the gradient colors in both drawing
      // methods until a Farbwechsel rerolls them.
      SurroundColor[0] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
      SurroundColor[1] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
      SurroundColor[2] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
      SurroundColor[3] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
      }
    /// <summary>
    /// Berechnet die Lage der Steinvorderflaeche im Raum
    /// </summary>
    public void Raumposition()
      {
      Rectangle WinSteinKontrRect = new Rectangle();
      zenraTra.BASIS_GLOBALS.PointF3D fpunkte = new zenraTra.BASIS_GLOBALS.PointF3D ();
      // diffz is the stone's depth relative to the blocker and drives a linear interpolation
      // between KugelRect at diffz 0 and KugelbodenRect at diffz equal to Blocker_Raumtiefe.
      int diffz = StPos.Z - BLEGlobals.Blocker_Pos.Z;
      // Abmessungen
      WinSteinKontrRect.Y = BLEGlobals.KugelRect.Top + diffz * (BLEGlobals.KugelbodenRect.Top - BLEGlobals.KugelRect.Top) / BLEGlobals.Blocker_Raumtiefe;
      WinSteinKontrRect.X = BLEGlobals.KugelRect.Left + diffz * (BLEGlobals.KugelbodenRect.Left - BLEGlobals.KugelRect.Left) / BLEGlobals.Blocker_Raumtiefe;
      // Height and Width come from the interpolated bottom and right edges minus the new Y and X,
      // so the rectangle is the cross-section of the space at the stone's depth.
      WinSteinKontrRect.Height = BLEGlobals.KugelRect.Bottom - WinSteinKontrRect.Y + diffz * (BLEGlobals.KugelbodenRect.Bottom - BLEGlobals.KugelRect.Bottom) / BLEGlobals.Blocker_Raumtiefe;
      WinSteinKontrRect.Width = BLEGlobals.KugelRect.Right - WinSteinKontrRect.X + diffz * (BLEGlobals.KugelbodenRect.Right - BLEGlobals.KugelRect.Right) / BLEGlobals.Blocker_Raumtiefe;
      // Abbildungsposition
      GrafikPolygon[0].X = WinSteinKontrRect.Left + (StPos.X - BLEGlobals.KugelRect.Left) * WinSteinKontrRect.Width / BLEGlobals.KugelRect.Width;
      GrafikPolygon[0].Y = WinSteinKontrRect.Top + (StPos.Y - BLEGlobals.KugelRect.Top) * WinSteinKontrRect.Height / BLEGlobals.KugelRect.Height;
      // Abbildungsabmessung
      float gr = 175 - BLEGlobals.SteinGrFaktor * 15;
      // Dividing an int by a float gives a float factor, clamped to at least 1 so a stone is never
      // drawn smaller than BasisStGr; e.g. SteinGrFaktor 0 gives gr 175, width 350 gives 2.0, and
      // BasisStGr.X 40 becomes 80 pixels.
      fpunkte.X = Math.Max(WinSteinKontrRect.Width / gr, 1);
      fpunkte.Y = Math.Max(WinSteinKontrRect.Height / gr, 1);
      GrafikStGr.X = (int)(BasisStGr.X * fpunkte.X);
      GrafikStGr.Y = (int)(BasisStGr.Y * fpunkte.Y);
      GrafikPolygon[3].X = GrafikPolygon[0].X;
      GrafikPolygon[3].Y = GrafikPolygon[0].Y + GrafikStGr.Y;
      // Stein breiter als die Stützfläche hinter ihm
      GrafikPolygon[1].X = GrafikPolygon[0].X + GrafikStGr.X;
      GrafikPolygon[1].Y = GrafikPolygon[0].Y;
      // Endpunkte der Vorderseite des Steins übernehmen
      GrafikPolygon[2].X = GrafikPolygon[1].X;
      GrafikPolygon[2].Y = GrafikPolygon[3].Y;
      // Endpunkte der letzten Vorderseite des Steins verwenden
      if (GrafikPolygon_Endpunkte_verwenden == 1)
        {
        // Mode 1 puts this stone's left edge exactly on Prev's right edge, and the width is
        // recomputed from that shared edge.
        GrafikPolygon[0].X = Prev.GrafikPolygon[1].X;
        GrafikPolygon[3].X = Prev.GrafikPolygon[2].X;
        GrafikStGr.X = GrafikPolygon[1].X - GrafikPolygon[0].X;
        }
      else if (GrafikPolygon_Endpunkte_verwenden == 2)
        {
        // Mode 2 is the mirror case: the right edge is taken from Prev's left edge.
        GrafikPolygon[1].X = Prev.GrafikPolygon[0].X;
        GrafikPolygon[2].X = Prev.GrafikPolygon[3].X;
        GrafikStGr.X = GrafikPolygon[1].X - GrafikPolygon[0].X;
        }
      // GrafikStPos is set last so it includes any edge adopted from Prev; Umrandung and
      // Animierte_Ausgabe draw from it.
      GrafikStPos = GrafikPolygon[0];
      }
    /// <summary>
    /// Zeichnet die Steindarstellung im grafischen Zeichenbereich
    /// </summary>
    public void Ausgabe(Rectangle AusgabeRect, Color[] SteinPal, Graphics Ausgabegrafik, bool Teilausgabe, bool Farbwechsel)
      {
      try
        {
        SolidBrush PinselStein;
        Color StColor;
        Rectangle Plg = new Rectangle();
        Point[] Pts = new Point[6];
        // With StFarbIndex 0 the color tracks the remaining hits: StTrefferAnz 5 and Treffer 2
        // pick SteinPal[3], while 20 and 3 leave 17, capped to SteinPal[15], so SteinPal needs at
        // least 16 entries.
        if (StFarbIndex == 0)
          {
          if (StTrefferAnz - Treffer > 15)
            {
            StColor = SteinPal[15];
            }
          else
            {
            StColor = SteinPal[StTrefferAnz - Treffer];
            }
          }
        else
          StColor = SteinPal[StFarbIndex];
        // Diffuse Reflexion berücksichtigen
        float lum = (float)StPos.Z / (float)BLEGlobals.KugelRect.Height;
        BLEGlobals.Blocker_Ebenen.BLEGrafik.Diffuse_Reflexion(ref StColor, lum);
        PinselStein = new SolidBrush(StColor);
        // plgbrt, the bevel width, is one sixth of the shorter drawn side and at least 2; e.g. 60
        // by 30 pixels gives 5.
        int plgbrt;
        if (GrafikStGr.Y < GrafikStGr.X)
          {
          plgbrt = GrafikStGr.Y / 6;
          }
        else
          {
          plgbrt = GrafikStGr.X / 6;
          }
        if (plgbrt < 2)
          {
          plgbrt = 2;
          }
        // Tiers by StTrefferAnz are 6 or more a path gradient, 5 a tiled linear gradient, 4 a
        // framed inset, 2 or 3 a gradient with a solid inset, below 2 a hatch; each first calls
        // Umrandung, which also fills Pts.
        if (StTrefferAnz >= 6)
          {
          Umrandung(Ausgabegrafik, AusgabeRect, Teilausgabe, Pts, plgbrt);
          // After Umrandung, Pts[2] is the inner top-left corner, Pts[3].X the inner right and
          // Pts[1].Y the inner bottom, so Plg is the face inside the bevel, at least 1 by 1; a 60
          // by 30 stone at the AusgabeRect origin with plgbrt 5 gives (6, 6, 48, 18).
          Plg.X = Pts[2].X + 1;
          Plg.Y = Pts[2].Y + 1;
          Plg.Width = Math.Max(Pts[3].X - Plg.X, 1);
          Plg.Height = Math.Max(Pts[1].Y - Plg.Y, 1);
          // The gradient path encloses Plg, starting one pixel left of and above it.
          Point[] pts = new Point[4];
          pts[0].X = Plg.X - 1;
          pts[0].Y = Plg.Y - 1 + Plg.Height;
          pts[1].X = pts[0].X;
          pts[1].Y = Plg.Y - 1;
          pts[2].X = pts[0].X + Plg.Width + 1;
          pts[2].Y = pts[1].Y;
          pts[3].X = pts[2].X;
          pts[3].Y = pts[0].Y + 1;
          using (PathGradientBrush Pinsel = new PathGradientBrush(pts, WrapMode.Clamp))
            {
            // Farbwechsel rerolls the stored colors themselves, so the new colors persist into
            // later redraws.
            if (Farbwechsel)
              {
              SurroundColor[0] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
              SurroundColor[1] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
              SurroundColor[2] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
              SurroundColor[3] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
              }
            // Shading works on a copy, so anything Diffuse_Reflexion changes by ref stays out of
            // the stored SurroundColor.
            Color[] GrCol = (Color[])SurroundColor.Clone();
            // Diffuse Reflexion berücksichtigen
            BLEGlobals.Blocker_Ebenen.BLEGrafik.Diffuse_Reflexion(ref GrCol[0], lum);
            BLEGlobals.Blocker_Ebenen.BLEGrafik.Diffuse_Reflexion(ref GrCol[1], lum);
            BLEGlobals.Blocker_Ebenen.BLEGrafik.Diffuse_Reflexion(ref GrCol[2], lum);
            BLEGlobals.Blocker_Ebenen.BLEGrafik.Diffuse_Reflexion(ref GrCol[3], lum);
            ColorBlend blend = new ColorBlend();
            blend.Colors = GrCol;
            // Four positions pair with the four colors; a ColorBlend has to start at 0 and end at
            // 1.
            float[] temp = { 0.0F, 0.3F, 0.6F, 1.0F };
            blend.Positions = temp;
            Pinsel.InterpolationColors = blend;
            Ausgabegrafik.FillRectangle(Pinsel, Plg);
            }
          }
        else if (StTrefferAnz >= 5)
          {
          Umrandung(Ausgabegrafik, AusgabeRect, Teilausgabe, Pts, plgbrt);
          Plg.X = Pts[2].X + 1;
          Plg.Y = Pts[2].Y + 1;
          Plg.Width = Math.Max(Pts[3].X - Plg.X, 1);
          Plg.Height = Math.Max(Pts[1].Y - Plg.Y, 1);
          // Both points share a Y, so the gradient varies only along X over a 20 pixel span in
          // device space, and TileFlipXY mirrors it across the face.
          Point temp1 = new Point(0, StGr.Y / 2);
          Point temp2 = new Point(20, StGr.Y / 2);
          if (Farbwechsel)
            {
            SurroundColor[0] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
            SurroundColor[1] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
            }
          Color[] GrCol = (Color[])SurroundColor.Clone();
          // Diffuse Reflexion berücksichtigen
          BLEGlobals.Blocker_Ebenen.BLEGrafik.Diffuse_Reflexion(ref GrCol[0], lum);
          BLEGlobals.Blocker_Ebenen.BLEGrafik.Diffuse_Reflexion(ref GrCol[1], lum);
          using (LinearGradientBrush Pinsel = new LinearGradientBrush(temp1, temp2, GrCol[0], GrCol[1]))
            {
            Pinsel.WrapMode = WrapMode.TileFlipXY;
            Ausgabegrafik.FillRectangle(Pinsel, Plg);
            }
          }
        else if (StTrefferAnz >= 4)
          {
          Umrandung(Ausgabegrafik, AusgabeRect, Teilausgabe, Pts, plgbrt);
          Plg.X = Pts[2].X + 1;
          Plg.Y = Pts[2].Y + 1;
          // This tier trims one extra pixel, and the Inflate shifts negated sizes, which rounds
          // away from zero: width 47 gives -6 and shrinks to 35, height 17 gives -3 and shrinks to
          // 11.
          Plg.Width = Math.Max(Pts[3].X - Plg.X - 1, 1);
          Plg.Height = Math.Max(Pts[1].Y - Plg.Y - 1, 1);
          Plg.Inflate(-Plg.Width >> 3, -Plg.Height >> 3);
          Ausgabegrafik.FillRectangle(PinselStein, Plg.Left, Plg.Top, Plg.Width, Plg.Height);
          Ausgabegrafik.DrawRectangle(Pens.Black, Plg.Left, Plg.Top, Plg.Width, Plg.Height);
          // The four lines join the face corners to the inset corners.
          Ausgabegrafik.DrawLine(Pens.Black, Pts[2].X + 1, Pts[2].Y + 1, Plg.Left, Plg.Top);
          Ausgabegrafik.DrawLine(Pens.Black, Pts[2].X + 1, Pts[1].Y - 1, Plg.Left, Plg.Bottom - 1);
          Ausgabegrafik.DrawLine(Pens.Black, Pts[3].X - 1, Pts[1].Y - 1, Plg.Right - 1, Plg.Bottom - 1);
          Ausgabegrafik.DrawLine(Pens.Black, Pts[3].X - 1, Pts[2].Y + 1, Plg.Right - 1, Plg.Top);
          }
        else if (StTrefferAnz >= 2)
          {
          Umrandung(Ausgabegrafik, AusgabeRect, Teilausgabe, Pts, plgbrt);
          Plg.X = Pts[2].X + 1;
          Plg.Y = Pts[2].Y + 1;
          Plg.Width = Math.Max(Pts[3].X - Plg.X, 1);
          Plg.Height = Math.Max(Pts[1].Y - Plg.Y, 1);
          if (Farbwechsel)
            {
            SurroundColor[0] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
            SurroundColor[1] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
            }
          Color[] GrCol = (Color[])SurroundColor.Clone();
          // Diffuse Reflexion berücksichtigen
          BLEGlobals.Blocker_Ebenen.BLEGrafik.Diffuse_Reflexion(ref GrCol[0], lum);
          BLEGlobals.Blocker_Ebenen.BLEGrafik.Diffuse_Reflexion(ref GrCol[1], lum);
          using (LinearGradientBrush Pinsel = new LinearGradientBrush(Plg, GrCol[0], GrCol[1], LinearGradientMode.Horizontal))
            {
            Ausgabegrafik.FillRectangle(Pinsel, Plg);
            }
          // Here the inset is about a quarter per side; e.g. 48 by 18 yields Inflate(-12, -5),
          // leaving 24 by 8, drawn one pixel up and left.
          Plg.Inflate(-Plg.Width >> 2, -Plg.Height >> 2);
          Ausgabegrafik.FillRectangle(PinselStein, Plg.Left - 1, Plg.Top - 1, Plg.Width, Plg.Height);
          Ausgabegrafik.DrawRectangle(Pens.Black, Plg.Left - 1, Plg.Top - 1, Plg.Width, Plg.Height);
          }
        else
          {
          Umrandung(Ausgabegrafik, AusgabeRect, Teilausgabe, Pts, plgbrt);
          Plg.X = Pts[2].X + 1;
          Plg.Y = Pts[2].Y + 1;
          Plg.Width = Math.Max(Pts[3].X - Plg.X, 1);
          Plg.Height = Math.Max(Pts[1].Y - Plg.Y, 1);
          if (Farbwechsel)
            {
            // The hatch style changes only on Farbwechsel, and the background is SteinPal[0], so
            // StColor is not used in this tier.
            HatchStyle = BGlobals.rand.Next(52);
            }
          HatchBrush hbrush = new HatchBrush((HatchStyle)HatchStyle, Color.Empty, SteinPal[0]);
          Ausgabegrafik.FillRectangle(hbrush, Plg);
          hbrush.Dispose();
          }
        if (PinselStein != null) PinselStein.Dispose();
        }
      catch (Exception e)
        {
        // Any drawing exception is logged and caught here, so the caller continues.
        BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
        }
      }
    /// <summary>
    /// Umrandet den Stein.
    /// </summary>
    private void Umrandung(Graphics Ausgabegrafik, Rectangle AusgabeRect, bool Teilausgabe, Point[] Plg, int PlgBrt)
      {
      // Kreis an X-Richtung und Plattenvorderseite Anfang
      Plg[0].X = GrafikStPos.X - AusgabeRect.X;
      Plg[0].Y = GrafikStPos.Y + GrafikStGr.Y - 1 - AusgabeRect.Y;
      // Kreis an X-Richtung und Plattenvorderseite Ende
      Plg[1].X = GrafikStPos.X + PlgBrt - AusgabeRect.X;
      Plg[1].Y = GrafikStPos.Y + GrafikStGr.Y - PlgBrt - 1 - AusgabeRect.Y;
      Plg[2].X = GrafikStPos.X + GrafikStGr.X - PlgBrt - 1 - AusgabeRect.X;
      Plg[2].Y = Plg[1].Y;
      Plg[3].X = Plg[2].X;
      Plg[3].Y = GrafikStPos.Y + PlgBrt - AusgabeRect.Y;
      // Kreis im Hintergrund und Stein-Anfang
      Plg[4].X = GrafikStPos.X + GrafikStGr.X - 1 - AusgabeRect.X;
      Plg[4].Y = GrafikStPos.Y - AusgabeRect.Y;
      Plg[5].X = Plg[4].X;
      Plg[5].Y = Plg[0].Y;
      // With Teilausgabe the points are still computed, because Ausgabe reads Pts afterward, but
      // no bevel is drawn.
      if (!Teilausgabe)
        {
        Ausgabegrafik.FillPolygon(Brushes.LightGray, Plg);
        Ausgabegrafik.DrawPolygon(Pens.Black, Plg);
        // This line runs from the inner to the outer bottom-right corner, splitting the bottom
        // bevel from the right one.
        Ausgabegrafik.DrawLine(Pens.Black, Plg[2], Plg[5]);
        }
      // Kreis im Hintergrund und Stein-Ende
      Plg[2].X = Plg[1].X;
      Plg[2].Y = Plg[3].Y;
      Plg[5].X = GrafikStPos.X - AusgabeRect.X;
      Plg[5].Y = GrafikStPos.Y - AusgabeRect.Y;
      if (!Teilausgabe)
        {
        Ausgabegrafik.FillPolygon(Brushes.White, Plg);
        Ausgabegrafik.DrawPolygon(Pens.Black, Plg);
        Ausgabegrafik.DrawLine(Pens.Black, Plg[2].X, Plg[2].Y, GrafikStPos.X - AusgabeRect.X, GrafikStPos.Y - AusgabeRect.Y);
        }
      }
    /// <summary>
    /// Zeichnet die Steindarstellung im grafischen Zeichenbereich
    /// </summary>
    public void Animierte_Ausgabe(Graphics Ausgabegrafik, bool Farbwechsel)
      {
      try
        {
        // A fresh random color is chosen on every call.
        Color StColor = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
        SolidBrush PinselSteinFlaeche = new SolidBrush(StColor);
        // Unlike Ausgabe, coordinates are absolute with no AusgabeRect offset and no bevel, and
        // the rectangle is one pixel smaller in each direction.
        Rectangle SteinRect = new Rectangle(GrafikStPos.X, GrafikStPos.Y, GrafikStGr.X - 1, GrafikStGr.Y - 1);
        Rectangle BlockRect = new Rectangle(BLEGlobals.Blocker_Pos.X, BLEGlobals.Blocker_Pos.Y, BLEGlobals.BlGr.X, BLEGlobals.BlGr.Y);
        // Kreis im Hintergrund
        if (Rectangle.Intersect(BlockRect, SteinRect) != Rectangle.Empty) return;
        // Thresholds differ from Ausgabe: above 16, 13 to 16, 9 to 12, 5 to 8, and 4 or less.
        if (StTrefferAnz > 16)
          {
          Point[] points = new Point[4];
          points[0] = SteinRect.Location;
          points[1].X = SteinRect.Right;
          points[1].Y = SteinRect.Top;
          points[2].X = points[1].X;
          points[2].Y = SteinRect.Bottom;
          points[3].X = points[0].X;
          points[3].Y = points[2].Y;
          using (PathGradientBrush Pinsel = new PathGradientBrush(points, WrapMode.Clamp))
            {
            if (Farbwechsel)
              {
              SurroundColor[0] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
              SurroundColor[1] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
              SurroundColor[2] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
              SurroundColor[3] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
              }
            ColorBlend blend = new ColorBlend();
            // Unlike Ausgabe, these colors are used without Diffuse_Reflexion.
            blend.Colors = SurroundColor; ;
            float[] temp = { 0.0F, 0.3F, 0.6F, 1.0F };
            blend.Positions = temp;
            Pinsel.InterpolationColors = blend;
            Ausgabegrafik.FillRectangle(Pinsel, SteinRect);
            }
          }
        else if (StTrefferAnz > 12)
          {
          // A 10 pixel horizontal gradient tiled without mirroring repeats the same ramp across
          // the face.
          Point tmp1 = new Point(0, 100);
          Point tmp2 = new Point(10, 100);
          if (Farbwechsel)
            {
            SurroundColor[0] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
            SurroundColor[1] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
            }
          using (LinearGradientBrush Pinsel = new LinearGradientBrush(tmp1, tmp2, SurroundColor[0], SurroundColor[1]))
            {
            Pinsel.WrapMode = WrapMode.Tile;
            Ausgabegrafik.FillRectangle(Pinsel, SteinRect);
            }
          }
        else if (StTrefferAnz > 8)
          {
          Ausgabegrafik.FillRectangle(PinselSteinFlaeche, SteinRect);
          }
        else if (StTrefferAnz > 4)
          {
          if (Farbwechsel)
            {
            SurroundColor[0] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
            SurroundColor[1] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
            }
          using (LinearGradientBrush Pinsel = new LinearGradientBrush(SteinRect, SurroundColor[0], SurroundColor[1], LinearGradientMode.Horizontal))
            {
            Ausgabegrafik.FillRectangle(Pinsel, SteinRect);
            }
          Rectangle SteinflaecheRect = SteinRect;
          // The quarter-per-side inset is filled with this call's random color.
          SteinflaecheRect.Inflate(-SteinflaecheRect.Width >> 2, -SteinflaecheRect.Height >> 2);
          Ausgabegrafik.FillRectangle(PinselSteinFlaeche, SteinflaecheRect);
          Ausgabegrafik.DrawRectangle(Pens.Black, SteinflaecheRect);
          }
        else
          {
          // This tier rerolls the hatch style on every call, regardless of Farbwechsel, and the
          // new value stays in the field for Ausgabe.
          HatchStyle = BGlobals.rand.Next(52);
          HatchBrush hbrush = new HatchBrush((HatchStyle)HatchStyle, Color.Empty, StColor);
          Ausgabegrafik.FillRectangle(hbrush, SteinRect);
          hbrush.Dispose();
          }
        PinselSteinFlaeche.Dispose();
        }
      catch (Exception e)
        {
        BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
        }
      }
    /// <summary>
    /// Regelt den Treffer auf den Stein der direkt von der Kugel angepeilt wurde.
    /// </summary>
    /// <returns>Rückgabewert : true : Wenn das Level beendet wurde.</returns>
    public bool Getroffen()
      {
      Boolean Level_fertig = false;
      // Every call counts one hit, including calls after the stone is already destroyed.
      Treffer += 1;
      // Wenn der Treffer verwertet wurde.
      if (StFarbIndex == 0 || Treffer >= StTrefferAnz)
        {
        // Wenn der Stein zerstört wurde.
        if (Treffer >= StTrefferAnz)
          {
          // Stein zerstört Animation
          BLEGlobals.Blocker_Ebenen.BLEGrafik.Grafik_Animation(this, 1);
          // Spielvariation
          BLEGlobals.Blocker_Ebenen.BLEbenen.Spielvariation(0);
          // Level fertig Flag setzen --> "true"
          Level_fertig = true;
          }
        else
          {
          // Stein Treffer Animation
          BLEGlobals.Blocker_Ebenen.BLEGrafik.Grafik_Animation(this, 0);
          }
        }
      // true means the stone was found destroyed on this call.
      return Level_fertig;
      }
    /// <summary>
    /// Abfrage, ob Punkt im physikalischen Raum innerhalb des Bereichs des Steins liegt
    /// </summary>
    /// <param name="KontrRect">Raum-Position der Grundplatte</param>
    /// <param name="RaumPos">Befindet sich die Kugel wirklich im Raum?</param>
    /// <returns>gibt "wahr" zurück, wenn der Punkt im physikalischen Raum innerhalb des Bereichs des Steins liegt</returns>
    public bool Abfrage(Rectangle KontrRect, Point RaumPos)
      {
      // Befindet sich der Ball im Raum
      if ((RaumPos.X <= StPos.Z) && (RaumPos.Y >= (StPos.Z - StGr.Z))
        && (KontrRect.Bottom >= StPos.Y) && (KontrRect.Top <= (StPos.Y + StGr.Y))
        && (KontrRect.Right >= StPos.X) && (KontrRect.Left <= (StPos.X + StGr.X)))
        {
        // True when RaumPos, read as a depth interval from X to Y, overlaps the stone's depth
        // range and KontrRect overlaps its X/Y area, all bounds inclusive; a stone at Z 500 with
        // depth 20 matches RaumPos (490, 510) but not (510, 520).
        return true;
        }
      else return false;
      }
    /// <summary>
    /// Funktion im Simulationsraum zur Prüfung, ob Steins-Flaeche berührt
    /// wird (neue Position der Simulationskugel nach Bewegung des Balls).
    /// </summary>
    /// <param name="PosNeu">neue Position Kugelmittelpunkt</param>
    /// <param name="KGr">Durchmesser der Simulationskugel (innerhalb)</param>
    /// <returns>Rückgabewert: -1 kein Koordinatenueberschneidung; 0 Kugel berühren Stein; +1 Simulationskugel u. Stein überschneiden</returns>
    public int KontrAbfr2(zenraTra.BASIS_GLOBALS.Point3D PosNeu, int KGr)
      {
      // The ball is a box X to X+KGr, Y to Y+KGr, Z-KGr to Z; a strict gap on any axis gives -1,
      // strict overlap on all axes gives 1, otherwise 0, e.g. stone X 100 to 140 and ball X 60
      // with KGr 40 touch at 100 and yield 0 if Y and Z overlap.
      int retwert;
      // keine Koordinatenueberschneidung?
      if (((PosNeu.Y + KGr) < StPos.Y) || (PosNeu.Y > (StPos.Y + StGr.Y)) || ((PosNeu.X + KGr) < StPos.X) || (PosNeu.X > (StPos.X + StGr.X))
        || (PosNeu.Z - KGr) > StPos.Z || (PosNeu.Z < (StPos.Z - StGr.Z)))
        retwert = -1;
      else if (((PosNeu.Y + KGr) > StPos.Y) && (PosNeu.Y < (StPos.Y + StGr.Y)) && ((PosNeu.X + KGr) > StPos.X) && (PosNeu.X < (StPos.X + StGr.X))
        && (PosNeu.Z - KGr) < StPos.Z && (PosNeu.Z > (StPos.Z - StGr.Z)))
        retwert = 1;
      else
        retwert = 0;
      return retwert;
      }
    /// <summary>
    /// Für das Richtigstellen unter Raum-Blocks verantwortlich.
    /// </summary>
    /// <param name="PosNeu">neue Position Kugelmittelpunkt</param>
    /// <param name="KGr">Durchmesser der Simulationskugel (innerhalb)</param>
    /// <param name="mehrdeutig">Zeiger auf einen logischen Wert der anzeigt, ob diese Seitenangabe mehrere Interpretationsmöglichkeiten hat.</param>
    /// <returns>Rückgabe einer Zahl, die die Seite auf dem der Ball steht codiert.</returns>
    public int Seitenangabe(zenraTra.BASIS_GLOBALS.Point3D PosNeu, int KGr, ref bool mehrdeutig)
      {
      // Each test checks one exact face contact: 1 ball max X on stone min X, 2 ball min Y on
      // stone max Y, 3 ball min X on stone max X, 4 ball max Y on stone min Y, 5 ball Z on stone's
      // lower Z bound, 6 ball min Z on stone's upper Z bound; 0 if none.
      int richt = 0;
      if ((PosNeu.X + KGr) == StPos.X)
        richt = 1;
      // The first matching side wins and each later match sets mehrdeutig, which is never cleared
      // here, so the caller must reset it; a corner contact matching 1 and 2 returns 1 with
      // mehrdeutig true.
      if ((PosNeu.Y) == (StPos.Y + StGr.Y))
        if (richt != 0)
          mehrdeutig = true;
        else
          richt = 2;
      if ((PosNeu.X) == (StPos.X + StGr.X))
        if (richt != 0)
          mehrdeutig = true;
        else
          richt = 3;
      if ((PosNeu.Y + KGr) == StPos.Y)
        if (richt != 0)
          mehrdeutig = true;
        else
          richt = 4;
      if ((PosNeu.Z) == (StPos.Z - StGr.Z))
        if (richt != 0)
          mehrdeutig = true;
        else
          richt = 5;
      if ((PosNeu.Z - KGr) == StPos.Z)
        if (richt != 0)
          mehrdeutig = true;
        else
          richt = 6;
      return richt;
      }
    }
  }
