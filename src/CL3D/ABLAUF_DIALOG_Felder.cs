/*
 * Declares the fields of the ABLAUF_DIALOG form and its constructor. The form is a tabbed dialog
 * with six tab pages, OK, cancel and help buttons, and many scroll bars, text boxes, check boxes,
 * radio buttons and track bars. The constructor stores the two globals objects, builds the text
 * object, calls InitializeComponent and then wires the Load, FormClosing and FormClosed events, so
 * later work starts from those handlers. The CL3D_Fenster property returns every MDI child of the
 * owner's MDI parent when there is one, and otherwise a one-element array holding just the owner.
 * It reads Owner directly, so it needs the dialog to have an owner.
 */
using System;
using System.Windows.Forms;

namespace CL3D
{
	/// <summary>
	/// Ablaufsteuerung
	/// </summary>
	
	[CLSCompliantAttribute(true)]
	public partial class ABLAUF_DIALOG : Form
	{
		/// <summary>
		/// Public, so code outside the dialog can read or replace the globals objects; both are set
		/// from the constructor arguments before InitializeComponent runs.
		/// </summary>
		public zenraTra.BASIS_GLOBALS BGlobals;
		public CLIFE3D_GLOBALS CL3DGlobals;
		/// <summary>
		/// Readonly: it is assigned exactly once, in the constructor and before
		/// InitializeComponent, so it is already non-null when any handler wired afterwards can
		/// run.
		/// </summary>
		private readonly ABLAUF_DIALOG_TEXTE AD_Texte;

		/// <summary>
		/// As ints, both hold 0 until they are assigned.
		/// </summary>
		private int userlang, helplang;

		/// <summary>
		/// Six flags, matching the six tab pages declared below, all starting false; the explicit
		/// initializers equal the bool default.
		/// </summary>
		private bool ProgrammInit = false,
			GenerationenInit = false,
			GestaltenInit = false,
			SuchenInit = false,
			KlangInit = false,
			SoundsInit = false;

