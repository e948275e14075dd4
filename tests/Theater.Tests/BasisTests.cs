/*
 * Drives the BASISPROJEKT form end to end: each test starts a form with Starten, acts on its menu
 * items, dialogs or panel, checks fields of BGlobals and closes it again. Drawing is judged by
 * Kopie snapshots taken between ThreadSynchroStart and ThreadSynchroEnde and compared by Gleich.
 * Closing writes Initdatei, and the language test shows its values survive a restart, so tests
 * that change settings set them back before closing. The last test builds a DIRECTSOUND on a fresh
 * form and checks the backbuffer layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using zenraTra;
using DS = Microsoft.DirectX.DirectSound;

namespace Theater.Tests
{
    public class BasisTests
    {
        /// <summary>
        /// The first test deletes this file to force the start without saved settings.
        /// </summary>
        static readonly string Initdatei = Path.Combine(Application.StartupPath, "Init_Daten", "Init_Daten.bin");

        /// <summary>
        /// TESTVERSION is set before Show so the start already sees it; the test fails unless
        /// BasisBitmap and BasisMenueItems both become non-null, which later menu clicks and
        /// snapshots need.
        /// </summary>
        static BASISPROJEKT Starten(bool Testversion = true)
        {
            var f = UI.Run(() => { var p = new BASISPROJEKT(); p.BGlobals.TESTVERSION = Testversion; p.Show(); return p; });
            Assert.True(UI.WartenBis(() => f.BGlobals.BasisBitmap != null && f.BGlobals.BasisMenueItems != null));
            return f;
        }

        static void Schliessen(Form f) { UI.Run(() => f.Close()); }

        static void Klick(ToolStripItem item) { UI.Run(() => item.PerformClick()); }

        /// <summary>
        /// The copy is made inside the ThreadSynchroStart/ThreadSynchroEnde section; the caller
        /// owns the returned bitmap.
        /// </summary>
        static Bitmap Kopie(BASISPROJEKT f) => UI.Run(() => { f.ThreadSynchroStart(); var b = new Bitmap(f.BGlobals.BasisBitmap); f.ThreadSynchroEnde(); return b; });

        /// <summary>
        /// Samples every third pixel in both directions, so a 300x300 bitmap checks 100x100 points;
        /// b must be at least as large as a or GetPixel throws.
        /// </summary>
        static bool Gleich(Bitmap a, Bitmap b)
        {
            for (int x = 0; x < a.Width; x += 3)
                for (int y = 0; y < a.Height; y += 3)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) return false;
            return true;
        }

        [Fact]
        public void Erster_Start_ohne_Theater_meldet_fehlende_Initdatei_und_schreibt_sie_beim_Schliessen()
        {
            // With the file gone, the start must report missing Initialisierungsdaten, still open
            // SWriter, and leave the file in place after closing.
            File.Delete(Initdatei);
            UI.Meldungen.Clear();
            var f = Starten();
            Assert.Contains(UI.Meldungen, m => m.Contains("Initialisierungsdaten"));
            Assert.NotNull(f.BGlobals.SWriter);
            Schliessen(f);
            Assert.True(File.Exists(Initdatei));
        }

        [Fact]
        public void Zeichendemo_laeuft_und_Pause_haelt_sie_an_ueber_Menue_Kontextmenue_und_rechte_Maustaste()
        {
            var f = Starten();
            // Pause is forced off so the sampled pixels of two snapshots 400 ms apart must differ.
            UI.Run(() => f.BGlobals.Pause = false);
            var a = Kopie(f);
            UI.Warten(400);
            Assert.False(Gleich(a, Kopie(f)));

            // Program menu item 0 turns pause on; after 100 ms its Checked mark is tested, and
            // snapshots 300 ms apart must then match.
            Klick(f.BGlobals.ProgrammMenueItems[0]);
            Assert.True(f.BGlobals.Pause);
            UI.Warten(100);
            Assert.True(UI.Run(() => f.BGlobals.ProgrammMenueItems[0].Checked));
            a = Kopie(f);
            UI.Warten(300);
            Assert.True(Gleich(a, Kopie(f)));

            // Context menu item 0 turns pause off again.
            Klick(f.BGlobals.KontextMenueItems[0]);
            Assert.False(f.BGlobals.Pause);

            // OnMouseDown is protected, so it is called by reflection on FormPanel with a right
            // click at (5,5), which must pause again.
            UI.Run(() => typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f.BGlobals.FormPanel, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) }));
            Assert.True(f.BGlobals.Pause);
            Schliessen(f);
        }

        [Fact]
        public void Basisdialog_aendert_Qualitaet_Pixelausgleich_Statusleiste_und_Hauptmenue()
        {
            var f = Starten();
            // The handler returns false for other forms and clears itself so it acts on one
            // BASIS_DIALOG only; it chooses option 1 for quality and pixel offset, hides status
            // bar and main menu, and confirms.
            UI.Dialog = d =>
            {
                if (!(d is BASIS_DIALOG b)) return false;
                UI.Dialog = null;
                b.Qualitaet_Radio[1].Checked = true;
                b.Pixelausgleich_Radio[1].Checked = true;
                b.Statusleiste_CheckBox.Checked = false;
                b.Hauptmenue_CheckBox.Checked = false;
                b.OK.PerformClick();
                return true;
            };
            Klick(f.BGlobals.BasisMenueItems[0]);
            // Option 1 must give AntiAlias smoothing and PixelOffsetMode.Half, and no MenuStrip
            // may remain on the form.
            Assert.Equal(1, f.BGlobals.GrafikQualitaet);
            Assert.Equal(1, f.BGlobals.PixelOffset);
            UI.Run(() =>
            {
                Assert.Equal(SmoothingMode.AntiAlias, f.BGlobals.GDIPlus.SmoothingMode);
                Assert.Equal(PixelOffsetMode.Half, f.BGlobals.BitmapGrafik.PixelOffsetMode);
                Assert.False(f.BGlobals.StBar.Visible);
                Assert.DoesNotContain(f.Controls.Cast<Control>(), c => c is MenuStrip);
            });
            // Abbrechen verwirft
            UI.Dialog = d => { if (!(d is BASIS_DIALOG b)) return false; UI.Dialog = null; b.Qualitaet_Radio[0].Checked = true; b.Abbrechen.PerformClick(); return true; };
            // Opened from the context menu, the dialog picks option 0 but cancels, so the quality
            // stays 1.
            Klick(f.BGlobals.KontextMenueItems[1]);
            Assert.Equal(1, f.BGlobals.GrafikQualitaet);
            // Defaults are restored so the values saved on close do not reach the next start.
            UI.Run(() => { f.BGlobals.BasisHauptMenueAnzeige = true; f.BGlobals.StBarAnzeige = true; f.BGlobals.GrafikQualitaet = 0; f.BGlobals.PixelOffset = 0; });
            Schliessen(f);
        }

        [Fact]
        public void Speichern_schreibt_das_Bild_im_Format_der_Endung()
        {
            var f = Starten();
            string datei = Path.Combine(Path.GetTempPath(), "basis_test.png");
            File.Delete(datei);
            UI.Dateidialog(datei);
            // Saving pauses the drawing and must write a PNG, judged by format GUID, of the
            // bitmap's size.
            Klick(f.BGlobals.BasisMenueItems[2]);
            Assert.True(f.BGlobals.Pause);
            using (var b = Image.FromFile(datei))
            {
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Png.Guid, b.RawFormat.Guid);
                Assert.Equal(f.BGlobals.BasisBitmap.Size, b.Size);
            }
            Schliessen(f);
        }

        [Fact]
        public void Drucken_haelt_an_und_oeffnet_den_Druckdialog_der_hier_keinen_Drucker_findet()
        {
            var f = Starten();
            var gezeigt = new List<string>();
            UI.Meldungen.Clear();
            // Every dialog title is recorded and none is handled; the print dialog and its
            // no-printer message are expected.
            UI.Dialog = d => { gezeigt.Add(d.Text); return false; };
            Klick(f.BGlobals.BasisMenueItems[1]);
            UI.Dialog = null;
            Assert.True(f.BGlobals.Pause);
            Assert.Contains(gezeigt, t => t.StartsWith("Print"));
            Assert.Contains(UI.Meldungen, m => m.Contains("No printers"));
            Schliessen(f);
        }

        [Fact]
        public void Laden_ist_in_der_Testversion_gesperrt_und_zeigt_sonst_das_Bild_mit_Originalgroesse_und_Rollbalken()
        {
            var f = Starten();
            // Enabled of the load item is read while its parent dropdown is open; it is off in the
            // test version and on when Testversion is false.
            UI.Run(() => f.BGlobals.HauptMenueItems[1].ShowDropDown());
            Assert.False(UI.Run(() => f.BGlobals.BasisMenueItems[3].Enabled));
            UI.Run(() => f.BGlobals.HauptMenueItems[1].HideDropDown());

            string datei = Path.Combine(Path.GetTempPath(), "basis_gross.png");
            // A 2000x1500 red image, larger than the form, so Originalgroesse needs scrolling.
            using (var b = new Bitmap(2000, 1500)) { using (var g = Graphics.FromImage(b)) g.Clear(Color.Red); b.Save(datei); }
            Schliessen(f);
            f = Starten(Testversion: false);
            UI.Run(() => f.BGlobals.HauptMenueItems[1].ShowDropDown());
            Assert.True(UI.Run(() => f.BGlobals.BasisMenueItems[3].Enabled));
            UI.Run(() => f.BGlobals.HauptMenueItems[1].HideDropDown());
            UI.Dateidialog(datei);
            Klick(f.BGlobals.BasisMenueItems[3]);
            // The collected messages serve as failure text if loading did not switch to image
            // display.
            Assert.True(f.Image_Anzeige, string.Join(",", UI.Meldungen));
            Assert.Equal(new Size(2000, 1500), f.BGlobals.BasisBitmap.Size);

            Klick(f.BGlobals.BasisMenueItems[4]);
            Assert.True(f.BGlobals.Originalgroesse);
            int max = f.BGlobals.VSProps.Maximum;
            // OnScroll is called by reflection with ScrollEventType.Last; the maximum must exceed
            // 1500 - 299 = 1201 and the value must reach it.
            UI.Run(() => typeof(ScrollableControl).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f.BGlobals.FormPanel, new object[] { new ScrollEventArgs(ScrollEventType.Last, 0, ScrollOrientation.VerticalScroll) }));
            Assert.True(max > 1500 - 299, max.ToString());
            Assert.Equal(max, f.BGlobals.VSProps.Value);
            // Resets display state before closing so it is not saved.
            UI.Run(() => { f.BGlobals.Multimedia_Anzeige = false; f.BGlobals.Originalgroesse = false; });
            Schliessen(f);
        }

        [Fact]
        public void Statusleiste_wird_ueber_das_Menue_verborgen_und_gezeigt()
        {
            var f = Starten();
            // Menu item 5 toggles the status bar; two clicks hide and show it.
            Klick(f.BGlobals.BasisMenueItems[5]);
            Assert.False(f.BGlobals.StBarAnzeige);
            Assert.False(UI.Run(() => f.BGlobals.StBar.Visible));
            Klick(f.BGlobals.BasisMenueItems[5]);
            Assert.True(UI.Run(() => f.BGlobals.StBar.Visible));
            Schliessen(f);
        }

        [Fact]
        public void Sprachen_und_Hilfetextsprache_bauen_die_Menues_neu_und_bleiben_ueber_einen_Neustart()
        {
            var f = Starten();
            // Language item 1 gives User_Language 2, and the main menu text must come from row 1
            // of HauptMenueTexte.
            Klick(f.BGlobals.SpracheMenueItems[1]);
            Assert.Equal(2, f.BGlobals.User_Language);
            Assert.Equal(BASIS_MENUE_TEXTE.HauptMenueTexte[1, 0, 0], UI.Run(() => f.BGlobals.HauptMenueItems[0].Text));
            // Help language item 6 gives Help_Language 7 without changing User_Language.
            Klick(f.BGlobals.HtSpracheMenueItems[6]);
            Assert.Equal(7, f.BGlobals.Help_Language);
            Assert.Equal(2, f.BGlobals.User_Language);
            // Set directly to check that they persist across the restart.
            UI.Run(() => { f.BGlobals.GrafikQualitaet = 3; f.BGlobals.StBarAnzeige = false; });
            Schliessen(f);

            f = Starten();
            Assert.True(2 == f.BGlobals.User_Language, string.Join(",", UI.Meldungen));
            Assert.Equal(7, f.BGlobals.Help_Language);
            Assert.Equal(3, f.BGlobals.GrafikQualitaet);
            Assert.False(f.BGlobals.StBarAnzeige);
            Assert.True(f.BGlobals.TESTVERSION);
            // Restores defaults so later tests start in language 1.
            UI.Run(() => { f.BGlobals.User_Language = 1; f.BGlobals.Help_Language = 1; f.BGlobals.GrafikQualitaet = 0; f.BGlobals.StBarAnzeige = true; });
            Schliessen(f);
        }

        [Fact]
        public void Ueber_zeigt_den_Beschreibungstext_des_Basisprojekts()
        {
            var f = Starten();
            string text = null;
            // The handler reads the About box text and closes it; the text must begin with the
            // base project description.
            UI.Dialog = d => { if (!(d is UEBERDIALOG u)) return false; UI.Dialog = null; text = u.Ueber_TextBox.Text; u.Close(); return true; };
            Klick(f.BGlobals.HilfeMenueItems[3]);
            Assert.StartsWith(BASIS_TEXTE.BasisTexte[0, 1], text);
            Schliessen(f);
        }

        [Fact]
        public void DirectSound_legt_Backbuffer_fortlaufend_je_Klangdatei_an_und_laesst_fehlende_aus()
        {
            // The form is not shown; its BGlobals is needed for DIRECTSOUND's error logging.
            var f = UI.Run(() => new BASISPROJEKT());
            var ds = new DIRECTSOUND(f.BGlobals, IntPtr.Zero);
            Assert.True(ds.DirectSoundOK);
            // silent.wav is found five folders above the test assembly's folder, under
            // prj/Theater/Resources.
            byte[] wav = File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(new Uri(typeof(BasisTests).Assembly.CodeBase).LocalPath), "..", "..", "..", "..", "..", "prj", "Theater", "Resources", "silent.wav"));
            // Streams {wav, null, wav} with counts {2,1,3} need 2+1+3 = 6 backbuffer slots; slot 2
            // belongs to the missing file.
            var klaenge = new Stream[] { new MemoryStream(wav), null, new MemoryStream(wav) };
            int[] backbuffer = { 2, 1, 3 };
            var buffer = new DS.SecondaryBuffer[3];
            var back = new DS.SecondaryBuffer[6];
            var b3d = new DS.Buffer3D[3];
            var back3d = new DS.Buffer3D[6];
            Assert.True(ds.CreateBuffer(buffer, backbuffer, back, klaenge));
            ds.Create3DBuffer(buffer, backbuffer, back, b3d, back3d);
            Assert.Equal(new[] { true, false, true }, buffer.Select(b => b != null));
            Assert.Equal(new[] { true, true, false, true, true, true }, back.Select(b => b != null));
            Assert.Equal(back.Select(b => b != null), back3d.Select(b => b != null));
            // The 3D entry wraps the same buffer object at the same index.
            Assert.Same(back[3], back3d[3].Buffer);

            // With a 1000x1000 field min is 500 and max 1000; turning 3D off marks the buffers
            // Disable.
            ds.Set3DBuffer(false, new Rectangle(0, 0, 1000, 1000), new Point(0, 128), b3d, backbuffer, back3d);
            Assert.Equal(DS.Mode3D.Disable, back3d[5].Mode);
            ds.Set3DBuffer(true, new Rectangle(0, 0, 1000, 1000), new Point(0, 128), b3d, backbuffer, back3d);
            // With 3D on, the position is taken over; the zero Distanz keeps MinDistance at 500.
            ds.Direct3D_Sound(b3d[0], new BASIS_GLOBALS.Point3D(10, 20, 30), new BASIS_GLOBALS.Point3D(0, 0, 0));
            Assert.Equal(30f, b3d[0].Position.Z);
            UI.Run(() => f.Dispose());
        }
    }
}
