/*
 * Moves one ball through a box-shaped room, checks it against the other balls, the blocker
 * rectangle and the room bounds, and keeps its bitmap size and screen point in step with its
 * depth. The constructor places the ball, sizes its bitmap from Pos.Z and projects it to
 * GrafikPos. Balls form a singly linked list through Next, and RectTest walks it to find
 * overlapping balls. Daten runs one step: Position turns Bb_v, speed and optional gravity into an
 * integer step R, then Kugel_Test, Blocker_Test, Urteil, Mauertest and Wand_Test each may shorten
 * R or turn Bb_v before R is added to Pos. Collision flags in neue_Gradz, set during one Daten
 * call, are read by Position at the start of the next.
 */
using zenraTra;
using System;
using System.Drawing;

namespace BLE
{
    [CLSCompliant(true)]
    public class BLEKUGEL
    {
        #region Formvariablen

        #region Variablen für mehrere Routinen

        /// <summary>
        /// Source of rand, used here for the start position, the start direction, Rotat_random and
        /// KgZsImpulsiv.
        /// </summary>
        private readonly BASIS_GLOBALS BGlobals;

        private readonly BLOCKER_GLOBALS BLEGlobals;

        /// <summary>
        /// Owner that supplies the size table KgDm with its length Kgform_BmAnz, the list head
        /// First used for ball collisions, and the helpers BLEKgZsst and BLEbenen.
        /// </summary>
        private readonly BLEKUGELVERW BLEKgVw;

        /// <summary>
        /// List head given at construction; only Ball_Startposition uses it, while later ball tests
        /// start from BLEKgVw.First.
        /// </summary>
        private readonly BLEKUGEL First;

        /// <summary>
        /// Per-axis collision flags, 0 or 1. Collisions set them during Daten; the next Position
        /// call reads them to drop the carried fraction on that axis and to force a step of at
        /// least one unit. Daten clears them right after Position has run.
        /// </summary>
        private BASIS_GLOBALS.Point3D neue_Gradz;

        /// <summary>
        /// TickCount at which the current fall began; the gravity terms grow with the time since
        /// then.
        /// </summary>
        private int SkPhysikStartzeit;

        /// <summary>
        /// TickCount of the last gravity update; Schwerkraft only computes a new vector once more
        /// than 9 ms have passed since it.
        /// </summary>
        private int CT_alt;

        /// <summary>
        /// Gravity increment that Position adds to Bb_v; it is zero on calls that come too soon
        /// after the last update.
        /// </summary>
        private BASIS_GLOBALS.PointF3D Sk_v;

        /// <summary>
        /// Fractional movement carried from step to step, so slow speeds still move the ball: 0.4
        /// per step gives the steps 0, 0, 1 with 0.2 left over.
        /// </summary>
        private BASIS_GLOBALS.PointF3D Rest;

        /// <summary>
        /// Ball this one was last paired with in a ball collision. Urteil sets it on both sides,
        /// and Kugel_Test clears it once that ball is no longer among the hits. It is passed by ref
        /// to BLEKgZsst.Getroffen.
        /// </summary>
        private BLEKUGEL KgZsst_vorher;
        #endregion
        #endregion

        #region Membervariablen

        #region Rotationsvariablen

        /// <summary>
        /// Index into KgDm[Kugelform], from 0 to Kgform_BmAnz - 1, chosen from the depth in Bitmap.
        /// </summary>
        public int MemDCIndex;

        /// <summary>
        /// Random value in eighths from 1/8 to 1, since rand.Next(8) yields 0 to 7.
        /// </summary>
        public float Rotat_random;

        public int Kugelform;

        public BASIS_GLOBALS.PointF3D Rotat_Winkel;

        public BASIS_GLOBALS.Point3D Drehrichtung;

        /// <summary>
        /// Changed only in Urteil here, where each axis is clamped to the range from -RfBasisbetrag
        /// to RfBasisbetrag after an impulsive ball collision.
        /// </summary>
        public BASIS_GLOBALS.PointF3D Rotationsfaktor;

        public float RfBasisbetrag;
        #endregion

        #region Bitmaps

        public Bitmap BmAusgabe;

        public Rectangle AusgabeBmRect;

        /// <summary>
        /// Becomes true only in a Bitmap call where the diameter changes from an earlier non-zero
        /// value, so not on the first sizing.
        /// </summary>
        public bool DmNeuMerker;

        /// <summary>
        /// Bitmap of the current diameter Dm, created anew by Bitmap each time the size changes.
        /// </summary>
        public Bitmap BmKugel;

        /// <summary>
        /// Bitmap of the previous size. It is kept through one more size change and disposed when
        /// the next one arrives.
        /// </summary>
        public Bitmap BmKugelAlt;
        #endregion

        #region Physik
        /// <summary>
        /// When true, the next Schwerkraft call restarts the gravity clock. It is set at
        /// construction, on a bounce at the KugelRect bottom and on a blocker hit, and Mauertest
        /// may set it by ref.
        /// </summary>
        public bool Sk_Startzeit_Init;

        #endregion

        #region Listenvariablen

        /// <summary>
        /// Next ball in the list that RectTest walks; null ends the list.
        /// </summary>
        public BLEKUGEL Next;
        #endregion

        #region Kollisionsvariablen

        public int Konstruktor;

        /// <summary>
        /// Set by Wand_Test when the step reaches the depth bound Raumtiefe.X and no blocker hit
        /// happened in the same step; cleared at the start of each Daten and Wand_Test.
        /// </summary>
        public bool Aus;

        /// <summary>
        /// True when the current step hit the blocker. In the next Blocker_Test it also moves the
        /// depth test by one unit.
        /// </summary>
        public bool Block;

        public int Stein;

        /// <summary>
        /// Bound touched in the last Wand_Test: 1 left, 2 right, 3 top, 4 bottom, 5 back, and 0 for
        /// none.
        /// </summary>
        public int Wand;

        /// <summary>
        /// Last non-zero Wand value, also passed by ref to Mauertest.
        /// </summary>
        public int Wand_Alt;

        /// <summary>
        /// True when the current step collided with another ball. While it is set, Position skips
        /// its minimum-step rounding.
        /// </summary>
        public bool Kugel;

        /// <summary>
        /// Three-slot array handed to Mauertest on each step.
        /// </summary>
        public BLESTEIN[] SteinUeberquert = new BLESTEIN[3];

        public bool einsortiert;

        public bool Loeschen;
        #endregion

        #region 3D-Variablen

        /// <summary>
        /// Screen point from GrafikPos_3D; GrafikPosAlt holds the point from before the latest
        /// call.
        /// </summary>
        public Point GrafikPos;

        public Point GrafikPosAlt;

        /// <summary>
        /// Integer step of the current Daten call, added to Pos at its end; the collision tests may
        /// shorten or redirect it first.
        /// </summary>
        public BASIS_GLOBALS.Point3D R;
        #endregion

        #region Punktberechnung

