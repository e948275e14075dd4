/*
 * Hosts a three-dimensional colour cellular automaton as a form inside the BASISPROJEKT framework
 * and connects window events to the shared state in CL3DGlobals. The constructor creates the
 * globals, the procedure helper and the engine object, points every engine role slot at that
 * single engine, and attaches a DirectSound wrapper. Programm_Init reads or writes one fixed-order
 * binary settings block that is padded to stream position 2800. Resize, paint, mouse, scroll and
 * key handlers change view state and set Ausgabezwang to request a redraw, mostly inside
 * ThreadSynchroStart/ThreadSynchroEnd. Menu clicks with an ImageIndex above the base item count
 * start or stop runs, switch sound, enter generation-zero editing or open the two dialogs, and a
 * 100 ms timer copies engine values into those dialogs.
 */
using System;
using System.IO;
using System.Timers;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices.ComTypes;
using Windows.Devices.Sensors;
using System.Media;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Microsoft.DirectX.AudioVideoPlayback;
using zenraTra;
using TheaterPrj;


namespace CL3D
{
    [CLSCompliant(true)]
    public class COLOR_3D_LIFE : BASISPROJEKT
    {
        /// <summary>
        /// Default settings file. Programm_Init compares only the file-name part against this
        /// value, so a caller's path is kept only when it ends in the same file name.
        /// </summary>
        private readonly string Init_Dateiname = @"\Init_Daten\CLife3D_Daten.bin";

        private readonly Container components;

        /// <summary>
        /// Shared settings and runtime flags. The form, the engine, the procedure helper and both
        /// dialogs all read and write this one object, so a flag set here is seen by all of them.
        /// </summary>
        public CLIFE3D_GLOBALS CL3DGlobals;
        /// <summary>
        /// The engine. The constructor assigns this same instance to all six of its role fields.
        /// </summary>
        public CLIFE3D CLife3D;
        /// <summary>
        /// Helper that builds the status bar, handles mouse input and scrolling, and checks
        /// settings after they are loaded.
        /// </summary>
        public CLIFE3D_PROCS CL3DProcs;
        /// <summary>
        /// Created on first use by the Ablauf menu entry and reused after that. Later clicks only
        /// activate it, and when the form runs under an ALMEZO_THEATER parent it is also registered
        /// there.
        /// </summary>
        public ABLAUF_DIALOG Ablauf_Dialog = null;
        public DARSTELLUNG_DIALOG Darstellung_Dialog = null;

        /// <summary>
        /// Created and started in OnLoad, stopped, unhooked and disposed in OnClosed. Its ticks run
        /// on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer CLife3DTimer;


        /// <summary>
        /// The construction order matters: the globals object has to exist before the helper and
        /// the engine, because both take it as a constructor argument.
        /// </summary>
        public COLOR_3D_LIFE()
        {
            CL3DGlobals = new CLIFE3D_GLOBALS(this, BGlobals);
            CL3DProcs = new CLIFE3D_PROCS(BGlobals, CL3DGlobals);
            CLife3D = new CLIFE3D(BGlobals, CL3DGlobals);

            // The engine gets the helper reference right away, before anything can run it.
            CLife3D.CL3DProcs = CL3DProcs;

            // The six role fields all point at the same engine object, so a call made through any
            // of them reaches this one instance and its state.
            CLife3D.CLife3D_SPVW = CLife3D;
            CLife3D.CLife3D_RECHNEN = CLife3D;
            CLife3D.CLife3D_EINGABE = CLife3D;
            CLife3D.CLife3D_AUSGABE = CLife3D;
            CLife3D.CLife3D_ZELLAUSG = CLife3D;
            CLife3D.CLife3D_KLANGAUSG = CLife3D;

            // Reading Handle here creates the window handle if it does not exist yet, because the
            // sound object needs a window to attach to. CLSBACKBUFFERANZ has to be set by the
            // CLIFE3D_GLOBALS constructor before this line runs.
            CL3DGlobals.DSound = new DIRECTSOUND(BGlobals, CL3DGlobals, Handle, 4, 24, CL3DGlobals.CLSBACKBUFFERANZ);
        }


        /// <summary>
        /// Sets a 320×320 client area, a 100×150 minimum size and a centred start position.
        /// ResumeLayout(false) applies these changes in one batch without forcing a layout pass.
        /// </summary>
        protected override void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            MinimumSize = new System.Drawing.Size(100, 150);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(320, 320);
            Name = "COLOR_3D_LIFE";
            Text = "Color 3D LIFE";
            ResumeLayout(false);
        }


