/*
 * Fills and reads back the controls of a dialog that sets the calculation rule, step width and
 * minimum time, and initialises the controls of a second group of shaping settings. The two Init
 * methods can be called from any thread and re-post themselves to the UI thread. While they fill
 * the controls they raise the GenerationenInit or GestaltenInit flag, so the change handlers do
 * not mistake those value changes for user input. On the first call they also snapshot the current
 * globals into the Abbr-prefixed fields. The event handlers parse user input into the CL3DGlobals
 * fields, and on any failure they beep and put back the previous value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using zenraTra;

namespace CL3D
{
	public partial class ABLAUF_DIALOG : System.Windows.Forms.Form
	{
		#region Generationen
		#region Initialisierung
		/// <summary>
		/// Kontrollen_Init copies the global values into the controls, and Text_Init sets captions,
		/// tooltips and help strings. Either can be false, so a language change can refresh only
		/// the texts.
		/// </summary>
		public void Generationen_Init(bool Kontrollen_Init,bool Text_Init)
		{
			try
			{
				// Der aufrufende Thread muß das Handle für das Steuerelement erstellt haben - Invoke.
				if (InvokeRequired)
				{
					// From a thread that does not own the form, the same call is queued
					// asynchronously with both flags and the method returns at once, so the caller
					// cannot assume the controls are already updated.
					var d = new DialogDelegate(Generationen_Init);
					BeginInvoke(d,new object[]{Kontrollen_Init,Text_Init});
					return;
				}

				// While this is true, Rechenregel_ComboBox_SelectedIndexChanged and the scroll bar
				// ValueChanged handlers return immediately. The catch block clears it as well, so
				// an exception cannot leave those handlers muted.
				GenerationenInit=true;

				// In TESTVERSION rule files cannot be loaded or saved, and the rule parts cannot
				// be edited. DropDownList also stops free text being typed into the combo box, so
				// only list entries can be chosen.
				if (BGlobals.TESTVERSION)
				{
					RR_Laden_Button.Enabled=RR_Speichern_Button.Enabled=false;
					Rechenregel_ComboBox.DropDownStyle=ComboBoxStyle.DropDownList;
					RRLeben_TextBox.Enabled=RRNeue_TextBox.Enabled=false;  
					RRKommentar_TextBox.Enabled=false;
				}
				if(Kontrollen_Init)
				{
					// Both text boxes get the full values. Only the scroll bars are clamped below,
					// because ScrollBar.Value throws ArgumentOutOfRangeException outside
					// Minimum..Maximum.
					Schrittweite_TextBox.Text=CL3DGlobals.Schrittweite.ToString();
					Mindestzeit_TextBox.Text=CL3DGlobals.Mindestzeit.ToString();
					// Example: with Maximum 100 and Schrittweite 250, the bar shows 100 and the
					// text box shows 250, and the global keeps 250.
					if(CL3DGlobals.Schrittweite>Schrittweite_ScrollBar.Maximum) 
						Schrittweite_ScrollBar.Value=Schrittweite_ScrollBar.Maximum;
					else if(CL3DGlobals.Schrittweite<Schrittweite_ScrollBar.Minimum) 
						Schrittweite_ScrollBar.Value=Schrittweite_ScrollBar.Minimum;
					else 
						Schrittweite_ScrollBar.Value=CL3DGlobals.Schrittweite;

					// Only the upper limit is checked for this bar.
					if(CL3DGlobals.Mindestzeit<=Mindestzeit_ScrollBar.Maximum) 
						Mindestzeit_ScrollBar.Value=CL3DGlobals.Mindestzeit;
					else Mindestzeit_ScrollBar.Value=Mindestzeit_ScrollBar.Maximum;

					// The list is rebuilt from RRAdr, and the shown text is the entry at RRIndex,
					// so RRIndex must be a valid index into RRAdr.
					Rechenregel_ComboBox.Items.Clear();
					Rechenregel_ComboBox.Items.AddRange(CL3DGlobals.RRAdr);
					Rechenregel_ComboBox.Text=CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].ToString();

					RRDateiname_Label.TextAlign=ContentAlignment.MiddleCenter;
					// The label and the three text boxes show the file title and the text parts of
					// the current rule held in the RRAlpha fields.
					RRDateiname_Label.Text=CL3DGlobals.RRDateititel.ToString();
					RRLeben_TextBox.Text=CL3DGlobals.RRAlpha_Leben;
					RRNeue_TextBox.Text=CL3DGlobals.RRAlpha_Neue;
					RRKommentar_TextBox.Text=CL3DGlobals.RRAlpha_Kommentar;
				}
				if(Text_Init)
				{
					// GenerationenDlg_Texte is indexed as [language, row, kind]: kind 0 is the
					// caption, 1 the tooltip and 2 the help string. Help strings use helplang,
					// which may differ from userlang.
					Rechenregel_GroupBox.Text=AD_Texte.GenerationenDlg_Texte[userlang,0,0];
					DialogToolTip.SetToolTip(Rechenregel_ComboBox,AD_Texte.GenerationenDlg_Texte[userlang,0,1]);
					DialogHilfe.SetHelpString(Rechenregel_ComboBox,AD_Texte.GenerationenDlg_Texte[helplang,0,2]);
					// The help string is stored, but ShowHelp false turns off F1 help display for
					// the control.
					DialogHilfe.SetShowHelp(Rechenregel_ComboBox,false); 

					Schrittweite_GroupBox.Text=AD_Texte.GenerationenDlg_Texte[userlang,1,0];
					DialogToolTip.SetToolTip(Schrittweite_TextBox,AD_Texte.GenerationenDlg_Texte[userlang,1,1]);
					DialogHilfe.SetHelpString(Schrittweite_TextBox,AD_Texte.GenerationenDlg_Texte[helplang,1,2]);
					DialogHilfe.SetShowHelp(Schrittweite_TextBox,false);

					Mindestzeit_GroupBox.Text=AD_Texte.GenerationenDlg_Texte[userlang,2,0];
					DialogToolTip.SetToolTip(Mindestzeit_TextBox,AD_Texte.GenerationenDlg_Texte[userlang,2,1]);
					DialogHilfe.SetHelpString(Mindestzeit_TextBox,AD_Texte.GenerationenDlg_Texte[helplang,2,2]);
					DialogHilfe.SetShowHelp(Mindestzeit_TextBox,false);

					RR_Speichern_Button.Text=AD_Texte.GenerationenDlg_Texte[userlang,3,0];
					DialogToolTip.SetToolTip(RR_Speichern_Button,AD_Texte.GenerationenDlg_Texte[userlang,3,1]);
					DialogHilfe.SetHelpString(RR_Speichern_Button,AD_Texte.GenerationenDlg_Texte[helplang,3,2]);
					DialogHilfe.SetShowHelp(RR_Speichern_Button,false);

					RR_Laden_Button.Text=AD_Texte.GenerationenDlg_Texte[userlang,4,0];
					DialogToolTip.SetToolTip(RR_Laden_Button,AD_Texte.GenerationenDlg_Texte[userlang,4,1]);
					DialogHilfe.SetHelpString(RR_Laden_Button,AD_Texte.GenerationenDlg_Texte[helplang,4,2]);
					DialogHilfe.SetShowHelp(RR_Laden_Button,false);

					RRLeben_Label.Text=AD_Texte.GenerationenDlg_Texte[userlang,5,0];
					DialogToolTip.SetToolTip(RRLeben_TextBox,AD_Texte.GenerationenDlg_Texte[userlang,5,1]);
					// The Leben box gets a help string without a SetShowHelp call, while the Neue
					// and Kommentar boxes get only captions and tooltips.
					DialogHilfe.SetHelpString(RRLeben_TextBox,AD_Texte.GenerationenDlg_Texte[helplang,5,2]);

					RRNeue_Label.Text=AD_Texte.GenerationenDlg_Texte[userlang,6,0];
					DialogToolTip.SetToolTip(RRNeue_TextBox,AD_Texte.GenerationenDlg_Texte[userlang,6,1]);

					RRKommentar_Label.Text=AD_Texte.GenerationenDlg_Texte[userlang,7,0];
					DialogToolTip.SetToolTip(RRKommentar_TextBox,AD_Texte.GenerationenDlg_Texte[userlang,7,1]);
				}
				// Skipped once Ablaufdialog_Init is set, so later calls (for example a text
				// refresh) do not overwrite the values captured when the dialog was opened.
				if(!CL3DGlobals.Ablaufdialog_Init) 
				{ 
					// nur beim Aufruf des Dialogs
					CL3DGlobals.AbbrRRLeben=CL3DGlobals.RRLeben;
					CL3DGlobals.AbbrRRNeue=CL3DGlobals.RRNeue;
					CL3DGlobals.AbbrMindestzeit=CL3DGlobals.Mindestzeit;
					CL3DGlobals.AbbrSchrittweite=CL3DGlobals.Schrittweite;
					CL3DGlobals.AbbrRRIndex=CL3DGlobals.RRIndex;
					// Copies entries 0 to 24 as strings, so both RRAdr and AbbrRRAdr need at least
					// 25 elements.
					for (int i=0;i<=24;i++) 
						CL3DGlobals.AbbrRRAdr[i]=CL3DGlobals.RRAdr[i].ToString(); 
				}
				GenerationenInit=false;
			}
			catch (Exception e) {BGlobals.BPrj.Ausnahmeprotokollierung(e,true);GenerationenInit=false;}
		}
		#endregion

		#region Rechenregeln
		/// <summary>
		/// Runs when a list entry is picked. It returns during initialisation, when there is no
		/// selection (-1), or when the entry is already the current rule.
		/// </summary>
		private void Rechenregel_ComboBox_SelectedIndexChanged(object sender,EventArgs e)
		{
			// aus ComboBox
			if(GenerationenInit) return; 
			if(CL3DGlobals.RRIndex==Rechenregel_ComboBox.SelectedIndex || Rechenregel_ComboBox.SelectedIndex<0) return;

			// Start and Ende bracket every change to the shared rule globals in this handler.
			BGlobals.BPrj.ThreadSynchroStart();
			var RRAlpha_neu = Rechenregel_ComboBox.SelectedItem.ToString();
			// RREingUmw parses the rule text and writes RRLeben and RRNeue through ref. Only when
			// it returns true is the new index taken, the flags Ende, konstant and alternierend
			// reset, and the three part boxes reloaded.
			if(CL3DGlobals.Color3DLIFE.CL3DProcs.RREingUmw(ref CL3DGlobals.RRLeben,
				ref CL3DGlobals.RRNeue,RRAlpha_neu))
			{
				CL3DGlobals.RRIndex=Rechenregel_ComboBox.SelectedIndex;
				CL3DGlobals.Ende=false;	CL3DGlobals.konstant=false;	
				CL3DGlobals.alternierend=false;
				RRLeben_TextBox.Text=CL3DGlobals.RRAlpha_Leben;
				RRNeue_TextBox.Text=CL3DGlobals.RRAlpha_Neue;
				RRKommentar_TextBox.Text=CL3DGlobals.RRAlpha_Kommentar;
			}
			else Rechenregel_ComboBox.SelectedIndex=CL3DGlobals.RRIndex;
			BGlobals.BPrj.ThreadSynchroEnde();
		}

		/// <summary>
		/// Handles a rule typed into the combo box and is also called directly by the three part
		/// text boxes after they set the combo text. A valid rule replaces the list entry at
		/// RRIndex instead of adding one, so the list keeps its length.
		/// </summary>
		private void Rechenregel_ComboBox_LostFocus(object sender,EventArgs e)
		{
			// aus Edit-Feld
			BGlobals.BPrj.ThreadSynchroStart();
			var RRAlpha_neu = Rechenregel_ComboBox.Text;
			if(CL3DGlobals.Color3DLIFE.CL3DProcs.RREingUmw(
				ref CL3DGlobals.RRLeben,ref CL3DGlobals.RRNeue,RRAlpha_neu))
		 	{
				// RemoveAt followed by Insert at the same index swaps the entry's text in place.
				// Other entries keep their positions, so RRIndex stays valid.
				Rechenregel_ComboBox.Items.RemoveAt(CL3DGlobals.RRIndex);
				Rechenregel_ComboBox.Items.Insert(CL3DGlobals.RRIndex,RRAlpha_neu);
				Rechenregel_ComboBox.Text=RRAlpha_neu;
				// Empties the RRAdr entry at RRIndex over its whole length and writes the new rule
				// text at position 0, which keeps RRAdr in step with the combo list.
				CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].Remove(
					0,CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].Length);
				CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].Insert(0,RRAlpha_neu);
				CL3DGlobals.Ende=false;	CL3DGlobals.konstant=false;	
				CL3DGlobals.alternierend=false;
				RRLeben_TextBox.Text=CL3DGlobals.RRAlpha_Leben;
				RRNeue_TextBox.Text=CL3DGlobals.RRAlpha_Neue;
				RRKommentar_TextBox.Text=CL3DGlobals.RRAlpha_Kommentar;
			}
			else
			{
				// An invalid rule only beeps and puts back the text of the current list entry. The
				// globals RRLeben and RRNeue are left to whatever RREingUmw did with them.
				SystemSounds.Hand.Play();
				Rechenregel_ComboBox.Text=Rechenregel_ComboBox.Items[CL3DGlobals.RRIndex].ToString();
			}
			BGlobals.BPrj.ThreadSynchroEnde();
		}

		/// <summary>
		/// Builds a full rule string in champ from the edited Leben part plus the current Neue and
		/// comment parts. It then hands champ to the combo LostFocus handler, which parses and
		/// stores it.
		/// </summary>
		private void RRLeben_TextBox_LostFocus(object sender,EventArgs e)
		{
			var RRAlpha_alt = CL3DGlobals.RRAlpha_Leben;
			var champ = string.Empty;
			try
			{
				// A false result is turned into an exception so that it and any exception from the
				// conversion end in the same catch block, which beeps and restores the previous
				// Leben text.
				if(!CL3DGlobals.Color3DLIFE.CL3DProcs.RRAlpha_zu_RRNum(RRLeben_TextBox.Text,
					CL3DGlobals.RRAlpha_Neue,CL3DGlobals.RRAlpha_Kommentar,ref champ))
					throw new NotSupportedException();
				Rechenregel_ComboBox.Text = champ;
				Rechenregel_ComboBox_LostFocus(null,EventArgs.Empty);
			}
			catch 
			{
				SystemSounds.Hand.Play();
				RRLeben_TextBox.Text = RRAlpha_alt;
			}
		}

		/// <summary>
		/// Same pattern as the Leben box, with the edited Neue part combined with the current Leben
		/// and comment parts.
		/// </summary>
		private void RRNeue_TextBox_LostFocus(object sender,EventArgs e)
		{
			var RRAlpha_alt = CL3DGlobals.RRAlpha_Neue;
			var champ = string.Empty;
			try
			{
				if(!CL3DGlobals.Color3DLIFE.CL3DProcs.RRAlpha_zu_RRNum(CL3DGlobals.RRAlpha_Leben,
					RRNeue_TextBox.Text,CL3DGlobals.RRAlpha_Kommentar,ref champ))
					throw new NotSupportedException();
				Rechenregel_ComboBox.Text = champ;
				Rechenregel_ComboBox_LostFocus(null,EventArgs.Empty);
			}
			catch 
			{
				SystemSounds.Hand.Play();
				RRNeue_TextBox.Text = RRAlpha_alt;
			}
		}

		/// <summary>
		/// Same pattern again: only the comment part comes from the edited box, while Leben and
		/// Neue come from the current globals.
		/// </summary>
		private void RRKommentar_TextBox_LostFocus(object sender,EventArgs e)
		{
			var RRAlpha_alt = CL3DGlobals.RRAlpha_Kommentar;
			var champ = string.Empty;
			try
			{
				if(!CL3DGlobals.Color3DLIFE.CL3DProcs.RRAlpha_zu_RRNum(CL3DGlobals.RRAlpha_Leben,
					CL3DGlobals.RRAlpha_Neue,RRKommentar_TextBox.Text,ref champ))
					throw new NotSupportedException();
				Rechenregel_ComboBox.Text=champ;
				Rechenregel_ComboBox_LostFocus(null,EventArgs.Empty);
			}
			catch 
			{
				SystemSounds.Hand.Play();
				RRKommentar_TextBox.Text=RRAlpha_alt;
			}
		}
		#endregion

		#region RR aus/einlesen
		/// <summary>
		/// Saves the rules through RR_Datei with false. The status it returns is not used here.
		/// </summary>
		private void RR_Speichern_Button_Click(object sender,EventArgs e)
		{
			var Status_OK = true;
			CL3DGlobals.Color3DLIFE.CL3DProcs.RR_Datei(false,ref Status_OK); //speichern
		}

		/// <summary>
		/// Loads through RR_Datei with true. On a bad status the combo text is reset to the entry
		/// at RRIndex, so the box does not keep the text of a failed load.
		/// </summary>
		private void RR_Laden_Button_Click(object sender,EventArgs e)
		{
			var Status_OK = true;

			// Regelndatei laden (internen Parameterstring schon setzen!)
			CL3DGlobals.Color3DLIFE.CL3DProcs.RR_Datei(true,ref Status_OK); //einlesen
			if (!Status_OK) Rechenregel_ComboBox.Text=Rechenregel_ComboBox.Items[CL3DGlobals.RRIndex].ToString();							//REST= wenn NICHT alles richtig gelesen
		}
		#endregion

		#region Zeiten
		/// <summary>
		/// Convert.ToInt32 throws on empty, non-numeric or out-of-range text, and a negative number
		/// is rejected by the explicit throw. The global is assigned before these checks, so the
		/// catch block must restore Zeit_alt. Example: "-5" first stores -5, then throws, and both
		/// the global and the text return to the old value.
		/// </summary>
		private void Mindestzeit_TextBox_LostFocus(object sender,EventArgs e)
		{	// aus Edit
			var Zeit_alt = CL3DGlobals.Mindestzeit;
			try
			{
				CL3DGlobals.Mindestzeit=Convert.ToInt32(Mindestzeit_TextBox.Text);
				if (CL3DGlobals.Mindestzeit<0) throw new NotSupportedException();
				// The guard stops Mindestzeit_ScrollBar_ValueChanged from writing the clamped bar
				// value back. Example: with Maximum 1000 and input 5000, the bar shows 1000 but
				// Mindestzeit stays 5000.
				GenerationenInit=true;		
				if (CL3DGlobals.Mindestzeit<=Mindestzeit_ScrollBar.Maximum) 
					Mindestzeit_ScrollBar.Value=CL3DGlobals.Mindestzeit;
				else Mindestzeit_ScrollBar.Value=Mindestzeit_ScrollBar.Maximum;
				GenerationenInit=false;
			}
			catch 
			{
				SystemSounds.Hand.Play();
				CL3DGlobals.Mindestzeit=Zeit_alt;
				Mindestzeit_TextBox.Text=Zeit_alt.ToString();
			}
		}
		
		/// <summary>
		/// Copies the bar position into the global and the text box. Assigning TextBox.Text does
		/// not raise LostFocus, so the text handler is not triggered in return.
		/// </summary>
		private void Mindestzeit_ScrollBar_ValueChanged(object sender,EventArgs e)
		{	// aus ScrollBar
			if(GenerationenInit) return; if(CL3DGlobals.Mindestzeit==Mindestzeit_ScrollBar.Value) return;
			// A negative bar value is not stored, but the text box is still rewritten with the
			// current global.
			if(Mindestzeit_ScrollBar.Value>=0) CL3DGlobals.Mindestzeit=Mindestzeit_ScrollBar.Value;
			Mindestzeit_TextBox.Text=CL3DGlobals.Mindestzeit.ToString();
		}

		/// <summary>
		/// Same validation as Mindestzeit, but the bar is clamped at both ends. The whole update
		/// runs inside ThreadSynchroStart and the finally call to ThreadSynchroEnde, so the pair
		/// stays balanced even when the input is rejected.
		/// </summary>
		private void Schrittweite_TextBox_LostFocus(object sender,EventArgs e)
		{	// aus Edit
			var Zeit_alt = CL3DGlobals.Schrittweite;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				CL3DGlobals.Schrittweite=Convert.ToInt32(Schrittweite_TextBox.Text);
				if (CL3DGlobals.Schrittweite<0) throw new NotSupportedException();
				GenerationenInit=true;
				// Example: with Minimum 1 and input 0, the bar shows 1 while Schrittweite keeps 0.
				if (CL3DGlobals.Schrittweite<Schrittweite_ScrollBar.Minimum) Schrittweite_ScrollBar.Value=Schrittweite_ScrollBar.Minimum;
				else if (CL3DGlobals.Schrittweite<=Schrittweite_ScrollBar.Maximum) Schrittweite_ScrollBar.Value=CL3DGlobals.Schrittweite;
				else Schrittweite_ScrollBar.Value=Schrittweite_ScrollBar.Maximum;
				GenerationenInit=false;
			}
			catch 
			{
				SystemSounds.Hand.Play();
				CL3DGlobals.Schrittweite=Zeit_alt;Schrittweite_TextBox.Text=Zeit_alt.ToString();
			}
			finally {BGlobals.BPrj.ThreadSynchroEnde();}
		}
		
		/// <summary>
		/// Scroll bar counterpart of Schrittweite_TextBox_LostFocus. The finally block makes sure
		/// ThreadSynchroEnde runs even if updating the text box throws.
		/// </summary>
		private void Schrittweite_ScrollBar_ValueChanged(object sender,EventArgs e)
		{	// aus ScrollBar
			if(GenerationenInit) return; if(CL3DGlobals.Schrittweite==Schrittweite_ScrollBar.Value) return;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				if(Schrittweite_ScrollBar.Value>=0)CL3DGlobals.Schrittweite=Schrittweite_ScrollBar.Value;
				Schrittweite_TextBox.Text=CL3DGlobals.Schrittweite.ToString();
			}
			finally {BGlobals.BPrj.ThreadSynchroEnde();}
		}
		#endregion
		#endregion

		#region Gestalten
		#region initialisieren
		/// <summary>
		/// Mirrors Generationen_Init for the shaping settings, with the same thread handling, flag
		/// guard, text tables and one-time snapshot.
		/// </summary>
		public void Gestalten_Init(bool Kontrollen_Init,bool Text_Init)
		{
			try
			{
				// Der aufrufende Thread muß das Handle für das Steuerelement erstellt haben - Invoke.
				if (InvokeRequired)
				{
					var d = new DialogDelegate(Gestalten_Init);
					BeginInvoke(d,new object[]{Kontrollen_Init,Text_Init});
					return;
				}
				GestaltenInit=true;

				// TESTVERSION switches Gestalten off in the globals before the controls are
				// filled, so the disabled checkbox shows it unchecked.
				if (BGlobals.TESTVERSION)
				{
					Gest_aktivieren_CheckBox.Enabled=false;
					Gest_Laden_Button.Enabled=Gest_Speichern_Button.Enabled=false;
					CL3DGlobals.Gestalten=false;
				}
				if(Kontrollen_Init)
				{
					Gest_aktivieren_CheckBox.Checked=CL3DGlobals.Gestalten;
					Gest_RR_Liste_CheckBox.Checked=CL3DGlobals.ausRRListe;
					Gest_Gen_Ordner_CheckBox.Checked=CL3DGlobals.ausGenOrdner;
					Gest_zufaellig_CheckBox.Checked=CL3DGlobals.Schrw_Zufall;
					Gest_Nachfrage_CheckBox.Checked=CL3DGlobals.Gen0_Nachfrage;
					Gest_Leben_TextBox.Text=CL3DGlobals.Schrw_Leben.ToString();
					Gest_Neue_TextBox.Text=CL3DGlobals.Schrw_Neue.ToString();
					Gest_Ende_TextBox.Text=CL3DGlobals.Gen_Ende.ToString();
					Gest_Wechsel_TextBox.Text=CL3DGlobals.Gen_Wechsel.ToString();
					// Leben and Neue are clamped to Maximum, while Ende and Wechsel go to
					// Maximum-1 when too large. Example: with Maximum 100 and Gen_Ende 150, the
					// bar shows 99 and the text box shows 150.
					if (CL3DGlobals.Schrw_Leben<=Gest_Leben_ScrollBar.Maximum)
						Gest_Leben_ScrollBar.Value=CL3DGlobals.Schrw_Leben; 
					else Gest_Leben_ScrollBar.Value=Gest_Leben_ScrollBar.Maximum;
					if (CL3DGlobals.Schrw_Neue<=Gest_Neue_ScrollBar.Maximum) 
						Gest_Neue_ScrollBar.Value=CL3DGlobals.Schrw_Neue; 
					else Gest_Neue_ScrollBar.Value=Gest_Neue_ScrollBar.Maximum;
					if (CL3DGlobals.Gen_Ende<=Gest_Ende_ScrollBar.Maximum) 
						Gest_Ende_ScrollBar.Value=CL3DGlobals.Gen_Ende; 
					else Gest_Ende_ScrollBar.Value=Gest_Ende_ScrollBar.Maximum-1;
					if (CL3DGlobals.Gen_Wechsel<=Gest_Wechsel_ScrollBar.Maximum)
						Gest_Wechsel_ScrollBar.Value=CL3DGlobals.Gen_Wechsel;
					else Gest_Wechsel_ScrollBar.Value=Gest_Wechsel_ScrollBar.Maximum-1;
				}
				if(Text_Init)
				{
					// GestaltenDlg_Texte uses the same [language, row, kind] layout. Rows do not
					// follow control order: the folder checkbox uses row 14, and the load button
					// takes its help string from row 2.
					Gest_aktivieren_CheckBox.Text=AD_Texte.GestaltenDlg_Texte[userlang,0,0];
					DialogToolTip.SetToolTip(Gest_aktivieren_CheckBox,
						AD_Texte.GestaltenDlg_Texte[userlang,0,1]);
					DialogHilfe.SetHelpString(Gest_aktivieren_CheckBox,
						AD_Texte.GestaltenDlg_Texte[helplang,0,2]);
					DialogHilfe.SetShowHelp(Gest_aktivieren_CheckBox,false);
					
					Gest_RR_Liste_CheckBox.Text=AD_Texte.GestaltenDlg_Texte[userlang,1,0];
					DialogToolTip.SetToolTip(Gest_RR_Liste_CheckBox,
						AD_Texte.GestaltenDlg_Texte[userlang,1,1]);
					DialogHilfe.SetHelpString(Gest_RR_Liste_CheckBox,
						AD_Texte.GestaltenDlg_Texte[helplang,1,2]);
					DialogHilfe.SetShowHelp(Gest_RR_Liste_CheckBox,false);

					Gest_Gen_Ordner_CheckBox.Text=AD_Texte.GestaltenDlg_Texte[userlang,14,0];
					DialogToolTip.SetToolTip(Gest_Gen_Ordner_CheckBox,
						AD_Texte.GestaltenDlg_Texte[userlang,14,1]);
					DialogHilfe.SetHelpString(Gest_Gen_Ordner_CheckBox,
						AD_Texte.GestaltenDlg_Texte[helplang,14,2]);
					DialogHilfe.SetShowHelp(Gest_Gen_Ordner_CheckBox,false);

					Gest_Speichern_Button.Text=AD_Texte.GestaltenDlg_Texte[userlang,2,0];
					DialogToolTip.SetToolTip(Gest_Speichern_Button,
						AD_Texte.GestaltenDlg_Texte[userlang,2,1]);
					DialogHilfe.SetHelpString(Gest_Speichern_Button,
						AD_Texte.GestaltenDlg_Texte[helplang,2,2]);
					DialogHilfe.SetShowHelp(Gest_Speichern_Button,false);

					Gest_Laden_Button.Text=AD_Texte.GestaltenDlg_Texte[userlang,3,0];
					DialogToolTip.SetToolTip(Gest_Laden_Button,
						AD_Texte.GestaltenDlg_Texte[userlang,3,1]);
					DialogHilfe.SetHelpString(Gest_Laden_Button,
						AD_Texte.GestaltenDlg_Texte[helplang,2,2]);
					DialogHilfe.SetShowHelp(Gest_Laden_Button,false);

					// The captions of the step-width groups depend on ausRRListe at the moment
					// texts are set. They only change when this method runs again with Text_Init
					// true. In list mode the outer group caption comes from GenerationenDlg_Texte
					// row 0.
					if (CL3DGlobals.ausRRListe)
					{
						//----wenn RR aus Liste--------------------------
						Schrittweiten_GroupBox.Text=AD_Texte.GenerationenDlg_Texte[userlang,0,0];
						DialogHilfe.SetHelpString(Schrittweiten_GroupBox,
							AD_Texte.GestaltenDlg_Texte[helplang,12,2]);
						DialogHilfe.SetShowHelp(Schrittweiten_GroupBox,false);

						Gest_Leben_GroupBox.Text=AD_Texte.GestaltenDlg_Texte[userlang,12,0];
						DialogToolTip.SetToolTip(Gest_Leben_TextBox,
							AD_Texte.GestaltenDlg_Texte[userlang,12,1]);
						DialogHilfe.SetHelpString(Gest_Leben_TextBox,
							AD_Texte.GestaltenDlg_Texte[helplang,12,2]);
						DialogHilfe.SetShowHelp(Gest_Leben_TextBox,false);

						Gest_Neue_GroupBox.Text=AD_Texte.GestaltenDlg_Texte[userlang,13,0];
						DialogToolTip.SetToolTip(Gest_Neue_TextBox,
							AD_Texte.GestaltenDlg_Texte[userlang,13,1]);
						DialogHilfe.SetHelpString(Gest_Neue_TextBox,
							AD_Texte.GestaltenDlg_Texte[helplang,12,2]);
						DialogHilfe.SetShowHelp(Gest_Neue_TextBox,false);
					}
					else
					{
						//----wenn RR nicht aus Liste----------------------
						Schrittweiten_GroupBox.Text=AD_Texte.GestaltenDlg_Texte[userlang,4,0];
						DialogHilfe.SetHelpString(Schrittweiten_GroupBox,
							AD_Texte.GestaltenDlg_Texte[helplang,5,2]);
						DialogHilfe.SetShowHelp(Schrittweiten_GroupBox,false);

						Gest_Leben_GroupBox.Text=AD_Texte.GestaltenDlg_Texte[userlang,5,0];
						DialogToolTip.SetToolTip(Gest_Leben_TextBox,
							AD_Texte.GestaltenDlg_Texte[userlang,5,1]);
						DialogHilfe.SetHelpString(Gest_Leben_TextBox,
							AD_Texte.GestaltenDlg_Texte[helplang,5,2]);
						DialogHilfe.SetShowHelp(Gest_Leben_TextBox,false);

						Gest_Neue_GroupBox.Text=AD_Texte.GestaltenDlg_Texte[userlang,6,0];
						DialogToolTip.SetToolTip(Gest_Neue_TextBox,
							AD_Texte.GestaltenDlg_Texte[userlang,6,1]);
						DialogHilfe.SetHelpString(Gest_Neue_TextBox,
							AD_Texte.GestaltenDlg_Texte[helplang,5,2]);
						DialogHilfe.SetShowHelp(Gest_Neue_TextBox,false);
					}

					Gest_zufaellig_CheckBox.Text=AD_Texte.GestaltenDlg_Texte[userlang,7,0];
					DialogToolTip.SetToolTip(Gest_zufaellig_CheckBox,
						AD_Texte.GestaltenDlg_Texte[userlang,7,1]);
					DialogHilfe.SetHelpString(Gest_zufaellig_CheckBox,
						AD_Texte.GestaltenDlg_Texte[helplang,7,2]);
					DialogHilfe.SetShowHelp(Gest_zufaellig_CheckBox,false);

					// The generation group gets its caption from row 8 but its help string from
					// row 9, the same help string as the Wechsel box.
					Generation_GroupBox.Text=AD_Texte.GestaltenDlg_Texte[userlang,8,0];
					DialogHilfe.SetHelpString(Generation_GroupBox,
						AD_Texte.GestaltenDlg_Texte[helplang,9,2]);
					DialogHilfe.SetShowHelp(Generation_GroupBox,false);

					Gest_Wechsel_GroupBox.Text=AD_Texte.GestaltenDlg_Texte[userlang,9,0];
					DialogToolTip.SetToolTip(Gest_Wechsel_TextBox,
						AD_Texte.GestaltenDlg_Texte[userlang,9,1]);
					DialogHilfe.SetHelpString(Gest_Wechsel_TextBox,
						AD_Texte.GestaltenDlg_Texte[helplang,9,2]);
					DialogHilfe.SetShowHelp(Gest_Wechsel_TextBox,false);

					Gest_Ende_GroupBox.Text=AD_Texte.GestaltenDlg_Texte[userlang,10,0];
					DialogToolTip.SetToolTip(Gest_Ende_TextBox,
						AD_Texte.GestaltenDlg_Texte[userlang,10,1]);

					Gest_Nachfrage_CheckBox.Text=AD_Texte.GestaltenDlg_Texte[userlang,11,0];
					DialogToolTip.SetToolTip(Gest_Nachfrage_CheckBox,
						AD_Texte.GestaltenDlg_Texte[userlang,11,1]);
					DialogHilfe.SetHelpString(Gest_Nachfrage_CheckBox,
						AD_Texte.GestaltenDlg_Texte[helplang,10,2]);
					DialogHilfe.SetShowHelp(Gest_Nachfrage_CheckBox,false);
				}
				// Captures the nine shaping settings only once per dialog opening, under the same
				// Ablaufdialog_Init condition as the rule snapshot.
				if(!CL3DGlobals.Ablaufdialog_Init) 
				{ 
					// nur beim Aufruf des Dialogs
					CL3DGlobals.AbbrGestalten=CL3DGlobals.Gestalten;
					CL3DGlobals.AbbrausRRListe=CL3DGlobals.ausRRListe;
					CL3DGlobals.AbbrausGenOrdner=CL3DGlobals.ausGenOrdner;
					CL3DGlobals.AbbrSchrw_Leben=CL3DGlobals.Schrw_Leben;
					CL3DGlobals.AbbrSchrw_Neue=CL3DGlobals.Schrw_Neue;
					CL3DGlobals.AbbrSchrw_Zufall=CL3DGlobals.Schrw_Zufall;
					CL3DGlobals.AbbrGen_Wechsel=CL3DGlobals.Gen_Wechsel;
					CL3DGlobals.AbbrGen_Ende=CL3DGlobals.Gen_Ende;
					CL3DGlobals.AbbrGen0_Nachfrage=CL3DGlobals.Gen0_Nachfrage;
				}
				GestaltenInit=false;
			}
			catch (Exception e) {BGlobals.BPrj.Ausnahmeprotokollierung(e,true);GestaltenInit=false;}
		}
		#endregion
		#endregion
	}
}
