/*
 * Drives the BLOCKER_EBENEN form end to end. Starten shows a form and waits until balls, a wall
 * and the paused state exist with no player or high-score dialog open. Each test then works the
 * menus, dialogs, mouse and keyboard handlers, and closes the form in a finally block through
 * Schliessen. Private fields and protected handlers are reached by reflection through Feld and
 * Aufruf. Modal dialogs go to the shared UI.Dialog callback, which Schliessen sets back to null.
 * The later tests call Mauertest and the ball sorting directly to check wall layout, rebounds and
 * scoring with worked numbers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BLE;
using Windows.Devices.Sensors;
using Xunit;
using zenraTra;
using Point3D = zenraTra.BASIS_GLOBALS.Point3D;
using PointF3D = zenraTra.BASIS_GLOBALS.PointF3D;

namespace Theater.Tests
{
    /// <summary>Blocker Show (BLE): die Aufgaben des Programms, gestartet wie aus BLOCKER_EBENEN_MAINCLASS.</summary>
    public class BleTests
    {
        /// <summary>
        /// Public and non-public instance members, so Feld and Aufruf also find private fields and
        /// protected handlers such as OnMouseMove. Static members are not found with these flags.
        /// </summary>
        const BindingFlags Alle = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// The settings folder next to the executable; Dateien_loeschen and the restart test work
        /// on the BLE files in it.
        /// </summary>
        static string Ordner => Path.Combine(Application.StartupPath, "Init_Daten");

        /// <summary>
        /// Reads an instance field by name and casts it. A misspelt name makes GetField return
        /// null, and the call then throws NullReferenceException; a wrong T throws
        /// InvalidCastException.
        /// </summary>
        static T Feld<T>(object o, string name) => (T)o.GetType().GetField(name, Alle).GetValue(o);
        /// <summary>
        /// The method is looked up on the given type t, not on o's runtime type. This lets a
        /// protected base handler such as Control.OnKeyDown run on the derived form. Overloaded
        /// names throw AmbiguousMatchException.
        /// </summary>
        static object Aufruf(object o, Type t, string name, params object[] a) => t.GetMethod(name, Alle).Invoke(o, a);

        static void Dateien_loeschen()
        {
            // Deletes every file in the folder whose name starts with BLE, so the next close has
            // to write settings, player names and high scores afresh.
            foreach (var d in Directory.GetFiles(Ordner, "BLE*")) File.Delete(d);
        }

        /// <summary>Startet Blocker Show ohne Theater und wartet auf die erste Mauer (neue Mauern beginnen mit Pause).</summary>
        static BLOCKER_EBENEN Starten(bool Testversion = true)
        {
            // TESTVERSION is set before Show, so the form's startup already runs in the requested
            // mode.
            var f = UI.Run(() => { var p = new BLOCKER_EBENEN(); p.BGlobals.TESTVERSION = Testversion; p.Show(); return p; });
            // Waits up to 20 seconds. Both dialog flags must also be false, so tests begin with
            // neither the player-name nor the high-score dialog showing.
            Assert.True(UI.WartenBis(() => f.BLEbenen?.Kugelverw != null && f.BLEbenen.Mauer != null && f.BGlobals.Pause
                && !f.BLEGlobals.MitspielerDialogAnzeige && !f.BLEGlobals.BestenlisteDialogAnzeige, 20000), "keine Mauer");
            // A short pause after the first wall appears, before the test starts acting on it.
            UI.Warten(300);
            return f;
        }

        static void Laufen(BLOCKER_EBENEN f)
        {
            // The first program menu item toggles the pause. It is clicked only while paused, so a
            // game that is already running is not stopped again.
            UI.Run(() => { if (f.BGlobals.Pause) f.BGlobals.ProgrammMenueItems[0].PerformClick(); });
            // Confirms that the click really left the paused state.
            Assert.False(UI.Run(() => f.BGlobals.Pause));
        }

        static void Schliessen(BLOCKER_EBENEN f)
        {
            // Clears the test's dialog callback before closing, so dialogs raised during shutdown
            // no longer reach it.
            UI.Dialog = null;
            // The IsDisposed check covers tests that have already closed the form themselves, such
            // as the one that clicks the quit item.
            UI.Run(() => { if (!f.IsDisposed) f.Close(); });
            UI.Warten(200);
        }

        // ---------------------------------------------------------------- Aufgaben

        [Fact]
        public void Spiel_startet_mit_Mauer_36_und_der_Ball_fliegt()
        {
            var f = Starten();
            try
            {
                // A fresh start in the test version opens at wall index 36, with a linked stone
                // list holding more than ten stones.
                Assert.Equal(36, f.BLEGlobals.Mauer_Index);
                Assert.NotNull(f.BLEbenen.Mauer.First);
                Assert.True(f.BLEbenen.Gesamt_StAnz > 10);
                var k = f.BLEbenen.Kugelverw.First;
                var Start = k.Pos;
                Laufen(f);
                // Passes once the first ball's position differs from the recorded one, or once the
                // ball manager's first ball is a different object. Either shows the game loop is
                // advancing.
                Assert.True(UI.WartenBis(() => !k.Pos.Equals(Start) || f.BLEbenen.Kugelverw.First != k, 5000), "Ball fliegt nicht");
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Blocker_folgt_der_Maus_und_den_Pfeiltasten()
        {
            var f = Starten();
            try
            {
                Laufen(f);
                // A target five pixels inside the top-left corner of the ball area, in panel
                // coordinates.
                var Ziel = UI.Run(() => new System.Drawing.Point(f.BLEGlobals.KugelRect.Left + 5, f.BLEGlobals.KugelRect.Top + 5));
                // Calls the protected OnMouseMove of the panel directly, so no real mouse input is
                // needed.
                UI.Run(() => Aufruf(f.BGlobals.FormPanel, typeof(Control), "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, Ziel.X, Ziel.Y, 0)));
                Assert.Equal(Ziel.X, f.BLEGlobals.Blocker_Pos.X);
                // The blocker's Y is the mouse Y plus the menu height. For example, mouse Y 45
                // with a 24-pixel menu gives a blocker Y of 69.
                Assert.Equal(Ziel.Y + f.BLEGlobals.BasisMenueHeight, f.BLEGlobals.Blocker_Pos.Y);

                // Moves the real cursor to form client point (100, 100) and records the resulting
                // screen position as the baseline.
                var Vorher = UI.Run(() => { Cursor.Position = f.PointToScreen(new System.Drawing.Point(100, 100)); return Cursor.Position; });
                UI.Run(() => Aufruf(f, typeof(Control), "OnKeyDown", new KeyEventArgs(Keys.Right)));
                // The right arrow moves the cursor one blocker width (BlGr.X) to the right.
                Assert.Equal(Vorher.X + f.BLEGlobals.BlGr.X, UI.Run(() => Cursor.Position.X));
                UI.Run(() => Aufruf(f, typeof(Control), "OnKeyDown", new KeyEventArgs(Keys.Up | Keys.Control)));
                // Ctrl+Up moves the cursor up by a quarter of the blocker width, using integer
                // division. A width of 50 gives a step of 12.
                Assert.Equal(Vorher.Y - f.BLEGlobals.BlGr.X / 4, UI.Run(() => Cursor.Position.Y));
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Verlorener_Ball_beendet_das_Spiel_mit_der_Bestenliste()
        {
            var f = Starten();
            var Dialoge = new List<string>();
            try
            {
                // Collects the type names of all dialogs and returns false, as the other callbacks
                // do for dialogs they leave alone. The list is locked because WartenBis reads it
                // while the callback adds to it.
                UI.Dialog = d => { lock (Dialoge) Dialoge.Add(d.GetType().Name); return false; };
                var k = f.BLEbenen.Kugelverw.First;
                // One attempt left, with 50 points, so losing this ball ends the game.
                f.BLEGlobals.Mitspieler.Versuche[0] = 1;
                f.BLEGlobals.Mitspieler.Gesamt_Punkte[0] = 50;
                // Velocity points straight along negative Z with magnitude 1, set in both Bb_v and
                // Bb_v_Betrag.
                k.Bb_v = new PointF3D { Z = -1 };               // geradewegs nach vorn, der Blocker steht unten
                k.Bb_v_Betrag = 1;
                Laufen(f);
                Assert.True(UI.WartenBis(() => { lock (Dialoge) return Dialoge.Contains("BESTENLISTE_DIALOG"); }, 10000), "keine Bestenliste");
                // After the high-score list, the player's points return to 0 and the attempts to
                // 3.
                Assert.True(UI.WartenBis(() => f.BLEGlobals.Mitspieler.Gesamt_Punkte[0] == 0, 5000));
                Assert.Equal(3, f.BLEGlobals.Mitspieler.Versuche[0]);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Abgeraeumte_Mauer_fuehrt_zur_naechsten_Mauer()
        {
            // Full version, so the wall sequence is not held by the test-version limits.
            var f = Starten(false);
            try
            {
                // Blanks player names 2 to 6 (indices 1 to 5), leaving only the first player.
                for (int i = 1; i < 6; i++) f.BLEGlobals.Mitspieler.MitspNamen[i] = "";   // nur ein Spieler: jede Mauer ist seine
                var Mauer = f.BLEbenen.Mauer;
                int Index = f.BLEGlobals.Mauer_Index;
                // Counts every stone as removed, so the running game sees a cleared wall.
                f.BLEbenen.Gesamt_EntfSt = f.BLEbenen.Gesamt_StAnz;
                Laufen(f);
                Assert.True(UI.WartenBis(() => f.BLEbenen.Mauer != Mauer, 10000), "keine neue Mauer");
                // Wall indices run from 1 to 50 and wrap around. Index 36 becomes 37, and index 50
                // becomes 50 % 50 + 1 = 1.
                Assert.Equal(Index % 50 + 1, f.BLEGlobals.Mauer_Index);
                // A newly built wall starts paused.
                Assert.True(UI.WartenBis(() => f.BGlobals.Pause, 3000));
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Programmmenue_stellt_Spielstufe_Raumgrafik_Klang_und_Zuhoerer_ein()
        {
            var f = Starten(false);
            try
            {
                // Each menu click must both store the value and check the clicked item.
                UI.Run(() => f.BLEGlobals.SpielstufeMenueItems[4].PerformClick());
                Assert.Equal(4, f.BLEGlobals.Spielstufe);
                Assert.True(f.BLEGlobals.SpielstufeMenueItems[4].Checked);
                UI.Run(() => f.BLEGlobals.RaumgrafikMenueItems[2].PerformClick());
                Assert.Equal(2, f.BLEGlobals.Raumgrafik);
                UI.Run(() => f.BLEGlobals.RaumgrafikMenueItems[3].PerformClick());   // "durchsichtig": Bildschirmfoto hinter dem Fenster
                Assert.Equal(3, f.BLEGlobals.Raumgrafik);
                Assert.True(UI.Run(() => f.Visible));
                UI.Run(() => f.BLEGlobals.KlangthemaMenueItems[2].PerformClick());
                // Sound-theme items are not numbered like the themes. Item 2 selects theme 3 and
                // turns on sound output with every sound loaded, while item 8 selects theme 0 and
                // turns output off.
                Assert.Equal(3, f.BLEGlobals.Klangthema);
                Assert.True(f.BLEGlobals.DSound.DS_Ausg);
                Assert.All(f.BLEGlobals.DSound.Klaenge, s => Assert.NotNull(s));
                UI.Run(() => f.BLEGlobals.KlangthemaMenueItems[8].PerformClick());
                Assert.Equal(0, f.BLEGlobals.Klangthema);
                Assert.False(f.BLEGlobals.DSound.DS_Ausg);
                UI.Run(() => f.BLEGlobals.ZuschauerpositionMenueItems[3].PerformClick());
                // Position menu item 3 selects mode 5.
                Assert.Equal(5, f.BLEGlobals.Positionsmodus);
                // Kontextmenü: dieselben Untermenüs
                UI.Run(() => f.BLEGlobals.SpielstufeKontextMenueItems[1].PerformClick());
                // The context-menu copy of the level items sets the same field as the main menu.
                Assert.Equal(1, f.BLEGlobals.Spielstufe);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Testversion_bleibt_bei_Pinsel_und_Blocker_Klangthema()
        {
            var f = Starten();
            try
            {
                // Opens and closes the drop-downs of items 1 and 2, so their opening handlers run
                // and set which sub-items are enabled.
                UI.Run(() => { f.BLEGlobals.ProgrammMenueItems[1].ShowDropDown(); f.BLEGlobals.ProgrammMenueItems[1].HideDropDown(); });
                UI.Run(() => { f.BLEGlobals.ProgrammMenueItems[2].ShowDropDown(); f.BLEGlobals.ProgrammMenueItems[2].HideDropDown(); });
                // In the test version, room graphic 2 and sound theme 3 (item 2) are disabled.
                Assert.False(f.BLEGlobals.RaumgrafikMenueItems[2].Enabled);
                Assert.False(f.BLEGlobals.KlangthemaMenueItems[2].Enabled);
                // Writes the disabled values directly, bypassing the menus.
                f.BLEGlobals.Raumgrafik = 2;
                f.BLEGlobals.Klangthema = 3;
                UI.Run(() => f.BLEGlobals.SpielstufeMenueItems[0].PerformClick());
                UI.Run(() => f.BLEGlobals.ProgrammMenueItems[0].PerformClick());
                // After a level change and resuming the game, the test version has reset room
                // graphic to 0 and sound theme to 1.
                Assert.Equal(0, f.BLEGlobals.Raumgrafik);
                Assert.Equal(1, f.BLEGlobals.Klangthema);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Dialog_mit_Strg_D_und_Beenden_schliesst()
        {
            var f = Starten();
            try
            {
                // Item 4 opens the dialog and carries the Ctrl+D shortcut; item 5, which ends the
                // program, has no shortcut.
                Assert.Equal(Keys.Control | Keys.D, f.BLEGlobals.ProgrammMenueItems[4].ShortcutKeys);
                Assert.Equal(Keys.None, f.BLEGlobals.ProgrammMenueItems[5].ShortcutKeys);
                UI.Run(() => f.BLEGlobals.ProgrammMenueItems[4].PerformClick());
                Assert.NotNull(f.BLEbenen_Dialog);
                Assert.True(UI.Run(() => f.BLEbenen_Dialog.Visible));
                UI.Run(() => f.BLEGlobals.ProgrammMenueItems[5].PerformClick());
                // The quit item disposes the form; Schliessen then skips Close.
                Assert.True(UI.WartenBis(() => f.IsDisposed, 5000));
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Dialogseiten_aendern_das_laufende_Spiel()
        {
            var f = Starten(false);
            try
            {
                UI.Run(() => f.BLEGlobals.ProgrammMenueItems[4].PerformClick());
                var d = f.BLEbenen_Dialog;
                // The dialog's private tab control; the tabs are selected by index from here on.
                var Seiten = Feld<TabControl>(d, "tabControl1");
                UI.Run(() => Seiten.SelectedIndex = 0);
                UI.Run(() => Feld<RadioButton>(d, "AM_Bildschirm_RadioButton").PerformClick());
                // The screen radio button sets graphics output mode 1.
                Assert.Equal(1, f.BLEGlobals.Grafikausgabemodus);
                UI.Run(() => Seiten.SelectedIndex = 1);
                // Short waits after switching tabs, before the controls on the new page are used.
                UI.Warten(200);
                // Setting the scroll bar value alone updates the running game's ball speed.
                UI.Run(() => Feld<ScrollBar>(d, "Ballbewegung_ScrollBar").Value = 5);
                Assert.Equal(5, f.BLEGlobals.Kugel_v);
                UI.Run(() => Seiten.SelectedIndex = 3);
                UI.Warten(200);
                int Art = f.BLEGlobals.Objekt_Art;
                // Calls the check box's protected OnClick. The assertion below expects exactly the
                // Fussball bit of Objekt_Art to flip (XOR) and no other bit to change.
                UI.Run(() => Aufruf(Feld<CheckBox>(d, "Fussball_CheckBox"), typeof(CheckBox), "OnClick", EventArgs.Empty));
                Assert.Equal(Art ^ (int)BLOCKER_GLOBALS.OBJ.Fussball, f.BLEGlobals.Objekt_Art);
                UI.Run(() => Seiten.SelectedIndex = 4);
                UI.Warten(200);
                UI.Run(() => Feld<ScrollBar>(d, "Ballanzahl_ScrollBar").Value = 7);
                Assert.Equal(7, f.BLEGlobals.Kugelmax);
                var Ballanzahl = Feld<TextBox>(d, "Ballanzahl_TextBox");
                // Empties the text box, then calls the dialog's LostFocus handler directly with
                // the dialog as sender.
                UI.Run(() => { Ballanzahl.Text = ""; Aufruf(d, d.GetType(), "Ballanzahl_TextBox_LostFocus", d, EventArgs.Empty); });
                Assert.Equal(7, f.BLEGlobals.Kugelmax);                  // leeres Feld: der alte Wert bleibt
                Assert.Equal("7", Ballanzahl.Text);
                UI.Run(() => Seiten.SelectedIndex = 5);
                UI.Warten(200);
                UI.Run(() => Feld<RadioButton>(d, "Klang4_RadioButton").PerformClick());
                Assert.Equal(4, f.BLEGlobals.Klangthema);
                UI.Run(() => Feld<Button>(d, "OK").PerformClick());
                Assert.True(UI.WartenBis(() => d.IsDisposed || !d.Visible, 3000));
                // After OK, BLEDialogSeite holds the last selected page, 5.
                Assert.Equal(5, f.BLEGlobals.BLEDialogSeite);

            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Dialog_Abbrechen_stellt_die_alten_Werte_wieder_her()
        {
            var f = Starten(false);
            try
            {
                // The starting values that Abbrechen must bring back.
                int v = f.BLEGlobals.Kugel_v, Max = f.BLEGlobals.Kugelmax;
                UI.Run(() => f.BLEGlobals.ProgrammMenueItems[4].PerformClick());
                var d = f.BLEbenen_Dialog;
                var Seiten = Feld<TabControl>(d, "tabControl1");
                UI.Run(() => Seiten.SelectedIndex = 1);
                UI.Warten(200);
                // Picks a value that differs from the current one: 5, or 6 if the speed is already
                // 5.
                UI.Run(() => Feld<ScrollBar>(d, "Ballbewegung_ScrollBar").Value = v == 5 ? 6 : 5);
                UI.Run(() => Seiten.SelectedIndex = 4);
                UI.Warten(200);
                UI.Run(() => Feld<ScrollBar>(d, "Ballanzahl_ScrollBar").Value = Max == 7 ? 8 : 7);
                // The change has already reached the running game, so the cancel has something to
                // undo.
                Assert.NotEqual(v, f.BLEGlobals.Kugel_v);
                UI.Run(() => Feld<Button>(d, "Abbrechen").PerformClick());
                Assert.True(UI.WartenBis(() => d.IsDisposed || !d.Visible, 3000));
                Assert.Equal(v, f.BLEGlobals.Kugel_v);
                Assert.Equal(Max, f.BLEGlobals.Kugelmax);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Mitspielernamen_unter_zwei_Zeichen_werden_NN()
        {
            var f = Starten();
            try
            {
                // For the player-name dialog, enters a one-character first name and a
                // three-character second name, closes the dialog and returns true to mark it
                // handled.
                UI.Dialog = d =>
                {
                    if (d.GetType().Name != "MITSPIELERNAMEN_DIALOG") return false;
                    Feld<TextBox>(d, "textBox").Text = "X";
                    Feld<TextBox>(d, "textBox1").Text = "Eva";
                    d.Close();
                    return true;
                };
                UI.Run(() => f.BLEGlobals.ProgrammMenueItems[4].PerformClick());
                // Resets the label so the assertion below shows that the dialog refreshed it.
                UI.Run(() => f.BLEbenen_Dialog.Mitspielername_Label.Text = "-");
                UI.Run(() => Feld<Button>(f.BLEbenen_Dialog, "Mitspieler_Button").PerformClick());
                // Names shorter than two characters are stored as "N.N."; the three-character name
                // is kept unchanged.
                Assert.Equal("N.N.", f.BLEGlobals.Mitspieler.MitspNamen[0]);
                Assert.Equal("Eva", f.BLEGlobals.Mitspieler.MitspNamen[1]);
                Assert.Equal("N.N.", UI.Run(() => f.BLEbenen_Dialog.Mitspielername_Label.Text));   // der offene Dialog zeigt den neuen Namen
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Offener_Dialog_zeigt_den_Punktzuwachs()
        {
            var f = Starten();
            try
            {
                UI.Run(() => f.BLEGlobals.ProgrammMenueItems[4].PerformClick());
                var Dlg = f.BLEbenen_Dialog;
                var Text = UI.Run(() =>
                {
                    // The label is reset to "-" so that only a newly written number passes
                    // int.TryParse.
                    Dlg.Punktzuwachs_Label.Text = "-";
                    f.BGlobals.Pause = false;                      // eine Sekunde Spiel: zehn Aufrufe des Zeitgebers
                    for (int i = 0; i < 10; i++) f.BLEGrafik.Spielstand();
                    f.BGlobals.Pause = true;
                    return Dlg.Punktzuwachs_Label.Text;
                });
                Assert.True(int.TryParse(Text, out _), "kein Punktzuwachs: " + Text);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Bestenlisteneintrag_und_Reset()
        {
            var f = Starten();
            try
            {
                UI.Dialog = d =>
                {
                    if (d.GetType().Name != "BESTENLISTE_DIALOG") return false;
                    Feld<Button>(d, "Reset").PerformClick();
                    d.Close();
                    return true;
                };
                // An inflated top score, so the Reset button visibly changes the list.
                f.BLEProcs.Bestwerte[0] = 99999;
                // Sets the flag and shows the high-score dialog directly. The callback clicks
                // Reset, which leaves 15 entries running from 10000 at index 0 down to 100 at
                // index 14.
                UI.Run(() => { f.BLEGlobals.BestenlisteDialogAnzeige = true; f.BLEProcs.Dialogformanzeige(); });
                Assert.Equal(10000, f.BLEProcs.Bestwerte[0]);
                Assert.Equal(100, f.BLEProcs.Bestwerte[14]);

                UI.Dialog = d =>
                {
                    if (d.GetType().Name != "TEXTEINGABE_DIALOG") return false;
                    Feld<TextBox>(d, "TextBox").Text = "Hans Meister";
                    d.Close();
                    return true;
                };
                var m = f.BLEGlobals.Mitspieler;
                // Marks the player for a place at the top, with 20000 points.
                m.RangGesamt[0] = 1; m.RangHoch[0] = 16; m.Gesamt_Punkte[0] = 20000;
                // Rangliste(2, 0) inserts the score and asks for a name through the text-input
                // dialog. The callback answers it with a first and last name.
                UI.Run(() => f.BLEProcs.Rangliste(2, 0));
                Assert.Equal(20000, f.BLEProcs.Bestwerte[0]);
                Assert.Equal(10000, f.BLEProcs.Bestwerte[1]);
                // Existing entries shift down one place, so 10000 moves to index 1 and the old
                // index-13 value, 250, becomes the last entry.
                Assert.Equal(250, f.BLEProcs.Bestwerte[14]);
                // The stored list text is the points followed by the entered name.
                Assert.Equal("20000 Hans Meister", Feld<System.Collections.ArrayList>(f.BLEProcs, "Bestenliste")[0]);

                // gekürzte Datei: nach der Warnung gibt es weiter sechs Mitspielernamen
                using (var w = new BinaryWriter(File.Create(Path.Combine(Ordner, "BLE_Rangliste.bin"))))
                {
                    // Writes the 15 score strings a complete file holds, then only one name in
                    // place of six.
                    for (int i = 0; i < 15; i++) w.Write("100 N.N.");
                    w.Write("Anna");
                }
                // Rangliste(1, 0) reads the shortened file. The test expects the program to warn
                // and still end up with six player names.
                UI.Run(() => f.BLEProcs.Rangliste(1, 0));
                Assert.Equal(6, f.BLEGlobals.Mitspieler.MitspNamen.Count);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Einstellungen_Spielernamen_und_Bestenliste_ueberstehen_den_Neustart()
        {
            var f = Starten();
            Dateien_loeschen();                              // das Schließen muss sie neu schreiben
            // Level 3, plus a player name and a top score of 30000, are the values that must
            // survive the restart.
            UI.Run(() => f.BLEGlobals.SpielstufeMenueItems[3].PerformClick());
            f.BLEGlobals.Mitspieler.MitspNamen[0] = "Anna";
            var m = f.BLEGlobals.Mitspieler;
            m.RangGesamt[0] = 1; m.RangHoch[0] = 16; m.Gesamt_Punkte[0] = 30000;
            UI.Dialog = d => false;                          // Texteingabe schließen: "N.N."
            Schliessen(f);
            // Closing has written all three files again, so the new start must read them back.
            Assert.True(File.Exists(Path.Combine(Ordner, "BLE_Rangliste.bin")));
            Assert.True(File.Exists(Path.Combine(Ordner, "BLEbenen_Daten.bin")));
            Assert.True(File.Exists(Path.Combine(Ordner, "BLE_Mitspieler_1.bin")));

            f = Starten();
            try
            {
                Assert.Equal(3, f.BLEGlobals.Spielstufe);
                Assert.Equal("Anna", f.BLEGlobals.Mitspieler.MitspNamen[0]);
                Assert.Equal(30000, f.BLEProcs.Bestwerte[0]);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Mausrad_veraendert_die_Blockerhoehe_auch_vor_der_ersten_Mauer()
        {
            // A form that is created but never shown, so no wall exists yet. The wheel call only
            // has to complete without throwing.
            var g = UI.Run(() => new BLOCKER_EBENEN());
            // A delta of 120 is one notch of the wheel.
            UI.Run(() => Aufruf(g, typeof(BLOCKER_EBENEN), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120)));
            UI.Run(() => g.Dispose());

            var f = Starten();
            try
            {
                // Enables the variable blocker height, which the wheel changes.
                f.BLEGlobals.BH_Faktor_Variabel = true;
                int Tiefe = f.BLEGlobals.Blocker_Raumtiefe;
                UI.Run(() => Aufruf(f, typeof(BLOCKER_EBENEN), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120)));
                Assert.NotEqual(Tiefe, f.BLEGlobals.Blocker_Raumtiefe);
                // The blocker's Z is the room depth minus the blocker depth. For example, 1000 −
                // 200 gives a Z of 800.
                Assert.Equal(f.BLEGlobals.Raumtiefe.Y - f.BLEGlobals.Blocker_Raumtiefe, f.BLEGlobals.Blocker_Pos.Z);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Beschleunigungssensor_bewegt_den_Blocker()
        {
            // The sensor is installed before Starten, so the program finds it when it starts; the
            // finally block removes it again.
            var Sensor = new Accelerometer();
            Accelerometer.Installieren(Sensor);
            var f = Starten();
            try
            {
                UI.Run(() => f.BLEGlobals.ProgrammMenueItems[4].PerformClick());
                var d = f.BLEbenen_Dialog;
                UI.Run(() => Feld<TabControl>(d, "tabControl1").SelectedIndex = 2);
                UI.Warten(200);
                // Ticking the sensor box in the dialog turns on BSSensor and registers a receiver
                // on the sensor.
                UI.Run(() => Aufruf(Feld<CheckBox>(d, "BSSensor_CheckBox"), typeof(CheckBox), "OnClick", EventArgs.Empty));
                Assert.True(f.BLEGlobals.BSSensor);
                Assert.True(Sensor.HatEmpfaenger);
                Laufen(f);
                // Puts the cursor just inside the top-left of the ball area, leaving room to move
                // right.
                UI.Run(() => Cursor.Position = f.BGlobals.FormPanel.PointToScreen(new System.Drawing.Point(f.BLEGlobals.KugelRect.Left + 2, f.BLEGlobals.KugelRect.Top + 2)));
                int x = UI.Run(() => f.BGlobals.FormPanel.PointToClient(Cursor.Position).X);
                // A reading of 0.5 on the first axis must move the cursor right within three
                // seconds.
                Sensor.Melden(0.5, 0, 0);
                Assert.True(UI.WartenBis(() => f.BGlobals.FormPanel.PointToClient(Cursor.Position).X > x, 3000), "Sensor bewegt nichts");
            }
            finally { Schliessen(f); Accelerometer.Installieren(null); }
        }

        [Fact]
        public void Ueber_zeigt_Logo_und_Link_auf_die_Adresse_im_Text()
        {
            var f = Starten();
            try
            {
                LinkLabel Link = null;
                System.Drawing.Image Logo = null;
                UI.Dialog = d =>
                {
                    // Handles only the about box, keeping its first link label and its logo image
                    // for the assertions below.
                    if (!(d is ABOUTBOX a)) return false;
                    Link = a.textBoxDescription.Controls.OfType<LinkLabel>().First();
                    Logo = a.logoPictureBox.Image;
                    d.Close();
                    return true;
                };
                UI.Run(() => f.BGlobals.HilfeMenueItems[3].PerformClick());
                Assert.NotNull(Logo);
                // The first link range must start where the expected text occurs in the label, and
                // no link range may start at a negative position.
                Assert.Equal(Link.Text.IndexOf("www.gameshop.example"), Link.Links[0].Start);
                Assert.All(Link.Links.Cast<LinkLabel.Link>(), l => Assert.True(l.Start >= 0));
            }
            finally { Schliessen(f); }
        }

        // ---------------------------------------------------------------- Regeln

        [Fact]
        public void Mauern_1_bis_50_liegen_im_Raum_und_sind_verkettet()
        {
            var f = Starten();
            try
            {
                var g = f.BLEGlobals;
                // The only allowed hit counts for a stone.
                var Haerten = new[] { 1, 2, 4, 5, 6, 17 };
                for (int i = 1; i <= BLOCKER_GLOBALS.STALANZ; i++)
                {
                    // Builds walls 1 to STALANZ independently of the running game. The "is var"
                    // pattern returns the new wall together with its out stone count as a tuple.
                    var m = UI.Run(() => new BLEMAUER(f.BGlobals, g, g.KugelRect, g.Raumtiefe, f.BLEbenen.SteinGrMult, 1f, i, out int n) is var x ? (x, n) : default);
                    int Anz = 0;
                    BLESTEIN Vorher = null;
                    // Walks the list forward while keeping the previous stone, so both the back
                    // links and the ordering can be checked.
                    for (var s = m.x.First; s != null; Vorher = s, s = s.Next, Anz++)
                    {
                        Assert.Same(Vorher, s.Prev);
                        Assert.Contains(s.StTrefferAnz, Haerten);
                        // The stone's X and Y lie inside the ball area, and its right edge stays
                        // within it.
                        Assert.True(g.KugelRect.Contains(s.StPos.X, s.StPos.Y) && s.StPos.X + s.StGr.X <= g.KugelRect.Right, "Mauer " + i);
                        // The stone lies within the room depth, and its front face (StPos.Z −
                        // StGr.Z) is beyond the blocker.
                        Assert.True(s.StPos.Z <= g.Raumtiefe.Y && s.StPos.Z - s.StGr.Z > g.Blocker_Pos.Z, "Mauer " + i);
                        // Stones run from back to front, so each stone's Z is no greater than the
                        // one before it.
                        if (Vorher != null) Assert.True(s.StPos.Z <= Vorher.StPos.Z);   // von hinten nach vorn
                    }
                    Assert.True(Anz > 0);
                    // The count reported by the constructor equals the length of the list.
                    Assert.Equal(m.n, Anz);
                }
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Mauertest_kuerzt_spiegelt_wertet_und_entfernt_den_Stein()
        {
            var f = Starten();
            try
            {
                UI.Run(() =>
                {
                    var Mauer = f.BLEbenen.Mauer;
                    var St = Mauer.First;
                    // The stone is hit as many times as it has hit points, so the last hit removes
                    // it.
                    int Treffer = St.StTrefferAnz, Punkte = 0, EntfSt = 0, Stein = 0, Wand = 3;
                    // A point one unit inside the stone's X and Y, and two units in front of its
                    // front face.
                    var Pos = new Point3D(St.StPos.X + 1, St.StPos.Y + 1, St.StPos.Z - St.StGr.Z - 2);
                    var Ueberquert = new BLESTEIN[3];
                    bool Sk = false;
                    for (int i = 1; i <= Treffer; i++)
                    {
                        // Each pass starts with a fresh step of 6 toward the stone and a unit
                        // velocity toward it.
                        var R = new Point3D(0, 0, 6);
                        var v = new PointF3D { Z = 1 };
                        var Gradz = new Point3D();
                        Mauer.Mauertest(Pos, 4, ref R, ref v, ref Gradz, ref Sk, ref Punkte, ref EntfSt, ref Stein, ref Wand, Ueberquert);
                        // The step of 6 is cut to the distance of 2 left before the front face.
                        Assert.Equal(2, R.Z);                    // bis zur Berührung gekürzt
                        Assert.Equal(-1f, v.Z);                  // an der Vorderseite gespiegelt
                        Assert.Equal(1, Gradz.Z);
                        Assert.True(Sk);
                        // Stein is 1 after each ordinary hit, and −Treffer on the hit that removes
                        // the stone.
                        Assert.Equal(i < Treffer ? 1 : -Treffer, Stein);
                    }
                    // The total is Treffer − 1 plus 10 × Treffer. For a stone with two hits that
                    // is 1 + 20 = 21.
                    Assert.Equal(Treffer - 1 + 10 * Treffer, Punkte);
                    Assert.Equal(1, EntfSt);
                    // The removed first stone is unlinked, and its successor becomes the new head
                    // with no back link.
                    Assert.NotSame(St, Mauer.First);
                    Assert.Null(Mauer.First.Prev);

                    // daneben: keine Berührung, nichts gekürzt
                    var R2 = new Point3D(0, 0, 6);
                    var v2 = new PointF3D { Z = 1 };
                    var G2 = new Point3D();
                    // A point near the bottom-right of the ball area, just beyond the blocker,
                    // where no stone is touched.
                    var Weit = new Point3D(f.BLEGlobals.KugelRect.Right - 5, f.BLEGlobals.KugelRect.Bottom - 5, f.BLEGlobals.Blocker_Pos.Z + 10);
                    Mauer.Mauertest(Weit, 4, ref R2, ref v2, ref G2, ref Sk, ref Punkte, ref EntfSt, ref Stein, ref Wand, Ueberquert);
                    Assert.Equal(0, Stein);
                    Assert.Equal(6, R2.Z);
                    Assert.Equal(1f, v2.Z);
                });
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Stein_unter_zwei_Kugeln_steht_einmal_in_der_Ausgabeliste()
        {
            var f = Starten();
            try
            {
                UI.Run(() =>
                {
                    var kv = f.BLEbenen.Kugelverw;
                    var St = f.BLEbenen.Mauer.First;
                    var Letzte = kv.First;
                    while (Letzte.Next != null) Letzte = Letzte.Next;
                    // Appends a second ball after the last one and raises the ball count to match.
                    Letzte.Next = new BLEKUGEL(f.BGlobals, f.BLEGlobals, kv, kv.First, false, 0, kv.Kugel_d_Decke_max, kv.Kugel_d_Decke_max);
                    kv.Kugel_Anz++;
                    for (var k = kv.First; k != null; k = k.Next)
                    {
                        // Every ball is put at the stone's depth, plus its distance to the
                        // ceiling, and drawn one pixel inside the stone's screen position, so all
                        // balls overlap the same stone.
                        k.Pos.Z = St.StPos.Z + k.Kugel_d_Decke;
                        k.GrafikPos = new System.Drawing.Point(St.GrafikStPos.X + 1, St.GrafikStPos.Y + 1);
                        k.Dm = 2;
                    }
                    // Room for every ball, every remaining stone and one spare slot.
                    var Liste = new object[kv.Kugel_Anz + f.BLEbenen.Gesamt_StAnz - f.BLEbenen.Gesamt_EntfSt + 1];
                    var a = new object[] { Liste, 0 };
                    // Sortieren takes the list and an index by reference; after the call, a[1]
                    // holds the last used index.
                    Aufruf(kv, typeof(BLEKUGELVERW), "Sortieren", a);
                    var Ausgabe = Liste.Take((int)a[1] + 1).ToList();
                    // The output holds both balls and the shared stone once; with two balls that
                    // is 3 entries, all distinct.
                    Assert.Equal(kv.Kugel_Anz + 1, Ausgabe.Count);
                    Assert.Single(Ausgabe, o => o == St);
                    Assert.Equal(Ausgabe.Count, Ausgabe.Distinct().Count());
                });
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Kugel_in_einem_Stein_durchquert_ihn_ohne_Abprall()
        {
            var f = Starten();
            try
            {
                UI.Run(() =>
                {
                    var Mauer = f.BLEbenen.Mauer;
                    var St = Mauer.First;
                    int Punkte = 0, EntfSt = 0, Stein = 0, Wand = 0;
                    bool Sk = false;
                    var Ueberquert = new BLESTEIN[3];
                    // A point one unit inside the stone, moving in the negative Z direction with a
                    // step of −3.
                    var Pos = new Point3D(St.StPos.X + 1, St.StPos.Y + 1, St.StPos.Z - 1);
                    var R = new Point3D(0, 0, -3);
                    var v = new PointF3D { Z = -1 };
                    var G = new Point3D();
                    Mauer.Mauertest(Pos, 2, ref R, ref v, ref G, ref Sk, ref Punkte, ref EntfSt, ref Stein, ref Wand, Ueberquert);
                    // The stone is recorded as being crossed. The step stays −3 and no hit is
                    // counted, so the ball does not bounce.
                    Assert.Same(St, Ueberquert[0]);
                    Assert.Equal(-3, R.Z);
                    Assert.Equal(0, Stein);
                    // draußen wird der Stein wieder freigegeben
                    var Draussen = new Point3D(St.StPos.X + 1, St.StPos.Y + 1, St.StPos.Z - St.StGr.Z - 10);
                    Mauer.Mauertest(Draussen, 2, ref R, ref v, ref G, ref Sk, ref Punkte, ref EntfSt, ref Stein, ref Wand, Ueberquert);
                    Assert.Null(Ueberquert[0]);
                });
            }
            finally { Schliessen(f); }
        }
    }
}
