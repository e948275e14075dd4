/*
 * Builds a three-page settings dialog in code, with labels, tooltips and help strings taken from
 * BASIS_DIALOG_TEXTE. Controls are preset from BASIS_GLOBALS and from the owning form BPrj.
 * Nothing is written back until OK_Click, so cancelling just closes the dialog. Exceptions during
 * setup or when applying changes are passed to Ausnahmeprotokollierung.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace zenraTra
{
    /// <summary>
    /// Basis-Einstellungen: Seiten Basis, Grafik und Sprache über den BASIS_GLOBALS.
    /// OK übernimmt alle Änderungen, Abbrechen verwirft sie.
    /// </summary>
    [CLSCompliant(true)]
    public class BASIS_DIALOG : Form
    {
        private readonly int userlang, helplang;
        private readonly BASIS_GLOBALS BGlobals;
        private readonly BASIS_DIALOG_TEXTE BDlgTexte = new BASIS_DIALOG_TEXTE();
        private readonly ToolTip DialogToolTip = new ToolTip();
        private readonly HelpProvider DialogHilfe = new HelpProvider();

        public TabControl tabControl1;
        public Button OK, Abbrechen, Hilfe, Ueber_Button;
        public CheckBox Hauptmenue_CheckBox, Statusleiste_CheckBox, Transparent_CheckBox, Ausnahmen_CheckBox;
        public NumericUpDown Sichtbarkeit_UpDown;
        public RadioButton[] Qualitaet_Radio = new RadioButton[4];          // Index = GrafikQualitaet
        public RadioButton[] Pixelausgleich_Radio = new RadioButton[4];     // Index = PixelOffset
        public RadioButton[] Bedienersprache_Radio = new RadioButton[6];    // Index = User_Language - 1
        public RadioButton[] Hilfesprache_Radio = new RadioButton[7];       // Index = Help_Language - 1

        public BASIS_DIALOG(BASIS_GLOBALS BasisGlobals)
        {
            BGlobals = BasisGlobals;
            userlang = BGlobals.User_Language - 1;
            // Seven help languages exist but the help texts have six rows, so help language 7 uses
            // row 5.
            helplang = Math.Min(BGlobals.Help_Language, 6) - 1;
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            }
        }

        /// <summary>
        /// The visibility spinner starts at the form's opacity in percent, at least 10. The
        /// transparency box is checked when TransparencyKey equals BackColor.
        /// </summary>
        private void InitializeComponent()
        {
            Text = BDlgTexte.Dialogtexte[userlang, 0];
            ClientSize = new Size(400, 330);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            HelpButton = true;
            StartPosition = FormStartPosition.CenterParent;

            tabControl1 = new TabControl { Location = new Point(8, 8), Size = new Size(384, 276) };
            TabPage Basis = new TabPage(BDlgTexte.Dialogtexte[userlang, 1]);
            TabPage Grafik = new TabPage(BDlgTexte.Dialogtexte[userlang, 2]);
            TabPage Sprache = new TabPage(BDlgTexte.Dialogtexte[userlang, 3]);
            tabControl1.TabPages.AddRange(new[] { Basis, Grafik, Sprache });

            // Seite Basis
            Hauptmenue_CheckBox = Kontrolle(new CheckBox(), Basis, 16, 16, BDlgTexte.Seite_1_Texte, 0);
            Hauptmenue_CheckBox.Checked = BGlobals.BasisHauptMenueAnzeige;
            Statusleiste_CheckBox = Kontrolle(new CheckBox(), Basis, 16, 44, BDlgTexte.Seite_1_Texte, 1);
            Statusleiste_CheckBox.Checked = BGlobals.StBarAnzeige;
            Kontrolle(new Label(), Basis, 16, 76, BDlgTexte.Seite_1_Texte, 2).Width = 120;
            Sichtbarkeit_UpDown = new NumericUpDown { Parent = Basis, Location = new Point(140, 74), Width = 60, Minimum = 10, Maximum = 100,
                                                      Value = (decimal)Math.Max(10, Math.Round(Owner_Form.Opacity * 100)) };
            Transparent_CheckBox = Kontrolle(new CheckBox(), Basis, 16, 108, BDlgTexte.Seite_1_Texte, 3);
            Transparent_CheckBox.Checked = Owner_Form.TransparencyKey == Owner_Form.BackColor;
            Ausnahmen_CheckBox = Kontrolle(new CheckBox(), Basis, 16, 136, BDlgTexte.Seite_1_Texte, 4);
            Ausnahmen_CheckBox.Checked = BGlobals.Ausnahmemeldung;
            Ueber_Button = Kontrolle(new Button(), Basis, 16, 176, BDlgTexte.Seite_1_Texte, 5);
            Ueber_Button.Width = 100;
            Ueber_Button.Click += Ueber_Button_Click;

            // Seite Grafik: Qualitätsmodus 0 kein Antialiasing, 1 Antialiasing, 2 hoch, 3 schnell;
            // Pixelausgleich 0 kein, 1 halb, 2 hoch, 3 schnell
            GroupBox Qualitaet = Kontrolle(new GroupBox(), Grafik, 8, 8, BDlgTexte.Seite_2_Texte, 0);
            Qualitaet.Size = new Size(176, 160);
            GroupBox Pixelausgleich = Kontrolle(new GroupBox(), Grafik, 192, 8, BDlgTexte.Seite_2_Texte, 1);
            Pixelausgleich.Size = new Size(176, 160);
            int[] QTextIndex = { 5, 2, 3, 4 }, PTextIndex = { 9, 6, 7, 8 };
            for (int i = 0; i < 4; i++)
            {
                Qualitaet_Radio[i] = Kontrolle(new RadioButton(), Qualitaet, 12, 24 + 32 * i, BDlgTexte.Seite_2_Texte, QTextIndex[i]);
                Qualitaet_Radio[i].Checked = BGlobals.GrafikQualitaet == i;
                Pixelausgleich_Radio[i] = Kontrolle(new RadioButton(), Pixelausgleich, 12, 24 + 32 * i, BDlgTexte.Seite_2_Texte, PTextIndex[i]);
                Pixelausgleich_Radio[i].Checked = BGlobals.PixelOffset == i;
            }

            // Seite Sprache
            GroupBox Bedienersprache = Kontrolle(new GroupBox(), Sprache, 8, 8, BDlgTexte.Seite_3_Texte, 0);
            Bedienersprache.Size = new Size(176, 236);
            GroupBox Hilfesprache = Kontrolle(new GroupBox(), Sprache, 192, 8, BDlgTexte.Seite_3_Texte, 1);
            Hilfesprache.Size = new Size(176, 236);
            for (int i = 0; i < 7; i++)
            {
                if (i < 6)
                {
                    Bedienersprache_Radio[i] = Kontrolle(new RadioButton(), Bedienersprache, 12, 24 + 28 * i, BDlgTexte.Seite_3_Texte, 2 + i);
                    Bedienersprache_Radio[i].Checked = BGlobals.User_Language == i + 1;
                }
                Hilfesprache_Radio[i] = Kontrolle(new RadioButton(), Hilfesprache, 12, 24 + 28 * i, BDlgTexte.Seite_3_Texte, 8 + i);
                Hilfesprache_Radio[i].Checked = BGlobals.Help_Language == i + 1;
            }

            // untere Zeile
            OK = Knopf(0, 8, DialogResult.OK);
            OK.Click += OK_Click;
            Abbrechen = Knopf(1, 112, DialogResult.Cancel);
            Hilfe = Knopf(2, 216, DialogResult.None);
            Hilfe.Click += Hilfe_Click;
            AcceptButton = OK;
            CancelButton = Abbrechen;
            Controls.Add(tabControl1);
        }

        private Form Owner_Form => BGlobals.BPrj;

        /// <summary>
        /// Column 0 of Texte is the caption and column 1 the tooltip, both in the user language.
        /// Column 2 is the F1 help in the help language.
        /// </summary>
        private T Kontrolle<T>(T k, Control Parent, int x, int y, string[,,] Texte, int Index) where T : Control
        {
            k.Parent = Parent;
            k.Location = new Point(x, y);
            k.Text = Texte[userlang, Index, 0];
            // Group boxes are not auto-sized, because their callers set an explicit size
            // afterwards.
            if (!(k is GroupBox)) k.AutoSize = true;
            DialogToolTip.SetToolTip(k, Texte[userlang, Index, 1]);
            // A null help entry leaves the control without help text.
            if (Texte[helplang, Index, 2] != null)
                DialogHilfe.SetHelpString(k, Texte[helplang, Index, 2]);
            return k;
        }

        private Button Knopf(int Index, int x, DialogResult Ergebnis)
        {
            // The three buttons share one row at y=296, placed at x 8, 112 and 216.
            var b = new Button { Parent = this, Location = new Point(x, 296), Size = new Size(96, 26), DialogResult = Ergebnis,
                                 Text = BDlgTexte.Basistexte[userlang, Index, 0] };
            DialogToolTip.SetToolTip(b, BDlgTexte.Basistexte[userlang, Index, 1]);
            return b;
        }

        private static int Gewaehlt(RadioButton[] Knoepfe, int Vorgabe)
        {
            // If no button is checked, the previous setting is kept.
            int i = Array.FindIndex(Knoepfe, r => r.Checked);
            return i < 0 ? Vorgabe : i;
        }

        private void OK_Click(object sender, EventArgs e)
        {
            try
            {
                BASISPROJEKT BPrj = BGlobals.BPrj;
                BGlobals.BasisHauptMenueAnzeige = Hauptmenue_CheckBox.Checked;
                BGlobals.StBarAnzeige = Statusleiste_CheckBox.Checked;
                BGlobals.StBar.Visible = BGlobals.StBarAnzeige;
                BGlobals.Ausnahmemeldung = Ausnahmen_CheckBox.Checked;
                BPrj.Opacity = (double)Sichtbarkeit_UpDown.Value / 100.0;
                // Color.Empty turns the transparency key off again.
                BPrj.TransparencyKey = Transparent_CheckBox.Checked ? BPrj.BackColor : Color.Empty;
                BGlobals.GrafikQualitaet = Gewaehlt(Qualitaet_Radio, BGlobals.GrafikQualitaet);
                BGlobals.PixelOffset = Gewaehlt(Pixelausgleich_Radio, BGlobals.PixelOffset);
                // Radio indices are zero-based and languages one-based, so the third button yields
                // language 3.
                BGlobals.User_Language = Gewaehlt(Bedienersprache_Radio, BGlobals.User_Language - 1) + 1;
                BGlobals.Help_Language = Gewaehlt(Hilfesprache_Radio, BGlobals.Help_Language - 1) + 1;
                // The menus are rebuilt so they appear in the newly chosen language.
                BPrj.ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language);
            }
            catch (Exception ex)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
            }
        }

        private void Hilfe_Click(object sender, EventArgs e)
        {
            MessageBox.Show(BDlgTexte.Dialogtexte[helplang, 4], Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Ueber_Button_Click(object sender, EventArgs e)
        {
            // The using block disposes the info dialog after its modal display.
            using (UEBERDIALOG Ueber = new UEBERDIALOG(BGlobals.User_Language))
            {
                Ueber.Text = BGlobals.BPrj.Text;
                Ueber.Ueber_TextBox.Text = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 1];
                Ueber.ShowDialog(this);
            }
        }
    }
}
