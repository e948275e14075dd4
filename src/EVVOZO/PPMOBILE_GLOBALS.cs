#define _SHOWRAUM
using System;
using System.Drawing;
using evvozo = EVVOZO.PPMOBILE_GLOBALS;
using Windows.Devices.Sensors;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Media;

namespace EVVOZO
{
    [CLSCompliant(true)]
    public class PPMOBILE_GLOBALS : EVVOZO_TEXTE       //  evvozo.Perpetuum_Mobile.EVVOZOGlobals....
    {
        private readonly zenraTra.BASIS_GLOBALS BGlobals;
        public PERPETUUM_MOBILE Perpetuum_Mobile;

        public string EVVOZO_Daten_FileNamePath;
        public int EVVOZODialogSeite;
        public bool EVVOZODialog_Init;
        public ToolStripMenuItem[] ProgrammMenueItems, KontextMenueItems;
        public ToolStripMenuItem[] RaumgrafikMenueItems, RaumgrafikKontextMenueItems;
        public ToolStripMenuItem[] ZuschauerpositionMenueItems, ZuschauerpositionKontextMenueItems;

        public System.Text.StringBuilder EVVOZO_Dateiname = new System.Text.StringBuilder(256);

        public int Gr_Init;     //z.B. für KinectZeichnen_SF32  - 1: SF32-Bitmap;           2: SF24-Bitmap
        public HatchBrush HatchBrush;
        public SolidBrush SolidWhiteBrush, SolidBlackBrush;

        public Color Hintergrundfarbe;
        public Pen WhitePen, BlackPen;

        public zenraTra.BASIS_GLOBALS.Point3D BaoPos;
        public zenraTra.BASIS_GLOBALS.Point3D StartBaoPos;
        public zenraTra.BASIS_GLOBALS.Point3D BaoWeise;                 //wird in mach_ball_v (Funktionen_4.cs) initialisiert
        public int Bao_Reihe_Nr;           //wird in mach_ball_v (Funktionen_4.cs) initialisiert

        public Point Blocker_Pos;
        public Rectangle CursorRect;
        public Rectangle ScrClRect;
        public int cxBorder;                    // border width in pixels

        public int SpfGrmin;
        public int FormGrmin;
        public int Spielfeld_d;
        public DIRECTSOUND DSound;
        public zenraTra.DIRECTDRAW DDraw;
        public Rectangle KugelRect;
        public int Kugelmax;
        public int KgGrFaktor;                  //wird in PPMOBILE_GLOBALS für die KugelReck als Vorlage genommen 
        public int KgGrvariabel;                //wird in PPMOBILE_GLOBALS für die KugelReck als Vorlage genommen 
        public int Kugel_d_min;
        public Point Raumtiefe;
        public Point BlGr;
        public int CursorPos_Diff;

        public int Kugelmax_Neu, KgGrFaktor_Neu, Raumfaktor_Neu;
        public int Kugelmax_Alt, KgGrFaktor_Alt, KgGrvariabel_Alt;
        public zenraTra.BASIS_GLOBALS.Point3D Raumfaktor, Raumfaktor_Alt;
        public int PPMKUGELMAX_ANZ = 500;       //vorher 1024 nachher 500
        public int PPMKUGELANF_ANZ = 3;
        public const int PPMMAXDATEIL = 256;
        public const int PPMSEKUNDEN_TIMER = 2;
        public const int RAUMFAKTORMAX = 25;
        public const int PPMKUGELV_UD_MAX = 12;
        public const int PPMSKFAKTOR_UD_MAX = 99;
        public const int BBWKOMPONENTE_UD_MAX = 16;
        public const int KGFAKTOR_UD_MAX = 25;
        public const int PPMROTATION_UD_MAX = 100;
        public const float GRAFIKFAKTOR = 0.6f;
        public const float KUGELMIN_LINIE = 1.7f;
        public const float KGMIN_LINIE_BLOCKER = 3.0f;
        public const int PPMKUGELOBJEKTZEIT = 4;
        public const int PROGRAMMINDEXMAX = 313;
        public int EVVOZO_Init;                    // 0: keine PPMOBILE ; 1: PPMOBILE          -1: Automatik außer Kraft (von außen abzustellen)
        public bool EVVOZO_AKNeu;                    //Automatik neu initialisieren
        public const float SHOWRAUM_U_PRO_S = 0.125f;
        public int PPMKGGETROFFENMAX = 500;     //vorher 1024 nachher 500
        public const int PPMDRAW_OBJEKT_ANZ = 12;   
        public const int PPMKUGELFORMMAX_ANZ = 8;
        public const int PPMBITMAPANZ = 840;
        public const int PPMKUGELFORM_D = 221;
        public const int PPMKUGEL_DMIN = 11;
        public const int PPMAUFRUFMIN = 20;
        public const int PPMOBILE_FREQUENZ = 5000;
        public const int PPMMITPEN = 1;
        public const int PPMKLANGTHEMEN = 14;
        public const int PPMKLANGDATEIEN = 9;

