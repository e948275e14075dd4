using System.Linq;

namespace BLE
{
    /// <summary>
    /// Brings a ball up to its contact with other balls, then exchanges the velocities of the balls
    /// involved.
    /// </summary>
    [System.CLSCompliant(true)]
    public class BLEKUGELZSST
    {
        readonly zenraTra.BASIS_GLOBALS BGlobals;
        readonly BLOCKER_GLOBALS BLEGlobals;
        public BLOCKER BLEbenen;

        /// <summary>Initialisierung der Klasse.</summary>
        /// <param name="BasisGlobals">Verweis auf Basis_Globals an den Konstruktor des BLOCKERs.</param>
        /// <param name="BLEbenenGlobals">Verweis auf BLOCKER_Globals an den Konstruktor des BLOCKERs.</param>
        /// <param name="BLE">Verweis auf den BLOCKER.</param>
        public BLEKUGELZSST(zenraTra.BASIS_GLOBALS BasisGlobals, BLOCKER_GLOBALS BLEbenenGlobals, BLOCKER BLE)
        {
            BGlobals = BasisGlobals;
            BLEGlobals = BLEbenenGlobals;
            BLEbenen = BLE;
        }

        /// <summary>Führt eine Kugel an eine Kollisionsstelle heran.
        ///  Wird eine Kollision entdeckt so wird die getroffene Ballreferenz in KgGetroffen
        ///  zurückgegeben und evtl.entstehende Restbewegung in R.
        /// Im falle von ballschlitz-Ballschlitz Kollision Winkel und Restbeschleunigung neu berechnen</summary>
        /// <param name="KgGetroffen">Referenz auf die Kugeln die Getroffen werden.</param>
        /// <param name="Pos">Referenz auf die Aktuelle Ballposition.</param>
        /// <param name="R">Referenz auf die Bewegung die noch übrig ist.</param>
        /// <param name="Bb_v">Referenz auf die Geschwindigkeit des Balles im ZS</param>
        /// <param name="Bb_v_Betrag">Referenz auf die Betragsgeschwindigkeit des Balles im ZS</param>
        /// <param name="KgZsImpulsiv">Referenz auf einem Impulsives ZS-Multiplikator für den ZS-Ball.</param>
        /// <param name="KgZsElastisch">geschätzte Elastizität des ZS-Balles.</param>
        /// <param name="KgZsst_vorher">Referenz auf den Zusammenstoß Kugel, der im vorherigen Lauf getroffen worden ist.</param>
        public void Getroffen(BLEKUGEL[] KgGetroffen, int KGr, ref zenraTra.BASIS_GLOBALS.Point3D Pos, ref zenraTra.BASIS_GLOBALS.Point3D R, ref zenraTra.BASIS_GLOBALS.PointF3D Bb_v, ref float Bb_v_Betrag, ref float KgZsImpulsiv, int KgZsElastisch, ref BLEKUGEL KgZsst_vorher)
        {
            int Ref;  // Laufvariabel

            // KgGetroffen must hold candidates followed by a null. Afterwards it holds only the
            // balls hit, or is empty.
            Heranfuehren(KgGetroffen, ref Pos, ref R, ref Bb_v, KGr, ref KgZsst_vorher);
            // Die neue Ballposition nach dem Heranführen
            zenraTra.BASIS_GLOBALS.Point3D PosNeu;
            PosNeu.X = Pos.X + R.X;
            PosNeu.Y = Pos.Y + R.Y;
            PosNeu.Z = Pos.Z + R.Z;

            // Jetzt die gefundenen Kugeln durchgehen und die Winkel berechnen
            for (Ref = 0; KgGetroffen[Ref] != null; Ref++)
            {
                // Funktion Winkel aufrufen
                Winkel(KGr, PosNeu, ref Bb_v, ref Bb_v_Betrag, ref KgZsImpulsiv, KgZsElastisch, KgGetroffen[Ref]);
            }
        }

