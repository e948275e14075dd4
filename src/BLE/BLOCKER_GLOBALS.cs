/*
 * Holds the shared game constants, lookup tables and enums, plus one object with the live settings
 * and drawing resources that the forms read and write. It derives from BLE_TEXTE, and the
 * constructor fills every setting with a starting value. Four properties (Spielstufe, Raumgrafik,
 * Klangthema, Positionsmodus) also move the Checked mark in a pair of menu item arrays, one for
 * the main menu and one for the context menu. They do this only when BGlobals reports both menus
 * as non-null. So BGlobals must be assigned before these properties are set, and the item arrays
 * must be filled before both menus exist.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Microsoft.DirectX;
using zenraTra;                                                                   // Bezugsprojekt Grundbibliothek (BASIS_GLOBALS, DIRECTDRAW)

namespace BLE
{
    /// <summary>
    /// Beschreibung zu BLE_Globals.
    /// </summary>
    [System.CLSCompliant(true)]                                                 // CLSCompliant-Prüfung fuer dieses Modul einschalten
    public class BLOCKER_GLOBALS : BLE_TEXTE                                       // zusätzlich für alle Fenster verwendbar
        {
        // Konstantendefinitionen
        public const int BLEMAXDATEIL = 256;                                    // Dateiname maximal 256 Zeichen
        /// <summary>
        /// Ball speed is capped at 6. Several other factor maxima below (BLEKGGRFAKTORMAX,
        /// BLGRXFAKTORMAX, STEINGRFAKTORMAX, BLESKFAKTORMAX, BLEHOEHENFAKTORMAX) share the same
        /// value of 6.
        /// </summary>
        public const int BLEKUGELVMAX = 6;                                      // maximale Kugelgeschwindigkeit
        public const int BLEKGGETROFFENMAX = 12;                                // maximale Kugelberührungen
        public const int STGETROFFENMAX = 24;                                   // maximale Steinberührungen
        public const int BBWKOMPONENTE_UD_MAX = 16;
        public const int BLEKGGRFAKTORMAX = 6;                                  // Maximum Kugelgrößen-Faktor
        /// <summary>
        /// Besides being a maximum, the constructor uses this 100 as the start value of Raumtiefe.Y
        /// and of both Blocker_Pos coordinates, so changing it moves those defaults too.
        /// </summary>
        public const int BLEROTATION_UD_MAX = 100;                              // Maximum Raumtiefe/ Rotationsstärke	
        public const float GRAFIKFAKTOR = 0.6f;

        /// <summary>
        /// Blockerinhalt für Stein setzen
        /// </summary>
        public enum ST
            {
            /// <summary>
            /// The values are not consecutive: 3 and 7 to 16 have no name, and EXTREM_HOCH jumps to
            /// 17. Code that casts an int to ST must allow for the gaps.
            /// </summary>
            NONE = 0, SEHR_WENIG = 1, WENIG = 2, MITTEL = 4, HOCH = 5, SEHR_HOCH = 6, EXTREM_HOCH = 17
            }

        /// <summary>
        /// Spielstufemodus setzen
        /// </summary>
        public enum SS
            {
            /// <summary>
            /// Levels run 0 to 5 without gaps. The Spielstufe setter uses the value directly as an
            /// index into both Spielstufe menu arrays, so those arrays need six items to reach
            /// INDIVIDUELL.
            /// </summary>
            SEHR_LEICHT = 0, LEICHT = 1, MITTEL = 2, SCHWER = 3, SEHR_SCHWER = 4, INDIVIDUELL = 5
            }

        /// <summary>
        /// Spielstufen in der Benennung des Dialogs (= SS)
        /// </summary>
        public enum STUFE
            {
            /// <summary>
            /// Each dialog name sits one step below the SS name with the same number. For example,
            /// "mittel" is SS.LEICHT (1) and "teuflisch" is SS.SEHR_SCHWER (4), so convert between
            /// the two enums by number, not by word.
            /// </summary>
            leicht = SS.SEHR_LEICHT, mittel = SS.LEICHT, schwer = SS.MITTEL, sehrschwer = SS.SCHWER, teuflisch = SS.SEHR_SCHWER, lernen = SS.INDIVIDUELL
            }

        /// <summary>
        /// Bits der dynamischen Kugelgeschwindigkeit (Kv_dynamisch)
        /// </summary>
        public enum KGDYN
            {
            /// <summary>
            /// linear (1) and exponentiell (2) are single bits. Einstellung (255) spans all eight
            /// low bits, and dynamisch (256) is the first bit above them, so one int can carry a
            /// low-byte setting plus this flag. The constructor's Kv_dynamisch = 1 is linear alone.
            /// </summary>
            linear = 1, exponentiell = 2, Einstellung = 255, dynamisch = 256
            }

        /// <summary>
        /// Mitspieler
        /// </summary>
        public enum MITSP
            {
            menschlich = 0
            }

        /// <summary>
        /// Bits der 3D-Objekte (Objekt_Art)
        /// </summary>
        public enum OBJ
            {
            /// <summary>
            /// Powers of two, so several kinds can be combined in Objekt_Art. The constructor's
            /// value 7 is 1|2|4, which selects all three.
            /// </summary>
            Fussball = 1, Kugel = 2, Handball = 4
            }

        public const float KUGELMIN_LINIE = 1.7f;                               // Mindestkugelumfang für Konturenausgabe
        public const float KGMIN_LINIE_BLOCKER = 3;                             // Mindestkugelumfang für Konturenausgabe im Blocker

        public const int PROGRAMMINDEXMAX = 313;

        // Spiel 3D
        public const int BLEKUGELMAX_ANZ = 12;                                  // maximale Anzahl der Kugeln
        public const int BLEKUGELFORMMAX_ANZ = 8;                               // maximale Anzahl der Kugelformen
        public const int BLEDRAW_OBJEKT_ANZ = 12;                               // danach nicht mehr zeichnen
        public const int BLEBITMAPANZ = 420;
        /// <summary>
        /// Equal to BLEKUGELMAX_ANZ. The constructor copies this constant, not that one, into
        /// Kugelmax.
        /// </summary>
        public const int KGANZ_UD_MAX = 12;                                     // maximale Anzahl der Kugeln
        public const int BLGRXFAKTORMAX = 6;                                    // maximale Blocker Breitenfaktor
        public const int KGGRFAKTORMAX = 6;                                     // maximale Kugelgröße
        public const int STEINGRFAKTORMAX = 6;                                  // maximale Steingöße
        public const int BLESKFAKTORMAX = 6;                                    // maximale Kugelschwerkraft
        public const int BLEHOEHENFAKTORMAX = 6;                                // maximaler Blockerhöhenfaktor
        public const int PBMANZ = 12;                                           // Anzahl der Zeichenpuffer
        public const int BITMAPANZ = 24;
        public const int BLEKUGELFORM_D = 9;                                    // Standard-Kugelform
        public const int PPMKUGELFORM_D = 221;                                  // Standard-Kugelform
        /// <summary>
        /// Copied into Kugel_d_min by the constructor. The default blocker size is derived from it:
        /// 11 * BlGrXFaktor 4 = 44.
        /// </summary>
        public const int BLEKUGEL_DMIN = 11;                                    // minimale Kugelgröße
        public const int KGBLABSTANDMAX = 150;                                  // maximale Abstand fuer Umrechnung Y-Faktor
        public const int KGBLABSTANDMIN = 10;                                   // minimale Abstand fuer Umrechnung Y-Faktor
        public const int STUEBERQUERTMAX = 3;                                   // maximale Anzahl Überquerungsversuche
        /// <summary>
        /// The constructor's default stone factor is STMINGR + 1 = 5, one above this minimum and
        /// one below STEINGRFAKTORMAX.
        /// </summary>
        public const int STMINGR = 4;                                           // minimale Steingröße
        /// <summary>
        /// Sizes SteinPal. The constructor writes all 16 entries, indices 0 to 15.
        /// </summary>
        public const int FARBANZ = 16;                                          // vordefinierte Steinfarben
        public const int STALANZ = 50;                                          // Steinanzahl alternative Spielstufen
        public const int PLGMINBRT = 2;                                         // Mindestbreite für Planegitter
        public const int PLGMAXBRT = 20;                                        // Höchstbreite für Planegitter
        public const int PLGDIV = 6;                                            // Parallelogramm-Grundformdefinition
        public const int MrGrDv = 4;                                            // Blickfeldbreite-Standard-Bildschirmbreitenfaktor
        public const int MrGrDs = 5;                                            // Blickfeldhöhe-Standard-Bildschirmbreitenfaktor
        public const int HATCHSTYLE_MAX = 52;                                   // maximale Anzahl der Schraffuren

        public const int STENTF1ZEIT = 1000;                                    // Steinentfernungsanimation
        public const int STENTF2ZEIT = 800;                                     // Steinentfernungsanimation
        public const int STENTF3ZEIT = 600;                                     // Steinentfernungsanimation
        /// <summary>
        /// The four removal times step down by 200, from 1000 to 400. The constructor also reuses
        /// 400 as the width and height of KugelRect, so changing this time resizes that rectangle.
        /// </summary>
        public const int STENTF4ZEIT = 400;                                     // Steinentfernungsanimation
        public const int STENTFSTARTZEIT = 10;                                  // Steinentfernungsanimation
        public const int KUGELENTFZEIT = 1000;                                  // Kugelberührungsanimation
        public const int KGENTFSTARTZEIT = 10;                                  // Kugelberührungsanimation
        public const int KUGELNEUZEIT = 1000;                                   // Kugelneugenerierung
        public const int BLEAUFRUFMIN = 40;                                     // Mindestabstand von Aufrufen des MenuBlocker.cs
        public const int BLOCKER_FREQUENZ = 5000;                              // Kugelfrequenz bei gedrehtem Rebellen

        // Audiosignalkonstanten
        public const int BLEMITPEN = 1;
        public const int BLEKLANGTHEMEN = 8;
        public const int BLEKLANGDATEIEN = 28;


        // Raumgrafikkonstanten
        public const int SPFRANDDIV = 12;
        public const int UMRBRXMIN = 20;                                        // Breite
        public const int UMRBRYMIN = 40;                                        // Tiefe
        public const int PLGUMRDIV = 5;


        /// <summary>
        /// Besides its own meaning, 15 is used by the constructor as the index of the last SteinPal
        /// colour.
        /// </summary>
        public const int BLANZ = 15;
        public const int BLSTRL = 60;
        /// <summary>
        /// Besides its own meaning, 14 is used by the constructor as a SteinPal index, filling the
        /// slot between the literal indices 13 and BLANZ.
        /// </summary>
        public const int NAMESTRL = 42;
        public const int MITSPSTRL = 14;
        /// <summary>
        /// Fixes the number of player slots. Every array in CLMITSPIELER and the name list are
        /// sized or filled to this count of 6.
        /// </summary>
        public const int MITSPANZ = 6;
        /// <summary>
        /// Start value of every player's Versuche entry in the constructor.
        /// </summary>
        public const int VERSUCHEANZ = 3;
        public const int ANFHOEHE = 16;
        public const int BLEJOYTHRESHOLD = 32;
        public const int BLEGRZM = 360;
        /// <summary>
        /// 360 / 4 = 90, an exact integer division.
        /// </summary>
        public const int BLEGRZM4 = BLEGRZM / 4;
        public const float BLEBOGENWERTFAKTOR = 57.29747f;
        public const int BLECESHIFT = 11 ;
        /// <summary>
        /// Equals the largest magnitude found in BLESINTAB, both +32000 and -32000, so table values
        /// are fixed-point numbers on this scale.
        /// </summary>
        public const int BLETABWERT = 32000;
        /// <summary>
        /// Static and not readonly: one shared array for all instances, whose entries any code can
        /// overwrite.
        /// </summary>
        public static int[] BLEBACKBUFFERANZ =
            { 0, 6, 3, 6, 9, 6, 0, 0, 3, 0, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2 };
        /// <summary>
        /// Static fixed-point table within ±32000. It opens with two zeros, rises to +32000, falls
        /// through 0 to -32000 and climbs back toward the top. Because of the doubled zero at the
        /// start, an index is one place ahead of a table that would start with a single zero.
        /// </summary>
        public static int[] BLESINTAB = 									// Sinus-Tabelle (X um -90 Grad gedreht)			
             {
             0, 0, 558, 1117, 1675, 2232, 2789, 3345, 3900, 4454, 5006, 5557, 6106, 6653, 7198, 7742, 8282, 8820, 9356,
             9889, 10418, 10945, 11468, 11987, 12503, 13016, 13524, 14028, 14528, 15023, 15514, 16000, 16481, 16957,
             17428, 17894, 18354, 18809, 19258, 19701, 20138, 20569, 20994, 21412, 21824, 22229, 22627, 23019, 23403,
             23781, 24151, 24513, 24869, 25216, 25556, 25889, 26213, 26529, 26837, 27138, 27429, 27713, 27988, 28254,
             28512, 28761, 29002, 29233, 29456, 29670, 29875, 30070, 30257, 30434, 30602, 30760, 30910, 31049, 31180,
             31301, 31412, 31514, 31606, 31689, 31761, 31825, 31878, 31922, 31956, 31981, 31995, 32000, 31995, 31981,
             31956, 31922, 31878, 31825, 31761, 31689, 31606, 31514, 31412, 31301, 31180, 31049, 30910, 30760, 30602,
             30434, 30257, 30070, 29875, 29670, 29456, 29233, 29002, 28761, 28512, 28254, 27988, 27713, 27429, 27138,
             26837, 26529, 26213, 25889, 25556, 25216, 24869, 24513, 24151, 23781, 23403, 23019, 22627, 22229, 21824,
             21412, 20994, 20569, 20138, 19701, 19258, 18809, 18354, 17894, 17428, 16957, 16481, 16000, 15514, 15023,
             14528, 14028, 13524, 13016, 12503, 11987, 11468, 10945, 10418, 9889, 9356, 8820, 8282, 7742, 7198, 6653,
             6106, 5557, 5006, 4454, 3900, 3345, 2789, 2232, 1675, 1117, 558, 0, -558, -1117, -1675, -2232, -2789,
             -3345, -3900, -4454, -5006, -5557, -6106, -6653, -7198, -7742, -8282, -8820, -9356, -9889, -10418,
             -10945, -11468, -11987, -12503, -13016, -13524, -14028, -14528, -15023, -15514, -16000, -16481, -16957,
             -17428, -17894, -18354, -18809, -19258, -19701, -20138, -20569, -20994, -21412, -21824, -22229, -22627,
             -23019, -23403, -23781, -24151, -24513, -24869, -25216, -25556, -25889, -26213, -26529, -26837, -27138,
             -27429, -27713, -27988, -28254, -28512, -28761, -29002, -29233, -29456, -29670, -29875, -30070, -30257,
             -30434, -30602, -30760, -30910, -31049, -31180, -31301, -31412, -31514, -31606, -31689, -31761, -31825,
             -31878, -31922, -31956, -31981, -31995, -32000, -31995, -31981, -31956, -31922, -31878, -31825, -31761,
             -31689, -31606, -31514, -31412, -31301, -31180, -31049, -30910, -30760, -30602, -30434, -30257, -30070,
             -29875, -29670, -29456, -29233, -29002, -28761, -28512, -28254, -27988, -27713, -27429, -27138, -26837,
             -26529, -26213, -25889, -25556, -25216, -24869, -24513, -24151, -23781, -23403, -23019, -22627, -22229,
             -21824, -21412, -20994, -20569, -20138, -19701, -19258, -18809, -18354, -17894, -17428, -16957, -16481,
             -16000, -15514, -15023, -14528, -14028, -13524, -13016, -12503, -11987, -11468, -10945, -10418, -9889,
             -9356, -8820, -8282, -7742, -7198, -6653, -6106, -5557, -5006, -4454, -3900, -3345, -2789, -2232, -1675,
             -1117, -558, 0, 558, 1117, 1675, 2232, 2789, 3345, 3900, 4454, 5006, 5557, 6106, 6653, 7198, 7742, 8282,
             8820, 9356, 9889, 10418, 10945, 11468, 11987, 12503, 13016, 13524, 14028, 14528, 15023, 15514, 16000,
             16481, 16957, 17428, 17894, 18354, 18809, 19258, 19701, 20138, 20569, 20994, 21412, 21824, 22229, 22627,
             23019, 23403, 23781, 24151, 24513, 24869, 25216, 25556, 25889, 26213, 26529, 26837, 27138, 27429, 27713,
             27988, 28254, 28512, 28761, 29002, 29233, 29456, 29670, 29875, 30070, 30257, 30434, 30602, 30760, 30910,
             31049, 31180, 31301, 31412, 31514, 31606, 31689, 31761, 31825, 31878, 31922, 31956, 31981, 31995
             };
        /// <summary>
        /// Player data is kept in parallel arrays, each indexed by player slot 0 to MITSPANZ-1.
        /// Mitsp holds the slot currently in use, 0 by default.
        /// </summary>
        public class CLMITSPIELER 
            {
            public int Mitsp = 0;
            /// <summary>
            /// The capacity of 6 does not create entries, so Count starts at 0. The constructor
            /// adds six names so that every slot index is valid.
            /// </summary>
            public System.Collections.ArrayList MitspNamen = new System.Collections.ArrayList(MITSPANZ);
            public int[] Versuche = new int[MITSPANZ];
            public int[] Gesamt_Punkte = new int[MITSPANZ];
            public int[] Hochstand_Punkte = new int[MITSPANZ];
            public int[] Punktzuwachs = new int[MITSPANZ];
            public int[] RangHoch = new int[MITSPANZ];
            public int[] RangGesamt = new int[MITSPANZ];
            public int[] RlpHochPkt = new int[MITSPANZ];
            }

        // einige Objektebenen für den Blocker
        public BLOCKER_EBENEN Blocker_Ebenen;
        /// <summary>
        /// Read by each menu-syncing property setter, so the constructor assigns it before setting
        /// any of those properties.
        /// </summary>
        private readonly BASIS_GLOBALS BGlobals;
        public string BLE_Daten_FileNamePath;
        /// <summary>
        /// Capacity is preset to BLEMAXDATEIL (256). A StringBuilder can still grow past it.
        /// </summary>
        public System.Text.StringBuilder BLE_Dateiname = new System.Text.StringBuilder(BLEMAXDATEIL);

        public DIRECTSOUND DSound;
        public DIRECTDRAW DDraw;
        public HatchBrush HatchBrush;
        public SolidBrush SolidWhiteBrush, SolidBlackBrush;
        public Color Hintergrundfarbe;
        /// <summary>
        /// Fixed per instance at 240 x 300.
        /// </summary>
        public readonly Size BLETRACKMIN = new Size(240, 300);                  // minimale Programmgröße	
        public int BLEDialogSeite = 0;
        public bool BLEDialog_Init = false;
        public Pen WhitePen, BlackPen;
        public int BasisMenueHeight;
        public bool Menuewechsel;
        public bool MitspielerDialogAnzeige, BestenlisteDialogAnzeige, TexteingabeDialogAnzeige;
        public int Mauer_Index;

        public ToolStripMenuItem[] ProgrammMenueItems;
        public ToolStripMenuItem[] KontextMenueItems;
        public ToolStripMenuItem[] SpielstufeMenueItems;
        public ToolStripMenuItem[] SpielstufeKontextMenueItems;
        
        public ToolStripMenuItem[] RaumgrafikMenueItems;
        public ToolStripMenuItem[] RaumgrafikKontextMenueItems;
        
        public ToolStripMenuItem[] KlangthemaMenueItems;
        public ToolStripMenuItem[] KlangthemaKontextMenueItems;

        public ToolStripMenuItem[] ZuschauerpositionMenueItems;
        public ToolStripMenuItem[] ZuschauerpositionKontextMenueItems;

        public Rectangle CursorRect;
        public Rectangle ScrClRect;
        public int SpfGrmin;
        public Rectangle KugelRect, KugelbodenRect;                             // in diese Rechtecke werden die BLEKUGEL-Variablen berechnet
        public int Kugel_d_min;
        public int BLE_Init;
        public int Gr_Init;
        /// <summary>
        /// Initialised by the constructor to 44 x 44: Kugel_d_min 11 times BlGrXFaktor 4, with Y
        /// copied from X.
        /// </summary>
        public Point BlGr;
        public bool BLE_AKNeu;
        public BASIS_GLOBALS.Point3D Blocker_Pos, Blocker_Versatz;
        public Point BlGrAlt;
        public bool Blocker_Pos_Update;
        public bool Neue_User_Language;
        #region Einstellungswerte	
        #region Spielstufe
        private int Spielstufe_Privat;
        /// <summary>
        /// The setter unchecks the item at the old index in both arrays, stores the value, then
        /// checks the item at the new index. Going from 2 to 4 clears item 2 and sets item 4. When
        /// either menu on BGlobals is null, only the field changes, and the marks are not updated.
        /// The value must be a valid index in both arrays.
        /// </summary>
        public int Spielstufe { get { return Spielstufe_Privat; } set { if (BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null) { SpielstufeMenueItems[Spielstufe_Privat].Checked = false; SpielstufeKontextMenueItems[Spielstufe_Privat].Checked = false; } Spielstufe_Privat = value; if (BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null) { SpielstufeMenueItems[Spielstufe_Privat].Checked = true; SpielstufeKontextMenueItems[Spielstufe_Privat].Checked = true; } } }
        /// <summary>
        /// Set together with Spielstufe in the constructor. It is a plain field with no menu link.
        /// </summary>
        public int Spielstufe_Real;
        public int Kugel_v;
        public int Kv_variabel;
        public bool Kv_impulsiv;
        public int Kv_dynamisch;
        public bool Mit_Schwerkraft, Mit_Schwerkraft_Alt, Kv_impulsiv_Alt;
        public int Kugel_v_Alt, Kv_dynamisch_Alt, Kv_variabel_Alt;
        public int Showraum_zeichnen;
        public int BlGrXFaktor, BlGrXFaktor_Alt;
        public int BlockerGrVariabel, BlockerGrVariabel_Alt;
        public int Blocker_Hoehen_Faktor, Blocker_Hoehen_Faktor_Alt;
        public int Blocker_Raumtiefe;
        public bool BH_Faktor_Variabel, BH_Faktor_Variabel_Alt;
        public bool BSSensor;
        public int BLESchwerkraftfaktor, BLESchwerkraftfaktor_Alt;
        public int BLESkfVariabel, BLESkfVariabel_Alt;
        public int SteinGrFaktor, SteinGrFaktor_Alt;
        public bool SteinGrVariabel, SteinGrVariabel_Alt;
        #endregion
        #region Raumgrafik
        private int Raumgrafik_Privat;
        /// <summary>
        /// Same uncheck, store, check sequence as Spielstufe, using the Raumgrafik menu arrays and
        /// the value as a direct index.
        /// </summary>
        public int Raumgrafik
            { 
            get 
                { return Raumgrafik_Privat; } 
            set 
                { if (BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null) 
                    { 
                    RaumgrafikMenueItems[Raumgrafik_Privat].Checked = false; 
                    RaumgrafikKontextMenueItems[Raumgrafik_Privat].Checked = false;
                    } 
                 // The value is stored only after the old items are unchecked, because unchecking
                 // needs the previous index.
                 Raumgrafik_Privat = value; 
                 if (BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null) 
                    { 
                    RaumgrafikMenueItems[Raumgrafik_Privat].Checked = true; 
                    RaumgrafikKontextMenueItems[Raumgrafik_Privat].Checked = true;
                    } 
                } 
            }
        public int Raumgrafik_Alt;
        /// <summary>
        /// Holds OBJ bit combinations; the default 7 selects every kind.
        /// </summary>
        public int Objekt_Art, Objekt_Art_Alt;
        public int Kugelmax;
        public int KgGrFaktor;
        public int KgGrvariabel;
        public float Raumfaktor;
        public Point Raumtiefe;
        public int Kugelmax_Alt, KgGrFaktor_Alt, KgGrvariabel_Alt;
        public int Grafikausgabemodus, Grafikausgabemodus_Alt;
        public bool MT_Ablauf;
        public bool int_Arithmetik;
        public bool SynchronSignal;
        public bool int_Arithmetik_Alt, SynchronSignal_Alt;
        public bool BSSensor_Alt;
        public int Rotation, Rotation_Alt;
        public bool Neue_Rotation;
        public bool Rotat_Zufall;
        public bool Rotat_Zufall_Alt;
        public BASIS_GLOBALS.Point3D Drehachse, Drehachse_Alt;
        public bool Neue_Drehachse;
        #endregion
        #region Klangthema und Audioposition
        private int Klangthema_Privat;
        public bool Klang3D;
        public bool Klang3D_Alt;
        /// <summary>
        /// The menu index is the theme number minus one, except that 0 or less maps to the last
        /// index, BLEKLANGTHEMEN (8). Both Klangthema menu arrays therefore need nine items.
        /// </summary>
        public int Klangthema 
            { 
            get 
                { return Klangthema_Privat; } 
            set 
                {
                 int Chk = Klangthema_Privat - 1;  // aktuellen Index berechnen
                 if (BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null)
                     {
                     // A field that still holds 0, as before the constructor sets the first theme,
                     // unchecks item 8 instead of index -1.
                     if (Klangthema_Privat <= 0) Chk = BLEKLANGTHEMEN;
                     KlangthemaMenueItems[Chk].Checked = false;
                     KlangthemaKontextMenueItems[Chk].Checked = false;
                     }
                 Klangthema_Privat = value; 
                 // The index is taken from the raw value, before the clamp on the next line.
                 Chk = Klangthema_Privat - 1;  // aktuellen Index berechnen
                 if (Klangthema_Privat > BLEKLANGTHEMEN) Klangthema_Privat = 0;
                 if (BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null) 
                     {
                     // Every stored value of 0 or less, whether clamped or given directly, lands
                     // on item 8, whatever Chk held before.
                     if (Klangthema_Privat <= 0) Chk = BLEKLANGTHEMEN;
                     KlangthemaMenueItems[Chk].Checked = true; 
                     KlangthemaKontextMenueItems[Chk].Checked = true;
                     }
                 } 
            }
        public int Klangthema_Alt;
        private int Positionsmodus_Privat;
        /// <summary>
        /// The menu index is the value minus 2, so while both menus exist the stored value must be
        /// at least 2. The constructor's value 2 selects item 0.
        /// </summary>
        public int Positionsmodus 
            { 
            get 
                { return Positionsmodus_Privat; } 
            set 
                { if (BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null) 
                    { 
                    ZuschauerpositionMenueItems[Positionsmodus_Privat - 2].Checked = false; 
                    ZuschauerpositionKontextMenueItems[Positionsmodus_Privat - 2].Checked = false;
                    } 
                Positionsmodus_Privat = value; 
                if (BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null) 
                    { 
                    ZuschauerpositionMenueItems[Positionsmodus_Privat - 2].Checked = true; 
                    ZuschauerpositionKontextMenueItems[Positionsmodus_Privat - 2].Checked = true;
                    } 
                } 
            }
        public int Positionsmodus_Alt;
        #endregion
        #endregion
        public CLMITSPIELER Mitspieler = new CLMITSPIELER();
        /// <summary>
        /// -1 lies outside slot range 0 to MITSPANZ-1, so it matches no real player slot.
        /// </summary>
        public int Mitsp_Alt = -1, Mitsp_Alt_Klangthema = -1;
        public Color[] SteinPal = new Color[FARBANZ];

        /// <summary>
        /// Order matters: BGlobals first, then the properties whose setters read it.
        /// </summary>
        public BLOCKER_GLOBALS(BLOCKER_EBENEN BLEbenen, BASIS_GLOBALS BasisGlobals) : base()
            {
            this.BGlobals = BasisGlobals;
            Blocker_Ebenen = BLEbenen;
            BLEDialog_Init = false;
            MT_Ablauf = false; int_Arithmetik = false;
            // Goes through the Raumgrafik setter, so item 0 is checked when both menus already
            // exist.
            Raumgrafik = 0;
            Grafikausgabemodus = 0;
            Raumfaktor = 1.0f;
            BH_Faktor_Variabel = true;
            SpfGrmin = 500;
            BLE_Init = 0;
            Hintergrundfarbe = Color.Beige;
            Rotation = 4;
            // All three rotation-axis components start at 1.
            Drehachse.X = Drehachse.Y = Drehachse.Z = 1;
            // 1|2|4: all three OBJ kinds.
            Objekt_Art = 7;
            // Through the setter, theme 1 maps to menu index 0. The still-zero old value makes the
            // setter uncheck item 8 first.
            Klangthema = 1; Klang3D = true;
            Raumtiefe.X = 0; Raumtiefe.Y = BLEROTATION_UD_MAX;
            KugelRect.X = KugelRect.Y = 0;
            // 400 is taken from STENTF4ZEIT.
            KugelRect.Width = KugelRect.Height = STENTF4ZEIT;
            // Spielstufe mittlere Stufe wählen
            Spielstufe = Spielstufe_Real = (int)SS.MITTEL;
            //Blocker
            BlGrXFaktor = 4;                                                // Blockerbreite zu Kugelgröße-Faktor;
            // Kugel
            Kugel_d_min = BLEKUGEL_DMIN;
            // 11 * 4 = 44; the blocker starts square because Y copies X.
            BlGr.X = Kugel_d_min * BlGrXFaktor;
            BlGr.Y = BlGr.X;
            Blocker_Pos.X = BLEROTATION_UD_MAX;
            Blocker_Pos.Y = BLEROTATION_UD_MAX;
            Kugel_v = 3;
            Kv_dynamisch = 1;
            Mit_Schwerkraft = true;
            // Kugelzuschauerposition
            Positionsmodus = (int)SS.MITTEL;
            // Copies the current value 3. Later changes to Kugel_v do not carry over.
            BLESchwerkraftfaktor = Kugel_v;
            BLE_AKNeu = true;
            // 12 balls by default.
            Kugelmax = KGANZ_UD_MAX;
            KgGrFaktor = 3;
            KgGrvariabel = 0;
            SteinGrFaktor = STMINGR + 1;
            SteinGrVariabel = false;
            SynchronSignal = true;
            Mitspieler.Mitsp = 0;
            // Each of the six slots starts with VERSUCHEANZ (3) attempts.
            for (int I = 0; I < MITSPANZ; I++)
                Mitspieler.Versuche[I] = VERSUCHEANZ;
            // Slot 0 gets a name, and slots 1 to 5 get empty strings. MitspNamen.Count then equals
            // MITSPANZ.
            Mitspieler.MitspNamen.Add("N.N.");
            for (int I = 1; I < MITSPANZ; I++) Mitspieler.MitspNamen.Add(string.Empty);
            // Indices 0 to 13 are written with literal indices. Slots 14 and 15 follow through the
            // constants MITSPSTRL and BLANZ.
            SteinPal[0] = Color.FromArgb(0xFF, 0xFF, 0x80);
            SteinPal[1] = Color.FromArgb(0x80, 0xFF, 0x80);
            SteinPal[2] = Color.FromArgb(64, 128, 64);
            SteinPal[3] = Color.FromArgb(128, 128, 64);
            SteinPal[4] = Color.FromArgb(0xC0, 0, 0x40);
            SteinPal[5] = Color.FromArgb(128, 64, 64);
            SteinPal[6] = Color.FromArgb(0x80, 0x40, 0);
            SteinPal[7] = Color.FromArgb(0x80, 0, 0x80);
            SteinPal[8] = Color.FromArgb(0x80, 0, 0xFF);
            SteinPal[9] = Color.FromArgb(0, 0, 0xFF);
            SteinPal[10] = Color.FromArgb(0, 0, 0xA0);
            SteinPal[11] = Color.FromArgb(0, 0x80, 0xC0);
            SteinPal[12] = Color.FromArgb(0x80, 0x80, 0xFF);
            SteinPal[13] = Color.FromArgb(0, 0x80, 0x80);
            // MITSPSTRL (14) and BLANZ (15) serve as indices here. If either constant changes, a
            // palette slot is left unset or the write goes outside the 16 entries.
            SteinPal[MITSPSTRL] = Color.FromArgb(0, 0x80, 0x40);
            SteinPal[BLANZ] = Color.FromArgb(0, 0x40, 0);
            }
        }
    }
