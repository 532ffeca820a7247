using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TestDataGridViewRowStyle;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// Drives Form1 as a user would: its handlers, and the dialogs and message boxes they open.
static class Ui
{
    public static object Call(object o, string name, params object[] args)
    {
        // Looked up by name alone, so handlers can stay private. An overloaded name throws
        // AmbiguousMatchException.
        return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
    }

    public static void Click(object o, string handler)
    {
        Call(o, handler, null, EventArgs.Empty);
    }

    public static T Get<T>(object o, string name)
    {
        // Only non-public instance fields, as the designer makes them. A field not found gives
        // null and throws here.
        return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
    }

    /// A mono 16-bit WAV of the given length, 8000 samples a second, with a metadata chunk of meta bytes before the data.
    public static string Wav(string dir, double seconds, int meta = 0)
    {
        string path = Path.Combine(dir, "song.wav");
        int n = (int)(8000 * seconds);
        using (BinaryWriter w = new BinaryWriter(File.Create(path)))
        {
            // The RIFF size is the file less 8 bytes: 36 + 32000 for 2 s without metadata.
            w.Write("RIFF".ToCharArray()); w.Write(36 + (meta > 0 ? 8 + meta : 0) + 2 * n); w.Write("WAVEfmt ".ToCharArray());
            // PCM, one channel, 8000 Hz, 16000 bytes a second, 2-byte frames, 16 bits.
            w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(16000); w.Write((short)2); w.Write((short)16);
            if (meta > 0) { w.Write("LIST".ToCharArray()); w.Write(meta); w.Write(new byte[meta]); }
            w.Write("data".ToCharArray()); w.Write(2 * n);
            for (int i = 0; i < n; i++) w.Write((short)(10000 * Math.Sin(i / 10.0)));
        }
        return path;
    }

    /// Starts Form1 as Program does, in a new folder holding xwdz.xw with these settings.
    public static Form1 Start(Func<string, Class_Path> settings)
    {
        string dir = Path.Combine(Path.GetTempPath(), "spark-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // Form1 finds xwdz.xw and writes its log relative to the working folder.
        Environment.CurrentDirectory = dir;
        // Otherwise the static state of wav would carry over from the previous test.
        wav.class_stru = new List<Class_Stru>();
        wav.cs1 = new Class_Stru();
        wav.data2 = wav.data2_Flash = wav.data2_M = null;
        wav.data_Down = null;
        wav.Down_File_Name = "";
        My_Base.My_File.FileWrite("xwdz.xw", settings(dir));
        Form1 f = new Form1();
        f.Show();
        Application.DoEvents();
        return f;
    }

    public static Form1 StartWithWav()
    {
        return Start(dir => new Class_Path { Path_wav = Wav(dir, 2) });
    }

    public static Class_Stru Cue(double start, int mode, int from, int to, double run, double wait, double period, int loops, byte height)
    {
        return new Class_Stru { NO_ = start, Mode = mode, addr_start = from, addr_end = to, Time_Run = run, Time_Wait = wait, Time_ZhouQi = period, Loop_Cnt = loops, Speed = height };
    }

    /// Fills a file dialog with path and presses Open or Save.
    public static void FileDialog(Form f, string path)
    {
        f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
        f.Controls.OfType<Button>().First(c => c.Text == "Open" || c.Text == "Save").PerformClick();
    }

    public static void Press(Form f, string button)
    {
        f.Controls.OfType<Button>().First(c => c.Text == button).PerformClick();
    }

    /// Runs open; each window it opens is handed to answer once, queued on the UI thread
    /// so that a window the answer opens in turn is answered too.
    /// Returns what they showed: a message box's text, else the window's class.
    public static List<string> Answer(Action open, Action<Form> answer)
    {
        List<string> seen = new List<string>();
        HashSet<Form> done = new HashSet<Form>();
        // A Forms timer ticks on the UI thread, also while a modal dialog runs its own loop.
        Timer t = new Timer();
        t.Interval = 50;
        t.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f is Form1 || !f.Visible || !done.Add(f)) continue;
                seen.Add(f.GetType().Name == "MessageBoxForm" ? Get<string>(f, "msgbox_text") : f.GetType().Name);
                // Queued, so a modal window that the answer opens does not block this tick.
                f.BeginInvoke(answer, f);
            }
        };
        t.Start();
        // Disposing stops the timer even when open throws.
        try { open(); } finally { t.Dispose(); }
        return seen;
    }
}
