/*
 * Tests that build the dot table, a byte array of 50 ms rows by machine columns that Form1 shows,
 * saves as a .dot file and sends as a download frame. The first test runs the toolbar handler
 * through the file dialog and the Form_dgv window's save button, then checks the table, the frame
 * and the file. The second calls TypeChange.make_2arr directly; the third checks that nothing is
 * built without cues.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TestDataGridViewRowStyle;
using Xunit;

public class DotTests
{
    [Fact]
    public void Dot_picture_builds_the_table_saves_it_and_enables_down()
    {
        using (Form1 f = Ui.StartWithWav())
        {
            string path = Path.Combine(Environment.CurrentDirectory, "show.dot");
            wav.class_stru.Add(Ui.Cue(0.0, 0, 0, 1, 0.1, 0, 0, 1, 5));
            wav.class_stru.Add(Ui.Cue(0.5, 2, 13, 15, 0.05, 0.1, 0, 1, 7));
            int rows = 0;
            Ui.Answer(() => Ui.Click(f, "toolStripLabel5_Click"), d =>
            {
                if (!(d is Form_dgv)) { Ui.FileDialog(d, path); return; }
                rows = d.Controls.OfType<DataGridView>().Single().Rows.Count;
                Ui.Press(d, "Save dot");
                d.Close();
            });

            // 12 machines from xwdz.xw, widened to 16 by the cue on machines 14-16
            Assert.Equal(new[] { 17, 20 }, new[] { wav.data2.GetLength(0), wav.data2.GetLength(1) });
            Assert.Equal(17, rows);
            // The first cue runs 0.1 s, so rows 0 and 1 hold height 5 and row 2 is back to 0.
            Assert.Equal(new byte[] { 5, 5, 5, 5, 0 }, new[] { wav.data2[0, 0], wav.data2[1, 1], wav.data2[1, 0], wav.data2[0, 16], wav.data2[2, 0] });
            // The second cue starts at 0.5 s, row 10 at 50 ms a row, on machine index 15, then
            // moves to 14 and 13 two rows apart; cells off that path stay 0.
            Assert.Equal(new byte[] { 7, 7, 7, 0 }, new[] { wav.data2[10, 15], wav.data2[12, 14], wav.data2[14, 13], wav.data2[10, 13] });
            // The flash and M tables are the same array object as data2, so a change to one shows
            // in all three.
            Assert.Same(wav.data2, wav.data2_Flash);
            Assert.Same(wav.data2, wav.data2_M);

            byte[] down = wav.data_Down;
            Assert.Equal("XWZK", new string(down.Take(4).Select(b => (char)b).ToArray()));
            // In the header, byte 6 is the machine count, the int at offset 8 is the whole frame
            // length (32 header bytes plus 17 rows of 20), and the int at offset 12 is the row
            // count.
            Assert.Equal(16, down[6]);
            Assert.Equal(32 + 17 * 20, BitConverter.ToInt32(down, 8));
            Assert.Equal(down.Length, BitConverter.ToInt32(down, 8));
            Assert.Equal(17, BitConverter.ToInt32(down, 12));
            Assert.Equal(down, File.ReadAllBytes(path));
            Assert.Equal("show.dot", wav.Down_File_Name);
            Assert.Equal(path, wav.c_Path.Path_dot);

            // Once data_Down exists, activation enables the download label.
            Ui.Click(f, "Form1_Activated");
            Assert.True(Ui.Get<ToolStripLabel>(f, "toolStripLabel7").Enabled);
            Ui.Call(f, "Play_Led_Flash");
            Assert.NotNull(Ui.Get<PictureBox>(f, "pictureBox4").Image);
            Assert.False(Ui.Get<bool>(f, "Flag_siji"));

            // while playing, timerProgress_Tick runs the LEDs on a thread of their own, which must leave the controls to the UI thread
            bool check = Control.CheckForIllegalCrossThreadCalls;
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                // DoEvents keeps the UI thread pumping while the LED routine runs on another
                // thread, so any control it touched directly would raise under the cross-thread
                // check.
                Thread led = new Thread(() => Ui.Call(f, "Play_Led_Flash"));
                for (led.Start(); led.IsAlive; Thread.Sleep(10)) Application.DoEvents();
            }
            finally { Control.CheckForIllegalCrossThreadCalls = check; }
            Assert.False(Ui.Get<bool>(f, "Flag_siji"));
            Assert.NotEqual("ERR:siji", Ui.Get<ToolStripStatusLabel>(f, "toolStripStatusLabel10").Text);
        }
    }

    [Fact]
    public void Dot_table_keeps_every_row_of_a_long_pulse_cue_before_a_shorter_last_one()
    {
        // machines 1-12 one after another a second apart, rows 0-221; the last cue ends at row 11
        wav.class_stru = new List<Class_Stru> { Ui.Cue(0.0, 1, 0, 11, 0.1, 1.0, 0, 1, 5), Ui.Cue(0.5, 0, 0, 0, 0.1, 0, 0, 1, 3) };
        // The first cue steps over 12 machines a second apart and ends at row 221, while the last
        // cue ends at row 11. The table must still reach row 221 rather than stop at the last
        // cue's end.
        byte[,] table = TypeChange.make_2arr(wav.class_stru, 12);
        Assert.Equal(224, table.GetLength(0));
        Assert.Equal(5, table[221, 11]);
    }

    [Fact]
    public void Dot_picture_with_no_cue_says_so_and_builds_nothing()
    {
        using (Form1 f = Ui.StartWithWav())
        {
            // With no cues the handler only shows a message containing "No cue", and data2 and
            // data_Down stay null as Ui.Start left them.
            Assert.Contains("No cue", Ui.Answer(() => Ui.Click(f, "toolStripLabel5_Click"), d => d.Close()));
            Assert.Null(wav.data2);
            Assert.Null(wav.data_Down);
        }
    }
}
