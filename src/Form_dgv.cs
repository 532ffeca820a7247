/*
 * Builds everything when the window loads. TypeChange.make_2arr turns the cue list wav.class_stru
 * into a grid of machine values, and make_arr2Toarr1 flattens that grid into the download bytes.
 * The grid is then shown with one column per machine. The Save button only writes out the bytes
 * computed at load time and records the chosen file name in wav.c_Path and wav.Down_File_Name.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TestDataGridViewRowStyle
{
    /// <summary>
    /// 点阵图: 由动作表生成二维闪光表 (每行50ms, 每列一台机器) 和下载文件
    /// </summary>
    public class Form_dgv : Form
    {
        DataGridView dataGridView1 = new DataGridView();
        Button button_Save = new Button();

        public Form_dgv()
        {
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.RowHeadersWidth = 80;
            button_Save.Text = "Save dot";
            button_Save.Dock = DockStyle.Top;
            button_Save.Click += new EventHandler(button_Save_Click);
            this.Controls.Add(dataGridView1);
            this.Controls.Add(button_Save);
            this.ClientSize = new Size(800, 500);
            this.Text = "Dot Picture";
            this.Load += new EventHandler(Form_dgv_Load);
            this.FormClosed += new FormClosedEventHandler(Form_Set.Owner_Deactivate);
        }

        private void Form_dgv_Load(object sender, EventArgs e)
        {
            // With no cues there is nothing to convert, so the window is closed without building
            // the grid.
            if (wav.class_stru.Count == 0)
            {
                MessageBox.Show("No cue");
                this.Close();
                return;
            }
            try
            {
                // The column count is the larger of Match_Cnt and the highest addr_end + 1, so
                // every referenced machine gets a column: a Match_Cnt of 8 and an addr_end of 11
                // give n = 12.
                int n = wav.c_Path.Match_Cnt;
                foreach (Class_Stru cs in wav.class_stru)
                {
                    if (cs.addr_end >= n) n = cs.addr_end + 1;
                }
                wav.data2 = TypeChange.make_2arr(wav.class_stru, n);
                // All three fields receive the same array reference, not copies, so a change made
                // through any one of them shows in the others.
                wav.data2_Flash = wav.data2;
                wav.data2_M = wav.data2;
                wav.data_Down = TypeChange.make_arr2Toarr1(wav.data2, n);

                for (int j = 0; j < n; j++) dataGridView1.Columns.Add("M" + (j + 1), (j + 1).ToString());
                DataGridViewCellStyle fire = new DataGridViewCellStyle();
                fire.BackColor = Color.Orange;
                for (int i = 0; i < wav.data2.GetLength(0); i++)
                {
                    object[] row = new object[n];
                    bool on = false;
                    for (int j = 0; j < n; j++)
                    {
                        row[j] = wav.data2[i, j];
                        if (wav.data2[i, j] > 0) on = true;
                    }
                    int k = dataGridView1.Rows.Add(row);
                    // Row i lies at i / 20 seconds; for example, row 30 is at 1.5 s.
                    dataGridView1.Rows[k].HeaderCell.Value = TypeChange.sec_time50ms(i / 20.0);
                    // Any value above 0 in a row colours the whole row orange, and all such rows
                    // share one style object.
                    if (on) dataGridView1.Rows[k].DefaultCellStyle = fire;
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.ToString());
            }
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog savefile = new SaveFileDialog();
                savefile.Filter = "dot(*.dot)|*.dot";
                if (savefile.ShowDialog() == DialogResult.OK)
                {
                    // Writes the bytes built in Load; nothing is recomputed here.
                    File.WriteAllBytes(savefile.FileName, wav.data_Down);
                    wav.c_Path.Path_dot = savefile.FileName;
                    wav.c_Path.Name_dot = Path.GetFileName(savefile.FileName);
                    wav.Down_File_Name = wav.c_Path.Name_dot;
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show("数据转换失败,原因：" + e1.ToString());
            }
        }
    }
}