        /// <summary>
        /// Points won in the current step, reset by Daten: Blocker_Test adds 5 per blocker hit and
        /// Mauertest may add more by ref.
        /// </summary>
        public int Punkte;

        /// <summary>
        /// Per-step value reset by Daten and filled only through Mauertest.
        /// </summary>
        public int EntfSt;
        #endregion

        #region Animationsvariablen

        /// <summary>
        /// Current diameter from KgDm; DmAlt is the one it had before the last change.
        /// </summary>
        public int Dm;

        public int DmAlt;

        /// <summary>
        /// Room position: X and Y are the top-left of the ball's square in KugelRect coordinates,
        /// and in depth the ball spans Pos.Z - Kugel_d_Decke to Pos.Z.
        /// </summary>
        public BASIS_GLOBALS.Point3D Pos;

        /// <summary>
        /// Ball extent, used as the box size on all three axes in every collision test.
        /// </summary>
        public int Kugel_d_Decke;
        #endregion

        #region Physik

        /// <summary>
        /// Direction of motion. Ball_Startposition and Blocker_Winkel set it to length 1, and
        /// Position rescales it by the speed Wab.
        /// </summary>
        public BASIS_GLOBALS.PointF3D Bb_v;

        /// <summary>
        /// Length of Bb_v as last stored, used by Position as the divisor when rescaling to Wab.
        /// </summary>
        public float Bb_v_Betrag;

        /// <summary>
        /// Takes one of the five values 0.8, 0.9, 1.0, 1.1 or 1.2. Position multiplies the speed by
        /// it when Kv_impulsiv is on, and it is passed by ref to Getroffen.
        /// </summary>
        public float KgZsImpulsiv;

        /// <summary>
        /// Daten computes a new step only when both this and its KgSchritt argument are true.
        /// </summary>
        public bool Bewegung;
        #endregion

        #region Objektdaten

        public sbobject Objektdaten;
        #endregion

        #endregion

        public BLEKUGEL(BASIS_GLOBALS BasisGlobals, BLOCKER_GLOBALS BLEbenenGlobals,
            BLEKUGELVERW BLE_KVW, BLEKUGEL First, bool Erstes,
            int Kgform, int Kg_d_Decke, int Kg_d_Decke_max)
        {
            #region Variablendeklaration

            // The construction order matters: Ball_Startposition must set Pos before Bitmap reads
            // Pos.Z for the size and GrafikPos_3D projects Pos to the screen.
            BGlobals = BasisGlobals;

            BLEGlobals = BLEbenenGlobals;

            BLEKgVw = BLE_KVW;

            this.First = First;

            Aus = false;

            Konstruktor = -1;

            // Faktor zufällig aus bereich zwischen 80% und 120% auswählen
            KgZsImpulsiv = (BGlobals.rand.Next(5) + 8) / 10f;

            // Motion, carry-over and collision state start from zero, so the first Position call
            // begins with no leftover fraction.
            R.X = R.Y = R.Z = 0;

            Rest.X = Rest.Y = Rest.Z = 0;

            Wand = 0;

            Stein = 0;

            Block = Kugel = false;

            Rotat_random = ((float)BGlobals.rand.Next(8) + 1f) / 8f;

            Rotat_Winkel.X = Rotat_Winkel.Y = Rotat_Winkel.Z = 0;

            Rotationsfaktor.X = Rotationsfaktor.Y = Rotationsfaktor.Z = 0;

            RfBasisbetrag = 0;

            Drehrichtung.X = Drehrichtung.Y = Drehrichtung.Z = 0;

            Next = null;

            KgZsst_vorher = null;

            // noch ungültige Startwerte
            BmAusgabe = null;

            Kugel_d_Decke = Kg_d_Decke;

            Kugelform = Kgform;

            BmKugel = null;

            BmKugelAlt = null;

            #endregion

            // Erstes true places the ball at the top centre of KugelRect; false picks a free
            // random spot near the blocker.
            Ball_Startposition(Erstes);

            Bitmap();

            GrafikPos_3D();

            // Makes the previous screen point equal the current one, so no earlier position exists
            // before the first move.
            GrafikPosAlt = GrafikPos;

            // All flags set to 1, so the first Position call drops any fraction on every axis and
            // may force a one-unit step.
            neue_Gradz.X = neue_Gradz.Y = neue_Gradz.Z = 1;

            // einen Ball weniger enthält die Zeitplanner-(Sanduhr-)Bilder
            if (!Erstes) BLEGlobals.Blocker_Ebenen.BLEGrafik.Grafik_Animation(this, 2);

            // Zeitpunkt ist anfangs der aktuellen Tickcount zugeordnet
            Sk_Startzeit_Init = true;
        }

        #region Methoden für den Konstruktor

