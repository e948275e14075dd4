/*
 * Resolves a moving ball's collision with other balls in three dimensions. Getroffen takes a
 * null-terminated list of candidate balls. Heranfuehren steps the ball along its planned move R
 * one unit at a time on its dominant axis, asking KontrAbfr at each step whether it touches,
 * overlaps or has left a candidate, and shortens R to the touching point. KontrAbfr also rewrites
 * the candidate list in place to the balls actually reached, and Winkel then applies an elastic
 * collision to each, changing both the moving and the hit ball's velocities. KgZsst_vorher holds
 * the ball of the previous collision, which is ignored until the two have separated.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.DirectSound;
using Buffer = Microsoft.DirectX.DirectSound.Buffer;

namespace EVVOZO;

[CLSCompliant(true)]
public class PPMKUGELZSST
{
    private readonly zenraTra.BASIS_GLOBALS BGlobals;

    private readonly PPMOBILE_GLOBALS EVVOZOGlobals;

    public PPMOBILE PPMobile;

    public PPMKUGELZSST(zenraTra.BASIS_GLOBALS BasisGlobals, PPMOBILE_GLOBALS PPMobileGlobals, PPMOBILE EVVOZO)
    {
        BGlobals = BasisGlobals;
        EVVOZOGlobals = PPMobileGlobals;
        PPMobile = EVVOZO;
    }

    // Die Methode erwartet die Kugelpos in Pos und die geplante Bewegung in R;
    // R enthält danach die Bewegung bis zur Kollision, Bb_v und Bb_v_Betrag
    // die Geschwindigkeit nach dem Zusammenstoß
    public void Getroffen(PPMKUGEL[] KgGetroffen, int KGr, ref zenraTra.BASIS_GLOBALS.Point3D Pos,
        ref zenraTra.BASIS_GLOBALS.Point3D R, ref zenraTra.BASIS_GLOBALS.PointF3D Bb_v, ref float Bb_v_Betrag,
        ref float KgZsImpulsiv, int KgZsElastisch, ref PPMKUGEL KgZsst_vorher)
    {
        // KgGetroffen must start with a ball and end with null. After Heranfuehren it holds only
        // the balls that were reached, or null first when none was, and then no velocity changes.
        var i = 0;
        var PosNeu = new zenraTra.BASIS_GLOBALS.Point3D();

        // Methode zum Herantuckern; R ist der letzte Wert des Herantuckerns
        Heranfuehren(KgGetroffen, ref Pos, ref R, ref Bb_v, KGr, ref KgZsst_vorher);

        // Errechnen des Reflektionswinkels und der
        // Reflektionsgeschwindigkeit; außerdem KgZsImpulsiv von allen KgZskugeln
        PosNeu.X = Pos.X + R.X;
        PosNeu.Y = Pos.Y + R.Y;
        PosNeu.Z = Pos.Z + R.Z;
        // Every hit ball is evaluated from the same contact position PosNeu, and each Winkel call
        // starts from the velocity the previous call left in Bb_v.
        while (KgGetroffen[i] != null)
        {
            Winkel(KGr, PosNeu, ref Bb_v, ref Bb_v_Betrag, ref KgZsImpulsiv, KgZsElastisch, KgGetroffen[i]);
            i++;
        }
    }

    // Methode zum Herantuckern an die Kugel um die genaue Stelle des Auftreffen
    // im Spielfeld in Bezug zu den Kugeln zu berechnen
    private void Heranfuehren(PPMKUGEL[] KgGetroffen, ref zenraTra.BASIS_GLOBALS.Point3D Pos,
        ref zenraTra.BASIS_GLOBALS.Point3D R, ref zenraTra.BASIS_GLOBALS.PointF3D Rest, int KGr, ref PPMKUGEL KgZsst_vorher)
    {
        // Rest is the velocity and only sets the direction of the steps; R is the planned move,
        // and on contact it is replaced by the offset reached.
        try
        {
            zenraTra.BASIS_GLOBALS.Point3D NeuPos, BewegPos;
            var BbDEref = Rest;
            var Schr = 0;
            var Rstebew = 0;
            int Bew_Mode;
            var KZKgeradeZs = false;
            var Rstebew_vorher = false;
            var IgnorKGegOK = false;
            var Ball_in_Ball = 0;
            BewegPos.X = BewegPos.Y = BewegPos.Z = 0;
            if (KgZsst_vorher != null)
                Rstebew_vorher = true;

            // Absolute velocity components pick the dominant axis, with ties preferring Z over Y
            // over X. Rstebew is R's component on that axis, giving how many unit steps to take
            // and their sign.
            if (BbDEref.X < 0)
                BbDEref.X = -BbDEref.X;
            if (BbDEref.Y < 0)
                BbDEref.Y = -BbDEref.Y;
            if (BbDEref.Z < 0)
                BbDEref.Z = -BbDEref.Z;

            if (BbDEref.Y >= BbDEref.X)
                if (BbDEref.Z >= BbDEref.Y)
                {
                    Rstebew = R.Z;
                    Bew_Mode = 3;
                }
                else
                {
                    Rstebew = R.Y;
                    Bew_Mode = 2;
                }
            else
            {
                if (BbDEref.Z >= BbDEref.X)
                {
                    Rstebew = R.Z;
                    Bew_Mode = 3;
                }
                else
                {
                    Rstebew = R.X;
                    Bew_Mode = 1;
                }
            }

            // The first pass checks Pos itself, since BewegPos starts at zero.
            do
            {
                NeuPos.X = Pos.X + BewegPos.X;
                NeuPos.Y = Pos.Y + BewegPos.Y;
                NeuPos.Z = Pos.Z + BewegPos.Z;
                KontrAbfr(KgGetroffen, NeuPos, KGr, ref KZKgeradeZs, ref Ball_in_Ball,
                    Rstebew_vorher, ref KgZsst_vorher);
                if (KZKgeradeZs) break;

                // On a deep overlap the walk reverses once and is made long enough to clear it:
                // Rstebew 3 with Ball_in_Ball 5 becomes -7, since |-3| < 5. Schr restarts at 0, so
                // the ball backs out from Pos.
                if (Ball_in_Ball > 0 && !IgnorKGegOK)
                {
                    Rstebew = -Rstebew;
                    if (Math.Abs(Rstebew) < Ball_in_Ball)
                        if (Rstebew < 0)
                            Rstebew = -Ball_in_Ball - 2;
                        else
                            Rstebew = Ball_in_Ball + 2;
                    IgnorKGegOK = true;
                    Schr = 0;
                }

                if (Rstebew >= 0)
                    Schr++;
                else
                    Schr--;
                // The dominant axis moves by Schr and the other two follow in proportion to Rest,
                // truncated to whole units: with Rest (2, 1, 0.5) and Schr 3, BewegPos is (3, 1,
                // 0). Bew_Mode 1 is handled by default.
                switch (Bew_Mode)
                {
                    default:
                        BewegPos.X = Schr;
                        BewegPos.Y = (int)(BewegPos.X * Rest.Y / Rest.X);
                        BewegPos.Z = (int)(BewegPos.X * Rest.Z / Rest.X);
                        break;
                    case 2:
                        BewegPos.Y = Schr;
                        BewegPos.X = (int)(BewegPos.Y * Rest.X / Rest.Y);
                        BewegPos.Z = (int)(BewegPos.Y * Rest.Z / Rest.Y);
                        break;
                    case 3:
                        BewegPos.Z = Schr;
                        BewegPos.X = (int)(BewegPos.Z * Rest.X / Rest.Z);
                        BewegPos.Y = (int)(BewegPos.Z * Rest.Y / Rest.Z);
                        break;
                }
            } while (Math.Abs(Schr) <= Math.Abs(Rstebew));

            // On contact R becomes the offset of the touching step; after a back-out without
            // contact R stays unchanged and the list is kept.
            if (KZKgeradeZs)
            {
                R.X = BewegPos.X;
                R.Y = BewegPos.Y;
                R.Z = BewegPos.Z;
            }
            else if (!IgnorKGegOK)
            {
                // Wenn bis Pos + R keine Kugel getroffen wird, dann darf
                // kein anderer Wert zurück gegeben werden
                KgGetroffen[0] = null;
            }
        }
        catch (Exception ex)
        {
            BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
        }
    }

    // Methode zum Erkennen über eine Kugel schon Kollidiert wird
    // es wird geprüft welche Kugeln überfahren wurden oder in Umgebung liegen
    // es ist auch möglich das die Kugel zwischen die eigentliche Kugeln geraten sollte
    // (so wie es eigentlich nicht geplant war) - dann wird zurückgewichen
    private void KontrAbfr(PPMKUGEL[] KgGetroffen, zenraTra.BASIS_GLOBALS.Point3D PosNeu,
        int KGr, ref bool KgZs_korrekt, ref int Ball_in_Ball, bool Wegfuehren,
        ref PPMKUGEL KgZsst_vorher)
    {
        // The do-while reads KgGetroffen[0] before any null check, so the list must hold at least
        // one ball. KZReturn ends as the class of the last ball in reach: 0 touching, 1
        // overlapping.
        var KgInd = 0;
        var KgRefInd = 0;
        int KZReturn;

        // "Dreidimensionaler Abstand zwichen den Bällen"; KgBarDist sind die Pos der Kugelmitte
        zenraTra.BASIS_GLOBALS.PointF3D KgBarDist, KgBar_1H, KgBar_3H, PosNeuD;
        float hKG, hKgMin, dKG;
        var KgRef = new PPMKUGEL[EVVOZOGlobals.PPMKGGETROFFENMAX];

        // Prüft zunächst ob Ball bewegt wird und ob ein oder mehre "Ziele" getroffen werden
        KZReturn = -1;
        KgZs_korrekt = false;
        Ball_in_Ball = 0;
        do
        {
            // Box test first. Positions are corners from which X and Y grow and Z shrinks by the
            // diameter (KGr for the moving ball, Kugel_d_Decke for the other). A ball outside the
            // box cannot touch, and if it is the previous partner, that contact has ended.
            if (PosNeu.Z - KGr > KgGetroffen[KgInd].Pos.Z ||
                PosNeu.Z < KgGetroffen[KgInd].Pos.Z - KgGetroffen[KgInd].Kugel_d_Decke ||
                PosNeu.Y + KGr < KgGetroffen[KgInd].Pos.Y ||
                PosNeu.Y > KgGetroffen[KgInd].Pos.Y + KgGetroffen[KgInd].Kugel_d_Decke ||
                PosNeu.X + KGr < KgGetroffen[KgInd].Pos.X ||
                PosNeu.X > KgGetroffen[KgInd].Pos.X + KgGetroffen[KgInd].Kugel_d_Decke)
            {
                if (KgGetroffen[KgInd] == KgZsst_vorher)
                    KgZsst_vorher = null;
            }
            else
            {
                // Centres are the corners shifted by half a diameter, and contact is judged by the
                // gap between centre distance x and the sum of radii dKG.
                hKG = KGr / 2f;
                hKgMin = KgGetroffen[KgInd].Kugel_d_Decke / 2.0f;
                dKG = hKG + hKgMin;

                KgBar_1H.X = PosNeu.X + hKG;
                KgBar_1H.Y = PosNeu.Y + hKG;
                KgBar_1H.Z = PosNeu.Z - hKG;
                KgBar_3H.X = KgGetroffen[KgInd].Pos.X + hKgMin;
                KgBar_3H.Y = KgGetroffen[KgInd].Pos.Y + hKgMin;
                KgBar_3H.Z = KgGetroffen[KgInd].Pos.Z - hKgMin;
                KgBarDist.X = KgBar_3H.X - KgBar_1H.X;
                KgBarDist.Y = KgBar_3H.Y - KgBar_1H.Y;
                KgBarDist.Z = KgBar_3H.Z - KgBar_1H.Z;
                PosNeuD.X = KgBarDist.X * KgBarDist.X;
                PosNeuD.Y = KgBarDist.Y * KgBarDist.Y;
                PosNeuD.Z = KgBarDist.Z * KgBarDist.Z;
                var x = (float)Math.Sqrt(PosNeuD.X + PosNeuD.Y + PosNeuD.Z);
                var KZBall = -1;
                // Gap above 0: no contact; from -2 up to 0: touching (0); from -4 up to -2:
                // overlapping (1); -4 or less: overlapping, with Ball_in_Ball set to the depth.
                // Two diameters of 20 give dKG 20; x 19 touches, and x 15 sets Ball_in_Ball 5.
                if (x - dKG <= 0 && x - dKG > -2) KZBall = 0;
                else if (x - dKG <= -4)
                {
                    Ball_in_Ball = (int)(dKG - x);
                    KZBall = 1;
                }
                else if (x - dKG <= -2) KZBall = 1;
                if (KZBall >= 0) KZReturn = KZBall;

                // The previous partner is never recorded as hit again, and it is released once it
                // is inside the box but no longer within touching distance.
                if (KgGetroffen[KgInd] != KgZsst_vorher && KZBall >= 0)
                {
                    // Nimmt den Pointer für die getroffene Kugel auf
                    KgRef[KgRefInd] = KgGetroffen[KgInd];
                    KgRefInd++;
                }

                if (KgGetroffen[KgInd] == KgZsst_vorher && KZBall < 0)
                    KgZsst_vorher = null;
            }

            KgInd++;
        } while (KgGetroffen[KgInd] != null);

        // | binds tighter than &&, so the list is rewritten when any ball is in reach or
        // Wegfuehren is set, but only once the previous partner is released. The null written at
        // index KgRefInd cuts the list to the count of collected balls, which are then copied to
        // its front.
        if (KZReturn >= 0 | Wegfuehren && KgZsst_vorher == null)
        {
            // KgRef Fehler in EndOfArray Marker setzen
            KgRef[KgRefInd] = KgGetroffen[KgRefInd] = null;

            // Pointer für die Kugel in KgGetroffen korrigieren
            KgRefInd = 0;
            while (KgRef[KgRefInd] != null)
            {
                KgGetroffen[KgRefInd] = KgRef[KgRefInd];
                KgRefInd++;
            }
        }

        // Contact is reported for a touching ball, or whenever Wegfuehren is set, again only when
        // no previous partner is left.
        if (KZReturn == 0 | Wegfuehren && KgZsst_vorher == null)
            KgZs_korrekt = true;
    }

    private void Winkel(int KGr, zenraTra.BASIS_GLOBALS.Point3D PosNeu, ref zenraTra.BASIS_GLOBALS.PointF3D Bb_v,
        ref float Bb_v_Betrag, ref float KgZsImpulsiv, int KgZsElastisch, PPMKUGEL KgRef)
    {
        // Computes a collision along the line between the two centres, using the diameters KGr and
        // Kugel_d_Decke as masses.
        float iKg_v_n;
        int hKG, hKgMin;

        // Real3DVecs
        zenraTra.BASIS_GLOBALS.PointF3D KgBarDist, KgBar_1H, KgBar_3H, Kg_n, Kg_d;
        var BIn = Bb_v;
        var KgIn = KgRef.Bb_v;

        // The halves use integer division here, unlike the float halves in KontrAbfr, so odd
        // diameters shift the centres by half a unit.
        hKG = KGr / 2;
        hKgMin = KgRef.Kugel_d_Decke / 2;
        KgBar_1H.X = PosNeu.X + hKG;
        KgBar_1H.Y = PosNeu.Y + hKG;
        KgBar_1H.Z = PosNeu.Z - hKG;
        KgBar_3H.X = KgRef.Pos.X + hKgMin;
        KgBar_3H.Y = KgRef.Pos.Y + hKgMin;
        KgBar_3H.Z = KgRef.Pos.Z - hKgMin;
        KgBarDist.X = KgBar_3H.X - KgBar_1H.X;
        KgBarDist.Y = KgBar_3H.Y - KgBar_1H.Y;
        KgBarDist.Z = KgBar_3H.Z - KgBar_1H.Z;
        iKg_v_n = (float)Math.Sqrt(KgBarDist.X * KgBarDist.X + KgBarDist.Y * KgBarDist.Y + KgBarDist.Z * KgBarDist.Z);
        // Schützt vor div/0
        if (iKg_v_n == 0)
        {
            // Coinciding centres fall back to the fixed direction (1, 1, 1), with its length taken
            // as 1.
            KgBarDist.X = KgBarDist.Y = KgBarDist.Z = 1;
            iKg_v_n = 1;
        }

        Kg_n.X = KgBarDist.X / iKg_v_n;
        Kg_n.Y = KgBarDist.Y / iKg_v_n;
        Kg_n.Z = KgBarDist.Z / iKg_v_n;
        // Kg_d is a unit vector perpendicular to the normal Kg_n and lying in the XY plane; a
        // normal along Z alone gives (0, ±1, 0).
        if (Kg_n.X != 0 || Kg_n.Y != 0)
        {
            var Kg_d_Laenge = (float)Math.Sqrt(Kg_n.X * Kg_n.X + Kg_n.Y * Kg_n.Y);
            Kg_d.X = Kg_n.Y / Kg_d_Laenge;
            Kg_d.Y = -Kg_n.X / Kg_d_Laenge;
            Kg_d.Z = 0;
        }
        else
        {
            Kg_d.X = Kg_n.X;
            Kg_d.Y = Kg_n.Z;
            Kg_d.Z = -Kg_n.Y;
        }

        // Both velocities are split into a part along Kg_n and a part along Kg_d.
        var BIn_n = BIn.X * Kg_n.X + BIn.Y * Kg_n.Y + BIn.Z * Kg_n.Z;
        var KgIn_n = KgIn.X * Kg_n.X + KgIn.Y * Kg_n.Y + KgIn.Z * Kg_n.Z;
        var BIn_d = BIn.X * Kg_d.X + BIn.Y * Kg_d.Y + BIn.Z * Kg_d.Z;
        var KgIn_d = KgIn.X * Kg_d.X + KgIn.Y * Kg_d.Y + KgIn.Z * Kg_d.Z;
        var m1 = KGr;
        var m2 = KgRef.Kugel_d_Decke;
        var e = 1.0f; // Stoßzahl (Elastizität)
        float BOut_n, KgOut_n;
        // One-dimensional collision along the normal with restitution e. With e 1 and equal
        // diameters the normal parts are swapped: BIn_n 5 and KgIn_n -1 give BOut_n -1 and KgOut_n
        // 5, while the Kg_d parts are kept.
        BOut_n = ((1 + e) * m2 * KgIn_n + BIn_n * (m1 - e * m2)) / (m1 + m2);
        KgOut_n = ((1 + e) * m1 * BIn_n - KgIn_n * (m1 - e * m2)) / (m1 + m2);
        // The new velocities are rebuilt from the normal part and the Kg_d part alone.
        Bb_v.X = BOut_n * Kg_n.X + BIn_d * Kg_d.X;
        Bb_v.Y = BOut_n * Kg_n.Y + BIn_d * Kg_d.Y;
        Bb_v.Z = BOut_n * Kg_n.Z + BIn_d * Kg_d.Z;
        KgRef.Bb_v.X = KgOut_n * Kg_n.X + KgIn_d * Kg_d.X;
        KgRef.Bb_v.Y = KgOut_n * Kg_n.Y + KgIn_d * Kg_d.Y;
        KgRef.Bb_v.Z = KgOut_n * Kg_n.Z + KgIn_d * Kg_d.Z;

        // bestimmt die Impulsivjeschwindigkeit der normal und der unnormalen Kugel
        var iBb_v = (float)Math.Sqrt(Bb_v.X * Bb_v.X + Bb_v.Y * Bb_v.Y + Bb_v.Z * Bb_v.Z);
        // KgZsImpulsiv is the ratio of new to old speed, capped at 3, so speed 4 turning into 6
        // gives 1.5; the hit ball gets the same treatment with its own speeds.
        KgZsImpulsiv = Math.Min(iBb_v / Bb_v_Betrag, 3.0f);
        Bb_v_Betrag = iBb_v;
        iKg_v_n = (float)Math.Sqrt(KgRef.Bb_v.X * KgRef.Bb_v.X + KgRef.Bb_v.Y * KgRef.Bb_v.Y +
                                   KgRef.Bb_v.Z * KgRef.Bb_v.Z);
        KgRef.KgZsImpulsiv = Math.Min(iKg_v_n / KgRef.Bb_v_Betrag, 3.0f);
        KgRef.Bb_v_Betrag = iKg_v_n;
    }
}
