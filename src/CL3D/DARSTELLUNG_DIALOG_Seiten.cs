/*
 * Mirrors the display settings held in CL3DGlobals into the tab pages of this dialog, and writes
 * each user change straight back into those globals. Each page has an Init method that first moves
 * itself to the UI thread with BeginInvoke when needed. While it fills the controls it sets that
 * page's flag, and handlers such as the ambient-light scroll bar or the sound checkboxes check the
 * flag so they skip writing back. Handlers that change shared state run between ThreadSynchroStart
 * and ThreadSynchroEnde and set Ausgabezwang so the output is redrawn. Cancel restores the Abbr*
 * copies in every flagged window, and OK only clears the flag.
 */
using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using zenraTra;
using TheaterPrj;

namespace CL3D
{
	/// <summary>
	/// Darstellungsdialog: Formular, Initialisierung der Dialogseiten und ihre übrigen Ereignisse
	/// </summary>
	[CLSCompliant(true)]
	public partial class DARSTELLUNG_DIALOG : Form
	{
		public BASIS_GLOBALS BGlobals;
		public CLIFE3D_GLOBALS CL3DGlobals;
		/// <summary>
		/// Localized text tables, indexed first by the zero-based language number in userlang or
		/// helplang.
		/// </summary>
		private readonly DARSTELLUNG_DIALOG_TEXTE DD_Texte;

		/// <summary>
		/// Zero-based row indices into the text tables, derived in LoadHandler from the 1-based
		/// language settings.
		/// </summary>
		private int userlang, helplang;
		/// <summary>
		/// Each flag is true while the matching Init method fills its page, so value-changed
		/// handlers can tell programmatic updates from user input.
		/// </summary>
		private bool GrafikInit, Grafik3DInit, FarbenInit, PaletteInit, EbenenInit, KlanggrafikInit;
		/// <summary>
		/// Colour currently shown in the RGB fields; Palette_Init sets it whenever the display mode
		/// is not the step-width mode 1.
		/// </summary>
		private Color RGB_Farbwert;

		private ToolTip DialogToolTip;
		private HelpProvider DialogHilfe;

		/// <summary>
		/// The delegates let the Init methods and LoadHandler re-post themselves to the UI thread
		/// with the same arguments.
		/// </summary>
		internal delegate void DialogDelegate(bool Kontrollen_Init, bool Text_Init);
		private delegate void PaletteDelegate(bool Kontrollen_Init, bool Text_Init, bool Farbfelder_Init);
		private delegate void LoadHandlerDelegate(object sender, EventArgs e);

		// die Color 3D LIFE-Fenster des Theaters (ohne Theater: nur das eigene Fenster)
		private Form[] CL3D_Fenster { get { return Owner.MdiParent != null ? Owner.MdiParent.MdiChildren : new Form[] { Owner }; } }

		/// <summary>
		/// Only stores the globals, builds the text tables and hooks the events; texts and control
		/// values are applied later, in LoadHandler.
		/// </summary>
		public DARSTELLUNG_DIALOG(CLIFE3D_GLOBALS CLife3DGlobals, BASIS_GLOBALS BasisGlobals)
		{
			CL3DGlobals = CLife3DGlobals; BGlobals = BasisGlobals;
			DD_Texte = new DARSTELLUNG_DIALOG_TEXTE();
			InitializeComponent();
			Load += LoadHandler;
			FormClosing += DARSTELLUNG_DIALOG_FormClosing;
			FormClosed += DARSTELLUNG_DIALOG_FormClosed;
		}

		/// <summary>
		/// Can run more than once. The tooltip, help provider, icon and owner hook are created only
		/// on the first call, while every call rewrites all texts and control values.
		/// </summary>
		public void LoadHandler(object sender, EventArgs e)
		{
			try
			{
				if (InvokeRequired)
				{
					BeginInvoke(new LoadHandlerDelegate(LoadHandler), new object[] { sender, e });
					return;
				}

				// Both settings are 1-based. A help language above 6, for example Help_Language 7
				// giving 6, falls back to the user language.
				userlang = BGlobals.User_Language - 1;
				helplang = BGlobals.Help_Language - 1;
				if (helplang > 5) helplang = userlang;

				if (DialogToolTip == null)
				{
					Icon = Owner.Icon;
					// The check skips the close if the dialog is already disposed or now belongs
					// to another owner.
					Owner.FormClosed += (o, ea) => { if (!IsDisposed && Owner == o) Close(); };   // Mono schließt die Dialoge des Fensters nicht mit
					DialogToolTip = new ToolTip();
					DialogToolTip.AutoPopDelay = 5000;
					DialogToolTip.InitialDelay = 500;
					DialogToolTip.ReshowDelay = 500;
					DialogToolTip.ShowAlways = true;
					DialogHilfe = new HelpProvider();
				}

				Text = DD_Texte.Dialogtexte[userlang, 0] + ": " + BGlobals.BPrj.Text;
				Grafik_TabPage.Text = DD_Texte.Dialogtexte[userlang, 1];
				Farben_TabPage.Text = DD_Texte.Dialogtexte[userlang, 2];
				Palette_TabPage.Text = DD_Texte.Dialogtexte[userlang, 3];
				Ebenen_TabPage.Text = DD_Texte.Dialogtexte[userlang, 4];
				Klanggrafik_TabPage.Text = DD_Texte.Dialogtexte[userlang, 5];

				OK.Text = DD_Texte.Basistexte[userlang, 0, 0];
				DialogToolTip.SetToolTip(OK, DD_Texte.Basistexte[userlang, 0, 1]);
				Abbrechen.Text = DD_Texte.Basistexte[userlang, 1, 0];
				DialogToolTip.SetToolTip(Abbrechen, DD_Texte.Basistexte[userlang, 1, 1]);
				Hilfe.Text = DD_Texte.Basistexte[userlang, 2, 0];
				DialogToolTip.SetToolTip(Hilfe, DD_Texte.Basistexte[userlang, 2, 1]);

				// Fills every page with both control values and texts; the palette page also
				// redraws its colour fields.
				Grafik_Init(true, true);
				Grafik_3D_Init(true, true);
				Farben_Init(true, true);
				Palette_Init(true, true, true);
				Ebenen_Init(true, true);
				Klanggrafik_Init(true, true);

				// Marks this window as edited through the dialog, which is the condition Cancel
				// tests before restoring its settings.
				CL3DGlobals.Darstellungdialog_Init = true;
			}
			catch (Exception ex) { BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); }
		}

