/*
 * Wraps one DirectSound device: the constructor opens it at priority level on the given window
 * handle and records the outcome in DirectSoundOK. CreateBuffer fills caller-owned arrays with one
 * secondary buffer per sound stream and its backbuffers. Create3DBuffer puts a 3D buffer beside
 * each at the same index, and Set3DBuffer sets their mode and hearing range. Set3DBuffer also sets
 * the flag that Direct3D_Sound checks, so it must run before sounds are placed. The listener
 * methods move the device listener and do nothing while RefDS is null.
 */
using System;
using System.Drawing;
using System.IO;
using Microsoft.DirectX;
using Microsoft.DirectX.DirectSound;

namespace zenraTra
{
    /// <summary>
    /// Basis der DirectSound-Verwaltung der Programme: Gerät, Soundbuffer mit Backbuffern, 3D-Buffer und Zuhörer.
    /// Backbuffer einer Klangdatei i liegen fortlaufend ab Index Summe(Backbuffer_Datei[0..i-1]).
    /// </summary>
    [CLSCompliant(true)]
    public class DIRECTSOUND
    {
        readonly BASIS_GLOBALS DSGlobals;

        public bool DirectSoundOK;
        public bool MMSoundOK;
        public bool DS_Ausg;
        public bool Sound_Ausg;
        public Device RefDS;

        /// <summary>
        /// Set only by Set3DBuffer; while false, Direct3D_Sound returns at once and leaves position
        /// and distance unchanged.
        /// </summary>
        bool Klang3D_ein;

        public DIRECTSOUND(BASIS_GLOBALS BasisGlobals, IntPtr Handle)
        {
            DSGlobals = BasisGlobals;
            try
            {
                // If the Device constructor throws, RefDS stays null, which the listener methods
                // test for; if SetCooperativeLevel throws, RefDS is kept but DirectSoundOK is
                // false.
                RefDS = new Device();
                RefDS.SetCooperativeLevel(Handle, CooperativeLevel.Priority);
                DirectSoundOK = true;
            }
            catch (Exception e)
            {
                DirectSoundOK = false;
                DSGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            }
        }

