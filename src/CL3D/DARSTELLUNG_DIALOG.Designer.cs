using System;
using System.Drawing;
using System.Windows.Forms;
using static CL3D.DIALOG_ELEMENTE;

namespace CL3D
{
	public partial class DARSTELLUNG_DIALOG
	{
		private TabControl tabControl1;
		private TabPage Grafik_TabPage, Farben_TabPage, Palette_TabPage, Ebenen_TabPage, Klanggrafik_TabPage;
		private Button OK, Abbrechen, Hilfe;

		// Grafik
		private GroupBox Ausgabemodus_GroupBox, Zellengroesse_GroupBox, Paletten_GroupBox;
		private RadioButton Zellenform_RadioButton, Linienform_RadioButton, beide_Modi_RadioButton;
		private TextBox Zellendurchmesser_TextBox;
		private VScrollBar Zellendurchmesser_ScrollBar;
		private CheckBox variabel_CheckBox, kleiner_eins_CheckBox, dezimal_CheckBox;
		private ListBox Paletten_ListBox;

		// Farben
		private GroupBox Farbenmodus_GroupBox, Farbanzahl_GroupBox, Farbwechsel_GroupBox;
		private RadioButton Zellenalter_RadioButton, Generation_RadioButton;
		private TextBox Farbanzahl_TextBox, Farbwechsel_TextBox;
		private VScrollBar Farbanzahl_ScrollBar, Farbwechsel_ScrollBar;
		private CheckBox wahre_Farben_CheckBox, bunte_Formen_CheckBox;

		// Palette
		private GroupBox RGB_GroupBox, Farbfelder_GroupBox;
		private Label rot_Label, gruen_Label, blau_Label;
		private TextBox rot_TextBox, gruen_TextBox, blau_TextBox;
		private VScrollBar rot_ScrollBar, gruen_ScrollBar, blau_ScrollBar;
		private Panel[] Farbfelder;
		private Button Grundfarben_Button, Hintergrund_Button, Palette_Button, Palette_Laden_Button, Palette_Speichern_Button;
		private CheckBox nur_erste_CheckBox, fortlaufend_CheckBox, Farbendialog_CheckBox;

		// Ebenen und Raumgrafik
		private GroupBox Darstellung_GroupBox, Ebenen_SW_GroupBox, Ebenen_MZ_GroupBox, Raumgrafik_GroupBox;
		private RadioButton Ebenen_2D_RadioButton, Ansicht_2D_RadioButton, Ebenen_3D_RadioButton, Ansicht_3D_RadioButton, Form1_3D_RadioButton, Form2_3D_RadioButton;
		private TextBox Ebenen_SW_TextBox, Ebenen_MZ_TextBox;
		private VScrollBar Ebenen_SW_ScrollBar, Ebenen_MZ_ScrollBar;
		private CheckBox nur_Konturen_CheckBox;
		private RadioButton[] Raumgrafik_RadioButtons;
		private CheckBox Farbenwechsel_CheckBox, Sensor_CheckBox;
		private Label Umgebungslicht_Label;
		private TextBox Umgebungslicht_TextBox;
		private VScrollBar Umgebungslicht_ScrollBar;

