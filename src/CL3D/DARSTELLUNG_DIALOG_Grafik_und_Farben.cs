/*
 * Event handlers for the graphics and colours pages of the display dialog, which copy control
 * values into the shared static settings on CL3DGlobals. Almost every handler runs between
 * BGlobals.BPrj.ThreadSynchroStart and ThreadSynchroEnde, and most set Ausgabezwang after a
 * change. The cell diameter comes from lookup tables in CLIFE3D_GLOBALS, either the DEZI set or
 * the EINF set. One stored index keeps the text box, the scroll bar and Zellen_d/ZPGr in step. The
 * GrafikInit and FarbenInit flags make the scroll bar and list handlers return early while code
 * sets those controls itself.
 */
using System;
using System.IO;
using System.Media;
using System.Drawing;
using System.Windows.Forms;

namespace CL3D
{
    public partial class DARSTELLUNG_DIALOG : Form
    {
        #region GrafikDialog

        /// <summary>
        /// Parses the typed diameter and checks it against Z_d_EditMin..Z_d_EditMax. It then snaps
        /// the value up to the first table entry that is not smaller. A parse error or an
        /// out-of-range value goes to the catch block, which beeps and puts back the text for the
        /// stored index; in that case no setting changes.
        /// </summary>
        private void Zellendurchmesser_TextBox_LostFocus(object sender, EventArgs e)
        {
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                float Nax = Convert.ToSingle(Zellendurchmesser_TextBox.Text);
                // The exception is only a jump to the catch block, so a bad range is handled like
                // bad input.
                if (Nax < CL3DGlobals.Z_d_EditMin || Nax > CL3DGlobals.Z_d_EditMax) throw new NotSupportedException();
                int z = 0;
                if (CL3DGlobals.Dezimaler_Z_d)
                {
                    do
                    {
                        // The search stops at the first EDITANZ_DEZI entry >= Nax. If no entry is
                        // that large, z ends at 66, the last index, which also matches the scroll
                        // bar Maximum set for this table.
                        if (!(CLIFE3D_GLOBALS.EDITANZ_DEZI[z] < Nax)) break;
                        z++;
                    }
                    while (z < 66);

                    // The three DEZI tables are parallel: one index selects the internal diameter,
                    // the ZPGr value and the number shown to the user.
                    CL3DGlobals.Zellen_d = CLIFE3D_GLOBALS.Z_D_DEZI[z]; CL3DGlobals.ZPGr = CLIFE3D_GLOBALS.ZPGR_DEZI[z];
                    CL3DGlobals.Z_d_Dezi_Index = z;
                    // If the input was between two entries, for example 1.7 with neighbours 1.5
                    // and 2, the text is changed to 2 and an asterisk sound warns the user.
                    if (CLIFE3D_GLOBALS.EDITANZ_DEZI[z] != Nax) { SystemSounds.Asterisk.Play(); Zellendurchmesser_TextBox.Text = CLIFE3D_GLOBALS.EDITANZ_DEZI[CL3DGlobals.Z_d_Dezi_Index].ToString(); }
                    // This handler does not set Ausgabezwang itself. When the index really
                    // changes, the scroll bar ValueChanged handler runs and also recomputes
                    // ClHalbe2 and sets Ausgabezwang.
                    Zellendurchmesser_ScrollBar.Value = CL3DGlobals.Z_d_Dezi_Index;
                }
                else
                {
                    do
                    {
                        // Same upward search over the EINF table, whose last index is 39.
                        if (!(CLIFE3D_GLOBALS.EDITANZ_EINF[z] < Nax)) break;
                        z++;
                    }
                    while (z < 39);

                    CL3DGlobals.Zellen_d = CLIFE3D_GLOBALS.Z_D_EINF[z]; CL3DGlobals.ZPGr = CLIFE3D_GLOBALS.ZPGR_EINF[z];
                    CL3DGlobals.Z_d_Einf_Index = z;
                    if (CLIFE3D_GLOBALS.EDITANZ_EINF[z] != Nax) { SystemSounds.Asterisk.Play(); Zellendurchmesser_TextBox.Text = CLIFE3D_GLOBALS.EDITANZ_EINF[CL3DGlobals.Z_d_Einf_Index].ToString(); }
                    Zellendurchmesser_ScrollBar.Value = CL3DGlobals.Z_d_Einf_Index;
                }
            }
            catch
            {
                SystemSounds.Hand.Play();
                if (CL3DGlobals.Dezimaler_Z_d) Zellendurchmesser_TextBox.Text = CLIFE3D_GLOBALS.EDITANZ_DEZI[CL3DGlobals.Z_d_Dezi_Index].ToString();
                else Zellendurchmesser_TextBox.Text = CLIFE3D_GLOBALS.EDITANZ_EINF[CL3DGlobals.Z_d_Einf_Index].ToString();

            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }
        /// <summary>
        /// Applies the scroll bar position directly as the table index, then updates the text box
        /// and derives ClHalbe2 from the GDI+ client width.
        /// </summary>
        private void Zellendurchmesser_ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // GrafikDialogseite_CheckBox_Click sets GrafikInit while it changes Minimum, Maximum
            // and Value, so those changes are not applied twice.
            if (GrafikInit == true) return;
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                int AusIndex = Zellendurchmesser_ScrollBar.Value;
                if (CL3DGlobals.Dezimaler_Z_d)
                {
                    CL3DGlobals.Zellen_d = CLIFE3D_GLOBALS.Z_D_DEZI[AusIndex];
                    CL3DGlobals.ZPGr = CLIFE3D_GLOBALS.ZPGR_DEZI[AusIndex];
                    CL3DGlobals.Z_d_Dezi_Index = AusIndex;
                    Zellendurchmesser_TextBox.Text = CLIFE3D_GLOBALS.EDITANZ_DEZI[CL3DGlobals.Z_d_Dezi_Index].ToString();
                }
                else
                {
                    CL3DGlobals.Zellen_d = CLIFE3D_GLOBALS.Z_D_EINF[AusIndex];
                    CL3DGlobals.ZPGr = CLIFE3D_GLOBALS.ZPGR_EINF[AusIndex];
                    CL3DGlobals.Z_d_Einf_Index = AusIndex;
                    Zellendurchmesser_TextBox.Text = CLIFE3D_GLOBALS.EDITANZ_EINF[CL3DGlobals.Z_d_Einf_Index].ToString();
                }
                // For ZPGr >= 0, half the width is rounded down to a multiple of ZPGr and one more
                // ZPGr is added. Example: width 801 gives 400; with ZPGr 6, 400 % 6 = 4, so 396 +
                // 6 = 402. A negative ZPGr just gives half the width plus 1.
                if (CL3DGlobals.ZPGr < 0) CL3DGlobals.ClHalbe2 = BGlobals.GDIPlusClientSize.Width / 2 + 1;
                else CL3DGlobals.ClHalbe2 = BGlobals.GDIPlusClientSize.Width / 2 - BGlobals.GDIPlusClientSize.Width / 2 % CL3DGlobals.ZPGr + CL3DGlobals.ZPGr;
                // Setting Checked in code does not raise the Click handler, so ZPGrvar is also
                // cleared by hand on the next line.
                variabel_CheckBox.Checked = false;
                CL3DGlobals.ZPGrvar = false;
                CL3DGlobals.Ausgabezwang = true;
            }
            catch (Exception DARand)
            {
                SystemSounds.Hand.Play();
                BGlobals.BPrj.Ausnahmeprotokollierung(DARand, true);
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }
        /// <summary>
        /// Shared Click handler. The variabel box only toggles ZPGrvar. The kleiner_eins and
        /// dezimal boxes store both flags, call Zellen_d_Array_Index(0) and then rebuild the scroll
        /// bar range and text for the selected table.
        /// </summary>
        private void GrafikDialogseite_CheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                if (sender == variabel_CheckBox)
                {
                    CL3DGlobals.ZPGrvar = variabel_CheckBox.Checked;
                    CL3DGlobals.Ausgabezwang = true;
                }
                else if (sender == kleiner_eins_CheckBox || sender == dezimal_CheckBox)
                {
                    CL3DGlobals.ZPGrkleiner1 = kleiner_eins_CheckBox.Checked;
                    CL3DGlobals.Dezimaler_Z_d = dezimal_CheckBox.Checked;
                    CL3DGlobals.Color3DLIFE.CL3DProcs.Zellen_d_Array_Index(0);
                    CL3DGlobals.Ausgabezwang = true;
                    int z = 0;
                    // When values below 1 are allowed the scroll bar starts at 0. Otherwise it
                    // starts at the first index whose shown value is >= 1; if the first two
                    // entries are below 1, Minimum becomes 2.
                    if (CL3DGlobals.ZPGrkleiner1 == true) Zellendurchmesser_ScrollBar.Minimum = 0;
                    else if (CL3DGlobals.Dezimaler_Z_d)
                    {
                        do { if (CLIFE3D_GLOBALS.EDITANZ_DEZI[z] >= 1F) break; z++; }
                        while (z < 66); Zellendurchmesser_ScrollBar.Minimum = z;
                    }
                    else
                    {
                        do { if (CLIFE3D_GLOBALS.EDITANZ_EINF[z] >= 1F) break; z++; }
                        while (z < 39); Zellendurchmesser_ScrollBar.Minimum = z;
                    }
                    // With GrafikInit set, the Value assignments below do not trigger the
                    // ValueChanged logic. That logic would reset ZPGrvar and recompute ClHalbe2.
                    GrafikInit = true;
                    if (CL3DGlobals.Dezimaler_Z_d)
                    {
                        // 66 and 39 are the same last indices used by the search loops in the
                        // LostFocus handler.
                        Zellendurchmesser_ScrollBar.Maximum = 66;
                        Zellendurchmesser_ScrollBar.Value = CL3DGlobals.Z_d_Dezi_Index;
                        Zellendurchmesser_TextBox.Text = CLIFE3D_GLOBALS.EDITANZ_DEZI[CL3DGlobals.Z_d_Dezi_Index].ToString(); Zellendurchmesser_TextBox.MaxLength = 5;
                    }
                    else
                    {
                        Zellendurchmesser_ScrollBar.Maximum = 39;
                        Zellendurchmesser_ScrollBar.Value = CL3DGlobals.Z_d_Einf_Index;
                        Zellendurchmesser_TextBox.Text = CLIFE3D_GLOBALS.EDITANZ_EINF[CL3DGlobals.Z_d_Einf_Index].ToString(); Zellendurchmesser_TextBox.MaxLength = 5;
                    }
                    // Reset here so later user scrolling is handled again.
                    GrafikInit = false;
                }
            }
            catch (Exception DARand)
            {
                SystemSounds.Hand.Play();
                BGlobals.BPrj.Ausnahmeprotokollierung(DARand, true);
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        /// <summary>
        /// Fills the palette list with nine fixed localized entries (text rows 11 to 19, list
        /// indices 0 to 8). Then, unless TESTVERSION is set, it adds every *.pal file from the
        /// Paletten_Grafikliste subfolder of the program folder. Errors are only logged.
        /// </summary>
        private void Paletten_ListBox_Init()
        {
            try
            {
                DirectoryInfo PalDiri = new DirectoryInfo(CL3DGlobals.ProgOrdnerpfad + "\\Paletten_Grafikliste");
                int i; int OrdnerPalAnz = 8; Paletten_ListBox.Items.Clear();
                for (i = 11; i <= 19; i++)
                    Paletten_ListBox.Items.Add(DD_Texte.GrafikDlg_Texte[userlang,i,0]);
                if (PalDiri.Exists)
                {
                    if (BGlobals.TESTVERSION == false)
                    {
                        FileInfo[] Paletten_Files = PalDiri.GetFiles("*.pal"); OrdnerPalAnz = Paletten_Files.GetLength(0);
                        for (int z = 0; z < OrdnerPalAnz; z++)
                            Paletten_ListBox.Items.Add(Paletten_Files[z]);
                    }
                }
                // A stored index beyond the ZPal_Palettenordner count plus 8 falls back to entry
                // 2. For example, with 3 folder entries the limit is 11, so index 12 becomes 2.
                // When ZPal_Palettenordner is null, no check is made.
                if (CL3DGlobals.ZPal_Palettenordner != null)
                    if (CL3DGlobals.PalettenListenIndex > CL3DGlobals.ZPal_Palettenordner.GetLength(0) + 8) CL3DGlobals.PalettenListenIndex = 2;
                // This assignment raises SelectedIndexChanged unless GrafikInit is already set. An
                // index past the list's end throws, and the exception is logged.
                Paletten_ListBox.SelectedIndex = CL3DGlobals.PalettenListenIndex;
            }
            catch (Exception PALLEredit)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(PALLEredit, true);
            }
        }
        /// <summary>
        /// Stores the chosen list index and sets the colour steps. Entries 0 to 3 use a fixed step
        /// of 12 on each channel and no single base colour. Other entries take their steps from the
        /// current ZellenPal through Palettenwerte.
        /// </summary>
        private void Paletten_ListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GrafikInit == true) return;

            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                CL3DGlobals.PalettenListenIndex = Paletten_ListBox.SelectedIndex;
                if (CL3DGlobals.PalettenListenIndex < 4)
                {
                    CL3DGlobals.Farbschrw_rot = CL3DGlobals.Farbschrw_gruen = CL3DGlobals.Farbschrw_blau = 12;
                    CL3DGlobals.eine_Grundfarbe = false;
                    CL3DGlobals.Grundfarben_fortlaufend = false;
                }
                else
                {
                    Palettenwerte(CL3DGlobals.ZellenPal, ref CL3DGlobals.eine_Grundfarbe, ref CL3DGlobals.Farbschrw_rot, ref CL3DGlobals.Farbschrw_gruen, ref CL3DGlobals.Farbschrw_blau);
                    CL3DGlobals.Grundfarben_fortlaufend = false;
                }
                // Title and file name are emptied first. Only entries after the nine fixed ones
                // (index 9 and up) are palette files, and for those the item text is stored as
                // both title and file name.
                CL3DGlobals.Pal_Dateititel.Remove(0, CL3DGlobals.Pal_Dateititel.Length);
                CL3DGlobals.Pal_Dateiname.Remove(0, CL3DGlobals.Pal_Dateiname.Length);
                if (CL3DGlobals.PalettenListenIndex > 8)
                {
                    CL3DGlobals.Pal_Dateititel.Insert(0, Paletten_ListBox.Items[CL3DGlobals.PalettenListenIndex].ToString());
                    CL3DGlobals.Pal_Dateiname.Insert(0, CL3DGlobals.Pal_Dateititel.ToString());
                }
                CL3DGlobals.Ausgabezwang = true;
            }
            catch (Exception n)
            {
                SystemSounds.Hand.Play();
                BGlobals.BPrj.Ausnahmeprotokollierung(n, true);
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }
        /// <summary>
        /// Derives per-channel colour steps from palette entries 3 and 4, and tests entries 18 and
        /// 19 to set eine_Grundfarbe. ZellenPal must therefore have at least 20 colours.
        /// </summary>
        private void Palettenwerte(Color[] ZellenPal, ref bool eine_Grundfarbe, ref int Farbschrw_rot, ref int Farbschrw_gruen, ref int Farbschrw_blau)
        {
            Color Farbe = ZellenPal[3];
            byte rot1 = Farbe.R, gruen1 = Farbe.G, blau1 = Farbe.B;
            Farbe = ZellenPal[4];
            byte rot2 = Farbe.R, gruen2 = Farbe.G, blau2 = Farbe.B;
            // The bytes are promoted to int, so the difference can be negative. Each step is
            // clamped to ±17; for example, red 100 then 130 gives 30, stored as 17, and green 50
            // then 40 gives -10.
            Farbschrw_rot = rot2 - rot1;
            if (Math.Abs(Farbschrw_rot) > 17) Farbschrw_rot = Farbschrw_rot < 0 ? -17 : 17;
            Farbschrw_gruen = gruen2 - gruen1;
            if (Math.Abs(Farbschrw_gruen) > 17) Farbschrw_gruen = Farbschrw_gruen < 0 ? -17 : 17;
            Farbschrw_blau = blau2 - blau1;
            if (Math.Abs(Farbschrw_blau) > 17) Farbschrw_blau = Farbschrw_blau < 0 ? -17 : 17;
            Farbe = ZellenPal[18];
            rot1 = Farbe.R; gruen1 = Farbe.G; blau1 = Farbe.B;
            Farbe = ZellenPal[19];
            rot2 = Farbe.R; gruen2 = Farbe.G; blau2 = Farbe.B;
            // True only if, on every channel, entry 19 differs from entry 18 by exactly plus or
            // minus that channel's step. Example: red step 17 with values 200 and 183 matches. A
            // channel whose real difference was clamped can never match.
            eine_Grundfarbe = (rot1 + Farbschrw_rot == rot2 || rot1 - Farbschrw_rot == rot2)
                && (gruen1 + Farbschrw_gruen == gruen2 || gruen1 - Farbschrw_gruen == gruen2)
                && (blau1 + Farbschrw_blau == blau2 || blau1 - Farbschrw_blau == blau2);
        }
        #endregion

        #region FarbenDialog

        /// <summary>
        /// Fills the colours page. A call from another thread is re-posted with BeginInvoke and
        /// returns at once, so the work runs later on the UI thread. Kontrollen_Init copies
        /// settings into controls and Text_Init loads localized texts. FarbenInit is set meanwhile
        /// so the scroll bar handlers ignore the changes.
        /// </summary>
        public void Farben_Init(bool Kontrollen_Init, bool Text_Init)
        {
            try
            {
                if (InvokeRequired)
                {
                    DialogDelegate d = Farben_Init;
                    BeginInvoke(d, Kontrollen_Init,Text_Init);
                    return;
                }
                FarbenInit = true;
                // This is done before the controls are filled, so in the test version the
                // true-colour box always shows as unchecked.
                if (BGlobals.TESTVERSION == true) { wahre_Farben_CheckBox.Enabled = false; CL3DGlobals.Farbmischung = 0; }
                if (Kontrollen_Init == true)
                {
                    // 403 selects cell age and 404 selects generation; any other value leaves both
                    // radio buttons as they were.
                    switch (CL3DGlobals.Farbmodus)
                    { case 403: Zellenalter_RadioButton.Checked = true; break; case 404: Generation_RadioButton.Checked = true; break; }
                    Farbanzahl_TextBox.Text = CL3DGlobals.Farbanzahl.ToString();
                    Farbwechsel_TextBox.Text = CL3DGlobals.Farbwechsel.ToString();
                    // Values outside 1..256 (or 1..32 for the change rate) put the scroll bar at
                    // its top value, but the text box still shows the raw setting.
                    if (CL3DGlobals.Farbanzahl <= 256 && CL3DGlobals.Farbanzahl > 0) Farbanzahl_ScrollBar.Value = CL3DGlobals.Farbanzahl; else Farbanzahl_ScrollBar.Value = 256;
                    if (CL3DGlobals.Farbwechsel <= 32 && CL3DGlobals.Farbwechsel > 0) Farbwechsel_ScrollBar.Value = CL3DGlobals.Farbwechsel; else Farbwechsel_ScrollBar.Value = 32;
                    wahre_Farben_CheckBox.Checked = CL3DGlobals.Farbmischung != 0;
                    bunte_Formen_CheckBox.Checked = CL3DGlobals.bunte_Generationen;
                }
                if (Text_Init == true)
                {
                    Farbenmodus_GroupBox.Text = DD_Texte.FarbenDlg_Texte[userlang, 0, 0];
                    DialogToolTip.SetToolTip(Farbenmodus_GroupBox, DD_Texte.FarbenDlg_Texte[userlang, 0, 1]);
                    Zellenalter_RadioButton.Text = DD_Texte.FarbenDlg_Texte[userlang, 1, 0];
                    DialogToolTip.SetToolTip(Zellenalter_RadioButton, DD_Texte.FarbenDlg_Texte[userlang, 1, 1]);
                    Generation_RadioButton.Text = DD_Texte.FarbenDlg_Texte[userlang, 2, 0];
                    DialogToolTip.SetToolTip(Generation_RadioButton, DD_Texte.FarbenDlg_Texte[userlang, 2, 1]);
                    Farbanzahl_GroupBox.Text = DD_Texte.FarbenDlg_Texte[userlang, 3, 0];
                    DialogToolTip.SetToolTip(Farbanzahl_GroupBox, DD_Texte.FarbenDlg_Texte[userlang, 3, 1]);
                    DialogToolTip.SetToolTip(Farbanzahl_TextBox, DD_Texte.FarbenDlg_Texte[userlang, 3, 1]);
                    // A help string is registered, but SetShowHelp(false) turns off help display
                    // for this control; the same applies to the other help strings below.
                    DialogHilfe.SetHelpString(Farbanzahl_GroupBox, DD_Texte.FarbenDlg_Texte[helplang, 3, 2]); DialogHilfe.SetShowHelp(Farbanzahl_GroupBox, false);
                    Farbwechsel_GroupBox.Text = DD_Texte.FarbenDlg_Texte[userlang, 4, 0];
                    DialogToolTip.SetToolTip(Farbwechsel_GroupBox, DD_Texte.FarbenDlg_Texte[userlang, 4, 1]);
                    DialogToolTip.SetToolTip(Farbwechsel_TextBox, DD_Texte.FarbenDlg_Texte[userlang, 4, 1]);
                    DialogHilfe.SetHelpString(Farbwechsel_GroupBox, DD_Texte.FarbenDlg_Texte[helplang, 4, 2]); DialogHilfe.SetShowHelp(Farbwechsel_GroupBox, false);
                    wahre_Farben_CheckBox.Text = DD_Texte.FarbenDlg_Texte[userlang, 5, 0];
                    DialogToolTip.SetToolTip(wahre_Farben_CheckBox, DD_Texte.FarbenDlg_Texte[userlang, 5, 1]);
                    DialogHilfe.SetHelpString(wahre_Farben_CheckBox, DD_Texte.FarbenDlg_Texte[helplang, 5, 2]);	DialogHilfe.SetShowHelp(wahre_Farben_CheckBox, false);
                    bunte_Formen_CheckBox.Text = DD_Texte.FarbenDlg_Texte[userlang, 6, 0];
                    DialogToolTip.SetToolTip(bunte_Formen_CheckBox, DD_Texte.FarbenDlg_Texte[userlang, 6, 1]);
                    DialogHilfe.SetHelpString(bunte_Formen_CheckBox, DD_Texte.FarbenDlg_Texte[helplang, 6, 2]); DialogHilfe.SetShowHelp(bunte_Formen_CheckBox, false);
                }
                // Before the dialog has been initialized, the five colour settings are copied into
                // the Abbr fields.
                if (CL3DGlobals.Darstellungdialog_Init == false)
                {
                    CL3DGlobals.AbbrFarbmodus = CL3DGlobals.Farbmodus;
                    CL3DGlobals.AbbrFarbwechsel = CL3DGlobals.Farbwechsel;
                    CL3DGlobals.AbbrFarbmischung = CL3DGlobals.Farbmischung;
                    CL3DGlobals.Abbrbunte_Generationen = CL3DGlobals.bunte_Generationen;
                    CL3DGlobals.AbbrFarbanzahl = CL3DGlobals.Farbanzahl;
                }
                FarbenInit = false;
            }
            catch (Exception Farb)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(Farb,true);
                // FarbenInit is cleared here too, so a failed init does not block the scroll bar
                // handlers for good.
                FarbenInit = false;
            }
            
        }
        /// <summary>
        /// Maps the checked radio button to Farbmodus (404 generation, 403 cell age). This handler
        /// does not set Ausgabezwang.
        /// </summary>
        private void FarbmodusRadioButton_Click(object sender, EventArgs e)
        {
            BGlobals.BPrj.ThreadSynchroStart();
            if (Generation_RadioButton.Checked == true) CL3DGlobals.Farbmodus = 404;
            else if (Zellenalter_RadioButton.Checked == true) CL3DGlobals.Farbmodus = 403;
            BGlobals.BPrj.ThreadSynchroEnde();
        }
        /// <summary>
        /// Parses the colour count and accepts only 1 to 256. The previous value is saved first, so
        /// the catch block can restore both the setting and the text. The scroll bar is updated
        /// under FarbenInit so its handler does not run again.
        /// </summary>
        private void Farbanzahl_TextBox_LostFocus(object sender, EventArgs e)
        {
            int AFarbenanz_i = CL3DGlobals.Farbanzahl;
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                CL3DGlobals.Farbanzahl = Convert.ToInt32(Farbanzahl_TextBox.Text);
                if (CL3DGlobals.Farbanzahl < 1 || CL3DGlobals.Farbanzahl > 256) throw new NotSupportedException();
                FarbenInit = true;
                // Values at or above the scroll bar Maximum are shown with the scroll bar at
                // Maximum.
                if (CL3DGlobals.Farbanzahl < Farbanzahl_ScrollBar.Maximum) Farbanzahl_ScrollBar.Value = CL3DGlobals.Farbanzahl;
                else Farbanzahl_ScrollBar.Value = Farbanzahl_ScrollBar.Maximum;
                // ClGrafikklangInit is set to 11, as in the scroll bar handler, whenever the
                // colour count changes.
                CL3DGlobals.ClGrafikklangInit = 11;
                CL3DGlobals.Ausgabezwang = true; FarbenInit = false;
            }
            catch
            {
                SystemSounds.Hand.Play();
                CL3DGlobals.Farbanzahl = AFarbenanz_i;
                Farbanzahl_TextBox.Text = AFarbenanz_i.ToString();
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }
        /// <summary>
        /// Returns at once while FarbenInit is set or when the value already matches. That also
        /// makes the write-back of Value further down end after one extra call.
        /// </summary>
        private void Farbanzahl_ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (FarbenInit == true || CL3DGlobals.Farbanzahl == Farbanzahl_ScrollBar.Value) return;
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                CL3DGlobals.Farbanzahl = Farbanzahl_ScrollBar.Value;
                // Wraps around: a position of 0 becomes 256, and anything above 256 becomes 1. The
                // corrected value is then written to both the text box and the scroll bar.
                if (CL3DGlobals.Farbanzahl < 1) CL3DGlobals.Farbanzahl = 256;
                else if (CL3DGlobals.Farbanzahl > 256) CL3DGlobals.Farbanzahl = 1;
                Farbanzahl_TextBox.Text = CL3DGlobals.Farbanzahl.ToString();
                Farbanzahl_ScrollBar.Value = CL3DGlobals.Farbanzahl;
                CL3DGlobals.ClGrafikklangInit = 11;
                CL3DGlobals.Ausgabezwang = true;
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }
        /// <summary>
        /// Parses the colour change rate and accepts only 1 to 32. On failure the old value goes
        /// back into the setting, the text box and the scroll bar. This handler does not set
        /// Ausgabezwang.
        /// </summary>
        private void Farbwechsel_TextBox_LostFocus(object sender, EventArgs e)
        {
            int FWechsel_i = CL3DGlobals.Farbwechsel;
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                CL3DGlobals.Farbwechsel = Convert.ToInt32(Farbwechsel_TextBox.Text);
                if (CL3DGlobals.Farbwechsel < 1 || CL3DGlobals.Farbwechsel > 32) throw new NotSupportedException();
                FarbenInit = true;
                if (CL3DGlobals.Farbwechsel < Farbwechsel_ScrollBar.Maximum) Farbwechsel_ScrollBar.Value = CL3DGlobals.Farbwechsel;
                else Farbwechsel_ScrollBar.Value = Farbwechsel_ScrollBar.Maximum;
                FarbenInit = false;
            }
            catch
            {
                SystemSounds.Hand.Play();
                CL3DGlobals.Farbwechsel = FWechsel_i;
                Farbwechsel_TextBox.Text = FWechsel_i.ToString();
                // The setting is restored before this line, so the ValueChanged handler this may
                // raise finds no difference and returns.
                Farbwechsel_ScrollBar.Value = FWechsel_i;
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }
        /// <summary>
        /// Copies the position without a range check or wrap-around, and does not set Ausgabezwang.
        /// </summary>
        private void Farbwechsel_ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (FarbenInit == true || CL3DGlobals.Farbwechsel == Farbwechsel_ScrollBar.Value) return;
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                CL3DGlobals.Farbwechsel = Farbwechsel_ScrollBar.Value;
                Farbwechsel_TextBox.Text = CL3DGlobals.Farbwechsel.ToString();
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }
        /// <summary>
        /// The true-colour box maps to Farbmischung 1 or 0, and the colourful-forms box maps to
        /// bunte_Generationen. Ausgabezwang is set whichever box was clicked.
        /// </summary>
        private void FarbenDialogseite_CheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                if (sender == wahre_Farben_CheckBox)
                {
                    if (wahre_Farben_CheckBox.Checked == true) CL3DGlobals.Farbmischung = 1; else CL3DGlobals.Farbmischung = 0;
                }
                else if (sender == bunte_Formen_CheckBox)
                {
                    if (bunte_Formen_CheckBox.Checked == true) CL3DGlobals.bunte_Generationen = true; else CL3DGlobals.bunte_Generationen = false;
                }
                CL3DGlobals.Ausgabezwang = true;
            }
            catch (Exception DARand)
            {
                SystemSounds.Hand.Play();
                BGlobals.BPrj.Ausnahmeprotokollierung(DARand, true);
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }
        #endregion
    }
}
