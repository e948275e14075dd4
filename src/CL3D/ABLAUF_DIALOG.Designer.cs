using System;
using System.Drawing;
using System.Windows.Forms;
using static CL3D.DIALOG_ELEMENTE;

namespace CL3D
{
	public partial class ABLAUF_DIALOG
	{
		private void InitializeComponent()
		{
			SuspendLayout();
			tabControl1 = Rahmen(this, "Ablauf", out OK, out Abbrechen, out Hilfe);
			Programm_TabPage = new TabPage("Programm");
			Generationen_TabPage = new TabPage("Generationen");
			Gestalten_TabPage = new TabPage("Gestalten");
			Suchen_TabPage = new TabPage("Suchen");
			Klang_TabPage = new TabPage("Klang");
			Sounds_TabPage = new TabPage("Sounds");
			tabControl1.TabPages.AddRange(new TabPage[] { Programm_TabPage, Generationen_TabPage, Gestalten_TabPage, Suchen_TabPage, Klang_TabPage, Sounds_TabPage });

			// Programm
			PauseButton = Neu<Button>(Programm_TabPage, 12, 12, 120, 26);
			InfoButton = Neu<Button>(Programm_TabPage, 12, 44, 120, 26);
			AufrufeGroupBox = Neu<GroupBox>(Programm_TabPage, 148, 6, 230, 44);
			AufrufeLabel = Neu<Label>(AufrufeGroupBox, 8, 18, 210, 18);
			EbenenGroupBox = Neu<GroupBox>(Programm_TabPage, 148, 54, 230, 44);
			EbenenLabel = Neu<Label>(EbenenGroupBox, 8, 18, 210, 18);
			SpeicherbedarfGroupBox = Neu<GroupBox>(Programm_TabPage, 148, 102, 230, 44);
			SpeicherbedarfLabel = Neu<Label>(SpeicherbedarfGroupBox, 8, 18, 210, 18);
			CLifeTheaterGroupBox = Neu<GroupBox>(Programm_TabPage, 12, 154, 366, 110);
			CLTheater_EbenenGroupBox = Neu<GroupBox>(CLifeTheaterGroupBox, 10, 20, 170, 44);
			CLTheater_EbenenLabel = Neu<Label>(CLTheater_EbenenGroupBox, 8, 18, 150, 18);
			CLTheater_SpeicherbedarfGroupBox = Neu<GroupBox>(CLifeTheaterGroupBox, 186, 20, 170, 44);
			CLTheater_SpeicherbedarfLabel = Neu<Label>(CLTheater_SpeicherbedarfGroupBox, 8, 18, 150, 18);

			// Generationen
			Rechenregel_GroupBox = Neu<GroupBox>(Generationen_TabPage, 8, 6, 376, 166);
			Rechenregel_ComboBox = Neu<ComboBox>(Rechenregel_GroupBox, 10, 20, 356, 21);
			Rechenregel_ComboBox.MaxDropDownItems = 25;
			RRLeben_Label = Neu<Label>(Rechenregel_GroupBox, 10, 52, 80, 18);
			RRLeben_TextBox = Neu<TextBox>(Rechenregel_GroupBox, 94, 50, 272, 20);
			RRNeue_Label = Neu<Label>(Rechenregel_GroupBox, 10, 78, 80, 18);
			RRNeue_TextBox = Neu<TextBox>(Rechenregel_GroupBox, 94, 76, 272, 20);
			RRKommentar_Label = Neu<Label>(Rechenregel_GroupBox, 10, 104, 80, 18);
			RRKommentar_TextBox = Neu<TextBox>(Rechenregel_GroupBox, 94, 102, 272, 20);
			RR_Laden_Button = Neu<Button>(Rechenregel_GroupBox, 10, 132, 90, 24);
			RR_Speichern_Button = Neu<Button>(Rechenregel_GroupBox, 106, 132, 90, 24);
			RRDateiname_Label = Neu<Label>(Rechenregel_GroupBox, 202, 134, 164, 20);
			Schrittweite_GroupBox = Neu<GroupBox>(Generationen_TabPage, 8, 180, 180, 56);
			Schrittweite_TextBox = Neu<TextBox>(Schrittweite_GroupBox, 10, 22, 120, 20);
			Schrittweite_ScrollBar = Rollbalken(Schrittweite_GroupBox, 134, 21, 0, 1000);
			Mindestzeit_GroupBox = Neu<GroupBox>(Generationen_TabPage, 204, 180, 180, 56);
			Mindestzeit_TextBox = Neu<TextBox>(Mindestzeit_GroupBox, 10, 22, 120, 20);
			Mindestzeit_ScrollBar = Rollbalken(Mindestzeit_GroupBox, 134, 21, 0, 1000);

			// Gestalten
			Gest_aktivieren_CheckBox = Neu<CheckBox>(Gestalten_TabPage, 10, 8, 180, 20);
			Gest_RR_Liste_CheckBox = Neu<CheckBox>(Gestalten_TabPage, 10, 30, 180, 20);
			Gest_Gen_Ordner_CheckBox = Neu<CheckBox>(Gestalten_TabPage, 10, 52, 180, 20);
			Gest_Speichern_Button = Neu<Button>(Gestalten_TabPage, 200, 8, 90, 24);
			Gest_Laden_Button = Neu<Button>(Gestalten_TabPage, 294, 8, 90, 24);
			Schrittweiten_GroupBox = Neu<GroupBox>(Gestalten_TabPage, 8, 78, 376, 84);
			Gest_Leben_GroupBox = Neu<GroupBox>(Schrittweiten_GroupBox, 8, 16, 136, 56);
			Gest_Leben_TextBox = Neu<TextBox>(Gest_Leben_GroupBox, 8, 22, 100, 20);
			Gest_Leben_ScrollBar = Rollbalken(Gest_Leben_GroupBox, 112, 21, -1, 134217728);
			Gest_Neue_GroupBox = Neu<GroupBox>(Schrittweiten_GroupBox, 148, 16, 136, 56);
			Gest_Neue_TextBox = Neu<TextBox>(Gest_Neue_GroupBox, 8, 22, 100, 20);
			Gest_Neue_ScrollBar = Rollbalken(Gest_Neue_GroupBox, 112, 21, -1, 67108864);
			Gest_zufaellig_CheckBox = Neu<CheckBox>(Schrittweiten_GroupBox, 290, 36, 84, 20);
			Generation_GroupBox = Neu<GroupBox>(Gestalten_TabPage, 8, 168, 376, 84);
			Gest_Wechsel_GroupBox = Neu<GroupBox>(Generation_GroupBox, 8, 16, 136, 56);
			Gest_Wechsel_TextBox = Neu<TextBox>(Gest_Wechsel_GroupBox, 8, 22, 100, 20);
			Gest_Wechsel_ScrollBar = Rollbalken(Gest_Wechsel_GroupBox, 112, 21, 0, 100000);
			Gest_Ende_GroupBox = Neu<GroupBox>(Generation_GroupBox, 148, 16, 136, 56);
			Gest_Ende_TextBox = Neu<TextBox>(Gest_Ende_GroupBox, 8, 22, 100, 20);
			Gest_Ende_ScrollBar = Rollbalken(Gest_Ende_GroupBox, 112, 21, 0, 100000);
			Gest_Nachfrage_CheckBox = Neu<CheckBox>(Generation_GroupBox, 290, 36, 84, 20);

			// Suchen
			Farbtiefe_Suchen_GroupBox = Neu<GroupBox>(Suchen_TabPage, 8, 8, 376, 60);
			Farbtiefe_Suchen_TextBox = Neu<TextBox>(Farbtiefe_Suchen_GroupBox, 10, 24, 80, 20);
			Farbtiefe_Suchen_ScrollBar = Rollbalken(Farbtiefe_Suchen_GroupBox, 94, 23, 0, 100);
			Farbtiefe_Suchen_Label = Neu<Label>(Farbtiefe_Suchen_GroupBox, 130, 26, 100, 18);
			Speichern_Suchen_Button = Neu<Button>(Suchen_TabPage, 10, 80, 120, 26);
			Speichern_Suchen_CheckBox = Neu<CheckBox>(Suchen_TabPage, 10, 116, 370, 20);
			Speichern_GenDatei_CheckBox = Neu<CheckBox>(Suchen_TabPage, 10, 140, 370, 20);

			// Klang
			Klang_CheckBox = Neu<CheckBox>(Klang_TabPage, 10, 8, 150, 20);
			Klangtakt_GroupBox = Neu<GroupBox>(Klang_TabPage, 8, 32, 200, 92);
			Klangtakt_TrackBar = Neu<TrackBar>(Klangtakt_GroupBox, 6, 18, 188, 40);
			Zellen_s_Textlabel = Neu<Label>(Klangtakt_GroupBox, 8, 66, 90, 18);
			Zellen_s_Ausgabelabel = Neu<Label>(Klangtakt_GroupBox, 100, 66, 90, 18);
			Raumgroesse_GroupBox = Neu<GroupBox>(Klang_TabPage, 8, 130, 200, 56);
			Raumgroesse_TextBox = Neu<TextBox>(Raumgroesse_GroupBox, 10, 22, 80, 20);
			Raumgroesse_ScrollBar = Rollbalken(Raumgroesse_GroupBox, 94, 21, -1, 100);
			Leerfeldpos_GroupBox = Neu<GroupBox>(Klang_TabPage, 8, 190, 200, 80);
			LFP_Halten_RadioButton = Neu<RadioButton>(Leerfeldpos_GroupBox, 8, 16, 90, 20);
			LFP_Mitte_RadioButton = Neu<RadioButton>(Leerfeldpos_GroupBox, 8, 36, 90, 20);
			LFP_Zufall_RadioButton = Neu<RadioButton>(Leerfeldpos_GroupBox, 8, 56, 90, 20);
			LFP_vorne_RadioButton = Neu<RadioButton>(Leerfeldpos_GroupBox, 104, 16, 90, 20);
			LFP_hinten_RadioButton = Neu<RadioButton>(Leerfeldpos_GroupBox, 104, 36, 90, 20);
			Klangmodus_GroupBox = Neu<GroupBox>(Klang_TabPage, 216, 8, 168, 178);
			von_oben_RadioButton = Neu<RadioButton>(Klangmodus_GroupBox, 8, 18, 150, 20);
			von_links_RadioButton = Neu<RadioButton>(Klangmodus_GroupBox, 8, 40, 150, 20);
			von_aussen_RadioButton = Neu<RadioButton>(Klangmodus_GroupBox, 8, 62, 150, 20);
			von_unten_RadioButton = Neu<RadioButton>(Klangmodus_GroupBox, 8, 84, 150, 20);
			von_rechts_RadioButton = Neu<RadioButton>(Klangmodus_GroupBox, 8, 106, 150, 20);
			von_innen_RadioButton = Neu<RadioButton>(Klangmodus_GroupBox, 8, 128, 150, 20);
			nur_Muster_CheckBox = Neu<CheckBox>(Klangmodus_GroupBox, 8, 152, 150, 20);

			// Sounds
			Sounds_GroupBox = Neu<GroupBox>(Sounds_TabPage, 8, 4, 376, 150);
			CheckBox[] Sound_CheckBoxes = new CheckBox[24];
			for (int i = 0; i < 24; i++)
				Sound_CheckBoxes[i] = Neu<CheckBox>(Sounds_GroupBox, 8 + (i / 8) * 122, 18 + (i % 8) * 16, 118, 16);
			Sound_1_CheckBox = Sound_CheckBoxes[0]; Sound_2_CheckBox = Sound_CheckBoxes[1]; Sound_3_CheckBox = Sound_CheckBoxes[2];
			Sound_4_CheckBox = Sound_CheckBoxes[3]; Sound_5_CheckBox = Sound_CheckBoxes[4]; Sound_6_CheckBox = Sound_CheckBoxes[5];
			Sound_7_CheckBox = Sound_CheckBoxes[6]; Sound_8_CheckBox = Sound_CheckBoxes[7]; Sound_9_CheckBox = Sound_CheckBoxes[8];
			Sound_10_CheckBox = Sound_CheckBoxes[9]; Sound_11_CheckBox = Sound_CheckBoxes[10]; Sound_12_CheckBox = Sound_CheckBoxes[11];
			Sound_13_CheckBox = Sound_CheckBoxes[12]; Sound_14_CheckBox = Sound_CheckBoxes[13]; Sound_15_CheckBox = Sound_CheckBoxes[14];
			Sound_16_CheckBox = Sound_CheckBoxes[15]; Sound_17_CheckBox = Sound_CheckBoxes[16]; Sound_18_CheckBox = Sound_CheckBoxes[17];
			Sound_19_CheckBox = Sound_CheckBoxes[18]; Sound_20_CheckBox = Sound_CheckBoxes[19]; Sound_21_CheckBox = Sound_CheckBoxes[20];
			Sound_22_CheckBox = Sound_CheckBoxes[21]; Sound_23_CheckBox = Sound_CheckBoxes[22]; Sound_24_CheckBox = Sound_CheckBoxes[23];
			Lautstaerke_GroupBox = Neu<GroupBox>(Sounds_TabPage, 8, 158, 180, 70);
			Lautstaerke_TrackBar = Neu<TrackBar>(Lautstaerke_GroupBox, 6, 18, 168, 40);
			Klangthema_GroupBox = Neu<GroupBox>(Sounds_TabPage, 196, 158, 188, 70);
			Klangthema_1_RadioButton = Neu<RadioButton>(Klangthema_GroupBox, 8, 18, 86, 20);
			Klangthema_2_RadioButton = Neu<RadioButton>(Klangthema_GroupBox, 96, 18, 86, 20);
			Klangthema_3_RadioButton = Neu<RadioButton>(Klangthema_GroupBox, 8, 42, 86, 20);
			Klangthema_4_RadioButton = Neu<RadioButton>(Klangthema_GroupBox, 96, 42, 86, 20);
			Klang_Laden_Button = Neu<Button>(Sounds_TabPage, 8, 236, 90, 24);
			Klang_Speichern_Button = Neu<Button>(Sounds_TabPage, 104, 236, 90, 24);

			// Ereignisse
			HelpRequested += ABLAUF_DIALOG_HelpRequested;
			OK.Click += OKButton_Click;
			Abbrechen.Click += AbbrechenButton_Click;
			Hilfe.Click += HilfeButton_Click;
			PauseButton.Click += PauseButton_Click;
			InfoButton.Click += InfoButton_Click;

			Rechenregel_ComboBox.SelectedIndexChanged += Rechenregel_ComboBox_SelectedIndexChanged;
			Rechenregel_ComboBox.LostFocus += Rechenregel_ComboBox_LostFocus;
			RRLeben_TextBox.LostFocus += RRLeben_TextBox_LostFocus;
			RRNeue_TextBox.LostFocus += RRNeue_TextBox_LostFocus;
			RRKommentar_TextBox.LostFocus += RRKommentar_TextBox_LostFocus;
			RR_Laden_Button.Click += RR_Laden_Button_Click;
			RR_Speichern_Button.Click += RR_Speichern_Button_Click;
			Schrittweite_TextBox.LostFocus += Schrittweite_TextBox_LostFocus;
			Schrittweite_ScrollBar.ValueChanged += Schrittweite_ScrollBar_ValueChanged;
			Mindestzeit_TextBox.LostFocus += Mindestzeit_TextBox_LostFocus;
			Mindestzeit_ScrollBar.ValueChanged += Mindestzeit_ScrollBar_ValueChanged;

			foreach (CheckBox cb in new[] { Gest_aktivieren_CheckBox, Gest_RR_Liste_CheckBox, Gest_Gen_Ordner_CheckBox, Gest_zufaellig_CheckBox, Gest_Nachfrage_CheckBox })
				cb.Click += GestaltenDialogseite_CheckBox_Click;
			Gest_Speichern_Button.Click += Gest_Speichern_Button_Click;
			Gest_Laden_Button.Click += Gest_Laden_Button_Click;
			Gest_Leben_TextBox.LostFocus += Gest_Leben_TextBox_LostFocus;
			Gest_Leben_ScrollBar.ValueChanged += Gest_Leben_ScrollBar_ValueChanged;
			Gest_Neue_TextBox.LostFocus += Gest_Neue_TextBox_LostFocus;
			Gest_Neue_ScrollBar.ValueChanged += Gest_Neue_ScrollBar_ValueChanged;
			Gest_Wechsel_TextBox.LostFocus += Gest_Wechsel_TextBox_LostFocus;
			Gest_Wechsel_ScrollBar.ValueChanged += Gest_Wechsel_ScrollBar_ValueChanged;
			Gest_Ende_TextBox.LostFocus += Gest_Ende_TextBox_LostFocus;
			Gest_Ende_ScrollBar.ValueChanged += Gest_Ende_ScrollBar_ValueChanged;

			Farbtiefe_Suchen_TextBox.LostFocus += Suchen_Farbtiefe_TextBox_LostFocus;
			Farbtiefe_Suchen_ScrollBar.ValueChanged += Suchen_Farbtiefe_ScrollBar_ValueChanged;
			Speichern_Suchen_Button.Click += Suchen_Speichern_Button_Click;
			Speichern_Suchen_CheckBox.Click += SuchenDialogseite_CheckBox_Click;
			Speichern_GenDatei_CheckBox.Click += SuchenDialogseite_CheckBox_Click;

			Klang_CheckBox.Click += KlangDialogseite_CheckBox_Click;
			nur_Muster_CheckBox.Click += KlangDialogseite_CheckBox_Click;
			Klangtakt_TrackBar.ValueChanged += Klangtakt_TrackBar_ValueChanged;
			foreach (RadioButton rb in new[] { von_oben_RadioButton, von_links_RadioButton, von_aussen_RadioButton, von_unten_RadioButton, von_rechts_RadioButton, von_innen_RadioButton })
				rb.Click += KlangmodusRadioButton_Click;
			foreach (RadioButton rb in new[] { LFP_Halten_RadioButton, LFP_Mitte_RadioButton, LFP_vorne_RadioButton, LFP_hinten_RadioButton, LFP_Zufall_RadioButton })
				rb.Click += LeerfeldposRadioButton_Click;
			Raumgroesse_TextBox.LostFocus += Raumgroesse_TextBox_LostFocus;
			Raumgroesse_ScrollBar.ValueChanged += Raumgroesse_ScrollBar_ValueChanged;

			foreach (CheckBox cb in Sound_CheckBoxes)
			{
				cb.Click += SoundsDialogseite_CheckBox_Click;
				cb.Enter += SoundsDialogseite_CheckBox_Enter;
			}
			Lautstaerke_TrackBar.ValueChanged += Lautstaerke_TrackBar_ValueChanged;
			foreach (RadioButton rb in new[] { Klangthema_1_RadioButton, Klangthema_2_RadioButton, Klangthema_3_RadioButton, Klangthema_4_RadioButton })
				rb.Click += KlangthemaRadioButton_Click;
			Klang_Laden_Button.Click += Klang_Laden_Button_Click;
			Klang_Speichern_Button.Click += Klang_Speichern_Button_Click;

			ResumeLayout(false);
		}
	}
}
