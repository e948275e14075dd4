/*
 * Backs the Programm and Basis pages of the dialog. Event handlers write the user's choices from
 * check boxes, radio buttons, text boxes and scroll bars into EVVOZOGlobals. Basis_Init and
 * Basis2_Init push those globals and the localized texts back into the controls. While filling
 * controls, each Init method sets its own flag (BasisInit or Basis2Init), and the matching
 * handlers return early, so values written by code are not taken as user input. Several handlers
 * bracket their work with ThreadSynchroStart and ThreadSynchroEnde, and rejected input beeps and
 * puts back the previous value.
 */
using System;
using System.Windows.Forms;

using zenraTra;

namespace EVVOZO
{
	public partial class PPMOBILE_DIALOG : Form
	{
		/// <summary>
		/// Shared Click handler for the Programm page check boxes; it tells them apart by comparing
		/// the sender reference with each field.
		/// </summary>
		private void ProgrammDialogseite_CheckBox_Click(System.Object sender, System.EventArgs e)
		{
			// While ProgrammInit is true, the check box states are being set by code, so nothing
			// is written to the globals.
			if (ProgrammInit)
			{
				return;
			}
			try
			{
				// Paired with ThreadSynchroEnde in the finally block, so the section is left even
				// when a message box, a cast or a called procedure throws.
				BGlobals.BPrj.ThreadSynchroStart();
				// A sender that is not a CheckBox throws InvalidCastException here; the catch
				// below beeps and logs it.
				CheckBox cb = (CheckBox)sender;
				if (cb == Reaktionsspiel_CheckBox)
				{
					if (Reaktionsspiel_CheckBox.Checked == true)
					{
						// Turning the reaction game on forces Showablauf and Bbw_BSSensor off,
						// with one information message if either was set.
						if (EVVOZOGlobals.Showablauf || EVVOZOGlobals.Bbw_BSSensor)
						{
							System.Windows.Forms.MessageBox.Show(EVVOZO_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 2], EVVOZO_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0], MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
							EVVOZOGlobals.Showablauf = false;
							EVVOZOGlobals.Bbw_BSSensor = false;
						}
						// Mit_Blocker is set before Groessen and RMausTaste run, so both see
						// blocker mode already on.
						EVVOZOGlobals.Mit_Blocker = true;
						EVVOZOGlobals.Perpetuum_Mobile.EVVOZOProcs.Groessen();
						EVVOZOGlobals.Perpetuum_Mobile.EVVOZOProcs.RMausTaste(null);
					}
					else
					{
						EVVOZOGlobals.Mit_Blocker = false;
						// The off path sets EVVOZO_Init to 2 before RMausTaste and does not call
						// Groessen.
						EVVOZOGlobals.EVVOZO_Init = 2;
						EVVOZOGlobals.Perpetuum_Mobile.EVVOZOProcs.RMausTaste(null);
					}
				}
				else if (cb == int_Arithmetik_CheckBox)
				{
					if (int_Arithmetik_CheckBox.Checked == true)
					{
						EVVOZOGlobals.int_Arithmetik = true;
					}
					else
					{
						EVVOZOGlobals.int_Arithmetik = false;
					}
				}
				else if (cb == synchron_CheckBox)
				{
					if (synchron_CheckBox.Checked == true)
					{
						// SynchronAblauftest gets SynchronSignal by reference and may change it.
						// The line after copies the result back into the box, so a failed test
						// leaves it unchecked.
						EVVOZOGlobals.DDraw.SynchronAblauftest(true, ref EVVOZOGlobals.SynchronSignal, ref EVVOZOGlobals.Perpetuum_Mobile.PPMobile.EVVOZO_Aufruf_Anz);
					}
					else
					{
						EVVOZOGlobals.SynchronSignal = false;
					}
					synchron_CheckBox.Checked = EVVOZOGlobals.SynchronSignal;
					// Set on both paths, whether the synchronous test was switched on or off.
					EVVOZOGlobals.EVVOZO_AKNeu = true;
				}
			}
			catch (System.Exception fae)
			{
				System.Media.SystemSounds.Hand.Play();
				BGlobals.BPrj.Ausnahmeprotokollierung(fae, true);
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		} //ProgrammDialogseite_CheckBox_Click

