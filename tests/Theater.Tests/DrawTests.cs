/*
 * Tests for DRAWOBJECT_MT, which renders the balls into a Graphics and hands back the rotated
 * front vector. Each test builds a fresh instance from a sine table generated in Neu, then draws
 * into a white bitmap through Zeichnen and inspects the pixels or the returned vector. The tests
 * check four things: that every object number fills the ball's middle and leaves its corners
 * white, that the rotation axis is chosen only from the checked axes, that both arithmetics rotate
 * the front vector alike, and that the contour and the depth shading follow their thresholds.
 */
using System;
using System.Drawing;
using Xunit;
using zenraTra;

namespace Theater.Tests
{
    /// <summary>Regeln der 3D-Objektausgabe DRAWOBJECT_MT (Kugeln von Blocker Show und Perpetuum mobile).</summary>
    public class DrawTests
    {
        /// <summary>
        /// R is 1 &lt;&lt; 11 = 2048, the length of the unrotated front vector (0, 0, R) that
        /// Draw_Objekt returns.
        /// </summary>
        const int TABWERT = 32000, CESHIFT = 11, R = 1 << CESHIFT;
        static readonly Rectangle Raum = new Rectangle(0, 0, 800, 600);

        static DRAWOBJECT_MT Neu()
        {
            // Index 0 stays 0 and is never filled, so g runs from 0 to 449 degrees; for example
            // Tab[91] = sin(90°) * 32000 = 32000 and Tab[1] = 0.
            var Tab = new int[451];                                  // wie BLESINTAB/PPMSINTAB: Tab[g + 1] = sin(g°) * 32000
            for (int i = 1; i < Tab.Length; i++) Tab[i] = (int)Math.Round(Math.Sin((i - 1) * Math.PI / 180) * TABWERT);
            return new DRAWOBJECT_MT(new BASIS_GLOBALS(null), Tab, TABWERT, CESHIFT, 57.29747f, 1.7f);
        }

        /// <summary>
        /// Draws object Nr centered in a Dm × Dm white bitmap; the caller owns and must dispose the
        /// returned bitmap.
        /// </summary>
        static Bitmap Zeichnen(DRAWOBJECT_MT D, int Nr, bool intA, int Dm, BASIS_GLOBALS.PointF3D Winkel, int Eckendicke,
                               Rectangle KugelRect, out BASIS_GLOBALS.Point3D Vektor)
        {
            var bm = new Bitmap(Dm, Dm);
            var Richtung = new BASIS_GLOBALS.Point3D();
            using (var g = Graphics.FromImage(bm))
            {
                g.Clear(Color.White);
                // Passing false for the new-axis flag leaves Richtung as it is, and all three axes
                // are offered as (1, 1, 1).
                D.Draw_Objekt(intA, g, Nr, new Point(Dm, Dm), false, Winkel, Eckendicke, KugelRect, ref Richtung,
                              new BASIS_GLOBALS.Point3D(1, 1, 1), out Vektor);
            }
            return bm;
        }

        static bool Weiss(Color c) => c.R == 255 && c.G == 255 && c.B == 255;

        [Fact]
        public void Jedes_Objekt_faerbt_das_Kugelinnere_und_laesst_das_Aeussere_weiss()
        {
            var D = Neu();
            var w = new BASIS_GLOBALS.PointF3D(0.7f, 1.9f, 4.1f);
            foreach (bool intA in new[] { false, true })
                for (int Nr = 0; Nr <= DRAWOBJECT_MT.DRAW_OBJEKT_ANZ; Nr++)
                    using (var bm = Zeichnen(D, Nr, intA, 41, w, 0, Raum, out _))
                    {
                        // Nr == DRAW_OBJEKT_ANZ is one past the last object, and nothing may be
                        // drawn for it.
                        bool leer = Nr == DRAWOBJECT_MT.DRAW_OBJEKT_ANZ;       // danach nicht mehr zeichnen
                        int farbig = 0;
                        // The 11 × 11 block from 15 to 25 lies well inside the 41-pixel ball, so
                        // all 121 points must be colored.
                        for (int y = 15; y <= 25; y++)
                            for (int x = 15; x <= 25; x++) if (!Weiss(bm.GetPixel(x, y))) farbig++;
                        Assert.True(leer ? farbig == 0 : farbig == 121, $"Objekt {Nr}, int {intA}: {farbig} farbige Punkte in der Mitte");
                        // (4, 4) and (36, 36) lie about 23.3 pixels from the center 20.5, beyond
                        // the radius of 20.5, so they must stay white like the corners.
                        foreach (var p in new[] { new Point(0, 0), new Point(40, 0), new Point(0, 40), new Point(40, 40), new Point(4, 4), new Point(36, 36) })
                            Assert.True(Weiss(bm.GetPixel(p.X, p.Y)), $"Objekt {Nr}, int {intA}: Ecke {p} nicht weiß");
                    }
        }

