/*
 * Connects several pages of the PPMOBILE_DIALOG form (ball motion and sensor, room graphics and
 * objects, ambient light, ball count and size, room size and rotation, sound theme) to the shared
 * settings in EVVOZOGlobals. Grafik_Init, Grafik2_Init and Klang_Init fill their page from the
 * globals and set the localized texts. While they run, they raise a page flag (GrafikInit,
 * Grafik2Init, KlangInit) that the matching handlers check first, so filling controls in code is
 * not read back as user input. Most handlers validate the input, write it into EVVOZOGlobals
 * between ThreadSynchroStart and ThreadSynchroEnde, and set a change marker (a _Neu field set to
 * 255, or a Neue_/neue_ flag). Several then call EVVOZOProcs to recompute sizes or ball limits and
 * call the page's Init again so every control shows the stored values.
 */
using Microsoft.DirectX.AudioVideoPlayback;
using System;
using System.Media;
using System.Windows.Forms;


namespace EVVOZO
{
	public partial class PPMOBILE_DIALOG : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared ValueChanged handler for the three ball-direction scroll bars; the sender decides
		/// which axis of Ballbewegung is written.
		/// </summary>
		private void Ballbewegungsrichtung_ScrollBar_ValueChanged(System.Object sender, System.EventArgs e)
		{
			// Returns early while Basis2Init is set, or when all three axes already equal their
			// bars. This check also stops the nested call raised when the handler sets a bar's
			// Value itself, because by then the global and the bar agree.
			if (this.Basis2Init || (((float) EVVOZOGlobals.Ballbewegung.X) == this.BWR_X_ScrollBar.Value && ((float) EVVOZOGlobals.Ballbewegung.Y) == this.BWR_Y_ScrollBar.Value && ((float) EVVOZOGlobals.Ballbewegung.Z) == this.BWR_Z_ScrollBar.Value))
				return;
			
			// ThreadSynchroEnde sits in finally so it runs even if a step throws; no catch is
			// present, so such an exception still leaves the handler.
			try
            {
                BGlobals.BPrj.ThreadSynchroStart();

                // The cast assumes the handler is wired only to ScrollBar controls; any other
                // sender throws InvalidCastException.
                ScrollBar ScrollB = (ScrollBar) sender;
				int Wert = (int) ScrollB.Value;

				if (ScrollB == BWR_X_ScrollBar)
				{
					EVVOZOGlobals.Ballbewegung.X = Wert;

					// Values past ±16 wrap to the opposite end instead of being clamped. Example:
					// a value of -17 stores 16, writes "16" to the text box and moves the bar to
					// 16.
					if ((float) EVVOZOGlobals.Ballbewegung.X < -16)
						EVVOZOGlobals.Ballbewegung.X = 16;
					else 
					{
						if ((float) EVVOZOGlobals.Ballbewegung.X > 16)
							EVVOZOGlobals.Ballbewegung.X = -16;
					}
					
					// The text box and the bar are both rewritten from the global after the wrap,
					// so they show the stored value and not the raw scroll value.
					BWR_X_TextBox.Text = EVVOZOGlobals.Ballbewegung.X.ToString();
					BWR_X_ScrollBar.Value = (int) EVVOZOGlobals.Ballbewegung.X;
				}

				if (ScrollB == BWR_Y_ScrollBar)
				{
					EVVOZOGlobals.Ballbewegung.Y = Wert;

					if ((float) EVVOZOGlobals.Ballbewegung.Y < -16)
						EVVOZOGlobals.Ballbewegung.Y = 16;
					else 
					{
						if ((float) EVVOZOGlobals.Ballbewegung.Y > 16)
							EVVOZOGlobals.Ballbewegung.Y = -16;
					}
					
					BWR_Y_TextBox.Text = EVVOZOGlobals.Ballbewegung.Y.ToString();
					BWR_Y_ScrollBar.Value = (int) EVVOZOGlobals.Ballbewegung.Y;
				}

				if (ScrollB == BWR_Z_ScrollBar)
				{
					EVVOZOGlobals.Ballbewegung.Z = Wert;

					if ((float) EVVOZOGlobals.Ballbewegung.Z < -16)
						EVVOZOGlobals.Ballbewegung.Z = 16;
					else 
					{
						if ((float) EVVOZOGlobals.Ballbewegung.Z > 16)
							EVVOZOGlobals.Ballbewegung.Z = -16;
					}
					
					BWR_Z_TextBox.Text = EVVOZOGlobals.Ballbewegung.Z.ToString();
					BWR_Z_ScrollBar.Value = (int) EVVOZOGlobals.Ballbewegung.Z;
				}

				// Marks the motion vector as changed. The flag is set even when the sender matched
				// none of the three bars.
				EVVOZOGlobals.neue_Ballbewegung = true;   
			}
			finally{
                BGlobals.BPrj.ThreadSynchroEnde();
            }
		}

