/*
 * Runs the support procedures of the Blocker game. It derives the play-area, floor, blocker and
 * cursor-clip geometry from the form panel, and turns mouse, right-click and keyboard input into a
 * blocker position kept inside that area. It also keeps a 15-entry leaderboard as display strings
 * plus a parallel array of their leading scores. Rangliste loads or saves that list and the six
 * player names as one binary file, and passes new scores to Rangliste_Update, which waits for the
 * nested text-entry dialog to supply a name. Dialogformanzeige switches to the UI thread and shows
 * the nested player-name, text-entry and leaderboard dialogs modally, each requested by a flag in
 * the shared BLOCKER_GLOBALS object.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Media;
using System.Windows.Forms;
using System.IO;
using TheaterPrj;



namespace BLE {
  using zenraTra;

  /// <summary>
  /// Ablaufprozeduren für Anwendung Blocker
  /// </summary>
  [CLSCompliant(true)]
  public class BLOCKER_PROCS {



    // ###### Klassenvariablen ######

    private readonly BASISPROJEKT BPrj;
    private readonly BASIS_GLOBALS BGlobals;
    private readonly BLOCKER_GLOBALS BLEGlobals;
    /// <summary>
    /// Counts consecutive mouse moves that Mausbewegung rejected because the blocker would leave
    /// the play area; an accepted move resets it to 0.
    /// </summary>
    private int BlockerPos_Fehler;
    // für Mitspieler 1 wegen Restauration
    private int SteinGrFaktor_Mitsp1;
    /// <summary>
    /// Together with the field above, holds player 1's stone-size factor and variable flag.
    /// Rangliste copies them from the globals when saving for index 0 and writes them back into the
    /// globals when loading for any other index.
    /// </summary>
    private bool SteinGrVariabel_Mitsp1;
    // für Dialogfenster
    private MITSPIELERNAMEN_DIALOG MitspielerDialog;
    /// <summary>
    /// Each dialog field is non-null only while its modal dialog is open, so Dialogformanzeige
    /// never opens a second copy of the same dialog.
    /// </summary>
    private TEXTEINGABE_DIALOG TextDialog;
    private BESTENLISTE_DIALOG BestenlisteDialog;
    /// <summary>
    /// Name text set by the text-entry dialog's OnClosed: at least 2 characters, or else N.N.;
    /// Rangliste_Update appends it to the new leaderboard line.
    /// </summary>
    public string Eingabetext;
    // Beschriftung Bestenliste
    public string[] ResetString = new string[15];                // ResetString [15]
    // Bestenliste
    private readonly ArrayList Bestenliste = new ArrayList(15);
    /// <summary>
    /// Score of each leaderboard line, at the same index as Bestenliste and kept in descending
    /// order; Rangliste_Update compares new points against it.
    /// </summary>
    public int[] Bestwerte = new int[15];  // ganze Zahlen




    // ###### Konstruktor #######

    public BLOCKER_PROCS(BASIS_GLOBALS BasisGlobals, BLOCKER_GLOBALS BLEbenenGlobals) {
      // BPrj is taken from the basis globals, so that object must be non-null when this class is
      // constructed.
      BGlobals = BasisGlobals;
      BPrj = BGlobals.BPrj;
      BLEGlobals = BLEbenenGlobals;
      // statische Bestenliste
      ResetString[0]  = "10000 N.N. Geschäftsleiter";
      ResetString[1]  = "  8000 N.N. Vertriebsleiter";
      ResetString[2]  = "  7000 N.N. Entwicklungsleiter";
      ResetString[3]  = "  6000 N.N. Einkaufsleiter";
      ResetString[4]  = "  5000 N.N. Diplom-Ingenieur";
      ResetString[5]  = "  4000 N.N. Meister";
      ResetString[6]  = "  3000 N.N. Techniker";
      ResetString[7]  = "  2500 N.N. Geselle";
      ResetString[8]  = "  2000 N.N. Fachkraft";
      ResetString[9]  = "  1500 N.N. Arbeitskraft";
      ResetString[10] = "  1000 N.N. Auszubildender";
      ResetString[11] = "    750 N.N. Laufbursche";
      ResetString[12] = "    500 N.N. Zwangsarbeiter";
      ResetString[13] = "    250 N.N. Asozialer";
      ResetString[14] = "    100 N.N. Flüchtling";
      // Fills the list with the 15 default lines before any file is read, so it still holds
      // defaults when Rangliste cannot open the file and returns early.
      Int32 i = 0;
      while (i < 15) {
          Bestenliste.Add(ResetString[i]);
          i++;
        }
      // Bestwerte aus Bestenliste lesen
      i = 0;
      // Parses each score from the leading digits of the trimmed line. For example, "  8000 N.N.
      // Vertriebsleiter" trims to "8000 N.N. ...", the scan stops at the space at index 4, and
      // Remove(4) leaves "8000", giving 8000. Rangliste and the reset button repeat the same
      // parse, so every line must start with its digits.
      while (i < 15) {
          Int32 j;
          String s = Bestenliste[i].ToString().Trim();
          j = 0;
          while (Char.IsNumber(s, j)) j++;
          s = s.Remove(j);
          Bestwerte[i] = Convert.ToInt32(s);
          i++;
        }
    }



    // ###### Methoden ######

    public void Aufbauen() {
      try {
        // A missing or failed sound object only produces a warning in the user's language (row
        // User_Language - 1); the rest of the setup still runs.
        if (BLEGlobals.DSound == null || !BLEGlobals.DSound.DirectSoundOK) {
          SystemSounds.Exclamation.Play();
          MessageBox.Show(BLE_TEXTE.MessageBoxTexte2[(BGlobals.User_Language - 1), 5], BLE_TEXTE.ProjektTexte[(BGlobals.User_Language - 1), 0], MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        } else {
          BLEGlobals.DSound.Sound_Ausg = false;
        }
        // SynchronSignal
        if (BLEGlobals.SynchronSignal && BLEGlobals.DDraw != null) {
          Int32 d = 0;
          // d only fills the ref parameter; SynchronSignal is passed by ref, so the call may
          // change it.
          BLEGlobals.DDraw.SynchronAblauftest(false, ref BLEGlobals.SynchronSignal, ref d);
        }
        // Slot 0 of the stone palette takes the system button-face colour.
        BLEGlobals.SteinPal[0] = SystemColors.ButtonFace;
        // Action 1 reads the leaderboard and the player names from the binary file, for player
        // index 0.
        Rangliste(1, 0);  // Bestenliste von Datei laden
        // Picks a wall index from 0 to 49.
        BLEGlobals.Mauer_Index = BGlobals.rand.Next(50);
        // These flags make the next Dialogformanzeige call show the player-name and leaderboard
        // dialogs.
        BLEGlobals.MitspielerDialogAnzeige    = true;
        BLEGlobals.BestenlisteDialogAnzeige   = true;
        BGlobals.Pause_Aussetzen = true;
        // The brushes and pens are created here once and shared through the globals.
        BLEGlobals.HatchBrush       = new HatchBrush(HatchStyle.DiagonalCross, Color.Black, Color.White);
        BLEGlobals.SolidWhiteBrush  = new SolidBrush(Color.White);
        BLEGlobals.SolidBlackBrush  = new SolidBrush(Color.Black);
        BLEGlobals.WhitePen         = new Pen(Color.White, 1.0F);
        BLEGlobals.BlackPen         = new Pen(Color.Black, 1.0F);
        } catch (Exception ex) {
        BPrj.Ausnahmeprotokollierung(ex, true);
        }
    }


    /// <summary>
    /// Recomputes all layout values from the form panel size under ThreadSynchroStart, and releases
    /// the lock in finally even when an exception is logged.
    /// </summary>
    public void Groessen() {
      try {
        BPrj.ThreadSynchroStart();
        BLEGlobals.BasisMenueHeight = 0;
        if ((BGlobals.BasisHauptMenue != null) && BGlobals.BasisHauptMenueAnzeige) BLEGlobals.BasisMenueHeight = BGlobals.BasisHauptMenue.Height;
        // Both margins start at one twelfth of the panel's right and bottom edges, and the
        // comparison below sets both to the smaller value. For example, a 1200 x 600 panel gives
        // 100 and 50, so both become 50.
        BLEGlobals.KugelRect.X = (BGlobals.FormPanel.Right / 12);
        BLEGlobals.KugelRect.Y = (BGlobals.FormPanel.Bottom / 12);
        if (BLEGlobals.KugelRect.Left < BLEGlobals.KugelRect.Top) {
            BLEGlobals.KugelRect.Y = BLEGlobals.KugelRect.Left;
          } else {
            BLEGlobals.KugelRect.X = BLEGlobals.KugelRect.Top;
          }
        // Lower bounds: the top margin is at least 40 and the left margin at least 20.
        if (BLEGlobals.KugelRect.Top < 40) BLEGlobals.KugelRect.Y = 40;
        if (BLEGlobals.KugelRect.Left < 20) BLEGlobals.KugelRect.X = 20;
        // The play area has equal left and right margins but reaches the panel bottom minus the
        // menu height; in the example above it is 1100 wide and 550 minus the menu height tall.
        BLEGlobals.KugelRect.Width = (BGlobals.FormPanel.Right - 2 * BLEGlobals.KugelRect.Left);
        BLEGlobals.KugelRect.Height = (BGlobals.FormPanel.Bottom - BLEGlobals.KugelRect.Top - BLEGlobals.BasisMenueHeight);
        // The shorter side of the play area scales the room depth, the floor and the ball size.
        BLEGlobals.SpfGrmin          = Math.Min(BLEGlobals.KugelRect.Width, BLEGlobals.KugelRect.Height);
        BLEGlobals.ScrClRect         = BPrj.RectangleToScreen(BPrj.ClientRectangle);
        BLEGlobals.Raumtiefe.X       = 0;
        BLEGlobals.Raumtiefe.Y       = (Int32)(BLEGlobals.SpfGrmin * BLEGlobals.Raumfaktor);
        // Writes the centred floor rectangle into KugelbodenRect by ref.
        Showraumboden(BLEGlobals.KugelRect, BLEGlobals.Raumfaktor, ref BLEGlobals.KugelbodenRect);
        // The minimum ball diameter is one twentieth of the shorter side but never below 11; for
        // example, a shorter side of 180 gives 9, which is raised to 11.
        BLEGlobals.Kugel_d_min = (BLEGlobals.SpfGrmin / 20);
        if (BLEGlobals.Kugel_d_min < 11) BLEGlobals.Kugel_d_min = 11;
        // The blocker width is the minimum ball diameter times the width factor, and its height
        // keeps the play area's aspect ratio.
        BLEGlobals.BlGr.X            = (BLEGlobals.Kugel_d_min * BLEGlobals.BlGrXFaktor);
        BLEGlobals.BlGr.Y            = (BLEGlobals.BlGr.X * BLEGlobals.KugelRect.Height / BLEGlobals.KugelRect.Width);
        BLEGlobals.Blocker_Raumtiefe = BLEGlobals.Raumtiefe.Y;
        // Cursorbegrenzung
        BLEGlobals.CursorRect.X      = (BLEGlobals.ScrClRect.Left + BLEGlobals.KugelRect.Left);
        BLEGlobals.CursorRect.Y      = (BLEGlobals.ScrClRect.Top + BLEGlobals.KugelRect.Top);
        BLEGlobals.CursorRect.Width  = (BLEGlobals.KugelRect.Width  - BLEGlobals.BlGr.X + 1);
        BLEGlobals.CursorRect.Height = (BLEGlobals.KugelRect.Height - BLEGlobals.BlGr.Y + 1);
        // The blocker starts horizontally centred in that range, resting on the bottom edge of the
        // play area.
        BLEGlobals.Blocker_Pos.X     = (BLEGlobals.CursorRect.Width / 2);
        BLEGlobals.Blocker_Pos.Y     = (BLEGlobals.KugelRect.Bottom - BLEGlobals.BlGr.Y);
        // Klanghöhe
        if (BLEGlobals.DSound != null) BLEGlobals.DSound.Klangstaerke(28, 1, 28);
        // Forminneres injizieren
        BGlobals.Pause_Aussetzen   = true;
        BLEGlobals.BLE_AKNeu = true;
        BLEGlobals.BLE_Init        = 0x1;
        BLEGlobals.Gr_Init         = 0xFFFF;
        } catch (Exception ex) {
        BPrj.Ausnahmeprotokollierung(ex, true);
        } finally {
        BPrj.ThreadSynchroEnde();
        }
    }


    /// <summary>
    /// Bewegen des Maussymbols in der Blockeranzeige
    /// </summary>
    /// <param name="BlGr"></param>
    /// <param name="KugelRect"></param>
    /// <param name="CursorRect"></param>
    /// <param name="ScrClRect"></param>
    public void Verschieben(Point BlGr, Rectangle KugelRect, ref Rectangle CursorRect, ref Rectangle ScrClRect) {
      // Uses the same clip formula as Groessen, but applies it to the rectangles passed by ref,
      // after refreshing the screen position of the client area.
      ScrClRect        = BPrj.RectangleToScreen(BPrj.ClientRectangle);
      CursorRect.X     = (ScrClRect.Left + KugelRect.Left);
      CursorRect.Y     = (ScrClRect.Top + KugelRect.Top);
      CursorRect.Width = (KugelRect.Width - BlGr.X + 1);
      CursorRect.Height= (KugelRect.Height - BlGr.Y + 1);    }


    /// <summary>
    /// OnMouseMove
    /// </summary>
    /// <param name="mea"></param>
    public void Mausbewegung(MouseEventArgs mea) {
      // When called off the UI thread, the handler re-runs itself on the UI thread and waits
      // through EndInvoke, so the caller returns only after the move has been processed.
      if (BPrj.InvokeRequired) {
        var mad = new MausEADelegate(Mausbewegung);
        IAsyncResult oj = BPrj.BeginInvoke(mad, mea);
        BPrj.EndInvoke(oj);
        return;
        }
      // Input is ignored while paused, or before the level, ball-manager and wall objects exist.
      if (BGlobals.Pause || (BLEGlobals.Blocker_Ebenen.BLEbenen == null) || (BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw  == null) || (BLEGlobals.Blocker_Ebenen.BLEbenen.Mauer      == null)) return;
      var ur     = new Rectangle();
        ur.X       = (BLEGlobals.Blocker_Pos.X);
        ur.Y       = (BLEGlobals.Blocker_Pos.Y);
        ur.Width   = (BLEGlobals.BlGr.X);
        ur.Height  = (BLEGlobals.BlGr.Y);
      var pos    = new BASIS_GLOBALS.Point3D(0, 0, 0);
        Boolean flag  =false;
        Boolean flag1 = false;
      var p      = new Point();
      var p1     = new Point();

      // The offset's Z is always 0; X and Y get the distance from the old top-left corner to the
      // new one.
      BLEGlobals.Blocker_Versatz.Z = (BLEGlobals.Blocker_Versatz.X = BLEGlobals.Blocker_Versatz.Y = 0);
      pos.X = mea.X;
      // The menu height is added to the mouse Y; this is the same height Groessen subtracted from
      // the play area.
      pos.Y = mea.Y + BLEGlobals.BasisMenueHeight;
      BLEGlobals.Blocker_Versatz.X = (pos.X - BLEGlobals.Blocker_Pos.X);
      BLEGlobals.Blocker_Versatz.Y = (pos.Y - BLEGlobals.Blocker_Pos.Y);
      // ur becomes the rectangle swept from the old blocker position to the new one. Example: old
      // position (100, 200), blocker 40 x 20, mouse at (90, 205). The X offset of -10 gives ur.X
      // 90 and width 10 + 40 - 1 = 49; the Y offset of 5 gives ur.Y 201 and height 5 + 20 = 25.
      if (pos.X < BLEGlobals.Blocker_Pos.X) {
        ur.X        = pos.X;
        ur.Width    = (Math.Abs(BLEGlobals.Blocker_Versatz.X) + BLEGlobals.BlGr.X - 1);
        } else {
        ur.X        = (BLEGlobals.Blocker_Pos.X + 1);
        ur.Width    = (Math.Abs(BLEGlobals.Blocker_Versatz.X) + BLEGlobals.BlGr.X);
        }
      if (pos.Y < BLEGlobals.Blocker_Pos.Y) {
        ur.Y        = pos.Y;
        ur.Height   = (Math.Abs(BLEGlobals.Blocker_Versatz.Y) + BLEGlobals.BlGr.Y - 1);
        } else {
        ur.Y        = (BLEGlobals.Blocker_Pos.Y + 1);
        ur.Height   = (Math.Abs(BLEGlobals.Blocker_Versatz.Y) + BLEGlobals.BlGr.Y);
        }
      // Two inner corners of the swept rectangle are tested; in the example they are (91, 202) and
      // (137, 224). The move is accepted only if both lie in the play area.
      p.X  = (ur.Left + 1);
      p.Y  = (ur.Top + 1);
      p1.X = (ur.Right - 2);
      p1.Y = (ur.Bottom - 2);
      if (BLEGlobals.KugelRect.Contains(p) && BLEGlobals.KugelRect.Contains(p1) && !flag && !flag1) {
        // If the blocker size has changed since BlGrAlt, the blocker graphic is rebuilt at the old
        // position before the move.
        if (BLEGlobals.BlGr.X != BLEGlobals.BlGrAlt.X || BLEGlobals.BlGr.Y != BLEGlobals.BlGrAlt.Y) {
          BLEGlobals.Blocker_Ebenen.BLEGrafik.BLE_Blockergrafik(BLEGlobals.Blocker_Pos, BLEGlobals.BlGr);
        }
        // The flag is true only across the two writes of X and Y.
        BLEGlobals.Blocker_Pos_Update = true;   // für BLE_Abwurf
        BLEGlobals.Blocker_Pos.X = (pos.X);
        BLEGlobals.Blocker_Pos.Y = (pos.Y);
        BLEGlobals.Blocker_Pos_Update = false;  // für BLE_Abwurf
        BlockerPos_Fehler = 0;
      } else {
        // Rejected move: the blocker size falls back to BlGrAlt, the clip is recomputed for that
        // size and applied, and the cursor is put back on the unchanged blocker position,
        // converted to screen coordinates.
        BLEGlobals.BlGr = BLEGlobals.BlGrAlt;
        // Cursorbegrenzung
        BLEGlobals.CursorRect.X = (BLEGlobals.ScrClRect.Left + BLEGlobals.KugelRect.Left);
        BLEGlobals.CursorRect.Y = (BLEGlobals.ScrClRect.Top + BLEGlobals.KugelRect.Top);
        BLEGlobals.CursorRect.Width = (BLEGlobals.KugelRect.Width - BLEGlobals.BlGr.X + 1);
        BLEGlobals.CursorRect.Height = (BLEGlobals.KugelRect.Height - BLEGlobals.BlGr.Y + 1);
        Cursor.Clip = BLEGlobals.CursorRect;
        if (++BlockerPos_Fehler > 5) {
          BLEGlobals.Blocker_Pos_Update = true;
          BLEGlobals.Blocker_Pos_Update = false;
        }
        p.X = (BLEGlobals.Blocker_Pos.X);
        p.Y = (BLEGlobals.Blocker_Pos.Y);
        Cursor.Position = (BPrj.PointToScreen(p));
      }
    }


    /// <summary>
    /// Handler für L- und R-Maustaste
    /// </summary>
    /// <param name="mea">aufgetretenes Event</param>
    public void RMausTaste(MouseEventArgs mea) {
      // Unlike in Mausbewegung, the marshalled call is queued without waiting for it to finish.
      if (BPrj.InvokeRequired) {
        var mad = new MausEADelegate(RMausTaste);
        BPrj.BeginInvoke(mad, mea);
        return;
        }
      // Nothing happens while SymbolSize is set.
      if (!BGlobals.SymbolSize) {
        if (BGlobals.Pause) {       // Pause aktiv, m_oKontextMenue
          // Cursor_Zustand counts down while Cursor.Show is called. From 2 it shows three times
          // and ends at -1; from -1 or below nothing is shown and the value is kept.
          if (BLEGlobals.Blocker_Ebenen.MdiParent is ALMEZO_THEATER diaTheater) {diaTheater.TheaterGlobals.Cursor_Zustand++;
            while (--diaTheater.TheaterGlobals.Cursor_Zustand >= 0) // 0 bleibt
              Cursor.Show();
            }
          // Paused: the cursor is freed to the bounds of the screen containing the origin and
          // shown as an arrow, and the context menu opens at its position; the menus are rebuilt
          // first if the language has changed.
          Cursor.Clip = Screen.GetBounds(Point.Empty);
          BGlobals.FormPanel.Cursor = Cursors.Arrow;
          if (BLEGlobals.Neue_User_Language) {
            BLEGlobals.Neue_User_Language = false;
            BLEGlobals.Blocker_Ebenen.ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language);
            }
          var p     = new Point(Cursor.Position.X, Cursor.Position.Y);
            p         = BPrj.PointToClient(p);
            BGlobals.BasisKontextMenue.Show(BGlobals.FormPanel, p);
        } else {  // in Blockerpositionierung
          // A changed width factor resizes the blocker from the smaller stone multiplier. For
          // example, multiplier 2.0 and factor 3 give width 30, and the height follows the play
          // area's aspect ratio.
          if (BLEGlobals.BlGrXFaktor != BLEGlobals.BlGrXFaktor_Alt) {
            float fl = Math.Min(BLEGlobals.Blocker_Ebenen.BLEbenen.SteinGrMult.X, BLEGlobals.Blocker_Ebenen.BLEbenen.SteinGrMult.Y);
            BLEGlobals.BlGr.X = (Int32)(5.0F * fl * BLEGlobals.BlGrXFaktor);
            BLEGlobals.BlGr.Y = (BLEGlobals.BlGr.X * BLEGlobals.KugelRect.Height / BLEGlobals.KugelRect.Width);
            }
          // Resuming: the cursor jumps to the blocker and is clipped to the play range again.
          var p2 = new Point(BLEGlobals.Blocker_Pos.X, BLEGlobals.Blocker_Pos.Y);
            Cursor.Position = BPrj.PointToScreen(p2);
            Cursor.Clip = BLEGlobals.CursorRect;
            BLEGlobals.BLE_AKNeu = BLEGlobals.Blocker_Ebenen.BLEbenen.Pause_Merker = true;
          // Cursor_Zustand counts up while Cursor.Hide is called. From 0 it hides once and from -1
          // twice, ending at 1 in both cases; from 1 or above nothing is hidden and the value is
          // kept.
          if (BLEGlobals.Blocker_Ebenen.MdiParent as ALMEZO_THEATER  is { } diaTheater) {
            // Tasktheater verlassen
            diaTheater.TheaterGlobals.Cursor_Zustand--;
            while (++diaTheater.TheaterGlobals.Cursor_Zustand <= 0)
              Cursor.Hide();
            }
          }
        }
    }


    /// <summary>
    /// Keyboard steering: the arrow and number-pad keys move the screen cursor, and the other
    /// listed keys do nothing.
    /// </summary>
    public void Tastatur(KeyEventArgs kea) {
      BPrj.ThreadSynchroStart();
      Point p = Cursor.Position;
      // The step is one blocker width, or a quarter of it with Ctrl; for example, width 40 moves
      // 40 or 10 pixels.
      Int32 f = (kea.Control ? BLEGlobals.BlGr.X / 4 : BLEGlobals.BlGr.X);

      switch (kea.KeyCode) {
        // Pause clears the pause flag and then clicks the first program menu item.
        case Keys.Pause:
          BGlobals.Pause = false;
          BGlobals.ProgrammMenueItems[0].PerformClick();    // bPause
          break;
        case Keys.Right:
        case Keys.NumPad6:
          p.X += f;
          break;
        case Keys.Left:
        case Keys.NumPad4:
          p.X -= f;
          break;
        case Keys.Down:
        case Keys.NumPad2:
          p.Y += f;
          break;
        case Keys.Up:
        case Keys.NumPad8:
          p.Y -= f;
          break;
        case Keys.PageUp:
        case Keys.NumPad3:
          break;
        case Keys.PageDown:
        case Keys.NumPad7:
          break;
        case Keys.End:
        case Keys.NumPad5:
          break;
        case Keys.Home:
          break;
        }
      // The cursor position is written even for keys without a case, where it stays unchanged.
      Cursor.Position = p;
      BPrj.ThreadSynchroEnde();
    }



    // ###### Funktionen ######

    /// <summary>
    /// Showraumboden hervorheben
    /// </summary>
    /// <param name="ShowraumRect">Gesamt-Rectangle</param>
    /// <param name="Raumfaktor">Raumtiefe</param>
    /// <param name="ShowraumBodenRect">Rückgabe des Bodenabmessungen</param>
    public void Showraumboden(Rectangle ShowraumRect, Single Raumfaktor, ref Rectangle ShowraumBodenRect) {
      // The floor is the room rectangle shrunk by 1 + 0.6 × Raumfaktor and centred. For example,
      // Raumfaktor 0.5 gives a divisor of 1.3, so a height of 650 becomes 500 and Y becomes top +
      // 325 - 250 = top + 75. The width is handled the same way.
      Int32 diff = (Int32)(ShowraumRect.Height / (Raumfaktor * 0.6F + 1));
      ShowraumBodenRect.Y = (ShowraumRect.Top + (ShowraumRect.Height / 2) - (diff / 2));
      ShowraumBodenRect.Height = diff;
      diff = (Int32)(ShowraumRect.Width / (Raumfaktor * 0.6F + 1));
      ShowraumBodenRect.X = (ShowraumRect.Left + (ShowraumRect.Width / 2) - (diff / 2));
      ShowraumBodenRect.Width = diff;
    }



    /// <summary>
    /// MessageBox mit u in beliebiger Anzahl
    /// </summary>
    /// <param name="Anzeigetext">zu zeigender String</param>
    /// <param name="Daten">Einzusetzende Daten</param>
    /// <returns></returns>
    public DialogResult Daten_MessageBox(String Anzeigetext, Int32[] Daten) {
      // i is the search start, so each value goes after the next unused %u marker.
      Int32 i = 0;

      if (Anzeigetext.Contains("%u") ) {
        if (Daten.Length > 0) {
          // Example: "Punkte %u von %u" with {5, 10}. The first marker is found at 7 and 5 is
          // inserted at 9; the search resumes at 9, finds the second marker at 15, and 10 goes in
          // at 17. Removing the markers leaves "Punkte 5 von 10".
          for (Int32 j = 0; j < Daten.Length; j++) {
            i = Anzeigetext.IndexOf("%u", i);
            i += 2;
            Anzeigetext = Anzeigetext.Insert(i, Daten[j].ToString());
          }
          // The markers are removed only after all values are inserted, because each insert is
          // placed by its marker's position.
          Anzeigetext=Anzeigetext.Replace("%u","");
        }
      }
      return MessageBox.Show(Anzeigetext, BLE_TEXTE.ProjektTexte[(BGlobals.User_Language - 1), 0], MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
    }


    /// <summary>
    /// Datei mit Bestenliste lesen/schreiben
    /// </summary>
    /// <param name="RlAktion">1: lesen  2: Bestenliste updaten  3: sichern</param>
    /// <param name="Mitspieler">Index</param>
    public void Rangliste(Int32 RlAktion, Int32 Mitspieler) {
      // The leaderboard file lives in the same directory as BLE_Daten_FileNamePath. The player
      // file name uses the 1-based index, so index 0 gives BLE_Mitspieler_1.bin.
      String s       = Path.GetDirectoryName(BLEGlobals.BLE_Daten_FileNamePath) +"\\BLE_Rangliste.bin";
      var yMitspieler = Mitspieler;
      // The increment is skipped at Int32.MaxValue, so it cannot overflow.
      if (yMitspieler < Int32.MaxValue) yMitspieler += 1;
      String p = "\\Init_Daten\\BLE_Mitspieler_" + yMitspieler + ".bin";
      FileStream Prg = null;
      Int32 i, j, RLP = 0;

      #region Filehandling
      // Bestenliste von Datei laden
      try {
        // Only actions 1 and 3 open the file; action 2 works in memory. A failed open shows a
        // warning and returns with the lists unchanged.
        if (RlAktion == 0x1) {
          Prg = new FileStream(s, FileMode.Open, FileAccess.Read);
        } else if (RlAktion == 0x3) {
          Prg = new FileStream(s, FileMode.Create, FileAccess.Write);
          }
        } catch {
        MessageBox.Show(BLE_TEXTE.MessageBoxTexte2[(BGlobals.User_Language-1),3], BPrj.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
        }
      var br = default(BinaryReader);
      var bw = default(BinaryWriter);
      #endregion
      try {
        #region Filehandling

        // File layout, in order: 15 leaderboard lines, then 6 player names, each a length-prefixed
        // BinaryReader/BinaryWriter string. Action 3 writes exactly what action 1 reads.
        if (RlAktion == 0x1) {       // Datei lesen
          br = new BinaryReader(Prg);
          Bestenliste.Clear();
          i = 0;
          while (i < 15) {
              Bestenliste.Add(br.ReadString());
              i++;
            }
          BLEGlobals.Mitspieler.MitspNamen.Clear();
          i = 0;
          while (i < 6) {
              BLEGlobals.Mitspieler.MitspNamen.Add(br.ReadString());
              i++;
            }
          i = 0;
          // Scores are re-parsed from the loaded lines with the same leading-digit scan as in the
          // constructor.
          while (i < 15) {
              j = 0;
              String s1 = Bestenliste[i].ToString().Trim();
              while (Char.IsNumber(s1, j)) j++;
              s1 = s1.Remove(j);
              Bestwerte[i] = Convert.ToInt32(s1);
              i++;
            }
          // Mode 1 passes the player file path to Programm_Init; saving below uses mode 2 with the
          // same path.
          BLEGlobals.Blocker_Ebenen.Programm_Init(1, p);
          // Loading for any player other than index 0 replaces the stone-size globals with player
          // 1's saved values.
          if (Mitspieler != 0) {
            BLEGlobals.SteinGrFaktor      = SteinGrFaktor_Mitsp1;
            BLEGlobals.SteinGrVariabel    = SteinGrVariabel_Mitsp1;
          }
        } else if (RlAktion == 0x2) {  // Bestenliste updaten
          // Chooses the points to rank. The high score is used if its rank is 15 or better and it
          // beats the last recorded value, which is then updated; otherwise the total points are
          // used if their rank is 15 or better. In any other case RLP stays 0, and 0 points are
          // never ranked.
          if (BLEGlobals.Mitspieler.RangHoch[Mitspieler] <= 15 && BLEGlobals.Mitspieler.RlpHochPkt[Mitspieler] < BLEGlobals.Mitspieler.Hochstand_Punkte[Mitspieler]) {
            RLP = BLEGlobals.Mitspieler.RlpHochPkt[Mitspieler] = BLEGlobals.Mitspieler.Hochstand_Punkte[Mitspieler];
          } else if (BLEGlobals.Mitspieler.RangGesamt[Mitspieler] <= 15) {
            RLP = BLEGlobals.Mitspieler.Gesamt_Punkte[Mitspieler];
          }
          if (RLP != 0) Rangliste_Update(RLP);

        } else if (RlAktion == 0x3) {  // Bestenliste sichern
          // FileMode.Create truncates any existing file before the 21 strings are written.
          bw = new BinaryWriter(Prg);
          i = 0;
          while (i < 15) {
              bw.Write(Bestenliste[i].ToString());
              i++;
            }
          i = 0;
          while (i < 6) {
              bw.Write(BLEGlobals.Mitspieler.MitspNamen[i].ToString());
              i++;
            }
          BLEGlobals.Blocker_Ebenen.Programm_Init(2, p);
          // Saving for index 0 records the current stone-size settings for later loads of other
          // players.
          if (Mitspieler == 0) {
            SteinGrFaktor_Mitsp1          = BLEGlobals.SteinGrFaktor;
            SteinGrVariabel_Mitsp1        = BLEGlobals.SteinGrVariabel;
          }
        }
        #endregion
        }
      catch {
        // Any read or write error shows a warning, pads the name list to MITSPANZ entries (N.N.
        // first, empty strings after that) and resets the leaderboard and scores to the defaults.
        MessageBox.Show(BLE_TEXTE.MessageBoxTexte2[(BGlobals.User_Language-1),4], BPrj.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        while (BLEGlobals.Mitspieler.MitspNamen.Count < BLOCKER_GLOBALS.MITSPANZ) BLEGlobals.Mitspieler.MitspNamen.Add(BLEGlobals.Mitspieler.MitspNamen.Count == 0 ? "N.N." : string.Empty);
        Bestenliste.Clear();
        i = 0;
        while (i < 15) {
            Bestenliste.Add(ResetString[i]);    // ResetString
            i++;
          }
        i = 0;
        while (i < 15) {
            j = 0;
            String s1 = Bestenliste[i].ToString().Trim();
            while (Char.IsNumber(s1, j)) j++;
            s1 = s1.Remove(j);
            Bestwerte[i] = Convert.ToInt32(s1);
            i++;
          }
        } finally {
        // Closing the reader or writer also closes the FileStream; action 2 has neither.
        if (RlAktion == 0x1) {
          br?.Close();
        } else if (RlAktion == 0x3 && bw != null) {
          bw.Close();
          }
        }
    }


    /// <summary>
    /// Bestenliste updaten
    /// </summary>
    /// <param name="ListenPunkte">Punkte des Mitspielers</param>
    private void Rangliste_Update(Int32 ListenPunkte) {
      // Finds the first rank whose score is strictly lower, so a tie stays below the older entry.
      // Example: 2600 fails against 3000 at index 6 and beats 2500 at index 7, so it takes rank 7.
      Int32 Rangplatz = 0;
      Int32 i = 0;

      while (i < 15) {
          if (ListenPunkte > Bestwerte[i]) break;
          i++;
        }
      // Points that do not exceed the lowest score (index 14) leave the list unchanged.
      if (i >= 15) return;        // kein neuer Patz auf der Bestenliste
      Rangplatz = i;
      var p = new BASIS_GLOBALS.Point3D(BLEGlobals.KugelRect.Width / 2, BLEGlobals.KugelRect.Height / 2, 0);
      // Sound 9 is played at the centre of the play area, if a sound object exists.
      BLEGlobals.DSound?.Sound_Play(9, false, false, true, p, default(BASIS_GLOBALS.Point3D));  // 3D
      // The text dialog must close before the line is built, because Eingabetext comes from it.
      BLEGlobals.TexteingabeDialogAnzeige = true;
      Dialogformanzeige();
      // On a worker thread, Dialogformanzeige only queues the dialog, so this loop polls every 100
      // ms until the UI thread clears the flag. On the UI thread, ShowDialog has already blocked
      // until the dialog closed.
      if (BGlobals.BPrj.InvokeRequired) {
          while (BLEGlobals.TexteingabeDialogAnzeige)
            BGlobals.BPrj.Arbeitsthread_pausieren(100);
        }
      // Shifts the scores from index 13 down to Rangplatz one place down, dropping the old index
      // 14.
      i = 13;
      while (i >= Rangplatz) {
          Bestwerte[i + 1] = Bestwerte[i];
          i--;
        }
      Bestwerte[Rangplatz] = ListenPunkte;
      String s;
      // Leading spaces line the score up with the default lines: none for 5 digits, two for 4
      // digits, four for fewer.
      if (ListenPunkte > 9999) {
        s = ListenPunkte + " " + Eingabetext;
        } else if (ListenPunkte > 999) {
        s = "  " + ListenPunkte + " " + Eingabetext;
        } else {
        s = "    " + ListenPunkte + " " + Eingabetext;
        }
      // Dropping the last line before inserting keeps exactly 15 entries.
      Bestenliste.RemoveAt(14);
      Bestenliste.Insert(Rangplatz, s);
    }



    // ###### Dialogformular anzeigen ######

  private delegate void DialogformanzeigeDelegate();  // "Dialogformanzeige", Unterfunktion für Delegate

  /// <summary>
  /// Lets the mouse handlers re-invoke themselves on the UI thread.
  /// </summary>
  private delegate void MausEADelegate(MouseEventArgs mea);

  /// <summary>
  /// Shows the pending dialogs modally in a fixed order: player names, then text entry, then
  /// leaderboard.
  /// </summary>
  public void Dialogformanzeige() {
      // Off the UI thread it waits 100 ms, queues itself on the UI thread and returns at once,
      // without waiting for the dialogs.
      if (BPrj.InvokeRequired) {
        BPrj.Arbeitsthread_pausieren(100);
        var dfz = new DialogformanzeigeDelegate(Dialogformanzeige);
        BPrj.BeginInvoke(dfz);
      } else {
        // Each dialog is shown only if its flag is set and no copy is open; the flag is cleared
        // after it closes, so each request shows the dialog once.
        if (BLEGlobals.MitspielerDialogAnzeige && MitspielerDialog == null) {
          MitspielerDialog = new MITSPIELERNAMEN_DIALOG(this);
          MitspielerDialog.Owner = BLEGlobals.Blocker_Ebenen;
          MitspielerDialog.ShowDialog();
          MitspielerDialog.Dispose();
          BLEGlobals.MitspielerDialogAnzeige = false;
          MitspielerDialog = null;
          // The current player's name goes into the level dialog's label. The dialog is taken from
          // the theater globals when the owner form has an ALMEZO_THEATER parent and the dialog
          // belongs to it, or from the form itself when the form has no MDI parent.
          if (BLEGlobals.Blocker_Ebenen.MdiParent as ALMEZO_THEATER is { } diaTheater) {
            if (diaTheater.TheaterGlobals.BLEbenen_Dialog != null) {
              if (Equals(diaTheater.TheaterGlobals.BLEbenen_Dialog.Owner, BLEGlobals.Blocker_Ebenen)) {
                diaTheater.TheaterGlobals.BLEbenen_Dialog.Mitspielername_Label.Text = BLEGlobals.Mitspieler.MitspNamen[BLEGlobals.Mitspieler.Mitsp].ToString();
                }
              }
            }
          else if (BLEGlobals.Blocker_Ebenen.MdiParent == null && BLEGlobals.Blocker_Ebenen.BLEbenen_Dialog != null)
            BLEGlobals.Blocker_Ebenen.BLEbenen_Dialog.Mitspielername_Label.Text = BLEGlobals.Mitspieler.MitspNamen[BLEGlobals.Mitspieler.Mitsp].ToString();
          // The showroom is redrawn and the panel invalidated, since the names may have changed.
          BLEGlobals.Blocker_Ebenen.BLEGrafik.Showraum(false, false, true);
          BGlobals.FormPanel.Invalidate();
        }
        if (BLEGlobals.TexteingabeDialogAnzeige && TextDialog == null) {
          TextDialog = new TEXTEINGABE_DIALOG(this);
          TextDialog.Owner = BLEGlobals.Blocker_Ebenen;
          TextDialog.ShowDialog();
          TextDialog.Dispose();
          BLEGlobals.TexteingabeDialogAnzeige = false;
          TextDialog = null;
        }
        if (BLEGlobals.BestenlisteDialogAnzeige && BestenlisteDialog == null) {
          BestenlisteDialog = new BESTENLISTE_DIALOG(this);
          BestenlisteDialog.Owner = BLEGlobals.Blocker_Ebenen;
          BestenlisteDialog.ShowDialog();
          BestenlisteDialog.Dispose();
          BLEGlobals.BestenlisteDialogAnzeige = false;
          BestenlisteDialog = null;
        }
      }
    }




  /// <summary>
  /// Subklasse für Textdialog
  /// </summary>
  [CLSCompliant(true)]
  public class TEXTEINGABE_DIALOG : Form
    {
    /// <summary>
    /// This class is nested in BLOCKER_PROCS, so it reads that class's private globals and writes
    /// Eingabetext directly.
    /// </summary>
    private Button OK;
    private TextBox TextBox;
    private Panel TextDialogPanel;

    private readonly BLOCKER_PROCS BLEProcs;
    private readonly int Language;
    /// <summary>
    /// One message per language row, indexed by Language.
    /// </summary>
    private readonly string[,] Dialog_Texte = new string[6, 1];



      // ###### Konstruktor ######

      public TEXTEINGABE_DIALOG(BLOCKER_PROCS BLE_Procs) {
        BLEProcs  = BLE_Procs;
        // User_Language is 1-based; rows 0 to 5 hold German, English, Spanish, Portuguese, Italian
        // and French.
        Language = BLEProcs.BGlobals.User_Language - 1;
        Dialog_Texte[0,0] = "Gratulation!" +"\n" +
                            "Sie haben die Bestenliste erreicht." +"\n" +
                            "Bitte geben Sie Ihren Namen und einen beliebigen Zusatztext ein" +"\n" +
                            "(bis zu 40 Zeichen)";
        Dialog_Texte[1, 0] = "Congratulations!" + "\n" +
                            "You have reached the leaderboard." + "\n" +
                            "Please enter your name and any additional text" + "\n" +
                            "(up to 40 characters)";


        Dialog_Texte[2, 0] = "¡Enhorabuena!" + "\n" +
                            "Has llegado a la tabla de clasificación." + "\n" +
                            "Por favor, introduzca su nombre y cualquier texto adicional" + "\n" +
                            "(hasta 40 caracteres)";


        Dialog_Texte[3, 0] = "Parabéns!" + "\n" +
                            "Você alcançou o classificações." + "\n" +
                            "Por favor, indique o seu nome e qualquer texto adicional" + "\n" +
                            "(até 40 caracteres)";


        Dialog_Texte[4, 0] = "Complimenti!" + "\n" +
                            "Hai raggiunto il classifiche." + "\n" +
                            "Inserisci il tuo nome e il testo aggiuntivo" + "\n" +
                            "(fino a 40 caratteri)";

        Dialog_Texte[5, 0] = "Félicitations!" + "\n" +
                            "Vous avez atteint le classement." + "\n" +
                            "S'il vous plaît entrer votre nom et tout texte supplémentaire" + "\n" +
                            "(jusqu'à 40 caractères)";



        InitializeComponent();
      }



      // ###### Methoden ######

      private void InitializeComponent() {
        OK               = new Button();
        TextBox          = new TextBox();
        TextDialogPanel  = new Panel();
        this.SuspendLayout();
        // OK-Button
        OK.Anchor        = AnchorStyles.Top| AnchorStyles.Left;
        OK.DialogResult  = DialogResult.Ignore;
        OK.FlatStyle     = FlatStyle.System;
        OK.Location      = new Point(108, 45);
        OK.Size          = new Size(34, 24);
        OK.Name          = "OK";
        OK.TabIndex      = 20;
        OK.Text          = "OK";
        // TextBox
        TextBox.BackColor  = System.Drawing.Color.SpringGreen;
        TextBox.Anchor     = AnchorStyles.Top | AnchorStyles.Left;
        TextBox.Location   = new Point(4, 16);
        TextBox.Size       = new Size(100, 24);
        TextBox.MaxLength  = 40;
        TextBox.TabIndex   = 1;

        // Panel  in Form
        TextDialogPanel.BackColor  = SystemColors.Info;
        TextDialogPanel.BorderStyle= BorderStyle.Fixed3D;
        TextDialogPanel.Parent     = this;
        TextDialogPanel.Paint += TexteingabeDialogPanelOnPaint;
        // Form
        AcceptButton       = OK;
        AutoScaleBaseSize  = new Size(5, 13);
        ClientSize         = new Size(240, 175);
        this.Controls.AddRange(new System.Windows.Forms.Control[] {OK, TextBox});
        FormBorderStyle    = FormBorderStyle.FixedDialog;
        ControlBox         = false;
        Name               = "TEXTEINGABE_DIALOG";
        StartPosition      = FormStartPosition.CenterParent;

        this.ResumeLayout(false);
        }


      /// <summary>
      /// Places the dialog by hand. It is centred horizontally on the owner, measured from the left
      /// edge of the MDI parent (or the owner). Vertically it is offset by that window's border and
      /// title height (Height minus ClientSize.Height) plus half the owner's height, minus half the
      /// dialog's height.
      /// </summary>
      protected override void OnLoad(EventArgs e) {
        StartPosition = FormStartPosition.Manual;
        Location      = new Point((Owner.MdiParent ?? Owner).Location.X + (Owner.Size.Width / 2) - (Size.Width / 2),
                                  (Owner.MdiParent ?? Owner).Location.Y + (Owner.MdiParent ?? Owner).Height - (Owner.MdiParent ?? Owner).ClientSize.Height + (Owner.Size.Height / 2) - (Size.Height / 2));

        this.Text = BLEProcs.BPrj.Text;
        // Dialogelemente plazieren
        TextBox.Size  = new Size(ClientSize.Width - 8, 24);
        // Prefills the current player's name.
        TextBox.Text  = BLEProcs.BLEGlobals.Mitspieler.MitspNamen[BLEProcs.BLEGlobals.Mitspieler.Mitsp].ToString();
        // The message panel fills the space below the OK button: 45 + 24 + 6 = 75, so with the 240
        // x 175 client size its bounds are (4, 75, 232, 96).
        var i = (OK.Location.Y + OK.Size.Height + 6);
        TextDialogPanel.Bounds = new Rectangle(4, i, ClientSize.Width - 8, ClientSize.Height - i - 4);
        }


      // Nachricht
      protected void TexteingabeDialogPanelOnPaint(Object value, PaintEventArgs pea) {
          try {
          // The text rectangle is sized from the whole form but used in the panel's own
          // coordinates.
          var r     = new Rectangle(3, 3, this.Width - 30, this.Height - 10);
          using var sf =new StringFormat();
            sf.Alignment = StringAlignment.Center;
          using Font f = new Font("Arial", 12.0F, FontStyle.Bold, GraphicsUnit.Pixel);
          pea.Graphics.DrawString(Dialog_Texte[Language, 0], f, Brushes.Black, r, sf);
          } catch (Exception ex) {
          BLEProcs.BPrj.Ausnahmeprotokollierung(ex, true);
          }
        }


      /// <summary>
      /// OK has DialogResult Ignore and only closes the form; the result is decided here. Input of
      /// at least 2 characters is kept, and shorter input becomes N.N. with a beep.
      /// </summary>
      protected override void OnClosed(EventArgs e) {
        if (TextBox.TextLength >= 2) {
          BLEProcs.Eingabetext = TextBox.Text;
          DialogResult = DialogResult.OK;
          } else {
          BLEProcs.Eingabetext = "N.N.";
          SystemSounds.Beep.Play();
          DialogResult         = DialogResult.Cancel;
          }
        }
      }




  /// <summary>
  /// Subklasse für Mitspielernamendialog
  /// </summary>
  [CLSCompliant(true)]
  public class MITSPIELERNAMEN_DIALOG : Form {
      /// <summary>
      /// Six name boxes, one per player index 0 to 5, each limited to 12 characters.
      /// </summary>
      private Button OK;
      private TextBox textBox;
      private TextBox textBox1;
      private TextBox textBox2;
      private TextBox textBox3;
      private TextBox textBox4;
      private TextBox textBox5;
      private Panel TextDialogPanel;

      private readonly BLOCKER_PROCS BLEProcs;
      private readonly int Language;
      private readonly string[,] Dialog_Texte = new string[6, 1];



      // ###### Konstruktor ######

      public MITSPIELERNAMEN_DIALOG(BLOCKER_PROCS BLE_Procs) {
        BLEProcs  = BLE_Procs;
        // Uses the same 1-based language mapping as the text-entry dialog.
        Language = BLEProcs.BGlobals.User_Language - 1;
        Dialog_Texte[0,0] = "Geben Sie bitte die Namen aller Mitspieler in die Textfelder ein" + "\n" +
                            "(bis zu 12 Zeichen für jeden Namen):";
        Dialog_Texte[1, 0] = "Please enter the names of all players into the text boxes" + "\n" +
                            "(up to 12 characters for each name):";



        Dialog_Texte[2, 0] = "Por favor, introduzca los nombres de todos los jugadores en los cuadros de texto" + "\n" +
                            "(hasta 12 caracteres para cada nombre):";


        Dialog_Texte[3, 0] = "Por favor insira os nomes de todos os jogadores nas caixas de texto" + "\n" +
                            "(até 12 caracteres para cade nome):";


        Dialog_Texte[4, 0] = "Si prega di inserire i nomi di tutti i giocatori nelle caselle di testo" + "\n" +
                            "(fino a 12 caratteri per ciascun nome):";

        Dialog_Texte[5, 0] = "S'il vous plaît entrer les noms de tous joueurs dans les zones de texte" + "\n" +
                            "(jusqu'à 12 caractères pour chaque nom):";



        InitializeComponent();
      }




      // ###### Methoden ######

      private void InitializeComponent() {
        OK               = new Button();
        textBox          = new TextBox();
        textBox1         = new TextBox();
        textBox2         = new TextBox();
        textBox3         = new TextBox();
        textBox4         = new TextBox();
        textBox5         = new TextBox();
        TextDialogPanel  = new Panel();
        this.SuspendLayout();
        // OK-Button
        OK.Anchor        = AnchorStyles.Top | AnchorStyles.Left;
        OK.DialogResult  = DialogResult.Ignore;
        OK.FlatStyle     = FlatStyle.System;
        OK.Location      = new Point(112, 155);
        OK.Size          = new Size(34, 24);
        OK.Name          = "OK";
        OK.TabIndex      = 20;
        OK.Text          = "OK";
        // TextBox
        textBox.BackColor  = System.Drawing.Color.SpringGreen;
        textBox.Anchor     = AnchorStyles.Top | AnchorStyles.Left;
        textBox.Location   = new Point(12, 75);
        textBox.Name       = "textBox";
        textBox.Size       = new Size(100, 24);
        textBox.MaxLength  = 12;
        textBox.TabIndex   = 1;
        // TextBox1
        textBox1.BackColor = System.Drawing.Color.SpringGreen;
        textBox1.Location  = new Point(148, 75);
        textBox1.Name      = "textBox1";
        textBox1.Size      = new Size(100, 24);
        textBox1.MaxLength = 12;
        textBox1.TabIndex  = 2;
        // TextBox2
        textBox2.BackColor = System.Drawing.Color.SpringGreen;
        textBox2.Location  = new Point(12, 101);
        textBox2.Name      = "textBox2";
        textBox2.Size      = new Size(100, 24);
        textBox2.MaxLength = 12;
        textBox2.TabIndex  = 3;
        // TextBox3
        textBox3.BackColor = System.Drawing.Color.SpringGreen;
        textBox3.Location  = new Point(148, 101);
        textBox3.Name      = "textBox3";
        textBox3.Size      = new Size(100, 24);
        textBox3.MaxLength = 12;
        textBox3.TabIndex  = 4;
        // TextBox4
        textBox4.BackColor = System.Drawing.Color.SpringGreen;
        textBox4.Location  = new Point(12, 127);
        textBox4.Name      = "textBox4";
        textBox4.Size      = new Size(100, 24);
        textBox4.MaxLength = 12;
        textBox4.TabIndex  = 5;
        // TextBox5
        textBox5.BackColor = System.Drawing.Color.SpringGreen;
        textBox5.Location  = new Point(148, 127);
        textBox5.Name      = "textBox5";
        textBox5.Size      = new Size(100, 24);
        textBox5.MaxLength = 12;
        textBox5.TabIndex  = 6;
        // Panel  in Form
        TextDialogPanel.BackColor = SystemColors.Info;
        TextDialogPanel.BorderStyle = BorderStyle.Fixed3D;
        TextDialogPanel.Parent = this;
        TextDialogPanel.Location = new Point(4, 4);
        TextDialogPanel.Name = "TextDialogPanel";
        TextDialogPanel.Size = new Size(253, 66);
        TextDialogPanel.TabIndex = 0;
        TextDialogPanel.Paint += MitspielernamenDialogPanelOnPaint;

        // Form
        AcceptButton       = OK;
        AutoScaleBaseSize  = new Size(5, 13);
        ClientSize         = new Size(260, 190);
        this.Controls.AddRange(new System.Windows.Forms.Control[] { OK, textBox, textBox1, textBox2, textBox3, textBox4, textBox5, TextDialogPanel });
        FormBorderStyle    = FormBorderStyle.FixedDialog;
        ControlBox         = false;
        Name               = "MITSPIELERNAMEN_DIALOG";
        StartPosition      = FormStartPosition.CenterParent;

        this.ResumeLayout(false);

        }


      /// <summary>
      /// Uses the same manual placement as the text-entry dialog.
      /// </summary>
      protected override void OnLoad(EventArgs e) {
        StartPosition = FormStartPosition.Manual;
        Location = new Point((Owner.MdiParent ?? Owner).Location.X + (Owner.Size.Width / 2) - (Size.Width / 2),
                             (Owner.MdiParent ?? Owner).Location.Y + (Owner.MdiParent ?? Owner).Height - (Owner.MdiParent ?? Owner).ClientSize.Height + (Owner.Size.Height / 2) - (Size.Height / 2));

        this.Text = BLEProcs.BPrj.Text;
        // Dialogelemente plazieren
        textBox.Text  = BLEProcs.BLEGlobals.Mitspieler.MitspNamen[0].ToString();
        // Together with the line above, reads indices 0 to 5, so MitspNamen must hold at least six
        // entries.
        textBox1.Text = BLEProcs.BLEGlobals.Mitspieler.MitspNamen[1].ToString();
        textBox2.Text = BLEProcs.BLEGlobals.Mitspieler.MitspNamen[2].ToString();
        textBox3.Text = BLEProcs.BLEGlobals.Mitspieler.MitspNamen[3].ToString();
        textBox4.Text = BLEProcs.BLEGlobals.Mitspieler.MitspNamen[4].ToString();
        textBox5.Text = BLEProcs.BLEGlobals.Mitspieler.MitspNamen[5].ToString();
        }


      // Nachricht
      protected void MitspielernamenDialogPanelOnPaint(Object panel, PaintEventArgs pea) {
          try {
          // The message text is drawn centred in a rectangle derived from the form size.
          var r     = new Rectangle(3, 3, Width - 30, Height - 10);
          using (var sf = new StringFormat()) {
            sf.Alignment = StringAlignment.Center;
              using Font f = new Font("Arial", 12.0F, FontStyle.Bold, GraphicsUnit.Pixel);
              pea.Graphics.DrawString(Dialog_Texte[Language, 0], f, Brushes.Black, r, sf);
            }
          } catch (Exception ex) {
          BLEProcs.BPrj.Ausnahmeprotokollierung(ex, true);
          }
        }


      /// <summary>
      /// Players 2 to 6 take the box text as it is, even when empty. Player 1 needs at least 2
      /// characters; otherwise the name becomes N.N., with a beep and a Cancel result.
      /// </summary>
      protected override void OnClosed(EventArgs e) {
        BLEProcs.BLEGlobals.Mitspieler.MitspNamen[1] = textBox1.Text;
        BLEProcs.BLEGlobals.Mitspieler.MitspNamen[2] = textBox2.Text;
        BLEProcs.BLEGlobals.Mitspieler.MitspNamen[3] = textBox3.Text;
        BLEProcs.BLEGlobals.Mitspieler.MitspNamen[4] = textBox4.Text;
        BLEProcs.BLEGlobals.Mitspieler.MitspNamen[5] = textBox5.Text;
        if (textBox.TextLength >= 2) {
          BLEProcs.BLEGlobals.Mitspieler.MitspNamen[0] = textBox.Text;
          DialogResult = DialogResult.OK;
          } else {
          BLEProcs.BLEGlobals.Mitspieler.MitspNamen[0] = "N.N.";
          SystemSounds.Beep.Play();
          DialogResult = DialogResult.Cancel;
          }
        }

  }  // Ende Klasse MITSPIELERNAMEN_DIALOG




  /// <summary>
  /// Subklasse für Bestenliste
  /// </summary>
  [CLSCompliant(true)]
  public class BESTENLISTE_DIALOG : Form {
      /// <summary>
      /// Shows the 15 leaderboard lines of the owning BLOCKER_PROCS and can reset them to the
      /// defaults.
      /// </summary>
      private Button OK;
      private Button Reset;
      private Panel BestenlisteDialogPanel;
      private ToolTip DialogToolTip;

      private readonly BLOCKER_PROCS BLEProcs;
      private readonly int Language;
      /// <summary>
      /// Column 0 holds the title suffix and column 1 the reset button's tooltip, one row per
      /// language.
      /// </summary>
      private readonly string[,] Dialog_Texte = new string[6, 2];



      // ###### Konstruktor ######

      public BESTENLISTE_DIALOG(BLOCKER_PROCS BLE_Procs) {
        BLEProcs  = BLE_Procs;
        Language = BLEProcs.BGlobals.User_Language - 1;
        Dialog_Texte[0,0] = " Bestenliste";
        Dialog_Texte[0,1] = "setzt die Bestenliste in den Anfangszustand zurück!";
        Dialog_Texte[1, 0] = " Leaderboard";
        Dialog_Texte[1, 1] = "constitutes the leaderboard back to the initial state!";



        Dialog_Texte[2, 0] = " Tabla de Clasificación";
        Dialog_Texte[2, 1] = "¡constituya el tabla de clasificación de vuelta al estado inicial!";




        Dialog_Texte[3, 0] = " Classificações";
        Dialog_Texte[3, 1] = "constitua da leaderboard de volta ao estado inicial!";


        Dialog_Texte[4, 0] = " Classifica";
        Dialog_Texte[4, 1] = "costituisca la classifica torna allo stato iniziale!";


        Dialog_Texte[5, 0] = " Tableau de Classement";
        Dialog_Texte[5, 1] = "constitue le leaderboard retour dans son état initial!";


        InitializeComponent();
      }




      // ###### Methoden ######

      private void InitializeComponent() {
        OK               = new Button();
        Reset            = new Button();
        BestenlisteDialogPanel = new Panel();
        this.SuspendLayout();
        // OK-Button
        OK.Anchor        = AnchorStyles.Bottom | AnchorStyles.Left;
        OK.DialogResult  = DialogResult.Ignore;
        OK.FlatStyle     = FlatStyle.System;
        OK.Location      = new Point(100, 232);
        OK.Size          = new Size(60, 40);
        OK.Name          = "OK";
        OK.TabIndex      = 20;
        OK.Text          = "OK";
        // Reset-Button
        Reset.Anchor        = AnchorStyles.Bottom | AnchorStyles.Right;
        Reset.FlatStyle     = FlatStyle.Popup;
        Reset.Location      = new Point(245, 240);
        Reset.Size          = new Size(50, 24);
        Reset.Name          = "Reset";
        Reset.TabIndex      = 30;
        Reset.Text          = "Reset";
        Reset.Click+= Reset_ButtonOnClick;

        // Panel  in Form
        BestenlisteDialogPanel.BackColor  = SystemColors.Info;
        BestenlisteDialogPanel.BorderStyle= BorderStyle.Fixed3D;
        BestenlisteDialogPanel.Parent     = this;
        BestenlisteDialogPanel.Paint+= BestenlisteDialogPanelOnPaint;
        // Form
        AcceptButton       = OK;
        AutoScaleBaseSize  = new Size(5, 13);
        ClientSize         = new Size(320, 280);
        this.Controls.AddRange(new System.Windows.Forms.Control[] {OK, BestenlisteDialogPanel, Reset});
        FormBorderStyle    = FormBorderStyle.FixedDialog;
        ControlBox         = false;
        Name               = "BESTENLISTE_DIALOG";
        StartPosition      = FormStartPosition.CenterParent;

        this.ResumeLayout(false);
        }



      /// <summary>
      /// Takes the owner's icon, so Owner must be set before ShowDialog, as Dialogformanzeige does.
      /// </summary>
      protected override void OnLoad(EventArgs e) {
        Icon              = Owner.Icon;
        DialogToolTip     = new ToolTip();
        DialogToolTip.AutoPopDelay  = 5000;
        DialogToolTip.InitialDelay  = 50;
        DialogToolTip.ReshowDelay   = 500;
        DialogToolTip.ShowAlways    = true;
        DialogToolTip.SetToolTip(Reset, Dialog_Texte[Language, 1]);
        StartPosition     = FormStartPosition.Manual;
        Location          = new Point((Owner.MdiParent ?? Owner).Location.X + (Owner.Size.Width / 2) - (Size.Width / 2),
                                      (Owner.MdiParent ?? Owner).Location.Y + (Owner.MdiParent ?? Owner).Height - (Owner.MdiParent ?? Owner).ClientSize.Height + (Owner.Size.Height / 2) - (Size.Height / 2));

        // The title adds the language suffix to the main form's text. The panel below then spans
        // the width above the OK button, 232 - 12 = 220 pixels high with the designer position.
        this.Text = BLEProcs.BPrj.Text + Dialog_Texte[Language, 0];
        // Dialogelemente plazieren
        BestenlisteDialogPanel.Bounds = new Rectangle(4, 4, ClientSize.Width - 8, OK.Location.Y - 12);
        }


      // Nachricht
      protected void BestenlisteDialogPanelOnPaint(Object panel, PaintEventArgs pea) {
          try {
          var x = 3.0F;
          var y = 3.0F;
          using Font f = new Font("Arial", 12.0F, FontStyle.Bold, GraphicsUnit.Pixel);
          // Lines are stacked one font height apart. Exactly 15 are read, so the list must hold at
          // least that many.
          for (var i = 0; i < 15; i++) {
            pea.Graphics.DrawString(BLEProcs.Bestenliste[i].ToString(), f, Brushes.Black, x, y);
            y += f.Height;
            }
          } catch (Exception ex) {
          BLEProcs.BPrj.Ausnahmeprotokollierung(ex, true);
          }
        }


      /// <summary>
      /// resetBtn: Bestenliste mit Ausgangswerten auffüllen
      /// </summary>
      /// <param name="button"></param>
      /// <param name="e"></param>
      protected void Reset_ButtonOnClick(Object button, EventArgs e) {
        // Restores the 15 default lines, re-parses their scores with the leading-digit scan and
        // repaints the panel. The reset changes the shared list at once, not on close, and is not
        // written to the file here.
        BLEProcs.Bestenliste.Clear();
        Int32 i = 0;
        while (i < 15) {
            BLEProcs.Bestenliste.Add(BLEProcs.ResetString[i]);    // ResetString
            i++;
          }
        i = 0;
        while (i < 15) {
            Int32 j;
            String s = BLEProcs.Bestenliste[i].ToString().Trim();
            j = 0;
            while (Char.IsNumber(s, j)) j++;
            s = s.Remove(j);
            BLEProcs.Bestwerte[i] = Convert.ToInt32(s);
            i++;
          }
        BestenlisteDialogPanel.Refresh();
        }


      /// <summary>
      /// The result is always OK, however the dialog is closed.
      /// </summary>
      protected override void OnClosed(EventArgs e) {
        DialogResult = DialogResult.OK;
        }

    }   // Ende Klasse BESTENLISTE_DIALOG

  }   // Ende Klasse BLOCKER_PROCS

}  // namespace BLE