		/// <summary>
		/// Fills the Basis page: Kontrollen_Init loads values from the globals, Text_Init loads
		/// captions, tooltips and help strings in the current language.
		/// </summary>
		public void Basis_Init(bool Kontrollen_Init, bool Text_Init)
		{
			// Kontrollen initialisieren
			try
			{
				// Wenn Dies auf einem anderen Thread als dem Hauptthread aufgerufen wird, wird der Aufruf 
				// der OpenX - Objekt - Methoden fehlgeschlagen mit der Meldung HRESULT = 0x88018002
				if (InvokeRequired)
				{
					//I need to invoke.
					DialogDelegate dd = new DialogDelegate(Basis_Init);
					// BeginInvoke only queues the call on the UI thread and returns at once, so
					// the caller continues before the controls are filled.
					BeginInvoke(dd, new System.Object[] { Kontrollen_Init, Text_Init});
					return;
				}

				// Ballbewegung_ScrollBar_ValueChanged and BasisDialogseite_CheckBox_Click return
				// early while this is true, so setting controls here does not write back into the
				// globals.
				BasisInit = true;
				if (BGlobals.TESTVERSION)
				{
					// In the test version the Showablauf box is still filled and labelled but
					// cannot be changed.
					Showablauf_CheckBox.Enabled = false;
				}
				if (Kontrollen_Init)
				{
					Ballbewegung_TextBox.Text = EVVOZOGlobals.Kugel_v.ToString();
					// The scroll bar only gets speeds from 0 to 12. Any other speed is shown as
					// text but puts the bar at 3; for example, Kugel_v = 20 shows "20" with the
					// bar at 3.
					if (EVVOZOGlobals.Kugel_v <= 12 && EVVOZOGlobals.Kugel_v >= 0)
					{
						Ballbewegung_ScrollBar.Value = EVVOZOGlobals.Kugel_v;
					}
					else
					{
						Ballbewegung_ScrollBar.Value = 3;
					}
					impulsiv_CheckBox.Checked = EVVOZOGlobals.Kv_impulsiv;
					Schwerkraft_CheckBox.Checked = EVVOZOGlobals.Mit_Schwerkraft;
					Showablauf_CheckBox.Checked = EVVOZOGlobals.Showablauf;
					// Positionsmodus 1 to 5 selects one radio button, and any other value falls
					// back to Bildschirm. Raumposition_RadioButton_Click uses the same order as
					// indexes 0 to 4.
					switch (EVVOZOGlobals.Positionsmodus)
					{
						case 1: 
							Bildschirm_RadioButton.Checked = true; 
							break;
						case 2: 
							Raummitte_RadioButton.Checked = true; 
							break;
						case 3: 
							Fahrstuhl_RadioButton.Checked = true; 
							break;
						case 4:
							Erster_Ball_RadioButton.Checked = true;
							break;
						case 5:
							Raumecke_RadioButton.Checked = true;
							break;
						default: 
							Bildschirm_RadioButton.Checked = true; 
							break;
					}
					// Kv_dynamisch keeps the dynamisch flag in bit 8 (value 256) and the movement
					// mode 1 to 4 in the low byte. For example, 258 checks dynamisch and selects
					// exponentiell.
					dynamisch_CheckBox.Checked = (EVVOZOGlobals.Kv_dynamisch & 256) != 0;
					switch (EVVOZOGlobals.Kv_dynamisch & 255)
					{
						case 1: linear_RadioButton.Checked = true; break;
						case 2: exponentiell_RadioButton.Checked = true; break;
						case 3: tanzend_RadioButton.Checked = true; break;
						case 4: sinus_RadioButton.Checked = true; break;
						default: linear_RadioButton.Checked = true; break;
					}
				}
				if (Text_Init)
				{
					// Basis_Texte is indexed by [language, entry, kind]: kind 0 is the caption and
					// 1 the tooltip, both taken with userlang, and kind 2 the help string, taken
					// with helplang. Entries are not in control order; sinus uses 14 and Raumecke
					// 15.
					BallbewegungGroupBox.Text = EVVOZODlgTexte.Basis_Texte[userlang, 0, 0];
					DialogToolTip.SetToolTip(BallbewegungGroupBox, EVVOZODlgTexte.Basis_Texte[userlang, 0, 1]);
					DialogHilfe.SetHelpString(Ballbewegung_TextBox, EVVOZODlgTexte.Basis_Texte[helplang, 0, 2]);
					impulsiv_CheckBox.Text = EVVOZODlgTexte.Basis_Texte[userlang, 1, 0];
					DialogToolTip.SetToolTip(impulsiv_CheckBox, EVVOZODlgTexte.Basis_Texte[userlang, 1, 1]);
					DialogHilfe.SetHelpString(impulsiv_CheckBox, EVVOZODlgTexte.Basis_Texte[helplang, 1, 2]);
					Schwerkraft_CheckBox.Text = EVVOZODlgTexte.Basis_Texte[userlang, 2, 0];
					DialogToolTip.SetToolTip(Schwerkraft_CheckBox, EVVOZODlgTexte.Basis_Texte[userlang, 2, 1]);
					DialogHilfe.SetHelpString(Schwerkraft_CheckBox, EVVOZODlgTexte.Basis_Texte[helplang, 2, 2]);
					dynamisch_CheckBox.Text = EVVOZODlgTexte.Basis_Texte[userlang, 3, 0];
					DialogToolTip.SetToolTip(dynamisch_CheckBox, EVVOZODlgTexte.Basis_Texte[userlang, 3, 1]);
					linear_RadioButton.Text = EVVOZODlgTexte.Basis_Texte[userlang, 4, 0];
					DialogToolTip.SetToolTip(linear_RadioButton, EVVOZODlgTexte.Basis_Texte[userlang, 4, 1]);
					DialogHilfe.SetHelpString(linear_RadioButton, EVVOZODlgTexte.Basis_Texte[helplang, 4, 2]);
					tanzend_RadioButton.Text = EVVOZODlgTexte.Basis_Texte[userlang, 5, 0];
					DialogToolTip.SetToolTip(tanzend_RadioButton, EVVOZODlgTexte.Basis_Texte[userlang, 5, 1]);
					DialogHilfe.SetHelpString(tanzend_RadioButton, EVVOZODlgTexte.Basis_Texte[helplang, 5, 2]);
					exponentiell_RadioButton.Text = EVVOZODlgTexte.Basis_Texte[userlang, 6, 0];
					DialogToolTip.SetToolTip(exponentiell_RadioButton, EVVOZODlgTexte.Basis_Texte[userlang, 6, 1]);
					DialogHilfe.SetHelpString(exponentiell_RadioButton, EVVOZODlgTexte.Basis_Texte[helplang, 6, 2]);
					sinus_RadioButton.Text = EVVOZODlgTexte.Basis_Texte[userlang, 14, 0];
					DialogToolTip.SetToolTip(sinus_RadioButton, EVVOZODlgTexte.Basis_Texte[userlang, 14, 1]);
					DialogHilfe.SetHelpString(sinus_RadioButton, EVVOZODlgTexte.Basis_Texte[helplang, 14, 2]);
					// The listener position group takes its caption and tooltip from entry 7 or 8,
					// depending on Showablauf at the time of this call.
					if (EVVOZOGlobals.Showablauf == false)
					{
						Zuhoererposition_GroupBox.Text = EVVOZODlgTexte.Basis_Texte[userlang, 7, 0];
						DialogToolTip.SetToolTip(Zuhoererposition_GroupBox, EVVOZODlgTexte.Basis_Texte[userlang, 7, 1]);
					}
					else
					{
						Zuhoererposition_GroupBox.Text = EVVOZODlgTexte.Basis_Texte[userlang, 8, 0];
						DialogToolTip.SetToolTip(Zuhoererposition_GroupBox, EVVOZODlgTexte.Basis_Texte[userlang, 8, 1]);
					}
					Bildschirm_RadioButton.Text = EVVOZODlgTexte.Basis_Texte[userlang, 9, 0];
					DialogToolTip.SetToolTip(Bildschirm_RadioButton, EVVOZODlgTexte.Basis_Texte[userlang, 9, 1]);
					Raummitte_RadioButton.Text = EVVOZODlgTexte.Basis_Texte[userlang, 10, 0];
					DialogToolTip.SetToolTip(Raummitte_RadioButton, EVVOZODlgTexte.Basis_Texte[userlang, 10, 1]);
					Fahrstuhl_RadioButton.Text = EVVOZODlgTexte.Basis_Texte[userlang, 11, 0];
					DialogToolTip.SetToolTip(Fahrstuhl_RadioButton, EVVOZODlgTexte.Basis_Texte[userlang, 11, 1]);
					DialogHilfe.SetHelpString(Fahrstuhl_RadioButton, EVVOZODlgTexte.Basis_Texte[helplang, 11, 2]);
					Erster_Ball_RadioButton.Text = EVVOZODlgTexte.Basis_Texte[userlang, 12, 0];
					DialogToolTip.SetToolTip(Erster_Ball_RadioButton, EVVOZODlgTexte.Basis_Texte[userlang, 12, 1]);
					Raumecke_RadioButton.Text = EVVOZODlgTexte.Basis_Texte[userlang, 15, 0];
					DialogToolTip.SetToolTip(Raumecke_RadioButton, EVVOZODlgTexte.Basis_Texte[userlang, 15, 1]);
					Showablauf_CheckBox.Text = EVVOZODlgTexte.Basis_Texte[userlang, 13, 0];
					DialogToolTip.SetToolTip(Showablauf_CheckBox, EVVOZODlgTexte.Basis_Texte[userlang, 13, 1]);
				}
				// When EVVOZODialog_Init is false, the current values are copied into the *_Alt
				// globals as the state at this initialization.
				if (EVVOZOGlobals.EVVOZODialog_Init == false)
				{
					EVVOZOGlobals.Kugel_v_Alt = EVVOZOGlobals.Kugel_v;
					EVVOZOGlobals.Kv_impulsiv_Alt = EVVOZOGlobals.Kv_impulsiv;
					EVVOZOGlobals.Mit_Schwerkraft_Alt = EVVOZOGlobals.Mit_Schwerkraft;
					EVVOZOGlobals.Kv_dynamisch_Alt = EVVOZOGlobals.Kv_dynamisch;
					EVVOZOGlobals.Showablauf_Alt = EVVOZOGlobals.Showablauf;
					EVVOZOGlobals.Positionsmodus_Alt = EVVOZOGlobals.Positionsmodus;
				}
				// Cleared on success and again in the catch, so an exception cannot leave the
				// Basis handlers muted.
				BasisInit = false;
			}
			catch (System.Exception fae1)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(fae1, true);
				BasisInit = false;
			}
		}

