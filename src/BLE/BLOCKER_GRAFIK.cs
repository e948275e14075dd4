/*
 * Paints the room graphics into BGlobals.BasisBitmap, writes the score panel straight onto
 * BGlobals.FormPanel, builds the blocker bitmap and runs timer-driven stone and ball animations.
 * Showraum is the entry point: it takes the HG_Grafik_Verwendung flag, rebuilds the cached
 * HintergrundBitmap when asked, and lets Hintergrund paint the room through one of the pattern
 * painters. Spielfeldumrandung then paints the frame through Seitenleiste and Kopfleiste, and
 * Showraum copies that background into the base bitmap and draws the wall over it. Kopfleiste also
 * lays out SpielstandRect, Spielst2Rect, the font and aveCharWidth and raises SpstAnzNeu, so
 * Spielstand draws nothing until a border has been painted once. Grafik_Animation claims a slot in
 * Animationsdaten, where a GrafikZs2 of 0 marks the slot as free, and starts that slot's Windows
 * Forms timer. Animationsaufrufe maps each tick back to its slot and advances Stein_Animation or
 * Kugel_Animation until they set GrafikZs2 to 0 again.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using zenraTra;
using TheaterPrj;

namespace BLE
{
  /// <summary>
  /// Owns GDI+ bitmaps, graphics, a font, brushes and up to GRAFIKTIMERANZ timers, which the
  /// finalizer releases. The background bitmap and the shared HatchStyle, SurroundColor and
  /// Zentralfarbe values link the room painting to the side bars and header drawn afterwards.
  /// </summary>
  [CLSCompliant(true)]
  public class BLOCKER_GRAFIK
  {
    // private declarations lokal
    private readonly BASISPROJEKT BPrj;
    /// <summary>
    /// Set by the constructor before BPrj, because BPrj is read from it.
    /// </summary>
    private readonly BASIS_GLOBALS BGlobals;
    private readonly BLOCKER_GLOBALS BLEGlobals;
    private readonly BLOCKER_PROCS BLEProcs;

    /// <summary>
    /// Full-client-size copy of room and frame. Showraum paints it and copies it into BasisBitmap;
    /// the animations copy rectangles from it to erase a stone's old image.
    /// </summary>
    private Bitmap HintergrundBitmap;
    /// <summary>
    /// Drawing surface on HintergrundBitmap, replaced together with it in Showraum; every room,
    /// side bar and header painter draws through it.
    /// </summary>
    private Graphics HintergrundGrafik;
    /// <summary>
    /// Graphics on BGlobals.BasisBitmap, created anew by each Showraum call and reused by the
    /// animation code to keep the base bitmap current between calls.
    /// </summary>
    private Graphics BitmapGrafik_Showraum;
    /// <summary>
    /// Busy flag for the background graphics; Showraum waits while it is set and clears it in its
    /// finally block.
    /// </summary>
    public bool HG_Grafik_Verwendung;
    /// <summary>
    /// Wall colours are kept in fields so that a repaint without Farbwechsel reuses the colours
    /// chosen at the last colour change.
    /// </summary>
    private Color Farbe_Links = Color.Red;
    private Color Farbe_Oben = Color.Beige;
    private Color Farbe_Unten = Color.Beige;
    /// <summary>
    /// Four colours shared by the gradient room painters and by the gradient fills of the side bars
    /// and header; they are replaced with random colours only when Farbwechsel is set.
    /// </summary>
    private readonly Color[] SurroundColor = new Color[4] { Color.LimeGreen, Color.CadetBlue, Color.Blue, Color.OrangeRed };
    /// <summary>
    /// Centre colour of the path-gradient walls and frame fills, randomised together with
    /// SurroundColor in PathGradientmuster.
    /// </summary>
    private Color Zentralfarbe = Color.CadetBlue;
    /// <summary>
    /// Floor textures, loaded lazily by Bildmuster from resources HGRBM1 to HGRBM24 and indexed by
    /// Bildindex; the side bars and header use them in Hatchmuster mode.
    /// </summary>
    private readonly Bitmap[] HgrBilder = new Bitmap[24];
    /// <summary>
    /// Must equal the length of HgrBilder, since the loops and rand.Next(HGRBILDERANZ) index that
    /// array.
    /// </summary>
    private const int HGRBILDERANZ = 24;
    /// <summary>
    /// Texture index in 0..23, drawn anew on each colour change and passed on to Hintergrund and
    /// the frame.
    /// </summary>
    private int Bildindex;
    /// <summary>
    /// Hatch style number in 0..52, the range of rand.Next(53), which covers all values of
    /// System.Drawing.Drawing2D.HatchStyle; it is cast to that enum when a HatchBrush is built.
    /// </summary>
    private int HatchStyle;
    /// <summary>
    /// Texture index used for the last frame; Showraum copies it from Bildindex whenever the frame
    /// is redrawn.
    /// </summary>
    private int UmrandungsBildindex;
    /// <summary>
    /// Screen graphics on FormPanel for the score panel; Spielstand creates it again whenever
    /// SpstAnzNeu is set or none exists yet.
    /// </summary>
    Graphics Display;
    /// <summary>
    /// Left score area in the header; Kopfleiste sets its position and size, and Spielstand writes
    /// the high-score line and the current-score line in it.
    /// </summary>
    Rectangle SpielstandRect;
    /// <summary>
    /// Right score area, four average characters wide, for the ball count and the Mauer_Index
    /// value.
    /// </summary>
    Rectangle Spielst2Rect;
    /// <summary>
    /// Header font; it stays null until Kopfleiste runs, and Spielstand returns early while it is
    /// null.
    /// </summary>
    Font Schrift;
    /// <summary>
    /// Average character width measured in Kopfleiste; it is used to indent single-digit numbers
    /// and to size the header panels.
    /// </summary>
    float aveCharWidth;
    /// <summary>
    /// Line height of the score text, derived in Kopfleiste from the font height; the second text
    /// line starts this far below the first.
    /// </summary>
    float Height;
    /// <summary>
    /// One reusable brush whose Color is switched to red or white before each piece of score text
    /// is drawn.
    /// </summary>
    private readonly SolidBrush SolidBrush;
    /// <summary>
    /// Raised by Kopfleiste and lowered at the end of Spielstand. While it is set, Spielstand
    /// recreates Display and also writes the Mauer_Index line.
    /// </summary>
    public bool SpstAnzNeu;
    public Bitmap BlockerBitmap;
    public Graphics BlockerGrafik;
    Brush BlMusterBrush;
    /// <summary>
    /// Inner face of the blocker bitmap, computed by Blocker_Polygonumrandung and then filled with
    /// the hatch pattern.
    /// </summary>
    Rectangle Blocker_InnenRect;
    /// <summary>
    /// Palette index in 0..15 that picks the hatch colour of the blocker from SteinPal.
    /// </summary>
    int BlMusterIndex = 0;
    /// <summary>
    /// Fractional score points carried between Spielstand calls, so that small per-call gains such
    /// as 0.28 still add whole points over time.
    /// </summary>
    private float ZPunkte_Rest = 0;
    /// <summary>
    /// Number of animation slots, and so the largest number of animations that can run at once.
    /// </summary>
    public const int GRAFIKTIMERANZ = 32;
    public Animationsstruktur[] Animationsdaten = new Animationsstruktur[GRAFIKTIMERANZ];
    /// <summary>
    /// Counts unpaused Spielstand calls; on the tenth the accumulated Punktzuwachs is shown in the
    /// dialog and then reset.
    /// </summary>
    private int Spielstandaufrufe = 0;

    /// <summary>
    /// State of one animation slot. A slot is free while GrafikZs2 is 0 and busy from the moment
    /// Grafik_Animation sets it to 1.
    /// </summary>
    public struct Animationsstruktur
    {
      public int Animationsnummer;
      public BLESTEIN Stein;
      public BLEKUGEL Kugel;
      public Graphics DisplayGrafik;
      public Timer GrafikTimer;
      /// <summary>
      /// First timer interval in milliseconds: 10 for stones and 1 for balls; the step functions
      /// change it on their second tick.
      /// </summary>
      public int Aufrufzeit;
      /// <summary>
      /// Stone position at the start of the animation; for a ball, the ball's drawing position.
      /// </summary>
      public Point GrafikPos;
      /// <summary>
      /// Size at the start of the animation. For a stone, Stein_Animation computes each shrink step
      /// from it; for a ball, X holds the diameter to be restored when the animation ends.
      /// </summary>
      public Point GrafikGr;
      public int GrafikFarbIndex;
      /// <summary>
      /// For a stone, its hit count when the animation started, which sets the step interval in
      /// Stein_Animation.
      /// </summary>
      public int GrafikZs1;
      /// <summary>
      /// Step counter: 0 means free, 1 means started, and each tick raises it until the step
      /// function frees the slot again.
      /// </summary>
      public int GrafikZs2;
    }
    /// <summary>
    /// Lets Grafik_Animation re-queue itself onto the UI thread through BeginInvoke.
    /// </summary>
    private delegate void Grafik_Animation_Delegate(object obj, int Animation);
    private delegate void HintergrundDelegate(Rectangle RaumbodenRect, float Raumfaktor, int Raumgrafik, bool Farbwechsel, Point Raumtiefe, int HatchStyle);

    // public functions
    public BLOCKER_GRAFIK(BASIS_GLOBALS BasisGlobals, BLOCKER_GLOBALS BLEbenenGlobals, BLOCKER_PROCS BLEbenen_Procs)
    {
      this.BGlobals = BasisGlobals;
      this.BPrj = BGlobals.BPrj;
      this.BLEGlobals = BLEbenenGlobals;
      this.BLEProcs = BLEbenen_Procs;
      this.SolidBrush = new SolidBrush(Color.White);
      // Random initial hatch style and texture index, so that the first Showraum call without
      // Farbwechsel still has valid values.
      HatchStyle = BGlobals.rand.Next(53);
      Bildindex = BGlobals.rand.Next(HGRBILDERANZ);
    }

    /// <summary>
    /// Releases the bitmaps, graphics, font, brush and animation resources held in fields. Each
    /// timer is stopped and unhooked from Animationsaufrufe before it is disposed, so a late tick
    /// cannot reach this object.
    /// </summary>
    ~BLOCKER_GRAFIK()
    {
      if (HintergrundBitmap != null)
      { HintergrundBitmap.Dispose(); }
      if (HintergrundGrafik != null)
      { HintergrundGrafik.Dispose(); }
      if (BlockerBitmap != null)
      { BlockerBitmap.Dispose(); }
      if (BlockerGrafik != null)
      { BlockerGrafik.Dispose(); }
      if (Display != null)
      { Display.Dispose(); }
      if (Schrift != null)
      { Schrift.Dispose(); }
      if (SolidBrush != null)
      { SolidBrush.Dispose(); }
      for (int Index = 0; Index < HGRBILDERANZ; ++Index)
      {
        if (HgrBilder[Index] != null)
        {
          HgrBilder[Index].Dispose();
        }
      }
      // Walks every slot, whether used or not, since slots keep their timer and graphics after an
      // animation ends.
      for (int Index = 0; Index < GRAFIKTIMERANZ; ++Index)
      {
        if (Animationsdaten[Index].GrafikTimer != null)
        {
          Animationsdaten[Index].GrafikTimer.Stop();
          Animationsdaten[Index].GrafikTimer.Tick -= new EventHandler(Animationsaufrufe);
          Animationsdaten[Index].GrafikTimer.Dispose();
        }
        if (Animationsdaten[Index].DisplayGrafik != null)
        {
          Animationsdaten[Index].DisplayGrafik.Dispose();
        }
      }
    }

    /// <summary>
    /// Raumgrafik repaints the floor and walls, Farbwechsel draws a new hatch style and texture and
    /// lets the painters choose new colours, and Umrandung rebuilds the background bitmap and
    /// redraws the frame. Any rebuild of the bitmap forces both repaints. The result is always
    /// copied into BasisBitmap with the wall drawn on top.
    /// </summary>
    public void Showraum(bool Raumgrafik, bool Farbwechsel, bool Umrandung)
    {
      if (BGlobals.BasisBitmap == null) { return; }
      if (HintergrundBitmap == null && BPrj.InvokeRequired) { return; } // Nicht im Hintergrund-Thread zeichnen, wenn er noch nicht vorbereitet ist!
      // Graphics.FromImage can fail while the output bitmap is being replaced. The catch then
      // records in Showraum_zeichnen which redraw is still owed, so that a later call can repeat
      // it.
      try
      { BitmapGrafik_Showraum = Graphics.FromImage(BGlobals.BasisBitmap); }
      catch
      {
        // Only a request for both room graphics and a colour change is recorded as Geaendert_Alle;
        // Showraum(true, false, ...) or Showraum(false, true, ...) records Geaendert_Grafik.
        if (Raumgrafik & Farbwechsel)
        { BLEGlobals.Showraum_zeichnen = (int)SHOWRAUM.Geaendert_Alle; }
        else
        { BLEGlobals.Showraum_zeichnen = (int)SHOWRAUM.Geaendert_Grafik; }
        // BLE_Blockergrafik reads this flag and skips clipping the cursor while it is set.
        BGlobals.Pause_Aussetzen = true;
        return;  // Bitmap wq: blockiert, falsche Größe, etc., da die Ausgabegrafik gerade geändert wird
      }

      try
      {
        // Waits until no other call is using the background graphics. On a worker thread each pass
        // pauses through Arbeitsthread_pausieren(1); on the UI thread the loop repeats without a
        // pause.
        while (HG_Grafik_Verwendung)
        {
          if (BPrj.InvokeRequired)
          { BPrj.Arbeitsthread_pausieren(1); }
        }
        // Claims the background for this call; the finally block releases it even when drawing
        // throws.
        HG_Grafik_Verwendung = true;

        // bei Bedarf Hintergrundbitmap anlegen
        if ((Umrandung) || (HintergrundBitmap == null))
        {
          // Old bitmap and graphics are disposed first, so that the new pair always matches the
          // current GDIPlusClientSize.
          if (HintergrundBitmap != null) { HintergrundBitmap.Dispose(); HintergrundBitmap = null; }
          if (HintergrundGrafik != null) { HintergrundGrafik.Dispose(); HintergrundGrafik = null; }
          HintergrundBitmap = new Bitmap(BGlobals.GDIPlusClientSize.Width, BGlobals.GDIPlusClientSize.Height);
          HintergrundGrafik = Graphics.FromImage(HintergrundBitmap);
          // A new bitmap is empty, so both frame and room have to be painted; this also means that
          // any call with Umrandung repaints the room before the frame.
          Umrandung = true;
          Raumgrafik = true;
        }

        if (Farbwechsel)
        {
          // rand.Next(53) yields 0..52 and rand.Next(24) yields 0..23, the valid hatch styles and
          // texture slots.
          HatchStyle = BGlobals.rand.Next(53);
          Bildindex = BGlobals.rand.Next(HGRBILDERANZ);
        }
        if (Raumgrafik || Umrandung)
        {
          if (Raumgrafik)
          {
            // Scales the floor by where the blocker sits in the room depth. For example,
            // Blocker_Raumtiefe 50, Raumfaktor 2 and Raumtiefe (0, 100) give 50 * 2 / 100 = 1.0.
            // This local value only sizes KugelbodenRect; Hintergrund gets the global Raumfaktor.
            float Raumfaktor = (float)(BLEGlobals.Blocker_Raumtiefe * BLEGlobals.Raumfaktor)
              / (BLEGlobals.Raumtiefe.Y - BLEGlobals.Raumtiefe.X);
            // Showraumboden fills KugelbodenRect by reference from KugelRect and this factor;
            // Hintergrund then uses that rectangle as the floor.
            BLEProcs.Showraumboden(BLEGlobals.KugelRect, Raumfaktor, ref BLEGlobals.KugelbodenRect);
            Hintergrund(BLEGlobals.KugelbodenRect, BLEGlobals.Raumfaktor, BLEGlobals.Raumgrafik,
              Farbwechsel, BLEGlobals.Raumtiefe, HatchStyle, Bildindex);
          }
          if (Umrandung)
          {
            // The frame uses the same texture index as the floor, because both read Bildindex from
            // this call.
            UmrandungsBildindex = Bildindex;
            // Runs after the room because, in Hatchmuster mode, the frame reads HgrBilder, which
            // Bildmuster loads while painting the floor.
            Spielfeldumrandung(BLEGlobals.Raumgrafik, HatchStyle, UmrandungsBildindex);
          }
        }
        // The background goes in first and the wall is drawn over it; reversing the order would
        // hide the wall.
        BitmapGrafik_Showraum.DrawImage(HintergrundBitmap, 0, 0);
        if (BLEGlobals.Blocker_Ebenen.BLEbenen != null && BLEGlobals.Blocker_Ebenen.BLEbenen.Mauer != null)
        {
          BLEGlobals.Blocker_Ebenen.BLEbenen.Mauer.Ausgabe(BPrj.ClientRectangle, 
            BLEGlobals.SteinPal, BitmapGrafik_Showraum, Farbwechsel);
        }
        // While paused, FormPanel is invalidated so that it repaints with the new frame.
        if (BGlobals.Pause)
        { BGlobals.FormPanel.Invalidate(); }
      }
      catch (Exception ex)
      {
        // Logs the exception, suspends as in the FromImage failure case and records the
        // outstanding redraw the same way.
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
        BGlobals.Pause_Aussetzen = true; // temporäre Aussetzung
        if (Raumgrafik & Farbwechsel)
        { BLEGlobals.Showraum_zeichnen = (int)SHOWRAUM.Geaendert_Alle; }
        else
        { BLEGlobals.Showraum_zeichnen = (int)SHOWRAUM.Geaendert_Grafik; }
      }
      finally
      { HG_Grafik_Verwendung = false; }
      return;
    }

    /// <summary>
    /// Paints the room into HintergrundGrafik according to Raumgrafik. TZinneninnenraum fills
    /// KugelRect with one colour and Schermetall copies the screen; both return at once. The
    /// pattern modes paint walls and floor and then outline the perspective with black edges.
    /// </summary>
    private void Hintergrund(Rectangle RaumbodenRect, float Raumfaktor, int Raumgrafik,
      bool Farbwechsel, Point Raumtiefe, int HatchBrushStyle, int TexturIndex)
    {
      if ((HintergrundGrafik == null) || (Raumgrafik == (int)RAUMGRAFIK.TZinneninnenraum))
      { // Raumgrafik und Blocker zusammen darstellen, sorgt bei manchen Video-Karten im Fenstermodus für Ruckeln
        // With Farbwechsel the solid colour is replaced by a random opaque RGB colour stored in
        // Hintergrundfarbe; without it, the stored colour is reused.
        if (Farbwechsel)
        {
          BLEGlobals.Hintergrundfarbe = Color.FromArgb(
            BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
        }
        // Without a background graphics nothing can be filled, so the room mode itself is switched
        // to TZinneninnenraum for later calls.
        if (HintergrundGrafik != null)
        {
          using (Brush HgrBr = new SolidBrush(BLEGlobals.Hintergrundfarbe))
          { HintergrundGrafik.FillRectangle(HgrBr, BLEGlobals.KugelRect); }
        }
        else
        { BLEGlobals.Raumgrafik = (int)RAUMGRAFIK.TZinneninnenraum; }
        return;
      }
      else if (Raumgrafik == (int)RAUMGRAFIK.Schermetall)
      { // Screenshot der Umgebung, sorgt bei manchen Video-Karten im Fenstermodus für Ruckeln
        (BPrj.MdiParent ?? BPrj).Visible = false;
        // The window (the MDI parent if there is one, otherwise BPrj) is hidden during the copy;
        // the finally block shows it again even if the copy throws.
        try
        {
          // Waits 200 ms so that the screen behind the hidden window can repaint before it is
          // copied.
          System.Threading.Thread.Sleep(200);
          // The same client point serves as the target in the bitmap and, after PointToScreen, as
          // the source on screen, so the copy shows what lay behind KugelRect.
          Point DestPoint = new Point(BLEGlobals.KugelRect.Left, BLEGlobals.KugelRect.Top);
          Point ScrPoint = BPrj.PointToScreen(DestPoint);
          HintergrundGrafik.CopyFromScreen(ScrPoint, DestPoint, BLEGlobals.KugelRect.Size);
        }
        finally
        { (BPrj.MdiParent ?? BPrj).Visible = true; }
        return;
      }
      else if (Raumgrafik == (int)RAUMGRAFIK.LinearGradientmuster)
      { // Muster aus Rechtecken mit Farbverlauf
        LinearGradient_Farbmuster(RaumbodenRect, Raumfaktor, Farbwechsel);
      }
      else if (Raumgrafik == (int)RAUMGRAFIK.Hatchmuster)
      { // Normalmuster
        // Hatchmuster mode layers two painters: Bildmuster paints gradient walls and the textured
        // floor, then Hatchmuster lays a hatch with a transparent background over the walls.
        Bildmuster(RaumbodenRect, Raumfaktor, Farbwechsel, TexturIndex);
        Hatchmuster(RaumbodenRect, Raumfaktor, HatchStyle);
      }
      else if (Raumgrafik == (int)RAUMGRAFIK.PathGradientmuster)
      { // Muster aus Rechtecken mit Farbverlauf an mehreren Seiten
        PathGradientmuster(RaumbodenRect, Raumfaktor, Farbwechsel);
      }
      // Outlines the floor and joins each KugelRect corner to the matching floor corner, giving
      // the four perspective edges of the room.
      using (Pen Pen = new Pen(Color.Black, 1.0F))
      {
        HintergrundGrafik.DrawRectangle(Pen, RaumbodenRect);
        HintergrundGrafik.DrawLine(Pen, BLEGlobals.KugelRect.Left, BLEGlobals.KugelRect.Top, RaumbodenRect.Left, RaumbodenRect.Top);
        HintergrundGrafik.DrawLine(Pen, BLEGlobals.KugelRect.Right, BLEGlobals.KugelRect.Top, RaumbodenRect.Right, RaumbodenRect.Top);
        HintergrundGrafik.DrawLine(Pen, BLEGlobals.KugelRect.Left, BLEGlobals.KugelRect.Bottom, RaumbodenRect.Left, RaumbodenRect.Bottom);
        HintergrundGrafik.DrawLine(Pen, BLEGlobals.KugelRect.Right, BLEGlobals.KugelRect.Bottom, RaumbodenRect.Right, RaumbodenRect.Bottom);
      }
      return;
    }

    private void Raumfarben(Rectangle RaumbodenRect, float Raumfaktor, bool Farbwechsel)
    {
      SolidBrush RBr = new SolidBrush(Color.Blue);
      Color Farbe_Links, Farbe_OP, Farbe_HO;
      Point[] pts = new Point[4];
      pts[0].X = BLEGlobals.KugelRect.Left;
      pts[0].Y = BLEGlobals.KugelRect.Bottom;
      pts[1].X = RaumbodenRect.Left;
      pts[1].Y = RaumbodenRect.Bottom;
      pts[2].X = RaumbodenRect.Left;
      pts[2].Y = RaumbodenRect.Top;
      pts[3].X = BLEGlobals.KugelRect.Left;
      pts[3].Y = BLEGlobals.KugelRect.Top;
      Point StartPoint = new Point(BLEGlobals.KugelRect.Left, BLEGlobals.KugelRect.Height / 2);
      Point EndPoint = new Point(RaumbodenRect.Left, StartPoint.Y);
      if (Farbwechsel)
      { Farbe_HO = Farbe_OP = Farbe_Links = this.Farbe_Links = 
          Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256)); }
      else
      { Farbe_HO = Farbe_OP = Farbe_Links = this.Farbe_Links; }
      Diffuse_Reflexion(ref Farbe_OP, Raumfaktor);
      Diffuse_Reflexion(ref Farbe_HO, 0.5F);
      if (StartPoint != EndPoint)
      {
        using (LinearGradientBrush lgBr = new LinearGradientBrush(StartPoint, EndPoint, Farbe_HO, Farbe_OP))
        { HintergrundGrafik.FillPolygon(lgBr, pts); }
      }
      pts[0].X = BLEGlobals.KugelRect.Right;
      pts[0].Y = BLEGlobals.KugelRect.Top;
      pts[1].X = RaumbodenRect.Right;
      pts[1].Y = RaumbodenRect.Top;
      StartPoint = new Point(BLEGlobals.KugelRect.Width / 2, BLEGlobals.KugelRect.Left);
      EndPoint = new Point(StartPoint.X, RaumbodenRect.Top);
      if (Farbwechsel)
      { Farbe_HO = Farbe_OP = Farbe_Oben = this.Farbe_Oben = 
          Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256)); }
      else
      { Farbe_HO = Farbe_OP = Farbe_Oben; }
      Diffuse_Reflexion(ref Farbe_OP, Raumfaktor);
      Diffuse_Reflexion(ref Farbe_HO, 0.5F);
      if (StartPoint != EndPoint)
      {
        using (LinearGradientBrush lgBr = new LinearGradientBrush(StartPoint, EndPoint, Farbe_HO, Farbe_OP))
        { HintergrundGrafik.FillPolygon(lgBr, pts); }
      }
      pts[2].X = RaumbodenRect.Right;
      pts[2].Y = RaumbodenRect.Bottom;
      pts[3].X = BLEGlobals.KugelRect.Right;
      pts[3].Y = BLEGlobals.KugelRect.Bottom;
      StartPoint = new Point(BLEGlobals.KugelRect.Right, BLEGlobals.KugelRect.Height / 2);
      EndPoint = new Point(RaumbodenRect.Right, StartPoint.Y);
      if (Farbwechsel)
      { Farbe_HO = Farbe_OP = this.Farbe_Links; }
      else
      { Farbe_HO = Farbe_OP = this.Farbe_Links; }
      Diffuse_Reflexion(ref Farbe_OP, Raumfaktor);
      Diffuse_Reflexion(ref Farbe_HO, 0.5F);
      if (StartPoint != EndPoint)
      {
        using (LinearGradientBrush lgBr = new LinearGradientBrush(StartPoint, EndPoint, Farbe_HO, Farbe_OP))
        { HintergrundGrafik.FillPolygon(lgBr, pts); }
      }
      pts[0].X = BLEGlobals.KugelRect.Left;
      pts[0].Y = BLEGlobals.KugelRect.Bottom;
      pts[1].X = RaumbodenRect.Left;
      pts[1].Y = RaumbodenRect.Bottom;
      StartPoint = new Point(BLEGlobals.KugelRect.Width / 2, BLEGlobals.KugelRect.Bottom);
      EndPoint = new Point(StartPoint.X, RaumbodenRect.Bottom);
      if (Farbwechsel)
      { Farbe_HO = Farbe_OP = Farbe_Unten = this.Farbe_Unten = 
          Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256)); }
      else
      { Farbe_HO = Farbe_OP = Farbe_Unten; }
      Diffuse_Reflexion(ref Farbe_OP, Raumfaktor);
      Diffuse_Reflexion(ref Farbe_HO, 0.5F);
      if (StartPoint != EndPoint)
      {
        using (LinearGradientBrush lgBr = new LinearGradientBrush(StartPoint, EndPoint, Farbe_HO, Farbe_OP))
        { HintergrundGrafik.FillPolygon(lgBr, pts); }
      }
      Farbe_OP = Color.Lime;
      Diffuse_Reflexion(ref Farbe_OP, Raumfaktor);
      RBr.Color = Farbe_OP;
      HintergrundGrafik.FillRectangle(RBr, RaumbodenRect);
      RBr.Dispose();
      return;
    }

    /// <summary>
    /// Hatches the four wall trapezoids between KugelRect and the floor. The foreground is white,
    /// darkened by Raumfaktor; the background is Color.Empty, which is fully transparent, so the
    /// walls painted before show through the gaps.
    /// </summary>
    private void Hatchmuster(Rectangle RaumbodenRect, float Raumfaktor, int HatchBrushStyle)
    {
      HatchBrush HBr;
      // One array is reused for all four walls; each step overwrites only two corners and keeps
      // the other two, so the order of the assignments matters.
      Point[] pts = new Point[4];
      Color HatchColor = Color.White;
      Diffuse_Reflexion(ref HatchColor, Raumfaktor);
      HBr = new HatchBrush((System.Drawing.Drawing2D.HatchStyle)HatchBrushStyle, HatchColor, Color.Empty);
      pts[0].X = BLEGlobals.KugelRect.Left;
      pts[0].Y = BLEGlobals.KugelRect.Bottom;
      pts[1].X = RaumbodenRect.Left;
      pts[1].Y = RaumbodenRect.Bottom;
      pts[2].X = RaumbodenRect.Left;
      pts[2].Y = RaumbodenRect.Top;
      pts[3].X = BLEGlobals.KugelRect.Left;
      pts[3].Y = BLEGlobals.KugelRect.Top;
      HintergrundGrafik.FillPolygon(HBr, pts);
      // Top wall: the two left corners stay from the left wall, and the two new ones are
      // KugelRect's top right and the floor's top right.
      pts[0].X = BLEGlobals.KugelRect.Right;
      pts[0].Y = BLEGlobals.KugelRect.Top;
      pts[1].X = RaumbodenRect.Right;
      pts[1].Y = RaumbodenRect.Top;
      HintergrundGrafik.FillPolygon(HBr, pts);
      // Right wall: the top-right corners stay, and the bottom-right corners of floor and
      // KugelRect are added.
      pts[2].X = RaumbodenRect.Right;
      pts[2].Y = RaumbodenRect.Bottom;
      pts[3].X = BLEGlobals.KugelRect.Right;
      pts[3].Y = BLEGlobals.KugelRect.Bottom;
      HintergrundGrafik.FillPolygon(HBr, pts);
      // Bottom wall: the bottom-right corners stay from the right wall.
      pts[0].X = 0;
      pts[0].Y = BLEGlobals.KugelRect.Bottom;
      pts[1].X = RaumbodenRect.Left;
      pts[1].Y = RaumbodenRect.Bottom;
      HintergrundGrafik.FillPolygon(HBr, pts);
      HBr.Dispose();
    }

    /// <summary>
    /// Fills the walls with two-colour linear gradients, each running from a near colour darkened
    /// by 0.5 to a far colour darkened by Raumfaktor. The floor is then covered with a four-colour
    /// tiled gradient built from SurroundColor.
    /// </summary>
    private void LinearGradient_Farbmuster(Rectangle RaumbodenRect, float Raumfaktor, bool Farbwechsel)
    {
      Point[] pts = new Point[4];
      if (Farbwechsel)
      {
        SurroundColor[0] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
        SurroundColor[1] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
        SurroundColor[2] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
        SurroundColor[3] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
      }
      pts[0].X = BLEGlobals.KugelRect.Left;
      pts[0].Y = BLEGlobals.KugelRect.Bottom;
      pts[1].X = RaumbodenRect.Left;
      pts[1].Y = RaumbodenRect.Bottom;
      pts[2].X = RaumbodenRect.Left;
      pts[2].Y = RaumbodenRect.Top;
      pts[3].X = BLEGlobals.KugelRect.Left;
      pts[3].Y = BLEGlobals.KugelRect.Top;
      Point Raumpunkt1 = new Point(BLEGlobals.KugelRect.Left, BLEGlobals.KugelRect.Height / 2);
      Point Raumpunkt2 = new Point(RaumbodenRect.Left, Raumpunkt1.Y);
      Color Farbe_MI = SurroundColor[0];
      Color Farbe_RA = SurroundColor[1];
      Diffuse_Reflexion(ref Farbe_MI, 0.5F);
      Diffuse_Reflexion(ref Farbe_RA, Raumfaktor);
      // Skipped when both points coincide (the floor edge lies on the KugelRect edge), because a
      // LinearGradientBrush cannot be built from two equal points and throws.
      if (Raumpunkt1 != Raumpunkt2)
      {
        using (LinearGradientBrush LGB = new LinearGradientBrush(Raumpunkt1, Raumpunkt2, Farbe_MI, Farbe_RA))
        { HintergrundGrafik.FillPolygon(LGB, pts); }
      }
      pts[0].X = BLEGlobals.KugelRect.Right;
      pts[0].Y = BLEGlobals.KugelRect.Top;
      pts[1].X = RaumbodenRect.Right;
      pts[1].Y = RaumbodenRect.Top;
      // Top wall runs from SurroundColor[1] to [2]; the right wall reuses the left wall's pair [0]
      // to [1], and the bottom wall uses [2] to [3].
      Raumpunkt1 = new Point(BLEGlobals.KugelRect.Width / 2, BLEGlobals.KugelRect.Left);
      Raumpunkt2 = new Point(Raumpunkt1.X, RaumbodenRect.Top);
      Farbe_MI = SurroundColor[1];
      Farbe_RA = SurroundColor[2];
      Diffuse_Reflexion(ref Farbe_MI, 0.5F);
      Diffuse_Reflexion(ref Farbe_RA, Raumfaktor);
      if (Raumpunkt1 != Raumpunkt2)
      {
        using (LinearGradientBrush LGB = new LinearGradientBrush(Raumpunkt1, Raumpunkt2, Farbe_MI, Farbe_RA))
        { HintergrundGrafik.FillPolygon(LGB, pts); }
      }
      pts[2].X = RaumbodenRect.Right;
      pts[2].Y = RaumbodenRect.Bottom;
      pts[3].X = BLEGlobals.KugelRect.Right;
      pts[3].Y = BLEGlobals.KugelRect.Bottom;
      Raumpunkt1 = new Point(BLEGlobals.KugelRect.Right, BLEGlobals.KugelRect.Height / 2);
      Raumpunkt2 = new Point(RaumbodenRect.Right, Raumpunkt1.Y);
      Farbe_MI = SurroundColor[0];
      Farbe_RA = SurroundColor[1];
      Diffuse_Reflexion(ref Farbe_MI, 0.5F);
      Diffuse_Reflexion(ref Farbe_RA, Raumfaktor);
      if (Raumpunkt1 != Raumpunkt2)
      {
        using (LinearGradientBrush LGB = new LinearGradientBrush(Raumpunkt1, Raumpunkt2, Farbe_MI, Farbe_RA))
        { HintergrundGrafik.FillPolygon(LGB, pts); }
      }
      pts[0].X = BLEGlobals.KugelRect.Left;
      pts[0].Y = BLEGlobals.KugelRect.Bottom;
      pts[1].X = RaumbodenRect.Left;
      pts[1].Y = RaumbodenRect.Bottom;
      Raumpunkt1 = new Point(BLEGlobals.KugelRect.Width / 2, BLEGlobals.KugelRect.Bottom);
      Raumpunkt2 = new Point(Raumpunkt1.X, RaumbodenRect.Bottom);
      Farbe_MI = SurroundColor[2];
      Farbe_RA = SurroundColor[3];
      Diffuse_Reflexion(ref Farbe_MI, 0.5F);
      Diffuse_Reflexion(ref Farbe_RA, Raumfaktor);
      if (Raumpunkt1 != Raumpunkt2)
      {
        using (LinearGradientBrush LGB = new LinearGradientBrush(Raumpunkt1, Raumpunkt2, Farbe_MI, Farbe_RA))
        { HintergrundGrafik.FillPolygon(LGB, pts); }
      }
      // The floor gradient has a fixed period of 120 px along x. Stops at 0, 0.4, 0.6 and 1 place
      // the four colours at x = 20, 68, 92 and 140, and TileFlipXY mirrors each repeat so that
      // neighbouring tiles meet without a jump.
      Point sp = new Point(20, 110), ip = new Point(140, 110);
      float[] Offset = new float[] { 0.0F, 0.4F, 0.6F, 1.0F };
      // Darkens a copy so that SurroundColor keeps its undarkened values for later calls and for
      // the frame.
      Color[] cols = (Color[])SurroundColor.Clone();
      Diffuse_Reflexion(ref cols[0], Raumfaktor); Diffuse_Reflexion(ref cols[1], Raumfaktor);
      Diffuse_Reflexion(ref cols[2], Raumfaktor); Diffuse_Reflexion(ref cols[3], Raumfaktor);
      using (LinearGradientBrush lgb = new LinearGradientBrush(sp, ip, cols[0], cols[1]))
      {
        ColorBlend cb = new ColorBlend();
        cb.Colors = cols;
        cb.Positions = Offset;
        lgb.InterpolationColors = cb;
        lgb.WrapMode = WrapMode.TileFlipXY;
        HintergrundGrafik.FillRectangle(lgb, RaumbodenRect);
      }
    }

    /// <summary>
    /// Paints the bottom, top, left and right walls and then the floor with PathGradientBrushes
    /// built from SurroundColor and Zentralfarbe. Any exception is logged and the remaining
    /// surfaces are left unpainted.
    /// </summary>
    private void PathGradientmuster(Rectangle RaumbodenRect, float Raumfaktor, bool Farbwechsel)
    {
      try
      {
        Point[] pts = new Point[4];
        if (Farbwechsel)
        {
          SurroundColor[0] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
          SurroundColor[1] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
          SurroundColor[2] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
          SurroundColor[3] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
          Zentralfarbe = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
        }
        pts[0].X = BLEGlobals.KugelRect.Left;
        pts[0].Y = BLEGlobals.KugelRect.Bottom;
        pts[1].X = RaumbodenRect.Left;
        pts[1].Y = RaumbodenRect.Bottom;
        pts[2].X = RaumbodenRect.Right;
        pts[2].Y = RaumbodenRect.Bottom;
        pts[3].X = BLEGlobals.KugelRect.Right;
        pts[3].Y = BLEGlobals.KugelRect.Bottom;
        // A wall collapses to a line when the floor edge lies on the KugelRect edge; such walls
        // are skipped instead of being passed to a brush.
        if (pts[0].X != pts[1].X && pts[2].X != pts[3].X)
        {
          using (PathGradientBrush pgb = new PathGradientBrush(pts))
          {
            // For a PathGradientBrush, interpolation position 0 is the boundary and 1 is the
            // centre, so the undarkened SurroundColor[0] lies on the outline and the darkened [3]
            // in the middle.
            Color[] cols = (Color[])SurroundColor.Clone();
            Diffuse_Reflexion(ref cols[1], Raumfaktor);
            Diffuse_Reflexion(ref cols[2], Raumfaktor);
            Diffuse_Reflexion(ref cols[3], Raumfaktor);
            ColorBlend cb = new ColorBlend();
            cb.Colors = cols;
            float[] posi = new float[] { 0.0F, 0.3F, 0.6F, 1.0F };
            cb.Positions = posi;
            pgb.InterpolationColors = cb;
            HintergrundGrafik.FillPolygon(pgb, pts);
          }
        }
        pts[0].X = BLEGlobals.KugelRect.Right;
        pts[0].Y = BLEGlobals.KugelRect.Top;
        pts[1].X = RaumbodenRect.Right;
        pts[1].Y = RaumbodenRect.Top;
        pts[2].X = RaumbodenRect.Left;
        pts[2].Y = RaumbodenRect.Top;
        pts[3].X = BLEGlobals.KugelRect.Left;
        pts[3].Y = BLEGlobals.KugelRect.Top;
        if (pts[0].Y != pts[1].Y && pts[2].Y != pts[3].Y)
        {
          using (PathGradientBrush pgb = new PathGradientBrush(pts, WrapMode.TileFlipXY))
          {
            // Top wall: the centre is SurroundColor[0], darkened by Raumfaktor, and each of the
            // four corners gets one undarkened SurroundColor entry.
            Color cc = SurroundColor[0];
            Diffuse_Reflexion(ref cc, Raumfaktor);
            pgb.CenterColor = cc;
            Color[] scs = (Color[])SurroundColor.Clone();
            pgb.SurroundColors = scs;
            // The triangular blend peaks at 40 % of the way to the centre with 60 % strength.
            pgb.SetBlendTriangularShape(0.4F, 0.6F);
            HintergrundGrafik.FillPolygon(pgb, pts);
          }
        }
        pts[0].X = BLEGlobals.KugelRect.Left;
        pts[0].Y = BLEGlobals.KugelRect.Top;
        pts[1].X = RaumbodenRect.Left;
        pts[1].Y = RaumbodenRect.Top;
        pts[2].X = RaumbodenRect.Left;
        pts[2].Y = RaumbodenRect.Bottom;
        pts[3].X = BLEGlobals.KugelRect.Left;
        pts[3].Y = BLEGlobals.KugelRect.Bottom;
        if (pts[0].X != pts[1].X && pts[2].X != pts[3].X)
        {
          // Left and right walls share one setup: Zentralfarbe, darkened, in the centre and the
          // SurroundColor entries at the corners.
          using (PathGradientBrush pgb = new PathGradientBrush(pts, WrapMode.Clamp))
          {
            Color cc = Zentralfarbe;
            Diffuse_Reflexion(ref cc, Raumfaktor);
            pgb.CenterColor = cc;
            Color[] scs = (Color[])SurroundColor.Clone();
            pgb.SurroundColors = scs;
            pgb.SetBlendTriangularShape(0.5F, 0.5F);
            HintergrundGrafik.FillPolygon(pgb, pts);
          }
        }
        pts[0].X = BLEGlobals.KugelRect.Right;
        pts[0].Y = BLEGlobals.KugelRect.Top;
        pts[1].X = RaumbodenRect.Right;
        pts[1].Y = RaumbodenRect.Top;
        pts[2].X = RaumbodenRect.Right;
        pts[2].Y = RaumbodenRect.Bottom;
        pts[3].X = BLEGlobals.KugelRect.Right;
        pts[3].Y = BLEGlobals.KugelRect.Bottom;
        if (pts[0].X != pts[1].X && pts[2].X != pts[3].X)
        {
          using (PathGradientBrush pgb = new PathGradientBrush(pts, WrapMode.Clamp))
          {
            Color cc = Zentralfarbe;
            Diffuse_Reflexion(ref cc, Raumfaktor);
            pgb.CenterColor = cc;
            Color[] scs = (Color[])SurroundColor.Clone();
            pgb.SurroundColors = scs;
            pgb.SetBlendTriangularShape(0.5F, 0.5F);
            HintergrundGrafik.FillPolygon(pgb, pts);
          }
        }
        pts[0].X = RaumbodenRect.Left;
        pts[0].Y = RaumbodenRect.Top;
        pts[1].X = RaumbodenRect.Right;
        pts[1].Y = RaumbodenRect.Top;
        pts[2].X = RaumbodenRect.Right;
        pts[2].Y = RaumbodenRect.Bottom;
        pts[3].X = RaumbodenRect.Left;
        pts[3].Y = RaumbodenRect.Bottom;
        // The floor is filled last with the same centre and corner colours, so it lies over the
        // wall fills where they touch.
        using (PathGradientBrush pgb = new PathGradientBrush(pts, WrapMode.Clamp))
        {
          Color cc = Zentralfarbe;
          Diffuse_Reflexion(ref cc, Raumfaktor);
          pgb.CenterColor = cc;
          pgb.CenterPoint = new Point(RaumbodenRect.Width / 2, RaumbodenRect.Height / 2);
          Color[] scs = (Color[])SurroundColor.Clone();
          pgb.SurroundColors = scs;
          pgb.SetBlendTriangularShape(0.5F, 0.5F);
          HintergrundGrafik.FillPolygon(pgb, pts);
        }
      }
      catch (Exception ex)
      {
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
      }
      return;
    }

    /// <summary>
    /// Fills the walls with linear gradients from a colour darkened by 0.5 to the same colour
    /// darkened by Raumfaktor, then tiles the floor with texture TexturIndex. On Farbwechsel the
    /// left, top and bottom colours are drawn anew; the right wall always reuses the left colour.
    /// Any exception is logged.
    /// </summary>
    private void Bildmuster(Rectangle RaumbodenRect, float Raumfaktor, bool Farbwechsel, int TexturIndex)
    {
      try
      {
        Point StartPoint, EndPoint;
        Point[] pts = new Point[4];
        pts[0].X = BLEGlobals.KugelRect.Left;
        pts[0].Y = BLEGlobals.KugelRect.Bottom;
        pts[1].X = RaumbodenRect.Left;
        pts[1].Y = RaumbodenRect.Bottom;
        pts[2].X = RaumbodenRect.Left;
        pts[2].Y = RaumbodenRect.Top;
        pts[3].X = BLEGlobals.KugelRect.Left;
        pts[3].Y = BLEGlobals.KugelRect.Top;
        StartPoint = new Point(BLEGlobals.KugelRect.Left, BLEGlobals.KugelRect.Height / 2);
        EndPoint = new Point(RaumbodenRect.Left, StartPoint.Y);
        Color Farbe_OP, Farbe_HO;
        if (Farbwechsel)
        { Farbe_HO = Farbe_OP = Farbe_Links = this.Farbe_Links = 
            Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256)); }
        else
        { Farbe_HO = Farbe_OP = Farbe_Links; }
        Diffuse_Reflexion(ref Farbe_OP, Raumfaktor);
        Diffuse_Reflexion(ref Farbe_HO, 0.5F);
        if (StartPoint != EndPoint)
        {
          using (LinearGradientBrush Lgb = new LinearGradientBrush(StartPoint, EndPoint, Farbe_HO, Farbe_OP))
          { HintergrundGrafik.FillPolygon(Lgb, pts); }
        }
        pts[0].X = BLEGlobals.KugelRect.Right;
        pts[0].Y = BLEGlobals.KugelRect.Top;
        pts[1].X = RaumbodenRect.Right;
        pts[1].Y = RaumbodenRect.Top;
        StartPoint = new Point(BLEGlobals.KugelRect.Width / 2, BLEGlobals.KugelRect.Left);
        EndPoint = new Point(StartPoint.X, RaumbodenRect.Top);
        if (Farbwechsel)
        { Farbe_HO = Farbe_OP = Farbe_Oben = this.Farbe_Oben = 
            Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256)); }
        else
        { Farbe_HO = Farbe_OP = Farbe_Oben; }
        Diffuse_Reflexion(ref Farbe_OP, Raumfaktor);
        Diffuse_Reflexion(ref Farbe_HO, 0.5F);
        if (StartPoint != EndPoint)
        {
          using (LinearGradientBrush Lgb = new LinearGradientBrush(StartPoint, EndPoint, Farbe_HO, Farbe_OP))
          { HintergrundGrafik.FillPolygon(Lgb, pts); }
        }
        pts[2].X = RaumbodenRect.Right;
        pts[2].Y = RaumbodenRect.Bottom;
        pts[3].X = BLEGlobals.KugelRect.Right;
        pts[3].Y = BLEGlobals.KugelRect.Bottom;
        StartPoint = new Point(BLEGlobals.KugelRect.Right, BLEGlobals.KugelRect.Height / 2);
        EndPoint = new Point(RaumbodenRect.Right, StartPoint.Y);
        if (Farbwechsel)
        { Farbe_HO = Farbe_OP = Farbe_Links; }
        else
        { Farbe_HO = Farbe_OP = Farbe_Links; }
        Diffuse_Reflexion(ref Farbe_OP, Raumfaktor);
        Diffuse_Reflexion(ref Farbe_HO, 0.5F);
        if (StartPoint != EndPoint)
        {
          using (LinearGradientBrush Lgb = new LinearGradientBrush(StartPoint, EndPoint, Farbe_HO, Farbe_OP))
          { HintergrundGrafik.FillPolygon(Lgb, pts); }
        }
        pts[0].X = BLEGlobals.KugelRect.Left;
        pts[0].Y = BLEGlobals.KugelRect.Bottom;
        pts[1].X = RaumbodenRect.Left;
        pts[1].Y = RaumbodenRect.Bottom;
        StartPoint = new Point(BLEGlobals.KugelRect.Width / 2, BLEGlobals.KugelRect.Bottom);
        EndPoint = new Point(StartPoint.X, RaumbodenRect.Bottom);
        if (Farbwechsel)
        { Farbe_HO = Farbe_OP = Farbe_Unten = this.Farbe_Unten = 
            Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256)); }
        else
        { Farbe_HO = Farbe_OP = Farbe_Unten; }
        Diffuse_Reflexion(ref Farbe_OP, Raumfaktor);
        Diffuse_Reflexion(ref Farbe_HO, 0.5F);
        if (StartPoint != EndPoint)
        {
          using (LinearGradientBrush Lgb = new LinearGradientBrush(StartPoint, EndPoint, Farbe_HO, Farbe_OP))
          { HintergrundGrafik.FillPolygon(Lgb, pts); }
        }
        // Textures are loaded once, on the first call, from the resources of BLOCKER_EBENEN under
        // HGRBM1 to HGRBM24. A missing entry leaves its slot null, and that texture is then
        // skipped at every use.
        if (HgrBilder[0] == null)
        {
          var resources = new ComponentResourceManager(typeof(BLOCKER_EBENEN));
          if (resources != null)
          {
            for (int Index = 0; Index < HGRBILDERANZ; ++Index)
            {
              HgrBilder[Index] = (Bitmap)resources.GetObject("HGRBM" + (Index + 1).ToString());
            }
          }
        }
        if (HgrBilder[TexturIndex] != null)
        {
          TextureBrush TBr = new TextureBrush(HgrBilder[TexturIndex]);
          HintergrundGrafik.FillRectangle(TBr, RaumbodenRect);
          TBr.Dispose();
        }
        return;
      }
      catch (Exception ex)
      {
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
      }
    }

    /// <summary>
    /// Darkens a colour by dividing R, G and B by 1 + 0.1 r + 0.03 r^2. For r = 0.5 the factor is
    /// 1.0575, so 200 becomes 189; for r = 2 it is 1.32, so 200 becomes 151. Raumfaktor 0 leaves
    /// the colour untouched, alpha included.
    /// </summary>
    public void Diffuse_Reflexion(ref Color Farbwert, float Raumfaktor)
    { // Alle Objektgrafikanteile, außer den der Lichtquelle, sind Diffuse Reflexionen (keine Highlights, nicht seitengerichtet)
      if (Raumfaktor == 0) { return; } // nicht beleuchteter Raum oder Spiegeleffekt
      int R = Farbwert.R;   // Kugel, Steine, Display und farbig gemusterter Raum
      int G = Farbwert.G;   //  (dreidimensionale Raumbereiche bzw. Oberflächenfarbe)
      int B = Farbwert.B;
      const float Ambient = 1.0F;
      float Schattierungsfaktor;
      const float DiffusReflexion = 0.1F;
      const float Versatzstaerke = 0.03F; // für einen einprägsamen Raumeffekt
      Schattierungsfaktor = Ambient + DiffusReflexion * Raumfaktor + 
        Versatzstaerke * Raumfaktor * Raumfaktor;
      // Negative Raumfaktor values can push the factor below 1, for example r = -1 gives 0.93; the
      // clamp keeps the colour from being brightened.
      if (Schattierungsfaktor < 1.0F) { Schattierungsfaktor = 1.0F; }
      R = (int)(float)((float)R / Schattierungsfaktor);
      G = (int)(float)((float)G / Schattierungsfaktor);
      B = (int)(float)((float)B / Schattierungsfaktor);
      // The result is always opaque, because the original alpha is not carried over.
      Farbwert = Color.FromArgb(R, G, B);
      return;
    }

    /// <summary>
    /// Lays out the three frame parts around KugelRect and draws them: the left and right side
    /// bars, then the header above. The header runs last because it also draws the bevel over the
    /// top of KugelRect and lays out the score panel.
    /// </summary>
    public void Spielfeldumrandung(int Raumgrafik, int HatchBrushStyle, int TexturIndex)
    {
      Rectangle LSpAusgRect = new Rectangle(0, BLEGlobals.KugelRect.Top,
        BLEGlobals.KugelRect.Left, (BLEGlobals.KugelRect.Bottom - BLEGlobals.KugelRect.Top));
      // The right bar starts at KugelRect.Right and takes KugelRect.Left as its width, so it
      // mirrors the left margin.
      Rectangle RSpAusgRect = new Rectangle(BLEGlobals.KugelRect.Right, BLEGlobals.KugelRect.Top,
        BLEGlobals.KugelRect.Left, (BLEGlobals.KugelRect.Bottom - BLEGlobals.KugelRect.Top));
      Rectangle kugelFensterRect = new Rectangle(0, 0, BGlobals.GDIPlusClientSize.Width,
        BLEGlobals.KugelRect.Top - 1);
      // Bevel width: a fifth of the smaller of the field height and the left margin. For example,
      // Left 100 and Height 600 give 20.
      int PlgBrt = Math.Min(BLEGlobals.KugelRect.Height, BLEGlobals.KugelRect.Left) / 5;
      Seitenleiste(Raumgrafik, LSpAusgRect, BLEGlobals.SteinPal, PlgBrt,
        HatchBrushStyle, TexturIndex);
      Seitenleiste(Raumgrafik, RSpAusgRect, BLEGlobals.SteinPal, PlgBrt,
        HatchBrushStyle, TexturIndex);
      Kopfleiste(Raumgrafik, kugelFensterRect, BLEGlobals.SteinPal, PlgBrt,
        HatchBrushStyle, TexturIndex);
    }

    /// <summary>
    /// Draws the header: a white bevel on the top and left, a grey bevel on the right, an inner
    /// fill that depends on the room mode, and the bevel above KugelRect. It then sizes the score
    /// panel from the header height, builds the font, and paints the player name, remaining tries
    /// and fixed labels. Spielstand writes the changing numbers later.
    /// </summary>
    private void Kopfleiste(int Raumgrafik, Rectangle AusgRect, Color[] SteinPal, int PlgBrt,
      int HatchBrushStyle, int TexturIndex)
    {
      int SpstX, iAve, i, j, Spielst1Y;
      string s;
      SizeF tm;
      HatchBrush HBr;
      TextureBrush TBr;
      Point[] pts = new Point[6];
      Point[] pts2 = new Point[4];
      Point[] pts3 = new Point[3];
      // Right bevel strip of the header, PlgBrt wide and as tall as the header.
      HintergrundGrafik.FillRectangle(Brushes.LightGray, AusgRect.Right - PlgBrt, 0, PlgBrt - 1, AusgRect.Height);
      HintergrundGrafik.DrawRectangle(Pens.Black, AusgRect.Right - PlgBrt, 0, PlgBrt - 1, AusgRect.Height);
      // Six-point outline of the top and left bevel, drawn white, with a black diagonal marking
      // its inner corner.
      pts[0].X = 0; pts[0].Y = AusgRect.Bottom;
      pts[1].X = 0; pts[1].Y = 0;
      pts[2].X = AusgRect.Right - 1; pts[2].Y = 0;
      pts[3].X = AusgRect.Right - PlgBrt; pts[3].Y = PlgBrt;
      pts[4].X = PlgBrt; pts[4].Y = PlgBrt;
      pts[5].X = PlgBrt; pts[5].Y = pts[0].Y;
      HintergrundGrafik.FillPolygon(Brushes.White, pts);
      HintergrundGrafik.DrawPolygon(Pens.Black, pts);
      HintergrundGrafik.DrawLine(Pens.Black, 0, 0, pts[4].X, pts[4].Y);
      HintergrundGrafik.DrawLine(Pens.White, AusgRect.Left + 1, pts[0].Y, AusgRect.Left + PlgBrt - 1, pts[0].Y);
      HintergrundGrafik.DrawLine(Pens.LightGray, AusgRect.Right - PlgBrt + 1, pts[0].Y, AusgRect.Right - 2, pts[0].Y);
      // The inner fill follows the room mode, so that header and side bars match the room: a path
      // gradient, the floor texture, a vertical gradient from SurroundColor[2] to [1], or, in all
      // other modes, a hatch in SteinPal[15] on SteinPal[0].
      switch (Raumgrafik)
      {
        case (int)RAUMGRAFIK.PathGradientmuster:
          pts2[0].X = AusgRect.Left + PlgBrt + 1; pts2[0].Y = AusgRect.Top + PlgBrt + 1;
          pts2[1].X = AusgRect.Right - PlgBrt; pts2[1].Y = pts2[0].Y;
          pts2[2].X = pts2[1].X; pts2[2].Y = AusgRect.Bottom + 1;
          pts2[3].X = pts2[0].X; pts2[3].Y = pts2[2].Y;
          using (PathGradientBrush pgb = new PathGradientBrush(pts2))
          {
            pgb.CenterColor = Zentralfarbe;
            pgb.SurroundColors = SurroundColor;
            pgb.SetBlendTriangularShape(0.5F, 0.5F);
            HintergrundGrafik.FillPolygon(pgb, pts2);
          }
          break;
        case (int)RAUMGRAFIK.Hatchmuster:
          Rectangle KopfRecht = new Rectangle(AusgRect.Left + PlgBrt + 1, AusgRect.Top + PlgBrt + 1,
            AusgRect.Width - 2 * PlgBrt - 1, AusgRect.Height - PlgBrt);
          if (HgrBilder[TexturIndex] != null)
          {
            TBr = new TextureBrush(HgrBilder[TexturIndex]);
            HintergrundGrafik.FillRectangle(TBr, KopfRecht);
            TBr.Dispose();
          }
          break;
        case (int)RAUMGRAFIK.LinearGradientmuster:
          Rectangle KopfRecht2 = new Rectangle(AusgRect.Left + PlgBrt + 1, AusgRect.Top + PlgBrt + 1,
            AusgRect.Width - 2 * PlgBrt - 1, AusgRect.Height - PlgBrt);
          using (LinearGradientBrush LGB = new LinearGradientBrush(KopfRecht2,
            SurroundColor[2], SurroundColor[1], LinearGradientMode.Vertical))
          {
            HintergrundGrafik.FillRectangle(LGB, KopfRecht2);
          }
          break;
        default:
          using (HBr = new HatchBrush((System.Drawing.Drawing2D.HatchStyle)HatchBrushStyle, SteinPal[15], SteinPal[0]))
          { // SteinPal[15] ist mid gray
            HintergrundGrafik.FillRectangle(HBr, PlgBrt + 1, PlgBrt + 1, AusgRect.Right - 2 * PlgBrt - 1,
              AusgRect.Bottom - PlgBrt);
          }
          break;
      }
      // Grey strip and diagonals just above KugelRect, so that the field looks set into the frame.
      HintergrundGrafik.FillRectangle(Brushes.LightGray, BLEGlobals.KugelRect.Left - PlgBrt,
        BLEGlobals.KugelRect.Top - PlgBrt - 1, BLEGlobals.KugelRect.Width + 2 * PlgBrt, PlgBrt + 1);
      HintergrundGrafik.DrawRectangle(Pens.Black, BLEGlobals.KugelRect.Left - PlgBrt, BLEGlobals.KugelRect.Top - PlgBrt - 1,
        BLEGlobals.KugelRect.Width + 2 * PlgBrt, PlgBrt);
      HintergrundGrafik.DrawLine(Pens.LightGray, BLEGlobals.KugelRect.Left - 2, BLEGlobals.KugelRect.Top - 1,
        BLEGlobals.KugelRect.Left - PlgBrt + 1, BLEGlobals.KugelRect.Top - 1);
      HintergrundGrafik.DrawLine(Pens.Black, BLEGlobals.KugelRect.Left, BLEGlobals.KugelRect.Top,
        BLEGlobals.KugelRect.Left - PlgBrt, BLEGlobals.KugelRect.Top - PlgBrt - 1);
      pts3[0].X = BLEGlobals.KugelRect.Right;
      pts3[0].Y = BLEGlobals.KugelRect.Top - 1;
      pts3[1].X = BLEGlobals.KugelRect.Right + PlgBrt - 1;
      pts3[1].Y = pts3[0].Y - PlgBrt + 2;
      pts3[2].X = pts3[1].X;
      pts3[2].Y = pts3[0].Y;
      HintergrundGrafik.FillPolygon(Brushes.White, pts3);
      HintergrundGrafik.DrawPolygon(Pens.White, pts3);
      HintergrundGrafik.DrawLine(Pens.Black, pts3[0].X, pts3[0].Y, pts3[1].X + 1, pts3[1].Y - 2); 
      SpielstandRect.Y = AusgRect.Top + 3;
      SpielstandRect.Height = AusgRect.Height - 6;
      // The score panel is three times as wide as it is tall and centred in the header. For a 70
      // px header, SpielstandRect is 64 px high and 192 px wide, and the font gets 64 / 2 - 4 = 28
      // px.
      SpstX = SpielstandRect.Height * 3;
      SpielstandRect.X = (AusgRect.Right - SpstX) / 2;
      SpielstandRect.Width = SpstX;
      // The previous font is disposed before a new one is built, since every frame redraw creates
      // a new font.
      if (Schrift != null) { Schrift.Dispose(); Schrift = null; }
      Height = (float)SpielstandRect.Height / 2.0F - 4.0F;
      Schrift = new Font("Arial", Height, FontStyle.Bold, GraphicsUnit.Pixel);
      // Line height is the font height less a twentieth, with integer division; a font height of
      // 32 gives 32 - 1 = 31.
      Height = Schrift.Height - Schrift.Height / 20;
      s = "AbcdefGhijklm NopqrsTuvwxyz";
      tm = HintergrundGrafik.MeasureString(s, Schrift);
      // The 27-character sample mixes upper- and lower-case letters and a space, and its measured
      // width divided by 27 gives the average character width used for all layout below.
      aveCharWidth = tm.Width / s.Length;
      SpstX = (int)(aveCharWidth * BLEGlobals.Mitspieler.MitspNamen[BLEGlobals.Mitspieler.Mitsp].ToString().Length);
      iAve = (int)(aveCharWidth + 4.0F);
      // The name block is at least wide enough for one circle per remaining try, each iAve + 2 px
      // apart, plus 10 px.
      if (SpstX < (iAve + 2) * BLEGlobals.Mitspieler.Versuche[BLEGlobals.Mitspieler.Mitsp] + 10)
      {
        SpstX = (iAve + 2) * BLEGlobals.Mitspieler.Versuche[BLEGlobals.Mitspieler.Mitsp] + 10;
      }
      // i is the left edge of the blue panel: the label text (Rangzeiger plus four characters) and
      // the name block lie to the left of SpielstandRect. User_Language is 1-based, hence the - 1.
      i = SpielstandRect.Left - (int)(aveCharWidth * (BLE_TEXTE.KopfleistenTexte
        [BGlobals.User_Language - 1, (int)KOPFLEISTEN_TEXTE.Rangzeiger].Length + 4)) - SpstX;
      // If the panel would reach into the left bevel, the score area is moved right by the
      // shortfall and the panel starts at PlgBrt + 5.
      if (i < PlgBrt + 5)
      {
        j = PlgBrt + 5 - i;
        SpielstandRect.Offset(j, 0);
        i = PlgBrt + 5;
      }
      // The right edge mirrors the left edge (j = AusgRect.Right - i), and Spielst2Rect, four
      // average characters wide, ends there.
      j = AusgRect.Right - i;
      SpstX = (int)(aveCharWidth * 4.0F);
      Spielst2Rect.Y = SpielstandRect.Top;
      Spielst2Rect.Height = SpielstandRect.Height;
      Spielst2Rect.X = j - SpstX;
      Spielst2Rect.Width = SpstX;
      HintergrundGrafik.FillRectangle(Brushes.Blue, i, SpielstandRect.Top,
        j - i, SpielstandRect.Height + 1);
      Spielst1Y = SpielstandRect.Top;
      HintergrundGrafik.DrawString(BLEGlobals.Mitspieler.MitspNamen[BLEGlobals.Mitspieler.Mitsp].ToString(), Schrift,
        Brushes.White, i + aveCharWidth, Spielst1Y);
      SpstX = i + (int)aveCharWidth + 4;
      // One red circle per remaining try, drawn below the name line.
      for (int Index = 0; Index < BLEGlobals.Mitspieler.Versuche[BLEGlobals.Mitspieler.Mitsp]; ++Index)
      {
        HintergrundGrafik.FillEllipse(Brushes.Red, SpstX + Index * (iAve + 2),
          Spielst1Y + Height + 3.0F, iAve, iAve);
      }
      // Both left labels end one average character before SpielstandRect, so the two lines sit
      // right-aligned on top of each other.
      i = SpielstandRect.Left - (int)(aveCharWidth * (BLE_TEXTE.KopfleistenTexte
        [BGlobals.User_Language - 1, (int)KOPFLEISTEN_TEXTE.Rangzeiger].Length + 1)); // Unterzeilen untereinander
      HintergrundGrafik.DrawString(BLE_TEXTE.KopfleistenTexte[BGlobals.User_Language - 1,
        (int)KOPFLEISTEN_TEXTE.Rangzeiger], Schrift, Brushes.White, i, Spielst1Y);
      Spielst1Y = Spielst1Y + (int)Height;
      HintergrundGrafik.DrawString(BLE_TEXTE.KopfleistenTexte[BGlobals.User_Language - 1,
        (int)KOPFLEISTEN_TEXTE.LSchrittzaehler_Rangzeiger], Schrift, Brushes.White, i, Spielst1Y);
      // Both right labels are placed by the length of the ASzaehler text, so they start at the
      // same x.
      j = Spielst2Rect.Left - (int)(aveCharWidth * (BLE_TEXTE.KopfleistenTexte
        [BGlobals.User_Language - 1, (int)KOPFLEISTEN_TEXTE.ASzaehler_Rangzeiger].Length + 1));
      Spielst1Y = SpielstandRect.Top;
      // The right labels are drawn only when Spielst2Rect does not begin inside SpielstandRect; on
      // a narrow header the two areas would overlap.
      if (!SpielstandRect.Contains(Spielst2Rect.Left, Spielst1Y))
      {
        HintergrundGrafik.DrawString(BLE_TEXTE.KopfleistenTexte[BGlobals.User_Language - 1,
          (int)KOPFLEISTEN_TEXTE.Szaehler_Rangzeiger], Schrift, Brushes.White, j, Spielst1Y);
        Spielst1Y = Spielst1Y + (int)Height;
        HintergrundGrafik.DrawString(BLE_TEXTE.KopfleistenTexte[BGlobals.User_Language - 1,
          (int)KOPFLEISTEN_TEXTE.ASzaehler_Rangzeiger], Schrift, Brushes.White, j, Spielst1Y);
      }
      SpstAnzNeu = true; // Ausgabe aller Zähler erzwingen
      return;
    }

    /// <summary>
    /// Draws one side bar: a white bevel strip on its left, a grey body with a black diagonal, and
    /// an inner fill that depends on the room mode, the same choices as in the header.
    /// </summary>
    private void Seitenleiste(int Raumgrafik, Rectangle AusgRect, Color[] SteinPal, int PlgBrt,
      int HatchBrushStyle, int TexturIndex)
    {
      Point[] pts = new Point[4];
      Point[] pts2 = new Point[6];

      pts[0].X = AusgRect.Left; pts[0].Y = AusgRect.Bottom - 1;
      pts[1].X = pts[0].X + PlgBrt; pts[1].Y = pts[0].Y - PlgBrt;
      pts[2].X = pts[1].X; pts[2].Y = AusgRect.Top;
      pts[3].X = pts[0].X; pts[3].Y = pts[2].Y;
      HintergrundGrafik.FillPolygon(Brushes.White, pts);
      HintergrundGrafik.DrawPolygon(Pens.Black, pts);
      HintergrundGrafik.DrawLine(Pens.White, pts[3].X + 1, pts[3].Y, pts[2].X - 1, pts[2].Y);
      pts2[0].X = AusgRect.Left; pts2[0].Y = AusgRect.Bottom - 1;
      pts2[1].X = pts2[0].X + PlgBrt; pts2[1].Y = pts2[0].Y - PlgBrt;
      pts2[2].X = AusgRect.Right - PlgBrt; pts2[2].Y = pts2[1].Y;
      pts2[3].X = pts2[2].X; pts2[3].Y = AusgRect.Top;
      pts2[4].X = AusgRect.Right - 1; pts2[4].Y = pts2[3].Y;
      pts2[5].X = pts2[4].X; pts2[5].Y = pts2[0].Y;
      HintergrundGrafik.FillPolygon(Brushes.LightGray, pts2);
      HintergrundGrafik.DrawPolygon(Pens.Black, pts2);
      HintergrundGrafik.DrawLine(Pens.Black, pts2[2], pts2[5]);
      HintergrundGrafik.DrawLine(Pens.LightGray, pts2[3].X + 1, pts2[3].Y, pts2[4].X - 1, pts2[4].Y);
      // Every branch fills only the area inside the bevels, so that the bevel lines stay visible.
      switch (Raumgrafik)
      {
        case (int)RAUMGRAFIK.PathGradientmuster:
          pts[0].X = AusgRect.Left + PlgBrt + 1; pts[0].Y = AusgRect.Top;
          pts[1].X = AusgRect.Right - PlgBrt; pts[1].Y = pts[0].Y;
          pts[2].X = pts[1].X; pts[2].Y = AusgRect.Bottom - PlgBrt - 1;
          pts[3].X = pts[0].X; pts[3].Y = pts[2].Y;
          using (PathGradientBrush pgb = new PathGradientBrush(pts))
          {
            pgb.CenterColor = Zentralfarbe;
            pgb.SurroundColors = SurroundColor;
            pgb.SetBlendTriangularShape(0.5F, 0.5F);
            HintergrundGrafik.FillPolygon(pgb, pts);
          }
          break;
        case (int)RAUMGRAFIK.Hatchmuster:
          Rectangle RSPRect = new Rectangle(AusgRect.Left + PlgBrt + 1, AusgRect.Top, AusgRect.Width - 2 * PlgBrt - 1,
            AusgRect.Height - PlgBrt - 1);
          if (HgrBilder[TexturIndex] != null)
          {
            TextureBrush TBr = new TextureBrush(HgrBilder[TexturIndex]);
            HintergrundGrafik.FillRectangle(TBr, RSPRect);
            TBr.Dispose();
            return;
          }
          break;
        case (int)RAUMGRAFIK.LinearGradientmuster:
          Rectangle RSPRect2 = new Rectangle(AusgRect.Left + PlgBrt + 1, AusgRect.Top, AusgRect.Width - 2 * PlgBrt - 1,
            AusgRect.Height - PlgBrt - 1);
          using (LinearGradientBrush LGB = new LinearGradientBrush(RSPRect2,
            SurroundColor[1], SurroundColor[0], LinearGradientMode.Vertical))
          {
            HintergrundGrafik.FillRectangle(LGB, RSPRect2);
          }
          break;
        default:
          using (HatchBrush HBr = new HatchBrush((System.Drawing.Drawing2D.HatchStyle)HatchBrushStyle, SteinPal[15], SteinPal[0]))
          {
            // SteinPal[15] ist mid gray
            HintergrundGrafik.FillRectangle(HBr, pts2[1].X + 1, AusgRect.Top, AusgRect.Width - 2 * PlgBrt - 1,   // ausgefüllter Teil
              pts2[2].Y - AusgRect.Top); // von unten nicht bis zum Rand, die Linien werden sonst verdeckt
          }
          break;
      }
    }

    #region Schriftausgabe Spielstand und BLE_Blockergrafik
    /// <summary>
    /// Updates the score and draws it straight onto FormPanel. It adds the points from
    /// Zusatzpunkte, keeps the high score, flags the dialog every tenth call, starts or stops the
    /// record sounds, works out ranks against BLEProcs.Bestwerte and writes rank and points into
    /// SpielstandRect and the ball count into Spielst2Rect.
    /// </summary>
    public void Spielstand()
    {
      try
      {
        // Display is created again after a header redraw, or on first use once FormPanel exists.
        if ((SpstAnzNeu) || (Display == null && BGlobals.FormPanel != null))
        {
          if (Display != null) { Display.Dispose(); Display = null; }
          Display = BGlobals.FormPanel.CreateGraphics();
        }
        // Nothing is drawn during multimedia display or before Kopfleiste has created the font.
        if (BGlobals.Multimedia_Anzeige || Display == null || Schrift == null)
        { return; }
        String SzStr;
        int oHalt = 16, uHalt = 16;
        Color Colo = Color.White;
        float x, y;
        SizeF s;
        int i;
        // Centre of the play field with half the room depth, used as the sound source position.
        BASIS_GLOBALS.Point3D iPos3 = new BASIS_GLOBALS.Point3D(BLEGlobals.KugelRect.Width / 2, BLEGlobals.KugelRect.Height / 2,
          (BLEGlobals.Raumtiefe.Y - BLEGlobals.Raumtiefe.X) / 2);
        BASIS_GLOBALS.Point3D eiPos3 = new BASIS_GLOBALS.Point3D(0, 0, 0);
        if (!BGlobals.Pause)
        {
          float ZPunkte = Zusatzpunkte();
          // Whole points go straight into the score and the fractions are carried. With ZPunkte
          // 2.7 and a carry of 0.5, the carry becomes 1.2, the score rises by 2 + 1 = 3 and 0.2
          // stays. Negative gains carry negative fractions the same way.
          ZPunkte_Rest += ZPunkte - (int)ZPunkte;
          BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp] += (int)ZPunkte + (int)ZPunkte_Rest;
          // The score never drops below zero, and the high score follows it upward.
          if (BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp] < 0)
          {
            BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp] = 0;
          }
          if (BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp] >
            BLEGlobals.Mitspieler.Hochstand_Punkte[BLEGlobals.Mitspieler.Mitsp])
          {
            BLEGlobals.Mitspieler.Hochstand_Punkte[BLEGlobals.Mitspieler.Mitsp] =
              BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp];
          }
          BLEGlobals.Mitspieler.Punktzuwachs[BLEGlobals.Mitspieler.Mitsp] += (int)(ZPunkte + (int)ZPunkte_Rest); //vor der Anpassung
          ZPunkte_Rest -= (int)ZPunkte_Rest;
          // Every tenth unpaused call shows the accumulated gain, either in the theater's dialog
          // when Blocker_Ebenen owns it or in Blocker_Ebenen's own dialog, and then starts a new
          // count.
          if (++Spielstandaufrufe >= 10)
          {
            ALMEZO_THEATER MdiParent = BLEGlobals.Blocker_Ebenen.MdiParent as ALMEZO_THEATER;
            if (MdiParent != null && MdiParent.TheaterGlobals.BLEbenen_Dialog != null
              && ReferenceEquals(MdiParent.TheaterGlobals.BLEbenen_Dialog.Owner, BLEGlobals.Blocker_Ebenen))
            {
              MdiParent.TheaterGlobals.BLEbenen_Dialog.Punktzuwachs_Label.Text
                = BLEGlobals.Mitspieler.Punktzuwachs[BLEGlobals.Mitspieler.Mitsp].ToString();
            }
            else if (MdiParent == null && BLEGlobals.Blocker_Ebenen.BLEbenen_Dialog != null)
            {
              BLEGlobals.Blocker_Ebenen.BLEbenen_Dialog.Punktzuwachs_Label.Text
                = BLEGlobals.Mitspieler.Punktzuwachs[BLEGlobals.Mitspieler.Mitsp].ToString();
            }
            BLEGlobals.Mitspieler.Punktzuwachs[BLEGlobals.Mitspieler.Mitsp] = 0;
            Spielstandaufrufe = 0;
          }
        }
        else
        {
          // A pause discards the carried fraction, so no partial points survive it.
          ZPunkte_Rest = 0;
        }
        // The high score turns red while the current score is within 5 points of it and it beats
        // the entry at BESTWERTE.FlPkt. Hochstand_Klang ensures the sound starts only once and is
        // stopped once the condition ends.
        if (BLEGlobals.Mitspieler.Hochstand_Punkte[BLEGlobals.Mitspieler.Mitsp] -
          BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp] <= 5 &&
          BLEGlobals.Mitspieler.Hochstand_Punkte[BLEGlobals.Mitspieler.Mitsp] >
          BLEProcs.Bestwerte[(int)BESTWERTE.FlPkt])
        {
          Colo = Color.Red;
          if (BLEGlobals.DSound != null && !BLEGlobals.DSound.Hochstand_Klang && BLEGlobals.DSound.DS_Ausg)
          {
            BLEGlobals.DSound.Sound_Play((int)SOUND.Hochstandklang, true, false, true, iPos3, eiPos3);
            BLEGlobals.DSound.Hochstand_Klang = true;
          }
        }
        else
        {
          Colo = Color.White;
          if (BLEGlobals.DSound != null && BLEGlobals.DSound.Hochstand_Klang && BLEGlobals.DSound.DS_Ausg)
          {
            BLEGlobals.DSound.Klangstopp((int)SOUND.Hochstandklang);
          }
          if (BLEGlobals.DSound != null) { BLEGlobals.DSound.Hochstand_Klang = false; }
        }
        // Rang_Klang likewise plays once while the current score beats the FlPkt entry and is
        // stopped as soon as it no longer does.
        if (BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp] >
          BLEProcs.Bestwerte[(int)BESTWERTE.FlPkt])
        {
          if (BLEGlobals.DSound != null && !BLEGlobals.DSound.Rang_Klang && BLEGlobals.DSound.DS_Ausg)
          {
            BLEGlobals.DSound.Sound_Play((int)SOUND.Rangklang, true, false, true, iPos3, eiPos3);
            BLEGlobals.DSound.Rang_Klang = true;
          }
        }
        else
        {
          if (BLEGlobals.DSound != null)
          {
            if (BLEGlobals.DSound.Rang_Klang && BLEGlobals.DSound.DS_Ausg)
            {
              BLEGlobals.DSound.Klangstopp((int)SOUND.Rangklang);
            }
            BLEGlobals.DSound.Rang_Klang = false;
          }
        }
        // Rank walk from FlPkt down to Befristet: each entry not above the score moves the rank to
        // that index + 1, and the first entry above it stops the walk. This finds the rank only if
        // entries grow toward Befristet; 16 stays if the first compared entry already wins.
        for (i = (int)BESTWERTE.FlPkt; i >= (int)BESTWERTE.Befristet; --i)
        {
          if (BLEProcs.Bestwerte[i] > BLEGlobals.Mitspieler.Hochstand_Punkte[BLEGlobals.Mitspieler.Mitsp])
          { break; }
          oHalt = i + 1;
        }
        // Same walk for the current score, except that a tie does not count as passing, because
        // the break uses >= here.
        for (i = (int)BESTWERTE.FlPkt; i >= (int)BESTWERTE.Befristet; --i)
        {
          if (BLEProcs.Bestwerte[i] >= BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp])
          { break; }
          uHalt = i + 1;
        }
        // A smaller rank number than the stored one means a rank was gained, which plays the
        // rank-gained sound once before the new ranks are stored.
        if ((BLEGlobals.Mitspieler.RangHoch[BLEGlobals.Mitspieler.Mitsp] > oHalt
          || BLEGlobals.Mitspieler.RangGesamt[BLEGlobals.Mitspieler.Mitsp] > uHalt)
          && BLEGlobals.DSound != null)
        {
          BLEGlobals.DSound.Sound_Play((int)SOUND.Ranggewonnenklang, false, false, true, iPos3, eiPos3);
        }
        BLEGlobals.Mitspieler.RangHoch[BLEGlobals.Mitspieler.Mitsp] = oHalt;
        BLEGlobals.Mitspieler.RangGesamt[BLEGlobals.Mitspieler.Mitsp] = uHalt;

        SolidBrush.Color = Colo;
        SzStr = oHalt.ToString() + ". " +
          BLEGlobals.Mitspieler.Hochstand_Punkte[BLEGlobals.Mitspieler.Mitsp].ToString();
        // Ranks below 10 are indented by one average character, so one- and two-digit ranks line
        // up; the erased width grows by the same amount.
        if (oHalt < 10)
        {
          x = SpielstandRect.Left + aveCharWidth;
        }
        else { x = SpielstandRect.Left; }
        y = SpielstandRect.Top;
        s = Display.MeasureString(SzStr, Schrift);
        if (oHalt < 10)
        {
          s.Width += aveCharWidth;
        }
        // Each line first overpaints its old text with a blue rectangle of the measured width,
        // because the text is drawn straight onto the screen.
        Display.FillRectangle(Brushes.Blue, SpielstandRect.Left, y, s.Width, Height);
        Display.DrawString(SzStr, Schrift, SolidBrush, x, y);
        SzStr = uHalt.ToString() + ". " +
          BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp].ToString();
        if (uHalt < 10)
        {
          x = SpielstandRect.Left + aveCharWidth;
        }
        else { x = SpielstandRect.Left; }
        y = SpielstandRect.Top + Height;
        s = Display.MeasureString(SzStr, Schrift);
        // The current-score line erases one extra character width, so that a shrinking number
        // leaves no remains.
        s.Width += aveCharWidth;
        if (uHalt < 10)
        {
          s.Width += aveCharWidth;
        }
        Display.FillRectangle(Brushes.Blue, SpielstandRect.Left, y, s.Width, Height);
        Display.DrawString(SzStr, Schrift, SolidBrush, x, y);
        // The right values are drawn only when Spielst2Rect does not begin inside SpielstandRect,
        // the same test Kopfleiste uses for the right labels.
        if (!SpielstandRect.Contains(Spielst2Rect.Left, (int)y))
        {
          if (BLEGlobals.Blocker_Ebenen.BLEbenen != null && BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw != null)
          {
            SzStr = BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw.Kugel_Anz.ToString(); // • Kugel-Anzahl
            if (SzStr.Length < 2)
            {
              x = Spielst2Rect.Left + aveCharWidth;
            }
            else { x = Spielst2Rect.Left; }
            y = Spielst2Rect.Top;
            // Three or more balls are shown in red, fewer in white.
            if (BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw.Kugel_Anz >= 3)
            {
              SolidBrush.Color = Color.Red;
            }
            else
            {
              SolidBrush.Color = Color.White;
            }
            // Lösche vorher als weitgehend gefaßtes Rechteck
            s = Display.MeasureString(SzStr, Schrift);
            if (SzStr.Length < 2)
            {
              s.Width += aveCharWidth;
            }
            Display.FillRectangle(Brushes.Blue, Spielst2Rect.Left, y, s.Width, Height);
            Display.DrawString(SzStr, Schrift, SolidBrush, x, y);
          }
          // The Mauer_Index value is written only after a header redraw, because it is not redrawn
          // otherwise.
          if (SpstAnzNeu)
          {
            SzStr = BLEGlobals.Mauer_Index.ToString(); // • aktueller Index des Ebenenmodells
            if (SzStr.Length < 2)
            {
              x = Spielst2Rect.Left + aveCharWidth;
            }
            else { x = Spielst2Rect.Left; }
            y = Spielst2Rect.Top + Height;
            // Lösche vorher als weitgehend gefaßtes Rechteck
            s = Display.MeasureString(SzStr, Schrift);
            if (SzStr.Length < 2)
            {
              s.Width += aveCharWidth;
            }
            Display.FillRectangle(Brushes.Blue, Spielst2Rect.Left, y, s.Width, Height);
            Display.DrawString(SzStr, Schrift, Brushes.White, x, y);
          }
        }
        // Lowered after any complete pass; a new header redraw raises it again.
        SpstAnzNeu = false;
      }
      catch (Exception ex)
      { BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); }
    }

    /// <summary>
    /// Points per call, from the game settings: minus BlGrXFaktor, plus the ball speed (doubled, or
    /// tripled when Drehungsabhaengig is set, under Stilletreppe), minus the ball size factor (plus
    /// 2 more when KgGrvariabel), plus gravity and height factors, times the ball count, divided by
    /// 50.
    /// </summary>
    private float Zusatzpunkte()
    {
      float ZPunkte = -BLEGlobals.BlGrXFaktor; // je größer desto schwieriger
      if ((BLEGlobals.Kv_dynamisch & (int)KUGELVAR.Stilletreppe) != 0)
      {
        if ((BLEGlobals.Kv_dynamisch & (int)KUGELVAR.Drehungsabhaengig) != 0)
          ZPunkte += 3.0F * BLEGlobals.Kugel_v;
        else
          ZPunkte += 2.0F * BLEGlobals.Kugel_v;
      }
      else ZPunkte += BLEGlobals.Kugel_v;
      if (BLEGlobals.KgGrvariabel != 0)
        ZPunkte -= BLEGlobals.KgGrFaktor + 2;
      else
        ZPunkte -= BLEGlobals.KgGrFaktor;
      if (BLEGlobals.Mit_Schwerkraft) ZPunkte += BLEGlobals.BLESchwerkraftfaktor;
      ZPunkte += BLEGlobals.Blocker_Hoehen_Faktor;
      if (BLEGlobals.Blocker_Ebenen.BLEbenen != null && BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw != null)
        ZPunkte *= BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw.Kugel_Anz;
      // Example: BlGrXFaktor 2, Kugel_v 5 doubled to 10, KgGrFaktor 1, no gravity, height factor 0
      // and two balls give (-2 + 10 - 1) * 2 / 50 = 0.28 points.
      ZPunkte /= 50.0F;
      return ZPunkte;
    }

    /// <summary>
    /// Rebuilds the blocker bitmap at size BlGr, clips the cursor, and in DisplayDoublebuffer mode
    /// erases a previously larger blocker on screen before drawing the new one. The new size is
    /// then stored as the old size, and the dialog is told to refresh.
    /// </summary>
    public void BLE_Blockergrafik(BASIS_GLOBALS.Point3D Blocker_Pos, Point BlGr)
    {
      try
      {
        // The clip area is KugelRect in screen coordinates, shrunk by the stored BLEGlobals.BlGr
        // rather than the parameter. For example, a width of 800 with BlGr.X 100 gives 701.
        BLEGlobals.CursorRect.X = BLEGlobals.ScrClRect.Left + BLEGlobals.KugelRect.Left;
        BLEGlobals.CursorRect.Y = BLEGlobals.ScrClRect.Top + BLEGlobals.KugelRect.Top;
        BLEGlobals.CursorRect.Width = BLEGlobals.KugelRect.Width - BLEGlobals.BlGr.X + 1;
        BLEGlobals.CursorRect.Height = BLEGlobals.KugelRect.Height - BLEGlobals.BlGr.Y + 1;
        // No clipping while Pause_Aussetzen is set, which Showraum raises when drawing fails.
        if (!BGlobals.Pause_Aussetzen)
        { Cursor.Clip = BLEGlobals.CursorRect; }
        if (BlockerBitmap != null) { BlockerBitmap.Dispose(); BlockerBitmap = null; }
        if (BlockerGrafik != null) { BlockerGrafik.Dispose(); BlockerGrafik = null; }
        BlockerBitmap = new Bitmap(BlGr.X, BlGr.Y);
        BlockerGrafik = Graphics.FromImage(BlockerBitmap);
        Blocker_Polygonumrandung(BlGr);
        // Random palette entry 0..15 and hatch style 0..52. This also overwrites the HatchStyle
        // field that Showraum passes on, so a later Showraum without Farbwechsel hatches with this
        // value.
        BlMusterIndex = BGlobals.rand.Next(16);
        HatchStyle = BGlobals.rand.Next(53);
        using (Brush HBr = BlMusterBrush = new HatchBrush((System.Drawing.Drawing2D.HatchStyle)HatchStyle,
          BLEGlobals.SteinPal[BlMusterIndex], Color.Empty))
        {
          BlockerGrafik.FillRectangle(BlMusterBrush, Blocker_InnenRect);
          BlockerGrafik.DrawRectangle(Pens.Black, Blocker_InnenRect);
          // A positive difference means BlGrXFaktor has dropped since the last call, so the old,
          // larger blocker image has to be erased from the screen.
          int Abstandsdifferenz = (BLEGlobals.BlGrXFaktor_Alt - BLEGlobals.BlGrXFaktor);
          if (BLEGlobals.Grafikausgabemodus == (int)GRAFIK.DisplayDoublebuffer && Abstandsdifferenz > 0 &&
            HintergrundBitmap != null && BGlobals.GDIPlus != null)
          {
            float MinMult = Math.Min(BLEGlobals.Blocker_Ebenen.BLEbenen.SteinGrMult.X,
              BLEGlobals.Blocker_Ebenen.BLEbenen.SteinGrMult.Y);
            // The old size is rebuilt from the old factor, and the height follows the KugelRect
            // aspect ratio. For example, MinMult 2 and old factor 10 give 100 px, which on an 800
            // x 600 field becomes 100 x 75.
            int AltBlGr = (int)(5.0F * MinMult * (BLEGlobals.BlGrXFaktor + Abstandsdifferenz));
            Rectangle Rfr = new Rectangle()
            {
              X = Blocker_Pos.X,
              Y = Blocker_Pos.Y,
              Width = AltBlGr,
              Height = AltBlGr * BLEGlobals.KugelRect.Height / BLEGlobals.KugelRect.Width
            };
            Rectangle Rfr1 = new Rectangle()
            {
              X = Blocker_Pos.X,
              Y = Blocker_Pos.Y,
              Width = BlGr.X,
              Height = BlGr.Y
            };
            // Copies that area from BasisBitmap onto the screen to erase the old blocker, then
            // draws the new bitmap at the same position.
            BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, Rfr, Rfr, GraphicsUnit.Pixel);  
            if (BlockerBitmap != null)
            {
              BGlobals.GDIPlus.DrawImage(BlockerBitmap, Rfr1);
            }
            else { BlGr = BLEGlobals.BlGrAlt; }
          }
          // Stored so that the next call can tell whether the blocker shrank.
          BLEGlobals.BlGrAlt = BlGr;
          BLEGlobals.BlGrXFaktor_Alt = BLEGlobals.BlGrXFaktor;
          ALMEZO_THEATER MdiParent = BLEGlobals.Blocker_Ebenen.MdiParent as ALMEZO_THEATER;
          if (MdiParent != null && MdiParent.TheaterGlobals.BLEbenen_Dialog != null
            && ReferenceEquals(MdiParent.TheaterGlobals.BLEbenen_Dialog.Owner, BLEGlobals.Blocker_Ebenen))
          {
            MdiParent.TheaterGlobals.BLEbenen_Dialog.Basis2_Init(true, false, false);
          }
          else if (MdiParent == null && BLEGlobals.Blocker_Ebenen.BLEbenen_Dialog != null)
          {
            BLEGlobals.Blocker_Ebenen.BLEbenen_Dialog.Basis2_Init(true, false, false);
          }
        }
      }
      catch (Exception ex)
      { BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); }
    }

    /// <summary>
    /// Draws the beveled frame of the blocker bitmap and sets Blocker_InnenRect. The bevel depth is
    /// a sixth of the height, clamped to 2..20. For BlGr (120, 30) it is 5, the inner face becomes
    /// (5, 5, 109, 19), and the grey and white hexagons form the bottom-right and top-left bevels.
    /// </summary>
    private void Blocker_Polygonumrandung(Point BlGr)
    {
      Point[] pts = new Point[6];
      int Abstand;
      Abstand = (int)(BlGr.Y / 6.0F);

      if (Abstand < 2)
      {
        Abstand = 2;
      }
      else if (Abstand > 20)
      { Abstand = 20; }

      pts[0].X = 0; pts[0].Y = BlGr.Y - 1;
      pts[1].X = Abstand; pts[1].Y = pts[0].Y - Abstand;
      pts[2].X = BlGr.X - Abstand - 1; pts[2].Y = pts[1].Y;
      pts[3].X = pts[2].X; pts[3].Y = Abstand;
      pts[4].X = BlGr.X - 1; pts[4].Y = 0;
      pts[5].X = pts[4].X; pts[5].Y = pts[0].Y;
      Blocker_InnenRect.X = pts[1].X;
      Blocker_InnenRect.Y = pts[3].Y;
      Blocker_InnenRect.Width = pts[2].X - pts[1].X;
      Blocker_InnenRect.Height = pts[2].Y - pts[3].Y;
      BlockerGrafik.FillPolygon(Brushes.LightGray, pts);
      BlockerGrafik.DrawPolygon(Pens.Black, pts);
      BlockerGrafik.DrawLine(Pens.Black, pts[2], pts[5]);
      // Two corners are moved, to (Abstand, Abstand) and (0, 0), which turns the grey bottom-right
      // hexagon into the white top-left one.
      pts[2].X = pts[1].X; pts[2].Y = pts[3].Y;
      pts[5].X = pts[5].Y = 0;
      BlockerGrafik.FillPolygon(Brushes.White, pts);
      BlockerGrafik.DrawPolygon(Pens.Black, pts);
      BlockerGrafik.DrawLine(Pens.Black, pts[2], pts[5]);
      return;
    }
    #endregion

    #region Grafik_Animation
    /// <summary>
    /// Starts an animation for a stone or a ball in the first free slot. Off the UI thread the call
    /// is re-queued through BeginInvoke and returns at once. If all GRAFIKTIMERANZ slots are busy,
    /// there is no animation: a ball is released to move again, and a stone's area is restored from
    /// the background.
    /// </summary>
    public void Grafik_Animation(object Animationsobjekt, int Animation_Nr)
    {
      try
      {
        int ADIndex;
        if (BPrj.InvokeRequired)
        {
          Grafik_Animation_Delegate GAD = new Grafik_Animation_Delegate(Grafik_Animation);
          BPrj.BeginInvoke(GAD,
            new object[] { Animationsobjekt, Animation_Nr });
          return;
        }
        ADIndex = 0;
        BLEKUGEL Kugel = Animationsobjekt as BLEKUGEL;
        BLESTEIN Stein = Animationsobjekt as BLESTEIN;
        // A slot is free while GrafikZs2 is 0; after the search ADIndex is that slot, or
        // GRAFIKTIMERANZ if none is free.
        do
        {
          if (Animationsdaten[ADIndex].GrafikZs2 == 0) { break; }
        }
        while (++ADIndex < GRAFIKTIMERANZ);
        if (ADIndex >= GRAFIKTIMERANZ)
        {
          if ((Animation_Nr == (int)ANIMATION.Kugelausdehnung) && Kugel != null) Kugel.Bewegung = true;
          if (Animation_Nr == (int)ANIMATION.Steinreaktion && Stein != null && BGlobals.BitmapGrafik != null
            && HintergrundBitmap != null && BLEGlobals.Grafikausgabemodus != (int)GRAFIK.Canvas_Zeichnen)
          {
            Rectangle Rfr = new Rectangle()
            {
              Location = Stein.GrafikStPos,
              Width = Stein.GrafikStGr.X,
              Height = Stein.GrafikStGr.Y,
            };
            BGlobals.GDIPlus.DrawImage(HintergrundBitmap, Rfr, Rfr, GraphicsUnit.Pixel);
            BitmapGrafik_Showraum.DrawImage(HintergrundBitmap, Rfr, Rfr, GraphicsUnit.Pixel);
          }
          return; // keine freien Timer
        }
        Animationsdaten[ADIndex].Animationsnummer = Animation_Nr;
        // Animation numbers up to Steinreaktion need a Stein; Kugelausdehnung needs a Kugel; any
        // other combination returns without taking the slot.
        if (Animation_Nr <= (int)ANIMATION.Steinreaktion
          && Stein != null)
        {
          Animationsdaten[ADIndex].Stein = Stein;
          Animationsdaten[ADIndex].GrafikPos = Animationsdaten[ADIndex].Stein.GrafikStPos;
          Animationsdaten[ADIndex].GrafikGr = Animationsdaten[ADIndex].Stein.GrafikStGr;
          Animationsdaten[ADIndex].GrafikFarbIndex = Animationsdaten[ADIndex].Stein.StFarbIndex;
          Animationsdaten[ADIndex].GrafikZs1 = Animationsdaten[ADIndex].Stein.StTrefferAnz;
          Animationsdaten[ADIndex].GrafikZs2 = 1;
          // Stones start with a 10 ms interval; Stein_Animation sets a hardness-based interval on
          // the second tick.
          Animationsdaten[ADIndex].Aufrufzeit = 10;
        }
        else if (Animation_Nr == (int)ANIMATION.Kugelausdehnung
          && Kugel != null)
        {
          Animationsdaten[ADIndex].Kugel = Kugel;
          Animationsdaten[ADIndex].GrafikPos = Animationsdaten[ADIndex].Kugel.GrafikPos;
          Animationsdaten[ADIndex].GrafikGr.X = Animationsdaten[ADIndex].Kugel.Dm;
          Animationsdaten[ADIndex].GrafikGr.Y = Animationsdaten[ADIndex].Kugel.Dm;
          Animationsdaten[ADIndex].GrafikFarbIndex = 0;
          Animationsdaten[ADIndex].GrafikZs1 = 0;
          Animationsdaten[ADIndex].GrafikZs2 = 1;
          Animationsdaten[ADIndex].Aufrufzeit = 1;
          if (BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw != null)
          {
            // The ball's normal diameter is saved in GrafikGr.X and the drawn diameter is set to
            // 11, the Max_Radius that Kugel_Animation grows back from; Kugel_Animation writes the
            // saved value back at the end.
            Animationsdaten[ADIndex].GrafikGr.X =
              BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw.KgDm[Animationsdaten[ADIndex].Kugel.Kugelform]
              [Animationsdaten[ADIndex].Kugel.MemDCIndex];
            BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw.KgDm[Animationsdaten[ADIndex].Kugel.Kugelform]
              [Animationsdaten[ADIndex].Kugel.MemDCIndex] = 11;
          }
        }
        else
        { return; }
        // Each animation gets fresh screen graphics, because the panel may have changed since the
        // slot was last used.
        if (Animationsdaten[ADIndex].DisplayGrafik != null) { Animationsdaten[ADIndex].DisplayGrafik.Dispose(); }
        Animationsdaten[ADIndex].DisplayGrafik = BGlobals.FormPanel.CreateGraphics();
        // A slot's timer is created and hooked once and reused afterward; only its interval
        // changes per animation.
        if (Animationsdaten[ADIndex].GrafikTimer == null)
        {
          Animationsdaten[ADIndex].GrafikTimer = new Timer();
          Animationsdaten[ADIndex].GrafikTimer.Tick += new EventHandler(Animationsaufrufe);
        }
        Animationsdaten[ADIndex].GrafikTimer.Interval = Animationsdaten[ADIndex].Aufrufzeit;
        Animationsdaten[ADIndex].GrafikTimer.Start();
      }
      catch (Exception ex)
      {
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
      }
    }

    /// <summary>
    /// Tick handler shared by all slots: it finds the slot that owns the ticking timer and advances
    /// that slot's animation. While paused, ticks are ignored but the timer keeps running, so the
    /// animation resumes afterward.
    /// </summary>
    private void Animationsaufrufe(Object obj, EventArgs ea)
    {
      try
      {
        Timer Zustimmung = (Timer)obj;
        int ADIndex = 0;
        do
        {
          if (Animationsdaten[ADIndex].GrafikTimer == Zustimmung) break; // TimerObjekt in Animation[].GrafikTimer suchen  
        }
        while (++ADIndex < GRAFIKTIMERANZ);
        if (ADIndex >= GRAFIKTIMERANZ) { return; }
        if (BGlobals.Pause || Animationsdaten[ADIndex].GrafikZs2 == 0) { return; }
        // Neuzeichnen draws the stone once on screen and, except in Canvas mode, into the base
        // bitmap, then frees the slot.
        if (Animationsdaten[ADIndex].Animationsnummer == (int)ANIMATION.Neuzeichnen)
        {
          Animationsdaten[ADIndex].Stein.Ausgabe(BPrj.ClientRectangle,
            BLEGlobals.SteinPal, Animationsdaten[ADIndex].DisplayGrafik, true, true);
          Animationsdaten[ADIndex].GrafikZs2 = 0;
          Zustimmung.Stop();
          if (BLEGlobals.Grafikausgabemodus != (int)GRAFIK.Canvas_Zeichnen)
          {
            Animationsdaten[ADIndex].Stein.Ausgabe(BPrj.ClientRectangle,
              BLEGlobals.SteinPal, BitmapGrafik_Showraum, true, false); // Bitmap unbedingt aktuell halten
          }
        }
        else if (Animationsdaten[ADIndex].Animationsnummer == (int)ANIMATION.Steinreaktion)
        {
          Stein_Animation(ADIndex);
        }
        else if (Animationsdaten[ADIndex].Animationsnummer == (int)ANIMATION.Kugelausdehnung)
        {
          Kugel_Animation(ADIndex);
        }
      }
      catch (Exception ex)
      {
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
      }
    }

    /// <summary>
    /// Makes a hit stone shrink toward its centre in three steps. Each tick restores the stone's
    /// area from the background, and from the fifth step on, the slot is freed.
    /// </summary>
    private void Stein_Animation(int ADIndex)
    {
      int Intervall, z;
      Point Pd = Point.Empty;
      Rectangle rect = new Rectangle();
      Animationsdaten[ADIndex].GrafikZs2++;
      // Step interval by hit count: above Hart 1000 ms, above Ziemlich_hart 800, from Weich 600,
      // otherwise 400, each divided by 3 (333, 266, 200 or 133 ms).
      if (Animationsdaten[ADIndex].GrafikZs2 == 2)
      { // Intervall angepasst an die Anzahl von Treffern, die ein Stein aushält
        z = Animationsdaten[ADIndex].GrafikZs1;
        if (z > (int)STEINHP.Hart)
        {
          Intervall = 1000;
        }
        else if (z > (int)STEINHP.Ziemlich_hart) { Intervall = 800; }
        else if (z >= (int)STEINHP.Weich) { Intervall = 600; }
        else Intervall = 400;
        Animationsdaten[ADIndex].GrafikTimer.Interval = Intervall / 3;
      }
      // Erases the stone's current image from the base bitmap and the screen by copying the same
      // area of the background.
      if (BitmapGrafik_Showraum != null && HintergrundBitmap != null
          && BLEGlobals.Grafikausgabemodus != (int)GRAFIK.Canvas_Zeichnen)
      {
        Rectangle StRect = new Rectangle(Animationsdaten[ADIndex].Stein.GrafikStPos.X,
          Animationsdaten[ADIndex].Stein.GrafikStPos.Y,
          Animationsdaten[ADIndex].Stein.GrafikStGr.X,
          Animationsdaten[ADIndex].Stein.GrafikStGr.Y);
        Rectangle BlRect = new Rectangle(BLEGlobals.Blocker_Pos.X, BLEGlobals.Blocker_Pos.Y,
          BLEGlobals.BlGr.X, BLEGlobals.BlGr.Y);
        rect.Location = Animationsdaten[ADIndex].Stein.GrafikStPos;
        rect.Width = Animationsdaten[ADIndex].Stein.GrafikStGr.X;
        rect.Height = Animationsdaten[ADIndex].Stein.GrafikStGr.Y;
        BitmapGrafik_Showraum.DrawImage(HintergrundBitmap, rect, rect, GraphicsUnit.Pixel);
        if (Rectangle.Intersect(BlRect, StRect) == Rectangle.Empty)
        {
          Animationsdaten[ADIndex].DisplayGrafik.DrawImage(HintergrundBitmap, rect, rect, GraphicsUnit.Pixel);
        }
        else
        {
          Animationsdaten[ADIndex].DisplayGrafik.DrawImage(HintergrundBitmap, rect, rect, GraphicsUnit.Pixel);
        }
      }
      if (Animationsdaten[ADIndex].GrafikZs2 > 4)
      {
        Animationsdaten[ADIndex].GrafikTimer.Enabled = false;
        Animationsdaten[ADIndex].GrafikZs2 = 0;
        return;
      }
      // Each step moves the stone inward by a third of the starting size divided by the step
      // number. For width 60: step 2 moves 10 (width 40), step 3 moves 6 (width 28), step 4 moves
      // 5 (width 18). Sizes never drop below 4.
      if (BLEGlobals.Grafikausgabemodus != (int)GRAFIK.Canvas_Zeichnen)
      {
        Pd.X = Animationsdaten[ADIndex].GrafikGr.X / (Animationsdaten[ADIndex].GrafikZs2 * 3);
        Pd.Y = Animationsdaten[ADIndex].GrafikGr.Y / (Animationsdaten[ADIndex].GrafikZs2 * 3);
        Animationsdaten[ADIndex].Stein.GrafikStPos.X += Pd.X;
        Animationsdaten[ADIndex].Stein.GrafikStPos.Y += Pd.Y;
        Animationsdaten[ADIndex].Stein.GrafikStGr.X -= Pd.X * 2;
        Animationsdaten[ADIndex].Stein.GrafikStGr.Y -= Pd.Y * 2;
        if (Animationsdaten[ADIndex].Stein.GrafikStGr.X <= 3)
        {
          Animationsdaten[ADIndex].Stein.GrafikStGr.X = 4;
        }
        if (Animationsdaten[ADIndex].Stein.GrafikStGr.Y <= 3)
        {
          Animationsdaten[ADIndex].Stein.GrafikStGr.Y = 4;
        }
        // The shrunken stone is drawn both on screen and into BGlobals.BitmapGrafik, so that the
        // base bitmap matches the screen.
        Animationsdaten[ADIndex].Stein.Animierte_Ausgabe(Animationsdaten[ADIndex].DisplayGrafik, true);
        Animationsdaten[ADIndex].Stein.Animierte_Ausgabe(BGlobals.BitmapGrafik, false);
      }
      return;
    }

    /// <summary>
    /// Grows a ball's drawn diameter from 11 back toward its saved size. With a 200 ms interval
    /// from step 2, the steps for a saved 31 px give 11, 15, 19, 23 and 27. At step 7 the saved
    /// size is restored, the ball may move again and the slot is freed.
    /// </summary>
    private void Kugel_Animation(int ADIndex)
    {
      int Max_Radius, KgDmt;
      Max_Radius = 11;

      Animationsdaten[ADIndex].GrafikZs2++;
      if (Animationsdaten[ADIndex].GrafikZs2 == 2) Animationsdaten[ADIndex].GrafikTimer.Interval = 200;
      if (Animationsdaten[ADIndex].GrafikZs2 > 6)
      {
        BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw.KgDm[Animationsdaten[ADIndex].Kugel.Kugelform]
          [Animationsdaten[ADIndex].Kugel.MemDCIndex] = Animationsdaten[ADIndex].GrafikGr.X;
        Animationsdaten[ADIndex].Kugel.Bewegung = true;
        Animationsdaten[ADIndex].GrafikTimer.Enabled = false;
        Animationsdaten[ADIndex].GrafikZs2 = 0;
        return;
      }
      if (Animationsdaten[ADIndex].GrafikZs2 > 2)
      {
        int KgDmf;
        // A fifth of the distance from 11 to the saved diameter, with integer division, so the
        // last growing step can end below the saved size before it is restored.
        KgDmf = (Animationsdaten[ADIndex].GrafikGr.X - Max_Radius) / 5;
        KgDmt = Max_Radius + KgDmf * (Animationsdaten[ADIndex].GrafikZs2 - 2);
      }
      else KgDmt = Max_Radius;
      BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw.KgDm[Animationsdaten[ADIndex].Kugel.Kugelform]
        [Animationsdaten[ADIndex].Kugel.MemDCIndex] = KgDmt;
    }
    #endregion
  }
}