		/// <summary>
		/// Chooses the control whose help string is shown. With a mouse button down inside the
		/// selected page, help was asked for by clicking, so the control under the pointer is used,
		/// or its child under the pointer if that child has a help string. Otherwise the focused
		/// control is used. An empty result falls back to the general page text.
		/// </summary>
		private void DARSTELLUNG_DIALOG_HelpRequested(object sender, HelpEventArgs hea)
		{
			Control HelpPositionControl = ActiveControl;
			TabPage Seite = tabControl1.SelectedTab;
			Point p = Seite.PointToClient(Control.MousePosition);
			if (Control.MouseButtons != 0 && Seite.ClientRectangle.Contains(p))
			{
				HelpPositionControl = Seite.GetChildAtPoint(p);
				if (HelpPositionControl != null)
				{
					Control SubControl = HelpPositionControl.GetChildAtPoint(HelpPositionControl.PointToClient(Control.MousePosition));
					if (SubControl != null && DialogHilfe.GetHelpString(SubControl) != null) HelpPositionControl = SubControl;
				}
			}
			string HelpString = HelpPositionControl != null ? DialogHilfe.GetHelpString(HelpPositionControl) : null;
			if (string.IsNullOrEmpty(HelpString)) HelpString = DD_Texte.Dialogtexte[helplang, 6];
			MessageBox.Show(HelpString, CLIFE3D_TEXTE.ProjektTexte[helplang, 0], MessageBoxButtons.OK,
				MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			// Marks the event handled, so the framework does no further help processing for it.
			hea.Handled = true;
		}

		/// <summary>
		/// Settings were already applied live by the page handlers, so OK only clears the edit flag
		/// in every window and closes.
		/// </summary>
		private void OKButton_Click(object sender, EventArgs e)
		{
			try
			{
				foreach (Form f in CL3D_Fenster)
					if (f is COLOR_3D_LIFE prj) prj.CL3DGlobals.Darstellungdialog_Init = false;
				Close();
			}
			catch (Exception ex) { BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); }
		}

