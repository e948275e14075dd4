/*
 * Holds one window's settings and run state for a three-dimensional cellular automaton: timing,
 * cell size, neighbour rules, palettes, sound, and the values the dialogs keep for cancelling. The
 * static constructor builds the two cell-diameter lookup tables once for all windows. The instance
 * constructor first runs the text-table base constructor. It then sets the defaults, loads 25 rule
 * strings with bit masks that match the first rule, and builds nine palettes. Three state
 * properties copy their value into check marks in the program and context menus. Dialog access
 * prefers the MDI parent's shared dialogs when that parent is the theater window.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using zenraTra;                                                                   // Bezugsprojekt Grundbibliothek (BASIS_GLOBALS)
using TheaterPrj;

namespace CL3D
{
    /// <summary>
    /// Globale Daten von Color 3D LIFE (je Fenster ein Objekt)
    /// </summary>
    [CLSCompliant(true)]
    public class CLIFE3D_GLOBALS : CLIFE3D_TEXTE                                   // zusätzlich für alle Fenster verwendbar
    {
        // Konstantendefinitionen
        public const int RRANZ = 25;                                            // Anzahl der Rechenregeln in der Liste
        /// <summary>
        /// Must not exceed the length of Hintergrund in the constructor, which is read by palette
        /// number for every palette up to this count.
        /// </summary>
        public const int PALETTENANZ = 9;                                       // Anzahl der fest eingebauten Paletten
        /// <summary>
        /// Three fixed slots plus 256 cell colours. The 16 base colours sit at 3, 19, …, 243, so
        /// the last band runs from 243 to 258, the final index.
        /// </summary>
        public const int PALETTENGROESSE = 259;                                 // Hintergrund, 2 Sonderfarben, 256 Zellenfarben
        /// <summary>
        /// Fixed length of Gen_0_Koord; it does not grow.
        /// </summary>
        public const int GEN0KOORDANZ = 100;                                    // gespeicherte Zellen der Generation 0

        // Zellendurchmesser-Tabellen (Editieranzeige, Zellendurchmesser, Zellenpixelgröße)
        public static readonly float[] EDITANZ_DEZI = new float[67];
        /// <summary>
        /// The three decimal tables are read in parallel by one index. The static constructor fills
        /// all 67 slots exactly, and index 41 holds 5, the entry Z_d_Dezi_Index selects by default.
        /// </summary>
        public static readonly float[] Z_D_DEZI = new float[67];
        public static readonly int[] ZPGR_DEZI = new int[67];
        public static readonly float[] EDITANZ_EINF = new float[40];
        /// <summary>
        /// The simple tables hold 10 fractional sizes, then the whole sizes 1 to 30, for 40 slots.
        /// Index 14 holds 5, which matches Z_d_Einf_Index.
        /// </summary>
        public static readonly float[] Z_D_EINF = new float[40];
        public static readonly int[] ZPGR_EINF = new int[40];

        private readonly BASIS_GLOBALS BGlobals;

        #region Bezüge, Menüs, Dateien
        public COLOR_3D_LIFE Color3DLIFE;
        public DIRECTSOUND DSound;
        /// <summary>
        /// 24 entries, the same count as ClSoundsLautstaerke, each starting at 2.
        /// </summary>
        public int[] CLSBACKBUFFERANZ = new int[24] { 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2 };
        public ToolStripMenuItem[] ProgrammMenueItems;
        public ToolStripMenuItem[] KontextMenueItems;
        public StatusBar CLife3D_StBar;
        public string CL3D_Daten_FileNamePath = "";
        public string ProgOrdnerpfad = "";
        public bool Prog_Init;
        public bool Blinker;
        public System.Timers.Timer BlinkerTimer;
        public int Tonsignal;
        public bool Menueauswahl;
        public float Matrix_Speicherbedarf;
        public int Ebenen_Ausgaben;
        public int AblaufDialogSeite;
        public bool Ablaufdialog_Init;
        public bool Darstellungdialog_Init;
        /// <summary>Dialoge dieses Fensters: im Theater die gemeinsamen (TheaterGlobals), allein die eigenen des Fensters</summary>
        public ABLAUF_DIALOG Ablauf_Dlg { get { return (Color3DLIFE.MdiParent as ALMEZO_THEATER)?.TheaterGlobals.CL3D_Ablauf_Dialog ?? Color3DLIFE.Ablauf_Dialog; } }
        public DARSTELLUNG_DIALOG Darstellung_Dlg { get { return (Color3DLIFE.MdiParent as ALMEZO_THEATER)?.TheaterGlobals.CL3D_Darstellung_Dialog ?? Color3DLIFE.Darstellung_Dialog; } }
        #endregion

        #region Ablaufzustand
        public int Aktion;
        public bool Ausgabezwang;

        private bool AktGen_Privat;
        /// <summary>
        /// Setting it also sets the check mark at menu index 0. GenNull uses index 2, and DS_Art
        /// uses index 1, checked for any nonzero value.
        /// </summary>
        public bool AktGen { get { return AktGen_Privat; } set { AktGen_Privat = value; Menuehaken(0, value); } }

        private bool GenNull_Privat;
        public bool GenNull { get { return GenNull_Privat; } set { GenNull_Privat = value; Menuehaken(2, value); } }

        private int DS_Art_Privat;
        public int DS_Art { get { return DS_Art_Privat; } set { DS_Art_Privat = value; Menuehaken(1, value != 0); } }

        public bool HzGenNull, Ende, konstant, alternierend, ausgestorben;
        public int Generation;
        public long ZellenAnz;
        public bool LMTaste;
        public Point CursorPos;
        public Point MausZellenPos;
        #endregion

        #region Geometrie
        public Point FensterGr;
        public Point MatrAusgNp;
        public int ClHalbe2;
        public int Grafikmodus;
        public float Zellen_d;
        public int ZPGr;
        public bool ZPGrvar, ZPGrkleiner1, Dezimaler_Z_d;
        public float Z_dDef;
        public float Z_d_EditMin, Z_d_EditMax;
        public int Z_d_Dezi_Index, Z_d_Einf_Index;
        public int Zellenausgabemodus;
        public int Gr_Init;
        public int ClGrafikklangInit;
        #endregion

        #region Rechenregeln
        /// <summary>
        /// The constructor fills one StringBuilder per rule slot, from the built-in rule strings.
        /// </summary>
        public StringBuilder[] RRAdr = new StringBuilder[RRANZ];
        public int RRIndex;
        public int RRLeben, RRNeue;
        public string RRAlpha_Leben = "", RRAlpha_Neue = "", RRAlpha_Kommentar = "";
        public StringBuilder RRDateiname = new StringBuilder(), RRDateititel = new StringBuilder();
        public int Mindestzeit, Schrittweite;
        #endregion

        #region Gestalten und Suchen
        public bool Gestalten, ausRRListe, ausGenOrdner, Schrw_Zufall, Gen0_Nachfrage;
        public int Schrw_Leben, Schrw_Neue, Gen_Wechsel, Gen_Ende;
        public StringBuilder Gestaltungsablauf_Dateiname = new StringBuilder(), Gen_Dateiname = new StringBuilder(), Gen_0_RR = new StringBuilder();
        public int Gen0_RRLeben, Gen0_RRNeue;
        public BASIS_GLOBALS.Point3D[] Gen_0_Koord = new BASIS_GLOBALS.Point3D[GEN0KOORDANZ];
        public int Suchen_Farbtiefe;
        public bool Suchen_Speichern, Suchen_GenDatei_Speichern;
        #endregion

        #region Farben und Paletten
        public int Farbmodus, Farbwechsel, Farbanzahl, Farbmischung;
        public bool bunte_Generationen, eine_Grundfarbe, Grundfarben_fortlaufend, WindowsFarbendialog;
        public int Grundfarbenzuwachs;
        public int Farbschrw_rot, Farbschrw_gruen, Farbschrw_blau;
        public readonly Color[][] ZPalStandard = new Color[PALETTENANZ][];   // fest eingebaute Paletten, [4] = ZPalAnwender
        public Color[] ZPalAnwender = new Color[PALETTENGROESSE];
        public Color[][] ZPal_Palettenordner;
        public int PalettenListenIndex;
        /// <summary>die aktive Palette nach dem Paletten-Listenindex</summary>
        public Color[] ZellenPal
        {
            get
            {
                // Indexes 0 to 8 are built-in palettes, and 9 upward address palettes loaded from
                // a folder. For example, index 11 returns ZPal_Palettenordner[2] when at least
                // three are loaded.
                if (PalettenListenIndex > 8 && ZPal_Palettenordner != null && PalettenListenIndex - 9 < ZPal_Palettenordner.GetLength(0))
                    return ZPal_Palettenordner[PalettenListenIndex - 9];
                // Index 4, a negative index and a folder index with no loaded palette all end
                // here. For 4 this returns the current ZPalAnwender field, which differs from
                // ZPalStandard[4] if the field is later replaced by another array.
                if (PalettenListenIndex == 4 || PalettenListenIndex < 0 || PalettenListenIndex > 8)
                    return ZPalAnwender;
                return ZPalStandard[PalettenListenIndex];
            }
        }
        public StringBuilder Pal_Dateiname = new StringBuilder(), Pal_Dateititel = new StringBuilder();
        public int Farbfeldanzeige, Farbfeldindex, Farbendialog;
        #endregion

        #region Ebenen, Raumgrafik, Licht
        public int Ebenen_Darstellung;
        public bool nur_Konturen;
        public int Ebenen_Mindestzeit, Ebenen_Schrittweite;
        public int Raumgrafik;
        public bool Raumgrafik_Farbwechsel;
        public int Umgebungslichtwert;
        public bool Lichtsensor_aktiv, neuer_Umgebungslichtwert;
        #endregion

        #region Klang
        public int ClKlangthema, ClKlangthema_Alt;
        public int ClKlangmodus, ClLeerfeldpos, ClKlangtiefe, ClKlangtakt;
        public int ClSounds;
        public int[] ClSoundsLautstaerke = new int[24];
        public int ClSoundsFocusNr;
        public bool Musterausgabe, Klanggrafik, Leerfeldpunkt, Sound_Bewegung;
        public StringBuilder Klang_Dateiname = new StringBuilder();
        /// <summary>
        /// Eleven entries for indexes 0 to 10, falling from 0 to -10000.
        /// </summary>
        public int[] LAUTSTAERKE_TABELLE = new int[11] { 0, -100, -200, -400, -700, -1000, -1500, -2200, -3200, -5000, -10000 };
        /// <summary>
        /// Eleven entries for indexes 0 to 10, rising from 0 to 20000.
        /// </summary>
        public int[] TAKTVAR_TABELLE = new int[11] { 0, 10, 25, 50, 100, 200, 400, 800, 1600, 5000, 20000 };
        #endregion

        #region Abbrechen-Werte der Dialoge
        public int AbbrRRLeben, AbbrRRNeue, AbbrMindestzeit, AbbrSchrittweite, AbbrRRIndex, AbbrSchrw_Leben, AbbrSchrw_Neue,
                   AbbrGen_Wechsel, AbbrGen_Ende, AbbrSuchen_Farbtiefe, AbbrClKlangtakt, AbbrClKlangmodus, AbbrClLeerfeldpos,
                   AbbrClKlangtiefe, AbbrClSounds;
        /// <summary>
        /// One saved rule string per rule slot, sized by RRANZ like RRAdr.
        /// </summary>
        public string[] AbbrRRAdr = new string[RRANZ];
        public bool AbbrGestalten, AbbrausRRListe, AbbrausGenOrdner, AbbrSchrw_Zufall, AbbrGen0_Nachfrage, AbbrSuchen_Speichern,
                    AbbrSuchen_GenDatei_Speichern, AbbrMusterausgabe;
        public int AbbrFarbmodus, AbbrFarbwechsel, AbbrFarbmischung, AbbrFarbanzahl, AbbrEbenen_Darst, AbbrEbenen_MZ, AbbrEbenen_SW;
        public bool Abbrbunte_Generationen, Abbrnur_Konturen;
        #endregion


        /// <summary>
        /// Runs once per type, before the first instance or static access, so every window shares
        /// these tables.
        /// </summary>
        static CLIFE3D_GLOBALS()
        {
            // dezimal: 0,1 bis 3,9 in Zehnteln, 4,5 und 4 bis 30 ganzzahlig (bis 4 wird mit dem dezimalen Durchmesser gerechnet)
            int z = 0;
            // i/10 on int truncates, so ZPGR is 2 for 2.0–2.9 and 3 for 3.0–3.9. Math.Max lifts
            // 0.1–0.9 from 0 to 1, which with 1.0–1.9 gives 1.
            for (int i = 1; i < 40; i++, z++)
            {
                EDITANZ_DEZI[z] = Z_D_DEZI[z] = i / 10.0f;
                ZPGR_DEZI[z] = Math.Max(1, i / 10);
            }
            // z is 39 here, and both 4 and 4.5 map to 4 pixels.
            EDITANZ_DEZI[z] = Z_D_DEZI[z] = 4; ZPGR_DEZI[z] = 4; z++;
            EDITANZ_DEZI[z] = Z_D_DEZI[z] = 4.5f; ZPGR_DEZI[z] = 4; z++;
            // Fills indexes 41 to 66, the last slot of the 67.
            for (int i = 5; i <= 30; i++, z++)
            {
                EDITANZ_DEZI[z] = Z_D_DEZI[z] = i;
                ZPGR_DEZI[z] = i;
            }

            // einfach: 1/20, 1/10 bis 1/2 Pixel (ZPGr negativ = Zellen je Pixel), dann 1 bis 30 Pixel
            int[] Teiler = { 20, 10, 9, 8, 7, 6, 5, 4, 3, 2 };
            // A negative ZPGR marks a fractional size. EDITANZ rounds to two places, so 1/9 shows
            // as 0.11 while Z_D keeps the unrounded value.
            for (z = 0; z < Teiler.Length; z++)
            {
                Z_D_EINF[z] = 1.0f / Teiler[z];
                EDITANZ_EINF[z] = (float)Math.Round(1.0 / Teiler[z], 2);
                ZPGR_EINF[z] = -Teiler[z];
            }
            // z keeps the value 10 left by the loop above, so this fills indexes 10 to 39.
            for (int i = 1; i <= 30; i++, z++)
            {
                EDITANZ_EINF[z] = Z_D_EINF[z] = i;
                ZPGR_EINF[z] = i;
            }
        }


        public CLIFE3D_GLOBALS(COLOR_3D_LIFE Color3DLife, BASIS_GLOBALS BasisGlobals) : base()
        {
            BGlobals = BasisGlobals;
            Color3DLIFE = Color3DLife;

            Aktion = 1;
            HzGenNull = true;
            // These setters call Menuehaken. The menu arrays are still null at this point, so only
            // the backing fields change.
            GenNull = false; AktGen = false; DS_Art = 0;

            // Zellen
            Grafikmodus = 202;
            Zellenausgabemodus = 1;                                             // Ellipsen ab 3 Pixel
            // The default of 5 equals the table entries selected by both indexes two lines below.
            Z_dDef = 5; Zellen_d = Z_dDef; ZPGr = 5;
            // The edit range spans the smallest simple size, 1/20 = 0.05, up to 30.
            Z_d_EditMin = 0.05f; Z_d_EditMax = 30;
            Z_d_Einf_Index = 14; Z_d_Dezi_Index = 41;
            ZPGrvar = true;

            // Ablauf
            Mindestzeit = 10; Schrittweite = 1;
            Ebenen_Darstellung = 1; Ebenen_Mindestzeit = 0; Ebenen_Schrittweite = 1;
            Gen_Wechsel = 100; Gen_Ende = 1000;
            Schrw_Leben = 1; Schrw_Neue = 1;
            Suchen_Farbtiefe = 50;
            Gen_0_Koord[0].X = -1;

            // Rechenregeln "Leben <Anzahlen> Neue <Anzahlen>": die Nachbarn einer Zelle im 3x3x3-Würfel (0..26)
            string[] Regeln = {
                "Leben 4-5 Neue 5", "Leben 5-7 Neue 6", "Leben 4-6 Neue 5", "Leben 5-6 Neue 4-5", "Leben 4-5 Neue 5-6",
                "Leben 2-6 Neue 6", "Leben 5-8 Neue 6-7", "Leben 6-8 Neue 6", "Leben 4-7 Neue 6", "Leben 3-6 Neue 5",
                "Leben 5,7 Neue 6", "Leben 4,6 Neue 5,7", "Leben 5 Neue 4", "Leben 5-7 Neue 5", "Leben 6-7 Neue 5-6",
                "Leben 2-4 Neue 4", "Leben 4-8 Neue 7", "Leben 9-26 Neue 5-7,12-13,15", "Leben 13-26 Neue 13-14,17-19", "Leben 10-21 Neue 10-12",
                "Leben 0-26 Neue 1", "Leben 1-3 Neue 1,3", "Leben 5-6 Neue 5", "Leben 3-4 Neue 4", "Leben 4 Neue 4"
            };
            // Regeln must hold at least RRANZ strings; raising RRANZ alone would throw
            // IndexOutOfRangeException here.
            for (int i = 0; i < RRANZ; i++)
                RRAdr[i] = new StringBuilder(Regeln[i]);
            RRIndex = 0;
            // Bit n set means n neighbours. 48 sets bits 4 and 5, and 32 sets bit 5, which
            // together encode rule 0, "Leben 4-5 Neue 5". Counts up to 26 fit in an int.
            RRLeben = (1 << 4) | (1 << 5); RRNeue = 1 << 5;

            // Farben
            Farbmodus = 403; Farbwechsel = 1; Farbanzahl = 256; Farbmischung = (int)FARBMISCHUNG.Aus;
            Farbschrw_rot = Farbschrw_gruen = Farbschrw_blau = 12;
            Umgebungslichtwert = 100;

            Color[] Grundfarben = { Color.Red, Color.Lime, Color.Blue, Color.Yellow, Color.Magenta, Color.Cyan, Color.Orange, Color.DeepPink,
                                    Color.Chartreuse, Color.DodgerBlue, Color.Gold, Color.MediumOrchid, Color.SpringGreen, Color.Coral, Color.SlateBlue, Color.Silver };
            // weiß, grün, hellgrau, schwarz, selbstdefiniert, blau, orange, rot, braun
            Color[] Hintergrund = { Color.White, Color.DarkGreen, Color.LightGray, Color.Black, Color.Black, Color.Navy, Color.DarkOrange, Color.DarkRed, Color.SaddleBrown };
            for (int p = 0; p < PALETTENANZ; p++)
            {
                // Palette 4 is the ZPalAnwender array itself, so writes through ZPalStandard[4]
                // also change ZPalAnwender.
                Color[] Pal = p == 4 ? ZPalAnwender : new Color[PALETTENGROESSE];
                Pal[0] = Hintergrund[p];
                // Slot 1 is the RGB complement of the background. Black (0,0,0) gives white
                // (255,255,255), and white gives black.
                Pal[1] = Color.FromArgb(255 - Hintergrund[p].R, 255 - Hintergrund[p].G, 255 - Hintergrund[p].B);
                Pal[2] = Color.Gray;
                // The base colours rotate by palette number. For palette 2, Blue lands at index 3,
                // and Red, reached at k = 14, lands at 3 + 16·14 = 227. The slots between start as
                // default Color values.
                for (int k = 0; k < 16; k++)
                    Pal[3 + 16 * k] = Grundfarben[(k + p) % 16];
                ZPalStandard[p] = Pal;
            }                                                                   // die Schattierungen setzt CLIFE3D_PROCS

            // Klang
            ClKlangthema = ClKlangthema_Alt = 1;
            ClKlangmodus = 1; ClLeerfeldpos = 1; ClKlangtiefe = 10; ClKlangtakt = 100;
            ClSounds = 1; ClSoundsFocusNr = 1;
        }


        // Haken der Menüpunkte (Programm- und Kontextmenü) zum Zustand setzen
        private void Menuehaken(int Index, bool Wert)
        {
            // Each menu array is optional and may be shorter than Index. A missing or null item is
            // skipped rather than throwing, so the setters work before the menus exist.
            if (ProgrammMenueItems != null && ProgrammMenueItems.Length > Index && ProgrammMenueItems[Index] != null)
                ProgrammMenueItems[Index].Checked = Wert;
            if (KontextMenueItems != null && KontextMenueItems.Length > Index && KontextMenueItems[Index] != null)
                KontextMenueItems[Index].Checked = Wert;
        }
    }
}