		/// <summary>
		/// Applies a typed ball speed when the box loses focus. A non-number, an overflow or a
		/// negative value is thrown and caught, and the old speed v is put back in the global and
		/// the box.
		/// </summary>
		private void Ballbewegung_TextBox_LostFocus(System.Object sender, System.EventArgs e)
		{
			int v = EVVOZOGlobals.Kugel_v;
			try
			{
				EVVOZOGlobals.Kugel_v = Convert.ToInt32(Ballbewegung_TextBox.Text);
				if (EVVOZOGlobals.Kugel_v < 0)
				{
					throw new System.NotSupportedException();
				}
				// BasisInit is raised while the bar is moved, so
				// Ballbewegung_ScrollBar_ValueChanged returns instead of writing the value back.
				BasisInit = true;
				// Speeds at or above the bar's Maximum pin the bar to Maximum, while Kugel_v keeps
				// the typed number; typing 50 stores 50.
				if (EVVOZOGlobals.Kugel_v < Ballbewegung_ScrollBar.Maximum)
				{
					Ballbewegung_ScrollBar.Value = EVVOZOGlobals.Kugel_v;
				}
				else
				{
					Ballbewegung_ScrollBar.Value = Ballbewegung_ScrollBar.Maximum;
				}
				BasisInit = false;
			}
			catch (System.Exception)
			{
				System.Media.SystemSounds.Hand.Play();
				EVVOZOGlobals.Kugel_v = v;
				Ballbewegung_TextBox.Text = v.ToString();
			}
		}

