/*
 * Fills a read-only grid from wav.class_stru when constructed, one row per cue in list order. It
 * shows the list as it was at creation and does not refresh later.
 */
using System;
using System.Windows.Forms;

namespace TestDataGridViewRowStyle
{
    /// <summary>
    /// 显示 tv: 每行一个动作
    /// </summary>
    public class Form_tv : Form
    {
        DataGridView dataGridView1 = new DataGridView();

        public Form_tv()
        {
            string[] head = { "Start", "Mode", "From", "To", "Run", "Wait", "Period", "Loops", "Height", "Play Time" };
            foreach (string h in head) dataGridView1.Columns.Add(h, h);
            for (int i = 0; i < wav.class_stru.Count; i++)
            {
                Class_Stru cs = wav.class_stru[i];
                // Machine numbers are shown 1-based, as in Form_Set, and Play Time is shown to two
                // decimals.
                int k = dataGridView1.Rows.Add(cs.NO_, cs.Mode, cs.addr_start + 1, cs.addr_end + 1, cs.Time_Run, cs.Time_Wait,
                    cs.Time_ZhouQi, cs.Loop_Cnt, cs.Speed, cs.Play_Time.ToString("0.00"));
                // The labels T01, T02 and so on match the title Form_Set uses when editing that
                // index.
                dataGridView1.Rows[k].HeaderCell.Value = "T" + (i + 1).ToString("00");
            }
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            this.Controls.Add(dataGridView1);
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Text = "tv";
        }
    }
}
