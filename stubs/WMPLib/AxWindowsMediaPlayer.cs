// Stand-in for Windows Media Player's ActiveX control (AxWMPLib / WMPLib), which Mono and Linux lack.
// It plays no sound: it is a clock. The position advances from where play started, pause holds it,
// stop returns it to 0, setting it moves it; it stops at the end of the WAV named by URL.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace WMPLib
{
    /// <summary>
    /// Only the first four of WMPLib's play states exist here. A clip reaching its end goes
    /// straight to wmppsStopped, whereas Windows Media Player reports wmppsMediaEnded first.
    /// </summary>
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3
    }
}

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        string url = "";
        public AxHost.State OcxState { get; set; }
        public event EventHandler StatusChange;
        public PlayerControls Ctlcontrols { get; private set; }

        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new PlayerControls(this);
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// The WAV to play; its length is (file size - 44) / the header's byte rate.
        /// </summary>
        public string URL
        {
            get { return url; }
            set
            {
                Ctlcontrols.stop();
                url = value ?? "";
                Length = 0;
                if (!File.Exists(url)) return;
                using (BinaryReader br = new BinaryReader(File.OpenRead(url)))
                {
                    br.BaseStream.Position = 28;
                    uint byteRate = br.ReadUInt32();
                    if (byteRate > 0) Length = (br.BaseStream.Length - 44) / (double)byteRate;
                }
            }
        }

        public WMPLib.WMPPlayState playState
        {
            get
            {
                Ctlcontrols.CheckEnd();
                return Ctlcontrols.state;
            }
        }

        internal double Length { get; private set; }

        internal void OnStatusChange()
        {
            if (StatusChange != null) StatusChange(this, EventArgs.Empty);
        }
    }

    public class PlayerControls
    {
        readonly AxWindowsMediaPlayer player;
        readonly Stopwatch clock = new Stopwatch();
        double start = 0;
        internal WMPLib.WMPPlayState state = WMPLib.WMPPlayState.wmppsStopped;

        internal PlayerControls(AxWindowsMediaPlayer player)
        {
            this.player = player;
        }

        public double currentPosition
        {
            get
            {
                CheckEnd();
                return start + clock.Elapsed.TotalSeconds;
            }
            set
            {
                start = value;
                if (clock.IsRunning) clock.Restart(); else clock.Reset();
            }
        }

        public void play()
        {
            if (player.URL.Length == 0 || state == WMPLib.WMPPlayState.wmppsPlaying) return;
            clock.Start();
            Set(WMPLib.WMPPlayState.wmppsPlaying);
        }

        public void pause()
        {
            if (state != WMPLib.WMPPlayState.wmppsPlaying) return;
            clock.Stop();
            Set(WMPLib.WMPPlayState.wmppsPaused);
        }

        public void stop()
        {
            clock.Reset();
            start = 0;
            Set(WMPLib.WMPPlayState.wmppsStopped);
        }

        /// <summary>
        /// The end is only noticed when playState or currentPosition is read, so the StatusChange
        /// for it fires at that read, not on its own at the end as in Windows Media Player.
        /// </summary>
        internal void CheckEnd()
        {
            if (state == WMPLib.WMPPlayState.wmppsPlaying && start + clock.Elapsed.TotalSeconds >= player.Length) stop();
        }

        void Set(WMPLib.WMPPlayState s)
        {
            state = s;
            player.OnStatusChange();
        }
    }
}
