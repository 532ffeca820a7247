/*
 * xUnit tests for adding, editing, listing and deleting cues in Form1. Each test starts a form in
 * a fresh folder with a two-second WAV and calls its handlers by reflection through Ui. It answers
 * the dialogs those handlers open through Ui.Answer, then checks the shared wav.class_stru list
 * and the tree under tn1.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TestDataGridViewRowStyle;
using Xunit;

public class CueTests
{
    /// Types into Form_Set's fields: start, mode, machine from, machine to, run, wait, period, loops, height.
    static void Fill(Form d, params decimal[] values)
    {
        // Text goes into each NumericUpDown's inner TextBox in control order, so argument order
        // must match that order; fields past values.Length keep what the dialog already showed.
        NumericUpDown[] n = d.Controls.OfType<NumericUpDown>().ToArray();
        for (int i = 0; i < values.Length; i++) n[i].Controls.OfType<TextBox>().First().Text = values[i].ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// A right-button move at x records that time; at the starting 0.01 s a pixel, x 105 is 1.05 s.
    /// The named menu handler then opens the add dialog, which answer fills.
    /// </summary>
    static void AddAt(Form1 f, int x, string menu, Action<Form> answer)
    {
        Ui.Call(f, "pictureBox1_MouseMove", null, new MouseEventArgs(MouseButtons.Right, 1, x, 10, 0));
        Ui.Answer(() => Ui.Click(f, menu), answer);
    }

    [Fact]
    public void Cues_added_out_of_time_order_stay_ordered_and_edit_replaces_one()
    {
        using (Form1 f = Ui.StartWithWav())
        {
            // The 1.05 s cue is added before the 0.5 s one, yet after Form1_Activated rebuilds the
            // tree the earlier cue must be T01.
            AddAt(f, 105, "fromLeftToRight1ToolStripMenuItem_Click", d => { Fill(d, 1.05m, 1, 1, 8, 0.1m, 0.1m, 1, 1, 5); Ui.Press(d, "OK"); });
            AddAt(f, 50, "fromMiddleToSide3ToolStripMenuItem_Click", d => { Fill(d, 0.5m, 3, 2, 6, 0.1m, 0.1m, 1, 2, 7); Ui.Press(d, "OK"); });
            Ui.Click(f, "Form1_Activated");
            TreeNode tn1 = Ui.Get<TreeNode>(f, "tn1");
            Assert.Equal("T01 00:00.50 M:3 H:07 A:2-6", tn1.Nodes[0].Text);
            Assert.Equal("T02 00:01.05 M:1 H:05 A:1-8", tn1.Nodes[1].Text);
            // Machines are typed counting from 1 and stored counting from 0: the first cue's last
            // machine was typed as 8 and is stored as 7.
            Assert.Equal(7, wav.class_stru[1].addr_end);

            Ui.Get<TreeView>(f, "treeView1").SelectedNode = tn1.Nodes[1];
            decimal[] shown = null;
            // Double-clicking the selected node opens the dialog filled from that cue. Only the
            // start is changed, to 0.2 s, so OK must replace the cue rather than add one, and the
            // edited mode-1 cue sorts first.
            Ui.Answer(() => Ui.Call(f, "treeView1_NodeMouseDoubleClick", null, null), d =>
            {
                shown = d.Controls.OfType<NumericUpDown>().Select(n => n.Value).ToArray();
                Fill(d, 0.2m);
                Ui.Press(d, "OK");
            });
            Assert.Equal(new[] { 1.05m, 1, 1, 8, 0.1m, 0.1m, 1, 1, 5 }, shown);
            Assert.Equal(2, wav.class_stru.Count);
            Assert.Equal(new[] { 0.2, 0.5 }, wav.class_stru.Select(c => c.NO_));
            Assert.Equal(1, wav.class_stru[0].Mode);
        }
    }

    [Fact]
    public void A_last_machine_below_the_first_is_refused_and_cancel_adds_nothing()
    {
        using (Form1 f = Ui.StartWithWav())
        {
            bool stayed = false;
            // Other windows are closed unanswered. A last machine of 3 below a first of 5 must
            // keep the dialog open on OK, and Cancel must then add no cue.
            AddAt(f, 50, "synchronize0ToolStripMenuItem_Click", d =>
            {
                if (!(d is Form_Set)) { d.Close(); return; }
                Fill(d, 0.5m, 0, 5, 3);
                Ui.Press(d, "OK");
                stayed = d.Visible;
                Ui.Press(d, "Cancel");
            });
            Assert.True(stayed);
            Assert.Empty(wav.class_stru);
        }
    }

    [Fact]
    public void Selecting_a_cue_shows_its_cost_and_delete_removes_it()
    {
        using (Form1 f = Ui.StartWithWav())
        {
            // Cues go straight into the list without the dialog; Form1_Activated builds the tree
            // from them.
            wav.class_stru.Add(Ui.Cue(0.5, 1, 0, 3, 0.1, 0.1, 1, 1, 5));
            wav.class_stru.Add(Ui.Cue(1.0, 0, 0, 3, 0.1, 0.1, 1, 1, 5));
            wav.class_stru.Add(Ui.Cue(2.0, 0, 0, 3, 0.1, 0.1, 1, 1, 5));
            Ui.Click(f, "Form1_Activated");
            TreeView tree = Ui.Get<TreeView>(f, "treeView1");
            tree.SelectedNode = Ui.Get<TreeNode>(f, "tn1").Nodes[0];
            Assert.StartsWith("T01 Cost Time:", Ui.Get<ToolStripStatusLabel>(f, "toolStripStatusLabel9").Text);

            // Deleting removes only the selected 0.5 s cue; deleting all asks first, and OK
            // empties both the list and the tree.
            Ui.Click(f, "删除ToolStripMenuItem_Click");
            Assert.Equal(new[] { 1.0, 2.0 }, wav.class_stru.Select(c => c.NO_));
            Ui.Answer(() => Ui.Click(f, "全部删除ToolStripMenuItem_Click"), d => Ui.Press(d, "OK"));
            Assert.Empty(wav.class_stru);
            Assert.Empty(Ui.Get<TreeNode>(f, "tn1").Nodes);
        }
    }

    [Fact]
    public void Display_tv_lists_a_row_a_cue()
    {
        using (Form1 f = Ui.StartWithWav())
        {
            wav.class_stru.Add(Ui.Cue(0.5, 2, 0, 3, 0.1, 0.1, 1, 1, 5));
            wav.class_stru.Add(Ui.Cue(1.0, 4, 2, 9, 0.2, 0.1, 1, 3, 8));
            DataGridView table = null;
            Ui.Answer(() => Ui.Click(f, "displayTvToolStripMenuItem_Click"), d => { table = d.Controls.OfType<DataGridView>().Single(); d.Close(); });
            Assert.Equal(2, table.Rows.Count);
            // The cells follow the cue: start, mode, machines counted from 1 (2 and 9 become 3 and
            // 10), run, wait, period, loops, height, then a text cell. The value types matter
            // because Equal compares the boxed values.
            Assert.Equal(new object[] { 1.0, 4, 3, 10, 0.2, 0.1, 1.0, 3, (byte)8, "0.00" },
                table.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
        }
    }
}
