/*
 * Runs one project window on top of BASISPROJEKT. The constructor builds a shared globals object,
 * and the procedure, drawing, sound and graphics helpers all receive it; nearly every handler
 * below reads or writes that object. Programm runs the PPMOBILE object, and Programm_Init loads
 * the settings block or appends it to a file. The menu builders create project items whose
 * ImageIndex values the click and select handlers later decode. Window, mouse, keyboard and sensor
 * events go to EVVOZOProcs or set globals flags, and several handlers skip project work while
 * Multimedia_Anzeige is set, while OnClosed releases the pens, brushes and sound objects.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using zenraTra;
using TheaterPrj;


namespace EVVOZO
{
	/// <summary>
	/// Form-level glue that holds no drawing or motion logic itself. It wires BGlobals from the
	/// base class to the project helpers and to the optional settings dialog, which may also be
	/// shared through an ALMEZO_THEATER MDI parent.
	/// </summary>
	[CLSCompliant(true)]
	public class PERPETUUM_MOBILE : BASISPROJEKT
	{
		private readonly System.ComponentModel.Container components = null;

		/// <summary>
		/// Shared state for the whole project. The constructor creates it first, because every
		/// other helper, the dialog and the handlers below read and write it.
		/// </summary>
		public PPMOBILE_GLOBALS       EVVOZOGlobals;
		/// <summary>
		/// Stays null until Programm finds EVVOZO_Init non-zero and a BlackPen present.
		/// </summary>
		public PPMOBILE               PPMobile;
		public PPMOBILE_PROCS         EVVOZOProcs;
		public PPMDRAWOBJECT_MT       EVVOZODrawObj_MT;
		/// <summary>
		/// Settings dialog, created on demand by the menu handlers. When the form is an MDI child,
		/// the same instance is also stored in TheaterGlobals, and later refreshes go through
		/// whichever reference applies.
		/// </summary>
		public PPMOBILE_DIALOG        PPMobile_Dialog;
		/// <summary>
		/// Programm_Init compares only the file-name part of this path; the full relative path is
		/// what goes to the base when a different file was requested.
		/// </summary>
		readonly string Init_Dateiname = @"\Init_Daten\PPMobile_Daten.bin";

		// ---------------------------------------------------------------------

		public PERPETUUM_MOBILE()
		{
			// Order matters: EVVOZOProcs and the multi-thread drawing object both take
			// EVVOZOGlobals as an argument, so it has to exist before them.
			EVVOZOGlobals    = new PPMOBILE_GLOBALS(this, BGlobals);
			EVVOZOProcs      = new PPMOBILE_PROCS(BGlobals, EVVOZOGlobals);
			EVVOZODrawObj_MT = new PPMDRAWOBJECT_MT(BGlobals, EVVOZOGlobals, EVVOZOProcs);

			// Reading Handle makes WinForms create the window handle here, before the form is
			// shown, so the sound object receives a real window handle; the remaining arguments
			// and the back-buffer count are passed through as given.
			EVVOZOGlobals.DSound = new DIRECTSOUND(BGlobals, EVVOZOGlobals, Handle, 14, 9, PPMOBILE_GLOBALS.PPMBACKBUFFERANZ);
			EVVOZOGlobals.DDraw  = new DIRECTDRAW(BGlobals, this);
		}

		// ---------------------------------------------------------------------
		// Ereignisprozeduren
		// ---------------------------------------------------------------------
		
		protected override void Programm()
		{
			// Each call creates a new PPMOBILE while EVVOZO_Init is non-zero and BlackPen exists,
			// then runs it. OnClosed sets BlackPen to null, so after closing no new one is
			// created, though an existing one is still run. Exceptions are logged through
			// Ausnahmeprotokollierung and do not propagate.
			try
			{
				// PPMobile erzeugen.
				if (EVVOZOGlobals.EVVOZO_Init != 0 && EVVOZOGlobals.BlackPen != null)
					PPMobile = new PPMOBILE(BGlobals, EVVOZOGlobals, EVVOZOProcs, EVVOZODrawObj_MT);
				// PPMobile.
				if (PPMobile != null) PPMobile.PPMobile();

		  }// try
			catch(Exception e)
			{ Ausnahmeprotokollierung(e, true);	}
		}//Programm

		// ---------------------------------------------------------------------

		public override string Programm_Init(int Aktion, string FileName)
		{
			// If the caller named any file other than the project's init file, the base is asked
			// with the init path instead. Whatever path the base returns is used from here on and
			// stored in the globals.
			if (Path.GetFileName(FileName) != Path.GetFileName(Init_Dateiname))
				FileName = base.Programm_Init(Aktion, Init_Dateiname);
			else
				FileName = base.Programm_Init(Aktion, FileName);
			EVVOZOGlobals.EVVOZO_Daten_FileNamePath = FileName;

			// Aktion 1 opens for reading and continues at the offset in BGlobals.FileStreamPos.
			// Aktion 2 opens in append mode, so the block goes after the file's current contents.
			// Any other Aktion leaves fs null, so nothing is read or written. If opening fails,
			// the method returns the path without a message.
			FileStream       fs = null;
			try
			{
				if (Aktion == 1)
				{
					fs = new FileStream(FileName, FileMode.Open, FileAccess.Read);
					fs.Position = BGlobals.FileStreamPos;
				}
				else if (Aktion == 2)
					fs = new FileStream(FileName, FileMode.Append, FileAccess.Write);
			} // try
			catch
			{ return FileName; }

			// Fields are stored untagged in a fixed sequence. The read list below and the write
			// list under Aktion 2 must keep the same order and the same value types, because
			// inserting or moving one field shifts every later value.
			BinaryReader r = null; BinaryWriter w = null;
			try
			{
				if (Aktion == 1)
				{
					r = new BinaryReader(fs);
					// Basis-Steuerungsdaten einlesen.
					EVVOZOGlobals.Raumgrafik      = r.ReadInt32(); 
					EVVOZOGlobals.Raumfaktor.Z    = r.ReadInt32();
					if (EVVOZOGlobals.Raumfaktor.Z > 25)
						EVVOZOGlobals.Raumfaktor.Z = 25;
					// Basis-Steuerungsdaten einlesen.
					EVVOZOGlobals.HatchStyle      = r.ReadInt32();
					EVVOZOGlobals.Kugel_v         = r.ReadInt32();
					// A speed outside 0..12 falls back to 3, so a stored 15 or -1 both become 3.
					if (EVVOZOGlobals.Kugel_v < 0 || EVVOZOGlobals.Kugel_v > 12)
						EVVOZOGlobals.Kugel_v = 3;
					EVVOZOGlobals.Kv_impulsiv     = r.ReadBoolean();
					EVVOZOGlobals.Mit_Schwerkraft = r.ReadBoolean();
					EVVOZOGlobals.Kv_dynamisch    = r.ReadInt32();
					EVVOZOGlobals.Showablauf      = r.ReadBoolean();
					EVVOZOGlobals.Positionsmodus  = r.ReadInt32();
					// Positionsmodus is 1-based and limited to 1..5. The menu builders index their
					// position items with Positionsmodus - 1, so this range keeps that index
					// inside the item array.
					if (EVVOZOGlobals.Positionsmodus < 1 || EVVOZOGlobals.Positionsmodus > 5)
						EVVOZOGlobals.Positionsmodus = 1;
					EVVOZOGlobals.EVVOZOSchwerkraftfaktor = r.ReadInt32();
					EVVOZOGlobals.Ballanordnung   = r.ReadInt32();
					EVVOZOGlobals.Ballbewegung.X  = r.ReadSingle();
					EVVOZOGlobals.Ballbewegung.Y  = r.ReadSingle();
					EVVOZOGlobals.Ballbewegung.Z  = r.ReadSingle();
					EVVOZOGlobals.Bbw_zufaellig   = r.ReadBoolean();
					EVVOZOGlobals.Kugelmax        = r.ReadInt32();
					// Kugelmax is clamped to 1..PPMKUGELMAX_ANZ; with that limit at 3, a stored 0
					// becomes 1 and a stored 7 becomes 3.
					if (EVVOZOGlobals.Kugelmax < 1)
						EVVOZOGlobals.Kugelmax = 1;
					else if (EVVOZOGlobals.Kugelmax > EVVOZOGlobals.PPMKUGELMAX_ANZ)
						EVVOZOGlobals.Kugelmax = EVVOZOGlobals.PPMKUGELMAX_ANZ;
					EVVOZOGlobals.KgGrFaktor      = r.ReadInt32();
					EVVOZOGlobals.Rotation        = r.ReadInt32();
					EVVOZOGlobals.Rotat_Zufall    = r.ReadBoolean();
					EVVOZOGlobals.Drehachse.X     = r.ReadInt32();
					EVVOZOGlobals.Drehachse.Y     = r.ReadInt32();
					EVVOZOGlobals.Drehachse.Z     = r.ReadInt32();
					EVVOZOGlobals.Objekt_Art      = r.ReadInt32();
					EVVOZOGlobals.KgGrvariabel    = r.ReadInt32();
					EVVOZOGlobals.SynchronSignal  = r.ReadBoolean();
					EVVOZOGlobals.int_Arithmetik  = r.ReadBoolean();
					EVVOZOGlobals.Grafikausgabemodus = r.ReadInt32();
					EVVOZOGlobals.Klangthema      = r.ReadInt32();
					EVVOZOGlobals.Klang3D         = r.ReadBoolean();
					EVVOZOGlobals.Raumfaktor.X    = r.ReadInt32();
					if (EVVOZOGlobals.Raumfaktor.X > 25)
						EVVOZOGlobals.Raumfaktor.X = 25;
					EVVOZOGlobals.Raumfaktor.Y    = r.ReadInt32();
					if (EVVOZOGlobals.Raumfaktor.Y > 25)
						EVVOZOGlobals.Raumfaktor.Y = 25;
					EVVOZOGlobals.Formgroesse_aktiv = r.ReadBoolean();
					// Grafikausgabemodus is saved and reassigned around the Raumrotation
					// assignment. This keeps the mode read from the file in place, whatever that
					// assignment does to it.
					int Grafikmodus = EVVOZOGlobals.Grafikausgabemodus;
					EVVOZOGlobals.Raumrotation      = r.ReadBoolean();
					EVVOZOGlobals.Grafikausgabemodus = Grafikmodus;
					EVVOZOGlobals.Raumrotation_Impulsiv = r.ReadBoolean();
					EVVOZOGlobals.Raumumdrehungen   = r.ReadInt32();

					// Skips filler until the absolute stream position reaches 1800, matching the
					// padding the write branch adds, so reading ends at the same offset writing
					// did. If the data already ends past 1800, nothing is skipped.
					while(fs.Position < 1800L)
						r.ReadBoolean();
				}
				else if (Aktion == 2)
				{
					// The writer follows the same field order as the reader above, value for
					// value.
					w = new BinaryWriter(fs);
					// Basis-Steuerungsdaten schreiben.
					w.Write(EVVOZOGlobals.Raumgrafik);
					w.Write(EVVOZOGlobals.Raumfaktor.Z);
					w.Write(EVVOZOGlobals.HatchStyle);
					w.Write(EVVOZOGlobals.Kugel_v);
					w.Write(EVVOZOGlobals.Kv_impulsiv);
					w.Write(EVVOZOGlobals.Mit_Schwerkraft);
					w.Write(EVVOZOGlobals.Kv_dynamisch);
					w.Write(EVVOZOGlobals.Showablauf);
					w.Write(EVVOZOGlobals.Positionsmodus);
					w.Write(EVVOZOGlobals.EVVOZOSchwerkraftfaktor);
					w.Write(EVVOZOGlobals.Ballanordnung);
					w.Write(EVVOZOGlobals.Ballbewegung.X);
					w.Write(EVVOZOGlobals.Ballbewegung.Y);
					w.Write(EVVOZOGlobals.Ballbewegung.Z);
					w.Write(EVVOZOGlobals.Bbw_zufaellig);
					w.Write(EVVOZOGlobals.Kugelmax);
					w.Write(EVVOZOGlobals.KgGrFaktor);
					w.Write(EVVOZOGlobals.Rotation);
					w.Write(EVVOZOGlobals.Rotat_Zufall);
					w.Write(EVVOZOGlobals.Drehachse.X);
					w.Write(EVVOZOGlobals.Drehachse.Y);
					w.Write(EVVOZOGlobals.Drehachse.Z);
					w.Write(EVVOZOGlobals.Objekt_Art);
					w.Write(EVVOZOGlobals.KgGrvariabel);
					w.Write(EVVOZOGlobals.SynchronSignal);
					w.Write(EVVOZOGlobals.int_Arithmetik);
					w.Write(EVVOZOGlobals.Grafikausgabemodus);
					w.Write(EVVOZOGlobals.Klangthema);
					w.Write(EVVOZOGlobals.Klang3D);
					w.Write(EVVOZOGlobals.Raumfaktor.X);
					w.Write(EVVOZOGlobals.Raumfaktor.Y);
					w.Write(EVVOZOGlobals.Formgroesse_aktiv);
					w.Write(EVVOZOGlobals.Raumrotation);
					w.Write(EVVOZOGlobals.Raumrotation_Impulsiv);
					w.Write(EVVOZOGlobals.Raumumdrehungen);

					// Pads the appended block with false bytes until the file position reaches
					// 1800, which gives the block a fixed end offset in the file.
					while(fs.Position < 1800L)
						w.Write(false);
			  }
			}// try
			catch
			{
				// A failure while reading or writing shows the localized load or save message (row
				// User_Language - 1, column 2 or 3) and does not throw. Fields read before the
				// failure keep their new values.
				if (Aktion == 1)
					MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language  - 1, 2], BASIS_TEXTE.BasisTexte[BGlobals.User_Language  - 1, 0], MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				else if (Aktion == 2)
					MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language  - 1, 3], BASIS_TEXTE.BasisTexte[BGlobals.User_Language  - 1, 0], MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			finally
			{
				// Closing the reader or writer also closes the underlying FileStream; only the
				// object made for the current Aktion is closed.
				if (Aktion == 1 && r != null)
					r.Close();
				else if (Aktion == 2 && w != null)
					w.Close();
			}

			return FileName;
		}//Programm_Init

		// ------------------------------------------------------------------------

		protected override void Titeltext()
		{
			string s;
			// Test builds take the title from column 3 of the project text table and full builds
			// from column 0. The program number is prefixed, so with ProgrammNr 4 the title reads
			// "4. " followed by that text.
			if ((bool)BGlobals.TESTVERSION)
				s = EVVOZO_TEXTE.ProjektTexte[BGlobals.User_Language  - 1, 3];
			else
				s = EVVOZO_TEXTE.ProjektTexte[BGlobals.User_Language  - 1, 0];
			s = BGlobals.ProgrammNr.ToString() + ". " + s;
			this.Text = s;
		}//Titeltext

		// ---------------------------------------------------------------------

		protected override void InitializeComponent()
		{
			SuspendLayout();
			AutoScaleBaseSize = new Size(5, 13);
			MinimumSize       = new System.Drawing.Size(150, 200);
			StartPosition     = FormStartPosition.CenterScreen;
			ClientSize        = new System.Drawing.Size(490, 520);
			BackColor         = Color.Bisque;
			Name              = "PERPETUUM MOBILE";
			Text              = "Perpetuum mobile";
			ResumeLayout(false);
		}//InitializeComponent

		// ---------------------------------------------------------------------

		private delegate void ErzeugeFormMenuesDelegate(ref MenuStrip BasisHauptMenue, ref ContextMenuStrip BasisKontextMenue, int User_Language);
		/// <summary>
		/// When called from another thread, the method re-posts itself to the UI thread with
		/// BeginInvoke, so menu items are created only on the thread that owns the form. The posted
		/// call is not awaited.
		/// </summary>
		public override void ErzeugeFormMenues(ref MenuStrip BasisHauptMenue,  ref ContextMenuStrip BasisKontextMenue, int User_Language)
		{
			try
			{
				if (this.InvokeRequired)
				{
					ErzeugeFormMenuesDelegate pt = new ErzeugeFormMenuesDelegate(ErzeugeFormMenues);
					this.BeginInvoke(pt, new object[] { BasisHauptMenue, BasisKontextMenue, User_Language });
					return;
				}

				// including submenu items.
				base.ErzeugeFormMenues(ref BasisHauptMenue, ref BasisKontextMenue, User_Language);

				// First submenu from main menu.
				int Sprache = User_Language;
				// Turns the 1-based user language into a table row; a value of 0 stays 0 and does
				// not go negative.
				if (User_Language >= 1)
					Sprache--;
				BGlobals.HauptMenueItems[0].Text = "&" + EVVOZO_TEXTE.ProjektTexte[Sprache, 0];
				EventHandler m1 = new EventHandler(ProgrammMenueOnClick);
				EventHandler m2 = new EventHandler(ProgrammMenueOnSelect);
				// Makes one item per column of the menu text table. Each ImageIndex is offset by
				// the base program-menu count, which lets the click and select handlers tell
				// project items from base items and get the column back by subtracting that count.
				ToolStripMenuItem[] pms = new ToolStripMenuItem[EVVOZO_MENUE_TEXTE.EVVOZOMenueTexte.GetLength(1)];
				for (int i = 0; i < EVVOZO_MENUE_TEXTE.EVVOZOMenueTexte.GetLength(1); i++)
				{
					// A "-" entry becomes a hidden placeholder, not a real separator, so array
					// positions and ImageIndex values stay aligned with the text table columns.
					if (String.Equals(EVVOZO_MENUE_TEXTE.EVVOZOMenueTexte[Sprache, i, 0], "-"))
					{
						pms[i] = new ToolStripMenuItem("------------");
						pms[i].Visible = false;
					}
					else
						pms[i] = new ToolStripMenuItem(EVVOZO_MENUE_TEXTE.EVVOZOMenueTexte[Sprache, i, 0], null, m1);
					pms[i].MouseHover += m2;
					pms[i].ImageIndex = BGlobals.ProgrammMenueItems.GetLength(0) + i;
				}
				// Items 0 and 1 show the current Showablauf and Raumrotation state, and item 4
				// gets Ctrl+D. Items 2 and 3 become the parents of the graphics and position
				// submenus below.
				pms[0].Checked = EVVOZOGlobals.Showablauf;
				pms[1].Checked = EVVOZOGlobals.Raumrotation;
				pms[4].ShortcutKeys = Keys.D | Keys.Control;
				EVVOZOGlobals.ProgrammMenueItems = pms;
				// Submenu zum Hauptmenu
				BGlobals.HauptMenueItems[0].DropDownItems.AddRange(pms);
				// Separator positions count the whole drop-down, base items included; the second
				// insert at 8 is counted after the first has already shifted the list.
				BGlobals.HauptMenueItems[0].DropDownItems.Insert(6, new ToolStripSeparator());
				BGlobals.HauptMenueItems[0].DropDownItems.Insert(8, new ToolStripSeparator());

				// Second submenu ... selection of screen graphics ...
				EventHandler m3 = new EventHandler(RaumgrafikMenueOnClick);
				EventHandler m4 = new EventHandler(RaumgrafikMenueOnSelect);
				// Graphics items use their column index as ImageIndex, and RaumgrafikMenueOnClick
				// stores that value directly as the new Raumgrafik.
				ToolStripMenuItem[] rgm = new ToolStripMenuItem[EVVOZO_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1)];
				for (int i = 0; i < EVVOZO_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1); i++)
				{
					rgm[i] = new ToolStripMenuItem(EVVOZO_MENUE_TEXTE.RaumgrafikMenueTexte[Sprache, i, 0], null, m3);
					rgm[i].MouseHover += m4;
					rgm[i].CheckState = CheckState.Unchecked;
					rgm[i].ImageIndex = i;
				}
				// The current choice is marked with the indeterminate check state; Raumgrafik must
				// be a valid column of the graphics text table at this point.
				rgm[EVVOZOGlobals.Raumgrafik].CheckState = CheckState.Indeterminate;
				EVVOZOGlobals.RaumgrafikMenueItems = rgm;
				// Submenu zum Submenu
				pms[2].DropDownItems.AddRange(rgm);
				// Opening the graphics submenu runs the test-build check that disables its first
				// entry.
				pms[2].DropDownOpening += new EventHandler(RaumgrafikMenueOnPopup); 
				// for select status line text

				// Third submenu ... selection of user position ...
				EventHandler m5 = new EventHandler(RaumpositionMenueOnClick);
				EventHandler m6 = new EventHandler(RaumpositionMenueOnSelect);
				// Position items also carry their 0-based column as ImageIndex, and
				// RaumpositionMenueOnClick adds 1 to get Positionsmodus.
				ToolStripMenuItem[] zps = new ToolStripMenuItem[EVVOZO_MENUE_TEXTE.RaumpositionMenueTexte.GetLength(1)];
				for (int i = 0; i < EVVOZO_MENUE_TEXTE.RaumpositionMenueTexte.GetLength(1); i++)
				{
					zps[i] = new ToolStripMenuItem(EVVOZO_MENUE_TEXTE.RaumpositionMenueTexte[Sprache, i, 0], null, m5);
					zps[i].MouseHover += m6;
					zps[i].CheckState = CheckState.Unchecked;
					zps[i].ImageIndex = i;
				}
				zps[EVVOZOGlobals.Positionsmodus - 1].CheckState = CheckState.Indeterminate;
				EVVOZOGlobals.ZuschauerpositionMenueItems = zps;
				// Submenu zum Submenu
				pms[3].DropDownItems.AddRange(zps);
				// for select status line text

				if (BGlobals.BasisHauptMenueAnzeige == true)
				{
					// The main menu is attached to the form only when the base settings say it is
					// displayed.
					this.MainMenuStrip = BasisHauptMenue;
				}

				// An existing settings dialog reloads its controls from the globals. In an MDI
				// theater this happens only when this form owns the shared dialog; otherwise it
				// goes through the form's own reference.
				ALMEZO_THEATER Mdi = this.MdiParent as ALMEZO_THEATER;
				if(Mdi != null && Mdi.TheaterGlobals.PPMobile_Dialog != null && Mdi.TheaterGlobals.PPMobile_Dialog.Owner == this)
					Mdi.TheaterGlobals.PPMobile_Dialog.LoadHandler(null, EventArgs.Empty);
				else if (Mdi == null && PPMobile_Dialog != null)
					PPMobile_Dialog.LoadHandler(null, EventArgs.Empty);
			}//try
			catch (Exception e)
			{ Ausnahmeprotokollierung(e, true); }
		}//ErzeugeFormMenues

		/// <summary>
		/// Builds the context menu the same way as the main menu, but offsets ImageIndex by the
		/// base context-menu count, so the context click handler's case numbers are these absolute
		/// indices.
		/// </summary>
		public override void ErzeugeKontextMenue(ref ContextMenuStrip BasisKontextMenue, int User_Language)
		{
			try
			{
				// including submenu items.
				base.ErzeugeKontextMenue(ref BasisKontextMenue, User_Language);

				int Sprache = User_Language;
				if (User_Language >= 1)
					Sprache--;
				EventHandler m1 = new EventHandler(KontextMenueOnClick);
				EventHandler m2 = new EventHandler(KontextMenueOnSelect);
				ToolStripMenuItem[] kms = new ToolStripMenuItem[EVVOZO_MENUE_TEXTE.KontextMenueTexte.GetLength(1)];
				for (int i = 0; i < EVVOZO_MENUE_TEXTE.KontextMenueTexte.GetLength(1); i++)
				{
					kms[i] = new ToolStripMenuItem(EVVOZO_MENUE_TEXTE.KontextMenueTexte[Sprache, i, 0], null, m1);
					kms[i].MouseHover += m2;
					kms[i].ImageIndex = BGlobals.KontextMenueItems.GetLength(0) + i;
				}
				kms[0].Checked = EVVOZOGlobals.Showablauf;
				kms[1].Checked = EVVOZOGlobals.Raumrotation;
				EVVOZOGlobals.KontextMenueItems = kms;
				// Inserting the context menu items
				BGlobals.BasisKontextMenue.Items.AddRange(kms);// Insert to end of items.
				// Separators are placed by absolute position in the combined item list, and each
				// insert counts the separators already added before it.
				BasisKontextMenue.Items.Insert(1, new ToolStripSeparator());
				BasisKontextMenue.Items.Insert(5, new ToolStripSeparator());
				BasisKontextMenue.Items.Insert(10, new ToolStripSeparator());
				BasisKontextMenue.Items.Insert(12, new ToolStripSeparator());

				// Second submenu ... selection of screen graphics ...
				EventHandler m3 = new EventHandler(RaumgrafikMenueOnClick);
				EventHandler m4 = new EventHandler(RaumgrafikMenueOnSelect);
				ToolStripMenuItem[] rgm = new ToolStripMenuItem[EVVOZO_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1)];
				for (int i = 0; i < EVVOZO_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1); i++)
				{
					rgm[i] = new ToolStripMenuItem(EVVOZO_MENUE_TEXTE.RaumgrafikMenueTexte[Sprache, i, 0], null, m3);
					rgm[i].MouseHover += m4;
					rgm[i].CheckState = CheckState.Unchecked;
					rgm[i].ImageIndex = i;
				}
				rgm[EVVOZOGlobals.Raumgrafik].CheckState = CheckState.Indeterminate;
				EVVOZOGlobals.RaumgrafikKontextMenueItems = rgm;
				// Submenu zum Submenu
				kms[2].DropDownItems.AddRange(rgm);
				// Context submenus reuse the main-menu handlers. The graphics items are kept in
				// their own array, so RaumgrafikMenueOnPopup can disable the first entry in both
				// menus.
				kms[2].DropDownOpening += new EventHandler(RaumgrafikMenueOnPopup); 
				// for select status line text

				// Third submenu ... selection of user position ...
				EventHandler m5 = new EventHandler(RaumpositionMenueOnClick);
				EventHandler m6 = new EventHandler(RaumpositionMenueOnSelect);
				ToolStripMenuItem[] zps = new ToolStripMenuItem[EVVOZO_MENUE_TEXTE.RaumpositionMenueTexte.GetLength(1)];
				for (int i = 0; i < EVVOZO_MENUE_TEXTE.RaumpositionMenueTexte.GetLength(1); i++)
				{
					zps[i] = new ToolStripMenuItem(EVVOZO_MENUE_TEXTE.RaumpositionMenueTexte[Sprache, i, 0], null, m5);
					zps[i].MouseHover += m6;
					zps[i].CheckState = CheckState.Unchecked;
					zps[i].ImageIndex = i;
				}
				zps[EVVOZOGlobals.Positionsmodus - 1].CheckState = CheckState.Indeterminate;
				EVVOZOGlobals.ZuschauerpositionKontextMenueItems = zps;
				// Submenu zum Submenu
				kms[3].DropDownItems.AddRange(zps);
				// for select status line text
			}//try
			catch(Exception e)
			{ Ausnahmeprotokollierung(e, true); }
		}//ErzeugeKontextMenue

		// ---------------------------------------------------------------------

		protected override void OnLoad(EventArgs e)
		{
			try
			{
				// When neither the status bar nor the main menu is shown, a resize pass is run by
				// hand before EVVOZOProcs.Aufbauen. This makes sure PanelOnResize has run at least
				// once.
				base.OnLoad(e);

				if (!BGlobals.StBar.Visible && !BGlobals.BasisHauptMenueAnzeige)
					PanelOnResize(BGlobals.FormPanel, EventArgs.Empty);

				EVVOZOProcs.Aufbauen();

				ComponentResourceManager resources = new ComponentResourceManager(typeof(PERPETUUM_MOBILE));
				Icon = resources.GetObject("PPMobile_1") as Icon;
		  }// try
			catch(Exception ex)
			{ Ausnahmeprotokollierung(ex, true); }
		}//OnLoad

		// ---------------------------------------------------------------------

		protected override void PanelOnResize(object panel, EventArgs e)
		{
			try
			{
				base.PanelOnResize(panel, e);

				// Sizes are recalculated only while the multimedia display is off.
				if (!BGlobals.Multimedia_Anzeige)
					EVVOZOProcs.Groessen();
			}//try
			catch(Exception ex)
			{ Ausnahmeprotokollierung(ex, true); }
		}//PanelOnResize

		// ------------------------------------------------------------------------

		protected override void FormOnMove(object form, EventArgs e)
		{
			// Verschieben receives the cursor and screen-client rectangles by reference and writes
			// the new values back into the globals.
			try
			{ EVVOZOProcs.Verschieben(EVVOZOGlobals.BlGr, EVVOZOGlobals.KugelRect, ref EVVOZOGlobals.CursorRect, ref EVVOZOGlobals.ScrClRect); }
			catch(Exception ex)
			{ Ausnahmeprotokollierung(ex, true); }
		}//FormOnMove

		// ------------------------------------------------------------------------

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if (BGlobals.Multimedia_Anzeige)
			{ base.OnMouseWheel(e); return; }

			// While not paused, with Showablauf on and in position mode 3, the wheel moves
			// CursorPos_Diff by a quarter of the delta, clamped to -200..600; one standard notch
			// of 120 adds 30.
			if ((!BGlobals.Pause && EVVOZOGlobals.Showablauf && EVVOZOGlobals.Positionsmodus == 3))
			{
				EVVOZOGlobals.CursorPos_Diff += e.Delta / 4;
				if (EVVOZOGlobals.CursorPos_Diff < -200)
					EVVOZOGlobals.CursorPos_Diff = -200;
				if (EVVOZOGlobals.CursorPos_Diff > 600)
					EVVOZOGlobals.CursorPos_Diff = 600;
			}
			else if (!EVVOZOGlobals.Formgroesse_aktiv)
			{
				// Otherwise, unless Formgroesse_aktiv is set, the wheel zooms. Each event changes
				// Raumfaktor X and Y by one within 1..25, and a delta of 0 counts as a step down.
				if (e.Delta > 0)
				{
					EVVOZOGlobals.Raumfaktor.X++;
					EVVOZOGlobals.Raumfaktor.Y++;
					if (EVVOZOGlobals.Raumfaktor.X > 25)
						EVVOZOGlobals.Raumfaktor.X = 25;
					if (EVVOZOGlobals.Raumfaktor.Y > 25)
						EVVOZOGlobals.Raumfaktor.Y = 25;
				}
				else
				{
					EVVOZOGlobals.Raumfaktor.X--;
					EVVOZOGlobals.Raumfaktor.Y--;
					if (EVVOZOGlobals.Raumfaktor.X < 1)
						EVVOZOGlobals.Raumfaktor.X = 1;
					if (EVVOZOGlobals.Raumfaktor.Y < 1)
						EVVOZOGlobals.Raumfaktor.Y = 1;
				}
				// Raumfaktor_Neu flags the change before Groessen recalculates the sizes through
				// the form reference held in the globals.
				EVVOZOGlobals.Raumfaktor_Neu = 0xff;
				EVVOZOGlobals.Perpetuum_Mobile.EVVOZOProcs.Groessen();
			}
		}//OnMouseWheel

		// ------------------------------------------------------------------------

		protected override void PanelOnMouseDown(object panel, MouseEventArgs e)
		{
			// Base handling runs first; then left and right buttons go to their procedures, and
			// other buttons do nothing more.
			base.PanelOnMouseDown(panel, e);
			if (e.Button == MouseButtons.Left)
				EVVOZOProcs.LMausTaste(e);
			else if (e.Button == MouseButtons.Right)
				EVVOZOProcs.RMausTaste(e);
		}//PanelOnMouseDown

		// ------------------------------------------------------------------------

		protected override void PanelOnMouseMove(object panel, MouseEventArgs e)
		{ EVVOZOProcs.Mausbewegung(e); }//PanelOnMouseMove

		// ------------------------------------------------------------------------

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (BGlobals.Multimedia_Anzeige)
			{ base.OnKeyDown(e); return; }

			// Outside multimedia mode, keys go only to EVVOZOProcs.Tastatur and not to the base
			// handler.
			EVVOZOProcs.Tastatur(e);
		}//OnKeyDown

		// ------------------------------------------------------------------------

		protected override void OnClosed(EventArgs e)
		{
			// Each GDI object is disposed and set to null, so a second close finds nothing to
			// dispose. A null BlackPen also stops Programm from creating a new PPMOBILE.
			base.OnClosed(e);

			// GDI-Ressourcen
			if (EVVOZOGlobals.HatchBrush != null)
			{
				EVVOZOGlobals.HatchBrush.Dispose(); EVVOZOGlobals.HatchBrush = null;
			}
			if (EVVOZOGlobals.SolidWhiteBrush != null)
			{
				EVVOZOGlobals.SolidWhiteBrush.Dispose(); EVVOZOGlobals.SolidWhiteBrush = null;
			}
			if (EVVOZOGlobals.SolidBlackBrush != null)
			{
				EVVOZOGlobals.SolidBlackBrush.Dispose(); EVVOZOGlobals.SolidBlackBrush = null;
			}
			if (EVVOZOGlobals.BlackPen != null)
			{
				EVVOZOGlobals.BlackPen.Dispose(); EVVOZOGlobals.BlackPen = null;
			}
			if (EVVOZOGlobals.WhitePen != null)
			{
				EVVOZOGlobals.WhitePen.Dispose(); EVVOZOGlobals.WhitePen = null;
			}
			// DirectSound
			if (EVVOZOGlobals.DSound != null)
			{
				// Disposes the sound buffers from index 0 up to Klangdateien - 1 and clears each
				// slot.
				int i = 0;
				do
				{
					if (EVVOZOGlobals.DSound.Klaenge[i] != null)
					{
						EVVOZOGlobals.DSound.Klaenge[i].Dispose();
						EVVOZOGlobals.DSound.Klaenge[i] = null;
					}
					i++;
				} while (i < EVVOZOGlobals.DSound.Klangdateien);
				// Media players are stopped before they are disposed; their array slots keep the
				// references.
				for (int ks = 0; ks < EVVOZOGlobals.DSound.Klangdateien; ks++)
				{
					if (EVVOZOGlobals.DSound.MMSoundPlayer[ks] != null)
					{
						EVVOZOGlobals.DSound.MMSoundPlayer[ks].Stop();
						EVVOZOGlobals.DSound.MMSoundPlayer[ks].Dispose();
					}
				}
			}
		}//OnClosed

		/// Clean up any resources being used.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) 
				components.Dispose();

			base.Dispose(disposing);
		}//Dispose

		// ------------------------------------------------------------------------
		// Steuerung der vom Anwender ausgelösten Ereignisse
		// ------------------------------------------------------------------------

		public override void MenuCompleteHandler(object menue, EventArgs e)
		{
			if (BGlobals.Multimedia_Anzeige)
			{ base.MenuCompleteHandler(menue, e); return; }

			// When a menu closes, the project's status-bar text is restored, except in multimedia
			// mode, where the base handler deals with it.
			EVVOZOProcs.StatusBarText_Init();
		}//MenuCompleteHandler

		// ------------------------------------------------------------------------
		// Steuerung der vom Anwender aufgerufenen Menueeintraege
		// ------------------------------------------------------------------------

		private delegate void EVVOZO_delegate();
		public override void ProgrammMenueOnClick(object menue, EventArgs e)
		{
			try
			{
			  // Calls from another thread are marshalled with BeginInvoke followed by EndInvoke,
			  // so the caller waits until the UI thread has run the click.
			  if(this.InvokeRequired)
				{
				  EventHandler h = new EventHandler(ProgrammMenueOnClick);
				  IAsyncResult IA = this.BeginInvoke(h, new object[] { menue, e });
					this.EndInvoke(IA);
					return;
				}

				//Umschaltungen, weil bei TESTVERSION nur Anzahl 3 moeglich ist.
				if((bool)BGlobals.TESTVERSION)
				{
					// In a test build, every click first sets the count limits to 3, trims
					// Kugelmax to that limit and turns off Showablauf, Mit_Blocker and
					// Raumrotation. The popup handler disables the two toggle items in the same
					// case.
					EVVOZOGlobals.PPMKUGELANF_ANZ = 3;
					EVVOZOGlobals.PPMKUGELMAX_ANZ = 3;
					if (EVVOZOGlobals.Kugelmax > EVVOZOGlobals.PPMKUGELMAX_ANZ)
						EVVOZOGlobals.Kugelmax = EVVOZOGlobals.PPMKUGELMAX_ANZ;
					EVVOZOGlobals.Showablauf    = false;	EVVOZOGlobals.Mit_Blocker   = false;
					EVVOZOGlobals.Raumrotation  = false;
				}

				// ImageIndex encodes the item: a value below the base program-menu count means a
				// base item; anything else is the absolute offset the switch tests.
				int Index = ((ToolStripMenuItem)menue).ImageIndex;
        // Im BASISMENUE_TEXTE
        if (Index < BGlobals.ProgrammMenueItems.Length)
        {
          base.ProgrammMenueOnClick(menue, e);// Programmmenu
          // After a base item, the right-click procedure is called with no mouse event to restart
          // the run.
          EVVOZOProcs.RMausTaste(null); // restart, for index
        }
        // Im PPMMENUE_TEXTE
        else
        {
		      // Case values are absolute ImageIndex values. They match pms[0], pms[1], pms[4] and
		      // pms[5] when the base program menu has one item, and a different base count shifts
		      // them.
		      switch (Index)
          {
				  // Ablauf zeigen
					case 1: EVVOZOGlobals.Showablauf = !EVVOZOGlobals.Showablauf; break;
				  // Raumdrehung
					case 2: EVVOZOGlobals.Raumrotation = !EVVOZOGlobals.Raumrotation; break;
				  // EVVOZO_Dialog
				  case 5:
						{
							// In an MDI theater, an existing shared dialog is only brought
							// forward, whoever owns it. Otherwise the form's own dialog is created
							// once, owned by this form, stored in the theater when there is one,
							// and shown modeless.
							ALMEZO_THEATER Mdi = this.MdiParent as ALMEZO_THEATER;
							if(Mdi != null && Mdi.TheaterGlobals.PPMobile_Dialog != null)
							{ Mdi.TheaterGlobals.PPMobile_Dialog.Activate(); break; }
							if (PPMobile_Dialog == null)
							{
								PPMobile_Dialog = new PPMOBILE_DIALOG(EVVOZOGlobals, BGlobals);
								PPMobile_Dialog.Owner = this;
								if(Mdi != null)	Mdi.TheaterGlobals.PPMobile_Dialog = PPMobile_Dialog;
								PPMobile_Dialog.Show();
							}
							else
								PPMobile_Dialog.Activate();
						}
						break;
					// Closing the window leads to OnClosed, which releases the drawing and sound
					// objects.
					case 6: Close(); break;
          }// switch(Index)
        }
      }// try
      catch(Exception ex)
      { Ausnahmeprotokollierung(ex, true); }
		}//ProgrammMenueOnClick

		// ------------------------------------------------------------------------

		protected override void ProgrammMenueOnPopup(object menue, EventArgs e)
		{
			if ((bool)BGlobals.TESTVERSION)
			{
				// In a test build, the Showablauf and Raumrotation items are disabled each time
				// the menu opens.
				EVVOZOGlobals.ProgrammMenueItems[0].Enabled = false;
                EVVOZOGlobals.ProgrammMenueItems[1].Enabled = false;
			}
		}//ProgrammMenueOnPopup

		// ------------------------------------------------------------------------

		protected override void ProgrammMenueOnSelect(object menue, EventArgs e)
		{	
			ToolStripMenuItem item = (ToolStripMenuItem)menue;
			int MHMax = BGlobals.ProgrammMenueItems.Length;
			// An ImageIndex below the base count restores the base status text. Otherwise the
			// index minus that count gives the table column whose help text, in column 1, is
			// shown: with one base item, ImageIndex 5 shows the help for column 4.
			if (item.ImageIndex < MHMax)
				// Restore Statubar-Text
				base.ProgrammMenueOnSelect(menue, e);
			else
				BGlobals.StBar.Panels[0].Text = EVVOZO_MENUE_TEXTE.EVVOZOMenueTexte[BGlobals.User_Language - 1, item.ImageIndex - MHMax, 1];
		}//ProgrammMenueOnSelect

		// ------------------------------------------------------------------------

		protected override void KontextMenueOnClick(object menue, EventArgs e)
		{
			//Umschaltungen, weil bei TESTVERSION nur Anzahl 3 moeglich ist.
			if((bool)BGlobals.TESTVERSION)
			{
				EVVOZOGlobals.PPMKUGELANF_ANZ = 3;
				EVVOZOGlobals.PPMKUGELMAX_ANZ = 3;
				if (EVVOZOGlobals.Kugelmax > EVVOZOGlobals.PPMKUGELMAX_ANZ)
					EVVOZOGlobals.Kugelmax = EVVOZOGlobals.PPMKUGELMAX_ANZ;
				EVVOZOGlobals.Showablauf    = false;	EVVOZOGlobals.Mit_Blocker   = false;
				EVVOZOGlobals.Raumrotation  = false;
			}
			
			// Uses the same split as the main menu, but against the base context-menu count. Cases
			// 4, 5 and 8 match kms[0], kms[1] and kms[4] when the base context menu has four
			// items.
			int Index = ((ToolStripMenuItem)menue).ImageIndex;
			if (Index < BGlobals.KontextMenueItems.Length)
			{
				base.KontextMenueOnClick(menue, e);
				EVVOZOProcs.RMausTaste(null);// restart, for index
			}
			else
			{
				switch (Index)
				{
					// Ablauf zeigen
					case 4: EVVOZOGlobals.Showablauf = !EVVOZOGlobals.Showablauf; break;
					// Raumdrehung
					case 5: EVVOZOGlobals.Raumrotation = !EVVOZOGlobals.Raumrotation; break;
					// EVVOZO_Dialog
					case 8:
					{
						ALMEZO_THEATER Mdi = this.MdiParent as ALMEZO_THEATER;
						if(Mdi != null && Mdi.TheaterGlobals.PPMobile_Dialog != null)
						{ Mdi.TheaterGlobals.PPMobile_Dialog.Activate(); break; }
						if (PPMobile_Dialog == null)
						{
							PPMobile_Dialog = new PPMOBILE_DIALOG(EVVOZOGlobals, BGlobals);
							PPMobile_Dialog.Owner = this;
							if(Mdi != null)	Mdi.TheaterGlobals.PPMobile_Dialog = PPMobile_Dialog;
							PPMobile_Dialog.Show();
						}
						else
							PPMobile_Dialog.Activate();
					}
					break;
				}
			}
		}//KontextMenueOnClick

		// ------------------------------------------------------------------------

		protected override void KontextMenueOnPopup(object menue, EventArgs e)
		{
			// Base context items 2 and 3 are hidden every time the menu opens.
			BGlobals.KontextMenueItems[2].Visible = false;
			BGlobals.KontextMenueItems[3].Visible = false;
			if ((bool)BGlobals.TESTVERSION)
			{
				EVVOZOGlobals.KontextMenueItems[0].Enabled = false;
				EVVOZOGlobals.KontextMenueItems[1].Enabled = false;
			}
		}//KontextMenueOnPopup

		// ------------------------------------------------------------------------

		protected override void KontextMenueOnSelect(object menue, EventArgs e)
		{	
			ToolStripMenuItem item = (ToolStripMenuItem)menue;
			int MHMax = BGlobals.KontextMenueItems.Length;
			if (item.ImageIndex < MHMax)
				// Restore Statubar-Text
				base.KontextMenueOnSelect(menue, e);
			else
				BGlobals.StBar.Panels[0].Text = EVVOZO_MENUE_TEXTE.KontextMenueTexte[BGlobals.User_Language - 1, item.ImageIndex - MHMax, 1];
		}//KontextMenueOnSelect

		// ------------------------------------------------------------------------
		
		public void RaumgrafikMenueOnClick(object menue, EventArgs e)
		{
			if(this.InvokeRequired)
			{
				EventHandler h = new EventHandler(RaumgrafikMenueOnClick);
				this.BeginInvoke(h, new object[] { menue, e });
				return;
			}

			ToolStripMenuItem item = (ToolStripMenuItem)menue;
			// ImageIndex is the graphics column. Choice 3 outside multimedia mode is drawn at once
			// under the thread lock, with bit 0 of Gr_Init set. Any other choice only sets
			// Showraum_zeichnen to 2 and Pause_Aussetzen.
			EVVOZOGlobals.Raumgrafik = item.ImageIndex;
			if (EVVOZOGlobals.Raumgrafik == 3 
				&& BGlobals.Multimedia_Anzeige == false)
			{
				EVVOZOGlobals.Gr_Init |= 1;
				// ThreadSynchroStart and ThreadSynchroEnde bracket Showraum so it cannot overlap
				// other code holding the same lock, such as the accelerometer handler.
				ThreadSynchroStart();
				EVVOZOProcs.Showraum(true, false);
				ThreadSynchroEnde();
			}
			else
			{
				EVVOZOGlobals.Showraum_zeichnen = 2;
				BGlobals.Pause_Aussetzen = true;
			}
			// EVVOZO_Dialog
			ALMEZO_THEATER Mdi = this.MdiParent as ALMEZO_THEATER;
			// The dialog's graphics page is refreshed under the same ownership rule used when
			// reloading the dialog.
			if(Mdi != null && Mdi.TheaterGlobals.PPMobile_Dialog != null && Mdi.TheaterGlobals.PPMobile_Dialog.Owner == this)
				Mdi.TheaterGlobals.PPMobile_Dialog.Grafik_Init(true, false);
			else if (Mdi == null && PPMobile_Dialog != null)
				PPMobile_Dialog.Grafik_Init(true, false);
		}//RaumgrafikMenueOnClick

		// ------------------------------------------------------------------------

		private void RaumgrafikMenueOnPopup(object obj, EventArgs ea)
		{
			if((bool)BGlobals.TESTVERSION)
			{
				// Both arrays are indexed here, so in a test build both the main and the context
				// menu must have been built before this submenu opens.
				EVVOZOGlobals.RaumgrafikMenueItems[0].Enabled = false;
				EVVOZOGlobals.RaumgrafikKontextMenueItems[0].Enabled = false;
			}
		}//RaumgrafikMenueOnPopup

		// ------------------------------------------------------------------------

		private void RaumgrafikMenueOnSelect(object obj, EventArgs ea)
		{	
			ToolStripMenuItem m = (ToolStripMenuItem)obj;
			// Shows column 1 of the graphics text table for the hovered item, with the language
			// used 1-based and without the zero guard used while building.
			BGlobals.StBar.Panels[0].Text = EVVOZO_MENUE_TEXTE.RaumgrafikMenueTexte[BGlobals.User_Language - 1, m.ImageIndex, 1];
		}//RaumgrafikMenueOnSelect

		// ------------------------------------------------------------------------

		public void RaumpositionMenueOnClick(object obj, EventArgs ea)
		{
			ToolStripMenuItem item = (ToolStripMenuItem)obj;
			int m = 0;
			m = item.ImageIndex;
			// Menu column i selects Positionsmodus i + 1. The third item, for example, sets mode
			// 3, the mode in which the mouse wheel adjusts CursorPos_Diff.
			EVVOZOGlobals.Positionsmodus = m + 1;
			// The 3D sound listener is moved to match the new position only when DirectSound
			// reports it started successfully.
			if (EVVOZOGlobals.DSound.DirectSoundOK)
				EVVOZOGlobals.DSound.Set3DListener(EVVOZOGlobals.KugelRect, EVVOZOGlobals.Positionsmodus, EVVOZOGlobals.Raumtiefe);
			// Showraum_zeichnen 1 and Pause_Aussetzen mark the change for code that reads those
			// globals; the dialog's base page is refreshed under the usual ownership rule.
			EVVOZOGlobals.Showraum_zeichnen = 1;
			BGlobals.Pause_Aussetzen = true;
			// EVVOZO_Dialog
			ALMEZO_THEATER Mdi = this.MdiParent as ALMEZO_THEATER;
			if(Mdi != null && Mdi.TheaterGlobals.PPMobile_Dialog != null && Mdi.TheaterGlobals.PPMobile_Dialog.Owner == this)
				Mdi.TheaterGlobals.PPMobile_Dialog.Basis_Init(true, false);
			else if (Mdi == null && PPMobile_Dialog != null)
				PPMobile_Dialog.Basis_Init(true, false);
		}//RaumpositionMenueOnClick

		// ------------------------------------------------------------------------

		private void RaumpositionMenueOnSelect(object obj, EventArgs ea)
		{	
			ToolStripMenuItem item = (ToolStripMenuItem)obj;
			BGlobals.StBar.Panels[0].Text = EVVOZO_MENUE_TEXTE.RaumpositionMenueTexte[BGlobals.User_Language - 1, item.ImageIndex, 1];
		}//RaumpositionMenueOnSelect

		// ------------------------------------------------------------------------
		// Steuerung der vom Anwender aufgerufenen Menüeinträge: Hilfe
		// ------------------------------------------------------------------------

		protected override void HilfeMenueOnClick(object menue, EventArgs e)
		{
			// ImageIndex 1 opens the help table of contents, 2 opens one fixed topic and 3 shows
			// the about box. Help_Language picks the help file, and values outside 1..7 open
			// nothing.
			int Index = ((ToolStripMenuItem)menue).ImageIndex;
			switch (Index)
			{
				// ..., Hilfe-Datei ansehen, Status anzeigen
				case 1: // Hilfe-Datei ansehen:
				{
					switch (BGlobals.Help_Language)
					{
						case 1: Help.ShowHelp(this, "Perpetuum_mobile_6_0_Deutsch.chm", HelpNavigator.TableOfContents); break;
						case 2: Help.ShowHelp(this, "Perpetuum_mobile_6_0_English.chm", HelpNavigator.TableOfContents); break;
						case 3: Help.ShowHelp(this, "Perpetuum_mobile_6_0_Spanish.chm", HelpNavigator.TableOfContents); break;
						case 4: Help.ShowHelp(this, "Perpetuum_mobile_6_0_Portuguese.chm", HelpNavigator.TableOfContents); break;
						case 5: Help.ShowHelp(this, "Perpetuum_mobile_6_0_Italian.chm", HelpNavigator.TableOfContents); break;
						case 6: Help.ShowHelp(this, "Perpetuum_mobile_6_0_French.chm", HelpNavigator.TableOfContents); break;
						case 7: Help.ShowHelp(this, "Perpetuum_mobile_6_0_other.chm", HelpNavigator.TableOfContents); break;
					}
				}// case 1
				break;
				case 2: //Was ist das ...?
				{
					switch (BGlobals.Help_Language)
					{
						case 1: Help.ShowHelp(this, "Perpetuum_mobile_6_0_Deutsch.chm", "html/ppmo8wol.htm"); break;
						case 2: Help.ShowHelp(this, "Perpetuum_mobile_6_0_English.chm", "html/ppmo8wol.htm"); break;
						case 3: Help.ShowHelp(this, "Perpetuum_mobile_6_0_Spanish.chm", "html/ppmo8wol.htm"); break;
						case 4: Help.ShowHelp(this, "Perpetuum_mobile_6_0_Portuguese.chm", "html/ppmo8wol.htm"); break;
						case 5: Help.ShowHelp(this, "Perpetuum_mobile_6_0_Italian.chm", "html/ppmo8wol.htm"); break;
						case 6: Help.ShowHelp(this, "Perpetuum_mobile_6_0_French.chm", "html/ppmo8wol.htm"); break;
						case 7: Help.ShowHelp(this, "Perpetuum_mobile_6_0_other.chm", "html/ppmo8wol.htm"); break;
					}
				}// case 2
				break;
				case 3: // Info anzeigen:
				{
					// The link label sits on top of the description box, which is emptied so only
					// the label text shows. Links are placed by searching the label text for each
					// word, so the localized project text has to contain those words.
					using (ABOUTBOX aboutbox = new ABOUTBOX())
					{
						aboutbox.Text = aboutbox.labelProductName.Text = this.Text;
						ComponentResourceManager resources = new ComponentResourceManager(typeof(PERPETUUM_MOBILE));
						aboutbox.logoPictureBox.Image = resources.GetObject("Palette-Text-Logo") as Image;
						LinkLabel WebLinkLabel = new LinkLabel();
						WebLinkLabel.Parent = aboutbox.textBoxDescription;
						WebLinkLabel.Dock = DockStyle.Fill;
						WebLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(WebLinkLabel_LinkClicked);
						WebLinkLabel.Text = EVVOZO_TEXTE.ProjektTexte[BGlobals.User_Language  - 1, 1];
						WebLinkLabel.TextAlign = ContentAlignment.MiddleCenter;
						string s = "www.spielwerk.example";
						WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(s), s.Length, @"https://www.spielwerk.example");
						aboutbox.textBoxDescription.Text = "";
						// Languages 1 to 6 add two more links; any other language keeps only the
						// first one.
						switch (BGlobals.User_Language)
						{// Deutsch, English, Spanish, Portuguese, Italian, French
						case 1:  s = "Download-Shop"; WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(s), s.Length, @"https://www.spielwerk.example/PC-Spiele-NetV6"); s = "Entwickler"; WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(s), s.Length, @"https://www.spielwerk.example/Entwicklung"); break;
						case 2:  s = "Download-Shop"; WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(s), s.Length, @"https://www.spielwerk.example/PC-Games-NetV6"); s = "developers"; WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(s), s.Length, @"https://www.spielwerk.example/Development"); break;
						case 3:  s = "Descargar-tienda"; WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(s), s.Length, @"https://www.spielwerk.example/PC-Games-NetV6"); s = "diseñadores"; WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(s), s.Length, @"https://www.spielwerk.example/Development"); break;
						case 4:  s = "Baixar-loja"; WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(s), s.Length, @"https://www.spielwerk.example/PC-Games-NetV6"); s = "fomentador"; WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(s), s.Length, @"https://www.spielwerk.example/Development"); break;
						case 5:  s = "Scarica-negozio"; WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(s), s.Length, @"https://www.spielwerk.example/PC-Games-NetV6"); s = "sviluppatore"; WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(s), s.Length, @"https://www.spielwerk.example/Development"); break;
						case 6:  s = "Téléchargez le magasin"; WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(s), s.Length, @"https://www.spielwerk.example/PC-Games-NetV6"); s = "développeurs"; WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(s), s.Length, @"https://www.spielwerk.example/Development"); break;
						}
						// The font lives in a using block around the modal ShowDialog, so it is
						// disposed only after the box has closed.
						using (Font font = new Font(@"Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel))
						{
							WebLinkLabel.Font = font;
							aboutbox.textBoxDescription.Font = font;
							aboutbox.Owner = this;
							aboutbox.ShowDialog();
							aboutbox.Dispose();
						}
					}
				}
				break;
          }// switch(Index)

        }//HilfeMenueOnClick

		// ------------------------------------------------------------------------

		void WebLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs ea)
		{	// Shortcut to homepage
			// Opens the link target stored in LinkData with the system's default handler for it.
			System.Diagnostics.Process.Start(ea.Link.LinkData as string);}// WebLinkLabel_LinkClicked

		// ------------------------------------------------------------------------

		public override void BSSensor_Handler(object sender, Windows.Devices.Sensors.AccelerometerReadingChangedEventArgs e)
		{
			try
			{
				// The base update and the new Ballbewegung are computed under the project's thread
				// lock. The finally block releases that lock even after an exception.
				BGlobals.BPrj.ThreadSynchroStart();

				base.BSSensor_Handler(sender, e);

				EVVOZOGlobals.Ballbewegung = Ball_Bewegung();
			}// try
			catch (Exception ex)
			{ BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); }
			finally
			{ BGlobals.BPrj.ThreadSynchroEnde(); }
		}//BSSensor_Handler

		// ------------------------------------------------------------------------

		public BASIS_GLOBALS.PointF3D Ball_Bewegung()
		{
			// Turns the base class's acceleration reading into the movement vector Ballbewegung. X
			// is scaled by a quarter of KugelRect.Width, Y by a quarter of its height and Z by a
			// quarter of Raumtiefe.Y, with Y and Z negated. For example, an X acceleration of 0.5
			// with width 400 gives 50.
			BASIS_GLOBALS.PointF3D Temp;
			if (EOrtSensor != null)
			{
				// Screen rotation swaps and negates the X and Y inputs, so movement follows the
				// screen orientation. Z is mapped the same way in every case, and unknown
				// orientations or a missing orientation sensor use the unrotated mapping.
				switch (Displayausrichtung)
				{
					case Windows.Devices.Sensors.SimpleOrientation.NotRotated:
						Temp.X =   Beschleunigung.X * EVVOZOGlobals.KugelRect.Width / 4.0f;
						Temp.Y = - Beschleunigung.Y * EVVOZOGlobals.KugelRect.Height / 4.0f;
						Temp.Z = - Beschleunigung.Z * EVVOZOGlobals.Raumtiefe.Y / 4.0f; break;
					// Rotated 90 degrees counterclockwise: screen X comes from minus acceleration
					// Y, and screen Y from minus acceleration X.
					case Windows.Devices.Sensors.SimpleOrientation.Rotated90DegreesCounterclockwise:
						Temp.X = - Beschleunigung.Y * EVVOZOGlobals.KugelRect.Width / 4.0f;
						Temp.Y = - Beschleunigung.X * EVVOZOGlobals.KugelRect.Height / 4.0f;
						Temp.Z = - Beschleunigung.Z * EVVOZOGlobals.Raumtiefe.Y / 4.0f; break;
					case Windows.Devices.Sensors.SimpleOrientation.Rotated180DegreesCounterclockwise:
						Temp.X = - Beschleunigung.X * EVVOZOGlobals.KugelRect.Width / 4.0f;
						Temp.Y =   Beschleunigung.Y * EVVOZOGlobals.KugelRect.Height / 4.0f;
						Temp.Z = - Beschleunigung.Z * EVVOZOGlobals.Raumtiefe.Y / 4.0f; break;
					case Windows.Devices.Sensors.SimpleOrientation.Rotated270DegreesCounterclockwise:
						Temp.X =   Beschleunigung.Y * EVVOZOGlobals.KugelRect.Width / 4.0f;
						Temp.Y =   Beschleunigung.X * EVVOZOGlobals.KugelRect.Height / 4.0f;
						Temp.Z = - Beschleunigung.Z * EVVOZOGlobals.Raumtiefe.Y / 4.0f; break;
					default:
						Temp.X =   Beschleunigung.X * EVVOZOGlobals.KugelRect.Width / 4.0f;
						Temp.Y = - Beschleunigung.Y * EVVOZOGlobals.KugelRect.Height / 4.0f;
						Temp.Z = - Beschleunigung.Z * EVVOZOGlobals.Raumtiefe.Y / 4.0f; break;
				}
			}
			else
			{
				Temp.X =   Beschleunigung.X * EVVOZOGlobals.KugelRect.Width / 4.0f;
				Temp.Y = - Beschleunigung.Y * EVVOZOGlobals.KugelRect.Height / 4.0f;
				Temp.Z = - Beschleunigung.Z * EVVOZOGlobals.Raumtiefe.Y / 4.0f;
			}
			return Temp;
		}//Ball_Bewegung

		// ------------------------------------------------------------------------

		private delegate void LichtsensorDelegate (object sender, Windows.Devices.Sensors.LightSensorReadingChangedEventArgs ea);
		public override void Lichtsensor_Handler(object sender, Windows.Devices.Sensors.LightSensorReadingChangedEventArgs e)
		{
			try
			{
				// When called off the UI thread, the handler re-posts itself there with
				// BeginInvoke and does not wait.
				if(this.InvokeRequired)
				{
					LichtsensorDelegate h = new LichtsensorDelegate(Lichtsensor_Handler);
					this.BeginInvoke(h, new object[] {sender, e});
					return;
				}

				base.Lichtsensor_Handler(sender, e);
				
				// Changes smaller than 10 are ignored. With a stored 100, a reading of 105 changes
				// nothing, while 112 stores 112, sets neuer_Umgebungslichtwert and refreshes the
				// dialog's graphics page.
				if(Math.Abs(EVVOZOGlobals.Umgebungslichtwert - (int)Lichtstaerke) >= 10)
				{
					EVVOZOGlobals.Umgebungslichtwert = (int)Lichtstaerke;
					EVVOZOGlobals.neuer_Umgebungslichtwert = true;

					ALMEZO_THEATER Mdi = this.MdiParent as ALMEZO_THEATER;
					if(Mdi != null && Mdi.TheaterGlobals.PPMobile_Dialog != null && Mdi.TheaterGlobals.PPMobile_Dialog.Owner == this)
						Mdi.TheaterGlobals.PPMobile_Dialog.Grafik_Init(true, false);
					else if (Mdi == null && PPMobile_Dialog != null)
						PPMobile_Dialog.Grafik_Init(true, false);
				}
			}// try
			catch (Exception ex)
			{ BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); }
		}//Lichtsensor_Handler
		
	}//class PERPETUUM_MOBILE
}//namespace EVVOZO
