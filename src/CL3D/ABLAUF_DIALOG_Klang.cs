/*
 * Binds the sound page of the ABLAUF_DIALOG form to shared settings in CL3DGlobals. Klang_Init
 * copies those settings into the controls and localized texts on the UI thread. While it runs it
 * holds KlangInit true, so the value-changed handlers ignore the updates it causes. The click,
 * value-changed and focus handlers write user changes back into the globals, each between
 * BGlobals.BPrj.ThreadSynchroStart and ThreadSynchroEnde. Takt_Variable and Takt_Sliderposition
 * convert between the 0..999 trackbar position and ClKlangtakt by linear interpolation over
 * CL3DGlobals.TAKTVAR_TABELLE.
 */
using System;
using System.Windows.Forms;

namespace CL3D
{
   public partial class ABLAUF_DIALOG : System.Windows.Forms.Form
   {
      /// <summary>
      /// Kontrollen_Init loads control states from the globals and Text_Init sets captions,
      /// tooltips and help strings; either can run without the other.
      /// </summary>
      public void Klang_Init(bool Kontrollen_Init, bool Text_Init)
      {
         try
         {
            // From another thread the method posts itself to the UI thread with BeginInvoke and
            // returns at once, so the controls are not yet updated when the caller continues.
            if (this.InvokeRequired)
            {
               DialogDelegate Dldlg = new DialogDelegate(Klang_Init);
               BeginInvoke(Dldlg, new object[] { Kontrollen_Init, Text_Init });
            }
            else
            {
               // KlangInit stays true while controls are set by code;
               // Klangtakt_TrackBar_ValueChanged and Raumgroesse_ScrollBar_ValueChanged return
               // early on it, so these assignments are not written back into the globals.
               KlangInit = true;
               // In the test version the mode is forced to 1 and pattern output off before the
               // controls are filled, and the mode group is disabled so the user cannot change
               // them.
               if (BGlobals.TESTVERSION)
               {
                  CL3DGlobals.ClKlangmodus = 1;
                  CL3DGlobals.Musterausgabe = false;

                  Klangmodus_GroupBox.Enabled = false;
               }
               if (Kontrollen_Init)
               {
                  // A value outside 1..5 matches no case and leaves the radio buttons as they are;
                  // the same holds for ClKlangmodus outside 1..6 below.
                  switch (CL3DGlobals.ClLeerfeldpos)
                  {
                     case 1: LFP_Halten_RadioButton.Checked = true; break;
                     case 2: LFP_Mitte_RadioButton.Checked = true; break;
                     case 3: LFP_vorne_RadioButton.Checked = true; break;
                     case 4: LFP_hinten_RadioButton.Checked = true; break;
                     case 5: LFP_Zufall_RadioButton.Checked = true; break;
                  }
                  switch (CL3DGlobals.ClKlangmodus)
                  {
                     case 1: von_oben_RadioButton.Checked = true; break;
                     case 2: von_links_RadioButton.Checked = true; break;
                     case 3: von_aussen_RadioButton.Checked = true; break;
                     case 4: von_unten_RadioButton.Checked = true; break;
                     case 5: von_rechts_RadioButton.Checked = true; break;
                     case 6: von_innen_RadioButton.Checked = true; break;
                  }
                  Klang_CheckBox.Checked = CL3DGlobals.DS_Art != 0;
                  nur_Muster_CheckBox.Checked = CL3DGlobals.Musterausgabe;

                  Raumgroesse_TextBox.Text = CL3DGlobals.ClKlangtiefe.ToString();
                  // ScrollBar.Value throws ArgumentOutOfRangeException for values outside
                  // Minimum..Maximum; that exception goes to the catch, which logs it and clears
                  // KlangInit.
                  Raumgroesse_ScrollBar.Value = CL3DGlobals.ClKlangtiefe;

                  // The 0..999 range gives ten segments of 100 positions, one per interval of
                  // TAKTVAR_TABELLE, as used by Takt_Variable and Takt_Sliderposition.
                  Klangtakt_TrackBar.SetRange(0, 999);
                  Klangtakt_TrackBar.TickFrequency = 100;
                  Klangtakt_TrackBar.Value = Takt_Sliderposition(CL3DGlobals.ClKlangtakt);
               }
               if (Text_Init)
               {
                  // KlangDlg_Texte is indexed [language, row, column]: column 0 is the caption and
                  // column 1 the tooltip, both in userlang, and column 2 the help string in
                  // helplang. SetShowHelp(false) registers the help string but leaves help display
                  // off.
                  Klang_CheckBox.Text = AD_Texte.KlangDlg_Texte[userlang, 0, 0];
                  DialogToolTip.SetToolTip(Klang_CheckBox, AD_Texte.KlangDlg_Texte[userlang, 0, 1]);
                  DialogHilfe.SetHelpString(Klang_CheckBox, AD_Texte.KlangDlg_Texte[helplang, 0, 2]);
                  DialogHilfe.SetShowHelp(Klang_CheckBox, false);

                  Klangtakt_GroupBox.Text = AD_Texte.KlangDlg_Texte[userlang, 1, 0];
                  DialogToolTip.SetToolTip(Klangtakt_TrackBar, AD_Texte.KlangDlg_Texte[userlang, 1, 1]);
                  DialogHilfe.SetHelpString(Klangtakt_TrackBar, AD_Texte.KlangDlg_Texte[helplang, 1, 2]);
                  DialogHilfe.SetShowHelp(Klangtakt_TrackBar, false);

                  Zellen_s_Textlabel.Text= AD_Texte.KlangDlg_Texte[userlang, 2, 0];
                  DialogToolTip.SetToolTip(Zellen_s_Textlabel, AD_Texte.KlangDlg_Texte[userlang, 2, 1]);
                  DialogHilfe.SetHelpString(Zellen_s_Textlabel, AD_Texte.KlangDlg_Texte[helplang, 2, 2]);
                  DialogHilfe.SetShowHelp(Zellen_s_Textlabel, false);

                  DialogToolTip.SetToolTip(Zellen_s_Ausgabelabel, AD_Texte.KlangDlg_Texte[userlang, 2, 1]);
                  DialogHilfe.SetHelpString(Zellen_s_Ausgabelabel, AD_Texte.KlangDlg_Texte[helplang, 2, 2]);
                  DialogHilfe.SetShowHelp(Zellen_s_Ausgabelabel, false);

                  Leerfeldpos_GroupBox.Text = AD_Texte.KlangDlg_Texte[userlang, 3, 0];
                  DialogToolTip.SetToolTip(Leerfeldpos_GroupBox, AD_Texte.KlangDlg_Texte[userlang, 3, 1]);
                  DialogHilfe.SetHelpString(Leerfeldpos_GroupBox, AD_Texte.KlangDlg_Texte[helplang, 3, 2]);
                  DialogHilfe.SetShowHelp(Leerfeldpos_GroupBox, false);

                  LFP_Halten_RadioButton.Text = AD_Texte.KlangDlg_Texte[userlang, 4, 0];
                  DialogToolTip.SetToolTip(LFP_Halten_RadioButton, AD_Texte.KlangDlg_Texte[userlang, 4, 1]);

                  LFP_Mitte_RadioButton.Text = AD_Texte.KlangDlg_Texte[userlang, 5, 0];
                  DialogToolTip.SetToolTip(LFP_Mitte_RadioButton, AD_Texte.KlangDlg_Texte[userlang, 5, 1]);

                  LFP_Zufall_RadioButton.Text = AD_Texte.KlangDlg_Texte[userlang, 6, 0];
                  DialogToolTip.SetToolTip(LFP_Zufall_RadioButton, AD_Texte.KlangDlg_Texte[userlang, 6, 1]);

                  LFP_vorne_RadioButton.Text = AD_Texte.KlangDlg_Texte[userlang, 7, 0];
                  DialogToolTip.SetToolTip(LFP_vorne_RadioButton, AD_Texte.KlangDlg_Texte[userlang, 7, 1]);

                  LFP_hinten_RadioButton.Text = AD_Texte.KlangDlg_Texte[userlang, 8, 0];
                  DialogToolTip.SetToolTip(LFP_hinten_RadioButton, AD_Texte.KlangDlg_Texte[userlang, 8, 1]);
                  DialogHilfe.SetHelpString(LFP_hinten_RadioButton, AD_Texte.KlangDlg_Texte[helplang, 8, 2]);
                  DialogHilfe.SetShowHelp(LFP_hinten_RadioButton, false);


                  Klangmodus_GroupBox.Text= AD_Texte.KlangDlg_Texte[userlang, 9, 0];
                  DialogToolTip.SetToolTip(Klangmodus_GroupBox, AD_Texte.KlangDlg_Texte[userlang, 9, 1]);

                  von_oben_RadioButton.Text = AD_Texte.KlangDlg_Texte[userlang, 10, 0];
                  DialogToolTip.SetToolTip(von_oben_RadioButton, AD_Texte.KlangDlg_Texte[userlang, 10, 1]);

                  von_links_RadioButton.Text = AD_Texte.KlangDlg_Texte[userlang, 11, 0];
                  DialogToolTip.SetToolTip(von_links_RadioButton, AD_Texte.KlangDlg_Texte[userlang, 11, 1]);

                  von_aussen_RadioButton.Text = AD_Texte.KlangDlg_Texte[userlang, 12, 0];
                  DialogToolTip.SetToolTip(von_aussen_RadioButton, AD_Texte.KlangDlg_Texte[userlang, 12, 1]);

                  von_unten_RadioButton.Text = AD_Texte.KlangDlg_Texte[userlang, 13, 0];
                  DialogToolTip.SetToolTip(von_unten_RadioButton, AD_Texte.KlangDlg_Texte[userlang, 13, 1]);

                  von_rechts_RadioButton.Text = AD_Texte.KlangDlg_Texte[userlang, 14, 0];
                  DialogToolTip.SetToolTip(von_rechts_RadioButton, AD_Texte.KlangDlg_Texte[userlang, 14, 1]);

                  von_innen_RadioButton.Text = AD_Texte.KlangDlg_Texte[userlang, 15, 0];
                  DialogToolTip.SetToolTip(von_innen_RadioButton, AD_Texte.KlangDlg_Texte[userlang, 15, 1]);

                  nur_Muster_CheckBox.Text= AD_Texte.KlangDlg_Texte[userlang, 16, 0];
                  DialogToolTip.SetToolTip(nur_Muster_CheckBox, AD_Texte.KlangDlg_Texte[userlang, 16, 1]);
                  DialogHilfe.SetHelpString(nur_Muster_CheckBox, AD_Texte.KlangDlg_Texte[helplang, 16, 2]);
                  DialogHilfe.SetShowHelp(nur_Muster_CheckBox, false);

                  Raumgroesse_GroupBox.Text = AD_Texte.KlangDlg_Texte[userlang, 17, 0];
                  DialogToolTip.SetToolTip(Raumgroesse_TextBox, AD_Texte.KlangDlg_Texte[userlang, 17, 1]);
                  DialogHilfe.SetHelpString(Raumgroesse_TextBox, AD_Texte.KlangDlg_Texte[helplang, 17, 2]);
                  DialogHilfe.SetShowHelp(Raumgroesse_TextBox, false);
               }
               // The current values are copied into the Abbr* globals only when Ablaufdialog_Init
               // is false.
               if (!CL3DGlobals.Ablaufdialog_Init)
               {
                  CL3DGlobals.AbbrClKlangtakt = CL3DGlobals.ClKlangtakt;
                  CL3DGlobals.AbbrClKlangmodus = CL3DGlobals.ClKlangmodus;
                  CL3DGlobals.AbbrMusterausgabe = CL3DGlobals.Musterausgabe;
                  CL3DGlobals.AbbrClLeerfeldpos = CL3DGlobals.ClLeerfeldpos;
                  CL3DGlobals.AbbrClKlangtiefe = CL3DGlobals.ClKlangtiefe;
               }
               KlangInit = false;
            }
         }
         catch (Exception Ex)
         {
            // Clearing KlangInit here keeps a failed init from leaving the value-changed handlers
            // disabled.
            BGlobals.BPrj.Ausnahmeprotokollierung(Ex, true);
            KlangInit = false;
         }
      }

