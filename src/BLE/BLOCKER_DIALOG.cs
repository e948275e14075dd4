/*
 * Tabbed settings dialog for a blocker scene window. Its six pages show and edit the values held
 * in a shared BLOCKER_GLOBALS object, and most edits are written straight into those globals while
 * the dialog stays open, bracketed by ThreadSynchroStart and ThreadSynchroEnde on the project
 * object. On load, each page's Init method fills its controls from the globals, sets the localized
 * texts and tooltips, and copies the current values into the matching _Alt fields. A per-page flag
 * keeps the event handlers from writing back while controls are being filled. Cancel copies the
 * _Alt values back into every open BLOCKER_EBENEN window whose snapshot is marked valid; OK only
 * records the selected tab and clears that mark. Closing detaches the dialog from the owning
 * windows, or hands it over to another BLOCKER_EBENEN window when its current owner closes.
 */
using zenraTra;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using Microsoft.DirectX.DirectDraw;
namespace BLE
{
	[CLSCompliant(true)]
	public class BLOCKER_DIALOG : System.Windows.Forms.Form
	{
		/// <summary>
		/// Zero-based row indexes into the text tables: the stored language numbers minus one.
		/// helplang falls back to userlang when the help language lies past the French entry, so
		/// every help lookup uses a row that exists.
		/// </summary>
		private int userlang, helplang;
		/// <summary>
		/// One guard per tab page. Each is true while that page's Init method (or a handler that
		/// moves a linked control) sets control values, so the CheckedChanged and ValueChanged
		/// handlers return at once instead of writing the half-filled state back into BLEGlobals.
		/// </summary>
		private bool ProgrammInit, BasisInit, Basis2Init, GrafikInit, Grafik2Init, KlangInit;
		/// <summary>
		/// Created on the first LoadHandler call only; its null state is what marks a first load,
		/// so it must stay null until then.
		/// </summary>
		private System.Windows.Forms.ToolTip DialogToolTip;
		/// <summary>
		/// Holds the per-control help strings set by the Init methods; BLE_DIALOG_HelpRequested
		/// reads them back to decide what text to show.
		/// </summary>
		private System.Windows.Forms.HelpProvider DialogHilfe;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button Abbrechen;
		private System.Windows.Forms.Button Hilfe;
		/// <summary>
		/// Program-wide globals: language numbers, the project object used for logging and thread
		/// synchronisation, the shared menu items and the call counter shown on the Programm page.
		/// </summary>
		public zenraTra.BASIS_GLOBALS BGlobals;
		/// <summary>
		/// Settings of the blocker scene that this dialog edits live. Each edited value has an _Alt
		/// twin that the Init methods fill and Cancel restores.
		/// </summary>
		public BLOCKER_GLOBALS BLEGlobals;
		/// <summary>
		/// Localized label, tooltip and help tables, indexed as [language row, item, kind] with
		/// kind taken from BLE_DIALOG_TEXTE.T.
		/// </summary>
		public BLE_DIALOG_TEXTE BLEDlgTexte;

		//Menuefenster
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage Programm_TabPage;
		private System.Windows.Forms.TabPage Basis_TabPage;
		private System.Windows.Forms.TabPage Basis2_TabPage;
		private System.Windows.Forms.TabPage Grafik_TabPage;
		private System.Windows.Forms.TabPage Grafik2_TabPage;
		private System.Windows.Forms.TabPage Klang_TabPage;

		#region Programm_TabPage
		private System.Windows.Forms.Button PauseButton;
		private System.Windows.Forms.Button Mitspieler_Button;
		private System.Windows.Forms.GroupBox AufrufeGroupBox;
		private System.Windows.Forms.Label AufrufeLabel;
		private System.Windows.Forms.GroupBox AusgabemodusGroupBox;
		/// <summary>
		/// Exactly one of these three reflects BLEGlobals.Grafikausgabemodus; an unknown mode is
		/// shown as Bitmap.
		/// </summary>
		private System.Windows.Forms.RadioButton AM_Bitmap_RadioButton, AM_Bildschirm_RadioButton, AM_DruckerBM_RadioButton;
		private System.Windows.Forms.CheckBox int_Arithmetik_CheckBox;
		private System.Windows.Forms.CheckBox synchron_CheckBox;
		private System.Windows.Forms.Button InfoButton;
		/// <summary>
		/// 100 ms polling timer created once by Programm_Init and stopped and disposed in
		/// BLE_DIALOG_FormClosed.
		/// </summary>
		private System.Windows.Forms.Timer BLEDlgSekTimer;
		/// <summary>
		/// Last count written into AufrufeLabel; the timer rewrites the label only when
		/// BGlobals.AufrufFilterAnz differs from it.
		/// </summary>
		private int AufrufFilterAnzAlt;
		#endregion
		#region Basis_TabPage
		public System.Windows.Forms.Label 
			Mitspielername_Label;
		public System.Windows.Forms.GroupBox 
			Spielstufe_GroupBox;
		private System.Windows.Forms.GroupBox
			Punktzuwachs_GroupBox;
		public System.Windows.Forms.Label 
			Punktzuwachs_Label;
		private System.Windows.Forms.GroupBox
			BallbewegungGroupBox;
		private System.Windows.Forms.TextBox 
			Ballbewegung_TextBox;
		/// <summary>
		/// Used as a spin control with range 0 to 7: the valid speeds are 1 to 6, and the two outer
		/// steps exist only so the handler can wrap around.
		/// </summary>
		private System.Windows.Forms.VScrollBar 
			Ballbewegung_ScrollBar;
		/// <summary>
		/// Stored as the int Kv_variabel, which is 0 when off and otherwise holds a copy of the
		/// current speed Kugel_v.
		/// </summary>
		private System.Windows.Forms.CheckBox 
			Kg_v_variabel_CheckBox;
		private System.Windows.Forms.CheckBox 
			Schwerkraft_CheckBox;
		private System.Windows.Forms.CheckBox 
			dynamisch_CheckBox;
		/// <summary>
		/// linear and exponentiell are not separate fields; they are mode bits inside
		/// BLEGlobals.Kv_dynamisch next to the dynamisch bit.
		/// </summary>
		private System.Windows.Forms.RadioButton 
			linear_RadioButton;
		private System.Windows.Forms.CheckBox 
			impulsiv_CheckBox;
		private System.Windows.Forms.RadioButton 
			exponentiell_RadioButton;
		#endregion
		#region Basis2_TabPage
		private System.Windows.Forms.TextBox 
			Blocker_TextBox;
		private System.Windows.Forms.GroupBox 
			Blockergroesse_GroupBox;
		/// <summary>
		/// Range 0 to 7 around the valid blocker sizes 2 to 6; values outside are wrapped by
		/// Blocker_ScrollBar_ValueChanged.
		/// </summary>
		private System.Windows.Forms.VScrollBar 
			Blocker_ScrollBar;
		private System.Windows.Forms.CheckBox 
			Blocker_variabel_CheckBox;
		private System.Windows.Forms.CheckBox 
			BSSensor_CheckBox;
		private System.Windows.Forms.GroupBox
			Blocker_Hoehe_GroupBox;
		public System.Windows.Forms.TextBox 
			Blocker_Hoehe_TextBox;
		/// <summary>
		/// Minimum is -1 rather than 0 because height factor 0 is a valid value; -1 is the step
		/// that wraps round to 6.
		/// </summary>
		private System.Windows.Forms.VScrollBar 
			Blocker_Hoehe_ScrollBar;
		private System.Windows.Forms.CheckBox 
			Blocker_Hoehe_variabel_CheckBox;
		private System.Windows.Forms.GroupBox
			Schwerkraftfaktor_GroupBox;
		private System.Windows.Forms.TextBox 
			Schwerkraft_TextBox;
		/// <summary>
		/// Same 0 to 7 spin layout as the speed scroll bar; gravity factors 1 to 6 are valid and
		/// the outer steps wrap.
		/// </summary>
		private System.Windows.Forms.VScrollBar 
			Schwerkraft_ScrollBar;
		private System.Windows.Forms.CheckBox 
			SKF_variabel_CheckBox;
		private System.Windows.Forms.GroupBox
			Steingroesse_GroupBox;
		private System.Windows.Forms.TextBox 
			Stein_TextBox;
		/// <summary>
		/// Same 0 to 7 spin layout; brick size factors 1 to 6 are valid.
		/// </summary>
		private System.Windows.Forms.VScrollBar 
			Stein_ScrollBar;
		private System.Windows.Forms.CheckBox 
			Stein_variabel_CheckBox;
		#endregion
		#region Grafik_TabPage
		private System.Windows.Forms.GroupBox RaumgrafikGroupBox;
		/// <summary>
		/// The five buttons map onto RAUM_GRAFIK values, which double as indexes into
		/// BLEGlobals.RaumgrafikMenueItems.
		/// </summary>
		private System.Windows.Forms.RadioButton RGMuster1RadioButton, RGMuster2RadioButton, RGFarbenRadioButton, RGdurchsichtigRadioButton, RGkeineRadioButton;
		private System.Windows.Forms.GroupBox 
			Objekte_GroupBox;
		/// <summary>
		/// Football, sphere and handball boxes each mirror one bit of BLEGlobals.Objekt_Art, so any
		/// combination, including none, can be selected.
		/// </summary>
		private System.Windows.Forms.CheckBox 
			Fussball_CheckBox;
		private System.Windows.Forms.CheckBox 
			Kugel_CheckBox;
		private System.Windows.Forms.CheckBox 
			Handball_CheckBox;
		#endregion
		#region Grafik2_TabPage
		private System.Windows.Forms.GroupBox
			Ballanzahl_GroupBox;
		/// <summary>
		/// Its Maximum is set at run time by Grafik2_Init: a fixed smaller limit in the test
		/// version, 12 otherwise.
		/// </summary>
		private System.Windows.Forms.VScrollBar Ballanzahl_ScrollBar;
		private System.Windows.Forms.TextBox 
			Ballanzahl_TextBox;
		private System.Windows.Forms.GroupBox
			Ballgroesse_GroupBox;
		private System.Windows.Forms.VScrollBar Ballgroesse_ScrollBar;
		private System.Windows.Forms.TextBox 
			Ballgroesse_TextBox;
		private System.Windows.Forms.CheckBox 
			BG_variabel_CheckBox;
		private System.Windows.Forms.GroupBox
			Rotation_GroupBox, Umdrehungen_GroupBox;
		private System.Windows.Forms.VScrollBar Rotation_ScrollBar;
		private System.Windows.Forms.TextBox 
			Rotation_TextBox;
		private System.Windows.Forms.CheckBox Rotat_Zufall_CheckBox;
		private System.Windows.Forms.GroupBox
			Achsen_GroupBox;
		private System.Windows.Forms.CheckBox Z_Achse_CheckBox, Y_Achse_CheckBox, X_Achse_CheckBox;
		#endregion
		#region Klang_TabPage
		private System.Windows.Forms.GroupBox
			Klangthema_GroupBox;
		/// <summary>
		/// Each theme button corresponds to one KLANGTHEMA value; Klang_aus stands for
		/// KLANGTHEMA.Aus.
		/// </summary>
		private System.Windows.Forms.RadioButton Klang1_RadioButton, Klang2_RadioButton, Klang3_RadioButton, Klang4_RadioButton, Klang5_RadioButton, Klang6_RadioButton, Klang7_RadioButton, Klang8_RadioButton, Klang_aus_RadioButton;
		private System.Windows.Forms.GroupBox
			Zuhoererposition_GroupBox;
		/// <summary>
		/// Listener positions; Raumposition_RadioButton_Click maps them in the order Raummitte,
		/// Fahrstuhl, Erster_Ball, Blocker to menu indexes 0 to 3.
		/// </summary>
		private System.Windows.Forms.RadioButton Raummitte_RadioButton, Blocker_RadioButton, Erster_Ball_RadioButton, Fahrstuhl_RadioButton;
		private System.Windows.Forms.CheckBox 
			Klang3D_CheckBox;
		#endregion

		/// <summary>
		/// Keeps references to both globals objects and builds the controls; all values and texts
		/// are filled later by LoadHandler, which needs Owner to be set by then.
		/// </summary>
		public BLOCKER_DIALOG(BLOCKER_GLOBALS BLEbenenGlobals, zenraTra.BASIS_GLOBALS BasisGlobals)
		{
			BLEGlobals = BLEbenenGlobals;
			BGlobals = BasisGlobals;
			// Text tables are created before InitializeComponent, though they are only read once
			// Load fires.
			BLEDlgTexte = new BLE_DIALOG_TEXTE();
			InitializeComponent();
			// Load fires after construction when the form is shown, so the page contents are
			// filled only when the dialog appears.
			Load += new EventHandler(LoadHandler);
			FormClosed += new FormClosedEventHandler(BLE_DIALOG_FormClosed);
			FormClosing += new FormClosingEventHandler(BLE_DIALOG_FormClosing);
		}

