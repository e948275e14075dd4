/*
 * Sets up and drives the display panel's scroll bars for three display modes: video, audio or a
 * bitmap image. Rollbalkenverw takes the range and step sizes either from the media duration in
 * milliseconds or from how far the bitmap is larger than the client area, and re-queues itself on
 * the UI thread when it is called from another thread. VertRollbalken and HorzRollbalken turn
 * scroll events into a new position, clamp it to the range the last Rollbalkenverw call set, and
 * repaint only when the position changed. All state is shared through the BASIS_GLOBALS instance
 * passed to the constructor and its project.
 */
using System;
using System.Windows.Forms;

namespace zenraTra
{
    [CLSCompliant(true)]
    public class BASIS_PROCS
    {
        public BASIS_PROCS(BASIS_GLOBALS BasisGlobals)
        {
            BGlobals = BasisGlobals;
            // The project reference is read once here, so later changes to BGlobals.BPrj are not
            // seen by this class.
            BPrj = BGlobals.BPrj;
        }

        #region Rollbalkenverwaltung
        /// <summary>
        /// Matches the parameterless signature of Rollbalkenverw so that method can be passed to
        /// BeginInvoke.
        /// </summary>
        private delegate void RollbalkenverwDelegate();

        public void Rollbalkenverw()
        {
            if (BGlobals.FormPanel.InvokeRequired)
            {
                RollbalkenverwDelegate RollbalkenverwDel = Rollbalkenverw;
                // BeginInvoke is asynchronous: the caller returns at once and the scroll bars are
                // set later on the panel's own thread.
                BGlobals.FormPanel.BeginInvoke(RollbalkenverwDel);
            }
            else
            {
                try
                {
                    // Video takes precedence: with both video and audio display set and a video
                    // loaded, the audio branch is never reached.
                    if (BPrj.Video_Anzeige && BPrj.BasisVideo != null)
                    {
                        BGlobals.FormPanel.VerticalScroll.Visible = false;
                        BGlobals.VSProps.Visible = false;
                        // Resetting the hidden vertical bar keeps an old image offset from
                        // affecting media display.
                        BGlobals.VSProps.Value = BGlobals.VSProps.Minimum;

                        BGlobals.FormPanel.HorizontalScroll.Visible = true;
                        BGlobals.HSProps.Visible = true;
                        BGlobals.HSProps.Minimum = 0;
                        //Video.Duration ist die Zeit in Sekunden.
                        BGlobals.HSProps.Maximum = (int)(BPrj.BasisVideo.Duration * 1000); //Zeit in ms
                        // Example: a Duration of 125.5 s gives Maximum 125500 ms and LargeChange
                        // 12550 ms.
                        BGlobals.HSProps.LargeChange = BGlobals.HSProps.Maximum / 10; //in 10%-Schritten
                        // While paused a small step moves one frame; AverageTimePerFrame 0.04 s
                        // gives 40 ms, while in playback it would be 1255 ms for the example
                        // above.
                        if (BPrj.BasisVideo.Paused)
                            BGlobals.HSProps.SmallChange = (int)(BPrj.BasisVideo.AverageTimePerFrame * 1000); //Framebreite in ms
                        else
                            BGlobals.HSProps.SmallChange = BGlobals.HSProps.Maximum / 100; //in 1%-Schritten
                        BGlobals.HSProps.Enabled = true;
                        // Only the video branch repaints here; the audio and image branches leave
                        // repainting to other code.
                        BGlobals.FormPanel.Invalidate();
                    }
                    else if (BPrj.Audio_Anzeige && BPrj.BasisAudio != null)
                    {
                        BGlobals.FormPanel.VerticalScroll.Visible = false;
                        BGlobals.VSProps.Visible = false;
                        BGlobals.VSProps.Value = BGlobals.VSProps.Minimum;
                        BGlobals.FormPanel.HorizontalScroll.Visible = true;
                        BGlobals.HSProps.Visible = true;
                        BGlobals.HSProps.Minimum = 0;
                        //Audio.Duration ist die Zeit in Sekunden.
                        BGlobals.HSProps.Maximum = (int)(BPrj.BasisAudio.Duration * 1000); //Zeit in ms
                        // Audio has no frame step, so the small step is always 1% of the duration.
                        BGlobals.HSProps.SmallChange = BGlobals.HSProps.Maximum / 100; //in 1%-Schritten
                        BGlobals.HSProps.LargeChange = BGlobals.HSProps.Maximum / 10; //in 10%-Schritten
                        BGlobals.HSProps.Enabled = true;
                    }
                    else
                    {
                        // No vertical bar is needed when the bitmap fits, or when an image is
                        // shown scaled rather than at original size.
                        if (BGlobals.BasisBitmap.Height <= BGlobals.GDIPlusClientSize.Height ||
                            (BPrj.Image_Anzeige && !BGlobals.Originalgroesse))
                        {
                            BGlobals.FormPanel.VerticalScroll.Visible = false;
                            BGlobals.VSProps.Visible = false;
                            BGlobals.VSProps.Value = BGlobals.VSProps.Minimum;
                        }
                        else
                        {
                            BGlobals.FormPanel.VerticalScroll.Visible = true;
                            BGlobals.VSProps.Visible = true;
                            BGlobals.VSProps.Minimum = 0;
                            // Maximum is the overflow in pixels: a 1200-pixel bitmap in an
                            // 800-pixel client area gives 400. The Min with the full height only
                            // takes effect if the client height is negative.
                            BGlobals.VSProps.Maximum = Math.Min(
                                                      BGlobals.BasisBitmap.Height - BGlobals.GDIPlusClientSize.Height,
                                                      BGlobals.BasisBitmap.Height);
                            BGlobals.VSProps.SmallChange = 1;
                            BGlobals.VSProps.LargeChange = 10;
                            BGlobals.VSProps.Enabled = true;
                        }
                        // Same rule as for the vertical bar, applied to the width.
                        if (BGlobals.BasisBitmap.Width <= BGlobals.GDIPlusClientSize.Width ||
                            (BPrj.Image_Anzeige && !BGlobals.Originalgroesse))
                        {
                            BGlobals.FormPanel.HorizontalScroll.Visible = false;
                            BGlobals.HSProps.Visible = false;
                            BGlobals.HSProps.Value = BGlobals.HSProps.Minimum;
                        }
                        else
                        {
                            BGlobals.FormPanel.HorizontalScroll.Visible = true;
                            BGlobals.HSProps.Visible = true;
                            BGlobals.HSProps.Minimum = 0;
                            BGlobals.HSProps.Maximum = Math.Min(
                                                       BGlobals.BasisBitmap.Width - BGlobals.GDIPlusClientSize.Width,
                                                       BGlobals.BasisBitmap.Width);
                            BGlobals.HSProps.SmallChange = 1;
                            BGlobals.HSProps.LargeChange = 10;
                            BGlobals.HSProps.Enabled = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception while setting the bars is handed to the project's exception
                    // logging instead of propagating.
                    BPrj.Ausnahmeprotokollierung(ex, true);
                }
            }
        }

        /// <summary>
        /// Large steps use half the client height instead of VSProps.LargeChange. Example: Value
        /// 100, client height 800, LargeIncrement gives 500, clamped to a Maximum of 400.
        /// </summary>
        public void VertRollbalken(ScrollEventArgs sea)
        {
            int newval, oldval;
            oldval = BGlobals.VSProps.Value;
            newval = oldval;
            switch (sea.Type)
            {
                case ScrollEventType.SmallDecrement:
                    newval -= BGlobals.VSProps.SmallChange;
                    break;
                case ScrollEventType.SmallIncrement:
                    newval += BGlobals.VSProps.SmallChange;
                    break;
                case ScrollEventType.LargeDecrement:
                    newval -= BGlobals.GDIPlusClientSize.Height / 2;
                    break;
                case ScrollEventType.LargeIncrement:
                    newval += BGlobals.GDIPlusClientSize.Height / 2;
                    break;
                case ScrollEventType.ThumbPosition:
                    newval = sea.NewValue;
                    break;
                case ScrollEventType.ThumbTrack:
                    newval = sea.NewValue;
                    break;
                case ScrollEventType.First:
                    newval = BGlobals.VSProps.Minimum;
                    break;
                case ScrollEventType.Last:
                    newval = BGlobals.VSProps.Maximum;
                    break;
                // Other event types, such as EndScroll, change nothing and cause no repaint.
                default:
                    return;
            }
            // Clamping keeps the position inside the range even when a step or the thumb value
            // overshoots.
            if (newval < BGlobals.VSProps.Minimum)
                newval = BGlobals.VSProps.Minimum;
            if (newval > BGlobals.VSProps.Maximum)
                newval = BGlobals.VSProps.Maximum;
            // Skipping an unchanged value avoids a needless repaint, e.g. repeated SmallDecrement
            // at the minimum.
            if (newval != oldval)
            {
                BGlobals.VSProps.Value = newval;
                BGlobals.FormPanel.Invalidate();
            }
        }

        /// <summary>
        /// Works like VertRollbalken, but in video or audio mode the value is a time in
        /// milliseconds rather than a pixel offset.
        /// </summary>
        public void HorzRollbalken(ScrollEventArgs sea)
        {
            int newval, oldval;
            oldval = BGlobals.HSProps.Value;
            newval = oldval;
            switch (sea.Type)
            {
                case ScrollEventType.SmallDecrement:
                    newval -= BGlobals.HSProps.SmallChange;
                    break;
                case ScrollEventType.SmallIncrement:
                    newval += BGlobals.HSProps.SmallChange;
                    break;
                case ScrollEventType.LargeDecrement:
                    // In media modes a large step is 10% of the duration; in image mode it is half
                    // the client width in pixels.
                    if (BPrj.Video_Anzeige || BPrj.Audio_Anzeige)
                        newval -= BGlobals.HSProps.LargeChange;
                    else
                        newval -= BGlobals.GDIPlusClientSize.Width / 2;
                    break;
                case ScrollEventType.LargeIncrement:
                    if (BPrj.Video_Anzeige || BPrj.Audio_Anzeige)
                        newval += BGlobals.HSProps.LargeChange;
                    else
                        newval += BGlobals.GDIPlusClientSize.Width / 2;
                    break;
                case ScrollEventType.ThumbPosition:
                    newval = sea.NewValue;
                    break;
                case ScrollEventType.ThumbTrack:
                    newval = sea.NewValue;
                    break;
                case ScrollEventType.First:
                    newval = BGlobals.HSProps.Minimum;
                    break;
                case ScrollEventType.Last:
                    // For media this is the end of the duration in milliseconds.
                    newval = BGlobals.HSProps.Maximum;
                    break;
                default:
                    return;
            }
            if (newval < BGlobals.HSProps.Minimum)
                newval = BGlobals.HSProps.Minimum;
            if (newval > BGlobals.HSProps.Maximum)
                newval = BGlobals.HSProps.Maximum;
            if (newval != oldval)
            {
                BGlobals.HSProps.Value = newval;
                BGlobals.FormPanel.Invalidate();
            }
        }
        #endregion //Rollbalkenverwaltung

        /// <summary>
        /// Both references are set only by the constructor and are shared with the rest of the
        /// program rather than owned here.
        /// </summary>
        readonly BASISPROJEKT BPrj;
        readonly BASIS_GLOBALS BGlobals;
    }
}