        public const int PPMPIXELARRAY = 8;
        public const int PPMTRACKMINX = 150;
        public const int PPMTRACKMINY = 200;
        public const int PPMJOYTHRESHOLD = 32;

        public const int PPMGRZM = 360;
        public const int PPMGRZMA = (PPMGRZM + 2);
        public const int PPMGRZM2 = 180;
        public const int PPMGRZM2A = (PPMGRZM2 + 2);
        public const int PPMGRZM2I = (PPMGRZM2 - 2);
        public const int PPMGRZM4 = 90;
        public const int PPMGRZM4A = (PPMGRZM4 + 2);
        public const int PPMGRZM4I = (PPMGRZM4 - 2);
        public const int PPMGRZM90 = (PPMGRZM4 + 1);
        public const int PPMGRZM180 = (PPMGRZM2 + 1);
        public const int PPMGRZM270 = (PPMGRZM2 + PPMGRZM2 + PPMGRZM4 + 1);
        public const float PPMBOGENWERTFAKTOR = 57.29747f;
        public const int PPMCESHIFT = 11;
        public const int PPMTABWERT = 32000;
        public static int[] PPMBACKBUFFERANZ = {12 * 8, 4 * 8, 2 * 8, 4 * 8, 4 * 8, 2 * 8, 8 * 8, 3, 1 };
        //7 diverse Grafiken, jeweils in einem UserObjekt[101] Backbuffer
        //werden teilweise Doppelt benutzt, wegen MT  -> Q und Orig;  von 500 - 521 für UserObjekte bzw. Kinect genutzt
        public static int[] PPMSINTAB = { 0,     0,  558, 1117, 1675, 2232, 2789, 3345, 3900, 4454,
	        5006, 5557, 6106, 6653, 7198, 7742, 8282, 8820, 9356, 9889,
	        10418,10945,11468,11987,12503,13016,13524,14028,14528,15023,
	        15514,16000,16481,16957,17428,17894,18354,18809,19258,19701,
	        20138,20569,20994,21412,21824,22229,22627,23019,23403,23781,
	        24151,24513,24869,25216,25556,25889,26213,26529,26837,27138,
	        27429,27713,27988,28254,28512,28761,29002,29233,29456,29670,
	        29875,30070,30257,30434,30602,30760,30910,31049,31180,31301,
	        31412,31514,31606,31689,31761,31825,31878,31922,31956,31981,
	        31995,32000,31995,31981,31956,31922,31878,31825,31761,31689,
	        31606,31514,31412,31301,31180,31049,30910,30760,30602,30434,
	        30257,30070,29875,29670,29456,29233,29002,28761,28512,28254,
	        27988,27713,27429,27138,26837,26529,26213,25889,25556,25216,
	        24869,24513,24151,23781,23403,23019,22627,22229,21824,21412,
	        20994,20569,20138,19701,19258,18809,18354,17894,17428,16957,
	        16481,16000,15514,15023,14528,14028,13524,13016,12503,11987,
	        11468,10945,10418, 9889, 9356, 8820, 8282, 7742, 7198, 6653,
	        6106, 5557, 5006, 4454, 3900, 3345, 2789, 2232, 1675, 1117,
		    558,    0, -558,-1117,-1675,-2232,-2789,-3345,-3900,-4454,
	        -5006,-5557,-6106,-6653,-7198,-7742,-8282,-8820,-9356,-9889,
	        -10418,-10945,-11468,-11987,-12503,-13016,-13524,-14028,-14528,-15023,
	        -15514,-16000,-16481,-16957,-17428,-17894,-18354,-18809,-19258,-19701,
	        -20138,-20569,-20994,-21412,-21824,-22229,-22627,-23019,-23403,-23781,
	        -24151,-24513,-24869,-25216,-25556,-25889,-26213,-26529,-26837,-27138,
	        -27429,-27713,-27988,-28254,-28512,-28761,-29002,-29233,-29456,-29670,
	        -29875,-30070,-30257,-30434,-30602,-30760,-30910,-31049,-31180,-31301,
	        -31412,-31514,-31606,-31689,-31761,-31825,-31878,-31922,-31956,-31981,
	        -31995,-32000,-31995,-31981,-31956,-31922,-31878,-31825,-31761,-31689,
	        -31606,-31514,-31412,-31301,-31180,-31049,-30910,-30760,-30602,-30434,
	        -30257,-30070,-29875,-29670,-29456,-29233,-29002,-28761,-28512,-28254,
	        -27988,-27713,-27429,-27138,-26837,-26529,-26213,-25889,-25556,-25216,
	        -24869,-24513,-24151,-23781,-23403,-23019,-22627,-22229,-21824,-21412,
	        -20994,-20569,-20138,-19701,-19258,-18809,-18354,-17894,-17428,-16957,
	        -16481,-16000,-15514,-15023,-14528,-14028,-13524,-13016,-12503,-11987,
	        -11468,-10945,-10418, -9889, -9356, -8820, -8282, -7742, -7198, -6653,
	        -6106, -5557, -5006, -4454, -3900, -3345, -2789, -2232, -1675, -1117,
		    -558, 0,  558, 1117, 1675, 2232, 2789, 3345, 3900, 4454,
	        5006, 5557, 6106, 6653, 7198, 7742, 8282, 8820, 9356, 9889,
	        10418,10945,11468,11987,12503,13016,13524,14028,14528,15023,
	        15514,16000,16481,16957,17428,17894,18354,18809,19258,19701,
	        20138,20569,20994,21412,21824,22229,22627,23019,23403,23781,
	        24151,24513,24869,25216,25556,25889,26213,26529,26837,27138,
	        27429,27713,27988,28254,28512,28761,29002,29233,29456,29670,
	        29875,30070,30257,30434,30602,30760,30910,31049,31180,31301,
	        31412,31514,31606,31689,31761,31825,31878,31922,31956,31981,
	        31995};