        /// <summary>
        /// ermittelt die Startposition der Kugelbälle
        /// </summary>
        /// <param name="Start">Initalparameter; true: 'ein Kugelball in der mitte werfen';
        ///		false: 'eine beliebige Zufallsposition nehmen'</param>
        private void Ball_Startposition(bool Start)
        {
            // With Start true, X is centred: Left 0, Width 600 and extent 20 give Pos.X 290, and Y
            // lies from minY to minY + Height/12 - 1. Otherwise X and Y are drawn within 150 units
            // around the blocker, clipped to KugelRect, and drawn again until RectTest finds no
            // ball on the spot.
            int minX, maxX, maxY;

            // Two slots are enough: with ein_Objekt false RectTest stores at most one hit and then
            // its null terminator.
            BLEKUGEL[] KgGetroffen = new BLEKUGEL[2];

            // Umrisse der Kugel
            Rectangle KgRect = new Rectangle();

            // Z-Position der Kugel
            Point ZTest = new Point();

            // der Form relativ richtige Werte für die Variablen nehmen
            Pos.Z = BLEGlobals.Blocker_Pos.Z + Kugel_d_Decke + 1;

            // Keeps the ball's top one unit below KugelRect.Top.
            int minY = BLEGlobals.KugelRect.Top + Kugel_d_Decke + 1;

            // Depth span in the form RectTest expects: X is the near side and Y the far side.
            ZTest.X = Pos.Z - Kugel_d_Decke;

            ZTest.Y = Pos.Z;

            if (Start)
            {
                Pos.X =
                    BLEGlobals.KugelRect.Left + (BLEGlobals.KugelRect.Width - Kugel_d_Decke) / 2;

                Pos.Y = minY + BGlobals.rand.Next(BLEGlobals.KugelRect.Height / 12);
            }
            else
            {
                maxY = BLEGlobals.KugelRect.Bottom - Kugel_d_Decke - 1;

                // Larger of 150 left of the blocker and KugelRect.Left.
                minX =
                    BLEGlobals.Blocker_Pos.X - 150 >
                    BLEGlobals.KugelRect.Left ?
                        BLEGlobals.Blocker_Pos.X - 150 :
                        BLEGlobals.KugelRect.Left;

                // Smaller of 150 past the blocker's right edge and the last X at which the whole
                // ball still fits in KugelRect.
                maxX =
                    BLEGlobals.Blocker_Pos.X + BLEGlobals.BlGr.X + 150 <
                        BLEGlobals.KugelRect.Right - Kugel_d_Decke ?
                            BLEGlobals.Blocker_Pos.X + BLEGlobals.BlGr.X + 150 :
                            BLEGlobals.KugelRect.Right - Kugel_d_Decke;

                // Raises minY to 150 above the blocker only if that lies below the ball's top
                // limit.
                if (BLEGlobals.Blocker_Pos.Y - 150 > minY)
                {
                    minY = BLEGlobals.Blocker_Pos.Y - 150;
                }

                // Narrows maxY only when the blocker's bottom edge lies below minY and the 150
                // margin ends above the current maxY.
                if ((BLEGlobals.Blocker_Pos.Y + BLEGlobals.BlGr.Y + 150 < maxY) &&
                    (BLEGlobals.Blocker_Pos.Y + BLEGlobals.BlGr.Y > minY))
                {
                    maxY = BLEGlobals.Blocker_Pos.Y + BLEGlobals.BlGr.Y + 150;
                }

                do
                {
                    // An inverted range is turned into an empty one, because rand.Next throws
                    // ArgumentOutOfRangeException for a negative argument and returns 0 for 0.
                    if (maxX - minX < 0)
                    {
                        // Notfallabsturz - das mache ich aber selbst
                        maxX = minX;
                    }

                    // rand.Next(n) returns 0 to n - 1, so Pos.X lies from minX to maxX - 1, and
                    // equals minX when the range is empty.
                    Pos.X = BGlobals.rand.Next(maxX - minX) + (int)minX;

                    if (maxY - minY < 0)
                    {
                        // Notfallabsturz - das mache ich aber selbst
                        maxY = minY;
                    }

                    Pos.Y = BGlobals.rand.Next(maxY - minY) + minY;

                    KgRect.X = Pos.X;
                    KgRect.Y = Pos.Y;
                    // The candidate box is the ball's own square. Passing null as Kugel_Objekt
                    // excludes no ball from the test.
                    KgRect.Width = KgRect.Height = Kugel_d_Decke;
                }
                // ist noch von einer anderen Kugel bzw. einem Blocker der Platz belegt?
                while (RectTest(KgRect, ZTest, false, First, KgGetroffen, null));
            }

            // Einschlagsvektor wird unabhängig von der Position der Kugel festgelegt
            Bb_v.X = BGlobals.rand.Next(33) - 16;

            // X lies from -16 to 16, Y from -16 to -1, so the ball always starts toward
            // KugelRect.Top, and Z from 1 to 16, always toward larger depth. Because Y and Z are
            // never zero, the length is never zero.
            Bb_v.Y = -BGlobals.rand.Next(16) - 1;

            Bb_v.Z = BGlobals.rand.Next(16) + 1;

            // Richtung sagt aus das Wand-, Decken-__koll. geändert werden muß
            Bb_v_Betrag = (float)Math.Sqrt(Bb_v.X * Bb_v.X + Bb_v.Y * Bb_v.Y + Bb_v.Z * Bb_v.Z);

            // Normalises to length 1: (0, -3, 4) has length 5 and becomes (0, -0.6, 0.8).
            Bb_v.X /= Bb_v_Betrag;

            Bb_v.Y /= Bb_v_Betrag;

            Bb_v.Z /= Bb_v_Betrag;

            Bb_v_Betrag = 1;
        }

        /// <summary>
        /// Prüft ob ein Ball im angegebenen Rechteck liegt
        /// </summary>
        public bool RectTest(Rectangle TestRect, Point Testz, bool ein_Objekt, BLEKUGEL KgFirst,
            BLEKUGEL[] KgGetroffen, BLEKUGEL Kugel_Objekt)
        {
            // selbe Ebene und nicht die Kugel selbst ?
            int Getroffen = 0;

            // Walks the list from KgFirst and collects each ball, other than Kugel_Objekt, whose
            // depth span overlaps Testz (X near, Y far) and whose square overlaps TestRect.
            // Touching edges count as overlap. With ein_Objekt false it stops at the first hit;
            // otherwise it collects all hits. Either way a null is written after the last one, so
            // KgGetroffen needs one slot more than the hits it can receive.
            BLEKUGEL KugelP = KgFirst;

            while (KugelP != null)
            {
                // Depth overlap: a ball with Pos.Z 50 and extent 20 spans 30 to 50, and it
                // overlaps Testz (45, 70) because 50 >= 45 and 30 <= 70.
                if ((KugelP.Pos.Z >= Testz.X) && (KugelP.Pos.Z - KugelP.Kugel_d_Decke <= Testz.Y) &&
                    (KugelP != Kugel_Objekt))
                {
                    // im y-Bereich drin?
                    if ((KugelP.Pos.Y + KugelP.Kugel_d_Decke < TestRect.Top) ||
                        (KugelP.Pos.Y > TestRect.Bottom))
                    {
                        KugelP = KugelP.Next;
                        continue;
                    }

                    // im x-Bereich drin?
                    if ((KugelP.Pos.X + KugelP.Kugel_d_Decke < TestRect.Left) ||
                        (KugelP.Pos.X > TestRect.Right))
                    {
                        KugelP = KugelP.Next;
                        continue;
                    }

                    KgGetroffen[Getroffen] = KugelP;

                    Getroffen++;

                    // In the first-hit mode the walk ends here, so the terminator goes into slot
                    // 1.
                    if (!ein_Objekt)
                    {
                        break;
                    }

                    KugelP = KugelP.Next;
                }
                else
                {
                    KugelP = KugelP.Next;
                }
            }

            // Terminator for callers that scan the array until they meet null.
            KgGetroffen[Getroffen] = null;

            // True when at least one ball overlaps; with no hit, slot 0 holds null.
            bool RectTest_result = Getroffen > 0;

            return RectTest_result;
        }
        #endregion

        /// <summary>
        /// Methode zum einsetzen des Kugelbildes für die richtige Größe
        /// </summary>
        public void Bitmap()
        {
            // Maps depth to a size index that truncates toward zero: Pos.Z equal to Raumtiefe.Y
            // gives 0 and Pos.Z equal to Kugel_d_Decke gives Kgform_BmAnz - 1. With Raumtiefe.Y
            // 1000, extent 20, 10 sizes and Pos.Z 510: (490 * 9) / 980 = 4.
            MemDCIndex = ((BLEGlobals.Raumtiefe.Y - Pos.Z) * (BLEKgVw.Kgform_BmAnz - 1))
                          / (BLEGlobals.Raumtiefe.Y - Kugel_d_Decke);

            // Clamps depths outside that range to the first or last table entry.
            if (MemDCIndex < 0)
            {
                MemDCIndex = 0;
            }
            else if (MemDCIndex >= BLEKgVw.Kgform_BmAnz)
            {
                MemDCIndex = BLEKgVw.Kgform_BmAnz - 1;
            }

            DmNeuMerker = false;

            // Bitmaps are replaced only when the diameter changes, so steps within one size class
            // allocate nothing.
            if (Dm != BLEKgVw.KgDm[Kugelform][MemDCIndex])
            {
                DmAlt = Dm;

                Dm = BLEKgVw.KgDm[Kugelform][MemDCIndex];

                // Dm starts at 0, so the first sizing leaves DmNeuMerker false.
                if (DmAlt != 0)
                {
                    DmNeuMerker = true;
                }

                // um den alten RAM freizugeben
                if (BmKugelAlt != null)
                {
                    BmKugelAlt.Dispose();
                }

                // das alte geht ins "Museum"
                BmKugelAlt = BmKugel;

                // A square bitmap of the new diameter; its content is not set here.
                BmKugel = new Bitmap(BLEKgVw.KgDm[Kugelform][MemDCIndex],
                    BLEKgVw.KgDm[Kugelform][MemDCIndex]);
            }
        }

