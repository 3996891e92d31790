// MediaPlaybackComponent: plays the caret clip by advancing the media time code of its
// MediaPropertyComponent in real time over the clip's cut range. It stands in for the media
// engine's playback: no picture is decoded here; a frame view draws what the time code shows.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.Service
{
    [ToolboxItem(true)]
    public class MediaPlaybackComponent : Component
    {
        // Internal
        private Timer PlayTimer = null;
        private Stopwatch PlayWatch = new Stopwatch();
        private long PlayStartTicks = 0;

        // Persistent
        private MediaPropertyComponent mMediaProperty = null;

        public MediaPlaybackComponent()
        {
            PrvInit();
        }

        public MediaPlaybackComponent(IContainer container)
        {
            container.Add(this);
            PrvInit();
        }

        private void PrvInit()
        {
            PlayTimer = new Timer();
            PlayTimer.Interval = 20;
            PlayTimer.Tick += PlayTimer_Tick;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Stop();
                PlayTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        //--------------------------------------------------------------------------------------
        // Persistent - Properties

        [DefaultValue(typeof(MediaPropertyComponent), "null")]
        [Category("Linking")]
        public MediaPropertyComponent MediaProperty
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mMediaProperty; }
            set
            {
                if (mMediaProperty != value)
                {
                    Stop();
                    if (mMediaProperty != null) mMediaProperty.MediaChanged -= mMediaProperty_MediaChanged;
                    mMediaProperty = value;
                    if (mMediaProperty != null) mMediaProperty.MediaChanged += mMediaProperty_MediaChanged;
                }
            }
        }

        // another clip's media (or none) stops the playback
        void mMediaProperty_MediaChanged(object sender, EventArgs e)
        {
            Stop();
        }

        [Browsable(false)]
        public bool Playing
        {
            get { return PlayTimer.Enabled; }
        }

        //--------------------------------------------------------------------------------------
        // Playback

        /// <summary>
        /// Plays from the media time code to the cut out point; at or behind it, from the cut in
        /// point. Nothing plays without online media.
        /// </summary>
        public void Play()
        {
            if (Playing || (MediaProperty == null) || !MediaProperty.Online) return;
            MediaPropertyComponent.TimeLevel tlev = MediaProperty.ClippedStdLevel;
            if (MediaProperty.MediaTimeCode >= tlev.CutOutTimeCode) MediaProperty.MediaTimeCode = tlev.CutInTimeCode;
            if (MediaProperty.MediaTimeCode >= tlev.CutOutTimeCode) return;
            PlayStartTicks = MediaProperty.MediaTimeCode.Value;
            PlayWatch.Restart();
            PlayTimer.Start();
        }

        public void Stop()
        {
            PlayTimer.Stop();
            PlayWatch.Stop();
        }

        public void TogglePlayback()
        {
            if (Playing) Stop();
            else Play();
        }

        void PlayTimer_Tick(object sender, EventArgs e)
        {
            TimeCode outTC = MediaProperty.ClippedStdLevel.CutOutTimeCode;
            long ticks = PlayStartTicks + PlayWatch.Elapsed.Ticks;
            if (ticks >= outTC.Value)
            {
                Stop();
                ticks = outTC.Value;
            }
            MediaProperty.MediaTimeCode = new TimeCode(ticks);
        }
    }
}