		/// <summary>
		/// Builds the six pages with their default German captions, positions and value ranges.
		/// Text boxes validate on Leave or LostFocus, so a typed value takes effect only when focus
		/// moves. Basis-page check boxes and the graphics, position and theme radio buttons react
		/// to Click, which fires for user action only; the other check boxes and the output-mode
		/// radios react to CheckedChanged, which also fires when code sets Checked and is therefore
		/// guarded by the Init flags. Scroll bars use LargeChange 1, so their reachable maximum is
		/// Maximum itself.
		/// </summary>
		private void InitializeComponent() 
		{
			this.OK = new System.Windows.Forms.Button();
			this.Abbrechen = new System.Windows.Forms.Button();
			this.Hilfe = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.Programm_TabPage = new System.Windows.Forms.TabPage();
			this.AusgabemodusGroupBox = new System.Windows.Forms.GroupBox();
			this.synchron_CheckBox = new System.Windows.Forms.CheckBox();
			this.int_Arithmetik_CheckBox = new System.Windows.Forms.CheckBox();
			this.AM_Bitmap_RadioButton = new System.Windows.Forms.RadioButton();
			this.AM_Bildschirm_RadioButton = new System.Windows.Forms.RadioButton();
			this.AM_DruckerBM_RadioButton = new System.Windows.Forms.RadioButton();
			this.AufrufeLabel = new System.Windows.Forms.Label();
			this.Mitspieler_Button = new System.Windows.Forms.Button();
			this.PauseButton = new System.Windows.Forms.Button();
			this.InfoButton = new System.Windows.Forms.Button();
			this.AufrufeGroupBox = new System.Windows.Forms.GroupBox();
			this.Basis_TabPage = new System.Windows.Forms.TabPage();
			this.Mitspielername_Label = new System.Windows.Forms.Label();
			this.Spielstufe_GroupBox = new System.Windows.Forms.GroupBox();
			this.Punktzuwachs_GroupBox = new System.Windows.Forms.GroupBox();
			this.Punktzuwachs_Label = new System.Windows.Forms.Label();
			this.BallbewegungGroupBox = new System.Windows.Forms.GroupBox();
			this.Kg_v_variabel_CheckBox = new System.Windows.Forms.CheckBox();
			this.dynamisch_CheckBox = new System.Windows.Forms.CheckBox();
			this.exponentiell_RadioButton = new System.Windows.Forms.RadioButton();
			this.linear_RadioButton = new System.Windows.Forms.RadioButton();
			this.Ballbewegung_ScrollBar = new System.Windows.Forms.VScrollBar();
			this.Schwerkraft_CheckBox = new System.Windows.Forms.CheckBox();
			this.Ballbewegung_TextBox = new System.Windows.Forms.TextBox();
			this.impulsiv_CheckBox = new System.Windows.Forms.CheckBox();
			this.Basis2_TabPage = new System.Windows.Forms.TabPage();
			this.BSSensor_CheckBox = new System.Windows.Forms.CheckBox();
			this.Blockergroesse_GroupBox = new System.Windows.Forms.GroupBox();
			this.Blocker_variabel_CheckBox = new System.Windows.Forms.CheckBox();
			this.Blocker_ScrollBar = new System.Windows.Forms.VScrollBar();
			this.Blocker_TextBox = new System.Windows.Forms.TextBox();
			this.Blocker_Hoehe_GroupBox = new System.Windows.Forms.GroupBox();
			this.Blocker_Hoehe_variabel_CheckBox = new System.Windows.Forms.CheckBox();
			this.Blocker_Hoehe_ScrollBar = new System.Windows.Forms.VScrollBar();
			this.Blocker_Hoehe_TextBox = new System.Windows.Forms.TextBox();
			this.Steingroesse_GroupBox = new System.Windows.Forms.GroupBox();
			this.Stein_variabel_CheckBox = new System.Windows.Forms.CheckBox();
			this.Stein_ScrollBar = new System.Windows.Forms.VScrollBar();
			this.Stein_TextBox = new System.Windows.Forms.TextBox();
			this.Schwerkraftfaktor_GroupBox = new System.Windows.Forms.GroupBox();
			this.SKF_variabel_CheckBox = new System.Windows.Forms.CheckBox();
			this.Schwerkraft_ScrollBar = new System.Windows.Forms.VScrollBar();
			this.Schwerkraft_TextBox = new System.Windows.Forms.TextBox();
			this.Grafik_TabPage = new System.Windows.Forms.TabPage();
			this.Objekte_GroupBox = new System.Windows.Forms.GroupBox();
			this.Handball_CheckBox = new System.Windows.Forms.CheckBox();
			this.Fussball_CheckBox = new System.Windows.Forms.CheckBox();
			this.Kugel_CheckBox = new System.Windows.Forms.CheckBox();
			this.RaumgrafikGroupBox = new System.Windows.Forms.GroupBox();
			this.RGMuster1RadioButton = new System.Windows.Forms.RadioButton();
			this.RGMuster2RadioButton = new System.Windows.Forms.RadioButton();
			this.RGFarbenRadioButton = new System.Windows.Forms.RadioButton();
			this.RGdurchsichtigRadioButton = new System.Windows.Forms.RadioButton();
			this.RGkeineRadioButton = new System.Windows.Forms.RadioButton();
			this.Grafik2_TabPage = new System.Windows.Forms.TabPage();
			this.Ballgroesse_GroupBox = new System.Windows.Forms.GroupBox();
			this.Ballgroesse_ScrollBar = new System.Windows.Forms.VScrollBar();
			this.Ballgroesse_TextBox = new System.Windows.Forms.TextBox();
			this.BG_variabel_CheckBox = new System.Windows.Forms.CheckBox();
			this.Rotation_GroupBox = new System.Windows.Forms.GroupBox();
			this.Achsen_GroupBox = new System.Windows.Forms.GroupBox();
			this.Z_Achse_CheckBox = new System.Windows.Forms.CheckBox();
			this.Y_Achse_CheckBox = new System.Windows.Forms.CheckBox();
			this.X_Achse_CheckBox = new System.Windows.Forms.CheckBox();
			this.Umdrehungen_GroupBox = new System.Windows.Forms.GroupBox();
			this.Rotation_ScrollBar = new System.Windows.Forms.VScrollBar();
			this.Rotation_TextBox = new System.Windows.Forms.TextBox();
			this.Rotat_Zufall_CheckBox = new System.Windows.Forms.CheckBox();
			this.Ballanzahl_GroupBox = new System.Windows.Forms.GroupBox();
			this.Ballanzahl_ScrollBar = new System.Windows.Forms.VScrollBar();
			this.Ballanzahl_TextBox = new System.Windows.Forms.TextBox();
			this.Klang_TabPage = new System.Windows.Forms.TabPage();
			this.Zuhoererposition_GroupBox = new System.Windows.Forms.GroupBox();
			this.Blocker_RadioButton = new System.Windows.Forms.RadioButton();
			this.Klang3D_CheckBox = new System.Windows.Forms.CheckBox();
			this.Raummitte_RadioButton = new System.Windows.Forms.RadioButton();
			this.Erster_Ball_RadioButton = new System.Windows.Forms.RadioButton();
			this.Fahrstuhl_RadioButton = new System.Windows.Forms.RadioButton();
			this.Klangthema_GroupBox = new System.Windows.Forms.GroupBox();
			this.Klang7_RadioButton = new System.Windows.Forms.RadioButton();
			this.Klang4_RadioButton = new System.Windows.Forms.RadioButton();
			this.Klang1_RadioButton = new System.Windows.Forms.RadioButton();
			this.Klang8_RadioButton = new System.Windows.Forms.RadioButton();
			this.Klang5_RadioButton = new System.Windows.Forms.RadioButton();
			this.Klang6_RadioButton = new System.Windows.Forms.RadioButton();
			this.Klang2_RadioButton = new System.Windows.Forms.RadioButton();
			this.Klang_aus_RadioButton = new System.Windows.Forms.RadioButton();
			this.Klang3_RadioButton = new System.Windows.Forms.RadioButton();
			this.tabControl1.SuspendLayout();
			this.Programm_TabPage.SuspendLayout();
			this.AusgabemodusGroupBox.SuspendLayout();
			this.Basis_TabPage.SuspendLayout();
			this.Spielstufe_GroupBox.SuspendLayout();
			this.Punktzuwachs_GroupBox.SuspendLayout();
			this.BallbewegungGroupBox.SuspendLayout();
			this.Basis2_TabPage.SuspendLayout();
			this.Blockergroesse_GroupBox.SuspendLayout();
			this.Blocker_Hoehe_GroupBox.SuspendLayout();
			this.Steingroesse_GroupBox.SuspendLayout();
			this.Schwerkraftfaktor_GroupBox.SuspendLayout();
			this.Grafik_TabPage.SuspendLayout();
			this.Objekte_GroupBox.SuspendLayout();
			this.RaumgrafikGroupBox.SuspendLayout();
			this.Grafik2_TabPage.SuspendLayout();
			this.Ballgroesse_GroupBox.SuspendLayout();
			this.Rotation_GroupBox.SuspendLayout();
			this.Achsen_GroupBox.SuspendLayout();
			this.Umdrehungen_GroupBox.SuspendLayout();
			this.Ballanzahl_GroupBox.SuspendLayout();
			this.Klang_TabPage.SuspendLayout();
			this.Zuhoererposition_GroupBox.SuspendLayout();
			this.Klangthema_GroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// OK
			// 
			this.OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OK.Location = new System.Drawing.Point(20, 222);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(75, 23);
			this.OK.TabIndex = 20;
			this.OK.Text = "OK";
			this.OK.Click += new EventHandler(OKButton_Click);
			// 
			// Abbrechen
			// 
			this.Abbrechen.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.Abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Abbrechen.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Abbrechen.Location = new System.Drawing.Point(112, 222);
			this.Abbrechen.Name = "Abbrechen";
			this.Abbrechen.Size = new System.Drawing.Size(75, 23);
			this.Abbrechen.TabIndex = 21;
			this.Abbrechen.Text = "Abbrechen";
			this.Abbrechen.Click += new EventHandler(AbbrechenButton_Click);
			// 
			// Hilfe
			// 
			this.Hilfe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.Hilfe.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Hilfe.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Hilfe.Location = new System.Drawing.Point(204, 222);
			this.Hilfe.Name = "Hilfe";
			this.Hilfe.Size = new System.Drawing.Size(75, 23);
			this.Hilfe.TabIndex = 22;
			this.Hilfe.Text = "Hilfe";
			this.Hilfe.Click += new EventHandler(HilfeButton_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tabControl1.Controls.Add(this.Programm_TabPage);
			this.tabControl1.Controls.Add(this.Basis_TabPage);
			this.tabControl1.Controls.Add(this.Basis2_TabPage);
			this.tabControl1.Controls.Add(this.Grafik_TabPage);
			this.tabControl1.Controls.Add(this.Grafik2_TabPage);
			this.tabControl1.Controls.Add(this.Klang_TabPage);
			this.tabControl1.ItemSize = new System.Drawing.Size(45, 18);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(337, 214);
			this.tabControl1.TabIndex = 23;
			// 
			// Programm_TabPage
			// 
			this.Programm_TabPage.Controls.Add(this.AusgabemodusGroupBox);
			this.Programm_TabPage.Controls.Add(this.AufrufeLabel);
			this.Programm_TabPage.Controls.Add(this.Mitspieler_Button);
			this.Programm_TabPage.Controls.Add(this.PauseButton);
			this.Programm_TabPage.Controls.Add(this.InfoButton);
			this.Programm_TabPage.Controls.Add(this.AufrufeGroupBox);
			this.Programm_TabPage.Location = new System.Drawing.Point(4, 22);
			this.Programm_TabPage.Name = "Programm_TabPage";
			this.Programm_TabPage.Size = new System.Drawing.Size(329, 188);
			this.Programm_TabPage.TabIndex = 0;
			this.Programm_TabPage.Text = "Programm";
			// 
			// AusgabemodusGroupBox
			// 
			this.AusgabemodusGroupBox.Controls.Add(this.synchron_CheckBox);
			this.AusgabemodusGroupBox.Controls.Add(this.int_Arithmetik_CheckBox);
			this.AusgabemodusGroupBox.Controls.Add(this.AM_Bitmap_RadioButton);
			this.AusgabemodusGroupBox.Controls.Add(this.AM_Bildschirm_RadioButton);
			this.AusgabemodusGroupBox.Controls.Add(this.AM_DruckerBM_RadioButton);
			this.AusgabemodusGroupBox.Location = new System.Drawing.Point(160, 12);
			this.AusgabemodusGroupBox.Name = "AusgabemodusGroupBox";
			this.AusgabemodusGroupBox.Size = new System.Drawing.Size(134, 144);
			this.AusgabemodusGroupBox.TabIndex = 4;
			this.AusgabemodusGroupBox.TabStop = false;
			this.AusgabemodusGroupBox.Text = "Ausgabemodus";
			// 
			// synchron_CheckBox
			// 
			this.synchron_CheckBox.Location = new System.Drawing.Point(10, 120);
			this.synchron_CheckBox.Name = "synchron_CheckBox";
			this.synchron_CheckBox.Size = new System.Drawing.Size(118, 17);
			this.synchron_CheckBox.TabIndex = 15;
			this.synchron_CheckBox.Text = "synchronisiert";
			this.synchron_CheckBox.UseVisualStyleBackColor = true;
			this.synchron_CheckBox.CheckedChanged += new EventHandler(ProgrammDialogseite_CheckBox_Click);
			// 
			// int_Arithmetik_CheckBox
			// 
			this.int_Arithmetik_CheckBox.Location = new System.Drawing.Point(10, 95);
			this.int_Arithmetik_CheckBox.Name = "int_Arithmetik_CheckBox";
			this.int_Arithmetik_CheckBox.Size = new System.Drawing.Size(118, 17);
			this.int_Arithmetik_CheckBox.TabIndex = 14;
			this.int_Arithmetik_CheckBox.Text = "int-Arithmetik";
			this.int_Arithmetik_CheckBox.UseVisualStyleBackColor = true;
			this.int_Arithmetik_CheckBox.CheckedChanged += new EventHandler(ProgrammDialogseite_CheckBox_Click);
			// 
			// AM_Bitmap_RadioButton
			// 
			this.AM_Bitmap_RadioButton.Location = new System.Drawing.Point(10, 40);
			this.AM_Bitmap_RadioButton.Name = "AM_Bitmap_RadioButton";
			this.AM_Bitmap_RadioButton.Size = new System.Drawing.Size(118, 24);
			this.AM_Bitmap_RadioButton.TabIndex = 11;
			this.AM_Bitmap_RadioButton.TabStop = true;
			this.AM_Bitmap_RadioButton.Text = "Bitmap";
			this.AM_Bitmap_RadioButton.CheckedChanged += new EventHandler(GrafikausgabemodusRadioButton_Click);
			// 
			// AM_Bildschirm_RadioButton
			// 
			this.AM_Bildschirm_RadioButton.Location = new System.Drawing.Point(10, 15);
			this.AM_Bildschirm_RadioButton.Name = "AM_Bildschirm_RadioButton";
			this.AM_Bildschirm_RadioButton.Size = new System.Drawing.Size(118, 24);
			this.AM_Bildschirm_RadioButton.TabIndex = 12;
			this.AM_Bildschirm_RadioButton.TabStop = true;
			this.AM_Bildschirm_RadioButton.Text = "Bildschirm";
			this.AM_Bildschirm_RadioButton.CheckedChanged += new EventHandler(GrafikausgabemodusRadioButton_Click);
			// 
			// AM_DruckerBM_RadioButton
			// 
			this.AM_DruckerBM_RadioButton.Location = new System.Drawing.Point(10, 65);
			this.AM_DruckerBM_RadioButton.Name = "AM_DruckerBM_RadioButton";
			this.AM_DruckerBM_RadioButton.Size = new System.Drawing.Size(118, 24);
			this.AM_DruckerBM_RadioButton.TabIndex = 13;
			this.AM_DruckerBM_RadioButton.TabStop = true;
			this.AM_DruckerBM_RadioButton.Text = "Druckerbitmap";
			this.AM_DruckerBM_RadioButton.CheckedChanged += new EventHandler(GrafikausgabemodusRadioButton_Click);
			// 
			// AufrufeLabel
			// 
			this.AufrufeLabel.Location = new System.Drawing.Point(43, 124);
			this.AufrufeLabel.Name = "AufrufeLabel";
			this.AufrufeLabel.Size = new System.Drawing.Size(86, 20);
			this.AufrufeLabel.TabIndex = 3;
			this.AufrufeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Mitspieler_Button
			// 
			this.Mitspieler_Button.Location = new System.Drawing.Point(35, 51);
			this.Mitspieler_Button.Name = "Mitspieler_Button";
			this.Mitspieler_Button.Size = new System.Drawing.Size(100, 25);
			this.Mitspieler_Button.TabIndex = 1;
			this.Mitspieler_Button.Text = "Mitspieler...";
			this.Mitspieler_Button.Click += new EventHandler(ProgrammDialogseite_Taste_Click);
			// 
			// PauseButton
			// 
			this.PauseButton.Location = new System.Drawing.Point(35, 15);
			this.PauseButton.Name = "PauseButton";
			this.PauseButton.Size = new System.Drawing.Size(100, 25);
			this.PauseButton.TabIndex = 0;
			this.PauseButton.Text = "Pause / Start";
			this.PauseButton.Click += new EventHandler(ProgrammDialogseite_Taste_Click);
			// 
			// InfoButton
			// 
			this.InfoButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.InfoButton.Location = new System.Drawing.Point(244, 160);
			this.InfoButton.Name = "InfoButton";
			this.InfoButton.Size = new System.Drawing.Size(75, 22);
			this.InfoButton.TabIndex = 10;
			this.InfoButton.Text = "über...";
			this.InfoButton.Click += new EventHandler(ProgrammDialogseite_Taste_Click);
			// 
			// AufrufeGroupBox
			// 
			this.AufrufeGroupBox.Location = new System.Drawing.Point(35, 109);
			this.AufrufeGroupBox.Name = "AufrufeGroupBox";
			this.AufrufeGroupBox.Size = new System.Drawing.Size(100, 40);
			this.AufrufeGroupBox.TabIndex = 2;
			this.AufrufeGroupBox.TabStop = false;
			this.AufrufeGroupBox.Text = "Aufrufe / s";
			// 
			// Basis_TabPage
			// 
			this.Basis_TabPage.Controls.Add(this.Mitspielername_Label);
			this.Basis_TabPage.Controls.Add(this.Spielstufe_GroupBox);
			this.Basis_TabPage.Controls.Add(this.BallbewegungGroupBox);
			this.Basis_TabPage.Location = new System.Drawing.Point(4, 22);
			this.Basis_TabPage.Name = "Basis_TabPage";
			this.Basis_TabPage.Size = new System.Drawing.Size(329, 188);
			this.Basis_TabPage.TabIndex = 3;
			this.Basis_TabPage.Text = "Basis";
			// 
			// Mitspielername_Label
			// 
			this.Mitspielername_Label.Font = new System.Drawing.Font("Arial Rounded MT Bold", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.Mitspielername_Label.Location = new System.Drawing.Point(8, 18);
			this.Mitspielername_Label.Name = "Mitspielername_Label";
			this.Mitspielername_Label.Size = new System.Drawing.Size(150, 44);
			this.Mitspielername_Label.TabIndex = 6;
			this.Mitspielername_Label.Text = "Mika";
			this.Mitspielername_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Spielstufe_GroupBox
			// 
			this.Spielstufe_GroupBox.Controls.Add(this.Punktzuwachs_GroupBox);
			this.Spielstufe_GroupBox.Location = new System.Drawing.Point(158, 8);
			this.Spielstufe_GroupBox.Name = "Spielstufe_GroupBox";
			this.Spielstufe_GroupBox.Size = new System.Drawing.Size(160, 60);
			this.Spielstufe_GroupBox.TabIndex = 5;
			this.Spielstufe_GroupBox.TabStop = false;
			this.Spielstufe_GroupBox.Text = "Spielstufe: leicht";
			// 
			// Punktzuwachs_GroupBox
			// 
			this.Punktzuwachs_GroupBox.Controls.Add(this.Punktzuwachs_Label);
			this.Punktzuwachs_GroupBox.Location = new System.Drawing.Point(6, 14);
			this.Punktzuwachs_GroupBox.Name = "Punktzuwachs_GroupBox";
			this.Punktzuwachs_GroupBox.Size = new System.Drawing.Size(148, 40);
			this.Punktzuwachs_GroupBox.TabIndex = 6;
			this.Punktzuwachs_GroupBox.TabStop = false;
			this.Punktzuwachs_GroupBox.Text = "Punktzuwachs / s";
			// 
			// Punktzuwachs_Label
			// 
			this.Punktzuwachs_Label.Location = new System.Drawing.Point(50, 15);
			this.Punktzuwachs_Label.Name = "Punktzuwachs_Label";
			this.Punktzuwachs_Label.Size = new System.Drawing.Size(62, 20);
			this.Punktzuwachs_Label.TabIndex = 7;
			this.Punktzuwachs_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// BallbewegungGroupBox
			// 
			this.BallbewegungGroupBox.Controls.Add(this.Kg_v_variabel_CheckBox);
			this.BallbewegungGroupBox.Controls.Add(this.dynamisch_CheckBox);
			this.BallbewegungGroupBox.Controls.Add(this.exponentiell_RadioButton);
			this.BallbewegungGroupBox.Controls.Add(this.linear_RadioButton);
			this.BallbewegungGroupBox.Controls.Add(this.Ballbewegung_ScrollBar);
			this.BallbewegungGroupBox.Controls.Add(this.Schwerkraft_CheckBox);
			this.BallbewegungGroupBox.Controls.Add(this.Ballbewegung_TextBox);
			this.BallbewegungGroupBox.Controls.Add(this.impulsiv_CheckBox);
			this.BallbewegungGroupBox.Location = new System.Drawing.Point(8, 74);
			this.BallbewegungGroupBox.Name = "BallbewegungGroupBox";
			this.BallbewegungGroupBox.RightToLeft = RightToLeft.No;
			this.BallbewegungGroupBox.Size = new System.Drawing.Size(310, 106);
			this.BallbewegungGroupBox.TabIndex = 1;
			this.BallbewegungGroupBox.TabStop = false;
			this.BallbewegungGroupBox.Text = "Ballbewegung";
			// 
			// Kg_v_variabel_CheckBox
			// 
			this.Kg_v_variabel_CheckBox.Location = new System.Drawing.Point(10, 48);
			this.Kg_v_variabel_CheckBox.Name = "Kg_v_variabel_CheckBox";
			this.Kg_v_variabel_CheckBox.Size = new System.Drawing.Size(88, 17);
			this.Kg_v_variabel_CheckBox.TabIndex = 13;
			this.Kg_v_variabel_CheckBox.Text = "variabel";
			this.Kg_v_variabel_CheckBox.UseVisualStyleBackColor = true;
			this.Kg_v_variabel_CheckBox.Click += new EventHandler(BasisDialogseite_CheckBox_Click);
			// 
			// dynamisch_CheckBox
			// 
			this.dynamisch_CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.dynamisch_CheckBox.Location = new System.Drawing.Point(144, 48);
			this.dynamisch_CheckBox.Name = "dynamisch_CheckBox";
			this.dynamisch_CheckBox.Size = new System.Drawing.Size(84, 24);
			this.dynamisch_CheckBox.TabIndex = 16;
			this.dynamisch_CheckBox.Text = "dynamisch";
			this.dynamisch_CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.dynamisch_CheckBox.UseVisualStyleBackColor = true;
			this.dynamisch_CheckBox.Click += new EventHandler(BasisDialogseite_CheckBox_Click);
			// 
			// exponentiell_RadioButton
			// 
			this.exponentiell_RadioButton.Location = new System.Drawing.Point(200, 75);
			this.exponentiell_RadioButton.Name = "exponentiell_RadioButton";
			this.exponentiell_RadioButton.Size = new System.Drawing.Size(104, 24);
			this.exponentiell_RadioButton.TabIndex = 22;
			this.exponentiell_RadioButton.TabStop = true;
			this.exponentiell_RadioButton.Text = "exponentiell";
			this.exponentiell_RadioButton.Click += new EventHandler(Ballbewegung_RadioButton_Click);
			// 
			// linear_RadioButton
			// 
			this.linear_RadioButton.Location = new System.Drawing.Point(110, 75);
			this.linear_RadioButton.Name = "linear_RadioButton";
			this.linear_RadioButton.Size = new System.Drawing.Size(80, 24);
			this.linear_RadioButton.TabIndex = 21;
			this.linear_RadioButton.TabStop = true;
			this.linear_RadioButton.Text = "linear";
			this.linear_RadioButton.Click += new EventHandler(Ballbewegung_RadioButton_Click);
			// 
			// Ballbewegung_ScrollBar
			// 
			this.Ballbewegung_ScrollBar.LargeChange = 1;
			this.Ballbewegung_ScrollBar.Location = new System.Drawing.Point(51, 22);
			this.Ballbewegung_ScrollBar.Maximum = 7;
			this.Ballbewegung_ScrollBar.Name = "Ballbewegung_ScrollBar";
			this.Ballbewegung_ScrollBar.Size = new System.Drawing.Size(18, 16);
			this.Ballbewegung_ScrollBar.TabIndex = 12;
			this.Ballbewegung_ScrollBar.Value = 3;
			this.Ballbewegung_ScrollBar.ValueChanged += new EventHandler(Ballbewegung_ScrollBar_ValueChanged);
			// 
			// Schwerkraft_CheckBox
			// 
			this.Schwerkraft_CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Schwerkraft_CheckBox.Location = new System.Drawing.Point(96, 18);
			this.Schwerkraft_CheckBox.Name = "Schwerkraft_CheckBox";
			this.Schwerkraft_CheckBox.Size = new System.Drawing.Size(84, 24);
			this.Schwerkraft_CheckBox.TabIndex = 14;
			this.Schwerkraft_CheckBox.Text = "Schwerkraft";
			this.Schwerkraft_CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Schwerkraft_CheckBox.UseVisualStyleBackColor = true;
			this.Schwerkraft_CheckBox.Click += new EventHandler(BasisDialogseite_CheckBox_Click);
			// 
			// Ballbewegung_TextBox
			// 
			this.Ballbewegung_TextBox.Location = new System.Drawing.Point(10, 20);
			this.Ballbewegung_TextBox.MaxLength = 1;
			this.Ballbewegung_TextBox.Name = "Ballbewegung_TextBox";
			this.Ballbewegung_TextBox.Size = new System.Drawing.Size(60, 20);
			this.Ballbewegung_TextBox.TabIndex = 11;
			this.Ballbewegung_TextBox.Leave += new EventHandler(Ballbewegung_TextBox_LostFocus);
			// 
			// impulsiv_CheckBox
			// 
			this.impulsiv_CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.impulsiv_CheckBox.Location = new System.Drawing.Point(197, 18);
			this.impulsiv_CheckBox.Name = "impulsiv_CheckBox";
			this.impulsiv_CheckBox.Size = new System.Drawing.Size(84, 24);
			this.impulsiv_CheckBox.TabIndex = 15;
			this.impulsiv_CheckBox.Text = "impulsiv";
			this.impulsiv_CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.impulsiv_CheckBox.UseVisualStyleBackColor = true;
			this.impulsiv_CheckBox.Click += new EventHandler(BasisDialogseite_CheckBox_Click);
			// 
			// Basis2_TabPage
			// 
			this.Basis2_TabPage.Controls.Add(this.BSSensor_CheckBox);
			this.Basis2_TabPage.Controls.Add(this.Blockergroesse_GroupBox);
			this.Basis2_TabPage.Controls.Add(this.Blocker_Hoehe_GroupBox);
			this.Basis2_TabPage.Controls.Add(this.Steingroesse_GroupBox);
			this.Basis2_TabPage.Controls.Add(this.Schwerkraftfaktor_GroupBox);
			this.Basis2_TabPage.Location = new System.Drawing.Point(4, 22);
			this.Basis2_TabPage.Name = "Basis2_TabPage";
			this.Basis2_TabPage.Size = new System.Drawing.Size(329, 188);
			this.Basis2_TabPage.TabIndex = 4;
			this.Basis2_TabPage.Text = "Basis 2";
			// 
			// BSSensor_CheckBox
			// 
			this.BSSensor_CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.BSSensor_CheckBox.Location = new System.Drawing.Point(256, 15);
			this.BSSensor_CheckBox.Name = "BSSensor_CheckBox";
			this.BSSensor_CheckBox.Size = new System.Drawing.Size(62, 67);
			this.BSSensor_CheckBox.TabIndex = 15;
			this.BSSensor_CheckBox.Text = "Blocker- sensor";
			this.BSSensor_CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BSSensor_CheckBox.UseVisualStyleBackColor = true;
			this.BSSensor_CheckBox.CheckedChanged += new EventHandler(BSSensor_CheckBox_CheckedChanged);
			this.BSSensor_CheckBox.Click += new EventHandler(Basis2Dialogseite_CheckBox_Click);
			// 
			// Blockergroesse_GroupBox
			// 
			this.Blockergroesse_GroupBox.Controls.Add(this.Blocker_variabel_CheckBox);
			this.Blockergroesse_GroupBox.Controls.Add(this.Blocker_ScrollBar);
			this.Blockergroesse_GroupBox.Controls.Add(this.Blocker_TextBox);
			this.Blockergroesse_GroupBox.Location = new System.Drawing.Point(8, 8);
			this.Blockergroesse_GroupBox.Name = "Blockergroesse_GroupBox";
			this.Blockergroesse_GroupBox.RightToLeft = RightToLeft.No;
			this.Blockergroesse_GroupBox.Size = new System.Drawing.Size(126, 72);
			this.Blockergroesse_GroupBox.TabIndex = 1;
			this.Blockergroesse_GroupBox.TabStop = false;
			this.Blockergroesse_GroupBox.Text = "Blockergroesse";
			// 
			// Blocker_variabel_CheckBox
			// 
			this.Blocker_variabel_CheckBox.Location = new System.Drawing.Point(20, 48);
			this.Blocker_variabel_CheckBox.Name = "Blocker_variabel_CheckBox";
			this.Blocker_variabel_CheckBox.Size = new System.Drawing.Size(89, 17);
			this.Blocker_variabel_CheckBox.TabIndex = 12;
			this.Blocker_variabel_CheckBox.Text = "variabel";
			this.Blocker_variabel_CheckBox.UseVisualStyleBackColor = true;
			this.Blocker_variabel_CheckBox.Click += new EventHandler(Basis2Dialogseite_CheckBox_Click);
			// 
			// Blocker_ScrollBar
			// 
			this.Blocker_ScrollBar.LargeChange = 1;
			this.Blocker_ScrollBar.Location = new System.Drawing.Point(51, 22);
			this.Blocker_ScrollBar.Maximum = 7;
			this.Blocker_ScrollBar.Name = "Blocker_ScrollBar";
			this.Blocker_ScrollBar.Size = new System.Drawing.Size(18, 16);
			this.Blocker_ScrollBar.TabIndex = 11;
			this.Blocker_ScrollBar.Value = 5;
			this.Blocker_ScrollBar.ValueChanged += new EventHandler(Blocker_ScrollBar_ValueChanged);
			// 
			// Blocker_TextBox
			// 
			this.Blocker_TextBox.Location = new System.Drawing.Point(20, 20);
			this.Blocker_TextBox.MaxLength = 1;
			this.Blocker_TextBox.Name = "Blocker_TextBox";
			this.Blocker_TextBox.Size = new System.Drawing.Size(50, 20);
			this.Blocker_TextBox.TabIndex = 10;
			this.Blocker_TextBox.Leave += new EventHandler(Blocker_TextBox_Leave);
			// 
			// Blocker_Hoehe_GroupBox
			// 
			this.Blocker_Hoehe_GroupBox.Controls.Add(this.Blocker_Hoehe_variabel_CheckBox);
			this.Blocker_Hoehe_GroupBox.Controls.Add(this.Blocker_Hoehe_ScrollBar);
			this.Blocker_Hoehe_GroupBox.Controls.Add(this.Blocker_Hoehe_TextBox);
			this.Blocker_Hoehe_GroupBox.Location = new System.Drawing.Point(140, 10);
			this.Blocker_Hoehe_GroupBox.Name = "Blocker_Hoehe_GroupBox";
			this.Blocker_Hoehe_GroupBox.RightToLeft = RightToLeft.No;
			this.Blocker_Hoehe_GroupBox.Size = new System.Drawing.Size(110, 72);
			this.Blocker_Hoehe_GroupBox.TabIndex = 4;
			this.Blocker_Hoehe_GroupBox.TabStop = false;
			this.Blocker_Hoehe_GroupBox.Text = "Blockerhöhe";
			// 
			// Blocker_Hoehe_variabel_CheckBox
			// 
			this.Blocker_Hoehe_variabel_CheckBox.Location = new System.Drawing.Point(20, 46);
			this.Blocker_Hoehe_variabel_CheckBox.Name = "Blocker_Hoehe_variabel_CheckBox";
			this.Blocker_Hoehe_variabel_CheckBox.Size = new System.Drawing.Size(84, 17);
			this.Blocker_Hoehe_variabel_CheckBox.TabIndex = 42;
			this.Blocker_Hoehe_variabel_CheckBox.Text = "variabel";
			this.Blocker_Hoehe_variabel_CheckBox.UseVisualStyleBackColor = true;
			this.Blocker_Hoehe_variabel_CheckBox.Click += new EventHandler(Basis2Dialogseite_CheckBox_Click);
			// 
			// Blocker_Hoehe_ScrollBar
			// 
			this.Blocker_Hoehe_ScrollBar.LargeChange = 1;
			this.Blocker_Hoehe_ScrollBar.Location = new System.Drawing.Point(51, 22);
			this.Blocker_Hoehe_ScrollBar.Maximum = 7;
			this.Blocker_Hoehe_ScrollBar.Minimum = -1;
			this.Blocker_Hoehe_ScrollBar.Name = "Blocker_Hoehe_ScrollBar";
			this.Blocker_Hoehe_ScrollBar.Size = new System.Drawing.Size(18, 16);
			this.Blocker_Hoehe_ScrollBar.TabIndex = 41;
			this.Blocker_Hoehe_ScrollBar.ValueChanged += new EventHandler(Blocker_Hoehe_ScrollBar_ValueChanged);
			// 
			// Blocker_Hoehe_TextBox
			// 
			this.Blocker_Hoehe_TextBox.Location = new System.Drawing.Point(20, 20);
			this.Blocker_Hoehe_TextBox.MaxLength = 1;
			this.Blocker_Hoehe_TextBox.Name = "Blocker_Hoehe_TextBox";
			this.Blocker_Hoehe_TextBox.Size = new System.Drawing.Size(50, 20);
			this.Blocker_Hoehe_TextBox.TabIndex = 40;
			this.Blocker_Hoehe_TextBox.Leave += new EventHandler(Blocker_Hoehe_TextBox_Leave);
			// 
			// Steingroesse_GroupBox
			// 
			this.Steingroesse_GroupBox.Controls.Add(this.Stein_variabel_CheckBox);
			this.Steingroesse_GroupBox.Controls.Add(this.Stein_ScrollBar);
			this.Steingroesse_GroupBox.Controls.Add(this.Stein_TextBox);
			this.Steingroesse_GroupBox.Location = new System.Drawing.Point(140, 88);
			this.Steingroesse_GroupBox.Name = "Steingroesse_GroupBox";
			this.Steingroesse_GroupBox.RightToLeft = RightToLeft.No;
			this.Steingroesse_GroupBox.Size = new System.Drawing.Size(110, 72);
			this.Steingroesse_GroupBox.TabIndex = 3;
			this.Steingroesse_GroupBox.TabStop = false;
			this.Steingroesse_GroupBox.Text = "Steingroesse";
			// 
			// Stein_variabel_CheckBox
			// 
			this.Stein_variabel_CheckBox.Location = new System.Drawing.Point(20, 48);
			this.Stein_variabel_CheckBox.Name = "Stein_variabel_CheckBox";
			this.Stein_variabel_CheckBox.Size = new System.Drawing.Size(84, 17);
			this.Stein_variabel_CheckBox.TabIndex = 32;
			this.Stein_variabel_CheckBox.Text = "variabel";
			this.Stein_variabel_CheckBox.UseVisualStyleBackColor = true;
			this.Stein_variabel_CheckBox.Click += new EventHandler(Basis2Dialogseite_CheckBox_Click);
			// 
			// Stein_ScrollBar
			// 
			this.Stein_ScrollBar.LargeChange = 1;
			this.Stein_ScrollBar.Location = new System.Drawing.Point(51, 22);
			this.Stein_ScrollBar.Maximum = 7;
			this.Stein_ScrollBar.Name = "Stein_ScrollBar";
			this.Stein_ScrollBar.Size = new System.Drawing.Size(18, 16);
			this.Stein_ScrollBar.TabIndex = 31;
			this.Stein_ScrollBar.Value = 5;
			this.Stein_ScrollBar.ValueChanged += new EventHandler(Stein_ScrollBar_ValueChanged);
			// 
			// Stein_TextBox
			// 
			this.Stein_TextBox.Location = new System.Drawing.Point(20, 20);
			this.Stein_TextBox.MaxLength = 1;
			this.Stein_TextBox.Name = "Stein_TextBox";
			this.Stein_TextBox.Size = new System.Drawing.Size(50, 20);
			this.Stein_TextBox.TabIndex = 30;
			this.Stein_TextBox.Leave += new EventHandler(Stein_TextBox_Leave);
			// 
			// Schwerkraftfaktor_GroupBox
			// 
			this.Schwerkraftfaktor_GroupBox.Controls.Add(this.SKF_variabel_CheckBox);
			this.Schwerkraftfaktor_GroupBox.Controls.Add(this.Schwerkraft_ScrollBar);
			this.Schwerkraftfaktor_GroupBox.Controls.Add(this.Schwerkraft_TextBox);
			this.Schwerkraftfaktor_GroupBox.Location = new System.Drawing.Point(8, 88);
			this.Schwerkraftfaktor_GroupBox.Name = "Schwerkraftfaktor_GroupBox";
			this.Schwerkraftfaktor_GroupBox.RightToLeft = RightToLeft.No;
			this.Schwerkraftfaktor_GroupBox.Size = new System.Drawing.Size(126, 72);
			this.Schwerkraftfaktor_GroupBox.TabIndex = 2;
			this.Schwerkraftfaktor_GroupBox.TabStop = false;
			this.Schwerkraftfaktor_GroupBox.Text = "Schwerkraftfaktor";
			// 
			// SKF_variabel_CheckBox
			// 
			this.SKF_variabel_CheckBox.Location = new System.Drawing.Point(20, 48);
			this.SKF_variabel_CheckBox.Name = "SKF_variabel_CheckBox";
			this.SKF_variabel_CheckBox.Size = new System.Drawing.Size(89, 17);
			this.SKF_variabel_CheckBox.TabIndex = 22;
			this.SKF_variabel_CheckBox.Text = "variabel";
			this.SKF_variabel_CheckBox.UseVisualStyleBackColor = true;
			this.SKF_variabel_CheckBox.Click += new EventHandler(Basis2Dialogseite_CheckBox_Click);
			// 
			// Schwerkraft_ScrollBar
			// 
			this.Schwerkraft_ScrollBar.LargeChange = 1;
			this.Schwerkraft_ScrollBar.Location = new System.Drawing.Point(51, 22);
			this.Schwerkraft_ScrollBar.Maximum = 7;
			this.Schwerkraft_ScrollBar.Name = "Schwerkraft_ScrollBar";
			this.Schwerkraft_ScrollBar.Size = new System.Drawing.Size(18, 16);
			this.Schwerkraft_ScrollBar.TabIndex = 21;
			this.Schwerkraft_ScrollBar.Value = 3;
			this.Schwerkraft_ScrollBar.ValueChanged += new EventHandler(Schwerkraft_ScrollBar_ValueChanged);
			// 
			// Schwerkraft_TextBox
			// 
			this.Schwerkraft_TextBox.Location = new System.Drawing.Point(20, 20);
			this.Schwerkraft_TextBox.MaxLength = 1;
			this.Schwerkraft_TextBox.Name = "Schwerkraft_TextBox";
			this.Schwerkraft_TextBox.Size = new System.Drawing.Size(50, 20);
			this.Schwerkraft_TextBox.TabIndex = 20;
			this.Schwerkraft_TextBox.LostFocus += new EventHandler(Schwerkraft_TextBox_LostFocus);
			// 
			// Grafik_TabPage
			// 
			this.Grafik_TabPage.Controls.Add(this.Objekte_GroupBox);
			this.Grafik_TabPage.Controls.Add(this.RaumgrafikGroupBox);
			this.Grafik_TabPage.Location = new System.Drawing.Point(4, 22);
			this.Grafik_TabPage.Name = "Grafik_TabPage";
			this.Grafik_TabPage.Size = new System.Drawing.Size(329, 188);
			this.Grafik_TabPage.TabIndex = 1;
			this.Grafik_TabPage.Text = "Grafik";
			// 
			// Objekte_GroupBox
			// 
			this.Objekte_GroupBox.Controls.Add(this.Handball_CheckBox);
			this.Objekte_GroupBox.Controls.Add(this.Fussball_CheckBox);
			this.Objekte_GroupBox.Controls.Add(this.Kugel_CheckBox);
			this.Objekte_GroupBox.Location = new System.Drawing.Point(150, 8);
			this.Objekte_GroupBox.Name = "Objekte_GroupBox";
			this.Objekte_GroupBox.Size = new System.Drawing.Size(125, 92);
			this.Objekte_GroupBox.TabIndex = 17;
			this.Objekte_GroupBox.TabStop = false;
			this.Objekte_GroupBox.Text = "3D-Objekte";
			// 
			// Handball_CheckBox
			// 
			this.Handball_CheckBox.Location = new System.Drawing.Point(10, 44);
			this.Handball_CheckBox.Name = "Handball_CheckBox";
			this.Handball_CheckBox.Size = new System.Drawing.Size(90, 17);
			this.Handball_CheckBox.TabIndex = 13;
			this.Handball_CheckBox.Text = "Handbälle";
			this.Handball_CheckBox.UseVisualStyleBackColor = true;
			this.Handball_CheckBox.CheckedChanged += new EventHandler(GrafikDialogseite_CheckBox_Click);
			// 
			// Fussball_CheckBox
			// 
			this.Fussball_CheckBox.Location = new System.Drawing.Point(10, 20);
			this.Fussball_CheckBox.Name = "Fussball_CheckBox";
			this.Fussball_CheckBox.Size = new System.Drawing.Size(90, 17);
			this.Fussball_CheckBox.TabIndex = 12;
			this.Fussball_CheckBox.Text = "Fußbälle";
			this.Fussball_CheckBox.UseVisualStyleBackColor = true;
			this.Fussball_CheckBox.CheckedChanged += new EventHandler(GrafikDialogseite_CheckBox_Click);
			// 
			// Kugel_CheckBox
			// 
			this.Kugel_CheckBox.Location = new System.Drawing.Point(10, 68);
			this.Kugel_CheckBox.Name = "Kugel_CheckBox";
			this.Kugel_CheckBox.Size = new System.Drawing.Size(90, 17);
			this.Kugel_CheckBox.TabIndex = 14;
			this.Kugel_CheckBox.Text = "Kugeln";
			this.Kugel_CheckBox.UseVisualStyleBackColor = true;
			this.Kugel_CheckBox.CheckedChanged += new EventHandler(GrafikDialogseite_CheckBox_Click);
			// 
			// RaumgrafikGroupBox
			// 
			this.RaumgrafikGroupBox.Controls.Add(this.RGMuster1RadioButton);
			this.RaumgrafikGroupBox.Controls.Add(this.RGMuster2RadioButton);
			this.RaumgrafikGroupBox.Controls.Add(this.RGFarbenRadioButton);
			this.RaumgrafikGroupBox.Controls.Add(this.RGdurchsichtigRadioButton);
			this.RaumgrafikGroupBox.Controls.Add(this.RGkeineRadioButton);
			this.RaumgrafikGroupBox.Location = new System.Drawing.Point(16, 8);
			this.RaumgrafikGroupBox.Name = "RaumgrafikGroupBox";
			this.RaumgrafikGroupBox.Size = new System.Drawing.Size(120, 150);
			this.RaumgrafikGroupBox.TabIndex = 15;
			this.RaumgrafikGroupBox.TabStop = false;
			this.RaumgrafikGroupBox.Text = "Raumgrafik";
			// 
			// RGMuster1RadioButton
			// 
			this.RGMuster1RadioButton.Location = new System.Drawing.Point(10, 20);
			this.RGMuster1RadioButton.Name = "RGMuster1RadioButton";
			this.RGMuster1RadioButton.Size = new System.Drawing.Size(100, 24);
			this.RGMuster1RadioButton.TabIndex = 1;
			this.RGMuster1RadioButton.TabStop = true;
			this.RGMuster1RadioButton.Text = "Pinsel";
			this.RGMuster1RadioButton.Click += new EventHandler(RGRadioButton_Click);
			// 
			// RGMuster2RadioButton
			// 
			this.RGMuster2RadioButton.Location = new System.Drawing.Point(10, 44);
			this.RGMuster2RadioButton.Name = "RGMuster2RadioButton";
			this.RGMuster2RadioButton.Size = new System.Drawing.Size(100, 24);
			this.RGMuster2RadioButton.TabIndex = 2;
			this.RGMuster2RadioButton.Text = "Muster";
			this.RGMuster2RadioButton.Click += new EventHandler(RGRadioButton_Click);
			// 
			// RGFarbenRadioButton
			// 
			this.RGFarbenRadioButton.Location = new System.Drawing.Point(10, 68);
			this.RGFarbenRadioButton.Name = "RGFarbenRadioButton";
			this.RGFarbenRadioButton.Size = new System.Drawing.Size(100, 24);
			this.RGFarbenRadioButton.TabIndex = 3;
			this.RGFarbenRadioButton.Text = "Farben";
			this.RGFarbenRadioButton.Click += new EventHandler(RGRadioButton_Click);
			// 
			// RGdurchsichtigRadioButton
			// 
			this.RGdurchsichtigRadioButton.Location = new System.Drawing.Point(10, 92);
			this.RGdurchsichtigRadioButton.Name = "RGdurchsichtigRadioButton";
			this.RGdurchsichtigRadioButton.Size = new System.Drawing.Size(100, 28);
			this.RGdurchsichtigRadioButton.TabIndex = 4;
			this.RGdurchsichtigRadioButton.Text = "durchsichtig";
			this.RGdurchsichtigRadioButton.Click += new EventHandler(RGRadioButton_Click);
			// 
			// RGkeineRadioButton
			// 
			this.RGkeineRadioButton.Location = new System.Drawing.Point(10, 116);
			this.RGkeineRadioButton.Name = "RGkeineRadioButton";
			this.RGkeineRadioButton.Size = new System.Drawing.Size(100, 28);
			this.RGkeineRadioButton.TabIndex = 5;
			this.RGkeineRadioButton.Text = "keine";
			this.RGkeineRadioButton.Click += new EventHandler(RGRadioButton_Click);
			// 
			// Grafik2_TabPage
			// 
			this.Grafik2_TabPage.Controls.Add(this.Ballgroesse_GroupBox);
			this.Grafik2_TabPage.Controls.Add(this.Rotation_GroupBox);
			this.Grafik2_TabPage.Controls.Add(this.Ballanzahl_GroupBox);
			this.Grafik2_TabPage.Location = new System.Drawing.Point(4, 22);
			this.Grafik2_TabPage.Name = "Grafik2_TabPage";
			this.Grafik2_TabPage.Size = new System.Drawing.Size(329, 188);
			this.Grafik2_TabPage.TabIndex = 2;
			this.Grafik2_TabPage.Text = "Grafik 2";
			// 
			// Ballgroesse_GroupBox
			// 
			this.Ballgroesse_GroupBox.Controls.Add(this.Ballgroesse_ScrollBar);
			this.Ballgroesse_GroupBox.Controls.Add(this.Ballgroesse_TextBox);
			this.Ballgroesse_GroupBox.Controls.Add(this.BG_variabel_CheckBox);
			this.Ballgroesse_GroupBox.Location = new System.Drawing.Point(8, 10);
			this.Ballgroesse_GroupBox.Name = "Ballgroesse_GroupBox";
			this.Ballgroesse_GroupBox.RightToLeft = RightToLeft.No;
			this.Ballgroesse_GroupBox.Size = new System.Drawing.Size(171, 50);
			this.Ballgroesse_GroupBox.TabIndex = 1;
			this.Ballgroesse_GroupBox.TabStop = false;
			this.Ballgroesse_GroupBox.Text = "Ballgröße";
			// 
			// Ballgroesse_ScrollBar
			// 
			this.Ballgroesse_ScrollBar.LargeChange = 1;
			this.Ballgroesse_ScrollBar.Location = new System.Drawing.Point(56, 21);
			this.Ballgroesse_ScrollBar.Maximum = 6;
			this.Ballgroesse_ScrollBar.Minimum = 1;
			this.Ballgroesse_ScrollBar.Name = "Ballgroesse_ScrollBar";
			this.Ballgroesse_ScrollBar.Size = new System.Drawing.Size(18, 16);
			this.Ballgroesse_ScrollBar.TabIndex = 21;
			this.Ballgroesse_ScrollBar.Value = 5;
			this.Ballgroesse_ScrollBar.ValueChanged += new EventHandler(Ballgroesse_ScrollBar_ValueChanged);
			// 
			// Ballgroesse_TextBox
			// 
			this.Ballgroesse_TextBox.Location = new System.Drawing.Point(15, 19);
			this.Ballgroesse_TextBox.MaxLength = 5;
			this.Ballgroesse_TextBox.Name = "Ballgroesse_TextBox";
			this.Ballgroesse_TextBox.Size = new System.Drawing.Size(61, 20);
			this.Ballgroesse_TextBox.TabIndex = 20;
			this.Ballgroesse_TextBox.LostFocus += new EventHandler(Ballgroesse_TextBox_LostFocus);
			// 
			// BG_variabel_CheckBox
			// 
			this.BG_variabel_CheckBox.Location = new System.Drawing.Point(86, 22);
			this.BG_variabel_CheckBox.Name = "BG_variabel_CheckBox";
			this.BG_variabel_CheckBox.Size = new System.Drawing.Size(79, 17);
			this.BG_variabel_CheckBox.TabIndex = 22;
			this.BG_variabel_CheckBox.Text = "variabel";
			this.BG_variabel_CheckBox.UseVisualStyleBackColor = true;
			this.BG_variabel_CheckBox.CheckedChanged += new EventHandler(Grafik2Dialogseite_CheckBox_Click);
			// 
			// Rotation_GroupBox
			// 
			this.Rotation_GroupBox.Controls.Add(this.Achsen_GroupBox);
			this.Rotation_GroupBox.Controls.Add(this.Umdrehungen_GroupBox);
			this.Rotation_GroupBox.Location = new System.Drawing.Point(8, 65);
			this.Rotation_GroupBox.Name = "Rotation_GroupBox";
			this.Rotation_GroupBox.RightToLeft = RightToLeft.No;
			this.Rotation_GroupBox.Size = new System.Drawing.Size(171, 105);
			this.Rotation_GroupBox.TabIndex = 5;
			this.Rotation_GroupBox.TabStop = false;
			this.Rotation_GroupBox.Text = "Rotation";
			// 
			// Achsen_GroupBox
			// 
			this.Achsen_GroupBox.Controls.Add(this.Z_Achse_CheckBox);
			this.Achsen_GroupBox.Controls.Add(this.Y_Achse_CheckBox);
			this.Achsen_GroupBox.Controls.Add(this.X_Achse_CheckBox);
			this.Achsen_GroupBox.Location = new System.Drawing.Point(100, 18);
			this.Achsen_GroupBox.Name = "Achsen_GroupBox";
			this.Achsen_GroupBox.Size = new System.Drawing.Size(62, 76);
			this.Achsen_GroupBox.TabIndex = 3;
			this.Achsen_GroupBox.TabStop = false;
			this.Achsen_GroupBox.Text = "Achsen";
			// 
			// Z_Achse_CheckBox
			// 
			this.Z_Achse_CheckBox.Location = new System.Drawing.Point(10, 55);
			this.Z_Achse_CheckBox.Name = "Z_Achse_CheckBox";
			this.Z_Achse_CheckBox.Size = new System.Drawing.Size(46, 17);
			this.Z_Achse_CheckBox.TabIndex = 17;
			this.Z_Achse_CheckBox.Text = "Z";
			this.Z_Achse_CheckBox.UseVisualStyleBackColor = true;
			this.Z_Achse_CheckBox.CheckedChanged += new EventHandler(Grafik2Dialogseite_CheckBox_Click);
			// 
			// Y_Achse_CheckBox
			// 
			this.Y_Achse_CheckBox.Location = new System.Drawing.Point(10, 35);
			this.Y_Achse_CheckBox.Name = "Y_Achse_CheckBox";
			this.Y_Achse_CheckBox.Size = new System.Drawing.Size(46, 17);
			this.Y_Achse_CheckBox.TabIndex = 16;
			this.Y_Achse_CheckBox.Text = "Y";
			this.Y_Achse_CheckBox.UseVisualStyleBackColor = true;
			this.Y_Achse_CheckBox.CheckedChanged += new EventHandler(Grafik2Dialogseite_CheckBox_Click);
			// 
			// X_Achse_CheckBox
			// 
			this.X_Achse_CheckBox.Location = new System.Drawing.Point(10, 15);
			this.X_Achse_CheckBox.Name = "X_Achse_CheckBox";
			this.X_Achse_CheckBox.Size = new System.Drawing.Size(46, 17);
			this.X_Achse_CheckBox.TabIndex = 15;
			this.X_Achse_CheckBox.Text = "X";
			this.X_Achse_CheckBox.UseVisualStyleBackColor = true;
			this.X_Achse_CheckBox.CheckedChanged += new EventHandler(Grafik2Dialogseite_CheckBox_Click);
			// 
			// Umdrehungen_GroupBox
			// 
			this.Umdrehungen_GroupBox.Controls.Add(this.Rotation_ScrollBar);
			this.Umdrehungen_GroupBox.Controls.Add(this.Rotation_TextBox);
			this.Umdrehungen_GroupBox.Controls.Add(this.Rotat_Zufall_CheckBox);
			this.Umdrehungen_GroupBox.Location = new System.Drawing.Point(9, 18);
			this.Umdrehungen_GroupBox.Name = "Umdrehungen_GroupBox";
			this.Umdrehungen_GroupBox.RightToLeft = RightToLeft.No;
			this.Umdrehungen_GroupBox.Size = new System.Drawing.Size(85, 76);
			this.Umdrehungen_GroupBox.TabIndex = 2;
			this.Umdrehungen_GroupBox.TabStop = false;
			this.Umdrehungen_GroupBox.Text = "U / 4s";
			// 
			// Rotation_ScrollBar
			// 
			this.Rotation_ScrollBar.LargeChange = 1;
			this.Rotation_ScrollBar.Location = new System.Drawing.Point(54, 21);
			this.Rotation_ScrollBar.Name = "Rotation_ScrollBar";
			this.Rotation_ScrollBar.Size = new System.Drawing.Size(18, 16);
			this.Rotation_ScrollBar.TabIndex = 11;
			this.Rotation_ScrollBar.Value = 4;
			this.Rotation_ScrollBar.ValueChanged += new EventHandler(Rotation_ScrollBar_ValueChanged);
			// 
			// Rotation_TextBox
			// 
			this.Rotation_TextBox.Location = new System.Drawing.Point(6, 19);
			this.Rotation_TextBox.MaxLength = 3;
			this.Rotation_TextBox.Name = "Rotation_TextBox";
			this.Rotation_TextBox.Size = new System.Drawing.Size(68, 20);
			this.Rotation_TextBox.TabIndex = 10;
			this.Rotation_TextBox.LostFocus += new EventHandler(Rotation_TextBox_LostFocus);
			// 
			// Rotat_Zufall_CheckBox
			// 
			this.Rotat_Zufall_CheckBox.Location = new System.Drawing.Point(6, 53);
			this.Rotat_Zufall_CheckBox.Name = "Rotat_Zufall_CheckBox";
			this.Rotat_Zufall_CheckBox.Size = new System.Drawing.Size(70, 17);
			this.Rotat_Zufall_CheckBox.TabIndex = 12;
			this.Rotat_Zufall_CheckBox.Text = "zufällig";
			this.Rotat_Zufall_CheckBox.UseVisualStyleBackColor = true;
			this.Rotat_Zufall_CheckBox.CheckedChanged += new EventHandler(Grafik2Dialogseite_CheckBox_Click);
			// 
			// Ballanzahl_GroupBox
			// 
			this.Ballanzahl_GroupBox.Controls.Add(this.Ballanzahl_ScrollBar);
			this.Ballanzahl_GroupBox.Controls.Add(this.Ballanzahl_TextBox);
			this.Ballanzahl_GroupBox.Location = new System.Drawing.Point(194, 10);
			this.Ballanzahl_GroupBox.Name = "Ballanzahl_GroupBox";
			this.Ballanzahl_GroupBox.RightToLeft = RightToLeft.No;
			this.Ballanzahl_GroupBox.Size = new System.Drawing.Size(122, 50);
			this.Ballanzahl_GroupBox.TabIndex = 2;
			this.Ballanzahl_GroupBox.TabStop = false;
			this.Ballanzahl_GroupBox.Text = "max. Ballanzahl";
			// 
			// Ballanzahl_ScrollBar
			// 
			this.Ballanzahl_ScrollBar.LargeChange = 1;
			this.Ballanzahl_ScrollBar.Location = new System.Drawing.Point(66, 21);
			this.Ballanzahl_ScrollBar.Minimum = 1;
			this.Ballanzahl_ScrollBar.Name = "Ballanzahl_ScrollBar";
			this.Ballanzahl_ScrollBar.Size = new System.Drawing.Size(18, 16);
			this.Ballanzahl_ScrollBar.TabIndex = 11;
			this.Ballanzahl_ScrollBar.Value = 5;
			this.Ballanzahl_ScrollBar.ValueChanged += new EventHandler(Ballanzahl_ScrollBar_ValueChanged);
			// 
			// Ballanzahl_TextBox
			// 
			this.Ballanzahl_TextBox.Location = new System.Drawing.Point(16, 19);
			this.Ballanzahl_TextBox.MaxLength = 3;
			this.Ballanzahl_TextBox.Name = "Ballanzahl_TextBox";
			this.Ballanzahl_TextBox.Size = new System.Drawing.Size(70, 20);
			this.Ballanzahl_TextBox.TabIndex = 10;
			this.Ballanzahl_TextBox.LostFocus += new EventHandler(Ballanzahl_TextBox_LostFocus);
			// 
			// Klang_TabPage
			// 
			this.Klang_TabPage.Controls.Add(this.Zuhoererposition_GroupBox);
			this.Klang_TabPage.Controls.Add(this.Klangthema_GroupBox);
			this.Klang_TabPage.Location = new System.Drawing.Point(4, 22);
			this.Klang_TabPage.Name = "Klang_TabPage";
			this.Klang_TabPage.Size = new System.Drawing.Size(329, 188);
			this.Klang_TabPage.TabIndex = 5;
			this.Klang_TabPage.Text = "Klang";
			// 
			// Zuhoererposition_GroupBox
			// 
			this.Zuhoererposition_GroupBox.Controls.Add(this.Blocker_RadioButton);
			this.Zuhoererposition_GroupBox.Controls.Add(this.Klang3D_CheckBox);
			this.Zuhoererposition_GroupBox.Controls.Add(this.Raummitte_RadioButton);
			this.Zuhoererposition_GroupBox.Controls.Add(this.Erster_Ball_RadioButton);
			this.Zuhoererposition_GroupBox.Controls.Add(this.Fahrstuhl_RadioButton);
			this.Zuhoererposition_GroupBox.Location = new System.Drawing.Point(8, 110);
			this.Zuhoererposition_GroupBox.Name = "Zuhoererposition_GroupBox";
			this.Zuhoererposition_GroupBox.Size = new System.Drawing.Size(310, 70);
			this.Zuhoererposition_GroupBox.TabIndex = 2;
			this.Zuhoererposition_GroupBox.TabStop = false;
			this.Zuhoererposition_GroupBox.Text = "Zuhörerposition";
			// 
			// Blocker_RadioButton
			// 
			this.Blocker_RadioButton.Location = new System.Drawing.Point(120, 19);
			this.Blocker_RadioButton.Name = "Blocker_RadioButton";
			this.Blocker_RadioButton.Size = new System.Drawing.Size(98, 24);
			this.Blocker_RadioButton.TabIndex = 23;
			this.Blocker_RadioButton.TabStop = true;
			this.Blocker_RadioButton.Text = "Blocker";
			this.Blocker_RadioButton.Click += new EventHandler(Raumposition_RadioButton_Click);
			// 
			// Klang3D_CheckBox
			// 
			this.Klang3D_CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Klang3D_CheckBox.Location = new System.Drawing.Point(225, 28);
			this.Klang3D_CheckBox.Name = "Klang3D_CheckBox";
			this.Klang3D_CheckBox.Size = new System.Drawing.Size(75, 24);
			this.Klang3D_CheckBox.TabIndex = 30;
			this.Klang3D_CheckBox.Text = "3D-Klang";
			this.Klang3D_CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Klang3D_CheckBox.UseVisualStyleBackColor = true;
			this.Klang3D_CheckBox.CheckedChanged += new EventHandler(KlangDialogseite_CheckBox_Click);
			// 
			// Raummitte_RadioButton
			// 
			this.Raummitte_RadioButton.Location = new System.Drawing.Point(10, 19);
			this.Raummitte_RadioButton.Name = "Raummitte_RadioButton";
			this.Raummitte_RadioButton.Size = new System.Drawing.Size(108, 24);
			this.Raummitte_RadioButton.TabIndex = 21;
			this.Raummitte_RadioButton.TabStop = true;
			this.Raummitte_RadioButton.Text = "Raummitte";
			this.Raummitte_RadioButton.Click += new EventHandler(Raumposition_RadioButton_Click);
			// 
			// Erster_Ball_RadioButton
			// 
			this.Erster_Ball_RadioButton.Location = new System.Drawing.Point(10, 42);
			this.Erster_Ball_RadioButton.Name = "Erster_Ball_RadioButton";
			this.Erster_Ball_RadioButton.Size = new System.Drawing.Size(108, 24);
			this.Erster_Ball_RadioButton.TabIndex = 22;
			this.Erster_Ball_RadioButton.TabStop = true;
			this.Erster_Ball_RadioButton.Text = "erster Ball";
			this.Erster_Ball_RadioButton.Click += new EventHandler(Raumposition_RadioButton_Click);
			// 
			// Fahrstuhl_RadioButton
			// 
			this.Fahrstuhl_RadioButton.Location = new System.Drawing.Point(120, 42);
			this.Fahrstuhl_RadioButton.Name = "Fahrstuhl_RadioButton";
			this.Fahrstuhl_RadioButton.Size = new System.Drawing.Size(98, 24);
			this.Fahrstuhl_RadioButton.TabIndex = 24;
			this.Fahrstuhl_RadioButton.TabStop = true;
			this.Fahrstuhl_RadioButton.Text = "Fahrstuhl";
			this.Fahrstuhl_RadioButton.Click += new EventHandler(Raumposition_RadioButton_Click);
			// 
			// Klangthema_GroupBox
			// 
			this.Klangthema_GroupBox.Controls.Add(this.Klang7_RadioButton);
			this.Klangthema_GroupBox.Controls.Add(this.Klang4_RadioButton);
			this.Klangthema_GroupBox.Controls.Add(this.Klang1_RadioButton);
			this.Klangthema_GroupBox.Controls.Add(this.Klang8_RadioButton);
			this.Klangthema_GroupBox.Controls.Add(this.Klang5_RadioButton);
			this.Klangthema_GroupBox.Controls.Add(this.Klang6_RadioButton);
			this.Klangthema_GroupBox.Controls.Add(this.Klang2_RadioButton);
			this.Klangthema_GroupBox.Controls.Add(this.Klang_aus_RadioButton);
			this.Klangthema_GroupBox.Controls.Add(this.Klang3_RadioButton);
			this.Klangthema_GroupBox.Location = new System.Drawing.Point(8, 8);
			this.Klangthema_GroupBox.Name = "Klangthema_GroupBox";
			this.Klangthema_GroupBox.Size = new System.Drawing.Size(310, 98);
			this.Klangthema_GroupBox.TabIndex = 1;
			this.Klangthema_GroupBox.TabStop = false;
			this.Klangthema_GroupBox.Text = "Klangthema";
			// 
			// Klang7_RadioButton
			// 
			this.Klang7_RadioButton.Location = new System.Drawing.Point(210, 18);
			this.Klang7_RadioButton.Name = "Klang7_RadioButton";
			this.Klang7_RadioButton.Size = new System.Drawing.Size(97, 24);
			this.Klang7_RadioButton.TabIndex = 21;
			this.Klang7_RadioButton.TabStop = true;
			this.Klang7_RadioButton.Text = "Gipsy";
			this.Klang7_RadioButton.Click += new EventHandler(Klangthema_RadioButton_Click);
			// 
			// Klang4_RadioButton
			// 
			this.Klang4_RadioButton.Location = new System.Drawing.Point(110, 18);
			this.Klang4_RadioButton.Name = "Klang4_RadioButton";
			this.Klang4_RadioButton.Size = new System.Drawing.Size(97, 24);
			this.Klang4_RadioButton.TabIndex = 16;
			this.Klang4_RadioButton.TabStop = true;
			this.Klang4_RadioButton.Text = "Roboter";
			this.Klang4_RadioButton.Click += new EventHandler(Klangthema_RadioButton_Click);
			// 
			// Klang1_RadioButton
			// 
			this.Klang1_RadioButton.Location = new System.Drawing.Point(10, 18);
			this.Klang1_RadioButton.Name = "Klang1_RadioButton";
			this.Klang1_RadioButton.Size = new System.Drawing.Size(97, 24);
			this.Klang1_RadioButton.TabIndex = 11;
			this.Klang1_RadioButton.TabStop = true;
			this.Klang1_RadioButton.Text = "Blocker";
			this.Klang1_RadioButton.Click += new EventHandler(Klangthema_RadioButton_Click);
			// 
			// Klang8_RadioButton
			// 
			this.Klang8_RadioButton.Location = new System.Drawing.Point(210, 42);
			this.Klang8_RadioButton.Name = "Klang8_RadioButton";
			this.Klang8_RadioButton.Size = new System.Drawing.Size(97, 24);
			this.Klang8_RadioButton.TabIndex = 22;
			this.Klang8_RadioButton.Text = "Bizarr";
			this.Klang8_RadioButton.Click += new EventHandler(Klangthema_RadioButton_Click);
			// 
			// Klang5_RadioButton
			// 
			this.Klang5_RadioButton.Location = new System.Drawing.Point(110, 42);
			this.Klang5_RadioButton.Name = "Klang5_RadioButton";
			this.Klang5_RadioButton.Size = new System.Drawing.Size(97, 24);
			this.Klang5_RadioButton.TabIndex = 17;
			this.Klang5_RadioButton.Text = "Popmusik";
			this.Klang5_RadioButton.Click += new EventHandler(Klangthema_RadioButton_Click);
			// 
			// Klang6_RadioButton
			// 
			this.Klang6_RadioButton.Location = new System.Drawing.Point(110, 66);
			this.Klang6_RadioButton.Name = "Klang6_RadioButton";
			this.Klang6_RadioButton.Size = new System.Drawing.Size(97, 24);
			this.Klang6_RadioButton.TabIndex = 18;
			this.Klang6_RadioButton.Text = "Oriental";
			this.Klang6_RadioButton.Click += new EventHandler(Klangthema_RadioButton_Click);
			// 
			// Klang2_RadioButton
			// 
			this.Klang2_RadioButton.Location = new System.Drawing.Point(10, 42);
			this.Klang2_RadioButton.Name = "Klang2_RadioButton";
			this.Klang2_RadioButton.Size = new System.Drawing.Size(97, 24);
			this.Klang2_RadioButton.TabIndex = 12;
			this.Klang2_RadioButton.Text = "Freizeit";
			this.Klang2_RadioButton.Click += new EventHandler(Klangthema_RadioButton_Click);
			// 
			// Klang_aus_RadioButton
			// 
			this.Klang_aus_RadioButton.Location = new System.Drawing.Point(210, 66);
			this.Klang_aus_RadioButton.Name = "Klang_aus_RadioButton";
			this.Klang_aus_RadioButton.Size = new System.Drawing.Size(97, 24);
			this.Klang_aus_RadioButton.TabIndex = 25;
			this.Klang_aus_RadioButton.Text = "Klang aus";
			this.Klang_aus_RadioButton.Click += new EventHandler(Klangthema_RadioButton_Click);
			// 
			// Klang3_RadioButton
			// 
			this.Klang3_RadioButton.Location = new System.Drawing.Point(10, 66);
			this.Klang3_RadioButton.Name = "Klang3_RadioButton";
			this.Klang3_RadioButton.Size = new System.Drawing.Size(97, 24);
			this.Klang3_RadioButton.TabIndex = 13;
			this.Klang3_RadioButton.Text = "Zukunft";
			this.Klang3_RadioButton.Click += new EventHandler(Klangthema_RadioButton_Click);
			// 
			// BLOCKER_DIALOG
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.Abbrechen;
			this.ClientSize = new System.Drawing.Size(334, 255);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.Hilfe);
			this.Controls.Add(this.Abbrechen);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BLOCKER_DIALOG";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Blocker Ebenen-Einstellungen";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(BLE_DIALOG_HelpRequested);
			this.tabControl1.ResumeLayout(false);
			this.Programm_TabPage.ResumeLayout(false);
			this.AusgabemodusGroupBox.ResumeLayout(false);
			this.Basis_TabPage.ResumeLayout(false);
			this.Spielstufe_GroupBox.ResumeLayout(false);
			this.Punktzuwachs_GroupBox.ResumeLayout(false);
			this.BallbewegungGroupBox.ResumeLayout(false);
			this.BallbewegungGroupBox.PerformLayout();
			this.Basis2_TabPage.ResumeLayout(false);
			this.Blockergroesse_GroupBox.ResumeLayout(false);
			this.Blockergroesse_GroupBox.PerformLayout();
			this.Blocker_Hoehe_GroupBox.ResumeLayout(false);
			this.Blocker_Hoehe_GroupBox.PerformLayout();
			this.Steingroesse_GroupBox.ResumeLayout(false);
			this.Steingroesse_GroupBox.PerformLayout();
			this.Schwerkraftfaktor_GroupBox.ResumeLayout(false);
			this.Schwerkraftfaktor_GroupBox.PerformLayout();
			this.Grafik_TabPage.ResumeLayout(false);
			this.Objekte_GroupBox.ResumeLayout(false);
			this.RaumgrafikGroupBox.ResumeLayout(false);
			this.Grafik2_TabPage.ResumeLayout(false);
			this.Ballgroesse_GroupBox.ResumeLayout(false);
			this.Ballgroesse_GroupBox.PerformLayout();
			this.Rotation_GroupBox.ResumeLayout(false);
			this.Achsen_GroupBox.ResumeLayout(false);
			this.Umdrehungen_GroupBox.ResumeLayout(false);
			this.Umdrehungen_GroupBox.PerformLayout();
			this.Ballanzahl_GroupBox.ResumeLayout(false);
			this.Ballanzahl_GroupBox.PerformLayout();
			this.Klang_TabPage.ResumeLayout(false);
			this.Zuhoererposition_GroupBox.ResumeLayout(false);
			this.Klangthema_GroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Load handler, also callable again to refresh the dialog. It sets up the tooltip and help
		/// objects on the first call, writes the localized title and button texts, then runs every
		/// page's Init with all three parts enabled, which also takes a fresh Cancel snapshot.
		/// </summary>
		public void LoadHandler(object value, System.EventArgs ea)
		{
			try
			{
				// When called from a worker thread it queues itself on the UI thread with
				// BeginInvoke and returns at once; the real work happens later on the form's
				// thread.
				if (InvokeRequired)
				{
					LoadHandlerDelegate reqDlg = new LoadHandlerDelegate(LoadHandler);
					BeginInvoke(reqDlg, new Object[] {value, ea});
					return;
				}
				// Language numbers are stored one-based; the text tables are zero-based, so
				// language 1 becomes row 0.
				userlang = BGlobals.User_Language - 1;
				helplang = BGlobals.Help_Language - 1;
				// Help text exists only up to the French row; for a help language beyond it the
				// user language row is used instead.
				if (helplang > (int) SPRACHE.fra - 1)
				{
					helplang = userlang;
				}
				// First load only: restore the tab that OK last saved, take the owner's icon and
				// create the tooltip and help providers that all Init methods use.
				if (DialogToolTip == null)
				{
					tabControl1.SelectedIndex = BLEGlobals.BLEDialogSeite;
					// Requires the dialog to have been shown with an owner; without one this
					// throws and the whole load ends in the logging catch below.
					Icon = Owner.Icon;
					DialogToolTip = new ToolTip();
					// Optionen einstellen.
					DialogToolTip.AutoPopDelay = 5000;
					DialogToolTip.InitialDelay = 500;
					DialogToolTip.ReshowDelay = 500;
					DialogToolTip.ShowAlways = true;
					DialogHilfe = new HelpProvider();
				}

				// Title is the localized dialog name followed by the project window's current
				// text.
				Text = BLEDlgTexte.Dialogtexte[userlang, (int) BLE_DIALOG_TEXTE.ED.Text] + ": " + BGlobals.BPrj.Text;
				Programm_TabPage.Text = BLEDlgTexte.Dialogtexte[userlang, (int) BLE_DIALOG_TEXTE.ED.Programm];
				Basis_TabPage.Text = BLEDlgTexte.Dialogtexte[userlang, (int) BLE_DIALOG_TEXTE.ED.Basis];
				Basis2_TabPage.Text = BLEDlgTexte.Dialogtexte[userlang, (int) BLE_DIALOG_TEXTE.ED.Basis2];
				Grafik_TabPage.Text = BLEDlgTexte.Dialogtexte[userlang, (int) BLE_DIALOG_TEXTE.ED.Grafik];
				Grafik2_TabPage.Text = BLEDlgTexte.Dialogtexte[userlang, (int) BLE_DIALOG_TEXTE.ED.Grafik2];
				Klang_TabPage.Text = BLEDlgTexte.Dialogtexte[userlang, (int) BLE_DIALOG_TEXTE.ED.Klang];

				OK.Text = BLEDlgTexte.Buttontexte[userlang, (int) BLE_DIALOG_TEXTE.BBT.OK, (int) BLE_DIALOG_TEXTE.T.Text];
				DialogToolTip.SetToolTip(OK, BLEDlgTexte.Buttontexte[userlang, (int) BLE_DIALOG_TEXTE.BBT.OK, (int) BLE_DIALOG_TEXTE.T.Tip]);
				Abbrechen.Text = BLEDlgTexte.Buttontexte[userlang, (int) BLE_DIALOG_TEXTE.BBT.Abbrechen, (int) BLE_DIALOG_TEXTE.T.Text];
				DialogToolTip.SetToolTip(Abbrechen, BLEDlgTexte.Buttontexte[userlang, (int) BLE_DIALOG_TEXTE.BBT.Abbrechen, (int) BLE_DIALOG_TEXTE.T.Tip]);
				Hilfe.Text = BLEDlgTexte.Buttontexte[userlang, (int) BLE_DIALOG_TEXTE.BBT.Hilfe, (int) BLE_DIALOG_TEXTE.T.Text];
				DialogToolTip.SetToolTip(Hilfe, BLEDlgTexte.Buttontexte[userlang, (int) BLE_DIALOG_TEXTE.BBT.Hilfe, (int) BLE_DIALOG_TEXTE.T.Tip]);

				// Programm_TabPage
				Programm_Init(true, true, true);
				// Basis_TabPage
				Basis_Init(true, true, true);
				// Basis2_TabPage
				Basis2_Init(true, true, true);
				// Grafik_TabPage
				Grafik_Init(true, true, true);
				// Grafik2_TabPage
				Grafik2_Init(true, true, true);
				// Klang_TabPage
				Klang_Init(true, true, true);
				// Marks the _Alt values as a valid snapshot; AbbrechenButton_Click restores only
				// windows carrying this mark, and OKButton_Click clears it.
				BLEGlobals.BLEDialog_Init = true;
			}
			catch (Exception e)
			{
				// Exceptions are logged through the project object rather than thrown, so a failed
				// load leaves a partly filled dialog open.
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
			}
		}
		/// <summary>
		/// Answers F1 and the caption help button. It picks the control the request is about, looks
		/// up its help string in DialogHilfe and shows it, or a generic help text, in a message box
		/// titled with the program name.
		/// </summary>
		private void BLE_DIALOG_HelpRequested(object sender, HelpEventArgs hea)
		{
			Control hilfeCtrl = null;
			Control clientCtrl;
			string hilfe;
			// Local copies shadow the fields on purpose, so the help language is read fresh from
			// the globals at the moment help is asked for.
			int userlang = BGlobals.User_Language - 1,
				helplang = BGlobals.Help_Language - 1;
			if (helplang > (int) SPRACHE.fra - 1)
			{
				helplang = userlang;
			}
			TabPage aktSeite = this.tabControl1.SelectedTab;
			Point mouse2D = aktSeite.PointToClient(MousePosition);
			// No mouse button held means the request came from the keyboard, so the focused
			// control is the subject.
			if (MouseButtons == MouseButtons.None)
			{
				hilfeCtrl = ActiveControl;
			}
			else if (aktSeite.ClientRectangle.Contains(mouse2D))
			{
				try
				{
					// Two levels are probed: the page child under the pointer, usually a group
					// box, and then the control inside it under the same point.
					hilfeCtrl = aktSeite.GetChildAtPoint(mouse2D);
					mouse2D = hilfeCtrl.PointToClient(MousePosition);
					clientCtrl = hilfeCtrl.GetChildAtPoint(mouse2D);

					// The inner control is used only if it has its own help text; otherwise the
					// group box remains the subject.
					hilfe = DialogHilfe.GetHelpString(clientCtrl);
					if (hilfe.Length > 0)
					{
						hilfeCtrl = clientCtrl;
					}
				}
				catch
				{}
			}
			else
			{
				// Pointer outside the page area, for instance over the bottom buttons: the form's
				// own child at the reported help position is used.
				mouse2D = this.PointToClient(hea.MousePos);
				hilfeCtrl = this.GetChildAtPoint(mouse2D);
			}
			// A null subject or a control without help text can make the lookup throw; the catch
			// below then handles it.
			try
			{
				hilfe = DialogHilfe.GetHelpString(hilfeCtrl);
				// Non-empty help text is shown as is; an empty string falls back to the generic
				// dialog help entry.
				if (hilfe.Length > 0)
					System.Windows.Forms.MessageBox.Show(hilfe,
															BLE_TEXTE.ProjektTexte[helplang, (int) BLE_TEXTE.LPT.Programm_Name],
															System.Windows.Forms.MessageBoxButtons.OK,
															System.Windows.Forms.MessageBoxIcon.Information);
				else
					System.Windows.Forms.MessageBox.Show(BLEDlgTexte.Dialogtexte[helplang, (int) BLE_DIALOG_TEXTE.ED.Hilfe],
															BLE_TEXTE.ProjektTexte[helplang, (int) BLE_TEXTE.LPT.Programm_Name],
															System.Windows.Forms.MessageBoxButtons.OK,
															System.Windows.Forms.MessageBoxIcon.Information);
			}
			catch
			{
				// After a failed lookup the current page gets the generic help text, so later
				// requests on it have something to show.
				if (hilfeCtrl != null)
				{
					DialogHilfe.SetHelpString(aktSeite, BLEDlgTexte.Dialogtexte[helplang, (int) BLE_DIALOG_TEXTE.ED.Hilfe]);
				}
			}
			// Marks the request handled so the framework does not run its own help handling
			// afterwards.
			hea.Handled = true;
		}
		/// <summary>
		/// Keeps the dialog alive across windows. When the owning window closes while another
		/// BLOCKER_EBENEN window is open, closing is cancelled and the dialog moves to that window;
		/// otherwise every reference to the dialog in the theater globals and the blocker windows
		/// is cleared.
		/// </summary>
		protected void BLE_DIALOG_FormClosing(object value, System.Windows.Forms.FormClosingEventArgs ea)
		{
			try
			{
				int BLEbenenOffen = 0;
				BLOCKER_EBENEN NeuOwner = null;
				BLOCKER_EBENEN alterOwner = Owner as BLOCKER_EBENEN;
				BLOCKER_EBENEN ble = null;
				// FormOwnerClosing means the owning window is going away, not that the user closed
				// the dialog.
				if (ea.CloseReason == System.Windows.Forms.CloseReason.FormOwnerClosing)
				{
					// Enumerates the MDI siblings of the owner, or only the owner itself when it
					// is not an MDI child.
					foreach (Form f in Owner.MdiParent?.MdiChildren ?? new[] { Owner })
					{
						ble = f as BLOCKER_EBENEN;
						if (ble != null)
						{
							BLEbenenOffen++;
							// Each blocker window is pointed at this dialog, so whichever survives
							// still knows the shared instance.
							ble.BLEbenen_Dialog = this;
							// The last non-owner blocker window found becomes the new owner; with
							// three windows open the one later in MdiChildren wins.
							if (ble != Owner)
								NeuOwner = ble;
						}
					}
					// A count above one means at least one other blocker window exists besides the
					// closing owner.
					if (BLEbenenOffen > 1)
					{
						// Cancelling keeps the dialog open; it is re-parented to the surviving
						// window instead of being destroyed.
						ea.Cancel = true;
						this.Owner = NeuOwner;
						// nur damit der NeuOwner das aktuelle Child wird
						this.Owner.Activate();
						// diese erst nach dem Owner-Switch schliessen
						alterOwner.Close();
					}
					else
					{
						// Only the owner is a blocker window, so the dialog really closes and the
						// theater drops its reference.
						TheaterPrj.ALMEZO_THEATER tht = Owner.MdiParent as TheaterPrj.ALMEZO_THEATER;
						if (tht != null)
							tht.TheaterGlobals.BLEbenen_Dialog = null;
					}
				}
				else
				{
					// Normal close through OK, Cancel or the caption button: the theater and every
					// blocker window forget the dialog so the next request creates a new one.
					TheaterPrj.ALMEZO_THEATER tht = Owner.MdiParent as TheaterPrj.ALMEZO_THEATER;
					if (tht != null)
						tht.TheaterGlobals.BLEbenen_Dialog = null;
					foreach (Form f in Owner.MdiParent?.MdiChildren ?? new[] { Owner })
					{
						ble = f as BLOCKER_EBENEN;
						if (ble != null)
						{
							ble.BLEbenen_Dialog = null;
						}
					}
				}
			}
			catch (Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
			}
		}
		/// <summary>
		/// Releases what the dialog created itself: the Aufrufe timer, with its handler removed
		/// first, plus the tooltip and help providers, then disposes the form.
		/// </summary>
		protected void BLE_DIALOG_FormClosed(object value, FormClosedEventArgs ea)
		{
			try
			{
				// The timer is nulled after disposal, so a repeated call skips this block.
				if (BLEDlgSekTimer != null)
				{
					BLEDlgSekTimer.Stop();
					BLEDlgSekTimer.Tick -= new EventHandler(AufrufeSekTimer);
					BLEDlgSekTimer.Dispose();
					BLEDlgSekTimer = null;
				}
				// These providers exist only after LoadHandler's first run; a dialog closed before
				// loading makes these calls throw into the logging catch.
				DialogToolTip.Dispose();
				DialogHilfe.Dispose();
				base.Dispose();
			}
			catch (Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
			}
		}

		// Buttons
		private void OKButton_Click(object sender, EventArgs e)
		{
			// OK keeps the live edits as they are; it only stores the open tab for the next
			// opening and clears the snapshot mark on every blocker window, so a later Cancel on
			// the same snapshot does nothing.
			try
			{
				foreach (Form f in Owner.MdiParent?.MdiChildren ?? new[] { Owner })
				{
					BLOCKER_EBENEN ble = f as BLOCKER_EBENEN;
					if (ble != null)
					{
						// Each blocker window gets the same tab index, so the dialog reopens on
						// that tab regardless of which window owns it.
						ble.BLEGlobals.BLEDialogSeite = tabControl1.SelectedIndex;
						ble.BLEGlobals.BLEDialog_Init = false;
					}
				}
				this.Close();
			}
			catch (Exception ex)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
			}
		}
		/// <summary>
		/// Cancel undoes every change made since the last snapshot by copying each _Alt field back,
		/// page by page, into all blocker windows whose snapshot is valid.
		/// </summary>
		private void AbbrechenButton_Click(object sender, EventArgs e)
		{
			try
			{
				// The synchronisation lock is held across the whole restore so the running scene
				// never sees a half-restored set of values.
				BGlobals.BPrj.ThreadSynchroStart();
				foreach (Form f in Owner.MdiParent?.MdiChildren ?? new[] { Owner })
				{
					BLOCKER_EBENEN ble = f as BLOCKER_EBENEN;
					// Windows without a valid snapshot are skipped, so values already confirmed
					// with OK are not overwritten by stale _Alt copies.
					if (ble != null && ble.BLEGlobals.BLEDialog_Init)
					{
						// Programm_TabPage
						ble.BLEGlobals.Grafikausgabemodus = ble.BLEGlobals.Grafikausgabemodus_Alt;
						ble.BLEGlobals.int_Arithmetik = ble.BLEGlobals.int_Arithmetik_Alt;
						ble.BLEGlobals.SynchronSignal = ble.BLEGlobals.SynchronSignal_Alt;
						// Basis_TabPage
						ble.BLEGlobals.Kugel_v = ble.BLEGlobals.Kugel_v_Alt;
						ble.BLEGlobals.Kv_variabel = ble.BLEGlobals.Kv_variabel_Alt;
						ble.BLEGlobals.Kv_impulsiv = ble.BLEGlobals.Kv_impulsiv_Alt;
						ble.BLEGlobals.Mit_Schwerkraft = ble.BLEGlobals.Mit_Schwerkraft_Alt;
						ble.BLEGlobals.Kv_dynamisch = ble.BLEGlobals.Kv_dynamisch_Alt;
						// Basis2_TabPage
						ble.BLEGlobals.BlGrXFaktor = ble.BLEGlobals.BlGrXFaktor_Alt;
						ble.BLEGlobals.BlockerGrVariabel = ble.BLEGlobals.BlockerGrVariabel_Alt;
						ble.BLEGlobals.BSSensor = ble.BLEGlobals.BSSensor_Alt;
						ble.BLEGlobals.BLESchwerkraftfaktor = ble.BLEGlobals.BLESchwerkraftfaktor_Alt;
						ble.BLEGlobals.BLESkfVariabel = ble.BLEGlobals.BLESkfVariabel_Alt;
						ble.BLEGlobals.SteinGrFaktor = ble.BLEGlobals.SteinGrFaktor_Alt;
						ble.BLEGlobals.SteinGrVariabel = ble.BLEGlobals.SteinGrVariabel_Alt;
						ble.BLEGlobals.Blocker_Hoehen_Faktor = ble.BLEGlobals.Blocker_Hoehen_Faktor_Alt;
						ble.BLEGlobals.BH_Faktor_Variabel = ble.BLEGlobals.BH_Faktor_Variabel_Alt;
						// Grafik_TabPage
						ble.BLEGlobals.RaumgrafikMenueItems[BLEGlobals.Raumgrafik_Alt].PerformClick();
						ble.BLEGlobals.Objekt_Art = ble.BLEGlobals.Objekt_Art_Alt;
						// Grafik2_TabPage
						ble.BLEGlobals.Kugelmax = ble.BLEGlobals.Kugelmax_Alt;
						ble.BLEGlobals.KgGrFaktor = ble.BLEGlobals.KgGrFaktor_Alt;
						ble.BLEGlobals.KgGrvariabel = ble.BLEGlobals.KgGrvariabel_Alt;
						ble.BLEGlobals.Rotation = ble.BLEGlobals.Rotation_Alt;
						ble.BLEGlobals.Rotat_Zufall = ble.BLEGlobals.Rotat_Zufall_Alt;
						ble.BLEGlobals.Drehachse = ble.BLEGlobals.Drehachse_Alt;
						// Klang_TabPage
						ble.BLEGlobals.Klangthema = ble.BLEGlobals.Klangthema_Alt;
						ble.BLEGlobals.Positionsmodus = ble.BLEGlobals.Positionsmodus_Alt;
						ble.BLEGlobals.Klang3D = ble.BLEGlobals.Klang3D_Alt;

						// The snapshot is consumed: a second Cancel before the next load restores
						// nothing.
						ble.BLEGlobals.BLEDialog_Init = false;
						// Sizes are recomputed after blocker, brick and ball size factors have
						// been put back.
						ble.BLEGlobals.Blocker_Ebenen.BLEProcs.Groessen();
					}
				}
			}
			catch (Exception ex)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
				// The return does not skip the finally block; the dialog still closes and the lock
				// is still released.
				return;
			}
			finally
			{
				// Closing inside finally means the dialog closes even when the restore failed
				// partway.
				this.Close();
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}
		/// <summary>
		/// Opens the compiled help file for the current help language at the topic belonging to the
		/// selected page; each page has one topic name used in every language. A language value
		/// outside the listed cases opens nothing.
		/// </summary>
		private void HilfeButton_Click(object sender, EventArgs e)
		{
			TabPage aktSeite = tabControl1.SelectedTab;
			if (aktSeite == Programm_TabPage)
			{
				switch (BGlobals.Help_Language)
				{
					// One case per SPRACHE value, each choosing that language's help file; the
					// topic stays the same.
					case (int)SPRACHE.deu:
						Help.ShowHelp(this, "Blocker_Show_1_0_Deutsch.chm", "html/ppmprogramm.htm");
						break;
					case (int)SPRACHE.eng:
						Help.ShowHelp(this, "Blocker_Show_1_0_English.chm", "html/ppmprogramm.htm");
						break;
					case (int)SPRACHE.esp:
						Help.ShowHelp(this, "Blocker_Show_1_0_Spanish.chm", "html/ppmprogramm.htm");
						break;
					case (int)SPRACHE.por:
						Help.ShowHelp(this, "Blocker_Show_1_0_Portuguese.chm", "html/ppmprogramm.htm");
						break;
					case (int)SPRACHE.ita:
						Help.ShowHelp(this, "Blocker_Show_1_0_Italian.chm", "html/ppmprogramm.htm");
						break;
					case (int)SPRACHE.fra:
						Help.ShowHelp(this, "Blocker_Show_1_0_French.chm", "html/ppmprogramm.htm");
						break;
					case (int)SPRACHE.oth:
						Help.ShowHelp(this, "Blocker_Show_1_0_other.chm", "html/ppmprogramm.htm");
						break;
				}
			}
			else if (aktSeite == Basis_TabPage)
			{
				// Same language switch as above, with the Basis page topic.
				switch (BGlobals.Help_Language)
				{
					case (int)SPRACHE.deu:
						Help.ShowHelp(this, "Blocker_Show_1_0_Deutsch.chm", "html/ppmo44mu.htm");
						break;
					case (int)SPRACHE.eng:
						Help.ShowHelp(this, "Blocker_Show_1_0_English.chm", "html/ppmo44mu.htm");
						break;
					case (int)SPRACHE.esp:
						Help.ShowHelp(this, "Blocker_Show_1_0_Spanish.chm", "html/ppmo44mu.htm");
						break;
					case (int)SPRACHE.por:
						Help.ShowHelp(this, "Blocker_Show_1_0_Portuguese.chm", "html/ppmo44mu.htm");
						break;
					case (int)SPRACHE.ita:
						Help.ShowHelp(this, "Blocker_Show_1_0_Italian.chm", "html/ppmo44mu.htm");
						break;
					case (int)SPRACHE.fra:
						Help.ShowHelp(this, "Blocker_Show_1_0_French.chm", "html/ppmo44mu.htm");
						break;
					case (int)SPRACHE.oth:
						Help.ShowHelp(this, "Blocker_Show_1_0_other.chm", "html/ppmo44mu.htm");
						break;
				}
			}
			else if (aktSeite == Basis2_TabPage)
			{
				// Same language switch, with the Basis 2 page topic.
				switch (BGlobals.Help_Language)
				{
					case (int)SPRACHE.deu:
						Help.ShowHelp(this, "Blocker_Show_1_0_Deutsch.chm", "html/ppmbasis2.htm");
						break;
					case (int)SPRACHE.eng:
						Help.ShowHelp(this, "Blocker_Show_1_0_English.chm", "html/ppmbasis2.htm");
						break;
					case (int)SPRACHE.esp:
						Help.ShowHelp(this, "Blocker_Show_1_0_Spanish.chm", "html/ppmbasis2.htm");
						break;
					case (int)SPRACHE.por:
						Help.ShowHelp(this, "Blocker_Show_1_0_Portuguese.chm", "html/ppmbasis2.htm");
						break;
					case (int)SPRACHE.ita:
						Help.ShowHelp(this, "Blocker_Show_1_0_Italian.chm", "html/ppmbasis2.htm");
						break;
					case (int)SPRACHE.fra:
						Help.ShowHelp(this, "Blocker_Show_1_0_French.chm", "html/ppmbasis2.htm");
						break;
					case (int)SPRACHE.oth:
						Help.ShowHelp(this, "Blocker_Show_1_0_other.chm", "html/ppmbasis2.htm");
						break;
				}
			}
			else if (aktSeite == Grafik_TabPage)
			{
				// Same language switch, with the Grafik page topic.
				switch (BGlobals.Help_Language)
				{
					case (int)SPRACHE.deu:
						Help.ShowHelp(this, "Blocker_Show_1_0_Deutsch.chm", "html/ppmo7kks.htm");
						break;
					case (int)SPRACHE.eng:
						Help.ShowHelp(this, "Blocker_Show_1_0_English.chm", "html/ppmo7kks.htm");
						break;
					case (int)SPRACHE.esp:
						Help.ShowHelp(this, "Blocker_Show_1_0_Spanish.chm", "html/ppmo7kks.htm");
						break;
					case (int)SPRACHE.por:
						Help.ShowHelp(this, "Blocker_Show_1_0_Portuguese.chm", "html/ppmo7kks.htm");
						break;
					case (int)SPRACHE.ita:
						Help.ShowHelp(this, "Blocker_Show_1_0_Italian.chm", "html/ppmo7kks.htm");
						break;
					case (int)SPRACHE.fra:
						Help.ShowHelp(this, "Blocker_Show_1_0_French.chm", "html/ppmo7kks.htm");
						break;
					case (int)SPRACHE.oth:
						Help.ShowHelp(this, "Blocker_Show_1_0_other.chm", "html/ppmo7kks.htm");
						break;
				}
			}
			else if (aktSeite == Grafik2_TabPage)
			{
				// Same language switch, with the Grafik 2 page topic.
				switch (BGlobals.Help_Language)
				{
					case (int)SPRACHE.deu:
						Help.ShowHelp(this, "Blocker_Show_1_0_Deutsch.chm", "html/ppmo4r6z.htm");
						break;
					case (int)SPRACHE.eng:
						Help.ShowHelp(this, "Blocker_Show_1_0_English.chm", "html/ppmo4r6z.htm");
						break;
					case (int)SPRACHE.esp:
						Help.ShowHelp(this, "Blocker_Show_1_0_Spanish.chm", "html/ppmo4r6z.htm");
						break;
					case (int)SPRACHE.por:
						Help.ShowHelp(this, "Blocker_Show_1_0_Portuguese.chm", "html/ppmo4r6z.htm");
						break;
					case (int)SPRACHE.ita:
						Help.ShowHelp(this, "Blocker_Show_1_0_Italian.chm", "html/ppmo4r6z.htm");
						break;
					case (int)SPRACHE.fra:
						Help.ShowHelp(this, "Blocker_Show_1_0_French.chm", "html/ppmo4r6z.htm");
						break;
					case (int)SPRACHE.oth:
						Help.ShowHelp(this, "Blocker_Show_1_0_other.chm", "html/ppmo4r6z.htm");
						break;
				}
			}
			else if (aktSeite == Klang_TabPage)
			{
				// Same language switch, with the Klang page topic.
				switch (BGlobals.Help_Language)
				{
					case (int)SPRACHE.deu:
						Help.ShowHelp(this, "Blocker_Show_1_0_Deutsch.chm", "html/ppmo8ppd.htm");
						break;
					case (int)SPRACHE.eng:
						Help.ShowHelp(this, "Blocker_Show_1_0_English.chm", "html/ppmo8ppd.htm");
						break;
					case (int)SPRACHE.esp:
						Help.ShowHelp(this, "Blocker_Show_1_0_Spanish.chm", "html/ppmo8ppd.htm");
						break;
					case (int)SPRACHE.por:
						Help.ShowHelp(this, "Blocker_Show_1_0_Portuguese.chm", "html/ppmo8ppd.htm");
						break;
					case (int)SPRACHE.ita:
						Help.ShowHelp(this, "Blocker_Show_1_0_Italian.chm", "html/ppmo8ppd.htm");
						break;
					case (int)SPRACHE.fra:
						Help.ShowHelp(this, "Blocker_Show_1_0_French.chm", "html/ppmo8ppd.htm");
						break;
					case (int)SPRACHE.oth:
						Help.ShowHelp(this, "Blocker_Show_1_0_other.chm", "html/ppmo8ppd.htm");
						break;
				}
			}
		}

		// Programm_TabPage
		public void Programm_Init(bool Kontrollen_Init, bool Text_Init, bool Abbrechen_Init)
		{
			// Fills the Programm page in up to three independent parts: control states from
			// BLEGlobals, localized texts and tooltips, and the Cancel snapshot of output mode,
			// integer arithmetic and synchronisation. Callers can refresh any subset, for example
			// texts only after a language change.
			try
			{
				// Calls from other threads are queued on the UI thread with the same three
				// arguments and return immediately.
				if (InvokeRequired)
				{
					DialogDelegate d = new DialogDelegate(Programm_Init);
					BeginInvoke(d, new Object[] {Kontrollen_Init, Text_Init, Abbrechen_Init} );
					return;
				}
				// Set before any Checked change below, because the output-mode radios and Programm
				// check boxes listen to CheckedChanged.
				ProgrammInit = true;
				// The timer is created only once per dialog, however often this method runs.
				if (BLEDlgSekTimer == null)
				{
					BLEDlgSekTimer = new System.Windows.Forms.Timer();
					// Ten polls a second; the label itself changes only when the count changes.
					BLEDlgSekTimer.Interval = 100;
					BLEDlgSekTimer.Tick += new EventHandler(AufrufeSekTimer);
					BLEDlgSekTimer.Start();
				}
				if (Kontrollen_Init)
				{
					// An unknown output-mode value is shown as Bitmap, but the stored value itself
					// is not changed here.
					switch (BLEGlobals.Grafikausgabemodus)
					{
						case (int) AUSGABEMODUS.Bitmap:
						{
							AM_Bitmap_RadioButton.Checked = true;
							break;
						}
						case (int) AUSGABEMODUS.Bildschirm:
						{
							AM_Bildschirm_RadioButton.Checked = true;
							break;
						}
						case (int) AUSGABEMODUS.Druckerbitmap:
						{
							AM_DruckerBM_RadioButton.Checked = true;
							break;
						}
						default:
						{
							AM_Bitmap_RadioButton.Checked = true;
							break;
						}
					}
					this.int_Arithmetik_CheckBox.Checked = BLEGlobals.int_Arithmetik;
					this.synchron_CheckBox.Checked = BLEGlobals.SynchronSignal;
				}
				if (Text_Init)
				{
					this.PauseButton.Text = BLEDlgTexte.Programm_Texte[userlang, (int)BLE_DIALOG_TEXTE.DT.Pause_Button, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.PauseButton, BLEDlgTexte.Programm_Texte[userlang, (int)BLE_DIALOG_TEXTE.DT.Pause_Button, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.AufrufeGroupBox.Text = BLEDlgTexte.Programm_Texte[userlang, (int)BLE_DIALOG_TEXTE.DT.Aufrufe_GruppBox, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.AufrufeLabel, BLEDlgTexte.Programm_Texte[userlang, (int)BLE_DIALOG_TEXTE.DT.Aufrufe_GruppBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					// Help strings use the help language row, while labels and tooltips use the
					// user language row.
					DialogHilfe.SetHelpString(this.AufrufeLabel, BLEDlgTexte.Programm_Texte[helplang, (int)BLE_DIALOG_TEXTE.DT.Aufrufe_GruppBox, (int)BLE_DIALOG_TEXTE.T.Hilfe]);
					this.InfoButton.Text = BLEDlgTexte.Programm_Texte[userlang, (int)BLE_DIALOG_TEXTE.DT.Info_Button, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.InfoButton, BLEDlgTexte.Programm_Texte[userlang, (int)BLE_DIALOG_TEXTE.DT.Info_Button, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.AusgabemodusGroupBox.Text = BLEDlgTexte.Programm_Texte[userlang, (int)BLE_DIALOG_TEXTE.DT.Ausgabemodus_GruppBox, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.AusgabemodusGroupBox, BLEDlgTexte.Programm_Texte[userlang, (int)BLE_DIALOG_TEXTE.DT.Ausgabemodus_GruppBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.AM_Bitmap_RadioButton.Text = BLEDlgTexte.Programm_Texte[userlang, (int)BLE_DIALOG_TEXTE.DT.AM_Bitmap_Radio, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.AM_Bitmap_RadioButton, BLEDlgTexte.Programm_Texte[userlang, (int)BLE_DIALOG_TEXTE.DT.AM_Bitmap_Radio, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.AM_Bildschirm_RadioButton.Text = BLEDlgTexte.Programm_Texte[userlang, (int)BLE_DIALOG_TEXTE.DT.AM_Bildschirm_Radio, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.AM_Bildschirm_RadioButton, BLEDlgTexte.Programm_Texte[userlang, (int)BLE_DIALOG_TEXTE.DT.AM_Bildschirm_Radio, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.AM_DruckerBM_RadioButton.Text = BLEDlgTexte.Programm_Texte[userlang, (int)BLE_DIALOG_TEXTE.DT.AM_DruckerBM_Radio, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.AM_DruckerBM_RadioButton, BLEDlgTexte.Programm_Texte[userlang, (int)BLE_DIALOG_TEXTE.DT.AM_DruckerBM_Radio, (int)BLE_DIALOG_TEXTE.T.Tip]);
					DialogHilfe.SetHelpString(this.AM_DruckerBM_RadioButton, BLEDlgTexte.Programm_Texte[helplang, (int)BLE_DIALOG_TEXTE.DT.AM_DruckerBM_Radio, (int)BLE_DIALOG_TEXTE.T.Hilfe]);
					this.int_Arithmetik_CheckBox.Text = BLEDlgTexte.Programm_Texte[userlang, (int)BLE_DIALOG_TEXTE.DT.int_Arith_CheckBox, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.int_Arithmetik_CheckBox, BLEDlgTexte.Programm_Texte[userlang, (int)BLE_DIALOG_TEXTE.DT.int_Arith_CheckBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.synchron_CheckBox.Text = BLEDlgTexte.Programm_Texte[userlang, (int)BLE_DIALOG_TEXTE.DT.AM_synchron_Radio, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.synchron_CheckBox, BLEDlgTexte.Programm_Texte[userlang, (int)BLE_DIALOG_TEXTE.DT.AM_synchron_Radio, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.Mitspieler_Button.Text = BLEDlgTexte.Programm_Texte[userlang, (int)BLE_DIALOG_TEXTE.DT.Mitspieler_Button, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.Mitspieler_Button, BLEDlgTexte.Programm_Texte[userlang, (int)BLE_DIALOG_TEXTE.DT.Mitspieler_Button, (int)BLE_DIALOG_TEXTE.T.Tip]);
				}
				// These copies are what AbbrechenButton_Click restores for this page.
				if (Abbrechen_Init)
				{
					BLEGlobals.Grafikausgabemodus_Alt = BLEGlobals.Grafikausgabemodus;
					BLEGlobals.int_Arithmetik_Alt = BLEGlobals.int_Arithmetik;
					BLEGlobals.SynchronSignal_Alt = BLEGlobals.SynchronSignal;
				}
				// The flag is cleared on the normal path and again in the catch, so a failed init
				// does not leave the handlers disabled.
				ProgrammInit = false;
			}
			catch (Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
				ProgrammInit = false;
			}
		}
		/// <summary>
		/// Timer tick: shows the current per-second call count from BGlobals, rewriting the label
		/// only when the count changed since the last tick.
		/// </summary>
		private void AufrufeSekTimer(System.Object obj, System.EventArgs ea)
		{
			try
			{
				if (AufrufFilterAnzAlt != BGlobals.AufrufFilterAnz)
				{
					AufrufeLabel.Text = Convert.ToString(BGlobals.AufrufFilterAnz);
					AufrufFilterAnzAlt = BGlobals.AufrufFilterAnz;
				}
			}
			catch (Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
			}
		}

		/// <summary>
		/// The three Programm page buttons trigger the same actions as the program menu or the
		/// player dialog, so behaviour stays identical to the menu path.
		/// </summary>
		private void ProgrammDialogseite_Taste_Click(object sender, EventArgs e)
		{
			Button	Btn = (Button) sender;

			if (Btn == PauseButton)
			{
				BGlobals.ProgrammMenueItems[(int) PROGRAMM_MENUE.Ablaufpause].PerformClick();
			}
			else if (Btn == Mitspieler_Button)
			{
				// The flag is set first so that Dialogformanzeige knows it should show the player
				// dialog.
				BLEGlobals.MitspielerDialogAnzeige = true;
				BLEGlobals.Blocker_Ebenen.BLEProcs.Dialogformanzeige();
			}
			else if (Btn == InfoButton)
			{
				BGlobals.HilfeMenueItems[(int) HILFE_MENUE.Programminfo].PerformClick();
			}
		}
		/// <summary>
		/// Runs on CheckedChanged, so one user choice calls it twice, once for the button losing
		/// its check and once for the one gaining it; each call reads which button is checked now,
		/// so both calls store the same mode.
		/// </summary>
		private void GrafikausgabemodusRadioButton_Click(object sender, EventArgs e)
		{
			// Ignored while Programm_Init sets the buttons from the stored mode.
			if (ProgrammInit)
			  return;
			BGlobals.BPrj.ThreadSynchroStart();
			if (AM_Bitmap_RadioButton.Checked)
			{
				BLEGlobals.Grafikausgabemodus = (int) AUSGABEMODUS.Bitmap;
			}
			else if (AM_Bildschirm_RadioButton.Checked)
			{
				BLEGlobals.Grafikausgabemodus = (int) AUSGABEMODUS.Bildschirm;
			}
			else if (AM_DruckerBM_RadioButton.Checked)
			{
				BLEGlobals.Grafikausgabemodus = (int) AUSGABEMODUS.Druckerbitmap;
			}
			// Flags the scene to rebuild its output surfaces and requests a full redraw of the
			// show room for the new mode.
			BLEGlobals.BLE_AKNeu = true;
			BLEGlobals.Showraum_zeichnen = (int) RAUM_ZEICHNEN.Voll;
			BGlobals.BPrj.ThreadSynchroEnde();
		}

		/// <summary>
		/// Handles the integer arithmetic and synchronisation check boxes. Both use CheckedChanged,
		/// so the ProgrammInit guard is what stops Programm_Init from triggering them.
		/// </summary>
		private void ProgrammDialogseite_CheckBox_Click(object sender, EventArgs e)
		{
			if (ProgrammInit)
				return;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				CheckBox Chk = (CheckBox) sender;
				if (Chk == int_Arithmetik_CheckBox)
				{
					if (int_Arithmetik_CheckBox.Checked)
					{
						BLEGlobals.int_Arithmetik = true;
					}
					else
					{
						BLEGlobals.int_Arithmetik = false;
					}
				}
				else if (Chk == synchron_CheckBox)
				{
					if (synchron_CheckBox.Checked)
					{
						// Synchronisation is only switched on after a test run; the test writes
						// its verdict into SynchronSignal by reference and uses the call counter
						// of the blocker layers.
						BLEGlobals.DDraw.SynchronAblauftest(true,
															ref BLEGlobals.SynchronSignal,
															ref BLEGlobals.Blocker_Ebenen.BLEbenen.BLE_Aufruf_Anz);
					}
					else
					{
						BLEGlobals.SynchronSignal = false;
					}

					// The box is made to show the test result; if the test left SynchronSignal
					// false, this raises CheckedChanged again, which takes the else branch and
					// keeps it false.
					synchron_CheckBox.Checked = BLEGlobals.SynchronSignal;
					BLEGlobals.BLE_AKNeu = true;
				}
			}
			catch (Exception ex)
			{
				// A failed change beeps and is logged; the finally block still releases the lock.
				System.Media.SystemSounds.Hand.Play();
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
				return;
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		// Basis_TabPage
		public void Basis_Init(bool Kontrollen_Init, bool Text_Init, bool Abbrechen_Init)
		{
			// Fills the Basis page: ball speed, its variable, impulsive, gravity and dynamic
			// options, the dynamic mode, the difficulty caption, the player name and the player's
			// points gain; with Abbrechen_Init it snapshots the five movement values for Cancel.
			try
			{
				if (InvokeRequired)
				{
					DialogDelegate d = new DialogDelegate(Basis_Init);
					BeginInvoke(d, new Object[] {Kontrollen_Init, Text_Init, Abbrechen_Init} );
					return;
				}
				BasisInit = true;
				if (Kontrollen_Init)
				{
					Ballbewegung_TextBox.Text = Convert.ToString(BLEGlobals.Kugel_v);
					// Only speeds 1 to 6 are put on the scroll bar; anything else shows the middle
					// value (0 + 7) / 2 = 3 while the text box still shows the stored number.
					if (BLEGlobals.Kugel_v <= 6 && BLEGlobals.Kugel_v > 0)
					{
						Ballbewegung_ScrollBar.Value = BLEGlobals.Kugel_v;
					}
					else
					{
						Ballbewegung_ScrollBar.Value = (Ballbewegung_ScrollBar.Minimum + Ballbewegung_ScrollBar.Maximum)/2;
					}
					// Kv_variabel holds a speed or 0, so any nonzero value shows the box as
					// checked.
					Kg_v_variabel_CheckBox.Checked = Convert.ToBoolean(BLEGlobals.Kv_variabel);
					impulsiv_CheckBox.Checked = BLEGlobals.Kv_impulsiv;
					Schwerkraft_CheckBox.Checked = BLEGlobals.Mit_Schwerkraft;
					// The dynamisch bit drives the toggle button; the remaining bits under the
					// Einstellung mask choose linear or exponential.
					dynamisch_CheckBox.Checked = (BLEGlobals.Kv_dynamisch & (int) BLOCKER_GLOBALS.KGDYN.dynamisch) > 0;
					// A mode value that is neither linear nor exponential is shown as linear.
					switch (BLEGlobals.Kv_dynamisch & (int) BLOCKER_GLOBALS.KGDYN.Einstellung)
					{
						case (int)BLOCKER_GLOBALS.KGDYN.linear:
						{
							this.linear_RadioButton.Checked = true;
							break;
						}
						case (int)BLOCKER_GLOBALS.KGDYN.exponentiell:
						{
							this.exponentiell_RadioButton.Checked = true;
							break;
						}
						default:
						{
							this.linear_RadioButton.Checked = true;
							break;
						}
					}
				}
				if (Text_Init)
				{
					this.BallbewegungGroupBox.Text = BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.BewegungsArt_GroupBox, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.BallbewegungGroupBox, BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.BewegungsArt_GroupBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.DialogToolTip.SetToolTip(this.Ballbewegung_TextBox, BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.BewegungsArt_GroupBox, (int)BLE_DIALOG_TEXTE.T.Text2]);
					this.Kg_v_variabel_CheckBox.Text = BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.Bewegung_variabel_CheckBox, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.Kg_v_variabel_CheckBox, BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.Bewegung_variabel_CheckBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.impulsiv_CheckBox.Text = BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.impulsiv_CheckBox, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.impulsiv_CheckBox, BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.impulsiv_CheckBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.Schwerkraft_CheckBox.Text = BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.Schwerkraft_CheckBox, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.Schwerkraft_CheckBox, BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.Schwerkraft_CheckBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.DialogHilfe.SetHelpString(this.Schwerkraft_CheckBox, BLEDlgTexte.Basis_Texte[helplang, (int)BLE_DIALOG_TEXTE.BST.Schwerkraft_CheckBox, (int)BLE_DIALOG_TEXTE.T.Hilfe]);
					this.dynamisch_CheckBox.Text = BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.dyn_CheckBox, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.dynamisch_CheckBox, BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.dyn_CheckBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.linear_RadioButton.Text = BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.linear_RadioButton, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.linear_RadioButton, BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.linear_RadioButton, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.exponentiell_RadioButton.Text = BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.exp_RadioButton, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.exponentiell_RadioButton, BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.exp_RadioButton, (int)BLE_DIALOG_TEXTE.T.Tip]);
					// The caption shows the real difficulty; a value outside the listed levels
					// keeps the previous caption.
					switch (BLEGlobals.Spielstufe_Real)
					{
						case (int) BLOCKER_GLOBALS.STUFE.leicht:
						{
							Spielstufe_GroupBox.Text = BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.leicht, (int)BLE_DIALOG_TEXTE.T.Text];
							break;
						}
						case (int) BLOCKER_GLOBALS.STUFE.mittel:
						{
							Spielstufe_GroupBox.Text = BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.mittel, (int)BLE_DIALOG_TEXTE.T.Text];
							break;
						}
						case (int) BLOCKER_GLOBALS.STUFE.schwer:
						{
							Spielstufe_GroupBox.Text = BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.schwer, (int)BLE_DIALOG_TEXTE.T.Text];
							break;
						}
						case (int) BLOCKER_GLOBALS.STUFE.sehrschwer:
						{
							Spielstufe_GroupBox.Text = BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.sehrschwer, (int)BLE_DIALOG_TEXTE.T.Text];
							break;
						}
						case (int) BLOCKER_GLOBALS.STUFE.teuflisch:
						{
							Spielstufe_GroupBox.Text = BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.teuflisch, (int)BLE_DIALOG_TEXTE.T.Text];
							break;
						}
						case (int) BLOCKER_GLOBALS.STUFE.lernen:
						{
							Spielstufe_GroupBox.Text = BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.lernen, (int)BLE_DIALOG_TEXTE.T.Text];
							break;
						}
					}
					// Name and points gain are read for the currently selected player index Mitsp.
					Mitspielername_Label.Text = BLEGlobals.Mitspieler.MitspNamen[BLEGlobals.Mitspieler.Mitsp].ToString();
					// The difficulty tooltip always comes from the easy level's row, whatever
					// level is shown.
					this.DialogToolTip.SetToolTip(this.Spielstufe_GroupBox, BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.leicht, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.Punktzuwachs_GroupBox.Text = BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.Punktzuwachs_GruppBox, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.Punktzuwachs_GroupBox, BLEDlgTexte.Basis_Texte[userlang, (int)BLE_DIALOG_TEXTE.BST.Punktzuwachs_GruppBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					// This tooltip is read from the help language row, unlike the other tooltips
					// on this page.
					this.DialogToolTip.SetToolTip(this.Punktzuwachs_Label, BLEDlgTexte.Basis_Texte[helplang, (int)BLE_DIALOG_TEXTE.BST.Punktzuwachs_GruppBox, (int)BLE_DIALOG_TEXTE.T.Text2]);
					Punktzuwachs_Label.Text = BLEGlobals.Mitspieler.Punktzuwachs[BLEGlobals.Mitspieler.Mitsp].ToString();
				}
				// Snapshot of speed, variable, impulsive, gravity and dynamic settings for Cancel.
				if (Abbrechen_Init)
				{
					BLEGlobals.Kugel_v_Alt = BLEGlobals.Kugel_v;
					BLEGlobals.Kv_variabel_Alt = BLEGlobals.Kv_variabel;
					BLEGlobals.Kv_impulsiv_Alt = BLEGlobals.Kv_impulsiv;
					BLEGlobals.Mit_Schwerkraft_Alt = BLEGlobals.Mit_Schwerkraft;
					BLEGlobals.Kv_dynamisch_Alt = BLEGlobals.Kv_dynamisch;
				}
				BasisInit = false;
			}
			catch (Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
				BasisInit = false;
			}
		}
		/// <summary>
		/// Validates a typed ball speed when the text box loses focus. Anything that is not a whole
		/// number from 1 to 6 beeps and puts back the previous speed, both in BLEGlobals and in the
		/// text box.
		/// </summary>
		private void Ballbewegung_TextBox_LostFocus(object sender, EventArgs e)
		{
			int alt = BLEGlobals.Kugel_v;

			try
			{
				// The value is written before it is checked; the catch below puts the old value
				// back if the check fails.
				BLEGlobals.Kugel_v = Convert.ToInt32(Ballbewegung_TextBox.Text);
				if (BLEGlobals.Kugel_v < 1 || BLEGlobals.Kugel_v > 6)
				{
					// Throwing here sends out-of-range numbers down the same restore path as
					// unparsable text.
					throw new System.NotSupportedException();
				}
				// While variable speed is on, its stored copy follows the new speed.
				if (BLEGlobals.Kv_variabel > 0)
				{
					BLEGlobals.Kv_variabel = BLEGlobals.Kugel_v;
				}
				// The guard keeps the scroll bar change below from running
				// Ballbewegung_ScrollBar_ValueChanged.
				BasisInit = true;
				// Speeds 1 to 6 are below the Maximum of 7 and are shown directly; larger values
				// would be pinned to the top.
				if (BLEGlobals.Kugel_v < Ballbewegung_ScrollBar.Maximum)
				{
					Ballbewegung_ScrollBar.Value = BLEGlobals.Kugel_v;
				}
				else
				{
					Ballbewegung_ScrollBar.Value = Ballbewegung_ScrollBar.Maximum;
				}
				BasisInit = false;
			}
			catch (Exception)
			{
				System.Media.SystemSounds.Hand.Play();
				BLEGlobals.Kugel_v = alt;
				Ballbewegung_TextBox.Text = alt.ToString();
			}
		}
		/// <summary>
		/// Spin handler for ball speed with wrap-around: stepping up from 6 gives 7, stored as 1;
		/// stepping down from 1 gives 0, stored as 6.
		/// </summary>
		private void Ballbewegung_ScrollBar_ValueChanged(object sender, EventArgs e)
		{
			// Returns when the bar already matches the stored speed, which also stops the echo
			// from setting Value further down.
			if (BasisInit || BLEGlobals.Kugel_v == Ballbewegung_ScrollBar.Value)
				return;
			BLEGlobals.Kugel_v = Ballbewegung_ScrollBar.Value;
			if (BLEGlobals.Kugel_v < 1)
			{
				BLEGlobals.Kugel_v = 6;
			}
			else if (BLEGlobals.Kugel_v > 6)
			{
				BLEGlobals.Kugel_v = 1;
			}
			Ballbewegung_TextBox.Text = BLEGlobals.Kugel_v.ToString();
			// Moving the bar onto the wrapped value raises ValueChanged again, but that call
			// returns early because speed and bar now agree.
			Ballbewegung_ScrollBar.Value = BLEGlobals.Kugel_v;
			// A nonzero Kv_variabel is kept equal to the speed, as in the text box path.
			if (BLEGlobals.Kv_variabel > 0)
			{
				BLEGlobals.Kv_variabel = BLEGlobals.Kugel_v;
			}
		}
		/// <summary>
		/// Sets the chosen mode bit and masks Kv_dynamisch down to the dynamisch bit plus that
		/// mode, which clears the other mode bit while keeping the dynamic on/off state.
		/// </summary>
		private void Ballbewegung_RadioButton_Click(object sender, EventArgs e)
		{
			if (linear_RadioButton.Checked)
			{
				BLEGlobals.Kv_dynamisch |= (int) BLOCKER_GLOBALS.KGDYN.linear;
				BLEGlobals.Kv_dynamisch &= (int) BLOCKER_GLOBALS.KGDYN.dynamisch + (int) BLOCKER_GLOBALS.KGDYN.linear;
			}
			else if (exponentiell_RadioButton.Checked)
			{
				BLEGlobals.Kv_dynamisch |= (int) BLOCKER_GLOBALS.KGDYN.exponentiell;
				BLEGlobals.Kv_dynamisch &= (int) BLOCKER_GLOBALS.KGDYN.dynamisch + (int) BLOCKER_GLOBALS.KGDYN.exponentiell;
			}
		}

		/// <summary>
		/// Handles the four Basis check boxes. They are wired to Click, so only user clicks arrive
		/// here; the BasisInit check still returns early while the page is being filled.
		/// </summary>
		private void BasisDialogseite_CheckBox_Click(object sender, EventArgs e)
		{
			if (BasisInit)
				return;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				CheckBox	Chk = (CheckBox) sender;
				if (Chk == Kg_v_variabel_CheckBox)
				{
					if (Kg_v_variabel_CheckBox.Checked)
					{
						// Turning variable speed on stores the current speed rather than a flag
						// value; 0 means off.
						BLEGlobals.Kv_variabel = BLEGlobals.Kugel_v;
					}
					else
					{
						BLEGlobals.Kv_variabel = 0;
					}
				}
				else if (Chk == impulsiv_CheckBox)
				{
					BLEGlobals.Kv_impulsiv = impulsiv_CheckBox.Checked;
				}
				else if (Chk == Schwerkraft_CheckBox)
				{
					BLEGlobals.Mit_Schwerkraft = Schwerkraft_CheckBox.Checked;
				}
				else if (Chk == dynamisch_CheckBox)
				{
					if (dynamisch_CheckBox.Checked)
					{
						// Only the dynamisch bit is added; the chosen mode bits stay as they are.
						BLEGlobals.Kv_dynamisch |= (int) BLOCKER_GLOBALS.KGDYN.dynamisch;
					}
					else
					{
						// Masking with Einstellung clears the dynamisch bit but keeps the linear
						// or exponential choice for when it is turned on again.
						BLEGlobals.Kv_dynamisch &= (int) BLOCKER_GLOBALS.KGDYN.Einstellung;
					}
				}
			}
			catch (Exception ex)
			{
				System.Media.SystemSounds.Hand.Play();
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
				return;
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		// Basis2_TabPage
		public void Basis2_Init(bool Kontrollen_Init, bool Text_Init, bool Abbrechen_Init)
		{
			// Fills the Basis 2 page: blocker size, blocker sensor, gravity factor, brick size and
			// blocker height, each with its variable option, then localized texts, then the Cancel
			// snapshot of these nine values.
			try
			{
				if (InvokeRequired)
				{
					DialogDelegate d = new DialogDelegate(Basis2_Init);
					BeginInvoke(d, new Object[] {Kontrollen_Init, Text_Init, Abbrechen_Init} );
					return;
				}
				Basis2Init = true;
				if (Kontrollen_Init)
				{
					Blocker_TextBox.Text = Convert.ToString(BLEGlobals.BlGrXFaktor);
					if (BLEGlobals.BlGrXFaktor <= 6 && BLEGlobals.BlGrXFaktor > 0)
					{
						Blocker_ScrollBar.Value = BLEGlobals.BlGrXFaktor;
					}
					else
					{
						// Sizes outside 1 to 6 show the middle bar value 3; the text box still
						// shows the stored number.
						Blocker_ScrollBar.Value = (Blocker_ScrollBar.Minimum + Blocker_ScrollBar.Maximum)/2;
					}
					// Stored as an int that is 0 when off and the current size when on.
					Blocker_variabel_CheckBox.Checked = BLEGlobals.BlockerGrVariabel != 0;
					this.BSSensor_CheckBox.Checked = BLEGlobals.BSSensor;
					Schwerkraft_TextBox.Text = Convert.ToString(BLEGlobals.BLESchwerkraftfaktor);
					if (BLEGlobals.BLESchwerkraftfaktor <= 6 && BLEGlobals.BLESchwerkraftfaktor > 0)
					{
						Schwerkraft_ScrollBar.Value = BLEGlobals.BLESchwerkraftfaktor;
					}
					else
					{
						Schwerkraft_ScrollBar.Value = (Schwerkraft_ScrollBar.Minimum + Schwerkraft_ScrollBar.Maximum)/2;
					}
					// Same int convention for the variable gravity factor.
					SKF_variabel_CheckBox.Checked = BLEGlobals.BLESkfVariabel != 0;
					Stein_TextBox.Text = Convert.ToString(BLEGlobals.SteinGrFaktor);
					if (BLEGlobals.SteinGrFaktor <= 6 && BLEGlobals.SteinGrFaktor > 0)
					{
						Stein_ScrollBar.Value = BLEGlobals.SteinGrFaktor;
					}
					else
					{
						Stein_ScrollBar.Value = (Stein_ScrollBar.Minimum + Stein_ScrollBar.Maximum)/2;
					}
					Stein_variabel_CheckBox.Checked = BLEGlobals.SteinGrVariabel;
					// The brick size group is usable only when the selected player is the human
					// one.
					if (BLEGlobals.Mitspieler.Mitsp == (int) BLOCKER_GLOBALS.MITSP.menschlich)
					{
						Steingroesse_GroupBox.Enabled = true;
					}
					else
					{
						Steingroesse_GroupBox.Enabled = false;
					}
					Blocker_Hoehe_TextBox.Text = Convert.ToString(BLEGlobals.Blocker_Hoehen_Faktor);
					if (BLEGlobals.Blocker_Hoehen_Faktor <= 6 && BLEGlobals.Blocker_Hoehen_Faktor > 0)
					{
						Blocker_Hoehe_ScrollBar.Value = BLEGlobals.Blocker_Hoehen_Faktor;
					}
					else
					{
						// Height factors outside 1 to 6 show 0 on the bar; 0 is itself a valid
						// height.
						Blocker_Hoehe_ScrollBar.Value = 0;
					}
					Blocker_Hoehe_variabel_CheckBox.Checked = BLEGlobals.BH_Faktor_Variabel;
				}
				if (Text_Init)
				{
					Schwerkraftfaktor_GroupBox.Text = BLEDlgTexte.Basis2_Texte[userlang, (int)BLE_DIALOG_TEXTE.B2ST.Schwerkraft_GruppBox, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.Schwerkraft_TextBox, BLEDlgTexte.Basis2_Texte[userlang, (int)BLE_DIALOG_TEXTE.B2ST.Schwerkraft_GruppBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					DialogHilfe.SetHelpString(this.Schwerkraft_TextBox, BLEDlgTexte.Basis2_Texte[helplang, (int)BLE_DIALOG_TEXTE.B2ST.Schwerkraft_GruppBox, (int)BLE_DIALOG_TEXTE.T.Hilfe]);
					SKF_variabel_CheckBox.Text = BLEDlgTexte.Basis2_Texte[userlang, (int)BLE_DIALOG_TEXTE.B2ST.Schwerkraft_variabel_CheckBox, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.SKF_variabel_CheckBox, BLEDlgTexte.Basis2_Texte[userlang, (int)BLE_DIALOG_TEXTE.B2ST.Schwerkraft_variabel_CheckBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					DialogHilfe.SetHelpString(this.SKF_variabel_CheckBox, BLEDlgTexte.Basis2_Texte[helplang, (int)BLE_DIALOG_TEXTE.B2ST.Schwerkraft_variabel_CheckBox, (int)BLE_DIALOG_TEXTE.T.Hilfe]);
					Blockergroesse_GroupBox.Text = BLEDlgTexte.Basis2_Texte[userlang, (int)BLE_DIALOG_TEXTE.B2ST.Blockergroesse_GruppBox, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.Blocker_TextBox, BLEDlgTexte.Basis2_Texte[userlang, (int)BLE_DIALOG_TEXTE.B2ST.Blockergroesse_GruppBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					DialogHilfe.SetHelpString(this.Blocker_TextBox, BLEDlgTexte.Basis2_Texte[helplang, (int)BLE_DIALOG_TEXTE.B2ST.Blockergroesse_GruppBox, (int)BLE_DIALOG_TEXTE.T.Hilfe]);
					Blocker_variabel_CheckBox.Text = BLEDlgTexte.Basis2_Texte[userlang, (int)BLE_DIALOG_TEXTE.B2ST.Blockergroesse_variabel_CheckBox, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.Blocker_variabel_CheckBox, BLEDlgTexte.Basis2_Texte[userlang, (int)BLE_DIALOG_TEXTE.B2ST.Blockergroesse_variabel_CheckBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					DialogHilfe.SetHelpString(this.Blocker_variabel_CheckBox, BLEDlgTexte.Basis2_Texte[helplang, (int)BLE_DIALOG_TEXTE.B2ST.Blockergroesse_variabel_CheckBox, (int)BLE_DIALOG_TEXTE.T.Hilfe]);
					this.BSSensor_CheckBox.Text = BLEDlgTexte.Basis2_Texte[userlang, (int)BLE_DIALOG_TEXTE.B2ST.BSSensor_CheckBox, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.BSSensor_CheckBox, BLEDlgTexte.Basis2_Texte[userlang, (int)BLE_DIALOG_TEXTE.B2ST.BSSensor_CheckBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					Steingroesse_GroupBox.Text = BLEDlgTexte.Basis2_Texte[userlang, (int)BLE_DIALOG_TEXTE.B2ST.Steingroesse_GruppBox, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.Stein_TextBox, BLEDlgTexte.Basis2_Texte[userlang, (int)BLE_DIALOG_TEXTE.B2ST.Steingroesse_GruppBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					DialogHilfe.SetHelpString(this.Stein_TextBox, BLEDlgTexte.Basis2_Texte[helplang, (int)BLE_DIALOG_TEXTE.B2ST.Steingroesse_GruppBox, (int)BLE_DIALOG_TEXTE.T.Hilfe]);
					Stein_variabel_CheckBox.Text = BLEDlgTexte.Basis2_Texte[userlang, (int)BLE_DIALOG_TEXTE.B2ST.Steingroesse_variabel_CheckBox, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.Stein_variabel_CheckBox, BLEDlgTexte.Basis2_Texte[userlang, (int)BLE_DIALOG_TEXTE.B2ST.Steingroesse_variabel_CheckBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					DialogHilfe.SetHelpString(this.Stein_variabel_CheckBox, BLEDlgTexte.Basis2_Texte[helplang, (int)BLE_DIALOG_TEXTE.B2ST.Steingroesse_variabel_CheckBox, (int)BLE_DIALOG_TEXTE.T.Hilfe]);
					this.Blocker_Hoehe_GroupBox.Text = BLEDlgTexte.Basis2_Texte[userlang, (int)BLE_DIALOG_TEXTE.B2ST.Blocker_Hoehe_GruppBox, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.Blocker_Hoehe_TextBox, BLEDlgTexte.Basis2_Texte[userlang, (int)BLE_DIALOG_TEXTE.B2ST.Blocker_Hoehe_GruppBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					DialogHilfe.SetHelpString(this.Blocker_Hoehe_TextBox, BLEDlgTexte.Basis2_Texte[helplang, (int)BLE_DIALOG_TEXTE.B2ST.Blocker_Hoehe_GruppBox, (int)BLE_DIALOG_TEXTE.T.Hilfe]);
					this.Blocker_Hoehe_variabel_CheckBox.Text = BLEDlgTexte.Basis2_Texte[userlang, (int)BLE_DIALOG_TEXTE.B2ST.Blocker_Hoehe_variabel_CheckBox, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.Blocker_Hoehe_variabel_CheckBox, BLEDlgTexte.Basis2_Texte[userlang, (int)BLE_DIALOG_TEXTE.B2ST.Blocker_Hoehe_variabel_CheckBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					DialogHilfe.SetHelpString(this.Blocker_Hoehe_variabel_CheckBox, BLEDlgTexte.Basis2_Texte[helplang, (int)BLE_DIALOG_TEXTE.B2ST.Blocker_Hoehe_variabel_CheckBox, (int)BLE_DIALOG_TEXTE.T.Hilfe]);
				}
				// Snapshot of all nine Basis 2 values for Cancel.
				if (Abbrechen_Init)
				{
					BLEGlobals.BlGrXFaktor_Alt = BLEGlobals.BlGrXFaktor;
					BLEGlobals.BlockerGrVariabel_Alt = BLEGlobals.BlockerGrVariabel;
					BLEGlobals.BSSensor_Alt = BLEGlobals.BSSensor;
					BLEGlobals.BLESchwerkraftfaktor_Alt = BLEGlobals.BLESchwerkraftfaktor;
					BLEGlobals.BLESkfVariabel_Alt = BLEGlobals.BLESkfVariabel;
					BLEGlobals.SteinGrFaktor_Alt = BLEGlobals.SteinGrFaktor;
					BLEGlobals.SteinGrVariabel_Alt = BLEGlobals.SteinGrVariabel;
					BLEGlobals.Blocker_Hoehen_Faktor_Alt = BLEGlobals.Blocker_Hoehen_Faktor;
					BLEGlobals.BH_Faktor_Variabel_Alt = BLEGlobals.BH_Faktor_Variabel;
				}
			}
			catch (Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
			}
			finally
			{
				// Unlike the other Init methods, this one clears its flag in a finally block,
				// covering both the normal and the failing path.
				Basis2Init = false;
			}
		}
		/// <summary>
		/// Validates a typed blocker size when focus leaves the box. Nothing happens when the text
		/// still equals the stored value; otherwise the number must lie between 2 and 6, and
		/// anything else beeps and puts back the previous size.
		/// </summary>
		private void Blocker_TextBox_Leave(object sender, EventArgs e)
		{
			int alt = BLEGlobals.BlGrXFaktor;
			if (Basis2Init || BLEGlobals.BlGrXFaktor.ToString() == Blocker_TextBox.Text)
				return;
			try
			{
				// Lock taken only after the early return, so the finally below always pairs with
				// this start.
				BGlobals.BPrj.ThreadSynchroStart();
				BLEGlobals.BlGrXFaktor = Convert.ToInt32(Blocker_TextBox.Text);
				// Blocker size has a lower bound of 2, unlike the other factors on this page.
				if (BLEGlobals.BlGrXFaktor < 2 || BLEGlobals.BlGrXFaktor > 6)
				{
					throw new System.NotSupportedException();
				}
				// Variable size, when on, follows the newly typed size.
				if (BLEGlobals.BlockerGrVariabel > 0)
				{
					BLEGlobals.BlockerGrVariabel = BLEGlobals.BlGrXFaktor;
				}
				if (BLEGlobals.BlGrXFaktor < Blocker_ScrollBar.Maximum)
				{
					Blocker_ScrollBar.Value = BLEGlobals.BlGrXFaktor;
				}
				else
				{
					Blocker_ScrollBar.Value = Blocker_ScrollBar.Maximum;
				}
			}
			catch (Exception)
			{
				System.Media.SystemSounds.Hand.Play();
				BLEGlobals.BlGrXFaktor = alt;
				Blocker_TextBox.Text = alt.ToString();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}
		/// <summary>
		/// Spin handler for the blocker size, wrapping within 2 to 6: stepping down from 2 gives 1,
		/// stored as 6; stepping up from 6 gives 7, stored as 2.
		/// </summary>
		private void Blocker_ScrollBar_ValueChanged(object sender, EventArgs e)
		{
			if (Basis2Init || BLEGlobals.BlGrXFaktor == Blocker_ScrollBar.Value)
				return;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				BLEGlobals.BlGrXFaktor = Blocker_ScrollBar.Value;
				if (BLEGlobals.BlGrXFaktor < 2)
				{
					BLEGlobals.BlGrXFaktor = 6;
				}
				else if (BLEGlobals.BlGrXFaktor > 6)
				{
					BLEGlobals.BlGrXFaktor = 2;
				}
				Blocker_TextBox.Text = BLEGlobals.BlGrXFaktor.ToString();
				// Moving the bar to the wrapped value re-enters this handler, which returns at
				// once because both values now match.
				Blocker_ScrollBar.Value = BLEGlobals.BlGrXFaktor;
				if (BLEGlobals.BlockerGrVariabel > 0)
				{
					BLEGlobals.BlockerGrVariabel = BLEGlobals.BlGrXFaktor;
				}
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}
		/// <summary>
		/// Validates a typed gravity factor between 1 and 6 on focus loss, with the same
		/// unchanged-text early return and restore-on-error as the blocker size box.
		/// </summary>
		private void Schwerkraft_TextBox_LostFocus(object sender, EventArgs e)
		{
			int alt = BLEGlobals.BLESchwerkraftfaktor;
			if (Basis2Init || BLEGlobals.BLESchwerkraftfaktor.ToString() == Schwerkraft_TextBox.Text)
				return;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				BLEGlobals.BLESchwerkraftfaktor = Convert.ToInt32(Schwerkraft_TextBox.Text);
				if (BLEGlobals.BLESchwerkraftfaktor < 1 || BLEGlobals.BLESchwerkraftfaktor > 6)
				{
					throw new System.NotSupportedException();
				}
				if (BLEGlobals.BLESkfVariabel > 0)
				{
					BLEGlobals.BLESkfVariabel = BLEGlobals.BLESchwerkraftfaktor;
				}
				if (BLEGlobals.BLESchwerkraftfaktor < Schwerkraft_ScrollBar.Maximum)
				{
					Schwerkraft_ScrollBar.Value = BLEGlobals.BLESchwerkraftfaktor;
				}
				else
				{
					Schwerkraft_ScrollBar.Value = Schwerkraft_ScrollBar.Maximum;
				}
			}
			catch (Exception)
			{
				System.Media.SystemSounds.Hand.Play();
				BLEGlobals.BLESchwerkraftfaktor = alt;
				Schwerkraft_TextBox.Text = alt.ToString();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}
		/// <summary>
		/// Spin handler for the gravity factor with wrap-around: 0 becomes 6 and 7 becomes 1.
		/// </summary>
		private void Schwerkraft_ScrollBar_ValueChanged(object sender, EventArgs e)
		{
			if (Basis2Init || BLEGlobals.BLESchwerkraftfaktor == Schwerkraft_ScrollBar.Value)
				return;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				BLEGlobals.BLESchwerkraftfaktor = Schwerkraft_ScrollBar.Value;
				if (BLEGlobals.BLESchwerkraftfaktor < 1)
				{
					BLEGlobals.BLESchwerkraftfaktor = 6;
				}
				else if (BLEGlobals.BLESchwerkraftfaktor > 6)
				{
					BLEGlobals.BLESchwerkraftfaktor = 1;
				}
				Schwerkraft_TextBox.Text = BLEGlobals.BLESchwerkraftfaktor.ToString();
				Schwerkraft_ScrollBar.Value = BLEGlobals.BLESchwerkraftfaktor;
				// A nonzero variable copy keeps following the factor.
				if (BLEGlobals.BLESkfVariabel > 0)
				{
					BLEGlobals.BLESkfVariabel = BLEGlobals.BLESchwerkraftfaktor;
				}
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}
		/// <summary>
		/// Validates a typed brick size between 1 and 6 and then recomputes the scene sizes;
		/// invalid input beeps and restores the previous size.
		/// </summary>
		private void Stein_TextBox_Leave(object sender, EventArgs e)
		{
			int alt = BLEGlobals.SteinGrFaktor;
			if (Basis2Init || BLEGlobals.SteinGrFaktor.ToString() == Stein_TextBox.Text)
				return;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				BLEGlobals.SteinGrFaktor = Convert.ToInt32(Stein_TextBox.Text);
				if (BLEGlobals.SteinGrFaktor < 1 || BLEGlobals.SteinGrFaktor > 6)
				{
					throw new System.NotSupportedException();
				}
				if (BLEGlobals.SteinGrFaktor < Stein_ScrollBar.Maximum)
				{
					Stein_ScrollBar.Value = BLEGlobals.SteinGrFaktor;
				}
				else
				{
					Stein_ScrollBar.Value = Stein_ScrollBar.Maximum;
				}
				// Sizes are recomputed at once so the bricks in the running scene change
				// immediately.
				BLEGlobals.Blocker_Ebenen.BLEProcs.Groessen();
			}
			catch (Exception)
			{
				System.Media.SystemSounds.Hand.Play();
				BLEGlobals.SteinGrFaktor = alt;
				Stein_TextBox.Text = alt.ToString();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}
		/// <summary>
		/// Spin handler for brick size with wrap-around (0 becomes 6, 7 becomes 1), followed by the
		/// same size recomputation as the text box.
		/// </summary>
		private void Stein_ScrollBar_ValueChanged(object sender, EventArgs e)
		{
			if (Basis2Init || BLEGlobals.SteinGrFaktor == Stein_ScrollBar.Value)
				return;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				BLEGlobals.SteinGrFaktor = Stein_ScrollBar.Value;
				if (BLEGlobals.SteinGrFaktor < 1)
				{
					BLEGlobals.SteinGrFaktor = 6;
				}
				else if (BLEGlobals.SteinGrFaktor > 6)
				{
					BLEGlobals.SteinGrFaktor = 1;
				}
				Stein_TextBox.Text = BLEGlobals.SteinGrFaktor.ToString();
				Stein_ScrollBar.Value = BLEGlobals.SteinGrFaktor;
				BLEGlobals.Blocker_Ebenen.BLEProcs.Groessen();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}
		/// <summary>
		/// Validates a typed blocker height factor from 0 to 6, then moves the blocker vertically
		/// and redraws the room; invalid input beeps and restores the previous factor.
		/// </summary>
		private void Blocker_Hoehe_TextBox_Leave(object sender, EventArgs e)
		{
			int alt = BLEGlobals.Blocker_Hoehen_Faktor;
			if (Basis2Init || BLEGlobals.Blocker_Hoehen_Faktor.ToString() == Blocker_Hoehe_TextBox.Text)
				return;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				BLEGlobals.Blocker_Hoehen_Faktor = Convert.ToInt32(Blocker_Hoehe_TextBox.Text);
				if (BLEGlobals.Blocker_Hoehen_Faktor < 0 || BLEGlobals.Blocker_Hoehen_Faktor > 6)
				{
					throw new System.NotSupportedException();
				}
				if (BLEGlobals.Blocker_Hoehen_Faktor < Blocker_Hoehe_ScrollBar.Maximum)
				{
					Blocker_Hoehe_ScrollBar.Value = BLEGlobals.Blocker_Hoehen_Faktor;
				}
				else
				{
					Blocker_Hoehe_ScrollBar.Value = Blocker_Hoehe_ScrollBar.Maximum;
				}
				// Usable travel is half the room depth minus the largest ball distance to the
				// ceiling; the factor picks sixths of it. With Raumtiefe.Y 600 and that distance
				// 40, z is 260, so factor 3 gives Blocker_Pos.Z 130 and Blocker_Raumtiefe 470.
				int z = BLEGlobals.Raumtiefe.Y/2 - BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw.Kugel_d_Decke_max;
				BLEGlobals.Blocker_Pos.Z = (BLEGlobals.Blocker_Hoehen_Faktor * z)/6;
				BLEGlobals.Blocker_Raumtiefe = BLEGlobals.Raumtiefe.Y - BLEGlobals.Blocker_Pos.Z;
				// The room is redrawn and the panel invalidated so the new blocker height shows
				// immediately.
				BLEGlobals.Blocker_Ebenen.BLEGrafik.Showraum(true, false, false);
				BGlobals.FormPanel.Invalidate();
			}
			catch (Exception)
			{
				System.Media.SystemSounds.Hand.Play();
				BLEGlobals.Blocker_Hoehen_Faktor = alt;
				Blocker_Hoehe_TextBox.Text = alt.ToString();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}
		/// <summary>
		/// Spin handler for blocker height over 0 to 6: the bar's extra -1 step wraps to 6 and 7
		/// wraps to 0, then the position is recomputed exactly as in the text box handler.
		/// </summary>
		private void Blocker_Hoehe_ScrollBar_ValueChanged(object sender, EventArgs e)
		{
			if (Basis2Init || BLEGlobals.Blocker_Hoehen_Faktor == Blocker_Hoehe_ScrollBar.Value)
				return;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				BLEGlobals.Blocker_Hoehen_Faktor = Blocker_Hoehe_ScrollBar.Value;
				if (BLEGlobals.Blocker_Hoehen_Faktor < 0)
				{
					BLEGlobals.Blocker_Hoehen_Faktor = 6;
				}
				else if (BLEGlobals.Blocker_Hoehen_Faktor > 6)
				{
					BLEGlobals.Blocker_Hoehen_Faktor = 0;
				}
				Blocker_Hoehe_TextBox.Text = BLEGlobals.Blocker_Hoehen_Faktor.ToString();
				Blocker_Hoehe_ScrollBar.Value = BLEGlobals.Blocker_Hoehen_Faktor;
				int z = BLEGlobals.Raumtiefe.Y/ 2 - BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw.Kugel_d_Decke_max;
				BLEGlobals.Blocker_Pos.Z = (BLEGlobals.Blocker_Hoehen_Faktor * z)/6;
				BLEGlobals.Blocker_Raumtiefe = BLEGlobals.Raumtiefe.Y - BLEGlobals.Blocker_Pos.Z;
				BLEGlobals.Blocker_Ebenen.BLEGrafik.Showraum(true, false, false);
				BGlobals.FormPanel.Invalidate();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		/// <summary>
		/// Handles the Basis 2 check boxes, writing each into BLEGlobals under the synchronisation
		/// lock; the Basis2Init check returns early while the page is being filled.
		/// </summary>
		private void Basis2Dialogseite_CheckBox_Click(object sender, EventArgs e)
		{
			if (Basis2Init)
				return;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				CheckBox	Chk = (CheckBox) sender;
				if (Chk == BSSensor_CheckBox)
				{
					BLEGlobals.BSSensor = BSSensor_CheckBox.Checked;
					if (BLEGlobals.BSSensor)
					{
						// Switching the sensor on needs it to be set up first; if that fails, a
						// message is shown and both the setting and the box are turned back off.
						if (BGlobals.BPrj.BSSensor_Init() == false)
						{
							System.Media.SystemSounds.Question.Play();
							System.Windows.Forms.MessageBox.Show(BLE_TEXTE.MessageBoxTexte[BGlobals.User_Language-1, (int)BLE_TEXTE.MB.ToAenderName],
																	BLE_TEXTE.ProjektTexte[BGlobals.User_Language-1, (int)BLE_TEXTE.LPT.Programm_Name],
																	MessageBoxButtons.OK,
																	MessageBoxIcon.Information,
																	MessageBoxDefaultButton.Button1);
							BLEGlobals.BSSensor = BSSensor_CheckBox.Checked = false;
						}
					}
					else
					{
						// Turning the sensor off releases it through the project object.
						BGlobals.BPrj.BSSensor_Exit();
					}
				}
				else if (Chk == Blocker_variabel_CheckBox)
				{
					if (Blocker_variabel_CheckBox.Checked)
					{
						// Same int convention as speed: the current size when on, 0 when off.
						BLEGlobals.BlockerGrVariabel = BLEGlobals.BlGrXFaktor;
					}
					else
					{
						BLEGlobals.BlockerGrVariabel = 0;
					}
				}
				else if (Chk == SKF_variabel_CheckBox)
				{
					if (SKF_variabel_CheckBox.Checked)
					{
						BLEGlobals.BLESkfVariabel = BLEGlobals.BLESchwerkraftfaktor;
					}
					else
					{
						BLEGlobals.BLESkfVariabel = 0;
					}
				}
				else if (Chk == Stein_variabel_CheckBox)
				{
					BLEGlobals.SteinGrVariabel = Stein_variabel_CheckBox.Checked;
				}
				else if (Chk == Blocker_Hoehe_variabel_CheckBox)
				{
					BLEGlobals.BH_Faktor_Variabel = Blocker_Hoehe_variabel_CheckBox.Checked;
				}
			}
			catch (Exception ex)
			{
				System.Media.SystemSounds.Hand.Play();
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
				return;
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}
		
		// Grafik_TabPage
		public void Grafik_Init(bool Kontrollen_Init, bool Text_Init, bool Abbrechen_Init)
		{
			// Fills the Grafik page: room graphics choice and the three 3D object bits, then
			// localized texts taken from the menu text tables, then the Cancel snapshot of both
			// values.
			try
			{
				if (InvokeRequired)
				{
					DialogDelegate d = new DialogDelegate(Grafik_Init);
					BeginInvoke(d, new Object[] {Kontrollen_Init, Text_Init, Abbrechen_Init} );
					return;
				}
				GrafikInit = true;
				// In the test version the room graphics group is locked on the first pattern.
				if (BGlobals.TESTVERSION)
				{
					RaumgrafikGroupBox.Enabled = false;
					RGMuster1RadioButton.Checked = true;
				}
				if (Kontrollen_Init)
				{
					// An unknown room graphics value leaves the radio buttons as they are.
					switch (BLEGlobals.Raumgrafik)
					{
						case (int) RAUM_GRAFIK.Muster1:
						{
							RGMuster1RadioButton.Checked = true;
							break;
						}
						case (int) RAUM_GRAFIK.Muster2:
						{
							RGMuster2RadioButton.Checked = true;
							break;
						}
						case (int) RAUM_GRAFIK.Farben:
						{
							RGFarbenRadioButton.Checked = true;
							break;
						}
						case (int) RAUM_GRAFIK.durchsichtig:
						{
							RGdurchsichtigRadioButton.Checked = true;
							break;
						}
						case (int) RAUM_GRAFIK.keine:
						{
							RGkeineRadioButton.Checked = true;
							break;
						}
					}
					// Bits 1, 2 and 4 of Objekt_Art stand for football, sphere and handball.
					Fussball_CheckBox.Checked = (bool)((BLEGlobals.Objekt_Art & 1) > 0);
					Kugel_CheckBox.Checked = (bool)((BLEGlobals.Objekt_Art & 2) > 0);
					Handball_CheckBox.Checked = (bool)((BLEGlobals.Objekt_Art & 4) > 0);
				}
				if (Text_Init)
				{
					RaumgrafikGroupBox.Text = BLE_MENUE_TEXTE.BLEMenueTexte[userlang, (int) BLE_MENUE_TEXTE.BLEM.Raumgrafik_MenueItem, (int) BLE_MENUE_TEXTE.T.Text];
					DialogToolTip.SetToolTip(RaumgrafikGroupBox, BLE_MENUE_TEXTE.BLEMenueTexte[userlang, (int) BLE_MENUE_TEXTE.BLEM.Raumgrafik_MenueItem, (int) BLE_MENUE_TEXTE.T.Tip]);
					RGMuster1RadioButton.Text= BLE_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, (int) BLE_MENUE_TEXTE.RG.Muster1, (int) BLE_MENUE_TEXTE.T.Text];
					DialogToolTip.SetToolTip(RGMuster1RadioButton, BLE_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, (int) BLE_MENUE_TEXTE.RG.Muster1, (int) BLE_MENUE_TEXTE.T.Tip]);
					RGMuster2RadioButton.Text= BLE_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, (int) BLE_MENUE_TEXTE.RG.Muster2, (int) BLE_MENUE_TEXTE.T.Text];
					DialogToolTip.SetToolTip(RGMuster2RadioButton, BLE_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, (int) BLE_MENUE_TEXTE.RG.Muster2, (int) BLE_MENUE_TEXTE.T.Tip]);
					RGFarbenRadioButton.Text= BLE_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, (int) BLE_MENUE_TEXTE.RG.Farben, (int) BLE_MENUE_TEXTE.T.Text];
					DialogToolTip.SetToolTip(RGFarbenRadioButton, BLE_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, (int) BLE_MENUE_TEXTE.RG.Farben, (int) BLE_MENUE_TEXTE.T.Tip]);
					RGdurchsichtigRadioButton.Text= BLE_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, (int) BLE_MENUE_TEXTE.RG.durchsichtig, (int) BLE_MENUE_TEXTE.T.Text];
					DialogToolTip.SetToolTip(RGdurchsichtigRadioButton, BLE_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, (int) BLE_MENUE_TEXTE.RG.durchsichtig, (int) BLE_MENUE_TEXTE.T.Tip]);
					RGkeineRadioButton.Text= BLE_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, (int) BLE_MENUE_TEXTE.RG.keine, (int) BLE_MENUE_TEXTE.T.Text];
					DialogToolTip.SetToolTip(RGkeineRadioButton, BLE_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, (int) BLE_MENUE_TEXTE.RG.keine, (int) BLE_MENUE_TEXTE.T.Tip]);
					this.Objekte_GroupBox.Text = BLEDlgTexte.Grafik_Texte[userlang, (int)BLE_DIALOG_TEXTE.GT.Objekte_GruppBox, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.Objekte_GroupBox, BLEDlgTexte.Grafik_Texte[userlang, (int)BLE_DIALOG_TEXTE.GT.Objekte_GruppBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.Fussball_CheckBox.Text = BLEDlgTexte.Grafik_Texte[userlang, (int)BLE_DIALOG_TEXTE.GT.Fussball_CheckBox, (int)BLE_DIALOG_TEXTE.T.Text];
					this.Kugel_CheckBox.Text = BLEDlgTexte.Grafik_Texte[userlang, (int)BLE_DIALOG_TEXTE.GT.Kugel_CheckBox, (int)BLE_DIALOG_TEXTE.T.Text];
					this.Handball_CheckBox.Text = BLEDlgTexte.Grafik_Texte[userlang, (int)BLE_DIALOG_TEXTE.GT.Handball_CheckBox, (int)BLE_DIALOG_TEXTE.T.Text];
				}
				// Snapshot of room graphics and object bits for Cancel.
				if (Abbrechen_Init)
				{
					BLEGlobals.Raumgrafik_Alt = BLEGlobals.Raumgrafik;
					BLEGlobals.Objekt_Art_Alt = BLEGlobals.Objekt_Art;
				}
				GrafikInit = false;
			}
			catch (Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
				GrafikInit = false;
			}
		}
		/// <summary>
		/// Applies a room graphics choice by clicking the matching menu item, so the menu handler
		/// does the actual switch. Farben is the fallback index if no button is checked.
		/// </summary>
		private void RGRadioButton_Click(object sender, EventArgs e)
		{
			int indx = (int)RAUM_GRAFIK.Farben;

			if (RGMuster1RadioButton.Checked)
			{
				indx = (int) RAUM_GRAFIK.Muster1;
			}
			else if (RGMuster2RadioButton.Checked)
			{
				indx = (int) RAUM_GRAFIK.Muster2;
			}
			else if (RGFarbenRadioButton.Checked)
			{
				indx = (int) RAUM_GRAFIK.Farben;
			}
			else if (RGdurchsichtigRadioButton.Checked)
			{
				indx = (int) RAUM_GRAFIK.durchsichtig;
			}
			else if (RGkeineRadioButton.Checked)
			{
				indx = (int) RAUM_GRAFIK.keine;
			}
			BLEGlobals.RaumgrafikMenueItems[indx].PerformClick();
		}

		/// <summary>
		/// Toggles one object bit in Objekt_Art per check box. These boxes use CheckedChanged, so
		/// the GrafikInit guard keeps Grafik_Init from writing them back.
		/// </summary>
		private void GrafikDialogseite_CheckBox_Click(object sender, EventArgs e)
		{
			if (GrafikInit)
				return;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				CheckBox	Chk = (CheckBox) sender;
				if (Chk == Fussball_CheckBox)
				{
					if (Fussball_CheckBox.Checked)
					{
						BLEGlobals.Objekt_Art |= (int) BLOCKER_GLOBALS.OBJ.Fussball;
					}
					else
					{
						// Clearing masks with 0xFF as well, so only the low eight bits of
						// Objekt_Art survive, minus the football bit.
						BLEGlobals.Objekt_Art &= 0xFF & ~(int) BLOCKER_GLOBALS.OBJ.Fussball;
					}
				}
				else if (Chk == Kugel_CheckBox)
				{
					if (Kugel_CheckBox.Checked)
					{
						BLEGlobals.Objekt_Art |= (int) BLOCKER_GLOBALS.OBJ.Kugel;
					}
					else
					{
						BLEGlobals.Objekt_Art &= 0xFF & ~(int) BLOCKER_GLOBALS.OBJ.Kugel;
					}
				}
				else if (Chk == Handball_CheckBox)
				{
					if (Handball_CheckBox.Checked)
					{
						BLEGlobals.Objekt_Art |= (int) BLOCKER_GLOBALS.OBJ.Handball;
					}
					else
					{
						BLEGlobals.Objekt_Art &= 0xFF & ~(int) BLOCKER_GLOBALS.OBJ.Handball;
					}
				}
			}
			catch (Exception ex)
			{
				System.Media.SystemSounds.Hand.Play();
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
				return;
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}
		
		// Grafik2_TabPage
		public void Grafik2_Init(bool Kontrollen_Init, bool Text_Init, bool Abbrechen_Init)
		{
			// Fills the Grafik 2 page: maximum ball count, ball size, rotation speed with its
			// random option and the three rotation axes, then localized texts, then the Cancel
			// snapshot of these six values.
			try
			{
				if (InvokeRequired)
				{
					DialogDelegate d = new DialogDelegate(Grafik2_Init);
					BeginInvoke(d, new Object[] {Kontrollen_Init, Text_Init, Abbrechen_Init} );
					return;
				}
				Grafik2Init = true;
				// The ball count limit is set first so that both the scroll bar and
				// Ballanzahl_TextBox_LostFocus check against it.
				if (BGlobals.TESTVERSION)
				{
					Ballanzahl_ScrollBar.Maximum = (int) ANZAHL_BaELE.Testversion;
				}
				else
				{
					Ballanzahl_ScrollBar.Maximum = 12;
				}
				if (Kontrollen_Init)
				{
					Ballanzahl_TextBox.Text = Convert.ToString(BLEGlobals.Kugelmax);
					// A stored count above the limit is shown at the limit. A count below the
					// bar's Minimum of 1 makes the Value setter throw, which ends the init in the
					// logging catch.
					if (BLEGlobals.Kugelmax <= Ballanzahl_ScrollBar.Maximum)
					{
						Ballanzahl_ScrollBar.Value = BLEGlobals.Kugelmax;
					}
					else
					{
						Ballanzahl_ScrollBar.Value = Ballanzahl_ScrollBar.Maximum;
					}
					Ballgroesse_TextBox.Text = Convert.ToString(BLEGlobals.KgGrFaktor);
					// Same pinning for ball size against the bar's range 1 to 6.
					if (BLEGlobals.KgGrFaktor <= Ballgroesse_ScrollBar.Maximum)
					{
						Ballgroesse_ScrollBar.Value = BLEGlobals.KgGrFaktor;
					}
					else
					{
						Ballgroesse_ScrollBar.Value = Ballgroesse_ScrollBar.Maximum;
					}
					Rotation_TextBox.Text = Convert.ToString(BLEGlobals.Rotation);
					// Rotation values above the bar's Maximum are shown at the top while the
					// stored value stays.
					if (BLEGlobals.Rotation <= Rotation_ScrollBar.Maximum)
					{
						Rotation_ScrollBar.Value = BLEGlobals.Rotation;
					}
					else
					{
						Rotation_ScrollBar.Value = Rotation_ScrollBar.Maximum;
					}
					BG_variabel_CheckBox.Checked = Convert.ToBoolean(BLEGlobals.KgGrvariabel);
					Rotat_Zufall_CheckBox.Checked = BLEGlobals.Rotat_Zufall;
					// Each axis component is nonzero when rotation about that axis is on.
					X_Achse_CheckBox.Checked = Convert.ToBoolean(BLEGlobals.Drehachse.X);
					Y_Achse_CheckBox.Checked = Convert.ToBoolean(BLEGlobals.Drehachse.Y);
					Z_Achse_CheckBox.Checked = Convert.ToBoolean(BLEGlobals.Drehachse.Z);
				}
				if (Text_Init)
				{
					Ballanzahl_GroupBox.Text = BLEDlgTexte.Grafik2_Texte[userlang, (int)BLE_DIALOG_TEXTE.G2T.Ballanzahl_GroupBox, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.Ballanzahl_TextBox, BLEDlgTexte.Grafik2_Texte[userlang, (int)BLE_DIALOG_TEXTE.G2T.Ballanzahl_GroupBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					DialogHilfe.SetHelpString(this.Ballanzahl_TextBox, BLEDlgTexte.Grafik2_Texte[helplang, (int)BLE_DIALOG_TEXTE.G2T.Ballanzahl_GroupBox, (int)BLE_DIALOG_TEXTE.T.Hilfe]);
					Ballgroesse_GroupBox.Text = this.BLEDlgTexte.Grafik2_Texte[userlang, (int)BLE_DIALOG_TEXTE.G2T.Ballgroesse_GroupBox, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.Ballgroesse_TextBox, BLEDlgTexte.Grafik2_Texte[userlang, (int)BLE_DIALOG_TEXTE.G2T.Ballgroesse_GroupBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					DialogHilfe.SetHelpString(this.Ballgroesse_TextBox, BLEDlgTexte.Grafik2_Texte[helplang, (int)BLE_DIALOG_TEXTE.G2T.Ballgroesse_GroupBox, (int)BLE_DIALOG_TEXTE.T.Hilfe]);
					BG_variabel_CheckBox.Text = BLEDlgTexte.Grafik2_Texte[userlang, (int)BLE_DIALOG_TEXTE.G2T.BG_variabel_CheckBox, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.BG_variabel_CheckBox, BLEDlgTexte.Grafik2_Texte[userlang, (int)BLE_DIALOG_TEXTE.G2T.BG_variabel_CheckBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					Rotation_GroupBox.Text = BLEDlgTexte.Grafik2_Texte[userlang, (int)BLE_DIALOG_TEXTE.G2T.Rotation_GroupBox, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.Rotation_GroupBox, BLEDlgTexte.Grafik2_Texte[userlang, (int)BLE_DIALOG_TEXTE.G2T.Rotation_GroupBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					Umdrehungen_GroupBox.Text = BLEDlgTexte.Grafik2_Texte[userlang, (int)BLE_DIALOG_TEXTE.G2T.Umdrehungen_GroupBox, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.Rotation_TextBox, BLEDlgTexte.Grafik2_Texte[userlang, (int)BLE_DIALOG_TEXTE.G2T.Umdrehungen_GroupBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					Rotat_Zufall_CheckBox.Text = BLEDlgTexte.Grafik2_Texte[userlang, (int)BLE_DIALOG_TEXTE.G2T.Rotat_Zufall_CheckBox, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.Rotat_Zufall_CheckBox, BLEDlgTexte.Grafik2_Texte[userlang, (int)BLE_DIALOG_TEXTE.G2T.Rotat_Zufall_CheckBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					Achsen_GroupBox.Text = BLEDlgTexte.Grafik2_Texte[userlang, (int)BLE_DIALOG_TEXTE.G2T.Achsen_GroupBox, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.Achsen_GroupBox, BLEDlgTexte.Grafik2_Texte[userlang, (int)BLE_DIALOG_TEXTE.G2T.Achsen_GroupBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.X_Achse_CheckBox.Text = BLEDlgTexte.Grafik2_Texte[userlang, (int)BLE_DIALOG_TEXTE.G2T.X_Achse_CheckBox, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.X_Achse_CheckBox, BLEDlgTexte.Grafik2_Texte[userlang, (int)BLE_DIALOG_TEXTE.G2T.X_Achse_CheckBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.Y_Achse_CheckBox.Text = BLEDlgTexte.Grafik2_Texte[userlang, (int)BLE_DIALOG_TEXTE.G2T.Y_Achse_CheckBox, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.Y_Achse_CheckBox, BLEDlgTexte.Grafik2_Texte[userlang, (int)BLE_DIALOG_TEXTE.G2T.Y_Achse_CheckBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.Z_Achse_CheckBox.Text = BLEDlgTexte.Grafik2_Texte[userlang, (int)BLE_DIALOG_TEXTE.G2T.Z_Achse_CheckBox, (int)BLE_DIALOG_TEXTE.T.Text];
					DialogToolTip.SetToolTip(this.Z_Achse_CheckBox, BLEDlgTexte.Grafik2_Texte[userlang, (int)BLE_DIALOG_TEXTE.G2T.Z_Achse_CheckBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
				}
				// Snapshot of count, size, size variable, rotation, random rotation and axes for
				// Cancel.
				if (Abbrechen_Init)
				{
					BLEGlobals.Kugelmax_Alt = BLEGlobals.Kugelmax;
					BLEGlobals.KgGrFaktor_Alt = BLEGlobals.KgGrFaktor;
					BLEGlobals.KgGrvariabel_Alt = BLEGlobals.KgGrvariabel;
					BLEGlobals.Rotation_Alt = BLEGlobals.Rotation;
					BLEGlobals.Rotat_Zufall_Alt = BLEGlobals.Rotat_Zufall;
					BLEGlobals.Drehachse_Alt = BLEGlobals.Drehachse;
				}
				Grafik2Init = false;
			}
			catch (Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
				Grafik2Init = false;
			}
		}
		/// <summary>
		/// Handles the size variable, random rotation and axis check boxes. Rotation changes raise
		/// the Neue_Rotation or Neue_Drehachse flag so the running scene picks the change up.
		/// </summary>
		private void Grafik2Dialogseite_CheckBox_Click(object sender, EventArgs e)
		{
			if (Grafik2Init)
				return;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				CheckBox	Chk = (CheckBox) sender;
				if (Chk == BG_variabel_CheckBox)
				{
					if (BG_variabel_CheckBox.Checked)
					{
						// KgGrvariabel is an int used as a flag: 1 on, 0 off.
						BLEGlobals.KgGrvariabel = 1;
					}
					else
					{
						BLEGlobals.KgGrvariabel = 0;
					}
				}
				else if (Chk == Rotat_Zufall_CheckBox)
				{
					if (Rotat_Zufall_CheckBox.Checked)
					{
						BLEGlobals.Rotat_Zufall = true;
					}
					else
					{
						BLEGlobals.Rotat_Zufall = false;
					}
					// Signals the scene that rotation settings changed.
					BLEGlobals.Neue_Rotation = true;
				}
				else if (Chk == X_Achse_CheckBox)
				{
					if (X_Achse_CheckBox.Checked)
					{
						BLEGlobals.Drehachse.X = 1;
					}
					else
					{
						BLEGlobals.Drehachse.X = 0;
					}
					// Signals the scene that the rotation axis changed; the same applies to the Y
					// and Z branches.
					BLEGlobals.Neue_Drehachse = true;
				}
				else if (Chk == Y_Achse_CheckBox)
				{
					if (Y_Achse_CheckBox.Checked)
					{
						BLEGlobals.Drehachse.Y = 1;
					}
					else
					{
						BLEGlobals.Drehachse.Y = 0;
					}
					BLEGlobals.Neue_Drehachse = true;
				}
				else if (Chk == Z_Achse_CheckBox)
				{
					if (Z_Achse_CheckBox.Checked)
					{
						BLEGlobals.Drehachse.Z = 1;
					}
					else
					{
						BLEGlobals.Drehachse.Z = 0;
					}
					BLEGlobals.Neue_Drehachse = true;
				}
			}
			catch (Exception ex)
			{
				System.Media.SystemSounds.Hand.Play();
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
				return;
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}
		/// <summary>
		/// Validates a typed maximum ball count against the scroll bar's current range, so the test
		/// version limit applies here too; a valid value flags the scene to rebuild, and invalid
		/// input beeps and restores the previous count.
		/// </summary>
		private void Ballanzahl_TextBox_LostFocus(object sender, EventArgs e)
		{
			int alt = BLEGlobals.Kugelmax;
			if (Grafik2Init || BLEGlobals.Kugelmax.ToString() == Ballanzahl_TextBox.Text)
				return;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				BLEGlobals.Kugelmax = Convert.ToInt32(Ballanzahl_TextBox.Text);
				if (BLEGlobals.Kugelmax < Ballanzahl_ScrollBar.Minimum || BLEGlobals.Kugelmax > Ballanzahl_ScrollBar.Maximum)
				{
					throw new System.NotSupportedException();
				}
				// Set only on the text box path.
				BLEGlobals.BLE_AKNeu = true;
			}
			catch (Exception)
			{
				System.Media.SystemSounds.Hand.Play();
				BLEGlobals.Kugelmax = alt;
				Ballanzahl_TextBox.Text = alt.ToString();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}
		/// <summary>
		/// Scroll bar path for the ball count; its range already enforces the limit, so no check is
		/// needed.
		/// </summary>
		private void Ballanzahl_ScrollBar_ValueChanged(object sender, EventArgs e)
		{
			if (Grafik2Init || BLEGlobals.Kugelmax == Ballanzahl_ScrollBar.Value)
				return;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				BLEGlobals.Kugelmax = Ballanzahl_ScrollBar.Value;
				Ballanzahl_TextBox.Text = Ballanzahl_ScrollBar.Value.ToString();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}
		/// <summary>
		/// Validates a typed ball size against the bar's range 1 to 6; invalid input beeps and
		/// restores the previous size.
		/// </summary>
		private void Ballgroesse_TextBox_LostFocus(object sender, EventArgs e)
		{
			int alt = BLEGlobals.KgGrFaktor;
			if (Grafik2Init || BLEGlobals.KgGrFaktor.ToString() == Ballgroesse_TextBox.Text)
				return;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				BLEGlobals.KgGrFaktor = Convert.ToInt32(Ballgroesse_TextBox.Text);
				if (BLEGlobals.KgGrFaktor < Ballgroesse_ScrollBar.Minimum || BLEGlobals.KgGrFaktor > Ballgroesse_ScrollBar.Maximum)
				{
					throw new System.NotSupportedException();
				}
			}
			catch (Exception)
			{
				System.Media.SystemSounds.Hand.Play();
				BLEGlobals.KgGrFaktor = alt;
				Ballgroesse_TextBox.Text = alt.ToString();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}
		/// <summary>
		/// Scroll bar path for ball size; the bar's range keeps it within 1 to 6.
		/// </summary>
		private void Ballgroesse_ScrollBar_ValueChanged(object sender, EventArgs e)
		{
			if (Grafik2Init || BLEGlobals.KgGrFaktor == Ballgroesse_ScrollBar.Value)
				return;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				BLEGlobals.KgGrFaktor = Ballgroesse_ScrollBar.Value;
				Ballgroesse_TextBox.Text = Ballgroesse_ScrollBar.Value.ToString();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}
		private void BSSensor_CheckBox_CheckedChanged(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// Validates a typed rotation value; only negatives are refused, so values above the bar's
		/// range are accepted and kept.
		/// </summary>
		private void Rotation_TextBox_LostFocus(object sender, EventArgs e)
		{
			int alt = BLEGlobals.Rotation;
			if (Grafik2Init || BLEGlobals.Rotation.ToString() == Rotation_TextBox.Text)
				return;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				BLEGlobals.Rotation = Convert.ToInt32(Rotation_TextBox.Text);
				if (BLEGlobals.Rotation < 0)
				{
					throw new System.NotSupportedException();
				}
				BLEGlobals.Neue_Rotation = true;
				// The flag stops Rotation_ScrollBar_ValueChanged from writing the bar's pinned
				// value back over a larger typed rotation.
				Grafik2Init = true;
				// The bar shows the typed value, or its Maximum when the value is higher.
				if (BLEGlobals.Rotation < Rotation_ScrollBar.Maximum)
				{
					Rotation_ScrollBar.Value = BLEGlobals.Rotation;
				}
				else
				{
					Rotation_ScrollBar.Value = Rotation_ScrollBar.Maximum;
				}
				Grafik2Init = false;
			}
			catch (Exception)
			{
				System.Media.SystemSounds.Hand.Play();
				BLEGlobals.Rotation = alt;
				Rotation_TextBox.Text = alt.ToString();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}
		/// <summary>
		/// Scroll bar path for rotation; it flags the change and mirrors the value into the text
		/// box.
		/// </summary>
		private void Rotation_ScrollBar_ValueChanged(object sender, EventArgs e)
		{
			if (Grafik2Init || BLEGlobals.Rotation == Rotation_ScrollBar.Value)
				return;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				BLEGlobals.Rotation = Rotation_ScrollBar.Value;
				BLEGlobals.Neue_Rotation = true;
				Rotation_TextBox.Text = BLEGlobals.Rotation.ToString();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}
		
		// Klang_TabPage
		public void Klang_Init(bool Kontrollen_Init, bool Text_Init, bool Abbrechen_Init)
		{
			// Fills the Klang page: sound theme, listener position and 3D sound, then localized
			// texts, then the Cancel snapshot of these three values.
			try
			{
				if (InvokeRequired)
				{
					DialogDelegate d = new DialogDelegate(Klang_Init);
					BeginInvoke(d, new Object[] {Kontrollen_Init, Text_Init, Abbrechen_Init} );
					return;
				}
				KlangInit = true;
				// The test version forces the Blocker theme and locks the theme group.
				if (BGlobals.TESTVERSION)
				{
					BLEGlobals.Klangthema = (int) KLANGTHEMA.Blocker;
					Klangthema_GroupBox.Enabled = false;
					Klang1_RadioButton.Checked = true;
				}
				if (Kontrollen_Init)
				{
					// Each theme button is set from an equality test; at most one can be true, and
					// an unknown theme leaves all unchecked.
					Klang_aus_RadioButton.Checked = Convert.ToBoolean(BLEGlobals.Klangthema == (int) KLANGTHEMA.Aus);
					Klang1_RadioButton.Checked = Convert.ToBoolean(BLEGlobals.Klangthema == (int) KLANGTHEMA.Blocker);
					Klang2_RadioButton.Checked = Convert.ToBoolean(BLEGlobals.Klangthema == (int) KLANGTHEMA.Freizeit);
					Klang3_RadioButton.Checked = Convert.ToBoolean(BLEGlobals.Klangthema == (int) KLANGTHEMA.Zukunft);
					Klang4_RadioButton.Checked = Convert.ToBoolean(BLEGlobals.Klangthema == (int) KLANGTHEMA.Roboter);
					Klang5_RadioButton.Checked = Convert.ToBoolean(BLEGlobals.Klangthema == (int) KLANGTHEMA.Popmusik);
					Klang6_RadioButton.Checked = Convert.ToBoolean(BLEGlobals.Klangthema == (int) KLANGTHEMA.Oriental);
					Klang7_RadioButton.Checked = Convert.ToBoolean(BLEGlobals.Klangthema == (int) KLANGTHEMA.Gipsy);
					Klang8_RadioButton.Checked = Convert.ToBoolean(BLEGlobals.Klangthema == (int) KLANGTHEMA.Bizarr);
					// Unknown position modes are shown as room centre.
					switch (BLEGlobals.Positionsmodus)
					{
						case (int)POSITIONSMODUS.Raummitte:
							Raummitte_RadioButton.Checked = true;
							break;
						case (int)POSITIONSMODUS.Fahrstuhl:
							Fahrstuhl_RadioButton.Checked = true;
							break;
						case (int)POSITIONSMODUS.erster_Ball:
							Erster_Ball_RadioButton.Checked = true;
							break;
						case (int)POSITIONSMODUS.Blocker:
							Blocker_RadioButton.Checked = true;
							break;
						default:
							Raummitte_RadioButton.Checked = true;
							break;
					}
					// If the sound device exists but failed to start, 3D sound is switched off and
					// its box disabled; with no device at all the stored value is shown unchanged.
					if (BLEGlobals.DSound != null)
					{
						if (BLEGlobals.DSound.DirectSoundOK == false)
						{
							Klang3D_CheckBox.Enabled = false;
							BLEGlobals.Klang3D = false;
						}
					}
					Klang3D_CheckBox.Checked = BLEGlobals.Klang3D;
				}
				if (Text_Init)
				{
					this.Klangthema_GroupBox.Text = BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Klangthema_GruppBox, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.Klangthema_GroupBox, BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Klangthema_GruppBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					// The theme texts sit in consecutive rows starting at Klang_Radio, one per
					// button in theme order, with Klang aus at offset 8.
					this.Klang1_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Klang_Radio, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.Klang1_RadioButton, BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Klang_Radio, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.Klang2_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Klang_Radio + 1, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.Klang2_RadioButton, BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Klang_Radio + 1, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.Klang3_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Klang_Radio + 2, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.Klang3_RadioButton, BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Klang_Radio + 2, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.Klang4_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Klang_Radio + 3, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.Klang4_RadioButton, BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Klang_Radio + 3, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.Klang5_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Klang_Radio + 4, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.Klang5_RadioButton, BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Klang_Radio + 4, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.Klang6_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Klang_Radio + 5, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.Klang6_RadioButton, BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Klang_Radio + 5, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.Klang7_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Klang_Radio + 6, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.Klang7_RadioButton, BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Klang_Radio + 6, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.Klang8_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Klang_Radio + 7, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.Klang8_RadioButton, BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Klang_Radio + 7, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.Klang_aus_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Klang_Radio + 8, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.Klang_aus_RadioButton, BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Klang_Radio + 8, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.Zuhoererposition_GroupBox.Text = BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Zuhoererposition_GroupBox, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.Zuhoererposition_GroupBox, BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Zuhoererposition_GroupBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.Raummitte_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Raummitte_RadioButton, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.Raummitte_RadioButton, BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Raummitte_RadioButton, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.Blocker_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Blocker_RadioButton, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.Blocker_RadioButton, BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Blocker_RadioButton, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.Fahrstuhl_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Fahrstuhl_RadioButton, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.Fahrstuhl_RadioButton, BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Fahrstuhl_RadioButton, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.Erster_Ball_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Erster_Ball_RadioButton, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.Erster_Ball_RadioButton, BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Erster_Ball_RadioButton, (int)BLE_DIALOG_TEXTE.T.Tip]);
					this.Klang3D_CheckBox.Text = BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Klang3D_CheckBox, (int)BLE_DIALOG_TEXTE.T.Text];
					this.DialogToolTip.SetToolTip(this.Klang3D_CheckBox, BLEDlgTexte.Klang_Texte[userlang, (int)BLE_DIALOG_TEXTE.KT.Klang3D_CheckBox, (int)BLE_DIALOG_TEXTE.T.Tip]);
				}
				// Snapshot of theme, listener position and 3D sound for Cancel.
				if (Abbrechen_Init)
				{
					BLEGlobals.Klangthema_Alt = BLEGlobals.Klangthema;
					BLEGlobals.Positionsmodus_Alt = BLEGlobals.Positionsmodus;
					BLEGlobals.Klang3D_Alt = BLEGlobals.Klang3D;
				}
				KlangInit = false;
			}
			catch (Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
				KlangInit = false;
			}
		}
		/// <summary>
		/// Applies a theme choice through the theme menu, so the menu handler switches the sounds.
		/// It does so only when the choice differs from the current theme and a sound device
		/// exists.
		/// </summary>
		private void Klangthema_RadioButton_Click(object sender, EventArgs e)
		{
			// Starts from the current theme so that, with no button checked, nothing changes.
			int neuIndx = BLEGlobals.Klangthema;
			int indx = 0;

			if (KlangInit)
				return;
			BGlobals.BPrj.ThreadSynchroStart();
			if (Klang_aus_RadioButton.Checked)
			{
				neuIndx = (int) KLANGTHEMA.Aus;
			}
			else if (Klang1_RadioButton.Checked)
			{
				neuIndx = (int) KLANGTHEMA.Blocker;
			}
			else if (Klang2_RadioButton.Checked)
			{
				neuIndx = (int) KLANGTHEMA.Freizeit;
			}
			else if (Klang3_RadioButton.Checked)
			{
				neuIndx = (int) KLANGTHEMA.Zukunft;
			}
			else if (Klang4_RadioButton.Checked)
			{
				neuIndx = (int) KLANGTHEMA.Roboter;
			}
			else if (Klang5_RadioButton.Checked)
			{
				neuIndx = (int) KLANGTHEMA.Popmusik;
			}
			else if (Klang6_RadioButton.Checked)
			{
				neuIndx = (int) KLANGTHEMA.Oriental;
			}
			else if (Klang7_RadioButton.Checked)
			{
				neuIndx = (int) KLANGTHEMA.Gipsy;
			}
			else if (Klang8_RadioButton.Checked)
			{
				neuIndx = (int) KLANGTHEMA.Bizarr;
			}
			if (neuIndx != BLEGlobals.Klangthema)
			{
				if (BLEGlobals.DSound != null)
				{
					// The menu is ordered from theme value 1 onwards, so theme n uses item n - 1;
					// Aus uses the item at the index equal to Bizarr's value, the slot after the
					// last theme.
					if (neuIndx == (int) KLANGTHEMA.Aus)
						indx = (int) KLANGTHEMA.Bizarr;
					else
						indx = neuIndx - 1;
					BLEGlobals.KlangthemaMenueItems[indx].PerformClick();
				}
			}
			BGlobals.BPrj.ThreadSynchroEnde();
		}
		/// <summary>
		/// Maps the checked listener position to menu indexes 0 to 3 and clicks that menu item, so
		/// the menu handler applies it; with none checked, room centre is used.
		/// </summary>
		private void Raumposition_RadioButton_Click(object sender, EventArgs e)
		{
			int indx;

			if (Raummitte_RadioButton.Checked)
			{
				indx = 0;
			}
			else if (Fahrstuhl_RadioButton.Checked)
			{
				indx = 1;
			}
			else if (Erster_Ball_RadioButton.Checked)
			{
				indx = 2;
			}
			else if (Blocker_RadioButton.Checked)
			{
				indx = 3;
			}
			else
			{
				indx = 0;
			}
			BLEGlobals.ZuschauerpositionMenueItems[indx].PerformClick();
		}

		/// <summary>
		/// Toggles 3D sound. When the sound device is ready, the 3D buffers and the listener are
		/// set again from the ball rectangle, room depth and position mode, so the change is heard
		/// at once.
		/// </summary>
		private void KlangDialogseite_CheckBox_Click(object sender, EventArgs e)
		{
			if (KlangInit)
				return;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				CheckBox	Chk = (CheckBox) sender;
				if (Chk == Klang3D_CheckBox)
				{
					if (Klang3D_CheckBox.Checked)
					{
						BLEGlobals.Klang3D = true;
					}
					else
					{
						BLEGlobals.Klang3D = false;
					}
					// With no sound device, reading DirectSoundOK throws; the catch beeps and
					// logs, and the lock is still released.
					if (BLEGlobals.DSound.DirectSoundOK)
					{
						BLEGlobals.DSound.Set3DBuffer(BLEGlobals.Klang3D,
														BLEGlobals.KugelRect,
														BLEGlobals.Raumtiefe,
														BLEGlobals.DSound.RefDS3DBuffer,
														BLEGlobals.DSound.Backbuffer_Datei,
														BLEGlobals.DSound.RefDS3DBackbuffer);
						BLEGlobals.DSound.Set3DListener(BLEGlobals.KugelRect,
														BLEGlobals.Positionsmodus,
														BLEGlobals.Raumtiefe);
					}
				}
			}
			catch (Exception ex)
			{
				System.Media.SystemSounds.Hand.Play();
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
				return;
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		/// <summary>
		/// Signature shared by the six page Init methods, so each can queue itself on the UI thread
		/// through BeginInvoke.
		/// </summary>
		private delegate void DialogDelegate(bool Kontrollen_Init, bool Text_Init, bool Abbrechen_Init);
		/// <summary>
		/// Signature matching LoadHandler, for the same UI-thread queuing.
		/// </summary>
		private delegate void LoadHandlerDelegate(object obj, System.EventArgs ea);
	}
}