        /// <summary>
        /// Aktion 1 loads the settings block and Aktion 2 appends it. The returned path is the one
        /// base.Programm_Init resolved, and it is returned whether the call succeeded or failed.
        /// The reading branch and the writing branch must handle the same fields in the same order
        /// with the same types, and any new field must go into both branches before the padding
        /// loop.
        /// </summary>
        public override string Programm_Init(int Aktion, string FileName)
        {
            // Example: a path ending in "\x\CLife3D_Daten.bin" is passed on unchanged, while
            // "other.bin" is replaced by the default relative name. The string comparison is
            // case-sensitive.
            if (Path.GetFileName(FileName) != Path.GetFileName(Init_Dateiname))
            {
                FileName = base.Programm_Init(Aktion, Init_Dateiname);
            }
            else
            {
                FileName = base.Programm_Init(Aktion, FileName);
            }
            // Keeps the resolved path so that later saves write to the same file.
            CL3DGlobals.CL3D_Daten_FileNamePath = FileName;

            BinaryReader br = null;
            BinaryWriter bw = null;

            // The program folder is used further down to shorten the palette file name shown as
            // its title.
            CL3DGlobals.ProgOrdnerpfad = DirectoryPath;

            FileStream fs = null;

            // Opening the file is a separate step. If it fails, the method returns quietly with no
            // warning and leaves every setting as it was.
            try
            {
                if (Aktion == 1)
                {
                    fs = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                    // Reading starts at the offset the base framework stored in FileStreamPos, so
                    // this block can sit after other data in a shared file.
                    fs.Position = BGlobals.FileStreamPos;
                }
                else if (Aktion == 2)
                {
                    // Append mode places the write position at the current end of the file, so the
                    // new block follows any data already in it.
                    fs = new FileStream(FileName, FileMode.Append, FileAccess.Write);
                }
            }
            catch
            {
                // Example: a missing file on the first start ends here, and the program keeps its
                // built-in defaults.
                return FileName;
            }


            // Every exception thrown by a read or write in this block goes to the catch below.
            // Values already read before the failure stay in the globals.
            try
            {
                if (Aktion == 1)
                {

                    // binäre Datei zum Lesen im Hardwareprozessorcode öffnen:

                    br = new BinaryReader(fs);

                    // The reads below mirror the writes in the Aktion 2 branch one to one.
                    CL3DGlobals.Grafikmodus = br.ReadInt32();
                    CL3DGlobals.PalettenListenIndex = br.ReadInt32();
                    CL3DGlobals.ZPGrkleiner1 = br.ReadBoolean();
                    CL3DGlobals.Dezimaler_Z_d = br.ReadBoolean();
                    CL3DGlobals.Mindestzeit = br.ReadInt32();

                    CL3DGlobals.Schrittweite = br.ReadInt32();
                    // A stored negative step is turned positive, so −3 becomes 3. Math.Abs throws
                    // an OverflowException for int.MinValue, and that exception lands in the
                    // read-failure warning.
                    CL3DGlobals.Schrittweite = Math.Abs(CL3DGlobals.Schrittweite);
                    // The builder is cleared before the insert, so loading the file again replaces
                    // the old name instead of adding to it.
                    CL3DGlobals.RRDateiname.Clear();
                    CL3DGlobals.RRDateiname.Insert(0, br.ReadString());
                    CL3DGlobals.RRIndex = br.ReadInt32();

                    CL3DGlobals.Ebenen_Darstellung = br.ReadInt32();
                    CL3DGlobals.nur_Konturen = br.ReadBoolean();
                    CL3DGlobals.Ebenen_Mindestzeit = br.ReadInt32();
                    CL3DGlobals.Ebenen_Schrittweite = br.ReadInt32();

                    CL3DGlobals.Gestalten = br.ReadBoolean();
                    CL3DGlobals.ausRRListe = br.ReadBoolean();
                    CL3DGlobals.Schrw_Leben = br.ReadInt32();
                    CL3DGlobals.Schrw_Neue = br.ReadInt32();
                    CL3DGlobals.Schrw_Zufall = br.ReadBoolean();

                    CL3DGlobals.Gen_Wechsel = br.ReadInt32();
                    CL3DGlobals.Gen_Ende = br.ReadInt32();
                    CL3DGlobals.Gen0_Nachfrage = br.ReadBoolean();

                    // This section is present in the file only when Gestalten was true at save
                    // time. The writer checks the same flag, so the block length changes with it,
                    // and the padding to 2800 evens that out.
                    if (CL3DGlobals.Gestalten)
                    {

                        // The generation file name is derived from the design-sequence path
                        // without its extension. For "a\b\run.gen" it is "run".
                        CL3DGlobals.Gestaltungsablauf_Dateiname.Insert(0, br.ReadString());
                        CL3DGlobals.Gen_Dateiname.Insert(0,
                                          Path.GetFileNameWithoutExtension(CL3DGlobals.Gestaltungsablauf_Dateiname.ToString())
                                                                                                                       );

                        CL3DGlobals.Gen0_RRLeben = br.ReadInt32();
                        CL3DGlobals.Gen0_RRNeue = br.ReadInt32();
                        CL3DGlobals.Gen_0_RR.Remove(0, CL3DGlobals.Gen_0_RR.Length);
                        CL3DGlobals.Gen_0_RR.Insert(0, br.ReadString());

                        int anz = 0;
                        // Reads X/Y/Z triples until an X of −1 has been stored or 100 triples have
                        // been read. The −1 sentinel triple is kept in the array. Example: two
                        // cells and then the sentinel gives three triples and anz = 3. Gen_0_Koord
                        // needs room for at least 100 entries.
                        do
                        {
                            CL3DGlobals.Gen_0_Koord[anz].X = br.ReadInt32();
                            CL3DGlobals.Gen_0_Koord[anz].Y = br.ReadInt32();
                            CL3DGlobals.Gen_0_Koord[anz].Z = br.ReadInt32();

                            anz++;
                        }
                        while ((CL3DGlobals.Gen_0_Koord[anz - 1].X != -1) && (anz < 100));

                        // Sets the engine's marker for a freshly loaded design. The
                        // generation-zero menu entries set it back to 0.
                        CLife3D.Gestalten_Neu = 0xff;
                    }

                    CL3DGlobals.Farbmodus = br.ReadInt32();
                    CL3DGlobals.Farbwechsel = br.ReadInt32();
                    CL3DGlobals.Farbanzahl = br.ReadInt32();
                    CL3DGlobals.Farbmischung = br.ReadInt32();

                    CL3DGlobals.bunte_Generationen = br.ReadBoolean();
                    CL3DGlobals.eine_Grundfarbe = br.ReadBoolean();
                    CL3DGlobals.Grundfarben_fortlaufend = br.ReadBoolean();
                    CL3DGlobals.WindowsFarbendialog = br.ReadBoolean();
                    CL3DGlobals.Grundfarbenzuwachs = br.ReadInt32();

                    CL3DGlobals.Farbschrw_rot = br.ReadInt32();
                    CL3DGlobals.Farbschrw_gruen = br.ReadInt32();
                    CL3DGlobals.Farbschrw_blau = br.ReadInt32();

                    // 259 palette colours are stored as packed ARGB integers. FromArgb(int)
                    // restores the alpha channel as well.
                    for (int anz = 0; anz < 259; anz++)
                    {
                        CL3DGlobals.ZPalAnwender[anz] = Color.FromArgb(br.ReadInt32());
                    }

                    CL3DGlobals.Pal_Dateiname.Insert(0, br.ReadString());
                    // A name one character long or shorter counts as empty and is cleared.
                    if (CL3DGlobals.Pal_Dateiname.Length <= 1)
                        CL3DGlobals.Pal_Dateiname.Remove(0, CL3DGlobals.Pal_Dateiname.Length);

                    // The title is the full palette path with the program folder text removed.
                    // With folder "C:\P" and name "C:\P\pal\a.pal" the title is "\pal\a.pal".
                    CL3DGlobals.Pal_Dateititel.Insert(0, CL3DGlobals.Pal_Dateiname.ToString());
                    CL3DGlobals.Pal_Dateititel.Replace(CL3DGlobals.ProgOrdnerpfad, "");

                    CL3DGlobals.Raumgrafik = br.ReadInt32();
                    CL3DGlobals.Raumgrafik_Farbwechsel = br.ReadBoolean();

                    CL3DGlobals.Umgebungslichtwert = br.ReadInt32();
                    CL3DGlobals.Lichtsensor_aktiv = br.ReadBoolean();
                    CL3DGlobals.Suchen_Farbtiefe = br.ReadInt32();
                    CL3DGlobals.Suchen_Speichern = br.ReadBoolean();

                    CL3DGlobals.Klanggrafik = br.ReadBoolean();
                    CL3DGlobals.Leerfeldpunkt = br.ReadBoolean();
                    CL3DGlobals.Sound_Bewegung = br.ReadBoolean();

                    // The sound kind is stored as a flag only. A saved DS_Art of 3 is written as
                    // true and comes back as 1, so the specific value is not kept.
                    CL3DGlobals.DS_Art = br.ReadBoolean() ? 1 : 0;
                    CL3DGlobals.ClKlangmodus = br.ReadInt32();
                    // Each sound setting that follows is range-checked, and a value out of range
                    // falls back to its own default: mode 1..6 else 1, empty-field position 1..5
                    // else 1, depth 0..99 else 1, pulse 0..20000 else 100, sound mask 0..0xffffff
                    // else 1, theme 1..4 else 1.
                    if (CL3DGlobals.ClKlangmodus < 1 || CL3DGlobals.ClKlangmodus > 6)
                    {
                        CL3DGlobals.ClKlangmodus = 1;
                    }
                    CL3DGlobals.Musterausgabe = br.ReadBoolean();

                    CL3DGlobals.ClLeerfeldpos = br.ReadInt32();
                    if (CL3DGlobals.ClLeerfeldpos < 1 || CL3DGlobals.ClLeerfeldpos > 5)
                    {
                        CL3DGlobals.ClLeerfeldpos = 1;
                    }
                    CL3DGlobals.ClKlangtiefe = br.ReadInt32();
                    if (CL3DGlobals.ClKlangtiefe < 0 || CL3DGlobals.ClKlangtiefe > 99)
                    {
                        CL3DGlobals.ClKlangtiefe = 1;
                    }
                    CL3DGlobals.ClKlangtakt = br.ReadInt32();
                    if (CL3DGlobals.ClKlangtakt < 0 || CL3DGlobals.ClKlangtakt > 20000)
                    {
                        CL3DGlobals.ClKlangtakt = 100;
                    }
                    CL3DGlobals.ClSounds = br.ReadInt32();
                    if (CL3DGlobals.ClSounds < 0 || CL3DGlobals.ClSounds > 0xffffff)
                    {
                        CL3DGlobals.ClSounds = 1;
                    }
                    CL3DGlobals.ClKlangthema = br.ReadInt32();
                    if (CL3DGlobals.ClKlangthema < 1 || CL3DGlobals.ClKlangthema > 4)
                    {
                        CL3DGlobals.ClKlangthema = 1;
                    }

                    // A sound file name of one character or less is cleared, using the same rule
                    // as the palette name.
                    CL3DGlobals.Klang_Dateiname.Insert(0, br.ReadString());
                    if (CL3DGlobals.Klang_Dateiname.Length <= 1)  // ist noch leer
                        CL3DGlobals.Klang_Dateiname.Remove(0, CL3DGlobals.Klang_Dateiname.Length);

                    // Reads exactly 24 volume values.
                    int i = 0;
                    do
                    {
                        CL3DGlobals.ClSoundsLautstaerke[i] = br.ReadInt32();
                        // Volumes must lie between −1000000 and 0. For example 5 becomes 0,
                        // −2000000 becomes 0, and −500 is kept.
                        if (CL3DGlobals.ClSoundsLautstaerke[i] > 0 || CL3DGlobals.ClSoundsLautstaerke[i] < -1000000)
                        {
                            CL3DGlobals.ClSoundsLautstaerke[i] = 0;
                        }
                        i++;
                    } while (i < 24);

                    CL3DGlobals.ausGenOrdner = br.ReadBoolean();
                    CL3DGlobals.Suchen_GenDatei_Speichern = br.ReadBoolean();

                    // Skips the padding byte by byte up to absolute stream position 2800, so the
                    // next data in the file starts at the same place whatever the block length. If
                    // the position is already past 2800, nothing is skipped.
                    while (fs.Position < 2800)
                    {
                        br.ReadBoolean();
                    }

                    // Runs only after a complete, successful read. A read that fails jumps to the
                    // catch and never reaches this line.
                    CL3DProcs.Programm_Init_Kontrolle();
                }
                else if (Aktion == 2)
                {

                    // binäre Datei zum Schreiben im Hardwareprozessorcode erzeugen:

                    bw = new BinaryWriter(fs);

                    // The field order here must match the reading branch exactly.
                    bw.Write(CL3DGlobals.Grafikmodus);
                    bw.Write(CL3DGlobals.PalettenListenIndex);
                    bw.Write(CL3DGlobals.ZPGrkleiner1);
                    bw.Write(CL3DGlobals.Dezimaler_Z_d);
                    bw.Write(CL3DGlobals.Mindestzeit);

                    // A step of zero is changed to 1 in memory as well as in the file, so the next
                    // read never returns 0.
                    if (CL3DGlobals.Schrittweite == 0)
                        CL3DGlobals.Schrittweite = 1;
                    bw.Write(CL3DGlobals.Schrittweite);
                    bw.Write(CL3DGlobals.RRDateiname.ToString());
                    bw.Write(CL3DGlobals.RRIndex);

                    bw.Write(CL3DGlobals.Ebenen_Darstellung);
                    bw.Write(CL3DGlobals.nur_Konturen);
                    bw.Write(CL3DGlobals.Ebenen_Mindestzeit);
                    bw.Write(CL3DGlobals.Ebenen_Schrittweite);

                    bw.Write(CL3DGlobals.Gestalten);
                    bw.Write(CL3DGlobals.ausRRListe);
                    bw.Write(CL3DGlobals.Schrw_Leben);
                    bw.Write(CL3DGlobals.Schrw_Neue);
                    bw.Write(CL3DGlobals.Schrw_Zufall);

                    bw.Write(CL3DGlobals.Gen_Wechsel);
                    bw.Write(CL3DGlobals.Gen_Ende);
                    bw.Write(CL3DGlobals.Gen0_Nachfrage);

                    // Writes the design block only when Gestalten is set, which matches the
                    // condition the reader uses.
                    if (CL3DGlobals.Gestalten)
                    {

                        bw.Write(CL3DGlobals.Gestaltungsablauf_Dateiname.ToString());
                        bw.Write(CL3DGlobals.Gen0_RRLeben);
                        bw.Write(CL3DGlobals.Gen0_RRNeue);
                        bw.Write(CL3DGlobals.Gen_0_RR.ToString());

                        // Writes triples up to and including the −1 sentinel, stopping after at
                        // most 100, the same way the reader consumes them.
                        int anz = 0;
                        do
                        {
                            bw.Write(CL3DGlobals.Gen_0_Koord[anz].X);
                            bw.Write(CL3DGlobals.Gen_0_Koord[anz].Y);
                            bw.Write(CL3DGlobals.Gen_0_Koord[anz].Z);

                            anz++;
                        }
                        while ((CL3DGlobals.Gen_0_Koord[anz - 1].X != -1) && (anz < 100));
                    }

                    bw.Write(CL3DGlobals.Farbmodus);
                    bw.Write(CL3DGlobals.Farbwechsel);
                    bw.Write(CL3DGlobals.Farbanzahl);
                    bw.Write(CL3DGlobals.Farbmischung);

                    bw.Write(CL3DGlobals.bunte_Generationen);
                    bw.Write(CL3DGlobals.eine_Grundfarbe);
                    bw.Write(CL3DGlobals.Grundfarben_fortlaufend);
                    bw.Write(CL3DGlobals.WindowsFarbendialog);
                    bw.Write(CL3DGlobals.Grundfarbenzuwachs);

                    bw.Write(CL3DGlobals.Farbschrw_rot);
                    bw.Write(CL3DGlobals.Farbschrw_gruen);
                    bw.Write(CL3DGlobals.Farbschrw_blau);

                    // All 259 palette entries are written as ARGB integers, including alpha.
                    for (int anz = 0; anz < 259; anz++)
                    {
                        bw.Write(CL3DGlobals.ZPalAnwender[anz].ToArgb());
                    }

                    bw.Write(CL3DGlobals.Pal_Dateiname.ToString());

                    bw.Write(CL3DGlobals.Raumgrafik);
                    bw.Write(CL3DGlobals.Raumgrafik_Farbwechsel);

                    bw.Write(CL3DGlobals.Umgebungslichtwert);
                    bw.Write(CL3DGlobals.Lichtsensor_aktiv);
                    bw.Write(CL3DGlobals.Suchen_Farbtiefe);
                    bw.Write(CL3DGlobals.Suchen_Speichern);

                    bw.Write(CL3DGlobals.Klanggrafik);
                    bw.Write(CL3DGlobals.Leerfeldpunkt);
                    bw.Write(CL3DGlobals.Sound_Bewegung);

                    // Any nonzero sound kind is saved as true. The reader turns true back into 1.
                    if (CL3DGlobals.DS_Art != 0)
                    {
                        bw.Write(true);
                    }
                    else
                    {
                        bw.Write(false);
                    }
                    bw.Write(CL3DGlobals.ClKlangmodus);
                    bw.Write(CL3DGlobals.Musterausgabe);

                    bw.Write(CL3DGlobals.ClLeerfeldpos);
                    bw.Write(CL3DGlobals.ClKlangtiefe);
                    bw.Write(CL3DGlobals.ClKlangtakt);
                    bw.Write(CL3DGlobals.ClSounds);
                    bw.Write(CL3DGlobals.ClKlangthema);

                    bw.Write(CL3DGlobals.Klang_Dateiname.ToString());
                    int i = 0;
                    do
                    {
                        bw.Write(CL3DGlobals.ClSoundsLautstaerke[i]);
                        i++;
                    } while (i < 24);

                    bw.Write(CL3DGlobals.ausGenOrdner);
                    bw.Write(CL3DGlobals.Suchen_GenDatei_Speichern);

                    // Each false written adds one byte, padding the block up to absolute position
                    // 2800. When appending to a file that is already 2800 bytes or longer, no
                    // padding is written.
                    while (fs.Position < 2800)
                    {
                        bw.Write(false);
                    }
                }
            }
            catch
            {
                // The warning text comes from the framework's message table, row User_Language −
                // 1, with column 2 for a read error and column 3 for a write error. User_Language
                // must therefore be at least 1 here.
                if (Aktion == 1)
                {
                    MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 2],
                                                               BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 0],
                                                               MessageBoxButtons.OK,
                                                               MessageBoxIcon.Warning,
                                                               MessageBoxDefaultButton.Button1);
                }
                else if (Aktion == 2)
                {
                    MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 3],
                                                               BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 0],
                                                               MessageBoxButtons.OK,
                                                               MessageBoxIcon.Warning,
                                                               MessageBoxDefaultButton.Button1);
                }
                // On failure the caller still gets the resolved path back.
                return FileName;
            }
            finally
            {
                // Runs after the catch's return as well. Closing the reader or writer also closes
                // the underlying FileStream.
                if (Aktion == 1)
                {
                    br.Close();
                }
                else if (Aktion == 2)
                {
                    bw.Close();
                }
            }
            return FileName;
        }


        /// <summary>
        /// Uses text column 3 for TESTVERSION and column 0 otherwise, then puts the program number
        /// in front. With ProgrammNr 2 and text "X" the title becomes "2. X".
        /// </summary>
        protected override void Titeltext()
        {
            string titel;
            if (BGlobals.TESTVERSION)
            {
                titel = CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 3];
            }
            else
            {
                titel = CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0];
            }
            titel = BGlobals.ProgrammNr.ToString() + ". " + titel;
            Text = titel;
        }


        /// <summary>
        /// Calls into the engine only after OnLoad has set Prog_Init. Any exception is logged
        /// through Ausnahmeprotokollierung and does not propagate.
        /// </summary>
        protected override void Programm()
        {
            try
            {
                // Prog_Init is set at the very end of OnLoad, so the engine never runs before the
                // status bar and layout have been built.
                if (CL3DGlobals.Prog_Init)
                {
                    CLife3D.CLife3D();
                }
            }
            catch (Exception e)
            {
                Ausnahmeprotokollierung(e, true);
            }
        }


        private delegate void ErzeugeFormMenuesDelegate(ref System.Windows.Forms.MenuStrip BasisHauptMenue,
                                                        ref System.Windows.Forms.ContextMenuStrip BasisKontextMenue,
                                                        int User_Language);
        /// <summary>
        /// Adds the program's own menu entries to the main menu and reapplies language-dependent
        /// state. A call from a non-UI thread is posted to the UI thread and returns at once, and
        /// because the arguments travel in an object array, ref reassignments made by that posted
        /// call do not reach the caller.
        /// </summary>
        public override void ErzeugeFormMenues(ref System.Windows.Forms.MenuStrip BasisHauptMenue,
                                               ref System.Windows.Forms.ContextMenuStrip BasisKontextMenue,
                                               int User_Language)
        {
            try
            {
                if (InvokeRequired)
                {
                    ErzeugeFormMenuesDelegate d = new ErzeugeFormMenuesDelegate(ErzeugeFormMenues);
                    BeginInvoke(d, new object[] { BasisHauptMenue, BasisKontextMenue, User_Language });
                    return;
                }

                base.ErzeugeFormMenues(ref BasisHauptMenue, ref BasisKontextMenue, User_Language);

                // Turns the language number into a table row. Values 1 and up drop by one, and 0
                // stays 0, so languages 0 and 1 both use row 0.
                int i = User_Language;

                if (User_Language >= 1)
                    i--;

                // The "&" makes the first letter of the menu title its keyboard mnemonic.
                BGlobals.HauptMenueItems[0].Text = "&" + CLIFE3D_TEXTE.ProjektTexte[i, 5];


                EventHandler OnClickEventHandler = new EventHandler(ProgrammMenueOnClick);
                EventHandler OnSelectEventHandler = new EventHandler(ProgrammMenueOnSelect);

                // Creates one item per column of the menu text table.
                ToolStripMenuItem[] ProgrammMenueItems = new ToolStripMenuItem[CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte.GetLength(1)];
                for (int anz = 0; anz < CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte.GetLength(1); anz++)
                {
                    ProgrammMenueItems[anz] = new ToolStripMenuItem(CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte[i, anz, 0],
                                                                    null,
                                                                    OnClickEventHandler);
                    ProgrammMenueItems[anz].MouseHover += OnSelectEventHandler;
                    // The ImageIndex continues after the base program items. The click and hover
                    // handlers use it to tell base items (index below the base count) from these.
                    // For example, with 2 base items the third item here gets index 4, and the
                    // hover text is read from table column 2.
                    ProgrammMenueItems[anz].ImageIndex = BGlobals.ProgrammMenueItems.GetLength(0) + anz;
                }

                // Assigns F2, F4, F5, Ctrl+A and Ctrl+D to the first five items, so the table must
                // have at least five columns.
                ProgrammMenueItems[0].ShortcutKeys = Keys.F2;
                ProgrammMenueItems[1].ShortcutKeys = Keys.F4;
                ProgrammMenueItems[2].ShortcutKeys = Keys.F5;

                ProgrammMenueItems[3].ShortcutKeys = Keys.A | Keys.Control;
                ProgrammMenueItems[4].ShortcutKeys = Keys.D | Keys.Control;

                CL3DGlobals.ProgrammMenueItems = ProgrammMenueItems;

                // The separators are inserted after AddRange. The index 8 already counts the
                // separator placed at 5, and both indexes count every item in the dropdown, base
                // items included.
                BGlobals.HauptMenueItems[0].DropDownItems.AddRange(ProgrammMenueItems);

                BGlobals.HauptMenueItems[0].DropDownItems.Insert(5, new ToolStripSeparator());

                BGlobals.HauptMenueItems[0].DropDownItems.Insert(8, new ToolStripSeparator());


                if (!BGlobals.Pause)
                {
                    CL3DGlobals.GenNull = CL3DGlobals.GenNull; // richtigstellen
                    CL3DGlobals.AktGen = CL3DGlobals.AktGen;
                    CL3DGlobals.DS_Art = CL3DGlobals.DS_Art;

                    // The cross cursor shows that the panel is in a mode where clicks edit cells.
                    if (CL3DGlobals.GenNull || CL3DGlobals.AktGen)
                    {
                        BGlobals.FormPanel.Cursor = System.Windows.Forms.Cursors.Cross;
                    }
                }
                // Rebuilds the status bar text from the engine's current state, so it matches the
                // new language.
                CL3DProcs.StatusBarText(0xffff,
                                        CL3DGlobals.Aktion,
                                        CL3DGlobals.konstant,
                                        CL3DGlobals.alternierend,
                                        CL3DGlobals.ausgestorben,
                                        CL3DGlobals.Generation,
                                        CLife3D.AusgabeEbene,
                                        CL3DGlobals.ZellenAnz,
                                        CL3DGlobals.MausZellenPos,
                                        CLife3D.Gestalten_Neu);

                // Sets the base main menu as the form's MainMenuStrip only when the framework
                // shows that menu.
                if (BGlobals.BasisHauptMenueAnzeige)
                {
                    MainMenuStrip = BasisHauptMenue;
                }

                // Only dialogs owned by this form rerun their load handler, so their captions
                // follow the new language. Dialogs owned by another window are not touched.
                if (CL3DGlobals.Darstellung_Dlg != null)
                {
                    if (CL3DGlobals.Darstellung_Dlg.Owner == (Form)this)
                    {
                        CL3DGlobals.Darstellung_Dlg.LoadHandler(null, EventArgs.Empty);
                    }
                }

                if (CL3DGlobals.Ablauf_Dlg != null)
                {
                    if (CL3DGlobals.Ablauf_Dlg.Owner == (Form)this)
                    {
                        CL3DGlobals.Ablauf_Dlg.LoadHandler(null, EventArgs.Empty);
                    }
                }
            }
            catch (Exception e)
            {
                Ausnahmeprotokollierung(e, true);
            }
        }


        /// <summary>
        /// Builds the context menu from the same text table, leaving out its last column.
        /// ImageIndex continues after the base context items.
        /// </summary>
        public override void ErzeugeKontextMenue(ref System.Windows.Forms.ContextMenuStrip BasisKontextMenue,
                                                 int User_Language)
        {
            try
            {
                base.ErzeugeKontextMenue(ref BasisKontextMenue, User_Language);


                int i = User_Language;

                if (User_Language >= 1)
                    i--;


                EventHandler OnClickEventHandler = new EventHandler(KontextMenueOnClick);
                EventHandler OnSelectEventHandler = new EventHandler(KontextMenueOnSelect);

                // One item fewer than the main menu, so the last program entry has no context-menu
                // counterpart.
                int ItemsAnz = CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte.GetLength(1) - 1;
                ToolStripMenuItem[] KontextMenueItems = new ToolStripMenuItem[ItemsAnz];
                for (int anz = 0; anz < ItemsAnz; anz++)
                {
                    KontextMenueItems[anz] = new ToolStripMenuItem(CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte[i, anz, 0],
                                                                   null,
                                                                   OnClickEventHandler);
                    KontextMenueItems[anz].MouseHover += OnSelectEventHandler;
                    KontextMenueItems[anz].ImageIndex = BGlobals.KontextMenueItems.GetLength(0) + anz;
                }

                CL3DGlobals.KontextMenueItems = KontextMenueItems;

                // The items are added to BGlobals.BasisKontextMenue, while the separators go into
                // the menu passed by reference.
                BGlobals.BasisKontextMenue.Items.AddRange(KontextMenueItems);

                // Separators are inserted at 1, 5, 9 and 12 in this order, and each index already
                // counts the separators inserted before it.
                BasisKontextMenue.Items.Insert(1, new ToolStripSeparator());

                BasisKontextMenue.Items.Insert(5, new ToolStripSeparator());

                BasisKontextMenue.Items.Insert(9, new ToolStripSeparator());

                BasisKontextMenue.Items.Insert(12, new ToolStripSeparator());
            }
            catch (Exception e)
            {
                Ausnahmeprotokollierung(e, true);
            }
        }


        /// <summary>
        /// Sets up everything the run loop needs, and the step order matters. The base load comes
        /// first, then the timer, cursor and icon, then Aufbauen, and Prog_Init is set last. If
        /// anything throws on the way, Prog_Init stays false and Programm does nothing.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);

                // A 100 ms interval gives about ten dialog refreshes per second.
                CLife3DTimer = new System.Windows.Forms.Timer();
                CLife3DTimer.Interval = 100;
                CLife3DTimer.Tick += new EventHandler(CLife3DTimer_Proc);
                CLife3DTimer.Start();

                // The arrow cursor shows that clicks do not edit cells while the program is paused
                // or in design mode. In every other case the cross cursor is used.
                if (BGlobals.Pause || CL3DGlobals.Gestalten)
                {
                    BGlobals.FormPanel.Cursor = System.Windows.Forms.Cursors.Arrow;
                }
                else
                {
                    BGlobals.FormPanel.Cursor = System.Windows.Forms.Cursors.Cross;
                }

                System.ComponentModel.ComponentResourceManager resources =
                                  new System.ComponentModel.ComponentResourceManager(typeof(COLOR_3D_LIFE));
                // Resolves to null when the resource is missing or is not an Icon.
                Icon = resources.GetObject("Achteckball") as Icon;

                CL3DProcs.Aufbauen();

                CL3DGlobals.Prog_Init = true;
            }
            catch (Exception e2)
            {
                Ausnahmeprotokollierung(e2, true);
            }
        }


        // Methode für Unterbrechung:
        // (... wird von System.Windows.Forms.Timer aufgerufen)

        private void CLife3DTimer_Proc(object obj, EventArgs ea)
        {
            // Copies engine values into the open dialogs on each timer tick. The tick runs on the
            // UI thread, so the labels can be set directly, and a dialog owned by another window
            // is skipped.
            if (CL3DGlobals.Ablauf_Dlg != null)
            {
                if (CL3DGlobals.Ablauf_Dlg.Owner == CL3DGlobals.Color3DLIFE)
                {
                    // Counts the palette colours that have appeared and shows that count as a
                    // percentage of Farbanzahl, using integer division. For example, 37 of 256
                    // gives 3700 / 256 = 14 %. Farbanzahl must not be zero here.
                    int anz = 0;
                    foreach (bool b in CLife3D.Palettenfarben)
                    {
                        if (b)
                            anz++;
                    }
                    anz = (anz * 100) / CL3DGlobals.Farbanzahl;

                    CL3DGlobals.Ablauf_Dlg.Farbtiefe_Suchen_Label.Text = anz.ToString() + "%";
                }
            }

            if (CL3DGlobals.Ablauf_Dlg != null)
            {
                if (CL3DGlobals.Ablauf_Dlg.Owner == CL3DGlobals.Color3DLIFE)
                {
                    // The label changes only when the engine has raised the flag. Clearing the
                    // flag afterwards means an unchanged value is not written again on the next
                    // tick.
                    if (CLife3D.Neuer_Klangtakt)
                    {
                        CL3DGlobals.Ablauf_Dlg.Zellen_s_Ausgabelabel.Text = CLife3D.Klangtakt.ToString();
                        CLife3D.Neuer_Klangtakt = false;
                    }
                }
            }

            if (CL3DGlobals.Darstellung_Dlg != null)
            {
                if (CL3DGlobals.Darstellung_Dlg.Owner == CL3DGlobals.Color3DLIFE)
                {
                    // Same handshake as above for the sound and listener coordinates: the six
                    // labels are written once for each time Neue_Positionen is raised.
                    if (CLife3D.Neue_Positionen)
                    {
                        CL3DGlobals.Darstellung_Dlg.Sounds_X_Label.Text = CLife3D.SoundPos.X.ToString();
                        CL3DGlobals.Darstellung_Dlg.Sounds_Y_Label.Text = CLife3D.SoundPos.Y.ToString();
                        CL3DGlobals.Darstellung_Dlg.Sounds_Z_Label.Text = CLife3D.SoundPos.Z.ToString();
                        CL3DGlobals.Darstellung_Dlg.Zuhörer_X_Label.Text = CLife3D.ZuhoererPos.X.ToString();
                        CL3DGlobals.Darstellung_Dlg.Zuhörer_Y_Label.Text = CLife3D.ZuhoererPos.Y.ToString();
                        CL3DGlobals.Darstellung_Dlg.Zuhörer_Z_Label.Text = CLife3D.ZuhoererPos.Z.ToString();

                        CLife3D.Neue_Positionen = false;
                    }
                }
            }
        }


        /// <summary>
        /// The whole handler runs between ThreadSynchroStart and ThreadSynchroEnd, and the finally
        /// block makes sure the end call happens even after an exception.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            try
            {
                ThreadSynchroStart();

                // With SymbolSize set, the title is refreshed before the base resize. Otherwise
                // the program status bar is rebuilt after it.
                if (BGlobals.SymbolSize)
                {
                    Titeltext();
                }

                base.OnResize(e);

                if (!BGlobals.SymbolSize)
                {
                    CL3DProcs.ErzeugeCLife3DStatusBar(ref CL3DGlobals.CLife3D_StBar);
                }

                // Resizing stops a running blink display: the timer is switched off, unhooked and
                // disposed, and the program is paused.
                if (CL3DGlobals.Blinker) // Abbruch der Darstellung
                {
                    CL3DGlobals.BlinkerTimer.Enabled = false;
                    // Removing a new delegate instance works because delegates that share the same
                    // target and method compare equal.
                    CL3DGlobals.BlinkerTimer.Elapsed -= new ElapsedEventHandler(BlinkerTimerHandler);
                    CL3DGlobals.BlinkerTimer.Dispose();

                    CL3DGlobals.Blinker = false;
                    BGlobals.Pause = true;
                }
            }
            catch (Exception e2)
            {
                Ausnahmeprotokollierung(e2, true);
            }
            finally
            {
                ThreadSynchroEnde();

            }
        }


        /// <summary>
        /// After a panel resize, this recomputes the half-width anchor and requests a full graphics
        /// re-init and redraw. Neither happens in multimedia mode or when SymbolSize is set.
        /// </summary>
        protected override void PanelOnResize(object panel, EventArgs e)
        {
            try
            {
                ThreadSynchroStart();

                base.PanelOnResize(panel, e);

                if (!BGlobals.Multimedia_Anzeige && !BGlobals.SymbolSize)
                {
                    // A negative cell size takes half the width plus one.
                    if (CL3DGlobals.ZPGr < 0)
                    {
                        CL3DGlobals.ClHalbe2 = (BGlobals.GDIPlusClientSize.Width / 2) + 1; // wegen gerade
                    }
                    else
                    {
                        // Rounds half the width down to a multiple of the cell size and then adds
                        // one more cell. Width 321 with ZPGr 4 gives 160 − 0 + 4 = 164, and width
                        // 330 gives 165 − 1 + 4 = 168. ZPGr must not be zero here.
                        CL3DGlobals.ClHalbe2 = (BGlobals.GDIPlusClientSize.Width / 2) -
                                  ((BGlobals.GDIPlusClientSize.Width / 2) % CL3DGlobals.ZPGr) + CL3DGlobals.ZPGr;
                    }

                    // Marks the graphics and the sound-graphics as needing initialisation and
                    // forces one output pass.
                    CL3DGlobals.Gr_Init = 0xffff;

                    CL3DGlobals.ClGrafikklangInit = 1;

                    CL3DGlobals.Ausgabezwang = true;
                }
            }
            catch (Exception e2)
            {
                Ausnahmeprotokollierung(e2, true);
            }
            finally
            {
                ThreadSynchroEnde();
            }
        }


        // Methode für Unterbrechung:
        // (... wird von System.Timers.Timer aufgerufen)

        private delegate void BlinkerTimerDelegate(object obj, ElapsedEventArgs eea);
        /// <summary>
        /// Each timer tick plays one exclamation sound and counts Tonsignal down, so a value of 3
        /// gives three sounds on the next three ticks and then silence.
        /// </summary>
        public void BlinkerTimerHandler(object sender, ElapsedEventArgs e)
        {

            try
            {
                // Elapsed is raised on a thread-pool thread, so the call is posted to the UI
                // thread and this invocation returns right away.
                if (InvokeRequired)
                {
                    // Wir befinden uns in einem Thread, der Formularsteuerelemente nicht verwalten kann.
                    // Delegierte verwenden!
                    BlinkerTimerDelegate d = new BlinkerTimerDelegate(BlinkerTimerHandler);
                    BeginInvoke(d, new object[] { sender, e });
                    return;
                }

                if (CL3DGlobals.Tonsignal > 0)
                {
                    SystemSounds.Exclamation.Play();

                    CL3DGlobals.Tonsignal--;
                }
            }
            catch (Exception e2)
            {
                Ausnahmeprotokollierung(e2, true);
            }
        }


        /// <summary>
        /// Repaints the panel from the cached bitmap. Multimedia mode is handed to the base class.
        /// </summary>
        protected override void PanelOnPaint(object panel, PaintEventArgs pea)
        {
            if (BGlobals.Multimedia_Anzeige)
            {
                base.PanelOnPaint(panel, pea);
                return;
            }

            // In the run and generation-zero modes nothing is copied. Only a new output pass is
            // requested.
            if (CL3DGlobals.AktGen || CL3DGlobals.GenNull)
            {
                CL3DGlobals.Ausgabezwang = true; // wg evtl. Sounds
                return;
            }

            // The bitmap copy happens under the thread lock so it does not overlap with drawing
            // into the bitmap.
            if (!BGlobals.SymbolSize)
            {
                ThreadSynchroStart();
                if (BGlobals.BasisBitmap != null)
                {
                    BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, 0, 0);
                }
                else
                {
                    BGlobals.BasisBitmap = null;
                }
                ThreadSynchroEnde();
            }
        }


        /// <summary>
        /// Scrolls the view with the mouse wheel, or, in the run and generation-zero modes, changes
        /// the displayed layer.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (BGlobals.Multimedia_Anzeige)
            {
                base.OnMouseWheel(e);
                return;
            }
            ThreadSynchroStart();
            if (!CL3DGlobals.AktGen && !CL3DGlobals.GenNull)
            {
                // A wheel event in the upper half of the client area scrolls vertically and one in
                // the lower half scrolls horizontally, each by the scrollbar's LargeChange.
                // Turning the wheel away from the user increases the position.
                if (e.Y <= BGlobals.GDIPlusClientSize.Height / 2)
                {
                    if (e.Delta >= 0)
                    {
                        CL3DGlobals.MatrAusgNp.Y += BGlobals.VSProps.LargeChange;
                    }
                    else
                    {
                        CL3DGlobals.MatrAusgNp.Y -= BGlobals.VSProps.LargeChange;
                    }
                }
                else
                {
                    if (e.Delta >= 0)
                    {
                        CL3DGlobals.MatrAusgNp.X += BGlobals.HSProps.LargeChange;
                    }
                    else
                    {
                        CL3DGlobals.MatrAusgNp.X -= BGlobals.HSProps.LargeChange;
                    }
                }

                // Clamps the position to the scrollbar range and requests a redraw only if the
                // scrollbar value actually changed.
                if (CL3DGlobals.MatrAusgNp.Y < BGlobals.VSProps.Minimum)
                    CL3DGlobals.MatrAusgNp.Y = BGlobals.VSProps.Minimum;
                if (CL3DGlobals.MatrAusgNp.Y > BGlobals.VSProps.Maximum)
                    CL3DGlobals.MatrAusgNp.Y = BGlobals.VSProps.Maximum;

                if (CL3DGlobals.MatrAusgNp.Y != BGlobals.VSProps.Value)
                {
                    BGlobals.VSProps.Value = CL3DGlobals.MatrAusgNp.Y;

                    CL3DGlobals.Ausgabezwang = true;
                }

                if (CL3DGlobals.MatrAusgNp.X < BGlobals.HSProps.Minimum)
                    CL3DGlobals.MatrAusgNp.X = BGlobals.HSProps.Minimum;
                if (CL3DGlobals.MatrAusgNp.X > BGlobals.HSProps.Maximum)
                    CL3DGlobals.MatrAusgNp.X = BGlobals.HSProps.Maximum;

                if (CL3DGlobals.MatrAusgNp.X != BGlobals.HSProps.Value)
                {
                    BGlobals.HSProps.Value = CL3DGlobals.MatrAusgNp.X;

                    CL3DGlobals.Ausgabezwang = true;
                }
            }
            else
            {
                // Moves the layer up or down by one, clamped to 3 … MatrixEbenen − 2. With
                // MatrixEbenen = 20 the range is 3 to 18.
                if (e.Delta >= 0)
                {
                    CLife3D.AusgabeEbene++;
                    CLife3D.AusgabeEbene = Math.Min(CLife3D.AusgabeEbene, CLife3D.MatrixEbenen - 2);

                    CL3DGlobals.Ausgabezwang = true;
                }
                else
                {
                    CLife3D.AusgabeEbene--;
                    CLife3D.AusgabeEbene = Math.Max(CLife3D.AusgabeEbene, 3);

                    CL3DGlobals.Ausgabezwang = true;
                }
            }

            ThreadSynchroEnde();
        }


        /// <summary>
        /// The base handler runs first, then left and right clicks go to the helper. Any other
        /// button is ignored here.
        /// </summary>
        protected override void PanelOnMouseDown(object panel, MouseEventArgs e)
        {
            base.PanelOnMouseDown(panel, e);

            if (e.Button == MouseButtons.Left)
            {
                CL3DProcs.LMausTaste(e);
            }
            else if (e.Button == MouseButtons.Right)
            {
                CL3DProcs.RMausTaste(e);
            }
        }


        /// <summary>
        /// Forwards every mouse move, including in multimedia mode, to the helper.
        /// </summary>
        protected override void PanelOnMouseMove(object panel, MouseEventArgs e)
        {
            CL3DProcs.Mausbewegung(e);
        }


        /// <summary>
        /// Passes scrollbar events to the helper, which updates MatrAusgNp and reports through an
        /// out flag whether the graphics has to change.
        /// </summary>
        protected override void PanelOnScroll(object panel, ScrollEventArgs sea)
        {
            if (BGlobals.Multimedia_Anzeige)
            {
                base.PanelOnScroll(panel, sea);
                return;
            }
            ThreadSynchroStart();
            // The flag is cleared first, so an orientation that is neither vertical nor horizontal
            // leaves it false.
            CLife3D.Rollbalken_Grafik = false;

            if (sea.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                CL3DProcs.VertRollbalken(sea, CL3DGlobals.FensterGr, ref CL3DGlobals.MatrAusgNp, out CLife3D.Rollbalken_Grafik);
            }
            else if (sea.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                CL3DProcs.HorzRollbalken(sea, CL3DGlobals.FensterGr, ref CL3DGlobals.MatrAusgNp, out CLife3D.Rollbalken_Grafik);
            }

            // A redraw is forced while running, in the editing modes or during 3D space graphics.
            // While paused it is not forced, and Pause_Aussetzen is set instead.
            if (CLife3D.Rollbalken_Grafik)
            {
                if (!BGlobals.Pause || CL3DGlobals.AktGen ||
                                         CL3DGlobals.GenNull || CLife3D.Raumgrafik_3D)
                {
                    CL3DGlobals.Ausgabezwang = true;
                }
                else
                {
                    BGlobals.Pause_Aussetzen = true; // bei Rollbalken wärend Pause
                }
            }
            ThreadSynchroEnde();
        }


        /// <summary>
        /// Handles keyboard navigation, pause, start, simulated clicks, cell size and layer
        /// selection, all under the thread lock.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (BGlobals.Multimedia_Anzeige)
            {
                base.OnKeyDown(e);
                return;
            }
            ThreadSynchroStart();

            // Cursor position in screen coordinates. It is written back after the key has been
            // handled.
            Point p = System.Windows.Forms.Cursor.Position;
            int step;
            // One arrow-key step moves the cursor by one cell, ZPGr pixels, or by 1 pixel when
            // ZPGr is negative.
            if (CL3DGlobals.ZPGr < 0)
            {
                step = 1;
            }
            else
            {
                step = CL3DGlobals.ZPGr;
            }

            switch (e.KeyCode)
            {
                case Keys.Pause:
                    BGlobals.Pause = true;
                    break;

                // Home and End jump to the start or end of each visible scrollbar.
                case Keys.Home:
                    if (BGlobals.HSProps.Visible)
                    {
                        CL3DGlobals.MatrAusgNp.X = BGlobals.HSProps.Minimum;
                    }
                    if (BGlobals.VSProps.Visible)
                    {
                        CL3DGlobals.MatrAusgNp.Y = BGlobals.VSProps.Minimum;
                    }
                    break;

                case Keys.End:
                    if (BGlobals.HSProps.Visible)
                    {
                        CL3DGlobals.MatrAusgNp.X = BGlobals.HSProps.Maximum;
                    }
                    if (BGlobals.VSProps.Visible)
                    {
                        CL3DGlobals.MatrAusgNp.Y = BGlobals.VSProps.Maximum;
                    }
                    break;

                case Keys.PageDown:
                    if (BGlobals.VSProps.Visible)
                    {
                        CL3DGlobals.MatrAusgNp.Y = Math.Min(BGlobals.VSProps.Maximum,
                                             CL3DGlobals.MatrAusgNp.Y + BGlobals.VSProps.LargeChange);
                    }
                    break;

                case Keys.PageUp:
                    if (BGlobals.VSProps.Visible)
                    {
                        CL3DGlobals.MatrAusgNp.Y = Math.Max(BGlobals.VSProps.Minimum,
                                             CL3DGlobals.MatrAusgNp.Y - BGlobals.VSProps.LargeChange);
                    }
                    break;

                // When the scrollbar is visible, an arrow key scrolls the view by one position.
                // Otherwise it moves the mouse cursor by one step.
                case Keys.Right:
                case Keys.NumPad6:
                    if (BGlobals.HSProps.Visible)
                    {
                        CL3DGlobals.MatrAusgNp.X = Math.Min(BGlobals.HSProps.Maximum,
                                             CL3DGlobals.MatrAusgNp.X + 1);
                    }
                    else
                    {
                        p.X += step;
                    }
                    break;

                case Keys.Left:
                case Keys.NumPad4:
                    if (BGlobals.HSProps.Visible)
                    {
                        CL3DGlobals.MatrAusgNp.X = Math.Max(BGlobals.HSProps.Minimum,
                                             CL3DGlobals.MatrAusgNp.X - 1);
                    }
                    else
                    {
                        p.X -= step;
                    }
                    break;

                case Keys.Down:
                case Keys.NumPad2:
                    if (BGlobals.VSProps.Visible)
                    {
                        CL3DGlobals.MatrAusgNp.Y = Math.Min(BGlobals.VSProps.Maximum,
                                             CL3DGlobals.MatrAusgNp.Y + 1);
                    }
                    else
                    {
                        p.Y += step;
                    }
                    break;

                case Keys.Up:
                case Keys.NumPad8:
                    if (BGlobals.VSProps.Visible)
                    {
                        CL3DGlobals.MatrAusgNp.Y = Math.Max(BGlobals.VSProps.Minimum,
                                             CL3DGlobals.MatrAusgNp.Y - 1);
                    }
                    else
                    {
                        p.Y -= step;
                    }
                    break;

                // Space leaves pause and clicks the first base program item. It skips the clamping
                // and the cursor update below.
                case Keys.Space:
                    BGlobals.Pause = false;
                    BGlobals.ProgrammMenueItems[0].PerformClick();
                    BGlobals.Pause_Aussetzen = true;

                    break;

                // Enter simulates a left click at the cursor. The point is converted to client
                // coordinates and shifted up by the status bar height, so it lines up with the
                // panel below the status bar.
                case Keys.Return:
                    Point p2 = PointToClient(p);
                    p2.Y -= CL3DGlobals.CLife3D_StBar.Height;
                    MouseEventArgs mea = new MouseEventArgs(MouseButtons.Left, 1, p2.X, p2.Y,0);
                    CL3DProcs.LMausTaste(mea);
                    break;

                case Keys.D0:
                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.D5:
                case Keys.D6:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:
                    // A digit key sets the cell size directly, so D5 gives 5. D0 uses the default
                    // Z_dDef instead of zero.
                    CL3DGlobals.Zellen_d = (int)e.KeyCode - (int)Keys.D0;
                    if (e.KeyCode == Keys.D0)
                    {
                        CL3DGlobals.Zellen_d = CL3DGlobals.Z_dDef;
                    }
                    // Turns off variable cell size so the chosen value stays in effect.
                    CL3DGlobals.ZPGrvar = false;
                    CL3DGlobals.Ausgabezwang = true;
                    
                    CL3DProcs.Zellen_d_Array_Index(0);
                    break;

                // A and S step the layer up or down in the editing modes, with the same limits as
                // the mouse wheel.
                case Keys.A:
                    if (CL3DGlobals.AktGen || CL3DGlobals.GenNull)
                    {
                        CLife3D.AusgabeEbene++;
                        CLife3D.AusgabeEbene = Math.Min(CLife3D.AusgabeEbene, CLife3D.MatrixEbenen - 2);

                        CL3DGlobals.Ausgabezwang = true;
                    }
                    break;

                case Keys.S:
                    if (CL3DGlobals.AktGen || CL3DGlobals.GenNull)
                    {
                        CLife3D.AusgabeEbene--;
                        CLife3D.AusgabeEbene = Math.Max(CLife3D.AusgabeEbene, 3);

                        CL3DGlobals.Ausgabezwang = true;
                    }
                    break;
            }

            // Runs for every key except Space, including keys the switch does not handle. It
            // clamps both positions, syncs the scrollbars, and writes back the cursor position,
            // which may not have changed.
            if (e.KeyCode != Keys.Space)
            {
                if (CL3DGlobals.MatrAusgNp.Y < BGlobals.VSProps.Minimum)
                    CL3DGlobals.MatrAusgNp.Y = BGlobals.VSProps.Minimum;
                if (CL3DGlobals.MatrAusgNp.Y > BGlobals.VSProps.Maximum)
                    CL3DGlobals.MatrAusgNp.Y = BGlobals.VSProps.Maximum;

                if (CL3DGlobals.MatrAusgNp.Y != BGlobals.VSProps.Value)
                {
                    BGlobals.VSProps.Value = CL3DGlobals.MatrAusgNp.Y;

                    CL3DGlobals.Ausgabezwang = true;
                }

                if (CL3DGlobals.MatrAusgNp.X < BGlobals.HSProps.Minimum)
                    CL3DGlobals.MatrAusgNp.X = BGlobals.HSProps.Minimum;
                if (CL3DGlobals.MatrAusgNp.X > BGlobals.HSProps.Maximum)
                    CL3DGlobals.MatrAusgNp.X = BGlobals.HSProps.Maximum;

                if (CL3DGlobals.MatrAusgNp.X != BGlobals.HSProps.Value)
                {
                    BGlobals.HSProps.Value = CL3DGlobals.MatrAusgNp.X;

                    CL3DGlobals.Ausgabezwang = true;
                }

                System.Windows.Forms.Cursor.Position = p;
            }

            ThreadSynchroEnde();
        }


        /// <summary>
        /// Releases the status bar, the timer and all active sounds after the base close handling.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            if (CL3DGlobals.CLife3D_StBar != null)
            {
                CL3DGlobals.CLife3D_StBar.Dispose();
                CL3DGlobals.CLife3D_StBar = null;
            }

            // The Tick handler is removed before the timer is disposed, so no late tick can reach
            // the dialogs.
            if (CLife3DTimer != null)
            {
                CLife3DTimer.Stop();
                CLife3DTimer.Tick -= new EventHandler(CLife3DTimer_Proc);
                CLife3DTimer.Dispose();
                CLife3DTimer = null;
            }

            // ggf. Sounds stoppen:

            if (CL3DGlobals.DSound != null)
            {
                // Klangausgabe beenden:
                int i = 0;
                // Because this is a do-while loop, slot 0 is checked even when Klangdateien is 0.
                // Stop_Sound expects a 1-based number, so slot i is passed as i + 1.
                do
                {
                    if (CL3DGlobals.DSound.Sounds[i] != null)
                    {
                        CL3DGlobals.DSound.Stop_Sound(i + 1);

                        CL3DGlobals.DSound.Sounds[i].Dispose();
                        CL3DGlobals.DSound.Sounds[i] = null;
                    }
                    i++;
                } while (i < CL3DGlobals.DSound.Klangdateien);

                // Klangausgabe beenden, wenn MediaPlayer abgespielt wird:
                for (int i3 = 0; i3 < CL3DGlobals.DSound.Klangdateien; i3++)
                {
                    // Media-player sounds are stopped and disposed separately from the buffer
                    // sounds.
                    if (CL3DGlobals.DSound.MMSoundPlayer[i3] != null)
                    {
                        CL3DGlobals.DSound.MMSoundPlayer[i3].Stop();
                        CL3DGlobals.DSound.MMSoundPlayer[i3].Dispose();
                    }
                }
            }
        }


        /// <summary>
        /// Standard dispose pattern: the component container is released only on an explicit
        /// dispose and only when it exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// When a menu closes, the status bar text set by the hover handlers is reset. Multimedia
        /// mode is handled by the base class.
        /// </summary>
        public override void MenuCompleteHandler(object menue, EventArgs e)
        {
            if (BGlobals.Multimedia_Anzeige)
            {
                base.MenuCompleteHandler(menue, e);
                return;
            }
            CL3DProcs.StatusBarText_Init(false);
        }

        private delegate void ProgrammMenueOnClickDelegate(object obj, EventArgs ea);
        /// <summary>
        /// Runs the action chosen in the main program menu. A call from another thread is
        /// marshalled with BeginInvoke and then waited for with EndInvoke, so the caller blocks
        /// until the UI thread has run it.
        /// </summary>
        public override void ProgrammMenueOnClick(object menue, EventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    // Wir befinden uns in einem Thread, der Formularsteuerelemente nicht verwalten kann.
                    // Delegierte verwenden!
                    ProgrammMenueOnClickDelegate d =
                    new ProgrammMenueOnClickDelegate(ProgrammMenueOnClick);
                    IAsyncResult ar = BeginInvoke(d, new object[] { menue, e });
                    EndInvoke(ar);

                    return;
                }

                // In TESTVERSION the restricted settings are reapplied before every action:
                // several features are turned off, the layer display is capped at 4, palette
                // indexes above 8 are reset to 0, and the sound theme is set to 1.
                if (BGlobals.TESTVERSION)
                {
                    CL3DGlobals.Dezimaler_Z_d = false;
                    CL3DGlobals.Gestalten = false;
                    CL3DGlobals.WindowsFarbendialog = false;
                    CL3DGlobals.Farbmischung = (int)FARBMISCHUNG.Aus;
                    CL3DGlobals.nur_Konturen = false;
                    if (CL3DGlobals.Ebenen_Darstellung > 4)
                    {
                        CL3DGlobals.Ebenen_Darstellung = 4;
                    }
                    if (CL3DGlobals.PalettenListenIndex > 8)
                    {
                        CL3DGlobals.PalettenListenIndex = 0;
                    }
                    CL3DGlobals.ClKlangthema = 1;
                    CL3DGlobals.Klanggrafik = false;
                }

                // Null when the form is not hosted in an ALMEZO_THEATER parent, and the dialog
                // cases then use only this form's own fields.
                ALMEZO_THEATER theater = MdiParent as ALMEZO_THEATER;

                int i, anz;
                i = ((ToolStripMenuItem)menue).ImageIndex;

                anz = BGlobals.ProgrammMenueItems.Length;

                // Items below the base item count belong to the framework. After its handler runs,
                // a paused program leaves both editing modes and goes back to the arrow cursor.
                if (i < anz)
                {
                    base.ProgrammMenueOnClick(menue, e);

                    if (BGlobals.Pause)
                    {
                        CL3DGlobals.GenNull = CL3DGlobals.HzGenNull = false;
                        CL3DGlobals.AktGen = CL3DGlobals.Ende = false;
                        BGlobals.FormPanel.Cursor = System.Windows.Forms.Cursors.Arrow;
                    }
                    return;
                }


                switch (i)
                {

                    // Starts or stops a run.
                    case 1:

                        // Refuses to start when the cell size has a fractional part greater than
                        // 0.001. For example 2.5 pauses the program and shows a message, while
                        // 2.0005 is accepted.
                        if (((CL3DGlobals.Zellen_d - (int)CL3DGlobals.Zellen_d) > 0.001f))
                        {
                            BGlobals.Pause = true;

                            MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 1],
                                                                   CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
                                                                   MessageBoxButtons.OK,
                                                                   MessageBoxIcon.Asterisk,
                                                                   MessageBoxDefaultButton.Button1);
                            return;
                        }
                        // If a run or generation-zero editing is already active, this click ends
                        // it instead of starting.
                        if (CL3DGlobals.AktGen || CL3DGlobals.GenNull)
                        {
                            CL3DGlobals.GenNull = CL3DGlobals.HzGenNull = false;
                            CL3DGlobals.AktGen = CL3DGlobals.Ende = false;

                            BGlobals.FormPanel.Cursor = System.Windows.Forms.Cursors.Arrow;
                            return;
                        }
                        // Start: generation-zero editing is left, the program is unpaused, the run
                        // flag is set and a redraw is requested.
                        CL3DGlobals.GenNull = false;
                        CL3DGlobals.HzGenNull = BGlobals.Pause = false;
                        CL3DGlobals.AktGen = true;
                        CL3DGlobals.Ausgabezwang = true;

                        BGlobals.FormPanel.Cursor = System.Windows.Forms.Cursors.Cross;
                        break;

                    // Switches sound output between off (0) and the current theme, but only when
                    // the DirectSound output is available. Otherwise a question sound is played.
                    case 2:
                        if (CL3DGlobals.DSound.DS_Ausg)
                        {
                            ThreadSynchroStart();
                            if (CL3DGlobals.DS_Art == 0)
                            {
                                CL3DGlobals.DS_Art = CL3DGlobals.ClKlangthema;
                            }
                            else
                            {
                                CL3DGlobals.DS_Art = 0;
                                // Switching off also sets ClKlangausgabe on the engine.
                                CL3DGlobals.Color3DLIFE.CLife3D.ClKlangausgabe = true;
                            }
                            CL3DGlobals.Ausgabezwang = true;
                            ThreadSynchroEnde();
                            break;
                        }
                        SystemSounds.Question.Play();
                        break;

                    // Enters or leaves generation-zero editing. Both paths set Menueauswahl.
                    case 3:
                        // Leaves the mode only when it is active and the program is not paused. In
                        // every other case this click enters the mode.
                        if (CL3DGlobals.GenNull && !BGlobals.Pause)
                        {
                            CL3DGlobals.Menueauswahl = true;

                            CL3DGlobals.GenNull = CL3DGlobals.HzGenNull = false;
                            CL3DGlobals.Ende = CL3DGlobals.AktGen = false;

                            BGlobals.FormPanel.Cursor = System.Windows.Forms.Cursors.Arrow;
                            break;
                        }

                        CL3DGlobals.Menueauswahl = true;

                        CL3DGlobals.AktGen = false;
                        BGlobals.Pause = false;
                        CL3DGlobals.GenNull = true;
                        CL3DGlobals.HzGenNull = true;
                        // Clears the loaded-design marker so that editing starts from scratch.
                        CLife3D.Gestalten_Neu = 0;

                        BGlobals.FormPanel.Cursor = System.Windows.Forms.Cursors.Cross;
                        CL3DGlobals.ZPGrvar = true;
                        CL3DGlobals.Ausgabezwang = true;
                        // A layout dialog owned by this form reinitialises its graphics settings
                        // for the editing mode.
                        if (CL3DGlobals.Darstellung_Dlg != null)
                        {
                            if (CL3DGlobals.Darstellung_Dlg.Owner == (Form)this)
                            {
                                CL3DGlobals.Darstellung_Dlg.Grafik_Init(true, false);
                            }
                        }
                        break;

                    // Opens the sequence dialog. A dialog already registered with the theater
                    // parent is activated instead, so several program windows share one instance.
                    case 4:

                        if (theater != null && theater.TheaterGlobals.CL3D_Ablauf_Dialog != null)
                        {
                            theater.TheaterGlobals.CL3D_Ablauf_Dialog.Activate();
                            break;
                        }

                        if (Ablauf_Dialog == null)
                        {
                            Ablauf_Dialog = new ABLAUF_DIALOG(CL3DGlobals, BGlobals);
                            Ablauf_Dialog.Owner = (Form)this;
                            // Registering the dialog with the theater lets the next window reuse
                            // it instead of opening another.
                            if (theater != null)
                                theater.TheaterGlobals.CL3D_Ablauf_Dialog = Ablauf_Dialog;
                            Ablauf_Dialog.Show();
                        }
                        else
                        {
                            Ablauf_Dialog.Activate();
                        }
                        break;

                    // Same single-instance logic for the layout dialog.
                    case 5:

                        if (theater != null && theater.TheaterGlobals.CL3D_Darstellung_Dialog != null)
                        {
                            theater.TheaterGlobals.CL3D_Darstellung_Dialog.Activate();
                            break;
                        }

                        if (Darstellung_Dialog == null)
                        {
                            Darstellung_Dialog = new DARSTELLUNG_DIALOG(CL3DGlobals, BGlobals);
                            Darstellung_Dialog.Owner = (Form)this;
                            if (theater != null)
                                theater.TheaterGlobals.CL3D_Darstellung_Dialog = Darstellung_Dialog;
                            Darstellung_Dialog.Show();
                        }
                        else
                        {
                            Darstellung_Dialog.Activate();
                        }
                        break;

                    // Closes the program window, which runs OnClosed.
                    case 6:
                        Close();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e2)
            {
                Ausnahmeprotokollierung(e2, true);
            }
        }


        /// <summary>
        /// Shows the hover text for a program item in the first status bar panel. It reads table
        /// column 1, row ImageIndex minus the base item count. User_Language must be at least 1
        /// here.
        /// </summary>
        protected override void ProgrammMenueOnSelect(object menue, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)menue;

            int anz = BGlobals.ProgrammMenueItems.Length;

            if (menuItem.ImageIndex < anz)
            {
                base.ProgrammMenueOnSelect(menue, e);
                return;
            }

            BGlobals.StBar.Panels[0].Text = CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte[BGlobals.User_Language - 1,
                                                                                  menuItem.ImageIndex - anz,
                                                                                  1];
        }


        /// <summary>
        /// Context-menu counterpart of ProgrammMenueOnClick. It runs on the calling thread with no
        /// marshalling, and its case numbers are the context-menu ImageIndex values.
        /// </summary>
        protected override void KontextMenueOnClick(object menue, EventArgs e)
        {
            try
            {
                if (BGlobals.TESTVERSION)
                {
                    CL3DGlobals.Dezimaler_Z_d = false;
                    CL3DGlobals.Gestalten = false;
                    CL3DGlobals.WindowsFarbendialog = false;
                    CL3DGlobals.Farbmischung = (int)FARBMISCHUNG.Aus;
                    CL3DGlobals.nur_Konturen = false;
                    if (CL3DGlobals.Ebenen_Darstellung > 4)
                    {
                        CL3DGlobals.Ebenen_Darstellung = 4;
                    }
                    if (CL3DGlobals.PalettenListenIndex > 8)
                    {
                        CL3DGlobals.PalettenListenIndex = 0;
                    }
                    CL3DGlobals.ClKlangthema = 1;
                    CL3DGlobals.Klanggrafik = false;
                }

                ALMEZO_THEATER theater = MdiParent as ALMEZO_THEATER;
                int i;
                i = ((ToolStripMenuItem)menue).ImageIndex;

                // Items below the base context item count belong to the framework's handler.
                if (i < BGlobals.KontextMenueItems.Length)
                {
                    base.KontextMenueOnClick(menue, e);
                    return;
                }


                switch (i)
                {
                    // Starts or stops a run, with the same fractional cell-size check as the main
                    // menu entry.
                    case 4:
                        if (((CL3DGlobals.Zellen_d - (int)CL3DGlobals.Zellen_d) > 0.001f))
                        {
                            BGlobals.Pause = true;

                            MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 1],
                                                                   CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
                                                                   MessageBoxButtons.OK,
                                                                   MessageBoxIcon.Asterisk,
                                                                   MessageBoxDefaultButton.Button1);
                            return;
                        }
                        if (CL3DGlobals.AktGen || CL3DGlobals.GenNull)
                        {
                            CL3DGlobals.GenNull = CL3DGlobals.HzGenNull = false;
                            CL3DGlobals.AktGen = CL3DGlobals.Ende = false;

                            BGlobals.FormPanel.Cursor = System.Windows.Forms.Cursors.Arrow;
                            break;
                        }
                        CL3DGlobals.GenNull = false;
                        CL3DGlobals.HzGenNull = BGlobals.Pause = false;
                        CL3DGlobals.AktGen = true;
                        CL3DGlobals.Ausgabezwang = true;

                        BGlobals.FormPanel.Cursor = System.Windows.Forms.Cursors.Cross;
                        break;

                    // Switches sound output, the same way as the main menu entry.
                    case 5:
                        if (CL3DGlobals.DSound.DS_Ausg)
                        {
                            ThreadSynchroStart();
                            if (CL3DGlobals.DS_Art == 0)
                            {
                                CL3DGlobals.DS_Art = CL3DGlobals.ClKlangthema;
                            }
                            else
                            {
                                CL3DGlobals.DS_Art = 0;
                                CL3DGlobals.Color3DLIFE.CLife3D.ClKlangausgabe = true;
                            }
                            CL3DGlobals.Ausgabezwang = true;
                            ThreadSynchroEnde();
                            break;
                        }
                        SystemSounds.Question.Play();
                        break;

                    case 6:
                        // Unlike the main menu entry, this leaves generation-zero editing whenever
                        // it is active, whether or not the program is paused.
                        if (CL3DGlobals.GenNull)
                        {
                            CL3DGlobals.Menueauswahl = true;

                            CL3DGlobals.GenNull = CL3DGlobals.HzGenNull = false;
                            CL3DGlobals.Ende = CL3DGlobals.AktGen = false;

                            BGlobals.FormPanel.Cursor = System.Windows.Forms.Cursors.Arrow;
                            break;
                        }
                        CL3DGlobals.Menueauswahl = true;

                        CL3DGlobals.AktGen = BGlobals.Pause = false;
                        CL3DGlobals.GenNull = true;
                        CL3DGlobals.HzGenNull = true;
                        CLife3D.Gestalten_Neu = 0;

                        BGlobals.FormPanel.Cursor = System.Windows.Forms.Cursors.Cross;
                        CL3DGlobals.ZPGrvar = true;
                        CL3DGlobals.Ausgabezwang = true;
                        if (CL3DGlobals.Darstellung_Dlg != null)
                        {
                            if (CL3DGlobals.Darstellung_Dlg.Owner == (Form)this)
                            {
                                CL3DGlobals.Darstellung_Dlg.Grafik_Init(true, false);
                            }
                        }
                        break;

                    // Opens or activates the sequence dialog, shared through the theater parent
                    // when there is one.
                    case 7:

                        if (theater != null && theater.TheaterGlobals.CL3D_Ablauf_Dialog != null)
                        {
                            theater.TheaterGlobals.CL3D_Ablauf_Dialog.Activate();
                            break;
                        }

                        if (Ablauf_Dialog == null)
                        {
                            Ablauf_Dialog = new ABLAUF_DIALOG(CL3DGlobals, BGlobals);
                            Ablauf_Dialog.Owner = (Form)this;
                            if (theater != null)
                                theater.TheaterGlobals.CL3D_Ablauf_Dialog = Ablauf_Dialog;
                            Ablauf_Dialog.Show();
                        }
                        else
                        {
                            Ablauf_Dialog.Activate();
                        }
                        break;

                    // Opens or activates the layout dialog. The else-if chain does the same job as
                    // the early break in the main menu version.
                    case 8:

                        if (theater != null && theater.TheaterGlobals.CL3D_Darstellung_Dialog != null)
                        {
                            theater.TheaterGlobals.CL3D_Darstellung_Dialog.Activate();
                        }
                        else
                            if (Darstellung_Dialog == null)
                            {
                                Darstellung_Dialog = new DARSTELLUNG_DIALOG(CL3DGlobals, BGlobals);
                                Darstellung_Dialog.Owner = (Form)this;
                                if (theater != null)
                                    theater.TheaterGlobals.CL3D_Darstellung_Dialog = Darstellung_Dialog;
                                Darstellung_Dialog.Show();
                            }
                            else
                            {
                                Darstellung_Dialog.Activate();
                            }
                        break;

                    default:
                        break;
                }
            }
            catch (Exception e2)
            {
                Ausnahmeprotokollierung(e2, true);
            }
        }


        /// <summary>
        /// Hover text for context items, worked out the same way as for program items but using the
        /// base context item count.
        /// </summary>
        protected override void KontextMenueOnSelect(object menue, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)menue;

            int anz = BGlobals.KontextMenueItems.Length;

            if (menuItem.ImageIndex < anz)
            {
                base.KontextMenueOnSelect(menue, e);
                return;
            }

            BGlobals.StBar.Panels[0].Text = CLIFE3D_MENUE_TEXTE.CLife3DMenueTexte[BGlobals.User_Language - 1,
                                                                                        menuItem.ImageIndex - anz,
                                                                                        1];
        }


        /// <summary>
        /// Case 1 opens the help contents and case 2 a fixed topic page, each in the help file for
        /// the current help language. An unlisted language opens nothing. Case 3 shows the about
        /// box.
        /// </summary>
        protected override void HilfeMenueOnClick(object menue, EventArgs e)
        {
            int i;
            i = ((ToolStripMenuItem)menue).ImageIndex;

            switch (i)
            {
                case 1:

                    switch (BGlobals.Help_Language)
                    {
                        case (int)HELP_LANGUAGE.German:
                            Help.ShowHelp(this, "Universum_des_Lebens_6_0_Deutsch.chm", HelpNavigator.TableOfContents);
                            break;
                        case (int)HELP_LANGUAGE.English:
                            Help.ShowHelp(this, "Universum_des_Lebens_6_0_English.chm", HelpNavigator.TableOfContents);
                            break;
                        case (int)HELP_LANGUAGE.Spanish:
                            Help.ShowHelp(this, "Universum_des_Lebens_6_0_Spanish.chm", HelpNavigator.TableOfContents);
                            break;
                        case (int)HELP_LANGUAGE.Portuguese:
                            Help.ShowHelp(this, "Universum_des_Lebens_6_0_Portuguese.chm", HelpNavigator.TableOfContents);
                            break;
                        case (int)HELP_LANGUAGE.Italian:
                            Help.ShowHelp(this, "Universum_des_Lebens_6_0_Italian.chm", HelpNavigator.TableOfContents);
                            break;
                        case (int)HELP_LANGUAGE.French:
                            Help.ShowHelp(this, "Universum_des_Lebens_6_0_French.chm", HelpNavigator.TableOfContents);
                            break;
                        case (int)HELP_LANGUAGE.Other:
                            Help.ShowHelp(this, "Universum_des_Lebens_6_0_other.chm", HelpNavigator.TableOfContents);
                            break;
                        default:
                            break;
                    }
                    break;

                case 2:

                    switch (BGlobals.Help_Language)
                    {
                        case (int)HELP_LANGUAGE.German:
                            Help.ShowHelp(this, "Universum_des_Lebens_6_0_Deutsch.chm", "html/clif7011.htm");
                            break;
                        case (int)HELP_LANGUAGE.English:
                            Help.ShowHelp(this, "Universum_des_Lebens_6_0_English.chm", "html/clif7011.htm");
                            break;
                        case (int)HELP_LANGUAGE.Spanish:
                            Help.ShowHelp(this, "Universum_des_Lebens_6_0_Spanish.chm", "html/clif7011.htm");
                            break;
                        case (int)HELP_LANGUAGE.Portuguese:
                            Help.ShowHelp(this, "Universum_des_Lebens_6_0_Portuguese.chm", "html/clif7011.htm");
                            break;
                        case (int)HELP_LANGUAGE.Italian:
                            Help.ShowHelp(this, "Universum_des_Lebens_6_0_Italian.chm", "html/clif7011.htm");
                            break;
                        case (int)HELP_LANGUAGE.French:
                            Help.ShowHelp(this, "Universum_des_Lebens_6_0_French.chm", "html/clif7011.htm");
                            break;
                        case (int)HELP_LANGUAGE.Other:
                            Help.ShowHelp(this, "Universum_des_Lebens_6_0_other.chm", "html/clif7011.htm");
                            break;
                        default:
                            break;
                    }
                    break;

                case 3:

                    ABOUTBOX ab1 = new ABOUTBOX();
                    // The dialog caption and the product label both take the window title.
                    ab1.Text = ab1.labelProductName.Text = Text;
                    System.ComponentModel.ComponentResourceManager resources =
                                      new System.ComponentModel.ComponentResourceManager(typeof(COLOR_3D_LIFE));
                    // Resolves to null when the logo resource is missing or is not an Image.
                    ab1.logoPictureBox.Image = resources.GetObject("Fuzzy-Text-Logo") as Image;

                    // The link label fills the description box. Each link is placed by finding its
                    // text inside the label text, with IndexOf giving the start and the link
                    // string's length giving the span.
                    LinkLabel LinkLabel = new LinkLabel();
                    LinkLabel.Parent = ab1.textBoxDescription;
                    LinkLabel.Dock = DockStyle.Fill;
                    LinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(WebLinkLabel_LinkClicked);
                    LinkLabel.Text = CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 1];
                    LinkLabel.TextAlign = ContentAlignment.MiddleCenter;

                    string link = "www.vendor.example";
                    LinkLabel.Links.Add(LinkLabel.Text.IndexOf(link), link.Length, "http://www.vendor.example");

                    ab1.textBoxDescription.Text = "";

                    // Adds two more links for each language listed here. Any other language keeps
                    // only the site link.
                    switch (BGlobals.User_Language)
                    {
                        case (int)USER_LANGUAGE.Deutsch:
                            link = "Download-Shop";
                            LinkLabel.Links.Add(LinkLabel.Text.IndexOf(link), link.Length, "http://www.vendor.example/Download-Shop.htm");
                            link = "Entwickler";
                            LinkLabel.Links.Add(LinkLabel.Text.IndexOf(link), link.Length, "http://www.vendor.example/Entwicklung.htm");
                            break;

                        case (int)USER_LANGUAGE.English:
                            link = "Download-Shop";
                            LinkLabel.Links.Add(LinkLabel.Text.IndexOf(link), link.Length, "http://www.vendor.example/English/Download-Shop-English.htm");
                            link = "developers";
                            LinkLabel.Links.Add(LinkLabel.Text.IndexOf(link), link.Length, "http://www.vendor.example/English/Development.htm");
                            break;

                        case (int)USER_LANGUAGE.Spanish:
                            link = "Descargar-tienda";
                            LinkLabel.Links.Add(LinkLabel.Text.IndexOf(link), link.Length, "http://www.vendor.example/Spanish/Download-Shop-Spanish.htm");
                            link = "diseñadores";
                            LinkLabel.Links.Add(LinkLabel.Text.IndexOf(link), link.Length, "http://www.vendor.example/Spanish/Development.htm");
                            break;

                        case (int)USER_LANGUAGE.Portuguese:
                            link = "Baixar-loja";
                            LinkLabel.Links.Add(LinkLabel.Text.IndexOf(link), link.Length, "http://www.vendor.example/Portuguese/Download-Shop-Portuguese.htm");
                            link = "fomentador";
                            LinkLabel.Links.Add(LinkLabel.Text.IndexOf(link), link.Length, "http://www.vendor.example/Portuguese/Development.htm");
                            break;

                        case (int)USER_LANGUAGE.Italian:
                            link = "Scarica-negozio";
                            LinkLabel.Links.Add(LinkLabel.Text.IndexOf(link), link.Length, "http://www.vendor.example/Italian/Download-Shop-Italian.htm");
                            link = "sviluppatore";
                            LinkLabel.Links.Add(LinkLabel.Text.IndexOf(link), link.Length, "http://www.vendor.example/Italian/Development.htm");
                            break;

                        case (int)USER_LANGUAGE.French:
                            link = "Téléchargez le magasin";
                            LinkLabel.Links.Add(LinkLabel.Text.IndexOf(link), link.Length, "http://www.vendor.example/French/Download-Shop-French.htm");
                            link = "développeurs";
                            LinkLabel.Links.Add(LinkLabel.Text.IndexOf(link), link.Length, "http://www.vendor.example/French/Development.htm");
                            break;
                    }


                    // The using block disposes the font only after the modal dialog has closed and
                    // been disposed, so the font stays valid while the dialog is on screen.
                    using (Font font1 = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel))
                    {
                        LinkLabel.Font = font1;
                        ab1.textBoxDescription.Font = font1;

                        ab1.Owner = (Form)this;

                        ab1.ShowDialog();
                        ab1.Dispose();
                    }
                    break;

                default:
                    break;
            }
        }


        private void WebLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs ea)
        {
            // Passes the clicked link's stored target string to Process.Start.
            Process.Start(ea.Link.LinkData as string);
        }


        private delegate void LichtsensorDelegate(object sender, LightSensorReadingChangedEventArgs ea);
        /// <summary>
        /// Reacts to light-sensor readings. Sensor events arrive on a background thread, so the
        /// call is posted to the UI thread first.
        /// </summary>
        public override void Lichtsensor_Handler(object sender, LightSensorReadingChangedEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    // Wir befinden uns in einem Thread, der Formularsteuerelemente nicht verwalten kann.
                    // Delegierte verwenden!
                    LichtsensorDelegate d = new LichtsensorDelegate(Lichtsensor_Handler);
                    BeginInvoke(d, new object[] { sender, e });
                    return;
                }

                // The base handler runs first and updates Lichtstaerke, which is read below.
                base.Lichtsensor_Handler(sender, e);

                // Changes smaller than 10 are ignored. With a stored 100, a reading of 108 is
                // dropped, while 112 is stored, raises neuer_Umgebungslichtwert and reinitialises
                // the 3D graphics in a layout dialog owned by this form.
                if (Math.Abs(CL3DGlobals.Umgebungslichtwert - (int)Lichtstaerke) >= 10)
                {
                    CL3DGlobals.Umgebungslichtwert = (int)Lichtstaerke;
                    CL3DGlobals.neuer_Umgebungslichtwert = true;

                    if (CL3DGlobals.Darstellung_Dlg != null)
                    {
                        if (CL3DGlobals.Darstellung_Dlg.Owner == (Form)this)
                        {
                            CL3DGlobals.Darstellung_Dlg.Grafik_3D_Init(true, false);
                        }
                    }
                }
            }
            catch (Exception e2)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(e2, true);
            }
        }
    }
}
