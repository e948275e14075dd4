/*
 * Loads one of the sound themes numbered 1 to 14 from the PERPETUUM_MOBILE form resources, nine
 * clips per theme. It plays them through DirectSound secondary buffers with 3D placement or,
 * without DirectSound, through System.Media SoundPlayer objects. The constructor only sizes the
 * arrays, so EVVOZOKlangthema must run before Sound_Play: it fills Klaenge and builds either the
 * buffers (setting DS_Ausg) or the players (setting Sound_Ausg). Each clip owns one main buffer
 * plus some backbuffers, kept together in one flat array, so the same clip can sound several times
 * at once. When a buffer is lost during playback, Sound_Play has EVVOZOKlangthema store a newly
 * constructed instance in the global DSound on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;
using Buffer = Microsoft.DirectX.DirectSound.Buffer;

namespace EVVOZO;

[CLSCompliant(true)]
public class DIRECTSOUND : zenraTra.DIRECTSOUND
{
    #region	Globale Strukturen

    /// <summary>
    /// Matches EVVOZOKlangthema's signature so the call can be re-posted to the UI thread with
    /// BeginInvoke.
    /// </summary>
    private delegate void EVVOZOKlangthema_Delegate(Rectangle Spielfeld, Point Tiefe, int Thema, bool Klang3D);

    readonly zenraTra.BASISPROJEKT BPrj;

    readonly zenraTra.BASIS_GLOBALS BGlobals;

    readonly PPMOBILE_GLOBALS EVVOZOGlobals;

    /// <summary>
    /// Number of themes; the first dimension of Klangstreams.
    /// </summary>
    readonly int Klangthemen;

    /// <summary>
    /// Number of clips per theme; it sizes Klaenge, MMSoundPlayer, RefDSBuffer and RefDS3DBuffer,
    /// and every per-clip loop runs up to it.
    /// </summary>
    public int Klangdateien;

    /// <summary>
    /// Streams per theme and clip, indexed [Thema - 1, clip]; static, so all instances share the
    /// array that the latest constructor created.
    /// </summary>
    private static System.IO.Stream[,] Klangstreams;

    /// <summary>
    /// Streams of the active theme, one per clip, from which the buffers or players are built;
    /// disposed and replaced on each theme change.
    /// </summary>
    public System.IO.Stream[] Klaenge;

    /// <summary>
    /// Per-theme flag that gates the resource loading in EVVOZOKlangthema; static like
    /// Klangstreams.
    /// </summary>
    private static bool[] Klangthema_geladen;
    public SoundPlayer[] MMSoundPlayer; //Alternative für Mediaplayer
    /// <summary>
    /// Set by Sound_Play after a BufferLostException, so the next EVVOZOKlangthema call rebuilds
    /// the sound object instead of loading a theme.
    /// </summary>
    private bool BuffersLost;

    readonly int Backbuffer_Gesamt; // Gesamtzahl der Backbuffer
    /// <summary>
    /// Backbuffer_Datei[k] backbuffers belong to clip k+1; in the flat arrays the backbuffers of
    /// clip k+1 start at the sum of the counts before index k.
    /// </summary>
    public int[] Backbuffer_Datei; // Anzahl der Backbuffer je Klangdatei

    readonly SecondaryBuffer[] RefDSBuffer; //Wird für Volume-Benutzung gebraucht
    readonly SecondaryBuffer[] RefDSBackbuffer; //Wird für Volume-Benutzung gebraucht
    public Buffer3D[] RefDS3DBuffer; //Hier liegen die 3D-Settings der KlangBuffer im Array
    public Buffer3D[] RefDS3DBackbuffer; //Hier liegen die 3D-Settings der KlangBackbuffer im Array

    #endregion

    /// <summary>
    /// Only records the globals and sizes the arrays; the buffers are created later by
    /// EVVOZOKlangthema. MMSoundOK is set here, while DirectSoundOK is not touched.
    /// </summary>
    public DIRECTSOUND(zenraTra.BASIS_GLOBALS BasisGlobals, PPMOBILE_GLOBALS PPMobileGlobals, IntPtr Handle, int Themen,
        int Dateien, int[] BackBuffer) : base(BasisGlobals, Handle)
    {
        try
        {
            BGlobals = BasisGlobals;
            BPrj = BGlobals.BPrj;
            EVVOZOGlobals = PPMobileGlobals;
            Klangthemen = Themen;
            Klangdateien = Dateien;
            Klangstreams = new System.IO.Stream[Klangthemen, Klangdateien];
            Klangthema_geladen = new bool[Klangthemen];
            Klaenge = new System.IO.Stream[Klangdateien];
            MMSoundPlayer = new SoundPlayer[Klangdateien];
            MMSoundOK = true;

            Backbuffer_Datei = BackBuffer;

            Backbuffer_Gesamt = 0;
            // The backbuffer arrays are flat: BackBuffer {2, 3, 1} gives Backbuffer_Gesamt 6, and
            // clip 2's backbuffers sit at positions 2 to 4.
            Backbuffer_Gesamt = Backbuffer_Datei.Sum();

            RefDSBuffer = new SecondaryBuffer[Klangdateien];
            RefDS3DBuffer = new Buffer3D[Klangdateien];
            RefDSBackbuffer = new SecondaryBuffer[Backbuffer_Gesamt];
            RefDS3DBackbuffer = new Buffer3D[Backbuffer_Gesamt];
        }
        catch (Exception ex)
        {
            // A failure here, such as a null BackBuffer array, is logged rather than thrown, and
            // the arrays not yet created stay null.
            BPrj.Ausnahmeprotokollierung(ex, true);
        }
    }

    /// <summary>
    /// Switches to sound theme Thema for the playing field Spielfeld with room depth Tiefe; Klang3D
    /// is passed on to the 3D buffer settings.
    /// </summary>
    public void EVVOZOKlangthema(Rectangle Spielfeld, Point Tiefe, int Thema, bool Klang3D)
    {
        try
        {
            // Theme numbers outside 1 to 14 switch both output paths off, so Sound_Play then plays
            // nothing.
            if (Thema <= 0 || Thema > 14)
            {
                Thema = 0;
                Sound_Ausg = false;
                DS_Ausg = false;
                return;
            }
            else if (!DirectSoundOK && !MMSoundOK)
            {
                // With neither DirectSound nor SoundPlayer usable, only the system exclamation
                // sound answers the request.
                SystemSounds.Exclamation.Play();
                return;
            }

            // After lost buffers no theme is loaded: the whole sound object is rebuilt and this
            // call returns.
            if (BuffersLost)
            {
                if (BPrj.InvokeRequired)
                {
                    // Off the UI thread the same call is queued on BPrj with BeginInvoke and this
                    // call returns at once; the queued call then runs the rebuild below.
                    EVVOZOKlangthema_Delegate d = EVVOZOKlangthema;
                    BPrj.BeginInvoke(d, Spielfeld, Tiefe, Thema, Klang3D);
                }
                else
                {
                    // The rebuild runs between ThreadSynchroStart and ThreadSynchroEnde; RefDS is
                    // disposed before the new instance with 14 themes and 9 clips is stored in
                    // EVVOZOGlobals.DSound.
                    BPrj.ThreadSynchroStart();

                    if (RefDS != null)
                    {
                        RefDS.Dispose();

                        RefDS = null;
                    }

                    EVVOZOGlobals.DSound = new DIRECTSOUND(BGlobals, EVVOZOGlobals, BPrj.Handle, 14, 9,
                        PPMOBILE_GLOBALS.PPMBACKBUFFERANZ);

                    BPrj.ThreadSynchroEnde();
                }

                return;
            }

            // Clip streams are read from the resources of the PERPETUUM_MOBILE form.
            var MainRes =
                new ComponentResourceManager(typeof(PERPETUUM_MOBILE));
            int i;
            i = 0;

            // The previous theme's streams are disposed first; the do-while runs at least once, so
            // Klangdateien must be at least 1.
            do
            {
                Klaenge[i]?.Dispose();
                Klaenge[i] = null;
                i++;
            } while (i < Klangdateien);

            // Theme 1 uses the resource names without a suffix, while the other themes append the
            // theme number, e.g. theme 3 loads ball3, wand_o3 and ohneb3. The nine slots hold
            // ball, the six wand clips, block and ohneball.
            if (Thema == 1 && !Klangthema_geladen[Thema - 1])
            {
                Klangstreams[Thema - 1, 0] =
                    (System.IO.Stream)MainRes.GetObject("ball");
                Klangstreams[Thema - 1, 1] =
                    (System.IO.Stream)MainRes.GetObject("wand_o");
                Klangstreams[Thema - 1, 2] =
                    (System.IO.Stream)MainRes.GetObject("wand_v");
                Klangstreams[Thema - 1, 3] =
                    (System.IO.Stream)MainRes.GetObject("wand_l");
                Klangstreams[Thema - 1, 4] =
                    (System.IO.Stream)MainRes.GetObject("wand_r");
                Klangstreams[Thema - 1, 5] =
                    (System.IO.Stream)MainRes.GetObject("wand_h");
                Klangstreams[Thema - 1, 6] =
                    (System.IO.Stream)MainRes.GetObject("wand_u");
                Klangstreams[Thema - 1, 7] =
                    (System.IO.Stream)MainRes.GetObject("block");
                Klangstreams[Thema - 1, 8] =
                    (System.IO.Stream)MainRes.GetObject("ohneball");
                Klangthema_geladen[Thema - 1] = false;
            }
            else if (!Klangthema_geladen[Thema - 1])
            {
                Klangstreams[Thema - 1, 0] =
                    (System.IO.Stream)MainRes.GetObject("ball" + Thema);
                Klangstreams[Thema - 1, 1] =
                    (System.IO.Stream)MainRes.GetObject("wand_o" + Thema);
                Klangstreams[Thema - 1, 2] =
                    (System.IO.Stream)MainRes.GetObject("wand_v" + Thema);
                Klangstreams[Thema - 1, 3] =
                    (System.IO.Stream)MainRes.GetObject("wand_l" + Thema);
                Klangstreams[Thema - 1, 4] =
                    (System.IO.Stream)MainRes.GetObject("wand_r" + Thema);
                Klangstreams[Thema - 1, 5] =
                    (System.IO.Stream)MainRes.GetObject("wand_h" + Thema);
                Klangstreams[Thema - 1, 6] =
                    (System.IO.Stream)MainRes.GetObject("wand_u" + Thema);
                Klangstreams[Thema - 1, 7] =
                    (System.IO.Stream)MainRes.GetObject("block" + Thema);
                Klangstreams[Thema - 1, 8] =
                    (System.IO.Stream)MainRes.GetObject("ohneb" + Thema);
                Klangthema_geladen[Thema - 1] = false;
            }

            // Klaenge takes over the same stream objects that Klangstreams holds for this theme.
            i = 0;
            do
            {
                Klaenge[i] = Klangstreams[Thema - 1, i];
                i++;
            } while (i < Klangdateien);

            // DS_Ausg stays false unless CreateBuffer succeeds below.
            DS_Ausg = false;
            if (DirectSoundOK)
            {
                // Order matters: the secondary buffers are created from Klaenge, then wrapped as
                // 3D buffers, then placed for Spielfeld and Tiefe. Listener and volume are set
                // afterwards on the global DSound instance.
                if (CreateBuffer(RefDSBuffer, Backbuffer_Datei, RefDSBackbuffer, Klaenge))
                {
                    Create3DBuffer(RefDSBuffer, Backbuffer_Datei, RefDSBackbuffer, RefDS3DBuffer,
                        RefDS3DBackbuffer);
                    Set3DBuffer(Klang3D, Spielfeld, Tiefe, RefDS3DBuffer, Backbuffer_Datei,
                        RefDS3DBackbuffer);

                    EVVOZOGlobals.DSound.Set3DListener(EVVOZOGlobals.KugelRect, EVVOZOGlobals.Positionsmodus,
                        EVVOZOGlobals.Raumtiefe);
                    DS_Ausg = true;
                    DirectSoundOK = true;
                    // Volume for clips 1 to 9 out of 9.
                    EVVOZOGlobals.DSound.Klangstaerke(9, 1, 9);
                }
            }
            else if (MMSoundOK)
            {
                // Sound_Ausg is cleared while the players are replaced and set again once every
                // clip has a new player.
                Sound_Ausg = false;
                for (i = 0; i < Klangdateien; i++)
                {
                    if (MMSoundPlayer[i] != null)
                    {
                        MMSoundPlayer[i].Stop();
                        MMSoundPlayer[i].Dispose();
                    }

                    // Each SoundPlayer reads from the active theme's stream for its clip.
                    MMSoundPlayer[i] = new SoundPlayer(Klaenge[i]);
                }

                Sound_Ausg = true;
            }
        }
        catch (Exception ex)
        {
            BPrj.Ausnahmeprotokollierung(ex, true);
        }
    }

    /// <summary>
    /// Sets the main buffers and backbuffers of clips Start_SndNr to End_SndNr (1-based, out of
    /// Sounds) to one attenuation derived from the window size.
    /// </summary>
    public void Klangstaerke(int Sounds, int Start_SndNr, int End_SndNr)
    {
        try
        {
            if (!DirectSoundOK || RefDSBuffer[0] == null)
                return;
            int i, n, Bufferpos, WorkingWidth;
            Rectangle ArbeitsbereichSize;

            // The reference width is the shorter side of the primary screen's working area, but at
            // least SpfGrmin.
            ArbeitsbereichSize = Screen.PrimaryScreen.WorkingArea;
            WorkingWidth = Math.Min(ArbeitsbereichSize.Width, ArbeitsbereichSize.Height);
            // DirectSound volume is in hundredths of a decibel, with 0 as full level. With
            // FormGrmin 400 and width 800 the ratio is 0.5, so Bufferpos is -1500 × 0.25 = -375; a
            // window as large as the width gives 0, and a tiny one approaches -1500.
            WorkingWidth = Math.Max(WorkingWidth, EVVOZOGlobals.SpfGrmin);

            //Lautstärke abhängig vom Verhältnis Fenstergröße zu Arbeitsbereich berechnen
            Bufferpos = (int)((1f - (float)EVVOZOGlobals.FormGrmin / (float)WorkingWidth) *
                              (1f - (float)EVVOZOGlobals.FormGrmin / (float)WorkingWidth) * -1500);

            //Start und Endbedingung prüfen und ggf. anpassen
            if (Start_SndNr < 1 || Start_SndNr > Sounds)
                Start_SndNr = 1;
            // Out-of-range bounds fall back to the full range, and a start after the end is pulled
            // down to it: with Sounds 9, Start 12 and End 5 become 1 to 5; Start 7 and End 5
            // become 5 to 5.
            if (End_SndNr < 1 || End_SndNr > Sounds)
                End_SndNr = Sounds;
            if (Start_SndNr > End_SndNr)
                Start_SndNr = End_SndNr;

            //Lautstärke für Klangbuffer setzen
            for (i = Start_SndNr - 1; i < End_SndNr; i++)
                if (RefDSBuffer[i] != null)
                    RefDSBuffer[i].Volume = Bufferpos;

            //Lautstärke für Backbuffer setzen
            for (i = 0, n = 0; i < Start_SndNr - 1; i++)
                n += Backbuffer_Datei[i];

            // n first skips the backbuffers of the clips before Start_SndNr and then advances by
            // each clip's count; counts {2, 3, 1} with Start 2 start n at 2.
            for (i = Start_SndNr - 1; i < End_SndNr; n += Backbuffer_Datei[i], i++)
                for (int w = 0; w < Backbuffer_Datei[i]; w++)
                    if (RefDSBackbuffer[n + w] != null)
                        RefDSBackbuffer[n + w].Volume = Bufferpos;
        }
        catch (Exception ex)
        {
            BPrj.Ausnahmeprotokollierung(ex, true);
        }
    }

    /// <summary>
    /// Plays clip Klangnummer (1-based; 0 also maps to the first clip). The SoundPlayer path wins
    /// when Sound_Ausg is set; otherwise DirectSound uses the clip's main buffer or its first idle
    /// backbuffer, placed in 3D by ObjektPos and Distanz.
    /// </summary>
    public void Sound_Play(int Klangnummer, bool wiederholend, bool synchron, bool beendend, zenraTra.BASIS_GLOBALS.Point3D ObjektPos,
        zenraTra.BASIS_GLOBALS.Point3D Distanz)
    {
        var Nummer = Klangnummer;
        if (Nummer >= 1)
            Nummer--;

        try
        {
            if (Sound_Ausg && MMSoundPlayer[Nummer] != null)
            {
                // beendend does not change the call: wiederholend loops, otherwise synchron blocks
                // until the clip ends, otherwise Play starts without waiting.
                if (wiederholend & beendend)
                    MMSoundPlayer[Nummer].PlayLooping();
                else if (wiederholend && !beendend)
                    MMSoundPlayer[Nummer].PlayLooping();
                else if (synchron & beendend)
                    MMSoundPlayer[Nummer].PlaySync();
                else if (synchron && !beendend)
                    MMSoundPlayer[Nummer].PlaySync();
                else if (beendend)
                    MMSoundPlayer[Nummer].Play();
                else
                    MMSoundPlayer[Nummer].Play();
            }
            else
            {
                // The DirectSound path needs DS_Ausg and a stream for the clip.
                if (DS_Ausg && Klaenge[Nummer] != null)
                {
                    Buffer Buffer2Play = null;
                    Buffer3D RefSB3D = null;
                    int w = 0;
                    // A default status counts as idle, so a missing main buffer still takes the
                    // first branch and leaves Buffer2Play null.
                    var Status = new BufferStatus();

                    if (RefDSBuffer[Nummer] != null)
                        Status = RefDSBuffer[Nummer].Status;
                    // Ist der KlangBuffer frei, wird er benutzt, sonst
                    // der erste freie Backbuffer für die Klangnummer
                    if (!Status.Playing && !Status.Looping && !Status.BufferLost)
                    {
                        Buffer2Play = RefDSBuffer[Nummer];
                        RefSB3D = RefDS3DBuffer[Nummer];
                    }
                    else
                    {
                        // s is where this clip's backbuffers start in the flat arrays; counts {2,
                        // 3, 1} and Nummer 2 give s = 5.
                        int s = 0;
                        for (int i = 0; i < Nummer; i++)
                            s += Backbuffer_Datei[i];

                        for (; w < Backbuffer_Datei[Nummer]; w++)
                        {
                            // Finde den ersten verfügbaren Backbuffer für Klang-NR
                            if (RefDSBackbuffer[s + w] != null)
                                Status = RefDSBackbuffer[s + w].Status;
                            // If every backbuffer is busy, Buffer2Play stays null and no sound is
                            // started.
                            if (!Status.Playing && !Status.Looping && !Status.BufferLost)
                            {
                                Buffer2Play = RefDSBackbuffer[s + w];
                                RefSB3D = RefDS3DBackbuffer[s + w];
                                break;
                            }
                        }
                    }

                    // Klangwiedergabesettings setzen

                    if (RefSB3D != null)
                        Direct3D_Sound(RefSB3D, ObjektPos, Distanz);

                    // Klangwiedergabe
                    if (wiederholend && Buffer2Play != null)
                    {
                        Buffer2Play.Play(0, BufferPlayFlags.Looping);
                    }
                    else
                    {
                        Buffer2Play?.Play(0, BufferPlayFlags.Default);

                        // For synchron the call polls the buffer status until it stops playing or
                        // reports a lost buffer.
                        if (synchron && Buffer2Play != null)
                            do
                            {
                                Status = Buffer2Play.Status;
                                if (!Status.Playing && !Status.Looping)
                                    break;
                            } while (!Status.BufferLost);
                    }
                }
            }
        }
        catch (BufferLostException ex)
            // Buffer könnten verloren gehen wenn andere Instanz wie
            // Mediaplayer gestartet werden und mit polymorphem Schnittstellen 
            // arbeiten
        {
            // A lost buffer sets BuffersLost and calls EVVOZOKlangthema with the current theme
            // settings, which then takes the rebuild branch.
            BPrj.Ausnahmeprotokollierung(ex, true);
            if (DirectSoundOK)
            {
                BuffersLost = true;
                EVVOZOKlangthema(EVVOZOGlobals.KugelRect, EVVOZOGlobals.Raumtiefe, EVVOZOGlobals.Klangthema, EVVOZOGlobals.Klang3D);
            }
        }
        catch (Exception ex)
        {
            // Sound auf Fehler prüfen
            BPrj.Ausnahmeprotokollierung(ex, false);
        }
    }
}
