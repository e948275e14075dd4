// STAND-IN: Managed DirectX (Microsoft.DirectX, Microsoft.DirectX.DirectSound, Microsoft.DirectX.DirectDraw)
// is a Windows-only runtime that cannot be had here. This file is a plain stand-in with only the
// members that the project calls: no sound is heard. A buffer keeps its play state, looping and
// volume, and a non-looping buffer stops by itself after the play time of its WAV data, so the
// project's own buffer logic runs as it would on a sound card.
using System;
using System.IO;

namespace Microsoft.DirectX
{
    /// <summary>Stand-in: a 3D vector as DirectSound takes it.</summary>
    public struct Vector3
    {
        public float X, Y, Z;
        public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }
    }
}

namespace Microsoft.DirectX.DirectDraw
{
    /// <summary>Stand-in: the namespace is imported by the project, no type of it is used.</summary>
    internal static class NamespaceMarker { }
}

namespace Microsoft.DirectX.DirectSound
{
    /// <summary>Stand-in for the sound device: there is no sound card here, it plays silently.</summary>
    public class Device : IDisposable
    {
        public bool Disposed { get; private set; }
        public Listener3D Listener { get; } = new Listener3D();
        public void SetCooperativeLevel(IntPtr owner, CooperativeLevel level) { }
        public void Dispose() { Disposed = true; }
    }

    public enum CooperativeLevel { Normal = 1, Priority = 2, WritePrimary = 4 }

    /// <summary>Stand-in: the capabilities asked of a new buffer.</summary>
    public class BufferDescription
    {
        public bool Control3D;
    }

    /// <summary>Stand-in: the 3D listener of the device.</summary>
    public class Listener3D
    {
        public Vector3 Position;
        public Vector3 OrientFront = new Vector3(0, 0, 1);
        public Vector3 OrientTop = new Vector3(0, 1, 0);
    }

    [Flags]
    public enum BufferPlayFlags { Default = 0, Looping = 1 }

    public class BufferStatus
    {
        public bool Playing;
        public bool Looping;
        public bool BufferLost;
    }

    public class BufferLostException : Exception
    {
        public BufferLostException() : base("DirectSound buffer lost") { }
    }

    /// <summary>Stand-in for a sound buffer: keeps its play state, looping and volume.</summary>
    public class Buffer : IDisposable
    {
        private bool spielt;
        private bool schleife;
        private DateTime start;

        /// <summary>Play time of the WAV data in the buffer.</summary>
        public TimeSpan Spieldauer { get; protected set; }

        /// <summary>
        /// Any value is kept here, while DirectSound accepts only -10000 to 0 and only on a buffer
        /// made with volume control.
        /// </summary>
        public int Volume { get; set; }

        public void Play(int priority, BufferPlayFlags flags)
        {
            spielt = true;
            schleife = (flags & BufferPlayFlags.Looping) != 0;
            start = DateTime.Now;
        }

        public void Stop() { spielt = false; schleife = false; }

        public BufferStatus Status
        {
            get
            {
                if (spielt && !schleife && DateTime.Now - start >= Spieldauer)
                    spielt = false;
                return new BufferStatus { Playing = spielt, Looping = spielt && schleife };
            }
        }

        public void Dispose() { Stop(); }
    }

    /// <summary>Stand-in for a secondary buffer made from a WAV stream.</summary>
    public class SecondaryBuffer : Buffer
    {
        /// <summary>
        /// The description is ignored, so a buffer without Control3D still takes a Buffer3D here;
        /// DirectSound refuses that.
        /// </summary>
        public SecondaryBuffer(Stream wav, BufferDescription desc, Device device) : this(wav, device) { }

        public SecondaryBuffer(Stream wav, Device device)
        {
            if (wav == null || device == null)
                throw new ArgumentNullException(wav == null ? nameof(wav) : nameof(device));
            Spieldauer = WavDauer(wav);
        }

        // Reads the byte rate of the "fmt " chunk and the size of the "data" chunk of a RIFF WAV stream.
        private static TimeSpan WavDauer(Stream wav)
        {
            long pos = wav.CanSeek ? wav.Position : 0;
            try
            {
                var r = new BinaryReader(wav);
                if (wav.CanSeek) wav.Position = 12;
                else r.ReadBytes(12);
                int byteRate = 0;
                while (true)
                {
                    string id = new string(r.ReadChars(4));
                    int len = r.ReadInt32();
                    if (id == "fmt ")
                    {
                        byte[] fmt = r.ReadBytes(len);
                        byteRate = BitConverter.ToInt32(fmt, 8);
                    }
                    else if (id == "data")
                        return byteRate > 0 ? TimeSpan.FromSeconds((double)len / byteRate) : TimeSpan.Zero;
                    else
                        r.ReadBytes(len);
                }
            }
            catch (EndOfStreamException)
            {
                return TimeSpan.Zero;
            }
            finally
            {
                if (wav.CanSeek) wav.Position = pos;
            }
        }
    }

    public enum Mode3D { Normal, HeadRelative, Disable }

    /// <summary>Stand-in for the 3D part of a secondary buffer.</summary>
    public class Buffer3D
    {
        public Buffer3D(SecondaryBuffer buffer) { Buffer = buffer ?? throw new ArgumentNullException(nameof(buffer)); }
        public SecondaryBuffer Buffer { get; }
        public Mode3D Mode { get; set; }
        public Vector3 Position { get; set; }
        public float MinDistance { get; set; } = 1f;
        public float MaxDistance { get; set; } = 1000000000f;
    }
}