        public bool MT_Ablauf;
        public int HatchStyle;
        public int Grafikausgabemodus;  // =0: Statisches Bild; =1: Bewgung ohne Rotation; =2: Rotation
        public int Grafikausgabemodus_Alt;
        public bool int_Arithmetik;
        public bool SynchronSignal;
        public bool int_Arithmetik_Alt;
        public bool SynchronSignal_Alt;
        public bool Bbw_zufaellig_Alt;
        public bool Bbw_BSSensor_Alt;
        public bool Mit_Blocker;
        public int Kugel_v;
        public bool Kv_impulsiv;
        public int Kv_dynamisch;
        public bool Mit_Schwerkraft;
        public bool Showablauf
        {
            get { return Showablauf_Privat; }
            set {
                if (value && Mit_Blocker)
                {
                    SystemSounds.Hand.Play();
                    Showablauf = false;
                }
                else
                {
                    Showablauf_Privat = value;
                    Showraum_zeichnen = 1;
                    if (BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null)
                    {
                        ProgrammMenueItems[0].Checked = value;
                        KontextMenueItems[0].Checked = value;
                    }
                    if (Perpetuum_Mobile.MdiParent is TheaterPrj.ALMEZO_THEATER th) { if (th.TheaterGlobals.PPMobile_Dialog != null && th.TheaterGlobals.PPMobile_Dialog.Owner == Perpetuum_Mobile) { th.TheaterGlobals.PPMobile_Dialog.Basis_Init(true, true); } }
                    else if (Perpetuum_Mobile.PPMobile_Dialog != null) { Perpetuum_Mobile.PPMobile_Dialog.Basis_Init(true, true); }
                }
            }
        }
        public bool Showablauf_Alt;
        private bool Showablauf_Privat;
        public bool Mit_Blocker_Alt;
        public bool Mit_Schwerkraft_Alt;
        public bool Kv_impulsiv_Alt;
        public int Positionsmodus { get { return Positionsmodus_Privat; }
            set { if (BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null)
                    { ZuschauerpositionMenueItems[Positionsmodus_Privat - 1].Checked = false;
                      ZuschauerpositionKontextMenueItems[Positionsmodus_Privat - 1].Checked = false; }
                  Positionsmodus_Privat = value;
                 if (BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null)
                    { ZuschauerpositionMenueItems[Positionsmodus_Privat - 1].Checked = true;
                      ZuschauerpositionKontextMenueItems[Positionsmodus_Privat - 1].Checked = true; }
                }
        }
        private int Positionsmodus_Privat;
        public int Kugel_v_Alt;
        public int Kv_dynamisch_Alt;
        public int Positionsmodus_Alt;
        public int Showraum_zeichnen;
        public int EVVOZOSchwerkraftfaktor;
        public int EVVOZOSchwerkraftfaktor_Alt;
        public int Ballanordnung_Alt;
        public int Ballanordnung;       // 0: Streu-reihe, Impuls; 1: Streu Impuls; 2: Streu Kreis Impuls; 3: Streu-Impuls-Reihe; 
                                        // 4: Sreu-PI-Reihe; 5: Sreu-PI-Kreis; 6: Streu-W-Kreis-Pulst; 7: Streu-W-Pulsk
        public zenraTra.BASIS_GLOBALS.PointF3D Ballbewegung;
        public zenraTra.BASIS_GLOBALS.PointF3D Ballbewegung_Alt;
        public bool neue_Ballbewegung;

