/*
 * End-to-end test of sending a dot table over a serial port. socat links two pseudo-terminals: the
 * controller program reads one end and Form1 opens the other. The test builds a one-block table,
 * presses DOWN, and waits for SUCCESS while timing each message pump. It then presses DOWN again
 * and closes the port after the header is answered, to check the error path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TestDataGridViewRowStyle;
using Xunit;

public class DownTests
{
    /// <summary>
    /// Shell execution is off so that standard output can be redirected.
    /// </summary>
    static Process Run(string file, string args)
    {
        return Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true });
    }

    [Fact]
    public void Down_sends_every_block_and_the_controller_answers_success()
    {
        // The controller path is taken from the test assembly's folder, because Ui.Start changes
        // the working directory to a new temp folder.
        string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Controller/"));
        using (Form1 f = Ui.StartWithWav())
        {
            string dir = Environment.CurrentDirectory;
            Process socat = Run("socat", "pty,raw,echo=0,link=" + dir + "/ctl pty,raw,echo=0,link=" + dir + "/app");
            // socat makes the link files only once its terminals exist, so the test waits up to
            // 100 × 50 ms for the app end before the controller opens the other.
            for (int i = 0; i < 100 && !File.Exists(dir + "/app"); i++) Thread.Sleep(50);
            Process controller = Run("mono", stubs + "bin/Debug/net48/Controller.exe " + dir + "/ctl");
            try
            {
                // one cue on 12 machines: 64 rows of 16 bytes, exactly one 1024-byte block after the header
                wav.class_stru.Add(Ui.Cue(2.55, 0, 0, 11, 0.55, 0, 1, 1, 3));
                Ui.Get<ToolStripComboBox>(f, "toolStripComboBox1").Text = dir + "/app";
                // OPEN, CLOSE, OPEN: the answers come through the port opened last
                for (int i = 0; i < 3; i++) Ui.Click(f, "toolStripLabel6_Click");
                Ui.Answer(() => Ui.Click(f, "toolStripLabel5_Click"), d =>
                {
                    if (!(d is Form_dgv)) { Ui.FileDialog(d, dir + "/show.dot"); return; }
                    Ui.Press(d, "Save dot");
                    d.Close();
                });
                Assert.Equal(32 + 1024, wav.data_Down.Length);

                ToolStripLabel down = Ui.Get<ToolStripLabel>(f, "toolStripLabel7");
                long longest = 0;
                // A successful download must open no window at all.
                Assert.Empty(Ui.Answer(() =>
                {
                    Ui.Click(f, "toolStripLabel7_Click");
                    // Polls up to 1000 times, 10 ms apart, until DOWN is enabled again. The
                    // longest single DoEvents shows whether the UI thread was blocked while
                    // waiting for the controller.
                    for (int i = 0; i < 1000 && !down.Enabled; i++)
                    {
                        Stopwatch one = Stopwatch.StartNew();
                        Application.DoEvents();
                        longest = Math.Max(longest, one.ElapsedMilliseconds);
                        Thread.Sleep(10);
                    }
                }, d => d.Close()));
                Assert.Equal("SUCCESS", Ui.Get<ToolStripLabel>(f, "toolStripLabel8").Text);
                // the window kept answering while the controller was awaited
                Assert.True(longest < 1000, longest + " ms");

                // CLOSE once the controller has answered the header: the error is shown and DOWN can be pressed again
                List<string> seen = Ui.Answer(() =>
                {
                    Ui.Click(f, "toolStripLabel7_Click");
                    // Waits up to 3 s for uart_flag to leave empty, then presses OPEN/CLOSE so the
                    // port closes while the data is still pending.
                    for (int i = 0; i < 300 && Ui.Get<string>(f, "uart_flag") == ""; i++) Thread.Sleep(10);
                    Ui.Click(f, "toolStripLabel6_Click");
                    for (int i = 0; i < 300 && !down.Enabled; i++) { Application.DoEvents(); Thread.Sleep(10); }
                }, d => d.Close());
                // Exactly one message must appear, starting Err-3 with the
                // InvalidOperationException a closed port raises.
                Assert.StartsWith("Err-3:System.InvalidOperationException", Assert.Single(seen));
                Assert.True(down.Enabled);
            }
            finally
            {
                // The children are killed even when an assertion fails, so neither outlives the
                // test.
                socat.Kill();
                if (!controller.HasExited) controller.Kill();
            }
        }
    }
}
