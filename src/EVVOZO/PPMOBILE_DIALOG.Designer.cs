using System;
using System.Windows.Forms;

using zenraTra;

namespace EVVOZO
{
	/// <summary>
	/// PPMOBILE_DIALOG: Konstruktor, Felder, Kontrollen (aufgebaut in InitializeComponent) und Delegaten.
	/// </summary>
	[CLSCompliant(true)]
	public partial class PPMOBILE_DIALOG : Form
	{
		public BASIS_GLOBALS BGlobals;
		public PPMOBILE_GLOBALS EVVOZOGlobals;
		public EVVOZO_DIALOG_TEXTE EVVOZODlgTexte;
		private int userlang, helplang;
		private bool ProgrammInit, BasisInit, Basis2Init, GrafikInit, Grafik2Init, KlangInit;
		private System.Windows.Forms.ToolTip DialogToolTip;
		private System.Windows.Forms.HelpProvider DialogHilfe;
		private System.Windows.Forms.Timer EVVOZODlgSekTimer;
		private int AufrufFilterAnzAlt;

		private System.Windows.Forms.Button
			OK, Abbrechen, Hilfe, EVVOZO_Speichern_Button, EVVOZO_Laden_Button, PauseButton, InfoButton;
		private System.Windows.Forms.TabControl
			tabControl1;
		private System.Windows.Forms.TabPage
			Programm_TabPage, Basis_TabPage, Basis2_TabPage, Grafik_TabPage, Grafik2_TabPage, Klang_TabPage;
		private System.Windows.Forms.GroupBox
			AusgabemodusGroupBox, AufrufeGroupBox, BallbewegungGroupBox, Zuhoererposition_GroupBox,
			Ballanordnung_GroupBox, Spielstand_GroupBox, Bewegungsrichtung_GroupBox, Schwerkraftfaktor_GroupBox,
			Umgebungslicht_GroupBox, Objekte_GroupBox, RaumgrafikGroupBox, Raumgroesse_GroupBox,
			Ballgroesse_GroupBox, Rotation_GroupBox, Achsen_GroupBox, Umdrehungen_GroupBox, Ballanzahl_GroupBox,
			Klangthema_GroupBox;
		private System.Windows.Forms.CheckBox
			synchron_CheckBox, int_Arithmetik_CheckBox, Reaktionsspiel_CheckBox, dynamisch_CheckBox,
			Schwerkraft_CheckBox, impulsiv_CheckBox, Showablauf_CheckBox, BWR_BSSensor_CheckBox,
			BWR_zufaellig_CheckBox, Umgebungslicht_CheckBox, Handball_CheckBox, Fussball_CheckBox,
			Kugel_CheckBox, Formgroesse_checkBox, BG_variabel_CheckBox, Z_Achse_CheckBox, Y_Achse_CheckBox,
			X_Achse_CheckBox, Rotat_Zufall_CheckBox, Raumrotation_checkBox, Klang3D_CheckBox;
		private System.Windows.Forms.RadioButton
			AM_Bitmap_RadioButton, AM_Bildschirm_RadioButton, AM_DruckerBM_RadioButton,
			exponentiell_RadioButton, sinus_RadioButton, tanzend_RadioButton, linear_RadioButton,
			Bildschirm_RadioButton, Raummitte_RadioButton, Raumecke_RadioButton, Erster_Ball_RadioButton,
			Fahrstuhl_RadioButton, BA_zufaellig_RadioButton, BA_waagerecht_RadioButton, BA_diagonal_RadioButton,
			BA_senkrecht_RadioButton, RGMuster1RadioButton, RGMuster2RadioButton, RGFarbenRadioButton,
			RGdurchsichtigRadioButton, RGkeineRadioButton, Klang11_RadioButton, Klang6_RadioButton,
			Klang1_RadioButton, Klang12_RadioButton, Klang13_RadioButton, Klang7_RadioButton,
			Klang8_RadioButton, Klang14_RadioButton, Klang2_RadioButton, Klang9_RadioButton,
			Klang_aus_RadioButton, Klang3_RadioButton, Klang10_RadioButton, Klang4_RadioButton,
			Klang5_RadioButton;
		private System.Windows.Forms.Label
			AufrufeLabel, Spst_Aktuell_Text_Label, Spst_Hoch_Text_Label, Spst_Hoch_Ausgabe_Label,
			Spst_Aktuell_Ausgabe_Label, BWR_Z_Label, BWR_Y_Label, BWR_X_Label, RGLabel_Z, RGLabel_Y, RGLabel_X;
		private System.Windows.Forms.VScrollBar
			Ballbewegung_ScrollBar, BWR_Z_ScrollBar, BWR_Y_ScrollBar, BWR_X_ScrollBar, Schwerkraft_ScrollBar,
			Umgebungslicht_ScrollBar, Raumgroesse_Z_ScrollBar, Raumgroesse_Y_ScrollBar, Raumgroesse_X_ScrollBar,
			Ballgroesse_ScrollBar, Rotation_ScrollBar, Ballanzahl_ScrollBar;
		private System.Windows.Forms.TextBox
			Ballbewegung_TextBox, BWR_Z_TextBox, BWR_Y_TextBox, BWR_X_TextBox, Schwerkraft_TextBox,
			Umgebungslicht_TextBox, Raumgroesse_Z_TextBox, Raumgroesse_Y_TextBox, Raumgroesse_X_TextBox,
			Ballgroesse_TextBox, Rotation_TextBox, Ballanzahl_TextBox;

		public PPMOBILE_DIALOG(PPMOBILE_GLOBALS PPMobileGlobals, BASIS_GLOBALS BasisGlobals)
		{
			EVVOZOGlobals = PPMobileGlobals;
			BGlobals = BasisGlobals;
			EVVOZODlgTexte = new EVVOZO_DIALOG_TEXTE();
			InitializeComponent();
			Load += new EventHandler(LoadHandler);
			FormClosing += new FormClosingEventHandler(EVVOZO_DIALOG_FormClosing);
			FormClosed += new FormClosedEventHandler(EVVOZO_DIALOG_FormClosed);
		}

		private delegate void DialogDelegate(bool Kontrollen_Init, bool Text_Init);
		private delegate void LoadHandlerDelegate(object obj, System.EventArgs ea);
	}
}