		/// <summary>
		/// Click handler for the ball page's "random" and sensor check boxes. It keeps
		/// Bbw_zufaellig, Bbw_BSSensor and Bbw_BSSimulator consistent and starts or stops the
		/// sensor through BSSensor_Init and BSSensor_Exit.
		/// </summary>
		private void Basis2Dialogseite_CheckBox_Click(System.Object sender, System.EventArgs e)
		{
			if (this.Basis2Init)
				return;

			try
			{              
				BGlobals.BPrj.ThreadSynchroStart();

                CheckBox CheckB = (CheckBox) sender;

				if (CheckB == BWR_zufaellig_CheckBox)
				{
					EVVOZOGlobals.Bbw_zufaellig = BWR_zufaellig_CheckBox.Checked;
				}
				else
					if (CheckB == BWR_BSSensor_CheckBox)
				{
					// With Mit_Blocker set, the sensor cannot be chosen. A sound plays, and both
					// the global and the box are forced back to false, so the code below takes the
					// else branch and calls BSSensor_Exit.
					if (!EVVOZOGlobals.Mit_Blocker)
					{
						EVVOZOGlobals.Bbw_BSSensor = BWR_BSSensor_CheckBox.Checked;
					}
					else
					{
						SystemSounds.Question.Play();
						EVVOZOGlobals.Bbw_BSSensor = BWR_BSSensor_CheckBox.Checked = false;
					}

					if (EVVOZOGlobals.Bbw_BSSensor)
					{
						// If BSSensor_Init reports failure, the sensor option stays selected but
						// Bbw_BSSimulator is switched on, and the user gets an information
						// message.
						if (!BGlobals.BPrj.BSSensor_Init())
						{
							EVVOZOGlobals.Bbw_BSSimulator = true;

							SystemSounds.Question.Play();
							// User_Language is one-based here, so it is reduced by one to pick the
							// row of the text tables. Column 4 of MessageBoxTexte holds this
							// message and column 0 of ProjektTexte holds the caption.
							MessageBox.Show(EVVOZO_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 4], EVVOZO_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0], MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
						}

						// Sensor mode and random motion exclude each other: turning the sensor on
						// clears both the random flag and its check box.
						EVVOZOGlobals.Bbw_zufaellig = false;
						BWR_zufaellig_CheckBox.Checked = false;
					}
					else
					{
						// Turning the sensor off also clears the simulator flag before
						// BSSensor_Exit, so a simulator chosen after a failed init does not stay
						// active.
						EVVOZOGlobals.Bbw_BSSimulator = false;  
						BGlobals.BPrj.BSSensor_Exit();
					}
				}
			}
			catch (Exception Ausn)
			{
                // Failures are signalled with the Hand sound and passed to
                // Ausnahmeprotokollierung; the dialog stays open.
                SystemSounds.Hand.Play();
                BGlobals.BPrj.Ausnahmeprotokollierung(Ausn, true);
			}
			finally
			{
                BGlobals.BPrj.ThreadSynchroEnde();
            }
		}

		/// <summary>
		/// Fills the room-graphics page. Kontrollen_Init loads the controls from the globals and
		/// Text_Init loads labels and tooltips for the current language. Either part can be
		/// skipped.
		/// </summary>
		public void Grafik_Init(bool Kontrollen_Init, bool Text_Init)
		{
			 try
			{
				// Called from another thread, the method queues itself with BeginInvoke onto the
				// form's thread and returns at once. The work then runs later, asynchronously,
				// with the same two arguments.
				if (this.InvokeRequired)
				{
					DialogDelegate MDelegate = new DialogDelegate(Grafik_Init);
					this.BeginInvoke(MDelegate, new object [] { Kontrollen_Init, Text_Init });

					return;
				}

				// Set before any control changes so that the page's Click, ValueChanged and
				// LostFocus handlers return without writing back.
				GrafikInit = true;

				// TESTVERSION disables the first pattern button and the whole ambient-light group.
				if (BGlobals.TESTVERSION)
				{
					RGMuster1RadioButton.Enabled = false;
					Umgebungslicht_GroupBox.Enabled = false;
				}

				if (Kontrollen_Init)
				{
					// Raumgrafik values 0 to 4 map to the five buttons in the same order that
					// RGRadioButton_Click uses to index RaumgrafikMenueItems. Any other value
					// leaves the buttons unchanged.
					switch (EVVOZOGlobals.Raumgrafik)
					{
						case (0):
							RGMuster1RadioButton.Checked = true;
							break;
						case (1):
							RGMuster2RadioButton.Checked = true;
							break;
						case (2):
							RGFarbenRadioButton.Checked = true;
							break;
						case (3):
							RGdurchsichtigRadioButton.Checked = true;
							break;
						case (4):
							RGkeineRadioButton.Checked = true;
							break;
					}

					// Objekt_Art is a bit mask: 1 is the football, 2 the ball, 4 the handball.
					// Example: a value of 5 checks the football and handball boxes and clears the
					// ball box.
					Fussball_CheckBox.Checked = (EVVOZOGlobals.Objekt_Art & 1) != 0;
					Kugel_CheckBox.Checked = (EVVOZOGlobals.Objekt_Art & 2) != 0;
					Handball_CheckBox.Checked = (EVVOZOGlobals.Objekt_Art & 4) != 0;  
           
					Umgebungslicht_CheckBox.Checked = EVVOZOGlobals.Lichtsensor_aktiv;  

					Umgebungslicht_TextBox.Text = EVVOZOGlobals.Umgebungslichtwert.ToString();

					// The bar is clamped only at its Maximum, while the text box shows the full
					// stored value. A value below the bar's Minimum is not handled here.
					if (EVVOZOGlobals.Umgebungslichtwert <= Umgebungslicht_ScrollBar.Maximum)
						Umgebungslicht_ScrollBar.Value = EVVOZOGlobals.Umgebungslichtwert;
				    else
						Umgebungslicht_ScrollBar.Value = Umgebungslicht_ScrollBar.Maximum;
				}

				if (Text_Init)
				{
					// The text tables are indexed as [language, row, column], where column 0 is
					// the visible text and column 1 the tooltip.
					RaumgrafikGroupBox.Text = EVVOZODlgTexte.Grafik_Texte[userlang, 0, 0];
					DialogToolTip.SetToolTip(RaumgrafikGroupBox, EVVOZODlgTexte.Grafik_Texte[userlang, 0, 1]);

					RGMuster1RadioButton.Text = EVVOZO_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 0, 0];
					DialogToolTip.SetToolTip(RGMuster1RadioButton, EVVOZO_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 0, 1]);

					RGMuster2RadioButton.Text = EVVOZO_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 1, 0];
					DialogToolTip.SetToolTip(RGMuster2RadioButton, EVVOZO_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 1, 1]);

					RGFarbenRadioButton.Text = EVVOZO_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 2, 0];
					DialogToolTip.SetToolTip(RGFarbenRadioButton, EVVOZO_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 2, 1]);

					RGdurchsichtigRadioButton.Text = EVVOZO_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 3, 0];
					DialogToolTip.SetToolTip(RGdurchsichtigRadioButton, EVVOZO_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 3, 1]);

					RGkeineRadioButton.Text = EVVOZO_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 4, 0];
					DialogToolTip.SetToolTip(RGkeineRadioButton, EVVOZO_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 4, 1]);

					Objekte_GroupBox.Text = EVVOZODlgTexte.Grafik_Texte[userlang, 1, 0];
					DialogToolTip.SetToolTip(Objekte_GroupBox, EVVOZODlgTexte.Grafik_Texte[userlang, 1, 1]);

					Fussball_CheckBox.Text = EVVOZODlgTexte.Grafik_Texte[userlang, 2, 0];
					Kugel_CheckBox.Text = EVVOZODlgTexte.Grafik_Texte[userlang, 3, 0];
					Handball_CheckBox.Text = EVVOZODlgTexte.Grafik_Texte[userlang, 4, 0];

					Umgebungslicht_GroupBox.Text = EVVOZODlgTexte.Grafik_Texte[userlang, 5, 0];
					// This row's tooltip goes to the text box, while its text goes to the group
					// box.
					DialogToolTip.SetToolTip(Umgebungslicht_TextBox, EVVOZODlgTexte.Grafik_Texte[userlang, 5, 1]);

					Umgebungslicht_CheckBox.Text = EVVOZODlgTexte.Grafik_Texte[userlang, 6, 0];
					DialogToolTip.SetToolTip(Umgebungslicht_CheckBox, EVVOZODlgTexte.Grafik_Texte[userlang, 6, 1]);
				}

				// While EVVOZODialog_Init is false, the current values are copied into the _Alt
				// fields as a snapshot of the page's settings.
				if (!EVVOZOGlobals.EVVOZODialog_Init) 
				{
					EVVOZOGlobals.Raumgrafik_Alt = EVVOZOGlobals.Raumgrafik;
					EVVOZOGlobals.Objekt_Art_Alt = EVVOZOGlobals.Objekt_Art;
					EVVOZOGlobals.Umgebungslichtwert_Alt = EVVOZOGlobals.Umgebungslichtwert;
					EVVOZOGlobals.Lichtsensor_aktiv_Alt = EVVOZOGlobals.Lichtsensor_aktiv;
				}

				GrafikInit = false;
			}
			catch (Exception Ausn)
			{
                BGlobals.BPrj.Ausnahmeprotokollierung(Ausn, true);
				GrafikInit = false;
			}
		}

		/// <summary>
		/// Finds the checked room-graphics button and triggers the matching menu item, so the menu
		/// item's own handler applies the choice. Index 2 is used if no button is checked.
		/// </summary>
		private void RGRadioButton_Click(System.Object sender, System.EventArgs e)
		{
			int Obj = 2;

			if (RGMuster1RadioButton.Checked) Obj = 0;
			else if (RGMuster2RadioButton.Checked) Obj = 1;
			else if (RGFarbenRadioButton.Checked) Obj = 2;
			else if (RGdurchsichtigRadioButton.Checked) Obj = 3;
			else if (RGkeineRadioButton.Checked) Obj = 4;

			EVVOZOGlobals.RaumgrafikMenueItems[Obj].PerformClick();
		}

		/// <summary>
		/// Click handler for the object check boxes and the ambient-light sensor box on the
		/// graphics page.
		/// </summary>
		private void GrafikDialogseite_CheckBox_Click(System.Object sender, System.EventArgs e)
		{
			if (GrafikInit)
				return;

			try
			{              
				BGlobals.BPrj.ThreadSynchroStart();

                CheckBox CheckB = (CheckBox) sender;

				if (CheckB == Fussball_CheckBox)
				{
					// EVVOZO_Init is set to 2 for every object-type change.
					EVVOZOGlobals.EVVOZO_Init = 2;

					// Checking sets the object's bit. Unchecking ANDs with a byte mask that clears
					// that bit and any bit above the lowest eight. Example: with Objekt_Art 7,
					// unchecking the ball gives 7 & 253 = 5.
					if (Fussball_CheckBox.Checked)
						EVVOZOGlobals.Objekt_Art |= 1;
				    else
						EVVOZOGlobals.Objekt_Art &= 254;
				}
				else if (CheckB == Kugel_CheckBox)
				{
					EVVOZOGlobals.EVVOZO_Init = 2;

					if (Kugel_CheckBox.Checked)
						EVVOZOGlobals.Objekt_Art |= 2;
				    else
						EVVOZOGlobals.Objekt_Art &= 253;
				}
				else if (CheckB == Handball_CheckBox)
				{
					EVVOZOGlobals.EVVOZO_Init = 2;

					if (Handball_CheckBox.Checked)
						EVVOZOGlobals.Objekt_Art |= 4;
				    else
						EVVOZOGlobals.Objekt_Art &= 251;
				}
				else if (CheckB == Umgebungslicht_CheckBox)
				{
					EVVOZOGlobals.Lichtsensor_aktiv = Umgebungslicht_CheckBox.Checked;

					if (EVVOZOGlobals.Lichtsensor_aktiv)
					{
						// If Lichtsensor_Init fails, the global and the box are both turned back
						// off and message 3 is shown, so the sensor is never left marked active
						// without a working init.
						if (!BGlobals.BPrj.Lichtsensor_Init())
						{
							EVVOZOGlobals.Lichtsensor_aktiv = Umgebungslicht_CheckBox.Checked = false;

							SystemSounds.Question.Play();
							MessageBox.Show(EVVOZO_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 3], EVVOZO_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0], MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
						}
					}
					else
					{
						// Unchecking the box calls Lichtsensor_Exit.
						BGlobals.BPrj.Lichtsensor_Exit();
					}
				}
			}
			catch (Exception Ausn)
			{
                SystemSounds.Hand.Play();
                BGlobals.BPrj.Ausnahmeprotokollierung(Ausn, true);
            }
			finally
			{
                BGlobals.BPrj.ThreadSynchroEnde();
            }
		}

		/// <summary>
		/// Applies a typed ambient-light value when the text box loses focus. The previous value is
		/// kept in Wert so it can be restored.
		/// </summary>
		private void Umgebungslicht_TextBox_LostFocus(System.Object sender, System.EventArgs e)
		{
			int Wert = EVVOZOGlobals.Umgebungslichtwert;
			int Eingabe;

			// Skips the work during page filling or when the text parses to the value already
			// stored, so leaving the box unchanged has no effect.
			if (this.GrafikInit || (int.TryParse(Umgebungslicht_TextBox.Text, out Eingabe) && EVVOZOGlobals.Umgebungslichtwert == Eingabe))
				return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();

				// Convert.ToInt32 throws on empty, non-numeric or overflowing text. A negative
				// value is rejected by throwing NotSupportedException, so every bad input ends in
				// the catch.
				EVVOZOGlobals.Umgebungslichtwert = Convert.ToInt32(Umgebungslicht_TextBox.Text);
				if (EVVOZOGlobals.Umgebungslichtwert < 0)
					throw new NotSupportedException();

		        // After a valid value, Pause_Aussetzen is set and neuer_Umgebungslichtwert flags
		        // the new value.
		        BGlobals.Pause_Aussetzen = true;
				EVVOZOGlobals.neuer_Umgebungslichtwert = true;

				// GrafikInit is raised around the bar update so that the ValueChanged event
				// triggered by setting Value returns at once.
				this.GrafikInit = true;

				// The bar is capped at its Maximum. Example: with a Maximum of 100, typing 300
				// stores 300 in the global but puts the bar at 100.
				if (EVVOZOGlobals.Umgebungslichtwert < Umgebungslicht_ScrollBar.Maximum)
					Umgebungslicht_ScrollBar.Value = EVVOZOGlobals.Umgebungslichtwert;
				else
					Umgebungslicht_ScrollBar.Value = Umgebungslicht_ScrollBar.Maximum;

				this.GrafikInit = false;
			}
			catch
			{
				// Any failure plays the Hand sound and restores both the global and the text box
				// from Wert.
				SystemSounds.Hand.Play();

				EVVOZOGlobals.Umgebungslichtwert = Wert;
				Umgebungslicht_TextBox.Text = EVVOZOGlobals.Umgebungslichtwert.ToString();
			}
			finally{
                BGlobals.BPrj.ThreadSynchroEnde();
            }
		}

		/// <summary>
		/// Stores the ambient-light bar position, flags the change, and mirrors the number into the
		/// text box. Setting the text does not trigger the LostFocus handler.
		/// </summary>
		private void Umgebungslicht_ScrollBar_ValueChanged(System.Object sender, System.EventArgs e)
		{
			// Returns early during page filling, or when the bar already equals the stored value,
			// as it does after the text-box handler moves it.
			if (GrafikInit || EVVOZOGlobals.Umgebungslichtwert == Umgebungslicht_ScrollBar.Value)
				return;

			// No catch is present; ThreadSynchroEnde still runs through finally if a step throws.
			try
			{             
				BGlobals.BPrj.ThreadSynchroStart();

				EVVOZOGlobals.Umgebungslichtwert = Umgebungslicht_ScrollBar.Value;

                BGlobals.Pause_Aussetzen = true;
				EVVOZOGlobals.neuer_Umgebungslichtwert = true;

				Umgebungslicht_TextBox.Text = EVVOZOGlobals.Umgebungslichtwert.ToString();
			}
			finally{
                BGlobals.BPrj.ThreadSynchroEnde();
            }
		}

		/// <summary>
		/// Fills the second graphics page: ball count, ball size, room size and rotation. It
		/// follows the same BeginInvoke, flag and snapshot pattern as Grafik_Init.
		/// </summary>
		public void Grafik2_Init(bool Kontrollen_Init, bool Text_Init)
		{
			 try
			{
				if (this.InvokeRequired)
				{
					DialogDelegate MDelegate = new DialogDelegate(Grafik2_Init);
					this.BeginInvoke(MDelegate, new object [] { Kontrollen_Init, Text_Init });

					return;
				}

				Grafik2Init = true;

				// TESTVERSION limits the ball-count bar to 3 and disables room rotation. Otherwise
				// the ball limit PPMKUGELMAX_ANZ is set to 500, which Ballanzahl_TextBox_LostFocus
				// checks, while the bar still stops at 100.
				if (BGlobals.TESTVERSION)
				{
					Ballanzahl_ScrollBar.Maximum = 3; 
					Raumrotation_checkBox.Enabled = false;
				}
				else
				{
					EVVOZOGlobals.PPMKUGELMAX_ANZ = 500; 
					Ballanzahl_ScrollBar.Maximum = 100;
				}

				if (Kontrollen_Init)
				{
					Ballanzahl_TextBox.Text = EVVOZOGlobals.Kugelmax.ToString();

					// Each value is shown in full in its text box but clamped to the bar's
					// Maximum, as on the first graphics page.
					if (EVVOZOGlobals.Kugelmax <= Ballanzahl_ScrollBar.Maximum)
						Ballanzahl_ScrollBar.Value = EVVOZOGlobals.Kugelmax;
				    else
						Ballanzahl_ScrollBar.Value = Ballanzahl_ScrollBar.Maximum;

					Ballgroesse_TextBox.Text = EVVOZOGlobals.KgGrFaktor.ToString();

					if (EVVOZOGlobals.KgGrFaktor <= Ballgroesse_ScrollBar.Maximum)
						Ballgroesse_ScrollBar.Value = EVVOZOGlobals.KgGrFaktor;
				    else
						Ballgroesse_ScrollBar.Value = Ballgroesse_ScrollBar.Maximum;

					Raumgroesse_X_TextBox.Text = EVVOZOGlobals.Raumfaktor.X.ToString();

					if (EVVOZOGlobals.Raumfaktor.X <= Raumgroesse_X_ScrollBar.Maximum)
						Raumgroesse_X_ScrollBar.Value = EVVOZOGlobals.Raumfaktor.X;
				    else
						Raumgroesse_X_ScrollBar.Value = Raumgroesse_X_ScrollBar.Maximum;
                
					Raumgroesse_Y_TextBox.Text = EVVOZOGlobals.Raumfaktor.Y.ToString();

					if (EVVOZOGlobals.Raumfaktor.Y <= Raumgroesse_Y_ScrollBar.Maximum)
						Raumgroesse_Y_ScrollBar.Value = EVVOZOGlobals.Raumfaktor.Y;
				    else
						Raumgroesse_Y_ScrollBar.Value = Raumgroesse_Y_ScrollBar.Maximum;
                
					Raumgroesse_Z_TextBox.Text = EVVOZOGlobals.Raumfaktor.Z.ToString();

					if (EVVOZOGlobals.Raumfaktor.Z <= Raumgroesse_Z_ScrollBar.Maximum)
						Raumgroesse_Z_ScrollBar.Value = EVVOZOGlobals.Raumfaktor.Z;
				    else
						Raumgroesse_Z_ScrollBar.Value = Raumgroesse_Z_ScrollBar.Maximum;

					BG_variabel_CheckBox.Checked = EVVOZOGlobals.KgGrvariabel != 0;          

					Formgroesse_checkBox.Checked = EVVOZOGlobals.Formgroesse_aktiv;          
									
					// When Formgroesse is on, only the X and Y room-size controls are disabled; Z
					// stays editable.
					if (Formgroesse_checkBox.Checked)
					{
						Raumgroesse_X_TextBox.Enabled = Raumgroesse_Y_TextBox.Enabled = false;
						Raumgroesse_X_ScrollBar.Enabled = Raumgroesse_Y_ScrollBar.Enabled = false;
					}
				    else
				    {
						Raumgroesse_X_TextBox.Enabled = Raumgroesse_Y_TextBox.Enabled = true;
						Raumgroesse_X_ScrollBar.Enabled = Raumgroesse_Y_ScrollBar.Enabled = true;
					}

					Raumrotation_checkBox.Checked = EVVOZOGlobals.Raumrotation;

					// In room-rotation mode the same rotation controls show Raumumdrehungen and
					// Raumrotation_Impulsiv. The axes are then fixed to Z only and their group is
					// disabled.
					if (EVVOZOGlobals.Raumrotation)
					{
						Rotation_TextBox.Text = EVVOZOGlobals.Raumumdrehungen.ToString();

						if (EVVOZOGlobals.Raumumdrehungen <= Rotation_ScrollBar.Maximum)
							Rotation_ScrollBar.Value = EVVOZOGlobals.Raumumdrehungen;
				        else
							Rotation_ScrollBar.Value = Rotation_ScrollBar.Maximum;
                        
						Rotat_Zufall_CheckBox.Checked = EVVOZOGlobals.Raumrotation_Impulsiv;
						X_Achse_CheckBox.Checked = false;
						Y_Achse_CheckBox.Checked = false;
						Z_Achse_CheckBox.Checked = true;
						Achsen_GroupBox.Enabled = false;
					}
					else
					{
						// In normal mode the controls show Rotation and Rotat_Zufall, and each
						// axis box is checked when its Drehachse component is not zero.
						Rotation_TextBox.Text = EVVOZOGlobals.Rotation.ToString();

						if (EVVOZOGlobals.Rotation <= Rotation_ScrollBar.Maximum)
							Rotation_ScrollBar.Value = EVVOZOGlobals.Rotation;
				        else
							Rotation_ScrollBar.Value = Rotation_ScrollBar.Maximum;

						Rotat_Zufall_CheckBox.Checked = EVVOZOGlobals.Rotat_Zufall;
						Achsen_GroupBox.Enabled = true;
						X_Achse_CheckBox.Checked = EVVOZOGlobals.Drehachse.X != 0;
						Y_Achse_CheckBox.Checked = EVVOZOGlobals.Drehachse.Y != 0;
						Z_Achse_CheckBox.Checked = EVVOZOGlobals.Drehachse.Z != 0;
					}
				}

				if (Text_Init)
				{
					Ballanzahl_GroupBox.Text = EVVOZODlgTexte.Grafik2_Texte[userlang, 0, 0];
					DialogToolTip.SetToolTip(Ballanzahl_TextBox, EVVOZODlgTexte.Grafik2_Texte[userlang, 0, 1]);

					Ballgroesse_GroupBox.Text = EVVOZODlgTexte.Grafik2_Texte[userlang, 1, 0];
					DialogToolTip.SetToolTip(Ballgroesse_TextBox, EVVOZODlgTexte.Grafik2_Texte[userlang, 1, 1]);

					BG_variabel_CheckBox.Text = EVVOZODlgTexte.Grafik2_Texte[userlang, 2, 0];
					DialogToolTip.SetToolTip(BG_variabel_CheckBox, EVVOZODlgTexte.Grafik2_Texte[userlang, 2, 1]);

					Raumgroesse_GroupBox.Text = EVVOZODlgTexte.Grafik2_Texte[userlang, 3, 0];
					DialogToolTip.SetToolTip(Raumgroesse_GroupBox, EVVOZODlgTexte.Grafik2_Texte[userlang, 3, 1]);

					Formgroesse_checkBox.Text = EVVOZODlgTexte.Grafik2_Texte[userlang, 11, 0];
					DialogToolTip.SetToolTip(Formgroesse_checkBox, EVVOZODlgTexte.Grafik2_Texte[userlang, 11, 1]);

					// The rotation group's texts also follow the mode: rows 13 to 15 for room
					// rotation, rows 4 to 6 otherwise. A mode switch therefore needs Text_Init to
					// relabel the group.
					if (EVVOZOGlobals.Raumrotation)
					{
						Rotation_GroupBox.Text = EVVOZODlgTexte.Grafik2_Texte[userlang, 13, 0];
						DialogToolTip.SetToolTip(Rotation_GroupBox, EVVOZODlgTexte.Grafik2_Texte[userlang, 13, 1]);

						Umdrehungen_GroupBox.Text = EVVOZODlgTexte.Grafik2_Texte[userlang, 14, 0];
						DialogToolTip.SetToolTip(Rotation_TextBox, EVVOZODlgTexte.Grafik2_Texte[userlang, 14, 1]);

						Rotat_Zufall_CheckBox.Text = EVVOZODlgTexte.Grafik2_Texte[userlang, 15, 0];
						DialogToolTip.SetToolTip(Rotat_Zufall_CheckBox, EVVOZODlgTexte.Grafik2_Texte[userlang, 15, 1]);
					}
					else
					{
						Rotation_GroupBox.Text = EVVOZODlgTexte.Grafik2_Texte[userlang, 4, 0];
						DialogToolTip.SetToolTip(Rotation_GroupBox, EVVOZODlgTexte.Grafik2_Texte[userlang, 4, 1]);

						Umdrehungen_GroupBox.Text = EVVOZODlgTexte.Grafik2_Texte[userlang, 5, 0];
						DialogToolTip.SetToolTip(Rotation_TextBox, EVVOZODlgTexte.Grafik2_Texte[userlang, 5, 1]);

						Rotat_Zufall_CheckBox.Text = EVVOZODlgTexte.Grafik2_Texte[userlang, 6, 0];
						DialogToolTip.SetToolTip(Rotat_Zufall_CheckBox, EVVOZODlgTexte.Grafik2_Texte[userlang, 6, 1]);
					}

					Achsen_GroupBox.Text = EVVOZODlgTexte.Grafik2_Texte[userlang, 7, 0];
					DialogToolTip.SetToolTip(Achsen_GroupBox, EVVOZODlgTexte.Grafik2_Texte[userlang, 7, 1]);

					X_Achse_CheckBox.Text = EVVOZODlgTexte.Grafik2_Texte[userlang, 8, 0];
					DialogToolTip.SetToolTip(X_Achse_CheckBox, EVVOZODlgTexte.Grafik2_Texte[userlang, 8, 1]);

					Y_Achse_CheckBox.Text = EVVOZODlgTexte.Grafik2_Texte[userlang, 9, 0];
					DialogToolTip.SetToolTip(Y_Achse_CheckBox, EVVOZODlgTexte.Grafik2_Texte[userlang, 9, 1]);

					Z_Achse_CheckBox.Text = EVVOZODlgTexte.Grafik2_Texte[userlang, 10, 0];
					DialogToolTip.SetToolTip(Z_Achse_CheckBox, EVVOZODlgTexte.Grafik2_Texte[userlang, 10, 1]);

					Raumrotation_checkBox.Text = EVVOZODlgTexte.Grafik2_Texte[userlang, 12, 0];
					DialogToolTip.SetToolTip(Raumrotation_checkBox, EVVOZODlgTexte.Grafik2_Texte[userlang, 12, 1]);
				}

				// Snapshots this page's values into the _Alt fields while EVVOZODialog_Init is
				// false.
				if (!EVVOZOGlobals.EVVOZODialog_Init) 
				{
					EVVOZOGlobals.Kugelmax_Alt = EVVOZOGlobals.Kugelmax;
					EVVOZOGlobals.KgGrFaktor_Alt = EVVOZOGlobals.KgGrFaktor;
					EVVOZOGlobals.KgGrvariabel_Alt = EVVOZOGlobals.KgGrvariabel;
					EVVOZOGlobals.Raumfaktor_Alt = EVVOZOGlobals.Raumfaktor;
					EVVOZOGlobals.Formgroesse_aktiv_Alt = EVVOZOGlobals.Formgroesse_aktiv;
					EVVOZOGlobals.Rotation_Alt = EVVOZOGlobals.Rotation;
					EVVOZOGlobals.Rotat_Zufall_Alt = EVVOZOGlobals.Rotat_Zufall;
					EVVOZOGlobals.Drehachse_Alt = EVVOZOGlobals.Drehachse;
					EVVOZOGlobals.Raumrotation_Alt = EVVOZOGlobals.Raumrotation;
					EVVOZOGlobals.Raumrotation_Impulsiv_Alt = EVVOZOGlobals.Raumrotation_Impulsiv;
					EVVOZOGlobals.Raumumdrehungen_Alt = EVVOZOGlobals.Raumumdrehungen;
				}

				Grafik2Init = false;           
			}
			catch (Exception Ausn)
			{
                BGlobals.BPrj.Ausnahmeprotokollierung(Ausn, true);
				Grafik2Init = false;
			}
		}

		/// <summary>
		/// Click handler for the check boxes on the second graphics page. Each branch updates its
		/// global, sets the change marker that branch uses, and for size-related boxes calls
		/// EVVOZOProcs.
		/// </summary>
		private void Grafik2Dialogseite_CheckBox_Click(System.Object sender, System.EventArgs e)
		{
			if (Grafik2Init)
				return;

			try
			{              
				BGlobals.BPrj.ThreadSynchroStart();

                CheckBox CheckB = (CheckBox) sender;

				if (CheckB == BG_variabel_CheckBox)
				{
					if (BG_variabel_CheckBox.Checked)
						EVVOZOGlobals.KgGrvariabel = 1;
				    else
						EVVOZOGlobals.KgGrvariabel = 0;

					// After the variable-size flag changes, KgGrFaktor_Neu is set to 255 and
					// EVVOZO_Init to 3. Kugelbegrenzung then runs, with Kugel_d_min passed by ref
					// so it can be updated.
					EVVOZOGlobals.KgGrFaktor_Neu = 255;
					EVVOZOGlobals.EVVOZO_Init = 3;
					EVVOZOGlobals.Perpetuum_Mobile.EVVOZOProcs.Kugelbegrenzung(EVVOZOGlobals.SpfGrmin, EVVOZOGlobals.FormGrmin, ref EVVOZOGlobals.Kugel_d_min, EVVOZOGlobals.Mit_Blocker);
				}
				else
					if (CheckB == Formgroesse_checkBox)
				{
					// The Formgroesse branch enables or disables the X and Y size controls,
					// invalidates their bars so they repaint in the new state, marks Raumfaktor as
					// new, and calls Groessen.
					if (Formgroesse_checkBox.Checked)
					{
						EVVOZOGlobals.Formgroesse_aktiv = true;
						Raumgroesse_X_TextBox.Enabled = Raumgroesse_Y_TextBox.Enabled = false;
						Raumgroesse_X_ScrollBar.Enabled = Raumgroesse_Y_ScrollBar.Enabled = false;
					}
				    else
				    {
						EVVOZOGlobals.Formgroesse_aktiv = false;
						Raumgroesse_X_TextBox.Enabled = Raumgroesse_Y_TextBox.Enabled = true;
						Raumgroesse_X_ScrollBar.Enabled = Raumgroesse_Y_ScrollBar.Enabled = true;
					}

					Raumgroesse_X_ScrollBar.Invalidate();
					Raumgroesse_Y_ScrollBar.Invalidate();
					EVVOZOGlobals.Raumfaktor_Neu = 255;  
					EVVOZOGlobals.Perpetuum_Mobile.EVVOZOProcs.Groessen();
				}
				else if (CheckB == Rotat_Zufall_CheckBox)
				{
					// The random-rotation box writes Raumrotation_Impulsiv in room-rotation mode,
					// and Rotat_Zufall plus Neue_Rotation otherwise.
					if (EVVOZOGlobals.Raumrotation)
						EVVOZOGlobals.Raumrotation_Impulsiv = Rotat_Zufall_CheckBox.Checked;
				    else
				    {
						EVVOZOGlobals.Rotat_Zufall = Rotat_Zufall_CheckBox.Checked;
						EVVOZOGlobals.Neue_Rotation = true;
					}
				}
				else if(CheckB == X_Achse_CheckBox)
				{
					// Each axis box sets its Drehachse component to 1 or 0 and raises
					// Neue_Drehachse. Several axes can be active at once.
					if (X_Achse_CheckBox.Checked)
						EVVOZOGlobals.Drehachse.X = 1;
				    else
						EVVOZOGlobals.Drehachse.X = 0;

					EVVOZOGlobals.Neue_Drehachse = true;
				}
				else if (CheckB == Y_Achse_CheckBox)
				{
					if (Y_Achse_CheckBox.Checked)
						EVVOZOGlobals.Drehachse.Y = 1;
				    else
						EVVOZOGlobals.Drehachse.Y = 0;
               
					EVVOZOGlobals.Neue_Drehachse = true;
				}
				else if (CheckB == Z_Achse_CheckBox)
				{
					if (Z_Achse_CheckBox.Checked)
						EVVOZOGlobals.Drehachse.Z = 1;
				    else
						EVVOZOGlobals.Drehachse.Z = 0;
               
					EVVOZOGlobals.Neue_Drehachse = true;
				}
				else if (CheckB == Raumrotation_checkBox)
				{
					EVVOZOGlobals.Raumrotation = Raumrotation_checkBox.Checked;

					if (EVVOZOGlobals.Raumrotation)
					{
						// Starting room rotation resets the angle to 0 and picks the direction at
						// random; rand.Next(2) returns 0 or 1 with equal chance.
						EVVOZOGlobals.SrD.Drehwinkel = 0;

						if (BGlobals.rand.Next(2) == 0)
							EVVOZOGlobals.SrD.Drehrichtung = true;
				        else
							EVVOZOGlobals.SrD.Drehrichtung = false;
					}

					// The page is refilled with both values and texts because the rotation
					// controls change meaning between the two modes. Grafik2Init, set inside that
					// call, keeps the programmatic check-box changes from being treated as clicks.
					Grafik2_Init(true, true);			  
					EVVOZOGlobals.Perpetuum_Mobile.EVVOZOProcs.Groessen();
				}
			}
			catch (Exception Ausn)
			{
                SystemSounds.Hand.Play();
                BGlobals.BPrj.Ausnahmeprotokollierung(Ausn, true);
            }
			finally{
                BGlobals.BPrj.ThreadSynchroEnde();
            }
		}

		/// <summary>
		/// Applies a typed ball count on focus loss and restores the previous count on any failure.
		/// </summary>
		private void Ballanzahl_TextBox_LostFocus(System.Object sender, System.EventArgs e)
		{
			int Wert = EVVOZOGlobals.Kugelmax;
			int Eingabe;

			if (this.Grafik2Init || (int.TryParse(Ballanzahl_TextBox.Text, out Eingabe) && EVVOZOGlobals.Kugelmax == Eingabe))
				return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();

				EVVOZOGlobals.Kugelmax = Convert.ToInt32(Ballanzahl_TextBox.Text);
				// Valid counts run from 1 to PPMKUGELMAX_ANZ. In TESTVERSION they are also capped
				// by the bar's Maximum of 3. Example: in TESTVERSION, typing 4 is rejected and the
				// box returns to the old count.
				if (EVVOZOGlobals.Kugelmax < 1 || EVVOZOGlobals.Kugelmax > EVVOZOGlobals.PPMKUGELMAX_ANZ
					|| BGlobals.TESTVERSION && EVVOZOGlobals.Kugelmax > Ballanzahl_ScrollBar.Maximum)
					throw new NotSupportedException();

				// Marks the count as new, recomputes the ball limits, and refills the page
				// controls so the bar and text show the stored count.
				EVVOZOGlobals.Kugelmax_Neu = 255;
				EVVOZOGlobals.Perpetuum_Mobile.EVVOZOProcs.Kugelbegrenzung(EVVOZOGlobals.SpfGrmin, EVVOZOGlobals.FormGrmin, ref EVVOZOGlobals.Kugel_d_min, EVVOZOGlobals.Mit_Blocker);
				Grafik2_Init(true, false);
			}
			catch
			{
				// Conversion and range errors, and any failure in the calls above, end here and
				// restore Kugelmax and the text.
				SystemSounds.Hand.Play();

				EVVOZOGlobals.Kugelmax = Wert;
				Ballanzahl_TextBox.Text = Wert.ToString();
			}
			finally{
                BGlobals.BPrj.ThreadSynchroEnde();
            }
		}

		/// <summary>
		/// The bar's own range bounds the value, so there is no range check. Failures are only
		/// logged; the count is not restored.
		/// </summary>
		private void Ballanzahl_ScrollBar_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (Grafik2Init || EVVOZOGlobals.Kugelmax == Ballanzahl_ScrollBar.Value)
				return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();

				EVVOZOGlobals.Kugelmax = Ballanzahl_ScrollBar.Value;
				EVVOZOGlobals.Kugelmax_Neu = 255;
				EVVOZOGlobals.Perpetuum_Mobile.EVVOZOProcs.Kugelbegrenzung(EVVOZOGlobals.SpfGrmin, EVVOZOGlobals.FormGrmin, ref EVVOZOGlobals.Kugel_d_min, EVVOZOGlobals.Mit_Blocker);
				Grafik2_Init(true, false);
			}
			catch (Exception Ausn)
			{
                BGlobals.BPrj.Ausnahmeprotokollierung(Ausn, true);
			}
			finally{
                BGlobals.BPrj.ThreadSynchroEnde();
            }
		}

		/// <summary>
		/// Applies a typed ball-size factor. Valid values run from 1 to KGFAKTOR_UD_MAX, and the
		/// old value is restored on failure.
		/// </summary>
		private void Ballgroesse_TextBox_LostFocus(System.Object sender, System.EventArgs e)
		{
			int Wert = EVVOZOGlobals.KgGrFaktor;
			int Eingabe;

			if (this.Grafik2Init || (int.TryParse(Ballgroesse_TextBox.Text, out Eingabe) && EVVOZOGlobals.KgGrFaktor == Eingabe))
				return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();

				EVVOZOGlobals.KgGrFaktor = Convert.ToInt32(Ballgroesse_TextBox.Text);
				if (EVVOZOGlobals.KgGrFaktor < 1 || EVVOZOGlobals.KgGrFaktor > PPMOBILE_GLOBALS.KGFAKTOR_UD_MAX)
					throw new NotSupportedException();

				EVVOZOGlobals.KgGrFaktor_Neu = 255;
				// As with the variable-size box, EVVOZO_Init becomes 3 before Kugelbegrenzung
				// recalculates the limits.
				EVVOZOGlobals.EVVOZO_Init = 3;
				EVVOZOGlobals.Perpetuum_Mobile.EVVOZOProcs.Kugelbegrenzung(EVVOZOGlobals.SpfGrmin, EVVOZOGlobals.FormGrmin, ref EVVOZOGlobals.Kugel_d_min, EVVOZOGlobals.Mit_Blocker);
				Grafik2_Init(true, false);
			}
			catch
			{
				SystemSounds.Hand.Play();

				EVVOZOGlobals.KgGrFaktor = Wert;
				Ballgroesse_TextBox.Text = Wert.ToString();
			}
			finally{
                BGlobals.BPrj.ThreadSynchroEnde();
            }
		}

		/// <summary>
		/// Stores a new size factor from the bar and follows the same steps as the text-box
		/// handler, without a range check.
		/// </summary>
		private void Ballgroesse_ScrollBar_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (Grafik2Init || EVVOZOGlobals.KgGrFaktor == Ballgroesse_ScrollBar.Value)
				return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();

				EVVOZOGlobals.KgGrFaktor = Ballgroesse_ScrollBar.Value;
				EVVOZOGlobals.KgGrFaktor_Neu = 255;
				EVVOZOGlobals.EVVOZO_Init = 3;
				EVVOZOGlobals.Perpetuum_Mobile.EVVOZOProcs.Kugelbegrenzung(EVVOZOGlobals.SpfGrmin, EVVOZOGlobals.FormGrmin, ref EVVOZOGlobals.Kugel_d_min, EVVOZOGlobals.Mit_Blocker);
				Grafik2_Init(true, false);
			}
			catch (Exception Ausn)
			{
                BGlobals.BPrj.Ausnahmeprotokollierung(Ausn, true);
			}
			finally{
                BGlobals.BPrj.ThreadSynchroEnde();
            }
		}

		/// <summary>
		/// One LostFocus handler serves all three room-size boxes; the sender picks the axis of
		/// Raumfaktor.
		/// </summary>
		private void Raumgroesse_TextBox_LostFocus(System.Object sender, System.EventArgs e)
		{
			zenraTra.BASIS_GLOBALS.Point3D Wert = EVVOZOGlobals.Raumfaktor;
			TextBox TextB = (TextBox) sender;
			int Eingabe;

			// && binds tighter than ||, so the handler returns when the page is being filled, or
			// when the text parses and equals the stored value of the sender's own axis.
			if (this.Grafik2Init || int.TryParse(TextB.Text, out Eingabe)
				&& (TextB == Raumgroesse_X_TextBox && EVVOZOGlobals.Raumfaktor.X == Eingabe
				 || TextB == Raumgroesse_Y_TextBox && EVVOZOGlobals.Raumfaktor.Y == Eingabe
				 || TextB == Raumgroesse_Z_TextBox && EVVOZOGlobals.Raumfaktor.Z == Eingabe))
				return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();

				// The input goes into a local and is checked against 1 to RAUMFAKTORMAX before any
				// axis is written.
				Eingabe = Convert.ToInt32(TextB.Text);
				if (Eingabe < 1 || Eingabe > PPMOBILE_GLOBALS.RAUMFAKTORMAX)
					throw new NotSupportedException();

				// Any sender other than the X and Y boxes writes Z.
				if (TextB == Raumgroesse_X_TextBox)
					EVVOZOGlobals.Raumfaktor.X = Eingabe;
				else if (TextB == Raumgroesse_Y_TextBox)
					EVVOZOGlobals.Raumfaktor.Y = Eingabe;
				else
					EVVOZOGlobals.Raumfaktor.Z = Eingabe;

				// Marks the room size as new, lets Groessen recompute from it, then refills the
				// controls.
				EVVOZOGlobals.Raumfaktor_Neu = 255;
				EVVOZOGlobals.Perpetuum_Mobile.EVVOZOProcs.Groessen();
				Grafik2_Init(true, false);
			}
			catch
			{
				// On failure the value saved in Wert is assigned back to Raumfaktor, and
				// Grafik2_Init redraws the controls from the globals.
				SystemSounds.Hand.Play();

				EVVOZOGlobals.Raumfaktor = Wert;
				Grafik2_Init(true, false);
			}
			finally{
                BGlobals.BPrj.ThreadSynchroEnde();
            }
		}

		/// <summary>
		/// Shared ValueChanged handler for the three room-size bars. It uses the same axis
		/// selection and refresh steps as the text-box handler.
		/// </summary>
		private void Raumgroesse_ScrollBar_ValueChanged(System.Object sender, System.EventArgs e)
		{
			ScrollBar ScrollB = (ScrollBar) sender;

			// Returns early during page filling or when the changed bar already matches its own
			// axis value.
			if (Grafik2Init || ScrollB == Raumgroesse_X_ScrollBar && EVVOZOGlobals.Raumfaktor.X == ScrollB.Value
				|| ScrollB == Raumgroesse_Y_ScrollBar && EVVOZOGlobals.Raumfaktor.Y == ScrollB.Value
				|| ScrollB == Raumgroesse_Z_ScrollBar && EVVOZOGlobals.Raumfaktor.Z == ScrollB.Value)
				return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();

				if (ScrollB == Raumgroesse_X_ScrollBar)
					EVVOZOGlobals.Raumfaktor.X = ScrollB.Value;
				else if (ScrollB == Raumgroesse_Y_ScrollBar)
					EVVOZOGlobals.Raumfaktor.Y = ScrollB.Value;
				else
					EVVOZOGlobals.Raumfaktor.Z = ScrollB.Value;

				EVVOZOGlobals.Raumfaktor_Neu = 255;
				EVVOZOGlobals.Perpetuum_Mobile.EVVOZOProcs.Groessen();
				Grafik2_Init(true, false);
			}
			catch (Exception Ausn)
			{
                BGlobals.BPrj.Ausnahmeprotokollierung(Ausn, true);
			}
			finally{
                BGlobals.BPrj.ThreadSynchroEnde();
            }
		}

		/// <summary>
		/// The rotation text box edits Raumumdrehungen in room-rotation mode and Rotation
		/// otherwise, so Wert holds whichever value is active.
		/// </summary>
		private void Rotation_TextBox_LostFocus(System.Object sender, System.EventArgs e)
		{
			int Wert = EVVOZOGlobals.Raumrotation ? EVVOZOGlobals.Raumumdrehungen : EVVOZOGlobals.Rotation;
			int Eingabe;

			if (this.Grafik2Init || (int.TryParse(Rotation_TextBox.Text, out Eingabe) && Wert == Eingabe))
				return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();

				// Zero is accepted here, unlike for the size values; the upper bound is
				// PPMROTATION_UD_MAX. No global is written until the range check passes, so a
				// failure only has to restore the text.
				Eingabe = Convert.ToInt32(Rotation_TextBox.Text);
				if (Eingabe < 0 || Eingabe > PPMOBILE_GLOBALS.PPMROTATION_UD_MAX)
					throw new NotSupportedException();

				if (EVVOZOGlobals.Raumrotation)
					EVVOZOGlobals.Raumumdrehungen = Eingabe;
				else
				{
					EVVOZOGlobals.Rotation = Eingabe;
					// Neue_Rotation is raised only for normal rotation, matching the check-box
					// handler.
					EVVOZOGlobals.Neue_Rotation = true;
				}

				// The flag suppresses Rotation_ScrollBar_ValueChanged while the bar is moved to
				// the new value, clamped at its Maximum.
				this.Grafik2Init = true;

				if (Eingabe < Rotation_ScrollBar.Maximum)
					Rotation_ScrollBar.Value = Eingabe;
				else
					Rotation_ScrollBar.Value = Rotation_ScrollBar.Maximum;

				this.Grafik2Init = false;
			}
			catch
			{
				SystemSounds.Hand.Play();

				Rotation_TextBox.Text = Wert.ToString();
			}
			finally{
                BGlobals.BPrj.ThreadSynchroEnde();
            }
		}

		/// <summary>
		/// Writes the bar value into whichever rotation value the current mode uses and mirrors it
		/// into the text box.
		/// </summary>
		private void Rotation_ScrollBar_ValueChanged(System.Object sender, System.EventArgs e)
		{
			// The comparison uses the same mode choice as the write below, so moving the bar back
			// onto the stored value does nothing.
			if (Grafik2Init || (EVVOZOGlobals.Raumrotation ? EVVOZOGlobals.Raumumdrehungen : EVVOZOGlobals.Rotation) == Rotation_ScrollBar.Value)
				return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();

				if (EVVOZOGlobals.Raumrotation)
					EVVOZOGlobals.Raumumdrehungen = Rotation_ScrollBar.Value;
				else
				{
					EVVOZOGlobals.Rotation = Rotation_ScrollBar.Value;
					EVVOZOGlobals.Neue_Rotation = true;
				}

				Rotation_TextBox.Text = Rotation_ScrollBar.Value.ToString();
			}
			finally{
                BGlobals.BPrj.ThreadSynchroEnde();
            }
		}

		// die Knöpfe der Klangthemen, Index = Klangthema (0 = aus)
		private RadioButton[] Klangknoepfe => new[] { Klang_aus_RadioButton, Klang1_RadioButton, Klang2_RadioButton, Klang3_RadioButton, Klang4_RadioButton,
			Klang5_RadioButton, Klang6_RadioButton, Klang7_RadioButton, Klang8_RadioButton, Klang9_RadioButton,
			Klang10_RadioButton, Klang11_RadioButton, Klang12_RadioButton, Klang13_RadioButton, Klang14_RadioButton };

		/// <summary>
		/// Fills the sound page. Buttons are found through Klangknoepfe, whose array position
		/// equals the sound theme number.
		/// </summary>
		public void Klang_Init(bool Kontrollen_Init, bool Text_Init)
		{
			RadioButton[] Klang = Klangknoepfe;
			 try
			{
				if (this.InvokeRequired)
				{
					DialogDelegate MDelegate = new DialogDelegate(Klang_Init);
					this.BeginInvoke(MDelegate, new object [] { Kontrollen_Init, Text_Init });

					return;
				}

				KlangInit = true;

				// TESTVERSION disables every button from index 4 on, which leaves "off" and themes
				// 1 to 3 selectable.
				if (BGlobals.TESTVERSION)
				{
					for (int i = 4; i < Klang.Length; i++)
						Klang[i].Enabled = false;
				}

				if (Kontrollen_Init)
				{
					// A theme outside the array's index range checks no button instead of
					// throwing.
					if (EVVOZOGlobals.Klangthema >= 0 && EVVOZOGlobals.Klangthema < Klang.Length)
						Klang[EVVOZOGlobals.Klangthema].Checked = true;

					// Without a working DirectSound, 3D sound is disabled and forced off before
					// the box is set and before the _Alt snapshot, so both record false.
					if (!EVVOZOGlobals.DSound.DirectSoundOK)
					{
						Klang3D_CheckBox.Enabled = false;
						EVVOZOGlobals.Klang3D = false;
					}

					Klang3D_CheckBox.Checked = EVVOZOGlobals.Klang3D;
				}

				if (Text_Init)
				{
					Klangthema_GroupBox.Text = EVVOZODlgTexte.Klang_Texte[userlang, 0, 0];
					DialogToolTip.SetToolTip(Klangthema_GroupBox, EVVOZODlgTexte.Klang_Texte[userlang, 0, 1]);

					// Buttons 1 to 14 take text rows 1 to 14. Row 0 belongs to the group box, so
					// the off button at index 0 uses row 15 and the 3D box row 16.
					for (int i = 1; i < Klang.Length; i++)
					{
						Klang[i].Text = EVVOZODlgTexte.Klang_Texte[userlang, i, 0];
						DialogToolTip.SetToolTip(Klang[i], EVVOZODlgTexte.Klang_Texte[userlang, i, 1]);
					}

					Klang_aus_RadioButton.Text = EVVOZODlgTexte.Klang_Texte[userlang, 15, 0];
					DialogToolTip.SetToolTip(Klang_aus_RadioButton, EVVOZODlgTexte.Klang_Texte[userlang, 15, 1]);

					Klang3D_CheckBox.Text = EVVOZODlgTexte.Klang_Texte[userlang, 16, 0];
					DialogToolTip.SetToolTip(Klang3D_CheckBox, EVVOZODlgTexte.Klang_Texte[userlang, 16, 1]);
				}

				// Snapshots theme and 3D setting into the _Alt fields while EVVOZODialog_Init is
				// false.
				if (!EVVOZOGlobals.EVVOZODialog_Init) 
				{
					EVVOZOGlobals.Klangthema_Alt = EVVOZOGlobals.Klangthema;
					EVVOZOGlobals.Klang3D_Alt = EVVOZOGlobals.Klang3D;
				}

				KlangInit = false;
			}
			catch (Exception Ausn)
			{
                BGlobals.BPrj.Ausnahmeprotokollierung(Ausn, true);
				KlangInit = false;
			}
		}

		/// <summary>
		/// Shared Click handler for the theme buttons. Array.IndexOf finds the sender by reference
		/// and yields -1 for a control that is not in the array.
		/// </summary>
		private void Klangthema_RadioButton_Click(System.Object sender, System.EventArgs e)
		{
			RadioButton[] Klang = Klangknoepfe;
			int Thema = Array.IndexOf(Klang, sender);

			// Returns early during page filling, for an unknown sender, or when the theme is
			// already selected, so clicking the active button does not reload the sound.
			if (KlangInit || Thema < 0 || Thema == EVVOZOGlobals.Klangthema)
				return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();

				EVVOZOGlobals.Klangthema = Thema;
				// The new theme is handed to DSound together with the ball area, the room depth
				// and the 3D setting.
				EVVOZOGlobals.DSound.EVVOZOKlangthema(EVVOZOGlobals.KugelRect, EVVOZOGlobals.Raumtiefe, EVVOZOGlobals.Klangthema, EVVOZOGlobals.Klang3D);
			}
			catch (Exception Ausn)
			{
                SystemSounds.Hand.Play();
                BGlobals.BPrj.Ausnahmeprotokollierung(Ausn, true);
			}
			finally{
                BGlobals.BPrj.ThreadSynchroEnde();
            }
		}

		/// <summary>
		/// Stores the 3D-sound choice. Only when DirectSound is available does it rebuild the 3D
		/// buffers and then set the listener for the current ball area, position mode and room
		/// depth.
		/// </summary>
		private void KlangDialogseite_CheckBox_Click(System.Object sender, System.EventArgs e)
		{
			if (KlangInit)
				return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();

				EVVOZOGlobals.Klang3D = Klang3D_CheckBox.Checked;

				if (EVVOZOGlobals.DSound.DirectSoundOK)
				{
					EVVOZOGlobals.DSound.Set3DBuffer(EVVOZOGlobals.Klang3D, EVVOZOGlobals.KugelRect, EVVOZOGlobals.Raumtiefe,
						EVVOZOGlobals.DSound.RefDS3DBuffer, EVVOZOGlobals.DSound.Backbuffer_Datei, EVVOZOGlobals.DSound.RefDS3DBackbuffer);
					EVVOZOGlobals.DSound.Set3DListener(EVVOZOGlobals.KugelRect, EVVOZOGlobals.Positionsmodus, EVVOZOGlobals.Raumtiefe);
				}
			}
			catch (Exception Ausn)
			{
                SystemSounds.Hand.Play();
                BGlobals.BPrj.Ausnahmeprotokollierung(Ausn, true);
			}
			finally{
                BGlobals.BPrj.ThreadSynchroEnde();
            }
		}
	}
}