        /// <summary>Hier wird die Kugel soweit heran geführt das sie die Referenzkugel gerdae berührt.
        ///  Wird eine Kollision entdeckt so wird die getroffene Ballreferenz in KgGetroffen
        /// zurückgegeben und evtle entstehende Restbewegung in R</summary>
        private void Heranfuehren(BLEKUGEL[] KgGetroffen, ref zenraTra.BASIS_GLOBALS.Point3D Pos, ref zenraTra.BASIS_GLOBALS.Point3D R, ref zenraTra.BASIS_GLOBALS.PointF3D Rest, int KGr, ref BLEKUGEL KgZsst_vorher)
        {
            try
            {
                zenraTra.BASIS_GLOBALS.Point3D PosNeu;
                zenraTra.BASIS_GLOBALS.Point3D Bb;
                zenraTra.BASIS_GLOBALS.PointF3D VerschiebungReell = Rest;
                int PixSptr = 0;
                int PixHpt = 0;
                int AchReid = 0;
                bool KgZs_korrekt = false;
                bool Wegfuehren = false;
                bool KgAlleIFehler = false;
                int Ball_in_Ball = 0;
                Bb.X = Bb.Y = Bb.Z = 0;
                // Wird die Funktion von Ball in Ball Kollis aufgerufen ist Wegfuehren gleich wahr.
                if (KgZsst_vorher != null)
                {
                    Wegfuehren = true;
                }
                // Only magnitudes matter for picking the leading axis. Rest keeps its signs for
                // the ratios below.
                if (VerschiebungReell.X < 0)
                {
                    VerschiebungReell.X = -VerschiebungReell.X;
                }
                if (VerschiebungReell.Y < 0)
                {
                    VerschiebungReell.Y = -VerschiebungReell.Y;
                }
                if (VerschiebungReell.Z < 0)
                {
                    VerschiebungReell.Z = -VerschiebungReell.Z;
                }
                // Die längste Achse der Restbewegung finden und speichern in PixSptr und PixHpt
                if (VerschiebungReell.Y >= VerschiebungReell.X)
                {
                    if (VerschiebungReell.Z >= VerschiebungReell.Y)
                    {
                        PixSptr = R.Z;
                        PixHpt = 3;
                    }
                    else
                    {
                        PixSptr = R.Y;
                        PixHpt = 2;
                    }
                }
                else
                {
                    if (VerschiebungReell.Z >= VerschiebungReell.X)
                    {
                        PixSptr = R.Z;
                        PixHpt = 3;
                    }
                    else
                    {
                        PixSptr = R.X;
                        PixHpt = 1;
                    }
                }
                do
                {
                    PosNeu.X = Pos.X + Bb.X;
                    PosNeu.Y = Pos.Y + Bb.Y;
                    PosNeu.Z = Pos.Z + Bb.Z;
                    // Bei jedem Durchgang Abfragen ob irgend eine Kugel getroffen wird
                    KontrAbfr(KgGetroffen, PosNeu, KGr, ref KgZs_korrekt, ref Ball_in_Ball, Wegfuehren, ref KgZsst_vorher);
                    // Wenn eine Kugel getroffen wird aus der Schleife raus wenn nichts getroffen wird weiterso bis ans Ende
                    if (KgZs_korrekt)
                    {
                        break;
                    }
                    // The direction is reversed only once per approach (KgAlleIFehler). The target
                    // is raised to at least Ball_in_Ball + 2 so the ball can get fully out.
                    // Example: a target of 3 with an overlap of 5 becomes -7.
                    if (Ball_in_Ball > 0 && KgAlleIFehler == false)
                    {
                        // kann jetzt tunneln wenn Ball im Ball festsitzt
                        // Bewegungsrichtung umkehren und Restverschiebung neu berechnen
                        PixSptr = -PixSptr;
                        if (System.Math.Abs(PixSptr) < Ball_in_Ball)
                        {
                            if (PixSptr < 0)
                            {
                                PixSptr = -(Ball_in_Ball + 2);
                            }
                            else
                            {
                                PixSptr = Ball_in_Ball + 2;
                            }
                        }
                        KgAlleIFehler = true;
                        AchReid = 0;
                    }
                    // Bei jedem Durchgang ein Pixel mehr heranführen
                    if (PixSptr >= 0)
                    {
                        AchReid++;
                    }
                    else if (PixSptr < 0)
                    {
                        AchReid--;
                    }
                    switch (PixHpt)
                    {
                        // The other two axes follow the velocity ratio, truncated toward zero.
                        // Example: Rest (4, 2, 0) with AchReid 3 gives Bb (3, 1, 0).
                        case 1:
                            Bb.X = AchReid;
                            Bb.Y = (int)(Bb.X * Rest.Y / Rest.X);
                            Bb.Z = (int)(Bb.X * Rest.Z / Rest.X);
                            break;
                        case 2:
                            Bb.Y = AchReid;
                            Bb.X = (int)(Bb.Y * Rest.X / Rest.Y);
                            Bb.Z = (int)(Bb.Y * Rest.Z / Rest.Y);
                            break;
                        case 3:
                            Bb.Z = AchReid;
                            Bb.X = (int)(Bb.Z * Rest.X / Rest.Z);
                            Bb.Y = (int)(Bb.Z * Rest.Y / Rest.Z);
                            break;
                    }
                } while (System.Math.Abs(AchReid) <= System.Math.Abs(PixSptr));
                // Wenn eine Kugel getroffen wird evtle entstehende Restbewegung in R zurück
                if (KgZs_korrekt)
                {
                    // R now holds the offset from Pos to the contact point, not the movement left
                    // over. Getroffen adds it to Pos.
                    R.X = Bb.X;
                    R.Y = Bb.Y;
                    R.Z = Bb.Z;
                }
                // Wenn die Bewegung normal durchgeführt ist alle 
                // möglichen Kugeln löschen weil keine Kugel getroffen
                // ist
                else if (KgAlleIFehler == false)
                {
                    KgGetroffen[0] = null;
                }
            }
            // Eventuelle Fehler werden hier protokolliert.
            catch (System.Exception ex)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
            }
        }

