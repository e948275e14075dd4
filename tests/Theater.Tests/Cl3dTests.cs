using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Windows.Devices.Sensors;
using Xunit;
using zenraTra;
using CL3D;

namespace Theater.Tests
{
    /// <summary>
    /// Color 3D LIFE: simulation, cell input, menus, init file, files of the program (rule list, found rules, *.Gen, *.PAL,
    /// sound settings), palettes, cell sizes, light sensor and texts.
    /// </summary>
    public class Cl3dTests
    {
        static readonly string Ordner = Application.StartupPath;
        static readonly string InitDatei = Path.Combine(Ordner, "Init_Daten", "CLife3D_Daten.bin");

        // starts the program's window; without an init file unless told otherwise
        static COLOR_3D_LIFE Starten(bool neu = true)
        {
            // Deleting the init file makes every start begin from the program's defaults.
            if (neu) File.Delete(InitDatei);
            var f = UI.Run(() => { var p = new COLOR_3D_LIFE(); p.Show(); return p; });
            // Prog_Init must be set before the tests may touch the globals.
            Assert.True(UI.WartenBis(() => f.CL3DGlobals.Prog_Init));
            return f;
        }

        // the program's objects without a window (no worker thread changes the values under the test)
        static COLOR_3D_LIFE Ohne_Fenster()
        {
            var f = UI.Run(() => new COLOR_3D_LIFE());
            f.CL3DGlobals.ProgOrdnerpfad = Ordner;
            return f;
        }

        static void Schliessen(COLOR_3D_LIFE f)
        {
            UI.Run(() => f.Close());
            // Gives the close time to finish before the next start.
            UI.Warten(100);
        }

        // left click into the field; on an empty field the program drops a click that meets its own redraw, so click again then
        static void Klick(COLOR_3D_LIFE f, int x, int y)
        {
            var md = typeof(COLOR_3D_LIFE).GetMethod("PanelOnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
            var g = f.CL3DGlobals;
            long vorher = g.ZellenAnz;
            // At most three clicks, and the loop stops as soon as the cell count changes, so a
            // click that did land is never repeated and no second cell is entered.
            for (int i = 0; i < 3 && g.ZellenAnz == vorher; i++)
            {
                // The private mouse handler is called through reflection with the field panel as
                // sender, so no real mouse input is needed.
                UI.Run(() => md.Invoke(f, new object[] { f.BGlobals.FormPanel, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) }));
                UI.WartenBis(() => g.ZellenAnz != vorher, 1000);
            }
            Assert.True(g.ZellenAnz != vorher,
                        $"Klick {x},{y}: Zellen={g.ZellenAnz} Aktion={g.Aktion} GenNull={g.GenNull} AktGen={g.AktGen} LMTaste={g.LMTaste} Zellen_d={g.Zellen_d}");
        }

        static void Menue(COLOR_3D_LIFE f, int item)
        {
            UI.Run(() => f.ProgrammMenueOnClick(f.CL3DGlobals.ProgrammMenueItems[item], EventArgs.Empty));
        }

        // answers the program's file dialog with the given path (Mono: file name box and accept button of the dialog form)
        static Func<Form, bool> Dateiwahl(string pfad)
        {
            return d =>
            {
                // A DropDownList combo box only lets you pick an entry, so the editable one is the
                // file name box.
                var name = d.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle != ComboBoxStyle.DropDownList);
                // Any other form is left alone and false is returned.
                if (name == null || !(d.AcceptButton is Button ok)) return false;
                name.Text = pfad;
                ok.PerformClick();
                return true;
            };
        }

        static string Neu(string name)
        {
            string p = Path.Combine(Ordner, "cl3d_test_" + name);
            // A file left over from an earlier run would make the existence and content checks
            // meaningless.
            if (File.Exists(p)) File.Delete(p);
            return p;
        }