        /// <summary>
        /// 3D Perspective-Methoden für die Position des Rechtecks in dem sich die 
        /// Bälle bewegen
        /// </summary>
        public void GrafikPos_3D()
        {
            // The drawn room runs between KugelRect at Verklein 0 and KugelbodenRect at Verklein
            // equal to Raumtiefe.Y, and the rectangle at the ball's near side is found by linear
            // interpolation. Pos.X and Pos.Y are then mapped proportionally from KugelRect into
            // that rectangle. Example: KugelRect (0,0,800,600), KugelbodenRect from (200,150) to
            // (600,450), Raumtiefe.Y 1000, Verklein 500 give KgRect (100,75,600,450), so Pos (0,0)
            // is drawn at (100,75).
            GrafikPosAlt = GrafikPos;

            Rectangle KgRect = new Rectangle();
            int Verklein = -100000;

            // Depth of the near side measured from Raumtiefe.X.
            Verklein = Pos.Z - Kugel_d_Decke - BLEGlobals.Raumtiefe.X;

            KgRect.Y = BLEGlobals.KugelRect.Top +
                (Verklein * (BLEGlobals.KugelbodenRect.Top - BLEGlobals.KugelRect.Top)) / BLEGlobals.Raumtiefe.Y;

            KgRect.X = BLEGlobals.KugelRect.Left +
                (Verklein * (BLEGlobals.KugelbodenRect.Left - BLEGlobals.KugelRect.Left)) / BLEGlobals.Raumtiefe.Y;

            // Height and width are built from the interpolated bottom and right edges minus the
            // interpolated top and left.
            KgRect.Height =
                BLEGlobals.KugelRect.Bottom - KgRect.Y +
                (Verklein * (BLEGlobals.KugelbodenRect.Bottom - BLEGlobals.KugelRect.Bottom)) / BLEGlobals.Raumtiefe.Y;

            KgRect.Width =
                BLEGlobals.KugelRect.Right - KgRect.X +
                (Verklein * (BLEGlobals.KugelbodenRect.Right - BLEGlobals.KugelRect.Right)) / BLEGlobals.Raumtiefe.Y;

            // Integer arithmetic throughout, so results truncate toward zero.
            GrafikPos.X = KgRect.Left + ((Pos.X - BLEGlobals.KugelRect.Left) * KgRect.Width) / BLEGlobals.KugelRect.Width;

            GrafikPos.Y = KgRect.Top + ((Pos.Y - BLEGlobals.KugelRect.Top) * KgRect.Height) / BLEGlobals.KugelRect.Height;
        }

        /// <summary>
        /// Methode die die Kollissionskontrolle für die Kugelbälle erledigt
        /// </summary>
        /// <param name="KgSchritt">true für eine Bewegung false für stillstand</param>
        public void Daten(bool KgSchritt)
        {
            // Kugel_Test fills the array, and Urteil reads it up to the null within the same step.
            BLEKUGEL[] KgGetroffen = new BLEKUGEL[12];

            // Per-step results are cleared first, so the values left after Daten describe only
            // this step.
            Aus = false;

            Punkte = 0;

            EntfSt = 0;

            // The order below matters: the ball test can change R, the blocker test clips R to the
            // blocker plane, Urteil sets flags from both results, Mauertest adjusts R and Bb_v,
            // and Wand_Test clips last against the room bounds.
            if (KgSchritt && Bewegung)
            {
                // array (Postion) für Fensterausgabe feststellen
                Position();
            }
            else
            {
                // A standing ball starts with a zero step, but the tests can still set R, for
                // example Wand_Test's one-unit push away from a touched bound.
                R.X = R.Y = R.Z = 0;
            }

            // -------------------------------------- Im Folgenden nun die Kollisionen ----

            neue_Gradz.X = neue_Gradz.Y = neue_Gradz.Z = 0;

            // ist es eine anderer Ball?
            Kugel_Test(KgGetroffen);

            // soll es ne Kugel werden? (Zielkreis)
            Blocker_Test();

            // KugelBlockKollision
            Urteil(KgGetroffen);

            // Mauer geht so aus der Position Rec die Ballwerte ermitteln
            BLEKgVw.BLEbenen.Mauer.Mauertest(Pos, Kugel_d_Decke,
                                        ref R, ref Bb_v, ref neue_Gradz,
                                        ref Sk_Startzeit_Init, ref Punkte,
                                        ref EntfSt, ref Stein, ref Wand_Alt,
                                        SteinUeberquert);

            // RandKollision
            Wand_Test(true);

            // Bewegung der Kugel auf der Spielebene
            Pos.X += R.X;
            // R now holds the step after every test has adjusted it.
            Pos.Y += R.Y;
            Pos.Z += R.Z;
        }

