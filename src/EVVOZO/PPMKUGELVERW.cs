/*
 * Manages the moving objects of the show as a singly linked list of PPMKUGEL nodes, starting at
 * First and linked through Next, and runs one frame of it on each Ausgabe call. The constructor
 * builds the diameter tables and object numbers for up to eight forms, then creates the first
 * node. Each Ausgabe pass removes finished nodes, advances positions, updates the viewer and
 * showroom, sorts by depth, plays sounds, draws in the selected output mode and appends new nodes.
 * Most helpers work on the shared cursor field Kugel rather than a parameter, so a caller must
 * point it at the right node first and should expect it to have moved afterwards. Settings and
 * one-shot flags live in the shared PPMOBILE_GLOBALS object, which this class both reads and
 * resets.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Media;
using System.Windows.Forms;
using zenraTra;
using static zenraTra.BASIS_DEFAULTS;
using static zenraTra.BASIS_GLOBALS;
using static EVVOZO.PPMKUGEL;
using static EVVOZO.PPMKUGELZSST;
using static EVVOZO.PPMOBILE;
using static EVVOZO.PPMOBILE_DEFAULTS;
using static EVVOZO.PPMOBILE_GLOBALS;
using static EVVOZO.EVVOZO_TEXTE;
namespace EVVOZO
{
    /// <summary>
    /// CLSCompliant - Klasse für common language specification
    /// </summary>
    [CLSCompliant(true)]
    public class PPMKUGELVERW
    {
        //Deklarationen
        #region

        private readonly BASIS_GLOBALS BGlobals;
        /// <summary>
        /// Shared settings and per-frame flags. This class reads them and also writes some back,
        /// e.g. KgGrvariabel, Kugel_d_min, the viewer data in SrD and several one-shot flags that
        /// are cleared after each pass.
        /// </summary>
        private readonly PPMOBILE_GLOBALS EVVOZOGlobals;

        /// <summary>
        /// Owner object. It supplies EVVOZO_Aufruf_Anz, used as a per-pass divisor, plus the
        /// seconds counter, the pause marker, and the drawing and showroom helpers.
        /// </summary>
        public PPMOBILE PPMobile;
        public PPMKUGELZSST EVVOZOKgZsst;
        /// <summary>
        /// Head of the node list, null only when the list is empty. New nodes are appended at the
        /// tail, so First is the oldest surviving node; it also carries the viewer in the
        /// Objekt_Mitnehmer position mode.
        /// </summary>
        public PPMKUGEL First;

        /// <summary>
        /// Fehler Schalter
        /// </summary>
        public bool Fehler;

        /// <summary>
        /// Shared cursor into the list. Entfernen, MM_Klang, DS_Play and Bitmap_Ueberlagerung act
        /// on whatever node it points to, and most loops here advance it, so its value after any
        /// call carries no meaning for the next caller.
        /// </summary>
        private PPMKUGEL Kugel;

        /// <summary>
        /// Last value of PPMobile.EVVOZO_Sekunden seen by Ausgabe; a change in that value counts as
        /// one elapsed second for Sek_ohne_Blocker.
        /// </summary>
        private int HzSekunden;
        /// <summary>
        /// Form index of the most recently created node. It is incremented before each creation and
        /// wrapped at Kugelform_Anz, so forms are handed out round-robin.
        /// </summary>
        private int Kgform;

        /// <summary>
        /// Schalter bei Positionsmodus KgPosMode_ZSchiebung
        /// </summary>
        private bool zPos_plus;

        /// <summary>
        /// Kugel läuft gegen Blocker
        /// </summary>
        private bool Kugel_an_Blocker;

        /// <summary>
        /// Hilfsvariable für neuen Showraum
        /// </summary>
        private bool neuer_Showraum;

        /// <summary>
        /// Sekundenanzahl von Kugelausgabe ohne Blocker
        /// </summary>
        private int Sek_ohne_Blocker;

        /// <summary>
        /// Variable für Kugelformen
        /// </summary>
        private int Kugelform_Anz;

        /// <summary>
        /// HzGr Hilfsvariablen
        /// </summary>
        private Graphics HzGrBitmap;

        /// <summary>
        /// Hilfsbitmap für Grafikausgabemode 1
        /// </summary>
        private Bitmap DD_Ausgabebitmap;

        /// <summary>
        /// Hilfsgraphics für Grafikausgabemode 1
        /// </summary>
        private Graphics DD_Ausgabegrafik;

        /// <summary>
        /// Rectangle für das Ausgabebitmap für Grafikausgabemode = 1
        /// </summary>
        private Rectangle DD_AusgabeRect;

        /// <summary>
        /// Direction vector returned by Draw_Objekt when First is drawn. Showablaufverw uses it as
        /// the viewing direction in the Objekt_Mitnehmer mode; it starts as (0,0,1).
        /// </summary>
        private Point3D First_World_Vektor;

        #endregion Deklarationen

        /// <summary>
        /// Kugelform - dynamische 2dim. Arrays
        /// </summary>
        public int[][] KgDm;

        /// <summary>
        /// Kugeldurchmesser an der Decke - dynamisches Längenarray
        /// </summary>
        private int[] Kugel_d_Decke_Arr;

        /// <summary>
        /// Largest ceiling diameter over all forms, never below Kugel_d_min; it is passed to every
        /// new node.
        /// </summary>
        private int Kugel_d_Decke_max;

        /// <summary>
        /// Objektnummern für alle Kugelformen werden in dynamischem Array abgespeichert
        /// </summary>
        public int[] Objekt_Nr;

        /// <summary>
        /// Kugelformen Bitmap-Anzahl
        /// </summary>
        public int Kgform_BmAnz;

        /// <summary>
        /// Number of nodes in the list. The constructor, Entfernen and the creation loop in Ausgabe
        /// keep it equal to the list length, and some loops step Next exactly this many times.
        /// </summary>
        public int Kugel_Anz;

        public PPMKUGELVERW(BASIS_GLOBALS BasisGlobals, PPMOBILE_GLOBALS PPMobileGlobals, PPMOBILE EVVOZO)
        {
            // Binds the shared objects, steps the size variant, builds the form tables, creates
            // the first node and plays sound 9 once. Any exception sets Fehler, shows a localized
            // message and is logged, leaving the object only partly set up.
            BGlobals = BasisGlobals;
            EVVOZOGlobals = PPMobileGlobals;
            PPMobile = EVVOZO;

            try
            {
                First = null;
                Fehler = false;
                zPos_plus = true;
                Sek_ohne_Blocker = HzSekunden = Kgform = 0;

                First_World_Vektor.X = First_World_Vektor.Y = 0;
                First_World_Vektor.Z = 1;

                // When variable sizes are on, each construction advances to the next variant and
                // wraps back to Form1 after Form4, so successive instances cycle through Form1 to
                // Form4.
                if (EVVOZOGlobals.KgGrvariabel != (int)KgGrvar.keine)
                {
                    EVVOZOGlobals.KgGrvariabel++;
                    if (EVVOZOGlobals.KgGrvariabel > (int)KgGrvar.Form4 || EVVOZOGlobals.KgGrvariabel < (int)KgGrvar.Form1)
                    {
                        EVVOZOGlobals.KgGrvariabel = (int)KgGrvar.Form1;
                    }
                }

            // Init_Kugelform must run first, because it allocates KgDm, Kugel_d_Decke_Arr and
            // Objekt_Nr, which Kugelform then fills.
            Init_Kugelform();
                Kugelform();

                // The first node always uses form 0. Kgform stays 0, so the first node created in
                // Ausgabe gets form 1, or form 0 again when only one form exists.
                First = new PPMKUGEL(BGlobals, EVVOZOGlobals, this, null, true, 0, Kugel_d_Decke_Arr[0], Kugel_d_Decke_max);

                First.Next = null;
                Kugel_Anz = 1;

                // The sound position is half the width and height of KugelRect, with a zero vector
                // as the second argument; Klangausgabe replays this start sound whenever the list
                // is empty.
                var P3D = new Point3D();
                P3D.X = (EVVOZOGlobals.KugelRect.Right - EVVOZOGlobals.KugelRect.Left) / 2;
                P3D.Y = (EVVOZOGlobals.KugelRect.Bottom - EVVOZOGlobals.KugelRect.Top) / 2;
                P3D.Z = 0;
                var P3DNull = new Point3D();
                P3DNull.X = P3DNull.Y = P3DNull.Z = 0;
                if (EVVOZOGlobals.DSound != null)
                {
                    EVVOZOGlobals.DSound.Sound_Play(9, false, false, true, P3D, P3DNull);
                }

                EVVOZOKgZsst = new PPMKUGELZSST(BGlobals, EVVOZOGlobals, PPMobile);
            }
            catch (Exception ex)
            {
                // Fehler tells the owner that this instance failed. User_Language is used 1-based
                // to index the message texts.
                Fehler = true;
                SystemSounds.Exclamation.Play();
                MessageBox.Show(MessageBoxTexte2[BGlobals.User_Language - 1, 0], ProjektTexte[BGlobals.User_Language - 1, 0], MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
            }
        }

        //Finalizer destructor
        ~PPMKUGELVERW()
        {
            // Releases the GDI+ objects held by this instance and the bitmaps of every node still
            // in the list; walking the list here moves the Kugel cursor.
            if (DD_Ausgabebitmap != null)
            {
                DD_Ausgabebitmap.Dispose();
            }
            if (DD_Ausgabegrafik != null)
            {
                DD_Ausgabegrafik.Dispose();
            }
            if (HzGrBitmap != null)
            {
                HzGrBitmap.Dispose();
            }

            Kugel = First;
            while (Kugel != null)
            {
                if (Kugel.BmKugelAlt != null)
                {
                    Kugel.BmKugelAlt.Dispose();
                }
                if (Kugel.BmKugel != null)
                {
                    Kugel.BmKugel.Dispose();
                }
                Kugel = Kugel.Next;
            }
        }

        /// <summary>
        /// K -------------Kugelform initialisieren
        /// </summary>
        private void Init_Kugelform()
        {
            //Anzahl der verschiedenen Kugeldurchmesser
            if (EVVOZOGlobals.Mit_Blocker)
            {
                // With the blocker there are always eight forms.
                Kugelform_Anz = 8;
            }
            else
            {
                // Without the blocker there is one form per two allowed nodes, rounded up:
                // Kugelmax 5 gives (4/2)+1 = 3, Kugelmax 6 also gives 3, and Kugelmax 1 gives 1.
                Kugelform_Anz = ((EVVOZOGlobals.Kugelmax - 1) / 2) + 1;
            }

            // Kugelmax 20 would give 10 forms and is capped to 8 here.
            if (Kugelform_Anz > 8)//Anzahl der Objekte
            {
                Kugelform_Anz = 8; //-----------------------zusätzliche Objekte stören sonst optische Kriterien
            }

            // Each form gets an equal share of 840 diameter steps: 3 forms give 280 steps, 8 forms
            // give 105. Rotation also uses Kgform_BmAnz when it scales the depth index.
            Kgform_BmAnz = 840 / Kugelform_Anz;//-------vereinfachter Ansatz

            // KgDm[form][step] holds a form's diameter at each depth step; Kugelform fills it.
            KgDm = new int[Kugelform_Anz][];

            for (var z = 0; z < Kugelform_Anz; z++)
            {
                KgDm[z] = new int[Kgform_BmAnz];
            }

            Kugel_d_Decke_Arr = new int[Kugelform_Anz];
            Objekt_Nr = new int[Kugelform_Anz];
        }

        /// <summary>
        /// K -------------Kugelform und Durchmesser der Kugel ermitteln
        /// </summary>
        private void Kugelform()
        {
            //Anfangs Kugeldurchmesser

            int z, j, p, s;
            int[] d_unten = new int[8];

            // The minimum diameter is raised to 11 if it is smaller, and the result is written
            // back to the shared settings.
            EVVOZOGlobals.Kugel_d_min = Math.Max(EVVOZOGlobals.Kugel_d_min, 11);
            Kugel_d_Decke_max = EVVOZOGlobals.Kugel_d_min;

            //Objektnummern werden erzeugt
            s = Objektnummer(EVVOZOGlobals.Objekt_Art, true, 0);

            // Each form gets a size factor p and the current object number s, then s is stepped
            // for the next form, so forms differ in object as well as in size.
            for (z = 0; z < Kugelform_Anz; z++)
            {
                // With variable sizes, p starts as the form index, giving base diameters from
                // Kugel_d_min upward in steps of Kugel_d_min / Kugelform_Anz.
                if (EVVOZOGlobals.KgGrvariabel != (int)KgGrvar.keine)
                {
                    //neue Kugelformen

                    p = z;

                    // For the object group selected by the active variant (Form2: numbers 0–3,
                    // Form3: 4–7, Form4: 8–11), p becomes Kugelform_Anz, which doubles the base
                    // diameter whatever the form index.
                    if (EVVOZOGlobals.KgGrvariabel == (int)KgGrvar.Form2 && s < 4)
                    {
                        p = Kugelform_Anz;
                    }
                    else if (EVVOZOGlobals.KgGrvariabel == (int)KgGrvar.Form3 && s > 3 && s < 8)
                    {
                        p = Kugelform_Anz;
                    }
                    else if (EVVOZOGlobals.KgGrvariabel == (int)KgGrvar.Form4 && s > 7)
                    {
                        p = Kugelform_Anz;
                    }
                }
                else
                {
                    // Without variable sizes, every form uses Kugel_d_min as its base diameter.
                    p = 0;
                }

                // The ceiling diameter is the base diameter scaled by 1 + 0.6 * Raumfaktor.Z, with
                // integer division inside the base. Example: Kugel_d_min 20, 4 forms and p 2 give
                // 20 + 40/4 = 30, and with Raumfaktor.Z 0.5 that becomes 30 * 1.3 = 39.
                Kugel_d_Decke_Arr[z] = (int)((float)(EVVOZOGlobals.Kugel_d_min + (EVVOZOGlobals.Kugel_d_min * p / Kugelform_Anz)) * (EVVOZOGlobals.Raumfaktor.Z * 0.6f + 1d));
                // d_unten holds the same base diameter unscaled. It has 8 slots, matching the cap
                // on Kugelform_Anz.
                d_unten[z] = EVVOZOGlobals.Kugel_d_min + (EVVOZOGlobals.Kugel_d_min * p / Kugelform_Anz);

                Objekt_Nr[z] = s;
                if (Kugel_d_Decke_Arr[z] > Kugel_d_Decke_max)
                {
                    Kugel_d_Decke_max = Kugel_d_Decke_Arr[z];
                }

                // Steps run linearly from the base diameter at step 0 to the ceiling diameter at
                // the last step. With base 30, Raumfaktor.Z 0.5 and 105 steps, j 0 gives 30, j 52
                // gives 34 and j 104 gives 39.
                for (j = 0; j < Kgform_BmAnz; j++)
                {
                    KgDm[z][j] = (int)(d_unten[z] + (EVVOZOGlobals.Raumfaktor.Z * 0.6f * j * d_unten[z] / (Kgform_BmAnz - 1)));
                }

                // The object number for the next form follows the stepping rules of Objektnummer.
                s = Objektnummer(EVVOZOGlobals.Objekt_Art, false, s);
            }
        }

        /// <summary>
        /// K -------------Objektnummer ermitteln
        /// </summary>
        private int Objektnummer(int Objekt_Art, bool Erstes, int Obj_Nr)
        {
            // With Erstes set, picks a random start number from the groups that Objekt_Art allows
            // (0–3, 4–7, 8–11). Otherwise it steps Obj_Nr to the next number in the sequence for
            // that kind. Given an input from 0 to 11, it returns a value from 0 to 11.
            if (Erstes)
            {
                switch (Objekt_Art)
                {
                    case (int)KgObjekt.Affen:
                        Obj_Nr = BGlobals.rand.Next(4);
                        break;

                    case (int)KgObjekt.Kugeln:
                        Obj_Nr = BGlobals.rand.Next(4) + 4;
                        break;

                    case (int)KgObjekt.Affen_Kugeln:
                        Obj_Nr = BGlobals.rand.Next(8);
                        break;

                    case (int)KgObjekt.Sterne:
                        Obj_Nr = BGlobals.rand.Next(4) + 8;
                        break;

                    case (int)KgObjekt.Affen_Stern:
                        // Draws 0–11 but redirects 4–5 to a fresh draw from 0–3 and 6–7 to a fresh
                        // draw from 8–11, so only the 0–3 and 8–11 groups occur.
                        Obj_Nr = BGlobals.rand.Next(12);
                        if (Obj_Nr > 3 && Obj_Nr < 6)
                        {
                            Obj_Nr = BGlobals.rand.Next(4);
                        }
                        if (Obj_Nr > 5 && Obj_Nr < 8)
                        {
                            Obj_Nr = BGlobals.rand.Next(4) + 8;
                        }
                        break;

                    case (int)KgObjekt.Kugel_Stern:
                        Obj_Nr = BGlobals.rand.Next(8) + 4;
                        break;

                    // Any unknown kind is handled like Affen_Kugel_Stern.
                    default:
                    case (int)KgObjekt.Affen_Kugel_Stern:
                        Obj_Nr = BGlobals.rand.Next(12);
                        break;
                }
            }
            else
            {
                switch (Objekt_Art)
                {
                    case (int)KgObjekt.Affen:   //0 --- 3
                        Obj_Nr = (Obj_Nr + 1) % 4;
                        break;

                    case (int)KgObjekt.Kugeln:   //4 --- 7
                        Obj_Nr++;
                        if (Obj_Nr > 7)
                        {
                            Obj_Nr = 4;
                        }
                        break;

                    // Adding 4 mod 8 switches group, and on landing in 4–7 the number moves one
                    // further. The sequence therefore alternates groups and walks through all
                    // eight: 0, 5, 1, 6, 2, 7, 3, 4, 0.
                    case (int)KgObjekt.Affen_Kugeln:   //0 --- 7
                        Obj_Nr = (Obj_Nr + 4) % 8;
                        if (Obj_Nr > 3 && Obj_Nr < 8)
                        {
                            Obj_Nr++;
                            if (Obj_Nr > 7)
                            {
                                Obj_Nr = 4;
                            }
                        }
                        break;

                    case (int)KgObjekt.Sterne:
                        Obj_Nr++;
                        if (Obj_Nr > 11)
                        {
                            Obj_Nr = 8;
                        }
                        break;

                    // Jumps from 0–3 into 8–11 and back, moving one step within 8–11 each time: 0,
                    // 9, 1, 10, 2, 11, 3, 8, 0.
                    case (int)KgObjekt.Affen_Stern:
                        Obj_Nr = (Obj_Nr + 4) % 12;
                        if (Obj_Nr > 3 && Obj_Nr < 8)
                        {
                            Obj_Nr = Obj_Nr + 4;
                        }
                        if (Obj_Nr > 7 && Obj_Nr < 12)
                        {
                            Obj_Nr++;
                            if (Obj_Nr > 11)
                            {
                                Obj_Nr = 8;
                            }
                        }
                        break;

                    // Adds 4 mod 12 and lifts results below 4 back into 4–7, so the number
                    // alternates between two values four apart, e.g. 5, 9, 5, 9.
                    case (int)KgObjekt.Kugel_Stern:
                        Obj_Nr = (Obj_Nr + 4) % 12;
                        if (Obj_Nr < 4)
                        {
                            Obj_Nr = Obj_Nr + 4;
                        }
                        break;

                    default:
                    case (int)KgObjekt.Affen_Kugel_Stern:
                        // Adds 4 mod 12 and moves one further inside 8–11, so all three groups
                        // take turns: 0, 4, 9, 1, 5, 10, 2, 6, 11, 3, 7, 8, 0.
                        Obj_Nr = (Obj_Nr + 4) % 12;
                        if (Obj_Nr > 7 && Obj_Nr < 12)
                        {
                            Obj_Nr++;
                            if (Obj_Nr > 11)
                            {
                                Obj_Nr = 8;
                            }
                        }
                        break;
                }
            }

            return Obj_Nr;
        }

        /// <summary>
        /// K -------------Kugeln-Objekte berechnen und die Grafikausgabe soweit vorbereiten
        /// </summary>
        public void Ausgabe(bool KgSchritt, int Showraum_neu_zeichnen)
        {
            // The steps run in a fixed order because each uses results of the one before:
            // Sortieren needs the positions and bitmaps computed earlier, and the output methods
            // need its list. An exception sets Fehler and shows the same message as the
            // constructor.
            try
            {
                // Sortieren fills this with nodes in draw order plus a trailing null.
                var KgListe = new object[EVVOZOGlobals.PPMKUGELMAX_ANZ + 1];//wegen evtl. Nachladen Reserve
                var LIndex = 0;//KgListe-Index

                //abgeprallte bzw. überzählige Kugeln entfernen

                Kugel = First;
                while (Kugel != null)
                {
                    // Entfernen unlinks the cursor node and moves Kugel to its successor, so the
                    // cursor is advanced here only when nothing was removed. Without the blocker,
                    // surplus nodes go from the head: 7 nodes with Kugelmax 5 lose the first two
                    // in list order.
                    if (Kugel.Aus || (!EVVOZOGlobals.Mit_Blocker && Kugel_Anz > EVVOZOGlobals.Kugelmax))
                    {
                        Entfernen();
                    }
                    else
                    {
                        Kugel = Kugel.Next;
                    }
                }

                //neue Positionen für Kugeln ermitteln

                Kugel_an_Blocker = false;

                // Positions advance only at a positive speed. The loop steps Next exactly
                // Kugel_Anz times, relying on that count matching the list.
                if (EVVOZOGlobals.Kugel_v > 0)
                {
                    Kugel = First;

                    for (var z = 0; z < Kugel_Anz; z++)
                    {
                        // With gravity off or after a pause, each node has Sk_Startzeit_Init set
                        // before Daten runs.
                        if (!EVVOZOGlobals.Mit_Schwerkraft || PPMobile.Pause_Merker)
                        {
                            Kugel.Sk_Startzeit_Init = true;
                        }

                        Kugel.Daten(KgSchritt);

                        // A single node touching the blocker is enough to stop new nodes from
                        // being created at the end of this pass.
                        if (Kugel.Block)
                        {
                            Kugel_an_Blocker = true;
                        }

                        Kugel = Kugel.Next;
                    }
                }

                // Both one-shot flags are cleared once every node has seen them.
                PPMobile.Pause_Merker = EVVOZOGlobals.neue_Ballbewegung = false;

                //allgemeine Grafikparameter vorbereiten für neue Grafikausgabe

                if (Showraum_neu_zeichnen > 0 || EVVOZOGlobals.Grafikausgabemodus == 2 || EVVOZOGlobals.Positionsmodus == (int)PositionsMode.Schiebungen || EVVOZOGlobals.Positionsmodus == (int)PositionsMode.Objekt_Mitnehmer || EVVOZOGlobals.neuer_Umgebungslichtwert || EVVOZOGlobals.Raumrotation)
                {
                    // A new ambient light value is consumed here and forces at least a normal
                    // showroom redraw. The flag is cleared before Showablaufverw runs, which
                    // therefore relies on the raised Showraum_neu_zeichnen.
                    if (EVVOZOGlobals.neuer_Umgebungslichtwert)
                    {
                        EVVOZOGlobals.neuer_Umgebungslichtwert = false;

                        if (Showraum_neu_zeichnen == 0)
                        {
                            Showraum_neu_zeichnen = 1;
                        }
                    }

                    Showablaufverw(Showraum_neu_zeichnen);
                }
                else
                {
                    // With none of those triggers the showroom is kept, which is one of the
                    // conditions for the per-node screen output of mode 1.
                    neuer_Showraum = false;
                }

                Kugel = First;
                while (Kugel != null)
                {
                    // Each node refreshes its bitmap and screen position here; the occlusion test
                    // in Sortieren and every output method read GrafikPos and Dm.
                    Kugel.Bitmap();
                    Kugel.GrafikPos_3D();
                    Kugel = Kugel.Next;
                }

                //Sortieren --------------für Grafikausgabe

                if (Kugel_Anz > 0)
                {
                    Sortieren(KgListe, ref LIndex);
                }
                else
                {
                    // An empty list gives LIndex -1, so all later loops over KgListe do nothing
                    // and Bitmap_Grafikausgabe treats the frame as a full redraw.
                    LIndex = -1;
                }

                //Klangausgabe

                Klangausgabe();


                //Grafikausgabe

                if (EVVOZOGlobals.Grafikausgabemodus == 2)
                {
                    // Mode 2 draws onto the background bitmap itself. Mode 1 draws node by node
                    // straight to the screen, but only while the showroom is unchanged and there
                    // is no blocker. Every other case composes an off-screen bitmap.
                    Basisbitmap_Grafikausgabe(KgListe, LIndex);
                }
                else if (EVVOZOGlobals.Grafikausgabemodus == 1 && !neuer_Showraum && !EVVOZOGlobals.Mit_Blocker)
                {
                    Bildschirm_Grafikausgabe(LIndex, KgListe);
                }
                else
                {
                    Bitmap_Grafikausgabe(KgListe, LIndex);
                }

                //Sek_ohne_Blocker verwalten

                if (PPMobile.EVVOZO_Sekunden != HzSekunden)
                {
                    // Sek_ohne_Blocker rises by one for each new positive seconds value and resets
                    // when the counter reads 0; creating a node also resets it.
                    HzSekunden = PPMobile.EVVOZO_Sekunden;

                    if (PPMobile.EVVOZO_Sekunden > 0)
                    {
                        Sek_ohne_Blocker++;
                    }
                    else
                    {
                        Sek_ohne_Blocker = 0;
                    }
                }

                //neue Kugeln erzeugen

                if (!Kugel_an_Blocker)//----------------------------------nur wenn keine Kugel Blocker berührt
                {
                    // Keeps at least one node, and without the blocker fills up to Kugelmax at
                    // once. With the blocker, a node is added only while moving, below
                    // PPMKUGELMAX_ANZ, and after max(1, 4 - (Kugel_v + 1) / 2) seconds: speed 1
                    // waits 3, speed 3 waits 2, speed 5 or more waits 1. Because creation resets
                    // the counter, the blocker case adds at most one node per pass.
                    while (Kugel_Anz < 1 || ((Kugel_Anz < EVVOZOGlobals.Kugelmax && !EVVOZOGlobals.Mit_Blocker) ||
                           (EVVOZOGlobals.Mit_Blocker && EVVOZOGlobals.Kugel_v != 0 && Kugel_Anz < EVVOZOGlobals.PPMKUGELMAX_ANZ && Sek_ohne_Blocker >= Math.Max(1, 4 - (EVVOZOGlobals.Kugel_v + 1) / 2))))
                    {
                        // für den Fall Kg ohne Blocker bzw. geplante Anzahl erreicht
                        // Anzahl der Kugeln je Sekunde ohne Blocker limitieren

                        Kgform++;
                        if (Kgform >= Kugelform_Anz)
                        {
                            Kgform = 0;
                        }

                        // A new node gets the next form round-robin and that form's ceiling
                        // diameter, and is appended at the tail so list order stays creation
                        // order.
                        Kugel = new PPMKUGEL(BGlobals, EVVOZOGlobals, this, First, false, Kgform, Kugel_d_Decke_Arr[Kgform], Kugel_d_Decke_max);

                        if (Kugel != null)
                        {
                            if (First != null)
                            {
                                var LKgeig = First;
                                while (LKgeig.Next != null)
                                {
                                    LKgeig = LKgeig.Next;
                                }
                                LKgeig.Next = Kugel;
                            }
                            else
                            {
                                First = Kugel;
                            }

                            Kugel_Anz++;
                            Sek_ohne_Blocker = 0;
                        }
                        else
                        {
                            //z.B. wenn keine Arbeitsspeicherkapazität mehr zur Verfügung steht;
                            SystemSounds.Question.Play();
                        }
                    }
                }

                // Rotation read both flags during this pass's drawing; clearing them here makes
                // them act only once.
                EVVOZOGlobals.Neue_Drehachse = EVVOZOGlobals.Neue_Rotation = false;
            }
            catch (Exception ex)
            {
                Fehler = true;
                SystemSounds.Exclamation.Play();
                MessageBox.Show(MessageBoxTexte2[BGlobals.User_Language - 1, 0], ProjektTexte[BGlobals.User_Language - 1, 0], MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
            }
        }

        /// <summary>
        /// K -------------Lage der Kugeln bezüglich Zuschauer sortieren
        /// </summary>
        private void Sortieren(object[] KgListe, ref int LIndex)
        {
            // Builds KgListe nearest node first by repeatedly selecting the smallest Pos.Z,
            // dropping nodes outside the showroom or fully covered by a nearer visible node.
            // LIndex ends as the last used index. It requires a non-empty list whose length equals
            // Kugel_Anz.
            PPMKUGEL Kugel_1;

            //Anfangswerte setzen

            Kugel = First;
            while (Kugel != null)
            {
                // KgHz marks nodes that the selection loop below has already placed.
                Kugel.KgHz = false;
                Kugel.nicht_im_Showraum = false;

                //Kugelliste für Löschen ermitteln

                if (Kugel.Ausgeben)
                {
                    // Loeschen records whether the node was shown last frame, meaning its old area
                    // still needs erasing.
                    Kugel.Loeschen = true;
                }
                else
                {
                    Kugel.Loeschen = false;
                }

                // Visibility is assumed here and cleared only by the showroom and occlusion tests
                // below.
                Kugel.Ausgeben = true;

                Kugel = Kugel.Next;
            }

            //Ermitteln ob alle Koordinaten der einzelnen Kugeln innerhalb des Showraums liegen Merkerdefinition = Ausgeben;

            if (EVVOZOGlobals.Showablauf && EVVOZOGlobals.Positionsmodus != (int)PositionsMode.Rundlauf)
            {
                // The bounds test runs only during a show run outside the Rundlauf mode; otherwise
                // nicht_im_Showraum stays false for every node. A node counts as outside when its
                // extent, sized by Kugel_d_Decke, crosses any wall or the front or back depth
                // limit.
                Kugel = First;
                while (Kugel != null)
                {
                    // Without room rotation the walls are given by ShowraumRect; with rotation the
                    // bounds of the rotated showroom polygon (ShowraumPlgMin and ShowraumPlgMax)
                    // are used instead.
                    if (!EVVOZOGlobals.Raumrotation)
                    {
                        //ohne Raumrotation - paralleler Showraum
                        if (Kugel.Pos.Z - Kugel.Kugel_d_Decke < EVVOZOGlobals.SrD.ShowraumTiefe.X || //-----------falls: Kugel vor Zuschauer bzw.
                            Kugel.Pos.Z > EVVOZOGlobals.SrD.ShowraumTiefe.X + EVVOZOGlobals.SrD.ShowraumTiefe.Y || //--Kugel hinter den Showraumwänden bzw.
                            Kugel.Pos.Y < EVVOZOGlobals.SrD.ShowraumRect.Top || Kugel.Pos.Y + Kugel.Kugel_d_Decke > EVVOZOGlobals.SrD.ShowraumRect.Bottom || //--Kugel oberhalb oder unterhalb der Decke bzw.
                            Kugel.Pos.X < EVVOZOGlobals.SrD.ShowraumRect.Left || Kugel.Pos.X + Kugel.Kugel_d_Decke > EVVOZOGlobals.SrD.ShowraumRect.Right)//----------------------------------Kugel links oder rechts der Seitenwände
                        {
                            Kugel.nicht_im_Showraum = true;//---------------------------Query-Merker für Merkerdefinition = Ausgeben
                        }
                    }
                    else
                    {
                        //mit Raumrotation - divergierender Showraum
                        if (Kugel.Pos.Z - Kugel.Kugel_d_Decke < EVVOZOGlobals.SrD.ShowraumTiefe.X || //-----------falls: Kugel vor Zuschauer bzw.
                            Kugel.Pos.Z > EVVOZOGlobals.SrD.ShowraumTiefe.X + EVVOZOGlobals.SrD.ShowraumTiefe.Y || //--Kugel hinter den Showraumwänden bzw.
                            Kugel.Pos.Y < EVVOZOGlobals.SrD.ShowraumPlgMin.Y || Kugel.Pos.Y + Kugel.Kugel_d_Decke > EVVOZOGlobals.SrD.ShowraumPlgMax.Y || //--Kugel oberhalb oder unterhalb der Decke bzw.
                            Kugel.Pos.X < EVVOZOGlobals.SrD.ShowraumPlgMin.X || Kugel.Pos.X + Kugel.Kugel_d_Decke > EVVOZOGlobals.SrD.ShowraumPlgMax.X)//----------------------------------Kugel links oder rechts der Seitenwände
                        {
                            Kugel.nicht_im_Showraum = true;//---------------------------Query-Merker für Merkerdefinition = Ausgeben
                        }
                    }

                    Kugel = Kugel.Next;
                }
            }

            //Kugelliste KgListe aufbauen als Ergebnis von Entfernung Zuschauer-Kugeln

            LIndex = 0;

            PPMKUGEL LKgHz;
            int Ebene = 1;

            KgListe[0] = null;

            // A node is picked only when its Pos.Z is strictly below the current best, so on equal
            // depth the earlier node in the list wins.
            const int KgZ_Grenz = 32000000;
            var KgZ_Hz = KgZ_Grenz;
            int KgSp;

            Kugel_1 = Kugel = First;
            // Each level scans the whole list once and places one node, so sorting takes Kugel_Anz
            // squared steps; the scan restarts from First at the end of each level.
            while (Ebene <= Kugel_Anz)
            {
                if (!Kugel.KgHz && Kugel.Pos.Z < KgZ_Hz)
                {
                    KgZ_Hz = Kugel.Pos.Z; //-------Vergleichswert auf Entfernung der einzelnen Kugelpositionen
                    Kugel_1 = Kugel;      //-------Hilfsmerker in Liste zum Überprüfen
                }

                Kugel = Kugel.Next;

                // Only when the scan reaches the end of the list is the nearest unplaced node,
                // Kugel_1, processed.
                if (Kugel != null) continue;
                
                Kugel_1.KgHz = true;//-------diese Position ist überprüft

                KgSp = LIndex - 1;

                if (Kugel_1.nicht_im_Showraum)
                {
                    Kugel_1.Ausgeben = false;//-wenn nicht im Showraum, dann nicht anzeigen!
                }

                // Listed nodes are all nearer. If a visible one's square fully contains this
                // node's square (e.g. 40 px at (100,100) around 20 px at (110,110)), this node is
                // hidden, and the loop ends because Ausgeben turned false.
                while (KgSp >= 0 && Kugel_1.Ausgeben)
                {
                    LKgHz = (PPMKUGEL)KgListe[KgSp];

                    //Wenn eine bereits gelistete Kugel die aktuelle Kugel vollständig verdeckt, dann aktuelle Kugel nicht anzeigen

                    if (LKgHz.Ausgeben && LKgHz.GrafikPos.X <= Kugel_1.GrafikPos.X && LKgHz.GrafikPos.Y <= Kugel_1.GrafikPos.Y &&
                        LKgHz.GrafikPos.X + LKgHz.Dm >= Kugel_1.GrafikPos.X + Kugel_1.Dm && LKgHz.GrafikPos.Y + LKgHz.Dm >= Kugel_1.GrafikPos.Y + Kugel_1.Dm)
                    {
                        Kugel_1.Ausgeben = false;
                    }
                    else
                    {
                        KgSp--;
                    }
                }

                // Nodes neither shown now nor shown last frame need no drawing or erasing and stay
                // out of the list.
                if (Kugel_1.Ausgeben || Kugel_1.Loeschen)
                {
                    KgListe[LIndex++] = Kugel_1;
                }

                Kugel = First;
                KgZ_Hz = KgZ_Grenz;//---------Vergleichswert wieder auf Anfang für nächste Ebene
                Ebene++;
            }

            // A trailing null follows the last entry. LIndex then points to the farthest node,
            // where the output loops start, so nearer nodes are drawn over farther ones.
            KgListe[LIndex] = null;
            LIndex -= 1;
        }

        /// <summary>
        /// K -------------Abgeprallte Kugel entfernen
        /// </summary>
        private void Entfernen()
        {
            // Removes the node at the cursor and leaves the cursor on its successor, or null at
            // the end; the removal loop in Ausgabe depends on this.
            PPMKUGEL LtKgl, LvKgl;

            // When the screen is not about to be fully redrawn, the node's square is erased at
            // once by copying the same area of BasisBitmap back to the screen.
            if (!neuer_Showraum && !EVVOZOGlobals.SynchronSignal && !EVVOZOGlobals.Mit_Blocker)//--------nur solange kein Showlauf erfolgt - wenn dann immer gesamtes Basisbitmap erforderlich
            {
                var aktuellesRechteck = new Rectangle(Kugel.GrafikPos.X, Kugel.GrafikPos.Y, Kugel.Dm, Kugel.Dm);
                BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, aktuellesRechteck, aktuellesRechteck, GraphicsUnit.Pixel);//--------------Kugelfläche im Basisbitmap löschen
            }

            // The node's bitmaps are released here; the node itself is only unlinked.
            if (Kugel.BmKugelAlt != null)
            {
                Kugel.BmKugelAlt.Dispose();
            }
            if (Kugel.BmKugel != null)
            {
                Kugel.BmKugel.Dispose();
            }

            Kugel_Anz--;

            LtKgl = Kugel.Next;

            // An emptied list clears First, and removing the head moves First on. Any other node's
            // predecessor is found by walking from First.
            if (Kugel_Anz == 0)//----------Liste wird leer --------nur für PPMKUGEL First gültig
            {
                First = null;
                LtKgl = null;
            }
            else if (Kugel == First)
            {
                First = First.Next;
            }
            else
            {
                LvKgl = First;
                while (LvKgl.Next != Kugel)
                {
                    LvKgl = LvKgl.Next;
                }

                LvKgl.Next = Kugel.Next;
            }

            Kugel = LtKgl;//-------weiter mit der nächsten Kugel
        }

        /// <summary>
        /// K -------------Wartezeit verursachen in Abhängigkeit von Anzahl der Kugeln; nachdem die Kugeln angezeigt wurden
        /// </summary>
        private void Wartezeit(int LIndex)
        {
            // Pauses the worker thread for a share of 1000 / EVVOZO_Aufruf_Anz (integer division)
            // that grows the further the listed count is below Kugelmax. Kugelmax 10, LIndex 3 (4
            // nodes) and EVVOZO_Aufruf_Anz 25 give (1 - 0.4) * 40 = 24. There is no pause with the
            // sync signal, outside a show run, or at Kugelmax nodes or more.
            if (!EVVOZOGlobals.SynchronSignal && EVVOZOGlobals.Showablauf && LIndex + 1 < EVVOZOGlobals.Kugelmax)
            {
                int j = (int)((1f - (float)(LIndex + 1) / EVVOZOGlobals.Kugelmax) * (1000 / PPMobile.EVVOZO_Aufruf_Anz));

                BGlobals.BPrj.Arbeitsthread_pausieren(j);
            }
        }

        /// <summary>
        /// Größenverhältnisse im Showraum bestimmen Berechnung von Zuschauerposition und Strahlengangwinkel
        /// </summary>
        private void Showablaufverw(int Showraum_neu_zeichnen)
        {
            // The previous viewer position is kept so that this pass's displacement can be passed
            // to Direct3D_Listener.
            Point3D HzPos_alt = EVVOZOGlobals.SrD.ZuschauerPos; //------Hilfsvariable

            // The view vector defaults to (0,0,1); only Schiebungen and Objekt_Mitnehmer give it a
            // different value below.
            EVVOZOGlobals.SrD.ZuschauerB_v.X = EVVOZOGlobals.SrD.ZuschauerB_v.Y = 0; EVVOZOGlobals.SrD.ZuschauerB_v.Z = 1;//-------Strahlengangwinkel zunächst einmal als Vektor

            if (EVVOZOGlobals.Positionsmodus == (int)PositionsMode.Schiebungen)
            {
                // In Schiebungen mode the viewer is centred on KugelRect and moves along Z between
                // Raumtiefe.X and Raumtiefe.Y, reversing at each end, with the view pointing in
                // the direction of travel.
                EVVOZOGlobals.SrD.ZuschauerPos.X = EVVOZOGlobals.KugelRect.Left + (EVVOZOGlobals.KugelRect.Width / 2);
                EVVOZOGlobals.SrD.ZuschauerPos.Y = EVVOZOGlobals.KugelRect.Top + (EVVOZOGlobals.KugelRect.Height / 2);

                EVVOZOGlobals.SrD.ZuschauerB_v.X = EVVOZOGlobals.SrD.ZuschauerB_v.Y = 0;

                if (zPos_plus)
                {
                    // The step is at least 1. Raumtiefe 0 to 1000, EVVOZO_Aufruf_Anz 25 and
                    // CursorPos_Diff 0 give 40 per pass, so one sweep takes 25 passes; any
                    // overshoot is clamped to the limit before reversing.
                    EVVOZOGlobals.SrD.ZuschauerPos.Z += Math.Max(1, EVVOZOGlobals.CursorPos_Diff + (EVVOZOGlobals.Raumtiefe.Y - EVVOZOGlobals.Raumtiefe.X) / PPMobile.EVVOZO_Aufruf_Anz);

                    if (EVVOZOGlobals.SrD.ZuschauerPos.Z > EVVOZOGlobals.Raumtiefe.Y)
                    {
                        EVVOZOGlobals.SrD.ZuschauerPos.Z = EVVOZOGlobals.Raumtiefe.Y;
                        zPos_plus = false;
                    }

                    EVVOZOGlobals.SrD.ZuschauerB_v.Z = 1;
                }
                else
                {
                    EVVOZOGlobals.SrD.ZuschauerPos.Z -= Math.Max(1, EVVOZOGlobals.CursorPos_Diff + (EVVOZOGlobals.Raumtiefe.Y - EVVOZOGlobals.Raumtiefe.X) / PPMobile.EVVOZO_Aufruf_Anz);

                    if (EVVOZOGlobals.SrD.ZuschauerPos.Z < EVVOZOGlobals.Raumtiefe.X)
                    {
                        EVVOZOGlobals.SrD.ZuschauerPos.Z = EVVOZOGlobals.Raumtiefe.X;
                        zPos_plus = true;
                    }

                    EVVOZOGlobals.SrD.ZuschauerB_v.Z = -1;
                }
            }

            if (EVVOZOGlobals.Positionsmodus == (int)PositionsMode.Objekt_Mitnehmer && First != null)
            {
                // In Objekt_Mitnehmer mode the viewer rides on First, set back along Z by its
                // ceiling diameter, and looks along the vector that Rotation stored when drawing
                // First, so the view turns with that object.
                EVVOZOGlobals.SrD.ZuschauerPos = First.Pos;
                EVVOZOGlobals.SrD.ZuschauerPos.Z -= First.Kugel_d_Decke;
                EVVOZOGlobals.SrD.ZuschauerB_v = First_World_Vektor;
            }

            if (EVVOZOGlobals.Positionsmodus == (int)PositionsMode.Indiana_Jones_Posi)
            {
                // In Indiana_Jones_Posi mode the viewer is placed at the first corner of the
                // showroom polygon at depth 0, looking along +Z.
                var HzPos = new Point3D();
                HzPos.X = (int)EVVOZOGlobals.SrD.ShowraumPlg[0].X;
                HzPos.Y = (int)EVVOZOGlobals.SrD.ShowraumPlg[0].Y;
                HzPos.Z = 0;

                EVVOZOGlobals.SrD.ZuschauerPos = HzPos;
                EVVOZOGlobals.SrD.ZuschauerB_v.X = EVVOZOGlobals.SrD.ZuschauerB_v.Y = 0; EVVOZOGlobals.SrD.ZuschauerB_v.Z = 1;
            }


            // The listener is updated only while 3D sound output is active.
            if (EVVOZOGlobals.DSound != null && EVVOZOGlobals.DSound.DS_Ausg && EVVOZOGlobals.Klang3D)
            {
                //DirectSound-3D-Ausgabe

                Point3D HzPos;

                // The vector passed as HzPos is First.R when riding on First, otherwise the viewer
                // displacement of this pass.
                if (EVVOZOGlobals.Positionsmodus == (int)PositionsMode.Objekt_Mitnehmer && First != null)
                {
                    HzPos = First.R;
                }
                else
                {
                    HzPos.X = EVVOZOGlobals.SrD.ZuschauerPos.X - HzPos_alt.X;
                    HzPos.Y = EVVOZOGlobals.SrD.ZuschauerPos.Y - HzPos_alt.Y;
                    HzPos.Z = EVVOZOGlobals.SrD.ZuschauerPos.Z - HzPos_alt.Z;
                }

                Point3D HzVgl;//------------Ergänzung für den 3-dim. Ansatz mit DirectX 

                // A second orientation vector is derived from the view vector by moving its Z into
                // Y, and a negated Y (or a negated X when Y is 0) into Z: view (0,0,1) gives
                // (0,1,0).
                HzVgl.X = EVVOZOGlobals.SrD.ZuschauerB_v.X;
                HzVgl.Y = EVVOZOGlobals.SrD.ZuschauerB_v.Z;
                if (EVVOZOGlobals.SrD.ZuschauerB_v.Y != 0)
                {
                    HzVgl.Z = -EVVOZOGlobals.SrD.ZuschauerB_v.Y;
                }
                else
                {
                    HzVgl.Z = -EVVOZOGlobals.SrD.ZuschauerB_v.X;
                }

                EVVOZOGlobals.DSound.Direct3D_Listener(4, EVVOZOGlobals.Raumtiefe, PPMobile.EVVOZO_Aufruf_Anz, EVVOZOGlobals.SrD.ZuschauerPos, HzPos, EVVOZOGlobals.SrD.ZuschauerB_v, HzVgl);
            }

            //Showraum-Grafikaufbereitung

            neuer_Showraum = false;

            // neuer_Showraum is rebuilt here and read later by Ausgabe, Entfernen and
            // Bitmap_Grafikausgabe. Even without a redraw request, a moving show in mode 2 or with
            // room rotation rebuilds the showroom on every pass.
            if (Showraum_neu_zeichnen == 0 && EVVOZOGlobals.Kugel_v > 0 && (EVVOZOGlobals.Grafikausgabemodus == 2 || EVVOZOGlobals.Raumrotation))
            {
                neuer_Showraum = true;
                PPMobile.EVVOZOProcs.Showraum(neuer_Showraum, false);
            }
            else if (Showraum_neu_zeichnen > 0 || EVVOZOGlobals.neuer_Umgebungslichtwert || (EVVOZOGlobals.Showablauf && EVVOZOGlobals.Kugel_v > 0))
            {
                neuer_Showraum = true;

                // Only the value 2 sets the second Showraum argument; the value 1 and the other
                // triggers pass false.
                if (Showraum_neu_zeichnen == 2)
                {
                    PPMobile.EVVOZOProcs.Showraum(neuer_Showraum, true);
                }
                else
                {
                    PPMobile.EVVOZOProcs.Showraum(neuer_Showraum, false);
                }
            }
        }

        /// <summary>
        /// K -------------Klangausgabe
        /// </summary>
        private void Klangausgabe()
        {
            // For each node, the simple sound output takes precedence over 3D sound. Both helpers
            // read the cursor node, which this loop points at each node in turn.
            Kugel = First;
            while (Kugel != null)
            {
                if (EVVOZOGlobals.DSound != null && EVVOZOGlobals.DSound.Sound_Ausg)
                {
                    MM_Klang();
                }
                else if (EVVOZOGlobals.DSound != null && EVVOZOGlobals.DSound.DS_Ausg)
                {
                    DS_Play();
                }

                Kugel = Kugel.Next;
            }

            //bei First == null wird ein zusätzlicher Ton ausgegeben

            if (First == null && EVVOZOGlobals.DSound != null)
            {
                // With no nodes, sound 9 is played at half the size of KugelRect, as in the
                // constructor.
                var P3D = new Point3D();
                P3D.X = (EVVOZOGlobals.KugelRect.Right - EVVOZOGlobals.KugelRect.Left) / 2;
                P3D.Y = (EVVOZOGlobals.KugelRect.Bottom - EVVOZOGlobals.KugelRect.Top) / 2;
                P3D.Z = 0;
                var P3DNull = new Point3D();
                P3DNull.X = P3DNull.Y = P3DNull.Z = 0;
                EVVOZOGlobals.DSound.Sound_Play(9, false, false, true, P3D, P3DNull);
            }
        }

        /// <summary>
        /// MM - Klangausgabe ohne Raumposition
        /// </summary>
        private void MM_Klang()
        {
            // Plays non-positional sounds with a zero position and zero second vector, at most one
            // per node and pass. Blocker contact takes priority; otherwise wall codes 1 to 6 each
            // map to their own sound, and node-contact sound 1 plays only when no listed wall code
            // applies.
            Point3D P3D;
            P3D.X = P3D.Y = P3D.Z = 0;

            if (Kugel.Block)
            {
                EVVOZOGlobals.DSound.Sound_Play(8, false, false, true, P3D, P3D);
                return;//------------nicht weiter notwendig, ausgelöst durch Blocker
            }

            if (!Kugel.Kugel && Kugel.Wand == 0) return;

            switch (Kugel.Wand)
            {
                case 6:
                    EVVOZOGlobals.DSound.Sound_Play(3, false, false, true, P3D, P3D);
                    return;
                case 5:
                    EVVOZOGlobals.DSound.Sound_Play(6, false, false, true, P3D, P3D);
                    return;
                case 1:
                    EVVOZOGlobals.DSound.Sound_Play(4, false, false, true, P3D, P3D);
                    return;
                case 2:
                    EVVOZOGlobals.DSound.Sound_Play(5, false, false, true, P3D, P3D);
                    return;
                case 3:
                    EVVOZOGlobals.DSound.Sound_Play(2, false, false, true, P3D, P3D);
                    return;
                case 4:
                    EVVOZOGlobals.DSound.Sound_Play(7, false, false, true, P3D, P3D);
                    return;
            }

            if (Kugel.Kugel)
            {
                EVVOZOGlobals.DSound.Sound_Play(1, false, false, true, P3D, P3D);
            }
        }

        /// <summary>
        /// DS - DirectSound-3D-Ausgabe
        /// </summary>
        private void DS_Play()
        {
            // Plays positional sounds at the node's Pos with R. Unlike MM_Klang, the node-contact,
            // wall and blocker sounds can all play in the same pass.
            if (Kugel.Kugel)
            {
                EVVOZOGlobals.DSound.Sound_Play(1, false, false, false, Kugel.Pos, Kugel.R);
            }

            switch (Kugel.Wand)
            {
                case 6:
                    EVVOZOGlobals.DSound.Sound_Play(3, false, false, false, Kugel.Pos, Kugel.R);
                    break;
                case 5:
                    EVVOZOGlobals.DSound.Sound_Play(6, false, false, false, Kugel.Pos, Kugel.R);
                    break;
                case 1:
                    EVVOZOGlobals.DSound.Sound_Play(4, false, false, false, Kugel.Pos, Kugel.R);
                    break;
                case 2:
                    EVVOZOGlobals.DSound.Sound_Play(5, false, false, false, Kugel.Pos, Kugel.R);
                    break;
                case 3:
                    EVVOZOGlobals.DSound.Sound_Play(2, false, false, false, Kugel.Pos, Kugel.R);
                    break;
                case 4:
                    EVVOZOGlobals.DSound.Sound_Play(7, false, false, false, Kugel.Pos, Kugel.R);
                    break;
            }

            if (Kugel.Block)
            {
                EVVOZOGlobals.DSound.Sound_Play(8, false, false, false, Kugel.Pos, Kugel.R);
            }
        }

        /// <summary>
        /// K -------------Kugelausgabe auf Bitmap
        /// </summary>
        private void Bitmap_Grafikausgabe(object[] KgListe, int LIndex)
        {
            // Both rectangles start as a copy of last pass's area. On an exception DD_AusgabeRect
            // is restored from KgRectHz3, and in the full-area branch Kugel_RectHz keeps this
            // start value, which becomes the next pass's previous area.
            Rectangle KgRectHz3 = new Rectangle(DD_AusgabeRect.Location, DD_AusgabeRect.Size);//---------Notlösung für Fehlerfall
            Rectangle Kugel_RectHz = new Rectangle(DD_AusgabeRect.Location, DD_AusgabeRect.Size);//-------Notlösung für Fehlerfall

            try
            {
                // A new showroom or an empty list redraws the whole visible area: KugelRect, or
                // with room rotation the Spielfeld_d square centred in KugelRect.
                if (neuer_Showraum || LIndex < 0)
                {
                    //Showraum ungültig

                    if (!EVVOZOGlobals.Raumrotation)
                    {
                        DD_AusgabeRect = EVVOZOGlobals.KugelRect; //---------Ausgabefenster entspricht Showraum
                    }
                    else
                    {
                        DD_AusgabeRect = new Rectangle(EVVOZOGlobals.KugelRect.Left + (EVVOZOGlobals.KugelRect.Width / 2 - EVVOZOGlobals.Spielfeld_d / 2), EVVOZOGlobals.KugelRect.Top + (EVVOZOGlobals.KugelRect.Height / 2 - EVVOZOGlobals.Spielfeld_d / 2), EVVOZOGlobals.Spielfeld_d, EVVOZOGlobals.Spielfeld_d);//--------mit Raumrotation ist aufgrund Zuschauerposition die gesamte Feldgröße im Showraum sichtbar
                    }
                }
                else
                {
                    Rectangle KgRect = new Rectangle();//--------------Grafikausgabefläche ermitteln
                    bool Hz_Merker = true;

                    // Otherwise the area is the union of all visible node squares, plus the
                    // blocker.
                    for (var z = LIndex; z >= 0; z--)
                    {
                        Kugel = (PPMKUGEL)KgListe[z];

                        if (Kugel.Ausgeben)
                        {
                            KgRect.X = Kugel.GrafikPos.X;
                            KgRect.Y = Kugel.GrafikPos.Y;
                            KgRect.Width = Kugel.Dm;
                            KgRect.Height = Kugel.Dm;

                            if (Hz_Merker)
                            {
                                Kugel_RectHz = KgRect;
                                Hz_Merker = false;
                            }
                            else
                            {
                                Kugel_RectHz = Rectangle.Union(Kugel_RectHz, KgRect);
                            }
                        }
                    }

                    if (EVVOZOGlobals.Mit_Blocker)
                    {
                        //zusätzlich Blocker berücksichtigen
                        KgRect.X = EVVOZOGlobals.Blocker_Pos.X;
                        KgRect.Y = EVVOZOGlobals.Blocker_Pos.Y;
                        KgRect.Width = EVVOZOGlobals.BlGr.X;
                        KgRect.Height = EVVOZOGlobals.BlGr.Y;
                        Kugel_RectHz = Rectangle.Union(Kugel_RectHz, KgRect);
                    }

                    // Uniting with last pass's area makes the copied background also cover where
                    // nodes were drawn before: a previous area of (100,100,40,40) and a node now
                    // at (120,110) of size 40 give (100,100,60,50).
                    DD_AusgabeRect = Rectangle.Union(Kugel_RectHz, DD_AusgabeRect);//------------Ausgaberectangle aus letztem und evtl. eigenem ermitteln, damit auch alle evtl. vorher ---------vermerkten Punkte gelöscht werden bzw. der Ausgabebereich nicht laufend kleiner wird
                }

                //vorbereiten für Löschen

                if (DD_Ausgabebitmap != null)
                {
                    DD_Ausgabebitmap.Dispose();
                    DD_Ausgabebitmap = null;
                }
                if (DD_Ausgabegrafik != null)
                {
                    DD_Ausgabegrafik.Dispose();
                    DD_Ausgabegrafik = null;
                }

                // A fresh off-screen bitmap the size of the area is made on each pass and filled
                // with the matching part of BasisBitmap.
                DD_Ausgabebitmap = new Bitmap(DD_AusgabeRect.Width, DD_AusgabeRect.Height);//---Maximum-Rectangle jeder Kugel ist das Maximum-Rectangle der gesamten Ausgabefläche
                DD_Ausgabegrafik = Graphics.FromImage(DD_Ausgabebitmap);

                var DD_AusgabeBildattribute = new ImageAttributes();

                Rectangle DD_Ausgabebitmapfenster = new Rectangle();
                DD_Ausgabebitmapfenster.X = 0;
                DD_Ausgabebitmapfenster.Y = 0;
                DD_Ausgabebitmapfenster.Width = DD_AusgabeRect.Width;
                DD_Ausgabebitmapfenster.Height = DD_AusgabeRect.Height;

                DD_Ausgabegrafik.DrawImage(BGlobals.BasisBitmap, DD_Ausgabebitmapfenster, DD_AusgabeRect.Left, DD_AusgabeRect.Top, DD_AusgabeRect.Width, DD_AusgabeRect.Height, GraphicsUnit.Pixel, DD_AusgabeBildattribute);

                //Rotation 
                Rotation_MT(EVVOZOGlobals.MT_Ablauf, KgListe, LIndex);

                //Grafikausgabe laut KgListe
                for (var z = LIndex; z >= 0; z--)
                {
                    // Nodes are drawn from the farthest entry to the nearest, with white keyed out
                    // as transparent; Rotation_MT has just redrawn each listed node's BmKugel on a
                    // white ground.
                    Kugel = (PPMKUGEL)KgListe[z];

                    if (Kugel.Ausgeben)
                    {
                        DD_Ausgabebitmapfenster.X = Kugel.GrafikPos.X - DD_AusgabeRect.Left;
                        DD_Ausgabebitmapfenster.Y = Kugel.GrafikPos.Y - DD_AusgabeRect.Top;
                        DD_Ausgabebitmapfenster.Width = Kugel.Dm;
                        DD_Ausgabebitmapfenster.Height = Kugel.Dm;

                        DD_AusgabeBildattribute.SetColorKey(Color.White, Color.White);
                        DD_Ausgabegrafik.DrawImage(Kugel.BmKugel, DD_Ausgabebitmapfenster, 0, 0, Kugel.Dm, Kugel.Dm, GraphicsUnit.Pixel, DD_AusgabeBildattribute);
                    }
                }

                if (EVVOZOGlobals.Mit_Blocker)
                {
                    DD_Ausgabebitmapfenster.X = EVVOZOGlobals.Blocker_Pos.X - DD_AusgabeRect.Left;
                    DD_Ausgabebitmapfenster.Y = EVVOZOGlobals.Blocker_Pos.Y - DD_AusgabeRect.Top;
                    DD_Ausgabebitmapfenster.Width = EVVOZOGlobals.BlGr.X;
                    DD_Ausgabebitmapfenster.Height = EVVOZOGlobals.BlGr.Y;
                    DD_Ausgabegrafik.FillRectangle(EVVOZOGlobals.HatchBrush, DD_Ausgabebitmapfenster);
                }

                if (EVVOZOGlobals.SynchronSignal) //-----------------ca. 1/60 Sek. vor vertikalem Strahlrücklauf
                {
                    EVVOZOGlobals.DDraw.WfVertRetrace();
                }

                DD_AusgabeBildattribute.ClearColorKey();
                // The color key is cleared so that white in the composed frame is copied to the
                // screen unchanged.
                BGlobals.GDIPlus.DrawImage(DD_Ausgabebitmap, DD_AusgabeRect, 0, 0, DD_AusgabeRect.Width, DD_AusgabeRect.Height, GraphicsUnit.Pixel, DD_AusgabeBildattribute);

                // The next pass starts from only this pass's node area, so its union covers both
                // the old and the new node positions.
                DD_AusgabeRect = Kugel_RectHz;
            }
            catch (Exception ex)
            {
                DD_AusgabeRect = KgRectHz3;

                BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
            }
        }

        /// <summary>
        /// K -------------Rotationsverfahren
        /// </summary>
        private void Rotation_MT(bool MT_Ablauf, object[] KgListe, int LIndex)
        {
            // An empty list draws nothing; otherwise Rotation_seriell redraws every listed node in
            // turn.
            if (LIndex < 0)
            {
                return;
            }

            Rotation_seriell(KgListe, LIndex);
        }

        private void Rotation_seriell(object[] KgListe, int LIndex)
        {
            // Walks KgListe from the last entry down to 0. Each node's BmKugel is cleared to
            // white, the color the output methods key out, before Rotation draws into it, and the
            // Graphics is released after each node.
            while (LIndex >= 0)
            {
                Kugel = (PPMKUGEL)KgListe[LIndex];
                HzGrBitmap = Graphics.FromImage(Kugel.BmKugel);
                HzGrBitmap.Clear(Color.White);
                Rotation(Kugel, HzGrBitmap);
                HzGrBitmap.Dispose();
                HzGrBitmap = null;

                LIndex--;
            }
        }

        /// <summary>
        /// K -------------Kugelobjekt zeichnen und Drehwinkel fortschreiben
        /// </summary>
        private void Rotation(PPMKUGEL EVVOZOKugel, Graphics KgGrBitmap)
        {
            try
            {
                // jco is true for a node whose Konstruktor bit 0 is still set (it is cleared at
                // the end of this call) or when a new rotation axis was requested. Such nodes are
                // drawn even when hidden and get their rotation factors recomputed.
                bool jco = ((EVVOZOKugel.Konstruktor & 0b01) != 0 || EVVOZOGlobals.Neue_Drehachse);

                if (EVVOZOKugel.Ausgeben || jco)
                {
                    // Depth value derived from the node's diameter step: Raumtiefe.Y 1000 with 105
                    // steps gives 1000 at index 0, 1000 - 52000/104 = 500 at index 52, and 0 at
                    // index 104.
                    int kof = EVVOZOGlobals.Raumtiefe.Y - EVVOZOKugel.MemDCIndex * EVVOZOGlobals.Raumtiefe.Y / (Kgform_BmAnz - 1);

                    // Draws the object whose number belongs to the node's form at Dm by Dm; the
                    // call may update Drehrichtung and returns a direction vector in xvp.
                    PPMobile.EVVOZODrawObj_MT.Draw_Objekt(EVVOZOGlobals.MT_Ablauf, EVVOZOKugel, EVVOZOGlobals.int_Arithmetik, KgGrBitmap, null, Objekt_Nr[EVVOZOKugel.Kugelform], new Point(EVVOZOKugel.Dm, EVVOZOKugel.Dm), jco, EVVOZOKugel.Rotat_Winkel, kof, EVVOZOGlobals.KugelRect, ref EVVOZOKugel.Drehrichtung, EVVOZOGlobals.Drehachse, out var xvp);

                    // Only First's vector is kept, for the Objekt_Mitnehmer view.
                    if (EVVOZOKugel == First)
                    {
                        First_World_Vektor = xvp;
                    }
                }

                if (EVVOZOGlobals.Neue_Rotation || jco)
                {
                    // The base factor is Rotation times 1.571 (about π/2), split per axis by
                    // Drehrichtung and optionally scaled by the node's own random factor.
                    EVVOZOKugel.RfBasisbetrag = EVVOZOGlobals.Rotation * 1.571f;
                    EVVOZOKugel.Rotationsfaktor.X = EVVOZOKugel.RfBasisbetrag * EVVOZOKugel.Drehrichtung.X;
                    EVVOZOKugel.Rotationsfaktor.Y = EVVOZOKugel.RfBasisbetrag * EVVOZOKugel.Drehrichtung.Y;
                    EVVOZOKugel.Rotationsfaktor.Z = EVVOZOKugel.RfBasisbetrag * EVVOZOKugel.Drehrichtung.Z;

                    if (EVVOZOGlobals.Rotat_Zufall)
                    {
                        EVVOZOKugel.Rotationsfaktor.X *= EVVOZOKugel.Rotat_random;
                        EVVOZOKugel.Rotationsfaktor.Y *= EVVOZOKugel.Rotat_random;
                        EVVOZOKugel.Rotationsfaktor.Z *= EVVOZOKugel.Rotat_random;
                    }
                }

                // Each angle advances by its factor divided by EVVOZO_Aufruf_Anz and is folded
                // back into ±6.283 (about 2π): 7.0 becomes 0.717, and -13.0 becomes -0.434.
                EVVOZOKugel.Rotat_Winkel.X += EVVOZOKugel.Rotationsfaktor.X / PPMobile.EVVOZO_Aufruf_Anz;
                if (EVVOZOKugel.Rotat_Winkel.X > 0)
                {
                    while (EVVOZOKugel.Rotat_Winkel.X > 6.283f)
                    {
                        EVVOZOKugel.Rotat_Winkel.X -= 6.283f;
                    }
                }
                if (EVVOZOKugel.Rotat_Winkel.X < 0)
                {
                    while (EVVOZOKugel.Rotat_Winkel.X < -6.283f)
                    {
                        EVVOZOKugel.Rotat_Winkel.X += 6.283f;
                    }
                }

                EVVOZOKugel.Rotat_Winkel.Y += EVVOZOKugel.Rotationsfaktor.Y / PPMobile.EVVOZO_Aufruf_Anz;
                if (EVVOZOKugel.Rotat_Winkel.Y > 0)
                {
                    while (EVVOZOKugel.Rotat_Winkel.Y > 6.283f)
                    {
                        EVVOZOKugel.Rotat_Winkel.Y -= 6.283f;
                    }
                }
                if (EVVOZOKugel.Rotat_Winkel.Y < 0)
                {
                    while (EVVOZOKugel.Rotat_Winkel.Y < -6.283f)
                    {
                        EVVOZOKugel.Rotat_Winkel.Y += 6.283f;
                    }
                }

                EVVOZOKugel.Rotat_Winkel.Z += EVVOZOKugel.Rotationsfaktor.Z / PPMobile.EVVOZO_Aufruf_Anz;
                if (EVVOZOKugel.Rotat_Winkel.Z > 0)
                {
                    while (EVVOZOKugel.Rotat_Winkel.Z > 6.283f)
                    {
                        EVVOZOKugel.Rotat_Winkel.Z -= 6.283f;
                    }
                }
                if (EVVOZOKugel.Rotat_Winkel.Z < 0)
                {
                    while (EVVOZOKugel.Rotat_Winkel.Z < -6.283f)
                    {
                        EVVOZOKugel.Rotat_Winkel.Z += 6.283f;
                    }
                }

                // The mask int.MaxValue - 1 clears bit 0 and also the sign bit. Once bit 0 is
                // gone, later calls no longer force the draw and factor setup on its account.
                EVVOZOKugel.Konstruktor &= int.MaxValue - 0b01;//-------Bit 0 zurücksetzen
            }
            catch (Exception ex)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
            }
        }

        /// <summary>
        /// K -------------Kugelausgabe auf Basisbitmap
        /// </summary>
        private void Basisbitmap_Grafikausgabe(object[] KgListe, int LIndex)
        //--------------alle Kugelbitmaps sequenziell auf Basis-
        //----------------Bitmap ausgeben - Zeitaufwendig ------
        //-------------bei Grafikausgabemodus = 2 dann CR auf----
        //-----------------Hintergrund der Kugelbewegung---------
        {
            Rectangle Kugel_RectHz;
            Kugel_RectHz = default(Rectangle);

            int z;

            // Nodes and the blocker are painted straight into BasisBitmap, so they remain part of
            // the image that other methods copy from as background. Afterwards, the Spielfeld_d
            // square centred in KugelRect is copied from BasisBitmap to the screen.
            Graphics BasisGr = Graphics.FromImage(BGlobals.BasisBitmap);

            try
            {
                ImageAttributes KugelBildattribute = new ImageAttributes();

                Rotation_MT(EVVOZOGlobals.MT_Ablauf, KgListe, LIndex);

                for (z = LIndex; z >= 0; z--)
                {
                    Kugel = (PPMKUGEL)KgListe[z];

                    if (Kugel.Ausgeben)
                    {
                        Kugel_RectHz.X = Kugel.GrafikPos.X;
                        Kugel_RectHz.Y = Kugel.GrafikPos.Y;
                        Kugel_RectHz.Width = Kugel.Dm;
                        Kugel_RectHz.Height = Kugel.Dm;

                        KugelBildattribute.SetColorKey(Color.White, Color.White);//--------------für jede Kugel weiß in Durchsichtigkeit
                        BasisGr.DrawImage(Kugel.BmKugel, Kugel_RectHz, 0, 0, Kugel.Dm, Kugel.Dm, GraphicsUnit.Pixel, KugelBildattribute);
                    }
                }

                if (EVVOZOGlobals.Mit_Blocker)
                {
                    Kugel_RectHz.X = EVVOZOGlobals.Blocker_Pos.X;
                    Kugel_RectHz.Y = EVVOZOGlobals.Blocker_Pos.Y;
                    Kugel_RectHz.Width = EVVOZOGlobals.BlGr.X;
                    Kugel_RectHz.Height = EVVOZOGlobals.BlGr.Y;

                    BasisGr.FillRectangle(EVVOZOGlobals.HatchBrush, Kugel_RectHz);
                }

                if (EVVOZOGlobals.SynchronSignal) //-----------------ca. 1/60 Sek. vor vertikalem Strahlrücklauf
                {
                    EVVOZOGlobals.DDraw.WfVertRetrace();
                }

                Kugel_RectHz.X = EVVOZOGlobals.KugelRect.X + (EVVOZOGlobals.KugelRect.Width / 2 - EVVOZOGlobals.Spielfeld_d / 2);
                Kugel_RectHz.Y = EVVOZOGlobals.KugelRect.Y + (EVVOZOGlobals.KugelRect.Height / 2 - EVVOZOGlobals.Spielfeld_d / 2);
                Kugel_RectHz.Size = new Size(EVVOZOGlobals.Spielfeld_d, EVVOZOGlobals.Spielfeld_d);

                BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, Kugel_RectHz, Kugel_RectHz, GraphicsUnit.Pixel);
            }
            catch (Exception ex)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
            }
            finally
            {
                // The Graphics over BasisBitmap is released even when drawing fails.
                BasisGr.Dispose();
            }
        }

        /// <summary>
        /// K -------------Kugelausgabe auf Bildschirm
        /// </summary>
        private void Bildschirm_Grafikausgabe(int LIndex, object[] KgListe)
        {
            try
            {
                int z;

                ImageAttributes KugelBildattribute = new ImageAttributes();

                // Rotation_MT first refreshes all node bitmaps, and the wait for vertical retrace
                // happens once before the per-node loop, not before each blit.
                Rotation_MT(EVVOZOGlobals.MT_Ablauf, KgListe, LIndex);

                if (EVVOZOGlobals.SynchronSignal) //-----------------ca. 1/60 Sek. vor vertikalem Strahlrücklauf
                {
                    EVVOZOGlobals.DDraw.WfVertRetrace();
                }
                for (z = LIndex; z >= 0; z--)
                {
                    Kugel = (PPMKUGEL)KgListe[z];

                    // For each node, farthest first, Bitmap_Ueberlagerung composes a patch
                    // covering its old and new squares, which is then copied to the screen at
                    // AusgabeBmRect. The full list is passed every time, so the work grows with
                    // the square of the node count.
                    Bitmap_Ueberlagerung(LIndex, KgListe);//-----------Überlagerungsbitmap

                    if (Kugel.BmAusgabe != null)
                    {
                        BGlobals.GDIPlus.DrawImage(Kugel.BmAusgabe, Kugel.AusgabeBmRect, 0, 0, Kugel.AusgabeBmRect.Width, Kugel.AusgabeBmRect.Height, GraphicsUnit.Pixel, KugelBildattribute);
                    }
                }
            }
            catch (Exception ex)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
            }
        }

        /// <summary>
        /// K -------------Bitmap für Kugelausgabe auf Bildschirm
        /// </summary>
        private void Bitmap_Ueberlagerung(int LIndex, object[] KgListe)
        {
            // Builds, for the cursor node, a patch bitmap BmAusgabe at AusgabeBmRect that
            // reproduces the screen around the node after its move. Every list entry has Ausgeben
            // or Loeschen set, so at least one of the two squares below is non-empty.
            PPMKUGEL LSchl;
            Rectangle KugelRect = new Rectangle(), Kugel_UeberlagerungsRect = new Rectangle(), KugelBsl_RectHz = new Rectangle(), Kug_RectHz = new Rectangle();
            ImageAttributes KugelBildattribute = new ImageAttributes();

            bool Neuer = true;

            // sitzt die Kugel oder wird die Kugel gelöscht

            if (Kugel.Loeschen)
            {
                // The old square uses the previous position, and the previous diameter when
                // DmNeuMerker shows a size change.
                if (Kugel.DmNeuMerker)
                {
                    Kugel_UeberlagerungsRect.X = Kugel.GrafikPosAlt.X;
                    Kugel_UeberlagerungsRect.Y = Kugel.GrafikPosAlt.Y;
                    Kugel_UeberlagerungsRect.Width = Kugel.DmAlt;
                    Kugel_UeberlagerungsRect.Height = Kugel.DmAlt;
                }
                else
                {
                    Kugel_UeberlagerungsRect.X = Kugel.GrafikPosAlt.X;
                    Kugel_UeberlagerungsRect.Y = Kugel.GrafikPosAlt.Y;
                    Kugel_UeberlagerungsRect.Width = Kugel.Dm;
                    Kugel_UeberlagerungsRect.Height = Kugel.Dm;
                }
            }

            //sitzt die Kugel oder wurde die Kugel gelöscht - Postion ist sowieso im letzten Rectangle mit drin

            if (Kugel.Ausgeben)
            {
                KugelRect.X = Kugel.GrafikPos.X;
                KugelRect.Y = Kugel.GrafikPos.Y;
                KugelRect.Width = Kugel.Dm;
                KugelRect.Height = Kugel.Dm;

                // A node that is only shown takes its new square as the old one, and a node that
                // is only erased takes its old square as the new one. Otherwise the empty default
                // rectangle at (0,0) would stretch the union to the origin.
                if (!Kugel.Loeschen)
                {
                    Kugel_UeberlagerungsRect = KugelRect;
                }
            }
            else
            {
                KugelRect = Kugel_UeberlagerungsRect;
            }

            // Example: an old square of (50,50,30,30) and a new one of (60,55,30,30) give a patch
            // of (50,50,40,35).
            Rectangle AusgabeBitmapRect_Hz = Rectangle.Union(KugelRect, Kugel_UeberlagerungsRect);//--------regionale Ausgabe von Kugelfeldern

            //////////////////////////// Überlagerungsbitmap ///////////////

            Rectangle UeberlagerungsFenster = new Rectangle();

            Kugel.AusgabeBmRect = AusgabeBitmapRect_Hz;

            if (Kugel.BmAusgabe != null)
            {
                Kugel.BmAusgabe.Dispose();
            }
            Kugel.BmAusgabe = new Bitmap(AusgabeBitmapRect_Hz.Width, AusgabeBitmapRect_Hz.Height);
            HzGrBitmap = Graphics.FromImage(Kugel.BmAusgabe);

            UeberlagerungsFenster.X = UeberlagerungsFenster.Y = 0;
            UeberlagerungsFenster.Width = AusgabeBitmapRect_Hz.Width;
            UeberlagerungsFenster.Height = AusgabeBitmapRect_Hz.Height;

            // The patch starts as the matching background area from BasisBitmap.
            HzGrBitmap.DrawImage(BGlobals.BasisBitmap, UeberlagerungsFenster, AusgabeBitmapRect_Hz.X, AusgabeBitmapRect_Hz.Y, AusgabeBitmapRect_Hz.Width, AusgabeBitmapRect_Hz.Height, GraphicsUnit.Pixel, KugelBildattribute);

            // Entries are walked from farthest to nearest, matching the screen loop. Farther nodes
            // (Neuer still true) are already on screen at their new place and are drawn there if
            // shown. Nearer nodes are not redrawn yet, so they are drawn at their old place, with
            // their old bitmap after a size change, if they were shown last frame.
            for (; LIndex >= 0; LIndex--)
            {
                LSchl = (PPMKUGEL)KgListe[LIndex];

                // The node's own square is drawn at its new place only if it is still shown;
                // otherwise only background remains there, which erases it.
                if (LSchl == Kugel)//----------bei der eigenen Kugel Ausgabe der neuen Position 
                {
                    Neuer = false;

                    if (Kugel.Ausgeben)
                    {
                        KugelBsl_RectHz.X = KugelRect.Left - AusgabeBitmapRect_Hz.Left;
                        KugelBsl_RectHz.Y = KugelRect.Top - AusgabeBitmapRect_Hz.Top;
                        KugelBsl_RectHz.Width = KugelRect.Width;
                        KugelBsl_RectHz.Height = KugelRect.Height;

                        KugelBildattribute.SetColorKey(Color.White, Color.White);//------weiß in Durchsichtigkeit
                        HzGrBitmap.DrawImage(Kugel.BmKugel, KugelBsl_RectHz, 0, 0, KugelRect.Width, KugelRect.Height, GraphicsUnit.Pixel, KugelBildattribute);
                    }
                }
                else
                {
                    //-------Für die Kugeln die sich im Rectangle befinden zusätzliche Hintergrundstransparenz-Bitmap

                    if (Neuer)
                    {
                        Kug_RectHz.X = LSchl.GrafikPos.X;
                        Kug_RectHz.Y = LSchl.GrafikPos.Y;
                        Kug_RectHz.Width = LSchl.Dm;
                        Kug_RectHz.Height = LSchl.Dm;
                    }
                    else if (LSchl.DmNeuMerker)
                    {
                        Kug_RectHz.X = LSchl.GrafikPosAlt.X;
                        Kug_RectHz.Y = LSchl.GrafikPosAlt.Y;
                        Kug_RectHz.Width = LSchl.DmAlt;
                        Kug_RectHz.Height = LSchl.DmAlt;
                    }
                    else
                    {
                        Kug_RectHz.X = LSchl.GrafikPosAlt.X;
                        Kug_RectHz.Y = LSchl.GrafikPosAlt.Y;
                        Kug_RectHz.Width = LSchl.Dm;
                        Kug_RectHz.Height = LSchl.Dm;
                    }

                    // Strict overlap test, so squares that only touch at an edge are skipped.
                    if (AusgabeBitmapRect_Hz.Left < Kug_RectHz.Right && AusgabeBitmapRect_Hz.Right > Kug_RectHz.Left && AusgabeBitmapRect_Hz.Top < Kug_RectHz.Bottom && AusgabeBitmapRect_Hz.Bottom > Kug_RectHz.Top)
                    {
                        //Sichtbarkeiten der Kugelflächen in das Überlagerungsbild weiß 
                        //einfärben bei den Kugeln, die noch gebraucht werden, aber aktuell keine grafische Position haben

                        if ((Neuer && LSchl.Ausgeben) || (!Neuer && LSchl.Loeschen))
                        {
                            KugelBsl_RectHz.X = Kug_RectHz.Left - AusgabeBitmapRect_Hz.Left;
                            KugelBsl_RectHz.Y = Kug_RectHz.Top - AusgabeBitmapRect_Hz.Top;
                            KugelBsl_RectHz.Width = Kug_RectHz.Width;
                            KugelBsl_RectHz.Height = Kug_RectHz.Height;

                            if (Neuer || (!Neuer && !LSchl.DmNeuMerker))
                            {
                                KugelBildattribute.SetColorKey(Color.White, Color.White);
                                HzGrBitmap.DrawImage(LSchl.BmKugel, KugelBsl_RectHz, 0, 0, Kug_RectHz.Width, Kug_RectHz.Height, GraphicsUnit.Pixel, KugelBildattribute);
                            }
                            else
                            {
                                KugelBildattribute.SetColorKey(Color.White, Color.White);
                                HzGrBitmap.DrawImage(LSchl.BmKugelAlt, KugelBsl_RectHz, 0, 0, Kug_RectHz.Width, Kug_RectHz.Height, GraphicsUnit.Pixel, KugelBildattribute);
                            }
                        }
                    }
                }
            }

            HzGrBitmap.Dispose();
            HzGrBitmap = null;
        }

        /// <summary>
        /// K -------------Kugelausgabe auf Bildschirm / Bitmaps Ende
        /// </summary>
        private void Grafikausgabe_Ende()
        {
            // Releases the patch bitmap of every node and sets it to null; the cursor ends at
            // null.
            Kugel = First;
            while (Kugel != null)
            {
                if (Kugel.BmAusgabe != null)
                {
                    Kugel.BmAusgabe.Dispose();
                    Kugel.BmAusgabe = null;
                }

                Kugel = Kugel.Next;
            }
        }
    }
}