		/// <summary>
		/// Returns while BasisInit is set, or when the bar already matches Kugel_v. The second test
		/// ends the repeat event raised when this handler sets the bar itself.
		/// </summary>
		private void Ballbewegung_ScrollBar_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (BasisInit == true || EVVOZOGlobals.Kugel_v == Ballbewegung_ScrollBar.Value)
			{
				return;
			}
			EVVOZOGlobals.Kugel_v = Ballbewegung_ScrollBar.Value;
			// Out-of-range bar values wrap around: below 0 becomes 12, above 12 becomes 0. For
			// example, a bar value of 13 stores 0 and moves the bar to 0.
			if (EVVOZOGlobals.Kugel_v < 0)
			{
				EVVOZOGlobals.Kugel_v = 12;
			}
			else if (EVVOZOGlobals.Kugel_v > 12)
			{
				EVVOZOGlobals.Kugel_v = 0;
			}
			Ballbewegung_TextBox.Text = EVVOZOGlobals.Kugel_v.ToString();
			Ballbewegung_ScrollBar.Value = EVVOZOGlobals.Kugel_v;
		}

		/// <summary>
		/// Sets the movement mode in the low byte of Kv_dynamisch while keeping bit 8. The OR adds
		/// the mode bits, and the AND with 256 + mode clears all other low bits. For example, 257
		/// with sinus chosen: 257 | 4 = 261, then 261 &amp; 260 = 260. If no button is checked, the
		/// value is left unchanged.
		/// </summary>
		private void Ballbewegung_RadioButton_Click(System.Object sender, System.EventArgs e)
		{
			if (linear_RadioButton.Checked == true)
			{
				EVVOZOGlobals.Kv_dynamisch |= 1;
				EVVOZOGlobals.Kv_dynamisch &= ((1 << 8) + 1);
			}
			else if (exponentiell_RadioButton.Checked == true)
			{
				EVVOZOGlobals.Kv_dynamisch |= 2;
				EVVOZOGlobals.Kv_dynamisch &= ((1 << 8) + 2);
			}
			else if (tanzend_RadioButton.Checked == true)
			{
				EVVOZOGlobals.Kv_dynamisch |= 3;
				EVVOZOGlobals.Kv_dynamisch &= ((1 << 8) + 3);
			}
			else if (sinus_RadioButton.Checked == true)
			{
				EVVOZOGlobals.Kv_dynamisch |= 4;
				EVVOZOGlobals.Kv_dynamisch &= ((1 << 8) + 4);
			}
		}

		/// <summary>
		/// Does not set Positionsmodus directly; it clicks the matching menu item, so the change
		/// goes through that item's handler. Index 0 to 4 lines up with Positionsmodus 1 to 5 in
		/// Basis_Init.
		/// </summary>
		private void Raumposition_RadioButton_Click(System.Object sender, System.EventArgs e)
		{
			int index;

			if (Bildschirm_RadioButton.Checked == true)
			{
				index = 0;
			}
			else if (Raummitte_RadioButton.Checked == true)
			{
				index = 1;
			}
			else if (Fahrstuhl_RadioButton.Checked == true)
			{
				index = 2;
			}
			else if (Erster_Ball_RadioButton.Checked == true)
			{
				index = 3;
			}
			else if (Raumecke_RadioButton.Checked == true)
			{
				index = 4;
			}
			else
			{
				index = 0;
			}
			EVVOZOGlobals.ZuschauerpositionMenueItems[index].PerformClick();
		}

		// Doppelte Basis_Init(...) bzw. Basis2_Init(...) - Aufrufe verhindern
		private void BasisDialogseite_CheckBox_Click(System.Object sender, System.EventArgs e)
		{
			if (BasisInit)
			{
				return;
			}
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				CheckBox cb = (CheckBox)sender;
				if (cb == impulsiv_CheckBox)
				{
					EVVOZOGlobals.Kv_impulsiv = impulsiv_CheckBox.Checked;
				}
				else if (cb == Schwerkraft_CheckBox)
				{
					EVVOZOGlobals.Mit_Schwerkraft = Schwerkraft_CheckBox.Checked;
				}
				else if (cb == Showablauf_CheckBox)
				{
					EVVOZOGlobals.Showablauf = Showablauf_CheckBox.Checked;
				}
				else if (cb == dynamisch_CheckBox)
				{
					if (dynamisch_CheckBox.Checked == true)
					{
						// Checking sets bit 8 and keeps the mode, and unchecking masks with 255,
						// which keeps only the mode in the low byte.
						EVVOZOGlobals.Kv_dynamisch |= 256;
					}
					else
					{
						EVVOZOGlobals.Kv_dynamisch &= 255;
					}
				}
			}
			catch (System.Exception fae)
			{
				System.Media.SystemSounds.Hand.Play();
				BGlobals.BPrj.Ausnahmeprotokollierung(fae, true);
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		} //BasisDialogseite_CheckBox_Click

		/// <summary>
		/// Fills the second Basis page in the same way as Basis_Init, with Basis2Init as the flag
		/// that the page's handlers test.
		/// </summary>
		public void Basis2_Init(bool Kontrollen_Init, bool Text_Init)
		{

			// Kontrollen initialisieren
			try
			{
				// Wenn Dies auf einem anderen Thread als dem Hauptthread aufgerufen wird, wird der Aufruf 
				// der OpenX - Objekt - Methoden fehlgeschlagen mit der Meldung HRESULT = 0x88018002
				if (InvokeRequired)
				{
					//I need to invoke.
					DialogDelegate dd = new DialogDelegate(Basis2_Init);
					BeginInvoke(dd, new System.Object[] { Kontrollen_Init, Text_Init});
					return;
				}

				Basis2Init = true;
				if (Kontrollen_Init)
				{
					Schwerkraft_TextBox.Text = EVVOZOGlobals.EVVOZOSchwerkraftfaktor.ToString();
					// Only a factor from 1 to 99 moves the bar. Zero, negative values and values
					// above 99 put it at 3 while the text shows the real factor.
					if (EVVOZOGlobals.EVVOZOSchwerkraftfaktor <= 99 && EVVOZOGlobals.EVVOZOSchwerkraftfaktor > 0)
					{
						Schwerkraft_ScrollBar.Value = EVVOZOGlobals.EVVOZOSchwerkraftfaktor;
					}
					else
					{
						Schwerkraft_ScrollBar.Value = 3;
					}
					// Ballanordnung 1 to 4 selects random, horizontal, vertical or diagonal, and
					// any other value falls back to random.
					switch (EVVOZOGlobals.Ballanordnung)
					{
						case 1: BA_zufaellig_RadioButton.Checked = true; break;
						case 2: BA_waagerecht_RadioButton.Checked = true; break;
						case 3: BA_senkrecht_RadioButton.Checked = true; break;
						case 4: BA_diagonal_RadioButton.Checked = true; break;
						default: BA_zufaellig_RadioButton.Checked = true; break;
					}
					BWR_zufaellig_CheckBox.Checked = EVVOZOGlobals.Bbw_zufaellig;
					BWR_BSSensor_CheckBox.Checked = EVVOZOGlobals.Bbw_BSSensor;
					BWR_X_TextBox.Text = EVVOZOGlobals.Ballbewegung.X.ToString();
					BWR_Y_TextBox.Text = EVVOZOGlobals.Ballbewegung.Y.ToString();
					BWR_Z_TextBox.Text = EVVOZOGlobals.Ballbewegung.Z.ToString();
					// Each direction component is clamped to plus or minus 16, then truncated
					// toward zero by the int cast. For example, X = -3.7 gives -3, and X = 20.5
					// gives 16.
					if (EVVOZOGlobals.Ballbewegung.X >= 0)
					{
						BWR_X_ScrollBar.Value = (int)System.Math.Min(EVVOZOGlobals.Ballbewegung.X, 16f);
					}
					else
					{
						BWR_X_ScrollBar.Value = (int)System.Math.Max(EVVOZOGlobals.Ballbewegung.X, -16f);
					}
					if (EVVOZOGlobals.Ballbewegung.Y >= 0)
					{
						BWR_Y_ScrollBar.Value = (int)System.Math.Min(EVVOZOGlobals.Ballbewegung.Y, 16f);
					}
					else
					{
						BWR_Y_ScrollBar.Value = (int)System.Math.Max(EVVOZOGlobals.Ballbewegung.Y, -16f);
					}
					if (EVVOZOGlobals.Ballbewegung.Z >= 0)
					{
						BWR_Z_ScrollBar.Value = (int)System.Math.Min(EVVOZOGlobals.Ballbewegung.Z, 16f);
					}
					else
					{
						BWR_Z_ScrollBar.Value = (int)System.Math.Max(EVVOZOGlobals.Ballbewegung.Z, -16f);
					}
				}
				// Basis2_Texte uses the same [language, entry, kind] layout. Entry 9 gives one
				// tooltip and help string to all three direction boxes, and entries 2 and 3 share
				// a tooltip between the text label and the output label.
				if (Text_Init)
				{
					Schwerkraftfaktor_GroupBox.Text = EVVOZODlgTexte.Basis2_Texte[userlang, 0, 0];
					DialogToolTip.SetToolTip(Schwerkraft_TextBox, EVVOZODlgTexte.Basis2_Texte[userlang, 0, 1]);
					DialogHilfe.SetHelpString(Schwerkraft_TextBox, EVVOZODlgTexte.Basis2_Texte[helplang, 0, 2]);
					Spielstand_GroupBox.Text = EVVOZODlgTexte.Basis2_Texte[userlang, 1, 0];
					DialogToolTip.SetToolTip(Spielstand_GroupBox, EVVOZODlgTexte.Basis2_Texte[userlang, 1, 1]);
					Spst_Hoch_Text_Label.Text = EVVOZODlgTexte.Basis2_Texte[userlang, 2, 0];
					DialogToolTip.SetToolTip(Spst_Hoch_Text_Label, EVVOZODlgTexte.Basis2_Texte[userlang, 2, 1]);
					DialogToolTip.SetToolTip(Spst_Hoch_Ausgabe_Label, EVVOZODlgTexte.Basis2_Texte[userlang, 2, 1]);
					Spst_Aktuell_Text_Label.Text = EVVOZODlgTexte.Basis2_Texte[userlang, 3, 0];
					DialogToolTip.SetToolTip(Spst_Aktuell_Text_Label, EVVOZODlgTexte.Basis2_Texte[userlang, 3, 1]);
					DialogToolTip.SetToolTip(Spst_Aktuell_Ausgabe_Label, EVVOZODlgTexte.Basis2_Texte[userlang, 3, 1]);
					Ballanordnung_GroupBox.Text = EVVOZODlgTexte.Basis2_Texte[userlang, 4, 0];
					DialogToolTip.SetToolTip(Ballanordnung_GroupBox, EVVOZODlgTexte.Basis2_Texte[userlang, 4, 1]);
					BA_zufaellig_RadioButton.Text = EVVOZODlgTexte.Basis2_Texte[userlang, 5, 0];
					DialogToolTip.SetToolTip(BA_zufaellig_RadioButton, EVVOZODlgTexte.Basis2_Texte[userlang, 5, 1]);
					BA_waagerecht_RadioButton.Text = EVVOZODlgTexte.Basis2_Texte[userlang, 6, 0];
					DialogToolTip.SetToolTip(BA_waagerecht_RadioButton, EVVOZODlgTexte.Basis2_Texte[userlang, 6, 1]);
					BA_senkrecht_RadioButton.Text = EVVOZODlgTexte.Basis2_Texte[userlang, 7, 0];
					DialogToolTip.SetToolTip(BA_senkrecht_RadioButton, EVVOZODlgTexte.Basis2_Texte[userlang, 7, 1]);
					BA_diagonal_RadioButton.Text = EVVOZODlgTexte.Basis2_Texte[userlang, 8, 0];
					DialogToolTip.SetToolTip(BA_diagonal_RadioButton, EVVOZODlgTexte.Basis2_Texte[userlang, 8, 1]);
					Bewegungsrichtung_GroupBox.Text = EVVOZODlgTexte.Basis2_Texte[userlang, 9, 0];
					DialogToolTip.SetToolTip(BWR_X_TextBox, EVVOZODlgTexte.Basis2_Texte[userlang, 9, 1]);
					DialogHilfe.SetHelpString(BWR_X_TextBox, EVVOZODlgTexte.Basis2_Texte[helplang, 9, 2]);
					DialogToolTip.SetToolTip(BWR_Y_TextBox, EVVOZODlgTexte.Basis2_Texte[userlang, 9, 1]);
					DialogHilfe.SetHelpString(BWR_Y_TextBox, EVVOZODlgTexte.Basis2_Texte[helplang, 9, 2]);
					DialogToolTip.SetToolTip(BWR_Z_TextBox, EVVOZODlgTexte.Basis2_Texte[userlang, 9, 1]);
					DialogHilfe.SetHelpString(BWR_Z_TextBox, EVVOZODlgTexte.Basis2_Texte[helplang, 9, 2]);
					BWR_zufaellig_CheckBox.Text = EVVOZODlgTexte.Basis2_Texte[userlang, 10, 0];
					DialogToolTip.SetToolTip(BWR_zufaellig_CheckBox, EVVOZODlgTexte.Basis2_Texte[userlang, 10, 1]);
					BWR_BSSensor_CheckBox.Text = EVVOZODlgTexte.Basis2_Texte[userlang, 11, 0];
					DialogToolTip.SetToolTip(BWR_BSSensor_CheckBox, EVVOZODlgTexte.Basis2_Texte[userlang, 11, 1]);
				}
				// Takes the *_Alt snapshot for this page under the same EVVOZODialog_Init
				// condition as Basis_Init.
				if (EVVOZOGlobals.EVVOZODialog_Init == false)
				{
					EVVOZOGlobals.EVVOZOSchwerkraftfaktor_Alt = EVVOZOGlobals.EVVOZOSchwerkraftfaktor;
					EVVOZOGlobals.Ballanordnung_Alt = EVVOZOGlobals.Ballanordnung;
					EVVOZOGlobals.Ballbewegung_Alt = EVVOZOGlobals.Ballbewegung;
					EVVOZOGlobals.Bbw_zufaellig_Alt = EVVOZOGlobals.Bbw_zufaellig;
					EVVOZOGlobals.Bbw_BSSensor_Alt = EVVOZOGlobals.Bbw_BSSensor;
				}
				Basis2Init = false;
			}
			catch (System.Exception fae1)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(fae1, true);
				Basis2Init = false;
			}
		}

		/// <summary>
		/// Applies a typed gravity factor. Only values below 1 are rejected; there is no upper
		/// limit here, unlike the scroll bar. The bar is not moved.
		/// </summary>
		private void Schwerkraft_TextBox_LostFocus(System.Object sender, System.EventArgs e)
		{
			int grav = EVVOZOGlobals.EVVOZOSchwerkraftfaktor;
			int neu;
			// Textbox nicht verändert oder doppelter Aufruf verhindern
			if (Basis2Init == true || (int.TryParse(Schwerkraft_TextBox.Text, out neu) && EVVOZOGlobals.EVVOZOSchwerkraftfaktor == neu))
			{
				return;
			}
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				// Non-numeric or overflowing text throws here, and the catch puts back the
				// previous factor grav.
				EVVOZOGlobals.EVVOZOSchwerkraftfaktor = Convert.ToInt32(Schwerkraft_TextBox.Text);
				if (EVVOZOGlobals.EVVOZOSchwerkraftfaktor < 1)
				{
					throw new System.NotSupportedException();
				}
				// The ball size limit is recalculated after each accepted factor, with Kugel_d_min
				// passed by reference so it can be updated. If this call throws, the factor is
				// also put back.
				EVVOZOGlobals.Perpetuum_Mobile.EVVOZOProcs.Kugelbegrenzung(EVVOZOGlobals.SpfGrmin, EVVOZOGlobals.FormGrmin, ref EVVOZOGlobals.Kugel_d_min, EVVOZOGlobals.Mit_Blocker);
			}
			catch (System.Exception)
			{
				System.Media.SystemSounds.Hand.Play();
				EVVOZOGlobals.EVVOZOSchwerkraftfaktor = grav;
				Schwerkraft_TextBox.Text = grav.ToString();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		/// <summary>
		/// Has no catch, so an exception from Kugelbegrenzung goes to the caller after
		/// ThreadSynchroEnde has run.
		/// </summary>
		private void Schwerkraft_ScrollBar_ValueChanged(System.Object sender, System.EventArgs e)
		{
			// ScrollBar nicht verändert ODER doppelter Aufruf verhindern
			if (Basis2Init == true || EVVOZOGlobals.EVVOZOSchwerkraftfaktor == Schwerkraft_ScrollBar.Value)
			{
				return;
			}
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				EVVOZOGlobals.EVVOZOSchwerkraftfaktor = Schwerkraft_ScrollBar.Value;
				// Wraps like the speed bar: below 1 becomes 99, above 99 becomes 1.
				if (EVVOZOGlobals.EVVOZOSchwerkraftfaktor < 1)
				{
					EVVOZOGlobals.EVVOZOSchwerkraftfaktor = 99;
				}
				else if (EVVOZOGlobals.EVVOZOSchwerkraftfaktor > 99)
				{
					EVVOZOGlobals.EVVOZOSchwerkraftfaktor = 1;
				}
				Schwerkraft_TextBox.Text = EVVOZOGlobals.EVVOZOSchwerkraftfaktor.ToString();
				// If the value wrapped, this raises ValueChanged again. That call returns at the
				// guard before ThreadSynchroStart, because the factor now equals the bar, so the
				// section is not entered twice.
				Schwerkraft_ScrollBar.Value = EVVOZOGlobals.EVVOZOSchwerkraftfaktor;
				EVVOZOGlobals.Perpetuum_Mobile.EVVOZOProcs.Kugelbegrenzung(EVVOZOGlobals.SpfGrmin, EVVOZOGlobals.FormGrmin, ref EVVOZOGlobals.Kugel_d_min, EVVOZOGlobals.Mit_Blocker);
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		/// <summary>
		/// Maps the checked button to 1 to 4, with random as the fallback. Every click then sets
		/// EVVOZO_Init to 5, even if the arrangement has not changed.
		/// </summary>
		private void Ballanordnung_RadioButton_Click(System.Object sender, System.EventArgs e)
		{
			if (BA_zufaellig_RadioButton.Checked == true)
			{
				EVVOZOGlobals.Ballanordnung = 1;
			}
			else if (BA_waagerecht_RadioButton.Checked == true)
			{
				EVVOZOGlobals.Ballanordnung = 2;
			}
			else if (BA_senkrecht_RadioButton.Checked == true)
			{
				EVVOZOGlobals.Ballanordnung = 3;
			}
			else if (BA_diagonal_RadioButton.Checked == true)
			{
				EVVOZOGlobals.Ballanordnung = 4;
			}
			else
			{
				EVVOZOGlobals.Ballanordnung = 1;
			}
			EVVOZOGlobals.EVVOZO_Init = 5;
		}

		/// <summary>
		/// Applies one typed direction component. The guard only returns early if all three boxes
		/// parse and each equals its current component.
		/// </summary>
		private void Ballbewegungsrichtung_TextBox_LostFocus(System.Object sender, System.EventArgs e)
		{
			BASIS_GLOBALS.PointF3D prbbw = EVVOZOGlobals.Ballbewegung;
			int x, y, z;

			// Textbox nicht verändert ODER doppelter Aufruf verhindern
			if (Basis2Init == true || (int.TryParse(BWR_X_TextBox.Text, out x) && int.TryParse(BWR_Y_TextBox.Text, out y) && int.TryParse(BWR_Z_TextBox.Text, out z) && (EVVOZOGlobals.Ballbewegung.X == x) && (EVVOZOGlobals.Ballbewegung.Y == y) && (EVVOZOGlobals.Ballbewegung.Z == z)))
			{
				return;
			}
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				// Only the box that lost focus is parsed. Values above 16 in magnitude,
				// non-numbers and non-TextBox senders all reach the catch.
				TextBox tb = (TextBox)sender;
				int i = Convert.ToInt32(tb.Text);
				if (System.Math.Abs(i) > 16)
				{
					throw new System.NotSupportedException();
				}
				// Raised while the matching bar is moved; at most one of the three branches below
				// runs.
				Basis2Init = true;
				if (tb == BWR_X_TextBox)
				{
					EVVOZOGlobals.Ballbewegung.X = i;
					BWR_X_ScrollBar.Value = (int)EVVOZOGlobals.Ballbewegung.X;
				}
				if (tb == BWR_Y_TextBox)
				{
					EVVOZOGlobals.Ballbewegung.Y = i;
					BWR_Y_ScrollBar.Value = (int)EVVOZOGlobals.Ballbewegung.Y;
				}
				if (tb == BWR_Z_TextBox)
				{
					EVVOZOGlobals.Ballbewegung.Z = i;
					BWR_Z_ScrollBar.Value = (int)EVVOZOGlobals.Ballbewegung.Z;
				}
				Basis2Init = false;
				// Set only after a component was accepted; a rejected input does not set it.
				EVVOZOGlobals.neue_Ballbewegung = true;
			}
			catch (System.Exception)
			{
				System.Media.SystemSounds.Hand.Play();
				// Rejected input puts back the saved direction and rewrites all three boxes, which
				// also drops unsaved edits in the other two.
				EVVOZOGlobals.Ballbewegung = prbbw;
				BWR_X_TextBox.Text = prbbw.X.ToString();
				BWR_Y_TextBox.Text = prbbw.Y.ToString();
				BWR_Z_TextBox.Text = prbbw.Z.ToString();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		} //Ballbewegungsrichtung_TextBox_LostFocus
	} //PPMOBILE_DIALOG
} //EVVOZO
