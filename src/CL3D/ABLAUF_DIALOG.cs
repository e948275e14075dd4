/*
 * Runs a tabbed settings dialog that is owned by a COLOR_3D_LIFE project window and serves every
 * such window listed in CL3D_Fenster. LoadHandler localizes the captions from the AD_Texte tables
 * and then runs the six tab initializers; Programm_Init also starts a one-second timer that
 * refreshes the call, layer and memory figures. OK stores the selected tab, and Cancel copies each
 * project's Abbr* snapshot back into its live settings. Both clear the per-project
 * Ablaufdialog_Init flag. On closing, the dialog either moves to another open project window or
 * drops every reference to itself, and FormClosed then releases the timer, tooltip and help
 * provider.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using zenraTra;
using TheaterPrj;
using CL3D;

namespace CL3D
{
public partial class ABLAUF_DIALOG : Form
{
// Form-Init

internal delegate void LoadHandlerDelegate(Object sender, EventArgs e);

/// <summary>
/// Can be called from a worker thread: it re-posts itself to the UI thread with BeginInvoke and
/// returns, so all control access below runs on the UI thread. Later calls skip the one-time setup
/// block and only refresh the texts and rerun the tab initializers.
/// </summary>
public void LoadHandler(Object sender, EventArgs e)
{
try {
if (InvokeRequired)
	{
	LoadHandlerDelegate d = new LoadHandlerDelegate(LoadHandler);
	BeginInvoke(d, new Object[] {sender, e});

	return;
	}

// The language settings are 1-based, so 1 is subtracted to index the text tables. Help language 7,
// the "other" help file, gives helplang 6, which is above 5, so the help texts fall back to the
// user language.
userlang = BGlobals.User_Language - 1;
helplang = BGlobals.Help_Language - 1;
if (helplang > 5) helplang = userlang;

// A null DialogToolTip marks the first load, so the starting tab, the icon, the owner-closed hook
// and the help objects are set up only once.
if (DialogToolTip == null)
	{
	// Reopens the tab page that OK last stored in AblaufDialogSeite.
	tabControl1.SelectedIndex = CL3DGlobals.AblaufDialogSeite;
	this.Icon = this.Owner.Icon;
	// The Owner == o check matters because FormClosing can move the dialog to another project
	// window; a closed former owner must not close it.
	this.Owner.FormClosed += (o, ea) => { if (!IsDisposed && Owner == o) Close(); };	// Mono schließt die Dialoge des Fensters nicht mit

	DialogToolTip = new ToolTip();
	DialogToolTip.AutoPopDelay = 5000;
	DialogToolTip.InitialDelay = 500;
	DialogToolTip.ReshowDelay = 500;
	DialogToolTip.ShowAlways = true;

	DialogHilfe = new HelpProvider();
	}

this.Text = AD_Texte.Dialogtexte[userlang, 0] + ": " + BGlobals.BPrj.Text;
Programm_TabPage.Text = AD_Texte.Dialogtexte[userlang, 1];
Generationen_TabPage.Text = AD_Texte.Dialogtexte[userlang, 2];
Gestalten_TabPage.Text = AD_Texte.Dialogtexte[userlang, 3];
Suchen_TabPage.Text = AD_Texte.Dialogtexte[userlang, 4];
Klang_TabPage.Text = AD_Texte.Dialogtexte[userlang, 5];
Sounds_TabPage.Text = AD_Texte.Dialogtexte[userlang, 6];

OK.Text = AD_Texte.Basistexte[userlang, 0, 0];
DialogToolTip.SetToolTip(OK, AD_Texte.Basistexte[userlang, 0, 1]);
Abbrechen.Text = AD_Texte.Basistexte[userlang, 1, 0];
DialogToolTip.SetToolTip(Abbrechen, AD_Texte.Basistexte[userlang, 1, 1]);
Hilfe.Text = AD_Texte.Basistexte[userlang, 2, 0];
DialogToolTip.SetToolTip(Hilfe, AD_Texte.Basistexte[userlang, 2, 1]);

// Each tab is built with both controls and texts; Programm_Init also starts the refresh timer.
Programm_Init(true, true);
Generationen_Init(true, true);
Gestalten_Init(true, true);
Suchen_Init(true, true);
Klang_Init(true, true);
Sounds_Init(true, true);

// Marks this project as having a pending snapshot; Cancel restores only projects whose flag is
// still set.
CL3DGlobals.Ablaufdialog_Init = true;
} catch (Exception ex) { BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); }
}


/// <summary>
/// Picks the control to explain in one of three ways, shows its help string in a message box, and
/// marks the event handled.
/// </summary>
private void ABLAUF_DIALOG_HelpRequested(object sender, HelpEventArgs hea)
{
Control HelpPositionControl = null;

TabPage SelectedTabPage = tabControl1.SelectedTab;
Point p = SelectedTabPage.PointToClient(Control.MousePosition);

// No mouse button is down, so the request came from the keyboard and the focused control is used.
if (Control.MouseButtons == 0)					// Enter gedrückt
	{
	HelpPositionControl = ActiveControl;
	}

// Klick im TabControl-Bereich -> Control unter dem Mauszeiger
else if (SelectedTabPage.ClientRectangle.Contains(p))
	{
	// Takes the tab page's child under the pointer, then that child's own child, and uses the
	// inner one only if it has a help string. A null child throws into the empty catch, which
	// leaves the outer control or null.
	try {
	HelpPositionControl = SelectedTabPage.GetChildAtPoint(p);
	p = HelpPositionControl.PointToClient(Control.MousePosition);
	Control SubControl = HelpPositionControl.GetChildAtPoint(p);
	String s = DialogHilfe.GetHelpString(SubControl);

	if (s.Length > 0) HelpPositionControl = SubControl;
	} catch { }
	}

// Klick außerhalb des TabControl-Bereiches 
else
	{
	// Pointer over the buttons area: hea.MousePos is mapped into form coordinates.
	p = PointToClient(hea.MousePos);
	HelpPositionControl = GetChildAtPoint(p);
	}

String HelpString;
// An empty help string shows generic text 7. If the lookup throws, for example for a null control,
// generic text 7 is shown only when a control was found, so a click on empty space shows nothing.
try {
HelpString = DialogHilfe.GetHelpString(HelpPositionControl);
if (HelpString.Length > 0)
	MessageBox.Show(HelpString, CLIFE3D_TEXTE.ProjektTexte[helplang, 0], MessageBoxButtons.OK,
		MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
else
	MessageBox.Show(AD_Texte.Dialogtexte[helplang, 7], CLIFE3D_TEXTE.ProjektTexte[helplang, 0], MessageBoxButtons.OK,
		MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
} catch {
if (HelpPositionControl != null)
	MessageBox.Show(AD_Texte.Dialogtexte[helplang, 7], CLIFE3D_TEXTE.ProjektTexte[helplang, 0], MessageBoxButtons.OK,
		MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
}

// Handled stops the help request from propagating further.
hea.Handled = true;
}

// Form-Close

protected void ABLAUF_DIALOG_FormClosing(object sender, FormClosingEventArgs e)
{
try {
int nCL3D_Mdis = 0;						// count of open COLOR_3D_LIFEs
COLOR_3D_LIFE BClifePrj2 = null, BClifePrj3;
COLOR_3D_LIFE BClifePrj = this.Owner as COLOR_3D_LIFE;
BASISPROJEKT Projekt;

// The owner window is closing: count the project windows, point each one's Ablauf_Dialog at this
// dialog, and remember the last window found that is not the owner.
if (e.CloseReason == CloseReason.FormOwnerClosing)		// Dialog-Owner closed from mainform
	{
	foreach (Form f in CL3D_Fenster)
		{
		if ((Projekt = f as BASISPROJEKT) is COLOR_3D_LIFE)
			{
			nCL3D_Mdis++;
			BClifePrj3 = Projekt as COLOR_3D_LIFE;
			BClifePrj3.Ablauf_Dialog = this;

			if (BClifePrj3 != this.Owner as COLOR_3D_LIFE)
				BClifePrj2 = BClifePrj3;
			}
		}

	// If another project window remains, the dialog cancels its own close, re-parents to that
	// window and activates it. With owner A and others B and C, the new owner is whichever of B or
	// C comes last in CL3D_Fenster.
	if (nCL3D_Mdis > 1)							// Otherproject-Dialog -> close it now
		{
		e.Cancel = true;

		this.Owner = BClifePrj2;
		this.Owner.Activate();
		BClifePrj.Close();
		return;
		}
	
	else							// last COLOR_3D_LIFE is open
		{
		// This is the only project window, so only the theater-wide reference to the dialog is
		// cleared.
		ALMEZO_THEATER MasterMdi = this.Owner.MdiParent as ALMEZO_THEATER;
		if (MasterMdi != null) MasterMdi.TheaterGlobals.CL3D_Ablauf_Dialog = null;
		}
	}

else
	{
	// Any other close reason, such as OK, Cancel or the close box, detaches the dialog from the
	// theater and from every project window.
	ALMEZO_THEATER MasterMdi = this.Owner.MdiParent as ALMEZO_THEATER;
	if (MasterMdi != null) MasterMdi.TheaterGlobals.CL3D_Ablauf_Dialog = null;

	foreach (Form f in CL3D_Fenster)
		{
		BClifePrj3 = f as COLOR_3D_LIFE;
		if (BClifePrj3 != null) BClifePrj3.Ablauf_Dialog = null;
		}
	}
} catch (Exception ex) { BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); }
}

protected void ABLAUF_DIALOG_FormClosed(object sender, FormClosedEventArgs e)
{
try {
// The timer is stopped and unhooked before disposal so that AufrufeSekTimer no longer writes to
// labels being disposed.
CLifeSDlgSekTimer.Stop();
CLifeSDlgSekTimer.Tick -= AufrufeSekTimer;
CLifeSDlgSekTimer.Dispose();
CLifeSDlgSekTimer = null;

DialogToolTip.Dispose();
DialogHilfe.Dispose();

this.Dispose();
} catch (Exception ex) { BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); }
}


// OK-Button

private void OKButton_Click(Object sender, EventArgs e)
{
try {
Form Owner = this.Owner;
COLOR_3D_LIFE prj;

// Every project window gets the current tab, so the next LoadHandler opens the same page. Clearing
// Ablaufdialog_Init keeps the edited values without restoring a snapshot.
foreach (BASISPROJEKT f in CL3D_Fenster)
	{
	if (!(f is COLOR_3D_LIFE)) continue;

	prj = (COLOR_3D_LIFE)f;
	prj.CL3DGlobals.AblaufDialogSeite = tabControl1.SelectedIndex;
	prj.CL3DGlobals.Ablaufdialog_Init = false;
	}

Close();
} catch (Exception ex) { BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); }
}


// Abbrechen-Button

private void AbbrechenButton_Click(Object sender, EventArgs e)
{
try {
Form Owner = this.Owner;
COLOR_3D_LIFE prj;

// The restore runs inside ThreadSynchroStart/ThreadSynchroEnde. The finally block makes sure the
// dialog closes and ThreadSynchroEnde is reached even if a restore throws.
BGlobals.BPrj.ThreadSynchroStart();

foreach (BASISPROJEKT f in CL3D_Fenster)
	{
	if (!(f is COLOR_3D_LIFE)) continue;

	prj = (COLOR_3D_LIFE)f;
	// Projects without a pending snapshot keep their current values.
	if (!prj.CL3DGlobals.Ablaufdialog_Init) continue;

	prj.CL3DGlobals.RRLeben = prj.CL3DGlobals.AbbrRRLeben;
	prj.CL3DGlobals.RRNeue = prj.CL3DGlobals.AbbrRRNeue;

	prj.CL3DGlobals.Mindestzeit = prj.CL3DGlobals.AbbrMindestzeit;
	prj.CL3DGlobals.Schrittweite = prj.CL3DGlobals.AbbrSchrittweite;

	prj.CL3DGlobals.RRIndex = prj.CL3DGlobals.AbbrRRIndex;
	// The 25 address entries, indices 0 to 24, are each emptied and then refilled with the
	// matching AbbrRRAdr text.
	for (int i=0; i <= 24; i++)
		{
		prj.CL3DGlobals.RRAdr[i].Remove(0, prj.CL3DGlobals.RRAdr[i].Length);
		prj.CL3DGlobals.RRAdr[i].Insert(0, prj.CL3DGlobals.AbbrRRAdr[i]);
		}

	prj.CL3DGlobals.Gestalten = prj.CL3DGlobals.AbbrGestalten;
	prj.CL3DGlobals.ausRRListe = prj.CL3DGlobals.AbbrausRRListe;
	prj.CL3DGlobals.ausGenOrdner = prj.CL3DGlobals.AbbrausGenOrdner;

	prj.CL3DGlobals.Schrw_Leben = prj.CL3DGlobals.AbbrSchrw_Leben;
	prj.CL3DGlobals.Schrw_Neue = prj.CL3DGlobals.AbbrSchrw_Neue;
	prj.CL3DGlobals.Schrw_Zufall = prj.CL3DGlobals.AbbrSchrw_Zufall;
	prj.CL3DGlobals.Gen_Wechsel = prj.CL3DGlobals.AbbrGen_Wechsel;
	prj.CL3DGlobals.Gen_Ende = prj.CL3DGlobals.AbbrGen_Ende;
	prj.CL3DGlobals.Gen0_Nachfrage = prj.CL3DGlobals.AbbrGen0_Nachfrage;

	prj.CL3DGlobals.Suchen_Farbtiefe = prj.CL3DGlobals.AbbrSuchen_Farbtiefe;
	prj.CL3DGlobals.Suchen_Speichern = prj.CL3DGlobals.AbbrSuchen_Speichern;
	prj.CL3DGlobals.Suchen_GenDatei_Speichern = prj.CL3DGlobals.AbbrSuchen_GenDatei_Speichern;

	prj.CL3DGlobals.ClKlangtakt = prj.CL3DGlobals.AbbrClKlangtakt;
	prj.CL3DGlobals.ClKlangmodus = prj.CL3DGlobals.AbbrClKlangmodus;
	prj.CL3DGlobals.Musterausgabe = prj.CL3DGlobals.AbbrMusterausgabe;
	prj.CL3DGlobals.ClLeerfeldpos = prj.CL3DGlobals.AbbrClLeerfeldpos;
	prj.CL3DGlobals.ClKlangtiefe = prj.CL3DGlobals.AbbrClKlangtiefe;

	prj.CL3DGlobals.ClSounds = prj.CL3DGlobals.AbbrClSounds;
	prj.CL3DGlobals.ClGrafikklangInit = 3;		// wg. ClSounds!

	// The flag is cleared so that the same snapshot is not applied a second time.
	prj.CL3DGlobals.Ablaufdialog_Init = false;
	}
} catch (Exception ex)
	{
	BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
	}
finally
	{
	Close();
	BGlobals.BPrj.ThreadSynchroEnde();
	}
}


// Hilfe-Button

private void HilfeButton_Click(Object sender, EventArgs e)
{
// The selected tab chooses the help page and Help_Language 1 to 7 chooses the help file; any other
// language value opens nothing.
TabPage Seite = tabControl1.SelectedTab;

if (Seite == Programm_TabPage)
	{
	switch (BGlobals.Help_Language)
		{
		case 1:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Deutsch.chm", "html/clifprogramm.htm"); break;
		case 2:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_English.chm", "html/clifprogramm.htm"); break;
		case 3:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Spanish.chm", "html/clifprogramm.htm"); break;
		case 4:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Portuguese.chm", "html/clifprogramm.htm"); break;
		case 5:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Italian.chm", "html/clifprogramm.htm"); break;
		case 6:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_French.chm", "html/clifprogramm.htm"); break;
		case 7:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_other.chm", "html/clifprogramm.htm"); break;
		}
	}

else if (Seite == Generationen_TabPage)
	{
	switch (BGlobals.Help_Language)
		{
		case 1:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Deutsch.chm", "html/clif4egc.htm"); break;
		case 2:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_English.chm", "html/clif4egc.htm"); break;
		case 3:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Spanish.chm", "html/clif4egc.htm"); break;
		case 4:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Portuguese.chm", "html/clif4egc.htm"); break;
		case 5:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Italian.chm", "html/clif4egc.htm"); break;
		case 6:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_French.chm", "html/clif4egc.htm"); break;
		case 7:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_other.chm", "html/clif4egc.htm"); break;
		}
	}

else if (Seite == Gestalten_TabPage)
	{
	switch (BGlobals.Help_Language)
		{
		case 1:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Deutsch.chm", "html/clif66cu.htm"); break;
		case 2:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_English.chm", "html/clif66cu.htm"); break;
		case 3:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Spanish.chm", "html/clif66cu.htm"); break;
		case 4:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Portuguese.chm", "html/clif66cu.htm"); break;
		case 5:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Italian.chm", "html/clif66cu.htm"); break;
		case 6:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_French.chm", "html/clif66cu.htm"); break;
		case 7:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_other.chm", "html/clif66cu.htm"); break;
		}
	}

else if (Seite == Suchen_TabPage)
	{
	switch (BGlobals.Help_Language)
		{
		case 1:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Deutsch.chm", "html/clif3dsuchen.htm"); break;
		case 2:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_English.chm", "html/clif3dsuchen.htm"); break;
		case 3:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Spanish.chm", "html/clif3dsuchen.htm"); break;
		case 4:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Portuguese.chm", "html/clif3dsuchen.htm"); break;
		case 5:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Italian.chm", "html/clif3dsuchen.htm"); break;
		case 6:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_French.chm", "html/clif3dsuchen.htm"); break;
		case 7:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_other.chm", "html/clif3dsuchen.htm"); break;
		}
	}

else if (Seite == Klang_TabPage)
	{
	switch (BGlobals.Help_Language)
		{
		case 1:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Deutsch.chm", "html/clif2up1.htm"); break;
		case 2:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_English.chm", "html/clif2up1.htm"); break;
		case 3:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Spanish.chm", "html/clif2up1.htm"); break;
		case 4:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Portuguese.chm", "html/clif2up1.htm"); break;
		case 5:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Italian.chm", "html/clif2up1.htm"); break;
		case 6:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_French.chm", "html/clif2up1.htm"); break;
		case 7:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_other.chm", "html/clif2up1.htm"); break;
		}
	}

else if (Seite == Sounds_TabPage)
	{
	switch (BGlobals.Help_Language)
		{
		case 1:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Deutsch.chm", "html/clif05gr.htm"); break;
		case 2:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_English.chm", "html/clif05gr.htm"); break;
		case 3:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Spanish.chm", "html/clif05gr.htm"); break;
		case 4:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Portuguese.chm", "html/clif05gr.htm"); break;
		case 5:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_Italian.chm", "html/clif05gr.htm"); break;
		case 6:	Help.ShowHelp(this, "Universum_des_Lebens_6_0_French.chm", "html/clif05gr.htm"); break;
		case 7: Help.ShowHelp(this, "Universum_des_Lebens_6_0_other.chm", "html/clif05gr.htm"); break;
		}
	}
}


/// <summary>
/// Shared signature used by Programm_Init when it re-posts itself to the UI thread.
/// </summary>
internal delegate void DialogDelegate(Boolean Kontrollen_Init, Boolean Text_Init);

/// <summary>
/// ProgrammInit stays true while the page is built and is reset both at the end and in the catch,
/// so a failure cannot leave it set.
/// </summary>
public void Programm_Init(Boolean Kontrollen_Init, Boolean Text_Init)
{
try {
if (InvokeRequired)
	{
	DialogDelegate d = new DialogDelegate(Programm_Init);
	BeginInvoke(d, new Object[] {Kontrollen_Init, Text_Init});

	return;
	}

ProgrammInit = true;

// The timer is created only once per dialog; further calls reuse it, and FormClosed disposes it.
if (CLifeSDlgSekTimer == null)
	{
	CLifeSDlgSekTimer = new Timer();
	CLifeSDlgSekTimer.Interval = 1000;
	CLifeSDlgSekTimer.Tick += AufrufeSekTimer;
	CLifeSDlgSekTimer.Start();
	}

// Captions and tooltips use userlang while help strings use helplang.
if (Text_Init)
	{
	// Info
	PauseButton.Text = AD_Texte.ProgrammDlg_Texte[userlang, 0, 0];
	DialogToolTip.SetToolTip(PauseButton, AD_Texte.ProgrammDlg_Texte[userlang, 0, 1]);
	DialogHilfe.SetHelpString(PauseButton, AD_Texte.ProgrammDlg_Texte[helplang, 0, 2]);
	// With ShowHelp off, the help provider does not show this string by itself;
	// ABLAUF_DIALOG_HelpRequested still reads it through GetHelpString.
	DialogHilfe.SetShowHelp(PauseButton, false);

	AufrufeGroupBox.Text = AD_Texte.ProgrammDlg_Texte[userlang, 1, 0];
	DialogToolTip.SetToolTip(AufrufeLabel, AD_Texte.ProgrammDlg_Texte[userlang, 1, 1]);
	EbenenGroupBox.Text = AD_Texte.ProgrammDlg_Texte[userlang, 2, 0];
	DialogToolTip.SetToolTip(EbenenLabel, AD_Texte.ProgrammDlg_Texte[userlang, 2, 1]);
	SpeicherbedarfGroupBox.Text =  AD_Texte.ProgrammDlg_Texte[userlang, 3, 0];
	DialogToolTip.SetToolTip(SpeicherbedarfLabel, AD_Texte.ProgrammDlg_Texte[userlang, 3, 1]);

	CLifeTheaterGroupBox.Text = AD_Texte.ProgrammDlg_Texte[userlang, 4, 0];
	DialogToolTip.SetToolTip(CLifeTheaterGroupBox, AD_Texte.ProgrammDlg_Texte[userlang, 4, 1]);
	CLTheater_EbenenGroupBox.Text = AD_Texte.ProgrammDlg_Texte[userlang, 5, 0];
	DialogToolTip.SetToolTip(CLTheater_EbenenLabel, AD_Texte.ProgrammDlg_Texte[userlang, 5, 1]);
	CLTheater_SpeicherbedarfGroupBox.Text =  AD_Texte.ProgrammDlg_Texte[userlang, 6, 0];
	DialogToolTip.SetToolTip(CLTheater_SpeicherbedarfLabel, AD_Texte.ProgrammDlg_Texte[userlang, 6, 1]);

	InfoButton.Text =  AD_Texte.ProgrammDlg_Texte[userlang, 7, 0];
	DialogToolTip.SetToolTip(InfoButton, AD_Texte.ProgrammDlg_Texte[userlang, 7, 1]);
	}

if (ProgrammInit) ProgrammInit = false;
} catch (Exception ex) { BGlobals.BPrj.Ausnahmeprotokollierung(ex, true); ProgrammInit = false; }
}

/// <summary>
/// Runs once a second. Ebenen_Ausgaben is shown and then reset, so the label shows the count for
/// the last interval: 120 accumulated gives "120" and the counter restarts at 0.
/// </summary>
private void AufrufeSekTimer(Object obj, EventArgs ea)
{
int TheaterProjekte = 0;
Single TheaterMatrix_Speicherbedarf = 0;

AufrufeLabel.Text = CL3DGlobals.Ebenen_Ausgaben.ToString();
CL3DGlobals.Ebenen_Ausgaben = 0;

EbenenLabel.Text = CL3DGlobals.Color3DLIFE.CLife3D.MatrixEbenen.ToString();
// "F1" formats with one decimal, so 12.345 is shown as "12.3 MB" using the current culture's
// separator.
SpeicherbedarfLabel.Text = CL3DGlobals.Matrix_Speicherbedarf.ToString("F1") + " MB";

COLOR_3D_LIFE prj = null;
// Theater totals add the layer count and memory need of every project window in CL3D_Fenster,
// including this one.
foreach (BASISPROJEKT f in CL3D_Fenster)
	{
	if (!(f is COLOR_3D_LIFE)) continue;

	prj = (COLOR_3D_LIFE)f;
	TheaterProjekte += prj.CL3DGlobals.Color3DLIFE.CLife3D.MatrixEbenen;
	TheaterMatrix_Speicherbedarf += prj.CL3DGlobals.Matrix_Speicherbedarf;
	}

CLTheater_EbenenLabel.Text = TheaterProjekte.ToString();
CLTheater_SpeicherbedarfLabel.Text = TheaterMatrix_Speicherbedarf.ToString("F1") + " MB";
}


private void PauseButton_Click(Object sender, EventArgs e)
{
// Program menu item 0 is clicked twice when Aktion is 4 and once otherwise.
if (CL3DGlobals.Aktion == 4) BGlobals.ProgrammMenueItems[0].PerformClick();
BGlobals.ProgrammMenueItems[0].PerformClick();
}

private void InfoButton_Click(Object sender, EventArgs e)
{
// Forwards to help menu item 3.
BGlobals.HilfeMenueItems[3].PerformClick();
}

}

}