        /// <summary>Ein Soundbuffer und Backbuffer_Datei[i] Backbuffer je vorhandener Klangdatei.</summary>
        public bool CreateBuffer(SecondaryBuffer[] RefDSBuffer, int[] Backbuffer_Datei, SecondaryBuffer[] RefDSBackbuffer, Stream[] Klaenge)
        {
            try
            {
                // Running backbuffer slot across all files: counts {2,1,3} put file 0 in slots
                // 0-1, file 1 in slot 2 and file 2 in slots 3-5, so RefDSBackbuffer needs at least
                // the sum of the counts; a shorter array throws, is logged and gives false with
                // earlier slots already replaced.
                int g = 0;
                BufferDescription Desc3D = new BufferDescription();
                Desc3D.Control3D = true;
                for (int i = 0; i < RefDSBuffer.Length; i++)
                {
                    // Disposing the old buffer in a slot before replacing it lets the method run
                    // again on the same arrays.
                    RefDSBuffer[i]?.Dispose();
                    RefDSBuffer[i] = Klaenge[i] != null ? new SecondaryBuffer(Klaenge[i], Desc3D, RefDS) : null;
                    // g advances even for a missing stream, so later files keep their slots; those
                    // slots become null.
                    for (int d = 0; d < Backbuffer_Datei[i]; d++, g++)
                    {
                        RefDSBackbuffer[g]?.Dispose();
                        // Each backbuffer is built from the start of the stream, whatever position
                        // the previous buffer creation left.
                        if (Klaenge[i] != null)
                            Klaenge[i].Position = 0;
                        RefDSBackbuffer[g] = Klaenge[i] != null ? new SecondaryBuffer(Klaenge[i], Desc3D, RefDS) : null;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                DSGlobals.BPrj.Ausnahmeprotokollierung(e, true);
                return false;
            }
        }

        /// <summary>Ein 3D-Buffer zu jedem vorhandenen Soundbuffer und Backbuffer, mit denselben Indizes.</summary>
        public void Create3DBuffer(SecondaryBuffer[] RefDSBuffer, int[] Backbuffer_Datei, SecondaryBuffer[] RefDSBackbuffer,
                                   Buffer3D[] RefDS3DBuffer, Buffer3D[] RefDS3DBackbuffer)
        {
            // Null buffers give null 3D entries so indices stay aligned; exceptions here are not
            // caught.
            for (int i = 0; i < RefDSBuffer.Length; i++)
                RefDS3DBuffer[i] = RefDSBuffer[i] != null ? new Buffer3D(RefDSBuffer[i]) : null;
            for (int i = 0; i < RefDSBackbuffer.Length; i++)
                RefDS3DBackbuffer[i] = RefDSBackbuffer[i] != null ? new Buffer3D(RefDSBackbuffer[i]) : null;
        }

        /// <summary>3D-Klang ein oder aus; Hörweiten aus Spielfeld und Raumtiefe.</summary>
        public void Set3DBuffer(bool Klang3D, Rectangle Spielfeld, Point Tiefe, Buffer3D[] RefDS3DBuffer, int[] Backbuffer_Datei,
                                Buffer3D[] RefDS3DBackbuffer)
        {
            Klang3D_ein = Klang3D;
            // Integer half of the shorter side, at least 1; max is the longest of width, height
            // and depth span, never below min. A 1000x1000 field with Tiefe (0,128) gives min 500
            // and max 1000.
            float min = Math.Max(1, Math.Min(Spielfeld.Width, Spielfeld.Height) / 2);
            float max = Math.Max(min, Math.Max(Math.Max(Spielfeld.Width, Spielfeld.Height), Tiefe.Y - Tiefe.X));
            foreach (Buffer3D[] Buffer in new[] { RefDS3DBuffer, RefDS3DBackbuffer })
                foreach (Buffer3D b in Buffer)
                    if (b != null)
                    {
                        b.Mode = Klang3D ? Mode3D.Normal : Mode3D.Disable;
                        b.MinDistance = min;
                        b.MaxDistance = max;
                    }
        }

        /// <summary>Zuhörer vor die Mitte des Spielfelds, bei Positionsmodus 2 (Raummitte) in die Raummitte.</summary>
        public void Set3DListener(Rectangle KugelRect, int Positionsmodus, Point Raumtiefe)
        {
            if (RefDS == null)
                return;
            // Mode 2 puts the listener halfway through the depth, (0,128) giving z 64; other modes
            // use the front, Raumtiefe.X. It then faces +Z with +Y up.
            float z = Positionsmodus == 2 ? (Raumtiefe.X + Raumtiefe.Y) / 2f : Raumtiefe.X;
            RefDS.Listener.Position = new Vector3(KugelRect.X + KugelRect.Width / 2f, KugelRect.Y + KugelRect.Height / 2f, z);
            RefDS.Listener.OrientFront = new Vector3(0, 0, 1);
            RefDS.Listener.OrientTop = new Vector3(0, 1, 0);
        }

        /// <summary>Position des Klangs vor dem Abspielen; Distanz gibt die Hörweite mit voller Lautstärke (AutoGain).</summary>
        public void Direct3D_Sound(Buffer3D DS3DBuffer, BASIS_GLOBALS.Point3D ObjektPos, BASIS_GLOBALS.Point3D Distanz)
        {
            if (!Klang3D_ein)
                return;
            DS3DBuffer.Position = new Vector3(ObjektPos.X, ObjektPos.Y, ObjektPos.Z);
            // Largest absolute component: (3,-7,2) gives 7. A zero Distanz keeps the MinDistance
            // from Set3DBuffer; a non-zero one stays until Set3DBuffer runs again.
            int d = Math.Max(Math.Abs(Distanz.X), Math.Max(Math.Abs(Distanz.Y), Math.Abs(Distanz.Z)));
            if (d > 0)
                DS3DBuffer.MinDistance = d;
        }

        /// <summary>Zuhörer je Bild: Modus 3 nur die Position, sonst auch die Blickrichtung (vorn und oben).</summary>
        public void Direct3D_Listener(int Modus, Point Raumtiefe, int Aufruf_Anz, BASIS_GLOBALS.Point3D Position,
                                      BASIS_GLOBALS.Point3D PositionOrient, BASIS_GLOBALS.Point3D OrientFront, BASIS_GLOBALS.Point3D OrientTop)
        {
            if (RefDS == null)
                return;
            RefDS.Listener.Position = new Vector3(Position.X, Position.Y, Position.Z);
            // In mode 3 the orientation stays as last set.
            if (Modus != 3)
            {
                RefDS.Listener.OrientFront = new Vector3(OrientFront.X, OrientFront.Y, OrientFront.Z);
                RefDS.Listener.OrientTop = new Vector3(OrientTop.X, OrientTop.Y, OrientTop.Z);
            }
        }
    }
}
