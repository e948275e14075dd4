/*
 * Runs a Windows Forms window whose worker thread keeps drawing random shapes. The window can
 * switch to showing an image, video or audio file chosen by the user. The worker thread loops in
 * MT_Programmschleife and calls Basis. Unless the window is paused or showing media, Basis calls
 * Programm, which draws on the panel's screen Graphics and on a backing bitmap, both held in
 * BGlobals. UI-thread code that replaces those shared objects first calls ThreadSynchroStart,
 * which waits until the worker parks itself, and later calls ThreadSynchroEnde to let it run
 * again. Settings are read from a binary init file in OnLoad and written back in OnClosed, menus
 * and status texts come from language-indexed text tables, and the optional sensor handlers only
 * store their latest readings in public fields.
 */
namespace zenraTra
{
	using System;
	using System.IO;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Threading;
	using System.Reflection;
	using System.Runtime.InteropServices.WindowsRuntime; // WindowsRuntimeMarshal
	using System.Resources;
	using Microsoft.DirectX.AudioVideoPlayback;
	using Windows.Devices.Sensors;

	/// <summary>
	/// Zusammenfassung für BASISPROJEKT.
	/// </summary>
	[CLSCompliant(true)]
	public class BASISPROJEKT : Form
	{
		/// <summary>
		/// Relative path that Programm_Init appends to Application.StartupPath. For instances whose
		/// ProgrammNr is above 1, that number is inserted before the extension so each instance
		/// keeps its own settings.
		/// </summary>
		private readonly String Init_Dateiname = @"\Init_Daten\Init_Daten.bin";
		/// <summary>
		/// Keeps the worker loop in MT_Programmschleife running. OnClosed sets it to false and then
		/// joins the thread. It is volatile so the worker sees the change without a lock.
		/// </summary>
		private volatile bool ProgLoop = true;
		/// <summary>
		/// While true, the next Aufrufkontrolle call restarts the one-second measuring window.
		/// Basis sets it whenever drawing is suspended, so time spent paused or showing media is
		/// not counted as a slow second.
		/// </summary>
		private volatile bool InitZeit = true;
        /// <summary>
        /// Handshake flag written by the worker thread. It is true while the worker is parked
        /// (waiting for sync or sleeping in Arbeitsthread_pausieren) and false while it may be
        /// drawing. It starts true, so a sync request made before the worker first runs does not
        /// wait.
        /// </summary>
        private volatile bool SynchroStatus = true;

        // Windows 8.1-Handler
        public Accelerometer BSSensor;
        /// <summary>
        /// Latest acceleration per axis, copied in by BSSensor_Handler on the sensor's callback
        /// thread. Neue_Beschleunigung is raised after the three values are stored.
        /// </summary>
        public BASIS_GLOBALS.PointF3D Beschleunigung;
        /// <summary>
        /// Set to true by BSSensor_Handler and never reset in this class, so whoever reads the
        /// reading must clear it to detect the next one.
        /// </summary>
        public volatile bool Neue_Beschleunigung;
        /// <summary>
        /// Set to true by the shake handler; nothing in this class clears it again.
        /// </summary>
        public volatile bool Shaken;

        public SimpleOrientationSensor EOrtSensor;
        /// <summary>
        /// Holds the last orientation that was neither face up nor face down. Face changes only
        /// update FaceDown, so this value survives flipping the device over.
        /// </summary>
        public SimpleOrientation Displayausrichtung;
        public volatile bool FaceDown;

        public LightSensor Lichtsensor;
        /// <summary>
        /// Illuminance in lux from the last light sensor reading; Neue_Lichtstaerke is raised after
        /// it is stored and is never cleared here.
        /// </summary>
        public float Lichtstaerke;
        public volatile bool Neue_Lichtstaerke;
        
        /// <summary>
        /// Shared state object created in the constructor with this form. BasisProcs and the
        /// dialogs receive the same instance, so all of them read and write one set of flags,
        /// graphics objects and menus.
        /// </summary>
        public BASIS_GLOBALS BGlobals;
        private readonly BASIS_PROCS BasisProcs;
        private BASIS_DIALOG BDialog;
        private readonly System.ComponentModel.Container components;

        /// <summary>
        /// Start of the current one-second window used by Aufrufkontrolle. Sekunden counts
        /// completed windows since the last restart, and AufrufAnz counts Basis calls inside the
        /// current window.
        /// </summary>
        public DateTime Systemzeit;
        public volatile int Sekunden;
        private volatile int AufrufAnz;

        /// <summary>
        /// Set to the startup directory in OnLoad. Used as the log file folder and as the first
        /// fallback folder when a remembered media file is missing.
        /// </summary>
        public String DirectoryPath;

        /// <summary>
        /// True while the loaded image is animated and driven by ImageAnimator. PanelOnPaint then
        /// draws it unscaled at the origin, and Basis_Zeitgeber reports the bitmap's own size.
        /// </summary>
        private volatile bool Bildanimation = false;
		/// <summary>
		/// In media mode exactly one of Image_Anzeige, Video_Anzeige and Audio_Anzeige is set by
		/// Image_Audio_Video_Laden. All three are cleared when returning to drawing mode.
		/// </summary>
		public volatile bool Image_Anzeige = false;
		public volatile bool Video_Anzeige = false;
		public volatile bool Audio_Anzeige = false;
        /// <summary>
        /// DirectX players for the current video or audio file. Each is disposed and set to null
        /// before a new file is loaded, when leaving pause, and in Dispose.
        /// </summary>
        public Microsoft.DirectX.AudioVideoPlayback.Video BasisVideo;
        public Microsoft.DirectX.AudioVideoPlayback.Audio BasisAudio;

        /// <summary>
        /// One-second timer created in OnLoad and started only after a media file loads. Its
        /// Basis_Zeitgeber handler refreshes the status bar and the horizontal scroll position.
        /// </summary>
        private System.Windows.Forms.Timer BasisTimer;
        /// <summary>
        /// Panel 1 is always in the status bar. Panels 2 and 3 are created up front but only added
        /// by Basis_Zeitgeber, and removed again when Pause_Methode leaves media mode.
        /// </summary>
        private StatusBarPanel StBarPanel1;
        private StatusBarPanel StBarPanel2;
        private StatusBarPanel StBarPanel3;
        /// <summary>
        /// ImageSize_Original is the loaded image's own size. ImageSize is the fitted size
        /// recomputed on each paint when the image is scaled to the panel.
        /// </summary>
        private Size ImageSize_Original;
        private Size ImageSize;

        /// <summary>
        /// Paging state for OnPrintPage. A value of -1 means the tile counts for the current job
        /// are not yet computed. BasisBitmapDrucken resets these fields before each job, and
        /// OnPrintPage resets them after the last page.
        /// </summary>
        private PrintDocument PrtDoc = null;
		private int SeitenAnzHoriz = -1;
		private int SeitenAnzVert = -1;
		private int DruckerSeitenAnz = -1;
		private int SeitenNrHoriz = 0;
		private int SeitenNrVert = 0;
		/// <summary>
		/// Created once and reused, so the printer and page range chosen last time are still
		/// selected on the next print.
		/// </summary>
		private PrintDialog PrtDialog = null;
        /// <summary>
        /// Last media file loaded or bitmap saved. It is stored in the init file and gives the
        /// start folder and name for the open and save dialogs.
        /// </summary>
        private String DialogFileName;

		/// <summary>
		/// Stored because ImageAnimator.StopAnimate needs the same delegate that was passed to
		/// Animate. It is created once on the first animated image and reused afterwards.
		/// </summary>
		private EventHandler ehAnimBitmap;
		/// <summary>
		/// Worker thread created at the end of OnLoad. Until then it is null, and
		/// ThreadSynchroStart returns without waiting.
		/// </summary>
		private Thread Arbeitsthread = null;
        /// <summary>
        /// ThreadSynchro asks the worker to park. SynchroStarts counts nested requests, so the
        /// worker is released only when every ThreadSynchroStart has a matching ThreadSynchroEnde.
        /// </summary>
        private volatile bool ThreadSynchro = false;
		private volatile int SynchroStarts = 0;

        // ---Windows8.1--- 
        public virtual bool BSSensor_Init()
        {
            // Returns true only when an accelerometer exists; a missing orientation sensor does
            // not change the result. Any exception clears both references and returns false, so
            // callers see "no sensor" rather than an error.
            try
            {
                // GetDefault returns null on a device without an accelerometer, so each later use
                // is guarded by a null check.
                BSSensor = Accelerometer.GetDefault(AccelerometerReadingType.Standard);
                if (BSSensor != null)
                {
                    // Uses the smallest interval the sensor supports, so readings arrive as often
                    // as the hardware allows.
                    BSSensor.ReportInterval = BSSensor.MinimumReportInterval;
                    BSSensor.ReadingChanged += BSSensor_Handler;
                    BSSensor.Shaken += BSSensor_Shaken_Handler;
                }
                EOrtSensor = SimpleOrientationSensor.GetDefault();
                if (EOrtSensor != null)
                {
                    EOrtSensor.OrientationChanged += EOrtSensor_Handler;
                }
                if (BSSensor != null)
                    return true;
                else
                    return false;
            }
            catch
            {
                BSSensor = null;
                EOrtSensor = null;
                return false;
            }
        }

        /// <summary>
        /// Runs on the sensor's callback thread, not the UI thread. The null check drops readings
        /// that arrive after BSSensor_Exit has cleared the field.
        /// </summary>
        public virtual void BSSensor_Handler(Object sender, AccelerometerReadingChangedEventArgs e)
        {
            try
            {
                if (BSSensor != null)
                {
                    Beschleunigung.X = (float)e.Reading.AccelerationX;
                    Beschleunigung.Y = (float)e.Reading.AccelerationY;
                    Beschleunigung.Z = (float)e.Reading.AccelerationZ;
                    Neue_Beschleunigung = true;
                }
            }
            catch (System.Exception ex)
            {
                Ausnahmeprotokollierung(ex, true);
            }
            return;
        }

        private void BSSensor_Shaken_Handler(Accelerometer sender, AccelerometerShakenEventArgs e)
        {
            Shaken = true;
            return;
        }