      /// <summary>
      /// Shared click handler of both checkboxes. The sound checkbox sets no value itself but fires
      /// menu item 1 through PerformClick; the pattern checkbox stores its state in Musterausgabe.
      /// </summary>
      private void KlangDialogseite_CheckBox_Click(System.Object sender, System.EventArgs e)
      {
         try
         {
            BGlobals.BPrj.ThreadSynchroStart();
            var sd = (CheckBox)sender;
            if (sd == Klang_CheckBox) CL3DGlobals.ProgrammMenueItems[1].PerformClick();
            else if (sd == nur_Muster_CheckBox) CL3DGlobals.Musterausgabe = nur_Muster_CheckBox.Checked;
         }
         catch (Exception Ex)
         {
            System.Media.SystemSounds.Hand.Play();
            BGlobals.BPrj.Ausnahmeprotokollierung(Ex, true);
         }
         finally
         {
            BGlobals.BPrj.ThreadSynchroEnde();
         }
      }
      private void Klangtakt_TrackBar_ValueChanged(System.Object sender, System.EventArgs e)
      {
         // Returns while Klang_Init runs, so the slider position it sets is not converted back
         // into ClKlangtakt.
         if (KlangInit || CL3DGlobals.ClKlangtakt == Klangtakt_TrackBar.Value) return;
         try
         {
            BGlobals.BPrj.ThreadSynchroStart();
            CL3DGlobals.ClKlangtakt = Takt_Variable(Klangtakt_TrackBar.Value);
         }
         finally
         {
            BGlobals.BPrj.ThreadSynchroEnde();
         }
      }