        /// <summary>
        /// sorgt dafür daß die für Bälle für ihren Weg entsprechend ihrer Physik von Einschlagsvektor und Schwerkraft richtig ist
        /// </summary>
        private void Position()
        {
            // Speed per step is Kugelweg * (1 + Kugel_v / 4): Kugelweg 8 and Kugel_v 2 give 12,
            // which a factor KgZsImpulsiv of 1.2 raises to 14.4. Values above 250 are capped.
            float Wab = BLEKgVw.BLEbenen.Kugelweg + (BLEKgVw.BLEbenen.Kugelweg / 4.0f) * BLEGlobals.Kugel_v;

            if (BLEGlobals.Kv_impulsiv)
            {
                Wab *= KgZsImpulsiv;
            }

            if ((Wab > 250) || (Wab <= 0))
            {
                if (Wab > 250)
                {
                    Wab = 250;
                }
            }

            // Gravity is added before the rescale, so it changes the direction, and the length is
            // then scaled by Wab.
            if (BLEGlobals.Mit_Schwerkraft)
            {
                // Schwerkraft_test
                Schwerkraft();

                // Einschlagsvektor+SchwerkraftVektor = EinSchwerkraftVektor
                Bb_v.X = Bb_v.X + Sk_v.X;
                Bb_v.Y = Bb_v.Y + Sk_v.Y;
                Bb_v.Z = Bb_v.Z + Sk_v.Z;
            }

            // Bb_v is scaled by Wab / Bb_v_Betrag, where Bb_v_Betrag is the length stored before
            // gravity was added. With a stored length of 0 no new movement is added and only the
            // carried fraction remains.
            if (Bb_v_Betrag > 0)
            {
                // An axis flagged by a collision drops its carried fraction, so leftover movement
                // from the old direction is not added to the new one.
                if (neue_Gradz.X != 0)
                {
                    Rest.X = 0;
                }

                if (neue_Gradz.Y != 0)
                {
                    Rest.Y = 0;
                }

                if (neue_Gradz.Z != 0)
                {
                    Rest.Z = 0;
                }

                // Länge des Einschlagsvektors auf die Bewegungsgeschwindigkeit bringen
                Bb_v.X = Wab * Bb_v.X / Bb_v_Betrag;

                Bb_v.Y = Wab * Bb_v.Y / Bb_v_Betrag;

                Bb_v.Z = Wab * Bb_v.Z / Bb_v_Betrag;

                // in den Rest mitnehmen damit nächstesmal ein genauere Wert verwendet wird
                Rest.X += Bb_v.X;
                Rest.Y += Bb_v.Y;
                Rest.Z += Bb_v.Z;
            }

            // den tatsächlichen Weg nehmen
            R.X = (int)Rest.X;
            // The cast truncates toward zero, so Rest keeps a signed fraction: 2.7 gives a step of
            // 2 and leaves 0.7, and -2.7 gives -2 and leaves -0.7.
            Rest.X -= R.X;

            R.Y = (int)Rest.Y; Rest.Y -= R.Y;

            R.Z = (int)Rest.Z; Rest.Z -= R.Z;

            // Richtung sagt aus das Wand-,Decken Koll. geändert werden muß
            Bb_v_Betrag = (float)Math.Sqrt(Bb_v.X * Bb_v.X + Bb_v.Y * Bb_v.Y + Bb_v.Z * Bb_v.Z);

            // Without a ball collision, an axis flagged by neue_Gradz whose step truncated to 0
            // moves one unit in the sign of Rest, and its Rest is cleared. For example, Rest.Y of
            // -0.3 right after a bounce gives R.Y -1.
            if (!Kugel)
            {
                if ((R.X == 0) && (neue_Gradz.X != 0) && (Rest.X != 0))
                {
                    if (Rest.X > 0)
                    {
                        R.X = 1;

                        // nur 0 nehmen wenn durch differenz eine 1 entstanden ist
                        Rest.X = 0;
                    }
                    else
                    {
                        R.X = -1;

                        Rest.X = 0;
                    }
                }

                if ((R.Y == 0) && (neue_Gradz.Y != 0) && (Rest.Y != 0))
                {
                    if (Rest.Y > 0)
                    {
                        R.Y = 1;

                        // nur 0 nehmen wenn durch differenz eine 1 entstanden ist
                        Rest.Y = 0;
                    }
                    else
                    {
                        R.Y = -1;

                        Rest.Y = 0;
                    }
                }

                if ((R.Z == 0) && (neue_Gradz.Z != 0) && (Rest.Z != 0))
                {
                    if (Rest.Z > 0)
                    {
                        R.Z = 1;

                        // nur 0 nehmen wenn durch differenz eine 1 entstanden ist
                        Rest.Z = 0;
                    }
                    else
                    {
                        R.Z = -1;

                        Rest.Z = 0;
                    }
                }
            }
        }

        /// <summary>
        /// läßt den Ball entsprechend der Durchschnittlich auf der Erde üblichen
        /// Beschleunigung an
        /// </summary>
        private void Schwerkraft()
        {
            // Builds the gravity increment from t = (now - fall start) / 100. X is t *
            // Schwerkraftbasis signed like Bb_v.X. The new Z is -0.5 * t squared *
            // Schwerkraftbasis, capped at 50 in size. The new Y is t * Schwerkraftbasis signed
            // like Bb_v.Z and negated when Bb_v.Y < 0. With 300 ms, base 1 and Bb_v positive on
            // all axes, the result is (3, 3, -4.5).
            float Zeit;

            // A single TickCount read, so all comparisons in this call use the same instant.
            int Ticks = Environment.TickCount;

            // After a restart, Ticks - CT_alt is 0, so this call falls into the else branch and
            // returns a zero vector.
            if (Sk_Startzeit_Init)
            {
                // 1.Runde der Ballbewegung - Zeit festhalten
                SkPhysikStartzeit = CT_alt = Ticks;

                Sk_Startzeit_Init = false;
            }

            // das Intervall wenden das die Bälle fallen anstatt gleich schnell rauf und runter zu schweben
            if (Ticks - CT_alt > 9)
            {
                // Time in tenths of a second: 250 ms since the fall began gives 2.5.
                Zeit = (Ticks - SkPhysikStartzeit) / 100.0f;

                // Z,X,Y-Werte jeweils die vergangene Zeit
                Sk_v.X = Sk_v.Y = Sk_v.Z = Zeit;

                // Die Formel f&uuml;r die Beschleunigung bei
                // konstanter Erdanziehung lautet: s=0.5 g t&sup2;.
                // Darin ist g die Erdbeschleunigung, die rund 981 cm/s&sup2;
                // betr&auml;gt.

                Sk_v.X *= BLEKgVw.BLEbenen.Schwerkraftbasis;

                Sk_v.Z = Sk_v.X;

                if (Bb_v.X < 0)
                {
                    Sk_v.X = -Sk_v.X;
                }

                // gilt auch für die Z-Achse
                if (Bb_v.Z < 0)
                {
                    Sk_v.Z = -Sk_v.Z;
                }

                Sk_v.Y = Sk_v.Y * Sk_v.Y;

                Sk_v.Y = Sk_v.Y * 0.5f * BLEKgVw.BLEbenen.Schwerkraftbasis;

                // unten begrenzen
                if (Sk_v.Y > 50)
                {
                    Sk_v.Y = 50;
                }

                // CT_alt moves only when a new vector was computed, so the 10 ms gap counts from
                // the last real update.
                CT_alt = Ticks;

                // Y-Achse hin zur Z-achse
                float temp = Sk_v.Z;

                // Swap: the quadratic term goes to -Z and the linear Z term goes to Y.
                Sk_v.Z = -Sk_v.Y;

                Sk_v.Y = temp;

                // Vektor für entgegengesetztes Fallen-Aufsteigen
                if (Bb_v.Y < 0)
                {
                    Sk_v.Y = -Sk_v.Y;
                }
            }

            // kleine Zeiteinheit kein nenneswerter Wert
            else
            {
                // A zero vector, so Position adds nothing on this call.
                Sk_v.X = Sk_v.Y = Sk_v.Z = 0;
            }
        }