        /// <summary>Hier wird überprüft ob beim Heranführen der Kugel eine Kugel aus den möglichen
        /// Kugeln getroffen wurde</summary>
        private void KontrAbfr(BLEKUGEL[] KgGetroffen, zenraTra.BASIS_GLOBALS.Point3D PosNeu, int KGr, ref bool KgZs_korrekt, ref int Ball_in_Ball, bool Wegfuehren, ref BLEKUGEL KgZsst_vorher)
        {
            int LauVar = 0;
            int LauVar2 = 0;
            int Mittelpkt;
            zenraTra.BASIS_GLOBALS.PointF3D Bll1, Bll2, Diff3D;
            float Rad1, Rad2, Abst, bbgz;
            BLEKUGEL[] KgGetroffen_Temp = new BLEKUGEL[12];

            Mittelpkt = -1;
            KgZs_korrekt = false;
            Ball_in_Ball = 0;
            // KgGetroffen[0] must be non-null, and a null must follow the last candidate.
            do
            {
                // Hier wird überprüft ob die Kugel den aktuellen Block berührt
                if (PosNeu.Z - KGr > KgGetroffen[LauVar].Pos.Z ||
                    PosNeu.Z < KgGetroffen[LauVar].Pos.Z - KgGetroffen[LauVar].Kugel_d_Decke ||
                    PosNeu.Y + KGr < KgGetroffen[LauVar].Pos.Y ||
                    PosNeu.Y > KgGetroffen[LauVar].Pos.Y + KgGetroffen[LauVar].Kugel_d_Decke ||
                    PosNeu.X + KGr < KgGetroffen[LauVar].Pos.X ||
                    PosNeu.X > KgGetroffen[LauVar].Pos.X + KgGetroffen[LauVar].Kugel_d_Decke)
                {
                    // verlässt die Kugel den Decesnbereich setze KgZs.. zurück.
                    if (KgGetroffen[LauVar] == KgZsst_vorher)
                    {
                        KgZsst_vorher = null;
                    }
                }
                else
                {  // Berührt die neue Kugel einen der zuletzt getroffenen Kugeln?
                    int MpktKugel = -1;
                    Rad1 = KGr / 2.0f;
                    Rad2 = KgGetroffen[LauVar].Kugel_d_Decke / 2.0f;
                    bbgz = Rad1 + Rad2;
                    Bll1.X = PosNeu.X + Rad1;
                    Bll1.Y = PosNeu.Y + Rad1;
                    Bll1.Z = PosNeu.Z - Rad1;
                    Bll2.X = KgGetroffen[LauVar].Pos.X + Rad2;
                    Bll2.Y = KgGetroffen[LauVar].Pos.Y + Rad2;
                    Bll2.Z = KgGetroffen[LauVar].Pos.Z - Rad2;
                    Diff3D.X = Bll2.X - Bll1.X;
                    Diff3D.Y = Bll2.Y - Bll1.Y;
                    Diff3D.Z = Bll2.Z - Bll1.Z;
                    Abst = (float)System.Math.Sqrt(Diff3D.X * Diff3D.X + Diff3D.Y * Diff3D.Y + Diff3D.Z * Diff3D.Z);
                    // The gap (centre distance minus the sum of radii) decides the class. Above -2
                    // up to 0 is a touch, above -4 up to -2 is an overlap, and -4 or less is a
                    // stuck ball whose depth goes to Ball_in_Ball. Example: with radii 5 and 5, a
                    // distance of 7 gives -3, an overlap; a distance of 5 gives -5 and
                    // Ball_in_Ball 5.
                    if (Abst - bbgz <= 0.0f && Abst - bbgz > -2.0f)
                    {
                        Mittelpkt = MpktKugel = 0;
                    }
                    // Ball im Ball erkennen
                    else if (Abst - bbgz <= -4.0f)
                    {
                        Ball_in_Ball = (int)(bbgz - Abst);
                        Mittelpkt = MpktKugel = 1;
                    }
                    else if (Abst - bbgz <= -2.0f)
                    {
                        Mittelpkt = MpktKugel = 1;
                    }
                    // The previous contact is never collected again, so the ball can move off it
                    // without being stopped.
                    if (KgGetroffen[LauVar] != KgZsst_vorher && MpktKugel >= 0)
                    {
                        KgGetroffen_Temp[LauVar2] = KgGetroffen[LauVar];
                        LauVar2++;
                    }
                    // Being inside the box but with a positive gap also frees the previous
                    // contact.
                    if (KgGetroffen[LauVar] == KgZsst_vorher && MpktKugel < 0)
                    {
                        KgZsst_vorher = null;
                    }
                }
                LauVar++;
            } while (KgGetroffen[LauVar] != null);
            // Die Kugel die sich gerade am berühren ist speichern damit sie beim 
            // nächsten heranführen nicht Wiederstand leistet.
            if ((Mittelpkt >= 0 | Wegfuehren) && KgZsst_vorher == null)
            {
                // Both lists get a null terminator at the count of kept candidates, so KgGetroffen
                // shrinks to the touching or overlapping balls copied back from the temporary
                // list. The temporary list has 12 slots, so at most 11 candidates can be kept.
                KgGetroffen_Temp[LauVar2] = KgGetroffen[LauVar2] = null;
                LauVar2 = 0;
                while (KgGetroffen_Temp[LauVar2] != null)
                {
                    KgGetroffen[LauVar2] = KgGetroffen_Temp[LauVar2];
                    LauVar2++;
                }
            }
            // With Wegfuehren the approach stops at the first step after KgZsst_vorher has been
            // cleared, i.e. once the ball has left the previous contact. Otherwise only a plain
            // touch (Mittelpkt 0) ends it. Mittelpkt holds the class of the last overlapping
            // candidate checked, not the deepest one.
            if ((Mittelpkt == 0 | Wegfuehren) && KgZsst_vorher == null)
                KgZs_korrekt = true;

        }