      /// <summary>
      /// Linear interpolation: the hundreds digit picks the table interval and the last two digits
      /// the fraction of it, truncated by integer division. With hypothetical entries
      /// TAKTVAR_TABELLE[2]=40 and [3]=60, position 250 gives ti=2 and 40 + 50*20/100 = 50.
      /// Positions 0..999 read indices 0..10.
      /// </summary>
      private int Takt_Variable(int Sliderpos)
      {
         int ti = Sliderpos/100;
         return CL3DGlobals.TAKTVAR_TABELLE[ti] + (Sliderpos % 100) * (CL3DGlobals.TAKTVAR_TABELLE[ti + 1] - CL3DGlobals.TAKTVAR_TABELLE[ti])/100;
      }

      /// <summary>
      /// Inverse of Takt_Variable, assuming TAKTVAR_TABELLE ascends; values above entry 10 are
      /// capped there. The loop stops at the first entry not below the value, one step back gives
      /// the interval start. With the entries above, 50 stops at i=3, steps back to 2 and gives 200
      /// + 10*100/20 = 250.
      /// </summary>
      private int Takt_Sliderposition(int Taktvariable)
      {
         if (Taktvariable > CL3DGlobals.TAKTVAR_TABELLE[10]) Taktvariable = CL3DGlobals.TAKTVAR_TABELLE[10];
         int i = 0;
         while (Taktvariable > CL3DGlobals.TAKTVAR_TABELLE[i]) i++;
         if (i > 0) i--;
         // Exactly TAKTVAR_TABELLE[10] yields 900 + 100 = 1000, which Math.Min caps to the
         // trackbar maximum 999.
         return Math.Min(999, i * 100 + (Taktvariable - CL3DGlobals.TAKTVAR_TABELLE[i]) * 100 / (CL3DGlobals.TAKTVAR_TABELLE[i + 1] - CL3DGlobals.TAKTVAR_TABELLE[i]));
      }