        /// <summary>
        /// Kollision mit den Spielebenendecken vorhanden?
        /// </summary>
        /// <param name="Volltest">Parameter ob auch gleich der Spielebenenablauf gesteuert werden soll</param>
        private void Wand_Test(bool Volltest)
        {
            // Checks the step against the KugelRect sides and the depth bounds Raumtiefe.X and
            // Raumtiefe.Y. A step that would reach or cross a bound is shortened to end exactly on
            // it, and the other two axes are scaled by the same ratio, taken from KickR, which
            // holds R as it was on entry. With Volltest, Wand records the bound, Bb_v is reversed
            // on that axis and neue_Gradz flags it.
            BASIS_GLOBALS.Point3D KickR = R;

            // Wand_Alt keeps the last bound actually touched, since Wand itself is cleared on
            // every call.
            if (Wand != 0)
            {
                Wand_Alt = Wand;
            }

            Wand = 0;

            Aus = false;

            // Reaching the side exactly counts as contact, because the test uses <=.
            if (Pos.X + R.X <= BLEGlobals.KugelRect.Left)
            {
                // Example: Pos.X 105, Left 100 and an entry step (-10, 4, 2) give R.X -5, R.Y (-5
                // * 4) / -10 = 2 and R.Z 1.
                R.X = BLEGlobals.KugelRect.Left - Pos.X;

                if (KickR.X != 0)
                {
                    R.Y = (R.X * KickR.Y) / KickR.X;

                    R.Z = (R.X * KickR.Z) / KickR.X;
                }

                if (Volltest)
                {
                    Wand = 1;

                    Bb_v.X = -Bb_v.X;

                    neue_Gradz.X = 1;
                }
            }
            else if (Pos.X + R.X + Kugel_d_Decke >= BLEGlobals.KugelRect.Right)
            {
                // The ball's right edge, Pos.X + Kugel_d_Decke, ends exactly on KugelRect.Right.
                R.X = BLEGlobals.KugelRect.Right - Pos.X - Kugel_d_Decke;

                if (KickR.X != 0)
                {
                    R.Y = (R.X * KickR.Y) / KickR.X;

                    R.Z = (R.X * KickR.Z) / KickR.X;
                }

                if (Volltest)
                {
                    Wand = 2;

                    Bb_v.X = -Bb_v.X;

                    neue_Gradz.X = 1;
                }
            }

            // Y is tested after X, so a step clipped by both uses the Y ratio for X and Z last.
            if (Pos.Y + R.Y <= BLEGlobals.KugelRect.Top)
            {
                R.Y = BLEGlobals.KugelRect.Top - Pos.Y;

                if (KickR.Y != 0)
                {
                    R.X = (R.Y * KickR.X) / KickR.Y;

                    R.Z = (R.Y * KickR.Z) / KickR.Y;
                }

                if (Volltest)
                {
                    Wand = 3;

                    Bb_v.Y = -Bb_v.Y;

                    neue_Gradz.Y = 1;
                }
            }
            else if (Pos.Y + R.Y + Kugel_d_Decke >= BLEGlobals.KugelRect.Bottom)
            {
                // The ball's bottom edge ends exactly on KugelRect.Bottom.
                R.Y = BLEGlobals.KugelRect.Bottom - Pos.Y - Kugel_d_Decke;

                if (KickR.Y != 0)
                {
                    R.X = (R.Y * KickR.X) / KickR.Y;

                    R.Z = (R.Y * KickR.Z) / KickR.Y;
                }

                if (Volltest)
                {
                    Wand = 4;

                    Bb_v.Y = -Bb_v.Y;

                    neue_Gradz.Y = 1;

                    // Only a bounce at the bottom restarts the gravity clock in Schwerkraft.
                    Sk_Startzeit_Init = true;
                }
            }

            // manchmal pralt sie als Steckenübergang ganz hinten ab
            if (Pos.Z + R.Z >= BLEGlobals.Raumtiefe.Y)
            {
                // The far side Pos.Z ends exactly on Raumtiefe.Y.
                R.Z = BLEGlobals.Raumtiefe.Y - Pos.Z;

                if (KickR.Z != 0)
                {
                    R.X = (R.Z * KickR.X) / KickR.Z;

                    R.Y = (R.Z * KickR.Y) / KickR.Z;
                }

                if (Volltest)
                {
                    Wand = 5;

                    Bb_v.Z = -Bb_v.Z;

                    neue_Gradz.Z = 1;
                }
            }

            // At the near bound the step is clipped, but Bb_v is not reversed and Wand stays as it
            // was.
            if (Pos.Z + R.Z - Kugel_d_Decke <= BLEGlobals.Raumtiefe.X)
            {
                R.Z = BLEGlobals.Raumtiefe.X + Kugel_d_Decke - Pos.Z;

                if (KickR.Z != 0)
                {
                    R.X = (R.Z * KickR.X) / KickR.Z;

                    R.Y = (R.Z * KickR.Y) / KickR.Z;
                }

                // Block comes from Blocker_Test in the same step, so a ball that hit the blocker
                // is not marked Aus.
                if (Volltest && !Block)
                {
                    Aus = true;
                }
            }

            // Ball darf nicht liegen 
            // Einschlagsvektor.X=0 => kleinsten Wert für X nehmen
            if ((Wand != 0) && (R.X == 0) && (R.Y == 0) && (R.Z == 0))
            {
                // When a clipped step ends with all three axes at 0, the ball is pushed one unit
                // away from the bound it touched; for example, a ball already on the left side
                // gets R.X 1.
                switch (Wand)
                {
                    case 1:
                        R.X = 1;
                        break;

                    case 2:
                        R.X = -1;
                        break;

                    case 3:
                        R.Y = 1;
                        break;

                    case 4:
                        R.Y = -1;
                        break;

                    case 5:
                        R.Z = -1;
                        break;

                    case 6:
                        R.Z = 1;
                        break;
                }
            }
        }

