/*
 * Draws one of twelve shaded ball models, rotated in 3D, into a Graphics target. Objekt_erstellen
 * builds each model's corner points, polygons and colours on the unit sphere and caches them in
 * Objekte. Draw_Objekt fills the shared sine/cosine fields through Winkelwerte, rotates every
 * corner with Drehen and projects it into a Groesse-sized box. It then drops polygons whose mean z
 * is not negative and paints the rest from back to front, with brightness set by depth and tilt.
 * Winkelwerte must run before Drehen, because Drehen reads only the values Winkelwerte last
 * stored; int_Arithmetik picks the integer or the floating-point path for each call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace zenraTra
{
    /// <summary>
    /// 3D-Objektausgabe der Kugeln (Blocker Show, Perpetuum mobile): zeichnet ein rotierendes Polyeder in die Kugelbitmap.
    /// Objekt_Nr 0..11: Gruppe Objekt_Nr / 4 = Fußball (Fünf-/Sechsecke), Kugel (Breiten-/Längenfelder), Handball (Felder);
    /// Variante Objekt_Nr % 4 = normal, invertiert (Farben umgekehrt), verdreht (um die y-Achse verwunden), invertiert + verdreht.
    /// Weiß ist der Farbschlüssel der Ausgabe: der Aufrufer löscht die Bitmap weiß, gezeichnete Flächen sind nie weiß.
    /// Lokale Koordinaten: Kugelradius = 1 &lt;&lt; Ceshift; int-Arithmetik über die Sinustabelle des Programms
    /// (Tabelle[Grad + 1] = sin(Grad) * Tabwert, Grad 0..449).
    /// </summary>
    [CLSCompliant(true)]
    public class DRAWOBJECT_MT
    {
        public const int DRAW_OBJEKT_ANZ = 12;                      // danach nicht mehr zeichnen

        readonly BASIS_GLOBALS BGlobals;
        readonly int[] SinTab;
        readonly int TabWert, CeShift, Radius;
        readonly float BogenWertFaktor, KonturMinimum;
        /// <summary>
        /// Indexed by Objekt_Nr; a null slot is filled the first time that number is drawn and is
        /// reused on every later call.
        /// </summary>
        readonly Objekt[] Objekte = new Objekt[DRAW_OBJEKT_ANZ];    // Objektdaten, beim ersten Zeichnen erstellt

        /// <summary>
        /// Layout is sin x, cos x, sin y, cos y, sin z, cos z. Winkelwerte writes it on each draw
        /// and Drehen reads it, so both arrays are instance state shared across calls.
        /// </summary>
        int[] iWinkel = new int[6];                                 // sin/cos x, y, z (int-Arithmetik, * TabWert)
        double[] fWinkel = new double[6];                           // sin/cos x, y, z (Gleitkomma)

        private sealed class Objekt
        {
            public int[][] Ecke;                                    // lokale Eckpunkte x, y, z
            public int[][] Polygon;                                 // Eckpunktindizes je Polygon
            public Color[] Farbe;                                   // Polygonfarbe
        }

        /// <param name="Sinustabelle">Sinustabelle des Programms (BLESINTAB / PPMSINTAB)</param>
        /// <param name="Tabwert">Tabellenwert für sin = 1 (BLETABWERT / PPMTABWERT)</param>
        /// <param name="Ceshift">Schiebung der int-Arithmetik (BLECESHIFT / PPMCESHIFT)</param>
        /// <param name="Bogenwertfaktor">Grad je Bogenmaß (BLEBOGENWERTFAKTOR / PPMBOGENWERTFAKTOR)</param>
        /// <param name="Konturminimum">Mindestkugelgröße in % der Showraumbreite für die Konturenausgabe (KUGELMIN_LINIE, KGMIN_LINIE_BLOCKER)</param>
        public DRAWOBJECT_MT(BASIS_GLOBALS BasisGlobals, int[] Sinustabelle, int Tabwert, int Ceshift, float Bogenwertfaktor, float Konturminimum)
        {
            BGlobals = BasisGlobals;
            SinTab = Sinustabelle;
            TabWert = Tabwert;
            CeShift = Ceshift;
            // Example: Ceshift 8 gives Radius 256, the integer length of a corner vector after
            // scaling.
            Radius = 1 << Ceshift;
            BogenWertFaktor = Bogenwertfaktor;
            KonturMinimum = Konturminimum;
        }

        /// <summary>
        /// Objekt Objekt_Nr in Größe Groesse um Rotat_Winkel (Bogenmaß; erst x, dann y, dann z) gedreht zeichnen.
        /// Neu_Drehachse: Drehrichtung je angekreuzter Achse von Drehachse neu (±1, zufällig), sonst 0.
        /// Eckendicke: Tiefe im Showraum (0 = vorn) für die Schattierung. Welt_Vektor: gedrehter Frontvektor (0, 0, Radius).
        /// </summary>
        public void Draw_Objekt(bool int_Arithmetik, Graphics Ziel, int Objekt_Nr, Point Groesse, bool Neu_Drehachse,
                                BASIS_GLOBALS.PointF3D Rotat_Winkel, int Eckendicke, Rectangle KugelRect,
                                ref BASIS_GLOBALS.Point3D Drehrichtung, BASIS_GLOBALS.Point3D Drehachse, out BASIS_GLOBALS.Point3D Welt_Vektor)
        {
            // Assigned before the try, so the out parameter holds the unrotated front vector if
            // anything below throws.
            Welt_Vektor = new BASIS_GLOBALS.Point3D(0, 0, Radius);
            try
            {
                // An axis whose Drehachse component is 0 gets direction 0; every other axis gets a
                // random -1 or 1 from Richtung.
                if (Neu_Drehachse)
                {
                    Drehrichtung.X = Richtung(Drehachse.X);
                    Drehrichtung.Y = Richtung(Drehachse.Y);
                    Drehrichtung.Z = Richtung(Drehachse.Z);
                }

                Winkelwerte(int_Arithmetik, Rotat_Winkel);
                // Computed before the range check, so an invalid Objekt_Nr or an empty Groesse
                // still returns the rotated front vector while nothing is drawn.
                Welt_Vektor = Drehen(int_Arithmetik, new[] { 0, 0, Radius });

                if (Objekt_Nr < 0 || Objekt_Nr >= DRAW_OBJEKT_ANZ || Groesse.X < 1 || Groesse.Y < 1) return;
                Objekt Obj = Objekte[Objekt_Nr] ??= Objekt_erstellen(Objekt_Nr);

                // Weltkoordinaten und Bildpunkte
                int n = Obj.Ecke.Length;
                var Welt = new BASIS_GLOBALS.Point3D[n];
                var Bild = new Point[n];
                for (int i = 0; i < n; i++)
                {
                    Welt[i] = Drehen(int_Arithmetik, Obj.Ecke[i]);
                    if (int_Arithmetik)
                    {
                        // Maps -Radius..Radius onto 0..Groesse-1. Example: Ceshift 8 (Radius 256)
                        // and Groesse.X 101; X = 256 gives (256 * 100) >> 9 = 50, plus 50 = 100,
                        // and X = -256 gives -50 + 50 = 0.
                        Bild[i].X = ((Welt[i].X * (Groesse.X - 1)) >> (CeShift + 1)) + (Groesse.X - 1) / 2;
                        Bild[i].Y = ((Welt[i].Y * (Groesse.Y - 1)) >> (CeShift + 1)) + (Groesse.Y - 1) / 2;
                    }
                    else
                    {
                        // Same mapping in floating point with rounding; X = Radius gives 2 *
                        // (Groesse.X - 1) / 2 = Groesse.X - 1.
                        Bild[i].X = (int)Math.Round((Welt[i].X / (float)Radius + 1f) * (Groesse.X - 1) / 2f);
                        Bild[i].Y = (int)Math.Round((Welt[i].Y / (float)Radius + 1f) * (Groesse.Y - 1) / 2f);
                    }
                }

                // Rückseitenunterdrückung (Flächenmitte hinter der Kugelmitte) und Tiefensortierung (hinten zuerst)
                var Sichtbar = new List<KeyValuePair<int, int>>();                 // (Tiefe, Polygon)
                for (int p = 0; p < Obj.Polygon.Length; p++)
                {
                    // Mean z of the polygon's corners, using integer division. Only negative means
                    // are kept, and the mean becomes the sort key.
                    int z = 0;
                    foreach (int e in Obj.Polygon[p]) z += Welt[e].Z;
                    z /= Obj.Polygon[p].Length;
                    if (z < 0) Sichtbar.Add(new KeyValuePair<int, int>(z, p));
                }
                // Sorts by key in descending order, so means nearest zero (towards the rim) come
                // first and the most negative, central faces are painted last, on top.
                Sichtbar.Sort((a, b) => b.Key.CompareTo(a.Key));

                int Raum = Math.Max(1, Math.Max(KugelRect.Width, KugelRect.Height));
                // Eckendicke 0 gives 1. Eckendicke equal to Raum gives 1 - 0.5 * Raum / (2 * Raum)
                // = 0.75, and larger depths approach 0.5. Negative depths count as 0.
                float Tiefe = 1f - 0.5f * Math.Max(0, Eckendicke) / (Math.Max(0, Eckendicke) + Raum);   // hinten dunkler
                // Outlines are drawn when KugelRect has no width, or when the ball's width as a
                // percentage of it reaches KonturMinimum. Example: Groesse.X 30 in a 600-wide
                // rectangle is 5 %, so outlines appear only if KonturMinimum is 5 or less.
                bool Kontur = KugelRect.Width <= 0 || Groesse.X * 100f / KugelRect.Width >= KonturMinimum;

                foreach (var s in Sichtbar)
                {
                    int[] Pg = Obj.Polygon[s.Value];
                    var Punkte = new Point[Pg.Length];
                    for (int i = 0; i < Pg.Length; i++) Punkte[i] = Bild[Pg[i]];

                    // s.Key is always negative, so the factor runs from 0.55 at a mean z of 0 up
                    // to 1.0 at a mean z of -Radius, all scaled by Tiefe.
                    float Licht = Tiefe * (0.55f - 0.45f * s.Key / Radius);                  // zum Zuschauer geneigt heller
                    Color c = Obj.Farbe[s.Value];
                    using (var Pinsel = new SolidBrush(Color.FromArgb(Hell(c.R, Licht), Hell(c.G, Licht), Hell(c.B, Licht))))
                        Ziel.FillPolygon(Pinsel, Punkte);
                    if (Kontur) Ziel.DrawPolygon(Pens.DimGray, Punkte);
                }
            }
            catch (Exception e)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            }
        }

        /// <summary>
        /// Returns 0 for an axis that is not selected; otherwise -1 or 1 with equal chance from the
        /// shared random generator.
        /// </summary>
        private int Richtung(int Achse) => Achse == 0 ? 0 : (BGlobals.rand.Next(2) == 0 ? -1 : 1);

        /// <summary>
        /// Clamps the scaled channel to 0..250, so a painted face is never pure white, the colour
        /// the caller uses as the key.
        /// </summary>
        private static int Hell(int Farbwert, float Licht) => Math.Max(0, Math.Min(250, (int)(Farbwert * Licht)));

        /// <summary>sin/cos der drei Drehwinkel: Tabelle (Grad, Index Grad + 1 bzw. Grad + 91) oder Math.</summary>
        private void Winkelwerte(bool int_Arithmetik, BASIS_GLOBALS.PointF3D W)
        {
            float[] Bogen = { W.X, W.Y, W.Z };
            for (int a = 0; a < 3; a++)
            {
                if (int_Arithmetik)
                {
                    // Radians become whole degrees through Bogenwertfaktor and are wrapped into
                    // 0..359. Example with a factor of 180/π: -0.5 rad rounds to -29, and -29 %
                    // 360 stays -29 in C#, so 360 is added to give 331.
                    int Grad = (int)Math.Round(Bogen[a] * BogenWertFaktor) % 360;
                    if (Grad < 0) Grad += 360;
                    // Index Grad + 1 holds sin(Grad), and Grad + 91 holds sin(Grad + 90) =
                    // cos(Grad); the largest index read is 359 + 91 = 450.
                    iWinkel[2 * a] = SinTab[Grad + 1];
                    iWinkel[2 * a + 1] = SinTab[Grad + 91];
                }
                else
                {
                    fWinkel[2 * a] = Math.Sin(Bogen[a]);
                    fWinkel[2 * a + 1] = Math.Cos(Bogen[a]);
                }
            }
        }

        /// <summary>lokalen Punkt um x, dann y, dann z drehen → Weltkoordinaten</summary>
        private BASIS_GLOBALS.Point3D Drehen(bool int_Arithmetik, int[] L)
        {
            if (int_Arithmetik)
            {
                int[] w = iWinkel;
                // Rotation about x: y1 = y cos x - z sin x and z1 = y sin x + z cos x. Each
                // product carries a factor TabWert, which the integer division removes, truncating
                // toward zero at every step.
                int y1 = (L[1] * w[1] - L[2] * w[0]) / TabWert, z1 = (L[1] * w[0] + L[2] * w[1]) / TabWert;
                // Rotation about y uses z1: x2 = x cos y + z1 sin y and z2 = z1 cos y - x sin y.
                // The rotation about z then gives x2 cos z - y1 sin z and x2 sin z + y1 cos z,
                // with z2 unchanged.
                int x2 = (L[0] * w[3] + z1 * w[2]) / TabWert, z2 = (z1 * w[3] - L[0] * w[2]) / TabWert;
                return new BASIS_GLOBALS.Point3D((x2 * w[5] - y1 * w[4]) / TabWert, (x2 * w[4] + y1 * w[5]) / TabWert, z2);
            }
            double[] f = fWinkel;
            // The same three rotations without rescaling, since fWinkel holds plain sin and cos;
            // results are rounded only at the end.
            double fy1 = L[1] * f[1] - L[2] * f[0], fz1 = L[1] * f[0] + L[2] * f[1];
            double fx2 = L[0] * f[3] + fz1 * f[2], fz2 = fz1 * f[3] - L[0] * f[2];
            return new BASIS_GLOBALS.Point3D((int)Math.Round(fx2 * f[5] - fy1 * f[4]), (int)Math.Round(fx2 * f[4] + fy1 * f[5]), (int)Math.Round(fz2));
        }

        //===================================================
        // Objektdaten
        //===================================================
        private Objekt Objekt_erstellen(int Objekt_Nr)
        {
            var Ecken = new List<double[]>();
            var Polygone = new List<int[]>();
            var Farben = new List<Color>();
            // Objekt_Nr 0..3 builds the football, 4..7 the latitude ball, and 8..11 fall to
            // default and build the handball.
            switch (Objekt_Nr / 4)
            {
                case 0: Fussball(Ecken, Polygone, Farben); break;
                case 1: Kugel(Ecken, Polygone, Farben); break;
                default: Handball(Ecken, Polygone, Farben); break;
            }

            // Bit 0 inverts the colours and bit 1 twists the shape. Example: Objekt_Nr 7 is the
            // latitude ball, inverted and twisted.
            bool invertiert = (Objekt_Nr & 1) != 0, verdreht = (Objekt_Nr & 2) != 0;
            var Obj = new Objekt { Ecke = new int[Ecken.Count][], Polygon = Polygone.ToArray(), Farbe = new Color[Farben.Count] };
            for (int i = 0; i < Ecken.Count; i++)
            {
                // Every corner is first pushed onto the unit sphere, which turns the handball's
                // cube fields and the football's flat faces into a ball.
                double[] v = Norm(Ecken[i]);
                // The twist rotates a corner about the y axis by 0.9 * y radians. Points on the
                // equator stay put, and the two poles turn by up to 0.9 rad in opposite
                // directions.
                double w = verdreht ? 0.9 * v[1] : 0, x = v[0] * Math.Cos(w) + v[2] * Math.Sin(w), z = v[2] * Math.Cos(w) - v[0] * Math.Sin(w);
                Obj.Ecke[i] = new[] { (int)Math.Round(x * Radius), (int)Math.Round(v[1] * Radius), (int)Math.Round(z * Radius) };
            }
            for (int p = 0; p < Farben.Count; p++)
                Obj.Farbe[p] = invertiert ? Color.FromArgb(255 - Farben[p].R, 255 - Farben[p].G, 255 - Farben[p].B) : Farben[p];
            return Obj;
        }

        /// <summary>Fußball: abgestumpftes Ikosaeder, 12 schwarze Fünfecke und 20 helle Sechsecke</summary>
        private static void Fussball(List<double[]> Ecken, List<int[]> Polygone, List<Color> Farben)
        {
            // g is the golden ratio. The points (0, ±1, ±g) and their cyclic permutations are the
            // 12 corners of an icosahedron with edge length 2.
            double g = (1 + Math.Sqrt(5)) / 2;
            var Iko = new List<double[]>();
            foreach (int s1 in new[] { -1, 1 })
                foreach (int s2 in new[] { -1, 1 })
                {
                    Iko.Add(new[] { 0, s1, s2 * g }); Iko.Add(new[] { s1, s2 * g, 0 }); Iko.Add(new[] { s2 * g, 0, s1 });
                }
            // Two corners share an edge when their squared distance is 4, with a tolerance of 0.01
            // for rounding.
            Func<int, int, bool> Kante = (a, b) => a != b && Math.Abs(Abstand2(Iko[a], Iko[b]) - 4) < 0.01;

            // The key a * 12 + b names a directed edge, so each edge adds two points, each one
            // third of the way from one end.
            var Drittel = new Dictionary<int, int>();                      // Kante a→b: Punkt bei 1/3 von a aus
            for (int a = 0; a < 12; a++)
                for (int b = 0; b < 12; b++)
                    if (Kante(a, b))
                    {
                        Drittel[a * 12 + b] = Ecken.Count;
                        Ecken.Add(new[] { Iko[a][0] + (Iko[b][0] - Iko[a][0]) / 3, Iko[a][1] + (Iko[b][1] - Iko[a][1]) / 3, Iko[a][2] + (Iko[b][2] - Iko[a][2]) / 3 });
                    }

            for (int a = 0; a < 12; a++)
            {
                var Pg = new List<int>();
                // The points one third along every edge leaving corner a lie around a; an
                // icosahedron corner has five neighbours, so they form a pentagon.
                for (int b = 0; b < 12; b++) if (Kante(a, b)) Pg.Add(Drittel[a * 12 + b]);
                Polygone.Add(Ordnen(Ecken, Pg)); Farben.Add(Color.FromArgb(40, 40, 40));
            }
            // Each triple of mutually adjacent corners is a triangular face, and its six
            // third-points, two per edge, form a hexagon.
            for (int a = 0; a < 12; a++)
                for (int b = a + 1; b < 12; b++)
                    for (int c = b + 1; c < 12; c++)
                        if (Kante(a, b) && Kante(b, c) && Kante(a, c))
                        {
                            // The order listed here does not matter, because Ordnen sorts the
                            // points by angle.
                            var Pg = new List<int> { Drittel[a * 12 + b], Drittel[b * 12 + a], Drittel[b * 12 + c], Drittel[c * 12 + b], Drittel[c * 12 + a], Drittel[a * 12 + c] };
                            Polygone.Add(Ordnen(Ecken, Pg)); Farben.Add(Color.FromArgb(235, 235, 225));
                        }
        }

        /// <summary>Kugel: 6 Breiten- mal 12 Längenfelder im Schachbrettmuster</summary>
        private static void Kugel(List<double[]> Ecken, List<int[]> Polygone, List<Color> Farben)
        {
            const int B = 6, L = 12;
            // Latitude t runs from -π/2 at i = 0 to π/2 at i = B, and longitude f covers a full
            // turn; j + 1 = L gives f = 2π, the same point as j = 0.
            Func<int, int, double[]> P = (i, j) =>
            {
                double t = Math.PI * i / B - Math.PI / 2, f = 2 * Math.PI * j / L;
                return new[] { Math.Cos(t) * Math.Cos(f), Math.Sin(t), Math.Cos(t) * Math.Sin(f) };
            };
            for (int i = 0; i < B; i++)
                for (int j = 0; j < L; j++)
                {
                    // Flaeche adds four new corners per field instead of sharing them. At the
                    // poles cos t = 0, so two corners coincide and those fields are drawn as
                    // triangles.
                    Polygone.Add(Flaeche(Ecken, P(i, j), P(i, j + 1), P(i + 1, j + 1), P(i + 1, j)));
                    // The checkerboard stays consistent across the seam because L is even.
                    Farben.Add((i + j) % 2 == 0 ? Color.FromArgb(200, 30, 30) : Color.FromArgb(240, 200, 40));
                }
        }

        /// <summary>Handball: Würfelkugel mit 6 mal 3 x 3 Feldern, gegenüberliegende Seiten gleichfarbig</summary>
        private static void Handball(List<double[]> Ecken, List<int[]> Polygone, List<Color> Farben)
        {
            const int N = 3;
            Color[] Seitenfarbe = { Color.FromArgb(30, 60, 200), Color.FromArgb(240, 210, 40), Color.FromArgb(30, 150, 60) };
            for (int k = 0; k < 3; k++)
                foreach (int s in new[] { -1, 1 })
                    for (int i = 0; i < N; i++)
                        for (int j = 0; j < N; j++)
                        {
                            // Places grid point (u, v) on the cube side where q[k] = s; the other
                            // two coordinates run from -1 to 1 in steps of 2/3, and Norm later
                            // projects the point onto the sphere.
                            Func<int, int, double[]> P = (u, v) =>
                            {
                                var q = new double[3];
                                q[k] = s; q[(k + 1) % 3] = 2.0 * u / N - 1; q[(k + 2) % 3] = 2.0 * v / N - 1;
                                return q;
                            };
                            Polygone.Add(Flaeche(Ecken, P(i, j), P(i + 1, j), P(i + 1, j + 1), P(i, j + 1)));
                            Color c = Seitenfarbe[k];
                            // The colour depends only on axis k, so sides s = -1 and s = 1 match;
                            // every other field is darkened to three quarters.
                            Farben.Add((i + j) % 2 == 0 ? c : Color.FromArgb(c.R * 3 / 4, c.G * 3 / 4, c.B * 3 / 4));
                        }
        }

        /// <summary>
        /// Appends each point as a new corner and returns the indices in the given order; polygons
        /// share no corners.
        /// </summary>
        private static int[] Flaeche(List<double[]> Ecken, params double[][] Punkte)
        {
            var Pg = new int[Punkte.Length];
            for (int i = 0; i < Punkte.Length; i++) { Pg[i] = Ecken.Count; Ecken.Add(Punkte[i]); }
            return Pg;
        }

        /// <summary>Eckpunkte eines ebenen Polygons im Umlaufsinn um seine Mitte ordnen</summary>
        private static int[] Ordnen(List<double[]> Ecken, List<int> Pg)
        {
            // The polygon's centre, normalised, serves as the face normal n, which points outward
            // for faces of a body around the origin.
            var m = new double[3];
            foreach (int e in Pg) for (int a = 0; a < 3; a++) m[a] += Ecken[e][a] / Pg.Count;
            double[] n = Norm(m), u = Norm(new[] { Ecken[Pg[0]][0] - m[0], Ecken[Pg[0]][1] - m[1], Ecken[Pg[0]][2] - m[2] });
            // w = n × u completes a plane basis with u, the direction to the first point. atan2 of
            // each point's components along w and u gives its angle, with the first point at 0, so
            // sorting orders the points counter-clockwise as seen from the tip of n.
            double[] w = { n[1] * u[2] - n[2] * u[1], n[2] * u[0] - n[0] * u[2], n[0] * u[1] - n[1] * u[0] };
            Func<int, double> Winkel = e =>
            {
                double[] d = { Ecken[e][0] - m[0], Ecken[e][1] - m[1], Ecken[e][2] - m[2] };
                return Math.Atan2(d[0] * w[0] + d[1] * w[1] + d[2] * w[2], d[0] * u[0] + d[1] * u[1] + d[2] * u[2]);
            };
            Pg.Sort((a, b) => Winkel(a).CompareTo(Winkel(b)));
            return Pg.ToArray();
        }

        private static double Abstand2(double[] a, double[] b) => (a[0] - b[0]) * (a[0] - b[0]) + (a[1] - b[1]) * (a[1] - b[1]) + (a[2] - b[2]) * (a[2] - b[2]);

        private static double[] Norm(double[] v)
        {
            double l = Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
            // A zero vector is returned unchanged instead of being divided by zero.
            return l == 0 ? v : new[] { v[0] / l, v[1] / l, v[2] / l };
        }
    }
}