      /// <summary>
      /// Shared handler of the six mode buttons: they are tested in a fixed order and the first
      /// checked one gives 1..6, matching the switch in Klang_Init. With none checked ClKlangmodus
      /// keeps its value.
      /// </summary>
      private void KlangmodusRadioButton_Click(System.Object sender, System.EventArgs e)
      {
         BGlobals.BPrj.ThreadSynchroStart();
         if (von_oben_RadioButton.Checked) CL3DGlobals.ClKlangmodus = 1;
         else if (von_links_RadioButton.Checked) CL3DGlobals.ClKlangmodus = 2;
         else if (von_aussen_RadioButton.Checked) CL3DGlobals.ClKlangmodus = 3;
         else if (von_unten_RadioButton.Checked) CL3DGlobals.ClKlangmodus = 4;
         else if (von_rechts_RadioButton.Checked) CL3DGlobals.ClKlangmodus = 5;
         else if (von_innen_RadioButton.Checked) CL3DGlobals.ClKlangmodus = 6;
         CL3DGlobals.ClGrafikklangInit = 6;
         BGlobals.BPrj.ThreadSynchroEnde();
      }
      /// <summary>
      /// Same pattern for values 1..5; vorne is 3, hinten 4 and Zufall 5, as in Klang_Init's
      /// switch.
      /// </summary>
      private void LeerfeldposRadioButton_Click(System.Object sender, System.EventArgs e)
      {
         BGlobals.BPrj.ThreadSynchroStart();
         if (LFP_Halten_RadioButton.Checked) CL3DGlobals.ClLeerfeldpos = 1;
         else if (LFP_Mitte_RadioButton.Checked) CL3DGlobals.ClLeerfeldpos = 2;
         else if (LFP_vorne_RadioButton.Checked) CL3DGlobals.ClLeerfeldpos = 3;
         else if (LFP_hinten_RadioButton.Checked) CL3DGlobals.ClLeerfeldpos = 4;
         else if (LFP_Zufall_RadioButton.Checked) CL3DGlobals.ClLeerfeldpos = 5;
         BGlobals.BPrj.ThreadSynchroEnde();
      }
      /// <summary>
      /// Non-numeric or overflowing text makes Convert.ToInt32 throw, and a negative number throws
      /// on purpose, so every rejected input reaches the catch, which beeps and restores the old
      /// value in both the global and the text box.
      /// </summary>
      private void Raumgroesse_TextBox_LostFocus(object sender, EventArgs e)
      {
         int alt = CL3DGlobals.ClKlangtiefe;
         try
         {
            BGlobals.BPrj.ThreadSynchroStart();
            CL3DGlobals.ClKlangtiefe = Convert.ToInt32(Raumgroesse_TextBox.Text);
            if (CL3DGlobals.ClKlangtiefe < 0) throw new System.NotSupportedException();
            // The global is set before ScrollBar.Value, so the ValueChanged this raises finds them
            // equal and returns. At or above Maximum the scrollbar goes to Maximum - 1; if that
            // moves it, the ValueChanged handler also sets ClKlangtiefe and the text to Maximum -
            // 1, e.g. 500 with Maximum 100 ends as 99.
            if (CL3DGlobals.ClKlangtiefe < Raumgroesse_ScrollBar.Maximum)
            {
               Raumgroesse_ScrollBar.Value = CL3DGlobals.ClKlangtiefe;
            }
            else
            {
               Raumgroesse_ScrollBar.Value = Raumgroesse_ScrollBar.Maximum - 1;
            }
            CL3DGlobals.ClGrafikklangInit = 3;
         }
         catch
         {
            System.Media.SystemSounds.Hand.Play();
            CL3DGlobals.ClKlangtiefe = alt;
            Raumgroesse_TextBox.Text = alt.ToString();
         }
         finally
         {
            BGlobals.BPrj.ThreadSynchroEnde();
         }
      }
      /// <summary>
      /// Skipped during Klang_Init and when the global already matches, which also ends the
      /// re-entry caused by setting Value below.
      /// </summary>
      private void Raumgroesse_ScrollBar_ValueChanged(object sender, EventArgs e)
      {
         if (KlangInit || CL3DGlobals.ClKlangtiefe == Raumgroesse_ScrollBar.Value) return;
         try
         {
            BGlobals.BPrj.ThreadSynchroStart();
            CL3DGlobals.ClKlangtiefe = Raumgroesse_ScrollBar.Value;
            // Out-of-range values wrap around: below 0 becomes Maximum - 1, Maximum or more
            // becomes 0.
            if (CL3DGlobals.ClKlangtiefe < 0) { CL3DGlobals.ClKlangtiefe = Raumgroesse_ScrollBar.Maximum - 1; }
            else if (CL3DGlobals.ClKlangtiefe >= Raumgroesse_ScrollBar.Maximum) { CL3DGlobals.ClKlangtiefe = 0; }
            Raumgroesse_TextBox.Text = CL3DGlobals.ClKlangtiefe.ToString();
            // Writing the wrapped value back raises ValueChanged at most once more, and that call
            // returns because the global now equals Value.
            Raumgroesse_ScrollBar.Value = CL3DGlobals.ClKlangtiefe;
            CL3DGlobals.ClGrafikklangInit = 3;
         }
         finally
         {
            BGlobals.BPrj.ThreadSynchroEnde();
         }
      }
   }
}