        /// <summary>
        /// Methode, die die Kollision von Kugelbällen Untereinander checkt
        /// </summary>
        /// <param name="KgGetroffen">Array auf alle auf die eine Kollision vorliegt
        ///		nach RectTest mit höchstgrenze von 11 + 1 für das Endarray</param>
        private void Kugel_Test(BLEKUGEL[] KgGetroffen)
        {
            // Builds a box swept by the step: with Pos.X 100 and extent 20, R.X 5 gives X 100 and
            // Width 25, while R.X -5 gives X 95 and Width 20. The depth span is widened the same
            // way on its far or near side.
            Point ZPos = new Point(Pos.Z - Kugel_d_Decke, Pos.Z);

            Rectangle KgRect = new Rectangle(Pos.X, Pos.Y, Kugel_d_Decke, Kugel_d_Decke);

            if (R.X > 0)
            {
                KgRect.Width = KgRect.Width + R.X;
            }
            else
            {
                KgRect.X = KgRect.X + R.X;
            }

            if (R.Y > 0)
            {
                KgRect.Height = KgRect.Height + R.Y;
            }
            else
            {
                KgRect.Y = KgRect.Y + R.Y;
            }

            if (R.Z > 0)
            {
                ZPos.Y = ZPos.Y + R.Z;
            }
            else
            {
                ZPos.X = ZPos.X + R.Z;
            }

            // ZeitplanerKollision abwarten
            Kugel = false;

            // All-hits mode, excluding this ball itself, so every overlapped ball is collected up
            // to the null terminator.
            if (RectTest(KgRect, ZPos, true, BLEKgVw.First, KgGetroffen, this))
            {
                // die getroffene Kugel von der eigentlich zu treffenden Kugel retten
                if (KgZsst_vorher != null)
                {
                    // dazu in der Getroffenen nachsehen mit: objektvergleich (reference)
                    int i = 0;

                    // Searches the hits for the remembered partner by reference, stopping at the
                    // terminator.
                    while ((KgGetroffen[i] != null) && (KgGetroffen[i] != KgZsst_vorher))
                        i++;

                    // wurde von der alten Kugel nichts mehr gefunden ?
                    if ((KgGetroffen[i] == null))
                        KgZsst_vorher = null;
                }

                // Getroffen receives the hits and this ball's position, step, direction, length
                // and KgZsImpulsiv by ref, along with the partner.
                BLEKgVw.BLEKgZsst.Getroffen(KgGetroffen, Kugel_d_Decke, ref Pos, ref R,
                    ref Bb_v, ref Bb_v_Betrag,
                    ref KgZsImpulsiv, 10, ref KgZsst_vorher);

                // Kugel is set only if slot 0 still holds a ball after Getroffen returns.
                if (KgGetroffen[0] != null)
                {
                    Kugel = true;
                }
            }
            else
            {
                // alte Kugel ohne neue-ist zw. weg
                KgZsst_vorher = null;
            }
        }

        /// <summary>
        /// Methode, die Kollision von Bällen mit dem Zielkreis behandelt
        /// </summary>
        private void Blocker_Test()
        {
            // The same swept square as in Kugel_Test; in depth only the near side moved by R.Z is
            // tested against the blocker plane.
            Rectangle KgRect = new Rectangle(Pos.X, Pos.Y, Kugel_d_Decke, Kugel_d_Decke);

            Point KBPos = Point.Empty;

            int z = Pos.Z - Kugel_d_Decke;

            if (R.X > 0)
            {
                KgRect.Width = KgRect.Width + R.X;
            }
            else
            {
                KgRect.X = KgRect.X + R.X;
            }

            if (R.Y > 0)
            {
                KgRect.Height = KgRect.Height + R.Y;
            }
            else
            {
                KgRect.Y = KgRect.Y + R.Y;
            }

            // darf nie in die Z-Mitte überspringen
            z = z + R.Z;

            // After a hit the near side rests exactly on Blocker_Pos.Z, so a following step with
            // R.Z 0 would give z equal to Blocker_Pos.Z and hit again. The extra unit prevents
            // that.
            if (Block)
            {
                z = z + 1;
            }

            // Block is cleared so that it reflects only the current step.
            Block = false;

            // Kugel darf nicht überspringen
            // Kollision geht nicht wenn der Flugbahn direkt auf den Kreis geht
            if ((z <= BLEGlobals.Blocker_Pos.Z) && (Pos.Z >= BLEGlobals.Blocker_Pos.Z)
                && (KgRect.Bottom >= BLEGlobals.Blocker_Pos.Y)
                && (KgRect.Top <= BLEGlobals.Blocker_Pos.Y + BLEGlobals.BlGr.Y)
                && (KgRect.Right >= BLEGlobals.Blocker_Pos.X)
                && (KgRect.Left <= BLEGlobals.Blocker_Pos.X + BLEGlobals.BlGr.X))
            {
                // A hit candidate is a step whose near side reaches the blocker plane while the
                // ball starts at or behind it, and whose swept square overlaps the blocker
                // rectangle, with touching edges counting.
                int OldR_z = R.Z;

                // salopperweise wird hier Bd passend gemacht < 1/100 Meter genau
                if (R.Z == 0)
                {
                    // With no depth movement, the near side is already on the plane, so the
                    // sideways movement is dropped.
                    R.X = 0;
                    R.Y = 0;
                }
                else
                {
                    // Shortens the step so the near side ends on the plane and scales X and Y by
                    // the same ratio: Pos.Z 60, extent 20, Blocker_Pos.Z 35 and R.Z -10 give R.Z
                    // -5, and R.X 8 becomes 4.
                    R.Z = BLEGlobals.Blocker_Pos.Z - Pos.Z + Kugel_d_Decke;

                    R.X = (R.Z * R.X) / OldR_z;
                    // kann 0 ergeben, wird schon wo anders abgefangen
                    R.Y = (R.Z * R.Y) / OldR_z;
                }

                // Checks again with the unswept square at the shortened end point, so a path that
                // only crossed the blocker's corner does not count.
                KgRect.X = Pos.X + R.X;
                KgRect.Width = Kugel_d_Decke;

                KgRect.Y = Pos.Y + R.Y;
                KgRect.Height = Kugel_d_Decke;

                // der Aufprall
                if ((KgRect.Bottom >= BLEGlobals.Blocker_Pos.Y)
                    && (KgRect.Top <= BLEGlobals.Blocker_Pos.Y + BLEGlobals.BlGr.Y)
                    && (KgRect.Right >= BLEGlobals.Blocker_Pos.X)
                    && (KgRect.Left <= BLEGlobals.Blocker_Pos.X + BLEGlobals.BlGr.X))
                {
                    Block = true;

                    // Each blocker hit is worth 5 points in this step.
                    Punkte += 5;

                    // Ballposition ermitteln.
                    KBPos.X = Pos.X + R.X + Kugel_d_Decke
                        - BLEGlobals.Blocker_Pos.X;

                    // KBPos is the ball's right and bottom edge relative to the blocker's top-left
                    // corner. For an overlapping ball it ranges from 0 to BlGr + Kugel_d_Decke on
                    // each axis.
                    KBPos.Y = Pos.Y + R.Y + Kugel_d_Decke
                        - BLEGlobals.Blocker_Pos.Y;

                    // The new direction depends only on where the ball met the blocker, not on its
                    // incoming direction.
                    Blocker_Winkel(KBPos);

                    // für Schwerkraftbeginn auf aktuelle
                    // TickCount setzen
                    Sk_Startzeit_Init = true;
                }
            }
        }

