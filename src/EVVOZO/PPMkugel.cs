/*
 * Moves one ball of a linked list of balls through a rectangular box or a rotating room, and
 * prepares its screen position and bitmap size. The constructor places the ball with one of four
 * arrangements. These share a placement cursor (BaoPos, StartBaoPos, BaoWeise, Bao_Reihe_Nr) kept
 * in EVVOZOGlobals, so each new ball continues where the previous one stopped. Each step runs
 * through Daten: Position turns the unit direction Bb_v and a speed into an integer move R,
 * carrying fractions in Rest. The wall, ball and blocker tests then clip or redirect R and Bb_v,
 * Urteil passes collision effects to the hit balls, and only then is R added to Pos. Bitmap and
 * GrafikPos_3D read Pos afterwards to pick a diameter slot from depth and to project the point
 * onto the screen.
 */
using System;
using Microsoft.DirectX.DirectDraw;
using Microsoft.DirectX.AudioVideoPlayback;
using Microsoft.DirectX.DirectSound;
using System.Drawing;
using System.Windows.Forms;

namespace EVVOZO
  {
  using zenraTra;
  using static zenraTra.BASIS_GLOBALS;
  using System.Linq;


    [System.CLSCompliant(true)]
    // ( CLS = CommomLanguageSpecification )
    // http://msdn.microsoft.com/de-de/library/bhc3fa7f(v=vs.80).aspx

    public class PPMKUGEL
        {
        private readonly BASIS_GLOBALS BGlobals;
        private readonly PPMOBILE_GLOBALS EVVOZOGlobals;
        /// <summary>
        /// Supplies the ball list head for collision sweeps, the diameter table KgDm with its slot
        /// count, the collision handler EVVOZOKgZsst, and the speed and gravity bases read in
        /// Position and Schwerkraft.
        /// </summary>
        private readonly PPMKUGELVERW EVVOZOKgVw;
        /// <summary>
        /// Head of the ball list used only while placing the ball; collision tests during steps
        /// start from EVVOZOKgVw.First instead.
        /// </summary>
        private readonly PPMKUGEL First;
        /// <summary>
        /// Tick count at which the gravity clock last restarted; Schwerkraft measures elapsed time
        /// from here.
        /// </summary>
        private int SkPhysikStartzeit;
        /// <summary>
        /// Tick count of the last gravity update; Schwerkraft skips recomputing until more than 9
        /// ms have passed since it.
        /// </summary>
        private int CT_alt;
        /// <summary>
        /// Gravity contribution for the current step, added to Bb_v in Position and zeroed when the
        /// tick gap is too small.
        /// </summary>
        private PointF3D Sk_v;
        /// <summary>
        /// Per-axis flags: a nonzero entry makes Position drop the fractional carry on that axis
        /// and, for a ball not touching another, nudge it by one unit. They are set by bounces,
        /// collisions and new global directions, and cleared in Daten after Position has read them.
        /// </summary>
        private Point3D neue_Gradz;
        /// <summary>
        /// Working copy of the shared placement cursor while a grid arrangement searches for a free
        /// cell; it is written back to BaoPos only on success.
        /// </summary>
        private Point3D HzBaoPos;
        /// <summary>
        /// Fractional movement carried between steps; Position moves only the whole part into R and
        /// keeps the rest here.
        /// </summary>
        private PointF3D Rest;
        /// <summary>
        /// Ball collided with most recently. It is cleared when it no longer appears among the
        /// hits, set in Urteil on a first contact, and passed by reference to the collision
        /// handler.
        /// </summary>
        private PPMKUGEL KgZsst_vorher;
        /// <summary>
        /// Speed multiplier of at least 1. It is raised by contact with a rotating room wall in
        /// Showraum_Kontakt and fades step by step in Position.
        /// </summary>
        private float Wandimpulsiv;
    public int Konstruktor;                        // 12.06.13
    /// <summary>
    /// Depth-derived index into the diameter table for this ball's form, clamped by Bitmap to 0 ..
    /// Kgform_BmAnz - 1.
    /// </summary>
    public int MemDCIndex;                         // 29.07.13
        public float Rotat_random;
        public int Kugelform;

        public PointF3D Rotat_Winkel;

        public Point3D Drehrichtung;

        /// <summary>
        /// Built up through ball contacts in Urteil and clamped per axis to plus or minus
        /// RfBasisbetrag.
        /// </summary>
        public PointF3D Rotationsfaktor;             // 4.01.10

        /// <summary>
        /// Clamp bound for Rotationsfaktor; while it stays at the 0 the constructor sets, the
        /// clamps in Urteil force every component to 0.
        /// </summary>
        public float RfBasisbetrag;                // 23.03.10   
        public int DmAlt;                          // 15.7.6 31.12.10 10.6.12

        public Point GrafikPosAlt;                 // 22.8.3

        public Bitmap BmAusgabe;

        public Rectangle AusgabeBmRect;             // 29.3.2011 11.7.12

        /// <summary>
        /// True after Bitmap switched to a new diameter, except when the previous diameter was 0,
        /// as on the first call.
        /// </summary>
        public bool DmNeuMerker;
        /// <summary>
        /// Bitmap keeps the current bitmap here and the previous one in BmKugelAlt, disposing the
        /// one before that, so at most two of its bitmaps are held at once.
        /// </summary>
        public Bitmap BmKugel;
        public Bitmap BmKugelAlt;

        /// <summary>
        /// When true, the next Schwerkraft call restarts the gravity clock; set at construction and
        /// by the wall contacts noted in Wand_Test and Showraum_Test.
        /// </summary>
        public bool Sk_Startzeit_Init;              // 7.10.10

        /// <summary>
        /// Link to the following ball; RectTest walks the list through it until it reaches null.
        /// </summary>
        public PPMKUGEL Next;

        /// <summary>
        /// Set by the wall tests when, with a blocker active, the ball reaches the near depth face
        /// without being blocked; both tests reset it to false first.
        /// </summary>
        public bool Aus;
        /// <summary>
        /// True while the last Blocker_Test found the ball against the blocker area. It makes
        /// Urteil flag all axes, and it keeps the near face from marking the ball as passed.
        /// </summary>
        public bool Block;
        /// <summary>
        /// Code of the face touched this step: 1 and 2 on X, 3 and 4 on Y, 5 and 6 on depth, 0 for
        /// none.
        /// </summary>
        public int Wand;
        /// <summary>
        /// True when the last Kugel_Test left at least one hit. Position reads it before the next
        /// test, so there it still reflects the previous step.
        /// </summary>
        public bool Kugel;
        public bool nicht_im_Showraum;
        public bool KgHz;
        public bool Ausgeben;
        public bool Loeschen;
        public Point GrafikPos;
        /// <summary>
        /// Integer move of this step: built by Position, clipped by the tests and added to Pos at
        /// the end of Daten.
        /// </summary>
        public Point3D R;
        public int Dm;
        /// <summary>
        /// X and Y give the low corner of the ball's square; Z is its far face, so the ball spans
        /// Pos.Z - Kugel_d_Decke to Pos.Z in depth.
        /// </summary>
        public Point3D Pos;

        /// <summary>
        /// Ball extent used on all three axes for bounds, overlap and wall tests.
        /// </summary>
        public int Kugel_d_Decke;

        /// <summary>
        /// Movement direction, brought back to unit length after most changes; Position scales it
        /// to the step length only for a moment.
        /// </summary>
        public PointF3D Bb_v;

        public float Bb_v_Betrag;

        /// <summary>
        /// Random speed factor of 0.1 .. 1.0, applied when Kv_impulsiv is on; the collision handler
        /// may change it through its ref parameter.
        /// </summary>
        public float KgZsImpulsiv;
        public sbobject Objektdaten;

        /// <summary>
        /// Stores the shared objects, resets the motion state and then places the ball. First,
        /// Kugel_d_Decke and the globals must be set before Ballanimation runs, because its
        /// placement and overlap tests read them.
        /// </summary>
        public PPMKUGEL(BASIS_GLOBALS BasisGlobals, PPMOBILE_GLOBALS PPMobileGlobals, PPMKUGELVERW EVVOZO_KVW, PPMKUGEL First, bool Erstes, int Kgform, int Kg_d_Decke, int Kg_d_Decke_max)
            {
            BGlobals = BasisGlobals;
            EVVOZOGlobals = PPMobileGlobals;
            EVVOZOKgVw = EVVOZO_KVW;
            this.First = First;

            Aus = false;

            Konstruktor = -1;                    // 20.12.13
            // Next(10) yields 0 .. 9, so the factor is one of 0.1, 0.2 .. 1.0.
            KgZsImpulsiv = (BGlobals.rand.Next(10) + 1) / 10.0f;

            Wandimpulsiv = 1.0f;

            R.X = R.Y = R.Z = 0;
            Rest.X = Rest.Y = Rest.Z = 0.0f;
            Wand = 0;
            Block = Kugel = false;

            // Next(8) yields 0 .. 7, giving 0.125 .. 1.0 in steps of 1/8.
            Rotat_random = (BGlobals.rand.Next(8) + 1) / 8.0f;

            Rotat_Winkel.X = Rotat_Winkel.Y = Rotat_Winkel.Z = 0.0f;

            Rotationsfaktor.X = Rotationsfaktor.Y = Rotationsfaktor.Z = 0.0f;

            RfBasisbetrag = 0.0f;

            Drehrichtung.X = Drehrichtung.Y = Drehrichtung.Z = 0;

            Next = null;
            KgZsst_vorher = null;    // 25.02.13
            BmAusgabe = null;
            Ausgeben = Loeschen = false;

            Kugel_d_Decke = Kg_d_Decke;
            Kugelform = Kgform;
            BmKugel = BmKugelAlt = null;
            Dm = 0;
            Ballanimation(Erstes, Kg_d_Decke_max);
            // Flags every axis, so the first Position call starts with no fractional carry.
            neue_Gradz.X = neue_Gradz.Y = neue_Gradz.Z = 1;
            // GrafikPos_3D copies the still unset GrafikPos into GrafikPosAlt, so the copy after
            // it makes both hold the starting screen point.
            GrafikPos_3D();
            GrafikPosAlt = GrafikPos;
            // Makes the first gravity step start its clock at that moment.
            Sk_Startzeit_Init = true;
            }

        /// <summary>
        /// Chooses the start point by the global arrangement mode and rejects a point on or past a
        /// room face, or one overlapping another ball, by falling back to random placement. It then
        /// gives the ball a unit direction, random or taken from the globals.
        /// </summary>
        private void Ballanimation(bool Start, int Kg_d_Decke_max)
            {
            bool KgTreffer = false;                    // 4.6.12

            // With a blocker active the arrangement is random whatever the mode; modes other than
            // 1 to 4 also fall back to random.
            if (EVVOZOGlobals.Ballanordnung == 1 || EVVOZOGlobals.Mit_Blocker)
                {
                Ballanordnung_zufaellig(Start);
                }
            else if (EVVOZOGlobals.Ballanordnung == 2)
                {
                Ballanordnung_waagerecht(Start, Kg_d_Decke_max);
                }
            else if (EVVOZOGlobals.Ballanordnung == 3)
                {
                Ballanordnung_senkrecht(Start, Kg_d_Decke_max);
                }
            else if (EVVOZOGlobals.Ballanordnung == 4)
                {
                Ballanordnung_diagonal(Start, Kg_d_Decke_max);
                }
            else
                {
                Ballanordnung_zufaellig(Start);
                }

            // neu 4.6.12
            if (Pos.Z <= EVVOZOGlobals.Raumtiefe.X + Kugel_d_Decke || Pos.Z >= EVVOZOGlobals.Raumtiefe.Y ||
                Pos.X <= EVVOZOGlobals.KugelRect.Left || Pos.X >= EVVOZOGlobals.KugelRect.Right - Kugel_d_Decke ||
                Pos.Y <= EVVOZOGlobals.KugelRect.Top || Pos.Y >= EVVOZOGlobals.KugelRect.Bottom - Kugel_d_Decke)
                {
                KgTreffer = true;
                }

            Point Testz = new Point((Pos.Z - Kugel_d_Decke), Pos.Z);

            Rectangle TestRect = new Rectangle(Pos.X, Pos.Y, Kugel_d_Decke, Kugel_d_Decke);

            PPMKUGEL[] KgGetroffen = new PPMKUGEL[2];

            // The first ball skips the overlap test. Later balls pass themselves as Kugel_Objekt
            // so RectTest ignores them, and a two-slot array suffices because only the first hit
            // is collected before the null end mark.
            if (!Start && RectTest(TestRect, Testz, false, First, KgGetroffen, this))
                {
                KgTreffer = true;
                }

            if (KgTreffer)
                {
                // Random placement searches for a free spot by itself, so it serves as the
                // fallback for every rejected grid position.
                Ballanordnung_zufaellig(Start);
                }
            // neu 4.6.12

            if (EVVOZOGlobals.Bbw_zufaellig || EVVOZOGlobals.Mit_Blocker)
                {
                // Each component is a random integer from -16 to 16 before normalising.
                Bb_v.X = BGlobals.rand.Next(33) - 16;
                Bb_v.Y = BGlobals.rand.Next(33) - 16;
                Bb_v.Z = BGlobals.rand.Next(33) - 16;
                Bb_v_Betrag = (float)Math.Sqrt((float)Bb_v.X * (float)Bb_v.X + (float)Bb_v.Y * (float)Bb_v.Y + (float)Bb_v.Z * (float)Bb_v.Z);
                }
            else
                {
                Bb_v.X = EVVOZOGlobals.Ballbewegung.X;
                Bb_v.Y = EVVOZOGlobals.Ballbewegung.Y;
                Bb_v.Z = EVVOZOGlobals.Ballbewegung.Z;

                // A zero vector becomes +X, so the length used for normalising is not zero.
                if ((Bb_v.X == 0.0f) && (Bb_v.Y == 0.0f) && (Bb_v.Z == 0.0f))
                    {
                    Bb_v.X = 1.0f;
                    }

                Bb_v_Betrag = (float)Math.Sqrt((float)Bb_v.X * (float)Bb_v.X + (float)Bb_v.Y * (float)Bb_v.Y + (float)Bb_v.Z * (float)Bb_v.Z);
                }


            // Scale to unit length; for example (3, 0, 4) with length 5 becomes (0.6, 0, 0.8).
            Bb_v.X /= Bb_v_Betrag;
            Bb_v.Y /= Bb_v_Betrag;
            Bb_v.Z /= Bb_v_Betrag;
            Bb_v_Betrag = 1.0f;

            }

        /// <summary>
        /// Places the ball at a random X and Y near the back of the room, moving the depth forward
        /// by half a ball whenever ten random tries in a row hit another ball. The first ball goes
        /// to the centre of that plane without any test. The search also ends once the depth is
        /// Kugel_d_Decke or less.
        /// </summary>
        private void Ballanordnung_zufaellig(bool Start)
            {
            int Zaehler = 0;
            PPMKUGEL[] KgGetroffen = new PPMKUGEL[2];
            Rectangle TestRect = new Rectangle();
            Point Testz = new Point();

            // Start one unit in front of the Raumtiefe.Y limit; Testz holds the depth span the
            // ball would take there.
            Pos.Z = EVVOZOGlobals.Raumtiefe.Y - 1;
            Testz.X = (Pos.Z - Kugel_d_Decke);
            Testz.Y = Pos.Z;

            if (Start)
                {
                Pos.X = EVVOZOGlobals.KugelRect.Left + (EVVOZOGlobals.KugelRect.Width - Kugel_d_Decke) / 2;
                Pos.Y = EVVOZOGlobals.KugelRect.Top + (EVVOZOGlobals.KugelRect.Height - Kugel_d_Decke) / 2;
                return;
                }

            do
                {

                Zaehler = 0;

                do
                    {

                    // Next(Width - d - 2) + Left + 1 keeps at least one unit of room on both
                    // sides: with Left 0, Width 100 and d 20 the X range is 1 .. 78, so the right
                    // edge stays at most 98.
                    Pos.X = BGlobals.rand.Next(EVVOZOGlobals.KugelRect.Width - Kugel_d_Decke - 2) + EVVOZOGlobals.KugelRect.Left + 1;
                    Pos.Y = BGlobals.rand.Next(EVVOZOGlobals.KugelRect.Height - Kugel_d_Decke - 2) + EVVOZOGlobals.KugelRect.Top + 1;
                    Zaehler++;
                    TestRect.X = Pos.X;
                    TestRect.Y = Pos.Y;
                    TestRect.Width = TestRect.Height = Kugel_d_Decke;
                    }
                while (RectTest(TestRect, Testz, false, First, KgGetroffen, null) && Zaehler < 10);

                // Ten tries at this depth: move half a ball closer and update the depth span
                // before trying again.
                if (Zaehler >= 10)            // 17.04.12
                    {
                    Pos.Z = Pos.Z - Kugel_d_Decke / 2;
                    Testz.X = (Pos.Z - Kugel_d_Decke);      // 10.06.12
                    Testz.Y = Pos.Z;
                    }
                }
            while (Zaehler >= 10 && Pos.Z > Kugel_d_Decke);

            }

        /// <summary>
        /// Places balls on a grid of cells Kg_d_Decke_max + 3 wide, filling depth first, then X to
        /// either side of the start, then Y. The first ball sets the shared start and cursor at the
        /// centre of the XY area and depth Kg_d_Decke_max + 3. Later balls step the shared cursor
        /// one cell and apply the face checks below, retrying up to ten times; if the last try
        /// still needed another step, the ball gets -1 on every axis.
        /// </summary>
        private void Ballanordnung_waagerecht(bool Start, int Kg_d_Decke_max)
            {
            int Zaehler = 0;
            // Half the size gap between the largest ball and this one, used to centre the ball in
            // its cell. With Kg_d_Decke_max 30 and Kugel_d_Decke 20 it is 5, so a cell spanning X
            // 100 .. 130 holds the ball at 105 .. 125; Z is reduced because Pos.Z is the far face.
            int Platz_x_y = (Kg_d_Decke_max - Kugel_d_Decke) / 2;

            if (Start)
                {
                Pos.X = EVVOZOGlobals.KugelRect.Left + (EVVOZOGlobals.KugelRect.Width - Kg_d_Decke_max) / 2;
                Pos.Y = EVVOZOGlobals.KugelRect.Top + (EVVOZOGlobals.KugelRect.Height - Kg_d_Decke_max) / 2;
                Pos.Z = Kg_d_Decke_max + 3;
                // Records the first cell both as the fixed start and as the cursor that later
                // balls advance.
                EVVOZOGlobals.StartBaoPos = EVVOZOGlobals.BaoPos = Pos;
                Pos.X = Pos.X + Platz_x_y;
                Pos.Y = Pos.Y + Platz_x_y;
                Pos.Z = Pos.Z - Platz_x_y;
                return;
                }


            // Each call begins by stepping one cell deeper.
            EVVOZOGlobals.BaoWeise.X = EVVOZOGlobals.BaoWeise.Y = 0;
            EVVOZOGlobals.BaoWeise.Z = 1;
            HzBaoPos = EVVOZOGlobals.BaoPos;

            bool neue_Reihe;
            do
                {

                // Move the working cursor one cell along the current direction.
                HzBaoPos.X = HzBaoPos.X + ((Kg_d_Decke_max + 3) * EVVOZOGlobals.BaoWeise.X);
                HzBaoPos.Y = HzBaoPos.Y + ((Kg_d_Decke_max + 3) * EVVOZOGlobals.BaoWeise.Y);
                HzBaoPos.Z = HzBaoPos.Z + ((Kg_d_Decke_max + 3) * EVVOZOGlobals.BaoWeise.Z);

                // After each move the default direction is depth again; the checks below may
                // replace it for the next try.
                EVVOZOGlobals.BaoWeise.X = EVVOZOGlobals.BaoWeise.Y = 0;
                EVVOZOGlobals.BaoWeise.Z = 1;
                neue_Reihe = false;

                // Past the depth limit: return to the start depth and shift one cell in X. The
                // shift goes rightward if the cursor is at or right of the start X and leftward
                // otherwise, so each side fills outward from the start.
                if (HzBaoPos.Z >= EVVOZOGlobals.Raumtiefe.Y)
                    {
                    if (HzBaoPos.X >= EVVOZOGlobals.StartBaoPos.X)
                        {
                        EVVOZOGlobals.BaoWeise.X = 1;
                        }
                    else
                        {
                        EVVOZOGlobals.BaoWeise.X = -1;
                        }

                    HzBaoPos.Z = EVVOZOGlobals.StartBaoPos.Z;
                    EVVOZOGlobals.BaoWeise.Z = 0;
                    neue_Reihe = true;
                    }

                // Right side full: restart at the start X and depth and fill leftward.
                if (HzBaoPos.X + Kg_d_Decke_max >= EVVOZOGlobals.KugelRect.Right)
                    {
                    EVVOZOGlobals.BaoWeise.X = -1;
                    HzBaoPos.X = EVVOZOGlobals.StartBaoPos.X;
                    HzBaoPos.Z = EVVOZOGlobals.StartBaoPos.Z;
                    EVVOZOGlobals.BaoWeise.Z = 0;
                    neue_Reihe = true;
                    }

                // Left side full: restart at the start X and depth and move one row down in Y.
                if (HzBaoPos.X <= EVVOZOGlobals.KugelRect.Left)
                    {
                    EVVOZOGlobals.BaoWeise.Y = 1;
                    HzBaoPos.X = EVVOZOGlobals.StartBaoPos.X;
                    HzBaoPos.Z = EVVOZOGlobals.StartBaoPos.Z;
                    EVVOZOGlobals.BaoWeise.Z = 0;
                    neue_Reihe = true;
                    }

                // Bottom reached: restart from the start cell and move up in Y.
                if (HzBaoPos.Y + Kg_d_Decke_max >= EVVOZOGlobals.KugelRect.Bottom)
                    {
                    EVVOZOGlobals.BaoWeise.Y = -1;
                    HzBaoPos = EVVOZOGlobals.StartBaoPos;
                    EVVOZOGlobals.BaoWeise.Z = 0;
                    neue_Reihe = true;
                    }

                // At the top edge only another try is forced.
                if (HzBaoPos.Y <= EVVOZOGlobals.KugelRect.Top)
                    {
                    neue_Reihe = true;
                    }

                Zaehler++;

                }
            while (neue_Reihe && Zaehler < 10);

            // A cell was found within ten tries: advance the shared cursor to it and centre the
            // ball inside it.
            if (!neue_Reihe)
                {
                EVVOZOGlobals.BaoPos = HzBaoPos;
                Pos = HzBaoPos;
                Pos.X = Pos.X + Platz_x_y;
                Pos.Y = Pos.Y + Platz_x_y;
                Pos.Z = Pos.Z - Platz_x_y;
                }
            else
                {
                Pos.X = Pos.Y = Pos.Z = -1;
                }

            }

        /// <summary>
        /// Same grid scheme as the horizontal fill, but columns run along Y first, starting three
        /// units below the top. They then move sideways in X around the start column, then one cell
        /// deeper. Success updates the shared cursor; ten tries without a free cell leave -1 on
        /// every axis.
        /// </summary>
        private void Ballanordnung_senkrecht(bool Start, int Kg_d_Decke_max)
            {
            int Zaehler = 0;
            int Platz_x_y = (Kg_d_Decke_max - Kugel_d_Decke) / 2;

            if (Start)
                {
                Pos.X = EVVOZOGlobals.KugelRect.Left + (EVVOZOGlobals.KugelRect.Width - Kg_d_Decke_max) / 2;
                // The first column starts just below the top edge instead of at the vertical
                // centre.
                Pos.Y = EVVOZOGlobals.KugelRect.Top + 3;
                Pos.Z = Kg_d_Decke_max + 3;
                EVVOZOGlobals.StartBaoPos = EVVOZOGlobals.BaoPos = Pos;
                Pos.X = Pos.X + Platz_x_y;
                Pos.Y = Pos.Y + Platz_x_y;
                Pos.Z = Pos.Z - Platz_x_y;
                return;
                }


            EVVOZOGlobals.BaoWeise.X = EVVOZOGlobals.BaoWeise.Z = 0;
            // Each call begins by stepping one cell down in Y.
            EVVOZOGlobals.BaoWeise.Y = 1;
            HzBaoPos = EVVOZOGlobals.BaoPos;

            bool neue_Reihe;
            do
                {

                HzBaoPos.X = HzBaoPos.X + ((Kg_d_Decke_max + 3) * EVVOZOGlobals.BaoWeise.X);
                HzBaoPos.Y = HzBaoPos.Y + ((Kg_d_Decke_max + 3) * EVVOZOGlobals.BaoWeise.Y);
                HzBaoPos.Z = HzBaoPos.Z + ((Kg_d_Decke_max + 3) * EVVOZOGlobals.BaoWeise.Z);

                // After each move, further tries in this call step one cell in both X and Y unless
                // a check below sets another direction.
                EVVOZOGlobals.BaoWeise.X = EVVOZOGlobals.BaoWeise.Y = 1;
                EVVOZOGlobals.BaoWeise.Z = 0;
                neue_Reihe = false;

                // Column full: back to the start Y and one cell to the side, away from the start
                // column.
                if (HzBaoPos.Y + Kg_d_Decke_max >= EVVOZOGlobals.KugelRect.Bottom)
                    {
                    if (HzBaoPos.X >= EVVOZOGlobals.StartBaoPos.X)
                        {
                        EVVOZOGlobals.BaoWeise.X = 1;
                        }
                    else
                        {
                        EVVOZOGlobals.BaoWeise.X = -1;
                        }

                    HzBaoPos.Y = EVVOZOGlobals.StartBaoPos.Y;
                    EVVOZOGlobals.BaoWeise.Y = 0;
                    neue_Reihe = true;
                    }

                // Right side full: restart at the start X and Y and move leftward.
                if (HzBaoPos.X + Kg_d_Decke_max >= EVVOZOGlobals.KugelRect.Right)
                    {
                    EVVOZOGlobals.BaoWeise.X = -1;
                    HzBaoPos.X = EVVOZOGlobals.StartBaoPos.X;
                    HzBaoPos.Y = EVVOZOGlobals.StartBaoPos.Y;
                    EVVOZOGlobals.BaoWeise.Y = 0;
                    neue_Reihe = true;
                    }


                // Left side full: reset X and Y to the start and move one cell deeper.
                if (HzBaoPos.X <= EVVOZOGlobals.KugelRect.Left)
                    {
                    EVVOZOGlobals.BaoWeise.Z = 1;
                    HzBaoPos.X = EVVOZOGlobals.StartBaoPos.X;
                    HzBaoPos.Y = EVVOZOGlobals.StartBaoPos.Y;
                    EVVOZOGlobals.BaoWeise.X = EVVOZOGlobals.BaoWeise.Y = 0;
                    neue_Reihe = true;
                    }

                // Past the depth limit a retry is forced.
                if (HzBaoPos.Z >= EVVOZOGlobals.Raumtiefe.Y)
                    {
                    neue_Reihe = true;
                    }

                Zaehler++;

                }
            while (neue_Reihe && Zaehler < 10);

            if (!neue_Reihe)
                {
                EVVOZOGlobals.BaoPos = HzBaoPos;
                Pos = HzBaoPos;
                Pos.X = Pos.X + Platz_x_y;
                Pos.Y = Pos.Y + Platz_x_y;
                Pos.Z = Pos.Z - Platz_x_y;
                }
            else
                {
                Pos.X = Pos.Y = Pos.Z = -1;
                }

            }

        /// <summary>
        /// Places balls along eight diagonal rays from a shared start cell, stepping the shared
        /// cursor one cell along the current ray per ball. When a step lands on or past any face,
        /// the next ray is chosen by Bao_Reihe_Nr and the cursor returns to the start; after the
        /// eighth ray the start moves deeper and the cycle begins again. Unlike the other grid
        /// fills, BaoWeise carries the direction between calls.
        /// </summary>
        private void Ballanordnung_diagonal(bool Start, int Kg_d_Decke_max)
            {
            int Zaehler = 0;
            int Platz_x_y = (Kg_d_Decke_max - Kugel_d_Decke) / 2;

            if (Start)
                {
                Pos.X = EVVOZOGlobals.KugelRect.X + (EVVOZOGlobals.KugelRect.Width - Kg_d_Decke_max) / 2;
                Pos.Y = EVVOZOGlobals.KugelRect.Y + (EVVOZOGlobals.KugelRect.Height - Kg_d_Decke_max) / 2;

                // The start depth is the free depth split into Raumfaktor.Z + 1 parts; for
                // Raumtiefe 0 .. 400, Kg_d_Decke_max 40 and Raumfaktor.Z 3 it is 360 / 4 = 90.
                Pos.Z = ((EVVOZOGlobals.Raumtiefe.Y - EVVOZOGlobals.Raumtiefe.X - Kg_d_Decke_max) / (EVVOZOGlobals.Raumfaktor.Z + 1));

                EVVOZOGlobals.StartBaoPos = EVVOZOGlobals.BaoPos = Pos;
                // Ray 1 runs toward +X, -Y and -Z.
                EVVOZOGlobals.Bao_Reihe_Nr = 1;
                EVVOZOGlobals.BaoWeise.X = 1;
                EVVOZOGlobals.BaoWeise.Y = -1;
                EVVOZOGlobals.BaoWeise.Z = -1;
                Pos.X = Pos.X + Platz_x_y;
                Pos.Y = Pos.Y + Platz_x_y;
                Pos.Z = Pos.Z - Platz_x_y;
                return;
                }

            HzBaoPos = EVVOZOGlobals.BaoPos;

            bool neue_Reihe;
            do
                {

                HzBaoPos.X = HzBaoPos.X + ((Kg_d_Decke_max + 3) * EVVOZOGlobals.BaoWeise.X);
                HzBaoPos.Y = HzBaoPos.Y + ((Kg_d_Decke_max + 3) * EVVOZOGlobals.BaoWeise.Y);
                HzBaoPos.Z = HzBaoPos.Z + ((Kg_d_Decke_max + 3) * EVVOZOGlobals.BaoWeise.Z);

                neue_Reihe = false;

                // Reaching any face ends the current ray.
                if (HzBaoPos.Z <= EVVOZOGlobals.Raumtiefe.X + Kg_d_Decke_max || HzBaoPos.Z >= EVVOZOGlobals.Raumtiefe.Y  // r23
                          || HzBaoPos.X <= EVVOZOGlobals.KugelRect.Left
                          || HzBaoPos.X >= EVVOZOGlobals.KugelRect.Right - Kg_d_Decke_max
                          || HzBaoPos.Y <= EVVOZOGlobals.KugelRect.Top
                          || HzBaoPos.Y >= EVVOZOGlobals.KugelRect.Bottom - Kg_d_Decke_max)
                    {

                    // Each case sets the direction for the ray after the numbered one, and case 8
                    // sets the same vector as ray 1, so the cycle repeats. For example, ending ray
                    // 1 switches to (-1, 1, 1), the opposite direction from the same start.
                    switch (EVVOZOGlobals.Bao_Reihe_Nr)
                        {
                        case 1:
                            EVVOZOGlobals.BaoWeise.X = -1;
                            EVVOZOGlobals.BaoWeise.Y = 1;
                            EVVOZOGlobals.BaoWeise.Z = 1;
                            break;

                        case 2:
                            EVVOZOGlobals.BaoWeise.X = -1;
                            EVVOZOGlobals.BaoWeise.Y = -1;
                            EVVOZOGlobals.BaoWeise.Z = -1;
                            break;

                        case 3:
                            EVVOZOGlobals.BaoWeise.X = 1;
                            EVVOZOGlobals.BaoWeise.Y = 1;
                            EVVOZOGlobals.BaoWeise.Z = 1;
                            break;

                        case 4:
                            EVVOZOGlobals.BaoWeise.X = 0;
                            EVVOZOGlobals.BaoWeise.Y = 1;
                            EVVOZOGlobals.BaoWeise.Z = -1;
                            break;

                        case 5:
                            EVVOZOGlobals.BaoWeise.X = 0;
                            EVVOZOGlobals.BaoWeise.Y = -1;
                            EVVOZOGlobals.BaoWeise.Z = 1;
                            break;

                        case 6:
                            EVVOZOGlobals.BaoWeise.X = 1;
                            EVVOZOGlobals.BaoWeise.Y = 1;
                            EVVOZOGlobals.BaoWeise.Z = 0;
                            break;

                        case 7:
                            EVVOZOGlobals.BaoWeise.X = -1;
                            EVVOZOGlobals.BaoWeise.Y = -1;
                            EVVOZOGlobals.BaoWeise.Z = 0;
                            break;

                        case 8:
                            EVVOZOGlobals.BaoWeise.X = 1;
                            EVVOZOGlobals.BaoWeise.Y = -1;
                            EVVOZOGlobals.BaoWeise.Z = -1;
                            break;
                        }

                    // After ray 8 the start moves one depth section plus Kg_d_Decke_max deeper,
                    // and the new start cell itself is accepted without another step.
                    if (++EVVOZOGlobals.Bao_Reihe_Nr > 8)
                        {
                        EVVOZOGlobals.StartBaoPos.Z = EVVOZOGlobals.StartBaoPos.Z
                                                    + ((EVVOZOGlobals.Raumtiefe.Y - EVVOZOGlobals.Raumtiefe.X - Kg_d_Decke_max) / (EVVOZOGlobals.Raumfaktor.Z + 1)) + Kg_d_Decke_max;  // r23
                        EVVOZOGlobals.Bao_Reihe_Nr = 1;
                        neue_Reihe = false;
                        }
                    else
                        neue_Reihe = true;

                    // The cursor returns to the start; unless the cycle just wrapped, the loop
                    // steps along the new ray.
                    HzBaoPos = EVVOZOGlobals.StartBaoPos;
                    }

                Zaehler++;
                }
            while (neue_Reihe && Zaehler < 10);

            if (!neue_Reihe)
                {
                EVVOZOGlobals.BaoPos = HzBaoPos;
                Pos = HzBaoPos;

                Pos.X = Pos.X + Platz_x_y;
                Pos.Y = Pos.Y + Platz_x_y;
                Pos.Z = Pos.Z - Platz_x_y;
                }
            else
                {
                Pos.X = Pos.Y = Pos.Z = Zaehler = -1;
                }

            }

        /// <summary>
        /// Walks the ball list from KgFirst and collects each ball whose depth span and square
        /// overlap the test box, skipping Kugel_Objekt. With Ptr_Array false the walk stops at the
        /// first hit; otherwise every hit is stored. A null follows the last hit, so the array
        /// needs one more slot than the number of hits; the result tells whether any hit was found.
        /// </summary>
        public bool RectTest(Rectangle TestRect, Point Testz, bool Ptr_Array, PPMKUGEL KgFirst, PPMKUGEL[] KgGetroffen, PPMKUGEL Kugel_Objekt)
            {
            int Treffer = 0;
            PPMKUGEL Kg = KgFirst;
            while (Kg != null)
                {
                // A ball is rejected only when it lies strictly beyond the box on some axis, so
                // touching edges count: a ball at X 50 with extent 20 reaches 70 and is still hit
                // by a box whose left edge is 70.
                if (Kg.Pos.Z < Testz.X || (Kg.Pos.Z - Kg.Kugel_d_Decke) > Testz.Y || Kg == Kugel_Objekt
                   || Kg.Pos.Y + Kg.Kugel_d_Decke < TestRect.Top || Kg.Pos.Y > TestRect.Bottom
                   || Kg.Pos.X + Kg.Kugel_d_Decke < TestRect.Left || Kg.Pos.X > TestRect.Right)
                    {
                    Kg = Kg.Next;
                    }
                else
                    {
                    KgGetroffen[Treffer] = Kg;
                    Treffer++;
                    if (!Ptr_Array)
                        {
                        break;
                        }
                    else
                        {
                        Kg = Kg.Next;
                        }
                    }
                }
            KgGetroffen[Treffer] = null;
            if (Treffer > 0)
                {

                return true;
                }
            else
                {

                return false;
                }
            }

        /// <summary>
        /// Chooses the diameter slot for the current depth and, when that slot's diameter differs
        /// from Dm, allocates a new square bitmap of that size. The previous bitmap moves to
        /// BmKugelAlt, and the one held there before is disposed.
        /// </summary>
        public void Bitmap()
            {
            int Stiefe = 0;                                                                         // 4.10.13

            // Linear map of the far face from the Raumtiefe.Y limit toward the front: (Raumtiefe.Y
            // - Pos.Z) * (n - 1) / (Raumtiefe.Y - d), with n = Kgform_BmAnz. For Raumtiefe.Y 500,
            // d 20, n 25 and Pos.Z 260 this is 240 * 24 / 480 = 12; Pos.Z 500 gives 0 and Pos.Z 20
            // gives 24.
            MemDCIndex = ((EVVOZOGlobals.Raumtiefe.Y - Pos.Z) * (EVVOZOKgVw.Kgform_BmAnz - 1)) / (EVVOZOGlobals.Raumtiefe.Y - Kugel_d_Decke); // 25.4.3

            // With a positive ShowraumTiefe.X and the near face at or beyond it, an extra depth
            // term is added using the same ratio.
            if (EVVOZOGlobals.SrD.ShowraumTiefe.X > 0 && Pos.Z - Kugel_d_Decke >= EVVOZOGlobals.SrD.ShowraumTiefe.X)      // 24.4.3
                {
                Stiefe = EVVOZOGlobals.SrD.ShowraumTiefe.X - Pos.Z + Kugel_d_Decke;

                if (Stiefe <= 0)
                    {
                    Stiefe = EVVOZOGlobals.SrD.ShowraumTiefe.X;                                // 4.10.13
                    }
                else
                    {
                    Stiefe = EVVOZOGlobals.SrD.ShowraumTiefe.X - Stiefe;
                    }

                // For example, Stiefe 100 with the values above adds 100 * 24 / 480 = 5.
                MemDCIndex += (Stiefe * (EVVOZOKgVw.Kgform_BmAnz - 1)) / (EVVOZOGlobals.Raumtiefe.Y - Kugel_d_Decke);
                }

            DmNeuMerker = false;

            // Clamp so the table lookup stays in range when the ball lies outside the mapped
            // depth.
            if (MemDCIndex < 0)
                {
                MemDCIndex = 0;
                }
            else if (MemDCIndex >= EVVOZOKgVw.Kgform_BmAnz)
                {
                MemDCIndex = EVVOZOKgVw.Kgform_BmAnz - 1;
                }

            if (Dm != EVVOZOKgVw.KgDm[Kugelform][MemDCIndex])
                {
                // 15.7.6
                DmAlt = Dm;
                Dm = EVVOZOKgVw.KgDm[Kugelform][MemDCIndex];
                // The first diameter, replacing 0, does not count as a change.
                if (DmAlt != 0)
                    {
                    DmNeuMerker = true;
                    }
                // 15.7.6

                if (BmKugelAlt != null)
                    {
                    // Disposes the bitmap two generations back before the current one takes its
                    // place.
                    BmKugelAlt.Dispose();
                    }

                BmKugelAlt = BmKugel;
                BmKugel = new Bitmap(EVVOZOKgVw.KgDm[Kugelform][MemDCIndex], EVVOZOKgVw.KgDm[Kugelform][MemDCIndex]);
                }
            }

        /// <summary>
        /// Projects Pos to a screen point by interpolating a rectangle between SrD.ShowraumRect and
        /// SrD.ShowraumBodenRect according to depth, then placing X and Y proportionally inside it.
        /// Depth is measured at the near face. At or past SrD.ShowraumTiefe.X the fraction is the
        /// offset past that value over SrD.ShowraumTiefe.Y; otherwise it is the near face over
        /// Raumtiefe.Y. All arithmetic is integer, so results truncate.
        /// </summary>
        public void GrafikPos_3D()
            {
            Rectangle KgListRect;
            KgListRect = new Rectangle();

            int TiefenAbsatz = int.MinValue;
            int TiefenEbene = int.MinValue;           // 4.10.13

            // Keeps the previous screen point before it is replaced.
            GrafikPosAlt = GrafikPos;

            if ((Pos.Z - Kugel_d_Decke) >= EVVOZOGlobals.SrD.ShowraumTiefe.X)      // 24.4.3
                {
                TiefenAbsatz = Pos.Z - Kugel_d_Decke - EVVOZOGlobals.SrD.ShowraumTiefe.X;
                KgListRect.Y = EVVOZOGlobals.SrD.ShowraumRect.Top + (TiefenAbsatz * (EVVOZOGlobals.SrD.ShowraumBodenRect.Top - EVVOZOGlobals.SrD.ShowraumRect.Top)) / EVVOZOGlobals.SrD.ShowraumTiefe.Y;
                KgListRect.X = EVVOZOGlobals.SrD.ShowraumRect.Left + (TiefenAbsatz * (EVVOZOGlobals.SrD.ShowraumBodenRect.Left - EVVOZOGlobals.SrD.ShowraumRect.Left)) / EVVOZOGlobals.SrD.ShowraumTiefe.Y;
                KgListRect.Height = (EVVOZOGlobals.SrD.ShowraumRect.Bottom - KgListRect.Y)
                                      + (TiefenAbsatz * (EVVOZOGlobals.SrD.ShowraumBodenRect.Bottom - EVVOZOGlobals.SrD.ShowraumRect.Bottom)) / EVVOZOGlobals.SrD.ShowraumTiefe.Y;
                KgListRect.Width = (EVVOZOGlobals.SrD.ShowraumRect.Right - KgListRect.X)
                                      + (TiefenAbsatz * (EVVOZOGlobals.SrD.ShowraumBodenRect.Right - EVVOZOGlobals.SrD.ShowraumRect.Right)) / EVVOZOGlobals.SrD.ShowraumTiefe.Y;
                }
            else                                                                // 4.10.13
                {                                                               // 4.10.13
                TiefenEbene = Pos.Z - Kugel_d_Decke;                            // 4.10.13
                // Worked example: ShowraumRect 0, 0, 800 x 600, ShowraumBodenRect 200, 150 to 600,
                // 450, Raumtiefe.Y 500 and near face 250 give Y 75, X 100, Height 525 - 75 = 450
                // and Width 700 - 100 = 600, the rectangle halfway to the inner one.
                KgListRect.Y = EVVOZOGlobals.SrD.ShowraumRect.Top + (TiefenEbene * (EVVOZOGlobals.SrD.ShowraumBodenRect.Top - EVVOZOGlobals.SrD.ShowraumRect.Top)) / EVVOZOGlobals.Raumtiefe.Y;
                KgListRect.X = EVVOZOGlobals.SrD.ShowraumRect.Left + (TiefenEbene * (EVVOZOGlobals.SrD.ShowraumBodenRect.Left - EVVOZOGlobals.SrD.ShowraumRect.Left)) / EVVOZOGlobals.Raumtiefe.Y;
                KgListRect.Height = (EVVOZOGlobals.SrD.ShowraumRect.Bottom - KgListRect.Y)                                 // 5.3.10
                                      + (TiefenEbene * (EVVOZOGlobals.SrD.ShowraumBodenRect.Bottom - EVVOZOGlobals.SrD.ShowraumRect.Bottom)) / EVVOZOGlobals.Raumtiefe.Y;
                KgListRect.Width = (EVVOZOGlobals.SrD.ShowraumRect.Right - KgListRect.X)
                                      + (TiefenEbene * (EVVOZOGlobals.SrD.ShowraumBodenRect.Right - EVVOZOGlobals.SrD.ShowraumRect.Right)) / EVVOZOGlobals.Raumtiefe.Y;
                }

            // Continuing the example, Pos.X 400 maps to 100 + 400 * 600 / 800 = 400 and Pos.X 0
            // maps to 100, so the centre stays put while the edges move inward.
            GrafikPos.X = KgListRect.Left + ((Pos.X - EVVOZOGlobals.SrD.ShowraumRect.Left) * KgListRect.Width) / EVVOZOGlobals.SrD.ShowraumRect.Width;
            GrafikPos.Y = KgListRect.Top + ((Pos.Y - EVVOZOGlobals.SrD.ShowraumRect.Top) * KgListRect.Height) / EVVOZOGlobals.SrD.ShowraumRect.Height;
            }

        /// <summary>
        /// Performs one simulation step, and the order matters. Position yields the wanted move R,
        /// and a first wall pass clips R to the box without bouncing, so the ball sweep covers only
        /// the reachable path. Kugel_Test and Blocker_Test redirect on contact, and Urteil passes
        /// effects to the hit balls. The final wall or room test clips R again and bounces, and R
        /// is added to Pos last.
        /// </summary>
        public void Daten(bool KgSchritt)
            {
            // One slot per possible hit plus the null end mark that RectTest writes.
            PPMKUGEL[] KgGetroffen = new PPMKUGEL[EVVOZOGlobals.PPMKGGETROFFENMAX ];

            if (KgSchritt)
                {
                Position();
                }
            else
                 {
                // Without a movement step R is zero, but the tests still run, so contacts and
                // bounces are still handled.
                R.X = R.Y = R.Z = 0;
                }

            // The box wall pre-pass is skipped while the room rotates; Showraum_Test handles the
            // walls at the end instead.
            if (!EVVOZOGlobals.Raumrotation)
                {
                Wand_Test(false);
                }

            Kugel_Test(KgGetroffen);

            if (EVVOZOGlobals.Mit_Blocker)
                {
                Blocker_Test();
                }
            else
                {
                Block = false;
                }

            // Position has consumed the flags, so they are cleared before Urteil and the final
            // test set new ones for the next step.
            neue_Gradz.X = neue_Gradz.Y = neue_Gradz.Z = 0;
            Urteil(KgGetroffen);
            
            if (EVVOZOGlobals.Raumrotation)
                {
                Showraum_Test(true);
                }
            else
                {
                Wand_Test(true);
                }
            
            Pos.X += R.X;
            Pos.Y += R.Y;
            Pos.Z += R.Z;
            }


        /// <summary>
        /// Turns direction and speed into the integer move R. The speed Wert comes from the sensor
        /// vector or from Kugelweg * Kugel_v, and is scaled by the impulse factors and capped. The
        /// direction, bent by gravity when enabled, is scaled to length Wert and added to the carry
        /// Rest; the whole part goes to R, and the direction returns to unit length.
        /// </summary>
        private void Position()
            {
            // A new global direction replaces the ball's own and flags every axis, so old carry is
            // dropped.
            if (EVVOZOGlobals.neue_Ballbewegung)
                {
                Bb_v.X = EVVOZOGlobals.Ballbewegung.X;
                Bb_v.Y = EVVOZOGlobals.Ballbewegung.Y;
                Bb_v.Z = EVVOZOGlobals.Ballbewegung.Z;

                if ((Bb_v.X == 0.0f) && (Bb_v.Y == 0.0f) && (Bb_v.Z == 0.0f) && !EVVOZOGlobals.Bbw_BSSensor)
                    {
                    Bb_v.X = 1.0f;
                    }

                Bb_v_Betrag = (float)Math.Sqrt((float)Bb_v.X * (float)Bb_v.X + (float)Bb_v.Y * (float)Bb_v.Y + (float)Bb_v.Z * (float)Bb_v.Z);

                neue_Gradz.X = neue_Gradz.Y = neue_Gradz.Z = 1;
                }

            float Wert;

            // In sensor mode, unless the ball touched another in the last step, the sensor vector
            // is added to the direction and the resulting length sets the speed. Length 6 with
            // Kugel_v 4 gives 6 * 4 / 12 = 2 units per step, or 12 with the simulator divisor 2.
            if (EVVOZOGlobals.Bbw_BSSensor && !Kugel)                       // 23.03.10
                {
                Bb_v.X = Bb_v.X + EVVOZOGlobals.Ballbewegung.X;
                Bb_v.Y = Bb_v.Y + EVVOZOGlobals.Ballbewegung.Y;
                Bb_v.Z = Bb_v.Z + EVVOZOGlobals.Ballbewegung.Z;

                Bb_v_Betrag = (float)Math.Sqrt((float)Bb_v.X * (float)Bb_v.X + (float)Bb_v.Y * (float)Bb_v.Y + (float)Bb_v.Z * (float)Bb_v.Z);

                if (!EVVOZOGlobals.Bbw_BSSimulator)
                    {
                    Wert = Bb_v_Betrag * EVVOZOGlobals.Kugel_v / 12.0f;  // 16.9.10
                    }
                else
                    {
                    Wert = Bb_v_Betrag * EVVOZOGlobals.Kugel_v / 2.0f; // 16.9.10 
                    }


                }
            else
                {
                Wert = EVVOZOKgVw.PPMobile.Kugelweg * EVVOZOGlobals.Kugel_v;
                }

            // KgZsImpulsiv lies in 0.1 .. 1.0, so each ball is slowed by its own factor.
            if (EVVOZOGlobals.Kv_impulsiv && !EVVOZOGlobals.Bbw_BSSensor)         // 23.03.10
                {
                Wert = Wert * KgZsImpulsiv;
                }

            // Boost from a rotating wall contact, fading by 1 / EVVOZO_Aufruf_Anz per step down to
            // 1: with Wandimpulsiv 2 and EVVOZO_Aufruf_Anz 10 the speed doubles now and the factor
            // becomes 1.9.
            if (EVVOZOGlobals.Raumrotation && EVVOZOGlobals.Raumrotation_Impulsiv)
                {
                Wert = Wert * Wandimpulsiv;

                Wandimpulsiv = Wandimpulsiv - 1.0f / EVVOZOKgVw.PPMobile.EVVOZO_Aufruf_Anz;            // 11.7.12

                if (Wandimpulsiv < 1.0f)
                    {
                    Wandimpulsiv = 1.0f;
                    }
                }

            // Cap the step length at 2500, or at 250 while the room rotates.
            if (Wert > 2500 || EVVOZOGlobals.Raumrotation && Wert > 250)
                {
                if (!EVVOZOGlobals.Raumrotation)
                    {
                    Wert = Math.Min(Wert, 2500.0f);               // 6.9.10
                    }
                else
                    {
                    Wert = Math.Min(Wert, 250.0f);               // 29.8.13
                    }
                }

            // Gravity is added before scaling to Wert, so it turns the direction but does not
            // change the step length; in sensor mode the Y and Z parts of Sk_v are swapped.
            if (EVVOZOGlobals.Mit_Schwerkraft)
                {
                Schwerkraft();

                if (!EVVOZOGlobals.Bbw_BSSensor)
                    {
                    Bb_v.X = Bb_v.X + Sk_v.X;
                    Bb_v.Y = Bb_v.Y + Sk_v.Y;
                    Bb_v.Z = Bb_v.Z + Sk_v.Z;
                    }
                else
                    {
                    Bb_v.X = Bb_v.X + Sk_v.X;
                    Bb_v.Y = Bb_v.Y + Sk_v.Z;   // 21.4.10
                    Bb_v.Z = Bb_v.Z + Sk_v.Y;   // 21.4.10
                    }

                Bb_v_Betrag = (float)Math.Sqrt((float)Bb_v.X * (float)Bb_v.X + (float)Bb_v.Y * (float)Bb_v.Y + (float)Bb_v.Z * (float)Bb_v.Z);
                }

            if (Wert > 0.0f && Bb_v_Betrag > 0.0f)
                {
                // Drop the carry on axes that just changed direction, so leftover fractions do not
                // push the old way.
                if (neue_Gradz.X != 0)
                    {
                    Rest.X = 0.0f;
                    }

                if (neue_Gradz.Y != 0)
                    {
                    Rest.Y = 0.0f;
                    }

                if (neue_Gradz.Z != 0)
                    {
                    Rest.Z = 0.0f;
                    }

                // Direction scaled to length Wert; Bb_v holds the step vector until it is brought
                // back to unit length below.
                Bb_v.X = (Wert * Bb_v.X / Bb_v_Betrag);
                Bb_v.Y = (Wert * Bb_v.Y / Bb_v_Betrag);
                Bb_v.Z = (Wert * Bb_v.Z / Bb_v_Betrag);

                Rest.X = Rest.X + Bb_v.X;
                Rest.Y = Rest.Y + Bb_v.Y;
                Rest.Z = Rest.Z + Bb_v.Z;
                }

            // The int cast truncates toward zero: carry 2.7 gives R 2 and keeps 0.7, while -1.4
            // gives R -1 and keeps -0.4.
            R.X = (int)Rest.X;
            Rest.X = Rest.X - R.X;
            R.Y = (int)Rest.Y;
            Rest.Y = Rest.Y - R.Y;
            R.Z = (int)Rest.Z;
            Rest.Z = Rest.Z - R.Z;

            Bb_v_Betrag = (float)Math.Sqrt((float)Bb_v.X * (float)Bb_v.X + (float)Bb_v.Y * (float)Bb_v.Y + (float)Bb_v.Z * (float)Bb_v.Z);

            // Back to unit length; a zero vector is left as it is.
            if (Bb_v_Betrag > 0.0f)
                {
                Bb_v.X /= Bb_v_Betrag;
                Bb_v.Y /= Bb_v_Betrag;
                Bb_v.Z /= Bb_v_Betrag;
                Bb_v_Betrag = 1.0f;
                }

            // For a ball not touching another, a flagged axis that has a fraction but no whole
            // step moves one unit in the sign of that fraction, so a fresh bounce leaves the wall;
            // the fraction is used up.
            if (!Kugel)
                {
                if (R.X == 0 && neue_Gradz.X != 0 && Rest.X != 0.0f)
                    {
                    if (Rest.X > 0.0f)
                        {
                        R.X = 1;
                        Rest.X = 0.0f;
                        }
                    else
                        {
                        R.X = -1;
                        Rest.X = 0.0f;
                        }
                    }

                if (R.Y == 0 && neue_Gradz.Y != 0 && Rest.Y != 0.0f)
                    {
                    if (Rest.Y > 0.0f)
                        {
                        R.Y = 1;
                        Rest.Y = 0.0f;
                        }
                    else
                        {
                        R.Y = -1;
                        Rest.Y = 0.0f;
                        }
                    }

                if (R.Z == 0 && neue_Gradz.Z != 0 && Rest.Z != 0.0f)
                    {
                    if (Rest.Z > 0.0f)
                        {
                        R.Z = 1;
                        Rest.Z = 0.0f;
                        }
                    else
                        {
                        R.Z = -1;
                        Rest.Z = 0.0f;
                        }
                    }
                }
            }

        /// <summary>
        /// Computes Sk_v from the time since the gravity clock started, at most once per 10 ms, and
        /// returns zero between updates. With t the elapsed milliseconds / 100, X is t *
        /// Schwerkraftbasis signed like Bb_v.X. Z takes the same size in sensor mode or when the
        /// ball moves in depth, signed like Bb_v.Z, or in sensor mode like Bb_v.Y. Y is 0.5 * t * t
        /// * Schwerkraftbasis and is not mirrored by direction. For 300 ms and a base of 2, t is 3,
        /// X is 6 and Y is 9.
        /// </summary>
        private void Schwerkraft()
            {
            int ZahlTicks = Environment.TickCount;

            if (Sk_Startzeit_Init)
                {
                // A restart makes gravity build up from zero again, as after the contacts that set
                // Sk_Startzeit_Init.
                SkPhysikStartzeit = ZahlTicks;
                Sk_Startzeit_Init = false;
                }

            if (ZahlTicks - CT_alt > 9)
                {
                float SkTimer;
                SkTimer = (ZahlTicks - SkPhysikStartzeit) / 100.0f;
                Sk_v.X = Sk_v.Y = SkTimer;
                Sk_v.X = Sk_v.X * EVVOZOKgVw.PPMobile.Schwerkraftbasis;      // 10.9.10
                if (EVVOZOGlobals.Bbw_BSSensor || Bb_v.Z != 0.0f)
                    {
                    Sk_v.Z = Sk_v.X;
                    }
                else
                    {
                    Sk_v.Z = 0.0f;
                    }

                if (Bb_v.X < 0.0f)
                    {
                    Sk_v.X = -Sk_v.X;
                    }

                if (!EVVOZOGlobals.Bbw_BSSensor && Bb_v.Z < 0.0f)
                    {
                    Sk_v.Z = -Sk_v.Z;
                    }
                else if (EVVOZOGlobals.Bbw_BSSensor && Bb_v.Y < 0.0f)
                    {
                    Sk_v.Z = -Sk_v.Z;
                    }

                Sk_v.Y = Sk_v.Y * Sk_v.Y;
                Sk_v.Y = Sk_v.Y * 0.5f * EVVOZOKgVw.PPMobile.Schwerkraftbasis; // 10.9.10

                CT_alt = ZahlTicks;
                }
            else
                {
                Sk_v.X = Sk_v.Y = Sk_v.Z = 0.0f;
                }
            }


        /// <summary>
        /// Wall test for the rotating room. Each of three plane pairs lies at the distance *_Betrag
        /// from SrD.Showraummitte_v along its normal. The test point is the ball after the planned
        /// move, relative to that centre, on the side facing the plane. If its projection reaches
        /// the distance, the outward direction part is reversed, Wand and neue_Gradz are set and
        /// Showraum_Kontakt clips R; otherwise the opposite plane is tested with the normal
        /// negated.
        /// </summary>
        private void Showraum_Test(bool Volltest)
            {
            // A zero X in SrD.Showraummitte_v counts as unset, and no wall is tested.
            if (EVVOZOGlobals.SrD.Showraummitte_v.X == 0.0f)
                {
                return;
                }

            Wand = 0;
            Aus = false;

            PointF3D Ov_Pos, Ov_Normal;

            // Test point at the ball's low X edge, centred in Y and depth, after the planned move.
            Ov_Pos.X = Pos.X + R.X - EVVOZOGlobals.SrD.Showraummitte_v.X;
            Ov_Pos.Y = Pos.Y + (Kugel_d_Decke / 2) + R.Y - EVVOZOGlobals.SrD.Showraummitte_v.Y;
            Ov_Pos.Z = Pos.Z - (Kugel_d_Decke / 2) + R.Z - EVVOZOGlobals.SrD.Showraummitte_v.Z;

            Ov_Normal = EVVOZOGlobals.SrD.SRWand_links_Normal_v;

            // The projection is truncated before comparing: 199.7 against a distance of 200 is no
            // contact.
            if ((int)(Ov_Normal.X * Ov_Pos.X + Ov_Normal.Y * Ov_Pos.Y + Ov_Normal.Z * Ov_Pos.Z) >= EVVOZOGlobals.SrD.SRWand_links_Normal_v_Betrag)
                {
                if (Bb_v.X > 0.0f)
                    {
                    Bb_v.X = -Bb_v.X;
                    }

                // Contact is resolved from the position before this step's move.
                Ov_Pos.X = Ov_Pos.X - R.X;
                Ov_Pos.Y = Ov_Pos.Y - R.Y;          // 26.4.2
                Ov_Pos.Z = Ov_Pos.Z - R.Z;          // 26.4.2

                Wand = neue_Gradz.X = 1;

                Showraum_Kontakt(Volltest, Ov_Pos, Ov_Normal, EVVOZOGlobals.SrD.SRWand_links_Normal_v_Betrag);
                }
            else
                {

                // The opposite plane is measured from the other side of the ball, one extent
                // further along X.
                Ov_Pos.X = Ov_Pos.X + Kugel_d_Decke;                                                          // 28.7.11
            Ov_Normal.X = -EVVOZOGlobals.SrD.SRWand_links_Normal_v.X;
                Ov_Normal.Y = -EVVOZOGlobals.SrD.SRWand_links_Normal_v.Y;
                Ov_Normal.Z = -EVVOZOGlobals.SrD.SRWand_links_Normal_v.Z;

                if ((int)(Ov_Normal.X * Ov_Pos.X + Ov_Normal.Y * Ov_Pos.Y + Ov_Normal.Z * Ov_Pos.Z) >= EVVOZOGlobals.SrD.SRWand_links_Normal_v_Betrag)
                    {
                    if (Bb_v.X < 0.0f)
                        {
                        Bb_v.X = -Bb_v.X;
                        }

                    Ov_Pos.X = Ov_Pos.X - R.X;
                    Ov_Pos.Y = Ov_Pos.Y - R.Y;          // 26.4.2
                    Ov_Pos.Z = Ov_Pos.Z - R.Z;          // 26.4.2

                    Wand = neue_Gradz.X = 2;

                    Showraum_Kontakt(Volltest, Ov_Pos, Ov_Normal, EVVOZOGlobals.SrD.SRWand_links_Normal_v_Betrag);

                    }
                }

            // Test point for the SRWand_oben_Normal_v pair: the low Y edge, centred in X and
            // depth.
            Ov_Pos.X = Pos.X + (Kugel_d_Decke / 2) + R.X - EVVOZOGlobals.SrD.Showraummitte_v.X;
            Ov_Pos.Y = Pos.Y + R.Y - EVVOZOGlobals.SrD.Showraummitte_v.Y;
            Ov_Pos.Z = Pos.Z - (Kugel_d_Decke / 2) + R.Z - EVVOZOGlobals.SrD.Showraummitte_v.Z;

            Ov_Normal.X = EVVOZOGlobals.SrD.SRWand_oben_Normal_v.X;
            Ov_Normal.Y = EVVOZOGlobals.SrD.SRWand_oben_Normal_v.Y;
            Ov_Normal.Z = EVVOZOGlobals.SrD.SRWand_oben_Normal_v.Z;

            if ((int)(Ov_Normal.X * Ov_Pos.X + Ov_Normal.Y * Ov_Pos.Y + Ov_Normal.Z * Ov_Pos.Z) >= EVVOZOGlobals.SrD.SRWand_oben_Normal_v_Betrag)
                {
                if (Bb_v.Y > 0.0f)
                    {
                    Bb_v.Y = -Bb_v.Y;
                    }

                Ov_Pos.X = Ov_Pos.X - R.X;
                Ov_Pos.Y = Ov_Pos.Y - R.Y;          // 26.4.2
                Ov_Pos.Z = Ov_Pos.Z - R.Z;          // 26.4.2

                Wand = neue_Gradz.Y = 3;

                Showraum_Kontakt(Volltest, Ov_Pos, Ov_Normal, EVVOZOGlobals.SrD.SRWand_oben_Normal_v_Betrag);


                }
            else
                {

                Ov_Pos.Y = Ov_Pos.Y + Kugel_d_Decke;   //          28.7.11
            Ov_Normal.X = -EVVOZOGlobals.SrD.SRWand_oben_Normal_v.X;
                Ov_Normal.Y = -EVVOZOGlobals.SrD.SRWand_oben_Normal_v.Y;
                Ov_Normal.Z = -EVVOZOGlobals.SrD.SRWand_oben_Normal_v.Z;

                if ((int)(Ov_Normal.X * Ov_Pos.X + Ov_Normal.Y * Ov_Pos.Y + Ov_Normal.Z * Ov_Pos.Z) >= EVVOZOGlobals.SrD.SRWand_oben_Normal_v_Betrag)
                    {
                    if (Bb_v.Y < 0.0f)
                        {
                        Bb_v.Y = -Bb_v.Y;
                        }

                    Ov_Pos.X = Ov_Pos.X - R.X;
                    Ov_Pos.Y = Ov_Pos.Y - R.Y;          // 26.4.2
                    Ov_Pos.Z = Ov_Pos.Z - R.Z;          // 26.4.2

                    Wand = neue_Gradz.Y = 4;

                    Showraum_Kontakt(Volltest, Ov_Pos, Ov_Normal, EVVOZOGlobals.SrD.SRWand_oben_Normal_v_Betrag);

                    // Outside sensor mode, contact with the plane opposite SRWand_oben_Normal_v
                    // restarts the gravity clock, matching code 4 in Wand_Test.
                    if (!EVVOZOGlobals.Bbw_BSSensor)
                        {
                        Sk_Startzeit_Init = true;
                        }
                    }
                }

            // Test point for the SRWand_vorne_Normal_v pair: the near depth face, centred in X and
            // Y.
            Ov_Pos.X = Pos.X + (Kugel_d_Decke / 2) + R.X - EVVOZOGlobals.SrD.Showraummitte_v.X;
            Ov_Pos.Y = Pos.Y + (Kugel_d_Decke / 2) + R.Y - EVVOZOGlobals.SrD.Showraummitte_v.Y;
            Ov_Pos.Z = Pos.Z - Kugel_d_Decke + R.Z - EVVOZOGlobals.SrD.Showraummitte_v.Z;

            Ov_Normal.X = EVVOZOGlobals.SrD.SRWand_vorne_Normal_v.X;
            Ov_Normal.Y = EVVOZOGlobals.SrD.SRWand_vorne_Normal_v.Y;
            Ov_Normal.Z = EVVOZOGlobals.SrD.SRWand_vorne_Normal_v.Z;

            if ((int)(Ov_Normal.X * Ov_Pos.X + Ov_Normal.Y * Ov_Pos.Y + Ov_Normal.Z * Ov_Pos.Z) >= EVVOZOGlobals.SrD.SRWand_vorne_Normal_v_Betrag)
                {
                // With a blocker active, reaching this plane unblocked marks the ball as passed,
                // and then code 6 is not recorded.
                if (EVVOZOGlobals.Mit_Blocker && !Block)
                    {
                    Aus = true;
                    }

                if (Bb_v.Z > 0.0f)
                    {
                    Bb_v.Z = -Bb_v.Z;
                    }

                Ov_Pos.X = Ov_Pos.X - R.X;
                Ov_Pos.Y = Ov_Pos.Y - R.Y;          // 26.4.2
                Ov_Pos.Z = Ov_Pos.Z - R.Z;          // 26.4.2

                if (!Aus)
                    {
                    Wand = neue_Gradz.Z = 6;
                    }

                Showraum_Kontakt(Volltest, Ov_Pos, Ov_Normal, EVVOZOGlobals.SrD.SRWand_vorne_Normal_v_Betrag);

                }
            else
                {
                Ov_Pos.Z = Ov_Pos.Z + Kugel_d_Decke;                                                          // 28.7.11
            Ov_Normal.X = -EVVOZOGlobals.SrD.SRWand_vorne_Normal_v.X;
                Ov_Normal.Y = -EVVOZOGlobals.SrD.SRWand_vorne_Normal_v.Y;
                Ov_Normal.Z = -EVVOZOGlobals.SrD.SRWand_vorne_Normal_v.Z;

                if ((int)(Ov_Normal.X * Ov_Pos.X + Ov_Normal.Y * Ov_Pos.Y + Ov_Normal.Z * Ov_Pos.Z) >= EVVOZOGlobals.SrD.SRWand_vorne_Normal_v_Betrag)
                    {
                    if (Bb_v.Z < 0.0f)
                        {
                        Bb_v.Z = -Bb_v.Z;
                        }

                    Ov_Pos.X = Ov_Pos.X - R.X;
                    Ov_Pos.Y = Ov_Pos.Y - R.Y;          // 26.4.2
                    Ov_Pos.Z = Ov_Pos.Z - R.Z;          // 26.4.2

                    Wand = neue_Gradz.Z = 5;

                    Showraum_Kontakt(Volltest, Ov_Pos, Ov_Normal, EVVOZOGlobals.SrD.SRWand_vorne_Normal_v_Betrag);  // 11.5.10

                    // In sensor mode it is the plane opposite SRWand_vorne_Normal_v that restarts
                    // the gravity clock, matching code 5 in Wand_Test.
                    if (EVVOZOGlobals.Bbw_BSSensor)
                        {
                        Sk_Startzeit_Init = true;
                        }
                    }
                }

            }

        /// <summary>
        /// Pulls the move R toward the point where the ray from the room centre through OV_Pos
        /// meets the wall plane. For a full test it also reflects Bb_v on the plane and may refresh
        /// the rotation boost Wandimpulsiv.
        /// </summary>
        private void Showraum_Kontakt(bool Volltest, PointF3D OV_Pos, PointF3D SRW_Normal, float SRW_Normal_Betrag)
            {
            PointF3D Reflexion_Normal;
            float OV_Pos_Betrag;
            PointF3D OV_Pos_Normal;

            PointF3D SRW_Normal_Pos_Schnitt = OV_Pos;

            double Alpha_SR_Wand, DoppelteAlpha;
            double Test_Wert = 0.5;

            // The reflection formula below needs a unit direction.
            if (Bb_v_Betrag != 1.0f)
                {
                Bb_v_Betrag = (float)Math.Sqrt((float)Bb_v.X * (float)Bb_v.X + (float)Bb_v.Y * (float)Bb_v.Y + (float)Bb_v.Z * (float)Bb_v.Z);
                Bb_v.X = Bb_v.X / Bb_v_Betrag;
                Bb_v.Y = Bb_v.Y / Bb_v_Betrag;
                Bb_v.Z = Bb_v.Z / Bb_v_Betrag;
                Bb_v_Betrag = 1.0f;
                }

            OV_Pos_Betrag = (float)Math.Sqrt((float)OV_Pos.X * (float)OV_Pos.X + (float)OV_Pos.Y * (float)OV_Pos.Y + (float)OV_Pos.Z * (float)OV_Pos.Z);

            OV_Pos_Normal.X = OV_Pos.X / OV_Pos_Betrag;
            OV_Pos_Normal.Y = OV_Pos.Y / OV_Pos_Betrag;
            OV_Pos_Normal.Z = OV_Pos.Z / OV_Pos_Betrag;

            // Scale that makes the ray reach the plane: the plane distance over the cosine between
            // ray and normal.
            Alpha_SR_Wand = SRW_Normal_Betrag / ((OV_Pos_Normal.X * SRW_Normal.X)
                                        + (OV_Pos_Normal.Y * SRW_Normal.Y)
                                        + (OV_Pos_Normal.Z * SRW_Normal.Z));

            SRW_Normal_Pos_Schnitt.X = (float)(Alpha_SR_Wand * OV_Pos_Normal.X);
            SRW_Normal_Pos_Schnitt.Y = (float)(Alpha_SR_Wand * OV_Pos_Normal.Y);
            SRW_Normal_Pos_Schnitt.Z = (float)(Alpha_SR_Wand * OV_Pos_Normal.Z);

            // Each axis moves by its gap to the plane, weighted by the size of the matching
            // direction part. Normal (1, 0, 0), distance 200 and OV_Pos (190, 0, 0) give the point
            // (200, 0, 0), and Bb_v.X -0.5 yields R.X = 10 * 0.5 = 5. An axis without motion moves
            // the full gap when SrD.ShowraumB_v is nonzero on another axis; otherwise R keeps its
            // value.
            if (Bb_v.X != 0.0f)
                {
                R.X = (int)((SRW_Normal_Pos_Schnitt.X - OV_Pos.X) * Math.Abs(Bb_v.X));
                }
            else if (EVVOZOGlobals.SrD.ShowraumB_v.Y != 0.0f || EVVOZOGlobals.SrD.ShowraumB_v.Z != 0.0f)          // 12.4.2
                {
                R.X = (int)(SRW_Normal_Pos_Schnitt.X - OV_Pos.X);
                }

            if (Bb_v.Y != 0.0f)
                {
                R.Y = (int)((SRW_Normal_Pos_Schnitt.Y - OV_Pos.Y) * Math.Abs(Bb_v.Y));
                }
            else if (EVVOZOGlobals.SrD.ShowraumB_v.X != 0.0f || EVVOZOGlobals.SrD.ShowraumB_v.Z != 0.0f)          // 12.4.2
                {
                R.Y = (int)(SRW_Normal_Pos_Schnitt.Y - OV_Pos.Y);
                }

            if (Bb_v.Z != 0.0f)
                {
                R.Z = (int)((SRW_Normal_Pos_Schnitt.Z - OV_Pos.Z) * Math.Abs(Bb_v.Z));
                }
            else if (EVVOZOGlobals.SrD.ShowraumB_v.X != 0.0f || EVVOZOGlobals.SrD.ShowraumB_v.Y != 0.0f)          // 12.4.2
                {
                R.Z = (int)(SRW_Normal_Pos_Schnitt.Z - OV_Pos.Z);
                }

            if (!Volltest)
                {
                return;
                }

            // Reverse the normal so it points into the room.
            SRW_Normal.X = -SRW_Normal.X;
            SRW_Normal.Y = -SRW_Normal.Y;
            SRW_Normal.Z = -SRW_Normal.Z;

            // With unit vectors, Faktor = sqrt(2 - 2 cos(2 asin b)) equals 2 |b| for b = Bb_v · n,
            // so the direction gains 2 |b| n. For n (-1, 0, 0) and Bb_v (0.6, 0, 0.8), b is -0.6
            // and Faktor 1.2, and the result (-0.6, 0, 0.8) is the mirror image.
            double BV_SRWNormal = (Bb_v.X * SRW_Normal.X) + (Bb_v.Y * SRW_Normal.Y) + (Bb_v.Z * SRW_Normal.Z);     // 12.4.2
            Test_Wert = 2.0 * Math.Asin(BV_SRWNormal);                                        // 12.4.2
            double Faktor = Math.Sqrt(2.0 - 2.0 * Math.Cos(Test_Wert));

            Bb_v.X = (float)(Faktor * SRW_Normal.X + Bb_v.X);
            Bb_v.Y = (float)(Faktor * SRW_Normal.Y + Bb_v.Y);
            Bb_v.Z = (float)(Faktor * SRW_Normal.Z + Bb_v.Z);
            Bb_v_Betrag = (float)Math.Sqrt((float)Bb_v.X * (float)Bb_v.X + (float)Bb_v.Y * (float)Bb_v.Y + (float)Bb_v.Z * (float)Bb_v.Z);

            // Boost from the rotating wall: Imp_faktor is Raumumdrehungen / 2, and the position is
            // projected on (n.Y, -n.X, n.Z) built from the inward normal. If the sign of the
            // projection matches SrD.Drehrichtung (positive with true, negative with false), the
            // boost becomes 1 + Imp_faktor * |projection| / Spielfeld_d. Otherwise it drops by a
            // quarter of that amount, never below 1. For Raumumdrehungen 2, projection 150 and
            // Spielfeld_d 300 the boost is 1.5.
            if (EVVOZOGlobals.Raumrotation_Impulsiv)
                {
                Reflexion_Normal.X = SRW_Normal.Y;
                Reflexion_Normal.Y = -SRW_Normal.X;
                Reflexion_Normal.Z = SRW_Normal.Z;

                  float  Imp_faktor = 4.0f * EVVOZOGlobals.Raumumdrehungen * 0.125f;    // 5.4.13

                float Betrag = OV_Pos.X * Reflexion_Normal.X + OV_Pos.Y * Reflexion_Normal.Y + OV_Pos.Z * Reflexion_Normal.Z;

                if (Betrag >= 0.0f && EVVOZOGlobals.SrD.Drehrichtung)                       // 26.3.13
                    {
                    Wandimpulsiv = 1.0f + (Imp_faktor * Betrag / EVVOZOGlobals.Spielfeld_d);
                    }
                else if (Betrag >= 0.0f && !EVVOZOGlobals.SrD.Drehrichtung)                 // 26.3.13
                    {
                    Wandimpulsiv = Wandimpulsiv - (Imp_faktor * Betrag / EVVOZOGlobals.Spielfeld_d) / 4.0f;   
                    }
                else if (Betrag < 0.0f && EVVOZOGlobals.SrD.Drehrichtung)                   // 26.3.13
                    {
                    Wandimpulsiv = Wandimpulsiv - (Imp_faktor * -Betrag / EVVOZOGlobals.Spielfeld_d) / 4.0f;
                    }
                else if (Betrag < 0.0f && !EVVOZOGlobals.SrD.Drehrichtung)                  // 26.3.13
                    {
                    Wandimpulsiv = 1.0f + (Imp_faktor * -Betrag / EVVOZOGlobals.Spielfeld_d);
                    }

                if (Wandimpulsiv < 1.0f)
                    {
                    Wandimpulsiv = 1.0f;
                    }
                }
            }

        /// <summary>
        /// Clips R so the ball stops on the faces of the box: KugelRect for X and Y, and Raumtiefe
        /// for depth, keeping the far face Pos.Z below Raumtiefe.Y and the near face above
        /// Raumtiefe.X. Outside sensor mode the other axes are scaled by the original ratios, so
        /// the move keeps its direction. With Volltest the direction part is also reversed, the
        /// axis flagged and the face code stored; without it only R changes.
        /// </summary>
        private void Wand_Test(bool Volltest)
            {
            Point3D RP;

            // Original move, kept so that later axes scale by the unclipped ratios.
            RP = R;

            Wand = 0;
            Aus = false;

            if (Pos.X + R.X <= EVVOZOGlobals.KugelRect.Left)
                {
                // Example: Pos.X 105, Left 100 and R (-10, 4, 6) give R.X -5, R.Y -5 * 4 / -10 = 2
                // and R.Z 3.
                R.X = EVVOZOGlobals.KugelRect.Left - Pos.X;

                if (RP.X != 0 && !EVVOZOGlobals.Bbw_BSSensor)
                    {
                    R.Y = R.X * RP.Y / RP.X;
                    R.Z = R.X * RP.Z / RP.X;
                    }

                if (Volltest)
                    {
                    Wand = 1;
                    Bb_v.X = -Bb_v.X;
                    neue_Gradz.X = 1;
                    }
                }
            else if (Pos.X + R.X + Kugel_d_Decke >= EVVOZOGlobals.KugelRect.Right)
                {
                R.X = EVVOZOGlobals.KugelRect.Right - Pos.X - Kugel_d_Decke;

                if (RP.X != 0 && !EVVOZOGlobals.Bbw_BSSensor)
                    {
                    R.Y = R.X * RP.Y / RP.X;
                    R.Z = R.X * RP.Z / RP.X;
                    }

                if (Volltest)
                    {
                    Wand = 2;
                    Bb_v.X = -Bb_v.X;
                    neue_Gradz.X = 1;
                    }
                }

            if (Pos.Y + R.Y <= EVVOZOGlobals.KugelRect.Top)
                {
                R.Y = EVVOZOGlobals.KugelRect.Top - Pos.Y;

                if (RP.Y != 0 && !EVVOZOGlobals.Bbw_BSSensor)
                    {
                    R.X = R.Y * RP.X / RP.Y;
                    R.Z = R.Y * RP.Z / RP.Y;
                    }

                if (Volltest)
                    {
                    Wand = 3;
                    Bb_v.Y = -Bb_v.Y;
                    neue_Gradz.Y = 1;
                    }
                }
            else if (Pos.Y + R.Y + Kugel_d_Decke >= EVVOZOGlobals.KugelRect.Bottom)
                {
                R.Y = EVVOZOGlobals.KugelRect.Bottom - Pos.Y - Kugel_d_Decke;

                if (RP.Y != 0 && !EVVOZOGlobals.Bbw_BSSensor)
                    {
                    R.X = R.Y * RP.X / RP.Y;
                    R.Z = R.Y * RP.Z / RP.Y;
                    }

                if (Volltest)
                    {
                    Wand = 4;
                    Bb_v.Y = -Bb_v.Y;
                    neue_Gradz.Y = 1;

                    // Outside sensor mode, a bounce at KugelRect.Bottom restarts the gravity
                    // clock.
                    if (!EVVOZOGlobals.Bbw_BSSensor)
                        {
                        Sk_Startzeit_Init = true;
                        }
                    }
                }

            if (Pos.Z + R.Z >= EVVOZOGlobals.Raumtiefe.Y)   // r23
                {
                R.Z = EVVOZOGlobals.Raumtiefe.Y - Pos.Z;     // r23

                if (RP.Z != 0 && !EVVOZOGlobals.Bbw_BSSensor)
                    {
                    R.X = R.Z * RP.X / RP.Z;
                    R.Y = R.Z * RP.Y / RP.Z;
                    }

                if (Volltest)
                    {
                    Wand = 5;
                    Bb_v.Z = -Bb_v.Z;
                    neue_Gradz.Z = 1;

                    // In sensor mode the Raumtiefe.Y face restarts the gravity clock instead.
                    if (EVVOZOGlobals.Bbw_BSSensor)
                        {
                        Sk_Startzeit_Init = true;
                        }
                    }
                }

            if (Pos.Z + R.Z - Kugel_d_Decke <= EVVOZOGlobals.Raumtiefe.X)     // r23
                {
                R.Z = EVVOZOGlobals.Raumtiefe.X + Kugel_d_Decke - Pos.Z;     // r23

                if (RP.Z != 0 && !EVVOZOGlobals.Bbw_BSSensor)
                    {
                    R.X = R.Z * RP.X / RP.Z;
                    R.Y = R.Z * RP.Y / RP.Z;
                    }

                if (Volltest)
                    {
                    // With a blocker active the near face does not bounce: an unblocked ball is
                    // marked as passed instead.
                    if (EVVOZOGlobals.Mit_Blocker)
                        {
                        if (!Block)
                            {
                            Aus = true;
                            }
                        }
                    else
                        {
                        Wand = 6;
                        Bb_v.Z = -Bb_v.Z;
                        neue_Gradz.Z = 1;
                        }
                    }
                }

            // If clipping in the pre-pass left no motion at all, the unclipped move is restored,
            // so Kugel_Test still sweeps the intended path of a ball already touching a face.
            if (!Volltest && R.X == 0 && R.Y == 0 && R.Z == 0)
                {
                R = RP;
                }
            }

        /// <summary>
        /// Sweeps the ball's box along R, collects every other ball it overlaps, then lets
        /// EVVOZOKgZsst.Getroffen adjust position, move, direction and impulse. A positive move
        /// widens the box and a negative move shifts it: with Pos.X 50 and extent 20, R.X 5 covers
        /// 50 .. 75 and R.X -5 covers 45 .. 65. Depth is treated the same way through Testz.
        /// </summary>
        private void Kugel_Test(PPMKUGEL[] KgGetroffen)
            {
            Point Testz = new Point((Pos.Z - Kugel_d_Decke), Pos.Z);
            Rectangle TestRect = new Rectangle(Pos.X, Pos.Y, Kugel_d_Decke, Kugel_d_Decke);

            if (R.X > 0)
                {
                TestRect.Width = TestRect.Width + R.X;
                }
            else
                {
                TestRect.X = TestRect.X + R.X;
                }

            if (R.Y > 0)
                {
                TestRect.Height = TestRect.Height + R.Y;
                }
            else
                {
                TestRect.Y = TestRect.Y + R.Y;
                }

            if (R.Z > 0)
                {
                Testz.Y = Testz.Y + R.Z;
                }
            else
                {
                Testz.X = Testz.X + R.Z;
                }

            Kugel = false;

            if (RectTest(TestRect, Testz, true, EVVOZOKgVw.First, KgGetroffen, this))
                {

                // Forget the previous partner once it is no longer among the hits.
                if (KgZsst_vorher != null)
                    {
                    int i = 0;
                    while (KgGetroffen[i] != null && KgGetroffen[i] != KgZsst_vorher)
                        {
                        i++;
                        }

                    if (KgGetroffen[i] == null)
                        {
                        KgZsst_vorher = null;
                        }
                    }

                // The handler gets this ball's state by reference together with the previous
                // partner; Kugel is set only if the first slot still holds a ball afterwards.
                EVVOZOKgVw.EVVOZOKgZsst.Getroffen(KgGetroffen, Kugel_d_Decke, ref Pos, ref R, ref Bb_v, ref Bb_v_Betrag, ref KgZsImpulsiv, 10, ref KgZsst_vorher);

                if (KgGetroffen[0] != null)
                    {
                    Kugel = true;
                    }
                }
            else
                {
                // No contact ends the pairing.
                KgZsst_vorher = null;             // 25.02.13
                }
            }

        /// <summary>
        /// Checks whether the swept square reaches the area at Blocker_Pos of size BlGr on the near
        /// depth face Raumtiefe.X. On a hit the depth move is clipped to end at that face, with X
        /// and Y scaled alike. If the clipped square still overlaps the area, the ball is marked
        /// blocked and its direction is recomputed from where it struck.
        /// </summary>
        private void Blocker_Test()
            {
            Rectangle KugelRect = new Rectangle(Pos.X, Pos.Y, Kugel_d_Decke, Kugel_d_Decke);

            Point KBPos = Point.Empty;
            int Pos_Z = Pos.Z - Kugel_d_Decke;

            if (R.X > 0)
                {
                KugelRect.Width = KugelRect.Width + R.X;
                }
            else
                {
                KugelRect.X = KugelRect.X + R.X;
                }

            if (R.Y > 0)
                {
                KugelRect.Height = KugelRect.Height + R.Y;
                }
            else
                {
                KugelRect.Y = KugelRect.Y + R.Y;
                }

            Pos_Z = Pos_Z + R.Z;

            // A ball blocked in the last step needs one unit more to count again, so one resting
            // exactly at Raumtiefe.X is not caught twice.
            if (Block)
                {
                Pos_Z++;
                }
            Block = false;

            if (Pos_Z <= EVVOZOGlobals.Raumtiefe.X && KugelRect.Bottom >= EVVOZOGlobals.Blocker_Pos.Y &&
                KugelRect.Top <= EVVOZOGlobals.Blocker_Pos.Y + EVVOZOGlobals.BlGr.Y && KugelRect.Right >= EVVOZOGlobals.Blocker_Pos.X &&
                KugelRect.Left <= EVVOZOGlobals.Blocker_Pos.X + EVVOZOGlobals.BlGr.X)
                {
                int Hilf99 = R.Z;
                // Without depth motion the X and Y move is cancelled; otherwise R.Z is cut to
                // reach the face and R.X, R.Y keep their ratio to it. For example, R (6, 3, -12)
                // cut to R.Z -4 gives R.X = -4 * 6 / -12 = 2 and R.Y 1.
                if (R.Z == 0)
                    {
                    R.X = 0;
                    R.Y = 0;
                    }
                else
                    {
                    R.Z = EVVOZOGlobals.Raumtiefe.X - Pos.Z + Kugel_d_Decke;
                    R.X = (R.Z * R.X) / Hilf99;
                    R.Y = (R.Z * R.Y) / Hilf99;
                    }

                KugelRect.X = Pos.X + R.X;
                KugelRect.Width = Kugel_d_Decke;
                KugelRect.Y = Pos.Y + R.Y;
                KugelRect.Height = Kugel_d_Decke;

                if (KugelRect.Bottom >= EVVOZOGlobals.Blocker_Pos.Y && KugelRect.Top <= EVVOZOGlobals.Blocker_Pos.Y + EVVOZOGlobals.BlGr.Y
                   && KugelRect.Right >= EVVOZOGlobals.Blocker_Pos.X && KugelRect.Left <= EVVOZOGlobals.Blocker_Pos.X + EVVOZOGlobals.BlGr.X)
                    {
                    Block = true;
                    // Offset of the ball's far corner from the area's origin, used to grade the
                    // rebound.
                    KBPos.X = Pos.X + R.X + Kugel_d_Decke - EVVOZOGlobals.Blocker_Pos.X;
                    KBPos.Y = Pos.Y + R.Y + Kugel_d_Decke - EVVOZOGlobals.Blocker_Pos.Y;
                    Blocker_Winkel(KBPos);
                    }
                }
            }

        /// <summary>
        /// Derives a unit rebound direction from the offset to the centre of the combined extent
        /// (BlGr + Kugel_d_Decke) / 2; the depth part is KBPos.Y capped at the vertical half. With
        /// BlGr (60, 20) and extent 20 the halves are 40 and 20. A centred hit (40, 20) gives (0,
        /// 0, 1), and (70, 10) gives (30, -10, 10), about (0.90, -0.30, 0.30).
        /// </summary>
        private void Blocker_Winkel(Point KBPos)
            {
            Bb_v.X = KBPos.X - ((EVVOZOGlobals.BlGr.X + Kugel_d_Decke) / 2);
            Bb_v.Y = KBPos.Y - ((EVVOZOGlobals.BlGr.Y + Kugel_d_Decke) / 2);
            Bb_v.Z = KBPos.Y;

            if (Bb_v.Z > (EVVOZOGlobals.BlGr.Y + Kugel_d_Decke) / 2)
                {
                Bb_v.Z = Bb_v.Z - (KBPos.Y - ((EVVOZOGlobals.BlGr.Y + Kugel_d_Decke) / 2));
                }

            Bb_v_Betrag = (float)Math.Sqrt((float)Bb_v.X * (float)Bb_v.X + (float)Bb_v.Y * (float)Bb_v.Y + (float)Bb_v.Z * (float)Bb_v.Z);

            Bb_v.X /= Bb_v_Betrag;
            Bb_v.Y /= Bb_v_Betrag;
            Bb_v.Z /= Bb_v_Betrag;
            Bb_v_Betrag = 1.0f;
            }

        /// <summary>
        /// Applies the results of the contact tests: a block or a ball contact flags every axis, so
        /// Position drops the carry. On ball contact each hit ball is flagged too. With
        /// Kv_impulsiv, this ball's Rotationsfaktor is added to each hit ball's, and the last hit
        /// ball's earlier factor is added back to this ball, each part clamped to plus or minus the
        /// receiver's RfBasisbetrag.
        /// </summary>
        private void Urteil(PPMKUGEL[] KgGetroffen)
            {
            int i = 0;
            PointF3D P;
            P = new PointF3D();

            if (Block)
                {
                neue_Gradz.X = neue_Gradz.Y = neue_Gradz.Z = 1;
                }

            if (Kugel)
                {
                neue_Gradz.X = neue_Gradz.Y = neue_Gradz.Z = 1;
                // The loop runs to the null end mark, leaving i as the number of hits.
                while (KgGetroffen[i] != null)
                    {
                    KgGetroffen[i].neue_Gradz.X = 1;
                    KgGetroffen[i].neue_Gradz.Y = 1;
                    KgGetroffen[i].neue_Gradz.Z = 1;

                    if (EVVOZOGlobals.Kv_impulsiv)
                        {
                        // P ends up holding the factor the last hit ball had before the exchange.
                        P.X = KgGetroffen[i].Rotationsfaktor.X;
                        P.Y = KgGetroffen[i].Rotationsfaktor.Y;
                        P.Z = KgGetroffen[i].Rotationsfaktor.Z;

                        KgGetroffen[i].Rotationsfaktor.X = KgGetroffen[i].Rotationsfaktor.X + Rotationsfaktor.X;
                        if (KgGetroffen[i].Rotationsfaktor.X > KgGetroffen[i].RfBasisbetrag)
                            {
                            KgGetroffen[i].Rotationsfaktor.X = KgGetroffen[i].RfBasisbetrag;
                            }
                        else if (KgGetroffen[i].Rotationsfaktor.X < -KgGetroffen[i].RfBasisbetrag)
                            {
                            KgGetroffen[i].Rotationsfaktor.X = -KgGetroffen[i].RfBasisbetrag;
                            }


                        KgGetroffen[i].Rotationsfaktor.Y = KgGetroffen[i].Rotationsfaktor.Y + Rotationsfaktor.Y;
                        if (KgGetroffen[i].Rotationsfaktor.Y > KgGetroffen[i].RfBasisbetrag)
                            {
                            KgGetroffen[i].Rotationsfaktor.Y = KgGetroffen[i].RfBasisbetrag;
                            }
                        else if (KgGetroffen[i].Rotationsfaktor.Y < -KgGetroffen[i].RfBasisbetrag)
                            {
                            KgGetroffen[i].Rotationsfaktor.Y = -KgGetroffen[i].RfBasisbetrag;
                            }

                        KgGetroffen[i].Rotationsfaktor.Z = KgGetroffen[i].Rotationsfaktor.Z + Rotationsfaktor.Z;
                        if (KgGetroffen[i].Rotationsfaktor.Z > KgGetroffen[i].RfBasisbetrag)
                            {
                            KgGetroffen[i].Rotationsfaktor.Z = KgGetroffen[i].RfBasisbetrag;
                            }
                        else if (KgGetroffen[i].Rotationsfaktor.Z < -KgGetroffen[i].RfBasisbetrag)
                            {
                            KgGetroffen[i].Rotationsfaktor.Z = -KgGetroffen[i].RfBasisbetrag;
                            }
                        }

                    i++;
                    }

                if (EVVOZOGlobals.Kv_impulsiv)
                    {
                    Rotationsfaktor.X = Rotationsfaktor.X + P.X;
                    if (Rotationsfaktor.X > RfBasisbetrag)
                        {
                        Rotationsfaktor.X = RfBasisbetrag;
                        }
                    else if (Rotationsfaktor.X < -RfBasisbetrag)
                        {
                        Rotationsfaktor.X = -RfBasisbetrag;
                        }

                    Rotationsfaktor.Y = Rotationsfaktor.Y + P.Y;
                    if (Rotationsfaktor.Y > RfBasisbetrag)
                        {
                        Rotationsfaktor.Y = RfBasisbetrag;
                        }
                    else if (Rotationsfaktor.Y < -RfBasisbetrag)
                        {
                        Rotationsfaktor.Y = -RfBasisbetrag;
                        }

                    Rotationsfaktor.Z = Rotationsfaktor.Z + P.Z;
                    if (Rotationsfaktor.Z > RfBasisbetrag)
                        {
                        Rotationsfaktor.Z = RfBasisbetrag;
                        }
                    else if (Rotationsfaktor.Z < -RfBasisbetrag)
                        {
                        Rotationsfaktor.Z = -RfBasisbetrag;
                        }
                    }

                // On a new contact the last hit ball becomes this ball's partner, and every hit
                // ball records this ball as its own; with two hits the partner is the second
                // entry.
                if (KgZsst_vorher == null && i > 0)
                    {
                    KgZsst_vorher = KgGetroffen[i - 1];
                    i = 0;
                    while (KgGetroffen[i] != null)
                        {
                        KgGetroffen[i].KgZsst_vorher = this;
                        i++;
                        }
                    }
                }
            }
        }
    }
