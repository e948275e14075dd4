/** \file
  * \brief In dieser Datei ist die Klasse BLEMAUER (Steinmauer einer Spielebene) implementiert.
  */

namespace BLE
  {

  using System;
  using System.Drawing;
  using System.Media;
  using System.Windows.Forms;
  using zenraTra;
  using Point3D = zenraTra.BASIS_GLOBALS.Point3D;
  using PointF3D = zenraTra.BASIS_GLOBALS.PointF3D;

  /// <summary>
  /// Die Mauer einer Spielebene: eine doppelt verkettete Liste von BLESTEIN-Objekten.
  /// Die Mauerebenen 1..STALANZ werden aus zehn Grundformen und fünf Tiefenstaffelungen erzeugt.
  /// Die Lage der Steine wird in Rastereinheiten (Raumbreite = 100 Einheiten) angegeben.
  /// </summary>
  [CLSCompliant(true)]
  public class BLEMAUER
    {
    /// <summary>
    /// Daten eines zu erzeugenden Steins (BLESTEIN-Konstruktor)
    /// </summary>
    public struct Stein_Daten
      {
      public Point3D Position;                          // Position im physikalischen Raum (Z = Steintiefe)
      public Point3D Groesse;                           // physikalische Größe (Z = Dicke, zum Betrachter hin)
      public Point3D BasisGr;                           // Basisgröße in Rastereinheiten für die Abbildung
      public int Treffer;                               // erforderliche Treffer (BLOCKER_GLOBALS.ST)
      public BLESTEIN Previous;                         // vorheriger Stein der Liste
      public int GrafikPolygon_Endpunkte_Definition;    // 0: frei, 1: linke Kante = rechte Kante des Vorgängers
      }

    const int SPALTEN = 10;                             // Steine je Reihe
    const int REIHEN = 8;                               // Reihen je Mauer
    const int STBREITE = 10;                            // Steinbreite in Rastereinheiten
    const int STHOEHE = 5;                              // Steinhöhe in Rastereinheiten
    const int STDICKE = 5;                              // Steindicke in Rastereinheiten
    const int OBERKANTE = 10;                           // Abstand der ersten Reihe zur Decke in Rastereinheiten
    const int MAUERTIEFE = 75;                          // Grundtiefe der Steinvorderseite in Rastereinheiten

    static readonly int[] Haerte = { (int)BLOCKER_GLOBALS.ST.SEHR_WENIG, (int)BLOCKER_GLOBALS.ST.WENIG, (int)BLOCKER_GLOBALS.ST.MITTEL,
                                     (int)BLOCKER_GLOBALS.ST.HOCH, (int)BLOCKER_GLOBALS.ST.SEHR_HOCH };

    readonly BASIS_GLOBALS BGlobals;
    readonly BLOCKER_GLOBALS BLEGlobals;
    public BLESTEIN First;                              // erster Stein der Liste

    /// <summary>
    /// Erzeugt die Mauerebene Mauer_Index.
    /// </summary>
    public BLEMAUER(BASIS_GLOBALS BasisGlobals, BLOCKER_GLOBALS BLEbenenGlobals, Rectangle KugelRect, Point Raumtiefe,
      PointF3D SteinGrMult, float SteinKoordMult, int Mauer_Index, out int Gesamt_StAnz)
      {
      BGlobals = BasisGlobals;
      BLEGlobals = BLEbenenGlobals;
      First = null;
      Gesamt_StAnz = 0;
      try
        {
        int Form = (Mauer_Index - 1) % 10;              // Grundform
        int Staffel = ((Mauer_Index - 1) / 10) % 5;     // Tiefenstaffelung und Härte
        Random Zufall = new Random(Mauer_Index);        // jede Mauerebene sieht immer gleich aus
        bool[,] Belegt = new bool[REIHEN, SPALTEN];
        for (int r = 0; r < REIHEN; r++)
          for (int s = 0; s < SPALTEN; s++)
            Belegt[r, s] = Steinform(Form, r, s, Zufall);
        // Tiefe je Stein in Rastereinheiten
        int[,] Tiefe = new int[REIHEN, SPALTEN];
        for (int r = 0; r < REIHEN; r++)
          for (int s = 0; s < SPALTEN; s++)
            Tiefe[r, s] = Steintiefe(Staffel, r, s);
        // Ausgabe von hinten nach vorne: Steine nach Tiefe absteigend verketten
        BLESTEIN Letzter = null;
        Stein_Daten Daten = new Stein_Daten();
        for (int t = 100; t >= 0; t--)
          for (int r = 0; r < REIHEN; r++)
            for (int s = 0; s < SPALTEN; s++)
              {
              if (!Belegt[r, s] || Tiefe[r, s] != t) continue;
              int x = s * STBREITE, y = OBERKANTE + r * STHOEHE;
              Daten.Position.X = KugelRect.Left + (int)(x * SteinKoordMult * SteinGrMult.X);
              Daten.Position.Y = KugelRect.Top + (int)(y * SteinKoordMult * SteinGrMult.Y);
              Daten.Position.Z = Raumtiefe.X + (int)(t * SteinKoordMult * SteinGrMult.Z);
              Daten.Groesse.X = Math.Max((int)(STBREITE * SteinGrMult.X), BLOCKER_GLOBALS.STMINGR);
              Daten.Groesse.Y = Math.Max((int)(STHOEHE * SteinGrMult.Y), BLOCKER_GLOBALS.STMINGR);
              Daten.Groesse.Z = Math.Max((int)(STDICKE * SteinGrMult.Z), BLOCKER_GLOBALS.STMINGR);
              Daten.BasisGr.X = STBREITE;
              Daten.BasisGr.Y = STHOEHE;
              Daten.BasisGr.Z = STDICKE;
              // lückenlose Reihe: Vorgänger ist der linke Nachbar in gleicher Höhe und Tiefe
              Daten.GrafikPolygon_Endpunkte_Definition = 0;
              if (Letzter != null && Letzter.StPos.Y == Daten.Position.Y && Letzter.StPos.Z == Daten.Position.Z
                && Letzter.StPos.X + Letzter.StGr.X >= Daten.Position.X)
                {
                Daten.GrafikPolygon_Endpunkte_Definition = 1;
                Daten.Groesse.X = Math.Max(KugelRect.Left + (int)((x + STBREITE) * SteinKoordMult * SteinGrMult.X) - Daten.Position.X, BLOCKER_GLOBALS.STMINGR);
                }
              // Steine außerhalb des Raums entfallen
              if (Daten.Position.X + Daten.Groesse.X > KugelRect.Right || Daten.Position.Y + Daten.Groesse.Y > KugelRect.Bottom
                || Daten.Position.Z > Raumtiefe.Y || Daten.Position.Z - Daten.Groesse.Z <= Raumtiefe.X)
                continue;
              Daten.Treffer = Haerte[(r + Staffel) % Haerte.Length];
              if (Staffel >= 2 && r == 0 && s == SPALTEN / 2) Daten.Treffer = (int)BLOCKER_GLOBALS.ST.EXTREM_HOCH;
              Daten.Previous = Letzter;
              BLESTEIN Stein = new BLESTEIN(BGlobals, BLEGlobals, ref Daten);
              if (Letzter == null) First = Stein;
              else Letzter.Next = Stein;
              Letzter = Stein;
              Gesamt_StAnz++;
              }
        if (Gesamt_StAnz == 0) throw new InvalidOperationException("Mauerebene " + Mauer_Index.ToString() + " ohne Steine");
        }
      catch (Exception e)
        {
        SystemSounds.Exclamation.Play();
        MessageBox.Show(BLE_TEXTE.MessageBoxTexte2[BGlobals.User_Language - 1, 1], BLE_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
          MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
        }
      }

    /// <summary>
    /// Grundform der Mauer: ist der Platz (Reihe, Spalte) mit einem Stein belegt?
    /// </summary>
    private static bool Steinform(int Form, int r, int s, Random Zufall)
      {
      int sm = Math.Min(s, SPALTEN - 1 - s);            // Abstand zum Rand
      switch (Form)
        {
        case 0: return true;                                            // Block
        case 1: return (r + s) % 2 == 0;                                // Schachbrett
        case 2: return sm >= REIHEN - 1 - r - 3;                        // Pyramide
        case 3: return Math.Abs(r - 3.5) + Math.Abs(s - 4.5) <= 5;      // Raute
        case 4: return r == 0 || r == REIHEN - 1 || sm == 0;            // Rahmen
        case 5: return s % 2 == 0;                                      // Säulen
        case 6: return r % 2 == 0;                                      // Streifen
        case 7: return sm <= 2;                                         // zwei Türme
        case 8: return Math.Abs(sm - r / 2) <= 1;                       // V-Form
        default: return Zufall.Next(10) < 6;                            // Streuung
        }
      }

    /// <summary>
    /// Tiefe der Steinvorderseite in Rastereinheiten
    /// </summary>
    private static int Steintiefe(int Staffel, int r, int s)
      {
      switch (Staffel)
        {
        case 1: return MAUERTIEFE - 15 + 3 * r;                                 // Treppe nach hinten unten
        case 2: return MAUERTIEFE - 15 + 3 * s;                                 // Treppe nach rechts hinten
        case 3: return (r + s) % 2 == 0 ? MAUERTIEFE - 20 : MAUERTIEFE;         // zwei Lagen
        case 4: return MAUERTIEFE - 3 * Math.Min(s, SPALTEN - 1 - s);          // Mitte hinten
        default: return MAUERTIEFE;                                             // gerade Mauer
        }
      }

    /// <summary>
    /// Zeichnet alle Steine (von hinten nach vorne) in den grafischen Zeichenbereich.
    /// </summary>
    public void Ausgabe(Rectangle AusgabeRect, Color[] SteinPal, Graphics Ausgabegrafik, bool Farbwechsel)
      {
      try
        {
        for (BLESTEIN Stein = First; Stein != null; Stein = Stein.Next)
          {
          Stein.Raumposition();
          Stein.Ausgabe(AusgabeRect, SteinPal, Ausgabegrafik, false, Farbwechsel);
          }
        }
      catch (Exception e)
        {
        BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
        }
      }

    /// <summary>
    /// Prüft die Bewegung R einer Kugel gegen alle Steine: kürzt R bis zur Berührung, spiegelt die Bewegungsrichtung,
    /// wertet den Treffer (Punkte, entfernte Steine) und meldet ihn in Stein (0: keiner, 1: Treffer, -Trefferzahl: zerstört).
    /// </summary>
    public void Mauertest(Point3D Pos, int KGr, ref Point3D R, ref PointF3D Bb_v, ref Point3D neue_Gradz,
      ref bool Sk_Startzeit_Init, ref int Punkte, ref int EntfSt, ref int Stein, ref int Wand_Alt, BLESTEIN[] SteinUeberquert)
      {
      Stein = 0;
      try
        {
        // überquerte Steine freigeben, sobald die Kugel sie verlassen hat
        for (int i = 0; i < SteinUeberquert.Length; i++)
          if (SteinUeberquert[i] != null && SteinUeberquert[i].KontrAbfr2(Pos, KGr) < 1) SteinUeberquert[i] = null;
        // Kontrollbereich der Bewegung
        Rectangle KontrRect = new Rectangle(Pos.X + Math.Min(R.X, 0), Pos.Y + Math.Min(R.Y, 0), KGr + Math.Abs(R.X), KGr + Math.Abs(R.Y));
        Point RaumPos = new Point(Pos.Z - KGr + Math.Min(R.Z, 0), Pos.Z + Math.Max(R.Z, 0));
        BLESTEIN Getroffen = null;
        float t_min = float.MaxValue;
        int Achse = 0;
        for (BLESTEIN St = First; St != null; St = St.Next)
          {
          if (Array.IndexOf(SteinUeberquert, St) >= 0 || !St.Abfrage(KontrRect, RaumPos)) continue;
          if (St.KontrAbfr2(Pos, KGr) == 1)
            { // die Kugel steckt bereits im Stein (z.B. nach einem Kugelstoß): durchqueren lassen
            int Frei = Array.IndexOf(SteinUeberquert, null);
            if (Frei >= 0 && Frei < BLOCKER_GLOBALS.STUEBERQUERTMAX) SteinUeberquert[Frei] = St;
            continue;
            }
          float tx = Eintritt(Pos.X, Pos.X + KGr, R.X, St.StPos.X, St.StPos.X + St.StGr.X);
          float ty = Eintritt(Pos.Y, Pos.Y + KGr, R.Y, St.StPos.Y, St.StPos.Y + St.StGr.Y);
          float tz = Eintritt(Pos.Z - KGr, Pos.Z, R.Z, St.StPos.Z - St.StGr.Z, St.StPos.Z);
          if (float.IsNaN(tx) || float.IsNaN(ty) || float.IsNaN(tz)) continue;
          float t = Math.Max(tx, Math.Max(ty, tz));
          if (t < 0 || t > 1 || t >= t_min) continue;
          Point3D Kontakt;
          Kontakt.X = Pos.X + (int)(R.X * t);
          Kontakt.Y = Pos.Y + (int)(R.Y * t);
          Kontakt.Z = Pos.Z + (int)(R.Z * t);
          if (St.KontrAbfr2(Kontakt, KGr) < 0) continue;
          t_min = t;
          Getroffen = St;
          Achse = t == tx ? 1 : t == ty ? 2 : 3;
          }
        if (Getroffen == null) return;
        // Bewegung bis zur Berührung kürzen
        R.X = (int)(R.X * t_min);
        R.Y = (int)(R.Y * t_min);
        R.Z = (int)(R.Z * t_min);
        Point3D PosNeu;
        PosNeu.X = Pos.X + R.X; PosNeu.Y = Pos.Y + R.Y; PosNeu.Z = Pos.Z + R.Z;
        bool mehrdeutig = false;
        int Seite = Getroffen.Seitenangabe(PosNeu, KGr, ref mehrdeutig);
        if (Seite == 1 || Seite == 3) Achse = 1;
        else if (Seite == 2 || Seite == 4) Achse = 2;
        else if (Seite == 5 || Seite == 6) Achse = 3;
        // Richtung an der berührten Seite spiegeln
        if (Achse == 1) { Bb_v.X = -Bb_v.X; neue_Gradz.X = 1; }
        if (Achse == 2) { Bb_v.Y = -Bb_v.Y; neue_Gradz.Y = 1; }
        if (Achse == 3) { Bb_v.Z = -Bb_v.Z; neue_Gradz.Z = 1; }
        Sk_Startzeit_Init = true;
        Wand_Alt = 0;
        // Treffer werten
        if (Getroffen.Getroffen())
          {
          Stein = -Getroffen.StTrefferAnz;
          Punkte += 10 * Getroffen.StTrefferAnz;
          Entfernen(Getroffen);
          EntfSt++;
          }
        else
          {
          Stein = 1;
          Punkte += 1;
          }
        }
      catch (Exception e)
        {
        BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
        }
      }

    /// <summary>
    /// Anteil der Bewegung v, nach dem sich [a0,a1] und [b0,b1] berühren; -1: überschneiden sich schon, NaN: keine Berührung
    /// </summary>
    private static float Eintritt(int a0, int a1, int v, int b0, int b1)
      {
      if (a1 > b0 && a0 < b1) return -1f;
      if (v > 0 && a1 <= b0) return (float)(b0 - a1) / v;
      if (v < 0 && a0 >= b1) return (float)(b1 - a0) / v;
      if (v == 0 && (a1 == b0 || a0 == b1)) return 0f;
      return float.NaN;
      }

    /// <summary>
    /// Nimmt einen zerstörten Stein aus der Liste.
    /// </summary>
    private void Entfernen(BLESTEIN Stein)
      {
      if (Stein.Prev != null) Stein.Prev.Next = Stein.Next;
      else First = Stein.Next;
      if (Stein.Next != null)
        {
        Stein.Next.Prev = Stein.Prev;
        // die Nachbarkante gehört nicht mehr zum Nachfolger
        Stein.Next.GrafikPolygon_Endpunkte_verwenden = 0;
        }
      }
    }
  }
