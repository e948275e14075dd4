/*
 * Drives the Perpetuum mobile form end to end with xUnit facts. Each fact starts the form on the
 * UI thread through UI.Run and waits with UI.WartenBis until balls exist. It then acts through
 * menu items, keystrokes, reflection or direct writes to the globals, and asserts on state, bitmap
 * pixels or files. The helpers share one init file path: Starten deletes that file unless told to
 * keep it, so most facts begin from defaults, while the restart facts close the form to write the
 * file and then start again with behalten. The rule facts pause a one-ball program and call the
 * movement, collision and file code directly with chosen numbers.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVVOZO;
using Windows.Devices.Sensors;
using Xunit;
using zenraTra;

namespace Theater.Tests
{
    /// <summary>
    /// Perpetuum mobile: one test per job through the program as its start class runs it, then the rules they rest on.
    /// </summary>
    public class EvvozoTests
    {
        /// <summary>
        /// The init file under the application's start folder. Starten deletes it, and the quit and
        /// restart facts check that it exists afterwards with a length of exactly 1800 bytes.
        /// </summary>
        static readonly string Initdatei = Path.Combine(Application.StartupPath, "Init_Daten", "PPMobile_Daten.bin");

        /// <summary>Starts Perpetuum mobile (without an init file unless behalten), waits for the first balls.</summary>
        static PERPETUUM_MOBILE Starten(bool testversion = true, Action<PERPETUUM_MOBILE> vorher = null, bool behalten = false)
        {
            // File.Delete does not throw when the file is already gone, so a fresh start needs no
            // existence check.
            if (!behalten) File.Delete(Initdatei);
            // The form is built, configured and shown on the UI thread. vorher runs before Show,
            // so settings such as Kugelmax = 1 or Grafikausgabemodus = 1 are in place before the
            // program creates its balls.
            var f = UI.Run(() =>
            {
                var p = new PERPETUUM_MOBILE();
                // The title assertion expects the "(Testversion)" suffix, and the lock fact
                // expects disabled items, under the default of true.
                p.BGlobals.TESTVERSION = testversion;
                vorher?.Invoke(p);
                p.Show();
                return p;
            });
            // The null-conditional chain tolerates PPMobile and its ball list not existing yet
            // during startup. The assertion fails only when WartenBis times out.
            Assert.True(UI.WartenBis(() => f.PPMobile?.EVVOZOKgVw?.First != null), "keine Bälle");
            return f;
        }

        /// <summary>
        /// Closing a disposed form would throw, so only a live form is closed. This lets facts that
        /// already quit through the menu or an earlier Schliessen still call it.
        /// </summary>
        static void Schliessen(PERPETUUM_MOBILE f) => UI.Run(() => { if (!f.IsDisposed) f.Close(); });

        static PPMOBILE_GLOBALS G(PERPETUUM_MOBILE f) => f.EVVOZOGlobals;

        /// <summary>
        /// PerformClick runs the item's handlers on the UI thread before returning, so the
        /// assertions right after a Klick read the state the handler set.
        /// </summary>
        static void Klick(ToolStripMenuItem m) => UI.Run(() => m.PerformClick());

        /// <summary>True when the first ball moves within ms (after a restart of the balls has been carried out).</summary>
        static bool Bewegt(PERPETUUM_MOBILE f, int ms = 3000)
        {
            // First waits until EVVOZO_Init is back to 0 and a first ball exists, so a pending
            // rebuild has finished and the watched ball is not replaced. Returns false if that
            // does not happen within ms, making the total wait at most twice ms.
            if (!UI.WartenBis(() => f.EVVOZOGlobals.EVVOZO_Init == 0 && f.PPMobile.EVVOZOKgVw.First != null, ms)) return false;
            var k = f.PPMobile.EVVOZOKgVw.First;
            var p0 = k.Pos;
            // The same ball object k is polled. A change on any of the three axes counts as
            // movement.
            return UI.WartenBis(() => !k.Pos.Equals(p0), ms);
        }

        static void Anhalten(PERPETUUM_MOBILE f)
        {
            // Pause is set, then the program gets 300 ms to act on it before a test reads the base
            // bitmap or rewrites a ball.
            f.BGlobals.Pause = true;
            UI.Warten(300);
        }

        // ------------------------------------------------------------------ jobs

        [Fact]
        public void Start_zeigt_Showraum_und_bewegt_die_Baelle()
        {
            var f = Starten();
            try
            {
                // The expected title is the program number, a dot, and the name with the
                // test-version suffix.
                Assert.Equal(f.BGlobals.ProgrammNr + ". Perpetuum mobile (Testversion)", UI.Run(() => f.Text));
                Assert.NotNull(UI.Run(() => f.Icon));
                Assert.True(Bewegt(f), "Ball bewegt sich nicht");
                // Balls are added over time, so this waits up to 5 s until their count reaches
                // Kugelmax.
                Assert.True(UI.WartenBis(() => f.PPMobile.EVVOZOKgVw.Kugel_Anz == G(f).Kugelmax, 5000));
                Assert.Equal(0, G(f).EVVOZO_Init);                                  // W1: the driver is built once per restart
                // Holding the driver instance and comparing it 300 ms later shows it is not
                // rebuilt while the balls run.
                var pm = f.PPMobile;
                UI.Warten(300);
                Assert.Same(pm, f.PPMobile);
                // The first status bar panel carries the ready message once startup is through.
                Assert.Equal("Perpetuum mobile bereit...", UI.Run(() => f.BGlobals.StBar.Panels[0].Text));
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Ausgabemodi_Bitmap_Bildschirm_und_Druckerbitmap()
        {
            var f = Starten();
            try
            {
                // 2 "Druckerbitmap": the balls are in the base bitmap; 0 "Bitmap": a redraw leaves it with the room only
                G(f).Grafikausgabemodus = 2;
                Assert.True(Bewegt(f));
                Anhalten(f);
                var k = f.PPMobile.EVVOZOKgVw.First;
                // The screen square of the first ball: Dm by Dm from GrafikPos. It is captured
                // after the pause so it stays valid for both bitmap copies.
                var r = new Rectangle(k.GrafikPos, new Size(k.Dm, k.Dm));
                // Cloned on the UI thread so the copy cannot change when the program draws again.
                var mitBaellen = UI.Run(() => (Bitmap)f.BGlobals.BasisBitmap.Clone());
                G(f).Grafikausgabemodus = 0;
                // Showraum_zeichnen = 1 asks for a room redraw, and Pause_Aussetzen lets the
                // paused program carry it out. The wait ends when the program has reset both
                // flags.
                G(f).Showraum_zeichnen = 1;
                f.BGlobals.Pause_Aussetzen = true;
                Assert.True(UI.WartenBis(() => G(f).Showraum_zeichnen == 0 && !f.BGlobals.Pause_Aussetzen));
                UI.Warten(400);
                var ohne = UI.Run(() => (Bitmap)f.BGlobals.BasisBitmap.Clone());
                int anders = 0;
                for (int y = r.Top; y < r.Bottom; y++)
                    for (int x = r.Left; x < r.Right; x++)
                        if (mitBaellen.GetPixel(x, y) != ohne.GetPixel(x, y)) anders++;
                // More than a quarter of the ball's square must differ. For Dm = 40 that is more
                // than 400 of the 1600 points.
                Assert.True(anders > k.Dm * k.Dm / 4, $"Ball nicht in der Basisbitmap ({anders} Punkte)");

                // 1 "Bildschirm": one overlay bitmap per ball
                G(f).Grafikausgabemodus = 1;
                // Anhalten left the program paused, so it is resumed before the overlay mode is
                // checked.
                f.BGlobals.Pause = false;
                // A non-null BmAusgabe on the first ball shows that mode 1 gives each ball its own
                // overlay bitmap.
                Assert.True(UI.WartenBis(() => f.PPMobile.EVVOZOKgVw.First.BmAusgabe != null));
                Assert.True(Bewegt(f));
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Pause_haelt_an_und_setzt_fort()
        {
            var f = Starten();
            try
            {
                // The first item of the base program menu (BGlobals), not the Perpetuum mobile
                // menu reached through G, toggles Pause. A second click resumes.
                Klick(f.BGlobals.ProgrammMenueItems[0]);
                Assert.True(f.BGlobals.Pause);
                UI.Warten(300);
                // With a 600 ms window, Bewegt must report no movement while paused.
                Assert.False(Bewegt(f, 600), "bewegt sich in der Pause");
                Klick(f.BGlobals.ProgrammMenueItems[0]);
                Assert.False(f.BGlobals.Pause);
                Assert.True(Bewegt(f));
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Showablauf_aus_Programm_und_Kontextmenue()
        {
            // testversion is false because the test version disables Showablauf, as the lock fact
            // shows.
            var f = Starten(testversion: false);
            try
            {
                Klick(G(f).ProgrammMenueItems[0]);
                Assert.True(G(f).Showablauf);
                // The program menu and the context menu entries are checked together, so either
                // menu reflects the mode.
                Assert.True(UI.Run(() => G(f).ProgrammMenueItems[0].Checked && G(f).KontextMenueItems[0].Checked));
                Assert.True(UI.WartenBis(() => G(f).Showraum_zeichnen == 0));     // W2: the redraw is handed on
                Assert.True(Bewegt(f));
                // Switching off through the context menu also clears the check in the program
                // menu.
                Klick(G(f).KontextMenueItems[0]);
                Assert.False(G(f).Showablauf);
                Assert.False(UI.Run(() => G(f).ProgrammMenueItems[0].Checked));
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Raumrotation_dreht_den_Showraum()
        {
            // Output mode 1 is set before the form is shown, so the assertion on mode 2 below
            // comes from switching rotation on.
            var f = Starten(testversion: false, vorher: p => p.EVVOZOGlobals.Grafikausgabemodus = 1);
            try
            {
                Klick(G(f).ProgrammMenueItems[1]);
                Assert.True(G(f).Raumrotation);
                // Turning rotation on forces output mode 2. Turning it off sets mode 0 (checked
                // further down), not the earlier mode 1.
                Assert.Equal(2, G(f).Grafikausgabemodus);
                float w0 = G(f).SrD.Drehwinkel;
                // The rotation angle must drift by more than 0.01 from its start value.
                Assert.True(UI.WartenBis(() => Math.Abs(G(f).SrD.Drehwinkel - w0) > 0.01f), "Raum dreht sich nicht");
                Assert.True(Bewegt(f));
                Klick(G(f).KontextMenueItems[1]);
                Assert.False(G(f).Raumrotation);
                Assert.Equal(0, G(f).Grafikausgabemodus);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Testversion_sperrt_Showablauf_Raumrotation_und_Pinsel()
        {
            var f = Starten();
            try
            {
                UI.Run(() =>
                {
                    // The main menu and the submenu of program item 2 are opened before Enabled is
                    // read, giving the state a user would see.
                    f.BGlobals.HauptMenueItems[0].ShowDropDown();
                    G(f).ProgrammMenueItems[2].ShowDropDown();
                });
                Assert.False(UI.Run(() => G(f).ProgrammMenueItems[0].Enabled || G(f).ProgrammMenueItems[1].Enabled));
                Assert.False(UI.Run(() => G(f).RaumgrafikMenueItems[0].Enabled));   // no "Pinsel"
                // Clicks on the two disabled items must leave both modes off, as asserted after
                // the menus are closed.
                Klick(G(f).ProgrammMenueItems[0]);
                Klick(G(f).ProgrammMenueItems[1]);
                UI.Run(() => { G(f).ProgrammMenueItems[2].HideDropDown(); f.BGlobals.HauptMenueItems[0].HideDropDown(); });
                Assert.False(G(f).Showablauf);
                Assert.False(G(f).Raumrotation);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Raumgrafik_aus_Programm_und_Kontextmenue()
        {
            var f = Starten();
            try
            {
                Anhalten(f);                                                        // the base bitmap is read only while the worker rests
                // A point 3 px inside the left wall at half the room height, where the room
                // graphic draws.
                int x = G(f).KugelRect.X + 3, y = G(f).KugelRect.Y + G(f).KugelRect.Height / 2;   // left wall
                Color vorher = UI.Run(() => f.BGlobals.BasisBitmap.GetPixel(x, y));
                // Item index 4 sets Raumgrafik to 4 and checks the same entry in both menus.
                Klick(G(f).RaumgrafikMenueItems[4]);
                Assert.Equal(4, G(f).Raumgrafik);
                Assert.True(UI.Run(() => G(f).RaumgrafikMenueItems[4].Checked && G(f).RaumgrafikKontextMenueItems[4].Checked));
                Assert.True(UI.WartenBis(() => G(f).Showraum_zeichnen == 0 && !f.BGlobals.Pause_Aussetzen));   // W2: the redraw is handed on
                UI.Warten(300);
                // After the redraw the sampled wall pixel must have a different colour.
                Assert.NotEqual(vorher, UI.Run(() => f.BGlobals.BasisBitmap.GetPixel(x, y)));
                // Choosing index 1 from the context menu sets Raumgrafik 1 and unchecks entry 4 in
                // the program menu.
                Klick(G(f).RaumgrafikKontextMenueItems[1]);
                Assert.Equal(1, G(f).Raumgrafik);
                Assert.False(UI.Run(() => G(f).RaumgrafikMenueItems[4].Checked));
                // Anhalten paused the program, so it is resumed to check that the balls still
                // move.
                f.BGlobals.Pause = false;
                Assert.True(Bewegt(f));
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Ihre_Position_Fahrstuhl_bewegt_den_Zuschauer()
        {
            var f = Starten(testversion: false);
            try
            {
                Klick(G(f).ProgrammMenueItems[0]);                                  // Showablauf
                // Menu index 2 gives Positionsmodus 3. Here the mode number is the index plus one,
                // and context index 4 likewise gives 5.
                Klick(G(f).ZuschauerpositionMenueItems[2]);
                Assert.Equal(3, G(f).Positionsmodus);
                Assert.True(UI.Run(() => G(f).ZuschauerpositionMenueItems[2].Checked && G(f).ZuschauerpositionKontextMenueItems[2].Checked));
                int z0 = G(f).SrD.ZuschauerPos.Z;
                // In this mode the viewer's Z coordinate must change on its own.
                Assert.True(UI.WartenBis(() => G(f).SrD.ZuschauerPos.Z != z0), "Fahrstuhl fährt nicht");
                Klick(G(f).ZuschauerpositionKontextMenueItems[4]);
                Assert.Equal(5, G(f).Positionsmodus);
                Assert.False(UI.Run(() => G(f).ZuschauerpositionMenueItems[2].Checked));
                Assert.True(Bewegt(f));
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Dialog_oeffnen_schliessen_und_wieder_oeffnen()
        {
            var f = Starten();
            try
            {
                // Program item 4 opens the dialog. Its reference is kept to compare with the
                // second dialog.
                Klick(G(f).ProgrammMenueItems[4]);
                Assert.True(UI.WartenBis(() => f.PPMobile_Dialog != null && f.PPMobile_Dialog.Visible));
                var d = f.PPMobile_Dialog;
                // menu changes show in the open dialog, standalone too
                Klick(G(f).RaumgrafikMenueItems[4]);
                // The private radio button is read by reflection. It must be checked after
                // Raumgrafik 4 is chosen from the menu while the dialog is open.
                var linien = (RadioButton)typeof(PPMOBILE_DIALOG).GetField("RGkeineRadioButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d);
                Assert.True(UI.Run(() => linien.Checked), "Dialog zeigt die Raumgrafik nicht");
                UI.Run(() => d.Close());
                // Closing the dialog sets the form's dialog reference back to null, so a new one
                // can open.
                Assert.True(UI.WartenBis(() => f.PPMobile_Dialog == null));
                Klick(G(f).KontextMenueItems[4]);
                Assert.True(UI.WartenBis(() => f.PPMobile_Dialog != null && f.PPMobile_Dialog.Visible));
                // Reopening through the context menu creates a new dialog instance.
                Assert.NotSame(d, f.PPMobile_Dialog);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Beenden_schliesst_und_schreibt_die_Initdatei()
        {
            var f = Starten();
            // Program item 5 quits. There is no finally here because the click itself closes the
            // form.
            Klick(G(f).ProgrammMenueItems[5]);
            Assert.True(UI.WartenBis(() => f.IsDisposed || !f.Visible));
            Assert.True(File.Exists(Initdatei));
            // The init file has a fixed length of 1800 bytes.
            Assert.Equal(1800L, new FileInfo(Initdatei).Length);
        }

        [Fact]
        public void Einstellungen_bleiben_ueber_einen_Neustart()
        {
            var f = Starten();
            Klick(G(f).RaumgrafikMenueItems[4]);
            Klick(G(f).ZuschauerpositionMenueItems[1]);
            // Speed and output mode are written directly, without the menu, and must still survive
            // the restart.
            G(f).Kugel_v = 7;
            G(f).Grafikausgabemodus = 1;
            // Closing the form writes the init file, and behalten keeps it for the second start.
            Schliessen(f);
            f = Starten(behalten: true);
            try
            {
                Assert.Equal(4, G(f).Raumgrafik);
                // Menu index 1 is read back as Positionsmodus 2.
                Assert.Equal(2, G(f).Positionsmodus);
                Assert.Equal(7, G(f).Kugel_v);
                Assert.Equal(1, G(f).Grafikausgabemodus);
                Assert.True(UI.Run(() => G(f).RaumgrafikMenueItems[4].Checked));
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Reaktionsspiel_Blocker_und_Spielstand()
        {
            var f = Starten(testversion: false);
            try
            {
                UI.Run(() =>
                {
                    // Turns the blocker on, recomputes the sizes, and calls the right mouse button
                    // handler with a null argument, all on the UI thread.
                    G(f).Mit_Blocker = true;
                    f.EVVOZOProcs.Groessen();
                    f.EVVOZOProcs.RMausTaste(null);
                });
                // Waits until at least one ball runs and Kugel_Hoch has reached at least 1.
                Assert.True(UI.WartenBis(() => f.PPMobile.EVVOZOKgVw.Kugel_Anz >= 1 && f.PPMobile.Kugel_Hoch >= 1));
                // the blocker follows the mouse inside the room
                var kr = G(f).KugelRect;
                var ziel = new Point(kr.X + 10, kr.Y + 10);
                // The real cursor is moved to the room point converted to screen coordinates
                // through FormPanel. Blocker_Pos must then equal that point in panel coordinates.
                UI.Run(() => Cursor.Position = f.BGlobals.FormPanel.PointToScreen(ziel));
                Assert.True(UI.WartenBis(() => G(f).Blocker_Pos == ziel), "Blocker folgt der Maus nicht: " + G(f).Blocker_Pos);
                // balls that reach the front wall beside the blocker are out
                var erste = f.PPMobile.EVVOZOKgVw.First;
                UI.Run(() =>                                    // away from the blocker, straight to the front wall
                {
                    // Position and velocity are rewritten between ThreadSynchroStart and
                    // ThreadSynchroEnde. With X and Y velocity 0 and Z at -1, the ball runs
                    // straight along Z from the room's centre, away from the blocker near the
                    // top-left corner.
                    f.ThreadSynchroStart();
                    erste.Pos.X = kr.X + kr.Width / 2; erste.Pos.Y = kr.Y + kr.Height / 2;
                    erste.Bb_v.X = erste.Bb_v.Y = 0; erste.Bb_v.Z = -1;
                    f.ThreadSynchroEnde();
                });
                Assert.True(UI.WartenBis(() =>
                {
                    // Walks the ball list through Next. The wait succeeds once the moved ball is
                    // no longer in the list, within 15 s.
                    for (var k = f.PPMobile.EVVOZOKgVw.First; k != null; k = k.Next) if (k == erste) return false;
                    return true;
                }, 15000), "kein Ball ist aus");
                // Kugel_Hoch must not be below the number of balls still running.
                Assert.True(f.PPMobile.Kugel_Hoch >= f.PPMobile.EVVOZOKgVw.Kugel_Anz);
            }
            finally { UI.Run(() => Cursor.Clip = Rectangle.Empty); Schliessen(f); }
        }

        [Fact]
        public void Tasten_Ziffern_Pfeile_Pause_und_Leertaste()
        {
            var f = Starten();
            try
            {
                // Key 1 sets the smallest size factor to get a baseline for Kugel_d_min.
                UI.Run(() => f.EVVOZOProcs.Tastatur(new KeyEventArgs(Keys.D1)));
                int klein = G(f).Kugel_d_min;
                UI.Run(() => f.EVVOZOProcs.Tastatur(new KeyEventArgs(Keys.D5)));
                // Key 5 sets KgGrFaktor to 5, and Kugel_d_min must grow at once.
                Assert.Equal(5, G(f).KgGrFaktor);
                Assert.True(G(f).Kugel_d_min > klein, "Ballgröße unverändert");       // W13: the size is applied at once
                // Waits until the balls are rebuilt with the new size: a positive Kugel_d_Decke
                // and EVVOZO_Init back at 0.
                Assert.True(UI.WartenBis(() => f.PPMobile.EVVOZOKgVw?.First?.Kugel_d_Decke > 0 && G(f).EVVOZO_Init == 0));

                // The cursor position is read back after setting it, so the comparison starts from
                // where the system actually placed it.
                var c0 = UI.Run(() => { Cursor.Position = new Point(300, 300); return Cursor.Position; });
                UI.Run(() => f.EVVOZOProcs.Tastatur(new KeyEventArgs(Keys.Right)));
                // The right arrow moves the cursor right by BlGr.X pixels.
                Assert.Equal(c0.X + G(f).BlGr.X, UI.Run(() => Cursor.Position.X));

                UI.Run(() => f.EVVOZOProcs.Tastatur(new KeyEventArgs(Keys.Pause)));
                Assert.True(f.BGlobals.Pause);
                // Pause is reset directly so that the Space key must set it again by itself.
                f.BGlobals.Pause = false;
                UI.Run(() => f.EVVOZOProcs.Tastatur(new KeyEventArgs(Keys.Space)));
                Assert.True(f.BGlobals.Pause);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Mausrad_aendert_Raumgroesse_oder_Fahrstuhltempo()
        {
            var f = Starten(testversion: false);
            try
            {
                // OnMouseWheel is not public, so it is invoked through reflection with a synthetic
                // event.
                var rad = typeof(PERPETUUM_MOBILE).GetMethod("OnMouseWheel", BindingFlags.NonPublic | BindingFlags.Instance);
                int breite = G(f).KugelRect.Width;
                // A delta of -120, one notch, sets Raumfaktor.X to 1 and makes the room narrower
                // than before.
                UI.Run(() => rad.Invoke(f, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120) }));
                Assert.Equal(1, G(f).Raumfaktor.X);
                Assert.True(G(f).KugelRect.Width < breite);
                Assert.True(Bewegt(f));

                Klick(G(f).ProgrammMenueItems[0]);                                  // Showablauf
                Klick(G(f).ZuschauerpositionMenueItems[2]);                         // Fahrstuhl
                int v = G(f).CursorPos_Diff;
                // In lift mode (Showablauf plus Fahrstuhl) a +120 notch raises CursorPos_Diff by
                // 30 and leaves the room factor at 1.
                UI.Run(() => rad.Invoke(f, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120) }));
                Assert.Equal(v + 30, G(f).CursorPos_Diff);
                Assert.Equal(1, G(f).Raumfaktor.X);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Laden_und_Speichern_von_evvozo_Dateien()
        {
            // A test-only file in its own folder. It is deleted first so the save must create it.
            string datei = Path.Combine(Dateiordner(), "evvozo_test.evvozo");
            File.Delete(datei);
            var f = Starten(testversion: false);
            try
            {
                // UI.Dialog answers the program's file dialog by typing this path.
                UI.Dialog = d => Dateidialog(d, datei);
                G(f).Kugel_v = 9;
                bool fehler = true;
                // false saves. fehler starts as true so that the assertion shows the call cleared
                // it.
                UI.Run(() => f.EVVOZOProcs.EVVOZO_Datei(false, ref fehler));
                Assert.False(fehler);
                Assert.Contains("[Perpetuum mobile]", File.ReadAllText(datei));
                // Kugel_v is written under the key Ball_v.
                Assert.Contains("Ball_v=9", File.ReadAllText(datei));
                G(f).Kugel_v = 2;
                // true loads, and must bring back the saved 9 over the 2 set in between.
                UI.Run(() => f.EVVOZOProcs.EVVOZO_Datei(true, ref fehler));
                Assert.False(fehler);
                Assert.Equal(9, G(f).Kugel_v);
                // After loading, the status bar shows the file name without its folder.
                Assert.Equal("evvozo_test.evvozo", UI.Run(() => f.BGlobals.StBar.Panels[0].Text));
                // Loading rebuilds the balls. EVVOZO_Init returning to 0 marks the rebuild as done
                // before movement is checked.
                Assert.True(UI.WartenBis(() => G(f).EVVOZO_Init == 0));
                Assert.True(Bewegt(f));
            }
            finally { UI.Dialog = null; Schliessen(f); }
        }

        /// <summary>A folder of its own for the *.evvozo files of the tests (the file dialog lists it).</summary>
        static string Dateiordner() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "evvozo_tests")).FullName;

        /// <summary>Answers the program's Open/Save file dialog (Mono's dialog form) as a user would: file name typed, Open/Save pressed.</summary>
        static bool Dateidialog(Form d, string datei)
        {
            // Reads the dialog form's private owner field. Returns false when the form has no such
            // field or its owner is not a FileDialog.
            var fd = d.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(d) as FileDialog;
            if (fd == null) return false;
            // Local helper that reads a private FileDialog field by name and casts it.
            T Feld<T>(string n) => (T)typeof(FileDialog).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fd);
            Feld<ComboBox>("fileNameComboBox").Text = datei;
            // Pressing the button confirms the typed name as a user would.
            Feld<Button>("openSaveButton").PerformClick();
            return true;
        }

        [Fact]
        public void Klang_ueber_DirectSound_und_das_Ersatzgeraet()
        {
            var f = Starten();
            try
            {
                var ds = G(f).DSound;
                // DS_Ausg turning true shows that the sound theme is loaded. Then every entry in
                // Klaenge must be non-null.
                Assert.True(UI.WartenBis(() => ds.DS_Ausg), "Klangthema nicht geladen");
                Assert.All(ds.Klaenge, s => Assert.NotNull(s));
                // a wall hit places its 3D sound at the ball
                Assert.True(UI.WartenBis(() => ds.RefDS3DBuffer.Concat(ds.RefDS3DBackbuffer).Any(b => b != null && (b.Position.X != 0 || b.Position.Y != 0 || b.Position.Z != 0)), 10000),
                            "kein Klang gespielt");
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Sensoren_Beschleunigung_und_Umgebungslicht()
        {
            // Both sensor objects are installed before Starten so the program's sensor setup can
            // find them. finally removes them again.
            var a = new Accelerometer();
            var l = new LightSensor();
            Accelerometer.Installieren(a);
            LightSensor.Installieren(l);
            var f = Starten(testversion: false);
            try
            {
                Assert.True(UI.Run(() => f.BSSensor_Init()));
                G(f).Bbw_BSSensor = true;
                // The reading (0.5, -0.25, 0) is scaled by a quarter of the room size, with Y
                // sign-flipped. For a room 800 wide, X becomes 0.5 × 800 / 4 = 100.
                a.Melden(0.5, -0.25, 0);
                Assert.Equal(0.5f * G(f).KugelRect.Width / 4f, G(f).Ballbewegung.X, 3);
                Assert.Equal(0.25f * G(f).KugelRect.Height / 4f, G(f).Ballbewegung.Y, 3);
                Assert.True(Bewegt(f));

                Assert.True(UI.Run(() => f.Lichtsensor_Init()));
                UI.Run(() => l.Melden(400f));
                // A reading of 400 lux becomes Umgebungslichtwert, and the flag for a new value is
                // cleared once the lighting is redrawn.
                Assert.True(UI.WartenBis(() => G(f).Umgebungslichtwert == 400));
                Assert.True(UI.WartenBis(() => !G(f).neuer_Umgebungslichtwert), "Raumbeleuchtung nicht neu gezeichnet");
                // A step of 5 lux is below the 10 lux threshold, so the stored value stays at 400.
                UI.Run(() => l.Melden(405f));                                        // less than 10 lux: no change
                Assert.Equal(400, G(f).Umgebungslichtwert);
            }
            finally
            {
                // The sensors are released through the program before the installed objects are
                // removed.
                UI.Run(() => { f.BSSensor_Exit(); f.Lichtsensor_Exit(); });
                Accelerometer.Installieren(null);
                LightSensor.Installieren(null);
                Schliessen(f);
            }
        }

        [Fact]
        public void Infobox_mit_Logo_und_Links()
        {
            var f = Starten();
            Form box = null;
            string links = null;
            try
            {
                UI.Dialog = d =>
                {
                    // Only the about box is handled. Any other form returns false and is left
                    // alone.
                    if (!(d is ABOUTBOX ab)) return false;
                    box = ab;
                    var ll = ab.textBoxDescription.Controls.OfType<LinkLabel>().Single();
                    // Collects the link count and each LinkData into one string, for example
                    // "2:a|b", so a single assertion checks count and order.
                    links = ll.Links.Count + ":" + string.Join("|", ll.Links.Cast<LinkLabel.Link>().Select(k => k.LinkData));
                    d.Close();
                    return true;
                };
                // The help menu is the last main item. The info entry is found by its image index
                // 3.
                var hilfe = f.BGlobals.HauptMenueItems.Last();
                var info = UI.Run(() => hilfe.DropDownItems.OfType<ToolStripMenuItem>().First(m => m.ImageIndex == 3));
                Klick(info);
                Assert.True(UI.WartenBis(() => links != null));
                // Three links are expected, in this order.
                Assert.Equal("3:https://www.spielwerk.example|https://www.spielwerk.example/PC-Spiele-NetV6|https://www.spielwerk.example/Entwicklung", links);
            }
            finally { UI.Dialog = null; Schliessen(f); }
        }

        // ------------------------------------------------------------------ rules

        /// <summary>Runs the program with one ball, paused, and hands the ball to the test.</summary>
        static PPMKUGEL Einzelball(PERPETUUM_MOBILE f)
        {
            // The facts using this helper start with Kugelmax = 1, and Next being null confirms
            // there is only one ball.
            Anhalten(f);
            var k = f.PPMobile.EVVOZOKgVw.First;
            Assert.Null(k.Next);
            // Rotation, impulsive speed and new movement requests are switched off, and the
            // impulse factor is fixed at 1. A step in Daten then depends only on the values a test
            // sets.
            G(f).Raumrotation = false;
            G(f).Kv_impulsiv = false;
            G(f).neue_Ballbewegung = false;
            k.KgZsImpulsiv = 1f;
            return k;
        }

        static void Setzen(PPMKUGEL k, int x, int y, int z, float vx, float vy, float vz)
        {
            // Writes position, velocity and its length. For velocity (3, 4, 0) the length is 5.
            k.Pos = new BASIS_GLOBALS.Point3D(x, y, z);
            k.Bb_v = new BASIS_GLOBALS.PointF3D { X = vx, Y = vy, Z = vz };
            k.Bb_v_Betrag = (float)Math.Sqrt(vx * vx + vy * vy + vz * vz);
        }

        [Fact]
        public void Ballbewegung_Schritt_Waende_und_Schwerkraft()
        {
            var f = Starten(vorher: p => p.EVVOZOGlobals.Kugelmax = 1);
            try
            {
                // A gravity factor of 40 must show up as a Schwerkraftbasis of 0.2 once
                // EVVOZO_AKNeu is handled.
                G(f).EVVOZOSchwerkraftfaktor = 40;
                G(f).EVVOZO_AKNeu = true;
                Assert.True(UI.WartenBis(() => f.PPMobile.Schwerkraftbasis == 0.2f));      // W3: the factor reaches the movement
                var k = Einzelball(f);
                var kr = G(f).KugelRect;
                // The centre of the room at half its depth, far from every wall.
                int mx = kr.X + kr.Width / 2, my = kr.Y + kr.Height / 2, mz = G(f).Raumtiefe.Y / 2;

                // one step: Kugelweg * Kugel_v along the direction
                G(f).Mit_Schwerkraft = false;
                G(f).Kugel_v = 12;
                Setzen(k, mx, my, mz, 1, 0, 0);
                k.Daten(true);
                // One step moves X by Kugelweg × 12, with ±1 for rounding. If Kugelweg is 2.5, X
                // grows by 29 to 31.
                Assert.InRange(k.Pos.X - mx, (int)(f.PPMobile.Kugelweg * 12) - 1, (int)(f.PPMobile.Kugelweg * 12) + 1);
                Assert.Equal(my, k.Pos.Y);
                Assert.Equal(mz, k.Pos.Z);
                Assert.Equal(0, k.Wand);

                // the right wall turns the ball back and stops it at the wall
                Setzen(k, kr.Right - k.Kugel_d_Decke - 1, my, mz, 1, 0, 0);
                k.Daten(true);
                Assert.Equal(2, k.Wand);
                Assert.True(k.Bb_v.X < 0);
                Assert.True(k.Pos.X + k.Kugel_d_Decke <= kr.Right);

                // the floor too (y grows downwards)
                Setzen(k, mx, kr.Bottom - k.Kugel_d_Decke - 1, mz, 0, 1, 0);
                k.Daten(true);
                Assert.Equal(4, k.Wand);
                Assert.True(k.Bb_v.Y < 0);

                // gravity pulls a horizontal ball down, more the longer it falls
                G(f).Mit_Schwerkraft = true;
                Setzen(k, mx, my, mz, 1, 0, 0);
                // Sk_Startzeit_Init starts the fall timer. Each later step resets the velocity to
                // horizontal, so the Y velocity comes only from the elapsed fall time.
                k.Sk_Startzeit_Init = true;
                k.Daten(true);
                System.Threading.Thread.Sleep(300);
                Setzen(k, mx, my, mz, 1, 0, 0);
                k.Daten(true);
                float y1 = k.Bb_v.Y;
                Assert.True(y1 > 0, "keine Schwerkraft");
                System.Threading.Thread.Sleep(300);
                Setzen(k, mx, my, mz, 1, 0, 0);
                k.Daten(true);
                // After another 300 ms the downward velocity must be larger than after the first.
                Assert.True(k.Bb_v.Y > y1, "Fall wird nicht schneller");

                // without gravity the direction stays
                G(f).Mit_Schwerkraft = false;
                // Without gravity a horizontal ball keeps a Y velocity of exactly 0.
                Setzen(k, mx, my, mz, 1, 0, 0);
                System.Threading.Thread.Sleep(50);
                k.Daten(true);
                Assert.Equal(0f, k.Bb_v.Y);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Dynamische_Geschwindigkeit_aendert_den_Kugelweg()
        {
            var f = Starten();
            try
            {
                // The dynamic setting is switched on. Sampling Kugelweg every 100 ms for 2 s must
                // give more than 3 distinct values.
                G(f).Kv_dynamisch = 256 + 2;                                        // exponentiell
                G(f).EVVOZO_AKNeu = true;
                var wege = new System.Collections.Generic.HashSet<float>();
                for (int i = 0; i < 20; i++) { wege.Add(f.PPMobile.Kugelweg); UI.Warten(100); }
                Assert.True(wege.Count > 3, "Kugelweg bleibt gleich");
                G(f).Kv_dynamisch = 2;                                              // off
                G(f).EVVOZO_AKNeu = true;
                UI.Warten(300);
                float w = f.PPMobile.Kugelweg;
                // With dynamics off, Kugelweg equals SpfGrmin × 0.5 / EVVOZO_Aufruf_Anz. For
                // SpfGrmin 20 and 5 calls, that is 2.
                Assert.Equal(G(f).SpfGrmin * 0.5f / f.PPMobile.EVVOZO_Aufruf_Anz, w, 3);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Zusammenstoss_zweier_Baelle_elastisch_Masse_gleich_Durchmesser()
        {
            var f = Starten(vorher: p => p.EVVOZOGlobals.Kugelmax = 1);
            try
            {
                var k = Einzelball(f);
                var zsst = f.PPMobile.EVVOZOKgVw.EVVOZOKgZsst;
                // The second ball B is built directly on the UI thread, outside the running list,
                // and handed to Getroffen as the only candidate.
                var b = UI.Run(() => new PPMKUGEL(f.BGlobals, G(f), f.PPMobile.EVVOZOKgVw, k, false, 0, 40, 40));
                var getroffen = new PPMKUGEL[G(f).PPMKGGETROFFENMAX];

                foreach (int db in new[] { 40, 80 })
                {
                    // ball A (diameter 40) at x 430..470 moving +x by 50; ball B 30 px ahead moving -x
                    b.Kugel_d_Decke = db;
                    // B's centre stays on A's path axis whatever its diameter: for db 40 B sits at
                    // (500, 300, 400), for db 80 at (500, 280, 420).
                    Setzen(b, 500, 300 + (40 - db) / 2, 400 + (db - 40) / 2, -1, 0, 0);
                    var pos = new BASIS_GLOBALS.Point3D(430, 300, 400);
                    var r = new BASIS_GLOBALS.Point3D(50, 0, 0);
                    var v = new BASIS_GLOBALS.PointF3D { X = 1 };
                    float betrag = 1f, impulsiv = 1f;
                    PPMKUGEL vorher = null;
                    Array.Clear(getroffen, 0, getroffen.Length);
                    getroffen[0] = b;
                    // Getroffen moves ball A (diameter 40) along r and changes r, v, betrag and
                    // B's velocity in place.
                    zsst.Getroffen(getroffen, 40, ref pos, ref r, ref v, ref betrag, ref impulsiv, 10, ref vorher);

                    // A starts at 430 and B at 500, so the 70 px gap minus A's 40 px leaves about
                    // 30 px to contact.
                    Assert.InRange(r.X, 28, 31);                                    // brought up to the contact
                    Assert.Equal(0, r.Y);
                    float m1 = 40, m2 = db;                                         // e = 1, mass = diameter
                    // Equal masses swap velocities: v.X = -1 and B = 1. For db 80, v.X = (-160 -
                    // 40) / 120 ≈ -1.667 and B = (80 - 40) / 120 ≈ 0.333.
                    Assert.Equal((-2 * m2 + (m1 - m2)) / (m1 + m2), v.X, 3);
                    Assert.Equal((2 * m1 + (m1 - m2)) / (m1 + m2), b.Bb_v.X, 3);
                    Assert.Equal(0f, v.Y, 3);
                    Assert.Equal(Math.Abs(v.X), betrag, 3);
                }

                // a ball beside the path is not hit
                Setzen(b, 500, 400, 400, -1, 0, 0);
                var p2 = new BASIS_GLOBALS.Point3D(430, 300, 400);
                var r2 = new BASIS_GLOBALS.Point3D(50, 0, 0);
                var v2 = new BASIS_GLOBALS.PointF3D { X = 1 };
                float b2 = 1f, i2 = 1f;
                PPMKUGEL vor2 = null;
                Array.Clear(getroffen, 0, getroffen.Length);
                getroffen[0] = b;
                zsst.Getroffen(getroffen, 40, ref p2, ref r2, ref v2, ref b2, ref i2, 10, ref vor2);
                Assert.Equal(50, r2.X);
                Assert.Equal(1f, v2.X);
                Assert.Null(getroffen[0]);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Evvozo_Datei_Hin_und_zurueck()
        {
            string datei = Path.Combine(Dateiordner(), "evvozo_rund.evvozo");
            File.Delete(datei);
            var f = Starten(testversion: false);
            try
            {
                UI.Dialog = d => Dateidialog(d, datei);
                bool fehler = false;
                UI.Run(() =>
                {
                    // Every value is set on the UI thread before saving, including combinations
                    // that the menus would change, such as mode 1 with rotation on.
                    G(f).Raumrotation = true;
                    G(f).Grafikausgabemodus = 1;                                    // W10: kept although the room rotates
                    G(f).Ballbewegung = new BASIS_GLOBALS.PointF3D { X = 1.5f, Y = -2.25f, Z = 0.5f };   // W14: decimals
                    G(f).Raumgrafik = 4;
                    G(f).Positionsmodus = 3;
                    G(f).EVVOZOSchwerkraftfaktor = 17;
                    G(f).Kv_dynamisch = 256 + 3;
                    G(f).Objekt_Art = 5;
                    G(f).Klang3D = false;
                    f.EVVOZOProcs.EVVOZO_Datei(false, ref fehler);
                });
                Assert.False(fehler);
                // Decimals are written with a point.
                Assert.Contains("Ballbewegung_Y=-2.25", File.ReadAllText(datei));
                // Different values are set before loading, so each assertion shows the value came
                // from the file.
                UI.Run(() =>
                {
                    G(f).Raumrotation = false;
                    G(f).Grafikausgabemodus = 0;
                    G(f).Ballbewegung = new BASIS_GLOBALS.PointF3D();
                    G(f).Raumgrafik = 0;
                    G(f).Positionsmodus = 1;
                    G(f).EVVOZOSchwerkraftfaktor = 3;
                    G(f).Kv_dynamisch = 1;
                    G(f).Objekt_Art = 7;
                    G(f).Klang3D = true;
                    f.EVVOZOProcs.EVVOZO_Datei(true, ref fehler);
                });
                Assert.False(fehler);
                Assert.True(G(f).Raumrotation);
                Assert.Equal(1, G(f).Grafikausgabemodus);
                Assert.Equal(1.5f, G(f).Ballbewegung.X);
                Assert.Equal(-2.25f, G(f).Ballbewegung.Y);
                Assert.Equal(0.5f, G(f).Ballbewegung.Z);
                Assert.Equal(4, G(f).Raumgrafik);
                Assert.Equal(3, G(f).Positionsmodus);
                Assert.Equal(17, G(f).EVVOZOSchwerkraftfaktor);
                Assert.Equal(256 + 3, G(f).Kv_dynamisch);
                Assert.Equal(5, G(f).Objekt_Art);
                Assert.False(G(f).Klang3D);

                // a file without the keys gives the defaults; an old integer direction still reads
                File.WriteAllText(datei, "[Perpetuum mobile]\r\nBallbewegung_X=3\r\n");
                UI.Run(() => f.EVVOZOProcs.EVVOZO_Datei(true, ref fehler));
                Assert.Equal(3f, G(f).Ballbewegung.X);
                Assert.Equal(0f, G(f).Ballbewegung.Y);
                Assert.Equal(2, G(f).Grafikausgabemodus);
                Assert.Equal(3, G(f).Kugel_v);
            }
            finally { UI.Dialog = null; Schliessen(f); }
        }

        [Fact]
        public void Initdatei_Hin_und_zurueck()
        {
            var f = Starten(testversion: false);
            // Setup is outside the try because the next step closes the form anyway to write the
            // init file.
            UI.Run(() =>
            {
                G(f).Raumrotation = true;
                G(f).Grafikausgabemodus = 1;                                        // W10
                G(f).Ballbewegung = new BASIS_GLOBALS.PointF3D { X = 0.75f, Y = -3f, Z = 2f };
                G(f).Raumgrafik = 1;
                G(f).Positionsmodus = 4;
                G(f).Kugel_v = 11;
                G(f).Kv_dynamisch = 256 + 4;
                G(f).Objekt_Art = 2;
                G(f).Klangthema = 5;
                G(f).Raumumdrehungen = 9;
            });
            Schliessen(f);
            // The file keeps its 1800 bytes whatever values it holds.
            Assert.Equal(1800L, new FileInfo(Initdatei).Length);
            f = Starten(testversion: false, behalten: true);
            try
            {
                Assert.True(G(f).Raumrotation);
                Assert.Equal(1, G(f).Grafikausgabemodus);
                Assert.Equal(0.75f, G(f).Ballbewegung.X);
                Assert.Equal(-3f, G(f).Ballbewegung.Y);
                Assert.Equal(1, G(f).Raumgrafik);
                Assert.Equal(4, G(f).Positionsmodus);
                Assert.Equal(11, G(f).Kugel_v);
                Assert.Equal(256 + 4, G(f).Kv_dynamisch);
                Assert.Equal(2, G(f).Objekt_Art);
                Assert.Equal(5, G(f).Klangthema);
                Assert.Equal(9, G(f).Raumumdrehungen);
                // Kugel_v 40 is written on close. On the next start it is outside the accepted
                // range and is read back as 3.
                G(f).Kugel_v = 40;                                                  // out of range: falls back on reading
            }
            finally { Schliessen(f); }
            f = Starten(behalten: true);
            try { Assert.Equal(3, G(f).Kugel_v); }
            finally { Schliessen(f); }
        }
    }
}