        public bool Bbw_zufaellig;
        public bool Bbw_BSSensor;
        public bool Bbw_BSSimulator;

        public int Raumgrafik { get { return Raumgrafik_Privat; }
            set { if (BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null)
                    { RaumgrafikMenueItems[Raumgrafik_Privat].Checked = false;
                      RaumgrafikKontextMenueItems[Raumgrafik_Privat].Checked = false; }
                  Raumgrafik_Privat = value;
                  if (BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null)
                    { RaumgrafikMenueItems[Raumgrafik_Privat].Checked = true;
                      RaumgrafikKontextMenueItems[Raumgrafik_Privat].Checked = true; }
                }
        }
        private int Raumgrafik_Privat;
        public int Raumgrafik_Alt;
 #if _SHOWRAUM
        public struct Showraumdaten
        {
            public Rectangle ShowraumRect;                  // HitTest
            public Rectangle ShowraumBodenRect;             // HitTest
            public PointF[] ShowraumPlg;                      // *1.67
            public PointF[] ShowraumPlg_Rot;                  // *1.67
            public Point ShowraumPlgMin;
            public Point ShowraumPlgMax;
            public PointF[] ShowraumBodenPlg;                 // *1.205
            public Point ShowraumTiefe;
            public float Drehwinkel;
            public bool Drehrichtung;
            public zenraTra.BASIS_GLOBALS.Point3D ZuschauerPos;
            public zenraTra.BASIS_GLOBALS.Point3D ZuschauerB_v;
            public zenraTra.BASIS_GLOBALS.PointF3D ShowraumB_v;
            public zenraTra.BASIS_GLOBALS.PointF3D Showraummitte_v;     //Korrigiert SR-min-Zuschauer-Abstände
            public zenraTra.BASIS_GLOBALS.PointF3D SRWand_links_Normal_v;
            public float SRWand_links_Normal_v_Betrag;
            public zenraTra.BASIS_GLOBALS.PointF3D SRWand_oben_Normal_v;
            public float SRWand_oben_Normal_v_Betrag;
            public zenraTra.BASIS_GLOBALS.PointF3D SRWand_vorne_Normal_v;
            public float SRWand_vorne_Normal_v_Betrag;
        }
        public Showraumdaten SrD = new Showraumdaten() { ShowraumPlg = new PointF[4], ShowraumPlg_Rot = new PointF[4], ShowraumBodenPlg = new PointF[4] };

#endif
        public int Objekt_Art;
        public int Objekt_Art_Alt;        //Eingabe über Lichtsensor
        public int Umgebungslichtwert;
        public int Umgebungslichtwert_Alt;
        public bool neuer_Umgebungslichtwert;
        public bool Lichtsensor_aktiv;
        public bool Lichtsensor_aktiv_Alt;

        public bool Formgroesse_aktiv;
        public bool Formgroesse_aktiv_Alt;

        public int Rotation;
        public int Rotation_Alt;
        public bool Neue_Rotation;

        public static int[,] Rot_Tab_Z = new int[2, 8];
        public bool Rotat_Zufall;
        public bool Rotat_Zufall_Alt;

        public zenraTra.BASIS_GLOBALS.Point3D Drehachse, Drehachse_Alt;
        public bool Neue_Drehachse;