		/// <summary>
		/// A HelpProvider attaches F1 or pop-up help to individual controls, while the ToolTip
		/// shows hover texts; both fields are null until assigned.
		/// </summary>
		private System.Windows.Forms.ToolTip DialogToolTip;
		private System.Windows.Forms.HelpProvider DialogHilfe;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button Abbrechen;
		private System.Windows.Forms.Button Hilfe;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage Programm_TabPage;
		private System.Windows.Forms.TabPage Generationen_TabPage;
		private System.Windows.Forms.TabPage Gestalten_TabPage;
		private System.Windows.Forms.TabPage Suchen_TabPage;
		private System.Windows.Forms.TabPage Klang_TabPage;
		private System.Windows.Forms.TabPage Sounds_TabPage;
		private System.Windows.Forms.Button PauseButton;
		private System.Windows.Forms.Button InfoButton;
		private System.Windows.Forms.GroupBox AufrufeGroupBox;
		private System.Windows.Forms.Label AufrufeLabel;
		private System.Windows.Forms.Label SpeicherbedarfLabel;
		private System.Windows.Forms.Label EbenenLabel;
		private System.Windows.Forms.GroupBox SpeicherbedarfGroupBox;
		private System.Windows.Forms.GroupBox EbenenGroupBox;
		private System.Windows.Forms.GroupBox CLifeTheaterGroupBox;
		private System.Windows.Forms.GroupBox CLTheater_SpeicherbedarfGroupBox;
		private System.Windows.Forms.Label CLTheater_SpeicherbedarfLabel;
		private System.Windows.Forms.GroupBox CLTheater_EbenenGroupBox;
		private System.Windows.Forms.Label CLTheater_EbenenLabel;
		/// <summary>
		/// A Windows Forms timer raises Tick on the UI thread, so its handler can touch these
		/// controls without marshalling.
		/// </summary>
		private System.Windows.Forms.Timer CLifeSDlgSekTimer;
		private System.Windows.Forms.GroupBox Schrittweite_GroupBox;
		private System.Windows.Forms.GroupBox Mindestzeit_GroupBox;
		private System.Windows.Forms.GroupBox Rechenregel_GroupBox;
		/// <summary>
		/// Public, unlike most controls here, so the rule combo box can be read or changed from
		/// outside the dialog; the same holds for the other public labels in this list.
		/// </summary>
		public System.Windows.Forms.ComboBox Rechenregel_ComboBox;
		private System.Windows.Forms.Label RRLeben_Label;
		private System.Windows.Forms.Label RRNeue_Label;
		private System.Windows.Forms.Label RRKommentar_Label;
		private System.Windows.Forms.TextBox RRLeben_TextBox;
		private System.Windows.Forms.TextBox RRNeue_TextBox;
		private System.Windows.Forms.TextBox RRKommentar_TextBox;
		private System.Windows.Forms.Button RR_Laden_Button;
		private System.Windows.Forms.Button RR_Speichern_Button;
		public System.Windows.Forms.Label RRDateiname_Label;
		private System.Windows.Forms.TextBox Schrittweite_TextBox;
		private System.Windows.Forms.TextBox Mindestzeit_TextBox;
		/// <summary>
		/// In Windows Forms a VScrollBar's Value increases as the thumb moves down, which matters
		/// for each scroll-bar and text-box pair declared here.
		/// </summary>
		private System.Windows.Forms.VScrollBar Schrittweite_ScrollBar;
		private System.Windows.Forms.VScrollBar Mindestzeit_ScrollBar;
		private System.Windows.Forms.CheckBox Gest_aktivieren_CheckBox;
		private System.Windows.Forms.CheckBox Gest_RR_Liste_CheckBox;
		private System.Windows.Forms.CheckBox Gest_Gen_Ordner_CheckBox;
		private System.Windows.Forms.CheckBox Gest_zufaellig_CheckBox;
		private System.Windows.Forms.CheckBox Gest_Nachfrage_CheckBox;
		private System.Windows.Forms.Button Gest_Speichern_Button;
		private System.Windows.Forms.Button Gest_Laden_Button;
		private System.Windows.Forms.GroupBox Schrittweiten_GroupBox;
		private System.Windows.Forms.GroupBox Gest_Neue_GroupBox;
		private System.Windows.Forms.VScrollBar Gest_Neue_ScrollBar;
		private System.Windows.Forms.TextBox Gest_Neue_TextBox;
		private System.Windows.Forms.GroupBox Generation_GroupBox;
		private System.Windows.Forms.GroupBox Gest_Wechsel_GroupBox;
		private System.Windows.Forms.VScrollBar Gest_Wechsel_ScrollBar;
		private System.Windows.Forms.TextBox Gest_Wechsel_TextBox;
		private System.Windows.Forms.GroupBox Gest_Ende_GroupBox;
		private System.Windows.Forms.VScrollBar Gest_Ende_ScrollBar;
		private System.Windows.Forms.TextBox Gest_Ende_TextBox;
		private System.Windows.Forms.GroupBox Gest_Leben_GroupBox;
		private System.Windows.Forms.VScrollBar Gest_Leben_ScrollBar;
		private System.Windows.Forms.TextBox Gest_Leben_TextBox;
		private System.Windows.Forms.GroupBox Farbtiefe_Suchen_GroupBox;
		public System.Windows.Forms.Label Farbtiefe_Suchen_Label;
		private System.Windows.Forms.VScrollBar Farbtiefe_Suchen_ScrollBar;
		private System.Windows.Forms.TextBox Farbtiefe_Suchen_TextBox;
		private System.Windows.Forms.Button Speichern_Suchen_Button;
		private System.Windows.Forms.CheckBox Speichern_GenDatei_CheckBox;
		private System.Windows.Forms.CheckBox Speichern_Suchen_CheckBox;
		private System.Windows.Forms.CheckBox Klang_CheckBox;
		private System.Windows.Forms.GroupBox Klangtakt_GroupBox;
		private System.Windows.Forms.TrackBar Klangtakt_TrackBar;
		private System.Windows.Forms.GroupBox Raumgroesse_GroupBox;
		private System.Windows.Forms.VScrollBar Raumgroesse_ScrollBar;
		private System.Windows.Forms.TextBox Raumgroesse_TextBox;
		private System.Windows.Forms.GroupBox Leerfeldpos_GroupBox;
		/// <summary>
		/// Five radio buttons for this group; Windows Forms radio buttons switch each other off
		/// automatically only when they share the same parent container.
		/// </summary>
		private System.Windows.Forms.RadioButton LFP_Mitte_RadioButton;
		private System.Windows.Forms.RadioButton LFP_Zufall_RadioButton;
		private System.Windows.Forms.RadioButton LFP_vorne_RadioButton;
		private System.Windows.Forms.RadioButton LFP_hinten_RadioButton;
		private System.Windows.Forms.RadioButton LFP_Halten_RadioButton;
		private System.Windows.Forms.GroupBox Klangmodus_GroupBox;
		private System.Windows.Forms.CheckBox nur_Muster_CheckBox;
		private System.Windows.Forms.RadioButton von_unten_RadioButton;
		private System.Windows.Forms.RadioButton von_rechts_RadioButton;
		private System.Windows.Forms.RadioButton von_oben_RadioButton;
		private System.Windows.Forms.RadioButton von_innen_RadioButton;
		private System.Windows.Forms.RadioButton von_links_RadioButton;
		private System.Windows.Forms.RadioButton von_aussen_RadioButton;
		public System.Windows.Forms.Label Zellen_s_Textlabel;
		public System.Windows.Forms.Label Zellen_s_Ausgabelabel;
		private System.Windows.Forms.GroupBox Klangthema_GroupBox;
		private System.Windows.Forms.RadioButton Klangthema_4_RadioButton;
		private System.Windows.Forms.RadioButton Klangthema_1_RadioButton;
		private System.Windows.Forms.RadioButton Klangthema_2_RadioButton;
		private System.Windows.Forms.RadioButton Klangthema_3_RadioButton;
		private System.Windows.Forms.Button Klang_Laden_Button;
		private System.Windows.Forms.Button Klang_Speichern_Button;
		private System.Windows.Forms.GroupBox Lautstaerke_GroupBox;
		private System.Windows.Forms.TrackBar Lautstaerke_TrackBar;
		private System.Windows.Forms.GroupBox Sounds_GroupBox;
		/// <summary>
		/// Twenty-four check boxes, Sound_1 to Sound_24, declared in interleaved order; the order
		/// of field declarations has no effect at run time.
		/// </summary>
		private System.Windows.Forms.CheckBox Sound_24_CheckBox;
		private System.Windows.Forms.CheckBox Sound_16_CheckBox;
		private System.Windows.Forms.CheckBox Sound_23_CheckBox;
		private System.Windows.Forms.CheckBox Sound_15_CheckBox;
		private System.Windows.Forms.CheckBox Sound_22_CheckBox;
		private System.Windows.Forms.CheckBox Sound_14_CheckBox;
		private System.Windows.Forms.CheckBox Sound_21_CheckBox;
		private System.Windows.Forms.CheckBox Sound_13_CheckBox;
		private System.Windows.Forms.CheckBox Sound_20_CheckBox;
		private System.Windows.Forms.CheckBox Sound_12_CheckBox;
		private System.Windows.Forms.CheckBox Sound_19_CheckBox;
		private System.Windows.Forms.CheckBox Sound_11_CheckBox;
		private System.Windows.Forms.CheckBox Sound_18_CheckBox;
		private System.Windows.Forms.CheckBox Sound_10_CheckBox;
		private System.Windows.Forms.CheckBox Sound_17_CheckBox;
		private System.Windows.Forms.CheckBox Sound_9_CheckBox;
		private System.Windows.Forms.CheckBox Sound_8_CheckBox;
		private System.Windows.Forms.CheckBox Sound_7_CheckBox;
		private System.Windows.Forms.CheckBox Sound_6_CheckBox;
		private System.Windows.Forms.CheckBox Sound_5_CheckBox;
		private System.Windows.Forms.CheckBox Sound_4_CheckBox;
		private System.Windows.Forms.CheckBox Sound_3_CheckBox;
		private System.Windows.Forms.CheckBox Sound_2_CheckBox;
		private System.Windows.Forms.CheckBox Sound_1_CheckBox;

