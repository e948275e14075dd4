namespace EVVOZO
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Media;
    using System.Threading;
    using System.Windows.Forms;
    using zenraTra;
    using TheaterPrj;
    /// <summary>
    /// Holds the two cached GDI+ surfaces, the room background and an optional screen capture, plus
    /// the colors that must survive between redraws; the room geometry itself is kept in
    /// EVVOZOGlobals.SrD.
    /// </summary>
    [CLSCompliant(true)]
    public class PPMOBILE_PROCS
    {
        /// <summary>
        /// Taken from BGlobals in the constructor; it is the form whose client rectangle, screen
        /// mapping, thread lock pair and exception log the methods below rely on.
        /// </summary>
        private readonly zenraTra.BASISPROJEKT BPrj;
        private readonly zenraTra.BASIS_GLOBALS BGlobals;
        /// <summary>
        /// Shared settings and geometry; most methods read and write its fields directly, often
        /// passing them by ref, instead of returning values.
        /// </summary>
        private readonly PPMOBILE_GLOBALS EVVOZOGlobals;
        /// <summary>
        /// Cached room image, replaced by Showraum when a redraw is requested or none exists yet;
        /// it is the room's size plus one pixel, or a square with the room diagonal plus one as
        /// side when the room rotates.
        /// </summary>
        private System.Drawing.Bitmap HintergrundBitmap;
        /// <summary>
        /// Drawing surface over HintergrundBitmap; the pattern methods paint through it, so
        /// Showraum has to create it before Hintergrund runs.
        /// </summary>
        private System.Drawing.Graphics HintergrundGrafik;
        /// <summary>
        /// Screen capture used as texture when Raumgrafik is 3; a new capture is taken only while
        /// bit 0 of Gr_Init is set, which Groessen does by setting Gr_Init to 65535.
        /// </summary>
        public System.Drawing.Bitmap DesktopBitmap;
        public System.Drawing.Graphics DesktopGrafik;
        /// <summary>
        /// Wall colors kept between calls so a redraw without Farbwechsel repaints the same colors;
        /// Raumfarben replaces them with random ones when Farbwechsel is true, and Farbe_Links
        /// serves both side walls.
        /// </summary>
        private System.Drawing.Color Farbe_Links = System.Drawing.Color.Red;
        private System.Drawing.Color Farbe_Oben = System.Drawing.Color.Beige;
        private System.Drawing.Color Farbe_Unten = System.Drawing.Color.Beige;
        /// <summary>
        /// Four gradient colors shared by LinearGradient_Farbmuster and PathGradientmuster; the
        /// array reference is fixed, but its elements are replaced with random colors on a color
        /// change, and the index order decides which wall gets which color.
        /// </summary>
        private readonly System.Drawing.Color[] SurroundColor = new System.Drawing.Color[4] { System.Drawing.Color.LimeGreen, System.Drawing.Color.CadetBlue, System.Drawing.Color.Blue, System.Drawing.Color.OrangeRed };
        /// <summary>
        /// Center color of three path gradients in PathGradientmuster; it changes together with
        /// SurroundColor when Farbwechsel is set.
        /// </summary>
        private System.Drawing.Color Zentralfarbe = System.Drawing.Color.White;
        /// <summary>
        /// Scratch quadrilateral reused by PathGradientmuster; its four corners are overwritten
        /// before each of the five brushes is built.
        /// </summary>
        private readonly System.Drawing.PointF[] Plg_Points = new System.Drawing.PointF[4];
        /// <summary>
        /// Same signature as DSound.EVVOZOKlangthema, so Aufbauen can start that method
        /// asynchronously with BeginInvoke.
        /// </summary>
        private delegate void EVVOZOKlangthema_Delegate(System.Drawing.Rectangle Spielfeld, System.Drawing.Point Tiefe, int Thema, bool Klang3D);
        /// <summary>
        /// Lets StatusBarText_Init post itself back onto the status bar's UI thread.
        /// </summary>
        private delegate void StatusBarTextInitDelegate();
        /// <summary>
        /// BasisGlobals must already carry BPrj, because the form reference is read from it here; a
        /// null BasisGlobals throws a NullReferenceException at once.
        /// </summary>
        public PPMOBILE_PROCS(zenraTra.BASIS_GLOBALS BasisGlobals, PPMOBILE_GLOBALS PPMobileGlobals)
        {
            this.BGlobals = BasisGlobals;
            this.BPrj = this.BGlobals.BPrj;
            this.EVVOZOGlobals = PPMobileGlobals;
        }
        /// <summary>
        /// Releases the four GDI+ objects if they were created; HintergrundBitmap and DesktopBitmap
        /// stay null until Showraum or Hintergrund first builds them.
        /// </summary>
        ~PPMOBILE_PROCS()
        {
            if (this.HintergrundBitmap != null)
                this.HintergrundBitmap.Dispose();
            if (this.HintergrundGrafik != null)
                this.HintergrundGrafik.Dispose();
            if (this.DesktopBitmap != null)
                this.DesktopBitmap.Dispose();
            if (this.DesktopGrafik != null)
                this.DesktopGrafik.Dispose();
        }
        /// <summary>
        /// One-time setup: warns when no working sound object exists, otherwise sets Sound_Ausg to
        /// false, starts the sound theme in the background, runs the optional sync test and creates
        /// the shared brushes and pens. An exception is logged through BPrj.Ausnahmeprotokollierung
        /// instead of being thrown, so the steps after a failing one are skipped.
        /// </summary>
        public void Aufbauen()
        {
            try
            {
                // The null test comes first so DirectSoundOK is read only on an existing object.
                // Message texts are indexed with User_Language - 1, so languages are counted from
                // 1.
                if (this.EVVOZOGlobals.DSound == null || !this.EVVOZOGlobals.DSound.DirectSoundOK)
                {
                    SystemSounds.Exclamation.Play();
                    _ = MessageBox.Show(EVVOZO_TEXTE.MessageBoxTexte2[this.BGlobals.User_Language - 1, 5], EVVOZO_TEXTE.ProjektTexte[this.BGlobals.User_Language - 1, 0], MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    this.EVVOZOGlobals.DSound.Sound_Ausg = false;
                }
                // Rectangle and Point are value types, so these copies give the background call a
                // fixed snapshot even if Groessen rewrites the globals meanwhile.
                System.Drawing.Rectangle KugelRect = this.EVVOZOGlobals.KugelRect;
                System.Drawing.Point Raumtiefe = new System.Drawing.Point(this.EVVOZOGlobals.Raumtiefe.X, this.EVVOZOGlobals.Raumtiefe.Y);
                if (this.EVVOZOGlobals.DSound != null)
                {
                    // BeginInvoke runs EVVOZOKlangthema on a thread-pool thread and returns at
                    // once; no callback or EndInvoke follows, so its result and any exception stay
                    // with that asynchronous call and do not reach the catch below.
                    new EVVOZOKlangthema_Delegate(this.EVVOZOGlobals.DSound.EVVOZOKlangthema).BeginInvoke(KugelRect, Raumtiefe, this.EVVOZOGlobals.Klangthema, this.EVVOZOGlobals.Klang3D, null, null);
                }
                if (this.EVVOZOGlobals.SynchronSignal && this.EVVOZOGlobals.DDraw != null)
                {
                    // i is a local passed by reference as SynchronAblauftest requires; its value
                    // afterwards is not used. SynchronSignal is passed by reference too, so the
                    // call can change the global flag.
                    int i = 0;
                    this.EVVOZOGlobals.DDraw.SynchronAblauftest(false, ref this.EVVOZOGlobals.SynchronSignal, ref i);
                }
                // Color.Empty has alpha 0, so the diagonal cross is drawn in white over a
                // transparent background.
                this.EVVOZOGlobals.HatchBrush = new HatchBrush(HatchStyle.DiagonalCross, System.Drawing.Color.White, System.Drawing.Color.Empty);
                this.EVVOZOGlobals.SolidWhiteBrush = new SolidBrush(System.Drawing.Color.White);
                this.EVVOZOGlobals.SolidBlackBrush = new SolidBrush(System.Drawing.Color.Black);
                this.EVVOZOGlobals.WhitePen = new System.Drawing.Pen(System.Drawing.Color.White, 1.0f);
                this.EVVOZOGlobals.BlackPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1.0f);
                this.BGlobals.Pause_Aussetzen = true;
            }
            catch (Exception exception)
            {
                this.BPrj.Ausnahmeprotokollierung(exception, true);
            }
        }
        /// <summary>
        /// Recomputes all size-dependent geometry after a size or setting change and redraws the
        /// room. Example with Formgroesse_aktiv false, Raumfaktor 3 by 3 and an 800 by 700 client:
        /// KugelRect is 576 by 600 at (112, 50), SpfGrmin is 576, Spielfeld_d is 831, and with
        /// Raumfaktor.Z 3 Raumtiefe.Y becomes 1728.
        /// </summary>
        public void Groessen()
        {
            try
            {
                // Paired with ThreadSynchroEnde in the finally block, so the pair stays balanced
                // even when an exception is caught and logged.
                this.BPrj.ThreadSynchroStart();
                if (this.EVVOZOGlobals.Formgroesse_aktiv)
                {
                    // The room fills the whole GDI+ client area.
                    this.EVVOZOGlobals.KugelRect.X = this.EVVOZOGlobals.KugelRect.Y = 0;
                    this.EVVOZOGlobals.KugelRect.Size = this.BGlobals.GDIPlusClientSize;
                }
                else
                {
                    // Fixed base size of 192 by 200 pixels per Raumfaktor unit, centered in the
                    // client area; when the room is larger than the client area, X or Y becomes
                    // negative and the room extends past the edges.
                    System.Drawing.Point BlGr = new System.Drawing.Point(192, 200);
                    this.EVVOZOGlobals.KugelRect.Width = this.EVVOZOGlobals.Raumfaktor.X * BlGr.X;
                    this.EVVOZOGlobals.KugelRect.Height = this.EVVOZOGlobals.Raumfaktor.Y * BlGr.Y;
                    this.EVVOZOGlobals.KugelRect.X = (this.BGlobals.GDIPlusClientSize.Width - this.EVVOZOGlobals.KugelRect.Width) / 2;
                    this.EVVOZOGlobals.KugelRect.Y = (this.BGlobals.GDIPlusClientSize.Height - this.EVVOZOGlobals.KugelRect.Height) / 2;
                }
                // SpfGrmin is the shorter side of the room; on equal sides the width is taken.
                if (this.EVVOZOGlobals.KugelRect.Width > this.EVVOZOGlobals.KugelRect.Height)
                {
                    this.EVVOZOGlobals.SpfGrmin = this.EVVOZOGlobals.KugelRect.Height;
                }
                else
                {
                    this.EVVOZOGlobals.SpfGrmin = this.EVVOZOGlobals.KugelRect.Width;
                }
                // FormGrmin is the shorter side of the form's client rectangle; Kugelbegrenzung
                // uses the smaller of the two minimums for the diameter.
                if (this.BPrj.ClientRectangle.Width > this.BPrj.ClientRectangle.Height)
                {
                    this.EVVOZOGlobals.FormGrmin = this.BPrj.ClientRectangle.Height;
                }
                else
                {
                    this.EVVOZOGlobals.FormGrmin = this.BPrj.ClientRectangle.Width;
                }
                // Room diagonal, truncated; a square bitmap with this side plus one holds the room
                // at any rotation angle.
                this.EVVOZOGlobals.Spielfeld_d = (int)Math.Sqrt(this.EVVOZOGlobals.KugelRect.Width * this.EVVOZOGlobals.KugelRect.Width + this.EVVOZOGlobals.KugelRect.Height * this.EVVOZOGlobals.KugelRect.Height);
                this.EVVOZOGlobals.ScrClRect = this.BPrj.RectangleToScreen(this.BPrj.ClientRectangle);
                // Horizontal distance between the window's Location and the client area's left
                // edge on screen.
                this.EVVOZOGlobals.cxBorder = this.EVVOZOGlobals.ScrClRect.X - this.BPrj.Location.X;
                // Has to run before Raumtiefe is set, since it can lower Raumfaktor.Z, which the
                // next lines multiply in; it can also lower KgGrFaktor and Kugelmax and show
                // message boxes.
                this.Kugelbegrenzung(this.EVVOZOGlobals.SpfGrmin, this.EVVOZOGlobals.FormGrmin, ref this.EVVOZOGlobals.Kugel_d_min, this.EVVOZOGlobals.Mit_Blocker);
                this.EVVOZOGlobals.Raumtiefe.X = 0;
                this.EVVOZOGlobals.Raumtiefe.Y = this.EVVOZOGlobals.SpfGrmin * this.EVVOZOGlobals.Raumfaktor.Z;
                // The blocker square is three minimum diameters wide; Kugel_d_min 28 gives BlGr 84
                // by 84.
                this.EVVOZOGlobals.BlGr.X = this.EVVOZOGlobals.Kugel_d_min * 3;
                this.EVVOZOGlobals.BlGr.Y = this.EVVOZOGlobals.BlGr.X;
                // CursorRect is the room in screen coordinates shrunk by the blocker size, so a
                // cursor clipped to it keeps the whole blocker square inside the room; with width
                // 576 and BlGr.X 84 the clip is 493 wide, the +1 leaving the last valid position
                // inside.
                this.EVVOZOGlobals.CursorRect.X = this.EVVOZOGlobals.ScrClRect.Left + this.EVVOZOGlobals.KugelRect.Left;
                this.EVVOZOGlobals.CursorRect.Y = this.EVVOZOGlobals.ScrClRect.Top + this.EVVOZOGlobals.KugelRect.Top;
                this.EVVOZOGlobals.CursorRect.Width = this.EVVOZOGlobals.KugelRect.Width - this.EVVOZOGlobals.BlGr.X + 1;
                this.EVVOZOGlobals.CursorRect.Height = this.EVVOZOGlobals.KugelRect.Height - this.EVVOZOGlobals.BlGr.Y + 1;
                this.BGlobals.BitmapGrafik.Clear(this.BPrj.BackColor);
                // Setting the low 16 bits includes bit 0, which makes Hintergrund take a new
                // screen capture on the next Raumgrafik 3 redraw.
                this.EVVOZOGlobals.Gr_Init = 65535;
                // Rebuilds the cached background for the new size without picking new colors.
                this.Showraum(true, false);
                // The form panel is invalidated so it repaints from the updated bitmap.
                this.BGlobals.FormPanel.Invalidate();
                if (this.EVVOZOGlobals.DSound != null)
                {
                    this.EVVOZOGlobals.DSound.Klangstaerke(9, 1, 9);
                }
                this.EVVOZOGlobals.EVVOZO_AKNeu = true;
                this.EVVOZOGlobals.EVVOZO_Init = 1;
            }
            catch (Exception exception1)
            {
                this.BPrj.Ausnahmeprotokollierung(exception1, true);
            }
            finally
            {
                this.BPrj.ThreadSynchroEnde();
            }
        }
        /// <summary>
        /// Recomputes only the screen-dependent values, the client area's screen rectangle and the
        /// cursor clip, with the same formula as Groessen; results go to the ref parameters, so the
        /// caller chooses where they are stored. Example: client area at screen X 300,
        /// KugelRect.Left 112, width 576 and BlGr.X 84 give CursorRect.X 412 and width 493.
        /// </summary>
        public void Verschieben(System.Drawing.Point BlGr, System.Drawing.Rectangle KugelRect, ref System.Drawing.Rectangle CursorRect, ref System.Drawing.Rectangle ScrClRect)
        {
            ScrClRect = this.BPrj.RectangleToScreen(this.BPrj.ClientRectangle);
            CursorRect.X = ScrClRect.Left + KugelRect.Left;
            CursorRect.Y = ScrClRect.Top + KugelRect.Top;
            CursorRect.Width = KugelRect.Width - BlGr.X + 1;
            CursorRect.Height = KugelRect.Height - BlGr.Y + 1;
        }
        /// <summary>
        /// Shows the current settings file name in the first status bar panel, or a default text
        /// when no name is set. When called from a thread other than the status bar's, it posts
        /// itself to the UI thread with BeginInvoke and returns before the text changes; a null
        /// status bar makes it do nothing.
        /// </summary>
        public void StatusBarText_Init()
        {
            StatusBar StBar = this.BGlobals.StBar;
            if (StBar == null)
                return;
            StatusBarPanel StBarPan;
            if (StBar.InvokeRequired)
            {
                Delegate d = new StatusBarTextInitDelegate(this.StatusBarText_Init);
                _ = StBar.BeginInvoke(d);
            }
            else
            {
                StBarPan = StBar.Panels[0];
                if (this.EVVOZOGlobals.EVVOZO_Dateiname.Length != 0)
                {
                    // Only the file name without its folder is shown; the tooltip text comes from
                    // the message table.
                    string Datei_name = System.IO.Path.GetFileName(this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    StBarPan.Text = Datei_name;
                    StBarPan.ToolTipText = EVVOZO_TEXTE.MessageBoxTexte2[this.BGlobals.User_Language - 1, 1];
                }
                else
                {
                    StBarPan.Text = EVVOZO_TEXTE.ProjektTexte[this.BGlobals.User_Language - 1, 2];
                    StBarPan.ToolTipText = zenraTra.BASIS_TEXTE.BasisTexte[this.BGlobals.User_Language - 1, 3];
                }
            }
        }
        /// <summary>
        /// Tracks the mouse as the blocker position while the blocker is active and the animation
        /// is not paused, or while Showablauf runs with Positionsmodus 3. &amp;&amp; binds tighter
        /// than ||, so the test reads (Mit_Blocker and not paused) or (Showablauf and
        /// Positionsmodus 3).
        /// </summary>
        public void Mausbewegung(MouseEventArgs mea)
        {
            if (this.EVVOZOGlobals.Mit_Blocker && !this.BGlobals.Pause || this.EVVOZOGlobals.Showablauf && this.EVVOZOGlobals.Positionsmodus == 3)
            {
                System.Drawing.Point Blocker_PosOld = this.EVVOZOGlobals.Blocker_Pos;
                this.EVVOZOGlobals.Blocker_Pos.X = mea.X;
                this.EVVOZOGlobals.Blocker_Pos.Y = mea.Y;
                // A position outside KugelRect is rejected and the previous one restored, so
                // Blocker_Pos stays inside the room.
                if (this.EVVOZOGlobals.KugelRect.Contains(this.EVVOZOGlobals.Blocker_Pos))
                {
                    // An upward move (Y decreasing) adds 5 to CursorPos_Diff; any other move,
                    // including a purely sideways one, subtracts 5. Example: from 0, three upward
                    // events give 15, then one sideways event gives 10.
                    if (Blocker_PosOld.Y - this.EVVOZOGlobals.Blocker_Pos.Y > 0)
                    {
                        this.EVVOZOGlobals.CursorPos_Diff += 5;
                    }
                    else
                    {
                        this.EVVOZOGlobals.CursorPos_Diff -= 5;
                    }
                    // CursorPos_Diff is kept between -200 and 600; the early return skips the
                    // upper clamp when the value is already within range.
                    if (this.EVVOZOGlobals.CursorPos_Diff < -200)
                    {
                        this.EVVOZOGlobals.CursorPos_Diff = -200;
                    }

                    if (this.EVVOZOGlobals.CursorPos_Diff <= 600)
                        return;
                    this.EVVOZOGlobals.CursorPos_Diff = 600;
                }
                else
                {
                    this.EVVOZOGlobals.Blocker_Pos = Blocker_PosOld;
                }
            }
        }
        /// <summary>
        /// Without the blocker a left click pauses; with the blocker it does nothing. The event
        /// arguments are not used.
        /// </summary>
        public void LMausTaste(MouseEventArgs mea)
        {
            if (!this.EVVOZOGlobals.Mit_Blocker)
                this.BGlobals.Pause = true;
        }
        /// <summary>
        /// Right click releases or captures the cursor depending on Pause: when paused it shows the
        /// cursor and frees it on the screen, when running with the blocker it moves the cursor to
        /// the blocker, clips it to CursorRect and hides it. Pause itself is not changed here.
        /// </summary>
        public void RMausTaste(MouseEventArgs mea)
        {
            if (this.BGlobals.Pause)
            {
                if (this.EVVOZOGlobals.Mit_Blocker && this.EVVOZOGlobals.Perpetuum_Mobile.MdiParent is ALMEZO_THEATER mdiParent)
                {
                    // Counter kept on the ALMEZO_THEATER parent. The loop calls Cursor.Show once
                    // for each step from the stored value down to 0 and leaves the counter at -1;
                    // a stored 1 gives two Show calls, and a stored value below -1 is left
                    // unchanged with no call.
                    mdiParent.TheaterGlobals.Cursor_Zustand++;
                    while (--mdiParent.TheaterGlobals.Cursor_Zustand >= 0)
                        Cursor.Show();
                }
                // Screen.GetBounds of Point.Empty is the screen containing (0, 0), so the clip
                // covers that whole screen.
                Cursor.Clip = Screen.GetBounds(System.Drawing.Point.Empty);
            }
            else if (this.EVVOZOGlobals.Mit_Blocker)
            {
                // Blocker_Pos is in client coordinates, so it is mapped to screen coordinates
                // before the cursor is placed there and confined to CursorRect.
                System.Drawing.Point CursorPos = new System.Drawing.Point(this.EVVOZOGlobals.Blocker_Pos.X, this.EVVOZOGlobals.Blocker_Pos.Y);
                Cursor.Position = this.BPrj.PointToScreen(CursorPos);
                Cursor.Clip = this.EVVOZOGlobals.CursorRect;
                if (this.EVVOZOGlobals.Perpetuum_Mobile.MdiParent is ALMEZO_THEATER mdiParent)
                {
                    // Mirror of the show loop: Cursor.Hide is called once per step from the stored
                    // value up to 0, leaving the counter at 1; a stored -1 gives two Hide calls,
                    // and a stored value above 1 is left unchanged.
                    mdiParent.TheaterGlobals.Cursor_Zustand--;
                    while (++mdiParent.TheaterGlobals.Cursor_Zustand <= 0)
                        Cursor.Hide();
                }
            }
            // Runs after either branch, or neither, whenever PPMobile exists, and sets both flags
            // true in one chained assignment.
            if (this.EVVOZOGlobals.Perpetuum_Mobile.PPMobile != null)
                this.EVVOZOGlobals.EVVOZO_AKNeu = this.EVVOZOGlobals.Perpetuum_Mobile.PPMobile.Pause_Merker = true;
        }
        /// <summary>
        /// Handles keys while holding the BPrj thread lock: arrow and number-pad keys move the
        /// system cursor, Pause and Space resume through the first program menu item, and digit
        /// keys set a new size factor and rebuild the layout. The cursor position is read first and
        /// written back after the switch, so keys that do not move it write back the same position.
        /// </summary>
        public void Tastatur(KeyEventArgs kea)
        {
            this.BPrj.ThreadSynchroStart();
            System.Drawing.Point CursorPos = Cursor.Position;
            // Ctrl makes the step a quarter of the blocker width; with BlGr.X 84 the step is 84
            // pixels, or 21 with Ctrl. An active Cursor.Clip, such as CursorRect, keeps the
            // written position inside the clip.
            int Offset = kea.Control ? this.EVVOZOGlobals.BlGr.X / 4 : this.EVVOZOGlobals.BlGr.X;
            switch (kea.KeyCode)
            {
                case Keys.Pause:
                    this.BGlobals.Pause = false;
                    this.BGlobals.ProgrammMenueItems[0].PerformClick();
                    break;
                case Keys.NumPad6:
                case Keys.Right:
                    CursorPos.X += Offset;
                    break;
                case Keys.NumPad4:
                case Keys.Left:
                    CursorPos.X -= Offset;
                    break;
                case Keys.NumPad2:
                case Keys.Down:
                    CursorPos.Y += Offset;
                    break;
                case Keys.NumPad8:
                case Keys.Up:
                    CursorPos.Y -= Offset;
                    break;
                case Keys.Space:
                    // Same as Pause, and additionally sets Pause_Aussetzen.
                    this.BGlobals.Pause = false;
                    this.BGlobals.ProgrammMenueItems[0].PerformClick();
                    this.BGlobals.Pause_Aussetzen = true;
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
                    // Keys.D0 to Keys.D9 have the codes 48 to 57, so subtracting 48 gives the
                    // digit, and 0 stands for 10. KgGrFaktor_Neu is set nonzero so Kugelbegrenzung
                    // rechecks the factor; Groessen takes the thread lock again inside the one
                    // already held, so the start and end calls nest.
                    this.EVVOZOGlobals.KgGrFaktor = (int)kea.KeyCode - 48;
                    if (this.EVVOZOGlobals.KgGrFaktor == 0)
                        this.EVVOZOGlobals.KgGrFaktor = 10;
                    this.EVVOZOGlobals.KgGrFaktor_Neu = 0xff;
                    this.Groessen();
                    break;
                // These keys are accepted and ignored; the cursor is written back unchanged.
                case Keys.Enter:
                    break;
                case Keys.KanaMode:
                    break;
                case Keys.JunjaMode:
                    break;
                case Keys.FinalMode:
                    break;
                case Keys.HanjaMode:
                    break;
                case Keys.Escape:
                    break;
                case Keys.IMEConvert:
                    break;
                case Keys.IMENonconvert:
                    break;
                case Keys.IMEAccept:
                    break;
                case Keys.IMEModeChange:
                    break;
                case Keys.PageUp:
                    break;
                case Keys.PageDown:
                    break;
                case Keys.End:
                    break;
                case Keys.Home:
                    break;
                case Keys.Select:
                    break;
                case Keys.Print:
                    break;
                case Keys.Execute:
                    break;
                case Keys.Snapshot:
                    break;
                case Keys.Insert:
                    break;
                case Keys.Delete:
                    break;
                case Keys.Help:
                    break;
                case Keys.NumPad3:
                    break;
                case Keys.NumPad5:
                    break;
                case Keys.NumPad7:
                    break;
            }
            Cursor.Position = CursorPos;
            this.BPrj.ThreadSynchroEnde();
        }
        /// <summary>
        /// Checks and, where needed, lowers Raumfaktor.Z, EVVOZOSchwerkraftfaktor, KgGrFaktor and
        /// Kugelmax so they fit the room, computes Kugel_d_min, and reports each reduction in a
        /// message box. The depth check runs only while Raumfaktor_Neu is set, the factor check
        /// only while KgGrFaktor_Neu is set or the blocker is on, and all three flags are cleared
        /// at the end. It finally refreshes the settings dialog so it shows the adjusted values.
        /// </summary>
        public void Kugelbegrenzung(int SpfGrmin, int FormGrmin, ref int Kugel_d_min, bool Mit_Blocker)
        {
            // With the blocker, depth and EVVOZOSchwerkraftfaktor are both capped at 3, and the
            // message receives 3 for its placeholder.
            if (Mit_Blocker && this.EVVOZOGlobals.Raumfaktor.Z > 3 || Mit_Blocker && this.EVVOZOGlobals.EVVOZOSchwerkraftfaktor > 3)
            {
                if (this.EVVOZOGlobals.Raumfaktor.Z > 3)
                {
                    this.EVVOZOGlobals.Raumfaktor.Z = 3;
                }

                if (this.EVVOZOGlobals.EVVOZOSchwerkraftfaktor > 3)
                {
                    this.EVVOZOGlobals.EVVOZOSchwerkraftfaktor = 3;
                }

                int[] DatenTeile3 = new int[1] { 3 };

                SystemSounds.Exclamation.Play();
                Daten_MessageBox(EVVOZO_TEXTE.MessageBoxTexte3[this.BGlobals.User_Language - 1, 0], DatenTeile3);
            }
            // Base diameter is a twentieth of the smaller of SpfGrmin and FormGrmin, grown by a
            // third per KgGrFaktor step above 1 in integer arithmetic, with a floor of 11.
            // Example: sides 576 and 700 give 28; KgGrFaktor 4 adds 28 * 3 / 3 = 28 for 56. A
            // 200-pixel side gives 10, raised to 11.
            Kugel_d_min = Math.Min(SpfGrmin, FormGrmin) / 20;
            Kugel_d_min += Kugel_d_min * (this.EVVOZOGlobals.KgGrFaktor - 1) / 3;
            if (Kugel_d_min < 11)
            {
                Kugel_d_min = 11;
            }

            // Largest depth for which the floor, SpfGrmin / (1 + 0.6 Z) as in Showraumboden, still
            // spans 1.7 diameters, or 3.4 with variable sizes. Example: SpfGrmin 576, Kugel_d_min
            // 28, fixed sizes: 576 / 47.6 - 1 = 11.1, divided by 0.6 gives 18.5, so a Z above 18.5
            // becomes 18; variable sizes give 8.4 and a limit of 8.
            if (this.EVVOZOGlobals.Raumfaktor_Neu != 0)
            {
                float MinZm;
                if (this.EVVOZOGlobals.KgGrvariabel != 0)
                {
                    MinZm = SpfGrmin / (float)(3.4f * Kugel_d_min) - 1f;
                }
                else
                {
                    MinZm = SpfGrmin / (float)(1.7f * Kugel_d_min) - 1f;
                }

                MinZm /= 0.6f;
                if (MinZm < this.EVVOZOGlobals.Raumfaktor.Z)
                {
                    this.EVVOZOGlobals.Raumfaktor.Z = (int)MinZm;
                    // Z is not lowered below 1 here; the message shows the new Z and 25, the same
                    // cap EVVOZO_Datei applies when loading.
                    if (this.EVVOZOGlobals.Raumfaktor.Z < 1)
                    {
                        this.EVVOZOGlobals.Raumfaktor.Z = 1;
                    }

                    int[] DatenTeile2 = new int[2] { this.EVVOZOGlobals.Raumfaktor.Z, 25 };

                    SystemSounds.Exclamation.Play();
                    Daten_MessageBox(EVVOZO_TEXTE.MessageBoxTexte3[this.BGlobals.User_Language - 1, 1], DatenTeile2);
                }
            }
            // Largest KgGrFaktor that fits: MngGrMin is the floor side divided by twice the
            // diameter factor (3 with the blocker, 1.7 without), doubled for fixed sizes without
            // the blocker. Example with SpfGrmin 576 and Z 3: without the blocker 576 / 9.52 gives
            // 60, doubled to 120; with the blocker 576 / 16.8 gives 34.
            if (this.EVVOZOGlobals.KgGrFaktor_Neu != 0 | Mit_Blocker)
            {
                float Durchmesser;
                if (Mit_Blocker)
                {
                    Durchmesser = 3f;
                }
                else
                {
                    Durchmesser = 1.7f;
                }

                int MngGrMin = (int)(SpfGrmin / (2f * Durchmesser * (1f + this.EVVOZOGlobals.Raumfaktor.Z * 0.6f)));
                if (this.EVVOZOGlobals.KgGrvariabel == 0 && !Mit_Blocker)
                {
                    MngGrMin *= 2;
                }

                int KgGrFaktorZw;
                // 60 * MngGrMin / SpfGrmin is integer division, so the result is that quotient
                // minus 2. Continuing the example: 7200 / 576 = 12 gives 10 without the blocker,
                // and 2040 / 576 = 3 gives 1 with it.
                KgGrFaktorZw = (int)((60 * MngGrMin / SpfGrmin) - 3 + 1f);
                if (KgGrFaktorZw < this.EVVOZOGlobals.KgGrFaktor)
                {
                    this.EVVOZOGlobals.KgGrFaktor = KgGrFaktorZw;
                    // The factor is not set below 1, and Kugel_d_min is recomputed with the same
                    // formula as above so it matches the lowered factor.
                    if (this.EVVOZOGlobals.KgGrFaktor < 1)
                    {
                        this.EVVOZOGlobals.KgGrFaktor = 1;
                    }

                    Kugel_d_min = Math.Min(SpfGrmin, FormGrmin) / 20;
                    Kugel_d_min += Kugel_d_min * (this.EVVOZOGlobals.KgGrFaktor - 1) / 3;
                    if (Kugel_d_min < 11)
                    {
                        Kugel_d_min = 11;
                    }

                    SystemSounds.Exclamation.Play();
                    int[] DatenTeile4;
                    // The two branches differ only in the message text index, 2 with the blocker
                    // and 3 without.
                    if (Mit_Blocker)
                    {
                        DatenTeile4 = new int[1] { this.EVVOZOGlobals.KgGrFaktor };

                        _ = Daten_MessageBox(EVVOZO_TEXTE.MessageBoxTexte3[this.BGlobals.User_Language - 1, 2], DatenTeile4);
                    }
                    else
                    {
                        DatenTeile4 = new int[1] { this.EVVOZOGlobals.KgGrFaktor };

                        _ = Daten_MessageBox(EVVOZO_TEXTE.MessageBoxTexte3[this.BGlobals.User_Language - 1, 3], DatenTeile4);
                    }
                }
            }
            // Without the blocker, derives an upper bound for Kugelmax: LkGrZm is the floor side
            // in diameters (times 0.55 for variable sizes, at least 1.7), cubed and multiplied by
            // Z; fixed sizes take a third plus one, capped at PPMKUGELMAX_ANZ. Kugelmax is only
            // lowered. Example: 576 / (28 * 2.8) = 7.35, cubed 396.6, times 3 gives 1189, a third
            // plus one gives 397.
            if (!Mit_Blocker)
            {
                float LkGrZm = (float)(SpfGrmin / (Kugel_d_min * (1f + this.EVVOZOGlobals.Raumfaktor.Z * 0.6f)));
                if (this.EVVOZOGlobals.KgGrvariabel != 0)
                {
                    LkGrZm *= 0.55f;
                }

                if (LkGrZm < 1.7f)
                {
                    LkGrZm = 1.7f;
                }

                int AnzkgZm = (int)(LkGrZm * LkGrZm * LkGrZm * this.EVVOZOGlobals.Raumfaktor.Z);
                if (this.EVVOZOGlobals.KgGrvariabel == 0)
                {
                    AnzkgZm = (AnzkgZm / 3) + 1;
                }

                if (AnzkgZm > this.EVVOZOGlobals.PPMKUGELMAX_ANZ)
                {
                    AnzkgZm = this.EVVOZOGlobals.PPMKUGELMAX_ANZ;
                }

                if (AnzkgZm < this.EVVOZOGlobals.Kugelmax)
                {
                    this.EVVOZOGlobals.Kugelmax = AnzkgZm;
                    int[] DatenTeile5 = new int[3] { this.EVVOZOGlobals.KgGrFaktor, this.EVVOZOGlobals.Raumfaktor.Z, this.EVVOZOGlobals.Kugelmax };

                    SystemSounds.Exclamation.Play();
                    Daten_MessageBox(EVVOZO_TEXTE.MessageBoxTexte3[this.BGlobals.User_Language - 1, 4], DatenTeile5);
                }
            }
            // Refreshes the settings dialog: the one on an ALMEZO_THEATER parent when it is owned
            // by this Perpetuum_Mobile, or else the window's own dialog when it has no MDI parent.
            // Other combinations leave the dialog as is.
            if (this.EVVOZOGlobals.Perpetuum_Mobile.MdiParent is ALMEZO_THEATER mdiParent && mdiParent.TheaterGlobals.PPMobile_Dialog != null && ReferenceEquals(mdiParent.TheaterGlobals.PPMobile_Dialog.Owner, this.EVVOZOGlobals.Perpetuum_Mobile))
            {
                mdiParent.TheaterGlobals.PPMobile_Dialog.Grafik2_Init(true, false);
                mdiParent.TheaterGlobals.PPMobile_Dialog.Basis2_Init(true, false);
            }
            else if (this.EVVOZOGlobals.Perpetuum_Mobile.MdiParent == null && this.EVVOZOGlobals.Perpetuum_Mobile.PPMobile_Dialog != null)
            {
                this.EVVOZOGlobals.Perpetuum_Mobile.PPMobile_Dialog.Grafik2_Init(true, false);
                this.EVVOZOGlobals.Perpetuum_Mobile.PPMobile_Dialog.Basis2_Init(true, false);
            }
            // Clearing the flags means the next call skips the depth check and, without the
            // blocker, the factor check, until a caller sets a flag again.
            this.EVVOZOGlobals.Kugelmax_Neu = this.EVVOZOGlobals.KgGrFaktor_Neu = this.EVVOZOGlobals.Raumfaktor_Neu = 0;
        }
        /// <summary>
        /// Loads settings from, or saves them to, a file chosen in a dialog; EVVOZODateiFehler
        /// becomes true only when the dialog is cancelled. Loading reads each key with a default
        /// and a range check, rebuilds the menus and calls Groessen; saving empties the file and
        /// writes the keys one after another. The work after the dialog runs inside the BPrj thread
        /// lock, and exceptions there are logged, not thrown.
        /// </summary>
        public void EVVOZO_Datei(bool EVVOZO_Laden, ref bool EVVOZODateiFehler)
        {
            // An empty name falls back to Konfig1.evvozo in the Animationen folder under
            // BPrj.DirectoryPath, which also seeds the dialogs' folder and file name.
            if (this.EVVOZOGlobals.EVVOZO_Dateiname.Length == 0)
            {
                _ = this.EVVOZOGlobals.EVVOZO_Dateiname.Insert(0, this.BGlobals.BPrj.DirectoryPath + "\\Animationen\\Konfig1.evvozo");
            }

            EVVOZODateiFehler = false;
            if (EVVOZO_Laden)
            {
                OpenFileDialog EVVOZO_Datei_Open = new OpenFileDialog
                {
                    FileName = System.IO.Path.GetFileNameWithoutExtension(this.EVVOZOGlobals.EVVOZO_Dateiname.ToString()),
                    InitialDirectory = System.IO.Path.GetDirectoryName(this.EVVOZOGlobals.EVVOZO_Dateiname.ToString()),
                    Filter = "Perpetuum mobile (*.evvozo)|*.evvozo"
                };
                // Cancel returns at once: nothing is read or written and the stored name is kept.
                if (EVVOZO_Datei_Open.ShowDialog() != DialogResult.OK)
                {
                    EVVOZODateiFehler = true;
                    return;
                }

                // The stored name is replaced in place by the full chosen path, and the status bar
                // is updated to show it.
                this.EVVOZOGlobals.EVVOZO_Dateiname.Remove(0, this.EVVOZOGlobals.EVVOZO_Dateiname.Length);
                _ = this.EVVOZOGlobals.EVVOZO_Dateiname.Insert(0, EVVOZO_Datei_Open.FileName);
                this.StatusBarText_Init();
            }
            else
            {
                SaveFileDialog EVVOZO_Datei_Save = new SaveFileDialog
                {
                    InitialDirectory = System.IO.Path.GetDirectoryName(this.EVVOZOGlobals.EVVOZO_Dateiname.ToString()),
                    FileName = System.IO.Path.GetFileNameWithoutExtension(this.EVVOZOGlobals.EVVOZO_Dateiname.ToString()),
                    AddExtension = true,
                    Filter = "Perpetuum mobile (*.evvozo)|*.evvozo"
                };
                if (EVVOZO_Datei_Save.ShowDialog() != DialogResult.OK)
                {
                    EVVOZODateiFehler = true;
                    return;
                }

                this.EVVOZOGlobals.EVVOZO_Dateiname.Remove(0, this.EVVOZOGlobals.EVVOZO_Dateiname.Length);
                _ = this.EVVOZOGlobals.EVVOZO_Dateiname.Insert(0, EVVOZO_Datei_Save.FileName);
                // Creates or truncates the chosen file to zero length before the writes below, so
                // no key from an earlier content survives; WritePPString then adds the section and
                // each key in order.
                System.IO.File.Create(EVVOZO_Datei_Save.FileName).Close();
            }
            try
            {
                // The settings are read or written under the BPrj thread lock, released in the
                // finally block.
                this.BPrj.ThreadSynchroStart();
                const string AnwendungsgruppenName = "Perpetuum mobile";
                string SchluesselName;
                // Reused buffer for each value written; Remove and Insert reset it before each
                // key.
                System.Text.StringBuilder Schluessel = new System.Text.StringBuilder(10);
                int Bi = 0;
                if (EVVOZO_Laden)
                {
                    SchluesselName = "Grafikmodus";
                    // Values outside 0 to 2 fall back to 2. The third argument of GetPPInt is only
                    // the default for a missing or unreadable key, and the range fallback can
                    // differ from it; Ballmax, for instance, defaults to 3 but an out-of-range
                    // value becomes 1.
                    this.EVVOZOGlobals.Grafikausgabemodus = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 2, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    if (this.EVVOZOGlobals.Grafikausgabemodus < 0 || this.EVVOZOGlobals.Grafikausgabemodus > 2)
                    {
                        this.EVVOZOGlobals.Grafikausgabemodus = 2;
                    }

                    SchluesselName = "Ball_v";
                    this.EVVOZOGlobals.Kugel_v = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 3, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    if (this.EVVOZOGlobals.Kugel_v < 0 || this.EVVOZOGlobals.Kugel_v > 12)
                    {
                        this.EVVOZOGlobals.Kugel_v = 3;
                    }

                    SchluesselName = "Kv_impulsiv";
                    Bi = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 1, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    this.EVVOZOGlobals.Kv_impulsiv = Bi != 0;
                    SchluesselName = "Schwerkraft";
                    Bi = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 0, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    this.EVVOZOGlobals.Mit_Schwerkraft = Bi != 0;
                    SchluesselName = "Kv_dynamisch";
                    this.EVVOZOGlobals.Kv_dynamisch = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 0, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    // Under TESTVERSION the Showablauf key is not read and the flag is turned off;
                    // Raumrotation below follows the same rule.
                    if (!this.BGlobals.TESTVERSION)
                    {
                        SchluesselName = "Showablauf";
                        Bi = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 0, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                        this.EVVOZOGlobals.Showablauf = Bi != 0;
                    }
                    else
                    {
                        this.EVVOZOGlobals.Showablauf = false;
                    }

                    SchluesselName = "Posmodus";
                    this.EVVOZOGlobals.Positionsmodus = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 1, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Schwerkraftfaktor";
                    this.EVVOZOGlobals.EVVOZOSchwerkraftfaktor = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 9, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Ballanordnung";
                    this.EVVOZOGlobals.Ballanordnung = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 2, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Ballbewegung_X";
                    // Floats are parsed with the invariant culture, matching the invariant
                    // formatting used when saving.
                    this.EVVOZOGlobals.Ballbewegung.X = this.GetPPFloat(AnwendungsgruppenName, SchluesselName, 1, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Ballbewegung_Y";
                    this.EVVOZOGlobals.Ballbewegung.Y = this.GetPPFloat(AnwendungsgruppenName, SchluesselName, 0, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Ballbewegung_Z";
                    this.EVVOZOGlobals.Ballbewegung.Z = this.GetPPFloat(AnwendungsgruppenName, SchluesselName, 0, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Bbw_zufaellig";
                    Bi = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 0, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    this.EVVOZOGlobals.Bbw_zufaellig = Bi != 0;
                    SchluesselName = "Ballmax";
                    // Ballmax outside 1 to PPMKUGELMAX_ANZ becomes 1; Faktor below 1 becomes 1 and
                    // has no upper limit here.
                    this.EVVOZOGlobals.Kugelmax = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 3, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    if (this.EVVOZOGlobals.Kugelmax < 1 || this.EVVOZOGlobals.Kugelmax > this.EVVOZOGlobals.PPMKUGELMAX_ANZ)
                    {
                        this.EVVOZOGlobals.Kugelmax = 1;
                    }

                    SchluesselName = "Faktor";
                    this.EVVOZOGlobals.KgGrFaktor = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 1, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    if (this.EVVOZOGlobals.KgGrFaktor < 1)
                    {
                        this.EVVOZOGlobals.KgGrFaktor = 1;
                    }

                    SchluesselName = "KgGrvariabel";
                    this.EVVOZOGlobals.KgGrvariabel = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 0, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Raumgrafik";
                    this.EVVOZOGlobals.Raumgrafik = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 0, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    // Only values above 4 are replaced; Hintergrund has a pattern for 0 to 4.
                    if (this.EVVOZOGlobals.Raumgrafik > 4)
                    {
                        this.EVVOZOGlobals.Raumgrafik = 2;
                    }

                    SchluesselName = "Rotation";
                    this.EVVOZOGlobals.Rotation = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 4, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Rotat_Zufall";
                    Bi = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 0, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    this.EVVOZOGlobals.Rotat_Zufall = Bi != 0;
                    SchluesselName = "Drehachse-x";
                    this.EVVOZOGlobals.Drehachse.X = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 1, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Drehachse-y";
                    this.EVVOZOGlobals.Drehachse.Y = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 1, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Drehachse-z";
                    this.EVVOZOGlobals.Drehachse.Z = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 1, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Objektart";
                    this.EVVOZOGlobals.Objekt_Art = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 0, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Raumbreite";
                    // Room width, height and depth above 25 are reset to 3.
                    this.EVVOZOGlobals.Raumfaktor.X = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 3, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    if (this.EVVOZOGlobals.Raumfaktor.X > 25)
                    {
                        this.EVVOZOGlobals.Raumfaktor.X = 3;
                    }

                    SchluesselName = "Raumhoehe";
                    this.EVVOZOGlobals.Raumfaktor.Y = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 3, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    if (this.EVVOZOGlobals.Raumfaktor.Y > 25)
                    {
                        this.EVVOZOGlobals.Raumfaktor.Y = 3;
                    }

                    SchluesselName = "Raumtiefe";
                    this.EVVOZOGlobals.Raumfaktor.Z = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 3, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    if (this.EVVOZOGlobals.Raumfaktor.Z > 25)
                    {
                        this.EVVOZOGlobals.Raumfaktor.Z = 3;
                    }

                    // Grafikausgabemodus is saved here and restored after the Formgroesse and
                    // Raumrotation keys are read.
                    int Grafikmodus = this.EVVOZOGlobals.Grafikausgabemodus;
                    SchluesselName = "Formgroesse";
                    Bi = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 0, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    this.EVVOZOGlobals.Formgroesse_aktiv = Bi != 0;
                    if (!this.BGlobals.TESTVERSION)
                    {
                        SchluesselName = "Raumrotation";
                        Bi = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 0, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                        this.EVVOZOGlobals.Raumrotation = Bi != 0;
                    }
                    else
                    {
                        this.EVVOZOGlobals.Raumrotation = false;
                    }
                    this.EVVOZOGlobals.Grafikausgabemodus = Grafikmodus;

                    SchluesselName = "RR_impulsiv";
                    Bi = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 0, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    this.EVVOZOGlobals.Raumrotation_Impulsiv = Bi != 0;
                    SchluesselName = "Raumumdrehungen";
                    this.EVVOZOGlobals.Raumumdrehungen = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 4, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Klang3D";
                    Bi = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 0, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    this.EVVOZOGlobals.Klang3D = Bi != 0;
                    // The old theme is kept so the sound is reloaded only when the loaded theme
                    // differs; this reload runs synchronously, unlike the one in Aufbauen.
                    int oldKlangs = this.EVVOZOGlobals.Klangthema;
                    SchluesselName = "Klangthema";
                    this.EVVOZOGlobals.Klangthema = this.GetPPInt(AnwendungsgruppenName, SchluesselName, 0, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    // Negative themes, and themes above 3 under TESTVERSION or above 14 otherwise,
                    // become 1.
                    if (this.EVVOZOGlobals.Klangthema < 0 || this.BGlobals.TESTVERSION && this.EVVOZOGlobals.Klangthema > 3 || !this.BGlobals.TESTVERSION && this.EVVOZOGlobals.Klangthema > 14)
                    {
                        this.EVVOZOGlobals.Klangthema = 1;
                    }

                    if (oldKlangs != this.EVVOZOGlobals.Klangthema && this.EVVOZOGlobals.DSound != null)
                    {
                        this.EVVOZOGlobals.DSound.EVVOZOKlangthema(this.EVVOZOGlobals.KugelRect, this.EVVOZOGlobals.Raumtiefe, this.EVVOZOGlobals.Klangthema, this.EVVOZOGlobals.Klang3D);
                    }

                    // Menus are rebuilt, then Groessen recomputes the layout; its call to
                    // Kugelbegrenzung can lower some loaded values before the room is redrawn.
                    this.BPrj.ErzeugeFormMenues(ref this.BGlobals.BasisHauptMenue, ref this.BGlobals.BasisKontextMenue, this.BGlobals.User_Language);
                    this.Groessen();
                }
                else
                {
                    // Each key is written by its own WritePPString call, and each call reads and
                    // rewrites the whole file. Keys are found by plain substring search, so
                    // Schwerkraft has to be written before Schwerkraftfaktor, whose name contains
                    // it; otherwise a later lookup of Schwerkraft would land on the longer key.
                    SchluesselName = "Grafikmodus";
                    Schluessel.Remove(0, Schluessel.Length);
                    Schluessel.Insert(0, this.EVVOZOGlobals.Grafikausgabemodus.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Ball_v";
                    Schluessel.Remove(0, Schluessel.Length);
                    Schluessel.Insert(0, this.EVVOZOGlobals.Kugel_v.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Kv_impulsiv";
                    Schluessel.Remove(0, Schluessel.Length);
                    // Booleans are stored as 1 or 0, which loading reads back with GetPPInt and
                    // compares with 0.
                    Bi = this.EVVOZOGlobals.Kv_impulsiv ? 1 : 0;
                    _ = Schluessel.Insert(0, Bi.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Schwerkraft";
                    Schluessel.Remove(0, Schluessel.Length);
                    Bi = this.EVVOZOGlobals.Mit_Schwerkraft ? 1 : 0;
                    _ = Schluessel.Insert(0, Bi.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Kv_dynamisch";
                    Schluessel.Remove(0, Schluessel.Length);
                    _ = Schluessel.Insert(0, this.EVVOZOGlobals.Kv_dynamisch.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Showablauf";
                    Schluessel.Remove(0, Schluessel.Length);
                    Bi = this.EVVOZOGlobals.Showablauf ? 1 : 0;
                    _ = Schluessel.Insert(0, Bi.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Posmodus";
                    Schluessel.Remove(0, Schluessel.Length);
                    _ = Schluessel.Insert(0, this.EVVOZOGlobals.Positionsmodus.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Schwerkraftfaktor";
                    Schluessel.Remove(0, Schluessel.Length);
                    _ = Schluessel.Insert(0, this.EVVOZOGlobals.EVVOZOSchwerkraftfaktor.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Ballanordnung";
                    Schluessel.Remove(0, Schluessel.Length);
                    _ = Schluessel.Insert(0, this.EVVOZOGlobals.Ballanordnung.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Ballbewegung_X";
                    Schluessel.Remove(0, Schluessel.Length);
                    // Invariant culture keeps the decimal point a period whatever the user's
                    // locale.
                    _ = Schluessel.Insert(0, this.EVVOZOGlobals.Ballbewegung.X.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Ballbewegung_Y";
                    Schluessel.Remove(0, Schluessel.Length);
                    _ = Schluessel.Insert(0, this.EVVOZOGlobals.Ballbewegung.Y.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Ballbewegung_Z";
                    Schluessel.Remove(0, Schluessel.Length);
                    _ = Schluessel.Insert(0, this.EVVOZOGlobals.Ballbewegung.Z.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Bbw_zufaellig";
                    Schluessel.Remove(0, Schluessel.Length);
                    Bi = this.EVVOZOGlobals.Bbw_zufaellig ? 1 : 0;
                    _ = Schluessel.Insert(0, Bi.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Ballmax";
                    Schluessel.Remove(0, Schluessel.Length);
                    _ = Schluessel.Insert(0, this.EVVOZOGlobals.Kugelmax.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Faktor";
                    Schluessel.Remove(0, Schluessel.Length);
                    _ = Schluessel.Insert(0, this.EVVOZOGlobals.KgGrFaktor.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "KgGrvariabel";
                    Schluessel.Remove(0, Schluessel.Length);
                    _ = Schluessel.Insert(0, this.EVVOZOGlobals.KgGrvariabel.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Raumgrafik";
                    Schluessel.Remove(0, Schluessel.Length);
                    _ = Schluessel.Insert(0, this.EVVOZOGlobals.Raumgrafik.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Rotation";
                    Schluessel.Remove(0, Schluessel.Length);
                    _ = Schluessel.Insert(0, this.EVVOZOGlobals.Rotation.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Rotat_Zufall";
                    Schluessel.Remove(0, Schluessel.Length);
                    Bi = this.EVVOZOGlobals.Rotat_Zufall ? 1 : 0;
                    _ = Schluessel.Insert(0, Bi.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Drehachse-x";
                    Schluessel.Remove(0, Schluessel.Length);
                    _ = Schluessel.Insert(0, this.EVVOZOGlobals.Drehachse.X.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Drehachse-y";
                    Schluessel.Remove(0, Schluessel.Length);
                    _ = Schluessel.Insert(0, this.EVVOZOGlobals.Drehachse.Y.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Drehachse-z";
                    Schluessel.Remove(0, Schluessel.Length);
                    _ = Schluessel.Insert(0, this.EVVOZOGlobals.Drehachse.Z.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Objektart";
                    Schluessel.Remove(0, Schluessel.Length);
                    _ = Schluessel.Insert(0, this.EVVOZOGlobals.Objekt_Art.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Raumbreite";
                    Schluessel.Remove(0, Schluessel.Length);
                    _ = Schluessel.Insert(0, this.EVVOZOGlobals.Raumfaktor.X.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Raumhoehe";
                    Schluessel.Remove(0, Schluessel.Length);
                    _ = Schluessel.Insert(0, this.EVVOZOGlobals.Raumfaktor.Y.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Raumtiefe";
                    Schluessel.Remove(0, Schluessel.Length);
                    _ = Schluessel.Insert(0, this.EVVOZOGlobals.Raumfaktor.Z.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Formgroesse";
                    Schluessel.Remove(0, Schluessel.Length);
                    Bi = this.EVVOZOGlobals.Formgroesse_aktiv ? 1 : 0;
                    _ = Schluessel.Insert(0, Bi.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Raumrotation";
                    Schluessel.Remove(0, Schluessel.Length);
                    Bi = this.EVVOZOGlobals.Raumrotation ? 1 : 0;
                    _ = Schluessel.Insert(0, Bi.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "RR_impulsiv";
                    Schluessel.Remove(0, Schluessel.Length);
                    Bi = this.EVVOZOGlobals.Raumrotation_Impulsiv ? 1 : 0;
                    _ = Schluessel.Insert(0, Bi.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Raumumdrehungen";
                    Schluessel.Remove(0, Schluessel.Length);
                    _ = Schluessel.Insert(0, this.EVVOZOGlobals.Raumumdrehungen.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Klang3D";
                    Schluessel.Remove(0, Schluessel.Length);
                    Bi = this.EVVOZOGlobals.Klang3D ? 1 : 0;
                    _ = Schluessel.Insert(0, Bi.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                    SchluesselName = "Klangthema";
                    Schluessel.Remove(0, Schluessel.Length);
                    _ = Schluessel.Insert(0, this.EVVOZOGlobals.Klangthema.ToString());
                    _ = this.WritePPString(AnwendungsgruppenName, SchluesselName, Schluessel, this.EVVOZOGlobals.EVVOZO_Dateiname.ToString());
                }
            }
            catch (Exception exception)
            {
                this.BPrj.Ausnahmeprotokollierung(exception, true);
            }
            finally
            {
                this.BPrj.ThreadSynchroEnde();
            }
        }
        /// <summary>
        /// Fills each %u marker in the text with the next value from Daten and shows the result in
        /// an exclamation box with the project caption. Each number is inserted right after its
        /// marker and the search continues behind it, then all markers are removed. Example:
        /// "Factor %u, depth %u" with {4, 3} becomes "Factor %u4, depth %u3" and then "Factor 4,
        /// depth 3". Text without %u, or an empty array, is shown unchanged.
        /// </summary>
        public DialogResult Daten_MessageBox(string Anzeigetext, int[] Daten)
        {
            int Ai = 0;
            if (Anzeigetext.Contains("%u") && Daten.Length != 0)
            {
                for (int i = 0; i < Daten.Length; i++)
                {
                    Ai = Anzeigetext.IndexOf("%u", Ai);
                    Ai += 2;
                    Anzeigetext = Anzeigetext.Insert(Ai, Daten[i].ToString());
                }

                Anzeigetext = Anzeigetext.Replace("%u", "");
            }
            return MessageBox.Show(Anzeigetext, EVVOZO_TEXTE.ProjektTexte[this.BGlobals.User_Language - 1, 0], MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        /// <summary>
        /// Reads one value from an INI-style text file: finds the [ApplicationName] line, limits
        /// the key search to the text before the next '[', and copies the value into KeyString. A
        /// missing section or key, an empty file or any read error puts DefString into KeyString
        /// instead; the return value is the length placed there.
        /// </summary>
        private int GetPPString(string ApplicationName, string KeyName, string DefString, System.Text.StringBuilder KeyString, int Buffersize, string Filename)
        {
            StreamReader Datei_Read = null;
            int Ai, Bi, Ci;
            Ai = Bi = Ci = 0;
            string Datei_Buffer = string.Empty;
            try
            {
                Datei_Read = new StreamReader(Filename);
                Datei_Buffer = Datei_Read.ReadToEnd();
                // An empty file is turned into an exception so the catch below supplies the
                // default.
                if (string.IsNullOrEmpty(Datei_Buffer))
                {
                    throw new System.NotSupportedException("Datei_Buffer in GetPPString");
                }

                bool AG_gefunden = false;
                bool SchluesselGefunden = false;
                Ai = Datei_Buffer.IndexOf("[" + ApplicationName + "]");
                if (Ai >= 0)
                {
                    AG_gefunden = true;
                }

                if (AG_gefunden)
                {
                    // Ci is the next '[' after the section header; without one the key is searched
                    // up to the end of the file. Example: in "[Perpetuum mobile]\r\nBall_v=5\r\n"
                    // the key Ball_v is found and "5" is copied.
                    Ci = Datei_Buffer.IndexOf("[", Ai + 1);
                    if (Ci > Ai)
                    {
                        Bi = Datei_Buffer.IndexOf(KeyName, Ai, Ci - Ai);
                    }
                    else
                    {
                        Bi = Datei_Buffer.IndexOf(KeyName, Ai);
                    }

                    // Matching is a plain substring search, so the first text in the section that
                    // contains KeyName wins, even inside a longer key name.
                    if (Bi > 0)
                    {
                        SchluesselGefunden = true;
                    }
                }

                _ = KeyString.Remove(0, KeyString.Length);
                if (AG_gefunden & SchluesselGefunden)
                {
                    // Skips the key name and the one character after it, expected to be '='; the
                    // value ends at the first CR or LF, the end of the file, or after Buffersize
                    // characters.
                    Bi += KeyName.Length + 1;
                    int i;
                    for (i = 0; i < Buffersize && Bi < Datei_Buffer.Length && Datei_Buffer[Bi] != '\n' && Datei_Buffer[Bi] != '\r'; i++, Bi++)
                    {
                        _ = KeyString.Insert(i, Datei_Buffer[Bi].ToString());
                    }
                }
                else
                {
                    _ = KeyString.Insert(0, DefString);
                }

                Datei_Read.Close();
                return KeyString.Length;
            }
            catch (Exception exception)
            {
                var FehlerMeldung = exception.Message;
                if (Datei_Read != null)
                {
                    Datei_Read.Close();
                }

                _ = KeyString.Remove(0, KeyString.Length);
                _ = KeyString.Insert(0, DefString);
                return DefString.Length;
            }
        }
        /// <summary>
        /// Reads an integer setting: a fixed marker string is passed as the default so a missing
        /// key can be told apart from a stored value. Up to 20 characters are read and trimmed; a
        /// missing key returns DefRetVal, and an empty or non-numeric value makes Convert.ToInt32
        /// throw, which also returns DefRetVal.
        /// </summary>
        public int GetPPInt(string ApplicationName, string KeyName, int DefRetVal, string FileName)
        {
            const string Defstr = "IntDef:85609tz8hr";
            System.Text.StringBuilder iStr = new System.Text.StringBuilder(100);
            try
            {
                _ = this.GetPPString(ApplicationName, KeyName, Defstr, iStr, 20, FileName);
                return iStr.ToString() == Defstr ? DefRetVal : Convert.ToInt32(iStr.ToString().Trim());
            }
            catch (Exception exception)
            {
                var FehlerMeldung = exception.Message;
                return DefRetVal;
            }
        }
        /// <summary>
        /// Same scheme as GetPPInt for floats, parsed with the invariant culture so a stored "0.5"
        /// reads the same in any locale.
        /// </summary>
        public float GetPPFloat(string ApplicationName, string KeyName, float DefRetVal, string FileName)
        {
            const string Defstr = "FloatDef:85609tz8hr";
            System.Text.StringBuilder fStr = new System.Text.StringBuilder(100);
            try
            {
                _ = this.GetPPString(ApplicationName, KeyName, Defstr, fStr, 20, FileName);
                return fStr.ToString() == Defstr ? DefRetVal : float.Parse(fStr.ToString().Trim(), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception exception)
            {
                var FehlerMeldung = exception.Message;
                return DefRetVal;
            }
        }
        /// <summary>
        /// Sets one key in an INI-style file by reading the whole file, editing the text and
        /// writing it back. Without the section, the header and key are appended at the end; with
        /// the section but without the key, the key line is inserted before the character preceding
        /// the next '[' or appended at the end; with both, the rest of the key's line after '=' is
        /// replaced. Returns true once the file was written, false when writing fails.
        /// </summary>
        private bool WritePPString(string ApplicationName, string KeyName, System.Text.StringBuilder KeyString, string Filename)
        {
            StreamReader Datei_Read = null;
            StreamWriter Datei_Write = null;
            int Ai, Bi, Ci;
            string Datei_Buffer = string.Empty;
            bool AG_gefunden = false;
            bool SchluesselGefunden = false;
            Ai = Bi = Ci = 0;
            string AGName = "[" + ApplicationName + "]";
            // Key line used when a new key is added; it starts with a line break so it lands on
            // its own line.
            string newString = System.Environment.NewLine + KeyName + "=" + KeyString;
            try
            {
                Datei_Read = new StreamReader(Filename);
                Datei_Buffer = Datei_Read.ReadToEnd();
                if (Datei_Buffer == null)
                {
                    throw new System.NotSupportedException();
                }

                Ai = Datei_Buffer.IndexOf(AGName);
                if (Ai >= 0)
                {
                    AG_gefunden = true;
                }

                if (AG_gefunden)
                {
                    Ci = Datei_Buffer.IndexOf("[", Ai + 1);
                    if (Ci > Ai)
                    {
                        Bi = Datei_Buffer.IndexOf(KeyName, Ai, Ci - Ai);
                    }
                    else
                    {
                        Bi = Datei_Buffer.IndexOf(KeyName, Ai);
                    }

                    if (Bi > 0)
                    {
                        SchluesselGefunden = true;
                    }
                }

                if (AG_gefunden & SchluesselGefunden)
                {
                    Bi += KeyName.Length + 1;
                }
                else if (AG_gefunden && !SchluesselGefunden)
                {
                    // Ci - 1 is the character just before the next section's '[', normally part of
                    // the line break ending the section.
                    Bi = Ci > Ai ? Ci - 1 : Datei_Buffer.Length;
                }
                else
                {
                    Bi = Datei_Buffer.Length;
                }
            }
            catch (Exception exception)
            {
                // A failing read, such as a missing file, is ignored: the buffer stays empty, both
                // flags stay false and Bi is 0, so the write below creates the file with the
                // section and key.
                var FehlerMeldung = exception.Message;
            }
            finally
            {
                if (Datei_Read != null)
                {
                    Datei_Read.Close();
                }
            }
            try
            {
                if (!AG_gefunden)
                {
                    Datei_Buffer = Datei_Buffer.Insert(Bi, System.Environment.NewLine + AGName + newString);
                }
                else if (!SchluesselGefunden)
                {
                    Datei_Buffer = Datei_Buffer.Insert(Bi, newString);
                }
                else
                {
                    // Counts the characters of the old value up to the line end, then removes them
                    // and inserts the new text at the same place. Example: "Ball_v=3" with new
                    // value 12 becomes "Ball_v=12".
                    int Ei = 0;
                    for (int i = Bi; (i < Datei_Buffer.Length) && ((Datei_Buffer[i] != '\r') && (Datei_Buffer[i] != '\n')); i++)
                    {
                        Ei++;
                    }

                    Datei_Buffer = Datei_Buffer.Remove(Bi, Ei).Insert(Bi, KeyString.ToString());
                }
                // StreamWriter replaces the file contents with the edited text.
                Datei_Write = new StreamWriter(Filename);
                Datei_Write.Write(Datei_Buffer);
                Datei_Write.Close();
                return true;
            }
            catch (Exception exception)
            {
                var FehlerMeldung = exception.Message;

                if (Datei_Write != null)
                {
                    Datei_Write.Close();
                }
                return false;
            }
        }
        /// <summary>
        /// Draws the room into BGlobals.BasisBitmap: sets the viewer position and Zoomfaktor for
        /// the current mode, computes the floor rectangle, rebuilds the cached background when
        /// neu_zeichnen is true or no cache exists, and copies the cache onto the base bitmap.
        /// Farbwechsel is passed on so the pattern methods pick new random colors. On an exception
        /// the error is logged and Showraum_zeichnen records which kind of redraw failed.
        /// </summary>
        public void Showraum(bool neu_zeichnen, bool Farbwechsel)
        {
            if (this.BGlobals.BasisBitmap == null)
                return;
            // Without a cache, a call from a thread other than the form's returns at once, so the
            // first background is built on the UI thread.
            if (this.HintergrundBitmap == null && this.BPrj.InvokeRequired)
                return;
            try
            {
                Graphics HrGrfik = Graphics.FromImage(this.BGlobals.BasisBitmap);
                float Zoomfaktor = 0;
                // Showablauf with Positionsmodus 2: viewer in the center at half depth, so the
                // visible depth is half the room. Example: Raumtiefe.Y 1728 and Z 3 give
                // ShowraumTiefe.Y 864 and Zoomfaktor 864 * 3 / 1728 = 1.5.
                if (this.EVVOZOGlobals.Showablauf && this.EVVOZOGlobals.Positionsmodus == 2)
                {
                    this.EVVOZOGlobals.SrD.ShowraumRect = this.EVVOZOGlobals.KugelRect;
                    this.EVVOZOGlobals.SrD.ShowraumTiefe.X = this.EVVOZOGlobals.SrD.ShowraumTiefe.Y = this.EVVOZOGlobals.Raumtiefe.Y / 2;
                    this.EVVOZOGlobals.SrD.ZuschauerPos.X = this.EVVOZOGlobals.KugelRect.Left + (this.EVVOZOGlobals.KugelRect.Width / 2);
                    this.EVVOZOGlobals.SrD.ZuschauerPos.Y = this.EVVOZOGlobals.KugelRect.Top + (this.EVVOZOGlobals.KugelRect.Height / 2);
                    this.EVVOZOGlobals.SrD.ZuschauerPos.Z = this.EVVOZOGlobals.SrD.ShowraumTiefe.X;
                    Zoomfaktor = this.EVVOZOGlobals.SrD.ShowraumTiefe.Y * this.EVVOZOGlobals.Raumfaktor.Z / (float)this.EVVOZOGlobals.Raumtiefe.Y;
                    this.Showraumboden(this.EVVOZOGlobals.SrD.ShowraumRect, Zoomfaktor, this.EVVOZOGlobals.SrD.ZuschauerPos, ref this.EVVOZOGlobals.SrD.ShowraumBodenRect);
                }
                else if (this.EVVOZOGlobals.Showablauf && this.EVVOZOGlobals.Positionsmodus >= 3)
                {
                    // Without rotation, a viewer coordinate outside KugelRect is reset to the
                    // center rather than clamped to the edge; with rotation X and Y are clamped to
                    // the bounding box of the rotated outer polygon. Depth is clamped to
                    // 0..Raumtiefe.Y in both cases.
                    if (!this.EVVOZOGlobals.Raumrotation)
                    {
                        if (this.EVVOZOGlobals.SrD.ZuschauerPos.X < this.EVVOZOGlobals.KugelRect.Left || this.EVVOZOGlobals.SrD.ZuschauerPos.X > this.EVVOZOGlobals.KugelRect.Left + this.EVVOZOGlobals.KugelRect.Width)
                        {
                            this.EVVOZOGlobals.SrD.ZuschauerPos.X = this.EVVOZOGlobals.KugelRect.Left + (this.EVVOZOGlobals.KugelRect.Width / 2);
                        }

                        if (this.EVVOZOGlobals.SrD.ZuschauerPos.Y < this.EVVOZOGlobals.KugelRect.Top || this.EVVOZOGlobals.SrD.ZuschauerPos.Y > this.EVVOZOGlobals.KugelRect.Top + this.EVVOZOGlobals.KugelRect.Height)
                        {
                            this.EVVOZOGlobals.SrD.ZuschauerPos.Y = this.EVVOZOGlobals.KugelRect.Top + (this.EVVOZOGlobals.KugelRect.Height / 2);
                        }

                        if (this.EVVOZOGlobals.SrD.ZuschauerPos.Z < 0)
                        {
                            this.EVVOZOGlobals.SrD.ZuschauerPos.Z = 0;
                        }

                        if (this.EVVOZOGlobals.SrD.ZuschauerPos.Z > this.EVVOZOGlobals.Raumtiefe.Y)
                        {
                            this.EVVOZOGlobals.SrD.ZuschauerPos.Z = this.EVVOZOGlobals.Raumtiefe.Y;
                        }
                    }
                    else
                    {
                        if (this.EVVOZOGlobals.SrD.ZuschauerPos.X < this.EVVOZOGlobals.SrD.ShowraumPlgMin.X)
                        {
                            this.EVVOZOGlobals.SrD.ZuschauerPos.X = this.EVVOZOGlobals.SrD.ShowraumPlgMin.X;
                        }

                        if (this.EVVOZOGlobals.SrD.ZuschauerPos.X > this.EVVOZOGlobals.SrD.ShowraumPlgMax.X)
                        {
                            this.EVVOZOGlobals.SrD.ZuschauerPos.X = this.EVVOZOGlobals.SrD.ShowraumPlgMax.X;
                        }

                        if (this.EVVOZOGlobals.SrD.ZuschauerPos.Y < this.EVVOZOGlobals.SrD.ShowraumPlgMin.Y)
                        {
                            this.EVVOZOGlobals.SrD.ZuschauerPos.Y = this.EVVOZOGlobals.SrD.ShowraumPlgMin.Y;
                        }

                        if (this.EVVOZOGlobals.SrD.ZuschauerPos.Y > this.EVVOZOGlobals.SrD.ShowraumPlgMax.Y)
                        {
                            this.EVVOZOGlobals.SrD.ZuschauerPos.Y = this.EVVOZOGlobals.SrD.ShowraumPlgMax.Y;
                        }

                        if (this.EVVOZOGlobals.SrD.ZuschauerPos.Z < 0)
                        {
                            this.EVVOZOGlobals.SrD.ZuschauerPos.Z = 0;
                        }

                        if (this.EVVOZOGlobals.SrD.ZuschauerPos.Z > this.EVVOZOGlobals.Raumtiefe.Y)
                        {
                            this.EVVOZOGlobals.SrD.ZuschauerPos.Z = this.EVVOZOGlobals.Raumtiefe.Y;
                        }
                    }

                    // The viewer depth splits the room, and the part behind the viewer sets the
                    // Zoomfaktor. Example: viewer depth 432 of 1728 with Z 3 leaves 1296 and gives
                    // 2.25.
                    this.EVVOZOGlobals.SrD.ShowraumRect = this.EVVOZOGlobals.KugelRect;
                    this.EVVOZOGlobals.SrD.ShowraumTiefe.X = this.EVVOZOGlobals.SrD.ZuschauerPos.Z;
                    this.EVVOZOGlobals.SrD.ShowraumTiefe.Y = this.EVVOZOGlobals.Raumtiefe.Y - this.EVVOZOGlobals.SrD.ShowraumTiefe.X;
                    Zoomfaktor = this.EVVOZOGlobals.SrD.ShowraumTiefe.Y * this.EVVOZOGlobals.Raumfaktor.Z / (float)this.EVVOZOGlobals.Raumtiefe.Y;
                    this.Showraumboden(this.EVVOZOGlobals.SrD.ShowraumRect, Zoomfaktor, this.EVVOZOGlobals.SrD.ZuschauerPos, ref this.EVVOZOGlobals.SrD.ShowraumBodenRect);
                }
                else
                {
                    // Positionsmodus 2 outside the show updates the stored viewer to the center,
                    // but the drawing here uses a separate viewer at the center with depth 0, the
                    // full room depth and a Zoomfaktor equal to Raumfaktor.Z.
                    if (this.EVVOZOGlobals.Positionsmodus == 2)
                    {
                        this.EVVOZOGlobals.SrD.ZuschauerPos.X = this.EVVOZOGlobals.KugelRect.Left + (this.EVVOZOGlobals.KugelRect.Width / 2);
                        this.EVVOZOGlobals.SrD.ZuschauerPos.Y = this.EVVOZOGlobals.KugelRect.Top + (this.EVVOZOGlobals.KugelRect.Height / 2);
                        this.EVVOZOGlobals.SrD.ZuschauerPos.Z = this.EVVOZOGlobals.Raumtiefe.Y / 2;
                    }

                    zenraTra.BASIS_GLOBALS.Point3D ZuschauerPos = new zenraTra.BASIS_GLOBALS.Point3D();
                    ZuschauerPos.X = this.EVVOZOGlobals.KugelRect.Left + (this.EVVOZOGlobals.KugelRect.Width / 2);
                    ZuschauerPos.Y = this.EVVOZOGlobals.KugelRect.Top + (this.EVVOZOGlobals.KugelRect.Height / 2);
                    ZuschauerPos.Z = 0;
                    this.EVVOZOGlobals.SrD.ShowraumRect = this.EVVOZOGlobals.KugelRect;
                    this.EVVOZOGlobals.SrD.ShowraumTiefe = this.EVVOZOGlobals.Raumtiefe;
                    Zoomfaktor = this.EVVOZOGlobals.Raumfaktor.Z;
                    this.Showraumboden(this.EVVOZOGlobals.SrD.ShowraumRect, Zoomfaktor, ZuschauerPos, ref this.EVVOZOGlobals.SrD.ShowraumBodenRect);
                }
                // The cache is rebuilt on request or when missing, after the old bitmap and its
                // Graphics are disposed. With rotation the angle is advanced first and the bitmap
                // is a square with the diagonal as side; otherwise it has the room's size.
                // neu_zeichnen is forced true so the new bitmap gets painted.
                if (neu_zeichnen || this.HintergrundBitmap == null)
                {
                    if (this.HintergrundBitmap != null)
                    {
                        this.HintergrundBitmap.Dispose();
                        this.HintergrundBitmap = null;
                    }

                    if (this.HintergrundGrafik != null)
                    {
                        this.HintergrundGrafik.Dispose();
                        this.HintergrundGrafik = null;
                    }

                    if (this.EVVOZOGlobals.Raumrotation)
                    {
                        this.HintergrundBitmap = new System.Drawing.Bitmap(this.EVVOZOGlobals.Spielfeld_d + 1, this.EVVOZOGlobals.Spielfeld_d + 1);
                        this.Showraum_Drehwinkel();
                        this.Showraum_Rotation(this.EVVOZOGlobals.SrD.ShowraumRect, this.EVVOZOGlobals.SrD.ShowraumBodenRect, ref this.EVVOZOGlobals.SrD.ShowraumPlg, ref this.EVVOZOGlobals.SrD.ShowraumBodenPlg, this.EVVOZOGlobals.SrD.Drehwinkel, ref this.EVVOZOGlobals.SrD.ShowraumB_v, ref this.EVVOZOGlobals.SrD.Showraummitte_v, ref this.EVVOZOGlobals.SrD.SRWand_links_Normal_v, ref this.EVVOZOGlobals.SrD.SRWand_oben_Normal_v, ref this.EVVOZOGlobals.SrD.SRWand_vorne_Normal_v);
                    }
                    else
                    {
                        this.HintergrundBitmap = new System.Drawing.Bitmap(this.EVVOZOGlobals.KugelRect.Width + 1, this.EVVOZOGlobals.KugelRect.Height + 1);
                        this.Showraum_Rotation(this.EVVOZOGlobals.SrD.ShowraumRect, this.EVVOZOGlobals.SrD.ShowraumBodenRect, ref this.EVVOZOGlobals.SrD.ShowraumPlg, ref this.EVVOZOGlobals.SrD.ShowraumBodenPlg, 0, ref this.EVVOZOGlobals.SrD.ShowraumB_v, ref this.EVVOZOGlobals.SrD.Showraummitte_v, ref this.EVVOZOGlobals.SrD.SRWand_links_Normal_v, ref this.EVVOZOGlobals.SrD.SRWand_oben_Normal_v, ref this.EVVOZOGlobals.SrD.SRWand_vorne_Normal_v);
                    }

                    // HintergrundGrafik is created after the bitmap, since the pattern methods
                    // called from Hintergrund draw through it.
                    this.HintergrundGrafik = Graphics.FromImage(this.HintergrundBitmap);
                    neu_zeichnen = true;
                }
                // The polygons are cloned before shifting, so the copies in SrD stay in form
                // coordinates while the clones move into bitmap coordinates. Example with
                // rotation, room (112, 50, 576, 600) and diagonal 831: offset (15, 65) moves the
                // room center (400, 350) to the bitmap center (415, 415).
                if (neu_zeichnen)
                {
                    System.Drawing.PointF[] ShowraumPlgZw = (System.Drawing.PointF[])this.EVVOZOGlobals.SrD.ShowraumPlg.Clone();
                    System.Drawing.PointF[] ShowraumBodenPlgZw = (System.Drawing.PointF[])this.EVVOZOGlobals.SrD.ShowraumBodenPlg.Clone();
                    System.Drawing.Point offset = new System.Drawing.Point();
                    if (this.EVVOZOGlobals.Raumrotation)
                    {
                        offset.X = -this.EVVOZOGlobals.SrD.ShowraumRect.Left - (this.EVVOZOGlobals.SrD.ShowraumRect.Width / 2) + this.EVVOZOGlobals.Spielfeld_d / 2;
                        offset.Y = -this.EVVOZOGlobals.SrD.ShowraumRect.Top - (this.EVVOZOGlobals.SrD.ShowraumRect.Height / 2) + this.EVVOZOGlobals.Spielfeld_d / 2;
                    }
                    else
                    {
                        offset.X = -this.EVVOZOGlobals.SrD.ShowraumRect.Left;
                        offset.Y = -this.EVVOZOGlobals.SrD.ShowraumRect.Top;
                    }
                    this.Polygon_Offset(ref ShowraumPlgZw, offset);
                    this.Polygon_Offset(ref ShowraumBodenPlgZw, offset);
                    this.Hintergrund(this.EVVOZOGlobals.SrD.ShowraumRect, ShowraumPlgZw, ShowraumBodenPlgZw, Zoomfaktor, this.EVVOZOGlobals.Raumgrafik, Farbwechsel, this.EVVOZOGlobals.Raumtiefe, ref this.EVVOZOGlobals.HatchStyle);
                }
                // The rotated cache is larger than the room, so the base bitmap is cleared first
                // and the cache is drawn centered on the room's center; center (400, 350) and
                // diagonal 831 place it at (-15, -65).
                if (this.EVVOZOGlobals.Raumrotation)
                {
                    HrGrfik.Clear(this.BPrj.BackColor);
                    HrGrfik.DrawImage(this.HintergrundBitmap, (this.EVVOZOGlobals.KugelRect.X + (this.EVVOZOGlobals.KugelRect.Width / 2)) - (this.EVVOZOGlobals.Spielfeld_d / 2), (this.EVVOZOGlobals.KugelRect.Y + (this.EVVOZOGlobals.KugelRect.Height / 2)) - (this.EVVOZOGlobals.Spielfeld_d / 2));
                }
                else
                {
                    HrGrfik.DrawImage(this.HintergrundBitmap, this.EVVOZOGlobals.KugelRect.X, this.EVVOZOGlobals.KugelRect.Y);
                }
                HrGrfik.Dispose();
            }
            catch (Exception exception)
            {
                this.BGlobals.BPrj.Ausnahmeprotokollierung(exception, false);
                // Showraum_zeichnen becomes 2 when a forced redraw with color change failed, else
                // 1; neu_zeichnen may already have been forced true above when the cache was
                // rebuilt.
                if (neu_zeichnen & Farbwechsel)
                {
                    this.EVVOZOGlobals.Showraum_zeichnen = 2;
                }
                else
                {
                    this.EVVOZOGlobals.Showraum_zeichnen = 1;
                }
            }
        }
        /// <summary>
        /// Computes the floor rectangle: the outer rectangle divided by 0.6 * Raumfaktor + 1,
        /// centered, then shifted by the viewer's offset from the center scaled by the gap between
        /// floor and outer edge, in integer arithmetic. Example: 576 by 600 at (112, 50) with
        /// Raumfaktor 3 gives a 205 by 214 floor at (298, 243); a centered viewer gives no shift,
        /// and a viewer at the left edge shifts it by -186 so its left edge meets the outer one.
        /// </summary>
        private void Showraumboden(System.Drawing.Rectangle ShowraumRect, float Raumfaktor, zenraTra.BASIS_GLOBALS.Point3D ZuschauerPos, ref System.Drawing.Rectangle ShowraumBodenRect)
        {
            System.Drawing.Point Offset2 = System.Drawing.Point.Empty;
            int C;
            C = (int)(ShowraumRect.Height / ((Raumfaktor * 0.6f) + 1f));
            ShowraumBodenRect.Y = ShowraumRect.Top + (ShowraumRect.Height / 2) - (C / 2);
            ShowraumBodenRect.Height = C;
            C = (int)(ShowraumRect.Width / ((Raumfaktor * 0.6f) + 1f));
            ShowraumBodenRect.X = ShowraumRect.Left + (ShowraumRect.Width / 2) - (C / 2);
            ShowraumBodenRect.Width = C;
            ZuschauerPos.X -= ShowraumRect.Left;
            ZuschauerPos.Y -= ShowraumRect.Top;
            Offset2.X = ((((2 * ZuschauerPos.X) - ShowraumRect.Width) * (ShowraumBodenRect.Left - ShowraumRect.Left)) / ShowraumRect.Width);
            Offset2.Y = ((((2 * ZuschauerPos.Y) - ShowraumRect.Height) * (ShowraumBodenRect.Top - ShowraumRect.Top)) / ShowraumRect.Height);
            ShowraumBodenRect.Offset(Offset2.X, Offset2.Y);
        }
        /// <summary>
        /// Turns the outer and floor rectangles into four-corner polygons in the order top-left,
        /// top-right, bottom-right, bottom-left. With Raumrotation each rectangle is rotated by
        /// Drehwinkel radians about its own center; without it the corners are copied unrotated and
        /// ShowraumB_v is zeroed. Both cases store the outer polygon's bounding box in SrD, which
        /// Showraum uses to clamp the viewer; with rotation the room center, the back vector and
        /// unit normals of the left, top and front walls are computed as well.
        /// </summary>
        private void Showraum_Rotation(System.Drawing.Rectangle ShowraumRect, System.Drawing.Rectangle ShowraumbodenRect, ref System.Drawing.PointF[] ShowraumPlg, ref System.Drawing.PointF[] ShowraumbodenPlg, float Drehwinkel, ref zenraTra.BASIS_GLOBALS.PointF3D ShowraumB_v, ref zenraTra.BASIS_GLOBALS.PointF3D Showraummitte_v, ref zenraTra.BASIS_GLOBALS.PointF3D SRWand_links_Normal_v, ref zenraTra.BASIS_GLOBALS.PointF3D SRWand_oben_Normal_v, ref zenraTra.BASIS_GLOBALS.PointF3D SRWand_vorne_Normal_v)
        {
            if (this.EVVOZOGlobals.Raumrotation)
            {
                zenraTra.BASIS_GLOBALS.PointF3D Wan_m_v;
                float Betrag;
                // Moves the center to the origin, applies x' = x cos a - y sin a and y' = y cos a
                // + x sin a to each corner, and moves back with Pt2. Example: the corner (-288,
                // -300) relative to the center becomes (300, -288) for a = π/2.
                System.Drawing.Point Pt1 = new System.Drawing.Point(-ShowraumRect.Left - (ShowraumRect.Width / 2), -ShowraumRect.Top - (ShowraumRect.Height / 2));
                System.Drawing.Point Pt2 = new System.Drawing.Point(-Pt1.X, -Pt1.Y);
                ShowraumRect.Offset(Pt1);
                ShowraumPlg[0].X = (float)(ShowraumRect.Left * Math.Cos(Drehwinkel) - ShowraumRect.Top * Math.Sin(Drehwinkel));
                ShowraumPlg[0].Y = (float)(ShowraumRect.Top * Math.Cos(Drehwinkel) + ShowraumRect.Left * Math.Sin(Drehwinkel));
                ShowraumPlg[1].X = (float)(ShowraumRect.Right * Math.Cos(Drehwinkel) - ShowraumRect.Top * Math.Sin(Drehwinkel));
                ShowraumPlg[1].Y = (float)(ShowraumRect.Top * Math.Cos(Drehwinkel) + ShowraumRect.Right * Math.Sin(Drehwinkel));
                ShowraumPlg[2].X = (float)(ShowraumRect.Right * Math.Cos(Drehwinkel) - ShowraumRect.Bottom * Math.Sin(Drehwinkel));
                ShowraumPlg[2].Y = (float)(ShowraumRect.Bottom * Math.Cos(Drehwinkel) + ShowraumRect.Right * Math.Sin(Drehwinkel));
                ShowraumPlg[3].X = (float)(ShowraumRect.Left * Math.Cos(Drehwinkel) - ShowraumRect.Bottom * Math.Sin(Drehwinkel));
                ShowraumPlg[3].Y = (float)(ShowraumRect.Bottom * Math.Cos(Drehwinkel) + ShowraumRect.Left * Math.Sin(Drehwinkel));
                this.Polygon_Offset(ref ShowraumPlg, Pt2);
                Pt1.X = -ShowraumbodenRect.Left - (ShowraumbodenRect.Width / 2);
                Pt1.Y = -ShowraumbodenRect.Top - (ShowraumbodenRect.Height / 2);
                Pt2.X = -Pt1.X;
                Pt2.Y = -Pt1.Y;
                ShowraumbodenRect.Offset(Pt1);
                ShowraumbodenPlg[0].X = (float)(ShowraumbodenRect.Left * Math.Cos(Drehwinkel) - ShowraumbodenRect.Top * Math.Sin(Drehwinkel));
                ShowraumbodenPlg[0].Y = (float)(ShowraumbodenRect.Top * Math.Cos(Drehwinkel) + ShowraumbodenRect.Left * Math.Sin(Drehwinkel));
                ShowraumbodenPlg[1].X = (float)(ShowraumbodenRect.Right * Math.Cos(Drehwinkel) - ShowraumbodenRect.Top * Math.Sin(Drehwinkel));
                ShowraumbodenPlg[1].Y = (float)(ShowraumbodenRect.Top * Math.Cos(Drehwinkel) + ShowraumbodenRect.Right * Math.Sin(Drehwinkel));
                ShowraumbodenPlg[2].X = (float)(ShowraumbodenRect.Right * Math.Cos(Drehwinkel) - ShowraumbodenRect.Bottom * Math.Sin(Drehwinkel));
                ShowraumbodenPlg[2].Y = (float)(ShowraumbodenRect.Bottom * Math.Cos(Drehwinkel) + ShowraumbodenRect.Right * Math.Sin(Drehwinkel));
                ShowraumbodenPlg[3].X = (float)(ShowraumbodenRect.Left * Math.Cos(Drehwinkel) - ShowraumbodenRect.Bottom * Math.Sin(Drehwinkel));
                ShowraumbodenPlg[3].Y = (float)(ShowraumbodenRect.Bottom * Math.Cos(Drehwinkel) + ShowraumbodenRect.Left * Math.Sin(Drehwinkel));
                this.Polygon_Offset(ref ShowraumbodenPlg, Pt2);
                // In Positionsmodus 5 of the show the floor is shifted so its first corner lies on
                // the outer polygon's first corner; the difference is truncated to whole pixels.
                if (this.EVVOZOGlobals.Raumrotation && this.EVVOZOGlobals.Showablauf && this.EVVOZOGlobals.Positionsmodus == 5)
                {
                    Pt1.X = (int)(ShowraumPlg[0].X - ShowraumbodenPlg[0].X);
                    Pt1.Y = (int)(ShowraumPlg[0].Y - ShowraumbodenPlg[0].Y);
                    this.Polygon_Offset(ref ShowraumbodenPlg, Pt1);
                }
                this.EVVOZOGlobals.SrD.ShowraumPlgMin = this.Polygon_MinWert(ShowraumPlg);
                this.EVVOZOGlobals.SrD.ShowraumPlgMax = this.Polygon_MaxWert(ShowraumPlg);
                // Reads SrD.ShowraumRect rather than the parameter, which was moved to the origin
                // above.
                Showraummitte_v.X = this.EVVOZOGlobals.SrD.ShowraumRect.Left + (this.EVVOZOGlobals.SrD.ShowraumRect.Width / 2);
                Showraummitte_v.Y = this.EVVOZOGlobals.SrD.ShowraumRect.Top + (this.EVVOZOGlobals.SrD.ShowraumRect.Height / 2);
                Showraummitte_v.Z = this.EVVOZOGlobals.Raumtiefe.Y / 2;
                ShowraumB_v.X = 0.0f;
                ShowraumB_v.Y = 0.0f;
                ShowraumB_v.Z = -Showraummitte_v.Z;
                // Showraum_Koordinaten reads SrD.ShowraumPlg, which Showraum passes in here by
                // reference, so the rotated corners are written before these calls. The wall
                // midpoint minus the room center, divided by its length, is the wall's unit
                // normal; the length is kept in SrD.
                Wan_m_v = this.Showraum_Koordinaten(0, Drehwinkel, this.EVVOZOGlobals.Drehachse);
                SRWand_links_Normal_v.X = Wan_m_v.X - Showraummitte_v.X;
                SRWand_links_Normal_v.Y = Wan_m_v.Y - Showraummitte_v.Y;
                SRWand_links_Normal_v.Z = Wan_m_v.Z - Showraummitte_v.Z;
                Betrag = (float)Math.Sqrt(SRWand_links_Normal_v.X * SRWand_links_Normal_v.X + SRWand_links_Normal_v.Y * SRWand_links_Normal_v.Y + SRWand_links_Normal_v.Z * SRWand_links_Normal_v.Z);
                SRWand_links_Normal_v.X /= Betrag;
                SRWand_links_Normal_v.Y /= Betrag;
                SRWand_links_Normal_v.Z /= Betrag;
                this.EVVOZOGlobals.SrD.SRWand_links_Normal_v_Betrag = Betrag;
                Wan_m_v = this.Showraum_Koordinaten(1, Drehwinkel, this.EVVOZOGlobals.Drehachse);
                SRWand_oben_Normal_v.X = Wan_m_v.X - Showraummitte_v.X;
                SRWand_oben_Normal_v.Y = Wan_m_v.Y - Showraummitte_v.Y;
                SRWand_oben_Normal_v.Z = Wan_m_v.Z - Showraummitte_v.Z;
                Betrag = (float)Math.Sqrt(SRWand_oben_Normal_v.X * SRWand_oben_Normal_v.X + SRWand_oben_Normal_v.Y * SRWand_oben_Normal_v.Y + SRWand_oben_Normal_v.Z * SRWand_oben_Normal_v.Z);
                SRWand_oben_Normal_v.X /= Betrag;
                SRWand_oben_Normal_v.Y /= Betrag;
                SRWand_oben_Normal_v.Z /= Betrag;
                this.EVVOZOGlobals.SrD.SRWand_oben_Normal_v_Betrag = Betrag;
                // The front normal is the back vector (0, 0, -half depth) divided by its length,
                // giving (0, 0, -1) for a positive depth.
                SRWand_vorne_Normal_v = ShowraumB_v;
                Betrag = (float)Math.Sqrt(SRWand_vorne_Normal_v.Z * SRWand_vorne_Normal_v.Z);
                SRWand_vorne_Normal_v.X /= Betrag;
                SRWand_vorne_Normal_v.Y /= Betrag;
                SRWand_vorne_Normal_v.Z /= Betrag;
                this.EVVOZOGlobals.SrD.SRWand_vorne_Normal_v_Betrag = Betrag;
            }
            else
            {
                // Unrotated corners keep the rectangle order top-left, top-right, bottom-right,
                // bottom-left that the pattern methods rely on.
                ShowraumPlg[0].X = ShowraumRect.Left;
                ShowraumPlg[0].Y = ShowraumRect.Top;
                ShowraumPlg[1].X = ShowraumRect.Right;
                ShowraumPlg[1].Y = ShowraumRect.Top;
                ShowraumPlg[2].X = ShowraumRect.Right;
                ShowraumPlg[2].Y = ShowraumRect.Bottom;
                ShowraumPlg[3].X = ShowraumRect.Left;
                ShowraumPlg[3].Y = ShowraumRect.Bottom;
                ShowraumbodenPlg[0].X = ShowraumbodenRect.Left;
                ShowraumbodenPlg[0].Y = ShowraumbodenRect.Top;
                ShowraumbodenPlg[1].X = ShowraumbodenRect.Right;
                ShowraumbodenPlg[1].Y = ShowraumbodenRect.Top;
                ShowraumbodenPlg[2].X = ShowraumbodenRect.Right;
                ShowraumbodenPlg[2].Y = ShowraumbodenRect.Bottom;
                ShowraumbodenPlg[3].X = ShowraumbodenRect.Left;
                ShowraumbodenPlg[3].Y = ShowraumbodenRect.Bottom;
                this.EVVOZOGlobals.SrD.ShowraumPlgMin = this.Polygon_MinWert(ShowraumPlg);
                this.EVVOZOGlobals.SrD.ShowraumPlgMax = this.Polygon_MaxWert(ShowraumPlg);
                ShowraumB_v.X = ShowraumB_v.Y = ShowraumB_v.Z = 0.0f;
            }
        }
        /// <summary>
        /// Returns the midpoint of one wall of the rotated outer polygon: 0 for the edge between
        /// relabeled corners 0 and 3, 1 for the edge between 0 and 1, both at half depth, and 2 for
        /// the room center at depth 0. Other wall numbers give the zero vector.
        /// </summary>
        private zenraTra.BASIS_GLOBALS.PointF3D Showraum_Koordinaten(int SRWand, float Drehwinkel, zenraTra.BASIS_GLOBALS.Point3D Drehachse)
        {
            zenraTra.BASIS_GLOBALS.PointF3D Wan_m_v;
            Wan_m_v = default;
            float pi = 3.14159274f;
            int Ti = -1;
            // For the negative turning direction the angle, kept at or above -6.283 by
            // Showraum_Drehwinkel, is lifted by 2π so the octant count below starts from a value
            // near or above zero.
            if (!this.EVVOZOGlobals.SrD.Drehrichtung)
            {
                Drehwinkel += 6.28318548f;
            }
            // Ti becomes the number of whole eighth turns in the angle. Example: 1.0 rad passes 0
            // and 0.785, so Ti is 1. A negative angle skips the loop, leaves Ti at -1 and matches
            // no case below, so ShowraumPlg_Rot keeps its previous corners.
            while (Drehwinkel >= 0)
            {
                Drehwinkel -= pi / 4;
                Ti++;
            }
            // Relabels the corners by a cyclic shift chosen from the nearest quarter turn: octants
            // 7, 0 and 8 (8 for exactly 2π) keep the order, 1 and 2 shift by one, 3 and 4 by two,
            // 5 and 6 by three. Index 0 then names the corner that is top-left after the turn; at
            // π/2 the former bottom-left corner (-288, 300) lands at (-300, -288).
            switch (Ti)
            {
                case 0:
                case 7:
                case 8:
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[0].X = this.EVVOZOGlobals.SrD.ShowraumPlg[0].X;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[0].Y = this.EVVOZOGlobals.SrD.ShowraumPlg[0].Y;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[1].X = this.EVVOZOGlobals.SrD.ShowraumPlg[1].X;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[1].Y = this.EVVOZOGlobals.SrD.ShowraumPlg[1].Y;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[2].X = this.EVVOZOGlobals.SrD.ShowraumPlg[2].X;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[2].Y = this.EVVOZOGlobals.SrD.ShowraumPlg[2].Y;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[3].X = this.EVVOZOGlobals.SrD.ShowraumPlg[3].X;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[3].Y = this.EVVOZOGlobals.SrD.ShowraumPlg[3].Y;
                    break;
                case 1:
                case 2:
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[0].X = this.EVVOZOGlobals.SrD.ShowraumPlg[3].X;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[0].Y = this.EVVOZOGlobals.SrD.ShowraumPlg[3].Y;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[1].X = this.EVVOZOGlobals.SrD.ShowraumPlg[0].X;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[1].Y = this.EVVOZOGlobals.SrD.ShowraumPlg[0].Y;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[2].X = this.EVVOZOGlobals.SrD.ShowraumPlg[1].X;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[2].Y = this.EVVOZOGlobals.SrD.ShowraumPlg[1].Y;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[3].X = this.EVVOZOGlobals.SrD.ShowraumPlg[2].X;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[3].Y = this.EVVOZOGlobals.SrD.ShowraumPlg[2].Y;
                    break;
                case 3:
                case 4:
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[0].X = this.EVVOZOGlobals.SrD.ShowraumPlg[2].X;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[0].Y = this.EVVOZOGlobals.SrD.ShowraumPlg[2].Y;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[1].X = this.EVVOZOGlobals.SrD.ShowraumPlg[3].X;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[1].Y = this.EVVOZOGlobals.SrD.ShowraumPlg[3].Y;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[2].X = this.EVVOZOGlobals.SrD.ShowraumPlg[0].X;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[2].Y = this.EVVOZOGlobals.SrD.ShowraumPlg[0].Y;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[3].X = this.EVVOZOGlobals.SrD.ShowraumPlg[1].X;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[3].Y = this.EVVOZOGlobals.SrD.ShowraumPlg[1].Y;
                    break;
                case 5:
                case 6:
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[0].X = this.EVVOZOGlobals.SrD.ShowraumPlg[1].X;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[0].Y = this.EVVOZOGlobals.SrD.ShowraumPlg[1].Y;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[1].X = this.EVVOZOGlobals.SrD.ShowraumPlg[2].X;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[1].Y = this.EVVOZOGlobals.SrD.ShowraumPlg[2].Y;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[2].X = this.EVVOZOGlobals.SrD.ShowraumPlg[3].X;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[2].Y = this.EVVOZOGlobals.SrD.ShowraumPlg[3].Y;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[3].X = this.EVVOZOGlobals.SrD.ShowraumPlg[0].X;
                    this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[3].Y = this.EVVOZOGlobals.SrD.ShowraumPlg[0].Y;
                    break;
            }
            switch (SRWand)
            {
                case 0:
                    Wan_m_v.X = this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[0].X + ((this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[3].X - this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[0].X) / 2);
                    Wan_m_v.Y = this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[0].Y + ((this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[3].Y - this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[0].Y) / 2);
                    Wan_m_v.Z = this.EVVOZOGlobals.Raumtiefe.Y / 2;
                    break;
                case 1:
                    Wan_m_v.X = this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[0].X + ((this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[1].X - this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[0].X) / 2);
                    Wan_m_v.Y = this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[0].Y + ((this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[1].Y - this.EVVOZOGlobals.SrD.ShowraumPlg_Rot[0].Y) / 2);
                    Wan_m_v.Z = this.EVVOZOGlobals.Raumtiefe.Y / 2;
                    break;
                case 2:
                    Wan_m_v.X = this.EVVOZOGlobals.SrD.Showraummitte_v.X;
                    Wan_m_v.Y = this.EVVOZOGlobals.SrD.Showraummitte_v.Y;
                    Wan_m_v.Z = 0.0f;
                    break;
                default:
                    break;
            }
            return Wan_m_v;
        }
        /// <summary>
        /// Like Showraum_Koordinaten, but looks up the edge in PPMOBILE_GLOBALS.Rot_Tab_Z by wall
        /// number and octant and takes the midpoint of that edge of the unrelabeled
        /// SrD.ShowraumPlg: 0 is edge 0-3, 1 is edge 0-1, 2 is edge 1-2 and 3 is edge 3-2, all at
        /// half depth; other table values give the zero vector.
        /// </summary>
        private zenraTra.BASIS_GLOBALS.PointF3D Showraum_Wandmitte(int SRWand, float Drehwinkel, zenraTra.BASIS_GLOBALS.Point3D Drehachse)
        {
            zenraTra.BASIS_GLOBALS.PointF3D Wan_m_v;
            Wan_m_v = default;
            float pi = 3.14159274f;
            int Ti = -1;
            if (!this.EVVOZOGlobals.SrD.Drehrichtung)
            {
                Drehwinkel += 6.28318548f;
            }
            while (Drehwinkel >= 0)
            {
                Drehwinkel -= pi / 4;
                Ti++;
            }
            switch (PPMOBILE_GLOBALS.Rot_Tab_Z[SRWand, Ti])
            {
                case 0:
                    Wan_m_v.X = this.EVVOZOGlobals.SrD.ShowraumPlg[0].X + ((this.EVVOZOGlobals.SrD.ShowraumPlg[3].X - this.EVVOZOGlobals.SrD.ShowraumPlg[0].X) / 2);
                    Wan_m_v.Y = this.EVVOZOGlobals.SrD.ShowraumPlg[0].Y + ((this.EVVOZOGlobals.SrD.ShowraumPlg[3].Y - this.EVVOZOGlobals.SrD.ShowraumPlg[0].Y) / 2);
                    Wan_m_v.Z = this.EVVOZOGlobals.Raumtiefe.Y / 2;
                    break;
                case 1:
                    Wan_m_v.X = this.EVVOZOGlobals.SrD.ShowraumPlg[0].X + ((this.EVVOZOGlobals.SrD.ShowraumPlg[1].X - this.EVVOZOGlobals.SrD.ShowraumPlg[0].X) / 2);
                    Wan_m_v.Y = this.EVVOZOGlobals.SrD.ShowraumPlg[0].Y + ((this.EVVOZOGlobals.SrD.ShowraumPlg[1].Y - this.EVVOZOGlobals.SrD.ShowraumPlg[0].Y) / 2);
                    Wan_m_v.Z = this.EVVOZOGlobals.Raumtiefe.Y / 2;
                    break;
                case 2:
                    Wan_m_v.X = this.EVVOZOGlobals.SrD.ShowraumPlg[1].X + ((this.EVVOZOGlobals.SrD.ShowraumPlg[2].X - this.EVVOZOGlobals.SrD.ShowraumPlg[1].X) / 2);
                    Wan_m_v.Y = this.EVVOZOGlobals.SrD.ShowraumPlg[1].Y + ((this.EVVOZOGlobals.SrD.ShowraumPlg[2].Y - this.EVVOZOGlobals.SrD.ShowraumPlg[1].Y) / 2);
                    Wan_m_v.Z = this.EVVOZOGlobals.Raumtiefe.Y / 2;
                    break;
                case 3:
                    Wan_m_v.X = this.EVVOZOGlobals.SrD.ShowraumPlg[3].X + ((this.EVVOZOGlobals.SrD.ShowraumPlg[2].X - this.EVVOZOGlobals.SrD.ShowraumPlg[3].X) / 2);
                    Wan_m_v.Y = this.EVVOZOGlobals.SrD.ShowraumPlg[3].Y + ((this.EVVOZOGlobals.SrD.ShowraumPlg[2].Y - this.EVVOZOGlobals.SrD.ShowraumPlg[3].Y) / 2);
                    Wan_m_v.Z = this.EVVOZOGlobals.Raumtiefe.Y / 2;
                    break;
                default:
                    break;
            }
            return Wan_m_v;
        }
        /// <summary>
        /// Advances SrD.Drehwinkel by one step in the current direction unless paused or no
        /// PPMobile exists. One step is Raumumdrehungen eighths of a full turn divided by
        /// EVVOZO_Aufruf_Anz; Raumumdrehungen 4 and 100 calls give 3.1416 / 100 = 0.0314 rad. The
        /// angle is wrapped by 6.283 to stay between -6.283 and 6.283.
        /// </summary>
        private void Showraum_Drehwinkel()
        {
            if (this.BGlobals.Pause || this.EVVOZOGlobals.Perpetuum_Mobile.PPMobile == null)
                return;
            float AZ = (this.EVVOZOGlobals.Raumumdrehungen * 6.2832f) * 0.125f;
            if (this.EVVOZOGlobals.SrD.Drehrichtung)
            {
                this.EVVOZOGlobals.SrD.Drehwinkel += (AZ / this.EVVOZOGlobals.Perpetuum_Mobile.PPMobile.EVVOZO_Aufruf_Anz);
                while (this.EVVOZOGlobals.SrD.Drehwinkel > 6.283f)
                    this.EVVOZOGlobals.SrD.Drehwinkel -= 6.283f;
            }
            else
            {
                this.EVVOZOGlobals.SrD.Drehwinkel -= (AZ / this.EVVOZOGlobals.Perpetuum_Mobile.PPMobile.EVVOZO_Aufruf_Anz);
                while (this.EVVOZOGlobals.SrD.Drehwinkel < -6.283f)
                    this.EVVOZOGlobals.SrD.Drehwinkel += 6.283f;
            }
        }
        /// <summary>
        /// Shifts the four corners in place; the array needs at least four elements.
        /// </summary>
        private void Polygon_Offset(ref System.Drawing.PointF[] Polygon, System.Drawing.Point Versatz)
        {
            Polygon[0].X += Versatz.X;
            Polygon[0].Y += Versatz.Y;
            Polygon[1].X += Versatz.X;
            Polygon[1].Y += Versatz.Y;
            Polygon[2].X += Versatz.X;
            Polygon[2].Y += Versatz.Y;
            Polygon[3].X += Versatz.X;
            Polygon[3].Y += Versatz.Y;
        }
        /// <summary>
        /// Returns the smallest X and Y of the first four corners, each cut to an integer toward
        /// zero; corners at X 10.9 and 12.5 give 10.
        /// </summary>
        public System.Drawing.Point Polygon_MinWert(System.Drawing.PointF[] Polygon)
        {
            System.Drawing.Point MinPoint = new System.Drawing.Point(int.MaxValue, int.MaxValue);
            for (int i = 0; i <= 3; i++)
            {
                if (Polygon[i].X < MinPoint.X)
                {
                    MinPoint.X = (int)Polygon[i].X;
                }
            }
            for (int i = 0; i <= 3; i++)
            {
                if (Polygon[i].Y < MinPoint.Y)
                {
                    MinPoint.Y = (int)Polygon[i].Y;
                }
            }
            return MinPoint;
        }
        /// <summary>
        /// Returns the largest X and Y of the first four corners, cut to integers the same way;
        /// corners at X 10.9 and 12.5 give 12.
        /// </summary>
        public System.Drawing.Point Polygon_MaxWert(System.Drawing.PointF[] Polygon)
        {
            System.Drawing.Point MaxPoint = new System.Drawing.Point(int.MinValue, int.MinValue);
            for (int i = 0; i <= 3; i++)
            {
                if (Polygon[i].X > MaxPoint.X)
                {
                    MaxPoint.X = (int)Polygon[i].X;
                }
            }
            for (int i = 0; i <= 3; i++)
            {
                if (Polygon[i].Y > MaxPoint.Y)
                {
                    MaxPoint.Y = (int)Polygon[i].Y;
                }
            }
            return MaxPoint;
        }
        /// <summary>
        /// Paints walls and floor into HintergrundGrafik by Raumgrafik: 4 shaded walls with line
        /// families, 3 a screen capture as texture, 2 linear gradients, 1 shaded walls with
        /// hatching, 0 path gradients; any other value paints nothing before the outline. Then both
        /// polygons and the four edges joining their corners are drawn with a 1-pixel black pen
        /// over the fill.
        /// </summary>
        private void Hintergrund(System.Drawing.Rectangle ShowraumRect, System.Drawing.PointF[] ShowraumPlg, System.Drawing.PointF[] ShowraumBodenPlg, float Raumfaktor, int Raumgrafik, bool Farbwechsel, System.Drawing.Point Raumtiefe, ref int HatchStyle)
        {
            if (Raumgrafik == 4)
            {
                this.Raumfarben(ShowraumPlg, ShowraumBodenPlg, Raumfaktor, Farbwechsel);
                this.Linienmuster(ShowraumPlg, ShowraumBodenPlg, Raumfaktor);
            }
            else
            if (Raumgrafik == 3)
            {
                // A new capture is taken only while bit 0 of Gr_Init is set; masking with 65534
                // clears that bit, so later redraws reuse the capture until Groessen sets Gr_Init
                // to 65535 again.
                if ((this.EVVOZOGlobals.Gr_Init & 1) != 0)
                {
                    this.EVVOZOGlobals.Gr_Init &= 65534;
                    if (this.DesktopBitmap != null)
                    {
                        this.DesktopBitmap.Dispose();
                        this.DesktopBitmap = null;
                    }
                    if (this.DesktopGrafik != null)
                    {
                        this.DesktopGrafik.Dispose();
                        this.DesktopGrafik = null;
                    }
                    if (this.EVVOZOGlobals.Raumrotation)
                    {
                        this.DesktopBitmap = new Bitmap(this.EVVOZOGlobals.Spielfeld_d + 1, this.EVVOZOGlobals.Spielfeld_d + 1);
                    }
                    else
                    {
                        this.DesktopBitmap = new Bitmap(ShowraumRect.Width + 1, ShowraumRect.Height + 1);
                    }
                    // The window, or its MDI parent, is hidden for 200 ms so the capture shows
                    // what lies behind it; the finally block makes it visible again even if the
                    // capture fails.
                    this.DesktopGrafik = Graphics.FromImage(this.DesktopBitmap);
                    (this.BPrj.MdiParent ?? this.BPrj).Visible = false;
                    try
                    {
                        Thread.Sleep(200);
                        System.Drawing.Point DesktopPos;
                        System.Drawing.Point DesktopPosZw;
                        if (this.EVVOZOGlobals.Raumrotation)
                        {
                            // With rotation the captured square has the diagonal as side and is
                            // centered on the room, matching the rotated cache; otherwise the
                            // capture covers exactly the room.
                            DesktopPos = new System.Drawing.Point(ShowraumRect.X + (ShowraumRect.Width / 2) - (this.EVVOZOGlobals.Spielfeld_d / 2), ShowraumRect.Y + (ShowraumRect.Height / 2) - (this.EVVOZOGlobals.Spielfeld_d / 2));
                            DesktopPosZw = this.BPrj.PointToScreen(DesktopPos);
                            System.Drawing.Size Groesse = new System.Drawing.Size(this.EVVOZOGlobals.Spielfeld_d, this.EVVOZOGlobals.Spielfeld_d);
                            this.DesktopGrafik.CopyFromScreen(DesktopPosZw, System.Drawing.Point.Empty, Groesse);
                        }
                        else
                        {
                            DesktopPos = new System.Drawing.Point(ShowraumRect.Left, ShowraumRect.Top);
                            DesktopPosZw = this.BPrj.PointToScreen(DesktopPos);
                            this.DesktopGrafik.CopyFromScreen(DesktopPosZw, System.Drawing.Point.Empty, ShowraumRect.Size);
                        }
                    }
                    finally
                    {
                        (this.BPrj.MdiParent ?? this.BPrj).Visible = true;
                    }
                }
                this.Bildgrafik(ShowraumPlg, ShowraumBodenPlg, this.DesktopBitmap);
            }
            else
            if (Raumgrafik == 2)
            {
                this.LinearGradient_Farbmuster(ShowraumPlg, ShowraumBodenPlg, Raumfaktor, Farbwechsel);
            }
            else
            if (Raumgrafik == 1)
            {
                this.Raumfarben(ShowraumPlg, ShowraumBodenPlg, Raumfaktor, Farbwechsel);
                this.Hatchmuster(ShowraumPlg, ShowraumBodenPlg, Raumfaktor, Farbwechsel, ref HatchStyle);
            }
            else
            if (Raumgrafik == 0)
            {
                this.PathGradientmuster(ShowraumPlg, ShowraumBodenPlg, Raumfaktor, Farbwechsel);
            }
            using (System.Drawing.Pen BPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1.0f))
            {
                this.HintergrundGrafik.DrawPolygon(BPen, ShowraumPlg);
                this.HintergrundGrafik.DrawPolygon(BPen, ShowraumBodenPlg);
                this.HintergrundGrafik.DrawLine(BPen, ShowraumPlg[0].X, ShowraumPlg[0].Y, ShowraumBodenPlg[0].X, ShowraumBodenPlg[0].Y);
                this.HintergrundGrafik.DrawLine(BPen, ShowraumPlg[1].X, ShowraumPlg[1].Y, ShowraumBodenPlg[1].X, ShowraumBodenPlg[1].Y);
                this.HintergrundGrafik.DrawLine(BPen, ShowraumPlg[2].X, ShowraumPlg[2].Y, ShowraumBodenPlg[2].X, ShowraumBodenPlg[2].Y);
                this.HintergrundGrafik.DrawLine(BPen, ShowraumPlg[3].X, ShowraumPlg[3].Y, ShowraumBodenPlg[3].X, ShowraumBodenPlg[3].Y);
            }
        }
        /// <summary>
        /// Shades the four walls with linear gradients from the middle of each outer edge to the
        /// middle of the matching floor edge, lighter at the outer edge and darker toward the
        /// floor, then fills the floor with Hintergrundfarbe dimmed by Raumfaktor. With Farbwechsel
        /// the left, top, bottom and floor colors become random ones; the right wall takes the left
        /// wall's color in both cases.
        /// </summary>
        private void Raumfarben(System.Drawing.PointF[] ShowraumPlg, System.Drawing.PointF[] RaumbodenPlg, float Raumfaktor, bool Farbwechsel)
        {
            // Walls are built left, top, right, bottom, and Plg is reused: neighboring walls share
            // a corner pair, so only two corners change between them.
            System.Drawing.PointF[] Plg = new System.Drawing.PointF[4];
            Plg[0] = ShowraumPlg[3];
            Plg[1] = RaumbodenPlg[3];
            Plg[2] = RaumbodenPlg[0];
            Plg[3] = ShowraumPlg[0];
            System.Drawing.PointF StartPosition = new System.Drawing.PointF(ShowraumPlg[3].X + ((ShowraumPlg[0].X - ShowraumPlg[3].X) / 2), ShowraumPlg[3].Y + ((ShowraumPlg[0].Y - ShowraumPlg[3].Y) / 2));
            System.Drawing.PointF EndPosition = new System.Drawing.PointF(RaumbodenPlg[3].X + ((RaumbodenPlg[0].X - RaumbodenPlg[3].X) / 2), RaumbodenPlg[3].Y + ((RaumbodenPlg[0].Y - RaumbodenPlg[3].Y) / 2));
            System.Drawing.Color LightColor;
            System.Drawing.Color ShadowColor;
            if (Farbwechsel)
            {
                // Random channels 0 to 255 from the shared BGlobals.rand; the color is also stored
                // in Farbe_Links for the right wall and for later redraws without color change.
                this.Farbe_Links = ShadowColor = LightColor = System.Drawing.Color.FromArgb(this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256));
            }
            else
            {
                ShadowColor = LightColor = this.Farbe_Links;
            }
            // Shadow is dimmed with the room's Raumfaktor and light with a fixed 0.5, so with a
            // positive Umgebungslichtwert the outer edge stays brighter than the floor side
            // whenever Raumfaktor exceeds 0.5.
            this.Diffuse_Reflexion(ref ShadowColor, Raumfaktor);
            this.Diffuse_Reflexion(ref LightColor, 0.5f);
            // A gradient needs two distinct points, so a wall whose edge midpoints coincide is
            // left unfilled. TileFlipXY mirrors the gradient beyond its end points.
            if (StartPosition != EndPosition)
            {
                using (LinearGradientBrush LGradBrush = new LinearGradientBrush(StartPosition, EndPosition, LightColor, ShadowColor))
                {
                    LGradBrush.WrapMode = WrapMode.TileFlipXY;
                    this.HintergrundGrafik.FillPolygon(LGradBrush, Plg);
                }
            }
            Plg[0] = ShowraumPlg[1];
            Plg[1] = RaumbodenPlg[1];
            StartPosition = new System.Drawing.PointF(ShowraumPlg[0].X + ((ShowraumPlg[1].X - ShowraumPlg[0].X) / 2), ShowraumPlg[0].Y + ((ShowraumPlg[1].Y - ShowraumPlg[0].Y) / 2));
            EndPosition = new System.Drawing.PointF(RaumbodenPlg[0].X + ((RaumbodenPlg[1].X - RaumbodenPlg[0].X) / 2), RaumbodenPlg[0].Y + ((RaumbodenPlg[1].Y - RaumbodenPlg[0].Y) / 2));
            if (Farbwechsel)
            {
                this.Farbe_Oben = ShadowColor = LightColor = System.Drawing.Color.FromArgb(this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256));
            }
            else
            {
                ShadowColor = LightColor = this.Farbe_Oben;
            }
            this.Diffuse_Reflexion(ref ShadowColor, Raumfaktor);
            this.Diffuse_Reflexion(ref LightColor, 0.5f);
            if (StartPosition != EndPosition)
            {
                using (LinearGradientBrush LGradBrush = new LinearGradientBrush(StartPosition, EndPosition, LightColor, ShadowColor))
                {
                    LGradBrush.WrapMode = WrapMode.TileFlipXY;
                    this.HintergrundGrafik.FillPolygon(LGradBrush, Plg);
                }
            }
            Plg[2] = RaumbodenPlg[2];
            Plg[3] = ShowraumPlg[2];
            StartPosition = new System.Drawing.PointF(ShowraumPlg[1].X + ((ShowraumPlg[2].X - ShowraumPlg[1].X) / 2), ShowraumPlg[1].Y + ((ShowraumPlg[2].Y - ShowraumPlg[1].Y) / 2));
            EndPosition = new System.Drawing.PointF(RaumbodenPlg[1].X + ((RaumbodenPlg[2].X - RaumbodenPlg[1].X) / 2), RaumbodenPlg[1].Y + ((RaumbodenPlg[2].Y - RaumbodenPlg[1].Y) / 2));
            if (Farbwechsel)
            {
                ShadowColor = LightColor = this.Farbe_Links;
            }
            else
            {
                ShadowColor = LightColor = this.Farbe_Links;
            }
            this.Diffuse_Reflexion(ref ShadowColor, Raumfaktor);
            this.Diffuse_Reflexion(ref LightColor, 0.5f);
            if (StartPosition != EndPosition)
            {
                using (LinearGradientBrush LGradBrush = new LinearGradientBrush(StartPosition, EndPosition, LightColor, ShadowColor))
                {
                    LGradBrush.WrapMode = WrapMode.TileFlipXY;
                    this.HintergrundGrafik.FillPolygon(LGradBrush, Plg);
                }
            }
            Plg[0] = ShowraumPlg[3];
            Plg[1] = RaumbodenPlg[3];
            StartPosition = new System.Drawing.PointF(ShowraumPlg[3].X + ((ShowraumPlg[2].X - ShowraumPlg[3].X) / 2), ShowraumPlg[3].Y + ((ShowraumPlg[2].Y - ShowraumPlg[3].Y) / 2));
            EndPosition = new System.Drawing.PointF(RaumbodenPlg[3].X + ((RaumbodenPlg[2].X - RaumbodenPlg[3].X) / 2), RaumbodenPlg[3].Y + ((RaumbodenPlg[2].Y - RaumbodenPlg[3].Y) / 2));
            if (Farbwechsel)
            {
                this.Farbe_Unten = ShadowColor = LightColor = System.Drawing.Color.FromArgb(this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256));
            }
            else
            {
                ShadowColor = LightColor = this.Farbe_Unten;
            }
            this.Diffuse_Reflexion(ref ShadowColor, Raumfaktor);
            this.Diffuse_Reflexion(ref LightColor, 0.5f);
            if (StartPosition != EndPosition)
            {
                using (LinearGradientBrush LGradBrush = new LinearGradientBrush(StartPosition, EndPosition, LightColor, ShadowColor))
                {
                    LGradBrush.WrapMode = WrapMode.TileFlipXY;
                    this.HintergrundGrafik.FillPolygon(LGradBrush, Plg);
                }
            }
            // The floor color changes only with Farbwechsel; otherwise the stored Hintergrundfarbe
            // is reused.
            if (Farbwechsel)
            {
                this.EVVOZOGlobals.Hintergrundfarbe = System.Drawing.Color.FromArgb(this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256));
            }

            ShadowColor = this.EVVOZOGlobals.Hintergrundfarbe;
            this.Diffuse_Reflexion(ref ShadowColor, Raumfaktor);
            using (SolidBrush ShowraumBrush = new SolidBrush(ShadowColor))
            {
                this.HintergrundGrafik.FillPolygon(ShowraumBrush, RaumbodenPlg);
            }
        }
        /// <summary>
        /// Hatches walls and floor with a white pattern dimmed by Raumfaktor over a transparent
        /// background, so the colors Raumfarben painted first show through. Left, top and right
        /// walls use the current style, bottom wall and floor the next one; with Musterwechsel the
        /// style number is advanced by one, wrapping to 6 after 52.
        /// </summary>
        private void Hatchmuster(System.Drawing.PointF[] ShowraumPlg, System.Drawing.PointF[] RaumbodenPlg, float Raumfaktor, bool Musterwechsel, ref int HatchStyle)
        {
            System.Drawing.PointF[] Plg = new System.Drawing.PointF[4];
            // Out-of-range numbers, including 52, are reset to 6 on entry so that HatchStyle + 1
            // stays a defined hatch style.
            if (HatchStyle < 6 || HatchStyle >= 52)
            {
                HatchStyle = 6;
            }

            Plg[0] = ShowraumPlg[3];
            Plg[1] = RaumbodenPlg[3];
            Plg[2] = RaumbodenPlg[0];
            Plg[3] = ShowraumPlg[0];
            HatchBrush Brush;
            System.Drawing.Color Farbe = System.Drawing.Color.White;
            this.Diffuse_Reflexion(ref Farbe, Raumfaktor);
            // Each HatchBrush is disposed after use; the second one serves the bottom wall and the
            // floor.
            Brush = new HatchBrush((HatchStyle)HatchStyle, Farbe, System.Drawing.Color.Empty);
            this.HintergrundGrafik.FillPolygon(Brush, Plg);

            Plg[0] = ShowraumPlg[1];
            Plg[1] = RaumbodenPlg[1];
            this.HintergrundGrafik.FillPolygon(Brush, Plg);
            Plg[2] = RaumbodenPlg[2];
            Plg[3] = ShowraumPlg[2];
            this.HintergrundGrafik.FillPolygon(Brush, Plg);
            Brush.Dispose();
            Brush = new HatchBrush((HatchStyle)HatchStyle + 1, Farbe, System.Drawing.Color.Empty);
            Plg[0] = ShowraumPlg[3];
            Plg[1] = RaumbodenPlg[3];
            this.HintergrundGrafik.FillPolygon(Brush, Plg);
            this.HintergrundGrafik.FillPolygon(Brush, RaumbodenPlg);
            Brush.Dispose();
            if (Musterwechsel)
            {
                if (++HatchStyle > 52)
                {
                    HatchStyle = 6;
                }
            }
        }
        /// <summary>
        /// Darkens a color: the factor is scaled by 100 / Umgebungslichtwert and each channel
        /// divided by 1 + 0.1 f + 0.03 f², at least 1, so no channel grows. Example with
        /// Umgebungslichtwert 100: factor 3 gives 1.57 and a channel of 200 becomes 127; factor 0.5
        /// gives 1.0575 and 189. Umgebungslichtwert 0 makes f 1000000 and the color practically
        /// black. The result is opaque, since FromArgb with three values sets alpha 255.
        /// </summary>
        public void Diffuse_Reflexion(ref System.Drawing.Color Farbwert, float Raumfaktor)
        {
            int rRot = Farbwert.R;
            int rGruen = Farbwert.G;
            int rBlau = Farbwert.B;
            if (this.EVVOZOGlobals.Umgebungslichtwert != 0)
            {
                Raumfaktor *= 100 / (float)this.EVVOZOGlobals.Umgebungslichtwert;
            }
            else
            {
                Raumfaktor = 1000000;
            }

            float ReflexionsKonst = 1; //Konstante Anteil der diffusen Reflektion
            float ReflexionsKoeff_1 = 0.1f; //Linearer Anteil der diffusen Reflektion
            float ReflexionsKoeff_2 = 0.03f; //Quadr. Anteil der diffusen Reflektion
            float ReflexionsIntegral;
            ReflexionsIntegral = ReflexionsKonst + (ReflexionsKoeff_1 * Raumfaktor) + (ReflexionsKoeff_2 * Raumfaktor * Raumfaktor);
            if (ReflexionsIntegral < 1)
            {
                ReflexionsIntegral = 1;
            }

            rRot = (int)(rRot / ReflexionsIntegral);
            rGruen = (int)(rGruen / ReflexionsIntegral);
            rBlau = (int)(rBlau / ReflexionsIntegral);
            Farbwert = System.Drawing.Color.FromArgb(rRot, rGruen, rBlau);
        }
        /// <summary>
        /// Fills the walls with two-color linear gradients from SurroundColor pairs (left 0 to 1,
        /// top 1 to 2, right 0 to 1, bottom 2 to 3), the first color dimmed with 0.5 and the second
        /// with Raumfaktor, and the floor with a four-color blend. With Farbwechsel all four colors
        /// are replaced by random ones first.
        /// </summary>
        private void LinearGradient_Farbmuster(System.Drawing.PointF[] ShowraumPlg, System.Drawing.PointF[] RaumbodenPlg, float Raumfaktor, bool Farbwechsel)
        {
            System.Drawing.PointF[] Plg = new System.Drawing.PointF[4];
            if (Farbwechsel)
            {
                this.SurroundColor[0] = System.Drawing.Color.FromArgb(this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256));
                this.SurroundColor[1] = System.Drawing.Color.FromArgb(this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256));
                this.SurroundColor[2] = System.Drawing.Color.FromArgb(this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256));
                this.SurroundColor[3] = System.Drawing.Color.FromArgb(this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256));
            }
            Plg[0] = ShowraumPlg[3];
            Plg[1] = RaumbodenPlg[3];
            Plg[2] = RaumbodenPlg[0];
            Plg[3] = ShowraumPlg[0];
            System.Drawing.PointF StartPosition = new System.Drawing.PointF(ShowraumPlg[3].X + ((ShowraumPlg[0].X - ShowraumPlg[3].X) / 2), ShowraumPlg[3].Y + ((ShowraumPlg[0].Y - ShowraumPlg[3].Y) / 2));
            System.Drawing.PointF EndPosition = new System.Drawing.PointF(RaumbodenPlg[3].X + ((RaumbodenPlg[0].X - RaumbodenPlg[3].X) / 2), RaumbodenPlg[3].Y + ((RaumbodenPlg[0].Y - RaumbodenPlg[3].Y) / 2));
            System.Drawing.Color LightColor = this.SurroundColor[0];
            System.Drawing.Color ShadowColor = this.SurroundColor[1];
            this.Diffuse_Reflexion(ref LightColor, 0.5f);
            this.Diffuse_Reflexion(ref ShadowColor, Raumfaktor);
            if (StartPosition != EndPosition)
            {
                using (LinearGradientBrush LGradBrush = new LinearGradientBrush(StartPosition, EndPosition, LightColor, ShadowColor))
                {
                    LGradBrush.WrapMode = WrapMode.TileFlipXY;
                    this.HintergrundGrafik.FillPolygon(LGradBrush, Plg);
                }
            }
            Plg[0] = ShowraumPlg[1];
            Plg[1] = RaumbodenPlg[1];
            StartPosition = new System.Drawing.PointF(ShowraumPlg[0].X + ((ShowraumPlg[1].X - ShowraumPlg[0].X) / 2), ShowraumPlg[0].Y + ((ShowraumPlg[1].Y - ShowraumPlg[0].Y) / 2));
            EndPosition = new System.Drawing.PointF(RaumbodenPlg[0].X + ((RaumbodenPlg[1].X - RaumbodenPlg[0].X) / 2), RaumbodenPlg[0].Y + ((RaumbodenPlg[1].Y - RaumbodenPlg[0].Y) / 2));
            LightColor = this.SurroundColor[1];
            ShadowColor = this.SurroundColor[2];
            this.Diffuse_Reflexion(ref LightColor, 0.5f);
            this.Diffuse_Reflexion(ref ShadowColor, Raumfaktor);
            if (StartPosition != EndPosition)
            {
                using (LinearGradientBrush LGradBrush = new LinearGradientBrush(StartPosition, EndPosition, LightColor, ShadowColor))
                {
                    LGradBrush.WrapMode = WrapMode.TileFlipXY;
                    this.HintergrundGrafik.FillPolygon(LGradBrush, Plg);
                }
            }
            Plg[2] = RaumbodenPlg[2];
            Plg[3] = ShowraumPlg[2];
            StartPosition = new System.Drawing.PointF(ShowraumPlg[1].X + ((ShowraumPlg[2].X - ShowraumPlg[1].X) / 2), ShowraumPlg[1].Y + ((ShowraumPlg[2].Y - ShowraumPlg[1].Y) / 2));
            EndPosition = new System.Drawing.PointF(RaumbodenPlg[1].X + ((RaumbodenPlg[2].X - RaumbodenPlg[1].X) / 2), RaumbodenPlg[1].Y + ((RaumbodenPlg[2].Y - RaumbodenPlg[1].Y) / 2));
            LightColor = this.SurroundColor[0];
            ShadowColor = this.SurroundColor[1];
            this.Diffuse_Reflexion(ref LightColor, 0.5f);
            this.Diffuse_Reflexion(ref ShadowColor, Raumfaktor);
            if (StartPosition != EndPosition)
            {
                using (LinearGradientBrush LGradBrush = new LinearGradientBrush(StartPosition, EndPosition, LightColor, ShadowColor))
                {
                    LGradBrush.WrapMode = WrapMode.TileFlipXY;
                    this.HintergrundGrafik.FillPolygon(LGradBrush, Plg);
                }
            }
            Plg[0] = ShowraumPlg[3];
            Plg[1] = RaumbodenPlg[3];
            StartPosition = new System.Drawing.PointF(ShowraumPlg[3].X + ((ShowraumPlg[2].X - ShowraumPlg[3].X) / 2), ShowraumPlg[3].Y + ((ShowraumPlg[2].Y - ShowraumPlg[3].Y) / 2));
            EndPosition = new System.Drawing.PointF(RaumbodenPlg[3].X + ((RaumbodenPlg[2].X - RaumbodenPlg[3].X) / 2), RaumbodenPlg[3].Y + ((RaumbodenPlg[2].Y - RaumbodenPlg[3].Y) / 2));
            LightColor = this.SurroundColor[2];
            ShadowColor = this.SurroundColor[3];
            this.Diffuse_Reflexion(ref LightColor, 0.5f);
            this.Diffuse_Reflexion(ref ShadowColor, Raumfaktor);
            if (StartPosition != EndPosition)
            {
                using (LinearGradientBrush LGradBrush = new LinearGradientBrush(StartPosition, EndPosition, LightColor, ShadowColor))
                {
                    LGradBrush.WrapMode = WrapMode.TileFlipXY;
                    this.HintergrundGrafik.FillPolygon(LGradBrush, Plg);
                }
            }
            // The floor gradient runs from floor corner 0 to corner 3; InterpolationColors
            // replaces the two constructor colors with all four dimmed colors at positions 0, 0.3,
            // 0.7 and 1. The array is cloned so dimming leaves SurroundColor unchanged.
            StartPosition = new System.Drawing.PointF(RaumbodenPlg[0].X, RaumbodenPlg[0].Y);
            EndPosition = new System.Drawing.PointF(RaumbodenPlg[3].X, RaumbodenPlg[3].Y);
            float[] Position = new float[4] { 0f, 0.3f, 0.7f, 1f };
            System.Drawing.Color[] CB_Array = (System.Drawing.Color[])this.SurroundColor.Clone();
            this.Diffuse_Reflexion(ref CB_Array[0], Raumfaktor);
            this.Diffuse_Reflexion(ref CB_Array[1], Raumfaktor);
            this.Diffuse_Reflexion(ref CB_Array[2], Raumfaktor);
            this.Diffuse_Reflexion(ref CB_Array[3], Raumfaktor);
            using (LinearGradientBrush LGradBrush = new LinearGradientBrush(StartPosition, EndPosition, CB_Array[3], CB_Array[2]))
            {
                ColorBlend CBl = new ColorBlend
                {
                    Colors = CB_Array,
                    Positions = Position
                };
                LGradBrush.InterpolationColors = CBl;
                LGradBrush.WrapMode = WrapMode.TileFlipXY;
                this.HintergrundGrafik.FillPolygon(LGradBrush, RaumbodenPlg);
            }
        }
        /// <summary>
        /// Fills the bottom, top, left and right walls and the floor with path gradients built on
        /// Plg_Points. Each fill has its own try block, so a brush that fails leaves only that area
        /// unpainted; errors are not logged. With Farbwechsel SurroundColor and Zentralfarbe are
        /// replaced by random colors first.
        /// </summary>
        private void PathGradientmuster(System.Drawing.PointF[] ShowraumPlg, System.Drawing.PointF[] RaumbodenPlg, float Raumfaktor, bool Farbwechsel)
        {
            try
            {
                if (Farbwechsel)
                {
                    this.SurroundColor[0] = System.Drawing.Color.FromArgb(this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256));
                    this.SurroundColor[1] = System.Drawing.Color.FromArgb(this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256));
                    this.SurroundColor[2] = System.Drawing.Color.FromArgb(this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256));
                    this.SurroundColor[3] = System.Drawing.Color.FromArgb(this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256));
                    this.Zentralfarbe = System.Drawing.Color.FromArgb(this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256), this.BGlobals.rand.Next(256));
                }
                this.Plg_Points[0] = ShowraumPlg[3];
                this.Plg_Points[1] = RaumbodenPlg[3];
                this.Plg_Points[2] = RaumbodenPlg[2];
                this.Plg_Points[3] = ShowraumPlg[2];
                try
                {
                    // Bottom wall: Clamp wrap and a four-color blend from the edge to the center;
                    // index 0 stays undimmed, 1 to 3 are dimmed with Raumfaktor.
                    using (PathGradientBrush PthBrush = new PathGradientBrush(this.Plg_Points, WrapMode.Clamp))
                    {
                        System.Drawing.Color[] ColorBlendArray = (System.Drawing.Color[])this.SurroundColor.Clone();
                        this.Diffuse_Reflexion(ref ColorBlendArray[1], Raumfaktor);
                        this.Diffuse_Reflexion(ref ColorBlendArray[2], Raumfaktor);
                        this.Diffuse_Reflexion(ref ColorBlendArray[3], Raumfaktor);
                        ColorBlend ColBlend = new ColorBlend();
                        ColBlend.Colors = ColorBlendArray;
                        float[] floatArray = new float[4] { 0f, 0.3f, 0.7f, 1f };
                        ColBlend.Positions = (float[])floatArray;
                        PthBrush.InterpolationColors = ColBlend;
                        this.HintergrundGrafik.FillPolygon(PthBrush, this.Plg_Points);
                    }
                }
                catch (System.Exception funkAusnahme4)
                {
                    var FehlerMeldung = funkAusnahme4.Message;
                }
                this.Plg_Points[0] = ShowraumPlg[1];
                this.Plg_Points[1] = RaumbodenPlg[1];
                this.Plg_Points[2] = RaumbodenPlg[0];
                this.Plg_Points[3] = ShowraumPlg[0];
                try
                {
                    // Top wall: the center color is SurroundColor[0] dimmed, one undimmed surround
                    // color goes to each corner, and the falloff is triangular with focus 0.4 and
                    // scale 0.6.
                    using (PathGradientBrush PthBrush = new PathGradientBrush(this.Plg_Points, WrapMode.TileFlipXY))
                    {
                        System.Drawing.Color CenterColor = this.SurroundColor[0];
                        this.Diffuse_Reflexion(ref CenterColor, Raumfaktor);
                        PthBrush.CenterColor = CenterColor;
                        System.Drawing.Color[] Surround = (System.Drawing.Color[])this.SurroundColor.Clone();
                        PthBrush.SurroundColors = Surround;
                        PthBrush.SetBlendTriangularShape(0.4f, 0.6f);
                        this.HintergrundGrafik.FillPolygon(PthBrush, this.Plg_Points);
                    }
                }
                catch (System.Exception funkAusnahme3)
                {
                    var FehlerMeldung = funkAusnahme3.Message;
                }
                this.Plg_Points[0] = ShowraumPlg[0];
                this.Plg_Points[1] = RaumbodenPlg[0];
                this.Plg_Points[2] = RaumbodenPlg[3];
                this.Plg_Points[3] = ShowraumPlg[3];
                try
                {
                    // Left wall, then right wall below: dimmed Zentralfarbe in the center and the
                    // four undimmed surround colors at the corners.
                    using (PathGradientBrush PthBrush = new PathGradientBrush(this.Plg_Points))
                    {
                        System.Drawing.Color CenterColor = this.Zentralfarbe;
                        this.Diffuse_Reflexion(ref CenterColor, Raumfaktor);
                        PthBrush.CenterColor = CenterColor;
                        System.Drawing.Color[] Surround = (System.Drawing.Color[])this.SurroundColor.Clone();
                        PthBrush.SurroundColors = Surround;
                        this.HintergrundGrafik.FillPolygon(PthBrush, this.Plg_Points);
                    }
                }
                catch (System.Exception funkAusnahme2)
                {
                    var FehlerMeldung = funkAusnahme2.Message;
                }
                this.Plg_Points[0] = ShowraumPlg[1];
                this.Plg_Points[1] = RaumbodenPlg[1];
                this.Plg_Points[2] = RaumbodenPlg[2];
                this.Plg_Points[3] = ShowraumPlg[2];
                try
                {
                    using (PathGradientBrush PthBrush = new PathGradientBrush(this.Plg_Points))
                    {
                        System.Drawing.Color CenterColor = this.Zentralfarbe;
                        this.Diffuse_Reflexion(ref CenterColor, Raumfaktor);
                        PthBrush.CenterColor = CenterColor;
                        System.Drawing.Color[] Surround = (System.Drawing.Color[])this.SurroundColor.Clone();
                        PthBrush.SurroundColors = Surround;
                        this.HintergrundGrafik.FillPolygon(PthBrush, this.Plg_Points);
                    }
                }
                catch (System.Exception funkAusnahme1)
                {
                    var FehlerMeldung = funkAusnahme1.Message;
                }
                this.Plg_Points[0] = RaumbodenPlg[0];
                this.Plg_Points[1] = RaumbodenPlg[1];
                this.Plg_Points[2] = RaumbodenPlg[2];
                this.Plg_Points[3] = RaumbodenPlg[3];
                try
                {
                    using (PathGradientBrush PthBrush = new PathGradientBrush(this.Plg_Points))
                    {
                        System.Drawing.Color CenterColor = this.Zentralfarbe;
                        this.Diffuse_Reflexion(ref CenterColor, Raumfaktor);
                        PthBrush.CenterColor = CenterColor;
                        // Floor: the center point is moved to the middle of the floor's top edge
                        // between corners 0 and 1.
                        PthBrush.CenterPoint = new System.Drawing.PointF(RaumbodenPlg[0].X + ((RaumbodenPlg[1].X - RaumbodenPlg[0].X) / 2), RaumbodenPlg[0].Y + ((RaumbodenPlg[1].Y - RaumbodenPlg[0].Y) / 2));
                        System.Drawing.Color[] Surround = (System.Drawing.Color[])this.SurroundColor.Clone();
                        PthBrush.SurroundColors = Surround;
                        this.HintergrundGrafik.FillPolygon(PthBrush, this.Plg_Points);
                    }
                }
                catch (System.Exception funkAusnahme)
                {
                    var FehlerMeldung = funkAusnahme.Message;
                }
            }
            catch (System.Exception funkAusnahme)
            {
                var FehlerMeldung = funkAusnahme.Message;
            }
        }
        /// <summary>
        /// Tiles the captured screen image over the outer polygon; nothing is drawn when no capture
        /// exists. The texture starts at the cache bitmap's origin, which matches the screen point
        /// where the capture began, so the image lines up with what was behind the room.
        /// </summary>
        private void Bildgrafik(System.Drawing.PointF[] ShowraumPlg, System.Drawing.PointF[] RaumbodenPlg, System.Drawing.Bitmap Bild)
        {
            if (Bild == null)
                return;
            using (TextureBrush BTxtBrush = new TextureBrush(Bild))
            {
                this.HintergrundGrafik.FillPolygon(BTxtBrush, ShowraumPlg);
            }
        }
        /// <summary>
        /// Draws four families of lines, one per wall, from the outer edge to the floor edge: left
        /// and right walls with a spacing of 4 pixels along the outer edge, top with 3, bottom with
        /// 5.
        /// </summary>
        private void Linienmuster(System.Drawing.PointF[] ShowraumPlg, System.Drawing.PointF[] RaumbodenPlg, float Raumfaktor)
        {
            System.Drawing.PointF Start_Diff = System.Drawing.PointF.Empty;
            System.Drawing.PointF LStart_Anf = System.Drawing.PointF.Empty;
            System.Drawing.PointF LStart_End = System.Drawing.PointF.Empty;
            System.Drawing.PointF LZiel_Anf = System.Drawing.PointF.Empty;
            Start_Diff.X = Start_Diff.Y = 4;
            LStart_Anf.X = ShowraumPlg[0].X;
            LStart_Anf.Y = ShowraumPlg[0].Y;
            LStart_End.X = ShowraumPlg[3].X;
            LStart_End.Y = ShowraumPlg[3].Y;
            LZiel_Anf.X = RaumbodenPlg[0].X;
            LZiel_Anf.Y = RaumbodenPlg[0].Y;
            this.Linienschar(LStart_Anf, LStart_End, LZiel_Anf, Raumfaktor, Start_Diff);
            Start_Diff.X = Start_Diff.Y = 4;
            LStart_Anf.X = ShowraumPlg[1].X;
            LStart_Anf.Y = ShowraumPlg[1].Y;
            LStart_End.X = ShowraumPlg[2].X;
            LStart_End.Y = ShowraumPlg[2].Y;
            LZiel_Anf.X = RaumbodenPlg[1].X;
            LZiel_Anf.Y = RaumbodenPlg[1].Y;
            this.Linienschar(LStart_Anf, LStart_End, LZiel_Anf, Raumfaktor, Start_Diff);
            Start_Diff.X = Start_Diff.Y = 3;
            LStart_Anf.X = ShowraumPlg[0].X;
            LStart_Anf.Y = ShowraumPlg[0].Y;
            LStart_End.X = ShowraumPlg[1].X;
            LStart_End.Y = ShowraumPlg[1].Y;
            LZiel_Anf.X = RaumbodenPlg[0].X;
            LZiel_Anf.Y = RaumbodenPlg[0].Y;
            this.Linienschar(LStart_Anf, LStart_End, LZiel_Anf, Raumfaktor, Start_Diff);
            Start_Diff.X = Start_Diff.Y = 5;
            LStart_Anf.X = ShowraumPlg[3].X;
            LStart_Anf.Y = ShowraumPlg[3].Y;
            LStart_End.X = ShowraumPlg[2].X;
            LStart_End.Y = ShowraumPlg[2].Y;
            LZiel_Anf.X = RaumbodenPlg[3].X;
            LZiel_Anf.Y = RaumbodenPlg[3].Y;
            this.Linienschar(LStart_Anf, LStart_End, LZiel_Anf, Raumfaktor, Start_Diff);
        }
        /// <summary>
        /// Draws lines from evenly spaced points on the outer edge from LStart_Anf toward
        /// LStart_End to matching points on the floor edge starting at LZiel_Anf. The floor step is
        /// the outer step divided by 0.6 * Raumfaktor + 1, matching the floor's perspective shrink;
        /// step 4 with Raumfaktor 3 gives 1.43.
        /// </summary>
        private void Linienschar(System.Drawing.PointF LStart_Anf, System.Drawing.PointF LStart_End, System.Drawing.PointF LZiel_Anf, float Raumfaktor, System.Drawing.PointF LAbstand_Start)
        {
            System.Drawing.PointF Ziel_Diff = System.Drawing.PointF.Empty;
            System.Drawing.PointF Dist = System.Drawing.PointF.Empty;
            Dist.X = LStart_Anf.X - LStart_End.X;
            Dist.Y = LStart_Anf.Y - LStart_End.Y;
            float Diff_y;
            float LLl;
            bool AnzLinien_x;
            // The edge's longer axis drives the loop: a mostly vertical edge steps along Y with
            // the X step taken from the slope, and a mostly horizontal one the other way round.
            // The divisor is the longer component, which is zero only for a zero-length edge,
            // handled by a zero cross step.
            if (Math.Abs(Dist.X) < Math.Abs(Dist.Y))
            {
                AnzLinien_x = true;
                Ziel_Diff.Y = LAbstand_Start.Y / (Raumfaktor * 0.6f + 1);
                if (Dist.Y != 0)
                {
                    // Example: an edge with Dist (10, -200) and step 4 along Y gives an X step of
                    // 4 * 10 / 200 = 0.2.
                    LAbstand_Start.X = Math.Abs(LAbstand_Start.Y * Dist.X / Dist.Y);
                    Ziel_Diff.X = Math.Abs(Ziel_Diff.Y * Dist.X / Dist.Y);
                }
                else
                {
                    LAbstand_Start.X = Ziel_Diff.X = 0;
                }
                Diff_y = LStart_Anf.Y;
                LLl = LStart_End.Y;
                // Diff_y and LLl hold start and end along the driving axis in rising order; when
                // the edge runs backwards they are swapped and the steps negated, so the points
                // still move from LStart_Anf toward LStart_End.
                if (Diff_y > LLl)
                {
                    float FlZw = Diff_y;
                    Diff_y = LLl;
                    LLl = FlZw;
                    LAbstand_Start.Y = -LAbstand_Start.Y;
                    Ziel_Diff.Y = -Ziel_Diff.Y;
                }
                if (LStart_Anf.X > LStart_End.X)
                {
                    LAbstand_Start.X = -LAbstand_Start.X;
                    Ziel_Diff.X = -Ziel_Diff.X;
                }
            }
            else
            {
                AnzLinien_x = false;
                Ziel_Diff.X = LAbstand_Start.X / (Raumfaktor * 0.6f + 1);
                if (Dist.X != 0)
                {
                    LAbstand_Start.Y = Math.Abs(LAbstand_Start.X * Dist.Y / Dist.X);
                    Ziel_Diff.Y = Math.Abs(Ziel_Diff.X * Dist.Y / Dist.X);
                }
                else
                {
                    LAbstand_Start.Y = Ziel_Diff.Y = 0;
                }
                Diff_y = LStart_Anf.X;
                LLl = LStart_End.X;
                if (Diff_y > LLl)
                {
                    float FlZw = Diff_y;
                    Diff_y = LLl;
                    LLl = FlZw;
                    LAbstand_Start.X = -LAbstand_Start.X;
                    Ziel_Diff.X = -Ziel_Diff.X;
                }
                if (LStart_Anf.Y > LStart_End.Y)
                {
                    LAbstand_Start.Y = -LAbstand_Start.Y;
                    Ziel_Diff.Y = -Ziel_Diff.Y;
                }
            }
            // The first line starts one step in from the corner; the corner edges themselves are
            // drawn by Hintergrund afterwards.
            LStart_Anf.X += LAbstand_Start.X;
            LStart_End.X -= LAbstand_Start.X;
            LZiel_Anf.X += Ziel_Diff.X;
            LStart_Anf.Y += LAbstand_Start.Y;
            LStart_End.Y -= LAbstand_Start.Y;
            LZiel_Anf.Y += Ziel_Diff.Y;
            // One pen serves all lines of the family and is disposed after the loop.
            System.Drawing.Pen LPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1.0f);
            // Diff_y advances along the driving axis by the absolute step until it passes LLl,
            // while both end points move by their own steps.
            while (Diff_y <= LLl)
            {
                this.HintergrundGrafik.DrawLine(LPen, LStart_Anf.X, LStart_Anf.Y, LZiel_Anf.X, LZiel_Anf.Y);
                if (AnzLinien_x)
                {
                    Diff_y += Math.Abs(LAbstand_Start.Y);
                }
                else
                {
                    Diff_y += Math.Abs(LAbstand_Start.X);
                }
                LStart_Anf.Y += LAbstand_Start.Y;
                LZiel_Anf.Y += Ziel_Diff.Y;
                LStart_Anf.X += LAbstand_Start.X;
                LZiel_Anf.X += Ziel_Diff.X;
            }

            LPen.Dispose();
        }
    }
}
