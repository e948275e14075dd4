/*
 * Fills the sounds page of ABLAUF_DIALOG from CL3DGlobals. Sounds_Init re-posts itself to the UI
 * thread when needed. It keeps SoundsInit true while it sets controls and clears it on success and
 * on failure. ClSounds is a bit mask whose bits 0..23 drive the checkboxes Sound_1 to Sound_24,
 * and the test version cuts it down to the first four. Localized texts come from
 * AD_Texte.SoundsDlg_Texte, and when Ablaufdialog_Init is false the mask is copied to AbbrClSounds
 * at the end.
 */
using System;
using System.Windows.Forms;

namespace CL3D
{
    public partial class ABLAUF_DIALOG : System.Windows.Forms.Form
    {
        /// <summary>
        /// Kontrollen_Init loads control states from the globals and Text_Init loads captions and
        /// tooltips; the delegate call passes both flags through unchanged.
        /// </summary>
        public void Sounds_Init(bool Kontrollen_Init, bool Text_Init)
        {
            try
            {
                // From a non-UI thread the call is posted with BeginInvoke and runs later, so this
                // call returns before any control has changed.
                if (this.InvokeRequired)
                {
                    DialogDelegate Dldlg = new DialogDelegate(Sounds_Init);
                    BeginInvoke(Dldlg, new object[] { Kontrollen_Init, Text_Init });
                }
                else
                {
                    SoundsInit = true;
                    // The test version disables themes 2..4, sounds 5..24 and the save and load
                    // buttons. It also brings ClKlangthema and ClSounds in line before the
                    // controls are filled, so they cannot show a setting the user could not change
                    // back.
                    if (BGlobals.TESTVERSION)
                    {
                        Klangthema_2_RadioButton.Enabled = Klangthema_3_RadioButton.Enabled = Klangthema_4_RadioButton.Enabled = false;
                        CL3DGlobals.ClKlangthema = 1;

                        Sound_5_CheckBox.Enabled = Sound_6_CheckBox.Enabled = Sound_7_CheckBox.Enabled = false;
                        Sound_8_CheckBox.Enabled = Sound_9_CheckBox.Enabled = Sound_10_CheckBox.Enabled = false;
                        Sound_11_CheckBox.Enabled = Sound_12_CheckBox.Enabled = Sound_13_CheckBox.Enabled = false;
                        Sound_14_CheckBox.Enabled = Sound_15_CheckBox.Enabled = Sound_16_CheckBox.Enabled = false;
                        Sound_17_CheckBox.Enabled = Sound_18_CheckBox.Enabled = Sound_19_CheckBox.Enabled = false;
                        Sound_20_CheckBox.Enabled = Sound_21_CheckBox.Enabled = Sound_22_CheckBox.Enabled = false;
                        Sound_23_CheckBox.Enabled = Sound_24_CheckBox.Enabled = false;

                        // 0xF keeps bits 0..3, the flags of sounds 1..4; for example 0x35 becomes
                        // 0x5.
                        CL3DGlobals.ClSounds &= 0xF;

                        Klang_Speichern_Button.Enabled = Klang_Laden_Button.Enabled = false;
                    }

                    if (Kontrollen_Init)
                    {
                        // Bit n-1 of ClSounds sets checkbox n: with ClSounds = 0x5 only sounds 1
                        // and 3 are checked. Bits above 23 have no checkbox.
                        Sound_1_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00000001) != 0;
                        Sound_2_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00000002) != 0;
                        Sound_3_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00000004) != 0;
                        Sound_4_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00000008) != 0;
                        Sound_5_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00000010) != 0;
                        Sound_6_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00000020) != 0;
                        Sound_7_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00000040) != 0;
                        Sound_8_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00000080) != 0;
                        Sound_9_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00000100) != 0;
                        Sound_10_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00000200) != 0;
                        Sound_11_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00000400) != 0;
                        Sound_12_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00000800) != 0;
                        Sound_13_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00001000) != 0;
                        Sound_14_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00002000) != 0;
                        Sound_15_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00004000) != 0;
                        Sound_16_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00008000) != 0;
                        Sound_17_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00010000) != 0;
                        Sound_18_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00020000) != 0;
                        Sound_19_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00040000) != 0;
                        Sound_20_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00080000) != 0;
                        Sound_21_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00100000) != 0;
                        Sound_22_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00200000) != 0;
                        Sound_23_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00400000) != 0;
                        Sound_24_CheckBox.Checked = (CL3DGlobals.ClSounds & 0x00800000) != 0;

                        // The focus number is reset to 1. The volume slider covers -99..0 and
                        // shows entry 0 of ClSoundsLautstaerke through Lautstaerke_Sliderposition.
                        CL3DGlobals.ClSoundsFocusNr = 1;
                        Lautstaerke_TrackBar.SetRange(-99, 0);
                        Lautstaerke_TrackBar.TickFrequency = -10;
                        Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CL3DGlobals.ClSoundsLautstaerke[0]);
                        // A theme outside 1..4 matches no case and leaves the radio buttons
                        // unchanged.
                        switch (CL3DGlobals.ClKlangthema)
                        {
                            case 1: Klangthema_1_RadioButton.Checked = true; break;
                            case 2: Klangthema_2_RadioButton.Checked = true; break;
                            case 3: Klangthema_3_RadioButton.Checked = true; break;
                            case 4: Klangthema_4_RadioButton.Checked = true; break;
                        }
                    }
                    if (Text_Init)
                    {
                        // SoundsDlg_Texte is indexed [language, row, column]: column 0 is the
                        // caption, 1 the tooltip and 2 the help string, the last read with
                        // helplang.
                        Sounds_GroupBox.Text = AD_Texte.SoundsDlg_Texte[userlang, 0, 0];
                        DialogToolTip.SetToolTip(Sounds_GroupBox, AD_Texte.SoundsDlg_Texte[userlang, 0, 1]);

                        // The loop visits each number once and the switch picks its checkbox.
                        // Sounds 1..8 get the row 1 prefix followed directly by the number, and
                        // sound 9 gets the prefix, a space and the number. Sounds 10..24 show only
                        // their number.
                        for (int Absch = 1; Absch <= 24; Absch++)
                            switch (Absch)
                            {
                                case 1: Sound_1_CheckBox.Text = AD_Texte.SoundsDlg_Texte[userlang, 1, 0] + Absch.ToString(); break;
                                case 2: Sound_2_CheckBox.Text = AD_Texte.SoundsDlg_Texte[userlang, 1, 0] + Absch.ToString(); break;
                                case 3: Sound_3_CheckBox.Text = AD_Texte.SoundsDlg_Texte[userlang, 1, 0] + Absch.ToString(); break;
                                case 4: Sound_4_CheckBox.Text = AD_Texte.SoundsDlg_Texte[userlang, 1, 0] + Absch.ToString(); break;
                                case 5: Sound_5_CheckBox.Text = AD_Texte.SoundsDlg_Texte[userlang, 1, 0] + Absch.ToString(); break;
                                case 6: Sound_6_CheckBox.Text = AD_Texte.SoundsDlg_Texte[userlang, 1, 0] + Absch.ToString(); break;
                                case 7: Sound_7_CheckBox.Text = AD_Texte.SoundsDlg_Texte[userlang, 1, 0] + Absch.ToString(); break;
                                case 8: Sound_8_CheckBox.Text = AD_Texte.SoundsDlg_Texte[userlang, 1, 0] + Absch.ToString(); break;
                                case 9: Sound_9_CheckBox.Text = AD_Texte.SoundsDlg_Texte[userlang, 1, 0] + " " + Absch.ToString(); break;
                                case 10: Sound_10_CheckBox.Text = Absch.ToString(); break;
                                case 11: Sound_11_CheckBox.Text = Absch.ToString(); break;
                                case 12: Sound_12_CheckBox.Text = Absch.ToString(); break;
                                case 13: Sound_13_CheckBox.Text = Absch.ToString(); break;
                                case 14: Sound_14_CheckBox.Text = Absch.ToString(); break;
                                case 15: Sound_15_CheckBox.Text = Absch.ToString(); break;
                                case 16: Sound_16_CheckBox.Text = Absch.ToString(); break;
                                case 17: Sound_17_CheckBox.Text = Absch.ToString(); break;
                                case 18: Sound_18_CheckBox.Text = Absch.ToString(); break;
                                case 19: Sound_19_CheckBox.Text = Absch.ToString(); break;
                                case 20: Sound_20_CheckBox.Text = Absch.ToString(); break;
                                case 21: Sound_21_CheckBox.Text = Absch.ToString(); break;
                                case 22: Sound_22_CheckBox.Text = Absch.ToString(); break;
                                case 23: Sound_23_CheckBox.Text = Absch.ToString(); break;
                                case 24: Sound_24_CheckBox.Text = Absch.ToString(); break;
                            }
                        Lautstaerke_GroupBox.Text = AD_Texte.SoundsDlg_Texte[userlang, 2, 0];
                        DialogToolTip.SetToolTip(Lautstaerke_GroupBox, AD_Texte.SoundsDlg_Texte[userlang, 2, 1]);
                        // Group and trackbar share the row 2 tooltip; only the trackbar gets a
                        // help string, and SetShowHelp(false) keeps help display off.
                        DialogToolTip.SetToolTip(Lautstaerke_TrackBar, AD_Texte.SoundsDlg_Texte[userlang, 2, 1]);
                        DialogHilfe.SetHelpString(Lautstaerke_TrackBar, AD_Texte.SoundsDlg_Texte[helplang, 2, 2]);
                        DialogHilfe.SetShowHelp(Lautstaerke_TrackBar, false);
                        Klangthema_GroupBox.Text = AD_Texte.SoundsDlg_Texte[userlang, 3, 0];
                        DialogToolTip.SetToolTip(Klangthema_GroupBox, AD_Texte.SoundsDlg_Texte[userlang, 3, 1]);
                        // Each theme button takes its caption from rows 4..7 but the tooltip of
                        // the theme group, row 3.
                        Klangthema_1_RadioButton.Text = AD_Texte.SoundsDlg_Texte[userlang, 4, 0];
                        DialogToolTip.SetToolTip(Klangthema_1_RadioButton, AD_Texte.SoundsDlg_Texte[userlang, 3, 1]);
                        Klangthema_2_RadioButton.Text = AD_Texte.SoundsDlg_Texte[userlang, 5, 0];
                        DialogToolTip.SetToolTip(Klangthema_2_RadioButton, AD_Texte.SoundsDlg_Texte[userlang, 3, 1]);
                        Klangthema_3_RadioButton.Text = AD_Texte.SoundsDlg_Texte[userlang, 6, 0];
                        DialogToolTip.SetToolTip(Klangthema_3_RadioButton, AD_Texte.SoundsDlg_Texte[userlang, 3, 1]);
                        Klangthema_4_RadioButton.Text = AD_Texte.SoundsDlg_Texte[userlang, 7, 0];
                        DialogToolTip.SetToolTip(Klangthema_4_RadioButton, AD_Texte.SoundsDlg_Texte[userlang, 3, 1]);
                        // The save and load buttons use rows 8 and 9 and, unlike the sound
                        // checkboxes, also get help strings.
                        Klang_Speichern_Button.Text = AD_Texte.SoundsDlg_Texte[userlang, 8, 0];
                        DialogToolTip.SetToolTip(Klang_Speichern_Button, AD_Texte.SoundsDlg_Texte[userlang, 8, 1]);
                        DialogHilfe.SetHelpString(Klang_Speichern_Button, AD_Texte.SoundsDlg_Texte[helplang, 8, 2]);
                        DialogHilfe.SetShowHelp(Klang_Speichern_Button, false);
                        Klang_Laden_Button.Text = AD_Texte.SoundsDlg_Texte[userlang, 9, 0];
                        DialogToolTip.SetToolTip(Klang_Laden_Button, AD_Texte.SoundsDlg_Texte[userlang, 9, 1]);
                        DialogHilfe.SetHelpString(Klang_Laden_Button, AD_Texte.SoundsDlg_Texte[helplang, 9, 2]);
                        DialogHilfe.SetShowHelp(Klang_Laden_Button, false);
                    }
                    // Taken after any test-version masking, so AbbrClSounds holds the masked
                    // value.
                    if (!CL3DGlobals.Ablaufdialog_Init) CL3DGlobals.AbbrClSounds = CL3DGlobals.ClSounds;
                    SoundsInit = false;
                }
            }
            catch (Exception Ex)
            {
                // Clearing SoundsInit here keeps a failed init from leaving the flag set.
                BGlobals.BPrj.Ausnahmeprotokollierung(Ex, true);
                SoundsInit = false;
            }
        }
    }
}
