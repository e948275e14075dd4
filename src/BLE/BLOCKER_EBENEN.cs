/*
 * Runs a game window that builds its own helpers over shared global state and saves its settings
 * as a fixed-length binary record. It also wires localized menus, mouse, keyboard, wheel and
 * accelerometer input into those helpers. The constructor creates BLEGlobals first and hands it,
 * with BGlobals, to the procedure, graphics and drawing objects, so all of them read and write the
 * same settings. Programm_Init reads or appends the record, and the menu builders mark the current
 * settings and route clicks back into BLEGlobals. OnLoad starts a 100 ms timer that calls
 * BLEGrafik.Spielstand. Several entry points first move calls from other threads onto the UI
 * thread.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Windows.Devices.Sensors;

using zenraTra;

namespace BLE
{
    /// <summary>
    /// Derives from BASISPROJEKT and overrides its hooks. BGlobals is read in the constructor body,
    /// so the base constructor must already have set it.
    /// </summary>
    [CLSCompliant(true)]
    public class BLOCKER_EBENEN : BASISPROJEKT
    {
        /// <summary>
        /// Delegate types matching BSSensor_Handler, ErzeugeFormMenues and Programm_Init, used to
        /// re-issue those calls through BeginInvoke when they arrive off the UI thread.
        /// </summary>
        private delegate void BSSensorDelegate(object sender, AccelerometerReadingChangedEventArgs ea);
        private delegate void ErzeugeFormMenuesDelegate(ref MenuStrip BasisHauptMenue, ref ContextMenuStrip BasisKontextMenue, int User_Language);
        private delegate string Programm_Init_Delegate(int Aktion, string FileName);
        private readonly System.ComponentModel.Container components = null;

        /// <summary>
        /// Shared helper objects. The constructor builds all of them except two: BLEbenen is
        /// created by Programm, and BLEbenen_Dialog is created on demand by the menu handlers when
        /// no theater-level dialog exists.
        /// </summary>
        public BLOCKER_GLOBALS BLEGlobals;
        public BLOCKER BLEbenen = null;
        public BLOCKER_PROCS BLEProcs;
        public BLOCKER_GRAFIK BLEGrafik;
        public BLEDRAWOBJECT_MT BLEDrawObj_MT;
        public BLOCKER_DIALOG BLEbenen_Dialog = null;

        /// <summary>
        /// Created in OnLoad and torn down in OnClosed; each tick calls BLEGrafik.Spielstand.
        /// </summary>
        private Timer BLEbenenTimer;

        /// <summary>
        /// Relative path that Programm_Init uses in place of the generic Init_Daten.bin name, so
        /// this program reads and writes its own settings file.
        /// </summary>
        private readonly string Init_Dateiname = "\\Init_Daten\\BLEbenen_Daten.bin";

        public BLOCKER_EBENEN()
          : base()
        {
            // Set before any helper is created; Programm later requires it to be true before it
            // builds the BLOCKER instance.
            BGlobals.Kontrollmethode_Ok = true;
            // BLEGlobals must exist first because every helper below takes it; it also receives
            // this form.
            BLEGlobals = new BLOCKER_GLOBALS(this, BGlobals);
            BLEProcs = new BLOCKER_PROCS(BGlobals, BLEGlobals);
            BLEGrafik = new BLOCKER_GRAFIK(BGlobals, BLEGlobals, BLEProcs);
            BLEDrawObj_MT = new BLEDRAWOBJECT_MT(BGlobals, BLEGlobals, BLEProcs);
            // DSound and DDraw are stored on BLEGlobals rather than on this form, so every helper
            // holding BLEGlobals can reach them. Reading Handle here makes WinForms create the
            // window handle if it does not exist yet.
            BLEGlobals.DSound = new DIRECTSOUND(BGlobals, BLEGlobals, Handle, 8, 28, BLOCKER_GLOBALS.BLEBACKBUFFERANZ);
            BLEGlobals.DDraw = new DIRECTDRAW(BGlobals, this);
        }
        /// <summary>
        /// Aktion 1 reads the settings record and Aktion 2 appends it; any other value only
        /// resolves the path. The return value is the path resolved by base.Programm_Init, except
        /// on the cross-thread path.
        /// </summary>
        public override string Programm_Init(int Aktion, string FileName)
        {
            // From another thread the call is queued on the UI thread and polled in single pause
            // steps until it completes. The caller then receives the literal "dummy", not the
            // path, and the value returned by EndInvoke is not used.
            if (InvokeRequired)
            {
                Programm_Init_Delegate d = new Programm_Init_Delegate(Programm_Init);
                IAsyncResult ar = BeginInvoke(d, new object[2] { Aktion, FileName });
                while (!ar.IsCompleted) Arbeitsthread_pausieren(1);   // wartend synchronisierbar bleiben (ThreadSynchroStart)
                EndInvoke(ar);
                return "dummy";
            }

            // TESTVERSION is saved around base.Programm_Init and written back afterwards, so
            // whatever the base call does to that flag is undone.
            bool TEST_temp = BGlobals.TESTVERSION;
            string Datei;
            // Only the file-name part is compared, so any directory ending in Init_Daten.bin is
            // redirected to Init_Dateiname; other names pass through unchanged.
            if (Path.GetFileName(FileName) == "Init_Daten.bin")
                Datei = base.Programm_Init(Aktion, Init_Dateiname);
            else
                Datei = base.Programm_Init(Aktion, FileName);
            // The resolved path is kept in BLEGlobals even when the file cannot be opened below.
            BLEGlobals.BLE_Daten_FileNamePath = Datei;
            BGlobals.TESTVERSION = TEST_temp;

            // Pause is set to true before any file access, and this method never sets it back.
            if (!BGlobals.Pause)
                BGlobals.Pause = true;

            FileStream BLE_Datei = null;
            try
            {
                // Reading seeks to BGlobals.FileStreamPos. Writing opens in Append mode, so the
                // record always lands at the current end of the file.
                if (Aktion == 1) //lesen
                {
                    BLE_Datei = new FileStream(Datei, FileMode.Open, FileAccess.Read);
                    BLE_Datei.Position = BGlobals.FileStreamPos;
                }
                else if (Aktion == 2) //schreiben
                    BLE_Datei = new FileStream(Datei, FileMode.Append, FileAccess.Write);
            }
            catch
            {
                // If the file cannot be opened, the method ends quietly and returns the path. No
                // message is shown and the current settings stay as they are.
                return Datei;
            }

            BinaryReader BD_Lesen = null;
            BinaryWriter BD_Schreiben = null;
            try
            {
                // Field order and types here must match the write block exactly, because
                // BinaryReader has no field markers: each ReadInt32 consumes 4 bytes and each
                // ReadBoolean 1 byte. Values are assigned as they are read, so a failure part-way
                // leaves the earlier fields updated and the later ones unchanged.
                if (Aktion == 1)
                {
                    BD_Lesen = new BinaryReader(BLE_Datei);
                    BLEGlobals.Spielstufe = BD_Lesen.ReadInt32();
                    // Out-of-range values are reset to a default, not clamped: a Spielstufe of 7
                    // or -1 becomes 2, and a Kugel_v or Kv_variabel outside 0..6 becomes 3. Fields
                    // without a check are taken as stored.
                    if (BLEGlobals.Spielstufe < 0 || BLEGlobals.Spielstufe > 5)
                        BLEGlobals.Spielstufe = 2;
                    BLEGlobals.Kugel_v = BD_Lesen.ReadInt32();
                    if (BLEGlobals.Kugel_v < 0 || BLEGlobals.Kugel_v > 6)
                        BLEGlobals.Kugel_v = 3;
                    BLEGlobals.Kv_variabel = BD_Lesen.ReadInt32();
                    if (BLEGlobals.Kv_variabel < 0 || BLEGlobals.Kv_variabel > 6)
                        BLEGlobals.Kv_variabel = 3;
                    BLEGlobals.Kv_impulsiv = BD_Lesen.ReadBoolean();
                    BLEGlobals.Mit_Schwerkraft = BD_Lesen.ReadBoolean();
                    BLEGlobals.Kv_dynamisch = BD_Lesen.ReadInt32();
                    BLEGlobals.BLESchwerkraftfaktor = BD_Lesen.ReadInt32();
                    BLEGlobals.BlGrXFaktor = BD_Lesen.ReadInt32();
                    BLEGlobals.SteinGrFaktor = BD_Lesen.ReadInt32();
                    BLEGlobals.BLESkfVariabel = BD_Lesen.ReadInt32();
                    BLEGlobals.BlockerGrVariabel = BD_Lesen.ReadInt32();
                    BLEGlobals.SteinGrVariabel = BD_Lesen.ReadBoolean();
                    BLEGlobals.Raumgrafik = BD_Lesen.ReadInt32();
                    BLEGlobals.Kugelmax = BD_Lesen.ReadInt32();
                    // Kugelmax is clamped instead: 0 becomes 1 and 15 becomes 12.
                    if (BLEGlobals.Kugelmax < 1)
                        BLEGlobals.Kugelmax = 1;
                    else if (BLEGlobals.Kugelmax > 12)
                        BLEGlobals.Kugelmax = 12;
                    BLEGlobals.KgGrFaktor = BD_Lesen.ReadInt32();
                    BLEGlobals.Rotation = BD_Lesen.ReadInt32();
                    BLEGlobals.Rotat_Zufall = BD_Lesen.ReadBoolean();
                    BLEGlobals.Drehachse.X = BD_Lesen.ReadInt32();
                    BLEGlobals.Drehachse.Y = BD_Lesen.ReadInt32();
                    BLEGlobals.Drehachse.Z = BD_Lesen.ReadInt32();
                    BLEGlobals.Objekt_Art = BD_Lesen.ReadInt32();
                    BLEGlobals.KgGrvariabel = BD_Lesen.ReadInt32();
                    BLEGlobals.SynchronSignal = BD_Lesen.ReadBoolean();
                    BLEGlobals.int_Arithmetik = BD_Lesen.ReadBoolean();
                    BLEGlobals.Grafikausgabemodus = BD_Lesen.ReadInt32();
                    BLEGlobals.Klangthema = BD_Lesen.ReadInt32();
                    BLEGlobals.Positionsmodus = BD_Lesen.ReadInt32();
                    // Positionsmodus must stay within 2..5 because the menu builders mark item
                    // Positionsmodus - 2. For example, 4 marks item 2, and a stored 9 is reset to
                    // 2.
                    if (BLEGlobals.Positionsmodus < 2 || BLEGlobals.Positionsmodus > 5)
                        BLEGlobals.Positionsmodus = 2;
                    BLEGlobals.Klang3D = BD_Lesen.ReadBoolean();
                    BLEGlobals.Blocker_Hoehen_Faktor = BD_Lesen.ReadInt32();
                    BLEGlobals.BH_Faktor_Variabel = BD_Lesen.ReadBoolean();
                    // Skips the reserved bytes up to absolute offset 1800. If the file ends first,
                    // ReadBoolean throws and the catch shows the read warning, after all the
                    // fields above have been set.
                    while (BLE_Datei.Position < 1800L)
                        BD_Lesen.ReadBoolean();
                }
                else if (Aktion == 2)
                {
                    // Writes the same fields in the same order. BinaryWriter picks the byte width
                    // from each field's declared type, so changing a field's type shifts every
                    // later field for the reader.
                    BD_Schreiben = new BinaryWriter(BLE_Datei);
                    BD_Schreiben.Write(BLEGlobals.Spielstufe);
                    BD_Schreiben.Write(BLEGlobals.Kugel_v);
                    BD_Schreiben.Write(BLEGlobals.Kv_variabel);
                    BD_Schreiben.Write(BLEGlobals.Kv_impulsiv);
                    BD_Schreiben.Write(BLEGlobals.Mit_Schwerkraft);
                    BD_Schreiben.Write(BLEGlobals.Kv_dynamisch);
                    BD_Schreiben.Write(BLEGlobals.BLESchwerkraftfaktor);
                    BD_Schreiben.Write(BLEGlobals.BlGrXFaktor);
                    BD_Schreiben.Write(BLEGlobals.SteinGrFaktor);
                    BD_Schreiben.Write(BLEGlobals.BLESkfVariabel);
                    BD_Schreiben.Write(BLEGlobals.BlockerGrVariabel);
                    BD_Schreiben.Write(BLEGlobals.SteinGrVariabel);
                    BD_Schreiben.Write(BLEGlobals.Raumgrafik);
                    BD_Schreiben.Write(BLEGlobals.Kugelmax);
                    BD_Schreiben.Write(BLEGlobals.KgGrFaktor);
                    BD_Schreiben.Write(BLEGlobals.Rotation);
                    BD_Schreiben.Write(BLEGlobals.Rotat_Zufall);
                    BD_Schreiben.Write(BLEGlobals.Drehachse.X);
                    BD_Schreiben.Write(BLEGlobals.Drehachse.Y);
                    BD_Schreiben.Write(BLEGlobals.Drehachse.Z);
                    BD_Schreiben.Write(BLEGlobals.Objekt_Art);
                    BD_Schreiben.Write(BLEGlobals.KgGrvariabel);
                    BD_Schreiben.Write(BLEGlobals.SynchronSignal);
                    BD_Schreiben.Write(BLEGlobals.int_Arithmetik);
                    BD_Schreiben.Write(BLEGlobals.Grafikausgabemodus);
                    BD_Schreiben.Write(BLEGlobals.Klangthema);
                    BD_Schreiben.Write(BLEGlobals.Positionsmodus);
                    BD_Schreiben.Write(BLEGlobals.Klang3D);
                    BD_Schreiben.Write(BLEGlobals.Blocker_Hoehen_Faktor);
                    BD_Schreiben.Write(BLEGlobals.BH_Faktor_Variabel);
                    // Pads with false bytes until the stream reaches absolute offset 1800. For
                    // example, if the fields end at offset 500, 1300 padding bytes follow; a
                    // record appended at or beyond 1800 gets no padding.
                    while (BLE_Datei.Position < 1800L)
                        BD_Schreiben.Write(false);
                }
            }
            catch
            {
                // Only a failure after the file was opened lands here. Row User_Language - 1
                // selects the language, column 2 holds the read warning and column 3 the write
                // warning, and the caption comes from BasisTexte column 0.
                switch (Aktion)
                {
                    case 1: MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 2], BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 0], MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1); break;
                    case 2: MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 3], BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 0], MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1); break;
                }
            }
            finally
            {
                // Closing the reader or writer also closes the FileStream it wraps.
                if (Aktion == 1 && BD_Lesen != null)
                    BD_Lesen.Close();
                else if (Aktion == 2 && BD_Schreiben != null)
                    BD_Schreiben.Close();
            }
            return Datei;
        }
        /// <summary>
        /// Sets only size, placement, colour and captions; MinimumSize keeps the form from
        /// shrinking below 240 by 300 pixels.
        /// </summary>
        protected override void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleBaseSize = new Size(5, 13);
            MinimumSize = new Size(240, 300);
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 320);
            BackColor = Color.Bisque;
            Name = "BLOCKER EBENEN";
            Text = "Blocker Ebenen";
            ResumeLayout(false);
        }
        /// <summary>
        /// Builds the caption from the program number, a dot and the localized title. Test versions
        /// use column 3 of ProjektTexte and others column 0, so ProgrammNr 4 gives "4. " followed
        /// by the title. User_Language counts from 1 here.
        /// </summary>
        protected override void Titeltext()
        {
            string Programmtext;
            if (BGlobals.TESTVERSION)
                Programmtext = BLE_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 3];
            else
                Programmtext = BLE_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0];
            Programmtext = BGlobals.ProgrammNr.ToString() + ". " + Programmtext;
            Text = Programmtext;
        }
        /// <summary>
        /// Creates the BLOCKER game object only when BLE_Init is non-zero, BlackPen exists and
        /// Kontrollmethode_Ok holds. OnClosed sets BlackPen to null, so no new instance is made
        /// after closing. When the conditions fail, a BLOCKER from an earlier call still runs.
        /// </summary>
        protected override void Programm()
        {
            try
            {
                if (BLEGlobals.BLE_Init != 0 && BLEGlobals.BlackPen != null && BGlobals.Kontrollmethode_Ok == true)
                    BLEbenen = new BLOCKER(BGlobals, BLEGlobals, BLEProcs, BLEGrafik, BLEDrawObj_MT);
                if (BLEbenen != null)
                    BLEbenen.BLEbenen();
            }
            catch (Exception programmFehler)
            {
                // Exceptions are logged rather than rethrown, so a failing game run leaves the
                // form open.
                Ausnahmeprotokollierung(programmFehler, true);
            }
        }
        /// <summary>
        /// Builds the main menu for one language: the base menu first, then this program's items
        /// appended to the first main-menu entry. Each of these items holds a submenu for one
        /// setting, with the current value marked Indeterminate.
        /// </summary>
        public override void ErzeugeFormMenues(ref MenuStrip BasisHauptMenue, ref ContextMenuStrip BasisKontextMenue, int User_Language)
        {
            try
            {
                // Off the UI thread the call is queued with BeginInvoke and returns at once
                // without waiting. The ref arguments travel in the object array, so the queued
                // call cannot change the caller's variables.
                if (InvokeRequired)
                {
                    ErzeugeFormMenuesDelegate d = new ErzeugeFormMenuesDelegate(ErzeugeFormMenues);
                    BeginInvoke(d, new object[3] { BasisHauptMenue, BasisKontextMenue, User_Language });
                    return;
                }
                BLEGlobals.Menuewechsel = true;

                base.ErzeugeFormMenues(ref BasisHauptMenue, ref BasisKontextMenue, User_Language);
                int BLEMenue_Language = User_Language;
                // Menu text tables are indexed from 0 while User_Language counts from 1, so 2
                // selects row 1; a value of 0 stays 0.
                if (User_Language >= 1) BLEMenue_Language--;

                BGlobals.HauptMenueItems[0].Text = "&" + BLE_TEXTE.ProjektTexte[BLEMenue_Language, 0];
                EventHandler ProgrammMenueEvent = new EventHandler(ProgrammMenueOnClick);
                EventHandler ProgrammMenueOnSelectEvent = new EventHandler(ProgrammMenueOnSelect);
                ToolStripMenuItem[] ProgrammMenueItems = new ToolStripMenuItem[BLE_MENUE_TEXTE.BLEMenueTexte.GetLength(1)];
                for (int i = 0; i < BLE_MENUE_TEXTE.BLEMenueTexte.GetLength(1); i++)
                {
                    // Column 0 of each text row is the item label; the select handlers show column
                    // 1 in the status bar.
                    ProgrammMenueItems[i] = new ToolStripMenuItem(BLE_MENUE_TEXTE.BLEMenueTexte[BLEMenue_Language, i, 0], null, ProgrammMenueEvent);
                    ProgrammMenueItems[i].MouseHover += ProgrammMenueOnSelectEvent;
                    // ImageIndex continues after the base program items, so with N base items
                    // these get N, N+1 and so on. ProgrammMenueOnClick and ProgrammMenueOnSelect
                    // use that offset to tell base items from these and to index the description
                    // texts.
                    ProgrammMenueItems[i].ImageIndex = BGlobals.ProgrammMenueItems.GetLength(0) + i;
                }
                // Ctrl+D is bound by position in this list, item 4, not by ImageIndex, so
                // reordering the text table moves the shortcut.
                ProgrammMenueItems[4].ShortcutKeys = (Keys.D | Keys.Control);
                BLEGlobals.ProgrammMenueItems = ProgrammMenueItems;
                BGlobals.HauptMenueItems[0].DropDownItems.AddRange(ProgrammMenueItems);
                // Separators go at positions 6 and 8 of the combined drop-down list, counted after
                // AddRange; the second position already counts the first separator.
                BGlobals.HauptMenueItems[0].DropDownItems.Insert(6, new ToolStripSeparator());
                BGlobals.HauptMenueItems[0].DropDownItems.Insert(8, new ToolStripSeparator());

                EventHandler SpielstufeMenueEvent = new EventHandler(SpielstufeMenueOnClick);
                EventHandler SpielstufeMenueOnSelectEvent = new EventHandler(SpielstufeMenueOnSelect);
                ToolStripMenuItem[] SpielstufeMenueItems = new ToolStripMenuItem[BLE_MENUE_TEXTE.SpielstufeMenueTexte.GetLength(1)];
                for (int i = 0; i < BLE_MENUE_TEXTE.SpielstufeMenueTexte.GetLength(1); i++)
                {
                    SpielstufeMenueItems[i] = new ToolStripMenuItem(BLE_MENUE_TEXTE.SpielstufeMenueTexte[BLEMenue_Language, i, 0], null, SpielstufeMenueEvent);
                    SpielstufeMenueItems[i].MouseHover += SpielstufeMenueOnSelectEvent;
                    // For Spielstufe the ImageIndex is the level itself, so SpielstufeMenueOnClick
                    // stores it directly and a loaded level 0..5 marks item Spielstufe.
                    SpielstufeMenueItems[i].ImageIndex = i;
                    SpielstufeMenueItems[i].CheckState = CheckState.Unchecked;
                }
                SpielstufeMenueItems[BLEGlobals.Spielstufe].CheckState = CheckState.Indeterminate;
                BLEGlobals.SpielstufeMenueItems = SpielstufeMenueItems;
                ProgrammMenueItems[0].DropDownItems.AddRange(SpielstufeMenueItems);
                // Item 0 hosts the levels, item 1 the room graphics, item 2 the sound themes and
                // item 3 the listener positions; only the first three get an opening handler.
                ProgrammMenueItems[0].DropDownOpening += SpielstufeMenueOnPopup;

                EventHandler RaumgrafikMenueEvent = new EventHandler(RaumgrafikMenueOnClick);
                EventHandler RaumgrafikMenueOnSelectEvent = new EventHandler(RaumgrafikMenueOnSelect);
                ToolStripMenuItem[] RaumgrafikMenueItems = new ToolStripMenuItem[BLE_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1)];
                for (int i = 0; i < BLE_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1); i++)
                {
                    RaumgrafikMenueItems[i] = new ToolStripMenuItem(BLE_MENUE_TEXTE.RaumgrafikMenueTexte[BLEMenue_Language, i, 0], null, RaumgrafikMenueEvent);
                    RaumgrafikMenueItems[i].MouseHover += RaumgrafikMenueOnSelectEvent;
                    RaumgrafikMenueItems[i].ImageIndex = i;
                    RaumgrafikMenueItems[i].CheckState = CheckState.Unchecked;
                }
                RaumgrafikMenueItems[BLEGlobals.Raumgrafik].CheckState = CheckState.Indeterminate;
                BLEGlobals.RaumgrafikMenueItems = RaumgrafikMenueItems;
                ProgrammMenueItems[1].DropDownItems.AddRange(RaumgrafikMenueItems);
                ProgrammMenueItems[1].DropDownOpening += RaumgrafikMenueOnPopup;

                EventHandler KlangthemaMenueEvent = new EventHandler(KlangthemaMenueOnClick);
                EventHandler KlangthemaMenueOnSelectEvent = new EventHandler(KlangthemaMenueOnSelect);
                ToolStripMenuItem[] KlangthemaMenueItems = new ToolStripMenuItem[BLE_MENUE_TEXTE.KlangthemaMenueTexte.GetLength(1)];
                for (int i = 0; i < BLE_MENUE_TEXTE.KlangthemaMenueTexte.GetLength(1); i++)
                {
                    KlangthemaMenueItems[i] = new ToolStripMenuItem(BLE_MENUE_TEXTE.KlangthemaMenueTexte[BLEMenue_Language, i, 0], null, KlangthemaMenueEvent);
                    KlangthemaMenueItems[i].MouseHover += KlangthemaMenueOnSelectEvent;
                    KlangthemaMenueItems[i].ImageIndex = i;
                    KlangthemaMenueItems[i].CheckState = CheckState.Unchecked;
                }
                // Klangthema is stored one above the item index, so item 0 is theme 1 and theme 3
                // marks item 2. Theme 0 marks item 8, and a negative value marks nothing.
                if (BLEGlobals.Klangthema > 0)
                    KlangthemaMenueItems[BLEGlobals.Klangthema - 1].CheckState = CheckState.Indeterminate;
                else if (BLEGlobals.Klangthema == 0)
                    KlangthemaMenueItems[BLEGlobals.Klangthema + 8].CheckState = CheckState.Indeterminate;
                BLEGlobals.KlangthemaMenueItems = KlangthemaMenueItems;
                ProgrammMenueItems[2].DropDownItems.AddRange(KlangthemaMenueItems);
                ProgrammMenueItems[2].DropDownOpening += KlangthemaMenueOnPopup;

                EventHandler ZuhoererposEvent = new EventHandler(ZuhoererpositionMenueOnClick);
                EventHandler ZuhoererposOnSelectEvent = new EventHandler(ZuhoererpositionMenueOnSelect);
                ToolStripMenuItem[] ZuhoererpositionMenueItems = new ToolStripMenuItem[BLE_MENUE_TEXTE.ZuhoererpositionMenueTexte.GetLength(1)];
                for (int i = 0; i < BLE_MENUE_TEXTE.ZuhoererpositionMenueTexte.GetLength(1); i++)
                {
                    ZuhoererpositionMenueItems[i] = new ToolStripMenuItem(BLE_MENUE_TEXTE.ZuhoererpositionMenueTexte[BLEMenue_Language, i, 0], null, ZuhoererposEvent);
                    ZuhoererpositionMenueItems[i].MouseHover += ZuhoererposOnSelectEvent;
                    ZuhoererpositionMenueItems[i].ImageIndex = i;
                    ZuhoererpositionMenueItems[i].CheckState = CheckState.Unchecked;
                }
                // Positionsmodus is stored two above the item index, which is why Programm_Init
                // keeps it in 2..5.
                ZuhoererpositionMenueItems[BLEGlobals.Positionsmodus - 2].CheckState = CheckState.Indeterminate;
                BLEGlobals.ZuschauerpositionMenueItems = ZuhoererpositionMenueItems;
                ProgrammMenueItems[3].DropDownItems.AddRange(ZuhoererpositionMenueItems);

                // MainMenuStrip is assigned only when the base main menu is shown.
                if (BGlobals.BasisHauptMenueAnzeige)
                {
                    MainMenuStrip = BasisHauptMenue;
                }

                // Under an ALMEZO_THEATER parent the dialog is shared through TheaterGlobals and
                // is refreshed only if this form owns it; a standalone form refreshes its own
                // BLEbenen_Dialog. The same test recurs in the handlers below.
                if (MdiParent is TheaterPrj.ALMEZO_THEATER obbeVio && obbeVio.TheaterGlobals.BLEbenen_Dialog != null && obbeVio.TheaterGlobals.BLEbenen_Dialog.Owner == this)
                    obbeVio.TheaterGlobals.BLEbenen_Dialog.LoadHandler(null, EventArgs.Empty);
                else if (MdiParent == null && BLEbenen_Dialog != null)
                    BLEbenen_Dialog.LoadHandler(null, EventArgs.Empty);

                // In the multimedia view nothing is redrawn; otherwise the room is redrawn and the
                // panel invalidated so the new menus' state is painted.
                if (!BGlobals.Multimedia_Anzeige)
                {
                    BLEGrafik.Showraum(false, false, true);
                    BGlobals.FormPanel.Invalidate();
                }
            }
            catch (Exception programmFehler)
            {
                Ausnahmeprotokollierung(programmFehler, true);
            }
        }
        /// <summary>
        /// Follows the scheme of ErzeugeFormMenues for the right-click menu, but without thread
        /// marshalling. The item arrays are stored under the Kontext names, so the popup handlers
        /// can address main and context menus separately.
        /// </summary>
        public override void ErzeugeKontextMenue(ref ContextMenuStrip BasisKontextMenue, int User_Language)
        {
            try
            {
                base.ErzeugeKontextMenue(ref BasisKontextMenue, User_Language);

                int BLEMenue_Language = User_Language;
                if (User_Language >= 1) BLEMenue_Language--;
                EventHandler KontextMenueEvent = new EventHandler(KontextMenueOnClick);
                EventHandler KontextMenueOnSelectEvent = new EventHandler(KontextMenueOnSelect);
                ToolStripMenuItem[] KontextMenueItems = new ToolStripMenuItem[BLE_MENUE_TEXTE.KontextMenueTexte.GetLength(1)];
                for (int i = 0; i < BLE_MENUE_TEXTE.KontextMenueTexte.GetLength(1); i++)
                {
                    KontextMenueItems[i] = new ToolStripMenuItem(BLE_MENUE_TEXTE.KontextMenueTexte[BLEMenue_Language, i, 0], null, KontextMenueEvent);
                    KontextMenueItems[i].MouseHover += KontextMenueOnSelectEvent;
                    // Offset by the base context items, as for the program menu.
                    // KontextMenueOnClick and KontextMenueOnSelect compare against the column
                    // count of BASIS_MENUE_TEXTE.KontextMenueTexte.
                    KontextMenueItems[i].ImageIndex = BGlobals.KontextMenueItems.GetLength(0) + i;
                }
                BLEGlobals.KontextMenueItems = KontextMenueItems;
                // Items are appended through BGlobals.BasisKontextMenue, while the separators go
                // into the BasisKontextMenue parameter at positions 1, 5, 10 and 12, each counted
                // after the previous inserts.
                BGlobals.BasisKontextMenue.Items.AddRange(KontextMenueItems);
                BasisKontextMenue.Items.Insert(1, new ToolStripSeparator());
                BasisKontextMenue.Items.Insert(5, new ToolStripSeparator());
                BasisKontextMenue.Items.Insert(10, new ToolStripSeparator());
                BasisKontextMenue.Items.Insert(12, new ToolStripSeparator());

                EventHandler SpielstufeMenueEvent = new EventHandler(SpielstufeMenueOnClick);
                EventHandler SpielstufeMenueOnSelectEvent = new EventHandler(SpielstufeMenueOnSelect);
                ToolStripMenuItem[] SpielstufeMenueItems = new ToolStripMenuItem[BLE_MENUE_TEXTE.SpielstufeMenueTexte.GetLength(1)];
                for (int i = 0; i < BLE_MENUE_TEXTE.SpielstufeMenueTexte.GetLength(1); i++)
                {
                    SpielstufeMenueItems[i] = new ToolStripMenuItem(BLE_MENUE_TEXTE.SpielstufeMenueTexte[BLEMenue_Language, i, 0], null, SpielstufeMenueEvent);
                    SpielstufeMenueItems[i].MouseHover += SpielstufeMenueOnSelectEvent;
                    SpielstufeMenueItems[i].ImageIndex = i;
                    SpielstufeMenueItems[i].CheckState = CheckState.Unchecked;
                }
                SpielstufeMenueItems[BLEGlobals.Spielstufe].CheckState = CheckState.Indeterminate;
                BLEGlobals.SpielstufeKontextMenueItems = SpielstufeMenueItems;
                KontextMenueItems[0].DropDownItems.AddRange(SpielstufeMenueItems);
                KontextMenueItems[0].DropDownOpening += SpielstufeMenueOnPopup;

                EventHandler RaumgrafikMenueEvent = new EventHandler(RaumgrafikMenueOnClick);
                EventHandler RaumgrafikMenueOnSelectEvent = new EventHandler(RaumgrafikMenueOnSelect);
                ToolStripMenuItem[] RaumgrafikMenueItems = new ToolStripMenuItem[BLE_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1)];
                for (int i = 0; i < BLE_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1); i++)
                {
                    RaumgrafikMenueItems[i] = new ToolStripMenuItem(BLE_MENUE_TEXTE.RaumgrafikMenueTexte[BLEMenue_Language, i, 0], null, RaumgrafikMenueEvent);
                    RaumgrafikMenueItems[i].MouseHover += RaumgrafikMenueOnSelectEvent;
                    RaumgrafikMenueItems[i].ImageIndex = i;
                    RaumgrafikMenueItems[i].CheckState = CheckState.Unchecked;
                }
                RaumgrafikMenueItems[BLEGlobals.Raumgrafik].CheckState = CheckState.Indeterminate;
                BLEGlobals.RaumgrafikKontextMenueItems = RaumgrafikMenueItems;
                KontextMenueItems[1].DropDownItems.AddRange(RaumgrafikMenueItems);
                KontextMenueItems[1].DropDownOpening += RaumgrafikMenueOnPopup;

                // The sound-theme submenu reuses the Klangthema click and select handlers; only
                // the local names differ.
                EventHandler ArithEvent = new EventHandler(KlangthemaMenueOnClick);
                EventHandler ArithOnSelectEvent = new EventHandler(KlangthemaMenueOnSelect);
                ToolStripMenuItem[] KlangthemaMenueItems = new ToolStripMenuItem[BLE_MENUE_TEXTE.KlangthemaMenueTexte.GetLength(1)];
                for (int i = 0; i < BLE_MENUE_TEXTE.KlangthemaMenueTexte.GetLength(1); i++)
                {
                    KlangthemaMenueItems[i] = new ToolStripMenuItem(BLE_MENUE_TEXTE.KlangthemaMenueTexte[BLEMenue_Language, i, 0], null, ArithEvent);
                    KlangthemaMenueItems[i].MouseHover += ArithOnSelectEvent;
                    KlangthemaMenueItems[i].ImageIndex = i;
                    KlangthemaMenueItems[i].CheckState = CheckState.Unchecked;
                }
                // Same mapping as in the main menu: theme t marks item t - 1, and theme 0 marks
                // item 8.
                if (BLEGlobals.Klangthema > 0)
                    KlangthemaMenueItems[BLEGlobals.Klangthema - 1].CheckState = CheckState.Indeterminate;
                else if (BLEGlobals.Klangthema == 0)
                    KlangthemaMenueItems[BLEGlobals.Klangthema + 8].CheckState = CheckState.Indeterminate;
                BLEGlobals.KlangthemaKontextMenueItems = KlangthemaMenueItems;
                KontextMenueItems[2].DropDownItems.AddRange(KlangthemaMenueItems);
                KontextMenueItems[2].DropDownOpening += KlangthemaMenueOnPopup;

                EventHandler ZuhoererposEvent = new EventHandler(ZuhoererpositionMenueOnClick);
                EventHandler ZuhoererposOnSelectEvent = new EventHandler(ZuhoererpositionMenueOnSelect);
                ToolStripMenuItem[] ZuhoererpositionMenueItems = new ToolStripMenuItem[BLE_MENUE_TEXTE.ZuhoererpositionMenueTexte.GetLength(1)];
                for (int i = 0; i < BLE_MENUE_TEXTE.ZuhoererpositionMenueTexte.GetLength(1); i++)
                {
                    ZuhoererpositionMenueItems[i] = new ToolStripMenuItem(BLE_MENUE_TEXTE.ZuhoererpositionMenueTexte[BLEMenue_Language, i, 0], null, ZuhoererposEvent);
                    ZuhoererpositionMenueItems[i].MouseHover += ZuhoererposOnSelectEvent;
                    ZuhoererpositionMenueItems[i].ImageIndex = i;
                    ZuhoererpositionMenueItems[i].CheckState = CheckState.Unchecked;
                }
                // Marks item Positionsmodus - 2 as in the main menu; this submenu also gets no
                // opening handler.
                ZuhoererpositionMenueItems[BLEGlobals.Positionsmodus - 2].CheckState = CheckState.Indeterminate;
                BLEGlobals.ZuschauerpositionKontextMenueItems = ZuhoererpositionMenueItems;
                KontextMenueItems[3].DropDownItems.AddRange(ZuhoererpositionMenueItems);
            }
            catch (Exception programmFehler)
            {
                Ausnahmeprotokollierung(programmFehler, true);
            }
        }
        /// <summary>
        /// Runs the base load, then forces a PanelOnResize pass when neither the status bar nor the
        /// main menu is visible. It then sets the window icon from this type's resources and lets
        /// BLEProcs.Aufbauen set up the game.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);
                if (!BGlobals.StBar.Visible && !BGlobals.BasisHauptMenueAnzeige)
                    PanelOnResize(BGlobals.FormPanel, EventArgs.Empty);

                ResourceManager Res = new ResourceManager(typeof(BLOCKER_EBENEN));
                Icon = Res.GetObject("Blocker_Show") as Icon;

                BLEProcs.Aufbauen();

                // The timer starts only after Aufbauen, so the first Spielstand call comes after
                // setup; OnClosed removes the Tick handler again.
                BLEbenenTimer = new Timer();
                BLEbenenTimer.Interval = 100;
                BLEbenenTimer.Tick += new EventHandler(BLEbenen_Zeitgeber);
                BLEbenenTimer.Start();
            }
            catch (Exception programmFehler)
            {
                Ausnahmeprotokollierung(programmFehler, true);
            }
        }
        private void BLEbenen_Zeitgeber(object obj, EventArgs ea)
        {
            BLEGrafik.Spielstand();
        }
        /// <summary>
        /// While the window is minimized (SymbolSize) the game is paused; otherwise sizes are
        /// recomputed unless the multimedia view is active.
        /// </summary>
        protected override void PanelOnResize(object panel, EventArgs e)
        {
            try
            {
                base.PanelOnResize(panel, e);
                if (BGlobals.SymbolSize)
                    BGlobals.Pause = true;
                else if (!BGlobals.Multimedia_Anzeige)
                    BLEProcs.Groessen();
            }
            catch (Exception programmFehler)
            {
                Ausnahmeprotokollierung(programmFehler, true);
            }
        }
        /// <summary>
        /// CursorRect and ScrClRect are passed by ref, so Verschieben writes their new values
        /// straight back into BLEGlobals.
        /// </summary>
        protected override void FormOnMove(object form, EventArgs e)
        {
            try
            {
                BLEProcs.Verschieben(BLEGlobals.BlGr, BLEGlobals.KugelRect, ref BLEGlobals.CursorRect, ref BLEGlobals.ScrClRect);
            }
            catch (Exception programmFehler)
            {
                Ausnahmeprotokollierung(programmFehler, true);
            }
        }
        /// <summary>
        /// In the multimedia view the wheel goes to the base form. Otherwise it moves the blocker
        /// plane in depth, but only when the height factor is variable and the game object and its
        /// Kugelverw exist.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (BGlobals.Multimedia_Anzeige)
                base.OnMouseWheel(e);
            else if (BLEGlobals.BH_Faktor_Variabel && BLEbenen != null && BLEbenen.Kugelverw != null)
            {
                // Everything up to ThreadSynchroEnde, including the redraw and the dialog text,
                // runs inside this synchronized section.
                ThreadSynchroStart();
                // Each wheel event moves Blocker_Raumtiefe by 20. Scrolling down raises it up to
                // Raumtiefe.Y; scrolling up lowers it to no less than Raumtiefe.Y / 2 +
                // Kugel_d_Decke_max + 1. With Raumtiefe.Y 1000 and Kugel_d_Decke_max 49, the range
                // is 550..1000.
                if (e.Delta < 0)
                {
                    BLEGlobals.Blocker_Raumtiefe += 20;
                    if (BLEGlobals.Blocker_Raumtiefe > BLEGlobals.Raumtiefe.Y)
                        BLEGlobals.Blocker_Raumtiefe = BLEGlobals.Raumtiefe.Y;
                }
                else
                {
                    BLEGlobals.Blocker_Raumtiefe -= 20;
                    if (BLEGlobals.Blocker_Raumtiefe < BLEGlobals.Raumtiefe.Y / 2 + BLEbenen.Kugelverw.Kugel_d_Decke_max + 1)
                        BLEGlobals.Blocker_Raumtiefe = BLEGlobals.Raumtiefe.Y / 2 + BLEbenen.Kugelverw.Kugel_d_Decke_max + 1;
                }

                // Z is measured from the other end: with Raumtiefe.Y 1000, a depth of 550 gives Z
                // 450 and a depth of 1000 gives Z 0.
                BLEGlobals.Blocker_Pos.Z = BLEGlobals.Raumtiefe.Y - BLEGlobals.Blocker_Raumtiefe;
                int Kugel_Vordergrund_Begrenzung = BLEGlobals.Raumtiefe.Y / 2 - BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw.Kugel_d_Decke_max - 1;
                // Uses integer arithmetic. With the numbers above the limit is 500 - 49 - 1 = 450,
                // so Z 450 gives 6, Z 200 gives 1200 / 450 = 2, and Z 0 gives 0.
                BLEGlobals.Blocker_Hoehen_Faktor = (6 * BLEGlobals.Blocker_Pos.Z) / Kugel_Vordergrund_Begrenzung;

                BLEGrafik.Showraum(true, false, false);
                BGlobals.FormPanel.Invalidate();
                // The new factor is copied into the height text box of whichever dialog belongs to
                // this form.
                if (MdiParent is TheaterPrj.ALMEZO_THEATER obbeVio && obbeVio.TheaterGlobals.BLEbenen_Dialog != null && obbeVio.TheaterGlobals.BLEbenen_Dialog.Owner == this)
                    obbeVio.TheaterGlobals.BLEbenen_Dialog.Blocker_Hoehe_TextBox.Text = BLEGlobals.Blocker_Hoehen_Faktor.ToString();
                else if (MdiParent == null && BLEbenen_Dialog != null)
                    BLEbenen_Dialog.Blocker_Hoehe_TextBox.Text = BLEGlobals.Blocker_Hoehen_Faktor.ToString();
                ThreadSynchroEnde();
            }
        }
        /// <summary>
        /// Base handling runs first; a right click is then also passed to RMausTaste.
        /// </summary>
        protected override void PanelOnMouseDown(object panel, MouseEventArgs e)
        {
            base.PanelOnMouseDown(panel, e);
            if (e.Button == MouseButtons.Right)
                BLEProcs.RMausTaste(e);
        }
        /// <summary>
        /// Every mouse move goes to Mausbewegung without the base handler; BSSensor_Handler feeds
        /// its synthetic moves through the same method.
        /// </summary>
        protected override void PanelOnMouseMove(object panel, MouseEventArgs e)
        {
            BLEProcs.Mausbewegung(e);
        }
        /// <summary>
        /// Keys go to the base form in the multimedia view and to Tastatur otherwise.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (BGlobals.Multimedia_Anzeige)
                base.OnKeyDown(e);
            else
                BLEProcs.Tastatur(e);
        }
        /// <summary>
        /// Before closing, calls Rangliste(2, slot) for each of the six player slots with a
        /// non-empty name, setting Mitsp to that slot first. It then calls Rangliste(3, ...) with
        /// the slot that was current on entry; Mitsp is left at the last named slot.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            int aktueller = BLEGlobals.Mitspieler.Mitsp;
            int Mitspieler = 0;
            do
            {
                if (!string.IsNullOrEmpty(BLEGlobals.Mitspieler.MitspNamen[Mitspieler].ToString()))
                {
                    BLEGlobals.Mitspieler.Mitsp = Mitspieler;
                    BLEProcs.Rangliste(2, Mitspieler);
                }
                Mitspieler++;
            } while (Mitspieler < 6);
            BLEProcs.Rangliste(3, aktueller);
            base.OnFormClosing(e);
        }
        /// <summary>
        /// After the base close, releases the timer, the brushes and pens, and the sounds. Each
        /// reference except the MMSoundPlayer entries is nulled after disposal, so a later pass
        /// skips it, and a null BlackPen stops Programm from creating a new game object.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (BLEbenenTimer != null)
            {
                BLEbenenTimer.Stop();
                // Removing a new delegate for the same method works because delegates compare
                // equal by target and method.
                BLEbenenTimer.Tick -= new EventHandler(BLEbenen_Zeitgeber);
                BLEbenenTimer.Dispose();
                BLEbenenTimer = null;
            }
            if (BLEGlobals.HatchBrush != null)
            {
                BLEGlobals.HatchBrush.Dispose();
                BLEGlobals.HatchBrush = null;
            }
            if (BLEGlobals.SolidWhiteBrush != null)
            {
                BLEGlobals.SolidWhiteBrush.Dispose();
                BLEGlobals.SolidWhiteBrush = null;
            }
            if (BLEGlobals.SolidBlackBrush != null)
            {
                BLEGlobals.SolidBlackBrush.Dispose();
                BLEGlobals.SolidBlackBrush = null;
            }
            if (BLEGlobals.BlackPen != null)
            {
                BLEGlobals.BlackPen.Dispose();
                BLEGlobals.BlackPen = null;
            }
            if (BLEGlobals.WhitePen != null)
            {
                BLEGlobals.WhitePen.Dispose();
                BLEGlobals.WhitePen = null;
            }
            if (BLEGlobals.DSound != null)
            {
                for (int i = 0; i < BLEGlobals.DSound.Klangdateien; i++)
                {
                    if (BLEGlobals.DSound.Klaenge[i] != null)
                    {
                        // Klangstopp takes 1-based sound numbers while Klaenge is indexed from 0,
                        // hence i + 1.
                        BLEGlobals.DSound.Klangstopp(i + 1);
                        BLEGlobals.DSound.Klaenge[i].Dispose();
                        BLEGlobals.DSound.Klaenge[i] = null;
                    }
                }
                for (int i = 0; i < BLEGlobals.DSound.Klangdateien; i++)
                {
                    // MMSoundPlayer entries are stopped and disposed but keep their references.
                    if (BLEGlobals.DSound.MMSoundPlayer[i] != null)
                    {
                        BLEGlobals.DSound.MMSoundPlayer[i].Stop();
                        BLEGlobals.DSound.MMSoundPlayer[i].Dispose();
                    }
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Outside the multimedia view, closing a menu puts this program's idle text and the base
        /// tooltip back into the first status-bar panel.
        /// </summary>
        public override void MenuCompleteHandler(object menue, EventArgs e)
        {
            if (BGlobals.Multimedia_Anzeige)
                base.MenuCompleteHandler(menue, e);
            else
            {
                StatusBarPanel StBarPanel = BGlobals.StBar.Panels[0];
                StBarPanel.Text = BLE_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 2];
                StBarPanel.ToolTipText = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 3];
            }
        }
        /// <summary>
        /// Handles both base program items and this program's items, told apart by ImageIndex
        /// against the base column count; base items are followed by RMausTaste(null).
        /// </summary>
        public override void ProgrammMenueOnClick(object menue, EventArgs e)
        {
            try
            {
                // Unlike RaumgrafikMenueOnClick, this cross-thread path waits for the UI thread to
                // finish before returning.
                if (InvokeRequired)
                {
                    EventHandler d = new EventHandler(ProgrammMenueOnClick);
                    IAsyncResult ar = BeginInvoke(d, new object[2] { menue, e });
                    while (!ar.IsCompleted) Arbeitsthread_pausieren(1);   // wartend synchronisierbar bleiben (ThreadSynchroStart)
                    EndInvoke(ar);
                    return;
                }

                // In test versions every click first forces Klangthema 1 and Raumgrafik 0.
                if (BGlobals.TESTVERSION)
                {
                    BLEGlobals.Klangthema = 1;
                    BLEGlobals.Raumgrafik = 0;
                }

                ToolStripMenuItem Menue = (ToolStripMenuItem)menue;

                int ItemNr = 0;
                int MenueItems = BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1);
                {
                    ItemNr = Menue.ImageIndex;
                    if (ItemNr < MenueItems)
                    {
                        base.ProgrammMenueOnClick(menue, e);
                        BLEProcs.RMausTaste(null);
                    }
                    else
                        switch (ItemNr)
                        {
                            // ImageIndex 5 opens the settings dialog. An existing theater-wide
                            // dialog is activated; otherwise this form creates its own once, owns
                            // it, registers it with a theater parent if there is one, and shows
                            // it. Later clicks just activate it. ImageIndex 6 closes the form.
                            case 5: TheaterPrj.ALMEZO_THEATER obbeVio = MdiParent as TheaterPrj.ALMEZO_THEATER;
                                if (obbeVio != null && obbeVio.TheaterGlobals.BLEbenen_Dialog != null)
                                    obbeVio.TheaterGlobals.BLEbenen_Dialog.Activate();
                                else if (BLEbenen_Dialog == null)
                                {
                                    BLEbenen_Dialog = new BLOCKER_DIALOG(BLEGlobals, BGlobals);
                                    BLEbenen_Dialog.Owner = this;
                                    if (obbeVio != null)
                                        obbeVio.TheaterGlobals.BLEbenen_Dialog = BLEbenen_Dialog;
                                    BLEbenen_Dialog.Show();
                                }
                                else
                                    BLEbenen_Dialog.Activate();
                                break;
                            case 6: Close(); break;
                        }
                }
            }
            catch (Exception programmFehler)
            {
                Ausnahmeprotokollierung(programmFehler, true);
            }
        }
        protected override void ProgrammMenueOnPopup(object menue, EventArgs e)
        {
            if (BGlobals.TESTVERSION)
            {
            }
        }
        /// <summary>
        /// The status text for an item of this program is column 1 of BLEMenueTexte row ImageIndex
        /// - N, where N is the base column count; for example, ImageIndex N + 2 shows the
        /// description of item 2.
        /// </summary>
        protected override void ProgrammMenueOnSelect(object menue, EventArgs e)
        {
            ToolStripMenuItem Menue = (ToolStripMenuItem)menue;
            int MenueItems = BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1);
            if (Menue.ImageIndex < MenueItems)
                base.ProgrammMenueOnSelect(menue, e);
            else
                BGlobals.StBar.Panels[0].Text = BLE_MENUE_TEXTE.BLEMenueTexte[BGlobals.User_Language - 1, Menue.ImageIndex - MenueItems, 1];
        }
        /// <summary>
        /// Routes context-menu clicks the same way as ProgrammMenueOnClick, without thread
        /// marshalling. Here ImageIndex 8 opens or activates the settings dialog, and no index
        /// closes the form.
        /// </summary>
        protected override void KontextMenueOnClick(object menue, EventArgs e)
        {
            if (BGlobals.TESTVERSION)
            {
                BLEGlobals.Klangthema = 1;
                BLEGlobals.Raumgrafik = 0;
            }

            ToolStripMenuItem Menue = (ToolStripMenuItem)menue;
            int ItemNr = 0;
            int MenueItems = BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1);
            {
                ItemNr = Menue.ImageIndex;
                if (ItemNr < MenueItems)
                {
                    base.KontextMenueOnClick(menue, e);
                    BLEProcs.RMausTaste(null);
                }
                else
                    switch (ItemNr)
                    {
                        case 8: TheaterPrj.ALMEZO_THEATER obbeVio = MdiParent as TheaterPrj.ALMEZO_THEATER;
                            if (obbeVio != null && obbeVio.TheaterGlobals.BLEbenen_Dialog != null)
                                obbeVio.TheaterGlobals.BLEbenen_Dialog.Activate();
                            else if (BLEbenen_Dialog == null)
                            {
                                BLEbenen_Dialog = new BLOCKER_DIALOG(BLEGlobals, BGlobals);
                                BLEbenen_Dialog.Owner = this;
                                if (obbeVio != null)
                                    obbeVio.TheaterGlobals.BLEbenen_Dialog = BLEbenen_Dialog;
                                BLEbenen_Dialog.Show();
                            }
                            else
                                BLEbenen_Dialog.Activate();
                            break;
                    }
            }
        }
        /// <summary>
        /// Each time the context menu opens, base items 2 and 3 are hidden. In test versions this
        /// program's items 1 and 2, the room-graphics and sound-theme submenus, are disabled.
        /// </summary>
        protected override void KontextMenueOnPopup(object menue, EventArgs e)
        {
            BGlobals.KontextMenueItems[2].Visible = false;
            BGlobals.KontextMenueItems[3].Visible = false;
            if (BGlobals.TESTVERSION)
            {
                BLEGlobals.KontextMenueItems[1].Enabled = false;
                BLEGlobals.KontextMenueItems[2].Enabled = false;
            }
        }
        /// <summary>
        /// Same split as ProgrammMenueOnSelect, using the context text tables.
        /// </summary>
        protected override void KontextMenueOnSelect(object menue, EventArgs e)
        {
            ToolStripMenuItem Menue = (ToolStripMenuItem)menue;
            int MenueItems = BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1);
            if (Menue.ImageIndex < MenueItems)
                base.KontextMenueOnSelect(menue, e);
            else
                BGlobals.StBar.Panels[0].Text = BLE_MENUE_TEXTE.KontextMenueTexte[BGlobals.User_Language - 1, Menue.ImageIndex - MenueItems, 1];
        }
        /// <summary>
        /// Spielstufe takes the item's ImageIndex directly. Level 5 is also copied to
        /// Spielstufe_Real, and the dialog's level group box gets caption 12 of its text table.
        /// Check marks are not changed here.
        /// </summary>
        public void SpielstufeMenueOnClick(object menue, EventArgs e)
        {
            ToolStripMenuItem Menue = (ToolStripMenuItem)menue;
            BLEGlobals.Spielstufe = Menue.ImageIndex;
            if (Menue.ImageIndex == 5)
            {
                BLEGlobals.Spielstufe_Real = BLEGlobals.Spielstufe;
                if (MdiParent is TheaterPrj.ALMEZO_THEATER obbeVio && obbeVio.TheaterGlobals.BLEbenen_Dialog != null && obbeVio.TheaterGlobals.BLEbenen_Dialog.Owner == BLEGlobals.Blocker_Ebenen)
                    obbeVio.TheaterGlobals.BLEbenen_Dialog.Spielstufe_GroupBox.Text = obbeVio.TheaterGlobals.BLEbenen_Dialog.BLEDlgTexte.Basis_Texte[BGlobals.User_Language - 1, 12, 0];
                else if (MdiParent == null && BLEbenen_Dialog != null)
                    BLEbenen_Dialog.Spielstufe_GroupBox.Text = BLEbenen_Dialog.BLEDlgTexte.Basis_Texte[BGlobals.User_Language - 1, 12, 0];
            }
        }
        private void SpielstufeMenueOnPopup(object menue, EventArgs e)
        {
            if (BGlobals.TESTVERSION)
            {
            }
        }
        /// <summary>
        /// While hovering, shows column 1 of the level's text row; these ImageIndex values start at
        /// 0, so no offset is needed.
        /// </summary>
        private void SpielstufeMenueOnSelect(object menue, EventArgs e)
        {
            ToolStripMenuItem Menue = (ToolStripMenuItem)menue;
            BGlobals.StBar.Panels[0].Text = BLE_MENUE_TEXTE.SpielstufeMenueTexte[BGlobals.User_Language - 1, Menue.ImageIndex, 1];
        }
        /// <summary>
        /// Off the UI thread the call is queued without waiting. The room graphic is stored, the
        /// room is fully redrawn unless the multimedia view is active, and the dialog's graphics
        /// section is reinitialized.
        /// </summary>
        public void RaumgrafikMenueOnClick(object menue, EventArgs e)
        {
            if (InvokeRequired)
            {
                EventHandler d = new EventHandler(RaumgrafikMenueOnClick);
                BeginInvoke(d, new object[2] { menue, e });
                return;
            }

            ToolStripMenuItem Menue = (ToolStripMenuItem)menue;
            BLEGlobals.Raumgrafik = Menue.ImageIndex;
            if (!BGlobals.Multimedia_Anzeige)
            {
                BLEGrafik.Showraum(true, true, true);
                BGlobals.FormPanel.Invalidate();
            }
            if (MdiParent is TheaterPrj.ALMEZO_THEATER obbeVio && obbeVio.TheaterGlobals.BLEbenen_Dialog != null && obbeVio.TheaterGlobals.BLEbenen_Dialog.Owner == this)
                obbeVio.TheaterGlobals.BLEbenen_Dialog.Grafik_Init(true, false, false);
            else if (MdiParent == null && BLEbenen_Dialog != null)
                BLEbenen_Dialog.Grafik_Init(true, false, false);
        }
        /// <summary>
        /// In test versions, room graphics 1 to 4 are disabled in the main menu and graphic 1 in
        /// the context menu. That leaves graphic 0, which the click handlers force in test mode.
        /// </summary>
        public void RaumgrafikMenueOnPopup(object menue, EventArgs e)
        {
            if (BGlobals.TESTVERSION)
            {
                BLEGlobals.RaumgrafikMenueItems[1].Enabled = false;
                BLEGlobals.RaumgrafikMenueItems[2].Enabled = false;
                BLEGlobals.RaumgrafikMenueItems[3].Enabled = false;
                BLEGlobals.RaumgrafikMenueItems[4].Enabled = false;
                BLEGlobals.RaumgrafikKontextMenueItems[1].Enabled = false;
            }
        }
        /// <summary>
        /// Shows column 1 of the hovered room graphic's text row.
        /// </summary>
        private void RaumgrafikMenueOnSelect(object menue, EventArgs e)
        {
            ToolStripMenuItem Menue = (ToolStripMenuItem)menue;
            BGlobals.StBar.Panels[0].Text = BLE_MENUE_TEXTE.RaumgrafikMenueTexte[BGlobals.User_Language - 1, Menue.ImageIndex, 1];
        }
        /// <summary>
        /// The cross-thread path waits until the UI thread is done. The theme is stored one above
        /// the item index, so item 0 selects theme 1; the sound set is then reloaded through DSound
        /// when it exists, and the dialog's sound section is updated.
        /// </summary>
        public void KlangthemaMenueOnClick(object menu, EventArgs e)
        {
            if (InvokeRequired)
            {
                EventHandler d = new EventHandler(KlangthemaMenueOnClick);
                IAsyncResult ar = BeginInvoke(d, new object[2] { menu, e });
                while (!ar.IsCompleted) Arbeitsthread_pausieren(1);   // wartend synchronisierbar bleiben (ThreadSynchroStart)
                EndInvoke(ar);
                return;
            }

            ToolStripMenuItem Menue = (ToolStripMenuItem)menu;
            BLEGlobals.Klangthema = Menue.ImageIndex + 1;
            if (BLEGlobals.DSound != null)
            {
                BLEGlobals.DSound.BLEKlangthema(BLEGlobals.KugelRect, BLEGlobals.Raumtiefe, BLEGlobals.Klangthema, BLEGlobals.Klang3D);
            }
            if (MdiParent is TheaterPrj.ALMEZO_THEATER obbeVio && obbeVio.TheaterGlobals.BLEbenen_Dialog != null && obbeVio.TheaterGlobals.BLEbenen_Dialog.Owner == this)
                obbeVio.TheaterGlobals.BLEbenen_Dialog.Klang_Init(true, false, false);
            else if (MdiParent == null && BLEbenen_Dialog != null)
                BLEbenen_Dialog.Klang_Init(true, false, false);
        }
        /// <summary>
        /// Test versions disable themes 2 to 8 (items 1..7) in the main menu and item 1 in the
        /// context menu; item 0, theme 1, is the one the click handlers force.
        /// </summary>
        private void KlangthemaMenueOnPopup(object obj, EventArgs ea)
        {
            if (BGlobals.TESTVERSION)
            {
                BLEGlobals.KlangthemaMenueItems[1].Enabled = false;
                BLEGlobals.KlangthemaMenueItems[2].Enabled = false;
                BLEGlobals.KlangthemaMenueItems[3].Enabled = false;
                BLEGlobals.KlangthemaMenueItems[4].Enabled = false;
                BLEGlobals.KlangthemaMenueItems[5].Enabled = false;
                BLEGlobals.KlangthemaMenueItems[6].Enabled = false;
                BLEGlobals.KlangthemaMenueItems[7].Enabled = false;
                BLEGlobals.KlangthemaKontextMenueItems[1].Enabled = false;
            }
        }
        /// <summary>
        /// Shows column 1 of the hovered theme's text row.
        /// </summary>
        private void KlangthemaMenueOnSelect(object obj, EventArgs ea)
        {
            ToolStripMenuItem Menue = (ToolStripMenuItem)obj;
            BGlobals.StBar.Panels[0].Text = BLE_MENUE_TEXTE.KlangthemaMenueTexte[BGlobals.User_Language - 1, Menue.ImageIndex, 1];
        }
        /// <summary>
        /// Item index i selects Positionsmodus i + 2, so item 0 gives 2 and item 3 gives 5,
        /// matching the range Programm_Init enforces. The 3D listener is moved only when
        /// DSound.DirectSoundOK is true.
        /// </summary>
        public void ZuhoererpositionMenueOnClick(object menue, EventArgs e)
        {
            if (InvokeRequired)
            {
                EventHandler d = new EventHandler(ZuhoererpositionMenueOnClick);
                IAsyncResult ar = BeginInvoke(d, new object[2] { menue, e });
                while (!ar.IsCompleted) Arbeitsthread_pausieren(1);   // wartend synchronisierbar bleiben (ThreadSynchroStart)
                EndInvoke(ar);
                return;
            }

            ToolStripMenuItem Menue = (ToolStripMenuItem)menue;
            BLEGlobals.Positionsmodus = Menue.ImageIndex + 2;
            if (BLEGlobals.DSound.DirectSoundOK)
                BLEGlobals.DSound.Set3DListener(BLEGlobals.KugelRect, BLEGlobals.Positionsmodus, BLEGlobals.Raumtiefe);
            if (MdiParent is TheaterPrj.ALMEZO_THEATER obbeVio && obbeVio.TheaterGlobals.BLEbenen_Dialog != null && obbeVio.TheaterGlobals.BLEbenen_Dialog.Owner == this)
                obbeVio.TheaterGlobals.BLEbenen_Dialog.Klang_Init(true, false, false);
            else if (MdiParent == null && BLEbenen_Dialog != null)
                BLEbenen_Dialog.Klang_Init(true, false, false);
        }
        /// <summary>
        /// Shows column 1 of the hovered listener position's text row.
        /// </summary>
        private void ZuhoererpositionMenueOnSelect(object menue, EventArgs e)
        {
            ToolStripMenuItem Menue = (ToolStripMenuItem)menue;
            BGlobals.StBar.Panels[0].Text = BLE_MENUE_TEXTE.ZuhoererpositionMenueTexte[BGlobals.User_Language - 1, Menue.ImageIndex, 1];
        }
        /// <summary>
        /// Item 1 opens the table of contents and item 2 a fixed topic of the help file for
        /// Help_Language 1..7; other language values open nothing. Item 3 builds the About box and
        /// shows it modally.
        /// </summary>
        protected override void HilfeMenueOnClick(object menue, EventArgs e)
        {
            int ItemNr = ((ToolStripMenuItem)menue).ImageIndex;
            switch (ItemNr)
            {
                case 1: switch (BGlobals.Help_Language)
                    {
                        case 1: Help.ShowHelp(this, "Blocker_Show_1_0_Deutsch.chm", HelpNavigator.TableOfContents); break;
                        case 2: Help.ShowHelp(this, "Blocker_Show_1_0_English.chm", HelpNavigator.TableOfContents); break;
                        case 3: Help.ShowHelp(this, "Blocker_Show_1_0_Spanish.chm", HelpNavigator.TableOfContents); break;
                        case 4: Help.ShowHelp(this, "Blocker_Show_1_0_Portuguese.chm", HelpNavigator.TableOfContents); break;
                        case 5: Help.ShowHelp(this, "Blocker_Show_1_0_Italian.chm", HelpNavigator.TableOfContents); break;
                        case 6: Help.ShowHelp(this, "Blocker_Show_1_0_French.chm", HelpNavigator.TableOfContents); break;
                        case 7: Help.ShowHelp(this, "Blocker_Show_1_0_other.chm", HelpNavigator.TableOfContents); break;
                    }
                    break;
                case 2: switch (BGlobals.Help_Language)
                    {
                        case 1: Help.ShowHelp(this, "Blocker_Show_1_0_Deutsch.chm", "html/ppmo8wol.htm"); break;
                        case 2: Help.ShowHelp(this, "Blocker_Show_1_0_English.chm", "html/ppmo8wol.htm"); break;
                        case 3: Help.ShowHelp(this, "Blocker_Show_1_0_Spanish.chm", "html/ppmo8wol.htm"); break;
                        case 4: Help.ShowHelp(this, "Blocker_Show_1_0_Portuguese.chm", "html/ppmo8wol.htm"); break;
                        case 5: Help.ShowHelp(this, "Blocker_Show_1_0_Italian.chm", "html/ppmo8wol.htm"); break;
                        case 6: Help.ShowHelp(this, "Blocker_Show_1_0_French.chm", "html/ppmo8wol.htm"); break;
                        case 7: Help.ShowHelp(this, "Blocker_Show_1_0_other.chm", "html/ppmo8wol.htm"); break;
                    }
                    break;
                case 3: ABOUTBOX AboutBoxV3 = new ABOUTBOX();
                    // Title and product name both take this window's caption, so the About box
                    // shows the numbered title from Titeltext.
                    AboutBoxV3.Text = AboutBoxV3.labelProductName.Text = Text;
                    ResourceManager Res = new ResourceManager(typeof(BLOCKER_EBENEN));
                    AboutBoxV3.logoPictureBox.Image = Res.GetObject("Milky-Text-Logo") as Image;
                    // A LinkLabel filling the description box carries the clickable text, and the
                    // description box itself is emptied.
                    LinkLabel linkLabel1 = new LinkLabel();
                    linkLabel1.Parent = AboutBoxV3.textBoxDescription;
                    linkLabel1.Dock = DockStyle.Fill;
                    linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(WebLinkLabel_LinkClicked);
                    linkLabel1.Text = BLE_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 1];
                    linkLabel1.TextAlign = ContentAlignment.MiddleCenter;
                    string LinkAdr = "www.gameshop.example";
                    // Each link's start comes from IndexOf on the localized text, so the anchor
                    // words must appear in ProjektTexte column 1 exactly as written here. For
                    // User_Language 7 only this first link is added.
                    linkLabel1.Links.Add(linkLabel1.Text.IndexOf(LinkAdr), LinkAdr.Length, "https://www.game-studio.example");
                    AboutBoxV3.textBoxDescription.Text = "";
                    switch (BGlobals.User_Language)
                    {
                        case 1: LinkAdr = "Download-Shop";
                            linkLabel1.Links.Add(linkLabel1.Text.IndexOf(LinkAdr), LinkAdr.Length, "https://www.game-studio.example/PC-Spiele-NetV6");
                            LinkAdr = "Entwickler";
                            linkLabel1.Links.Add(linkLabel1.Text.IndexOf(LinkAdr), LinkAdr.Length, "https://www.game-studio.example/Entwicklung");
                            break;
                        case 2: LinkAdr = "Download-Shop";
                            linkLabel1.Links.Add(linkLabel1.Text.IndexOf(LinkAdr), LinkAdr.Length, "https://www.game-studio.example/PC-Games-NetV6");
                            LinkAdr = "developers";
                            linkLabel1.Links.Add(linkLabel1.Text.IndexOf(LinkAdr), LinkAdr.Length, "https://www.game-studio.example/Development");
                            break;
                        case 3: LinkAdr = "Descargar-tienda";
                            linkLabel1.Links.Add(linkLabel1.Text.IndexOf(LinkAdr), LinkAdr.Length, "https://www.game-studio.example/PC-Games-NetV6");
                            LinkAdr = "diseñadores";
                            linkLabel1.Links.Add(linkLabel1.Text.IndexOf(LinkAdr), LinkAdr.Length, "https://www.game-studio.example/Development");
                            break;
                        case 4: LinkAdr = "Baixar-loja";
                            linkLabel1.Links.Add(linkLabel1.Text.IndexOf(LinkAdr), LinkAdr.Length, "https://www.game-studio.example/PC-Games-NetV6");
                            LinkAdr = "fomentador";
                            linkLabel1.Links.Add(linkLabel1.Text.IndexOf(LinkAdr), LinkAdr.Length, "https://www.game-studio.example/Development");
                            break;
                        case 5: LinkAdr = "Scarica-negozio";
                            linkLabel1.Links.Add(linkLabel1.Text.IndexOf(LinkAdr), LinkAdr.Length, "https://www.game-studio.example/PC-Games-NetV6");
                            LinkAdr = "sviluppatore";
                            linkLabel1.Links.Add(linkLabel1.Text.IndexOf(LinkAdr), LinkAdr.Length, "https://www.game-studio.example/Development");
                            break;
                        case 6: LinkAdr = "Téléchargez le magasin";
                            linkLabel1.Links.Add(linkLabel1.Text.IndexOf(LinkAdr), LinkAdr.Length, "https://www.game-studio.example/PC-Games-NetV6");
                            LinkAdr = "développeurs";
                            linkLabel1.Links.Add(linkLabel1.Text.IndexOf(LinkAdr), LinkAdr.Length, "https://www.game-studio.example/Development");
                            break;
                    }
                    // The font is disposed when the using block ends, after ShowDialog has
                    // returned and the box has been disposed.
                    using (Font LinkFont = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Pixel))
                    {
                        linkLabel1.Font = LinkFont;
                        AboutBoxV3.textBoxDescription.Font = LinkFont;
                        AboutBoxV3.Owner = this;
                        AboutBoxV3.ShowDialog();
                        AboutBoxV3.Dispose();
                    }
                    break;
            }
        }
        /// <summary>
        /// Passes the link's stored target string to Process.Start.
        /// </summary>
        private void WebLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs ea)
        {
            Process.Start((string)ea.Link.LinkData);
        }
        /// <summary>
        /// Accelerometer readings move the blocker like the mouse. The offset from Blocker_Bewegung
        /// is added to the cursor's client position, clamped, written back to the system cursor and
        /// fed to Mausbewegung. Off the UI thread the call is queued without waiting, and nothing
        /// moves while paused.
        /// </summary>
        public override void BSSensor_Handler(object sender, AccelerometerReadingChangedEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    BSSensorDelegate d = new BSSensorDelegate(BSSensor_Handler);
                    BeginInvoke(d, new object[2] { sender, e });
                    return;
                }

                base.BSSensor_Handler(sender, e);
                if (!BGlobals.Pause)
                {
                    BASIS_GLOBALS.PointF3D SensorMoveAccel = Blocker_Bewegung();
                    Point BewegungPosition = BGlobals.BPrj.PointToClient(Cursor.Position);
                    BewegungPosition.X += (int)SensorMoveAccel.X;
                    BewegungPosition.Y += (int)SensorMoveAccel.Y;
                    // Clamping keeps the whole blocker of size BlGr inside KugelRect. With
                    // KugelRect.X 10, width 300 (Right 310) and BlGr.X 40, an X of 290 would end
                    // at 330, so it becomes 270; an X of 5 becomes 10.
                    if (BewegungPosition.X < BLEGlobals.KugelRect.X)
                        BewegungPosition.X = BLEGlobals.KugelRect.X;
                    else if (BewegungPosition.X + BLEGlobals.BlGr.X > BLEGlobals.KugelRect.Right)
                        BewegungPosition.X = BLEGlobals.KugelRect.Right - BLEGlobals.BlGr.X;
                    if (BewegungPosition.Y < BLEGlobals.KugelRect.Y)
                        BewegungPosition.Y = BLEGlobals.KugelRect.Y;
                    else if (BewegungPosition.Y + BLEGlobals.BlGr.Y > BLEGlobals.KugelRect.Bottom)
                        BewegungPosition.Y = BLEGlobals.KugelRect.Bottom - BLEGlobals.BlGr.Y;

                    // The system cursor is moved too, so the next reading starts from the clamped
                    // position.
                    Cursor.Position = BGlobals.BPrj.PointToScreen(BewegungPosition);
                    MouseEventArgs BewegungX = new MouseEventArgs(MouseButtons.None, 0, BewegungPosition.X, BewegungPosition.Y, 0);
                    BLEProcs.Mausbewegung(BewegungX);
                }
            }
            catch (Exception programmFehler)
            {
                // Errors are logged through BPrj with false, not the true used elsewhere in this
                // form.
                BGlobals.BPrj.Ausnahmeprotokollierung(programmFehler, false);
            }
        }
        /// <summary>
        /// Scales the current acceleration into pixel offsets: each screen axis moves a quarter of
        /// the play area per unit, and depth a quarter of Raumtiefe.Y. For example, an X of 0.5
        /// with a KugelRect width of 400 gives 0.5 * 400 / 4 = 50.
        /// </summary>
        public BASIS_GLOBALS.PointF3D Blocker_Bewegung()
        {
            BASIS_GLOBALS.PointF3D Ergebnis;
            if (EOrtSensor != null)
            {
                // The display orientation decides which sensor axis drives which screen axis and
                // with which sign. Orientations such as face-up and face-down fall to the last
                // branch, which matches NotRotated.
                if (Displayausrichtung == SimpleOrientation.NotRotated)
                {
                    Ergebnis.X = Beschleunigung.X * BLEGlobals.KugelRect.Width / 4F;
                    Ergebnis.Y = -Beschleunigung.Y * BLEGlobals.KugelRect.Height / 4F;
                    Ergebnis.Z = -Beschleunigung.Z * BLEGlobals.Raumtiefe.Y / 4F;
                }
                else if (Displayausrichtung == SimpleOrientation.Rotated90DegreesCounterclockwise)
                {
                    // Rotated 90 degrees counterclockwise: screen X comes from -Y and screen Y
                    // from -X.
                    Ergebnis.X = -Beschleunigung.Y * BLEGlobals.KugelRect.Width / 4F;
                    Ergebnis.Y = -Beschleunigung.X * BLEGlobals.KugelRect.Height / 4F;
                    Ergebnis.Z = -Beschleunigung.Z * BLEGlobals.Raumtiefe.Y / 4F;
                }
                else if (Displayausrichtung == SimpleOrientation.Rotated180DegreesCounterclockwise)
                {
                    // Rotated 180 degrees: both screen axes are inverted relative to NotRotated.
                    Ergebnis.X = -Beschleunigung.X * BLEGlobals.KugelRect.Width / 4F;
                    Ergebnis.Y = Beschleunigung.Y * BLEGlobals.KugelRect.Height / 4F;
                    Ergebnis.Z = -Beschleunigung.Z * BLEGlobals.Raumtiefe.Y / 4F;
                }
                else if (Displayausrichtung == SimpleOrientation.Rotated270DegreesCounterclockwise)
                {
                    // Rotated 270 degrees counterclockwise: screen X comes from Y and screen Y
                    // from X, both with positive sign.
                    Ergebnis.X = Beschleunigung.Y * BLEGlobals.KugelRect.Width / 4F;
                    Ergebnis.Y = Beschleunigung.X * BLEGlobals.KugelRect.Height / 4F;
                    Ergebnis.Z = -Beschleunigung.Z * BLEGlobals.Raumtiefe.Y / 4F;
                }
                else
                {
                    Ergebnis.X = Beschleunigung.X * BLEGlobals.KugelRect.Width / 4F;
                    Ergebnis.Y = -Beschleunigung.Y * BLEGlobals.KugelRect.Height / 4F;
                    Ergebnis.Z = -Beschleunigung.Z * BLEGlobals.Raumtiefe.Y / 4F;
                }
            }
            else
            {
                // Without an orientation sensor the NotRotated mapping is used; Z is computed the
                // same way in every branch.
                Ergebnis.X = Beschleunigung.X * BLEGlobals.KugelRect.Width / 4F;
                Ergebnis.Y = -Beschleunigung.Y * BLEGlobals.KugelRect.Height / 4F;
                Ergebnis.Z = -Beschleunigung.Z * BLEGlobals.Raumtiefe.Y / 4F;
            }
            return Ergebnis;
        }
    }
}
