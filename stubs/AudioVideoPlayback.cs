// STAND-IN: Microsoft.DirectX.AudioVideoPlayback (Managed DirectX) cannot be had here, and there is
// no video or sound device. Video and Audio keep the play state and position of the opened file,
// moved on by the clock while playing, so the project's own playback, scroll and status code runs.
// Nothing is shown or heard.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.DirectX.AudioVideoPlayback
{
    /// <summary>Stand-in: common play state of Video and Audio.</summary>
    public abstract class Wiedergabe : IDisposable
    {
        private double position;
        private DateTime start;
        private bool spielt;

        protected Wiedergabe(string fileName, bool autoRun)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException(fileName);
            if (autoRun) Play();
        }

        public double Duration { get; protected set; }

        public double CurrentPosition
        {
            get { return spielt ? Math.Min(Duration, position + (DateTime.Now - start).TotalSeconds) : position; }
            set { position = Math.Max(0, Math.Min(Duration, value)); start = DateTime.Now; }
        }

        public bool Playing => spielt && CurrentPosition < Duration;
        public bool Paused => !spielt;

        public void Play() { if (!spielt) { start = DateTime.Now; spielt = true; } }
        public void Pause() { position = CurrentPosition; spielt = false; }
        public void Stop() { spielt = false; position = 0; }
        public void Dispose() { spielt = false; }
    }

    /// <summary>Stand-in for a video: no decoder is here, so the video has no frames and no length.</summary>
    public class Video : Wiedergabe
    {
        public Video(string fileName, bool autoRun) : base(fileName, autoRun) { }
        public Control Owner { get; set; }
        public double AverageTimePerFrame => 0.04;
        public Size DefaultSize => Size.Empty;
        public Size Size { get; set; }
    }

    /// <summary>Stand-in for an audio file: the length of a WAV file is read from its header.</summary>
    public class Audio : Wiedergabe
    {
        public Audio(string fileName, bool autoRun) : base(fileName, autoRun)
        {
            using (var s = File.OpenRead(fileName))
            {
                try { Duration = new DirectSound.SecondaryBuffer(s, new DirectSound.Device()).Spieldauer.TotalSeconds; }
                catch (Exception) { Duration = 0; }
            }
        }
    }
}
