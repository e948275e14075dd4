/*
 * Event handlers for the sound pages of the dialog. Twenty-four check boxes each own one bit of
 * the shared CL3DGlobals.ClSounds mask and one slot of ClSoundsLautstaerke. Entering or clicking a
 * box makes it the focused sound (ClSoundsFocusNr, counted from 1) and moves the one shared volume
 * slider to that sound's stored level. Moving the slider converts its position back through
 * LAUTSTAERKE_TABELLE, stores the level for the focused sound and sends it to DSound, while the
 * SoundsInit flag keeps programmatic slider moves from being written back. Four radio buttons pick
 * a sound theme, which is applied through DSound and reverted when not accepted, and two buttons
 * call Klangdatei with opposite flags.
 */
namespace CL3D {
	using System;
	using System.Drawing;
	using System.Media;
	using System.Windows.Forms;

	#region Abspielsteuerung-Dialog
    public partial class ABLAUF_DIALOG : System.Windows.Forms.Form {

		#region Sounds-Allgemein-Seite des Parameter-Einstellung-Dialogs

			#region Sounds-MouseClick
			/// <summary>
			/// Runs between ThreadSynchroStart and ThreadSynchroEnde, and the finally block
			/// releases the lock even when a branch throws. Every branch treats box n alike: focus
			/// n, slider from slot n-1, then bit n-1 set or cleared to match the box. A sender that
			/// is none of the 24 boxes changes nothing, and a sender that is not a CheckBox throws
			/// in the cast, which the catch below logs.
			/// </summary>
			private void SoundsDialogseite_CheckBox_Click(object sender, System.EventArgs e) {
				try {
					BGlobals.BPrj.ThreadSynchroStart();

					CheckBox CBox = (CheckBox)sender;
					if (CBox == Sound_1_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 1;
						// Focus is set before the slider moves, so if this assignment raises
						// ValueChanged, that handler compares against this box's slot. A value
						// outside the slider's Minimum..Maximum makes the TrackBar throw, which
						// lands in the catch below.
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[0]);
						if (Sound_1_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 0);
						} else {
							// The 0xFFFFFF mask keeps only the low 24 bits, one per box:
							// unchecking box 1 gives ~1 & 0xFFFFFF = 0xFFFFFE, which clears bit 0
							// and also any bit from 24 upward.
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 0);
						}

					} else if (CBox == Sound_2_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 2;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[1]);
						if (Sound_2_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 1);
						} else {
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 1);
						}

					} else if (CBox == Sound_3_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 3;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[2]);
						if (Sound_3_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 2);
						} else {
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 2);
						}

					} else if (CBox == Sound_4_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 4;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[3]);
						if (Sound_4_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 3);
						} else {
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 3);
						}

					} else if (CBox == Sound_5_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 5;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[4]);
						if (Sound_5_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 4);
						} else {
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 4);
						}

					} else if (CBox == Sound_6_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 6;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[5]);
						if (Sound_6_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 5);
						} else {
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 5);
						}

					} else if (CBox == Sound_7_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 7;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[6]);
						if (Sound_7_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 6);
						} else {
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 6);
						}

					} else if (CBox == Sound_8_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 8;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[7]);
						if (Sound_8_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 7);
						} else {
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 7);
						}

					} else if (CBox == Sound_9_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 9;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[8]);
						if (Sound_9_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 8);
						} else {
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 8);
						}

					} else if (CBox == Sound_10_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 10;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[9]);
						if (Sound_10_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 9);
						} else {
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 9);
						}

					} else if (CBox == Sound_11_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 11;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[10]);
						if (Sound_11_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 10);
						} else {
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 10);
						}

					} else if (CBox == Sound_12_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 12;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[11]);
						if (Sound_12_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 11);
						} else {
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 11);
						}

					} else if (CBox == Sound_13_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 13;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[12]);
						if (Sound_13_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 12);
						} else {
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 12);
						}

					} else if (CBox == Sound_14_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 14;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[13]);
						if (Sound_14_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 13);
						} else {
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 13);
						}

					} else if (CBox == Sound_15_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 15;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[14]);
						if (Sound_15_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 14);
						} else {
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 14);
						}

					} else if (CBox == Sound_16_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 16;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[15]);
						if (Sound_16_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 15);
						} else {
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 15);
						}

					} else if (CBox == Sound_17_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 17;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[16]);
						if (Sound_17_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 16);
						} else {
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 16);
						}

					} else if (CBox == Sound_18_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 18;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[17]);
						if (Sound_18_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 17);
						} else {
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 17);
						}

					} else if (CBox == Sound_19_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 19;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[18]);
						if (Sound_19_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 18);
						} else {
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 18);
						}

					} else if (CBox == Sound_20_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 20;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[19]);
						if (Sound_20_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 19);
						} else {
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 19);
						}

					} else if (CBox == Sound_21_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 21;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[20]);
						if (Sound_21_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 20);
						} else {
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 20);
						}

					} else if (CBox == Sound_22_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 22;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[21]);
						if (Sound_22_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 21);
						} else {
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 21);
						}

					} else if (CBox == Sound_23_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 23;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[22]);
						if (Sound_23_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 22);
						} else {
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 22);
						}

					} else if (CBox == Sound_24_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 24;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[23]);
						if (Sound_24_CheckBox.Checked) {
							CL3DGlobals.ClSounds |= (1 << 23);
						} else {
							// Box 24 uses bit 23, the highest bit the 0xFFFFFF mask keeps.
							CL3DGlobals.ClSounds &= 0xFFFFFF & ~(1 << 23);
						}
					}
				}
				catch (Exception ex) {
					// The exception is handled here and not rethrown; the error sound plays before
					// it is logged.
					SystemSounds.Hand.Play();
					BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
				}
				finally {
					BGlobals.BPrj.ThreadSynchroEnde();
				}
			}
			#endregion

			#region Sounds-Enter
			/// <summary>
			/// Runs when a box receives focus, for example from the keyboard, and only moves the
			/// focus number and the slider; the check state and the ClSounds mask stay as they are.
			/// Unlike the Click handler it takes no thread lock.
			/// </summary>
			private void SoundsDialogseite_CheckBox_Enter(object sender, System.EventArgs e) {
				try {
					// While SoundsInit is true the ValueChanged handler returns at once, so
					// showing a stored level neither writes it back nor calls DSound.
					SoundsInit = true;

					CheckBox CBox = (CheckBox)sender;
					if (CBox == Sound_1_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 1;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[0]);

					} else if (CBox == Sound_2_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 2;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[1]);

					} else if (CBox == Sound_3_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 3;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[2]);

					} else if (CBox == Sound_4_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 4;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[3]);

					} else if (CBox == Sound_5_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 5;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[4]);

					} else if (CBox == Sound_6_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 6;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[5]);

					} else if (CBox == Sound_7_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 7;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[6]);

					} else if (CBox == Sound_8_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 8;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[7]);

					} else if (CBox == Sound_9_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 9;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[8]);

					} else if (CBox == Sound_10_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 10;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[9]);

					} else if (CBox == Sound_11_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 11;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[10]);

					} else if (CBox == Sound_12_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 12;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[11]);

					} else if (CBox == Sound_13_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 13;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[12]);

					} else if (CBox == Sound_14_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 14;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[13]);

					} else if (CBox == Sound_15_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 15;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[14]);

					} else if (CBox == Sound_16_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 16;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[15]);

					} else if (CBox == Sound_17_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 17;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[16]);

					} else if (CBox == Sound_18_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 18;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[17]);

					} else if (CBox == Sound_19_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 19;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[18]);

					} else if (CBox == Sound_20_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 20;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[19]);

					} else if (CBox == Sound_21_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 21;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[20]);

					} else if (CBox == Sound_22_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 22;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[21]);

					} else if (CBox == Sound_23_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 23;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[22]);

					} else if (CBox == Sound_24_CheckBox) {
						CL3DGlobals.ClSoundsFocusNr = 24;
						Lautstaerke_TrackBar.Value  = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[23]);
					}

					SoundsInit = false;
				}
				catch (Exception ex) {
					SystemSounds.Hand.Play();
					BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
				}
			}
			#endregion

			#region Sounds-ValueChanged
			/// <summary>
			/// Returns early during SoundsInit, and also when the converted position equals the
			/// level already stored, so a move that changes nothing neither stores nor calls
			/// DSound. ClSoundsFocusNr must be 1..24 here, because it indexes slot FocusNr-1.
			/// </summary>
			private void Lautstaerke_TrackBar_ValueChanged(object sender, System.EventArgs e) {
				if (SoundsInit || CL3DGlobals.ClSoundsLautstaerke[CL3DGlobals.ClSoundsFocusNr-1] == Lautstaerke_Variable(Lautstaerke_TrackBar.Value))
					return;

				CL3DGlobals.ClSoundsLautstaerke[CL3DGlobals.ClSoundsFocusNr-1] = Lautstaerke_Variable(Lautstaerke_TrackBar.Value);
				// Only the focused sound's level is sent, with the constant 24 and the focused
				// number passed twice.
				CL3DGlobals.DSound.Klangstaerke(24,
					                    CL3DGlobals.ClSoundsFocusNr,CL3DGlobals.ClSoundsFocusNr,
					                    CL3DGlobals.ClSoundsLautstaerke[CL3DGlobals.ClSoundsFocusNr-1]);
			}

			/// <summary>
			/// Turns a slider position into a level by linear interpolation in LAUTSTAERKE_TABELLE,
			/// each table step spanning ten slider units going negative. For -37: U = -37 / -10 = 3
			/// and -37 % -10 = -7 (C# keeps the dividend's sign), so the result is T[3] + (-7 *
			/// (T[4] - T[3])) / -10, seven tenths of the way from T[3] to T[4], truncated toward
			/// zero. The table needs an entry at U+1 even when the remainder is 0.
			/// </summary>
			private int Lautstaerke_Variable(int Sliderpos) {
				int U;
				U = Sliderpos / -10;
				return CL3DGlobals.LAUTSTAERKE_TABELLE[U] + Sliderpos % -10 * (CL3DGlobals.LAUTSTAERKE_TABELLE[U+1] - CL3DGlobals.LAUTSTAERKE_TABELLE[U]) / -10;
			}

			/// <summary>
			/// Inverse of Lautstaerke_Variable, expecting the table to descend from index 0 to 10.
			/// A level below T[10] is raised to T[10], which also makes the loop stop by index 10
			/// at the latest. U ends at the first index whose entry is at most the level.
			/// </summary>
			private int Lautstaerke_Sliderposition(int Lautstaerke) {
				if (Lautstaerke < CL3DGlobals.LAUTSTAERKE_TABELLE[10])
					Lautstaerke = CL3DGlobals.LAUTSTAERKE_TABELLE[10];

				int U=0;
				while (Lautstaerke < CL3DGlobals.LAUTSTAERKE_TABELLE[U])
					U++;
				// Steps back so the level lies between T[U] and T[U+1]; at U = 0 there is no entry
				// above, so the level is measured from T[0], and a level above T[0] yields a
				// position above zero.
				if (U > 0)
					U--;
				// U * -100/10 is U * -10, the start of the segment, and the second term adds the
				// fraction of the segment times -10. Example: a level three tenths of the way from
				// T[3] to T[4] gives -30 + -3 = -33, which Lautstaerke_Variable maps back to that
				// level up to integer truncation. Neighbouring entries must differ, or the
				// division throws.
				return U * -100/10 + (Lautstaerke-CL3DGlobals.LAUTSTAERKE_TABELLE[U]) * -100/10 / (CL3DGlobals.LAUTSTAERKE_TABELLE[U+1]-CL3DGlobals.LAUTSTAERKE_TABELLE[U]);
			}
			#endregion
		#endregion Sounds-Allgemein-Seite des Parameter-Einstellung-Dialogs

		#region Soundtrack-Seite des Parameter-Einstellung-Dialogs

		/// <summary>
		/// Applies the theme picked by the four radio buttons under the thread lock, and the
		/// finally block releases it on every exit, the early return included. There is no catch,
		/// so exceptions reach the caller, among them the InvalidCastException for a sender that is
		/// not a RadioButton; a null sender casts to null without throwing.
		/// </summary>
		public void KlangthemaRadioButton_Click(object sender, System.EventArgs e) {
			bool DSoundI = false;
			try {
				BGlobals.BPrj.ThreadSynchroStart();

				// A null sender skips reading the buttons, and the current theme is then compared
				// with ClKlangthema_Alt as they already stand.
				if ((RadioButton)sender != null) {
					// Keeps the previous theme so it can be restored if the new one is not
					// accepted.
					CL3DGlobals.ClKlangthema_Alt = CL3DGlobals.ClKlangthema;
					if (Klangthema_1_RadioButton.Checked) {
						CL3DGlobals.ClKlangthema = 1;
					} else if (Klangthema_2_RadioButton.Checked) {
						CL3DGlobals.ClKlangthema = 2;
					} else if (Klangthema_3_RadioButton.Checked) {
						CL3DGlobals.ClKlangthema = 3;
					} else if (Klangthema_4_RadioButton.Checked) {
						CL3DGlobals.ClKlangthema = 4;
					}
				}

				if (CL3DGlobals.ClKlangthema == CL3DGlobals.ClKlangthema_Alt)
					return;

				// When DS_Art is 0 on entry it is put back to 0 at the end, so the value it holds
				// after the theme call serves only the acceptance check below.
				if (CL3DGlobals.DS_Art == 0)
					DSoundI = true;

				// The rectangle and point are fixed values and do not come from the dialog's
				// layout.
				Rectangle R = new Rectangle(0, 0, 1000, 1000);
				Point P     = new Point(0,128);
				CL3DGlobals.DSound.CLSKlangthema(R, P, CL3DGlobals.ClKlangthema, true);

				// The new theme counts as accepted when DS_Art is 0 or equals it; otherwise the
				// old one returns. Example: old 2, new 3, DS_Art 2 after the call gives theme 2
				// again.
				if ((CL3DGlobals.ClKlangthema != CL3DGlobals.DS_Art) && (CL3DGlobals.DS_Art != 0)) {
					CL3DGlobals.ClKlangthema = CL3DGlobals.ClKlangthema_Alt;
				} else {
					CL3DGlobals.ClKlangthema_Alt = CL3DGlobals.ClKlangthema;
				}

				// Checks the button of the final theme, which after a rejection moves the check
				// back to the old button, and resets any value outside 1..4 to 1. Setting Checked
				// in code raises no Click, so this does not re-enter the method.
				switch (CL3DGlobals.ClKlangthema) {
				case 1:
					Klangthema_1_RadioButton.Checked = true;
					break;
				case 2:
					Klangthema_2_RadioButton.Checked = true;
					break;
				case 3:
					Klangthema_3_RadioButton.Checked = true;
					break;
				case 4:
					Klangthema_4_RadioButton.Checked = true;
					break;
				default:
					CL3DGlobals.ClKlangthema = 1;
					Klangthema_1_RadioButton.Checked = true;
					break;
				}

				// Restores the 0 noted on entry, after the acceptance check has used the value
				// left by the theme call.
				if (DSoundI)
					CL3DGlobals.DS_Art = 0;
			}
			finally {
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		/// <summary>
		/// Calls Klangdatei with false as the first argument, while Klang_Laden_Button_Click passes
		/// true; Ok starts true and is passed by reference.
		/// </summary>
		private void Klang_Speichern_Button_Click(object sender, System.EventArgs e) {
			bool Ok = true;
			CL3DGlobals.Color3DLIFE.CL3DProcs.Klangdatei(false, ref Ok);
		}

		/// <summary>
		/// Same call as Klang_Speichern_Button_Click, but with true as the first argument.
		/// </summary>
		private void Klang_Laden_Button_Click(object sender, System.EventArgs e) {
			bool Ok = true;
			CL3DGlobals.Color3DLIFE.CL3DProcs.Klangdatei(true, ref Ok);
		}
		#endregion Soundtrack-Seite des Parameter-Einstellung-Dialogs

	}
	#endregion Abspielsteuerung-Dialog
}
