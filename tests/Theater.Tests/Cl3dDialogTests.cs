/*
 * Drives the COLOR_3D_LIFE form, its Ablauf and Darstellung dialogs, and its drawing and sound
 * routines. Starten deletes the saved settings file so each test begins from defaults, waits for
 * the program to initialise, pauses it and clears UI.Meldungen. Tests fetch private controls by
 * name with Ctl and imitate the user through Klick and Eingeben, which call the controls'
 * protected OnClick and OnLostFocus; they then check CL3DGlobals. File dialogs are answered
 * through the shared UI.Dialog callback. The drawing and sound tests fill the cell matrix with
 * Zellen_setzen and call Ausgabe or Klangausgabe inside Angehalten.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CL3D;
using Xunit;

namespace Theater.Tests
{
	/// <summary>
	/// Color 3D LIFE: the jobs of the Ablauf and Darstellung dialogs, and the drawing and sound of the generations.
	/// </summary>
	public class Cl3dDialogTests
	{
		// ---- Ablauf dialog ----
		[Fact]
		public void Ablauf_Rechenregel_waehlen_bearbeiten_und_Unzulaessiges_ablehnen()
		{
			var p = Starten();
			try
			{
				var d = Ablauf(p);
				var G = p.CL3DGlobals;
				var cb = Ctl<ComboBox>(d, "Rechenregel_ComboBox");
				var leben = Ctl<TextBox>(d, "RRLeben_TextBox");
				// The rule list holds 25 entries.
				Assert.Equal(25, UI.Run(() => cb.Items.Count));

				UI.Run(() => cb.SelectedIndex = 3);                             // "Leben 5-6 Neue 4-5"
				Assert.Equal(3, G.RRIndex);
				// Rules are stored as bit masks in which bit n stands for count n. "5-6" gives 32
				// | 64 = 96.
				Assert.Equal((1 << 5) | (1 << 6), G.RRLeben);
				Assert.Equal((1 << 4) | (1 << 5), G.RRNeue);
				Assert.Equal("5-6", UI.Run(() => leben.Text));

				// "4-5,7" gives 16 | 32 | 128 = 176, and rewrites rule 3's text both in RRAdr and
				// in the combo box list.
				Eingeben(leben, "4-5,7");
				Assert.Equal((1 << 4) | (1 << 5) | (1 << 7), G.RRLeben);
				Assert.Equal("Leben 4-5,7 Neue 4-5", G.RRAdr[3].ToString());
				Assert.Equal("Leben 4-5,7 Neue 4-5", UI.Run(() => cb.Items[3].ToString()));

				// An out-of-range count, a non-number and a reversed range are all rejected: the
				// rule text stays the same and the text box shows the last accepted text again.
				foreach (string falsch in new[] { "27", "x", "3-1" })
				{
					Eingeben(leben, falsch);
					Assert.Equal("Leben 4-5,7 Neue 4-5", G.RRAdr[3].ToString());
					Assert.Equal("4-5,7", UI.Run(() => leben.Text));
				}

				UI.Run(() => cb.Text = "Leben 2 Neue 3,26");                 // im Eingabefeld der Liste
				Ereignis(cb, "OnLostFocus");
				// Text typed into the combo box is checked when it loses focus. 26 is accepted as
				// a count (bit 26), but 30 is rejected and the old rule is kept.
				Assert.Equal(1 << 2, G.RRLeben);
				Assert.Equal((1 << 3) | (1 << 26), G.RRNeue);
				Assert.Equal("Leben 2 Neue 3,26", G.RRAdr[3].ToString());
				UI.Run(() => cb.Text = "Leben 2 Neue 30");
				Ereignis(cb, "OnLostFocus");
				Assert.Equal("Leben 2 Neue 3,26", G.RRAdr[3].ToString());
			}
			finally { Beenden(p); }
		}

		[Fact]
		public void Ablauf_Rechenregeln_speichern_und_laden()
		{
			var p = Starten();
			string Datei = Path.Combine(Path.GetTempPath(), "cl3d_regeln_test.txt");
			File.Delete(Datei);
			try
			{
				var d = Ablauf(p);
				var G = p.CL3DGlobals;
				Eingeben(Ctl<TextBox>(d, "RRNeue_TextBox"), "6");             // Regel 0 wird "Leben 4-5 Neue 6"
				// The callback must be set before the click that opens the file dialog.
				Dateidialog_beantworten(Datei);
				Klick(Ctl<Button>(d, "RR_Speichern_Button"));
				Assert.True(File.Exists(Datei));
				// Rule 0 is written as the first line of the text file.
				Assert.Equal("Leben 4-5 Neue 6", File.ReadAllLines(Datei)[0]);

				// Overwrites rule 0 in memory, so loading the file visibly restores it.
				UI.Run(() => G.RRAdr[0].Clear().Append("Leben 1 Neue 1"));
				Dateidialog_beantworten(Datei);
				Klick(Ctl<Button>(d, "RR_Laden_Button"));
				Assert.Equal("Leben 4-5 Neue 6", G.RRAdr[0].ToString());
				Assert.Equal(1 << 6, G.RRNeue);
				// RRDateititel holds only the file name, without the folder.
				Assert.Equal(Path.GetFileName(Datei), G.RRDateititel.ToString());
			}
			finally { UI.Dialog = null; Beenden(p); File.Delete(Datei); }
		}

		[Fact]
		public void Ablauf_Schrittweite_und_Mindestzeit_und_Abbrechen_stellt_zurueck()
		{
			var p = Starten();
			try
			{
				var d = Ablauf(p);
				var G = p.CL3DGlobals;
				var swt = Ctl<TextBox>(d, "Schrittweite_TextBox");
				Eingeben(swt, "3");
				Assert.Equal(3, G.Schrittweite);
				// An accepted value also moves the scroll bar; a negative entry is rejected and
				// the box shows 3 again.
				Assert.Equal(3, UI.Run(() => Ctl<VScrollBar>(d, "Schrittweite_ScrollBar").Value));
				Eingeben(swt, "-2");
				Assert.Equal(3, G.Schrittweite);
				Assert.Equal("3", UI.Run(() => swt.Text));

				UI.Run(() => Ctl<VScrollBar>(d, "Mindestzeit_ScrollBar").Value = 25);
				Assert.Equal(25, G.Mindestzeit);
				Assert.Equal("25", UI.Run(() => Ctl<TextBox>(d, "Mindestzeit_TextBox").Text));

				// Cancel restores the step width of 1 and the minimum time of 10 from before the
				// dialog opened.
				Klick(Ctl<Button>(d, "Abbrechen"));
				Assert.True(UI.WartenBis(() => p.Ablauf_Dialog == null));
				Assert.Equal(1, G.Schrittweite);
				Assert.Equal(10, G.Mindestzeit);
				Assert.DoesNotContain(Meldungen(), m => m.Contains("Exception") || m.Contains("Object reference"));
			}
			finally { Beenden(p); }
		}

		[Fact]
		public void Ablauf_Gestalten_nur_ausser_Testversion_und_Werte_pruefen()
		{
			var p = Starten(Testversion: true);
			try
			{
				var d = Ablauf(p);
				// In the test version the design check box is disabled.
				Assert.False(UI.Run(() => Ctl<CheckBox>(d, "Gest_aktivieren_CheckBox").Enabled));
				UI.Run(() => d.Close());
				// Switches to the full version and reopens the dialog, so the check box is enabled
				// again.
				UI.Run(() => p.BGlobals.TESTVERSION = false);
				d = Ablauf(p);
				var G = p.CL3DGlobals;
				Klick(Ctl<CheckBox>(d, "Gest_aktivieren_CheckBox"));
				Assert.True(G.Gestalten);
				Klick(Ctl<CheckBox>(d, "Gest_RR_Liste_CheckBox"));
				Assert.True(G.ausRRListe);
				Klick(Ctl<CheckBox>(d, "Gest_zufaellig_CheckBox"));
				Assert.True(G.Schrw_Zufall);

				var wechsel = Ctl<TextBox>(d, "Gest_Wechsel_TextBox");
				Eingeben(wechsel, "0");
				// A change interval of 0 becomes 100.
				Assert.Equal(100, G.Gen_Wechsel);
				Eingeben(wechsel, "7");
				Assert.Equal(7, G.Gen_Wechsel);
				// 134217728 (1 << 27) is above the maximum 67108863 (1 << 26 − 1) and wraps to 1,
				// while a scroll value of −1 wraps to the maximum.
				Eingeben(Ctl<TextBox>(d, "Gest_Leben_TextBox"), "134217728");
				Assert.Equal(1, G.Schrw_Leben);
				UI.Run(() => Ctl<VScrollBar>(d, "Gest_Neue_ScrollBar").Value = -1);   // unter null: zum Höchstwert
				Assert.Equal(67108863, G.Schrw_Neue);
			}
			finally { Beenden(p); }
		}

		[Fact]
		public void Ablauf_Suchen_Speichern_nur_beim_Gestalten_mit_Schrittweiten()
		{
			var p = Starten();
			try
			{
				var G = p.CL3DGlobals;
				var d = Ablauf(p);
				var cb = Ctl<CheckBox>(d, "Speichern_Suchen_CheckBox");
				Klick(cb);                                                     // ohne Gestalten: abgelehnt
				Assert.False(G.Suchen_Speichern);
				// Without design mode the click is refused, and the box is unchecked again.
				Assert.False(UI.Run(() => cb.Checked));

				// Design mode with list rules off, plus a colour change of 4 and colour mixing of
				// 1, so the effect of enabling the search can be seen.
				UI.Run(() => { G.Gestalten = true; G.ausRRListe = false; G.Farbwechsel = 4; G.Farbmischung = 1; });
				Klick(cb);
				Assert.True(G.Suchen_Speichern);
				// Enabling the search forces colour change to 1 and colour mixing to 0.
				Assert.Equal(1, G.Farbwechsel);
				Assert.Equal(0, G.Farbmischung);

				Klick(Ctl<CheckBox>(d, "Gest_RR_Liste_CheckBox"));             // aus der Liste: Suchen aus
				Assert.False(G.Suchen_Speichern);

				UI.Run(() => Ctl<VScrollBar>(d, "Farbtiefe_Suchen_ScrollBar").Value = 70);
				Assert.Equal(70, G.Suchen_Farbtiefe);
				// 101 is rejected, so the colour depth keeps the slider's 70.
				Eingeben(Ctl<TextBox>(d, "Farbtiefe_Suchen_TextBox"), "101");
				Assert.Equal(70, G.Suchen_Farbtiefe);
			}
			finally { Beenden(p); }
		}

		[Fact]
		public void Ablauf_Klang_und_Sounds_Seite()
		{
			var p = Starten();
			try
			{
				var G = p.CL3DGlobals;
				UI.Run(() => G.ClKlangtakt = 20000);                           // größter Takt der Tabelle: Schieber ganz rechts
				var d = Ablauf(p);
				// A pulse of 20000 puts the slider at its top value of 999.
				Assert.Equal(999, UI.Run(() => Ctl<TrackBar>(d, "Klangtakt_TrackBar").Value));
				Klick(Ctl<RadioButton>(d, "von_innen_RadioButton"));
				Assert.Equal(6, G.ClKlangmodus);
				// The "from inside" mode 6 is stored both as the sound mode and as the initial
				// graphics-sound mode.
				Assert.Equal(6, G.ClGrafikklangInit);
				Klick(Ctl<RadioButton>(d, "LFP_hinten_RadioButton"));
				Assert.Equal(4, G.ClLeerfeldpos);
				UI.Run(() => Ctl<TrackBar>(d, "Klangtakt_TrackBar").Value = 450);   // zwischen 100 und 200 je Sekunde
				// Slider value 450 gives a pulse of 150.
				Assert.Equal(150, G.ClKlangtakt);
				Eingeben(Ctl<TextBox>(d, "Raumgroesse_TextBox"), "42");
				Assert.Equal(42, G.ClKlangtiefe);
				Klick(Ctl<CheckBox>(d, "nur_Muster_CheckBox"));
				Assert.True(G.Musterausgabe);

				Klick(Ctl<CheckBox>(d, "Sound_5_CheckBox"));
				// Sound n is bit n − 1, so sound 1 plus sound 5 is 1 | 16 = 17, and sound 5 gets
				// the focus.
				Assert.Equal(1 | 16, G.ClSounds);
				Assert.Equal(5, G.ClSoundsFocusNr);
				UI.Run(() => Ctl<TrackBar>(d, "Lautstaerke_TrackBar").Value = -15);
				// The volume is the slider value times 10: −15 gives −150, and −5 gives −50.
				Assert.Equal(-150, G.ClSoundsLautstaerke[4]);
				UI.Run(() => Ctl<TrackBar>(d, "Lautstaerke_TrackBar").Value = -5);
				Assert.Equal(-50, G.ClSoundsLautstaerke[4]);
				UI.Run(() => Ctl<TrackBar>(d, "Lautstaerke_TrackBar").Value = -50);   // Schieberwert gleich altem Lautstärkewert
				// Here the test expects −1000 rather than ten times the slider value.
				Assert.Equal(-1000, G.ClSoundsLautstaerke[4]);
				Klick(Ctl<CheckBox>(d, "Sound_1_CheckBox"));
				// Unticking sound 1 leaves only bit 16.
				Assert.Equal(16, G.ClSounds);

				Klick(Ctl<RadioButton>(d, "Klangthema_3_RadioButton"));
				Assert.Equal(3, G.ClKlangthema);

				Klick(Ctl<CheckBox>(d, "Klang_CheckBox"));                     // wie F4
				// DS_Art becomes 3 when sound output is available, otherwise 0.
				Assert.Equal(G.DSound.DS_Ausg ? 3 : 0, G.DS_Art);
			}
			finally { Beenden(p); }
		}

		[Fact]
		public void Dialoge_ohne_Theater_schliessen_mit_ihrem_Fenster()
		{
			var p = Starten();
			var a = Ablauf(p);
			var d = Darstellung(p);
			Klick(Ctl<Button>(a, "OK"));                                      // OK ohne Theater: nur dieses Fenster
			Assert.True(UI.WartenBis(() => a.IsDisposed && p.Ablauf_Dialog == null));
			// Closing with OK clears the Ablauf initialisation flag.
			Assert.False(p.CL3DGlobals.Ablaufdialog_Init);
			a = Ablauf(p);
			Beenden(p);
			UI.Warten(1500);                                                  // ein Sekundentakt des Ablaufdialogs
			Assert.True(UI.Run(() => a.IsDisposed && d.IsDisposed));
			// Not even ordinary messages were raised while the dialogs closed.
			Assert.Empty(Meldungen());
		}

		// ---- Darstellung dialog ----
		[Fact]
		public void Darstellung_Zellengroesse_nach_den_Durchmessertabellen()
		{
			var p = Starten();
			try
			{
				var G = p.CL3DGlobals;
				var d = Darstellung(p);
				var tb = Ctl<TextBox>(d, "Zellendurchmesser_TextBox");
				var sb = Ctl<VScrollBar>(d, "Zellendurchmesser_ScrollBar");
				Assert.Equal(39, UI.Run(() => sb.Maximum));
				// Without the below-one option, the slider's range is 10 to 39.
				Assert.Equal(10, UI.Run(() => sb.Minimum));                    // ohne "kleiner eins" ab 1 Pixel

				Eingeben(tb, "7");
				Assert.Equal(7f, G.Zellen_d);
				Assert.Equal(7, G.ZPGr);
				// A diameter of 7 sits at slider position 16.
				Assert.Equal(16, UI.Run(() => sb.Value));
				Eingeben(tb, "7.5");                                           // kein Tabellenwert: zum nächsten
				// 7.5 is not in the table, so it moves to the nearest entry, 8, which the text box
				// shows. 31 is rejected and the diameter stays 8.
				Assert.Equal(8f, G.Zellen_d);
				Assert.Equal("8", UI.Run(() => tb.Text));
				Eingeben(tb, "31");
				Assert.Equal(8f, G.Zellen_d);

				UI.Run(() => sb.Value = 12);
				// Slider position 12 gives a diameter of 3, and turns the variable size off, both
				// in the globals and in its check box.
				Assert.Equal(3f, G.Zellen_d);
				Assert.False(G.ZPGrvar);
				Assert.False(UI.Run(() => Ctl<CheckBox>(d, "variabel_CheckBox").Checked));

				Klick(Ctl<CheckBox>(d, "kleiner_eins_CheckBox"));
				Assert.True(G.ZPGrkleiner1);
				// The below-one option lowers the slider minimum to 0. At position 1, ZPGr is −10,
				// meaning ten cells per pixel.
				Assert.Equal(0, UI.Run(() => sb.Minimum));
				UI.Run(() => sb.Value = 1);
				Assert.Equal(-10, G.ZPGr);                                     // zehn Zellen je Pixel
			}
			finally { Beenden(p); }
		}

		[Fact]
		public void Darstellung_Paletten_waehlen_bearbeiten_speichern_und_laden()
		{
			var p = Starten();
			string Datei = Path.Combine(Path.GetTempPath(), "cl3d_palette_test.PAL");
			File.Delete(Datei);
			try
			{
				var G = p.CL3DGlobals;
				var d = Darstellung(p);
				UI.Run(() => Ctl<ListBox>(d, "Paletten_ListBox").SelectedIndex = 3);
				Assert.Equal(3, G.PalettenListenIndex);
				Assert.Equal(Color.Black.ToArgb(), G.ZellenPal[0].ToArgb());
				// Remembers palette 3's entry 3, to show that it is copied into the user palette.
				Color Schwarz3 = G.ZellenPal[3];

				Klick(Ctl<Button>(d, "Hintergrund_Button"));                  // RGB-Felder zeigen den Hintergrund
				Assert.Equal(3, G.Farbfeldanzeige);
				Eingeben(Ctl<TextBox>(d, "rot_TextBox"), "40");
				// Editing a colour switches to the user palette, index 4, which starts as a copy
				// of the selected palette. The standard palette 3 stays unchanged.
				Assert.Equal(4, G.PalettenListenIndex);                        // die bearbeitete Palette ist die eigene
				Assert.Equal(40, G.ZPalAnwender[0].R);
				Assert.Same(G.ZPalAnwender, G.ZellenPal);
				Assert.Equal(Schwarz3, G.ZPalAnwender[3]);
				Assert.Equal(0, G.ZPalStandard[3][0].R);                      // die Standardpalette bleibt

				Klick(Ctl<Button>(d, "Grundfarben_Button"));
				UI.Run(() => Ctl<VScrollBar>(d, "gruen_ScrollBar").Value = -5);   // RGB-Schrittweite
				// The green scroll bar stores a step of −5 for the RGB values.
				Assert.Equal(-5, G.Farbschrw_gruen);

				Dateidialog_beantworten(Datei);
				Klick(Ctl<Button>(d, "Palette_Speichern_Button"));
				Assert.True(File.Exists(Datei));
				// Selects another palette and changes the user palette in memory, so loading must
				// visibly bring back red 40 and index 4.
				UI.Run(() => Ctl<ListBox>(d, "Paletten_ListBox").SelectedIndex = 0);
				UI.Run(() => G.ZPalAnwender[0] = Color.White);
				Dateidialog_beantworten(Datei);
				Klick(Ctl<Button>(d, "Palette_Laden_Button"));
				Assert.Equal(40, G.ZPalAnwender[0].R);
				Assert.Equal(4, G.PalettenListenIndex);
			}
			finally { UI.Dialog = null; Beenden(p); File.Delete(Datei); }
		}

		[Fact]
		public void Darstellung_Farben_Ebenen_und_Abbrechen()
		{
			var p = Starten();
			try
			{
				var G = p.CL3DGlobals;
				var d = Darstellung(p);
				Klick(Ctl<RadioButton>(d, "Generation_RadioButton"));
				Assert.Equal(404, G.Farbmodus);
				Eingeben(Ctl<TextBox>(d, "Farbanzahl_TextBox"), "300");
				// 300 colours are clipped to 256.
				Assert.Equal(256, G.Farbanzahl);
				Eingeben(Ctl<TextBox>(d, "Farbanzahl_TextBox"), "16");
				Assert.Equal(16, G.Farbanzahl);
				UI.Run(() => Ctl<VScrollBar>(d, "Farbwechsel_ScrollBar").Value = 4);
				Assert.Equal(4, G.Farbwechsel);
				Klick(Ctl<CheckBox>(d, "bunte_Formen_CheckBox"));
				Assert.True(G.bunte_Generationen);

				Klick(Ctl<RadioButton>(d, "Ansicht_3D_RadioButton"));
				Assert.Equal(4, G.Ebenen_Darstellung);
				Eingeben(Ctl<TextBox>(d, "Ebenen_SW_TextBox"), "2");
				Assert.Equal(2, G.Ebenen_Schrittweite);
				Eingeben(Ctl<TextBox>(d, "Ebenen_MZ_TextBox"), "15");
				Assert.Equal(15, G.Ebenen_Mindestzeit);
				Klick(Ctl<RadioButton>(d, "Linienform_RadioButton"));
				Assert.Equal(203, G.Grafikmodus);
				Klick(Ctl<RadioButton[]>(d, "Raumgrafik_RadioButtons")[2]);
				Assert.Equal(2, G.Raumgrafik);

				Klick(Ctl<Button>(d, "Abbrechen"));
				// Cancel restores all the values from before the dialog opened; each assertion
				// below shows one of them.
				Assert.True(UI.WartenBis(() => p.Darstellung_Dialog == null));
				Assert.Equal(403, G.Farbmodus);
				Assert.Equal(256, G.Farbanzahl);
				Assert.Equal(1, G.Farbwechsel);
				Assert.False(G.bunte_Generationen);
				Assert.Equal(1, G.Ebenen_Darstellung);
				Assert.Equal(1, G.Ebenen_Schrittweite);
				Assert.Equal(0, G.Ebenen_Mindestzeit);
			}
			finally { Beenden(p); }
		}

		// ---- drawing and sound of the generations ----
		// puts living cells into the matrix of the started program (worker paused)
		static void Zellen_setzen(COLOR_3D_LIFE p, params (int Ebene, int Spalte, int Zeile)[] Zellen)
		{
			{
				// Fails early if the program has not built its matrix yet.
				var L = p.CLife3D; var G = p.CL3DGlobals;
				Assert.NotNull(L.MatrixX);
				Array.Clear(L.MatrixX, 0, L.MatrixX.Length); Array.Clear(L.ZproZ, 0, L.ZproZ.Length); Array.Clear(L.ZproS, 0, L.ZproS.Length);
				// Sets the bounding box to an empty state, with minimums at int.MaxValue and
				// maximums at 0, so the first cell sets all six bounds.
				L.EbE = L.EbZ = L.EbS = int.MaxValue; L.LbE = L.LbZ = L.LbS = 0;
				foreach (var z in Zellen)
				{
					// The matrix is flattened per layer: the index is row × MatrixSpalten +
					// column.
					L.MatrixX[z.Ebene, z.Zeile * L.MatrixSpalten + z.Spalte] = 0xC0;
					// Row and column counts are kept in step with the cells set.
					L.ZproZ[z.Ebene, z.Zeile]++; L.ZproS[z.Ebene, z.Spalte]++;
					L.EbE = Math.Min(L.EbE, z.Ebene); L.LbE = Math.Max(L.LbE, z.Ebene);
					L.EbZ = Math.Min(L.EbZ, z.Zeile); L.LbZ = Math.Max(L.LbZ, z.Zeile);
					L.EbS = Math.Min(L.EbS, z.Spalte); L.LbS = Math.Max(L.LbS, z.Spalte);
				}
				G.ZellenAnz = Zellen.Length;
				// Clears the generation flags, so drawing treats the matrix as an ordinary
				// generation.
				G.GenNull = G.HzGenNull = G.AktGen = false;
			}
		}

		// runs a step on the UI thread while the program's worker thread is held
		static void Angehalten(COLOR_3D_LIFE p, Action a)
		{
			// try/finally ensures ThreadSynchroEnde runs even when an assertion inside the step
			// fails.
			UI.Run(() => { p.ThreadSynchroStart(); try { a(); } finally { p.ThreadSynchroEnde(); } });
		}

		[Fact]
		public void Ausgabe_zeichnet_Ebene_fuer_Ebene_und_setzt_die_Aktion()
		{
			var p = Starten();
			try
			{
				var G = p.CL3DGlobals; var L = p.CLife3D;
				// With x0 and y0 one below the output origin, cell (x0 + 2, y0 + 3) lands in
				// column 2, row 3. At diameter 5, its pixel centre is (2 × 5 + 2, 3 × 5 + 2) =
				// (12, 17).
				int x0 = G.MatrAusgNp.X - 1, y0 = G.MatrAusgNp.Y - 1;
				Angehalten(p, () =>
				{
					Zellen_setzen(p, (5, x0 + 2, y0 + 3), (7, x0 + 4, y0 + 1));
					G.Ebenen_Darstellung = 1; G.Ebenen_Schrittweite = 1; G.Schrittweite = 1; G.Zellen_d = 5; G.ZPGr = 5;
					G.Grafikmodus = 202; G.Ausgabezwang = true; G.Aktion = 2;
					L.Ausgabe();                                              // Ebene 5
					// While layers remain, Aktion is 5 and Ausg_Aktion is 1.
					Assert.Equal(5, G.Aktion);
					Assert.Equal(1, L.Ausg_Aktion);
					Assert.Equal(G.ZellenPal[3].ToArgb(), p.BGlobals.BasisBitmap.GetPixel(2 * 5 + 2, 3 * 5 + 2).ToArgb());
					L.Ausgabe();                                              // Ebene 6 (leer)
					L.Ausgabe();                                              // Ebene 7: die Ebene 5 ist gelöscht
					Assert.Equal(G.ZellenPal[0].ToArgb(), p.BGlobals.BasisBitmap.GetPixel(2 * 5 + 2, 3 * 5 + 2).ToArgb());
					Assert.Equal(G.ZellenPal[3].ToArgb(), p.BGlobals.BasisBitmap.GetPixel(4 * 5 + 2, 1 * 5 + 2).ToArgb());
					// After the last occupied layer, Aktion returns to 1 (next generation),
					// Ausg_Aktion becomes 2, and Ausgabezwang is cleared.
					Assert.Equal(1, G.Aktion);                                // fertig: nächste Generation
					Assert.Equal(2, L.Ausg_Aktion);
					Assert.False(G.Ausgabezwang);

					G.Ebenen_Darstellung = 2; G.Ebenen_Schrittweite = 2;      // 2D-Ansicht: Ebenen übereinander
					G.Ausgabezwang = true;
					L.Ausgabe(); L.Ausgabe();
					// In the 2D view, the cells of layers 5 and 7 both stay on the bitmap.
					Assert.Equal(G.ZellenPal[3].ToArgb(), p.BGlobals.BasisBitmap.GetPixel(2 * 5 + 2, 3 * 5 + 2).ToArgb());
					Assert.Equal(G.ZellenPal[3].ToArgb(), p.BGlobals.BasisBitmap.GetPixel(4 * 5 + 2, 1 * 5 + 2).ToArgb());
					Assert.Equal(2, L.Ausg_Aktion);

					G.Schrittweite = 3;                                       // nur jede dritte Generation zeichnen
					G.Aktion = 2; L.Ausgabe();
					// With a step width of 3, the first two calls only advance to Aktion 3, and
					// the third draws (Aktion 5).
					Assert.Equal(3, G.Aktion);
					G.Aktion = 2; L.Ausgabe();
					Assert.Equal(3, G.Aktion);
					G.Aktion = 2; L.Ausgabe();
					Assert.Equal(5, G.Aktion);

					// With AktGen set, only a single layer is drawn. The layer-7 cell shows, the
					// layer-5 position shows background colour 0, and Aktion becomes 4.
					G.AktGen = true; G.Ausgabezwang = true; L.AusgabeEbene = 8;   // Eingabemodus: nur die Eingabeebene
					L.Ausgabe();
					Assert.Equal(4, G.Aktion);
					Assert.Equal(G.ZellenPal[3].ToArgb(), p.BGlobals.BasisBitmap.GetPixel(4 * 5 + 2, 1 * 5 + 2).ToArgb());
					Assert.Equal(G.ZellenPal[0].ToArgb(), p.BGlobals.BasisBitmap.GetPixel(2 * 5 + 2, 3 * 5 + 2).ToArgb());
					G.AktGen = false;

					// dezimaler Durchmesser 0,5: zwei Zellen auf einem Pixel werden gemittelt
					Zellen_setzen(p, (5, x0 + 2, y0 + 2), (5, x0 + 3, y0 + 2));
					// Puts 2 into the cell's second byte; the existing comment calls it palette
					// index 2.
					L.MatrixX[5, (y0 + 2) * L.MatrixSpalten + x0 + 3] |= 2 << 8;   // Palettenindex 2
					// A diameter of 0.5, so two neighbouring cells share pixel (1, 1).
					G.Dezimaler_Z_d = true; G.Zellen_d = 0.5f; G.ZPGr = 1; G.Schrittweite = 1; G.Ebenen_Darstellung = 1; G.Ebenen_Schrittweite = 0;
					L.AusgabeEbene = 6; G.Ausgabezwang = true;
					L.Ausgabe();
					Assert.Equal(G.ZellenPal[4].ToArgb(), p.BGlobals.BasisBitmap.GetPixel(1, 1).ToArgb());   // Mittel der Indizes 3 und 5
					G.Farbmischung = 1; G.Ausgabezwang = true;              // wahre Farben: Mittel der Farbwerte
					L.Ausgabe();
					Color a = G.ZellenPal[3], b = G.ZellenPal[5];
					Assert.Equal(Color.FromArgb((a.R + b.R) / 2, (a.G + b.G) / 2, (a.B + b.B) / 2).ToArgb(), p.BGlobals.BasisBitmap.GetPixel(1, 1).ToArgb());
				});
			}
			finally { Beenden(p); }
		}

		[Fact]
		public void Klangausgabe_spielt_die_Zellen_der_Ebene_nach_Klangmodus()
		{
			var p = Starten();
			try
			{
				var G = p.CL3DGlobals; var L = p.CLife3D;
				int x0 = G.MatrAusgNp.X - 1, y0 = G.MatrAusgNp.Y - 1;
				Angehalten(p, () =>
				{
					Zellen_setzen(p, (9, x0 + 1, y0 + 6), (9, x0 + 3, y0 + 2), (9, x0 + 8, y0 + 4));
					// Sets up a sound theme over a 1000 × 1000 area; sound output must then be on.
					G.DSound.CLSKlangthema(new Rectangle(0, 0, 1000, 1000), new Point(0, 128), 1, true);
					Assert.True(G.DSound.DS_Ausg);
					// Selects only sound 2 (bit 1), mode 1 and the slowest pulse.
					G.ClSounds = 1 << 1; G.ClKlangmodus = 1; G.ClKlangtakt = 1; G.Sound_Bewegung = false;
					L.ClKlangausgabe = true; G.ClGrafikklangInit = 1;
					L.Klangausgabe(10);                                        // von oben: erst die Zelle der Zeile 2
					Assert.True(L.ClKlangausgabe);
					// The sound position is the cell column scaled to 1000 over the window width.
					// The first cell played is the one in column 3.
					Assert.Equal(3 * 1000 / G.FensterGr.X, L.SoundPos.X);
					// Reads the sound object's private buffer array, to see which sound buffer is
					// playing.
					var Puffer = (Microsoft.DirectX.DirectSound.SecondaryBuffer[])typeof(DIRECTSOUND).GetField("RefDSBuffer", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(G.DSound);
					Assert.True(Puffer[1].Status.Playing);                     // Sound 2, der einzige gewählte
					Assert.False(Puffer[0].Status.Playing);

					G.ClKlangtakt = 20000; G.ClKlangmodus = 2; G.ClGrafikklangInit = 3;   // von links, schnell
					L.Klangausgabe(10);
					G.ClGrafikklangInit = 0;
					// Calls again up to 50 times, with 5 ms pauses, until the layer has been
					// played.
					for (int i = 0; i < 50 && L.ClKlangausgabe; i++) { System.Threading.Thread.Sleep(5); L.Klangausgabe(10); }
					Assert.False(L.ClKlangausgabe);                           // Ebene fertig
					// Played from the left, the last cell is the one in column 8.
					Assert.Equal(8 * 1000 / G.FensterGr.X, L.SoundPos.X);     // zuletzt die rechte Zelle
					Assert.True(L.Neue_Positionen);

					G.DS_Art = 0; L.ClKlangausgabe = true;                    // Klang aus: beendet die Ausgabe
					L.Klangausgabe(10);
					Assert.False(L.ClKlangausgabe);
				});
			}
			finally { Beenden(p); }
		}

		// ---- helpers ----
		static COLOR_3D_LIFE Starten(bool Testversion = false)
		{
			// Removes the saved settings so the start uses default values.
			File.Delete(Path.Combine(Application.StartupPath, "Init_Daten", "CLife3D_Daten.bin"));
			var p = UI.Run(() => { var f = new COLOR_3D_LIFE(); f.Show(); return f; });
			// Waits until initialisation has finished and the menu items exist.
			Assert.True(UI.WartenBis(() => p.CL3DGlobals.Prog_Init && p.CL3DGlobals.ProgrammMenueItems != null));
			UI.Run(() => { p.BGlobals.Pause = true; p.BGlobals.TESTVERSION = Testversion; });
			UI.Warten(200);
			// Drops messages from startup, so each test sees only its own.
			lock (UI.Meldungen) UI.Meldungen.Clear();
			return p;
		}

		static void Beenden(COLOR_3D_LIFE p)
		{
			UI.Run(() => p.Close());
			UI.Warten(100);
		}

		static ABLAUF_DIALOG Ablauf(COLOR_3D_LIFE p)
		{
			// Program menu item 3 opens the Ablauf dialog; the helper waits until it is visible.
			UI.Run(() => p.CL3DGlobals.ProgrammMenueItems[3].PerformClick());
			Assert.True(UI.WartenBis(() => p.Ablauf_Dialog != null && p.Ablauf_Dialog.Visible));
			UI.Warten(100);
			return p.Ablauf_Dialog;
		}

		static DARSTELLUNG_DIALOG Darstellung(COLOR_3D_LIFE p)
		{
			// Program menu item 4 opens the Darstellung dialog.
			UI.Run(() => p.CL3DGlobals.ProgrammMenueItems[4].PerformClick());
			Assert.True(UI.WartenBis(() => p.Darstellung_Dialog != null && p.Darstellung_Dialog.Visible));
			UI.Warten(100);
			return p.Darstellung_Dialog;
		}

		static T Ctl<T>(Form f, string Name) where T : class
		{
			// Reads a control from a private field of the form; a wrong name throws
			// NullReferenceException.
			return (T)f.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(f);
		}

		static void Ereignis(Control c, string Methode)
		{
			// Only non-public instance methods are searched, which fits protected handlers such as
			// OnClick that take a single EventArgs.
			UI.Run(() => c.GetType().GetMethod(Methode, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty }));
		}

		// what the user does: click, type and leave, pick
		static void Klick(Control c) { Ereignis(c, "OnClick"); }          // CheckBox/RadioButton check themselves in OnClick
		/// <summary>
		/// Sets the text and then raises OnLostFocus, which is where the dialogs check and apply
		/// what was entered.
		/// </summary>
		static void Eingeben(TextBox t, string Text) { UI.Run(() => t.Text = Text); Ereignis(t, "OnLostFocus"); }

		/// <summary>
		/// Takes a copy under the lock, so the caller can enumerate it safely.
		/// </summary>
		static string[] Meldungen() { lock (UI.Meldungen) return UI.Meldungen.ToArray(); }

		// answers the next file dialog with the given file name
		static void Dateidialog_beantworten(string Datei)
		{
			UI.Dialog = f =>
			{
				// Collects every control of the file dialog, nested ones included.
				var alle = Alle(f).ToList();
				// The file-name box is the first plain ComboBox whose text holds no "(*" filter
				// pattern.
				var cb = alle.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("(*"));   // "File name:"
				cb.Text = Datei;
				// Matches the confirm button by parts of its English or German caption.
				var b = alle.OfType<Button>().First(x => x.Text.Contains("Open") || x.Text.Contains("Save") || x.Text.Contains("ffnen") || x.Text.Contains("peichern"));
				b.PerformClick();
				// Clears itself, so it answers only one file dialog.
				UI.Dialog = null;
				return true;
			};
		}

		static System.Collections.Generic.IEnumerable<Control> Alle(Control c)
		{
			// Walks the control tree depth-first, yielding each control before its children.
			foreach (Control k in c.Controls)
			{
				yield return k;
				foreach (Control kk in Alle(k)) yield return kk;
			}
		}
	}
}
