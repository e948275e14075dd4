/*
 * Runs a chain of BLEKUGEL balls one frame per Ausgabe call. Each call removes finished or surplus
 * balls, advances every ball, may redraw the show room and place a DirectSound 3D listener, sorts
 * balls and overlapping stones by depth, plays sounds, draws in one of three output modes, pauses,
 * and appends a new ball after enough seconds without blocker contact. The constructor builds
 * per-form diameter tables and object numbers (Init_Kugelform, then Kugelform) before it creates
 * the first ball. The field Kugel is a shared cursor: Entfernen, DS_KlangPos, MM_Klang, DS_Play
 * and Bitmap_Ueberlagerung act on whatever ball it points to, so callers set it first. Sortieren
 * fills an object array with the nearest entry at index 0 and returns its last used index, and
 * every drawing method walks that array downward to paint from far to near.
 */
using System;
using System.Linq;
using System.Media;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using zenraTra;
using Point3D = zenraTra.BASIS_GLOBALS.Point3D;

namespace BLE
{
    // ###################################################################
    // ################# Kugelverwaltung der BLE-Benen ###################
    // ###################################################################

    [CLSCompliant(true)]
    public class BLEKUGELVERW
    {
        // ================================================
        // ======================= Basis ==================
        // ================================================

        #region Felder
        readonly BASIS_GLOBALS BGlobals;                    // Basisvariablenverwaltung
        /// <summary>
        /// Settings shared with the rest of the BLE code; this class reads it and also writes back
        /// to it (KgGrvariabel, Kugel_d_min, Neue_Drehachse, Neue_Rotation).
        /// </summary>
        readonly BLOCKER_GLOBALS BLEGlobals;                // BLE-Variablenverwaltung
        /// <summary>
        /// Supplies the stone wall (Mauer), the seconds and call counters, the pause marker, the
        /// BLEGrafik helper and the draw object used by Rotation.
        /// </summary>
        public BLOCKER BLEbenen;                            // Basisdatenverwaltung

        public BLEKUGELZSST BLEKgZsst;                      // BLE-Zusatzssteuerung
        /// <summary>
        /// Graphics of BGlobals.FormPanel; every output mode ends by painting onto it, and
        /// Entfernen erases removed balls through it.
        /// </summary>
        public Graphics GDIPlus;                            // GDI+ Definition der Grafikoberfläche

        /// <summary>
        /// Head of the singly linked chain; null only after the last ball is removed. New balls are
        /// appended at the tail, so First is always the oldest ball.
        /// </summary>
        public BLEKUGEL First;                              // Zeiger auf die 1. Kugel
        /// <summary>
        /// Set by the constructor and by Ausgabe when they catch an exception; nothing here resets
        /// it.
        /// </summary>
        public bool Fehler;                                 // zeigt an, dass beim Aufruf der BLE ein Fehler aufgetreten ist

        /// <summary>
        /// Shared cursor into the chain. Several private methods act on the ball it points to
        /// instead of taking a parameter, and the loops here leave it at null or at the last ball
        /// handled, so set it before calling them.
        /// </summary>
        private BLEKUGEL Kugel;                             // Zeiger für das Durchhangeln durch die Kugelkette

        /// <summary>
        /// Last BLEbenen.BLE_Sekunden value seen by Ausgabe; a change marks the start of a new
        /// second.
        /// </summary>
        private int HzSekunden;                             // Hilfsvariable für die Erfassung eines neuen Sekundenbeginns
        /// <summary>
        /// Form index of the most recently created ball, 0..Kugelform_Anz-1; the first ball takes
        /// 0, each later ball the next index, wrapping to 0.
        /// </summary>
        private int Kgform;                                 // aktuelles Kugelkonstruktionsarray
        /// <summary>
        /// Recomputed in each Ausgabe call: true if any ball reported Block during Daten.
        /// </summary>
        private bool Kugel_an_Blocker;                      // Kugel(n) berühren den Blocker
        /// <summary>
        /// True in a frame in which the whole show room was redrawn; the drawing methods then
        /// rebuild the full KugelRect instead of patching changed areas. Sortieren can also set it
        /// in screen mode.
        /// </summary>
        private bool neuer_Showraum;                        // neuer Showraum wird ausgegeben
        /// <summary>
        /// Whole seconds since the last new ball or the last frame with blocker contact; reaching
        /// the threshold in Ausgabe adds a ball.
        /// </summary>
        private int Sek_ohne_Blocker;                       // Sekunden ohne Kugel am Blocker
        /// <summary>
        /// Number of ball forms, 1..8, fixed by Init_Kugelform; length of every per-form array.
        /// </summary>
        private int Kugelform_Anz;                          // Anzahl der Arrayelemente für Kugelformdaten

        /// <summary>
        /// Pause in ms passed to Arbeitsthread_pausieren after a frame; starts at 15 and is
        /// adjusted by Wartezeit.
        /// </summary>
        private int SleepTime;                              // vorgegebene Wartezeit in ms
        /// <summary>
        /// Fraction of pending SleepTime corrections; its whole part moves into SleepTime on each
        /// Wartezeit call.
        /// </summary>
        private float ST_Add;                               // SleepTime-Korrekturwert

        /// <summary>
        /// Position of the ball last passed through DS_KlangPos, used by DS_Play and by the
        /// listener in position mode 4.
        /// </summary>
        private Point3D DS_KugelPos;                        // DirectSound-Listener Positionsdaten/Startpunkte für DS-Berechnungen
        /// <summary>
        /// Offset sent with the ball position, taken from the ball's R.
        /// </summary>
        private Point3D DS_KugelPosVersatz;
        /// <summary>
        /// Blocker position and offset, used for the blocker sound and for the listener in position
        /// mode 5.
        /// </summary>
        private Point3D DS_BlockerPos;
        private Point3D DS_BlockerPosVersatz;

        /// <summary>
        /// Temporary Graphics over a ball bitmap; created and disposed inside Rotation_seriell and
        /// Bitmap_Ueberlagerung, null between calls.
        /// </summary>
        private Graphics HzGrBitmap;                        // Hilfs-Grafikbitmap, Rotationsverwaltung
        /// <summary>
        /// Off-screen frame for bitmap mode and for full redraws in screen mode; replaced by a new
        /// bitmap of the needed size each time it is rebuilt.
        /// </summary>
        private Bitmap DD_Ausgabebitmap;                    // Ausgabebitmap für DD-Grafik
        private Graphics DD_Ausgabegrafik;
        /// <summary>
        /// Bitmap mode: area painted in the previous frame. The next frame unites it with the new
        /// object area so that old ball images are covered with background.
        /// </summary>
        private Rectangle DD_AusgabeRect;
        /// <summary>
        /// Screen mode: where the blocker was drawn last, so that its old image can be covered from
        /// BasisBitmap before the new one is drawn.
        /// </summary>
        private Point3D Blocker_AusgPos;                    // Ausgabeposition des Blockers
        /// <summary>
        /// Front vector of the first ball after its last rotation; starts as (0,0,1) and orients
        /// the listener in position mode 4.
        /// </summary>
        private Point3D First_World_Vektor;
        #endregion

        /// <summary>
        /// Diameter steps per form, 420 / Kugelform_Anz: 3 forms give 140 steps, 8 forms give 52.
        /// </summary>
        public int Kgform_BmAnz;                            // Anzahl der Kugelformen
        /// <summary>
        /// KgDm[form][step]: diameter for each step, rising linearly from the form's base size to
        /// about its Kugel_d_Decke_Arr value.
        /// </summary>
        public int[][] KgDm;                                // Kugelgrößenwerte zu den Werten in Kugel_d_Decke_Arr[]
        /// <summary>
        /// Largest entry of Kugel_d_Decke_Arr and never below Kugel_d_min; passed to every new
        /// ball.
        /// </summary>
        public int Kugel_d_Decke_max;                       // größtes Kugelmaß innerhalb der Kugel_d_Decke_Arr[]
        /// <summary>
        /// Number of balls in the chain; kept in step with it by the append code in Ausgabe and by
        /// Entfernen.
        /// </summary>
        public int Kugel_Anz;                               // Anzahl vorhandener Kugeln
        /// <summary>
        /// Object number drawn for each form; Objektnummer gives the possible ranges.
        /// </summary>
        public int[] Objekt_Nr;                             // verwendetes Kugelformobjekt

        /// <summary>
        /// Upper diameter for each form: the base size scaled by Raumfaktor*0.6+1.
        /// </summary>
        private int[] Kugel_d_Decke_Arr;                    // Kugelmaße zu jeder Formgebung