        public virtual void EOrtSensor_Handler(Object sender, SimpleOrientationSensorOrientationChangedEventArgs e)
        {
            try
            {
                if (EOrtSensor != null)
                {
                    // Face up and face down only toggle FaceDown. Every other orientation,
                    // including NotRotated and the rotations, replaces Displayausrichtung.
                    switch (e.Orientation)
                    {
                        case SimpleOrientation.Faceup:
                            FaceDown = false;
                            break;
                        case SimpleOrientation.Facedown:
                            FaceDown = true;
                            break;
                        default:
                            Displayausrichtung = e.Orientation;
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Ausnahmeprotokollierung(ex, true);
            }
            return;
        }

        /// <summary>
        /// Unsubscribes before dropping each reference, so no handler runs afterwards. A second
        /// call finds both fields null and does nothing.
        /// </summary>
        public virtual void BSSensor_Exit()
        {
            if (BSSensor != null)
            {
                BSSensor.ReadingChanged -= BSSensor_Handler;
                BSSensor.Shaken -= BSSensor_Shaken_Handler;
                BSSensor = null;
            }
            if (EOrtSensor != null)
            {
                EOrtSensor.OrientationChanged -= EOrtSensor_Handler;
                EOrtSensor = null;
            }
        }

        /// <summary>
        /// Returns true only when a light sensor exists and its handler is attached. On any
        /// exception the field is cleared and false is returned.
        /// </summary>
        public virtual bool Lichtsensor_Init()
        {
            try
            {
                Lichtsensor = LightSensor.GetDefault();
                if (Lichtsensor != null)
                {
                    Lichtsensor.ReportInterval = Lichtsensor.MinimumReportInterval;
                    Lichtsensor.ReadingChanged += Lichtsensor_Handler;
                    return true;
                }
                else
                    return false;
            }
            catch
            {
                Lichtsensor = null;
                return false;
            }
        }

        public virtual void Lichtsensor_Handler(Object sender, LightSensorReadingChangedEventArgs e)
        {
            try
            {
                if (Lichtsensor != null)
                {
                    Lichtstaerke = (float)e.Reading.IlluminanceInLux;
                    Neue_Lichtstaerke = true;
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions here are logged through the globals' back reference to a BASISPROJEKT
                // instance rather than through this instance directly.
                BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
            }
            return;
        }
        /// <summary>
        /// Detaches the reading handler and drops the sensor; it does nothing when no sensor was
        /// found.
        /// </summary>
        public virtual void Lichtsensor_Exit()
        {
            if (Lichtsensor != null)
            {
                Lichtsensor.ReadingChanged -= Lichtsensor_Handler;
                Lichtsensor = null;
            }
        }
        // ---Windows8.1---

        public BASISPROJEKT() : base()
		{
            // Konstruktor aus BASIS_GLOBALS -----------------------------------

            BGlobals = new BASIS_GLOBALS(this);
            // BGlobals is built first with this form, then BasisProcs receives it, so both see the
            // same state.
            BasisProcs = new BASIS_PROCS(BGlobals);
        }

        protected virtual void Titeltext()
        {
            // Builds the title from the instance number and the base title for the current
            // language; for ProgrammNr 2 it starts with "2. ". User_Language is 1-based, so 1 is
            // subtracted for the table row.
            Text = BGlobals.ProgrammNr.ToString() + ". " + BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 0];
        }

        public virtual void Titeltext(String Titel, bool Symbol)
        {
            // Applies the title only when Symbol matches the current minimized state: Symbol true
            // works only while SymbolSize is set, and false only while it is not. Mismatched calls
            // are ignored. From another thread the call is re-posted with BeginInvoke and returns
            // without waiting.
            if (this.InvokeRequired == true)
            {
                TiteltextDelegate tdel = new TiteltextDelegate(Titeltext);
                this.BeginInvoke(tdel, new object[] { Titel, Symbol });
            }
            else if ((Symbol == true) && (BGlobals.SymbolSize == true))
            {
                Text = Titel;
            }
            else if ((Symbol == false) && (BGlobals.SymbolSize == false))
            {
                Text = Titel;
            }
            return;
        }

        /// <summary>
        /// Called from OnLoad rather than from the constructor; it sets the default colour, client
        /// size, minimum size and centred start position.
        /// </summary>
        protected virtual void InitializeComponent()
		{
			// BASISPROJEKT
			this.SuspendLayout();
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			BackColor = System.Drawing.Color.Bisque;
			ClientSize = new System.Drawing.Size(313, 299);
			MinimumSize = new System.Drawing.Size(100, 150);
			this.Name = "BASISPROJEKT";
			StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Basisprojekt";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Entry point of the worker thread started in OnLoad. It first polls every 10 ms until
		/// PanelOnResize has created both the screen Graphics and the bitmap Graphics, because
		/// Programm draws on both.
		/// </summary>
		public void MT_Programmschleife()
		{
            // Thread für die zeitkritische Arbeit des Hauptprogramms

            while(BGlobals.GDIPlus == null || BGlobals.BitmapGrafik == null)
			{
				// Wartezeit bis das System fertig initialisiert ist
				Arbeitsthread_pausieren(10);
			}
			// The loop body runs at least once, and the loop ends only after OnClosed clears
			// ProgLoop.
			do
			{
				if(ThreadSynchro == false)
				{
					// Marks the worker as busy before drawing, so a UI sync request made now waits
					// until this pass is over.
					SynchroStatus = false;
					Basis();
					// While paused (and Pause_Aussetzen does not override it), the worker sleeps 1
					// ms per pass instead of spinning. SynchroStatus is held true during that
					// sleep.
					if((BGlobals.Pause == true) && (BGlobals.Pause_Aussetzen == false))	Arbeitsthread_pausieren(1);
				}
				else
				{
					// Parks while the UI holds a sync request, reporting that through
					// SynchroStatus so ThreadSynchroStart can go on.
					SynchroStatus = true;
					Thread.Sleep(1);
				}
			}
			while(ProgLoop == true);
			// One more pass after the loop ends, so a subclass's Programm can finish its
			// calculations before the form shuts down.
			Basis();		// letzte Berechnungen vor dem Programmende
		}

		/// <summary>
		/// Called on the UI thread before it replaces graphics objects or menus the worker uses. It
		/// sets the request, then waits for the worker to report that it is parked.
		/// </summary>
		public void ThreadSynchroStart()
        {
            // Set before the null check, so the worker parks on its first pass even if the thread
            // has not started yet.
            ThreadSynchro = true;
            SynchroStarts++;
            if (Arbeitsthread == null) return;

            // fordert Synchronisation mit dem Hauptprogramm an
            try
            {
                // Nothing to wait for when the worker is already parked or no longer alive.
                if ((SynchroStatus == false) && (Arbeitsthread.IsAlive == true))
                {
                    // Waits 10 ms, then up to 100 polls of 20 ms each, so the worker has roughly
                    // two seconds to park.
                    Thread.Sleep(10);
                    while (SynchroStatus == false)
                    {
                        for (int i = 0; i < 100; i++)
                        {
                            Thread.Sleep(20);
                            if (SynchroStatus == true)
                                break;
                        }
                        // On timeout it beeps, sets Pause and throws. The exception is caught and
                        // logged below, and the caller then goes on without the worker parked.
                        // ThreadSynchro stays set until the matching ThreadSynchroEnde.
                        if (SynchroStatus == false)
                        {
                            System.Media.SystemSounds.Beep.Play();
                            BGlobals.Pause = true;
                            throw new InvalidOperationException("keine Synchronisation in ThreadSynchroStart");
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Ausnahmeprotokollierung(e, false);
            }
        }

		/// <summary>
		/// Releases one nested request. For example, two Start calls raise SynchroStarts to 2; the
		/// first Ende leaves 1 and the worker stays parked, the second reaches 0 and releases it.
		/// Extra Ende calls clamp the counter back to 0.
		/// </summary>
		public void ThreadSynchroEnde()
        {
            if ((--SynchroStarts) <= 0)
            {
                ThreadSynchro = false;
                SynchroStarts = 0;
            }
        }	

		/// <summary>
		/// Called from the worker thread. It marks the worker as parked for the length of the
		/// sleep, so a UI sync request made during the sleep goes ahead at once.
		/// </summary>
		public void Arbeitsthread_pausieren(int Pausezeit)
		{
			SynchroStatus = true;
			Thread.Sleep(Pausezeit);		// Thread pausieren, um Rechenzeit für andere Threads freizugeben
			SynchroStatus = false;
		}

		// Berechnungsteil des Hauptprogramms
		private void Basis()
		{
			// Drawing runs only outside media mode, and only when not paused unless
			// Pause_Aussetzen overrides the pause. In every other case InitZeit is raised, so call
			// counting restarts cleanly when drawing resumes.
			if((BGlobals.Multimedia_Anzeige == false))
			{
				if((BGlobals.Pause == false) || (BGlobals.Pause_Aussetzen == true))
				{
					Aufrufkontrolle();		// Kontrolle der Berechnungsdauer des Programms
					Programm();
					return;
				}
			}
			InitZeit = true;
		}

		/// <summary>
		/// Counts Basis calls per second and lets BGlobals.AufrufFilterAnz follow that rate. The
		/// first call after InitZeit is raised resets the window and both counters.
		/// </summary>
		private void Aufrufkontrolle()
        {
            // ---Ablaufkontrolle---
            if (InitZeit == true)
            {
                Systemzeit = DateTime.Now;
                AufrufAnz = 0;
                Sekunden = 0;
                InitZeit = false;
            }
            DateTime Jetzt = DateTime.Now;
            AufrufAnz++;

            // DateTime ticks are 100 ns, so 10,000,000 ticks make one second; the window is
            // evaluated once per elapsed second.
            if (Systemzeit.Ticks + 10000000 <= Jetzt.Ticks)
            {
                Systemzeit = Jetzt;
                Sekunden++;

                if (BGlobals.Pause == false)
                {
                    // Anpassung von AufrufFilterAnz an die Anzahl Aufrufe pro Sekunde
                    int Differenz = AufrufAnz - BGlobals.AufrufFilterAnz;
                    // The step is 1/50 of the current filter value. Example: filter 1000 gives
                    // step 20. With 1030 calls the difference 30 exceeds 20 but not 60, so the
                    // filter rises to 1020. With 1100 calls the difference 100 exceeds 60, so the
                    // filter jumps straight to 1100. Below 50 the step is 0, and any difference is
                    // taken directly.
                    int Aufrufschritt = BGlobals.AufrufFilterAnz / 50;			// Maximal 50-Fache Steigerung ist evtl. nicht genug	??
                    if (Math.Abs(Differenz) > Aufrufschritt)
                    {
                        if (Math.Abs(Differenz) > 3 * Aufrufschritt)
                            BGlobals.AufrufFilterAnz = AufrufAnz;		// direkte Anpassung
                        else if (Differenz > 0)
                            BGlobals.AufrufFilterAnz += Aufrufschritt;
                        else
                            BGlobals.AufrufFilterAnz -= Aufrufschritt;

                        // Keeps the filter value from going negative after a downward step.
                        if (BGlobals.AufrufFilterAnz < 0)
                            BGlobals.AufrufFilterAnz = 0;
                    }
                }

                // Starts counting the next second from zero.
                AufrufAnz = 0;
            }            
            // ---Ablaufkontrolle---
        }

		/// <summary>
		/// Default drawing step, which subclasses can override. Each call draws one random line,
		/// rectangle, ellipse or filled shape in a random known colour. The same figure goes on the
		/// screen Graphics for immediate display and on the backing bitmap, which PanelOnPaint,
		/// saving and printing use.
		/// </summary>
		protected virtual void Programm()
		{
            Pen Jpen = null;
            Brush JBrush = null;
            try
            {
                Point P1 = new Point();
                Point P2 = new Point();
                Rectangle RJ = new Rectangle();

                // P1 lies in the upper-left quarter, and P2 becomes width and height of at most
                // half the client size, so rectangles and ellipses stay inside the client area.
                P1.X = BGlobals.rand.Next(BGlobals.GDIPlusClientSize.Width / 2);
                P1.Y = BGlobals.rand.Next(BGlobals.GDIPlusClientSize.Height / 2);
                P2.X = BGlobals.rand.Next(BGlobals.GDIPlusClientSize.Width / 2);
                P2.Y = BGlobals.rand.Next(BGlobals.GDIPlusClientSize.Height / 2);
                RJ.X = P1.X; RJ.Y = P1.Y; RJ.Width = P2.X; RJ.Height = P2.Y;
                // A random value from 0 to 167 is cast to KnownColor. The pen width is 1 to 6
                // pixels, and the brush shares the pen's colour.
                var Jcol = Color.FromKnownColor((KnownColor)BGlobals.rand.Next(168));
                Jpen = new Pen(Jcol, BGlobals.rand.Next(6) + 1);
                JBrush = new SolidBrush(Jcol);
                switch (BGlobals.rand.Next(5))
                {
                    case 0:
                        // For lines only, the end point is doubled, so it can reach anywhere in
                        // the client area rather than just the upper-left quarter.
                        P2.X = P2.X * 2;
                        P2.Y = P2.Y * 2;
                        BGlobals.GDIPlus.DrawLine(Jpen, P1, P2);
                        BGlobals.BitmapGrafik.DrawLine(Jpen, P1, P2);
                        break;
                    case 1:
                        BGlobals.GDIPlus.DrawRectangle(Jpen, RJ);
                        BGlobals.BitmapGrafik.DrawRectangle(Jpen, RJ);
                        break;
                    case 2:
                        BGlobals.GDIPlus.DrawEllipse(Jpen, RJ);
                        BGlobals.BitmapGrafik.DrawEllipse(Jpen, RJ);
                        break;
                    case 3:
                        BGlobals.GDIPlus.FillRectangle(JBrush, RJ);
                        BGlobals.BitmapGrafik.FillRectangle(JBrush, RJ);
                        break;
                    case 4:
                        BGlobals.GDIPlus.FillEllipse(JBrush, RJ);
                        BGlobals.BitmapGrafik.FillEllipse(JBrush, RJ);
                        break;
                }
                return;
            }
            catch (System.Exception e)
            {
                Ausnahmeprotokollierung(e, false);
            }
            finally
            {
                // Pen and brush are released after every call, whichever shape was drawn.
                Jpen.Dispose();
                JBrush.Dispose();
            }
        }

		/// <summary>
		/// Can be called from any thread; calls from other threads are re-posted to the UI thread.
		/// It updates the pause check marks in both menus. When pausing ends during media display,
		/// the window goes back to drawing mode.
		/// </summary>
		public void Pause_Methode(bool Pause)
		{
            // Programmierung der Funktion "Pause" im übergeordneten menue
            // von andern Threads aus möglich.
            try
            {
                if (this.InvokeRequired == true)
                {
                    Pause_MethodeDelegate pdel = new Pause_MethodeDelegate(Pause_Methode);
                    this.BeginInvoke(pdel, new object[] { Pause });
                }
                else if (BGlobals.StBar != null)
                {
                    // Checks item 0 of both the program menu and the context menu, which is the
                    // pause entry in each, only after both menus exist.
                    if ((BGlobals.BasisHauptMenue != null) && (BGlobals.BasisKontextMenue != null))
                    {
                        BGlobals.ProgrammMenueItems[0].Checked = Pause;
                        BGlobals.KontextMenueItems[0].Checked = Pause;
                    }
                    // Leaving pause while a file is shown clears all media flags and stops a
                    // running GIF animation. It then restores the panel, disposes both players,
                    // stops the status timer and removes the extra status panels.
                    if ((Pause == false) && (BGlobals.Multimedia_Anzeige == true))
                    {
                        BGlobals.Multimedia_Anzeige = Image_Anzeige = false;
                        Video_Anzeige = Audio_Anzeige = false;
                        if ((BGlobals.BasisBitmap != null) && (ImageAnimator.CanAnimate(BGlobals.BasisBitmap) == true) && (ehAnimBitmap != null))
                            ImageAnimator.StopAnimate(BGlobals.BasisBitmap, ehAnimBitmap);

                        if (BGlobals.FormPanel != null)
                        {
                            // Hides visible scroll bars. When none were visible, PanelOnResize is
                            // called instead to rebuild a blank drawing bitmap at the panel size.
                            if ((BGlobals.VSProps.Visible == true) || (BGlobals.HSProps.Visible == true))
                            {
                                BGlobals.FormPanel.VerticalScroll.Visible = false;
                                BGlobals.VSProps.Visible = false;
                                BGlobals.FormPanel.HorizontalScroll.Visible = false;
                                BGlobals.HSProps.Visible = false;
                            }
                            else
                                PanelOnResize(BGlobals.FormPanel, EventArgs.Empty);
                        }
                        if (BasisVideo != null)
                        {
                            BasisVideo.Dispose();
                            BasisVideo = null;
                        }
                        if (BasisAudio != null)
                        {
                            BasisAudio.Dispose();
                            BasisAudio = null;
                        }
                        if (BasisTimer != null)
                            BasisTimer.Stop();
                        if (BGlobals.StBar.Panels.Contains(StBarPanel2))
                            BGlobals.StBar.Panels.Remove(StBarPanel2);
                        if (BGlobals.StBar.Panels.Contains(StBarPanel3))
                            BGlobals.StBar.Panels.Remove(StBarPanel3);
                    }
                    // Puts the default or file-name text back into the first status panel.
                    MenuCompleteHandler(null, EventArgs.Empty);
                }
            }
            catch (System.Exception ex)
            {
                Ausnahmeprotokollierung(ex, true);
            }
            return;
        }

        /// <summary>
        /// Counts every exception passed in, but writes only the first 25 to the shared log writer:
        /// a timestamp, the message, then source and stack trace. OnClosed shows the total count if
        /// Ausnahmemeldung is set. A null exception returns at once without counting.
        /// </summary>
        public void Ausnahmeprotokollierung(System.Exception exc, bool Messagebox)
		{
            if(exc == null) return;

            BGlobals.catch_Ausnahmen++;

            if((BGlobals.SWriter != null) && (BGlobals.catch_Ausnahmen <= 25))
            {
                BGlobals.SWriter.WriteLine(DateTime.Now.ToString());
                BGlobals.SWriter.WriteLine(exc.Message);
                BGlobals.SWriter.WriteLine(exc.Source + exc.StackTrace);
            }
			if(Messagebox)
			{
				Messagebox = false;
			}
            return;
		}

		/// <summary>
		/// Aktion 1 reads the settings file into BGlobals, Aktion 2 writes it; any other value
		/// opens nothing and just returns the path. The file has a fixed-size header, 200 bytes by
		/// default, and the first unused position is stored in BGlobals.FileStreamPos.
		/// </summary>
		public virtual String Programm_Init(int Aktion, String FileName)
		{
			// Aktion = 1 für Init_Einlesen, sonst für Init_Schreiben
			// FileName = "\\Init_Daten\\Init_Daten.bin"
			int Offset = 200;
			FileStream fs = null;
			// Example: with ProgrammNr 2 the file "Init_Daten.bin" becomes "Init_Daten2.bin" in
			// the same folder, so parallel instances do not overwrite each other's settings.
			String Pfad = Application.StartupPath + FileName;
			if(BGlobals.ProgrammNr > 1)
			{
				// jede Programminstanz braucht eine separate Initdatei
				String ProgDateiname = Path.GetFileNameWithoutExtension(Pfad) + BGlobals.ProgrammNr.ToString() + Path.GetExtension(Pfad);
				Pfad = Path.Combine(Path.GetDirectoryName(Pfad), ProgDateiname);
			}
            try
            {
                if(Aktion == 1)			// Aktion = 1 für Init_Einlesen
                    fs = new FileStream(Pfad, FileMode.Open, FileAccess.Read);
                else if(Aktion == 2)	// Aktion = 2 für Init_Schreiben
                    fs = new FileStream(Pfad, FileMode.Create, FileAccess.Write);
            }
            catch
            {
                // A file that cannot be opened (for example, missing on first start) only produces
                // a warning. The settings keep their defaults and the path is returned.
                MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 1], Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                if (fs != null) { fs.Dispose(); fs = null; }			// getestet 22.10.2015
                return Pfad;
            }

            BinaryReader Tr = null;
			BinaryWriter Tw = null;
			try
			{
				if(Aktion == 1)
				{	// Initialisierungsdaten lesen
                    Tr = new BinaryReader(fs);
                    // Reading order: five Int32 values, five Booleans, the length-prefixed dialog
                    // file name, and one more Boolean. The write branch below must keep exactly
                    // this order.
                    BGlobals.GrafikQualitaet = Tr.ReadInt32();
                    BGlobals.PixelOffset = Tr.ReadInt32();
                    BGlobals.EreignisAbfrageMax = Tr.ReadInt32();
					BGlobals.User_Language = Tr.ReadInt32();
					BGlobals.Help_Language = Tr.ReadInt32();
					BGlobals.BasisHauptMenueAnzeige = Tr.ReadBoolean();
					BGlobals.StBarAnzeige = Tr.ReadBoolean();
					BGlobals.Pause = Tr.ReadBoolean();
					// The stored test-version flag is read and discarded, so the file can never
					// change BGlobals.TESTVERSION.
					Tr.ReadBoolean();
					BGlobals.Multimedia_Anzeige = Tr.ReadBoolean();
					DialogFileName = Tr.ReadString();
					// A name stored as this one-character marker makes the header end at 100 bytes
					// instead of 200.
					if(DialogFileName == "\u0001")
						Offset = 100;
                    // Names of three characters or fewer are treated as unset and replaced by the
                    // startup directory.
                    if ((DialogFileName == null) || (DialogFileName.Length <= 3))
                        DialogFileName = DirectoryPath;
                    BGlobals.Ausnahmemeldung = Tr.ReadBoolean();

                    // Skips the padding byte by byte up to the header end. If the header was
                    // already longer than Offset, nothing is skipped.
                    while (fs.Position < Offset)
                        Tr.ReadBoolean();											// bis zum Offset überlesen
					// Records where the padded header ends, for whoever reads further data from
					// this file.
					BGlobals.FileStreamPos = fs.Position;
				}
				else if(Aktion == 2)
				{	// Initialisierungsdaten schreiben
                    Tw = new BinaryWriter(fs);
                    // Same order as the read branch; the test-version flag is written in the slot
                    // the reader skips.
                    Tw.Write(BGlobals.GrafikQualitaet);
					Tw.Write(BGlobals.PixelOffset);
					Tw.Write(BGlobals.EreignisAbfrageMax);
                    Tw.Write(BGlobals.User_Language);
					Tw.Write(BGlobals.Help_Language);
					Tw.Write(BGlobals.BasisHauptMenueAnzeige);
					Tw.Write(BGlobals.StBarAnzeige);
					Tw.Write(BGlobals.Pause);
					Tw.Write(BGlobals.TESTVERSION);
					Tw.Write(BGlobals.Multimedia_Anzeige);
					Tw.Write(DialogFileName);
					Tw.Write(BGlobals.Ausnahmemeldung);

                    // Pads with false bytes up to the header size, so the file keeps its fixed
                    // header length for readers.
                    while (fs.Position < Offset)
                        Tw.Write(false);											// bis zum Offset auffüllen
				}
			}
			catch
			{
                // A read or write error shows a message for the failed direction; values read
                // before the error stay in BGlobals.
                if (Aktion == 1)
                    MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 2], Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                else if (Aktion == 2)
                    MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 3], Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
			finally
			{
                // Closing the reader or writer also closes the underlying FileStream.
                if (Tr != null) Tr.Close();
                if (Tw != null) Tw.Close();
            }
            return Pfad;
		}

		protected void ErzeugeStatusBar(out StatusBar StBar)
		{
			// Panel 1 stretches to fill the bar and shows the default hint. Panels 2 and 3 size to
			// their content and are only prepared here; Basis_Zeitgeber adds them once media is
			// shown.
			StBar = new StatusBar();
			// The bar is created even when hidden, so the menu can show it later and the select
			// handlers can still write into panel 0.
			if(BGlobals.StBarAnzeige == false)	StBar.Hide();
			StBar.Parent = this;
			StBar.ShowPanels = true;
			StBar.Cursor = Cursors.Help;
					
			StBarPanel1 = new StatusBarPanel();
			StBarPanel1.BorderStyle = StatusBarPanelBorderStyle.Sunken;
			StBarPanel1.Text = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 2];
			StBarPanel1.AutoSize = StatusBarPanelAutoSize.Spring;
			StBarPanel1.ToolTipText = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 3];

            StBarPanel2 = new StatusBarPanel();
            StBarPanel2.BorderStyle = StatusBarPanelBorderStyle.Sunken;
            StBarPanel2.AutoSize = StatusBarPanelAutoSize.Contents;

            StBarPanel3 = new StatusBarPanel();
			StBarPanel3.BorderStyle = StatusBarPanelBorderStyle.Sunken;
			StBarPanel3.AutoSize = StatusBarPanelAutoSize.Contents;

			StBar.Panels.Add(StBarPanel1);
		}

		protected void ErzeugeFormPanel(out Panel FormPanel, out VScrollProperties VSProps, out HScrollProperties HSProps)
        {
            // The panel fills the form and is the surface for drawing, video and dropped files.
            // AutoScroll is off, so scrolling is driven by the scroll properties returned here.
            FormPanel = new Panel();
            FormPanel.AllowDrop = true;
            FormPanel.Parent = this;
            FormPanel.Dock = DockStyle.Fill;
            FormPanel.AutoScroll = false;

            // These wrap the panel's own scroll bars. Their Value fields are used as pixel offsets
            // for images and as milliseconds for media playback.
            VSProps = new VScrollProperties(FormPanel);
            HSProps = new HScrollProperties(FormPanel);

            FormPanel.Resize += new EventHandler(PanelOnResize);
            // The Move handler is attached to the form itself, not to the panel.
            Move += new EventHandler(FormOnMove);
            FormPanel.Paint += new PaintEventHandler(PanelOnPaint);
            FormPanel.MouseDown += new MouseEventHandler(PanelOnMouseDown);
            FormPanel.MouseMove += new MouseEventHandler(PanelOnMouseMove);
            FormPanel.Scroll += new ScrollEventHandler(PanelOnScroll);
            FormPanel.DragEnter += new DragEventHandler(PanelOnDragEnter);
            FormPanel.DragDrop += new DragEventHandler(PanelOnDragDrop);
        }

		/// <summary>
		/// Builds the main menu with its program, base, help, language and help-language submenus,
		/// then the context menu. Each item's ImageIndex holds its position, which the click and
		/// hover handlers use to pick the action and hint text. From another thread the call is
		/// re-posted with BeginInvoke.
		/// </summary>
		public virtual void ErzeugeFormMenues(ref MenuStrip BasisHauptMenue, ref ContextMenuStrip BasisKontextMenue, int User_Language)
		{
			// Aufbau von BasisHauptMenue
			try
			{
                if (this.InvokeRequired == true)
                {
                    ErzeugeFormMenuesDelegate edel = new ErzeugeFormMenuesDelegate(ErzeugeFormMenues);
                    this.BeginInvoke(edel, new object[] { BasisHauptMenue, BasisKontextMenue, User_Language });
                }
                else
                {

                    MenuStrip Menue = new MenuStrip();
                    // Turns the 1-based language number into a table row; a value of 0 is used as
                    // row 0 unchanged.
                    int Langindex = User_Language;
                    if (User_Language >= 1) Langindex--;

                    EventHandler MenueOnSelect = new EventHandler(HauptMenueOnSelect);
                    // The text tables are indexed as [language, item, 0 = caption / 1 = status
                    // hint], so the item count comes from the second dimension.
                    ToolStripMenuItem[] sItems = new ToolStripMenuItem[BASIS_MENUE_TEXTE.HauptMenueTexte.GetLength(1)];
                    for (int k = 0; k < BASIS_MENUE_TEXTE.HauptMenueTexte.GetLength(1); k++)
                    {
                        sItems[k] = new ToolStripMenuItem(BASIS_MENUE_TEXTE.HauptMenueTexte[Langindex, k, 0]);
                        sItems[k].ImageIndex = k;
                        sItems[k].MouseHover += MenueOnSelect;
                        sItems[k].MouseLeave += new EventHandler(MenuCompleteHandler);
                        sItems[k].DropDownClosed += new EventHandler(MenuCompleteHandler);
                    }
                    // The first main item opens the program submenu, and its popup handler is a
                    // hook for subclasses.
                    sItems[0].DropDownOpening += new EventHandler(ProgrammMenueOnPopup);
                    Menue.Items.AddRange(sItems);
                    BGlobals.HauptMenueItems = sItems;

                    // Unterschlüssel zum Programmmenue ---------------------------------------
                    EventHandler ProgMenueOnClick = new EventHandler(ProgrammMenueOnClick);
                    EventHandler ProgMenueOnSelect = new EventHandler(ProgrammMenueOnSelect);
                    ToolStripMenuItem[] pItems = new ToolStripMenuItem[BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1)];
                    for (int k = 0; k < BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1); k++)
                    {
                        pItems[k] = new ToolStripMenuItem(BASIS_MENUE_TEXTE.ProgrammMenueTexte[Langindex, k, 0], null, ProgMenueOnClick);
                        pItems[k].ImageIndex = k;
                        pItems[k].MouseHover += ProgMenueOnSelect;
                    }

                    // Item 0 of the program menu is the pause toggle, reachable with F3, and
                    // starts checked when the loaded settings say paused.
                    pItems[0].ShortcutKeys = Keys.F3;
                    if (BGlobals.Pause == true) pItems[0].Checked = true;
                    BGlobals.ProgrammMenueItems = pItems;
                    sItems[0].DropDownItems.AddRange(pItems);
                    // Separator after the pause item. Separators do not get ImageIndex values, so
                    // the other items keep their table positions.
                    sItems[0].DropDownItems.Insert(1, new ToolStripSeparator());

                    // Unterschlüssel zum Basisprojektmenue -----------------------------------
                    sItems[1].DropDownOpening += new EventHandler(BasisMenueOnPopup);
                    EventHandler BasMenueOnClick = new EventHandler(BasisMenueOnClick);
                    EventHandler BasMenueOnSelect = new EventHandler(BasisMenueOnSelect);
                    ToolStripMenuItem[] uItems = new ToolStripMenuItem[BASIS_MENUE_TEXTE.BasisMenueTexte.GetLength(1)];
                    for (int k = 0; k < BASIS_MENUE_TEXTE.BasisMenueTexte.GetLength(1); k++)
                    {
                        uItems[k] = new ToolStripMenuItem(BASIS_MENUE_TEXTE.BasisMenueTexte[Langindex, k, 0], null, BasMenueOnClick);
                        uItems[k].MouseHover += BasMenueOnSelect;
                        uItems[k].ImageIndex = k;
                    }
                    // Shortcuts Ctrl+B, P, S, L and O go to the first five base items in table
                    // order. Items 4 and 5 show the original-size and status-bar settings as check
                    // marks.
                    uItems[0].ShortcutKeys = Keys.B | Keys.Control;
                    uItems[1].ShortcutKeys = Keys.P | Keys.Control;
                    uItems[2].ShortcutKeys = Keys.S | Keys.Control;
                    uItems[3].ShortcutKeys = Keys.L | Keys.Control;
                    uItems[4].ShortcutKeys = Keys.O | Keys.Control;
                    uItems[4].Checked = BGlobals.Originalgroesse;
                    uItems[5].Checked = BGlobals.StBarAnzeige;
                    BGlobals.BasisMenueItems = uItems;
                    sItems[1].DropDownItems.AddRange(uItems);
                    // Inserted after the first five items, grouping the shortcut items apart from
                    // the status-bar toggle.
                    sItems[1].DropDownItems.Insert(5, new ToolStripSeparator());

                    // Unterschlüssel zum Hilfemenue ------------------------------------------
                    EventHandler HilfMenueOnClick = new EventHandler(HilfeMenueOnClick);
                    EventHandler HilfMenueOnSelect = new EventHandler(HilfeMenueOnSelect);
                    ToolStripMenuItem[] hItems = new ToolStripMenuItem[BASIS_MENUE_TEXTE.HilfeMenueTexte.GetLength(1)];
                    for (int k = 0; k < BASIS_MENUE_TEXTE.HilfeMenueTexte.GetLength(1); k++)
                    {
                        hItems[k] = new ToolStripMenuItem(BASIS_MENUE_TEXTE.HilfeMenueTexte[Langindex, k, 0], null, HilfMenueOnClick);
                        hItems[k].MouseHover += HilfMenueOnSelect;
                        hItems[k].ImageIndex = k;
                    }
                    BGlobals.HilfeMenueItems = hItems;
                    sItems[2].DropDownItems.AddRange(hItems);
                    // Inserting at 1 shifts the list, so the later insert at 4 lands after the
                    // third original item. For items h0, h1, h2, h3 the result is h0, separator,
                    // h1, h2, separator, h3.
                    sItems[2].DropDownItems.Insert(1, new ToolStripSeparator());
                    sItems[2].DropDownItems.Insert(4, new ToolStripSeparator());

                    // Unterschlüssel zum Untermenue Sprache ----------------------------------
                    EventHandler SprMenueOnClick = new EventHandler(SpracheMenueOnClick);
                    EventHandler SprMenueOnSelect = new EventHandler(SpracheMenueOnSelect);
                    ToolStripMenuItem[] zItems = new ToolStripMenuItem[BASIS_MENUE_TEXTE.SpracheMenueTexte.GetLength(1)];
                    for (int k = 0; k < BASIS_MENUE_TEXTE.SpracheMenueTexte.GetLength(1); k++)
                    {
                        zItems[k] = new ToolStripMenuItem(BASIS_MENUE_TEXTE.SpracheMenueTexte[Langindex, k, 0], null, SprMenueOnClick);
                        zItems[k].ImageIndex = k;
                        zItems[k].MouseHover += SprMenueOnSelect;
                        zItems[k].CheckState = CheckState.Unchecked;
                    }
                    // The active user language is marked with the indeterminate check state; all
                    // others stay unchecked. The language submenu hangs under help item 0.
                    zItems[Langindex].CheckState = CheckState.Indeterminate;
                    hItems[0].DropDownItems.AddRange(zItems);
                    BGlobals.SpracheMenueItems = zItems;

                    // Unterschlüssel zum Untermenue Hilfetextsprache -------------------------
                    EventHandler HtSprMenueOnClick = new EventHandler(HilfeTextSpracheMenueOnClick);
                    EventHandler HtSprMenueOnSelect = new EventHandler(HilfeTextSpracheMenueOnSelect);
                    ToolStripMenuItem[] htzItems = new ToolStripMenuItem[BASIS_MENUE_TEXTE.HtSpracheMenueTexte.GetLength(1)];
                    for (int k = 0; k < BASIS_MENUE_TEXTE.HtSpracheMenueTexte.GetLength(1); k++)
                    {
                        htzItems[k] = new ToolStripMenuItem(BASIS_MENUE_TEXTE.HtSpracheMenueTexte[Langindex, k, 0], null, HtSprMenueOnClick);
                        htzItems[k].ImageIndex = k;
                        htzItems[k].MouseHover += HtSprMenueOnSelect;
                        htzItems[k].CheckState = CheckState.Unchecked;
                    }
                    // Marks the active help language; the help-language submenu hangs under
                    // language item 6.
                    htzItems[BGlobals.Help_Language - 1].CheckState = CheckState.Indeterminate;
                    zItems[6].DropDownItems.AddRange(htzItems);
                    BGlobals.HtSpracheMenueItems = htzItems;

                    // Synchronisation mit dem Arbeitsthread anfordern
                    ThreadSynchroStart();
                    // The worker is parked here so the menu swap and the resulting layout change
                    // do not run while it draws. The old menu is disposed only after the new one
                    // is in place.
                    if (BGlobals.BasisHauptMenueAnzeige) MainMenuStrip = Menue;
                    if (BasisHauptMenue != null) BasisHauptMenue.Dispose();
                    BasisHauptMenue = Menue;
                    if (BGlobals.BasisHauptMenueAnzeige) BasisHauptMenue.Parent = this;
                    // Refreshes the title and the status hint for the possibly changed language.
                    Titeltext();
                    MenuCompleteHandler(null, EventArgs.Empty);
                    ErzeugeKontextMenue(ref BasisKontextMenue, User_Language);
                    // Releases the worker after the context menu is rebuilt too; on an exception
                    // this release is skipped.
                    ThreadSynchroEnde();
                }
            }
			catch(System.Exception exc)
			{
				Ausnahmeprotokollierung(exc, true);
			}
			return;
		}

