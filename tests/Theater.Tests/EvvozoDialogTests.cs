/*
 * UI tests for the Perpetuum mobile settings dialog, driven as a user would drive it. Starten
 * deletes the saved settings file, starts the form with or without the test-version flag, waits
 * for the first ball and then opens the dialog through its program menu item. From there the
 * helpers find controls by name, click them by invoking OnClick, set scroll bar values, or set
 * text and call a LostFocus handler by name, and the assertions read the form's global settings.
 * Every test closes the form in finally, so the next one starts from a new form and the defaults.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using EVVOZO;
using Xunit;

namespace Theater.Tests
{
    /// <summary>
    /// Perpetuum mobile: the settings dialog as the program opens it (menu "Dialog..."), one test per page job, then its rules.
    /// </summary>
    public class EvvozoDialogTests
    {
        /// <summary>
        /// f is the form, and dlg is the dialog that the latest Oeffnen call found; after OK or
        /// Cancel that dialog is disposed, and Oeffnen must run again before any control lookup.
        /// </summary>
        PERPETUUM_MOBILE f;
        PPMOBILE_DIALOG dlg;

        /// <summary>
        /// The test-version flag is set before Show, so whatever Show starts already sees it.
        /// </summary>
        void Starten(bool testversion = true)
        {
            // each test starts from the program defaults
            System.IO.File.Delete(System.IO.Path.Combine(Application.StartupPath, "Init_Daten", "PPMobile_Daten.bin"));
            f = UI.Run(() =>
            {
                var p = new PERPETUUM_MOBILE();
                p.BGlobals.TESTVERSION = testversion;
                p.Show();
                return p;
            });
            // The failure message is built on every run, since it is an argument, and it lists the
            // state needed to tell why no first ball appeared.
            Assert.True(UI.WartenBis(() => f.PPMobile?.EVVOZOKgVw?.First != null), "the animation does not run"
                + UI.Run(() => $" PPMobile={f.PPMobile != null} KgVw={f.PPMobile?.EVVOZOKgVw != null} Init={f.EVVOZOGlobals.EVVOZO_Init} Pen={f.EVVOZOGlobals.BlackPen != null} Pause={f.BGlobals.Pause} Visible={f.Visible} Anz={f.PPMobile?.EVVOZOKgVw?.Kugel_Anz} Kugelmax={f.EVVOZOGlobals.Kugelmax} Meldungen={string.Join("|", UI.Meldungen)}"));
            Oeffnen();
        }

        void Oeffnen()
        {
            // Menu item 4 opens the dialog; the wait also requires EVVOZODialog_Init, so the tests
            // only touch controls after the dialog has finished its setup.
            UI.Run(() => f.EVVOZOGlobals.ProgrammMenueItems[4].PerformClick());
            Assert.True(UI.WartenBis(() => f.PPMobile_Dialog != null && f.PPMobile_Dialog.Visible && f.EVVOZOGlobals.EVVOZODialog_Init));
            dlg = f.PPMobile_Dialog;
            UI.Warten(300);
        }

        void Beenden()
        {
            UI.Run(() => f.Close());
        }

        /// <summary>
        /// Searches all nested containers, including tab pages, and takes the first match; an
        /// unknown name throws an index error.
        /// </summary>
        T K<T>(string name) where T : Control
        {
            return UI.Run(() => (T)dlg.Controls.Find(name, true)[0]);
        }

        void Seite(string name)
        {
            // Selecting a tab first mirrors the user's path to the controls on that page.
            UI.Run(() => K<TabControl>("tabControl1").SelectedTab = K<TabPage>(name));
        }

        /// <summary>
        /// Invoking the protected virtual OnClick by reflection runs the control's own override, so
        /// check boxes toggle and radio buttons become checked as on a mouse click, and then Click
        /// fires.
        /// </summary>
        static readonly MethodInfo OnClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);

        void Klick(string name)
        {
            var c = K<Control>(name);
            UI.Run(() => OnClick.Invoke(c, new object[] { EventArgs.Empty }));
        }

        /// <summary>
        /// Setting Value raises ValueChanged, not Scroll; a value outside Minimum to Maximum
        /// throws.
        /// </summary>
        void Wert(string scrollbar, int v)
        {
            var s = K<ScrollBar>(scrollbar);
            UI.Run(() => s.Value = v);
        }

        /// <summary>types into a text box and leaves it (the LostFocus handler of the designer)</summary>
        void Eingabe(string textbox, string text, string handler)
        {
            var t = K<TextBox>(textbox);
            UI.Run(() =>
            {
                t.Text = text;
                typeof(PPMOBILE_DIALOG).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { t, EventArgs.Empty });
            });
        }

        PPMKUGELVERW Baelle => UI.Run(() => f.PPMobile?.EVVOZOKgVw);

        /// <summary>
        /// The restart is detected by reference: a different ball manager that already has a first
        /// ball.
        /// </summary>
        bool NeuGestartet(PPMKUGELVERW alt) => UI.WartenBis(() => f.PPMobile?.EVVOZOKgVw != null && f.PPMobile.EVVOZOKgVw != alt && f.PPMobile.EVVOZOKgVw.First != null);

        // ----------------------------------------------------------- jobs, one per page

        [Fact]
        public void Programm_Seite_Ausgabemodus_und_Pause()
        {
            Starten();
            try
            {
                Seite("Programm_TabPage");
                Klick("AM_Bildschirm_RadioButton");
                // The rule is applied at once on the click, while the calls label is only updated
                // later and must be waited for.
                Assert.Equal(1, f.EVVOZOGlobals.Grafikausgabemodus);
                Assert.True(UI.WartenBis(() => f.BGlobals.AufrufFilterAnz > 0 && K<Label>("AufrufeLabel").Text == f.BGlobals.AufrufFilterAnz.ToString()), "calls per second");
                Klick("PauseButton");
                Assert.True(UI.WartenBis(() => f.BGlobals.Pause));
            }
            finally { Beenden(); }
        }

        [Fact]
        public void Basis_Seite_Tempo_und_Schwerkraft()
        {
            Starten();
            try
            {
                Seite("Basis_TabPage");
                Wert("Ballbewegung_ScrollBar", 7);
                Assert.Equal(7, f.EVVOZOGlobals.Kugel_v);
                Assert.Equal("7", K<TextBox>("Ballbewegung_TextBox").Text);
                // After the settings file is deleted gravity is on, so one click turns it off.
                Klick("Schwerkraft_CheckBox");
                Assert.False(f.EVVOZOGlobals.Mit_Schwerkraft);
                Klick("Raummitte_RadioButton");
                Assert.True(UI.WartenBis(() => f.EVVOZOGlobals.Positionsmodus == 2));
            }
            finally { Beenden(); }
        }

        [Fact]
        public void Basis2_Seite_Ballanordnung_startet_die_Baelle_neu()
        {
            Starten();
            try
            {
                Seite("Basis2_TabPage");
                // Changing the ball arrangement must replace the ball manager, not change it in
                // place.
                var alt = Baelle;
                Klick("BA_waagerecht_RadioButton");
                Assert.Equal(2, f.EVVOZOGlobals.Ballanordnung);
                Assert.True(NeuGestartet(alt));
                Wert("Schwerkraft_ScrollBar", 2);
                Assert.Equal(2, f.EVVOZOGlobals.EVVOZOSchwerkraftfaktor);
            }
            finally { Beenden(); }
        }

        [Fact]
        public void Grafik_Seite_Objekte_und_Raumgrafik()
        {
            Starten();
            try
            {
                Seite("Grafik_TabPage");
                var alt = Baelle;
                Klick("Fussball_CheckBox");
                Assert.Equal(6, f.EVVOZOGlobals.Objekt_Art);
                Assert.True(NeuGestartet(alt));
                Klick("RGkeineRadioButton");
                Assert.True(UI.WartenBis(() => f.EVVOZOGlobals.Raumgrafik == 4));
            }
            finally { Beenden(); }
        }

        [Fact]
        public void Grafik2_Seite_Ballanzahl_Ballgroesse_Raumgroesse_Rotation()
        {
            Starten();
            try
            {
                Seite("Grafik2_TabPage");
                // Kugelmax changes at once, while the number of live balls follows later.
                Wert("Ballanzahl_ScrollBar", 2);
                Assert.Equal(2, f.EVVOZOGlobals.Kugelmax);
                Assert.True(UI.WartenBis(() => f.PPMobile.EVVOZOKgVw.Kugel_Anz == 2));

                var alt = Baelle;
                int d = f.EVVOZOGlobals.Kugel_d_min;
                // Size factor 1 must shrink the smallest ball diameter and restart the balls.
                Wert("Ballgroesse_ScrollBar", 1);
                Assert.Equal(1, f.EVVOZOGlobals.KgGrFaktor);
                Assert.True(f.EVVOZOGlobals.Kugel_d_min < d, "ball size");
                Assert.True(NeuGestartet(alt));

                Wert("Raumgroesse_X_ScrollBar", 3);
                Assert.Equal(3, f.EVVOZOGlobals.Raumfaktor.X);
                // X factor 3 gives a room width of 3 × 192 = 576, and the text box is rewritten to
                // match.
                Assert.Equal(3 * 192, f.EVVOZOGlobals.KugelRect.Width);
                Assert.Equal("3", K<TextBox>("Raumgroesse_X_TextBox").Text);

                Wert("Rotation_ScrollBar", 9);
                Assert.Equal(9, f.EVVOZOGlobals.Rotation);
                // Rotation 9 must reach the first ball as 9 × 1.571 = 14.139, compared exactly as
                // a float.
                Assert.True(UI.WartenBis(() => f.PPMobile.EVVOZOKgVw.First.RfBasisbetrag == 9 * 1.571f), "ball rotation");
            }
            finally { Beenden(); }
        }

        [Fact]
        public void Klang_Seite_Klangthema_und_3D()
        {
            Starten();
            try
            {
                Seite("Klang_TabPage");
                // Theme 1 is the default, and choosing "off" must stop both DirectSound and plain
                // sound output.
                Assert.True(K<RadioButton>("Klang1_RadioButton").Checked);
                Klick("Klang_aus_RadioButton");
                Assert.Equal(0, f.EVVOZOGlobals.Klangthema);
                Assert.False(f.EVVOZOGlobals.DSound.DS_Ausg || f.EVVOZOGlobals.DSound.Sound_Ausg);
                Klick("Klang2_RadioButton");
                Assert.Equal(2, f.EVVOZOGlobals.Klangthema);
                Assert.True(f.EVVOZOGlobals.DSound.DS_Ausg || f.EVVOZOGlobals.DSound.Sound_Ausg);
                Klick("Klang3D_CheckBox");
                Assert.Equal(K<CheckBox>("Klang3D_CheckBox").Checked, f.EVVOZOGlobals.Klang3D);
            }
            finally { Beenden(); }
        }

        // ----------------------------------------------------------- rules

        [Fact]
        public void Testversion_begrenzt_Ballanzahl_und_Klangthemen()
        {
            Starten(true);
            try
            {
                // In the test version the ball count ends at 3, themes from 4 up and room rotation
                // are disabled, and typed input above the limit is clamped to 3 with the box
                // rewritten.
                Assert.Equal(3, K<ScrollBar>("Ballanzahl_ScrollBar").Maximum);
                Assert.False(K<RadioButton>("Klang4_RadioButton").Enabled);
                Assert.True(K<RadioButton>("Klang3_RadioButton").Enabled);
                Assert.False(K<CheckBox>("Raumrotation_checkBox").Enabled);
                Eingabe("Ballanzahl_TextBox", "5", "Ballanzahl_TextBox_LostFocus");
                Assert.Equal(3, f.EVVOZOGlobals.Kugelmax);
                Assert.Equal("3", K<TextBox>("Ballanzahl_TextBox").Text);
            }
            finally { Beenden(); }

            // The second session in the same test shows the full limits: 100 balls and theme 14
            // enabled.
            Starten(false);
            try
            {
                Assert.Equal(100, K<ScrollBar>("Ballanzahl_ScrollBar").Maximum);
                Assert.True(K<RadioButton>("Klang14_RadioButton").Enabled);
            }
            finally { Beenden(); }
        }

        [Fact]
        public void Falsche_Eingaben_behalten_den_alten_Wert()
        {
            Starten();
            try
            {
                // The defaults here are size factor 2, room Z factor 2 and rotation 4; 26, 0 and
                // "x" are each rejected, and the old value is written back into the box.
                Eingabe("Ballgroesse_TextBox", "26", "Ballgroesse_TextBox_LostFocus");
                Assert.Equal(2, f.EVVOZOGlobals.KgGrFaktor);
                Assert.Equal("2", K<TextBox>("Ballgroesse_TextBox").Text);
                Eingabe("Raumgroesse_Z_TextBox", "0", "Raumgroesse_TextBox_LostFocus");
                Assert.Equal("2", K<TextBox>("Raumgroesse_Z_TextBox").Text);
                Eingabe("Rotation_TextBox", "x", "Rotation_TextBox_LostFocus");
                Assert.Equal(4, f.EVVOZOGlobals.Rotation);
                Assert.Equal("4", K<TextBox>("Rotation_TextBox").Text);

                // Both room size boxes share one handler; a valid Y of 4 gives a height of 4 × 200
                // = 800, while rotation 150 is still rejected.
                Eingabe("Raumgroesse_Y_TextBox", "4", "Raumgroesse_TextBox_LostFocus");
                Assert.Equal(4 * 200, f.EVVOZOGlobals.KugelRect.Height);
                Eingabe("Rotation_TextBox", "150", "Rotation_TextBox_LostFocus");
                Assert.Equal(4, f.EVVOZOGlobals.Rotation);
            }
            finally { Beenden(); }
        }

        [Fact]
        public void Rotation_bei_Raumrotation_stellt_die_Raumumdrehungen()
        {
            Starten(false);
            try
            {
                Seite("Grafik2_TabPage");
                // With room rotation on, the rotation scroll bar sets the number of room turns,
                // and the ball rotation keeps its value of 4.
                Klick("Raumrotation_checkBox");
                Assert.True(f.EVVOZOGlobals.Raumrotation);
                Wert("Rotation_ScrollBar", 6);
                Assert.Equal(6, f.EVVOZOGlobals.Raumumdrehungen);
                Assert.Equal(4, f.EVVOZOGlobals.Rotation);
            }
            finally { Beenden(); }
        }

        [Fact]
        public void Sprachwechsel_erreicht_den_offenen_Dialog()
        {
            Starten();
            try
            {
                // Menu item 1 selects language 2, and the dialog texts are then read from row 1 of
                // the text tables.
                UI.Run(() => f.BGlobals.SpracheMenueItems[1].PerformClick());
                Assert.Equal(2, f.BGlobals.User_Language);
                Assert.True(UI.WartenBis(() => K<TabPage>("Klang_TabPage").Text == dlg.EVVOZODlgTexte.Dialogtexte[1, 6]
                    && K<Button>("Abbrechen").Text == dlg.EVVOZODlgTexte.Buttontexte[1, 1, 0]), "dialog in English");
            }
            finally
            {
                // Switching back to the first language before closing keeps the change from
                // carrying into later tests.
                UI.Run(() => f.BGlobals.SpracheMenueItems[0].PerformClick());
                Beenden();
            }
        }

        [Fact]
        public void OK_behaelt_und_Abbrechen_stellt_alles_zurueck()
        {
            Starten(false);
            try
            {
                Klick("AM_Bildschirm_RadioButton");
                Seite("Grafik_TabPage");
                Klick("OK");
                Assert.True(UI.WartenBis(() => f.PPMobile_Dialog == null && dlg.IsDisposed), "OK closes the dialog");
                Assert.Equal(1, f.EVVOZOGlobals.Grafikausgabemodus);
                // OK stores the selected page index, 3 for the graphics page, and the next Oeffnen
                // shows that page again.
                Assert.Equal(3, f.EVVOZOGlobals.EVVOZODialogSeite);

                Oeffnen();
                Assert.Same(K<TabPage>("Grafik_TabPage"), K<TabControl>("tabControl1").SelectedTab);
                // These three changes are made after the reopen and must all be undone by Cancel,
                // including reloading sound theme 1.
                Klick("AM_Bitmap_RadioButton");
                Wert("Ballanzahl_ScrollBar", 1);
                Klick("Klang_aus_RadioButton");
                Assert.Equal(0, f.EVVOZOGlobals.Klangthema);
                Klick("Abbrechen");
                Assert.True(UI.WartenBis(() => f.PPMobile_Dialog == null && dlg.IsDisposed), "Cancel closes the dialog");
                Assert.Equal(1, f.EVVOZOGlobals.Grafikausgabemodus);
                Assert.Equal(3, f.EVVOZOGlobals.Kugelmax);
                Assert.Equal(1, f.EVVOZOGlobals.Klangthema);
                Assert.True(f.EVVOZOGlobals.DSound.DS_Ausg || f.EVVOZOGlobals.DSound.Sound_Ausg, "sound theme reloaded");
            }
            finally { Beenden(); }
        }

        [Fact]
        public void Sensoren_ueber_die_Basis_ein_und_aus()
        {
            Starten(false);
            try
            {
                // The expected message is row User_Language − 1, column 4 of the message table;
                // the message list is cleared under its lock so that only messages from this test
                // count.
                string meldung = EVVOZO_TEXTE.MessageBoxTexte[f.BGlobals.User_Language - 1, 4];
                lock (UI.Meldungen) UI.Meldungen.Clear();
                Seite("Basis2_TabPage");
                // With no acceleration sensor installed, checking the box falls back to the
                // simulator and shows the message; a second click turns both sensor and simulator
                // off.
                Klick("BWR_BSSensor_CheckBox");
                Assert.True(f.EVVOZOGlobals.Bbw_BSSimulator, "without sensor: simulator");
                Assert.True(UI.WartenBis(() => { lock (UI.Meldungen) return UI.Meldungen.Exists(m => m.Contains(meldung)); }), "message: no sensor");
                Klick("BWR_BSSensor_CheckBox");
                Assert.False(f.EVVOZOGlobals.Bbw_BSSensor || f.EVVOZOGlobals.Bbw_BSSimulator);

                var bs = new Windows.Devices.Sensors.Accelerometer();
                var ls = new Windows.Devices.Sensors.LightSensor();
                Windows.Devices.Sensors.Accelerometer.Installieren(bs);
                Windows.Devices.Sensors.LightSensor.Installieren(ls);
                try
                {
                    Klick("BWR_BSSensor_CheckBox");
                    Assert.True(bs.HatEmpfaenger);
                    // A reading of (1, 0, 0) must set the ball direction X to a quarter of the
                    // room width, and the direction text box must show it.
                    bs.Melden(1, 0, 0);
                    Assert.Equal(f.EVVOZOGlobals.KugelRect.Width / 4f, f.EVVOZOGlobals.Ballbewegung.X);
                    Assert.True(UI.WartenBis(() => K<TextBox>("BWR_X_TextBox").Text == f.EVVOZOGlobals.Ballbewegung.X.ToString()), "direction shown");
                    Klick("BWR_BSSensor_CheckBox");
                    Assert.False(bs.HatEmpfaenger);

                    Seite("Grafik_TabPage");
                    Klick("Umgebungslicht_CheckBox");
                    Assert.True(f.EVVOZOGlobals.Lichtsensor_aktiv);
                    Assert.True(ls.HatEmpfaenger);
                    // A light reading of 500 must arrive as Umgebungslichtwert 500, and unchecking
                    // must detach the receiver again.
                    ls.Melden(500);
                    Assert.True(UI.WartenBis(() => f.EVVOZOGlobals.Umgebungslichtwert == 500));
                    Klick("Umgebungslicht_CheckBox");
                    Assert.False(ls.HatEmpfaenger);
                }
                finally
                {
                    Windows.Devices.Sensors.Accelerometer.Installieren(null);
                    Windows.Devices.Sensors.LightSensor.Installieren(null);
                }
            }
            finally { Beenden(); }
        }
    }
}