        /// <summary>
        /// überaltet soll eigentlich den Kollisionsbereich der Kugel und des Blockers ersetzen
        /// </summary>
        /// <param name="KBPos">ein simulierter Kugelball</param>
        private void Blocker_Winkel(Point KBPos)
        {
            // den Einschlagsrichtungsvektor von der Mitte des Blockers zum
            // rechten/oberen Rand der Kugel
            Bb_v.X = KBPos.X - ((BLEGlobals.BlGr.X + Kugel_d_Decke) / 2);

            // X and Y are offsets from the middle M of KBPos's range, so a centred hit goes
            // straight along Z. Z is KBPos.Y capped at M_Y and is never negative for an
            // overlapping ball. Example: BlGr (100, 40) and extent 20 give M (60, 30), and KBPos
            // (90, 50) yields (30, 20, 30) before normalising.
            Bb_v.Y = KBPos.Y - ((BLEGlobals.BlGr.Y + Kugel_d_Decke) / 2);

            Bb_v.Z = KBPos.Y;

            // wenn die Kugel im unteren bereich auf den Blocker fliegt
            if (Bb_v.Z > (BLEGlobals.BlGr.Y + Kugel_d_Decke) / 2)
            {
                // Subtracting the excess leaves Bb_v.Z equal to the middle value.
                Bb_v.Z -= KBPos.Y - ((BLEGlobals.BlGr.Y + Kugel_d_Decke) / 2);
            }

            Bb_v_Betrag = (float)Math.Sqrt((Bb_v.X * Bb_v.X) + (Bb_v.Y * Bb_v.Y) + (Bb_v.Z * Bb_v.Z));

            // A zero vector stays zero with length 0, and Position then adds no new movement until
            // the vector changes.
            if (Bb_v_Betrag != 0)
            {
                Bb_v.X /= Bb_v_Betrag;

                Bb_v.Y /= Bb_v_Betrag;

                Bb_v.Z /= Bb_v_Betrag;

                Bb_v_Betrag = 1;
            }
        }

        /// <summary>
        /// abschließende Beurteilung bzw. kleine Kollision
        /// wenn z.B. eine Kugel auf eine Kante fliegt
        /// </summary>
        /// <param name="KgGetroffen">Kugeln, deren Berechnungen als Folge einer Kollision neuzuberechnen sind</param>
        private void Urteil(BLEKUGEL[] KgGetroffen)
        {
            // Block or Kugel flags all three axes for the next Position call. For a ball collision
            // each hit ball is flagged the same way, and with Kv_impulsiv this ball's
            // Rotationsfaktor is added to each hit ball's factor. Each hit ball's result is
            // clamped per axis to plus or minus its own RfBasisbetrag; for example, a bound of 1
            // with 0.7 + 0.5 gives 1.
            int i = 0;

            BASIS_GLOBALS.PointF3D Faktorsicherung = new BASIS_GLOBALS.PointF3D();

            if (Block)
            {
                neue_Gradz.X = neue_Gradz.Y = neue_Gradz.Z = 1;
            }

            if (Kugel)
            {
                neue_Gradz.X = neue_Gradz.Y = neue_Gradz.Z = 1;

                // The loop stops at the null terminator, so i ends as the number of hits.
                while (KgGetroffen[i] != null)
                {
                    KgGetroffen[i].neue_Gradz.X = 1;

                    KgGetroffen[i].neue_Gradz.Y = 1;

                    KgGetroffen[i].neue_Gradz.Z = 1;

                    // in %ander Kugel und eigenen Drehfaktor einbauen
                    if (BLEGlobals.Kv_impulsiv)
                    {
                        // Faktorsicherung is taken from each hit ball in turn, so after the loop
                        // it comes from the last one.
                        Faktorsicherung = KgGetroffen[i].Rotationsfaktor;

                        KgGetroffen[i].Rotationsfaktor.X += Rotationsfaktor.X;

                        if (KgGetroffen[i].Rotationsfaktor.X
                            > KgGetroffen[i].RfBasisbetrag)
                        {
                            KgGetroffen[i].Rotationsfaktor.X
                                = KgGetroffen[i].RfBasisbetrag;
                        }
                        else if (KgGetroffen[i].Rotationsfaktor.X
                            < -KgGetroffen[i].RfBasisbetrag)
                        {
                            KgGetroffen[i].Rotationsfaktor.X
                                = -KgGetroffen[i].RfBasisbetrag;
                        }

                        KgGetroffen[i].Rotationsfaktor.Y += Rotationsfaktor.Y;

                        if (KgGetroffen[i].Rotationsfaktor.Y
                            > KgGetroffen[i].RfBasisbetrag)
                        {
                            KgGetroffen[i].Rotationsfaktor.Y
                                = KgGetroffen[i].RfBasisbetrag;
                        }
                        else if (KgGetroffen[i].Rotationsfaktor.Y
                            < -KgGetroffen[i].RfBasisbetrag)
                        {
                            KgGetroffen[i].Rotationsfaktor.Y
                                = -KgGetroffen[i].RfBasisbetrag;
                        }

                        KgGetroffen[i].Rotationsfaktor.Z += Rotationsfaktor.Z;

                        if (KgGetroffen[i].Rotationsfaktor.Z
                            > KgGetroffen[i].RfBasisbetrag)
                        {
                            KgGetroffen[i].Rotationsfaktor.Z
                                = KgGetroffen[i].RfBasisbetrag;
                        }
                        else if (KgGetroffen[i].Rotationsfaktor.Z
                            < -KgGetroffen[i].RfBasisbetrag)
                        {
                            KgGetroffen[i].Rotationsfaktor.Z
                                = -KgGetroffen[i].RfBasisbetrag;
                        }
                    }

                    i = i + 1;
                }

                // This ball then adds Faktorsicherung to its own factor, clamped to its own bound.
                if (BLEGlobals.Kv_impulsiv)
                {
                    Rotationsfaktor.X += Faktorsicherung.X;

                    if (Rotationsfaktor.X > RfBasisbetrag)
                    {
                        Rotationsfaktor.X = RfBasisbetrag;
                    }
                    else if (Rotationsfaktor.X < -RfBasisbetrag)
                    {
                        Rotationsfaktor.X = -RfBasisbetrag;
                    }

                    Rotationsfaktor.Y += Faktorsicherung.Y;

                    if (Rotationsfaktor.Y > RfBasisbetrag)
                    {
                        Rotationsfaktor.Y = RfBasisbetrag;
                    }
                    else if (Rotationsfaktor.Y < -RfBasisbetrag)
                    {
                        Rotationsfaktor.Y = -RfBasisbetrag;
                    }

                    Rotationsfaktor.Z += Faktorsicherung.Z;

                    if (Rotationsfaktor.Z > RfBasisbetrag)
                    {
                        Rotationsfaktor.Z = RfBasisbetrag;
                    }
                    else if (Rotationsfaktor.Z < -RfBasisbetrag)
                    {
                        Rotationsfaktor.Z = -RfBasisbetrag;
                    }
                }

                // Hand hoch
                if ((KgZsst_vorher == null) && (i > 0))
                {
                    // Only when no partner is remembered: this ball records the last hit ball, and
                    // every hit ball records this one.
                    KgZsst_vorher = KgGetroffen[i - 1];

                    i = 0;

                    while (KgGetroffen[i] != null)
                    {
                        // The back-links let each hit ball's next Kugel_Test find this ball among
                        // its hits.
                        KgGetroffen[i].KgZsst_vorher = this;
                        i++;
                    }
                }
            }
        } //.. Urteil
    }
}