		/// <summary>
		/// Disposes any previous context menu, builds a new one from the context text table, and
		/// makes it the form's context menu. Item 0 is the pause toggle and is pre-checked when
		/// paused.
		/// </summary>
		public virtual void ErzeugeKontextMenue(ref ContextMenuStrip BasisKontextMenue, int User_Language)
		{
			try
			{
				if(BasisKontextMenue != null) BasisKontextMenue.Dispose();
				BasisKontextMenue = new ContextMenuStrip();
				int Langindex = User_Language;
				if(User_Language >= 1) Langindex--;
				EventHandler KontMenueOnClick = new EventHandler(KontextMenueOnClick);
				EventHandler KontMenueOnSelect = new EventHandler(KontextMenueOnSelect);
				ToolStripMenuItem[] kItems = new ToolStripMenuItem[BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1)];	
				for(int k = 0; k < BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1); k++)
				{
					kItems[k] = new ToolStripMenuItem(BASIS_MENUE_TEXTE.KontextMenueTexte[Langindex, k, 0], null, KontMenueOnClick);
					kItems[k].CheckState = CheckState.Unchecked;
					kItems[k].MouseHover += KontMenueOnSelect;
					kItems[k].ImageIndex = k;
				}
				if (BGlobals.Pause == true) kItems[0].Checked = true;
				BasisKontextMenue.Items.AddRange(kItems);
				BasisKontextMenue.Opening += new CancelEventHandler(KontextMenueOnPopup);
				BasisKontextMenue.Closed += new ToolStripDropDownClosedEventHandler(MenuCompleteHandler);
				BGlobals.KontextMenueItems = kItems;
				ContextMenuStrip = BasisKontextMenue;
			}
			catch (System.Exception exc)
			{
				Ausnahmeprotokollierung(exc, true);
			}
			return;
		}

		/// <summary>
		/// Startup sequence. It builds the window, sets the directories and title, shares or opens
		/// the exception log, reads the init file and prepares the timer and icon. It then creates
		/// the panel, status bar and menus, reloads the last media file if one was shown, and
		/// finally starts the worker thread.
		/// </summary>
		protected override void OnLoad(EventArgs e) 
		{
            // Test der WICHTIGEN Funktionen und Initialisierungen
            try
            {
                // InitializeComponent runs here rather than in the constructor, so a subclass's
                // overrides are already in effect.
                InitializeComponent();

                // Speicherstelle der Initdatei festlegen (vorerst Programmverzeichnis)
                DirectoryPath = DialogFileName = Application.StartupPath;
                Titeltext();

                // Protokolldatei der anderen Programminstanzen mitbenutzen
                if (MdiParent != null)
                foreach (BASISPROJEKT BPrj in MdiParent.MdiChildren)
                {
                    // In an MDI setup every child writes to the first existing log writer of a
                    // sibling, so all instances share one log file.
                    if (BPrj.BGlobals.SWriter != null)
                    {
                        BGlobals.SWriter = BPrj.BGlobals.SWriter;
                        break;
                    }
                }

                if (BGlobals.SWriter == null)
                {
                    var SW_dateiname = DirectoryPath + @"\MDIFormen_Exceptions.txt";
                    var logfile = new FileInfo(SW_dateiname);
                    // A log larger than 1,000,000 bytes is started afresh; a smaller one is
                    // appended to. AutoFlush writes each line at once, so the log stays complete
                    // if the process ends abruptly.
                    if ((logfile.Exists == true) && (logfile.Length > 1000000))
                        BGlobals.SWriter = new StreamWriter(SW_dateiname, false);         // überschreiben
                    else
                        BGlobals.SWriter = new StreamWriter(SW_dateiname, true);          // hinzufügen
                    BGlobals.SWriter.AutoFlush = true;
                }
                // Settings are read before the panel, status bar and menus are built, because
                // those use the loaded language, visibility and pause flags.
                Programm_Init(1, Init_Dateiname);      // Serialisierung der Init-Daten

                BasisTimer = new System.Windows.Forms.Timer();
                BasisTimer.Tick += new EventHandler(Basis_Zeitgeber);
                // One-second interval; the timer is only started once a media file is shown.
                BasisTimer.Interval = 1000;
                ComponentResourceManager resources = new ComponentResourceManager(typeof(BASISPROJEKT));
                Icon = resources.GetObject("Basis1") as Icon;
            }
            catch (System.Exception exc)
            {
                Ausnahmeprotokollierung(exc, true);
            }

            try
            {
                MenuStart += new EventHandler(MenuStartHandler);

                // Zeichenfeld-Panel mit StatusBar und BasisMenue erzeugen
                ErzeugeFormPanel(out BGlobals.FormPanel, out BGlobals.VSProps, out BGlobals.HSProps);
                // The status bar comes after the panel so that it docks alongside it. Menus come
                // next, because their hover handlers write into the status bar.
                ErzeugeStatusBar(out BGlobals.StBar);
                ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language);

                // Bild- Video- oder Tondatei laden
                if (BGlobals.Multimedia_Anzeige)
                    Image_Audio_Video_Laden(false);

                // Anstoss des Threads mit dem zeitkritischen Hauptprogramm
                Arbeitsthread = new Thread(MT_Programmschleife);
                // The worker thread is named after the window title and is started last, after the
                // panel exists. It still waits for the graphics objects that PanelOnResize
                // creates.
                Arbeitsthread.Name = Text;
                Arbeitsthread.Start();
            }
            catch (System.Exception exc)
            {
                Ausnahmeprotokollierung(exc, true);
            }
        }

		protected override void OnResize(EventArgs e)
		{
			// SymbolSize follows the minimized state. While it is true PanelOnResize does nothing,
			// and Titeltext applies only titles meant for the minimized state.
			if(FormWindowState.Minimized == WindowState)
			{
				// Programm verzögern bei Minimierung
				BGlobals.SymbolSize = true;
            }
			else if(BGlobals.SymbolSize)
			{
				// Programm wird Vollbildgröße wiederhergestellt
				BGlobals.SymbolSize = false;
			}
			base.OnResize(e);		
		}

		protected virtual void FormOnMove(Object form, EventArgs e)
		{}

		/// <summary>
		/// For video or audio, the wheel moves the playback position by one SmallChange per notch.
		/// For images, the upper half of the client area scrolls vertically and the lower half
		/// horizontally, by the wheel delta.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
            Int32 Vi = BGlobals.VSProps.Value;
            Int32 Hi = BGlobals.HSProps.Value;
            if (Video_Anzeige | Audio_Anzeige)
            {
                if (e.Delta > 0)
                    Hi = Hi + BGlobals.HSProps.SmallChange;
                else
                    Hi = Hi - BGlobals.HSProps.SmallChange;
            }
            else if (Image_Anzeige)
            {
                if (e.Y <= BGlobals.GDIPlusClientSize.Height / 2)
                    Vi = Vi + e.Delta;
                else
                    Hi = Hi + e.Delta;
            }

            // Both values are clamped to their scroll ranges before use, since wheel steps can
            // overshoot.
            if (Vi < BGlobals.VSProps.Minimum)		// Vi MUSS hier auf Minimum überprüft werden!
                Vi = BGlobals.VSProps.Minimum;
            if (Vi > BGlobals.VSProps.Maximum)		// Vi MUSS hier auf Maximum überprüft werden!
                Vi = BGlobals.VSProps.Maximum;

            if (Hi < BGlobals.HSProps.Minimum)
                Hi = BGlobals.HSProps.Minimum;
            if (Hi > BGlobals.HSProps.Maximum)		// Hi muss auf Maximum überprüft werden
                Hi = BGlobals.HSProps.Maximum;

            // The panel is repainted only when a position actually changed; in media mode the
            // repaint also seeks the player.
            if ((BGlobals.VSProps.Value != Vi) || (BGlobals.HSProps.Value != Hi))
			{
                BGlobals.VSProps.Value = Vi;
                BGlobals.HSProps.Value = Hi;
                BGlobals.FormPanel.Invalidate();
			}
		}

		/// <summary>
		/// Ctrl selects fine steps: SmallChange for scrolling and 5 pixels for moving the mouse
		/// cursor. Without Ctrl, LargeChange and 20 pixels are used. Arrow keys scroll when the
		/// matching bar is visible and otherwise move the mouse cursor.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);

            Int32 Vi = BGlobals.VSProps.Value;
            Int32 Hi = BGlobals.HSProps.Value; 
			Point	Now = Cursor.Position;
			Point	Step = Point.Empty;
			int Inc = e.Control ? 5 : 20;
			Step.X = (e.Control) ? BGlobals.HSProps.SmallChange : BGlobals.HSProps.LargeChange;
			Step.Y = (e.Control) ? BGlobals.VSProps.SmallChange : BGlobals.VSProps.LargeChange;

			switch (e.KeyCode)
			{
				// Toggles play and pause, and changes the step sizes of the time bar to suit.
				// Example: Maximum 120000 ms while playing gives 1200 and 12000 ms steps. While
				// paused, a 0.04 s frame time gives a 40 ms small step and a large step of
				// min(12000, 10000) = 10000 ms.
				case Keys.Pause:		// Play-Taste auf der Fernbedieung am Media-Player
                case Keys.MediaPlayPause:
                    if (Video_Anzeige && BasisVideo != null)
                    {
                        if (BasisVideo.Paused == true)
                        {
                            BGlobals.HSProps.SmallChange = BGlobals.HSProps.Maximum / 100;
                            BGlobals.HSProps.LargeChange = BGlobals.HSProps.Maximum / 10;
                            BasisVideo.Play();
                        }
                        else
                        {
                            BGlobals.HSProps.SmallChange = (int)(BasisVideo.AverageTimePerFrame * 1000);
                            BGlobals.HSProps.LargeChange = Math.Min((BGlobals.HSProps.Maximum / 10), 10000);
                            BasisVideo.Pause();
                        }
                    }
                    if (Audio_Anzeige && BasisAudio != null)
                    {
                        if (BasisAudio.Playing == true)
                            BasisAudio.Pause();
                        else
                            BasisAudio.Play();
                    }
                    // Sets the program's pause flag as well, whichever media state applies.
                    BGlobals.Pause = true;                             // Pause-Variable für Abbruch nutzen !!!!
					break;
				// Home and End jump to the ends of each visible bar; hidden bars keep their value.
				case Keys.Home:
					if (BGlobals.HSProps.Visible) Hi = BGlobals.HSProps.Minimum;
					if (BGlobals.VSProps.Visible) Vi = BGlobals.VSProps.Minimum;
					break;
				case Keys.End:
					if (BGlobals.HSProps.Visible) Hi = BGlobals.HSProps.Maximum;
					if (BGlobals.VSProps.Visible) Vi = BGlobals.VSProps.Maximum;
					break;
				case Keys.Next:
					if (BGlobals.VSProps.Visible) Vi = System.Math.Min(BGlobals.VSProps.Maximum, (Vi + BGlobals.VSProps.LargeChange));
					break;
				case Keys.Prior:
					if (BGlobals.VSProps.Visible) Vi = System.Math.Max(BGlobals.VSProps.Minimum, (Vi - BGlobals.VSProps.LargeChange));
					break;
				case Keys.Right:
				case Keys.NumPad6:
					if (BGlobals.HSProps.Visible) Hi = System.Math.Min(BGlobals.HSProps.Maximum, (Hi + Step.X));
					else Now.X += Inc;
					break;
				case Keys.Left:
				case Keys.NumPad4:
					if (BGlobals.HSProps.Visible) Hi = System.Math.Max(BGlobals.HSProps.Minimum, (Hi - Step.X));
					else Now.X -= Inc;
					break;
				case Keys.Down:
				case Keys.NumPad2:
					if (BGlobals.VSProps.Visible) Vi = System.Math.Min(BGlobals.VSProps.Maximum, (Vi + Step.Y));
					else Now.Y += Inc;
					break;
				case Keys.Up:
				case Keys.NumPad8:
					if (BGlobals.VSProps.Visible) Vi = System.Math.Max(BGlobals.VSProps.Minimum, (Vi - Step.Y));
					else Now.Y -= Inc;
					break;
			}

            // Clamped again because the media step sizes can push values past the range.
            if (Vi < BGlobals.VSProps.Minimum)		// Vi MUSS hier auf Minimum überprüft werden!
                Vi = BGlobals.VSProps.Minimum;
            if (Vi > BGlobals.VSProps.Maximum)		// Vi MUSS hier auf Maximum überprüft werden!
                Vi = BGlobals.VSProps.Maximum;

            if (Hi < BGlobals.HSProps.Minimum)
                Hi = BGlobals.HSProps.Minimum;
            if (Hi > BGlobals.HSProps.Maximum)		// Hi muss auf Maximum überprüft werden
                Hi = BGlobals.HSProps.Maximum;

            if ((BGlobals.VSProps.Value != Vi) || (BGlobals.HSProps.Value != Hi))
			{
                BGlobals.VSProps.Value = Vi;
                BGlobals.HSProps.Value = Hi;
                BGlobals.FormPanel.Invalidate();
			}
			// Written back every time; when no cursor key was pressed this is the unchanged
			// position.
			Cursor.Position = Now;
		}

		/// <summary>
		/// Saves the settings first, then stops the worker loop and waits up to 3 s for the thread.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
            Programm_Init(2, Init_Dateiname);     // Basisdaten serialisieren
            ProgLoop = false;
			try
            {
                // Join returns false if the worker is still running after 3 s; the graphics
                // objects are then left alone so they are not disposed under an active drawing
                // call.
                Boolean done = Arbeitsthread.Join(3000);
                // Reports how many exceptions were logged, when that is enabled in the settings.
                if ((BGlobals.catch_Ausnahmen > 0) && BGlobals.Ausnahmemeldung)
                    MessageBox.Show(BGlobals.catch_Ausnahmen.ToString() +
                        BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 5], Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                if (done == true)
                {
                    if (BGlobals.GDIPlus != null)               {BGlobals.GDIPlus.Dispose(); BGlobals.GDIPlus = null;}
                    // Stops a running GIF animation before its bitmap is disposed.
                    if(ImageAnimator.CanAnimate(BGlobals.BasisBitmap) && (ehAnimBitmap != null))
                        ImageAnimator.StopAnimate(BGlobals.BasisBitmap, ehAnimBitmap);
                    if (BGlobals.BasisBitmap != null)           {BGlobals.BasisBitmap.Dispose(); BGlobals.BasisBitmap = null; }
                    if (BGlobals.BitmapGrafik != null)          {BGlobals.BitmapGrafik.Dispose(); BGlobals.BitmapGrafik = null;}
                    if (BGlobals.FormPanel != null)             {BGlobals.FormPanel.Dispose(); BGlobals.FormPanel = null;}
                    if (BGlobals.StBar != null)                 {BGlobals.StBar.Dispose(); BGlobals.StBar = null;}
                    if (BGlobals.BasisHauptMenue != null)       {BGlobals.BasisHauptMenue.Dispose(); BGlobals.BasisHauptMenue = null;}
                    if (BGlobals.BasisKontextMenue != null)     {BGlobals.BasisKontextMenue.Dispose(); BGlobals.BasisKontextMenue = null;}
                    if (BasisTimer != null)             
                    {
                        BasisTimer.Stop();
                        BasisTimer.Tick -= new EventHandler(Basis_Zeitgeber);
                        BasisTimer.Dispose();
                    }
                    // The shared log writer is closed only when no other MDI child is left using
                    // it.
                    if (MdiParent == null || MdiParent.MdiChildren.Length <= 1) 
                        if (BGlobals.SWriter != null)
                        {
                            BGlobals.SWriter.Close();
                            BGlobals.SWriter.Dispose();
                            BGlobals.SWriter = null;
                        }
                }
            }
            catch { }
        }

		/// <summary>
		/// Releases the DirectX players and the components container along with the form's managed
		/// resources.
		/// </summary>
		protected override void Dispose(Boolean disposing)
		{
			if(disposing)
            {
                if (BasisVideo != null) BasisVideo.Dispose();
                if (BasisAudio != null) BasisAudio.Dispose();
                if (components != null) components.Dispose();
            }
			base.Dispose(disposing);
		}

		/// <summary>
		/// Rebuilds the screen Graphics for the panel's new size and applies the quality settings;
		/// values outside 0 to 3 keep the default modes. In drawing mode the backing bitmap is
		/// recreated blank at the new size, while an existing graphic or media bitmap is kept.
		/// </summary>
		protected virtual void PanelOnResize(Object panel, EventArgs e)
		{
			// Does nothing while minimized, so no zero-size Graphics or Bitmap is created.
			if (BGlobals.SymbolSize)
			{
				return;
			}
            try
            {
                // The worker is parked while GDIPlus and the bitmap are swapped, because it draws
                // on both. The finally block releases it on every path, including the early
                // return.
                ThreadSynchroStart();

                // ---BASIS-Bitmap---
                if (BGlobals.GDIPlus != null) { BGlobals.GDIPlus.Dispose(); BGlobals.GDIPlus = null; }

                // Das Graphikobjekt wird an die Clientgröße des FormularPanels anpasst.
                BGlobals.GDIPlus = BGlobals.FormPanel.CreateGraphics();
                BGlobals.GDIPlusClientSize = BGlobals.FormPanel.ClientSize;
                if (BGlobals.GrafikQualitaet == 0)
                    BGlobals.GDIPlus.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                else if (BGlobals.GrafikQualitaet == 1)
                    BGlobals.GDIPlus.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                else if (BGlobals.GrafikQualitaet == 2)
                    BGlobals.GDIPlus.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                else if (BGlobals.GrafikQualitaet == 3)
                    BGlobals.GDIPlus.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                if (BGlobals.PixelOffset == 0)
                    BGlobals.GDIPlus.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
                else if (BGlobals.PixelOffset == 1)
                    BGlobals.GDIPlus.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                else if (BGlobals.PixelOffset == 2)
                    BGlobals.GDIPlus.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                else if (BGlobals.PixelOffset == 3)
                    BGlobals.GDIPlus.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;

                // A loaded picture or finished graphic is kept across resizes; in media mode only
                // the scroll bars are updated.
                if ((BGlobals.BasisBitmap != null) && (BGlobals.Grafik_Anzeige || BGlobals.Multimedia_Anzeige))
                {
                    if (BGlobals.Multimedia_Anzeige) BasisProcs.Rollbalkenverw();
                    return;
                }
                else
                {
                    if (BGlobals.BasisBitmap != null) { BGlobals.BasisBitmap.Dispose(); BGlobals.BasisBitmap = null; }
                    if (BGlobals.BitmapGrafik != null) { BGlobals.BitmapGrafik.Dispose(); BGlobals.BitmapGrafik = null; }
                    // The bitmap matches the client size and is created compatible with the screen
                    // Graphics, so its earlier drawing is lost.
                    BGlobals.BasisBitmap = new Bitmap(BGlobals.GDIPlusClientSize.Width, BGlobals.GDIPlusClientSize.Height, BGlobals.GDIPlus);
                    BGlobals.BitmapGrafik = Graphics.FromImage(BGlobals.BasisBitmap);
                    if (BGlobals.GrafikQualitaet == 0)
                        BGlobals.BitmapGrafik.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                    else if (BGlobals.GrafikQualitaet == 1)
                        BGlobals.BitmapGrafik.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    else if (BGlobals.GrafikQualitaet == 2)
                        BGlobals.BitmapGrafik.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    else if (BGlobals.GrafikQualitaet == 3)
                        BGlobals.BitmapGrafik.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                    if (BGlobals.PixelOffset == 0)
                        BGlobals.BitmapGrafik.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
                    else if (BGlobals.PixelOffset == 1)
                        BGlobals.BitmapGrafik.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                    else if (BGlobals.PixelOffset == 2)
                        BGlobals.BitmapGrafik.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                    else if (BGlobals.PixelOffset == 3)
                        BGlobals.BitmapGrafik.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;
                }
                return;
            }
            catch
            {
                // If creation fails, both bitmap objects are dropped and a message is shown.
                MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 7], Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (BGlobals.BasisBitmap != null) { BGlobals.BasisBitmap.Dispose(); BGlobals.BasisBitmap = null; }
                if (BGlobals.BitmapGrafik != null) { BGlobals.BitmapGrafik.Dispose(); BGlobals.BitmapGrafik = null; }
            }
            finally
            {
                ThreadSynchroEnde();
            }
        }

		/// <summary>
		/// Paint handler for the panel. For video it sizes the picture and seeks to the scroll
		/// position; for audio it only seeks. It then redraws the backing bitmap unless a video is
		/// showing, since the video renders itself on the panel.
		/// </summary>
		protected virtual void PanelOnPaint(Object panel, PaintEventArgs pea)
		{
            try
            {
                // The worker is parked during painting so it does not draw on the same Graphics at
                // the same time.
                ThreadSynchroStart();
                if (Video_Anzeige && (BasisVideo != null))
                {
                    Size Gsize = new Size();

                    if (BGlobals.Originalgroesse)
                        Gsize = BasisVideo.DefaultSize; // volle Größe des Videos
                    else
                    {
                        // Fits the video into the panel and keeps its aspect ratio. Example:
                        // 640x480 in an 800x500 panel gives 800x600 first; 600 is too tall, so the
                        // size becomes 666x500.
                        float aspectRatio = (float)BasisVideo.DefaultSize.Width / BasisVideo.DefaultSize.Height;
                        Gsize.Width = BGlobals.GDIPlusClientSize.Width;
                        Gsize.Height = (int)(Gsize.Width / aspectRatio);
                        if (Gsize.Height > BGlobals.GDIPlusClientSize.Height)
                        {
                            Gsize.Height = BGlobals.GDIPlusClientSize.Height;
                            Gsize.Width = (int)(Gsize.Height * aspectRatio);
                        }
                    }
                    BasisVideo.Size = Gsize;
                    // Horizontal scroll values are milliseconds, so dividing by 1000 gives the
                    // player's position in seconds; scrolling therefore seeks.
                    BasisVideo.CurrentPosition = ((double)BGlobals.HSProps.Value) / 1000.0;
                }
                else if (Audio_Anzeige && (BasisAudio != null))
                {
                    BasisAudio.CurrentPosition = ((double)BGlobals.HSProps.Value) / 1000.0;
                }

                if (BGlobals.BasisBitmap != null && (BGlobals.GDIPlus != null) && (Video_Anzeige == false))
                {
                    // In drawing mode, or for an image at original size, the bitmap is drawn
                    // shifted by the scroll offsets, so the scroll bars pan across it.
                    if ((BGlobals.Multimedia_Anzeige == false && BGlobals.Grafik_Anzeige) ||
                        (Image_Anzeige && BGlobals.Originalgroesse))
                    {
                        var Point = new Point(-BGlobals.HSProps.Value, -BGlobals.VSProps.Value);
                        var Rect = new Rectangle(Point, BGlobals.BasisBitmap.Size);
                        BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, Rect);     // Einstellen der Bildgröße ist bei GIFs zwecklos
                    }
                    else if (Image_Anzeige && Bildanimation == false)
                    {
                        // A still image not shown at original size is fitted into the panel with
                        // the same aspect rule as video. The background is cleared first, so old
                        // content does not show around it.
                        float aspectRatio = (float)ImageSize_Original.Width / ImageSize_Original.Height;
                        ImageSize.Width = BGlobals.GDIPlusClientSize.Width;
                        ImageSize.Height = (int)(ImageSize.Width / aspectRatio);
                        if (ImageSize.Height > BGlobals.GDIPlusClientSize.Height)
                        {
                            ImageSize.Height = BGlobals.GDIPlusClientSize.Height;
                            ImageSize.Width = (int)(ImageSize.Height * aspectRatio);
                        }
                        BGlobals.GDIPlus.Clear(this.BackColor);
                        BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, 0, 0, ImageSize.Width, ImageSize.Height);
                    }
                    else
                    {
                        // Animated images are drawn unscaled at the origin, matching what
                        // Animated_Bitmap draws on each frame.
                        BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, 0, 0);
                    }
                }
                return;
            }
            catch (System.Exception e)
            {
                Ausnahmeprotokollierung(e, true);
            }
            finally
            {
                ThreadSynchroEnde();
            }
        }

		/// <summary>
		/// A right-click pauses the drawing.
		/// </summary>
		protected virtual void PanelOnMouseDown(Object panel, MouseEventArgs e)
		{
            if(e.Button == MouseButtons.Right)
				BGlobals.Pause = true;
		}

		protected virtual void PanelOnMouseMove(Object panel, MouseEventArgs e)
        {}

		/// <summary>
		/// Passes vertical and horizontal scroll events on to the matching BasisProcs handlers.
		/// </summary>
		protected virtual void PanelOnScroll(Object panel, ScrollEventArgs sea) 
		{
			if(sea.ScrollOrientation == ScrollOrientation.VerticalScroll)
				BasisProcs.VertRollbalken(sea);
			else if(sea.ScrollOrientation == ScrollOrientation.HorizontalScroll)
				BasisProcs.HorzRollbalken(sea);
		}

		protected virtual void PanelOnDragEnter(Object panel, DragEventArgs e)
		{
			// Drops are offered only outside the test version. The first dropped file is checked
			// by actually opening it, and the Copy effect is allowed only if that works.
			if((BGlobals.TESTVERSION == false) && (e.Data.GetDataPresent(DataFormats.FileDrop) == true))
			{
                String[] fn = (String[])e.Data.GetData(DataFormats.FileDrop);
                if (Multimediadatei_OK(fn[0]) == true)
                    e.Effect = DragDropEffects.Copy;
                else
                    e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Takes only the first dropped file and loads it without a dialog, as a video, audio or
		/// image according to its extension.
		/// </summary>
		protected virtual void PanelOnDragDrop(Object panel, DragEventArgs e)
		{
            String[] fn = (String[])e.Data.GetData(DataFormats.FileDrop);
            DialogFileName = fn[0];
            Image_Audio_Video_Laden(false);
		}

		public virtual void MenuStartHandler(Object menue, EventArgs e)
		{}

		/// <summary>
		/// Also used as the menu close and mouse-leave handler. It restores panel 1 to the loaded
		/// file name in media mode, or to the default hint otherwise.
		/// </summary>
		public virtual void MenuCompleteHandler(Object menue, EventArgs e)
		{
            if (BGlobals.Multimedia_Anzeige)
            {
                StBarPanel1.Text = Path.GetFileName(DialogFileName);
                StBarPanel1.ToolTipText = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 4];
            }
            else
            {
                StBarPanel1.Text = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 2];
                StBarPanel1.ToolTipText = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 3];
            }
        }

		protected virtual void HauptMenueOnSelect(Object menue, EventArgs e)
		{
			ToolStripMenuItem sItem = (ToolStripMenuItem)menue;
			// Shows the hover hint from column 1 of the text table, using the item's ImageIndex as
			// its row position.
			BGlobals.StBar.Panels[0].Text = BASIS_MENUE_TEXTE.HauptMenueTexte[BGlobals.User_Language - 1, sItem.ImageIndex, 1];
		}

		/// <summary>
		/// Only item 0, the pause entry, acts here; the other program items do nothing in this
		/// class.
		/// </summary>
		public virtual void ProgrammMenueOnClick(Object menue, EventArgs e)
		{
			ToolStripMenuItem	pItem = (ToolStripMenuItem)menue;
			if(pItem.ImageIndex == 0)		// Pause-Funktion
				BGlobals.Pause = !BGlobals.Pause;
		}

		protected virtual void ProgrammMenueOnPopup(Object menue, EventArgs e)
		{}

		protected virtual void ProgrammMenueOnSelect(Object menue, EventArgs e)
		{
			ToolStripMenuItem	pItem = (ToolStripMenuItem)menue;
			BGlobals.StBar.Panels[0].Text = BASIS_MENUE_TEXTE.ProgrammMenueTexte[BGlobals.User_Language - 1, pItem.ImageIndex, 1];
		}

		/// <summary>
		/// Context menu actions by item position: 0 toggles pause, 1 opens the settings dialog, 2
		/// prints the bitmap, 3 saves it.
		/// </summary>
		protected virtual void KontextMenueOnClick(Object menue, EventArgs e)
		{
			ToolStripMenuItem	kItem = (ToolStripMenuItem)menue;
			switch(kItem.ImageIndex)
			{
				case 0:		// Pause-Funktion
					BGlobals.Pause = !BGlobals.Pause;
					break;
				case 1:		// BASISPROJEKTs aufrufen
					BDialog = new BASIS_DIALOG(BGlobals);
					BDialog.Owner = this;
					BDialog.ShowDialog();
                    // Closing the dialog with OK rebuilds the graphics, so changed quality or
                    // offset settings take effect.
                    if (BDialog.DialogResult == DialogResult.OK) PanelOnResize(BGlobals.FormPanel, EventArgs.Empty);
					BDialog.Dispose();                          // getestet 22.10.2015
					BDialog = null;
					break;
				case 2:		// Drucken
					BasisBitmapDrucken();
					break;
				case 3:		// Bild speichern
					BasisBitmapSpeichern();
					break;
			}
		}

		protected virtual void KontextMenueOnPopup(Object menue, EventArgs e)
		{}

		protected virtual void KontextMenueOnSelect(Object menue, EventArgs e)
		{
			ToolStripMenuItem	kItem = (ToolStripMenuItem)menue;
			BGlobals.StBar.Panels[0].Text = BASIS_MENUE_TEXTE.KontextMenueTexte[BGlobals.User_Language - 1, kItem.ImageIndex, 1];
		}

		/// <summary>
		/// Base menu actions by item position. They match the context menu shifted by one, and add
		/// loading a media file, switching original size and toggling the status bar.
		/// </summary>
		protected virtual void BasisMenueOnClick(Object menue, EventArgs e)
		{
			ToolStripMenuItem	uItem = (ToolStripMenuItem)menue;
			int Index = uItem.ImageIndex;
			switch(Index)
			{
				case 0:		// BASISPROJEKTs aufrufen
					BDialog = new BASIS_DIALOG(BGlobals);
					BDialog.Owner = this;
					BDialog.ShowDialog();
                    if (BDialog.DialogResult == DialogResult.OK) PanelOnResize(BGlobals.FormPanel, EventArgs.Empty);
					BDialog.Dispose();
					BDialog = null;
					break;
				case 1:		// Drucken
					BasisBitmapDrucken();
					break;
				case 2:		// Bild speichern
					BasisBitmapSpeichern();
					break;
				case 3:		// Multimedialdateien laden
					Image_Audio_Video_Laden(true);
					break;
				case 4:		// Anzeigegröße umstellen
					// Flips the setting and its check mark together, then updates the scroll bars
					// and repaints for the new display size.
					uItem.Checked = BGlobals.Originalgroesse = !BGlobals.Originalgroesse;
					BasisProcs.Rollbalkenverw();
					this.Refresh();
					break;
				case 5:		// StatusBarAnzeige
					// The toggled visibility is copied into StBarAnzeige, so it is saved with the
					// settings.
					BGlobals.StBar.Visible = !BGlobals.StBar.Visible;
					BGlobals.StBarAnzeige = BGlobals.StBar.Visible;
					break;
			}
		}

		/// <summary>
		/// In the test version, item 3 (loading a media file) is disabled each time the menu opens.
		/// </summary>
		protected virtual void BasisMenueOnPopup(Object menue, EventArgs e)
		{
            if(BGlobals.TESTVERSION == true)
                BGlobals.BasisMenueItems[3].Enabled = false;
		}

		protected virtual void BasisMenueOnSelect(Object menue, EventArgs e)
		{
			ToolStripMenuItem	uItem = (ToolStripMenuItem)menue;
			BGlobals.StBar.Panels[0].Text = BASIS_MENUE_TEXTE.BasisMenueTexte[BGlobals.User_Language - 1, uItem.ImageIndex, 1];
		}

		/// <summary>
		/// Help actions by item position. Item 0 only holds the language submenu, 1 opens the help
		/// contents, 2 opens the menu page, and 3 shows the about box. For items 1 and 2 the help
		/// file is chosen by Help_Language 1 to 7; other values open nothing.
		/// </summary>
		protected virtual void HilfeMenueOnClick(Object menue, EventArgs e)
        {
            ToolStripMenuItem	hItem = (ToolStripMenuItem)menue;
			switch(hItem.ImageIndex)
			{
				case 1:		// Hilfeverzeichnis aufrufen
					switch(BGlobals.Help_Language)
					{
						case 1: Help.ShowHelp(this, @"Basis5_0_Deutsch.chm", HelpNavigator.TableOfContents);
							break;
						case 2: Help.ShowHelp(this, @"Basis5_0_English.chm", HelpNavigator.TableOfContents);
							break;
						case 3: Help.ShowHelp(this, @"Basis5_0_Spanish.chm", HelpNavigator.TableOfContents);
							break;
						case 4: Help.ShowHelp(this, @"Basis5_0_Portuguese.chm", HelpNavigator.TableOfContents);
							break;
						case 5: Help.ShowHelp(this, @"Basis5_0_Italian.chm", HelpNavigator.TableOfContents);
							break;
						case 6: Help.ShowHelp(this, @"Basis5_0_French.chm", HelpNavigator.TableOfContents);		// getestet 09032015
							break;
						case 7: Help.ShowHelp(this, @"Basis5_0_other.chm", HelpNavigator.TableOfContents);
							break;
					}
					break;
				case 2:		// Menü aufrufen
					switch(BGlobals.Help_Language)
					{
						case 1:
							Help.ShowHelp(this, @"Basis5_0_Deutsch.chm", @"html/Menue.htm");
							break;
						case 2:
							Help.ShowHelp(this, @"Basis5_0_English.chm", @"html/Menue.htm");
							break;
						case 3:
							Help.ShowHelp(this, @"Basis5_0_Spanish.chm", @"html/Menue.htm");
							break;
						case 4:
							Help.ShowHelp(this, @"Basis5_0_Portuguese.chm", @"html/Menue.htm");
							break;
						case 5:
							Help.ShowHelp(this, @"Basis5_0_Italian.chm", @"html/Menue.htm");
							break;
                        case 6:
                            Help.ShowHelp(this, @"Basis5_0_French.chm", @"html/Menue.htm");         // getestet 09032015
                            break;
						case 7:
							Help.ShowHelp(this, @"Basis5_0_other.chm", @"html/Menue.htm");
                            break;
                    }
					break;
				case 3:		// Über das BASISPROJEKT
                    UEBERDIALOG Ueber = new UEBERDIALOG(BGlobals.User_Language);
                    Ueber.Owner = this;
                    Ueber.Text = Text;
                    Assembly Framework = Assembly.GetExecutingAssembly();
                    // IntPtr.Size is 4 or 8 bytes, so the about box reports 32 or 64 bits for the
                    // running process.
                    Int32 Bits = 8 * IntPtr.Size;
                    Ueber.Ueber_TextBox.Text = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 1] + Environment.NewLine + Environment.NewLine +
                        Framework.GetName().ToString() + Environment.NewLine + Environment.NewLine + "CLR " + Environment.Version.ToString() + Environment.NewLine +
                        Environment.OSVersion.ToString() + Environment.NewLine + ".Net-Platform: " + Bits.ToString() + " Bit" + Environment.NewLine;

                    Ueber.ShowDialog();
                    Ueber.Dispose();
                    break;
			}
			return;
		}

		protected virtual void HilfeMenueOnSelect(Object menue, EventArgs e)
		{
			ToolStripMenuItem	hItem = (ToolStripMenuItem)menue;
			BGlobals.StBar.Panels[0].Text = BASIS_MENUE_TEXTE.HilfeMenueTexte[BGlobals.User_Language - 1, hItem.ImageIndex, 1];
		}
		protected virtual void SpracheMenueOnClick(Object menue, EventArgs e)
		{
			ToolStripMenuItem	zItem = (ToolStripMenuItem)menue;
			// Items 0 to 5 set both the display and help language to that position plus one, then
			// rebuild all menus in the new language. Item 6 carries the help-language submenu and
			// changes nothing itself.
			if(zItem.ImageIndex < 6)
			{
				BGlobals.User_Language = BGlobals.Help_Language = zItem.ImageIndex + 1;
				ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language);
			}
		}

		protected virtual void SpracheMenueOnSelect(Object menue, EventArgs e)
		{
			ToolStripMenuItem	sItem = (ToolStripMenuItem)menue;
			BGlobals.StBar.Panels[0].Text = BASIS_MENUE_TEXTE.SpracheMenueTexte[BGlobals.User_Language - 1, sItem.ImageIndex, 1];
		}

		/// <summary>
		/// Changes only the help language, then rebuilds the menus so the new check mark is shown.
		/// </summary>
		protected virtual void HilfeTextSpracheMenueOnClick(Object menue, EventArgs e)
		{
			ToolStripMenuItem	htzItem = (ToolStripMenuItem)menue;
			BGlobals.Help_Language = htzItem.ImageIndex + 1;
			ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language);
		}

		protected virtual void HilfeTextSpracheMenueOnSelect(Object menue, EventArgs e)
		{
			ToolStripMenuItem	sItem = (ToolStripMenuItem)menue;
			// Im Programm ist für den Stringindex "User_Language" statt "Help_Language" programmiert wegen
			// nicht vercodeter Länderselektion in der Anwahl der Hilfsprachen
			BGlobals.StBar.Panels[0].Text = BASIS_MENUE_TEXTE.HtSpracheMenueTexte[BGlobals.User_Language - 1, sItem.ImageIndex, 1];
		}

		/// <summary>
		/// Pauses drawing and saves the backing bitmap. The image format comes from the typed
		/// extension, which is compared case-sensitively, so ".PNG" takes the default branch. The
		/// dialog starts in the folder of the last used file.
		/// </summary>
		protected virtual void BasisBitmapSpeichern()
		{
			BGlobals.Pause = true;

			// SaveFileDialog aufrufen
			SaveFileDialog FDlgSpeichern = new SaveFileDialog();
			FDlgSpeichern.InitialDirectory = Path.GetDirectoryName(DialogFileName);
			FDlgSpeichern.FileName = Path.GetFileNameWithoutExtension(DialogFileName);
			FDlgSpeichern.AddExtension = true;
            FDlgSpeichern.Filter = "Windows Bitmap (*.bmp)|*.bmp|Portable Network Graphics (*.png)|*.png|Graphics Interchange Format (*.gif)|*.gif|JPEG File Interchange Format (*.jpg)|*.jpg;*.jpeg;*.jfif|Tagged Imaged File Format (*.tif)|*.tif;*.tiff";

            if (FDlgSpeichern.ShowDialog() == DialogResult.OK)
			{
                String Extension = Path.GetExtension(FDlgSpeichern.FileName);
                try
                {
                    // Some extensions handled here are not in the dialog filter, for example .ico
                    // or .emf; they still work when typed.
                    switch(Extension)
                    {
                        case ".bmp":
                            BGlobals.BasisBitmap.Save(FDlgSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                            break;
                        case ".png":
                            BGlobals.BasisBitmap.Save(FDlgSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Png);
                            break;
                        case ".gif":
                            BGlobals.BasisBitmap.Save(FDlgSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Gif);
                            break;
                        case ".jpg":
                            BGlobals.BasisBitmap.Save(FDlgSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                            break;
                        case ".jpeg":
                            BGlobals.BasisBitmap.Save(FDlgSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                            break;
                        case ".jfif":
                            BGlobals.BasisBitmap.Save(FDlgSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                            break;
                        case ".tif":
                            BGlobals.BasisBitmap.Save(FDlgSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Tiff);
                            break;
                        case ".tiff":
                            BGlobals.BasisBitmap.Save(FDlgSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Tiff);
                            break;
                        case ".exif":
                            BGlobals.BasisBitmap.Save(FDlgSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Exif);
                            break;
                        case ".wmf":
                            BGlobals.BasisBitmap.Save(FDlgSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Wmf);
                            break;
                        case ".emf":
                            BGlobals.BasisBitmap.Save(FDlgSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Emf);
                            break;
                        case ".mbmp":
                            BGlobals.BasisBitmap.Save(FDlgSpeichern.FileName, System.Drawing.Imaging.ImageFormat.MemoryBmp);
                            break;
                        case ".ico":
                            BGlobals.BasisBitmap.Save(FDlgSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Icon);
                            break;
                        default:
                            BGlobals.BasisBitmap.Save(FDlgSpeichern.FileName);
                            break;
                    }
                }
                catch (Exception Ex)
                {
                    // A failed save shows the error and returns, leaving DialogFileName unchanged.
                    MessageBox.Show(Ex.Message, Text);
                    return;
                }
                // A successful save becomes the remembered file for the next dialog and for the
                // settings file.
                DialogFileName = FDlgSpeichern.FileName;
                FDlgSpeichern.Dispose();                    // getestet 22.10.2015
            }
        }

		/// <summary>
		/// Pauses drawing and prints the backing bitmap, split into as many pages as needed. If the
		/// print dialog is cancelled, page setup is offered, and confirming that opens a preview of
		/// the same document.
		/// </summary>
		protected virtual void BasisBitmapDrucken()
		{
			BGlobals.Pause = true;

			// Druckfelder festlegen, die für die Seitenzählung in OnPrintPage verwendet werden
			SeitenAnzHoriz = SeitenAnzVert = DruckerSeitenAnz = -1;

            // PrintDialog aufrufen
            try
            {
                PrtDoc = new PrintDocument();
                PrtDoc.DocumentName = Text;
                // The standard controller prints without a progress window.
                PrtDoc.PrintController = new StandardPrintController();
                PrtDoc.PrintPage += new PrintPageEventHandler(OnPrintPage);

                // The page range defaults to page 1 but can be changed, because AllowSomePages is
                // set.
                if (PrtDialog == null) PrtDialog = new PrintDialog();
                PrtDialog.Document = PrtDoc;
                PrtDialog.PrinterSettings.FromPage = 1;
                PrtDialog.PrinterSettings.ToPage = 1;
                PrtDialog.AllowSomePages = true;
                PrtDialog.AllowPrintToFile = true;
                PrtDialog.UseEXDialog = true;

                if (PrtDialog.ShowDialog() == DialogResult.OK)
                    PrtDoc.Print();
                else
                {
                    // Seiteneinstellungen abfragen
                    PageSetupDialog PgDialog = new PageSetupDialog();
                    PgDialog.Document = PrtDoc;
                    PgDialog.AllowMargins = false;

                    if (PgDialog.ShowDialog() == DialogResult.OK)
                    {
                        // ---Seiten-Vorschau------
                        PrintPreviewDialog Preview = new PrintPreviewDialog();
                        Preview.Owner = this;
                        Preview.Document = PrtDoc;
                        Preview.ShowDialog();
                    }
                }
            }
            catch (System.Exception exc)
            {
                Ausnahmeprotokollierung(exc, true);
            }
            return;
        }

		protected virtual void OnPrintPage(Object print, PrintPageEventArgs ppea)
		{
			RectangleF Druckbereich = ppea.Graphics.VisibleClipBounds;

			// Tile counts are worked out once per job from the bitmap and the printable area, one
			// more than fits completely. Example: a 1000x1300 bitmap on a 400x600 area gives 3
			// columns by 3 rows, 9 pages.
			if (SeitenAnzHoriz == -1)
			{
				// Seitenanzahl aus Bitmapgröße und Druckbereich bestimmen
				SeitenAnzHoriz = BGlobals.BasisBitmap.Width / (int)Druckbereich.Width + 1;
				SeitenAnzVert = BGlobals.BasisBitmap.Height / (int)Druckbereich.Height + 1;
				DruckerSeitenAnz = SeitenAnzHoriz * SeitenAnzVert;
				SeitenNrHoriz = SeitenNrVert = 0;
				// For a page range the start tile is found row by row. Example with 3 columns:
				// FromPage 5 gives column 4 % 3 = 1 and row 4 / 3 = 1, and pages 5 to 6 print 2
				// pages.
				if (PrtDialog.PrinterSettings.PrintRange == PrintRange.SomePages)
				{
					SeitenNrHoriz = (PrtDialog.PrinterSettings.FromPage - 1) % SeitenAnzHoriz;
					SeitenNrVert = (PrtDialog.PrinterSettings.FromPage - 1) / SeitenAnzHoriz;
					SeitenAnzHoriz -= SeitenNrHoriz;
					SeitenAnzVert -= SeitenNrVert;
					DruckerSeitenAnz = PrtDialog.PrinterSettings.ToPage - PrtDialog.PrinterSettings.FromPage + 1;
				}
			}

			// Bild auf der Seite zentrieren, bei Übergröße ganze Seiten drucken
			PointF Zielpunkt = new PointF(Druckbereich.Width / 2 - BGlobals.BasisBitmap.Width / 2,
				Druckbereich.Height / 2 - BGlobals.BasisBitmap.Height / 2);
			// A bitmap smaller than the page is centred at its own size. One wider or taller than
			// the page starts at the edge, and each tile takes a full page in that direction.
			// Example: width 300 on 400 starts at 50, while width 1000 starts at 0 with a 400 wide
			// tile.
			SizeF Ausschnitt = new SizeF(BGlobals.BasisBitmap.Width % Druckbereich.Width,
				BGlobals.BasisBitmap.Height % Druckbereich.Height);
			if (Zielpunkt.X < 0)
			{
				Zielpunkt.X = 0;
				Ausschnitt.Width = Druckbereich.Width;
			}
			if (Zielpunkt.Y < 0)
			{
				Zielpunkt.Y = 0;
				Ausschnitt.Height = Druckbereich.Height;
			}
			RectangleF Ziel = new RectangleF(Zielpunkt, Ausschnitt);
			// Tile column n starts n page widths into the bitmap, and row m starts m page heights
			// down.
			RectangleF Quelle = new RectangleF(SeitenNrHoriz * Druckbereich.Width, SeitenNrVert * Druckbereich.Height,
				Ausschnitt.Width, Ausschnitt.Height);
			try
			{
				ppea.Graphics.DrawImage(BGlobals.BasisBitmap, Ziel, Quelle, GraphicsUnit.Pixel);
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message, Text);
			}

			// nächste Seite bestimmen
			if (SeitenAnzHoriz > 1)
			{
				// Moves right along the current row; after the last column it starts the next row
				// at column 0 with the full column count.
				SeitenAnzHoriz--;
				SeitenNrHoriz++;
			}
			else if (SeitenAnzVert > 1)
			{
				SeitenNrHoriz = 0;
				SeitenAnzHoriz = BGlobals.BasisBitmap.Width / (int)Druckbereich.Width + 1;
				SeitenAnzVert--;
				SeitenNrVert++;
			}

			// Asks for another page until the page count for this job runs out, then resets the
			// state for the next job.
			if (--DruckerSeitenAnz > 0)
				ppea.HasMorePages = true;
			else
			{
				ppea.HasMorePages = false;
				SeitenAnzHoriz = SeitenAnzVert = DruckerSeitenAnz = -1;
			}
		}
    
		/// <summary>
		/// Pauses drawing and loads a media file, either picked in a dialog or taken from
		/// DialogFileName. The exact extension decides between video, audio and image; mixed-case
		/// extensions fall through to the image branch. Any failure shows a message and returns to
		/// drawing mode.
		/// </summary>
		protected virtual void Image_Audio_Video_Laden(bool Dialoganzeige)
		{
            BGlobals.Pause = true;

            if (Dialoganzeige == true)
            {
                //File-Open-Dialog öffnen, Dateiname gewähren;
                OpenFileDialog FDlgOeffnen = new OpenFileDialog();
                FDlgOeffnen.FileName = Path.GetFileNameWithoutExtension(DialogFileName);
                FDlgOeffnen.InitialDirectory = Path.GetDirectoryName(DialogFileName);
                FDlgOeffnen.Filter = "All Image, Video and Audio Files|*.bmp;*.ico;*.gif;*.jpeg;*.jpg;*.jfif;*.png;*.tif;*.tiff;*.wmf;*.emf;*.avi;*.wmv;*.wav;*.mid;|Video Files|*.avi;*.wmv;|Audio Files|*.wav;*.mid;|Windows Bitmap (*.bmp)|*.bmp|Graphics Interchange Format (*.gif)|*.gif|JPEG File Interchange Format (*.jpg)|*.jpg;*.jpeg;*.jfif|Portable Network Graphics (*.png)|*.png|All Files (*.*)|*.*";
                if (FDlgOeffnen.ShowDialog() == DialogResult.OK)
                    DialogFileName = FDlgOeffnen.FileName;
                else return;			// Abbruch des Dialog
            }
            else
            {
                // Without a dialog, an unset name just returns. A missing file is looked for by
                // name in the startup folder, and then in the theater configuration folder when
                // the MDI parent is that theater form.
                if ((DialogFileName == null) || (DialogFileName.Length <= 1)) return;
                Boolean Exist = false;
                FileInfo file = new FileInfo(DialogFileName);
                if (file.Exists == true) Exist = true;
                else
                {
                    // Test auf alternativen Speicherort
                    var MultimediaDateiName = DirectoryPath + @"\" + Path.GetFileName(DialogFileName);
                    file = new FileInfo(MultimediaDateiName);
                    if (file.Exists == true) { Exist = true; DialogFileName = MultimediaDateiName; }
                    else
                    {
                        // Test auf alternativen Speicherort
                        if (MdiParent is TheaterPrj.ALMEZO_THEATER theater)
                        {
                            MultimediaDateiName = DirectoryPath + theater.TheaterGlobals.Konfig_Dateiname + @"\" + Path.GetFileName(DialogFileName);
                            file = new FileInfo(MultimediaDateiName);
                            if (file.Exists == true) { Exist = true; DialogFileName = MultimediaDateiName; }
                        }
                    }
                }
                // If no copy is found, the window returns to drawing mode with a fresh bitmap.
                if (Exist == false)
                {
                    Video_Anzeige = Audio_Anzeige = false;
                    Image_Anzeige = BGlobals.Multimedia_Anzeige = false;
                    PanelOnResize(BGlobals.FormPanel, EventArgs.Empty);
                    BasisProcs.Rollbalkenverw();
                    return;
                }
            }
            // Einlesen der Multimedia-Datei
            try
            {
                String Extension = Path.GetExtension(DialogFileName);
                StatusBarPanel SBP = BGlobals.StBar.Panels[0];
                SBP.Text = Path.GetFileName(DialogFileName);
                SBP.ToolTipText = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 4];
                // The matching extensions are listed in lower and upper case only. The same two
                // lists appear in Multimediadatei_OK.
                if (Extension == ".avi" || Extension == ".wmv" || Extension == ".mp4" || Extension == ".mov" ||
                    Extension == ".vob" || Extension == ".mpeg" ||
                    Extension == ".AVI" || Extension == ".WMV" || Extension == ".MP4" || Extension == ".MOV" ||
                    Extension == ".VOB" || Extension == ".MPEG")
                {
                    if (BasisAudio != null)
                    {
                        Audio_Anzeige = false;
                        BasisAudio.Dispose(); BasisAudio = null;
                    }
                    if (BasisVideo != null)
                    {
                        Video_Anzeige = false;
                        BasisVideo.Dispose(); BasisVideo = null;
                    }
                    // Any previous player is disposed first, so only one file plays at a time.
                    BasisVideo = new Microsoft.DirectX.AudioVideoPlayback.Video(DialogFileName, false);
                    BGlobals.Multimedia_Anzeige = Video_Anzeige = true;
                    Image_Anzeige = Audio_Anzeige = false;
                    // The panel becomes the video's render target, so the video is drawn inside
                    // the client area.
                    BasisVideo.Owner = BGlobals.FormPanel;
                    BasisProcs.Rollbalkenverw();
                    // Playback starts at the beginning, and the timer keeps the time bar and
                    // status bar in step.
                    BasisVideo.CurrentPosition = 0.0D;
                    BasisVideo.Play();
                    if (BasisTimer != null)
                        BasisTimer.Start();
                }
                else if (Extension == ".wav" || Extension == ".mid" || Extension == ".mp3" ||
                    Extension == ".wma" || Extension == ".aac" || Extension == ".ogg" ||
                    Extension == ".WAV" || Extension == ".MID" || Extension == ".MP3" ||
                    Extension == ".WMA" || Extension == ".AAC" || Extension == ".OGG")
                {
                    if (BasisAudio != null)
                    {
                        Audio_Anzeige = false;
                        BasisAudio.Dispose(); BasisAudio = null;
                    }
                    if (BasisVideo != null)
                    {
                        Video_Anzeige = false;
                        BasisVideo.Dispose(); BasisVideo = null;
                    }
                    BasisAudio = new Microsoft.DirectX.AudioVideoPlayback.Audio(DialogFileName, false);
                    BGlobals.Multimedia_Anzeige = Audio_Anzeige = true;
                    Image_Anzeige = Video_Anzeige = false;
                    BasisAudio.CurrentPosition = 0.0D;
                    BasisProcs.Rollbalkenverw();
                    BasisAudio.Play();
                    if (BasisTimer != null)
                        BasisTimer.Start();
                }
                else
                {
                    if (BasisVideo != null)
                    {
                        Video_Anzeige = false;
                        BasisVideo.Dispose(); BasisVideo = null;
                    }
                    if (BasisAudio != null)
                    {
                        Audio_Anzeige = false;
                        BasisAudio.Dispose(); BasisAudio = null;
                    }
                    if (BGlobals.BasisBitmap != null)                        // Behandlung der animierten GIFs
                    {
                        if (ImageAnimator.CanAnimate(BGlobals.BasisBitmap) && (ehAnimBitmap != null))
                            ImageAnimator.StopAnimate(BGlobals.BasisBitmap, ehAnimBitmap);
                        BGlobals.BasisBitmap.Dispose(); BGlobals.BasisBitmap = null;
                    }
                    if (BGlobals.BitmapGrafik != null) { BGlobals.BitmapGrafik.Dispose(); BGlobals.BitmapGrafik = null; }
                    // This bitmap is first used only to check whether the image is animated.
                    // Animated images keep this file-based bitmap, because ImageAnimator reads its
                    // frames.
                    BGlobals.BasisBitmap = new Bitmap(DialogFileName);
                    // The same stored handler is reused, so StopAnimate can later find this
                    // registration.
                    if (ImageAnimator.CanAnimate(BGlobals.BasisBitmap) == true)
                    {
                        if (ehAnimBitmap == null) ehAnimBitmap = new EventHandler(Animated_Bitmap);
                        ImageAnimator.Animate(BGlobals.BasisBitmap, ehAnimBitmap);
                        Bildanimation = true;
                    }
                    else
                    {
                        Bildanimation = false;
                        // Kopie anlegen, damit die Datei nicht gesperrt bleibt
                        if (BGlobals.BasisBitmap != null) { BGlobals.BasisBitmap.Dispose(); BGlobals.BasisBitmap = null; }
                        Image Vorlage = Image.FromFile(DialogFileName);
                        BGlobals.BasisBitmap = new Bitmap(Vorlage);
                        Vorlage.Dispose();
                    }
                    // New drawing surface for the loaded image, so save and print use it.
                    BGlobals.BitmapGrafik = Graphics.FromImage(BGlobals.BasisBitmap);
                    // The original size is kept for the fitted-size calculation and the status
                    // display.
                    ImageSize_Original = BGlobals.BasisBitmap.Size;
                    BGlobals.Multimedia_Anzeige = Image_Anzeige = true;
                    Audio_Anzeige = Video_Anzeige = false;
                    if (BasisTimer != null) BasisTimer.Start();
                    BasisProcs.Rollbalkenverw();
                    this.Refresh();
                }
            }
            catch (Exception)
            {
                // Any load error puts the window back into drawing mode, restores the default
                // status hint, and rebuilds the drawing bitmap.
                MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 0], Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                BGlobals.Multimedia_Anzeige = false;
                Image_Anzeige = Audio_Anzeige = Video_Anzeige = false;
                StBarPanel1.Text = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 2];
                StBarPanel1.ToolTipText = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 3];
                PanelOnResize(BGlobals.FormPanel, EventArgs.Empty);
                BasisProcs.Rollbalkenverw();
            }
            return;
        }

        /// <summary>
        /// ImageAnimator calls this from its own thread, so the call is re-posted to the UI thread.
        /// There UpdateFrames moves the bitmap to the current frame, which is then drawn unscaled
        /// after clearing the panel.
        /// </summary>
        protected virtual void Animated_Bitmap(Object value, EventArgs e)
		{
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke( new EventHandler(Animated_Bitmap), new object[] { value, e } );
            }
            else if(BGlobals.GDIPlus != null)
            {
                ImageAnimator.UpdateFrames(BGlobals.BasisBitmap);				// um das aktuelle Bild zu beziehen
                BGlobals.GDIPlus.Clear(this.BackColor);
                BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, 0, 0);
            }
        }

		/// <summary>
		/// Once per second while media is shown, it adds the status panels it needs and shows the
		/// position, duration and size. For video and audio it also moves the time bar along with
		/// playback.
		/// </summary>
		protected virtual void Basis_Zeitgeber(Object value, EventArgs e)
		{
            try
            {
                if (BGlobals.StBar.Panels.Contains(StBarPanel2) != true) BGlobals.StBar.Panels.Add(StBarPanel2);

                if (Video_Anzeige == true)
                {
                    if (BGlobals.StBar.Panels.Contains(StBarPanel3) != true)
                    {
                        BGlobals.StBar.Panels.Add(StBarPanel3);
                        StBarPanel3.ToolTipText = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 5];
                    }
                    // The playback position in seconds becomes milliseconds for the scroll bar.
                    // Whole seconds are shown as position over duration, for example "12 s / 95
                    // s".
                    BGlobals.HSProps.Value = (int)(BasisVideo.CurrentPosition * 1000.0D);
                    StBarPanel2.Text = ((int)BasisVideo.CurrentPosition).ToString() + " s / " + ((int)BasisVideo.Duration).ToString() + " s";
                    StBarPanel2.ToolTipText = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 7];
                    StBarPanel3.Text = BasisVideo.Size.Width.ToString() + " x " + BasisVideo.Size.Height.ToString();
                }
                else if (Audio_Anzeige == true)
                {
                    // Audio and images have no use for the video size panel, so it is removed for
                    // them.
                    if (BGlobals.StBar.Panels.Contains(StBarPanel3) == true)
                        BGlobals.StBar.Panels.Remove(StBarPanel3);
                    BGlobals.HSProps.Value = (int)(BasisAudio.CurrentPosition * 1000.0D);
                    StBarPanel2.Text = ((int)BasisAudio.CurrentPosition).ToString() + " s / " + ((int)BasisAudio.Duration).ToString() + " s";
                    StBarPanel2.ToolTipText = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 8];
                }
                else if (Image_Anzeige == true)
                {
                    if (BGlobals.StBar.Panels.Contains(StBarPanel3) == true)
                        BGlobals.StBar.Panels.Remove(StBarPanel3);
                    // Animated images report the bitmap's own size. Still images report the
                    // original size or the fitted size from the last paint, according to the
                    // display setting.
                    if (Bildanimation == true)
                        StBarPanel2.Text = BGlobals.BasisBitmap.Width.ToString() + " x " + BGlobals.BasisBitmap.Height.ToString();
                    else
                    {
                        if (BGlobals.Originalgroesse)
                            StBarPanel2.Text = ImageSize_Original.Width.ToString() + " x " + ImageSize_Original.Height.ToString();
                        else
                            StBarPanel2.Text = ImageSize.Width.ToString() + " x " + ImageSize.Height.ToString();
                    }
                    StBarPanel2.ToolTipText = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 6];
                }
            }
            catch (System.Exception ex)
            {
                Ausnahmeprotokollierung(ex, true);
            }
	    }

		/// <summary>
		/// Checks a file by opening it with the same player or Bitmap that loading would use, then
		/// disposing it at once. Any exception means the file is rejected. Names that are null or
		/// one character long are rejected without trying.
		/// </summary>
		protected virtual Boolean Multimediadatei_OK(String MMDateiName)
		{
			if (MMDateiName == null || MMDateiName.Length <= 1) return false;
			try
			{
				String Extension = Path.GetExtension(MMDateiName);
				if(Extension == ".avi" || Extension == ".wmv" || Extension == ".mp4" || Extension == ".mov" ||
                   Extension == ".vob" || Extension == ".mpeg" ||
                   Extension == ".AVI" || Extension == ".WMV" || Extension == ".MP4" || Extension == ".MOV" ||
                   Extension == ".VOB" || Extension == ".MPEG")
				{
					Microsoft.DirectX.AudioVideoPlayback.Video TestVideo = new Microsoft.DirectX.AudioVideoPlayback.Video(MMDateiName, false);
					TestVideo.Dispose();                        // getestet 22.10.2015
					return true;
				}
				else if(Extension == ".wav" || Extension == ".mid" || Extension == ".mp3" ||
					    Extension == ".wma" || Extension == ".aac" || Extension == ".ogg" ||
					    Extension == ".WAV" || Extension == ".MID" || Extension == ".MP3" ||
					    Extension == ".WMA" || Extension == ".AAC" || Extension == ".OGG")
				{
					Microsoft.DirectX.AudioVideoPlayback.Audio TestAudio = new Microsoft.DirectX.AudioVideoPlayback.Audio(MMDateiName, false);
					TestAudio.Dispose();                        // getestet 22.10.2015
					return true;
				}
				else			// denkbar Bildtests: GIF, BMP,ICO
				{
					// Every extension not on the video or audio lists is tried as an image.
					Bitmap TestImage = new Bitmap(MMDateiName);
					TestImage.Dispose();                        // getestet 22.10.2015
					return true;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Delegate types for re-posting these methods to the UI thread with BeginInvoke.
		/// </summary>
		private delegate void ErzeugeFormMenuesDelegate(ref MenuStrip BasisHauptMenue, ref ContextMenuStrip BasisKontextMenue, int User_Language);
		private delegate void Pause_MethodeDelegate(bool Pause);
		private delegate void TiteltextDelegate(String Titel, bool Symbol);
	}
}