		// Abbrechen: die beim Aufruf gesicherten Farben- und Ebeneneinstellungen zurückholen
		private void AbbrechenButton_Click(object sender, EventArgs e)
		{
			try
			{
				// The whole restore loop runs inside one synchronized section, so no window sees a
				// half-restored set of values.
				BGlobals.BPrj.ThreadSynchroStart();
				foreach (Form f in CL3D_Fenster)
				{
					COLOR_3D_LIFE prj = f as COLOR_3D_LIFE;
					// Skips forms that are not COLOR_3D_LIFE windows and windows whose settings
					// were not edited through the dialog.
					if (prj == null || !prj.CL3DGlobals.Darstellungdialog_Init) continue;
					CLIFE3D_GLOBALS G = prj.CL3DGlobals;
					G.Farbmodus = G.AbbrFarbmodus;
					G.Farbwechsel = G.AbbrFarbwechsel;
					G.Farbmischung = G.AbbrFarbmischung;
					G.Farbanzahl = G.AbbrFarbanzahl;
					G.bunte_Generationen = G.Abbrbunte_Generationen;
					G.Ebenen_Darstellung = G.AbbrEbenen_Darst;
					G.nur_Konturen = G.Abbrnur_Konturen;
					G.Ebenen_Mindestzeit = G.AbbrEbenen_MZ;
					G.Ebenen_Schrittweite = G.AbbrEbenen_SW;
					// Forces a redraw with the restored values and clears the flag, so a second
					// restore of this window cannot happen.
					G.Ausgabezwang = true;
					G.Darstellungdialog_Init = false;
				}
			}
			catch (Exception ex) { BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); }
			finally
			{
				// In finally, the dialog closes and the synchronized section ends even when a
				// restore throws.
				Close();
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		/// <summary>
		/// Help_Language 1 to 7 selects one of the seven help files, for example 2 gives the
		/// English file; any other value shows no help.
		/// </summary>
		private void HilfeButton_Click(object sender, EventArgs e)
		{
			string[] Hilfedateien = { "Deutsch", "English", "Spanish", "Portuguese", "Italian", "French", "other" };
			if (BGlobals.Help_Language >= 1 && BGlobals.Help_Language <= 7)
				Help.ShowHelp(this, "Universum_des_Lebens_6_0_" + Hilfedateien[BGlobals.Help_Language - 1] + ".chm", "html/clif45k7.htm");
		}

		/// <summary>
		/// Clears the dialog reference in the theater globals and in every window, so none of them
		/// keeps pointing at a closed dialog.
		/// </summary>
		private void DARSTELLUNG_DIALOG_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				ALMEZO_THEATER MasterMdi = Owner.MdiParent as ALMEZO_THEATER;
				if (MasterMdi != null) MasterMdi.TheaterGlobals.CL3D_Darstellung_Dialog = null;
				foreach (Form f in CL3D_Fenster)
					if (f is COLOR_3D_LIFE prj) prj.Darstellung_Dialog = null;
			}
			catch (Exception ex) { BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); }
		}

		/// <summary>
		/// Releases the tooltip and drops the help provider, then disposes the form itself after it
		/// has closed.
		/// </summary>
		private void DARSTELLUNG_DIALOG_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (DialogToolTip != null) DialogToolTip.Dispose();
			if (DialogHilfe != null) DialogHilfe = null;
			Dispose();
		}

		#region Grafik-Seite
		/// <summary>
		/// Kontrollen_Init reloads control values from the globals, and Text_Init reloads the
		/// labels, tooltips and help strings.
		/// </summary>
		public void Grafik_Init(bool Kontrollen_Init, bool Text_Init)
		{
			try
			{
				if (InvokeRequired)
				{
					BeginInvoke(new DialogDelegate(Grafik_Init), new object[] { Kontrollen_Init, Text_Init });
					return;
				}
				GrafikInit = true;
				// The test version disables the decimal option and forces it off before the
				// controls read it.
				if (BGlobals.TESTVERSION) { dezimal_CheckBox.Enabled = false; CL3DGlobals.Dezimaler_Z_d = false; }

				if (Kontrollen_Init)
				{
					// Grafikmodus 202, 203 and 204 select the three radio buttons; any other value
					// leaves all three unchecked.
					Zellenform_RadioButton.Checked = CL3DGlobals.Grafikmodus == 202;
					Linienform_RadioButton.Checked = CL3DGlobals.Grafikmodus == 203;
					beide_Modi_RadioButton.Checked = CL3DGlobals.Grafikmodus == 204;

					variabel_CheckBox.Checked = CL3DGlobals.ZPGrvar;
					kleiner_eins_CheckBox.Checked = CL3DGlobals.ZPGrkleiner1;
					dezimal_CheckBox.Checked = CL3DGlobals.Dezimaler_Z_d;

					// The diameter table and its stored index depend on whether decimal diameters
					// are on.
					float[] Editanz = CL3DGlobals.Dezimaler_Z_d ? CLIFE3D_GLOBALS.EDITANZ_DEZI : CLIFE3D_GLOBALS.EDITANZ_EINF;
					int Index = CL3DGlobals.Dezimaler_Z_d ? CL3DGlobals.Z_d_Dezi_Index : CL3DGlobals.Z_d_Einf_Index;
					int z = 0;
					// Unless diameters below one are allowed, z advances to the first table entry
					// of at least 1. For example, if the first two entries are below 1, z becomes
					// 2.
					if (!CL3DGlobals.ZPGrkleiner1) while (z < Editanz.Length - 1 && Editanz[z] < 1F) z++;
					// Minimum is reset to 0 before Maximum and Value are assigned, so Value never
					// falls outside the bar's current range. Minimum is raised to z only
					// afterwards, once Value is already at least z.
					Zellendurchmesser_ScrollBar.Minimum = 0;
					Zellendurchmesser_ScrollBar.Maximum = Editanz.Length - 1;
					Zellendurchmesser_ScrollBar.Value = Math.Max(z, Math.Min(Index, Editanz.Length - 1));
					Zellendurchmesser_ScrollBar.Minimum = z;
					Zellendurchmesser_TextBox.MaxLength = 5;
					Zellendurchmesser_TextBox.Text = Editanz[Math.Max(0, Math.Min(Index, Editanz.Length - 1))].ToString();

					Paletten_ListBox_Init();
				}
				if (Text_Init)
				{
					Ausgabemodus_GroupBox.Text = DD_Texte.GrafikDlg_Texte[userlang, 0, 0];
					DialogToolTip.SetToolTip(Ausgabemodus_GroupBox, DD_Texte.GrafikDlg_Texte[userlang, 0, 1]);
					Zellenform_RadioButton.Text = DD_Texte.GrafikDlg_Texte[userlang, 1, 0];
					DialogToolTip.SetToolTip(Zellenform_RadioButton, DD_Texte.GrafikDlg_Texte[userlang, 1, 1]);
					Linienform_RadioButton.Text = DD_Texte.GrafikDlg_Texte[userlang, 2, 0];
					DialogToolTip.SetToolTip(Linienform_RadioButton, DD_Texte.GrafikDlg_Texte[userlang, 2, 1]);
					beide_Modi_RadioButton.Text = DD_Texte.GrafikDlg_Texte[userlang, 3, 0];
					DialogToolTip.SetToolTip(beide_Modi_RadioButton, DD_Texte.GrafikDlg_Texte[userlang, 3, 1]);
					Zellengroesse_GroupBox.Text = DD_Texte.GrafikDlg_Texte[userlang, 4, 0];
					DialogToolTip.SetToolTip(Zellendurchmesser_TextBox, DD_Texte.GrafikDlg_Texte[userlang, 4, 1]);
					DialogHilfe.SetHelpString(Zellendurchmesser_TextBox, DD_Texte.GrafikDlg_Texte[helplang, 4, 2]);
					// ShowHelp is switched off, so the help provider does not show its own popup;
					// the strings are only read by the HelpRequested handler. The same pattern
					// holds for every help string set in this file.
					DialogHilfe.SetShowHelp(Zellendurchmesser_TextBox, false);
					variabel_CheckBox.Text = DD_Texte.GrafikDlg_Texte[userlang, 5, 0];
					DialogToolTip.SetToolTip(variabel_CheckBox, DD_Texte.GrafikDlg_Texte[userlang, 5, 1]);
					DialogHilfe.SetHelpString(variabel_CheckBox, DD_Texte.GrafikDlg_Texte[helplang, 5, 2]);
					DialogHilfe.SetShowHelp(variabel_CheckBox, false);
					kleiner_eins_CheckBox.Text = DD_Texte.GrafikDlg_Texte[userlang, 6, 0];
					DialogToolTip.SetToolTip(kleiner_eins_CheckBox, DD_Texte.GrafikDlg_Texte[userlang, 6, 1]);
					dezimal_CheckBox.Text = DD_Texte.GrafikDlg_Texte[userlang, 7, 0];
					DialogToolTip.SetToolTip(dezimal_CheckBox, DD_Texte.GrafikDlg_Texte[userlang, 7, 1]);
					DialogHilfe.SetHelpString(dezimal_CheckBox, DD_Texte.GrafikDlg_Texte[helplang, 7, 2]);
					DialogHilfe.SetShowHelp(dezimal_CheckBox, false);
					Paletten_GroupBox.Text = DD_Texte.GrafikDlg_Texte[userlang, 10, 0];
					DialogToolTip.SetToolTip(Paletten_ListBox, DD_Texte.GrafikDlg_Texte[userlang, 10, 1]);
					DialogHilfe.SetHelpString(Paletten_ListBox, DD_Texte.GrafikDlg_Texte[helplang, 10, 2]);
					DialogHilfe.SetShowHelp(Paletten_ListBox, false);
					// On a text-only refresh the palette list is refilled here; with
					// Kontrollen_Init it was already filled above.
					if (!Kontrollen_Init) Paletten_ListBox_Init();
				}
				GrafikInit = false;
			}
			catch (Exception ex) { BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); GrafikInit = false; }
		}

		/// <summary>
		/// Stores the mode of the checked radio button, then sets Gr_Init and Ausgabezwang, all
		/// inside the synchronized section.
		/// </summary>
		private void Ausgabemodus_RadioButton_Click(object sender, EventArgs e)
		{
			BGlobals.BPrj.ThreadSynchroStart();
			if (Zellenform_RadioButton.Checked) CL3DGlobals.Grafikmodus = 202;
			else if (Linienform_RadioButton.Checked) CL3DGlobals.Grafikmodus = 203;
			else if (beide_Modi_RadioButton.Checked) CL3DGlobals.Grafikmodus = 204;
			CL3DGlobals.Gr_Init = 0xffff;
			CL3DGlobals.Ausgabezwang = true;
			BGlobals.BPrj.ThreadSynchroEnde();
		}
		#endregion

		#region Raumgrafik (Ebenen-Seite)
		/// <summary>
		/// Fills the 3D display options and ambient-light controls on the layer page.
		/// </summary>
		public void Grafik_3D_Init(bool Kontrollen_Init, bool Text_Init)
		{
			try
			{
				if (InvokeRequired)
				{
					BeginInvoke(new DialogDelegate(Grafik_3D_Init), new object[] { Kontrollen_Init, Text_Init });
					return;
				}
				Grafik3DInit = true;
				if (Kontrollen_Init)
				{
					int r = CL3DGlobals.Raumgrafik;
					// An out-of-range Raumgrafik is shown as option 0 but is not written back to
					// the globals.
					if (r < 0 || r > 4) r = 0;
					Raumgrafik_RadioButtons[r].Checked = true;
					Farbenwechsel_CheckBox.Checked = CL3DGlobals.Raumgrafik_Farbwechsel;
					Sensor_CheckBox.Checked = CL3DGlobals.Lichtsensor_aktiv;
					Umgebungslicht_TextBox.Text = CL3DGlobals.Umgebungslichtwert.ToString();
					// The scroll bar value is clamped to 0..Maximum, while the text box shows the
					// unclamped stored value.
					Umgebungslicht_ScrollBar.Value = Math.Max(0, Math.Min(CL3DGlobals.Umgebungslichtwert, Umgebungslicht_ScrollBar.Maximum));
				}
				if (Text_Init)
				{
					Raumgrafik_GroupBox.Text = DD_Texte.Grafik3D_Dlg_Texte[userlang, 0, 0];
					DialogToolTip.SetToolTip(Raumgrafik_GroupBox, DD_Texte.Grafik3D_Dlg_Texte[userlang, 0, 1]);
					// Text rows 1 to 5 belong to the five radio buttons. Row 6 is not used on this
					// page, and rows 7 to 9 belong to the controls below.
					for (int i = 0; i < 5; i++)
					{
						Raumgrafik_RadioButtons[i].Text = DD_Texte.Grafik3D_Dlg_Texte[userlang, i + 1, 0];
						DialogToolTip.SetToolTip(Raumgrafik_RadioButtons[i], DD_Texte.Grafik3D_Dlg_Texte[userlang, i + 1, 1]);
					}
					Farbenwechsel_CheckBox.Text = DD_Texte.Grafik3D_Dlg_Texte[userlang, 7, 0];
					DialogToolTip.SetToolTip(Farbenwechsel_CheckBox, DD_Texte.Grafik3D_Dlg_Texte[userlang, 7, 1]);
					// Removing the ampersand keeps the label from showing an access-key marker.
					Umgebungslicht_Label.Text = DD_Texte.Grafik3D_Dlg_Texte[userlang, 8, 0].Replace("&", "");
					DialogToolTip.SetToolTip(Umgebungslicht_TextBox, DD_Texte.Grafik3D_Dlg_Texte[userlang, 8, 1]);
					Sensor_CheckBox.Text = DD_Texte.Grafik3D_Dlg_Texte[userlang, 9, 0];
					DialogToolTip.SetToolTip(Sensor_CheckBox, DD_Texte.Grafik3D_Dlg_Texte[userlang, 9, 1]);
				}
				Grafik3DInit = false;
			}
			catch (Exception ex) { BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); Grafik3DInit = false; }
		}

		private void Raumgrafik_RadioButton_Click(object sender, EventArgs e)
		{
			BGlobals.BPrj.ThreadSynchroStart();
			// The position of the clicked button in the array, 0 to 4, becomes the Raumgrafik
			// value.
			CL3DGlobals.Raumgrafik = Array.IndexOf(Raumgrafik_RadioButtons, sender);
			CL3DGlobals.Ausgabezwang = true;
			BGlobals.BPrj.ThreadSynchroEnde();
		}

		private void Raumgrafik_CheckBox_Click(object sender, EventArgs e)
		{
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				if (sender == Farbenwechsel_CheckBox) CL3DGlobals.Raumgrafik_Farbwechsel = Farbenwechsel_CheckBox.Checked;
				else if (sender == Sensor_CheckBox)
				{
					CL3DGlobals.Lichtsensor_aktiv = Sensor_CheckBox.Checked;
					// Turning the sensor off calls Lichtsensor_Exit. Turning it on calls
					// Lichtsensor_Init, and if that fails the flag and checkbox go back to off
					// with a question sound.
					if (!CL3DGlobals.Lichtsensor_aktiv) BGlobals.BPrj.Lichtsensor_Exit();
					else if (!BGlobals.BPrj.Lichtsensor_Init())
					{
						CL3DGlobals.Lichtsensor_aktiv = Sensor_CheckBox.Checked = false;
						SystemSounds.Question.Play();
					}
				}
				CL3DGlobals.Ausgabezwang = true;
			}
			catch (Exception ex)
			{
				SystemSounds.Hand.Play();
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
			}
			finally { BGlobals.BPrj.ThreadSynchroEnde(); }
		}

		/// <summary>
		/// Accepts only whole numbers from 0 to the scroll bar maximum. Unparsable or out-of-range
		/// text plays the error sound and restores the previous value in both the global and the
		/// text box.
		/// </summary>
		private void Umgebungslicht_TextBox_LostFocus(object sender, EventArgs e)
		{
			int Alt = CL3DGlobals.Umgebungslichtwert;
			try
			{
				int Wert = Convert.ToInt32(Umgebungslicht_TextBox.Text);
				if (Wert < 0 || Wert > Umgebungslicht_ScrollBar.Maximum) throw new NotSupportedException();
				CL3DGlobals.Umgebungslichtwert = Wert;
				// The flag keeps the scroll bar's ValueChanged handler from writing the same value
				// back and rewriting the text box.
				Grafik3DInit = true;
				Umgebungslicht_ScrollBar.Value = Wert;
				Grafik3DInit = false;
				CL3DGlobals.Ausgabezwang = true;
			}
			catch
			{
				SystemSounds.Hand.Play();
				CL3DGlobals.Umgebungslichtwert = Alt;
				Umgebungslicht_TextBox.Text = Alt.ToString();
			}
		}

		private void Umgebungslicht_ScrollBar_ValueChanged(object sender, EventArgs e)
		{
			// Ignores changes made during initialization and changes where the global already
			// matches the bar, which also stops the echo from the text box handler.
			if (Grafik3DInit || CL3DGlobals.Umgebungslichtwert == Umgebungslicht_ScrollBar.Value) return;
			CL3DGlobals.Umgebungslichtwert = Umgebungslicht_ScrollBar.Value;
			Umgebungslicht_TextBox.Text = CL3DGlobals.Umgebungslichtwert.ToString();
			CL3DGlobals.Ausgabezwang = true;
		}
		#endregion

		#region Palette-Seite
		/// <param name="Farbfelder_Init">die 16 Farbfelder und die RGB-Werte neu anzeigen</param>
		public void Palette_Init(bool Kontrollen_Init, bool Text_Init, bool Farbfelder_Init)
		{
			try
			{
				if (InvokeRequired)
				{
					BeginInvoke(new PaletteDelegate(Palette_Init), new object[] { Kontrollen_Init, Text_Init, Farbfelder_Init });
					return;
				}
				PaletteInit = true;
				if (BGlobals.TESTVERSION) { Farbendialog_CheckBox.Enabled = false; CL3DGlobals.WindowsFarbendialog = false; }
				// Valid display modes are 1, 2, 3 and 10 to 25; any other value, for example 7, is
				// reset to 1.
				if (CL3DGlobals.Farbfeldanzeige < 1 || (CL3DGlobals.Farbfeldanzeige > 3 && CL3DGlobals.Farbfeldanzeige < 10) || CL3DGlobals.Farbfeldanzeige > 25)
					CL3DGlobals.Farbfeldanzeige = 1;
				// Field indices are 1-based, from 1 to 16.
				if (CL3DGlobals.Farbfeldindex < 1 || CL3DGlobals.Farbfeldindex > 16) CL3DGlobals.Farbfeldindex = 1;
				Color[] Pal = CL3DGlobals.ZellenPal;
				int F = CL3DGlobals.Farbfeldanzeige;

				if (Kontrollen_Init)
				{
					nur_erste_CheckBox.Checked = CL3DGlobals.eine_Grundfarbe;
					fortlaufend_CheckBox.Checked = CL3DGlobals.Grundfarben_fortlaufend;
					Farbendialog_CheckBox.Checked = CL3DGlobals.WindowsFarbendialog;
				}
				if (Kontrollen_Init || Farbfelder_Init)
				{
					int[] Werte;
					// Mode 1 shows the three colour step widths instead of a colour, which is why
					// the bars run from -18 to 18 in that mode instead of -1 to 256.
					if (F == 1)
						Werte = new[] { CL3DGlobals.Farbschrw_rot, CL3DGlobals.Farbschrw_gruen, CL3DGlobals.Farbschrw_blau };
					else
					{
						// Maps the mode and field index to a palette entry. Mode 2 with field 5
						// gives 4*16+3 = 67, mode 3 gives entry 0, and mode 12 with field 5 gives
						// 2*16+3+4 = 39.
						int ziel = F == 2 ? (CL3DGlobals.Farbfeldindex - 1) * 16 + 3 : F == 3 ? 0 : (F - 10) * 16 + 3 + CL3DGlobals.Farbfeldindex - 1;
						RGB_Farbwert = Pal[ziel];
						Werte = new int[] { RGB_Farbwert.R, RGB_Farbwert.G, RGB_Farbwert.B };
					}
					TextBox[] tb = { rot_TextBox, gruen_TextBox, blau_TextBox };
					VScrollBar[] sb = { rot_ScrollBar, gruen_ScrollBar, blau_ScrollBar };
					for (int i = 0; i < 3; i++)
					{
						sb[i].Minimum = F == 1 ? -18 : -1;
						sb[i].Maximum = F == 1 ? 18 : 256;
						sb[i].Value = Werte[i];
						tb[i].Text = Werte[i].ToString();
					}

					// In mode 3 the group box shows entry 0 as its background.
					Farbfelder_GroupBox.BackColor = F == 3 ? Pal[0] : SystemColors.Control;
					// Below mode 10 the fields show every 16th entry, 3, 19, 35 and so on. From
					// mode 10 up they show the 16 consecutive entries of group F-10, so mode 10
					// shows entries 3 to 18.
					for (int i = 0; i < 16; i++)
						Farbfelder[i].BackColor = F < 10 ? Pal[3 + i * 16] : Pal[(F - 10) * 16 + 3 + i];
				}
				if (Kontrollen_Init || Farbfelder_Init || Text_Init)
				{
					// The RGB title carries the field number in mode 2 and the absolute colour
					// number from mode 10 up; mode 11 with field 4 gives 20.
					if (F == 1) RGB_GroupBox.Text = DD_Texte.PaletteDlg_Texte[userlang, 0, 0];
					else if (F == 2) RGB_GroupBox.Text = DD_Texte.PaletteDlg_Texte[userlang, 2, 0] + CL3DGlobals.Farbfeldindex;
					else if (F == 3) RGB_GroupBox.Text = DD_Texte.PaletteDlg_Texte[userlang, 3, 0];
					else RGB_GroupBox.Text = DD_Texte.PaletteDlg_Texte[userlang, 5, 0] + ((F - 10) * 16 + CL3DGlobals.Farbfeldindex);
					// From mode 10 up the title names the colour range, so mode 11 gives 17 - 32.
					if (F < 10) Farbfelder_GroupBox.Text = DD_Texte.PaletteDlg_Texte[userlang, 1, 0];
					else Farbfelder_GroupBox.Text = DD_Texte.PaletteDlg_Texte[userlang, 4, 0] + ((F - 10) * 16 + 1) + " - " + ((F - 9) * 16);
				}
				if (Text_Init)
				{
					DialogToolTip.SetToolTip(RGB_GroupBox, DD_Texte.PaletteDlg_Texte[userlang, 0, 1]);
					DialogHilfe.SetHelpString(RGB_GroupBox, DD_Texte.PaletteDlg_Texte[helplang, 0, 2]);
					DialogToolTip.SetToolTip(Farbfelder_GroupBox, DD_Texte.PaletteDlg_Texte[userlang, 1, 1]);
					DialogHilfe.SetHelpString(Farbfelder_GroupBox, DD_Texte.PaletteDlg_Texte[helplang, 1, 2]);
					Grundfarben_Button.Text = DD_Texte.PaletteDlg_Texte[userlang, 6, 0];
					DialogToolTip.SetToolTip(Grundfarben_Button, DD_Texte.PaletteDlg_Texte[userlang, 6, 1]);
					DialogHilfe.SetHelpString(Grundfarben_Button, DD_Texte.PaletteDlg_Texte[helplang, 6, 2]);
					nur_erste_CheckBox.Text = DD_Texte.PaletteDlg_Texte[userlang, 7, 0];
					DialogToolTip.SetToolTip(nur_erste_CheckBox, DD_Texte.PaletteDlg_Texte[userlang, 7, 1]);
					DialogHilfe.SetHelpString(nur_erste_CheckBox, DD_Texte.PaletteDlg_Texte[helplang, 7, 2]);
					fortlaufend_CheckBox.Text = DD_Texte.PaletteDlg_Texte[userlang, 8, 0];
					DialogToolTip.SetToolTip(fortlaufend_CheckBox, DD_Texte.PaletteDlg_Texte[userlang, 8, 1]);
					DialogHilfe.SetHelpString(fortlaufend_CheckBox, DD_Texte.PaletteDlg_Texte[helplang, 8, 2]);
					Farbendialog_CheckBox.Text = DD_Texte.PaletteDlg_Texte[userlang, 9, 0];
					DialogToolTip.SetToolTip(Farbendialog_CheckBox, DD_Texte.PaletteDlg_Texte[userlang, 9, 1]);
					Hintergrund_Button.Text = DD_Texte.PaletteDlg_Texte[userlang, 10, 0];
					DialogToolTip.SetToolTip(Hintergrund_Button, DD_Texte.PaletteDlg_Texte[userlang, 10, 1]);
					DialogHilfe.SetHelpString(Hintergrund_Button, DD_Texte.PaletteDlg_Texte[helplang, 10, 2]);
					Palette_Button.Text = DD_Texte.PaletteDlg_Texte[userlang, 11, 0];
					DialogToolTip.SetToolTip(Palette_Button, DD_Texte.PaletteDlg_Texte[userlang, 11, 1]);
					DialogHilfe.SetHelpString(Palette_Button, DD_Texte.PaletteDlg_Texte[helplang, 11, 2]);
					rot_Label.Text = DD_Texte.PaletteDlg_Texte[userlang, 12, 0];
					DialogToolTip.SetToolTip(rot_TextBox, DD_Texte.PaletteDlg_Texte[userlang, 12, 1]);
					gruen_Label.Text = DD_Texte.PaletteDlg_Texte[userlang, 13, 0];
					DialogToolTip.SetToolTip(gruen_TextBox, DD_Texte.PaletteDlg_Texte[userlang, 13, 1]);
					blau_Label.Text = DD_Texte.PaletteDlg_Texte[userlang, 14, 0];
					DialogToolTip.SetToolTip(blau_TextBox, DD_Texte.PaletteDlg_Texte[userlang, 14, 1]);
					Palette_Laden_Button.Text = DD_Texte.PaletteDlg_Texte[userlang, 15, 0];
					DialogToolTip.SetToolTip(Palette_Laden_Button, DD_Texte.PaletteDlg_Texte[userlang, 15, 1]);
					DialogHilfe.SetHelpString(Palette_Laden_Button, DD_Texte.PaletteDlg_Texte[helplang, 15, 2]);
					Palette_Speichern_Button.Text = DD_Texte.PaletteDlg_Texte[userlang, 16, 0];
					DialogToolTip.SetToolTip(Palette_Speichern_Button, DD_Texte.PaletteDlg_Texte[userlang, 16, 1]);
					DialogHilfe.SetHelpString(Palette_Speichern_Button, DD_Texte.PaletteDlg_Texte[helplang, 16, 2]);
					foreach (Control c in new Control[] { RGB_GroupBox, Farbfelder_GroupBox, Grundfarben_Button, nur_erste_CheckBox, fortlaufend_CheckBox, Hintergrund_Button, Palette_Button, Palette_Laden_Button, Palette_Speichern_Button })
						DialogHilfe.SetShowHelp(c, false);
				}
				PaletteInit = false;
			}
			catch (Exception ex) { BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); PaletteInit = false; }
		}

		// Klick auf ein Farbfeld: dessen Farbe in den RGB-Feldern bearbeiten (Schrittweiten -> Grundfarbwert)
		private void Farbfeld_Click(object sender, EventArgs e)
		{
			// The clicked field's Tag must hold its 1-based index as an int. Step-width mode 1
			// switches to mode 2 so the clicked colour itself can be edited.
			CL3DGlobals.Farbfeldindex = (int)((Control)sender).Tag;
			if (CL3DGlobals.Farbfeldanzeige == 1) CL3DGlobals.Farbfeldanzeige = 2;
			Palette_Init(true, false, true);
		}

		private void PaletteDialogseite_CheckBox_Click(object sender, EventArgs e)
		{
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				if (sender == nur_erste_CheckBox)
				{
					CL3DGlobals.eine_Grundfarbe = nur_erste_CheckBox.Checked;
					// Shades are recomputed only when the user palette is the active one, which is
					// checked by reference.
					if (CL3DGlobals.ZellenPal == CL3DGlobals.ZPalAnwender)
						CL3DGlobals.Color3DLIFE.CL3DProcs.Schattierungen(CL3DGlobals.ZPalAnwender, CL3DGlobals.eine_Grundfarbe,
							CL3DGlobals.Farbschrw_rot, CL3DGlobals.Farbschrw_gruen, CL3DGlobals.Farbschrw_blau);
				}
				else if (sender == fortlaufend_CheckBox) CL3DGlobals.Grundfarben_fortlaufend = fortlaufend_CheckBox.Checked;
				else if (sender == Farbendialog_CheckBox) CL3DGlobals.WindowsFarbendialog = Farbendialog_CheckBox.Checked;
				CL3DGlobals.Ausgabezwang = true;
			}
			catch (Exception ex)
			{
				SystemSounds.Hand.Play();
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
				// Runs after the synchronized section ends, even after an exception, so the page
				// always shows the current values.
				Palette_Init(true, false, true);
			}
		}
		#endregion

		#region Ebenen-Seite
		/// <summary>
		/// Writes the parsed value before checking it, so a negative value is rolled back by the
		/// catch. A value above the bar maximum is kept in the global and the text box, while the
		/// bar shows its maximum.
		/// </summary>
		private void Ebenen_SW_TextBox_LostFocus(object sender, EventArgs e)
		{
			int Alt = CL3DGlobals.Ebenen_Schrittweite;
			try
			{
				CL3DGlobals.Ebenen_Schrittweite = Convert.ToInt32(Ebenen_SW_TextBox.Text);
				if (CL3DGlobals.Ebenen_Schrittweite < 0) throw new NotSupportedException();
				EbenenInit = true;
				Ebenen_SW_ScrollBar.Value = Math.Min(CL3DGlobals.Ebenen_Schrittweite, Ebenen_SW_ScrollBar.Maximum);
				EbenenInit = false;
				CL3DGlobals.Ausgabezwang = true;
			}
			catch
			{
				SystemSounds.Hand.Play();
				CL3DGlobals.Ebenen_Schrittweite = Alt;
				Ebenen_SW_TextBox.Text = Alt.ToString();
			}
		}

		private void Ebenen_SW_ScrollBar_ValueChanged(object sender, EventArgs e)
		{
			// Skips updates during initialization and updates that merely repeat the stored value.
			if (EbenenInit || CL3DGlobals.Ebenen_Schrittweite == Ebenen_SW_ScrollBar.Value) return;
			CL3DGlobals.Ebenen_Schrittweite = Ebenen_SW_ScrollBar.Value;
			Ebenen_SW_TextBox.Text = CL3DGlobals.Ebenen_Schrittweite.ToString();
			CL3DGlobals.Ausgabezwang = true;
		}

		private void Ebenen_CheckBox_Click(object sender, EventArgs e)
		{
			BGlobals.BPrj.ThreadSynchroStart();
			CL3DGlobals.nur_Konturen = nur_Konturen_CheckBox.Checked;
			CL3DGlobals.Ausgabezwang = true;
			BGlobals.BPrj.ThreadSynchroEnde();
		}
		#endregion

		#region Klanggrafik-Seite
		/// <summary>
		/// The test version disables the sound-graphics option and forces it off before the
		/// controls are filled.
		/// </summary>
		public void Klanggrafik_Init(bool Kontrollen_Init, bool Text_Init)
		{
			try
			{
				if (InvokeRequired)
				{
					BeginInvoke(new DialogDelegate(Klanggrafik_Init), new object[] { Kontrollen_Init, Text_Init });
					return;
				}
				KlanggrafikInit = true;
				if (BGlobals.TESTVERSION) { Klanggrafik_CheckBox.Enabled = false; CL3DGlobals.Klanggrafik = false; }
				if (Kontrollen_Init)
				{
					Klanggrafik_CheckBox.Checked = CL3DGlobals.Klanggrafik;
					Sound_Bewegung_CheckBox.Checked = CL3DGlobals.Sound_Bewegung;
					Leerfeldpunkt_CheckBox.Checked = CL3DGlobals.Leerfeldpunkt;
				}
				if (Text_Init)
				{
					CheckBox[] cb = { Klanggrafik_CheckBox, Sound_Bewegung_CheckBox, Leerfeldpunkt_CheckBox };
					for (int i = 0; i < 3; i++)
					{
						cb[i].Text = DD_Texte.KlanggrafikDlg_Texte[userlang, i, 0];
						DialogToolTip.SetToolTip(cb[i], DD_Texte.KlanggrafikDlg_Texte[userlang, i, 1]);
					}
					DialogHilfe.SetHelpString(Klanggrafik_CheckBox, DD_Texte.KlanggrafikDlg_Texte[helplang, 0, 2]);
					DialogHilfe.SetShowHelp(Klanggrafik_CheckBox, false);
					Positionen_GroupBox.Text = DD_Texte.KlanggrafikDlg_Texte[userlang, 3, 0];
					DialogToolTip.SetToolTip(Positionen_GroupBox, DD_Texte.KlanggrafikDlg_Texte[userlang, 3, 1]);
					DialogHilfe.SetHelpString(Positionen_GroupBox, DD_Texte.KlanggrafikDlg_Texte[helplang, 3, 2]);
					DialogHilfe.SetShowHelp(Positionen_GroupBox, false);
					Sounds_Label.Text = DD_Texte.KlanggrafikDlg_Texte[userlang, 4, 0];
					DialogToolTip.SetToolTip(Sounds_Label, DD_Texte.KlanggrafikDlg_Texte[userlang, 4, 1]);
					Zuhoerer_Label.Text = DD_Texte.KlanggrafikDlg_Texte[userlang, 5, 0];
					DialogToolTip.SetToolTip(Zuhoerer_Label, DD_Texte.KlanggrafikDlg_Texte[userlang, 5, 1]);
					x_Label.Text = DD_Texte.KlanggrafikDlg_Texte[userlang, 6, 0];
					y_Label.Text = DD_Texte.KlanggrafikDlg_Texte[userlang, 7, 0];
					z_Label.Text = DD_Texte.KlanggrafikDlg_Texte[userlang, 8, 0];
				}
				KlanggrafikInit = false;
			}
			catch (Exception ex) { BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); KlanggrafikInit = false; }
		}

		private void Klanggrafik_CheckBox_Click(object sender, EventArgs e)
		{
			// Clicks caused by Klanggrafik_Init setting the checkboxes are ignored.
			if (KlanggrafikInit) return;
			BGlobals.BPrj.ThreadSynchroStart();
			if (sender == Klanggrafik_CheckBox) CL3DGlobals.Klanggrafik = Klanggrafik_CheckBox.Checked;
			else if (sender == Sound_Bewegung_CheckBox) CL3DGlobals.Sound_Bewegung = Sound_Bewegung_CheckBox.Checked;
			else if (sender == Leerfeldpunkt_CheckBox) CL3DGlobals.Leerfeldpunkt = Leerfeldpunkt_CheckBox.Checked;
			// Each change sets ClGrafikklangInit and Ausgabezwang inside the synchronized section.
			CL3DGlobals.ClGrafikklangInit = 3;
			CL3DGlobals.Ausgabezwang = true;
			BGlobals.BPrj.ThreadSynchroEnde();
		}
		#endregion
	}
}
