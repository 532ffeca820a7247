/*
 * Tests of Form1's main window. They cover restoring and saving settings through xwdz.xw, loading
 * a WAV, zoom, scroll and cursor time, 50 ms rounding, play and pause, .tv files, the play frame
 * and serial errors. Each test starts Form1 in a fresh temp folder through Ui.Start, which writes
 * the xwdz.xw the form reads, and calls private handlers by reflection. Dialogs are answered
 * through Ui.Answer, whose returned list records which windows appeared.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using TestDataGridViewRowStyle;
using Xunit;

public class MainWindowTests
{
    [Fact]
    public void Start_restores_wav_and_tv_from_xwdz_and_close_writes_it_back()
    {
        // The settings name a .tv file written beforehand, so start must load its cue into the
        // tree and show both paths in the group boxes.
        Form1 f = Ui.Start(dir =>
        {
            string tv = Path.Combine(dir, "show.tv");
            My_Base.My_File.FileWrite(tv, new List<Class_Stru> { Ui.Cue(0.5, 1, 0, 7, 0.1, 0.1, 1, 1, 5) });
            return new Class_Path { Path_wav = Ui.Wav(dir, 2), Path_tv = tv, Name_tv = "show.tv" };
        });
        Assert.Equal(wav.c_Path.Path_wav, Ui.Get<GroupBox>(f, "groupBox4").Text);
        Assert.Equal("show.tv", Ui.Get<GroupBox>(f, "groupBox5").Text);
        // Stored machines 0-7 show as A:1-8.
        Assert.Equal("T01 00:00.50 M:1 H:05 A:1-8", Ui.Get<TreeNode>(f, "tn1").Nodes[0].Text);
        // Start appends an "Apply Open" line to LengYanHuo.hLog in the working folder.
        Assert.Contains("Apply Open", File.ReadAllText("LengYanHuo.hLog"));

        // A changed count must reach xwdz.xw on close even though the Save? box is simply closed.
        wav.c_Path.Match_Cnt = 30;
        List<string> seen = Ui.Answer(f.Close, d => d.Close());
        Assert.Equal(new[] { "Save?" }, seen);
        Assert.Equal(30, ((Class_Path)My_Base.My_File.FileRead("xwdz.xw")).Match_Cnt);
        Assert.Contains("Apply Close", File.ReadAllText("LengYanHuo.hLog"));
        f.Dispose();
    }

    [Fact]
    public void Load_wav_reads_the_header_and_draws_the_waveform()
    {
        using (Form1 f = Ui.Start(dir => new Class_Path()))
        {
            string path = Ui.Wav(Environment.CurrentDirectory, 2);
            // Skip(1) drops the file dialog, so any further window, such as an error box, fails
            // the test.
            Assert.Empty(Ui.Answer(() => Ui.Click(f, "toolStripLabel10_Click"), d => Ui.FileDialog(d, path)).Skip(1));
            Assert.Equal(8000u, wav.wav_para.SampleRate);
            Assert.Equal(2.0, wav.wav_para.second, 3);
            Assert.Equal(10, wav.wav_para.secondInt2);
            Assert.Equal(1000, wav.list_wavYs.Count);
            Assert.Equal(path, wav.c_Path.Path_wav);
            Assert.Equal(path, Ui.Get<GroupBox>(f, "groupBox4").Text);
            // The timer tick draws the waveform into pictureBox1.
            Ui.Click(f, "timer200ms_Tick");
            Assert.NotNull(Ui.Get<PictureBox>(f, "pictureBox1").Image);

            // a WAV whose data chunk lies after a 200-byte metadata chunk
            path = Ui.Wav(Environment.CurrentDirectory, 2, 200);
            Assert.Empty(Ui.Answer(() => Ui.Click(f, "toolStripLabel10_Click"), d => Ui.FileDialog(d, path)).Skip(1));
            // Sample 1 is 10000·sin(0.1) as Ui.Wav writes it, so the samples must come from the
            // data chunk found after the 200-byte chunk, not from a fixed offset.
            Assert.Equal((short)(10000 * Math.Sin(0.1)), wav.list_wavBu[1]);
            Assert.Equal(2.0, wav.wav_para.second, 3);
        }
    }

    [Fact]
    public void Zoom_in_and_out_change_the_seconds_a_pixel()
    {
        using (Form1 f = Ui.StartWithWav())
        {
            // One pixel starts at 0.01 s. Zooming in halves it and sets the scroll maximum to
            // 1999; zooming back out restores 0.01 and disables the zoom-out label.
            Assert.Equal(0.01, Ui.Get<double>(f, "q_eve"), 6);
            Ui.Click(f, "toolStripLabel1_Click");
            Assert.Equal(0.005, Ui.Get<double>(f, "q_eve"), 6);
            Assert.Equal(1999, Ui.Get<HScrollBar>(f, "hScrollBar1").Maximum);
            Ui.Click(f, "toolStripLabel3_Click");
            Assert.Equal(0.01, Ui.Get<double>(f, "q_eve"), 6);
            Assert.False(Ui.Get<ToolStripLabel>(f, "toolStripLabel3").Enabled);
        }
    }

    [Fact]
    public void Scrolling_moves_the_start_of_the_view()
    {
        using (Form1 f = Ui.StartWithWav())
        {
            Ui.Click(f, "toolStripLabel1_Click");
            Ui.Get<HScrollBar>(f, "hScrollBar1").Value = 500;
            // The view start follows the scroll value: 500 × 0.005 s = 2.5 s.
            Assert.Equal(2.5, Ui.Get<double>(f, "q_stime"), 6);
        }
    }

    [Fact]
    public void Cursor_shows_the_time_and_a_click_sets_the_play_position()
    {
        using (Form1 f = Ui.StartWithWav())
        {
            MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 1, 105, 10, 0);
            // x 105 at 0.01 s a pixel from a view start of 0 gives 1.05 s, shown as mm:ss.ff; the
            // click must move the player there.
            Ui.Call(f, "pictureBox1_MouseMove", null, at);
            Assert.Equal("00:01.05", Ui.Get<ToolStripStatusLabel>(f, "toolStripStatusLabel4").Text);
            Assert.Equal(1.05, Ui.Get<double>(f, "tn_time"));
            Ui.Call(f, "pictureBox1_MouseClick", null, at);
            Assert.Equal("00:01.05S", Ui.Get<ToolStripStatusLabel>(f, "toolStripStatusLabel2").Text);
            Assert.Equal(1.05, Ui.Get<AxWMPLib.AxWindowsMediaPlayer>(f, "axWindowsMediaPlayer1").Ctlcontrols.currentPosition, 6);
        }
    }

    [Fact]
    public void Time_rounding_keeps_the_leading_zero_of_50ms()
    {
        // Times round down to a 50 ms step: 1.049 gives 1.0, not 1.05, and 65.02 s formats as
        // 01:05.00.
        Assert.Equal(1.05, TypeChange.double_time50ms(1.05));
        Assert.Equal(1.0, TypeChange.double_time50ms(1.049));
        Assert.Equal("00:01.05", TypeChange.sec_time50ms(1.05));
        Assert.Equal("01:05.00", TypeChange.sec_time50ms(65.02));

        // where the decimal separator is a comma
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        // de-DE writes 1.05 as "1,05", so any parsing or formatting that follows the thread
        // culture would change these results.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            Assert.Equal(1.05, TypeChange.double_time50ms(1.05));
            Assert.Equal("00:01.05", TypeChange.sec_time50ms(1.05));
        }
        finally { Thread.CurrentThread.CurrentCulture = culture; }
    }

    [Fact]
    public void Play_and_pause_run_the_player_and_the_buttons_follow()
    {
        using (Form1 f = Ui.StartWithWav())
        {
            AxWMPLib.AxWindowsMediaPlayer player = Ui.Get<AxWMPLib.AxWindowsMediaPlayer>(f, "axWindowsMediaPlayer1");
            Ui.Click(f, "button2_Click");
            Assert.Equal(WMPLib.WMPPlayState.wmppsPlaying, player.playState);
            // The tick is called by hand to update the buttons from the player state: button2 off
            // and button4 on while playing, button2 on again once paused.
            Ui.Click(f, "timerProgress_Tick");
            Assert.False(Ui.Get<Button>(f, "button2").Enabled);
            Assert.True(Ui.Get<Button>(f, "button4").Enabled);
            Ui.Click(f, "button4_Click");
            Assert.Equal(WMPLib.WMPPlayState.wmppsPaused, player.playState);
            Ui.Click(f, "timerProgress_Tick");
            Assert.True(Ui.Get<Button>(f, "button2").Enabled);
        }
    }

    [Fact]
    public void Save_tv_and_load_tv_round_trip_the_cues()
    {
        using (Form1 f = Ui.StartWithWav())
        {
            string path = Path.Combine(Environment.CurrentDirectory, "cues.tv");
            wav.class_stru.Add(Ui.Cue(0.5, 3, 0, 5, 0.1, 0.1, 1, 2, 7));
            wav.class_stru.Add(Ui.Cue(1.05, 1, 2, 9, 0.2, 0.05, 1, 1, 9));
            // Saving through the dialog must record the chosen path in c_Path.Path_tv.
            Ui.Answer(() => Ui.Click(f, "保存tvToolStripMenuItem_Click"), d => Ui.FileDialog(d, path));
            Assert.Equal(path, wav.c_Path.Path_tv);

            // The list is replaced before loading, so the checked cues can only come from the
            // file.
            wav.class_stru = new List<Class_Stru>();
            Ui.Answer(() => Ui.Click(f, "加载tvToolStripMenuItem_Click"), d => Ui.FileDialog(d, path));
            Assert.Equal(new[] { 0.5, 1.05 }, wav.class_stru.Select(c => c.NO_));
            Assert.Equal(9, wav.class_stru[1].addr_end);
            Assert.Equal("cues.tv", Ui.Get<GroupBox>(f, "groupBox5").Text);
            // The second cue's stored machines 2-9 show as A:3-10.
            Assert.Equal("T02 00:01.05 M:1 H:09 A:3-10", Ui.Get<TreeNode>(f, "tn1").Nodes[1].Text);

            // a file that holds some other type is refused before that type is built
            My_Base.My_File.FileWrite(path, new Other());
            List<string> seen = Ui.Answer(() => Ui.Click(f, "加载tvToolStripMenuItem_Click"), d =>
            {
                if (d.GetType().Name == "MessageBoxForm") d.Close(); else Ui.FileDialog(d, path);
            });
            // Two windows appear, the file dialog and an error box. Built stays 0 because the
            // binder throws before an Other is built, and the two cues loaded earlier are kept.
            Assert.Equal(2, seen.Count);
            Assert.Equal(0, Other.Built);
            Assert.Equal(2, wav.class_stru.Count);
        }
    }

    /// <summary>
    /// Its OnDeserialized callback counts every instance whose deserialization completes; the count
    /// is static.
    /// </summary>
    [Serializable]
    public class Other
    {
        public static int Built;

        [OnDeserialized]
        void Done(StreamingContext context) { Built++; }
    }

    [Fact]
    public void Play_frame_holds_the_time_digit_by_digit()
    {
        using (Form1 f = Ui.StartWithWav())
        {
            // 12.35 s becomes one byte per digit after the F1 flag: four whole-second digits
            // 0,0,1,2, then 0x2E, then three fraction digits 3,5,0.
            Assert.Equal(new byte[] { 0xF1, 0, 0, 1, 2, 0x2E, 3, 5, 0 }, (byte[])Ui.Call(f, "get_Play_Data", (byte)0xf1, 12.35));
        }
    }

    [Fact]
    public void Serial_errors_are_shown_not_thrown()
    {
        using (Form1 f = Ui.StartWithWav())
        {
            // DOWN with no open port shows "open SerialPort" instead of throwing; opening a
            // missing device shows one message and the label stays OPEN.
            Assert.Equal(new[] { "open SerialPort" }, Ui.Answer(() => Ui.Click(f, "toolStripLabel7_Click"), d => d.Close()));
            Ui.Get<ToolStripComboBox>(f, "toolStripComboBox1").Text = "/dev/no-such-port";
            Assert.Single(Ui.Answer(() => Ui.Click(f, "toolStripLabel6_Click"), d => d.Close()));
            Assert.Equal("OPEN", Ui.Get<ToolStripLabel>(f, "toolStripLabel6").Text);
        }
    }
}
