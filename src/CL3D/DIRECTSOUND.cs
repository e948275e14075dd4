/*
 * Loads sound themes from embedded resources and plays them either through DirectSound secondary
 * buffers, with optional 3D positioning, or through SoundPlayer instances when only that path is
 * available. The constructor sizes per-file buffer arrays, CLSKlangthema must then load a theme
 * before Sound_Play, Stop_Sound or Klangstaerke do anything audible, and the Sound_Ausg and
 * DS_Ausg flags select which output path those calls use. Each sound file has one main buffer plus
 * a run of extra backbuffers inside one shared array, so a sound can overlap itself. A
 * BufferLostException during playback sets BuffersLost, and the next CLSKlangthema call rebuilds
 * the whole sound object instead of loading a theme.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO; //StreamReader
using System.Windows.Forms;
using System.Linq; //.Sum
using System.Media;

using Microsoft.DirectX.DirectSound;
using CL3D;

namespace CL3D
{
    [CLSCompliant(true)]
    public class DIRECTSOUND : zenraTra.DIRECTSOUND
    {
        /// <summary>
        /// Same signature as CLSKlangthema, so a call can be re-posted to the UI thread with
        /// BeginInvoke.
        /// </summary>
        delegate void CLSKlangthema_Delegate(Rectangle Spielfeld, Point Tiefe, int Thema, bool Klang3D);

        readonly zenraTra.BASISPROJEKT BPrj = null;
        readonly zenraTra.BASIS_GLOBALS BGlobals = null;
        readonly CLIFE3D_GLOBALS CL3DGlobals = null;

        readonly int Klangthemen = 0;
        public readonly int Klangdateien = 0;
        /// <summary>
        /// Static, so each new instance replaces the theme cache (one stream per theme and file)
        /// for all instances.
        /// </summary>
        static Stream[ , ] Klangstreams = null;
        static bool[] Klangthema_geladen = null;
        public Stream[] Sounds = null;
        public SoundPlayer[] MMSoundPlayer = null; //Klangbuffer für Media-Player

        bool BuffersLost = false;
        readonly int Backbuffer_Gesamt = 0;
        /// <summary>
        /// Count of extra playback buffers per sound file; the backbuffers of file k start at the
        /// sum of the counts before k.
        /// </summary>
        public int[] Backbuffer_Datei = null;
        readonly SecondaryBuffer[] RefDSBuffer = null;
        readonly SecondaryBuffer[] RefDSBackbuffer = null;
        public Buffer3D[] RefDS3DBuffer = null;
        public Buffer3D[] RefDS3DBackbuffer = null;

        //KLang-Themenobjekte der Animations-Objekte
        //..............................................................................
        public DIRECTSOUND(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFE3D_GLOBALS CLife3DGlobals, IntPtr Handle, int Themen, int Dateien, int[] BackBuffer)
          : base(BasisGlobals, Handle)
        { try {
            // If anything in this block throws, the exception is logged and later fields stay
            // null.
            BGlobals = BasisGlobals;
            BPrj = BGlobals.BPrj;

            CL3DGlobals = CLife3DGlobals;
            Klangthemen = Themen;
            Klangdateien = Dateien;
            Klangstreams = new Stream[Klangthemen, Klangdateien];
            Klangthema_geladen = new bool[Klangthemen];
            Sounds = new Stream[Klangdateien];

            MMSoundPlayer = new SoundPlayer[Klangdateien];
            MMSoundOK = true;

            Backbuffer_Datei = BackBuffer;
            Backbuffer_Gesamt = 0;
            // Total size of the flat backbuffer arrays, e.g. counts {2,3,1} give 6 slots, and file
            // 2 uses slots 2 to 4.
            Backbuffer_Gesamt = Backbuffer_Datei.Sum();

            RefDSBuffer = new SecondaryBuffer[Klangdateien];
            RefDS3DBuffer = new Buffer3D[Klangdateien];
            RefDSBackbuffer = new SecondaryBuffer[Backbuffer_Gesamt];
            RefDS3DBackbuffer = new Buffer3D[Backbuffer_Gesamt];
          }
          catch (Exception E) { BPrj.Ausnahmeprotokollierung(E, true); }
        } // DIRECTSOUND


        //Klangbuffer für ein neues Klangthema erzeugen
        //-------------------------------------------------------------------------------------
        public void CLSKlangthema(Rectangle Spielfeld, Point Tiefe, int Thema, bool Klang3D)
        { try {
            // Only themes 1 to 4 are accepted; any other value turns both output paths off and
            // sets DS_Art to 0.
            if ((Thema <= 0) || (Thema > 4))
            { Thema = 0;
              Sound_Ausg = DS_Ausg = false;
              CL3DGlobals.DS_Art = 0;
              return;
            }

            if (!DirectSoundOK && !MMSoundOK)
            { SystemSounds.Exclamation.Play();
              return;
            }

            if (BuffersLost)
            {
              //Meldung kommt nicht in der Haupt- sondern in einer Zusatzthread:
              //Fehlermanagement für das neue Direct 9c-Directsound
              //Klangbuffer wurde verloren (e_DSBufferLostException != 0):wiederherstellen
              if (BPrj.InvokeRequired)
              { CLSKlangthema_Delegate CLSKlangthema_S = new CLSKlangthema_Delegate(CLSKlangthema); //der Aufruf
                // The buffer-lost state can be raised off the UI thread, so the call is re-posted
                // to the form's thread and this call ends.
                BPrj.BeginInvoke(CLSKlangthema_S, new object[] { Spielfeld, Tiefe, Thema, Klang3D });
                return;
              }

              BPrj.ThreadSynchroStart();
              {
                if (RefDS != null)
                { RefDS.Dispose();
                  RefDS = null;
                }

                // Builds a replacement sound object with 4 themes and 24 files after disposing the
                // old device; this instance loads no theme in this call.
                CL3DGlobals.DSound = new DIRECTSOUND(BGlobals, CL3DGlobals, BPrj.Handle, 4, 24, CL3DGlobals.CLSBACKBUFFERANZ);
              }
              BPrj.ThreadSynchroEnde();
              return;
            }


            // Sound streams are embedded resources of the COLOR_3D_LIFE form.
            ComponentResourceManager Res = new ComponentResourceManager(typeof(COLOR_3D_LIFE)); //WelbeRel_3D_Theater

            int I = 0;
            // Frees the streams of the previous theme; these are the same objects held in
            // Klangstreams, so disposing them here also disposes those cached entries. The
            // do-while assumes at least one file.
            do
            { if (Sounds[I] != null)
              { Sounds[I].Dispose();
                Sounds[I] = null;
              }

              I++;
            } while (I < Klangdateien);

            if (!Klangthema_geladen[Thema-1])
            { I = 0;
              do
              { Klangstreams[Thema-1, I] = ((Stream)(Res.GetObject("clkl" + Thema.ToString() + "_" + (I + 1).ToString())));
                I++;
              } while (I < Klangdateien);

              Klangthema_geladen[Thema-1] = false;
            }


            I = 0;
            do
            { Sounds[I] = Klangstreams[Thema-1, I];
              I++;
            } while (I < Klangdateien);

            DS_Ausg = false;
            // DirectSound takes precedence; SoundPlayer is used only when DirectSound is
            // unavailable. DS_Art records the theme only after buffer creation succeeds.
            if (DirectSoundOK)
            { if (CreateBuffer(RefDSBuffer, Backbuffer_Datei, RefDSBackbuffer, Sounds)) //9c-DirectSound-Buffer erzeugen
              { Create3DBuffer(RefDSBuffer, Backbuffer_Datei, RefDSBackbuffer, RefDS3DBuffer, RefDS3DBackbuffer);
                Set3DBuffer(Klang3D, Spielfeld, Tiefe, RefDS3DBuffer, Backbuffer_Datei, RefDS3DBackbuffer);

                DS_Ausg = true;
                CL3DGlobals.DS_Art = Thema;
              }
            }
            else if (MMSoundOK)
            { Sound_Ausg = false;

              I = 0;
              do
              { if (MMSoundPlayer[I] != null)
                { MMSoundPlayer[I].Stop();
                  MMSoundPlayer[I].Dispose();
                }

                // A new SoundPlayer is created per file after the old one is stopped and disposed,
                // so it reads the current theme's stream.
                MMSoundPlayer[I] = new SoundPlayer(Sounds[I]);
                I++;
              } while (I < Klangdateien);

              Sound_Ausg = true;
            }
          }
          catch (Exception E) { BPrj.Ausnahmeprotokollierung(E, true); }
        } // CLSKlangthema

        //Lautstärke für eine Klang-Datei
        //-------------------------------------------------------------------------------------
        public void Klangstaerke(int KlangDateien, int Start_SndNr, int End_SndNr, int Lautstaerke)
        { try {
            if (!DirectSoundOK)
                return;
            if (RefDSBuffer[0] == null)
                return;

            // Out-of-range bounds fall back to the full range, e.g. with 24 files, start 0 and end
            // 30 become 1 and 24; a start above the end is pulled down to the end.
            if ((Start_SndNr < 1) || (Start_SndNr > KlangDateien))
                Start_SndNr = 1;
            if ((End_SndNr < 1) || (End_SndNr > KlangDateien))
                End_SndNr = KlangDateien;
            if (Start_SndNr > End_SndNr)
                Start_SndNr = End_SndNr;

            for (int I = Start_SndNr - 1; I < End_SndNr; I++)
            { if (RefDSBuffer[I] != null)
                RefDSBuffer[I].Volume = Lautstaerke;
            }

            // Skips the backbuffer slots of files before the range, e.g. counts {2,3,1} with start
            // 3 begin at slot 5.
            int Start_Backbuffer = 0;
            for (int I = 0; I < Start_SndNr - 1; I++)
                Start_Backbuffer += Backbuffer_Datei[I];

            for (int I = Start_SndNr - 1; I < End_SndNr; I++)
            { for (int K = 0; K < Backbuffer_Datei[I]; K++)
              { if (RefDSBackbuffer[Start_Backbuffer + K] != null)
                  RefDSBackbuffer[Start_Backbuffer + K].Volume = Lautstaerke;
              }

              // Moves to the first backbuffer slot of the next file in the range.
              Start_Backbuffer += Backbuffer_Datei[I];
            }
          }
          catch (Exception E) { BPrj.Ausnahmeprotokollierung(E, true); }
        } // Klangstaerke

        //Klang einer geladenen sound-Datei abspielen
        //-------------------------------------------------------------------------------------
        public void Sound_Play(int Klangnummer,
                               bool wiederholend,
                               bool synchron,
                               bool beendend,
                               zenraTra.BASIS_GLOBALS.Point3D ObjektPos,
                               zenraTra.BASIS_GLOBALS.Point3D Distanz)
        { int Kn = Klangnummer; if (Kn >= 1) Kn--; //Klangdateinummer Nr1 = 0

          try {
            // In the SoundPlayer path beendend does not change the call: repeating loops,
            // otherwise synchron blocks with PlaySync, otherwise Play runs asynchronously.
            if (Sound_Ausg && (MMSoundPlayer[Kn] != null))
            { if (wiederholend && beendend) //starten
                MMSoundPlayer[Kn].PlayLooping();
              else if (wiederholend && !beendend)
                MMSoundPlayer[Kn].PlayLooping();
              else if (synchron && beendend)
                MMSoundPlayer[Kn].PlaySync();
              else if (synchron && !beendend)
                MMSoundPlayer[Kn].PlaySync();
              else if (beendend)
                MMSoundPlayer[Kn].Play();
              else
                MMSoundPlayer[Kn].Play();
            }
            else if (DS_Ausg && (Sounds[Kn] != null))
            { Microsoft.DirectX.DirectSound.Buffer Stream_Buffer = null;
              Buffer3D Buffer_3D = null;
              BufferStatus Pufferstatus = new BufferStatus();

              int I = 0;
              if (RefDSBuffer[Kn] != null)
                Pufferstatus = RefDSBuffer[Kn].Status;
              // The main buffer is used when it is idle; if it is busy or lost, the first idle
              // backbuffer of this file is chosen so the sound can overlap itself.
              if (!Pufferstatus.Playing && !Pufferstatus.Looping && !Pufferstatus.BufferLost)
              { Stream_Buffer = RefDSBuffer[Kn];
                Buffer_3D = RefDS3DBuffer[Kn];
              }
              else
              { int Stream_Start = 0;
                // Offset of this file's backbuffers in the flat array, e.g. counts {2,3,1} and Kn
                // 2 give slot 5.
                for (int Kn2 = 0; Kn2 < Kn; Kn2++)
                  Stream_Start += Backbuffer_Datei[Kn2];

                while (I < Backbuffer_Datei[Kn])
                { if (RefDSBackbuffer[Stream_Start + I] != null)
                    Pufferstatus = RefDSBackbuffer[Stream_Start + I].Status;

                  if (!Pufferstatus.Playing && !Pufferstatus.Looping && !Pufferstatus.BufferLost)
                  { Stream_Buffer = RefDSBackbuffer[Stream_Start + I];
                    Buffer_3D = RefDS3DBackbuffer[Stream_Start + I];
                    break;
                  }
                  else
                    I++;
                }
              }

              // When every buffer of the file is busy, Stream_Buffer stays null and nothing is
              // played.
              if (Buffer_3D != null)
                Direct3D_Sound(Buffer_3D, ObjektPos, Distanz);
              if (wiederholend && (Stream_Buffer != null))
                Stream_Buffer.Play(0, BufferPlayFlags.Looping);
              else
              { if (Stream_Buffer != null)
                  Stream_Buffer.Play(0, BufferPlayFlags.Default);
                // Synchronous playback polls the buffer status until it stops playing or reports a
                // lost buffer, blocking the caller meanwhile.
                if (synchron && (Stream_Buffer != null))
                { while (true)
                  { Pufferstatus = Stream_Buffer.Status;
                    if (!Pufferstatus.Playing && !Pufferstatus.Looping)
                      break;
                    else if (Pufferstatus.BufferLost)
                      break;
                  }
                }
              }
            }
          } //Ende try
          catch (BufferLostException E)
          { BPrj.Ausnahmeprotokollierung(E, true);
            // Flags the lost buffers and calls CLSKlangthema, which then takes its rebuild path;
            // the field and depth values are used only if a theme is loaded.
            if (DirectSoundOK)
            { BuffersLost = true;

              Rectangle RSpielfeld = new Rectangle(0,0,1000,1000);
              Point Point50 = new Point(0,128);
              CLSKlangthema(RSpielfeld, Point50, CL3DGlobals.ClKlangthema, true);
            }
          }
          catch (Exception E)
          { BPrj.Ausnahmeprotokollierung(E, false);
          }
        } // Sound_Play

        //Klang einer geladenen sound-Datei ausschalten
        //-------------------------------------------------------------------------------------
        public void Stop_Sound(int Klangnummer)
        { int Kn = Klangnummer; if (Kn >= 1) Kn--; //Klangdateinummer Nr1 = 0

          try {
            // Stops the SoundPlayer, or in DirectSound mode the main buffer and every backbuffer
            // of this file.
            if (Sound_Ausg && (MMSoundPlayer[Kn] != null)) //SoundPlayer abschalten

              MMSoundPlayer[Kn].Stop(); //Stop the sound if its already running
            else if (DS_Ausg)
            { if (RefDSBuffer[Kn] != null)
                RefDSBuffer[Kn].Stop();

              // Same slot offset as in Sound_Play: the sum of the backbuffer counts of all earlier
              // files.
              int Stream_Start = 0;
              for (int I = 0; I < Kn; I++)
                Stream_Start += Backbuffer_Datei[I];
              for (int I = 0; I < Backbuffer_Datei[Kn]; I++)
              { if (RefDSBackbuffer[Stream_Start + I] != null)
                  RefDSBackbuffer[Stream_Start + I].Stop();
              }
            }
          }
          catch (Exception E)
          { BPrj.Ausnahmeprotokollierung(E, false);
          }
        } // Stop_Sound
    } // class DIRECTSOUND
} //CL3D
