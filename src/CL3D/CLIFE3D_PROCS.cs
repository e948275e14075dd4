/*
 * Provides setup, settings checks, status bar, mouse and scroll handling, palette and rule
 * parsing, and the file formats of the Color 3D LIFE view, mostly by reading and writing one
 * shared CLIFE3D_GLOBALS instance passed to the constructor. The constructor shades the built-in
 * palettes and parses the current rule. Aufbauen then prepares sound, the light sensor and the
 * five status bar panels, while Programm_Init_Kontrolle clamps the init-file values and loads the
 * rule list and the palette folder. Status bar and scroll methods re-post themselves through
 * BeginInvoke when called off the UI thread. The file routines share one dialog helper and one
 * error box, and wrap changes to shared rule and generation state in
 * ThreadSynchroStart/ThreadSynchroEnde.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Media;
using System.Collections.Generic;
using System.Windows.Forms;
using zenraTra;                                                                   // Bezugsprojekt Grundbibliothek (BASIS_GLOBALS, BASISPROJEKT)
using TheaterPrj;

namespace CL3D
{
    /// <summary>
    /// Prozeduren von Color 3D LIFE: Aufbau, Statusleiste, Maus, Rollbalken, Zellengröße, Paletten, Rechenregeln und Dateien
    /// </summary>
    [CLSCompliant(true)]
    public class CLIFE3D_PROCS
    {
        /// <summary>
        /// Shared base settings; supplies the user language used as a row index into the text
        /// tables, the global status bar, the form panel and the scroll bar properties.
        /// </summary>
        private readonly BASIS_GLOBALS BGlobals;
        private readonly BASISPROJEKT BPrj;
        /// <summary>
        /// Program-wide Color 3D LIFE state that almost every method here reads or modifies.
        /// </summary>
        private readonly CLIFE3D_GLOBALS CL3DGlobals;

        /// <summary>
        /// Created once on first use and reused, so repeated status bar setup adds the same five
        /// panel objects rather than new ones.
        /// </summary>
        private StatusBarPanel[] CL3DStBarPanels;                               // Generation, Zellen, Ebene, Mausposition, Zustand

        /// <summary>
        /// The delegate signatures match StatusBarText, StatusBarText_Init and Rollbalkenverw, so
        /// these methods can pass themselves to BeginInvoke with the same arguments.
        /// </summary>
        private delegate void StatusBarTextDelegate(int Maske, int Aktion, bool konstant, bool alternierend, bool ausgestorben,
                                                    int Generation, int Ebene, long Zellen, Point MausZellenPos, int Gestalten_Neu);
        private delegate void StatusBarTextInitDelegate(bool Neu);
        private delegate void RollbalkenverwDelegate(Point Art, Point Rollen, Point MatrAusgNp, bool Anzeigen);

        /// <summary>
        /// Runs its setup steps on the globals as they are at construction time, before any later
        /// init-file checks.
        /// </summary>
        public CLIFE3D_PROCS(BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals)
        {
            BGlobals = BasisGlobals;
            BPrj = BGlobals.BPrj;
            CL3DGlobals = CLife3DGlobals;

            // Schattierungen der eingebauten Paletten und der Anwenderpalette
            foreach (Color[] Pal in CL3DGlobals.ZPalStandard)
                Schattierungen(Pal, false, CL3DGlobals.Farbschrw_rot, CL3DGlobals.Farbschrw_gruen, CL3DGlobals.Farbschrw_blau);

            // Parses the rule text at RRIndex into the life and birth bit masks; if the text does
            // not parse, RREingUmw returns false and both masks stay unchanged.
            RREingUmw(ref CL3DGlobals.RRLeben, ref CL3DGlobals.RRNeue, CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].ToString());
        }


        #region Aufbau
        public void Aufbauen()
        {
            try
            {
                // Saved first because DS_Art is overwritten below and must be derived from the
                // init-file value, not from the value after sound setup.
                int DS_Art_Init = CL3DGlobals.DS_Art;                           // Klangausgabe laut Init-Datei

                // The warning appears when sound is missing or reports failure, yet a non-null
                // sound object is still configured below, so later settings can take effect.
                if (CL3DGlobals.DSound == null || !CL3DGlobals.DSound.DirectSoundOK)
                {
                    SystemSounds.Exclamation.Play();
                    MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 0],
                                    CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }

                if (CL3DGlobals.DSound != null)
                {
                    Rectangle Spielfeld = new Rectangle(Point.Empty, BGlobals.GDIPlusClientSize);
                    CL3DGlobals.DSound.CLSKlangthema(Spielfeld, new Point(0, CL3DGlobals.ClKlangtiefe), CL3DGlobals.ClKlangthema, true);
                    // Applies the stored volume of each of the 24 sounds; sound numbers are
                    // 1-based, so index i maps to sound i + 1.
                    for (int i = 0; i < 24; i++)
                        CL3DGlobals.DSound.Klangstaerke(24, i + 1, i + 1, CL3DGlobals.ClSoundsLautstaerke[i]);
                    // Sound output keeps the chosen theme only when the init file enabled it and
                    // the device reports output; otherwise 0 turns it off.
                    CL3DGlobals.DS_Art = (DS_Art_Init != 0 && CL3DGlobals.DSound.DS_Ausg) ? CL3DGlobals.ClKlangthema : 0;
                }

                // A failed sensor start clears the flag, so the sensor is not used for the rest of
                // the run and the user gets a notice.
                if (CL3DGlobals.Lichtsensor_aktiv && !BPrj.Lichtsensor_Init())
                {
                    CL3DGlobals.Lichtsensor_aktiv = false;
                    MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 6],
                                    CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }

                // The status bar must exist before StatusBarText_Init, which returns early when
                // the bar has no panels.
                ErzeugeCLife3DStatusBar(ref CL3DGlobals.CLife3D_StBar);
                StatusBarText_Init(true);
                // Forces the next output pass to draw even if nothing changed.
                CL3DGlobals.Ausgabezwang = true;
            }
            catch (Exception e)
            {
                BPrj.Ausnahmeprotokollierung(e, true);
            }
        }


        // die aus der Init-Datei gelesenen Werte prüfen und die abhängigen Werte setzen
        public void Programm_Init_Kontrolle()
        {
            try
            {
                // Replaces each out-of-range init value with a default instead of rejecting the
                // file; for example Farbanzahl 300 becomes 256, and Farbschrw_rot -40 is clamped
                // to -17.
                CLIFE3D_GLOBALS G = CL3DGlobals;

                if (G.Grafikmodus != 202 && G.Grafikmodus != 203 && G.Grafikmodus != 204) G.Grafikmodus = 202;
                if (G.Mindestzeit < 0) G.Mindestzeit = 0;
                if (G.RRIndex < 0 || G.RRIndex >= CLIFE3D_GLOBALS.RRANZ) G.RRIndex = 0;
                if (G.Ebenen_Darstellung < 1 || G.Ebenen_Darstellung > 6) G.Ebenen_Darstellung = 1;
                if (G.Ebenen_Mindestzeit < 0) G.Ebenen_Mindestzeit = 0;
                if (G.Ebenen_Schrittweite < 1) G.Ebenen_Schrittweite = 1;
                if (G.Gen_Wechsel < 1) G.Gen_Wechsel = 1;
                if (G.Gen_Ende < 1) G.Gen_Ende = 1;
                // The upper bounds 134217727 and 67108863 are 2^27-1 and 2^26-1; values outside
                // 0..bound fall back to 1.
                if (G.Schrw_Leben < 0 || G.Schrw_Leben > 134217727) G.Schrw_Leben = 1;
                if (G.Schrw_Neue < 0 || G.Schrw_Neue > 67108863) G.Schrw_Neue = 1;
                if (G.Farbmodus != 403 && G.Farbmodus != 404) G.Farbmodus = 403;
                if (G.Farbwechsel < 1 || G.Farbwechsel > 32) G.Farbwechsel = 1;
                if (G.Farbanzahl < 1 || G.Farbanzahl > 256) G.Farbanzahl = 256;
                if (G.Farbmischung != 0 && G.Farbmischung != 1) G.Farbmischung = 0;
                G.Farbschrw_rot = Math.Max(-17, Math.Min(17, G.Farbschrw_rot));
                G.Farbschrw_gruen = Math.Max(-17, Math.Min(17, G.Farbschrw_gruen));
                G.Farbschrw_blau = Math.Max(-17, Math.Min(17, G.Farbschrw_blau));
                if (G.Suchen_Farbtiefe < 0 || G.Suchen_Farbtiefe > 100) G.Suchen_Farbtiefe = 50;
                if (G.Umgebungslichtwert < 0 || G.Umgebungslichtwert > 200) G.Umgebungslichtwert = 100;
                if (G.PalettenListenIndex < 0) G.PalettenListenIndex = 0;

                // Rechenregelliste der Init-Datei laden
                G.RRDateititel.Clear();
                // The title is shown even when the file no longer exists; only an existing file is
                // read into the rule list.
                if (G.RRDateiname.Length > 0)
                {
                    G.RRDateititel.Append(Path.GetFileName(G.RRDateiname.ToString()));
                    if (File.Exists(G.RRDateiname.ToString()))
                        RR_Liste_lesen(G.RRDateiname.ToString());
                }
                // If the rule at RRIndex does not parse, the index is reset to 0 without
                // reparsing, so the masks keep their previous values.
                if (!RREingUmw(ref G.RRLeben, ref G.RRNeue, G.RRAdr[G.RRIndex].ToString()))
                    G.RRIndex = 0;

                // In design mode, generation 0 needs a rule; the current one is copied only when
                // none was stored.
                if (G.Gestalten && G.Gen_0_RR.Length == 0)
                    G.Gen_0_RR.Append(G.RRAdr[G.RRIndex].ToString());

                // Paletten des Paletten-Ordners (in der Testversion nicht)
                Palettenordner_lesen();
                // List indices from 9 upward address folder palettes (index 9 is
                // ZPal_Palettenordner[0]); an index past the loaded folder palettes falls back to
                // 2.
                if (G.PalettenListenIndex > 8 && (G.ZPal_Palettenordner == null || G.PalettenListenIndex - 9 >= G.ZPal_Palettenordner.Length))
                    G.PalettenListenIndex = 2;

                // Direction 0 looks up the table index for the current cell diameter and sets ZPGr
                // to match.
                Zellen_d_Array_Index(0);
            }
            catch (Exception e)
            {
                BPrj.Ausnahmeprotokollierung(e, true);
            }
        }


        // die *.pal-Dateien des Paletten-Ordners in der Reihenfolge der Paletten-Liste lesen
        private void Palettenordner_lesen()
        {
            // Cleared first, so the test version or a missing folder leaves no folder palettes at
            // all.
            CL3DGlobals.ZPal_Palettenordner = null;
            DirectoryInfo PalDiri = new DirectoryInfo(CL3DGlobals.ProgOrdnerpfad + "\\Paletten_Grafikliste");
            if (BGlobals.TESTVERSION || !PalDiri.Exists)
                return;

            List<Color[]> Paletten = new List<Color[]>();
            foreach (FileInfo Datei in PalDiri.GetFiles("*.pal"))
            {
                // Each file starts from a copy of standard palette 3, so entries the file does not
                // cover, or a file that cannot be read, keep those colors.
                Color[] Pal = (Color[])CL3DGlobals.ZPalStandard[3].Clone();
                try
                {
                    Palette_lesen(Datei.FullName, Pal);
                }
                catch (Exception e)
                {
                    // unlesbare Datei: die Palette behält die Standardfarben
                    BPrj.Ausnahmeprotokollierung(e, true);
                }
                // Unreadable files still add an entry, which keeps later list indices aligned with
                // the file list.
                Paletten.Add(Pal);
            }
            CL3DGlobals.ZPal_Palettenordner = Paletten.ToArray();
        }
        #endregion


        #region Statusleiste
        public void ErzeugeCLife3DStatusBar(ref StatusBar StBar)
        {
            try
            {
                // Uses the shared bar of the base project; when there is none, the method returns
                // with StBar set to null.
                StBar = BGlobals.StBar;
                if (StBar == null)
                    return;

                if (CL3DStBarPanels == null)
                {
                    CL3DStBarPanels = new StatusBarPanel[5];
                    for (int i = 0; i < CL3DStBarPanels.Length; i++)
                    {
                        CL3DStBarPanels[i] = new StatusBarPanel();
                        CL3DStBarPanels[i].BorderStyle = StatusBarPanelBorderStyle.Sunken;
                        CL3DStBarPanels[i].AutoSize = StatusBarPanelAutoSize.Contents;
                        CL3DStBarPanels[i].ToolTipText = CLIFE3D_TEXTE.StatusBarTexte[BGlobals.User_Language - 1, i];
                    }
                }
                // The Contains check prevents duplicate panels when the bar is set up again, e.g.
                // after returning to this view.
                foreach (StatusBarPanel Panel in CL3DStBarPanels)
                {
                    if (!StBar.Panels.Contains(Panel))
                        StBar.Panels.Add(Panel);
                }

                // Mask 0xffff sets every bit that StatusBarText tests, so all five panels are
                // filled at once.
                StatusBarText(0xffff, CL3DGlobals.Aktion, CL3DGlobals.konstant, CL3DGlobals.alternierend, CL3DGlobals.ausgestorben,
                              CL3DGlobals.Generation, CL3DGlobals.Color3DLIFE.CLife3D.AusgabeEbene, CL3DGlobals.ZellenAnz,
                              CL3DGlobals.MausZellenPos, CL3DGlobals.Color3DLIFE.CLife3D.Gestalten_Neu);
            }
            catch (Exception e)
            {
                BPrj.Ausnahmeprotokollierung(e, true);
            }
        }


        // Maske: 1 Generation, 2 Zellen, 4 Ebene, 8 Mausposition, 16 Zustand
        public void StatusBarText(int Maske, int Aktion, bool konstant, bool alternierend, bool ausgestorben,
                                  int Generation, int Ebene, long Zellen, Point MausZellenPos, int Gestalten_Neu)
        {
            // Reads the bar stored by ErzeugeCLife3DStatusBar; before that, or after the bar is
            // disposed, the call does nothing.
            StatusBar StBar = CL3DGlobals.CLife3D_StBar;
            if (StBar == null || CL3DStBarPanels == null || StBar.IsDisposed)
                return;
            try
            {
                if (StBar.InvokeRequired)
                {
                    // Called from a worker thread, the call is queued onto the UI thread with the
                    // same arguments and returns at once; the panels are updated later in that
                    // second call.
                    StBar.BeginInvoke(new StatusBarTextDelegate(StatusBarText), new object[] { Maske, Aktion, konstant, alternierend,
                                      ausgestorben, Generation, Ebene, Zellen, MausZellenPos, Gestalten_Neu });
                    return;
                }

                int l = BGlobals.User_Language - 1;
                // Each mask bit updates only its panel, so callers can pass dummy values for the
                // others, as Mausbewegung does with mask 8.
                if ((Maske & 1) != 0)
                    CL3DStBarPanels[0].Text = "Gen. " + Generation.ToString();
                if ((Maske & 2) != 0)
                    CL3DStBarPanels[1].Text = Zellen.ToString();
                if ((Maske & 4) != 0)
                    CL3DStBarPanels[2].Text = CLIFE3D_TEXTE.StatusBarTexte[l, 2] + " " + Ebene.ToString();
                if ((Maske & 8) != 0)
                    CL3DStBarPanels[3].Text = MausZellenPos.X.ToString() + ", " + MausZellenPos.Y.ToString();
                if ((Maske & 16) != 0)
                {
                    // Only one state is shown, chosen in this priority: extinct, constant,
                    // alternating, Aktion 4, then design mode; if none applies the panel becomes
                    // empty.
                    string Zustand = "";
                    if (ausgestorben) Zustand = CLIFE3D_TEXTE.StatusBarTexte[l, 5];
                    else if (konstant) Zustand = CLIFE3D_TEXTE.StatusBarTexte[l, 6];
                    else if (alternierend) Zustand = CLIFE3D_TEXTE.StatusBarTexte[l, 7];
                    else if (Aktion == 4) Zustand = CLIFE3D_TEXTE.StatusBarTexte[l, 8];
                    else if ((Gestalten_Neu & 0x80) != 0 || CL3DGlobals.Gestalten) Zustand = CLIFE3D_TEXTE.StatusBarTexte[l, 9];
                    CL3DStBarPanels[4].Text = Zustand;
                }
            }
            catch (Exception e)
            {
                BPrj.Ausnahmeprotokollierung(e, true);
            }
        }


        // Hinweistext der Statusleiste: Rechenregeldatei oder "bereit..."
        public void StatusBarText_Init(bool Neu)
        {
            // Writes into the first panel of the shared bar, which need not be one of the five
            // panels created here.
            StatusBar StBar = BGlobals.StBar;
            if (StBar == null || StBar.Panels.Count == 0)
                return;
            if (StBar.InvokeRequired)
            {
                StBar.BeginInvoke(new StatusBarTextInitDelegate(StatusBarText_Init), new object[] { Neu });
                return;
            }
            StatusBarPanel StBarPan = StBar.Panels[0];
            // With a loaded rule list its file title is shown; otherwise a ready text from the
            // project tables is shown.
            if (CL3DGlobals.RRDateititel.Length != 0)
            {
                StBarPan.Text = CL3DGlobals.RRDateititel.ToString();
                StBarPan.ToolTipText = CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 4];
            }
            else
            {
                StBarPan.Text = CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 2];
                StBarPan.ToolTipText = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 3];
            }
        }
        #endregion


        #region Maus und Rollbalken
        public void LMausTaste(MouseEventArgs mea)
        {
            // The mouse position is updated on every left click, but the click position is stored
            // for drawing only while generation 0 or the current generation can be edited.
            Mausbewegung(mea);
            if (CL3DGlobals.AktGen || CL3DGlobals.GenNull)
            {
                CL3DGlobals.CursorPos = mea.Location;
                CL3DGlobals.LMTaste = true;
            }
        }


        public void RMausTaste(MouseEventArgs mea)
        {
            // A right click ends any left-button drawing state before the position is updated.
            CL3DGlobals.LMTaste = false;
            Mausbewegung(mea);
        }


        // Zelle unter der Maus (Matrixkoordinaten) für die Statusleiste
        public void Mausbewegung(MouseEventArgs mea)
        {
            // In Grafikmodus 204, x values at or right of ClHalbe2 are shifted left by ClHalbe2,
            // so both halves of the window map onto the same matrix columns.
            int x = mea.X, y = mea.Y;
            if (CL3DGlobals.Grafikmodus == 204 && x >= CL3DGlobals.ClHalbe2)
                x -= CL3DGlobals.ClHalbe2;

            Point Pos;
            // A negative ZPGr means several cells per pixel: ZPGr -2 turns pixel 10 into cell 20.
            // A positive one divides: ZPGr 4 turns pixel 10 into cell 2. Fractional diameters up
            // to ZPGr 4 divide by Zellen_d instead.
            if (CL3DGlobals.ZPGr < 0)
                Pos = new Point(x * -CL3DGlobals.ZPGr, y * -CL3DGlobals.ZPGr);
            else if (CL3DGlobals.Dezimaler_Z_d && CL3DGlobals.ZPGr <= 4)
                Pos = new Point((int)(x / CL3DGlobals.Zellen_d), (int)(y / CL3DGlobals.Zellen_d));
            else
                Pos = new Point(x / CL3DGlobals.ZPGr, y / CL3DGlobals.ZPGr);
            // Adds the scroll origin, so the result is in matrix coordinates and not window
            // coordinates.
            Pos.X += CL3DGlobals.MatrAusgNp.X;
            Pos.Y += CL3DGlobals.MatrAusgNp.Y;

            // The status bar is updated only when the cell under the mouse changes, not on every
            // pixel of movement.
            if (Pos != CL3DGlobals.MausZellenPos)
            {
                CL3DGlobals.MausZellenPos = Pos;
                StatusBarText(8, CL3DGlobals.Aktion, CL3DGlobals.konstant, CL3DGlobals.alternierend, CL3DGlobals.ausgestorben,
                              CL3DGlobals.Generation, 0, 0, Pos, 0);
            }
        }


        public void VertRollbalken(ScrollEventArgs sea, Point FensterGr, ref Point MatrAusgNp, out bool Neu_zeichnen)
        {
            // Neu_zeichnen is true only when the clamped new value differs from the current output
            // origin; the scroll bar and the origin are then set to the same value.
            int Wert = Rollbalkenwert(sea, BGlobals.VSProps.Value, BGlobals.VSProps.Minimum, BGlobals.VSProps.Maximum, FensterGr.Y);
            Neu_zeichnen = Wert != MatrAusgNp.Y;
            BGlobals.VSProps.Value = MatrAusgNp.Y = Wert;
        }


        public void HorzRollbalken(ScrollEventArgs sea, Point FensterGr, ref Point MatrAusgNp, out bool Neu_zeichnen)
        {
            int Wert = Rollbalkenwert(sea, BGlobals.HSProps.Value, BGlobals.HSProps.Minimum, BGlobals.HSProps.Maximum, FensterGr.X);
            Neu_zeichnen = Wert != MatrAusgNp.X;
            BGlobals.HSProps.Value = MatrAusgNp.X = Wert;
        }


        /// <summary>
        /// Small steps move by 1 and page steps by half the window, at least 1: with Fenster 41 a
        /// LargeIncrement from 100 gives 120. The result is clamped to Minimum..Maximum, and
        /// unlisted event types leave the value unchanged.
        /// </summary>
        private static int Rollbalkenwert(ScrollEventArgs sea, int Wert, int Minimum, int Maximum, int Fenster)
        {
            switch (sea.Type)
            {
                case ScrollEventType.SmallDecrement: Wert--; break;
                case ScrollEventType.SmallIncrement: Wert++; break;
                case ScrollEventType.LargeDecrement: Wert -= Math.Max(1, Fenster / 2); break;
                case ScrollEventType.LargeIncrement: Wert += Math.Max(1, Fenster / 2); break;
                case ScrollEventType.ThumbPosition:
                case ScrollEventType.ThumbTrack: Wert = sea.NewValue; break;
                case ScrollEventType.First: Wert = Minimum; break;
                case ScrollEventType.Last: Wert = Maximum; break;
            }
            return Math.Max(Minimum, Math.Min(Maximum, Wert));
        }


        // Rollbalken nach Matrix- und Fenstergröße einstellen; sichtbar, wenn die Matrix ohne Rand nicht in das Fenster passt
        public void Rollbalkenverw(Point Art, Point Rollen, Point MatrAusgNp, bool Anzeigen)
        {
            // If the panel is missing or disposed, nothing is changed; off the UI thread the call
            // is re-posted.
            Panel FormPanel = BGlobals.FormPanel;
            if (FormPanel == null || FormPanel.IsDisposed)
                return;
            if (FormPanel.InvokeRequired)
            {
                FormPanel.BeginInvoke(new RollbalkenverwDelegate(Rollbalkenverw), new object[] { Art, Rollen, MatrAusgNp, Anzeigen });
                return;
            }
            try
            {
                CLIFE3D CLife3D = CL3DGlobals.Color3DLIFE.CLife3D;
                Point FensterGr = CL3DGlobals.FensterGr;

                // The scroll range is the number of rows that do not fit; the bar appears only
                // when more than 20 rows are hidden. With 500 rows and a window of 300, Maximum is
                // 200 and the bar shows; with 310 rows, Maximum is 10 but the bar stays hidden.
                int MaxY = Math.Max(0, CLife3D.MatrixZeilen - FensterGr.Y);
                bool VSichtbar = Anzeigen && CLife3D.MatrixZeilen - 20 > FensterGr.Y;
                BGlobals.VSProps.Minimum = 0;
                BGlobals.VSProps.Maximum = MaxY;
                BGlobals.VSProps.SmallChange = 1;
                BGlobals.VSProps.LargeChange = Math.Max(1, FensterGr.Y / 2);
                // The incoming origin is clamped into the new range, so a shrunken matrix cannot
                // leave the value past Maximum.
                BGlobals.VSProps.Value = Math.Max(0, Math.Min(MaxY, MatrAusgNp.Y));
                FormPanel.VerticalScroll.Visible = BGlobals.VSProps.Visible = VSichtbar;

                int MaxX = Math.Max(0, CLife3D.MatrixSpalten - FensterGr.X);
                bool HSichtbar = Anzeigen && CLife3D.MatrixSpalten - 20 > FensterGr.X;
                BGlobals.HSProps.Minimum = 0;
                BGlobals.HSProps.Maximum = MaxX;
                BGlobals.HSProps.SmallChange = 1;
                BGlobals.HSProps.LargeChange = Math.Max(1, FensterGr.X / 2);
                BGlobals.HSProps.Value = Math.Max(0, Math.Min(MaxX, MatrAusgNp.X));
                FormPanel.HorizontalScroll.Visible = BGlobals.HSProps.Visible = HSichtbar;
            }
            catch (Exception e)
            {
                BPrj.Ausnahmeprotokollierung(e, true);
            }
        }
        #endregion


        #region Zellendurchmesser
        // Richtung: -1 nächstkleinerer, 1 nächstgrößerer Tabellenwert, 0 Index zu Zellen_d suchen,
        // 16 neue Generation 0: Durchmesser der Eingabe (Z_dDef)
        public void Zellen_d_Array_Index(int Richtung)
        {
            // Decimal and integer diameters each use their own three parallel tables and keep
            // their own index.
            bool Dezi = CL3DGlobals.Dezimaler_Z_d;
            float[] EditAnz = Dezi ? CLIFE3D_GLOBALS.EDITANZ_DEZI : CLIFE3D_GLOBALS.EDITANZ_EINF;
            float[] Z_D = Dezi ? CLIFE3D_GLOBALS.Z_D_DEZI : CLIFE3D_GLOBALS.Z_D_EINF;
            int[] ZPGR = Dezi ? CLIFE3D_GLOBALS.ZPGR_DEZI : CLIFE3D_GLOBALS.ZPGR_EINF;

            int Min = 0;
            // Unless diameters below 1 are allowed, the lowest valid index is the first table
            // entry whose display value is at least 1.
            if (!CL3DGlobals.ZPGrkleiner1)
                while (Min < EditAnz.Length - 1 && EditAnz[Min] < 1F) Min++;

            int i = Dezi ? CL3DGlobals.Z_d_Dezi_Index : CL3DGlobals.Z_d_Einf_Index;
            // Direction 16 first resets the diameter to the default and then runs the same lookup
            // as direction 0.
            if (Richtung == 16)
            {
                CL3DGlobals.Zellen_d = CL3DGlobals.Z_dDef;
                Richtung = 0;
            }
            if (Richtung == 0)
            {
                // Finds the first table entry not smaller than the current diameter, with 0.001
                // tolerance for float rounding; a diameter above every entry selects the last one.
                i = 0;
                while (i < Z_D.Length - 1 && Z_D[i] < CL3DGlobals.Zellen_d - 0.001f) i++;
            }
            else
                i += Richtung;
            // Stepping past either end stays at the allowed limits, so the same diameter is kept.
            i = Math.Max(Min, Math.Min(Z_D.Length - 1, i));

            // Diameter and ZPGr are always taken from the same table index and stay consistent.
            CL3DGlobals.Zellen_d = Z_D[i];
            CL3DGlobals.ZPGr = ZPGR[i];
            if (Dezi) CL3DGlobals.Z_d_Dezi_Index = i;
            else CL3DGlobals.Z_d_Einf_Index = i;
        }
        #endregion


        #region Paletten
        // die 15 Schattierungen nach jeder Grundfarbe pal[3+16k] (oder alle 255 nach der ersten) mit den RGB-Schrittweiten;
        // am Rand des Farbbereiches kehrt die Richtung um
        public void Schattierungen(Color[] Pal, bool eine_Grundfarbe, int Farbschrw_rot, int Farbschrw_gruen, int Farbschrw_blau)
        {
            // Each entry is derived from the previous one, so the palette needs at least 259
            // entries. Without eine_Grundfarbe, the entries at 19, 35, ... (index 3 + 16k) stay
            // unchanged and the step sizes reset there. With it, all entries 4..258 follow from
            // Pal[3] without a reset.
            int sr = Farbschrw_rot, sg = Farbschrw_gruen, sb = Farbschrw_blau;
            for (int i = 4; i < 259; i++)
            {
                if (!eine_Grundfarbe && (i - 3) % 16 == 0)
                {
                    sr = Farbschrw_rot; sg = Farbschrw_gruen; sb = Farbschrw_blau;
                    continue;                                                   // Grundfarbe bleibt
                }
                Color v = Pal[i - 1];
                Pal[i] = Color.FromArgb(Schritt(v.R, ref sr), Schritt(v.G, ref sg), Schritt(v.B, ref sb));
            }
        }

        /// <summary>
        /// Reverses the step when it would leave 0..255, and keeps the reversed sign for the next
        /// entries. Example: value 250, step 10 gives 260, so the step becomes -10 and the result
        /// 240.
        /// </summary>
        private static int Schritt(int Wert, ref int Schrw)
        {
            if (Wert + Schrw > 255 || Wert + Schrw < 0)
                Schrw = -Schrw;
            return Math.Max(0, Math.Min(255, Wert + Schrw));
        }


        // ARGB <-> COLORREF (0x00BBGGRR) der Windows-Farbendialoge
        public void Farbwert_Format_Umwandlung(ref int Farbwert, bool nachWindows)
        {
            // Swaps the red and blue bytes; green stays in place. 0xFF112233 becomes 0x332211
            // (alpha dropped), and back again 0xFF112233 with alpha set to 255.
            int r, b;
            if (nachWindows)
            {
                r = (Farbwert >> 16) & 0xff; b = Farbwert & 0xff;
                Farbwert = (b << 16) | (Farbwert & 0xff00) | r;
            }
            else
            {
                r = Farbwert & 0xff; b = (Farbwert >> 16) & 0xff;
                Farbwert = unchecked((int)0xff000000) | (r << 16) | (Farbwert & 0xff00) | b;
            }
        }


        // Palettendatei (*.PAL, JASC-PAL: "JASC-PAL", "0100", Anzahl, je Zeile "R G B") laden oder die aktive Palette speichern.
        // Abbruch bleibt true, wenn nichts geladen oder gespeichert wurde.
        public void Pal_Datei(bool Laden, ref bool Abbruch)
        {
            // Loading fills the user palette, while saving writes the active cell palette.
            try
            {
                string Dateiname = Dateidialog(Laden, "Palette (*.PAL)|*.PAL;*.pal", "PAL",
                                               CL3DGlobals.Pal_Dateiname.Length > 0 ? CL3DGlobals.Pal_Dateiname.ToString()
                                                                                    : CL3DGlobals.ProgOrdnerpfad + "\\Paletten_Grafikliste\\Palette.PAL");
                if (Dateiname == null)
                    return;

                if (Laden)
                {
                    // A wrong header counts as a read error; the user palette is left unchanged
                    // then.
                    if (!Palette_lesen(Dateiname, CL3DGlobals.ZPalAnwender))
                    {
                        Dateifehler(4);
                        return;
                    }
                }
                else
                {
                    Color[] Pal = CL3DGlobals.ZellenPal;
                    // Writes the header with the palette's own entry count and one "R G B" line
                    // per color.
                    StringBuilder sb = new StringBuilder("JASC-PAL\r\n0100\r\n" + Pal.Length + "\r\n");
                    foreach (Color c in Pal)
                        sb.Append(c.R + " " + c.G + " " + c.B + "\r\n");
                    File.WriteAllText(Dateiname, sb.ToString());
                }
                // The file name is recorded only after a successful load or save.
                CL3DGlobals.Pal_Dateiname.Clear().Append(Dateiname);
                CL3DGlobals.Pal_Dateititel.Clear().Append(Path.GetFileName(Dateiname));
                Abbruch = false;
            }
            catch (Exception e)
            {
                // Any exception, including malformed numbers, shows error text 4 when loading and
                // 9 when saving.
                Dateifehler(Laden ? 4 : 9);
                BPrj.Ausnahmeprotokollierung(e, true);
            }
        }

        /// <summary>
        /// The number of colors read is the smallest of the palette size, the declared count and
        /// the color lines present: declared 256 but only 100 color lines gives 100 entries, and
        /// the rest keep their old colors. The colors are parsed into a copy, so a bad value leaves
        /// Pal unchanged when Convert throws.
        /// </summary>
        private static bool Palette_lesen(string Dateiname, Color[] Pal)
        {
            string[] Zeilen = File.ReadAllLines(Dateiname);
            if (Zeilen.Length < 4 || Zeilen[0].Trim() != "JASC-PAL")
                return false;
            int Anz = Math.Min(Pal.Length, Math.Min(Convert.ToInt32(Zeilen[2].Trim()), Zeilen.Length - 3));
            Color[] Neu = (Color[])Pal.Clone();
            for (int i = 0; i < Anz; i++)
            {
                string[] w = Zeilen[3 + i].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                Neu[i] = Color.FromArgb(Convert.ToByte(w[0]), Convert.ToByte(w[1]), Convert.ToByte(w[2]));
            }
            Array.Copy(Neu, Pal, Pal.Length);
            return true;
        }
        #endregion


        #region Rechenregeln
        // "Leben <Liste> Neue <Liste> [; Kommentar]" mit Listen wie 4-5,7 (Nachbarzahlen 0..26) in Bitmasken umwandeln
        public bool RREingUmw(ref int RRLeben, ref int RRNeue, string RRAlpha)
        {
            // A "Leben" that does not start the rule, a missing "Neue", or "Neue" before "Leben"
            // makes the text invalid. The masks and the RRAlpha texts change only on success.
            if (RRAlpha == null)
                return false;
            string Regel = RRAlpha, Kommentar = "";
            int k = Regel.IndexOf(';');
            if (k >= 0)
            {
                Kommentar = Regel.Substring(k + 1).Trim();
                Regel = Regel.Substring(0, k);
            }
            int l = Regel.IndexOf("Leben", StringComparison.OrdinalIgnoreCase);
            int n = Regel.IndexOf("Neue", StringComparison.OrdinalIgnoreCase);
            if (l < 0 || n < l || Regel.Substring(0, l).Trim().Length != 0)
                return false;
            // The life list lies between the two keywords (5 and 4 characters long), the birth
            // list after "Neue"; for example "Leben 4-5,7 Neue 5 ; x" gives "4-5,7", "5" and the
            // comment "x".
            string Leben = Regel.Substring(l + 5, n - l - 5).Trim();
            string Neue = Regel.Substring(n + 4).Trim();
            int ML, MN;
            if (!Liste_zu_Maske(Leben, out ML) || !Liste_zu_Maske(Neue, out MN))
                return false;

            RRLeben = ML; RRNeue = MN;
            CL3DGlobals.RRAlpha_Leben = Leben;
            CL3DGlobals.RRAlpha_Neue = Neue;
            CL3DGlobals.RRAlpha_Kommentar = Kommentar;
            return true;
        }

        /// <summary>
        /// Each number or range sets its bits: "4-5,7" sets bits 4, 5 and 7, which gives 176. An
        /// empty list is valid and gives 0. Reversed ranges, counts above 26, negative counts or
        /// non-numbers make it invalid.
        /// </summary>
        private static bool Liste_zu_Maske(string Liste, out int Maske)
        {
            Maske = 0;
            if (Liste.Length == 0)
                return true;
            foreach (string Teil in Liste.Split(','))
            {
                string[] VonBis = Teil.Split('-');
                int Von, Bis;
                if (VonBis.Length > 2 || !int.TryParse(VonBis[0].Trim(), out Von))
                    return false;
                Bis = Von;
                if (VonBis.Length == 2 && !int.TryParse(VonBis[1].Trim(), out Bis))
                    return false;
                if (Von < 0 || Bis > 26 || Von > Bis)
                    return false;
                for (int i = Von; i <= Bis; i++)
                    Maske |= 1 << i;
            }
            return true;
        }


        // Rechenregel aus ihren Teilen bilden und prüfen
        public bool RRAlpha_zu_RRNum(string Leben, string Neue, string Kommentar, ref string RRAlpha)
        {
            // Builds the normalized rule text from its parts after checking both lists; the masks
            // are not set here, and RRAlpha stays unchanged on failure.
            int ML, MN;
            if (!Liste_zu_Maske((Leben ?? "").Trim(), out ML) || !Liste_zu_Maske((Neue ?? "").Trim(), out MN))
                return false;
            string Regel = "Leben " + (Leben ?? "").Trim() + " Neue " + (Neue ?? "").Trim();
            if (!string.IsNullOrEmpty(Kommentar) && Kommentar.Trim().Length > 0)
                Regel += " ; " + Kommentar.Trim();
            RRAlpha = Regel;
            return true;
        }


        // Rechenregelliste (Textdatei, eine Regel je Zeile) laden oder speichern; ok = false, wenn nicht alles richtig war
        public void RR_Datei(bool Laden, ref bool ok)
        {
            // The dialog opens with the last rule file, or Rechenregeln.txt in the program folder.
            try
            {
                string Vorgabe = CL3DGlobals.RRDateiname.Length > 0 ? CL3DGlobals.RRDateiname.ToString()
                                                                   : CL3DGlobals.ProgOrdnerpfad + "\\Rechenregeln.txt";
                string Dateiname = Dateidialog(Laden, "Rechenregeln (*.txt)|*.txt|*.*|*.*", "txt", Vorgabe);
                if (Dateiname == null)
                {
                    ok = false;
                    return;
                }

                // The rule list and masks are changed while synchronized with the other thread,
                // and the finally block always releases the lock.
                BPrj.ThreadSynchroStart();
                try
                {
                    if (Laden)
                    {
                        // ok is false when a line was invalid or no rule was read; the file name
                        // is recorded either way.
                        ok = RR_Liste_lesen(Dateiname);
                        if (!ok)
                            Dateifehler(4);
                        // The masks are parsed again from the text now at RRIndex, because the
                        // list may have replaced it.
                        if (!RREingUmw(ref CL3DGlobals.RRLeben, ref CL3DGlobals.RRNeue, CL3DGlobals.RRAdr[CL3DGlobals.RRIndex].ToString()))
                            ok = false;
                        // The constant, alternating and end flags are cleared so the run is
                        // checked again under the new rules.
                        CL3DGlobals.konstant = CL3DGlobals.alternierend = CL3DGlobals.Ende = false;
                    }
                    else
                    {
                        // Saving writes all RRANZ entries, empty ones included, one per line.
                        string[] Zeilen = new string[CLIFE3D_GLOBALS.RRANZ];
                        for (int i = 0; i < Zeilen.Length; i++)
                            Zeilen[i] = CL3DGlobals.RRAdr[i].ToString();
                        File.WriteAllLines(Dateiname, Zeilen);
                    }
                    CL3DGlobals.RRDateiname.Clear().Append(Dateiname);
                    CL3DGlobals.RRDateititel.Clear().Append(Path.GetFileName(Dateiname));
                }
                finally
                {
                    BPrj.ThreadSynchroEnde();
                }
                StatusBarText_Init(false);

                // An open sequence dialog owned by this view reloads its generation settings after
                // new rules.
                if (Laden && CL3DGlobals.Ablauf_Dlg != null && CL3DGlobals.Ablauf_Dlg.Owner == CL3DGlobals.Color3DLIFE)
                    CL3DGlobals.Ablauf_Dlg.Generationen_Init(true, false);
            }
            catch (Exception e)
            {
                ok = false;
                Dateifehler(Laden ? 4 : 9);
                BPrj.Ausnahmeprotokollierung(e, true);
            }
        }

        // gültige Regeln der Datei der Reihe nach in die Liste übernehmen
        private bool RR_Liste_lesen(string Dateiname)
        {
            // RREingUmw also overwrites the shared RRAlpha texts, so they are saved here and
            // restored after the check. Valid lines fill slots from 0 in order, and slots after
            // the last valid line keep their old text. Lines past RRANZ make the result false,
            // blank lines are ignored.
            bool alle = true;
            int i = 0, L = 0, N = 0;
            string RRAlpha_Leben = CL3DGlobals.RRAlpha_Leben, RRAlpha_Neue = CL3DGlobals.RRAlpha_Neue, RRAlpha_Kommentar = CL3DGlobals.RRAlpha_Kommentar;
            foreach (string Zeile in File.ReadAllLines(Dateiname))
            {
                if (Zeile.Trim().Length == 0)
                    continue;
                if (i < CLIFE3D_GLOBALS.RRANZ && RREingUmw(ref L, ref N, Zeile.Trim()))
                    CL3DGlobals.RRAdr[i++].Clear().Append(Zeile.Trim());
                else
                    alle = false;
            }
            CL3DGlobals.RRAlpha_Leben = RRAlpha_Leben; CL3DGlobals.RRAlpha_Neue = RRAlpha_Neue; CL3DGlobals.RRAlpha_Kommentar = RRAlpha_Kommentar;
            return alle && i > 0;
        }


        // gefundene Rechenregel (Suchen) an die Fundliste "Suchen\Gefundene_Rechenregeln.txt" anhängen, mit
        // Suchen_GenDatei_Speichern auch als Gen-Datei; Abbruch bleibt true bei einem Fehler
        public void RRSpeichern(int RRIndex, StringBuilder[] RRAdr, ref bool Abbruch)
        {
            // Creates the Suchen folder if needed; the rule is appended only when the exact line
            // is not already in the list.
            try
            {
                string Ordner = CL3DGlobals.ProgOrdnerpfad + "\\Suchen";
                Directory.CreateDirectory(Ordner);
                string Dateiname = Ordner + "\\Gefundene_Rechenregeln.txt";
                string Regel = RRAdr[RRIndex].ToString();

                if (!File.Exists(Dateiname) || Array.IndexOf(File.ReadAllLines(Dateiname), Regel) < 0)
                    File.AppendAllText(Dateiname, Regel + "\r\n");

                if (CL3DGlobals.Suchen_GenDatei_Speichern)
                {
                    // Builds a file name from the rule without its comment: "Leben 4-5,7 Neue 5 ;
                    // x" becomes "Leben_4-5.7_Neue_5".
                    string Titel = Regel.Split(';')[0].Trim().Replace(' ', '_').Replace(',', '.');
                    bool GenAbbruch = true;
                    // Called with a full path and without a dialog, so Gen_Datei saves directly to
                    // this file.
                    Gen_Datei(false, false, new StringBuilder(Ordner + "\\" + Titel + ".Gen"), RRAdr[RRIndex], ref GenAbbruch);
                    if (GenAbbruch)
                        return;
                }
                // Abbruch stays true when the Gen file could not be written.
                Abbruch = false;
            }
            catch (Exception e)
            {
                BPrj.Ausnahmeprotokollierung(e, true);
            }
        }
        #endregion


        #region Gen-Dateien
        // Generation 0 mit ihrer Rechenregel als Textdatei (*.Gen) speichern oder laden:
        //   Regel=Leben .. Neue ..
        //   Zelle=X,Y,Z    (je gespeicherte Zelle der Generation 0)
        // Laden setzt Regel, Gen_0_RR, Gen0-Masken, Gen_0_Koord und den Gestaltungsablauf-Dateinamen; Abbruch bleibt true bei einem Fehler
        public void Gen_Datei(bool Dialog, bool Laden, StringBuilder Dateiname, StringBuilder Regel, ref bool Abbruch)
        {
            // A bare name without a folder is placed in the design folder and gets the .Gen
            // extension.
            try
            {
                string Name = Dateiname.ToString();
                if (Name.Length > 0 && Path.GetDirectoryName(Name).Length == 0)
                    Name = Gestaltungsordner() + "\\" + Name + ".Gen";
                if (Dialog)
                {
                    Name = Dateidialog(Laden, "Generation 0 (*.Gen)|*.Gen", "Gen", Name.Length > 0 ? Name : Gestaltungsordner() + "\\Gen0.Gen");
                    if (Name == null)
                        return;
                }

                if (Laden)
                {
                    string RegelNeu = null;
                    List<BASIS_GLOBALS.Point3D> Zellen = new List<BASIS_GLOBALS.Point3D>();
                    foreach (string Zeile in File.ReadAllLines(Name))
                    {
                        // Lines without '=' are skipped; a later Regel line replaces an earlier
                        // one.
                        int g = Zeile.IndexOf('=');
                        if (g < 0) continue;
                        string Schluessel = Zeile.Substring(0, g).Trim(), Wert = Zeile.Substring(g + 1).Trim();
                        if (Schluessel == "Regel")
                            RegelNeu = Wert;
                        else if (Schluessel == "Zelle" && Zellen.Count < CLIFE3D_GLOBALS.GEN0KOORDANZ - 1)
                        {
                            string[] xyz = Wert.Split(',');
                            BASIS_GLOBALS.Point3D P;
                            P.X = Convert.ToInt32(xyz[0]); P.Y = Convert.ToInt32(xyz[1]); P.Z = Convert.ToInt32(xyz[2]);
                            Zellen.Add(P);
                        }
                    }
                    int L = 0, N = 0;
                    // The file is rejected before any state changes when it has no valid rule.
                    if (RegelNeu == null || !RREingUmw(ref L, ref N, RegelNeu))
                    {
                        Dateifehler(4);
                        return;
                    }

                    BPrj.ThreadSynchroStart();
                    try
                    {
                        Regel.Clear().Append(RegelNeu);
                        CL3DGlobals.RRLeben = CL3DGlobals.Gen0_RRLeben = L;
                        CL3DGlobals.RRNeue = CL3DGlobals.Gen0_RRNeue = N;
                        CL3DGlobals.Gen_0_RR.Clear().Append(RegelNeu);
                        for (int i = 0; i < Zellen.Count; i++)
                            CL3DGlobals.Gen_0_Koord[i] = Zellen[i];
                        // X, Y and Z set to -1 mark the end of the list, where the save loop below
                        // stops.
                        CL3DGlobals.Gen_0_Koord[Zellen.Count].X = CL3DGlobals.Gen_0_Koord[Zellen.Count].Y = CL3DGlobals.Gen_0_Koord[Zellen.Count].Z = -1;
                        CL3DGlobals.Gestaltungsablauf_Dateiname.Clear().Append(Name);
                        CL3DGlobals.Gen_Dateiname.Clear().Append(Name);

                        // Generation 0 mit dem geladenen Muster neu aufbauen
                        CL3DGlobals.Color3DLIFE.CLife3D.Gestalten_Neu = 0xff;
                        CL3DGlobals.GenNull = CL3DGlobals.HzGenNull = true;
                        CL3DGlobals.konstant = CL3DGlobals.alternierend = CL3DGlobals.Ende = false;
                        CL3DGlobals.Ausgabezwang = true;
                    }
                    finally
                    {
                        BPrj.ThreadSynchroEnde();
                    }
                }
                else
                {
                    StringBuilder sb = new StringBuilder("Regel=" + Regel.ToString() + "\r\n");
                    // Writes cells up to the -1 end marker; cells with X equal to -2 are not
                    // written.
                    for (int i = 0; i < CLIFE3D_GLOBALS.GEN0KOORDANZ && CL3DGlobals.Gen_0_Koord[i].X != -1; i++)
                    {
                        BASIS_GLOBALS.Point3D P = CL3DGlobals.Gen_0_Koord[i];
                        if (P.X != -2)
                            sb.Append("Zelle=" + P.X + "," + P.Y + "," + P.Z + "\r\n");
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(Name));
                    File.WriteAllText(Name, sb.ToString());
                    // The Gen file name is updated only for saves chosen in the dialog, not for
                    // direct saves such as those from RRSpeichern.
                    if (Dialog)
                        CL3DGlobals.Gen_Dateiname.Clear().Append(Name);
                }
                Abbruch = false;
            }
            catch (Exception e)
            {
                Dateifehler(Laden ? 4 : 9);
                BPrj.Ausnahmeprotokollierung(e, true);
            }
        }

        private string Gestaltungsordner()
        {
            // Uses the folder of the last design file, otherwise the Gestalten folder in the
            // program folder.
            if (CL3DGlobals.Gestaltungsablauf_Dateiname.Length > 0)
                return Path.GetDirectoryName(CL3DGlobals.Gestaltungsablauf_Dateiname.ToString());
            return CL3DGlobals.ProgOrdnerpfad + "\\Gestalten";
        }
        #endregion


        #region Klangdatei
        // Klangeinstellungen als Textdatei "Name=Wert" laden oder speichern; ok = false bei einem Fehler
        public void Klangdatei(bool Laden, ref bool ok)
        {
            // The dialog opens with the last sound file, or Klang.kln in the program folder.
            try
            {
                string Dateiname = Dateidialog(Laden, "Klang (*.kln)|*.kln|*.*|*.*", "kln",
                                               CL3DGlobals.Klang_Dateiname.Length > 0 ? CL3DGlobals.Klang_Dateiname.ToString()
                                                                                      : CL3DGlobals.ProgOrdnerpfad + "\\Klang.kln");
                if (Dateiname == null)
                {
                    ok = false;
                    return;
                }
                CLIFE3D_GLOBALS G = CL3DGlobals;
                if (Laden)
                {
                    // All lines are parsed before any setting changes, so a non-numeric value
                    // throws and leaves the settings as they were. A repeated key keeps its last
                    // value.
                    Dictionary<string, int> Werte = new Dictionary<string, int>();
                    foreach (string Zeile in File.ReadAllLines(Dateiname))
                    {
                        int g = Zeile.IndexOf('=');
                        if (g > 0)
                            Werte[Zeile.Substring(0, g).Trim()] = Convert.ToInt32(Zeile.Substring(g + 1).Trim());
                    }
                    BPrj.ThreadSynchroStart();
                    try
                    {
                        // Each setting keeps its current value when its key is missing or out of
                        // range; for example Klangmodus=9 leaves the mode unchanged.
                        G.ClKlangmodus = Wert(Werte, "Klangmodus", 1, 6, G.ClKlangmodus);
                        G.ClLeerfeldpos = Wert(Werte, "Leerfeldposition", 1, 5, G.ClLeerfeldpos);
                        G.ClKlangtiefe = Wert(Werte, "Raumgroesse", 0, 99, G.ClKlangtiefe);
                        G.ClKlangtakt = Wert(Werte, "Klangtakt", 0, 20000, G.ClKlangtakt);
                        G.ClSounds = Wert(Werte, "Sounds", 0, 0xffffff, G.ClSounds);
                        G.Musterausgabe = Wert(Werte, "nur_Muster", 0, 1, G.Musterausgabe ? 1 : 0) != 0;
                        for (int i = 0; i < 24; i++)
                        {
                            // Stored volumes are limited to -1000000..0 and are passed on to the
                            // sound object immediately.
                            G.ClSoundsLautstaerke[i] = Wert(Werte, "Lautstaerke" + (i + 1), -1000000, 0, G.ClSoundsLautstaerke[i]);
                            if (G.DSound != null)
                                G.DSound.Klangstaerke(24, i + 1, i + 1, G.ClSoundsLautstaerke[i]);
                        }
                        G.ClGrafikklangInit = 1;
                    }
                    finally
                    {
                        BPrj.ThreadSynchroEnde();
                    }
                    // A sequence dialog owned by this view refreshes its sound pages after
                    // loading.
                    if (G.Ablauf_Dlg != null && G.Ablauf_Dlg.Owner == G.Color3DLIFE)
                    {
                        G.Ablauf_Dlg.Klang_Init(true, false);
                        G.Ablauf_Dlg.Sounds_Init(true, false);
                    }
                }
                else
                {
                    // Saving writes the same keys that loading reads, so a saved file loads back
                    // with the same values.
                    StringBuilder sb = new StringBuilder();
                    sb.Append("Klangmodus=" + G.ClKlangmodus + "\r\n");
                    sb.Append("Leerfeldposition=" + G.ClLeerfeldpos + "\r\n");
                    sb.Append("Raumgroesse=" + G.ClKlangtiefe + "\r\n");
                    sb.Append("Klangtakt=" + G.ClKlangtakt + "\r\n");
                    sb.Append("Sounds=" + G.ClSounds + "\r\n");
                    sb.Append("nur_Muster=" + (G.Musterausgabe ? 1 : 0) + "\r\n");
                    for (int i = 0; i < 24; i++)
                        sb.Append("Lautstaerke" + (i + 1) + "=" + G.ClSoundsLautstaerke[i] + "\r\n");
                    File.WriteAllText(Dateiname, sb.ToString());
                }
                G.Klang_Dateiname.Clear().Append(Dateiname);
            }
            catch (Exception e)
            {
                ok = false;
                Dateifehler(Laden ? 4 : 9);
                BPrj.Ausnahmeprotokollierung(e, true);
            }
        }

        /// <summary>
        /// Returns the file value only when it is present and within Min..Max, otherwise the old
        /// value Alt.
        /// </summary>
        private static int Wert(Dictionary<string, int> Werte, string Name, int Min, int Max, int Alt)
        {
            int w;
            if (Werte.TryGetValue(Name, out w) && w >= Min && w <= Max)
                return w;
            return Alt;
        }
        #endregion


        #region Dateidialog
        // Datei-Öffnen- oder -Speichern-Dialog; null bei Abbruch
        private string Dateidialog(bool Laden, string Filter, string Endung, string Vorgabe)
        {
            // The default path supplies the start folder and file name; an invalid path that makes
            // Path throw ArgumentException is ignored, and the dialog opens without them.
            FileDialog Dlg;
            if (Laden) Dlg = new OpenFileDialog();
            else Dlg = new SaveFileDialog();
            using (Dlg)
            {
                Dlg.Filter = Filter;
                Dlg.DefaultExt = Endung;
                try
                {
                    string Ordner = Path.GetDirectoryName(Vorgabe);
                    if (Directory.Exists(Ordner))
                        Dlg.InitialDirectory = Ordner;
                    Dlg.FileName = Path.GetFileName(Vorgabe);
                }
                catch (ArgumentException) { }
                // The dialog is modal to the main form and is disposed when the method leaves the
                // using block.
                if (Dlg.ShowDialog(CL3DGlobals.Color3DLIFE) != DialogResult.OK)
                    return null;
                return Dlg.FileName;
            }
        }

        /// <summary>
        /// Text is a row index into MessageBoxTexte; callers pass 4 for load errors and 9 for save
        /// errors.
        /// </summary>
        private void Dateifehler(int Text)
        {
            SystemSounds.Hand.Play();
            MessageBox.Show(CLIFE3D_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, Text],
                            CLIFE3D_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }
        #endregion
    }
}