        /// <summary>Hier werden die Winkelberechnungen durchgeführt.</summary>
        private void Winkel(int KGr, zenraTra.BASIS_GLOBALS.Point3D PosNeu, ref zenraTra.BASIS_GLOBALS.PointF3D Bb_v, ref float Bb_v_Betrag, ref float KgZsImpulsiv, int KgZsElastisch, BLEKUGEL KgRef)
        {
            float Abstand;
            int Radius1I, Radius2I;
            zenraTra.BASIS_GLOBALS.PointF3D Bll1, Bll2;
            zenraTra.BASIS_GLOBALS.PointF3D Diff3D;
            zenraTra.BASIS_GLOBALS.PointF3D Nrv1, Nrv2, Vorh;
            zenraTra.BASIS_GLOBALS.PointF3D KgRef_Bb_v_Pre = KgRef.Bb_v;
            // Integer radii are used here, unlike the float radii in KontrAbfr. Example: KGr 9
            // gives 4 here and 4.5 there.
            Radius1I = KGr / 2;
            Radius2I = KgRef.Kugel_d_Decke / 2;
            Bll1.X = PosNeu.X + Radius1I;
            Bll1.Y = PosNeu.Y + Radius1I;
            Bll1.Z = PosNeu.Z - Radius1I;
            Bll2.X = KgRef.Pos.X + Radius2I;
            Bll2.Y = KgRef.Pos.Y + Radius2I;
            Bll2.Z = KgRef.Pos.Z - Radius2I;
            Diff3D.X = Bll2.X - Bll1.X;
            Diff3D.Y = Bll2.Y - Bll1.Y;
            Diff3D.Z = Bll2.Z - Bll1.Z;
            Abstand = (float)System.Math.Sqrt(Diff3D.X * Diff3D.X + Diff3D.Y * Diff3D.Y + Diff3D.Z * Diff3D.Z);
            // Coinciding centres get a fixed direction so the divisions below never divide by
            // zero.
            if (Abstand == 0)
            {
                Diff3D.X = Diff3D.Y = Diff3D.Z = 1;
                Abstand = 1;
            }

            Nrv1.X = Diff3D.X / Abstand;                   // Normvektor zum Berührpkt 
            Nrv1.Y = Diff3D.Y / Abstand;
            Nrv1.Z = Diff3D.Z / Abstand;
            // Nrv2 is perpendicular to Nrv1. It lies in the XY plane when Nrv1 has an X or Y part;
            // for a purely vertical normal it becomes (0, Nrv1.Z, 0).
            if (Nrv1.X != 0 || Nrv1.Y != 0)
            {     //Parallelvektor 
                float NrvLaenge = (float)System.Math.Sqrt(Nrv1.X * Nrv1.X + Nrv1.Y * Nrv1.Y);
                Nrv2.X = Nrv1.Y / NrvLaenge;     // zow: NR2(nr1.y, -nr1.x, 0) normiert
                Nrv2.Y = -Nrv1.X / NrvLaenge;
                Nrv2.Z = 0;
            }
            else
            {
                Nrv2.X = Nrv1.X;
                Nrv2.Y = Nrv1.Z;
                Nrv2.Z = -Nrv1.Y;
            }

            /* Geschwindigkeit um Normvektor drehen   */
            float Bb_v_Temp;
            float KgRef_Bb_v_Temp;
            float Bb_v_Parallel;
            float KgRef_Bb_v_Parallel;
            Vorh.X = Bb_v.X;
            Vorh.Y = Bb_v.Y;
            Vorh.Z = Bb_v.Z;
            Bb_v_Temp = Vorh.X * Nrv1.X + Vorh.Y * Nrv1.Y + Vorh.Z * Nrv1.Z;   // = vr1
            KgRef_Bb_v_Temp = KgRef_Bb_v_Pre.X * Nrv1.X + KgRef_Bb_v_Pre.Y * Nrv1.Y + KgRef_Bb_v_Pre.Z * Nrv1.Z;   // = vr2
            Vorh.X = Bb_v.X;                   // Vorh = C(x y z) = v(x y z)                                   
            Vorh.Y = Bb_v.Y;
            Vorh.Z = Bb_v.Z;
            Bb_v_Parallel = Vorh.X * Nrv2.X + Vorh.Y * Nrv2.Y + Vorh.Z * Nrv2.Z;   // = vp1
            KgRef_Bb_v_Parallel = KgRef_Bb_v_Pre.X * Nrv2.X + KgRef_Bb_v_Pre.Y * Nrv2.Y + KgRef_Bb_v_Pre.Z * Nrv2.Z;   // = vp2

            /* Neue Geschwindigkeit nach Impuls (Energie)   */
            double Gl54Temp1;
            double Gl54Temp2;
            // The diameters stand in as masses, and e = 1 makes the exchange along the normal
            // fully elastic. The parts along Nrv2 stay unchanged. Example: with equal diameters,
            // normal speeds 3 and 0 become 0 and 3.
            int m1 = KGr;
            int m2 = KgRef.Kugel_d_Decke;
            float e = 1;
            Gl54Temp1 = (((1 + e) * m2 * KgRef_Bb_v_Temp + Bb_v_Temp * (m1 - e * m2)) / (m1 + m2));
            Gl54Temp2 = (((1 + e) * m1 * Bb_v_Temp - KgRef_Bb_v_Temp * (m1 - e * m2)) / (m1 + m2));
            Bb_v.X = (float)Gl54Temp1 * Nrv1.X + Bb_v_Parallel * Nrv2.X;
            Bb_v.Y = (float)Gl54Temp1 * Nrv1.Y + Bb_v_Parallel * Nrv2.Y;
            Bb_v.Z = (float)Gl54Temp1 * Nrv1.Z + Bb_v_Parallel * Nrv2.Z;
            KgRef.Bb_v.X = (float)Gl54Temp2 * Nrv1.X + KgRef_Bb_v_Parallel * Nrv2.X;
            KgRef.Bb_v.Y = (float)Gl54Temp2 * Nrv1.Y + KgRef_Bb_v_Parallel * Nrv2.Y;
            KgRef.Bb_v.Z = (float)Gl54Temp2 * Nrv1.Z + KgRef_Bb_v_Parallel * Nrv2.Z;




            // Hier wird der Impulsive-Zusammenstoß berechnet
            float BallSpeed = System.Math.Abs((float)System.Math.Sqrt((Bb_v.X * Bb_v.X) + (Bb_v.Y * Bb_v.Y) + (Bb_v.Z * Bb_v.Z)));
            // This is the ratio of new to old speed, clamped to 0.8..1.2. Example: an old speed of
            // 10 with a new speed of 15 gives 1.2, and 9 gives 0.9. An old speed of 0 gives 1.2
            // for any motion, and 0/0 gives NaN, which passes through Min and Max.
            KgZsImpulsiv = (float)System.Math.Min(BallSpeed / Bb_v_Betrag, 1.2f);
            KgZsImpulsiv = (float)System.Math.Max(KgZsImpulsiv, 0.8f);
            // The new magnitude is stored so a following hit in the same Getroffen call is
            // measured against it.
            Bb_v_Betrag = BallSpeed;

            BallSpeed = (float)System.Math.Sqrt((KgRef.Bb_v.X * KgRef.Bb_v.X) + (KgRef.Bb_v.Y * KgRef.Bb_v.Y) + (KgRef.Bb_v.Z * KgRef.Bb_v.Z));
            KgRef.KgZsImpulsiv = (float)System.Math.Min(BallSpeed / KgRef.Bb_v_Betrag, 1.2f);
            KgRef.KgZsImpulsiv = (float)System.Math.Max(KgRef.KgZsImpulsiv, 0.8f);
            KgRef.Bb_v_Betrag = BallSpeed;
        }

    }
}