        #region Konstruktion/Destruktion
        //*************************************
        // BLE-Konstruktion für 2D-Kugelbenen
        //*************************************
        // Übergabeparameter
        //       BasisGlobals ... Referenz- BasisGlobals
        //       BLEbenenGlobals ... BLE referenz-Globals
        //       BLE ... Basiscalc-Datenbasis
        public BLEKUGELVERW(BASIS_GLOBALS BasisGlobals, BLOCKER_GLOBALS BLEbenenGlobals, BLOCKER BLE)
        {
            // Assigned before the try block so that the catch can still use BGlobals for the
            // message and the log.
            BGlobals = BasisGlobals;
            BLEGlobals = BLEbenenGlobals;
            BLEbenen = BLE;

            try
            {
                First = null;                                                       // es sind noch keine "Kugelobjekte" vorhanden
                Fehler = false;                                                     // wird gesetzt, falls beim Aufruf einer BLE ein Fehler auftritt
                // Kgform starts at 0; the first ball below is given form 0 directly, and the next
                // new ball takes form 1.
                Sek_ohne_Blocker = HzSekunden = Kgform = 0;                         // Initialisierung von Arbeitsvariablen
                // Default front (0,0,1) orients the 3D listener until Rotation has drawn the first
                // ball.
                First_World_Vektor.X = First_World_Vektor.Y = 0;
                First_World_Vektor.Z = 1;

                // Kept for the object's lifetime and disposed in the finalizer.
                GDIPlus = BGlobals.FormPanel.CreateGraphics();                      // GDI+ Grafikoberfläche

                // A nonzero KgGrvariabel is stepped on each construction and kept in 1..4: 2
                // becomes 3, 4 becomes 5 and wraps to 1, and a negative value also becomes 1.
                // Kugelform only checks whether it is nonzero.
                if (BLEGlobals.KgGrvariabel != 0)                                   // Kugelgrößenvariation?
                {
                    BLEGlobals.KgGrvariabel++;
                    if (BLEGlobals.KgGrvariabel > 4 || BLEGlobals.KgGrvariabel < 1)
                    { BLEGlobals.KgGrvariabel = 1; }
                }


                // Init-Kugelform erstellen
                Init_Kugelform();
                // Init_Kugelform must run first: it allocates KgDm, Kugel_d_Decke_Arr and
                // Objekt_Nr, which Kugelform fills and the first ball below reads.
                Kugelform();

                // 1. Kugel erstellen
                First = new BLEKUGEL(BGlobals, BLEGlobals, this, null, true, 0, Kugel_d_Decke_Arr[0], Kugel_d_Decke_max);
                // The chain starts with exactly one element, matching Kugel_Anz = 1.
                First.Next = null;
                Kugel_Anz = 1;


                // RefreshRate-Abhängige Register
                SleepTime = 15;

                // Startklang ausgeben
                Point3D DS_KugelPos;
                // These DS_ variables are locals, so the fields of the same name are not set here.
                // The start sound is placed at half the width and height of KugelRect with zero
                // offset; a KugelRect 800 wide and 600 high gives (400,300,0).
                DS_KugelPos.X = (BLEGlobals.KugelRect.Right - BLEGlobals.KugelRect.Left) / 2;
                DS_KugelPos.Y = (BLEGlobals.KugelRect.Bottom - BLEGlobals.KugelRect.Top) / 2;
                DS_KugelPos.Z = 0;
                Point3D DS_KugelPosVersatz; DS_KugelPosVersatz.X = DS_KugelPosVersatz.Y = DS_KugelPosVersatz.Z = 0;
                // Start sound 9 plays only when a sound object exists.
                if (BLEGlobals.DSound != null) BLEGlobals.DSound.Sound_Play(9, false, false, true, DS_KugelPos, DS_KugelPosVersatz);

                //------------------------------------------
                // BLE-Zusatzssteuerung BLEKUGELZSST erstellen
                //------------------------------------------
                BLEKgZsst = new BLEKUGELZSST(BGlobals, BLEGlobals, BLEbenen);

            }
            catch (Exception e)
            {
                // A failure during construction only sets Fehler, beeps, shows a message and logs;
                // the object stays, possibly with First or BLEKgZsst still null, so callers check
                // Fehler.
                Fehler = true;
                SystemSounds.Exclamation.Play();
                // User_Language is 1-based, hence the -1 for the text table row.
                MessageBox.Show(BLE_TEXTE.MessageBoxTexte2[(BGlobals.User_Language) - 1, 0], BLE_TEXTE.ProjektTexte[(BGlobals.User_Language) - 1, 0],
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            }
        }


        //*************************************
        // BLE-Destruktion
        //*************************************
        ~BLEKUGELVERW()
        {
            // Finalizer: releases the GDI objects held in fields and then each remaining ball's
            // current and old bitmap by walking the chain.
            if (GDIPlus != null) GDIPlus.Dispose();
            if (DD_Ausgabebitmap != null) DD_Ausgabebitmap.Dispose();
            if (DD_Ausgabegrafik != null) DD_Ausgabegrafik.Dispose();
            if (HzGrBitmap != null) HzGrBitmap.Dispose();

            // Reuses the shared Kugel cursor to walk from First to the end.
            Kugel = First;
            while (Kugel != null)
            // Iteration über alle Kugeln
            {
                if (Kugel.BmKugelAlt != null) Kugel.BmKugelAlt.Dispose();
                if (Kugel.BmKugel != null) Kugel.BmKugel.Dispose();
                Kugel = Kugel.Next;
            }
        }
        #endregion

        //*******************************************
        // BLE-Initialisierung der Init-Kugelform
        //*******************************************
        // verwendete Daten = Kgform_BmAnz, 420 , KgDm[][] , Kugel_d_Decke_Arr[] , Objekt_Nr[] , BLEGlobals.Kugelmax
        //                    Kugelform_Anz
        private void Init_Kugelform()
        {
            // One form for every two possible balls, capped at 8: Kugelmax 5 gives 4/2+1 = 3
            // forms, Kugelmax 20 gives 10, cut to 8, and Kugelmax 1 gives 1.
            Kugelform_Anz = (BLEGlobals.Kugelmax - 1) / 2 + 1;
            if (Kugelform_Anz > 8) Kugelform_Anz = 8;
            // Integer division spreads 420 steps over the forms: 3 forms → 140 steps each, 8 forms
            // → 52.
            Kgform_BmAnz = 420 / Kugelform_Anz;           // Anzahl der Kugelformen
            KgDm = new int[Kugelform_Anz][];
            // One row of Kgform_BmAnz diameter steps for each form.
            for (int i = 0; i < Kugelform_Anz; i++) KgDm[i] = new int[Kgform_BmAnz];   // analog zu Kugelformen_Anz die Kugelformdaten (ggf. über mehrere Richtungen)
            Kugel_d_Decke_Arr = new int[Kugelform_Anz];
            Objekt_Nr = new int[Kugelform_Anz];
        }


        //*******************************************
        // BLE-Initialisierung Kugelform
        //*******************************************
        // verwendete Daten = Kgform_BmAnz, Kugel_d_Decke_ARR[] , KgDm[][], Objekt_Nr[], BLEGlobals.*
        private void Kugelform()
        {
            int i, p, Obj;
            int[] x = new int[Kugelform_Anz];      // Hilfsarray für die Kugelformpunkte
            // Depth scale: blocker depth times (Raumfaktor+1), divided by the depth span
            // Raumtiefe.Y-Raumtiefe.X. It sets how far the diameter grows; Blocker_Raumtiefe 50,
            // Raumfaktor 0 and a span of 100 give 0.5.
            float Raumfaktor = (float)(BLEGlobals.Blocker_Raumtiefe * (BLEGlobals.Raumfaktor + 1f)) / (BLEGlobals.Raumtiefe.Y - BLEGlobals.Raumtiefe.X);

            // The raised minimum is written back to BLEGlobals, so later readers also see at least
            // 11.
            BLEGlobals.Kugel_d_min = Math.Max(BLEGlobals.Kugel_d_min, 11);    // Kugel_d_min nie kleiner als 11 Punkte ausgeben
            Kugel_d_Decke_max = BLEGlobals.Kugel_d_min;
            // The first form gets a random object number within the range for Objekt_Art; each
            // later form takes the next number in that type's cycle.
            Obj = Objektnummer(BLEGlobals.Objekt_Art, true, 0);               // erstes Kugelformobjekt

            // die Kugelkonstuktionsdaten in die Globalrekords .._ARR[] eintragen
            for (i = 0; i < Kugelform_Anz; i++)
            {
                // With size variation, form i adds i/Kugelform_Anz of the minimum to its base;
                // without it, all forms share the same base size.
                if (BLEGlobals.KgGrvariabel != 0) p = i;                                  // Grössenvariation abhängig vom Index "Kugelform_Anz"
                else p = 0;                                                               // keine Grössenvariation

                // Upper diameter = base * (Raumfaktor*0.6+1). Example: Kugel_d_min 20, 4 forms, p
                // = 2 gives base 20+40/4 = 30, and Raumfaktor 0.5 gives 30*1.3 = 39. The integer
                // division happens before the float multiplication.
                Kugel_d_Decke_Arr[i] = (int)((float)(BLEGlobals.Kugel_d_min + BLEGlobals.Kugel_d_min * p / Kugelform_Anz)
                                                       * (Raumfaktor * 0.6f + 1d));
                // Base diameter without depth scaling; it is the first entry of the form's KgDm
                // row.
                x[i] = BLEGlobals.Kugel_d_min + ((BLEGlobals.Kugel_d_min * p) / Kugelform_Anz);

                Objekt_Nr[i] = Obj;                                                       // auszugebendes Kugelformobjekt


                // Tracks the largest upper diameter, starting from Kugel_d_min.
                if (Kugel_d_Decke_Arr[i] > Kugel_d_Decke_max) Kugel_d_Decke_max = Kugel_d_Decke_Arr[i];

                for (int k = 0; k < Kgform_BmAnz; k++)              // Kugeldaten eines Bildes erstellen
                {
                    // Linear steps from x[i] at k = 0 to x[i]*(1+Raumfaktor*0.6) at the last k, so
                    // the row ends at about Kugel_d_Decke_Arr[i]; with the numbers above it runs
                    // from 30 to 39.
                    KgDm[i][k] = (int)((float)x[i] + Raumfaktor * 0.6f * k * x[i] / (Kgform_BmAnz - 1));
                }
                // Also called after the last form; that result is not stored.
                Obj = Objektnummer(BLEGlobals.Objekt_Art, false, Obj);                   // nächstes Kugelformobjekt
            }
        }


        //*******************************************
        // Berechnung der Kugelform-Objektnummer
        //*******************************************
        // verwendete Daten = BGlobals.rand
        private int Objektnummer(int Objekt_Art, bool Erstes, int Obj_Nr)
        {
            // With Erstes the incoming Obj_Nr is ignored and a random start is drawn; otherwise
            // the next number is derived from Obj_Nr. Ranges by Objekt_Art: 1 → 0..3, 2 → 4..7, 3
            // → 0..7, 4 → 8..11, 5 → 0..3 or 8..11, 6 → 4..11, any other → 0..11.
            if (Erstes)                                // bei Erstbelegung
            {
                switch (Objekt_Art)
                {
                    case 1:                         // normal-linear
                        Obj_Nr = BGlobals.rand.Next(4);
                        break;

                    case 2:                         // invertiert-linear
                        Obj_Nr = BGlobals.rand.Next(4) + 4;
                        break;

                    case 3:                         // normal+invertiert-linear
                        Obj_Nr = BGlobals.rand.Next(8);
                        break;

                    case 4:                         // verdreht - linear
                        Obj_Nr = BGlobals.rand.Next(4) + 8;
                        break;

                    case 5:                         // normal+verdreht-linear
                        Obj_Nr = BGlobals.rand.Next(12);
                        // Draws of 4 or 5 are redrawn in 0..3 and draws of 6 or 7 in 8..11, so
                        // 4..7 never results and each of the eight remaining numbers has chance
                        // 1/8.
                        if (Obj_Nr > 3 && Obj_Nr < 6) Obj_Nr = BGlobals.rand.Next(4);
                        if (Obj_Nr > 5 && Obj_Nr < 8) Obj_Nr = BGlobals.rand.Next(4) + 8;
                        break;

                    case 6:                         // invertiert+verdreht-linear
                        Obj_Nr = BGlobals.rand.Next(8) + 4;
                        break;

                    default:                        // normal,verdreht,invertiert-linear
                        Obj_Nr = BGlobals.rand.Next(12);
                        break;
                }
            }
            else                                       // bei Folgebelegung
            {
                switch (Objekt_Art)
                {
                    case 1:                         // normal-linear
                        // Cycles 0,1,2,3,0.
                        Obj_Nr = (Obj_Nr + 1) % 4;
                        break;

                    case 2:                         // invertiert-linear
                        // Cycles 4,5,6,7,4.
                        Obj_Nr++;
                        if (Obj_Nr > 7) Obj_Nr = 4;
                        break;

                    case 3:                         // normal+invertiert-linear
                        // Alternates between the groups 0..3 and 4..7; starting at 0 the sequence
                        // is 0,5,1,6,2,7,3,4,0.
                        Obj_Nr = (Obj_Nr + 4) % 8;
                        if (Obj_Nr > 3 && Obj_Nr < 8)
                        {
                            Obj_Nr++;
                            if (Obj_Nr > 7) Obj_Nr = 4;
                        }
                        break;

                    case 4:                         // verdreht- linear
                        // Cycles 8,9,10,11,8.
                        Obj_Nr++;
                        if (Obj_Nr > 11) Obj_Nr = 8;
                        break;

                    case 5:                         // normal+verdreht-linear
                        // Alternates between 0..3 and 8..11; starting at 0 the sequence is
                        // 0,9,1,10,2,11,3,8,0.
                        Obj_Nr = (Obj_Nr + 4) % 12;
                        if (Obj_Nr > 3 && Obj_Nr < 8) Obj_Nr = Obj_Nr + 4;
                        if (Obj_Nr > 7)
                        {
                            Obj_Nr++;
                            if (Obj_Nr > 11) Obj_Nr = 8;
                        }
                        break;

                    case 6:                         // invertiert+verdreht-linear
                        // Swaps between two numbers four apart in 4..11, e.g. 4,8,4 or 7,11,7.
                        Obj_Nr = (Obj_Nr + 4) % 12;
                        if (Obj_Nr < 4) Obj_Nr = Obj_Nr + 4;
                        break;

                    default:                        // normal,verdreht,invertiert-linear
                        // Starting at 0 the sequence is 0,4,9,1,5,10,2,6,11,3,7,8,0, so all twelve
                        // numbers appear before it repeats.
                        Obj_Nr = (Obj_Nr + 4) % 12;
                        if (Obj_Nr > 7)
                        {
                            Obj_Nr++;
                            if (Obj_Nr > 11) Obj_Nr = 8;
                        }
                        break;
                }
            }
            return Obj_Nr;
        }


        //*******************************************
        // Kugelsteuerung
        //*******************************************
        // verwendete Daten = BLEGlobals.*, Kugel.*, BGlobals.BLE_Aufruf_Anz
        //                      BLEbenen.BLE_Sekunden, BLEbenen.Gesamt_StAnz, BLEbenen.Gesamt_EntfSt
        //                      BLEbenen.Mauer.First

        public void Ausgabe(ref bool Kugel_Aus, ref int Kugel_EntfSt, ref int Kugel_Punkte, bool Kugelbewegung, int Showraum_neu_zeichnen)
        {
            // One frame in order: remove, advance, show room and listener, per-ball bitmap and 3D
            // position, sort, sound, draw, pause, then possibly append a ball. Kugel_EntfSt and
            // Kugel_Punkte return sums over all balls and are 0 when Kugel_v is 0; Kugel_Aus is
            // set to true when no ball is left and is otherwise left as passed in.
            try
            {
                // Entfernung und Berechnung der normalen Kugeln
                object[] Ausgabeliste = new Object[Kugel_Anz + BLEbenen.Gesamt_StAnz - BLEbenen.Gesamt_EntfSt + 1];
                // The array above is sized before removal: all balls, plus stones not yet removed,
                // plus one slot for the null terminator. Sortieren fills only part of it.
                int LIndex = 0;

                Kugel = First;
                // An idle first ball is marked for removal when other balls exist; a single ball
                // is kept.
                if (Kugel.Bewegung == false && Kugel_Anz > 1) Kugel.Aus = true;        // hat sich die erste Kugel nicht bewegt und gibt es weitere -> löschen. idle-Zustände vermeiden
                while (Kugel != null)
                // Iteration über alle Kugeln
                {
                    // Entfernen moves the cursor itself, so only the else branch steps forward.
                    // While Kugel_Anz exceeds Kugelmax, each ball reached is removed; 7 balls with
                    // Kugelmax 5 lose the next two visited.
                    if (Kugel.Aus || Kugel_Anz > BLEGlobals.Kugelmax) Entfernen();
                    else Kugel = Kugel.Next;
                }


                // Kugelberechnung
                Kugel_EntfSt = Kugel_Punkte = 0;
                Kugel_an_Blocker = false;
                // With Kugel_v 0 no ball runs Daten, so the sums stay 0 and Kugel_an_Blocker stays
                // false.
                if (BLEGlobals.Kugel_v > 0)    // falls Kugel_v == 0 wird "Kugel.daten" gesperrt und wir sparen uns sinnlose Berechnungen
                {
                    Kugel = First;
                    for (int i = 0; i < Kugel_Anz; i++)
                    {
                        // Without gravity, or in the frame after a pause, the ball restarts its
                        // gravity timing.
                        if (BLEGlobals.Mit_Schwerkraft == false || BLEbenen.Pause_Merker == true) Kugel.Sk_Startzeit_Init = true;       // Kugel.Von-Eigenschaft im Pausemodus zurücksetzen
                        Kugel.Daten(Kugelbewegung);
                        Kugel_EntfSt = Kugel_EntfSt + Kugel.EntfSt;
                        Kugel_Punkte = Kugel_Punkte + Kugel.Punkte;
                        // Any ball touching the blocker blocks the creation of a new ball in this
                        // frame.
                        if (Kugel.Block) Kugel_an_Blocker = true;
                        Kugel = Kugel.Next;
                    }
                }
                // The pause marker is cleared even when Kugel_v is 0, so in that case the balls
                // never see it.
                BLEbenen.Pause_Merker = false;

                // Showraum
                if (Showraum_neu_zeichnen > 0 || BLEGlobals.Grafikausgabemodus == 2 || BLEGlobals.Positionsmodus >= 3)
                   { Showablaufverw(Showraum_neu_zeichnen); }
                else { neuer_Showraum = false; }

                // Bitmap and GrafikPos_3D run after Daten and after the show-room step, and before
                // Sortieren, which compares the GrafikPos rectangles.
                Kugel = First;
                while (Kugel != null)
                {
                    Kugel.Bitmap();
                    Kugel.GrafikPos_3D();
                    Kugel = Kugel.Next;
                }

                // With no ball left the frame is still drawn: LIndex -1 makes every output mode
                // paint only the background and the blocker.
                if (Kugel_Anz > 0 )
                    { Sortieren(Ausgabeliste, ref LIndex); }                                // die Linkslist in die Ausgabereihenfolge sortieren
                else
                    { Kugel_Aus = true; LIndex = -1; }                                      // keine Kugel mehr vorhanden

                // Klang
                Klangausgabe();

                // Ausgabemodus und Zeitsynchronisation
                if (BLEGlobals.Grafikausgabemodus == 2) Basisbitmap_Grafikausgabe(Ausgabeliste, LIndex);
                else if (BLEGlobals.Grafikausgabemodus == 1) Bildschirm_Grafikausgabe(Ausgabeliste, LIndex);
                else Bitmap_Grafikausgabe(Ausgabeliste, LIndex);

                // Wartezeit
                Wartezeit(LIndex);


                // sind "Kugelobjektzeit" Sekunden seit dem letzten Kugelstart vergangen und liegt die letzte Kugel nicht am Blocker an-> neue Kugel einfügen
                if (BLEbenen.BLE_Sekunden != HzSekunden)
                {
                    // Counts changes of the second value rather than elapsed time, so a second is
                    // counted once however many frames it spans.
                    HzSekunden = BLEbenen.BLE_Sekunden;
                    // A second counter of 0 resets the wait.
                    if (BLEbenen.BLE_Sekunden > 0) Sek_ohne_Blocker++;
                    else Sek_ohne_Blocker = 0;
                }

                // A ball is added only in frames without blocker contact and while balls remain;
                // otherwise the wait starts over.
                if (!Kugel_an_Blocker && !Kugel_Aus)
                {
                    // Threshold: BLEKugel_Objektzeit minus (Kugel_v+1)/2 seconds, at least 2.5.
                    // Objektzeit 6 with Kugel_v 3 gives 6-2 = 4 seconds; Kugel_v 9 gives 1, raised
                    // to 2.5. The counter is reset after each insert, so one call adds at most one
                    // ball.
                    while (Kugel_Anz < BLEGlobals.Kugelmax && Sek_ohne_Blocker >= Math.Max(2.5f, (BLEbenen.BLEKugel_Objektzeit - (BLEGlobals.Kugel_v + 1) / 2f)))
                    {
                        // Forms are used in turn: with 3 forms, successive new balls take forms 1,
                        // 2, 0, 1, and so on.
                        Kgform++;                                       // Kugelkonstruktionsarraywechsel
                        if (Kgform >= Kugelform_Anz) Kgform = 0;

                        // The new ball receives First and its form's size limits, and is linked at
                        // the tail below.
                        Kugel = new BLEKUGEL(BGlobals, BLEGlobals, this, First, false, Kgform, Kugel_d_Decke_Arr[Kgform], Kugel_d_Decke_max);
                        if (Kugel != null)
                        {
                            if (First != null)
                            {
                                // Walks to the tail so that the chain stays ordered oldest first.
                                BLEKUGEL z = First;
                                while (z.Next != null) z = z.Next;
                                z.Next = Kugel;
                            }
                            else First = Kugel;
                            Kugel_Anz++;
                            Sek_ohne_Blocker = 0;
                        }
                        else SystemSounds.Question.Play();
                    }
                }
                else Sek_ohne_Blocker = 0;


                // Einmalrotationen stoppen
                BLEGlobals.Neue_Drehachse = BLEGlobals.Neue_Rotation = false;
            }
            catch (Exception e)
            {
                // An exception ends the frame at the failing step; Fehler stays set for the
                // caller.
                Fehler = true;
                SystemSounds.Exclamation.Play();
                MessageBox.Show(BLE_TEXTE.MessageBoxTexte2[(BGlobals.User_Language) - 1, 0], BLE_TEXTE.ProjektTexte[(BGlobals.User_Language) - 1, 0],
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            }
        }


        //************************************
        // Sortieren  der Kugeln und Steine in die Ausgabeliste nach Tiefe und Position
        //************************************
        // verwendete Daten = BLEGlobals.Mauer.First, BLEGlobals.*, Kugel.*, Stein.*
        private void Sortieren(object[] Ausgabeliste, ref int LIndex)
        {
            // Builds the draw order. Balls at or behind the blocker depth are collected, together
            // with stones that overlap a ball. The nearest unplaced entry (smallest Z) is then
            // moved into Ausgabeliste again and again. Index 0 ends up nearest, and LIndex returns
            // the last filled index, or -1 if nothing was collected.
            int z, Index, LIz, StZ;                     // LIz=Kugeltiefe, StZ=Steintiefe
            BLEKUGEL Kugel_min;                         // bisher vorderste Kugel
            BLESTEIN Stein_min;                         // bisher vorderster Stein

            // Next free slot in SRefOb; it ends as the number of collected objects.
            int Up_Lp = 0;                              // Unsortierte Listenposition
            // The clone is used only as a work array of the same length; its contents are
            // overwritten.
            object[] SRefOb = (object[])Ausgabeliste.Clone();   // Sortierreferenzobjekt vom Typ des Rückgabeparameters 

            // 1. Kugelbereich
            Kugel = First;
            while (Kugel != null)
            {
                Kugel.einsortiert = false;
                // Balls nearer than the blocker are not put in the list, so the output methods do
                // not draw them.
                if (Kugel.Pos.Z >= BLEGlobals.Blocker_Pos.Z)        // Kugel weiter weg als der Blocker ist
                {
                    SRefOb[Up_Lp] = Kugel;                  // ...als Referenzobj überliefern
                    Up_Lp++;                                // und Sortierlistenposition erhöhen
                    // Loeschen marks a ball that was collected this frame.
                    Kugel.Loeschen = true;                  // außerdem die Kugel für den flüchtigen Bereich vormerken
                }
                else                                        // Kugel näher als der Blocker
                {
                    // In screen mode, a ball that moves from behind the blocker to in front of it
                    // forces a full rebuild of KugelRect in this frame.
                    if (Kugel.Loeschen && BLEGlobals.Grafikausgabemodus == 1) neuer_Showraum = true;  // wenn flüchtiges Kugelobjekt außerhalb des Fensterausgaberechtecks ist
                    Kugel.Loeschen = false;
                }
                Kugel = Kugel.Next;
            }


            // liegen die Kugeln im Bereich der Steine?
            BLESTEIN Stein = BLEbenen.Mauer.First;      //Ablaufzeiger für Steinliste einrichten,ggf. muessen Kugeln mit Steinen verglichen werden
            while (Stein != null)
            {
                // Each stone starts unplaced; it is collected at most once.
                Stein.einsortiert = false;
                Kugel = First;      //Ablaufzeiger für Kugeln einrichten
                while (Kugel != null)
                {
                    // passt die Kugel grademal so in den Stein, dann zuerst die Kugel zeichnen, sonst den Stein zeichnen
                    if (Kugel.Pos.Z - Kugel.Kugel_d_Decke >= Stein.StPos.Z && Kugel.GrafikPos.X < (Stein.GrafikStPos.X + Stein.GrafikStGr.X) &&
                        (Kugel.GrafikPos.X + Kugel.Dm > Stein.GrafikStPos.X) && Kugel.GrafikPos.Y < (Stein.GrafikStPos.Y + Stein.GrafikStGr.Y) &&
                        (Kugel.GrafikPos.Y + Kugel.Dm > Stein.GrafikStPos.Y))
                    {
                        // A stone is collected when some ball reaches its depth (Pos.Z -
                        // Kugel_d_Decke >= StPos.Z) and their screen rectangles overlap; the break
                        // keeps each stone in the list only once.
                        SRefOb[Up_Lp] = Stein;              // ...als Referenzobj überliefern
                        Up_Lp++;                            // und Sortierlistenposition erhöhen
                        break;                              // den Stein nur einmal einsortieren
                    }
                    Kugel = Kugel.Next;
                }
                Stein = Stein.Next;
            }


            // The null ends the unsorted range; with nothing collected it sits at index 0 and the
            // sort loop does not run.
            SRefOb[Up_Lp] = null;                       // Ende unsortierter Bereich markieren , d.h. keine Obj.Elemente mehr, wenn Up_Lp = 0
            Ausgabeliste[0] = null;                     // Ausgabeliste wird am 1. Element zum Ende hin sortiert

            // Sortieren
            LIndex = Index = 0;
            // 32000000 marks "no candidate yet" for the ball depth, the stone depth and the
            // running minimum.
            LIz = StZ = z = 32000000;
            // Kugel_min and Stein_min start at the chain heads and keep their last choice between
            // passes.
            Kugel = Kugel_min = First; Stein = Stein_min = BLEbenen.Mauer.First;
            // Selection sort: each pass over SRefOb[0..Up_Lp-1] finds the smallest Z among
            // unplaced balls and among unplaced stones, and at the terminator places the nearer of
            // the two. There are Up_Lp passes, so the work grows with the square of the count.
            while (LIndex < Up_Lp)                              // Sortiervorgang bis zur UpSortierposition
            {
                if (SRefOb[Index] is BLEKUGEL)
                {
                    Kugel = (BLEKUGEL)(SRefOb[Index]);
                    if (!Kugel.einsortiert)                // Kugelobj.Referenz nach Tiefe
                    {
                        if (Kugel.Pos.Z < z) { z = LIz = Kugel.Pos.Z; Kugel_min = Kugel; }
                    }
                }
                else
                {
                    Stein = (BLESTEIN)(SRefOb[Index]);
                    if (!Stein.einsortiert)                // Steinreferenz nach Tiefe
                    {
                        // Stones at or in front of the blocker depth never become the candidate.
                        if ((Stein.StPos.Z < z) && (Stein.StPos.Z > BLEGlobals.Blocker_Pos.Z))      // Basiskugelanteile am Blocker ausblenden
                        { z = StZ = Stein.StPos.Z; Stein_min = Stein; }
                    }
                }

                if (SRefOb[Index + 1] == null)                                       // hinten am unsortierten Listenbereich angekommen? 
                {
                    // On equal depth the ball is placed first, so it counts as the nearer object.
                    if ((LIz <= StZ))         // Kugel liegt nicht tiefer als der Stein
                    {
                        Kugel_min.einsortiert = true;                                 // Flag stellen und Sortierlistenplatz belegen
                        Ausgabeliste[LIndex] = Kugel_min;
                    }
                    else
                    {                                               // sonst den Stein einsortieren
                        Stein_min.einsortiert = true;
                        Ausgabeliste[LIndex] = Stein_min;
                    }
                    // unsortierten Bereich erneut von vorne durchlaufen
                    Index = -1;
                    LIndex++;
                    z = StZ = LIz = 32000000;
                }
                Index++;
            }
            // Ends the sorted list. LIndex then falls back to the last object: 3 collected objects
            // give slots 0..2, a null in slot 3, and a return value of 2.
            Ausgabeliste[LIndex] = null;
            LIndex--;
        }


        //*******************************************
        // SleepTime / Wartezeiten messen und justieren
        //*******************************************
        private void Wartezeit(int LIndex)
        {
            // Only without a sync signal; with it, WfVertRetrace in the drawing methods paces the
            // frames and no pause is taken here.
            if (BLEGlobals.SynchronSignal == false)      // ohne Synchronsignal die Wartezeit nachregeln
            {
                // grobe Bereichsfeststellung
                if (BLEbenen.BLE_Aufruf_Anz < 60) { ST_Add -= BLEbenen.BLE_Aufruf_Anz / 1000.0f; }
                else if (BLEbenen.BLE_Aufruf_Anz > 120) { ST_Add += BLEbenen.BLE_Aufruf_Anz / 1000.0f; }

                // mit Genaumachung
                SleepTime += (int)(ST_Add);
                // Only the fraction is kept, so sub-millisecond corrections add up over calls; the
                // int casts truncate toward zero for negative values too.
                ST_Add = ST_Add - (int)(ST_Add);
                // A SleepTime of zero or below means no pause.
                if (SleepTime > 0) BGlobals.BPrj.Arbeitsthread_pausieren(SleepTime);
            }
        }


        //************************************
        //Kugelentfernung
        //************************************
        // verwendete Daten = BLEGlobals.*
        private void Entfernen()
        {
            // Removes the ball at the Kugel cursor: erases its square on screen, disposes its
            // bitmaps, unlinks it, and leaves Kugel on its successor so that the loop in Ausgabe
            // continues from there.
            BLEKUGEL prev, zw;

            if (!neuer_Showraum)
            {            // Kugel flüchtig löschen, falls keine neue Showraum-Zeichnung
                // Copies the background from BasisBitmap over the ball's current square directly
                // on screen; skipped while neuer_Showraum is set.
                Rectangle keep = new Rectangle(Kugel.GrafikPos.X, Kugel.GrafikPos.Y, Kugel.Dm, Kugel.Dm);
                GDIPlus.DrawImage(BGlobals.BasisBitmap, keep, keep, GraphicsUnit.Pixel);
            }

            if (Kugel.BmKugelAlt != null) Kugel.BmKugelAlt.Dispose();          // Bilder löschen
            if (Kugel.BmKugel != null) Kugel.BmKugel.Dispose();

            // Decremented first so that a count of 0 identifies the removal of the only ball.
            Kugel_Anz--;                                                    // Kugelzahl für Fortsetzungsentscheidung verringern

            // Successor saved before unlinking; it becomes the new cursor.
            prev = Kugel.Next;
            if (Kugel_Anz == 0)                                   // letzte Kugel entfernt
            { First = null; prev = null; }                        // Die Liste ist leer
            else if (Kugel == First )                            // Die 1. Kugel in der loop soll gelöscht werden
            {
                First = First.Next;                                // Referenzzeiger an die 2.Kugel
            }
            else                                                   // Kugel in der Kugelkette löschen
            {
                // Searches the predecessor from First; the cursor must point into the chain, or
                // this walk runs past the end.
                zw = First;
                while (zw.Next != Kugel)
                {
                    zw = zw.Next;
                }
                zw.Next = Kugel.Next;                                 // benachbarten Elementzeiger an das Löschelement vorbeisetzen
            }

            Kugel = prev;
        }


        //************************************
        // Showcontrol
        //************************************
        // verwendete Daten = BLEGlobals.*
        private void Showablaufverw(int Showraum_neu_zeichnen)
        { 
            // DirectSound3D-Listener ausrichten
            if (First != null && BLEGlobals.DSound != null && BLEGlobals.DSound.DS_Ausg && BLEGlobals.Klang3D && BLEGlobals.Positionsmodus >= 3)
            {
                // Default listener: at the origin, facing (0,0,1).
                Point3D LTranslate_Pos = new Point3D(); LTranslate_Pos.X = LTranslate_Pos.Y = LTranslate_Pos.Z = 0;
                Point3D LtrOrientFront = new Point3D(0, 0, 1);                         // default front orientation
                Point3D LtrPosition_Orient = DS_KugelPosVersatz;

                // Points the cursor at the first ball and copies its position and the blocker data
                // into the DS_ fields.
                Kugel = First;
                DS_KlangPos();


                if (BLEGlobals.Positionsmodus == 4)         // Listener an der ersten Kugel
                {
                    // Mode 4 puts the listener at the first ball, moved by its Kugel_d_Decke
                    // toward smaller Z, facing along that ball's front vector from its last
                    // Rotation.
                    LTranslate_Pos = DS_KugelPos;
                    LTranslate_Pos.Z -= First.Kugel_d_Decke;
                    LtrOrientFront = First_World_Vektor;
                    LtrPosition_Orient = DS_KugelPosVersatz;
                }
                else if (BLEGlobals.Positionsmodus == 5)                // 3D-Blocker
                {
                    // Mode 5 puts the listener at the blocker and keeps the default front.
                    LTranslate_Pos = DS_BlockerPos;
                    LtrPosition_Orient = DS_BlockerPosVersatz;
                }

                Point3D OrientUP;                   // upper control vector
                // Up vector from the front: X = front.X, Y = front.Z, and Z = -front.Y, or
                // -front.X when Y is 0, or -1 when both are 0. The default front (0,0,1) gives up
                // = (0,1,-1).
                OrientUP.X = LtrOrientFront.X; OrientUP.Y = LtrOrientFront.Z;
                if (LtrOrientFront.Y != 0) OrientUP.Z = -LtrOrientFront.Y;
                else if (LtrOrientFront.X != 0) OrientUP.Z = -LtrOrientFront.X;
                else OrientUP.Z = -1;

                // Mode 3 passes 3 to Direct3D_Listener; modes 4, 5 and higher pass 4.
                if (BLEGlobals.Positionsmodus == 3) BLEGlobals.DSound.Direct3D_Listener(3, BLEGlobals.Raumtiefe, BLEbenen.BLE_Aufruf_Anz, LTranslate_Pos, LtrPosition_Orient, LtrOrientFront, OrientUP);
                else BLEGlobals.DSound.Direct3D_Listener(4, BLEGlobals.Raumtiefe, BLEbenen.BLE_Aufruf_Anz, LTranslate_Pos, LtrPosition_Orient, LtrOrientFront, OrientUP);
            }

            // Showraum zeichnen
            neuer_Showraum = false;
            // Unless Raumgrafik is 3: in mode 2 without a requested redraw, the show room is drawn
            // with neuer_Showraum false. A requested redraw sets neuer_Showraum, and the value 2
            // also passes true for the other two flags.
            if (BLEGlobals.Raumgrafik != 3)
            {                                   
                if (Showraum_neu_zeichnen == 0 && BLEGlobals.Grafikausgabemodus == 2)
                { BLEbenen.BLEGrafik.Showraum(neuer_Showraum, false, false); }
                else if (Showraum_neu_zeichnen > 0)
                {
                    neuer_Showraum = true;                                              // neuer Showraum wird zur BLE-Bitmap hinzugefügt
                    if (Showraum_neu_zeichnen == 2)                                     // ERSTER Durchlauf (die Bitmapgröße ist noch nicht eingestellt
                    { BLEbenen.BLEGrafik.Showraum(neuer_Showraum, true, true); }
                    else 
                    { BLEbenen.BLEGrafik.Showraum(neuer_Showraum, false, false); }
                }
            }
            else                                                                        // Gridversion
            { 
                // With Raumgrafik 3, neuer_Showraum stays false even on a redraw, so the drawing
                // methods go on patching only the changed areas.
                if (Showraum_neu_zeichnen > 0 || BLEGlobals.Grafikausgabemodus == 2)
                { BLEbenen.BLEGrafik.Showraum(false, false, false); }
            }
        }


        //************************************
        // Klangausgabe
        //************************************
        // verwendete Daten=BLEGlobals.*, Kugel.*
        private void Klangausgabe()
        {
            // Picks one sound path per ball: Sound_Ausg uses MM_Klang with zero positions;
            // otherwise DS_Ausg uses positioned DirectSound. Without either, the start flag is
            // cleared without a sound; the mask Int32.MaxValue - 2 clears the bit of value 2 and
            // the sign bit.
            Kugel = First;
            while (Kugel != null)
            {
                if (BLEGlobals.DSound != null && BLEGlobals.DSound.Sound_Ausg) MM_Klang();
                else if (BLEGlobals.DSound != null && BLEGlobals.DSound.DS_Ausg)
                { DS_KlangPos(); DS_Play(); }
                else Kugel.Konstruktor &= Int32.MaxValue - 2;

                Kugel = Kugel.Next;
            }
        }


        //************************************
        // Musikbufferverwaltung der Klangausgabe mit der Multimedia dll
        //************************************
        private void MM_Klang()
        {
            // Plays the events of the ball at the cursor through DSound, with all positions zero.
            Point3D LTrPos;
            LTrPos.X = LTrPos.Y = LTrPos.Z = 0;

            if (Kugel.Block) BLEGlobals.DSound.Sound_Play(2, false, false, false, LTrPos, LTrPos);          // Blockerton
            if (Kugel.Wand != 0) BLEGlobals.DSound.Sound_Play(4, false, false, false, LTrPos, LTrPos);    // Wandton
            if (Kugel.Kugel) BLEGlobals.DSound.Sound_Play(6, false, false, false, LTrPos, LTrPos);        // Kugelton
            // The bit of value 2 in Konstruktor marks the start sound; it is cleared after playing
            // so that the sound is heard once.
            if ((Kugel.Konstruktor & 2) != 0)          // UKS-Startton   Ausgabe, sowie Uks-Merker löschen
            {
                BLEGlobals.DSound.Sound_Play(1, false, false, true, LTrPos, LTrPos);
                Kugel.Konstruktor &= Int32.MaxValue - 2;
            }
            // A ball marked Aus is removed at the start of the next Ausgabe call, so its kill
            // sound plays in the frame before.
            if (Kugel.Aus) BLEGlobals.DSound.Sound_Play(3, false, false, true, LTrPos, LTrPos);           // Kill-Kugelton

            // Stein 1 plays sound 5. Negative values pick a random sound from a band: below -6 →
            // 13..28, -6 → 13..16, -5 → 17..20, -4 or -3 → 21..24, -2 or -1 → 25..28.
            if (Kugel.Stein == 1) BLEGlobals.DSound.Sound_Play(5, false, false, false, LTrPos, LTrPos);   // Steinton
            else if (Kugel.Stein < 0)
            {
                int Klang;
                if (Kugel.Stein < -6) { Klang = BGlobals.rand.Next(16) + 13; BLEGlobals.DSound.Sound_Play(Klang, false, false, true, LTrPos, LTrPos); }
                else if (Kugel.Stein < -5) { Klang = BGlobals.rand.Next(4) + 13; BLEGlobals.DSound.Sound_Play(Klang, false, false, true, LTrPos, LTrPos); }
                else if (Kugel.Stein < -4) { Klang = BGlobals.rand.Next(4) + 17; BLEGlobals.DSound.Sound_Play(Klang, false, false, true, LTrPos, LTrPos); }
                else if (Kugel.Stein < -2) { Klang = BGlobals.rand.Next(4) + 21; BLEGlobals.DSound.Sound_Play(Klang, false, false, true, LTrPos, LTrPos); }
                else { Klang = BGlobals.rand.Next(4) + 25; BLEGlobals.DSound.Sound_Play(Klang, false, false, true, LTrPos, LTrPos); }
            }
        }


        //************************************
        // Klangposition des Direct_Sound
        //************************************
        private void DS_KlangPos()
        {
            // Copies the position and offset of the ball at the cursor, and those of the blocker,
            // into the fields read by DS_Play and Showablaufverw.
            DS_KugelPos = Kugel.Pos;                        // Kugelton
            DS_KugelPosVersatz = Kugel.R;

            DS_BlockerPos = BLEGlobals.Blocker_Pos;         // Blockerton
            DS_BlockerPosVersatz = BLEGlobals.Blocker_Versatz;          // Blockerradius
        }


        //************************************
        // Musikbufferverwaltung mit DirectSound
        //************************************
        // verwendete Daten = Kugel.Block, Kugel.Kugel, DS_KugelPos, DS_BlockerPos, Kugel.Wand, Kugel.Konstruktor
        //                    Kugel.Aus, Kugel.Stein
        private void DS_Play()
        {
            // Same events and sound numbers as MM_Klang, but placed in space: the blocker sound at
            // the blocker, all others at the ball with R as offset. DS_KlangPos must run for the
            // same ball first, as Klangausgabe does.
            if (Kugel.Kugel) BLEGlobals.DSound.Sound_Play(6, false, false, false, DS_KugelPos, DS_KugelPosVersatz);      // Kugelton
            if (Kugel.Block) BLEGlobals.DSound.Sound_Play(2, false, false, false, DS_BlockerPos, DS_BlockerPosVersatz);  // Blockerton

            if (Kugel.Wand != 0) BLEGlobals.DSound.Sound_Play(4, false, false, false, DS_KugelPos, DS_KugelPosVersatz); // Wandton
            if ((Kugel.Konstruktor & 2) != 0)
            {
                BLEGlobals.DSound.Sound_Play(1, false, false, false, DS_KugelPos, DS_KugelPosVersatz); // UKS-Startton
                Kugel.Konstruktor &= Int32.MaxValue - 2;
            }
            if (Kugel.Aus) BLEGlobals.DSound.Sound_Play(3, false, false, false, DS_KugelPos, DS_KugelPosVersatz);   // Kill-Kugelton

            // Same Stein bands as in MM_Klang.
            if (Kugel.Stein == 1) BLEGlobals.DSound.Sound_Play(5, false, false, false, DS_KugelPos, DS_KugelPosVersatz);         // Steinton
            else if (Kugel.Stein < 0)
            {
                int Klang;
                if (Kugel.Stein < -6) { Klang = BGlobals.rand.Next(16) + 13; BLEGlobals.DSound.Sound_Play(Klang, false, false, false, DS_KugelPos, DS_KugelPosVersatz); }
                else if (Kugel.Stein < -5) { Klang = BGlobals.rand.Next(4) + 13; BLEGlobals.DSound.Sound_Play(Klang, false, false, false, DS_KugelPos, DS_KugelPosVersatz); }
                else if (Kugel.Stein < -4) { Klang = BGlobals.rand.Next(4) + 17; BLEGlobals.DSound.Sound_Play(Klang, false, false, false, DS_KugelPos, DS_KugelPosVersatz); }
                else if (Kugel.Stein < -2) { Klang = BGlobals.rand.Next(4) + 21; BLEGlobals.DSound.Sound_Play(Klang, false, false, false, DS_KugelPos, DS_KugelPosVersatz); }
                else { Klang = BGlobals.rand.Next(4) + 25; BLEGlobals.DSound.Sound_Play(Klang, false, false, false, DS_KugelPos, DS_KugelPosVersatz); }
            }
        }



        //**************************************************************
        // Grafikausgabe über eine Ausgabebitmap
        //**************************************************************
        //  gezeichnet wird der veränderte Bereich in eine Ausgabebitmap, die anschließend auf den Bildschirm ausgegeben wird
        private void Bitmap_Grafikausgabe(object[] Ausgabeliste, int LIndex)
        {
            // Patch output: paints only the union of this frame's objects, the blocker and last
            // frame's area into an off-screen bitmap, then copies that bitmap to the screen.
            BLESTEIN Stein = null;
            Rectangle Ausgabefenster2 = BLEGlobals.KugelRect;
            Rectangle Ausgabefenster1 = new Rectangle();
            Rectangle Dest = new Rectangle();                 // Kopierbereich
            Rectangle Rct = new Rectangle();


            int Obj_Nr;
            bool Nr0 = true;
            try
            {
                // A new show room, or an empty list, repaints the whole KugelRect.
                if (neuer_Showraum || LIndex < 0) DD_AusgabeRect = BLEGlobals.KugelRect;          // kompletter Showraum bei Raumneugenerierung bzw. Startausgabe (BLEGlobals.KugelRect)

                // Kept so that the catch can restore the previous area if drawing fails.
                Ausgabefenster1 = DD_AusgabeRect;                           // Altfenster in Ausgabefenster1 überliefern


                // First pass: Ausgabefenster2 becomes the union of all listed objects; with an
                // empty list it keeps its KugelRect start value.
                for (Obj_Nr = LIndex; Obj_Nr >= 0; Obj_Nr--)                // Iteration
                {
                    if (Ausgabeliste[Obj_Nr] is BLEKUGEL)                   // Element ist Kugel
                    {
                        Kugel = (BLEKUGEL)(Ausgabeliste[Obj_Nr]);

                        Rct.X = Kugel.GrafikPos.X;
                        Rct.Y = Kugel.GrafikPos.Y;
                        Rct.Width = Kugel.Dm;
                        Rct.Height = Kugel.Dm;

                        if (Nr0) { Ausgabefenster2 = Rct; Nr0 = false; }            // erste Initialisierung des 2.Ausgabefensterrechtecks
                        else Ausgabefenster2 = Rectangle.Union(Ausgabefenster2, Rct);       //  2.Ausgabefensterrechteck aus allen Grafikobjekten aufbauen
                    }

                    else                                                    // Element = Stein
                    {
                        Stein = (BLESTEIN)(Ausgabeliste[Obj_Nr]);
                        Rct.X = Stein.GrafikStPos.X;
                        Rct.Y = Stein.GrafikStPos.Y;
                        Rct.Width = Stein.GrafikStGr.X;
                        Rct.Height = Stein.GrafikStGr.Y;

                        if (Nr0) { Ausgabefenster2 = Rct; Nr0 = false; }            // erste Initialisierung
                        else Ausgabefenster2 = Rectangle.Union(Ausgabefenster2, Rct);
                    }

                }


                // Blocker einbeziehen
                Rct.X = BLEGlobals.Blocker_Pos.X;
                Rct.Y = BLEGlobals.Blocker_Pos.Y;
                Rct.Width = BLEGlobals.BlGr.X;
                Rct.Height = BLEGlobals.BlGr.Y;
                Ausgabefenster2 = Rectangle.Union(Ausgabefenster2, Rct);            // auch den Blocker in das 2.Ausgabefensterrechteck einbeziehen


                // United with the previous area so that old ball images outside the new area are
                // painted over with background. A square moved from (100,100,20,20) to
                // (110,100,20,20) gives (100,100,30,20), plus the blocker.
                DD_AusgabeRect = Rectangle.Union(Ausgabefenster2, DD_AusgabeRect);


                // Ausgabebitmap und Grafikzeiger initialisieren
                if (DD_Ausgabebitmap != null) { DD_Ausgabebitmap.Dispose(); DD_Ausgabebitmap = null; }
                if (DD_Ausgabegrafik != null) { DD_Ausgabegrafik.Dispose(); DD_Ausgabegrafik = null; }
                // A new bitmap of the area's size each frame; the previous one is disposed just
                // before.
                DD_Ausgabebitmap = new Bitmap(DD_AusgabeRect.Width, DD_AusgabeRect.Height);       // neue Grafikobjektbitmap für die Ausgabe instancieren
                DD_Ausgabegrafik = Graphics.FromImage(DD_Ausgabebitmap);

                GraphicsUnit PageUnit = GraphicsUnit.Pixel;                                                 // Einheit Pixel
                ImageAttributes imageAttr;


                // anbinden der Showraumbitmap
                imageAttr = new ImageAttributes();
                {
                    Dest.X = Dest.Y = 0;
                    Dest.Width = DD_AusgabeRect.Width;
                    Dest.Height = DD_AusgabeRect.Height;
                    // Background first: the area of BasisBitmap is copied to the bitmap's origin.
                    DD_Ausgabegrafik.DrawImage(BGlobals.BasisBitmap, Dest, DD_AusgabeRect.Left, DD_AusgabeRect.Top, DD_AusgabeRect.Width, DD_AusgabeRect.Height, PageUnit, imageAttr);

                    // Ball bitmaps are redrawn with their current rotation before they are put
                    // together.
                    Rotation_MT(BLEGlobals.MT_Ablauf, Ausgabeliste, LIndex);

                    // von "Hinten nach Vorne" überlagern
                    for (Obj_Nr = LIndex; Obj_Nr >= 0; Obj_Nr--)                                             // BitMapAusgabe von Hinten nach Vorne
                    {
                        if (Ausgabeliste[Obj_Nr] is BLEKUGEL)                                              // Element ist Kugel
                        {
                            Kugel = (BLEKUGEL)(Ausgabeliste[Obj_Nr]);
                            Dest.X = Kugel.GrafikPos.X - DD_AusgabeRect.Left;
                            Dest.Y = Kugel.GrafikPos.Y - DD_AusgabeRect.Top;
                            Dest.Width = Kugel.Dm;
                            Dest.Height = Kugel.Dm;

                            // White counts as transparent, matching the white clear in
                            // Rotation_seriell.
                            imageAttr.SetColorKey(Color.White, Color.White);
                            DD_Ausgabegrafik.DrawImage(Kugel.BmKugel, Dest, 0, 0, Kugel.Dm, Kugel.Dm, PageUnit, imageAttr);
                        }
                        else                                                                                // Element = Stein
                        {
                            Stein = (BLESTEIN)(Ausgabeliste[Obj_Nr]);
                            Dest.X = Stein.GrafikStPos.X - DD_AusgabeRect.Left;
                            Dest.Y = Stein.GrafikStPos.Y - DD_AusgabeRect.Top;
                            Dest.Width = Stein.GrafikStGr.X;
                            Dest.Height = Stein.GrafikStGr.Y;

                            // Stones are copied from BasisBitmap at their own place, so a stone
                            // nearer than a ball covers that ball again.
                            DD_Ausgabegrafik.DrawImage(BGlobals.BasisBitmap, Dest, Stein.GrafikStPos.X, Stein.GrafikStPos.Y, Dest.Width, Dest.Height, PageUnit);
                        }
                    }


                    // Blockerausgabe
                    Dest.X = BLEGlobals.Blocker_Pos.X - DD_AusgabeRect.Left;
                    Dest.Y = BLEGlobals.Blocker_Pos.Y - DD_AusgabeRect.Top;
                    Dest.Width = BLEGlobals.BlGr.X;
                    Dest.Height = BLEGlobals.BlGr.Y;

                    // The blocker is drawn last, over all objects; without a blocker bitmap its
                    // area is filled with HatchBrush.
                    if (BLEbenen.BLEGrafik.BlockerBitmap != null) DD_Ausgabegrafik.DrawImage(BLEbenen.BLEGrafik.BlockerBitmap, Dest);
                    else DD_Ausgabegrafik.FillRectangle(BLEGlobals.HatchBrush, Dest);

                    // Waits for the vertical retrace just before the copy to the screen.
                    if (BLEGlobals.SynchronSignal) BLEGlobals.DDraw.WfVertRetrace();


                    // Imageattribute deaktivieren
                    imageAttr.ClearColorKey();


                    // Ausgabe der Ausgabebitmap auf den Bildschirm
                    GDIPlus.DrawImage(DD_Ausgabebitmap, DD_AusgabeRect, 0, 0, DD_AusgabeRect.Width, DD_AusgabeRect.Height, PageUnit);
                }

                // Stores only this frame's area, not the union, as the area to clear next frame.
                DD_AusgabeRect = Ausgabefenster2;   // aktuelles Ausgabefensterrechteck als Altfenster merken
            }
            catch (Exception e)
            {
                DD_AusgabeRect = Ausgabefenster1;  // im  Fehlerfall
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            }
        }


        //***************************************************
        // Rotationssteuerung
        //***************************************************
        // verwendete Daten = BLEGlobals.MT_Ablauf
        private void Rotation_MT(bool MT_Ablauf, object[] Ausgabeliste, int LIndex)
        {
            // An empty list needs no rotation; otherwise every listed ball is redrawn by
            // Rotation_seriell.
            if (LIndex < 0) return;         // keine Objekte vorhanden

            Rotation_seriell(Ausgabeliste, LIndex);
        }


        //***************************************************
        // serielle Rotation der Kugelobjekte
        //***************************************************
        private void Rotation_seriell(object[] Ausgabeliste, int LIndex)
        {
            // Only balls in Ausgabeliste are redrawn, from the last index down; stones are
            // skipped.
            while (LIndex >= 0)             // Rotation in der Objektausgabeliste Ausgabeliste für alle Kugeln durchführen
            {
                if (Ausgabeliste[LIndex] is BLEKUGEL)       // ausgegebenes Objekt = BLEKUGEL?
                {
                    Kugel = (BLEKUGEL)(Ausgabeliste[LIndex]);
                    HzGrBitmap = Graphics.FromImage(Kugel.BmKugel);       // Grafikbitmap :=Grafikobjektbitmap
                    // Cleared to white, the colour that composition treats as transparent.
                    HzGrBitmap.Clear(Color.White);
                    Rotation(Kugel, HzGrBitmap);
                    HzGrBitmap.Dispose();
                    HzGrBitmap = null;                                            // Speicherzeiger löschen
                }
                LIndex--;
            }
        }


        //===================================================
        // Grafikbitmapausgaben ggf. mit Rotationsgrafik und Kugelbewegung
        //===================================================
        private void Rotation(BLEKUGEL BLEKugel, Graphics KgGrBitmap)
        {
            try
            {
                // The bit of value 1 in Konstruktor marks a one-time new axis for this ball; it is
                // cleared at the end here with & (Int32.MaxValue - 1), since subtraction binds
                // tighter than &. Neue_Drehachse applies to all balls and is cleared at the end of
                // Ausgabe.
                bool Neu_Drehachse = ((BLEKugel.Konstruktor & 1) != 0 || BLEGlobals.Neue_Drehachse);

                // Edge thickness falls linearly with the ball's step index: with Raumtiefe.Y 100
                // and 140 steps, step 0 gives 100 and step 139 gives 0.
                int Eckendicke = (BLEGlobals.Raumtiefe.Y - (BLEKugel.MemDCIndex * BLEGlobals.Raumtiefe.Y) / (Kgform_BmAnz - 1));
                Point3D First_KugelWelt_Vektor;
                // Draw_Objekt paints the form's object into the ball bitmap, can update
                // Drehrichtung, and returns the ball's world front vector.
                BLEbenen.BLEDrawObj_MT.Draw_Objekt(BLEGlobals.MT_Ablauf, BLEKugel, BLEGlobals.int_Arithmetik, KgGrBitmap, null,
                    Objekt_Nr[BLEKugel.Kugelform], new Point(BLEKugel.Dm, BLEKugel.Dm), Neu_Drehachse, BLEKugel.Rotat_Winkel, Eckendicke,
                    BLEGlobals.KugelRect, ref BLEKugel.Drehrichtung, BLEGlobals.Drehachse, out First_KugelWelt_Vektor);

                // Only the first ball's vector is kept, for the listener in mode 4.
                if (BLEKugel == First) First_World_Vektor = First_KugelWelt_Vektor;

                // neue Rotationsfaktoren aus der Drehrichtung errechnen ?
                if (BLEGlobals.Neue_Rotation || Neu_Drehachse)
                {
                    // Per-axis factors are Rotation*1.571 times the direction component,
                    // multiplied by the ball's Rotat_random when Rotat_Zufall is set.
                    BLEKugel.RfBasisbetrag = BLEGlobals.Rotation * 1.571f;   // RotationsfaktorBasisbetrag
                    BLEKugel.Rotationsfaktor.X = BLEKugel.RfBasisbetrag * BLEKugel.Drehrichtung.X;
                    BLEKugel.Rotationsfaktor.Y = BLEKugel.RfBasisbetrag * BLEKugel.Drehrichtung.Y;
                    BLEKugel.Rotationsfaktor.Z = BLEKugel.RfBasisbetrag * BLEKugel.Drehrichtung.Z;
                    if (BLEGlobals.Rotat_Zufall)
                    {
                        BLEKugel.Rotationsfaktor.X *= BLEKugel.Rotat_random;      // Rotationsrandom
                        BLEKugel.Rotationsfaktor.Y *= BLEKugel.Rotat_random;
                        BLEKugel.Rotationsfaktor.Z *= BLEKugel.Rotat_random;
                    }
                }


                // Umsetzung der Rotationsfaktoren in Rotationswinkel
                BLEKugel.Rotat_Winkel.X = BLEKugel.Rotat_Winkel.X + BLEKugel.Rotationsfaktor.X / BLEbenen.BLE_Aufruf_Anz;
                // The angle step per call is the factor divided by BLE_Aufruf_Anz; a factor of 3.0
                // at 60 gives 0.05. Each angle is then brought back within ±6.283 by whole turns.
                if (BLEKugel.Rotat_Winkel.X > 0) while (BLEKugel.Rotat_Winkel.X > 6.283f) BLEKugel.Rotat_Winkel.X -= 6.283f;
                if (BLEKugel.Rotat_Winkel.X < 0) while (BLEKugel.Rotat_Winkel.X < -6.283f) BLEKugel.Rotat_Winkel.X += 6.283f;

                BLEKugel.Rotat_Winkel.Y = BLEKugel.Rotat_Winkel.Y + BLEKugel.Rotationsfaktor.Y / BLEbenen.BLE_Aufruf_Anz;
                if (BLEKugel.Rotat_Winkel.Y > 0) while (BLEKugel.Rotat_Winkel.Y > 6.283f) BLEKugel.Rotat_Winkel.Y -= 6.283f;
                if (BLEKugel.Rotat_Winkel.Y < 0) while (BLEKugel.Rotat_Winkel.Y < -6.283f) BLEKugel.Rotat_Winkel.Y += 6.283f;

                BLEKugel.Rotat_Winkel.Z = BLEKugel.Rotat_Winkel.Z + BLEKugel.Rotationsfaktor.Z / BLEbenen.BLE_Aufruf_Anz;
                if (BLEKugel.Rotat_Winkel.Z > 0) while (BLEKugel.Rotat_Winkel.Z > 6.283f) BLEKugel.Rotat_Winkel.Z -= 6.283f;
                if (BLEKugel.Rotat_Winkel.Z < 0) while (BLEKugel.Rotat_Winkel.Z < -6.283f) BLEKugel.Rotat_Winkel.Z += 6.283f;


                // Onetimer löschen
                BLEKugel.Konstruktor = BLEKugel.Konstruktor & Int32.MaxValue - 1;
            }
            catch (System.Exception e) { BGlobals.BPrj.Ausnahmeprotokollierung(e, true); }
        }


        //***************************************************
        // Grafikausgabe mit der Basisbitmap
        // die Objekte werden in die Basisbitmap gezeichnet, die anschließend ausgegeben wird
        //***************************************************
        private void Basisbitmap_Grafikausgabe(object[] Ausgabeliste, int LIndex)
        {
            // Mode 2: paints all listed objects and the blocker straight into
            // BGlobals.BasisBitmap, then copies KugelRect to the screen. In this mode Ausgabe
            // always calls Showablaufverw, which has the show room drawn before this method runs.
            int p;
            Rectangle DD_TMP_Rect = new Rectangle();

            // Disposed in finally, also when drawing fails.
            Graphics p_Grafik = Graphics.FromImage(BGlobals.BasisBitmap);
            try
            {
                ImageAttributes imageAttr = new ImageAttributes();

                Rotation_MT(BLEGlobals.MT_Ablauf, Ausgabeliste, LIndex);

                // From far to near; stones draw themselves through their own Ausgabe into the same
                // Graphics.
                for (p = LIndex; p >= 0; p--)                                              // von Hinten nach Vorne malen
                {
                    if (Ausgabeliste[p] is BLEKUGEL)                                     // Element ist Kugel
                    {
                        Kugel = (BLEKUGEL)(Ausgabeliste[p]);
                        DD_TMP_Rect.X = Kugel.GrafikPos.X; DD_TMP_Rect.Y = Kugel.GrafikPos.Y;
                        DD_TMP_Rect.Width = Kugel.Dm; DD_TMP_Rect.Height = Kugel.Dm;

                        // White parts of the ball bitmap stay transparent.
                        imageAttr.SetColorKey(Color.White, Color.White);
                        p_Grafik.DrawImage(Kugel.BmKugel, DD_TMP_Rect, 0, 0, Kugel.Dm, Kugel.Dm, GraphicsUnit.Pixel, imageAttr);
                    }
                    else                                                                // Element = Stein
                    {
                        ((BLESTEIN)(Ausgabeliste[p])).Ausgabe(BGlobals.BPrj.ClientRectangle, BLEGlobals.SteinPal, p_Grafik, false, false);
                    }

                }

                // The blocker is drawn last, over everything listed.
                DD_TMP_Rect.X = BLEGlobals.Blocker_Pos.X;
                DD_TMP_Rect.Y = BLEGlobals.Blocker_Pos.Y;
                DD_TMP_Rect.Width = BLEGlobals.BlGr.X;
                DD_TMP_Rect.Height = BLEGlobals.BlGr.Y;

                // Blockerausgabe
                if (BLEbenen.BLEGrafik.BlockerBitmap != null) p_Grafik.DrawImage(BLEbenen.BLEGrafik.BlockerBitmap, DD_TMP_Rect);
                else p_Grafik.FillRectangle(BLEGlobals.HatchBrush, DD_TMP_Rect);


                // Waits for the retrace before the screen copy.
                if (BLEGlobals.SynchronSignal) BLEGlobals.DDraw.WfVertRetrace();

                // Ausgabe der Basisbitmap auf den Bildschirm
                GDIPlus.DrawImage(BGlobals.BasisBitmap, BLEGlobals.KugelRect, BLEGlobals.KugelRect.X, BLEGlobals.KugelRect.Y, BLEGlobals.KugelRect.Width, BLEGlobals.KugelRect.Height, GraphicsUnit.Pixel);
            }
            catch (Exception e) { BGlobals.BPrj.Ausnahmeprotokollierung(e, true); }
            finally { p_Grafik.Dispose(); }
        }


        //***************************************************
        // Grafikausgabe direkt auf den Bildschirm über GDIPlus
        // die Basisbitmap behält den Showraum, nur die veränderten Bereiche werden neu ausgegeben
        //***************************************************
        // verwendete Daten = BGlobals.BasisBitmap, GDIPlus, BLEGlobals.*, BLEbenen.BLEGrafik.BlockerBitmap
        private void Bildschirm_Grafikausgabe(object[] Ausgabeliste, int LIndex)
        {
            // Mode 1: the screen keeps last frame's picture, and each listed ball gets its own
            // patch covering its old and new square, drawn straight to the screen. A new show room
            // instead rebuilds the whole KugelRect off-screen.
            try
            {
                BLESTEIN Stein = null;
                Rectangle Rct = new Rectangle();
                ImageAttributes imageAttr = new ImageAttributes();

                Rotation_MT(BLEGlobals.MT_Ablauf, Ausgabeliste, LIndex);
                // In this mode the retrace wait comes before any drawing.
                if (BLEGlobals.SynchronSignal) BLEGlobals.DDraw.WfVertRetrace();


                // alten Blocker mit dem Showraum überdecken
                if (!neuer_Showraum)
                {
                    // Covers the blocker drawn last frame with background; it is drawn again at
                    // its current place at the end.
                    Rct.X = Blocker_AusgPos.X;
                    Rct.Y = Blocker_AusgPos.Y;
                    Rct.Width = BLEGlobals.BlGr.X;
                    Rct.Height = BLEGlobals.BlGr.Y;

                    GDIPlus.DrawImage(BGlobals.BasisBitmap, Rct, Rct, GraphicsUnit.Pixel);
                }


                // Ausgabe 
                for (int p = LIndex; p >= 0; p--)
                {
                    while (p > 0 && Ausgabeliste[p] is BLESTEIN) p--;

                    // Stones are skipped, and at index 0 the skipping stops, so a stone there
                    // fails this test. Balls are handled from far to near, so farther balls
                    // already show their new place on screen when a nearer ball's patch is built.
                    if (Ausgabeliste[p] is BLEKUGEL)                                            // Element ist Kugel
                    {
                        Kugel = (BLEKUGEL)(Ausgabeliste[p]);

                        // Ausgabe der Kugel
                        Bitmap_Ueberlagerung(LIndex, Ausgabeliste);                                 // Kugelbitmaps überlagern

                        // On a new show room the patch is built but not shown, since the full
                        // rebuild below replaces the screen.
                        if (!neuer_Showraum)
                            if (Kugel.BmAusgabe != null)                                            // gebautes Ausgabebitmap flimmerfrei ausgeben
                                GDIPlus.DrawImage(Kugel.BmAusgabe, Kugel.AusgabeBmRect, 0, 0, Kugel.AusgabeBmRect.Width, Kugel.AusgabeBmRect.Height, GraphicsUnit.Pixel, imageAttr);
                    }
                }



                // Full rebuild: background of KugelRect, all listed objects from far to near, then
                // the blocker, copied to the screen in one step.
                if (neuer_Showraum)     // bei neuem Showraum wird das Gesamtgrafikbild neu ausgegeben. in diesem Fall muessen auch die Steine und der Blocker gezeichnet werden.
                {
                    if (DD_Ausgabebitmap != null) { DD_Ausgabebitmap.Dispose(); DD_Ausgabebitmap = null; }
                    if (DD_Ausgabegrafik != null) { DD_Ausgabegrafik.Dispose(); DD_Ausgabegrafik = null; }
                    DD_Ausgabebitmap = new Bitmap(BLEGlobals.KugelRect.Width, BLEGlobals.KugelRect.Height);         // neue Grafikobjektbitmap für die Ausgabe instancieren
                    DD_Ausgabegrafik = Graphics.FromImage(DD_Ausgabebitmap);


                    // anbinden der Basisbitmap mit dem jetzt neuen Showraum
                    Rct.X = Rct.Y = 0;
                    Rct.Width = BLEGlobals.KugelRect.Width; Rct.Height = BLEGlobals.KugelRect.Height;
                    DD_Ausgabegrafik.DrawImage(BGlobals.BasisBitmap, Rct, BLEGlobals.KugelRect.Left, BLEGlobals.KugelRect.Top, BLEGlobals.KugelRect.Width, BLEGlobals.KugelRect.Height, GraphicsUnit.Pixel, imageAttr);
                    // Uses up LIndex counting down; the same far-to-near order as in the other
                    // modes.
                    for (; LIndex >= 0; LIndex--)
                    {
                        if (Ausgabeliste[LIndex] is BLEKUGEL)                                       // Element ist Kugel
                        {
                            Kugel = (BLEKUGEL)(Ausgabeliste[LIndex]);
                            Rct.X = Kugel.GrafikPos.X - BLEGlobals.KugelRect.Left;
                            Rct.Y = Kugel.GrafikPos.Y - BLEGlobals.KugelRect.Top;
                            Rct.Width = Kugel.Dm;
                            Rct.Height = Kugel.Dm;

                            imageAttr.SetColorKey(Color.White, Color.White);
                            DD_Ausgabegrafik.DrawImage(Kugel.BmKugel, Rct, 0, 0, Kugel.Dm, Kugel.Dm, GraphicsUnit.Pixel, imageAttr);
                        }

                        else                                                                        // Element = Stein
                        {
                            Stein = (BLESTEIN)(Ausgabeliste[LIndex]);
                            Rct.X = Stein.GrafikStPos.X - BLEGlobals.KugelRect.Left;
                            Rct.Y = Stein.GrafikStPos.Y - BLEGlobals.KugelRect.Top;
                            Rct.Width = Stein.GrafikStGr.X;
                            Rct.Height = Stein.GrafikStGr.Y;

                            // Stones are copied from BasisBitmap at their own place, covering
                            // farther balls.
                            DD_Ausgabegrafik.DrawImage(BGlobals.BasisBitmap, Rct, Stein.GrafikStPos.X, Stein.GrafikStPos.Y, Rct.Width, Rct.Height, GraphicsUnit.Pixel);
                        }
                    }


                    Rct.X = BLEGlobals.Blocker_Pos.X - BLEGlobals.KugelRect.Left;
                    Rct.Y = BLEGlobals.Blocker_Pos.Y - BLEGlobals.KugelRect.Top;
                    Rct.Width = BLEGlobals.BlGr.X;
                    Rct.Height = BLEGlobals.BlGr.Y;

                    if (BLEbenen.BLEGrafik.BlockerBitmap != null) DD_Ausgabegrafik.DrawImage(BLEbenen.BLEGrafik.BlockerBitmap, Rct);
                    else DD_Ausgabegrafik.FillRectangle(BLEGlobals.HatchBrush, Rct);

                    GDIPlus.DrawImage(DD_Ausgabebitmap, BLEGlobals.KugelRect);              // Ausgabe des Ausgabebitmap direkt über GDI+
                }
                else
                {
                    // Remembers where the blocker is drawn now, so that it can be covered next
                    // frame.
                    Blocker_AusgPos = BLEGlobals.Blocker_Pos;

                    Rct.X = BLEGlobals.Blocker_Pos.X;
                    Rct.Y = BLEGlobals.Blocker_Pos.Y;
                    Rct.Width = BLEGlobals.BlGr.X;
                    Rct.Height = BLEGlobals.BlGr.Y;

                    // Drawn directly on screen, over the ball patches drawn above.
                    if (BLEbenen.BLEGrafik.BlockerBitmap != null) GDIPlus.DrawImage(BLEbenen.BLEGrafik.BlockerBitmap, Rct);
                    else GDIPlus.FillRectangle(BLEGlobals.HatchBrush, Rct);
                }
            }
            catch (Exception e) { BGlobals.BPrj.Ausnahmeprotokollierung(e, true); }
        }


        //***************************************************
        // Bildausgabeüberlagerung (das Hintergrundbild ist die Basisbitmap)
        //***************************************************

        // verwendete Daten = BLEGlobals.KugelRect, BGlobals.BasisBitmap, Kugel.GrafikPosAlt, Kugel.GrafikPos, Kugel.DmAlt
        //                    ,Kugel.Dm,Kugel.BmKugelAlt,Kugel.BmKugel
        private void Bitmap_Ueberlagerung(int LIndex, object[] Ausgabeliste)
        {
            // Builds Kugel.BmAusgabe for the ball at the cursor: a patch over the union of its old
            // and new square that shows the background, the ball at its new place, and each other
            // listed object that overlaps the patch, from far to near. Nuller stays true until the
            // current ball is reached in that order.
            bool Nuller = true;
            Rectangle Rct = new Rectangle(), Kopierrect = new Rectangle(), auszngb1;
            Rectangle th = new Rectangle();
            Rectangle hz = new Rectangle();

            ImageAttributes imageAttr = new ImageAttributes();

            // Erstellung des kugelumschliessenden Rechtecks auszngb1
            if (Kugel.DmNeuMerker)       // Kugelgröße hat sich geändert: alter Durchmesser
            {
                // A size change uses the old diameter for the old square.
                th.X = Kugel.GrafikPosAlt.X; th.Y = Kugel.GrafikPosAlt.Y;
                th.Width = Kugel.DmAlt;
                th.Height = Kugel.DmAlt;
            }
            else                        // unveränderte Kugelgröße
            {
                th.X = Kugel.GrafikPosAlt.X; th.Y = Kugel.GrafikPosAlt.Y;
                th.Width = Kugel.Dm;
                th.Height = Kugel.Dm;
            }
            hz.X = Kugel.GrafikPos.X; hz.Y = Kugel.GrafikPos.Y;
            hz.Width = Kugel.Dm;                                 // Breitengröße
            hz.Height = Kugel.Dm;                                // Höhengröße
            // An old square at (100,100) of size 20 and a new one at (108,104) of size 22 give
            // (100,100,30,26).
            auszngb1 = Rectangle.Union(hz, th);  // alte und neue Kugelposition umschließen

            // Bildschirm_Grafikausgabe uses this rectangle as the screen destination.
            Kugel.AusgabeBmRect = auszngb1;

            // Erstellung der Ausgabebitmap
            if (Kugel.BmAusgabe != null) Kugel.BmAusgabe.Dispose();
            // A new patch on each call; the previous one is disposed just before.
            Kugel.BmAusgabe = new Bitmap(auszngb1.Width, auszngb1.Height); // Ausgabebitmapinstanz
            HzGrBitmap = Graphics.FromImage(Kugel.BmAusgabe);                   // Hilfsgrafik :=Ausgabebitmap

            // Ausschnitt der Showbitmap in die Ausgabebitmap kopieren
            Kopierrect.X = Kopierrect.Y = 0;
            Kopierrect.Width = auszngb1.Width;
            Kopierrect.Height = auszngb1.Height;
            // Starts from the background under the whole patch.
            HzGrBitmap.DrawImage(BGlobals.BasisBitmap, Kopierrect, auszngb1.X, auszngb1.Y, auszngb1.Width, auszngb1.Height, GraphicsUnit.Pixel);

            while (LIndex >= 0)                                     // Von hinten nach vorne malen
            {
                if (Ausgabeliste[LIndex] is BLEKUGEL)               // Element ist Kugel
                {
                    BLEKUGEL k = (BLEKUGEL)Ausgabeliste[LIndex];
                    if (k == Kugel)                                 // d.h. die aktuell auszugebende Kugel
                    {
                        // Kugel in die Ausgabebitmap kopieren
                        Nuller = false;
                        // The current ball is placed relative to the patch's top-left corner.
                        Kopierrect.X = (hz.Left - auszngb1.Left); Kopierrect.Y = (hz.Top - auszngb1.Top);
                        Kopierrect.Width = hz.Width; Kopierrect.Height = hz.Height;

                        imageAttr.SetColorKey(Color.White, Color.White);
                        HzGrBitmap.DrawImage(Kugel.BmKugel, Kopierrect, 0, 0, hz.Width, hz.Height, GraphicsUnit.Pixel, imageAttr);
                    }
                    else                                        // andere Kugel -> ggf. in die Ausgabebitmap übernehmen
                    {
                        // Farther balls were already drawn at their new place by the calling loop,
                        // so they use GrafikPos and Dm. Nearer balls still show their old place
                        // and size on screen, so they use GrafikPosAlt, with DmAlt and BmKugelAlt
                        // when their size changed.
                        if (Nuller)
                        { Rct.X = k.GrafikPos.X; Rct.Y = k.GrafikPos.Y; Rct.Width = k.Dm; Rct.Height = k.Dm; }
                        else if (k.DmNeuMerker)
                        { Rct.X = k.GrafikPosAlt.X; Rct.Y = k.GrafikPosAlt.Y; Rct.Width = k.DmAlt; Rct.Height = k.DmAlt; }
                        else
                        { Rct.X = k.GrafikPosAlt.X; Rct.Y = k.GrafikPosAlt.Y; Rct.Width = k.Dm; Rct.Height = k.Dm; }

                        // Strict comparisons: rectangles that only share an edge are left out.
                        if (auszngb1.Left < Rct.Right && auszngb1.Right > Rct.Left && auszngb1.Top < Rct.Bottom && auszngb1.Bottom > Rct.Top)
                        {   // Rechtecke berühren sich
                            if (Nuller || ((!Nuller) && (!k.DmNeuMerker)))
                            {
                                Kopierrect.X = (Rct.Left - auszngb1.Left); Kopierrect.Y = (Rct.Top - auszngb1.Top);
                                Kopierrect.Width = Rct.Width; Kopierrect.Height = Rct.Height;

                                imageAttr.SetColorKey(Color.White, Color.White);
                                HzGrBitmap.DrawImage(k.BmKugel, Kopierrect, 0, 0, Rct.Width, Rct.Height, GraphicsUnit.Pixel, imageAttr);
                            }
                            else                                    // nach der Kugelgrößenvariation anpassen
                            {
                                Kopierrect.X = (Rct.Left - auszngb1.Left); Kopierrect.Y = (Rct.Top - auszngb1.Top);
                                Kopierrect.Width = Rct.Width; Kopierrect.Height = Rct.Height;

                                imageAttr.SetColorKey(Color.White, Color.White);
                                HzGrBitmap.DrawImage(k.BmKugelAlt, Kopierrect, 0, 0, Rct.Width, Rct.Height, GraphicsUnit.Pixel, imageAttr);
                            }
                        }
                    }
                }
                else                                        // Element ist Stein
                {
                    BLESTEIN s = (BLESTEIN)(Ausgabeliste[LIndex]);
                    Rct.X = s.GrafikStPos.X; Rct.Y = s.GrafikStPos.Y;
                    Rct.Width = s.GrafikStGr.X; Rct.Height = s.GrafikStGr.Y;

                    // Overlapping stones are copied from BasisBitmap so that they cover what lies
                    // behind them.
                    if (auszngb1.Left < Rct.Right && auszngb1.Right > Rct.Left && auszngb1.Top < Rct.Bottom && auszngb1.Bottom > Rct.Top)
                    {   // Rechtecke berühren sich
                        Kopierrect.X = (Rct.Left - auszngb1.Left); Kopierrect.Y = (Rct.Top - auszngb1.Top);
                        Kopierrect.Width = Rct.Width; Kopierrect.Height = Rct.Height;
                        HzGrBitmap.DrawImage(BGlobals.BasisBitmap, Kopierrect, Rct.X, Rct.Y, Rct.Width, Rct.Height, GraphicsUnit.Pixel);
                    }
                }
                LIndex--;
            }
            // Only the temporary Graphics is disposed; BmAusgabe stays with the ball until it is
            // drawn.
            HzGrBitmap.Dispose();
            HzGrBitmap = null;                                              // Speicherzeiger löschen
        }


        //--------------------------------------------------------------------
        //  die Ausgabebitmaps der Kugelobjekte wieder entfernen
        //--------------------------------------------------------------------
        private void Grafikausgabe_Ende()
        {
            // Disposes each ball's BmAusgabe patch and sets it to null.
            Kugel = First;
            while (Kugel != null)
            {
                // flüchtig AusgabeBitmap entfernen
                if (Kugel.BmAusgabe != null) { Kugel.BmAusgabe.Dispose(); Kugel.BmAusgabe = null; }
                Kugel = Kugel.Next;
            }
        }

    }
}