		// Klanggrafik
		private CheckBox Klanggrafik_CheckBox, Sound_Bewegung_CheckBox, Leerfeldpunkt_CheckBox;
		private GroupBox Positionen_GroupBox;
		private Label Sounds_Label, Zuhoerer_Label, x_Label, y_Label, z_Label;
		public Label Sounds_X_Label, Sounds_Y_Label, Sounds_Z_Label, Zuhörer_X_Label, Zuhörer_Y_Label, Zuhörer_Z_Label;
		private void InitializeComponent()
		{
			SuspendLayout();
			tabControl1 = Rahmen(this, "Darstellung", out OK, out Abbrechen, out Hilfe);
			Grafik_TabPage = new TabPage("Grafik");
			Farben_TabPage = new TabPage("Farben");
			Palette_TabPage = new TabPage("Palette");
			Ebenen_TabPage = new TabPage("Ebenen");
			Klanggrafik_TabPage = new TabPage("Klanggrafik");
			tabControl1.TabPages.AddRange(new TabPage[] { Grafik_TabPage, Farben_TabPage, Palette_TabPage, Ebenen_TabPage, Klanggrafik_TabPage });

			// Grafik
			Ausgabemodus_GroupBox = Neu<GroupBox>(Grafik_TabPage, 8, 6, 180, 92);
			Zellenform_RadioButton = Neu<RadioButton>(Ausgabemodus_GroupBox, 10, 18, 160, 22);
			Linienform_RadioButton = Neu<RadioButton>(Ausgabemodus_GroupBox, 10, 42, 160, 22);
			beide_Modi_RadioButton = Neu<RadioButton>(Ausgabemodus_GroupBox, 10, 66, 160, 22);
			Zellengroesse_GroupBox = Neu<GroupBox>(Grafik_TabPage, 8, 104, 180, 150);
			Zellendurchmesser_TextBox = Neu<TextBox>(Zellengroesse_GroupBox, 10, 22, 100, 20);
			Zellendurchmesser_ScrollBar = Rollbalken(Zellengroesse_GroupBox, 114, 21, 0, 39);
			variabel_CheckBox = Neu<CheckBox>(Zellengroesse_GroupBox, 10, 52, 160, 22);
			kleiner_eins_CheckBox = Neu<CheckBox>(Zellengroesse_GroupBox, 10, 76, 160, 22);
			dezimal_CheckBox = Neu<CheckBox>(Zellengroesse_GroupBox, 10, 100, 160, 22);
			Paletten_GroupBox = Neu<GroupBox>(Grafik_TabPage, 196, 6, 188, 248);
			Paletten_ListBox = Neu<ListBox>(Paletten_GroupBox, 10, 20, 168, 220);

			// Farben
			Farbenmodus_GroupBox = Neu<GroupBox>(Farben_TabPage, 8, 6, 180, 72);
			Zellenalter_RadioButton = Neu<RadioButton>(Farbenmodus_GroupBox, 10, 18, 160, 22);
			Generation_RadioButton = Neu<RadioButton>(Farbenmodus_GroupBox, 10, 42, 160, 22);
			Farbanzahl_GroupBox = Neu<GroupBox>(Farben_TabPage, 8, 86, 180, 56);
			Farbanzahl_TextBox = Neu<TextBox>(Farbanzahl_GroupBox, 10, 22, 100, 20);
			Farbanzahl_ScrollBar = Rollbalken(Farbanzahl_GroupBox, 114, 21, 0, 257);
			Farbwechsel_GroupBox = Neu<GroupBox>(Farben_TabPage, 8, 150, 180, 56);
			Farbwechsel_TextBox = Neu<TextBox>(Farbwechsel_GroupBox, 10, 22, 100, 20);
			Farbwechsel_ScrollBar = Rollbalken(Farbwechsel_GroupBox, 114, 21, 1, 32);
			wahre_Farben_CheckBox = Neu<CheckBox>(Farben_TabPage, 204, 20, 180, 22);
			bunte_Formen_CheckBox = Neu<CheckBox>(Farben_TabPage, 204, 46, 180, 22);

			// Palette
			Farbfelder_GroupBox = Neu<GroupBox>(Palette_TabPage, 8, 4, 376, 62);
			Farbfelder = new Panel[16];
			for (int i = 0; i < 16; i++)
			{
				Farbfelder[i] = Neu<Panel>(Farbfelder_GroupBox, 10 + i * 22, 22, 18, 30);
				Farbfelder[i].BorderStyle = BorderStyle.FixedSingle;
				Farbfelder[i].Tag = i + 1;
			}
			RGB_GroupBox = Neu<GroupBox>(Palette_TabPage, 8, 72, 200, 110);
			rot_Label = Neu<Label>(RGB_GroupBox, 10, 22, 60, 18);
			rot_TextBox = Neu<TextBox>(RGB_GroupBox, 74, 20, 80, 20);
			rot_ScrollBar = Rollbalken(RGB_GroupBox, 158, 19, -18, 18);
			gruen_Label = Neu<Label>(RGB_GroupBox, 10, 50, 60, 18);
			gruen_TextBox = Neu<TextBox>(RGB_GroupBox, 74, 48, 80, 20);
			gruen_ScrollBar = Rollbalken(RGB_GroupBox, 158, 47, -18, 18);
			blau_Label = Neu<Label>(RGB_GroupBox, 10, 78, 60, 18);
			blau_TextBox = Neu<TextBox>(RGB_GroupBox, 74, 76, 80, 20);
			blau_ScrollBar = Rollbalken(RGB_GroupBox, 158, 75, -18, 18);
			Grundfarben_Button = Neu<Button>(Palette_TabPage, 220, 76, 164, 24);
			Hintergrund_Button = Neu<Button>(Palette_TabPage, 220, 104, 164, 24);
			Palette_Button = Neu<Button>(Palette_TabPage, 220, 132, 164, 24);
			nur_erste_CheckBox = Neu<CheckBox>(Palette_TabPage, 10, 190, 196, 22);
			fortlaufend_CheckBox = Neu<CheckBox>(Palette_TabPage, 10, 214, 196, 22);
			Farbendialog_CheckBox = Neu<CheckBox>(Palette_TabPage, 10, 238, 196, 22);
			Palette_Laden_Button = Neu<Button>(Palette_TabPage, 220, 200, 164, 24);
			Palette_Speichern_Button = Neu<Button>(Palette_TabPage, 220, 228, 164, 24);

			// Ebenen und Raumgrafik
			Darstellung_GroupBox = Neu<GroupBox>(Ebenen_TabPage, 8, 4, 180, 164);
			Ebenen_2D_RadioButton = Neu<RadioButton>(Darstellung_GroupBox, 10, 18, 160, 22);
			Ansicht_2D_RadioButton = Neu<RadioButton>(Darstellung_GroupBox, 10, 42, 160, 22);
			Ebenen_3D_RadioButton = Neu<RadioButton>(Darstellung_GroupBox, 10, 66, 160, 22);
			Ansicht_3D_RadioButton = Neu<RadioButton>(Darstellung_GroupBox, 10, 90, 160, 22);
			Form1_3D_RadioButton = Neu<RadioButton>(Darstellung_GroupBox, 10, 114, 160, 22);
			Form2_3D_RadioButton = Neu<RadioButton>(Darstellung_GroupBox, 10, 138, 160, 22);
			Ebenen_SW_GroupBox = Neu<GroupBox>(Ebenen_TabPage, 8, 172, 88, 52);
			Ebenen_SW_TextBox = Neu<TextBox>(Ebenen_SW_GroupBox, 8, 20, 52, 20);
			Ebenen_SW_ScrollBar = Rollbalken(Ebenen_SW_GroupBox, 62, 19, 0, 20);
			Ebenen_MZ_GroupBox = Neu<GroupBox>(Ebenen_TabPage, 100, 172, 88, 52);
			Ebenen_MZ_TextBox = Neu<TextBox>(Ebenen_MZ_GroupBox, 8, 20, 52, 20);
			Ebenen_MZ_ScrollBar = Rollbalken(Ebenen_MZ_GroupBox, 62, 19, 0, 500);
			nur_Konturen_CheckBox = Neu<CheckBox>(Ebenen_TabPage, 10, 230, 178, 22);
			Raumgrafik_GroupBox = Neu<GroupBox>(Ebenen_TabPage, 196, 4, 188, 250);
			Raumgrafik_RadioButtons = new RadioButton[5];
			for (int i = 0; i < 5; i++)
				Raumgrafik_RadioButtons[i] = Neu<RadioButton>(Raumgrafik_GroupBox, 10, 18 + i * 24, 168, 22);
			Farbenwechsel_CheckBox = Neu<CheckBox>(Raumgrafik_GroupBox, 10, 140, 168, 22);
			Umgebungslicht_Label = Neu<Label>(Raumgrafik_GroupBox, 10, 168, 168, 18);
			Umgebungslicht_TextBox = Neu<TextBox>(Raumgrafik_GroupBox, 10, 188, 60, 20);
			Umgebungslicht_ScrollBar = Rollbalken(Raumgrafik_GroupBox, 74, 187, 0, 200);
			Sensor_CheckBox = Neu<CheckBox>(Raumgrafik_GroupBox, 10, 218, 168, 22);

			// Klanggrafik
			Klanggrafik_CheckBox = Neu<CheckBox>(Klanggrafik_TabPage, 10, 10, 180, 22);
			Sound_Bewegung_CheckBox = Neu<CheckBox>(Klanggrafik_TabPage, 10, 36, 180, 22);
			Leerfeldpunkt_CheckBox = Neu<CheckBox>(Klanggrafik_TabPage, 10, 62, 180, 22);
			Positionen_GroupBox = Neu<GroupBox>(Klanggrafik_TabPage, 8, 96, 376, 90);
			x_Label = Neu<Label>(Positionen_GroupBox, 100, 18, 80, 18);
			y_Label = Neu<Label>(Positionen_GroupBox, 186, 18, 80, 18);
			z_Label = Neu<Label>(Positionen_GroupBox, 272, 18, 80, 18);
			Sounds_Label = Neu<Label>(Positionen_GroupBox, 10, 40, 86, 18);
			Sounds_X_Label = Neu<Label>(Positionen_GroupBox, 100, 40, 80, 18);
			Sounds_Y_Label = Neu<Label>(Positionen_GroupBox, 186, 40, 80, 18);
			Sounds_Z_Label = Neu<Label>(Positionen_GroupBox, 272, 40, 80, 18);
			Zuhoerer_Label = Neu<Label>(Positionen_GroupBox, 10, 62, 86, 18);
			Zuhörer_X_Label = Neu<Label>(Positionen_GroupBox, 100, 62, 80, 18);
			Zuhörer_Y_Label = Neu<Label>(Positionen_GroupBox, 186, 62, 80, 18);
			Zuhörer_Z_Label = Neu<Label>(Positionen_GroupBox, 272, 62, 80, 18);

			// Ereignisse
			HelpRequested += DARSTELLUNG_DIALOG_HelpRequested;
			OK.Click += OKButton_Click;
			Abbrechen.Click += AbbrechenButton_Click;
			Hilfe.Click += HilfeButton_Click;

			foreach (RadioButton rb in new[] { Zellenform_RadioButton, Linienform_RadioButton, beide_Modi_RadioButton })
				rb.Click += Ausgabemodus_RadioButton_Click;
			Zellendurchmesser_TextBox.LostFocus += Zellendurchmesser_TextBox_LostFocus;
			Zellendurchmesser_ScrollBar.ValueChanged += Zellendurchmesser_ScrollBar_ValueChanged;
			foreach (CheckBox cb in new[] { variabel_CheckBox, kleiner_eins_CheckBox, dezimal_CheckBox })
				cb.Click += GrafikDialogseite_CheckBox_Click;
			Paletten_ListBox.SelectedIndexChanged += Paletten_ListBox_SelectedIndexChanged;

			Zellenalter_RadioButton.Click += FarbmodusRadioButton_Click;
			Generation_RadioButton.Click += FarbmodusRadioButton_Click;
			Farbanzahl_TextBox.LostFocus += Farbanzahl_TextBox_LostFocus;
			Farbanzahl_ScrollBar.ValueChanged += Farbanzahl_ScrollBar_ValueChanged;
			Farbwechsel_TextBox.LostFocus += Farbwechsel_TextBox_LostFocus;
			Farbwechsel_ScrollBar.ValueChanged += Farbwechsel_ScrollBar_ValueChanged;
			wahre_Farben_CheckBox.Click += FarbenDialogseite_CheckBox_Click;
			bunte_Formen_CheckBox.Click += FarbenDialogseite_CheckBox_Click;

			foreach (Panel p in Farbfelder) p.Click += Farbfeld_Click;
			foreach (TextBox tb in new[] { rot_TextBox, gruen_TextBox, blau_TextBox }) tb.LostFocus += RGB_TextBoxes_LostFocus;
			foreach (VScrollBar sb in new[] { rot_ScrollBar, gruen_ScrollBar, blau_ScrollBar }) sb.ValueChanged += RGB_ScrollBars_ValueChanged;
			Grundfarben_Button.Click += Grundfarben_Button_Click;
			Hintergrund_Button.Click += Hintergrund_Button_Click;
			Palette_Button.Click += Palette_Button_Click;
			Palette_Laden_Button.Click += Palette_Laden_Button_Click;
			Palette_Speichern_Button.Click += Palette_Speichern_Button_Click;
			foreach (CheckBox cb in new[] { nur_erste_CheckBox, fortlaufend_CheckBox, Farbendialog_CheckBox })
				cb.Click += PaletteDialogseite_CheckBox_Click;

			foreach (RadioButton rb in new[] { Ebenen_2D_RadioButton, Ansicht_2D_RadioButton, Ebenen_3D_RadioButton, Ansicht_3D_RadioButton, Form1_3D_RadioButton, Form2_3D_RadioButton })
				rb.Click += Ebenen_Darstellung_RadioButton_Click;
			Ebenen_SW_TextBox.LostFocus += Ebenen_SW_TextBox_LostFocus;
			Ebenen_SW_ScrollBar.ValueChanged += Ebenen_SW_ScrollBar_ValueChanged;
			Ebenen_MZ_TextBox.LostFocus += Ebenen_MZ_TextBox_LostFocus;
			Ebenen_MZ_ScrollBar.ValueChanged += Ebenen_MZ_ScrollBar_ValueChanged;
			nur_Konturen_CheckBox.Click += Ebenen_CheckBox_Click;
			foreach (RadioButton rb in Raumgrafik_RadioButtons) rb.Click += Raumgrafik_RadioButton_Click;
			Farbenwechsel_CheckBox.Click += Raumgrafik_CheckBox_Click;
			Sensor_CheckBox.Click += Raumgrafik_CheckBox_Click;
			Umgebungslicht_TextBox.LostFocus += Umgebungslicht_TextBox_LostFocus;
			Umgebungslicht_ScrollBar.ValueChanged += Umgebungslicht_ScrollBar_ValueChanged;

			foreach (CheckBox cb in new[] { Klanggrafik_CheckBox, Sound_Bewegung_CheckBox, Leerfeldpunkt_CheckBox })
				cb.Click += Klanggrafik_CheckBox_Click;

			ResumeLayout(false);
		}
	}
}