        public bool Raumrotation 
        {
            get { return Raumrotation_Privat; }
            set
            {
                Raumrotation_Privat = value;
                if (BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null)
                {
                    ProgrammMenueItems[1].Checked = value;
                    KontextMenueItems[1].Checked = value;
                }
                if (Raumrotation_Privat)
                {
                    SrD.Drehwinkel = 0.0f;
                    if (BGlobals.rand.Next(2) == 0)
                    {
                        SrD.Drehrichtung = true;
                    }
                    else
                    {
                        SrD.Drehrichtung = false;
                    }
                    Grafikausgabemodus = 2;
                }
                else
                {
                    Grafikausgabemodus = 0;
                }
                if (Perpetuum_Mobile.MdiParent is TheaterPrj.ALMEZO_THEATER th) { 
                    if (th.TheaterGlobals.PPMobile_Dialog != null && th.TheaterGlobals.PPMobile_Dialog.Owner == Perpetuum_Mobile) 
                    { th.TheaterGlobals.PPMobile_Dialog.Grafik2_Init(true, true); th.TheaterGlobals.PPMobile_Dialog.Programm_Init(true, false); } 
                }
                else if (Perpetuum_Mobile.PPMobile_Dialog != null) { Perpetuum_Mobile.PPMobile_Dialog.Grafik2_Init(true, true); Perpetuum_Mobile.PPMobile_Dialog.Programm_Init(true, false); }
                if (BGlobals.GDIPlusClientSize.Width != 0)
                {
                    Perpetuum_Mobile.EVVOZOProcs.Groessen();
                }
            }
        }
        private bool Raumrotation_Privat;
        public bool Raumrotation_Alt;
        public bool Raumrotation_Impulsiv;
        public bool Raumrotation_Impulsiv_Alt;
        public int Raumumdrehungen;
        public int Raumumdrehungen_Alt;

        public bool Klang3D;
        public bool Klang3D_Alt;
        public int Klangthema;
        public int Klangthema_Alt;

        public PPMOBILE_GLOBALS(PERPETUUM_MOBILE PP_Mobile, zenraTra.BASIS_GLOBALS BasisGlobals)
        {
            BGlobals = BasisGlobals;
            Perpetuum_Mobile = PP_Mobile;
            EVVOZODialog_Init = false;
            Grafikausgabemodus = 2;
            MT_Ablauf = false;
            int_Arithmetik = false;
            Raumgrafik = 2;
            Raumfaktor.X = 2;
            Raumfaktor.Y = 2;
            Raumfaktor.Z = 2;
            SpfGrmin = 500;
            EVVOZO_Init = 0;
            Hintergrundfarbe = Color.Beige;
            Rotation = 4;
            Raumumdrehungen = 4;
            Drehachse.X = Drehachse.Y = Drehachse.Z = 1;
            Objekt_Art = 7;
            Umgebungslichtwert = 100;
            Klangthema = 1;
            Klang3D = true;
            Raumtiefe.X = 0;
            Raumtiefe.Y = 100;
            KugelRect.X = KugelRect.Y = 0;
            KugelRect.Width = KugelRect.Height = 500;
            cxBorder = 2;
            Kugel_d_min = PPMKUGEL_DMIN;
            BlGr.X = 56;
            BlGr.Y = 11;
            Blocker_Pos.X = 100;
            Blocker_Pos.Y = 100;
            Kugel_v = 3;
            Kv_dynamisch = 1;
            Mit_Schwerkraft = true;
            Positionsmodus = 1;
            Showablauf = false;
            EVVOZOSchwerkraftfaktor = Kugel_v;
            Ballanordnung = 1;
            Bbw_zufaellig = true;
            EVVOZO_AKNeu = true;
            Kugelmax = PPMKUGELANF_ANZ;
            PPMKGGETROFFENMAX = PPMKUGELMAX_ANZ;
            KgGrFaktor = 2;
            Kugelmax_Neu = KgGrFaktor_Neu = Raumfaktor_Neu = 255;
            if (BGlobals.rand.Next(2) == 0)
            {
                SrD.Drehrichtung = true;
            }
            int[] rotTabWerte = { 0, 3, 3, 2, 2, 1, 1, 0,
                                  1, 0, 0, 3, 3, 2, 2, 1 };
            for (int i = 0; i < rotTabWerte.Length; i++)
            {
                Rot_Tab_Z[i / 8, i % 8] = rotTabWerte[i];
            }
        }
    }
}