		// die Color 3D LIFE-Fenster des Theaters (ohne Theater: nur das eigene Fenster)
		private Form[] CL3D_Fenster { get { return Owner.MdiParent != null ? Owner.MdiParent.MdiChildren : new Form[] { Owner }; } }

		/// <summary>
		/// Takes the CL3D globals first and the basis globals second, the reverse of the field
		/// order above.
		/// </summary>
		public ABLAUF_DIALOG(CLIFE3D_GLOBALS CLife3DGlobals,zenraTra.BASIS_GLOBALS BasisGlobals)
		{
			// The globals are stored before anything else, so they are already set when
			// InitializeComponent and every later handler run.
			CL3DGlobals = CLife3DGlobals; BGlobals = BasisGlobals;
			AD_Texte = new ABLAUF_DIALOG_TEXTE();
			// Runs after both globals and the text object are set, so it can already rely on them.
			InitializeComponent();
			// Handlers are attached after InitializeComponent; Load fires once, just before the
			// dialog is first shown, so LoadHandler runs only after construction has completed.
			Load += new System.EventHandler(LoadHandler);
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(ABLAUF_DIALOG_FormClosed);
			// FormClosing fires before FormClosed and can cancel the close through its event args;
			// FormClosed fires only once the form has actually closed.
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(ABLAUF_DIALOG_FormClosing);
		}
	}
}