        [Fact]
        public void Neue_Drehachse_setzt_die_Drehrichtung_aus_den_angekreuzten_Achsen()
        {
            var D = Neu();
            using (var bm = new Bitmap(20, 20))
            using (var g = Graphics.FromImage(bm))
            {
                // A non-axis start value (5, 5, 5) shows whether the call touched Richtung at all.
                var Richtung = new BASIS_GLOBALS.Point3D(5, 5, 5);
                D.Draw_Objekt(false, g, 0, new Point(20, 20), false, new BASIS_GLOBALS.PointF3D(), 0, Raum, ref Richtung,
                              new BASIS_GLOBALS.Point3D(1, 0, 1), out _);
                Assert.Equal(new BASIS_GLOBALS.Point3D(5, 5, 5), Richtung);         // ohne neue Drehachse unverändert

                // Ten calls check that on every call a checked axis gets 1 or −1 and the unchecked
                // y axis gets 0.
                for (int i = 0; i < 10; i++)
                {
                    D.Draw_Objekt(false, g, 0, new Point(20, 20), true, new BASIS_GLOBALS.PointF3D(), 0, Raum, ref Richtung,
                                  new BASIS_GLOBALS.Point3D(1, 0, 1), out _);
                    Assert.Equal(1, Math.Abs(Richtung.X));
                    Assert.Equal(0, Richtung.Y);
                    Assert.Equal(1, Math.Abs(Richtung.Z));
                }
            }
        }

        [Fact]
        public void Frontvektor_dreht_mit_dem_Drehwinkel_in_beiden_Arithmetiken()
        {
            var D = Neu();
            foreach (bool intA in new[] { false, true })
            {
                Zeichnen(D, 0, intA, 10, new BASIS_GLOBALS.PointF3D(), 0, Raum, out var v0).Dispose();
                // A zero rotation must give exactly (0, 0, 2048) in both integer and float
                // arithmetic.
                Assert.Equal(new BASIS_GLOBALS.Point3D(0, 0, R), v0);

                // 1.5708 is about π/2, so turning about y moves (0, 0, 2048) to about (2048, 0,
                // 0), within a tolerance of 20 for table rounding.
                Zeichnen(D, 0, intA, 10, new BASIS_GLOBALS.PointF3D(0, 1.5708f, 0), 0, Raum, out var vy).Dispose();
                Assert.InRange(vy.X, R - 20, R);                                      // um y: vorn → rechts
                Assert.InRange(vy.Z, -20, 20);

                Zeichnen(D, 0, intA, 10, new BASIS_GLOBALS.PointF3D(0.8f, 0.3f, 2.0f), 0, Raum, out var v);
                // Rotation must keep the length near 2048, and z must be near 2048 · cos 0.8 · cos
                // 0.3 ≈ 2048 · 0.6967 · 0.9553 ≈ 1363.
                double Laenge = Math.Sqrt((double)v.X * v.X + (double)v.Y * v.Y + (double)v.Z * v.Z);
                Assert.InRange(Laenge, R - 20, R + 1);
                Assert.InRange(v.Z, (int)(R * Math.Cos(0.8) * Math.Cos(0.3)) - 40, (int)(R * Math.Cos(0.8) * Math.Cos(0.3)) + 40);
            }
        }

        [Fact]
        public void Kontur_nur_ab_Mindestgroesse_und_hinten_dunkler()
        {
            var D = Neu();
            var w = new BASIS_GLOBALS.PointF3D(0.3f, 0.2f, 0.1f);
            // Contour pixels are counted as those drawn exactly in Color.DimGray.
            Func<Bitmap, int> Konturpunkte = bm =>
            {
                int n = 0;
                for (int y = 0; y < bm.Height; y++)
                    for (int x = 0; x < bm.Width; x++) if (bm.GetPixel(x, y).ToArgb() == Color.DimGray.ToArgb()) n++;
                return n;
            };
            // The 60-pixel ball is 10 % of a 600 room and 1 % of a 6000 room, which puts the two
            // cases on either side of the 1.7 passed in Neu.
            using (var gross = Zeichnen(D, 0, false, 60, w, 0, new Rectangle(0, 0, 600, 600), out _))     // 10 % ≥ 1,7 %
            using (var klein = Zeichnen(D, 0, false, 60, w, 0, new Rectangle(0, 0, 6000, 6000), out _))   // 1 % < 1,7 %
            {
                Assert.True(Konturpunkte(gross) > 50, "Kontur fehlt");
                Assert.Equal(0, Konturpunkte(klein));
            }

            // Object 4 is drawn twice and differs only in the Eckendicke argument, 0 or 800; the
            // summed brightness of the central 10 × 10 block must drop below 85 % for 800.
            using (var vorn = Zeichnen(D, 4, false, 30, w, 0, Raum, out _))
            using (var hinten = Zeichnen(D, 4, false, 30, w, 800, Raum, out _))
            {
                float Summe(Bitmap bm) { float s = 0; for (int y = 10; y < 20; y++) for (int x = 10; x < 20; x++) s += bm.GetPixel(x, y).GetBrightness(); return s; }
                Assert.True(Summe(hinten) < Summe(vorn) * 0.85f, $"hinten {Summe(hinten)} nicht dunkler als vorn {Summe(vorn)}");
            }
        }
    }
}
