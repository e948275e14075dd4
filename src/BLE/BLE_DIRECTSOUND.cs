/*
 * Plays the game's sound effects through DirectSound, or through SoundPlayer objects when
 * DirectSound is not available. The caller builds one instance and then calls BLEKlangthema, which
 * loads a set of 28 audio streams for a theme from the BLOCKER_EBENEN resources and prepares
 * either DirectSound buffers or players for them. Sound_Play, Klangstatus, Klangstopp and
 * Klangstaerke then look up sounds by 1-based number. Under DirectSound, each sound has a primary
 * buffer plus a configurable number of backbuffers, so that overlapping copies of one sound can
 * play together. A lost buffer makes BLEKlangthema replace the global DSound instance.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Windows.Forms;

using BufferStatus = Microsoft.DirectX.DirectSound.BufferStatus;

namespace BLE
	{
	/// <summary>
	/// Verwaltung des DirectSound-Services
	/// </summary>
	[CLSCompliant(true)]
	public class DIRECTSOUND : zenraTra.DIRECTSOUND
		{
        readonly zenraTra.BASISPROJEKT BPrj;
        readonly zenraTra.BASIS_GLOBALS BGlobals;
        readonly BLOCKER_GLOBALS BLEGlobals;          //Verweis für Bezugaufrufe der Klasse
        readonly int Klangthemen;
		public int Klangdateien;
        /// <summary>
        /// Static, so it is shared by all instances, but every constructor call reallocates it. A
        /// new instance therefore drops any streams that earlier instances had loaded. Rows are
        /// themes and columns are sound slots.
        /// </summary>
        static Stream[,] Klangstreams;
        static Boolean[] Klangthema_geladen;
        /// <summary>
        /// Streams of the active theme, taken by reference from Klangstreams. Its index is the
        /// sound number minus one.
        /// </summary>
        public Stream[] Klaenge;
        public SoundPlayer[] MMSoundPlayer;

        private delegate void BLEKlangthema_Delegate(Rectangle Spielfeld, Point Tiefe, int Thema, Boolean Klang3D);

        public bool Hochstand_Klang;
        public bool Rang_Klang;

        /// <summary>
        /// Set only by the BufferLostException handler in Sound_Play. While it is true,
        /// BLEKlangthema rebuilds DirectSound instead of loading a theme.
        /// </summary>
        bool BuffersLost;

		/// <summary>
		/// Total backbuffer count across all sounds, which is the length of the flat backbuffer
		/// arrays.
		/// </summary>
		readonly int Backbuffer_Gesamt;
		/// <summary>
		/// Backbuffers per sound, by sound index. The backbuffers of sound n start in the flat
		/// arrays at the sum of the entries before n.
		/// </summary>
		public int[] Backbuffer_Datei;

		readonly Microsoft.DirectX.DirectSound.SecondaryBuffer[] RefDSBuffer;
        readonly Microsoft.DirectX.DirectSound.SecondaryBuffer[] RefDSBackbuffer;
		public Microsoft.DirectX.DirectSound.Buffer3D[] RefDS3DBuffer;
		public Microsoft.DirectX.DirectSound.Buffer3D[] RefDS3DBackbuffer;

		/// <summary>
		/// Klaenge zur Ausgabe der Spielelemente-Aktionen.
		/// </summary>
		public DIRECTSOUND(zenraTra.BASIS_GLOBALS BasisGlobals, BLOCKER_GLOBALS BLEbenenGlobals, IntPtr Handle,
			               int Themen, int Dateien, int[] BackBuffer) :
			base(BasisGlobals, Handle)
			{
			try
				{
				BGlobals = BasisGlobals;
				BPrj = BGlobals.BPrj;
                BLEGlobals = BLEbenenGlobals;
                Klangthemen = Themen;
				Klangdateien = Dateien;
                // Allocating these here means BLEKlangthema must be called before any sound can
                // play.
                Klangstreams = new Stream[Klangthemen, Klangdateien];
                Klangthema_geladen = new Boolean[Klangthemen];
				Klaenge = new Stream[Klangdateien];
                MMSoundPlayer = new SoundPlayer[Klangdateien];

				MMSoundOK = true;

				Backbuffer_Datei = BackBuffer;
				Backbuffer_Gesamt = 0;
				// Sums the per-sound counts. For example, {2,3,1} gives 6 backbuffer slots.
				Backbuffer_Gesamt = Backbuffer_Datei.Sum();

				RefDSBuffer = new Microsoft.DirectX.DirectSound.SecondaryBuffer[Klangdateien];
				RefDS3DBuffer = new Microsoft.DirectX.DirectSound.Buffer3D[Klangdateien];
				RefDSBackbuffer = new Microsoft.DirectX.DirectSound.SecondaryBuffer[Backbuffer_Gesamt];
				RefDS3DBackbuffer = new Microsoft.DirectX.DirectSound.Buffer3D[Backbuffer_Gesamt];
				}
			catch(Exception e)
				{
				//Fehlerbericht-Generierung
				BPrj.Ausnahmeprotokollierung(e, true);
				}
			}

		public void BLEKlangthema(Rectangle Spielfeld, Point Tiefe, int Thema, Boolean Klang3D)
			{
			try
				{
                // Theme numbers outside 1 to 8 switch sound off. This stops slots 7 and 8 (the two
                // loop sounds), clears both flags and disables both output paths.
                if(Thema <= 0 || Thema > 8) //Qualitymeasure
                    {
                    //Quitting Sounds
                    Thema = 0;      //Für Processing-Prog
                    Sound_Ausg = false;
                    if(DS_Ausg)
                        {
                        BLEGlobals.DSound.Klangstopp(7);
                        BLEGlobals.DSound.Klangstopp(8);
                        BLEGlobals.DSound.Rang_Klang = false;
                        BLEGlobals.DSound.Hochstand_Klang = false;
                        DS_Ausg = false;
                        }
					return;
                    }

                // With neither output path usable, only a system beep is given.
                if((!DirectSoundOK) && (!MMSoundOK))
                    {
                    //Quality measure
                    SystemSounds.Exclamation.Play();
                    return;
                    }

				if(BuffersLost)
					{
					// Rebuilding must happen on the UI thread. From another thread, the same call
					// is queued there with its arguments, and that queued call then takes the else
					// branch.
					if(BPrj.InvokeRequired)
						{
						//Dieses VIs
						BLEKlangthema_Delegate s = new BLEKlangthema_Delegate(BLEKlangthema);
                        BPrj.BeginInvoke(s, new object[] { Spielfeld, Tiefe, Thema, Klang3D });
						}
					else
						{
						//Anderes VI
						BPrj.ThreadSynchroStart();

						//Kill DirectSound
						if(RefDS != null)
							{
							RefDS.Dispose();
							RefDS = null;
							}

						//Restart it
						BLEGlobals.DSound = new DIRECTSOUND(BGlobals, BLEGlobals, BPrj.Handle, 8,
                                                            28, BLOCKER_GLOBALS.BLEBACKBUFFERANZ);

						//Um im Programm-Takt umzuschalten.
						BPrj.ThreadSynchroEnde();
						}
					return;
					}

                var v = new System.ComponentModel.ComponentResourceManager(typeof(BLOCKER_EBENEN));

				// Streams handed out by the previous call are disposed before the new theme's set
				// is chosen.
				for(int i = 0; i < Klangdateien; i++)
					{
					if(Klaenge[i] != null)
						{
						Klaenge[i].Dispose();
						Klaenge[i] = null;
						}
					}

                // Theme 1 uses resource names without a suffix. Other themes append "_" and the
                // theme number, so theme 3 reads "Kgneu_3".
                if((Thema == 1) && (!Klangthema_geladen[Thema - 1]))
                    {
                    Klangstreams[Thema - 1, 0] = (Stream)(v.GetObject("Kgneu"));
                    Klangstreams[Thema - 1, 1] = (Stream)(v.GetObject("Blockzs"));
                    Klangstreams[Thema - 1, 2] = (Stream)(v.GetObject("Kugelaus"));
                    Klangstreams[Thema - 1, 3] = (Stream)(v.GetObject("Fenster"));
                    Klangstreams[Thema - 1, 4] = (Stream)(v.GetObject("Steinzs"));
                    Klangstreams[Thema - 1, 5] = (Stream)(v.GetObject("Kugelzs"));
                    Klangstreams[Thema - 1, 6] = (Stream)(v.GetObject("Loop1"));
                    Klangstreams[Thema - 1, 7] = (Stream)(v.GetObject("Loop2"));
                    Klangstreams[Thema - 1, 8] = (Stream)(v.GetObject("Becken"));
                    Klangstreams[Thema - 1, 9] = (Stream)(v.GetObject("Hurra"));
                    Klangstreams[Thema - 1, 10] = (Stream)(v.GetObject("Rangl"));
                    Klangstreams[Thema - 1, 11] = (Stream)(v.GetObject("Silv"));

                    // ii runs from 13 to 28, so the sixteen numbered resources fill slots 12 to 27
                    // after the twelve named ones. All 28 slots are filled.
                    for(int i = 1, ii = 13; i <= 16; i++, ii++)
                        Klangstreams[Thema - 1, ii - 1] = (Stream)(v.GetObject("Mauer" + i.ToString()));

                    //Sound-Set für neue Sounds löschen
                    Klangthema_geladen[Thema - 1] = false;
                    }
                else if(!Klangthema_geladen[Thema - 1])
                    {
                    //Soundvorgaben
                    Klangstreams[Thema - 1, 0] = (Stream)(v.GetObject("Kgneu_" + Thema.ToString()));
                    Klangstreams[Thema - 1, 1] = (Stream)(v.GetObject("Blzs_" + Thema.ToString()));
                    Klangstreams[Thema - 1, 2] = (Stream)(v.GetObject("Kgaus_" + Thema.ToString()));
                    Klangstreams[Thema - 1, 3] = (Stream)(v.GetObject("Fenst_" + Thema.ToString()));
                    Klangstreams[Thema - 1, 4] = (Stream)(v.GetObject("Stzs_" + Thema.ToString()));
                    Klangstreams[Thema - 1, 5] = (Stream)(v.GetObject("Kgzs_" + Thema.ToString()));
                    Klangstreams[Thema - 1, 6] = (Stream)(v.GetObject("Loop1_" + Thema.ToString()));
                    Klangstreams[Thema - 1, 7] = (Stream)(v.GetObject("Loop2_" + Thema.ToString()));
                    Klangstreams[Thema - 1, 8] = (Stream)(v.GetObject("Becken_" + Thema.ToString()));
                    Klangstreams[Thema - 1, 9] = (Stream)(v.GetObject("Hurra_" + Thema.ToString()));
                    Klangstreams[Thema - 1, 10] = (Stream)(v.GetObject("Rangl_" + Thema.ToString()));
                    Klangstreams[Thema - 1, 11] = (Stream)(v.GetObject("Silv_" + Thema.ToString()));

                    for(int i = 1, ii = 13; i <= 16; i++, ii++)
                        Klangstreams[Thema - 1, ii - 1] = (Stream)(v.GetObject("M" + i.ToString() + "_" + Thema.ToString()));

                    //Sound-Set für neue Sounds löschen
                    Klangthema_geladen[Thema - 1] = false;
                    }

				// Klaenge takes references to the theme's streams, not copies.
				for(int i = 0; i < Klangdateien; i++)
                    Klaenge[i] = Klangstreams[Thema - 1, i];

				// Cleared first so that no play call uses the DirectSound path while its buffers
				// are being rebuilt.
				DS_Ausg = false;

				if(DirectSoundOK)
					{
					// The order matters. The 3D buffers are derived from the buffers just created,
					// then they are positioned from the playfield and depth, then the listener is
					// set, and then the volume is applied to sounds 1 to 28.
					if(CreateBuffer(RefDSBuffer, Backbuffer_Datei, RefDSBackbuffer, Klaenge))
						{
						Create3DBuffer(RefDSBuffer, Backbuffer_Datei, RefDSBackbuffer, RefDS3DBuffer, RefDS3DBackbuffer);
						Set3DBuffer(Klang3D, Spielfeld, Tiefe, RefDS3DBuffer, Backbuffer_Datei, RefDS3DBackbuffer);
						BLEGlobals.DSound.Set3DListener(BLEGlobals.KugelRect, BLEGlobals.Positionsmodus, BLEGlobals.Raumtiefe);

						//Für AutoGain-Option
						DS_Ausg = true;

						//Lautstärke aller Kanäle einstellen.
						DirectSoundOK = true;
						BLEGlobals.DSound.Klangstaerke(28, 1, 28);
						}
					}
				else if(MMSoundOK)
					{
					// The MM path is switched off while the players are replaced, so Sound_Play
					// does not reach a disposed player.
					Sound_Ausg = false;

					for(int i = 0; i < Klangdateien; i++)
						{
						if(MMSoundPlayer[i] != null)
							{
							MMSoundPlayer[i].Stop();
							MMSoundPlayer[i].Dispose();
							}
						// Each player wraps the stream at the same index, so sound number n plays
						// Klaenge[n-1].
						MMSoundPlayer[i] = new SoundPlayer(Klaenge[i]);
						}

					Sound_Ausg = true;
					}
				// Both flags are reset on each theme load.
				Hochstand_Klang = false;
				Rang_Klang = false;
				}
            catch(Exception e)
				{
				//Fehlerbericht-Generierung
				BPrj.Ausnahmeprotokollierung(e, true);
				}
			}

		public void Sound_Play(int Klangnummer, Boolean wiederholend, Boolean synchron, Boolean beendend,
                                        zenraTra.BASIS_GLOBALS.Point3D ObjektPos, zenraTra.BASIS_GLOBALS.Point3D Distanz)
			{
            // Converts the 1-based number to an index. Both 0 and 1 map to index 0.
            int nr = Klangnummer;
            if(nr >= 1)
                nr--;

			try
				{
				// SoundPlayer takes precedence when it is active. wiederholend selects looping,
				// otherwise synchron selects a blocking PlaySync, otherwise Play is used. beendend
				// does not change which call is made.
				if(Sound_Ausg && MMSoundPlayer[nr] != null)
					{
					if(wiederholend == true && beendend == true)
						MMSoundPlayer[nr].PlayLooping();
					else if(wiederholend == true && beendend == false)
						MMSoundPlayer[nr].PlayLooping();
					else if(synchron == true && beendend == true)
						MMSoundPlayer[nr].PlaySync();
					else if(synchron == true && beendend == false)
						MMSoundPlayer[nr].PlaySync();
					else if(beendend == true)
						MMSoundPlayer[nr].Play();
					else
						MMSoundPlayer[nr].Play();
					}
				else if(DS_Ausg && Klaenge[nr] != null)
					{
					Microsoft.DirectX.DirectSound.Buffer DSBuffer = null;
					Microsoft.DirectX.DirectSound.Buffer3D DS3DBuffer = null;
					int d = 0;
					// A default status reports not playing, so a null primary buffer counts as
					// idle here. DSBuffer is then null, however, and nothing plays.
					BufferStatus BufferStatus = new BufferStatus();

					if(RefDSBuffer[nr] != null)
						BufferStatus = RefDSBuffer[nr].Status;
					// The primary buffer is used if it is idle. Otherwise the first idle
					// backbuffer of this sound is used. If every copy is busy, the sound is
					// skipped.
					if(!BufferStatus.Playing && !BufferStatus.Looping && !BufferStatus.BufferLost)
						{
						DSBuffer = RefDSBuffer[nr];
						DS3DBuffer = RefDS3DBuffer[nr];
						}
					else
						{
						int g = 0;
						// Finds the sound's first backbuffer. With Backbuffer_Datei {2,3,1} and nr
						// 2, g is 2+3=5, so slot 5 is checked.
						for(int j = 0; j < nr; j++)
							g = g + Backbuffer_Datei[j];

						for(d = 0; d < Backbuffer_Datei[nr]; d++)
							{
							if(RefDSBackbuffer[g + d] != null)
								BufferStatus = RefDSBackbuffer[g + d].Status;
							if(!BufferStatus.Playing && !BufferStatus.Looping && !BufferStatus.BufferLost)
								{
								DSBuffer = RefDSBackbuffer[g + d];
								DS3DBuffer = RefDS3DBackbuffer[g + d];
								break;                              //Busy-Abfrage für abweichend nachfolgende Backbuffer
								}
							}
						}
					//AutoGain für 3D Soundbuffer
					if(DS3DBuffer != null)
						Direct3D_Sound(DS3DBuffer, ObjektPos, Distanz);

					if(wiederholend && DSBuffer != null)
						{
						//Schleifwiedergabe
						DSBuffer.Play(0, Microsoft.DirectX.DirectSound.BufferPlayFlags.Looping);//Bufferplay
						}
					else
						{
						if(DSBuffer != null)
							DSBuffer.Play(0, 0);//Bufferplay

						// Busy-waits by polling the status until playback ends or the buffer is
						// lost. The calling thread is blocked for the length of the sound.
						if(synchron && DSBuffer != null)
							{
							//Warten bis Buffer angehalten wurde oder Wiedergabe unterbrochen wurde
                            do
								{
                                BufferStatus = DSBuffer.Status;
                                if(!BufferStatus.Playing && !BufferStatus.Looping)
                                	break;
                                }
                            while(!BufferStatus.BufferLost);
							}
						}
					}
				}
			catch(Microsoft.DirectX.DirectSound.BufferLostException Extception)
				{
				//Fehlerbericht-Generierung
				BPrj.Ausnahmeprotokollierung(Extception, true);

				//Restart DirectSound
				if(DirectSoundOK)
					{
					// Flags the loss and re-enters BLEKlangthema with the current global settings,
					// which replaces DirectSound instead of loading a theme.
					BuffersLost = true;
                    BLEKlangthema(BLEGlobals.KugelRect, BLEGlobals.Raumtiefe, BLEGlobals.Klangthema, BLEGlobals.Klang3D);
					}
				}
			catch(Exception e3)
				{
				//Fehlerbericht-Generierung
				BPrj.Ausnahmeprotokollierung(e3, false);
				}
			}

        public void Klangstaerke(int Sounds, int Start_SndNr, int End_SndNr)
            {
            try
                {
                if(!DirectSoundOK)
                    return;

                // An empty first buffer is taken to mean no theme has been loaded yet.
                if(RefDSBuffer[0] == null)
                    return;

				System.Drawing.Rectangle ProgrammFenster = Screen.PrimaryScreen.WorkingArea;
				int width = ProgrammFenster.Width;
				int height = ProgrammFenster.Height;
				int su;

				//Alternative Lautstärke-Abhängigkeit von Fenstergröße
				if(width > height)
					su = height;
				else
					su = width;
				// The shorter side of the primary screen's working area is the reference size.
				su = Math.Min(width, height);

				//Lautstärkefunktion (quadratisch -1500 bis 0, eingepegelt für Primärfenstergröße)
				int i = (int)((1f - (float)BLEGlobals.SpfGrmin / (float)su) * (1f - (float)BLEGlobals.SpfGrmin /
				                                                                   (float)su) * -1500f);

				// Out-of-range bounds fall back to the full range 1 to Sounds, and a start past
				// the end is clamped to the end.
				if(Start_SndNr < 1 || Start_SndNr > Sounds)
					Start_SndNr = 1;

				if(End_SndNr < 1 || End_SndNr > Sounds)
					End_SndNr = Sounds;

				if(Start_SndNr > End_SndNr)
					Start_SndNr = End_SndNr;

				int d = 0, g = 0;
				for(int j = Start_SndNr - 1; j < End_SndNr; j++)
					{
					//Abfrage für Sounds, welche im Thema fehlen
					if(RefDSBuffer[j] != null)
						RefDSBuffer[j].Volume = i;
					}

				d = Start_SndNr - 1;
				g = 0;
				// g becomes the flat index of the first backbuffer that belongs to the start
				// sound.
				for(int j = 0; j < d; j++)
					g = g + Backbuffer_Datei[j];

				d = Start_SndNr - 1;
				// Walks the sounds in the range. d tracks the sound index and g advances by that
				// sound's backbuffer count, so each backbuffer in the range gets the same volume
				// as its primary buffer.
				for(int j = d; j < End_SndNr; j++)
					{
					for(int j1 = 0; j1 < Backbuffer_Datei[d]; j1++)
						{
						//Abfrage für Sounds, welche im Thema fehlen
						if(RefDSBackbuffer[g + j1] != null)
							RefDSBackbuffer[g + j1].Volume = i;
						}
					g = g + Backbuffer_Datei[d];
					d++;
					}
				}
            catch(Exception Fehler)
                {
                //Fehlerbericht-Generierung
                BPrj.Ausnahmeprotokollierung(Fehler, true);
                }
            }

        public Boolean Klangstatus(int Klangnummer)
			{
			int j = 0;
			Boolean p = false;

            int nr = Klangnummer;
            if(nr >= 1)
                nr--;
			try
				{
				// Status is reported only for DirectSound output. On the SoundPlayer path, false
				// is always returned.
				if(DS_Ausg)
					{
					BufferStatus BufferStatus = new BufferStatus();

					if(RefDSBuffer[nr] != null)
						BufferStatus = RefDSBuffer[nr].Status;
					// The sound counts as busy if its primary buffer or any of its backbuffers is
					// playing or looping.
					if(BufferStatus.Playing || BufferStatus.Looping)
						p = true;
					else
						{
						int g = 0;
						for(int j1 = 0; j1 < nr; j1++)
							g = g + Backbuffer_Datei[j1];

						for(j = 0; j < Backbuffer_Datei[nr]; j++)
							{
							if(RefDSBackbuffer[g + j] != null)
								BufferStatus = RefDSBackbuffer[g + j].Status;
							if(BufferStatus.Playing || BufferStatus.Looping)
								{
								p = true;
								break;            //Busy-Abfrage für abweichend nachfolgende Backbuffer
								}
							}
						}
					}
				return p;
				}
			catch(Exception e)
				{
				//Fehlerbericht-Generierung
				BPrj.Ausnahmeprotokollierung(e, true);
				return p;
				}
			}

        public void Klangstopp(int Klangnummer)
			{
            int nr = Klangnummer;
            if(nr >= 1)
                nr--;
			try
				{
				// On the SoundPlayer path, one player per sound is stopped. On the DirectSound
				// path, the primary buffer and every backbuffer of the sound are stopped, so all
				// overlapping copies end.
				if(Sound_Ausg && MMSoundPlayer[nr] != null)
					{
					MMSoundPlayer[nr].Stop();
					}
				else if(DS_Ausg)
					{
					if(RefDSBuffer[nr] != null)
						RefDSBuffer[nr].Stop();

					int d = 0, g = 0;
					// Same offset calculation as in Sound_Play: d is the sum of the backbuffer
					// counts of all earlier sounds.
					for(int j = 0; j < nr; j++)
						d = d + Backbuffer_Datei[j];

					for(g = 0; g < Backbuffer_Datei[nr]; g++)
						{
						if(RefDSBackbuffer[d + g] != null)
							RefDSBackbuffer[d + g].Stop();
						}
					}
				}
			catch(Exception e4)
				{
				//Fehlerbericht-Generierung
				BPrj.Ausnahmeprotokollierung(e4, true);
				}
			}


		} // Ende Klasse DIRECTSOUND
	} // Ende Namespace