        [Fact]
        public void Start_Zelleneingabe_und_Generationen()
        {
            var f = Starten();
            var g = f.CL3DGlobals;
            try
            {
                // an empty field starts in the input of generation 0, with the check mark of its menu item
                Assert.True(UI.WartenBis(() => g.GenNull && g.Aktion == 4));
                Assert.True(g.ProgrammMenueItems[2].Checked && g.KontextMenueItems[2].Checked);

                // left clicks enter cells into the edited plane and record them for "Gestalten"
                for (int y = 100; y <= 110; y += 5)
                    for (int x = 100; x <= 110; x += 5)
                        Klick(f, x, y);
                Assert.Equal(9L, UI.Run(() => g.ZellenAnz));
                Assert.Equal(9, g.Gen_0_Koord.TakeWhile(k => k.X != -1).Count());
                Assert.Equal("Gen. 0", g.CLife3D_StBar.Panels.Cast<StatusBarPanel>().Select(p => p.Text).First(t => t.StartsWith("Gen.")));

                // "Generation 0 eingeben" again leaves the input and the generations are computed
                Menue(f, 2);
                Assert.False(g.ProgrammMenueItems[2].Checked);
                // Up to 5 s for the first computed generation.
                Assert.True(UI.WartenBis(() => g.Generation >= 1, 5000), $"Generation={g.Generation} Aktion={g.Aktion} GenNull={g.GenNull} Zellen={g.ZellenAnz}");
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Menue_Zelleneingabe_und_Klangausgabe_mit_Haken()
        {
            var f = Starten();
            var g = f.CL3DGlobals;
            try
            {
                // one cell under a rule that keeps every cell and gives no births: the field stays as it is
                Assert.True(UI.WartenBis(() => g.GenNull && g.Aktion == 4));
                Klick(f, 100, 100);
                // (1 << 27) - 1 = 134217727 sets bits 0 to 26, so a cell survives at every
                // neighbour count from 0 to 26, and RRNeue = 0 gives no births.
                UI.Run(() => { g.RRLeben = (1 << 27) - 1; g.RRNeue = 0; });
                Menue(f, 2);
                // One more toggle covers a click that only turned the input back on.
                if (!UI.WartenBis(() => !g.GenNull, 1000)) Menue(f, 2);   // the program itself may just have re-entered Gen 0
                Assert.False(g.GenNull);
                Assert.True(UI.WartenBis(() => g.konstant));       // computed: the field stays the same

                Menue(f, 0);                                  // input into the running generation
                Assert.True(g.AktGen && g.ProgrammMenueItems[0].Checked && g.KontextMenueItems[0].Checked);
                Klick(f, 110, 100);
                Assert.True(UI.WartenBis(() => g.ZellenAnz == 2));
                Menue(f, 0);
                Assert.False(g.AktGen || g.ProgrammMenueItems[0].Checked);

                // no cell input with a fractional diameter
                UI.Run(() => g.Zellen_d = 2.5f);
                UI.Meldungen.Clear();
                Menue(f, 0);
                Assert.False(g.AktGen);
                Assert.Contains(UI.Meldungen, m => m.Contains("dezimalen Zellendurchmesser"));
                UI.Run(() => g.Zellen_d = g.Z_dDef);

                // sound: the theme's buffers come from the resources; the item switches the output on and off
                Assert.True(g.DSound.DS_Ausg);
                Menue(f, 1);
                Assert.Equal(g.ClKlangthema, g.DS_Art);
                Assert.True(g.ProgrammMenueItems[1].Checked && g.KontextMenueItems[1].Checked);
                Menue(f, 1);
                Assert.Equal(0, g.DS_Art);
                Assert.False(g.ProgrammMenueItems[1].Checked);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Ablaufdialog_ohne_Theater_zeigt_Farbtiefe_und_geladene_Regeln()
        {
            var f = Starten();
            var g = f.CL3DGlobals;
            string datei = Neu("Regeln2.txt");
            try
            {
                Menue(f, 3);                                  // "Ablauf..." of the program standing alone
                Assert.NotNull(f.Ablauf_Dialog);
                Assert.Same(f.Ablauf_Dialog, g.Ablauf_Dlg);

                // the colour depth of the running generation reaches the "Suchen" page (timer, 100 ms)
                UI.Run(() => f.Ablauf_Dialog.Farbtiefe_Suchen_Label.Text = "");
                // The label is cleared first, so a text ending in "%" can only come from a new
                // write by the timer.
                Assert.True(UI.WartenBis(() => f.Ablauf_Dialog.Farbtiefe_Suchen_Label.Text.EndsWith("%"), 3000));

                // a loaded rule list shows in the rule box
                File.WriteAllLines(datei, new[] { "Leben 6 Neue 6", "Leben 7 Neue 7" });
                bool ok = true;
                UI.Dialog = Dateiwahl(datei);
                UI.Run(() => f.CL3DProcs.RR_Datei(true, ref ok));
                // Items[1] is the second line of the file.
                Assert.Equal("Leben 7 Neue 7", UI.Run(() => f.Ablauf_Dialog.Rechenregel_ComboBox.Items[1].ToString()));
            }
            finally { UI.Dialog = null; Schliessen(f); }
        }

        [Fact]
        public void Initdatei_behaelt_Klangausgabe_Gen0_Regel_und_Lichtsensor()
        {
            var f = Starten();
            var g = f.CL3DGlobals;
            Menue(f, 1);                                      // sound on
            Assert.NotEqual(0, g.DS_Art);
            // Pausing first, waiting, and then bracketing the writes with ThreadSynchroStart/Ende
            // keeps the worker from reading half-set Gen-0 data or overwriting it.
            UI.Run(() => f.BGlobals.Pause = true);             // the running generations would build a new Gen-0 rule
            UI.Warten(300);                                    // let the worker finish the generation it is in
            UI.Run(() =>
            {
                f.ThreadSynchroStart();
                g.Gestalten = true;
                g.Gen_0_RR.Clear().Append("Leben 5 Neue 5");
                // Slot 3 is selected so that what gets saved must be the Gen-0 rule, not the
                // current one.
                g.RRIndex = 3;                               // the current rule differs from the Gen-0 rule
                g.Gen_0_Koord[0].X = 30; g.Gen_0_Koord[0].Y = 20; g.Gen_0_Koord[0].Z = 9;
                // X = -1 ends the coordinate list, as the TakeWhile count in the first test relies
                // on.
                g.Gen_0_Koord[1].X = -1;
                g.Lichtsensor_aktiv = true;
                f.ThreadSynchroEnde();
            });
            Schliessen(f);

            // the program's own reading of the init file (here without a window, so that nothing changes it afterwards)
            var f1 = UI.Run(() => new COLOR_3D_LIFE());
            f1.DirectoryPath = Ordner;
            UI.Run(() => f1.Programm_Init(1, @"\Init_Daten\CLife3D_Daten.bin"));
            Assert.NotEqual(0, f1.CL3DGlobals.DS_Art);
            Assert.Equal("Leben 5 Neue 5", f1.CL3DGlobals.Gen_0_RR.ToString());
            Assert.Equal(30, f1.CL3DGlobals.Gen_0_Koord[0].X);
            UI.Run(() => f1.Dispose());

            // A test sensor is installed for this start only and removed in the finally block.
            var sensor = new LightSensor();
            LightSensor.Installieren(sensor);
            try
            {
                f = Starten(false);
                g = f.CL3DGlobals;
                try
                {
                    Assert.Equal(g.ClKlangthema, g.DS_Art);     // sound on again once the buffers are there

                    // the light sensor is started from the init file; a change of >= 10 sets the ambient light
                    Assert.True(sensor.HatEmpfaenger);
                    sensor.Melden(150);
                    Assert.True(UI.WartenBis(() => g.Umgebungslichtwert == 150));
                    // Reset before closing, so the init file written on close does not carry
                    // "Gestalten" or sound into later starts.
                    UI.Run(() => { g.Gestalten = false; g.DS_Art = 0; });
                }
                finally { Schliessen(f); }
            }
            finally { LightSensor.Installieren(null); }

            // without a sensor the program says so and switches it off
            UI.Meldungen.Clear();
            var f2 = Starten(false);
            Assert.False(f2.CL3DGlobals.Lichtsensor_aktiv);
            Assert.Contains(UI.Meldungen, m => m.Contains("Umgebungslichtsensor"));
            Schliessen(f2);
        }

        [Fact]
        public void Rechenregeln_lesen_und_bilden()
        {
            var f = Ohne_Fenster();
            var p = f.CL3DProcs;
            var g = f.CL3DGlobals;
            try
            {
                int l = 0, n = 0;
                Assert.True(p.RREingUmw(ref l, ref n, "Leben 4-5,7 Neue 5 ; Kommentar"));
                // 16 + 32 + 128 = 176 for counts 4, 5 and 7; the range "4-5" sets both of its
                // ends.
                Assert.Equal((1 << 4) | (1 << 5) | (1 << 7), l);
                Assert.Equal(1 << 5, n);
                Assert.Equal("4-5,7", g.RRAlpha_Leben);
                Assert.Equal("Kommentar", g.RRAlpha_Kommentar);

                // the form that RECHNEN builds when it steps the masks ("Leben0-26 Neue1", no spaces, empty list)
                Assert.True(p.RREingUmw(ref l, ref n, "Leben0-26 Neue1"));
                Assert.Equal((1 << 27) - 1, l);
                // An empty survival list gives mask 0, and "Neue26" gives 1 << 26 = 67108864.
                Assert.True(p.RREingUmw(ref l, ref n, "Leben Neue26"));
                Assert.Equal(0, l);
                Assert.Equal(1 << 26, n);

                // invalid rules leave the masks alone
                foreach (string falsch in new[] { "Leben 27 Neue 5", "Leben 5-4 Neue 5", "Neue 5 Leben 4", "Leben x Neue 5", "irgendwas" })
                {
                    // 77 is a marker: any write by a failed parse would change it.
                    l = n = 77;
                    Assert.False(p.RREingUmw(ref l, ref n, falsch), falsch);
                    Assert.Equal(77, l);
                    Assert.Equal(77, n);
                }

                string regel = "";
                Assert.True(p.RRAlpha_zu_RRNum("5-6", "4", "meins", ref regel));
                Assert.True(p.RREingUmw(ref l, ref n, regel));
                Assert.Equal("meins", g.RRAlpha_Kommentar);
                Assert.False(p.RRAlpha_zu_RRNum("5-", "4", "", ref regel));
            }
            finally { UI.Run(() => f.Dispose()); }
        }

        [Fact]
        public void Rechenregelliste_speichern_und_laden()
        {
            var f = Ohne_Fenster();
            var g = f.CL3DGlobals;
            string datei = Neu("Regeln.txt");
            try
            {
                UI.Run(() => g.RRAdr[1].Clear().Append("Leben 1-2 Neue 3 ; zwei"));
                bool ok = true;
                UI.Dialog = Dateiwahl(datei);
                UI.Run(() => f.CL3DProcs.RR_Datei(false, ref ok));
                Assert.True(ok);
                // The saved list always has 25 lines, even though only one slot was set.
                Assert.Equal(25, File.ReadAllLines(datei).Length);

                // Slot 1 is overwritten and selected, so the load must replace both the slot and
                // the current rule.
                UI.Run(() => { g.RRAdr[1].Clear().Append("Leben 9 Neue 9"); g.RRIndex = 1; });
                UI.Run(() => f.CL3DProcs.RR_Datei(true, ref ok));
                Assert.True(ok);
                Assert.Equal("Leben 1-2 Neue 3 ; zwei", g.RRAdr[1].ToString());
                // Bits 1 and 2 give 2 + 4 = 6.
                Assert.Equal((1 << 1) | (1 << 2), g.RRLeben);           // the current rule is taken over
                Assert.Equal("cl3d_test_Regeln.txt", g.RRDateititel.ToString());

                // a line that is no rule: the valid ones are taken, the load reports failure
                File.WriteAllLines(datei, new[] { "Leben 3 Neue 3", "kaputt" });
                UI.Run(() => f.CL3DProcs.RR_Datei(true, ref ok));
                Assert.False(ok);
                Assert.Equal("Leben 3 Neue 3", g.RRAdr[0].ToString());
            }
            finally { UI.Dialog = null; UI.Run(() => f.Dispose()); }
        }

        [Fact]
        public void Gefundene_Regeln_und_Gen_Dateien()
        {
            var f = Ohne_Fenster();
            var g = f.CL3DGlobals;
            string liste = Path.Combine(Ordner, "Suchen", "Gefundene_Rechenregeln.txt");
            if (File.Exists(liste)) File.Delete(liste);
            try
            {
                UI.Run(() =>
                {
                    g.RRAdr[2].Clear().Append("Leben 4-6 Neue 5");
                    g.Gen_0_Koord[0].X = 12; g.Gen_0_Koord[0].Y = 13; g.Gen_0_Koord[0].Z = 9;
                    // X = -2 marks a deleted cell: it is left out of the Gen file, so after
                    // loading the X values read 12, 14, -1.
                    g.Gen_0_Koord[1].X = -2;                                // deleted cell
                    g.Gen_0_Koord[2].X = 14; g.Gen_0_Koord[2].Y = 13; g.Gen_0_Koord[2].Z = 9;
                    g.Gen_0_Koord[3].X = -1;
                    g.Suchen_GenDatei_Speichern = true;
                });
                // The flag is set to true before each call, so false proves that the call itself
                // cleared it.
                bool abbruch = true;
                UI.Run(() => f.CL3DProcs.RRSpeichern(2, g.RRAdr, ref abbruch));
                Assert.False(abbruch);
                abbruch = true;
                // Saving the same rule a second time must not add a second line to the list.
                UI.Run(() => f.CL3DProcs.RRSpeichern(2, g.RRAdr, ref abbruch));
                Assert.Equal(new[] { "Leben 4-6 Neue 5" }, File.ReadAllLines(liste));

                // the Gen file beside it holds the rule and the Gen-0 cells; loading it rebuilds generation 0
                string gen = Path.Combine(Ordner, "Suchen", "Leben_4-6_Neue_5.Gen");
                Assert.True(File.Exists(gen));
                // The Gen-0 list is emptied and slot 0 selected, so everything checked below can
                // only come from the loaded file.
                UI.Run(() => { g.Gen_0_Koord[0].X = -1; g.RRIndex = 0; });
                abbruch = true;
                UI.Run(() => f.CL3DProcs.Gen_Datei(false, true, new StringBuilder(gen), g.RRAdr[0], ref abbruch));
                Assert.False(abbruch);
                Assert.Equal("Leben 4-6 Neue 5", g.RRAdr[0].ToString());
                Assert.Equal("Leben 4-6 Neue 5", g.Gen_0_RR.ToString());
                Assert.Equal(new[] { 12, 14, -1 }, g.Gen_0_Koord.Take(3).Select(k => k.X));
                Assert.Equal(gen, g.Gestaltungsablauf_Dateiname.ToString());   // the Gen-folder cycle goes on from here

                // the list of found rules is a rule list: from the init file it is loaded at the start
                UI.Run(() => { g.RRDateiname.Clear().Append(liste); f.CL3DProcs.Programm_Init_Kontrolle(); });
                Assert.Equal("Leben 4-6 Neue 5", g.RRAdr[0].ToString());
                Assert.Equal("Gefundene_Rechenregeln.txt", g.RRDateititel.ToString());
            }
            finally { UI.Run(() => { g.Suchen_GenDatei_Speichern = false; g.RRDateiname.Clear(); }); UI.Run(() => f.Dispose()); }
        }

        [Fact]
        public void Paletten_Schattierungen_Dateien_und_Ordner()
        {
            var f = Ohne_Fenster();
            var g = f.CL3DGlobals;
            var p = f.CL3DProcs;
            string datei = Neu("Palette.PAL");
            string ordner = Path.Combine(Ordner, "Paletten_Grafikliste");
            try
            {
                // the active palette follows the list index; 4 is the user palette
                UI.Run(() => g.PalettenListenIndex = 4);
                Assert.Same(g.ZPalAnwender, g.ZellenPal);
                UI.Run(() => g.PalettenListenIndex = 1);
                Assert.Same(g.ZPalStandard[1], g.ZellenPal);

                // shades: step after each base colour, turning at the end of the range; or all from the first base colour
                var pal = new Color[259];
                pal[3] = Color.FromArgb(250, 0, 100);
                pal[19] = Color.FromArgb(1, 2, 3);
                p.Schattierungen(pal, false, 10, 10, -10);
                Assert.Equal(Color.FromArgb(240, 10, 90).ToArgb(), pal[4].ToArgb());
                Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), pal[19].ToArgb());
                p.Schattierungen(pal, true, 10, 10, -10);
                Assert.NotEqual(Color.FromArgb(1, 2, 3).ToArgb(), pal[19].ToArgb());

                // 0xFF112233 comes out as 0x332211: alpha is dropped and red and blue swap places.
                // Converting back restores alpha 255.
                int farbe = Color.FromArgb(255, 0x11, 0x22, 0x33).ToArgb();
                p.Farbwert_Format_Umwandlung(ref farbe, true);
                Assert.Equal(0x332211, farbe);
                p.Farbwert_Format_Umwandlung(ref farbe, false);
                Assert.Equal(Color.FromArgb(255, 0x11, 0x22, 0x33).ToArgb(), farbe);

                // save the active palette (*.PAL) and load it into the user palette; the flag reports success as false
                bool abbruch = true;
                UI.Dialog = Dateiwahl(datei);
                UI.Run(() => p.Pal_Datei(false, ref abbruch));
                Assert.False(abbruch);
                Assert.StartsWith("JASC-PAL", File.ReadAllText(datei));
                abbruch = true;
                UI.Run(() => p.Pal_Datei(true, ref abbruch));
                Assert.False(abbruch);
                Assert.Equal(g.ZPalStandard[1].Select(c => c.ToArgb()), g.ZPalAnwender.Select(c => c.ToArgb()));

                // palettes of the folder (not in the trial version) come after the 9 built-in ones
                Directory.CreateDirectory(ordner);
                File.Copy(datei, Path.Combine(ordner, "a.pal"), true);
                // Index 9 is the first one after the built-in palettes 0 to 8. The trial flag is
                // off so the folder is read at all, and the check reloads the list.
                UI.Run(() => { f.BGlobals.TESTVERSION = false; g.PalettenListenIndex = 9; p.Programm_Init_Kontrolle(); });
                Assert.Single(g.ZPal_Palettenordner);
                Assert.Same(g.ZPal_Palettenordner[0], g.ZellenPal);
            }
            finally
            {
                UI.Dialog = null;
                // Trial flag and palette index are put back so other tests see the defaults.
                UI.Run(() => { f.BGlobals.TESTVERSION = true; g.PalettenListenIndex = 0; });
                Directory.Delete(ordner, true);
                UI.Run(() => f.Dispose());
            }
        }

        [Fact]
        public void Klangdatei_speichern_und_laden()
        {
            var f = Ohne_Fenster();
            var g = f.CL3DGlobals;
            string datei = Neu("Klang.kln");
            try
            {
                UI.Run(() => { g.ClKlangmodus = 3; g.ClSounds = 0x505; g.ClSoundsLautstaerke[5] = -1234; });
                bool ok = true;
                UI.Dialog = Dateiwahl(datei);
                UI.Run(() => f.CL3DProcs.Klangdatei(false, ref ok));
                // Different values, so only the load can bring back 3, 0x505 (1285) and -1234.
                UI.Run(() => { g.ClKlangmodus = 1; g.ClSounds = 1; g.ClSoundsLautstaerke[5] = 0; });
                UI.Run(() => f.CL3DProcs.Klangdatei(true, ref ok));
                Assert.True(ok);
                Assert.Equal(3, g.ClKlangmodus);
                Assert.Equal(0x505, g.ClSounds);
                Assert.Equal(-1234, g.ClSoundsLautstaerke[5]);
                Assert.Equal(datei, g.Klang_Dateiname.ToString());
            }
            finally { UI.Dialog = null; UI.Run(() => f.Dispose()); }
        }

        [Fact]
        public void Zellendurchmesser_Tabellen_und_Zellenform()
        {
            var f = Ohne_Fenster();
            var g = f.CL3DGlobals;
            var p = f.CL3DProcs;
            try
            {
                UI.Run(() =>
                {
                    g.Dezimaler_Z_d = false; g.ZPGrkleiner1 = false;
                    // Index 0 fits the current diameter into the table and 1 steps up one entry: 5
                    // becomes 6 here.
                    g.Zellen_d = 5; p.Zellen_d_Array_Index(0);
                    p.Zellen_d_Array_Index(1);
                });
                Assert.Equal(6f, g.Zellen_d);
                Assert.Equal(6, g.ZPGr);
                UI.Run(() => { g.Zellen_d = 1; p.Zellen_d_Array_Index(0); p.Zellen_d_Array_Index(-1); });
                Assert.Equal(1f, g.Zellen_d);                             // not below one pixel without "kleiner eins"
                // With "kleiner eins" allowed, the step below 1 goes to 0.5.
                UI.Run(() => { g.ZPGrkleiner1 = true; p.Zellen_d_Array_Index(-1); });
                Assert.Equal(0.5f, g.Zellen_d);
                Assert.Equal(-2, g.ZPGr);                                 // two cells per pixel
                UI.Run(() => { g.Dezimaler_Z_d = true; g.Zellen_d = 2.5f; p.Zellen_d_Array_Index(0); });
                Assert.Equal(2.5f, g.Zellen_d);
                // 16 resets to the input diameter Z_dDef.
                UI.Run(() => { p.Zellen_d_Array_Index(16); });             // new generation 0: input diameter
                Assert.Equal(g.Z_dDef, g.Zellen_d);
                // Stepping up and down follows table order, so both tables must stay ascending.
                Assert.Equal(CLIFE3D_GLOBALS.EDITANZ_DEZI.OrderBy(x => x), CLIFE3D_GLOBALS.EDITANZ_DEZI);
                Assert.Equal(CLIFE3D_GLOBALS.EDITANZ_EINF.OrderBy(x => x), CLIFE3D_GLOBALS.EDITANZ_EINF);

                // cells from 3 px up are drawn as ellipses in the output mode the globals give
                using (var bmp = new Bitmap(20, 20))
                using (var gr = Graphics.FromImage(bmp))
                {
                    // A 9 px cell at (0, 0) has its centre at (4, 4), which lies inside the
                    // ellipse.
                    UI.Run(() => { g.Grafikmodus = 202; f.CLife3D.Zellenausgabe(g.Zellenausgabemodus, gr, bmp, 0, new Point(0, 0), 9, 9f, true, Color.Red, true); });
                    Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(4, 4).ToArgb());
                }
                UI.Run(() => { g.Dezimaler_Z_d = false; g.ZPGrkleiner1 = false; g.Zellen_d = g.Z_dDef; p.Zellen_d_Array_Index(0); });
            }
            finally { UI.Run(() => f.Dispose()); }
        }

        [Fact]
        public void Texte_in_sechs_Sprachen_und_Infofenster_mit_Links()
        {
            var f = Starten();
            var hilfe = typeof(COLOR_3D_LIFE).GetMethod("HilfeMenueOnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            int sprache = f.BGlobals.User_Language;
            try
            {
                for (int l = 1; l <= 6; l++)
                {
                    Assert.All(new[] { 0, 1, 2, 3, 4, 5 }, i => Assert.False(string.IsNullOrEmpty(CLIFE3D_TEXTE.ProjektTexte[l - 1, i])));
                    Assert.All(Enumerable.Range(0, 10), i => Assert.False(string.IsNullOrEmpty(CLIFE3D_TEXTE.MessageBoxTexte[l - 1, i])));
                    Assert.All(Enumerable.Range(0, 6), i => Assert.False(string.IsNullOrEmpty(CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte[l - 1, i, 0])));

                    int links = -1;
                    UI.Dialog = d =>
                    {
                        if (d is ABOUTBOX ab)
                        {
                            var ll = ab.textBoxDescription.Controls.OfType<LinkLabel>().Single();
                            links = ll.Links.Cast<LinkLabel.Link>().Count(k => k.Start >= 0 && k.Length > 0);
                        }
                        d.Close();
                        return true;
                    };
                    // The help handler picks the info window by the ImageIndex of the sender; the
                    // dialog hook counts its links and closes it.
                    UI.Run(() => { f.BGlobals.User_Language = l; hilfe.Invoke(f, new object[] { new ToolStripMenuItem { ImageIndex = 3 }, EventArgs.Empty }); });
                    // Only links with a real start and length count.
                    Assert.Equal(3, links);                                   // www.vendor.example, shop, developers
                }
            }
            finally { UI.Dialog = null; UI.Run(() => f.BGlobals.User_Language = sprache); Schliessen(f); }
        }
    }
}
