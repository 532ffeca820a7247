/*
 * Builds a modal dialog of nine numeric boxes and fills them from the shared record wav.cs1. On OK
 * it writes the edited record back to wav.cs1 and inserts it into wav.class_stru at its start-time
 * position. The constructor first sets each box's bounds, then forces every box to its maximum,
 * and only then loads the real values. Owner_Deactivate is public and static so other windows can
 * reuse it as their close handler.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace TestDataGridViewRowStyle
{
    /// <summary>
    /// 动作设置: "add" 添加 wav.cs1, "edit" 修改第 wav.tv_index 个; 列表按开始时间排序
    /// </summary>
    public class Form_Set : Form
    {
        string mode;
        /// <summary>
        /// Index order follows the names below: 0 start, 1 mode, 2–3 machine range, 4–6 run, wait
        /// and period, 7 loops, 8 height. Read_Set and button_OK_Click rely on these positions.
        /// </summary>
        NumericUpDown[] nud = new NumericUpDown[9];
        Button button_OK = new Button();
        Button button_Cancel = new Button();

        public Form_Set(string mode)
        {
            this.mode = mode;
            string[] names = { "Start (S)", "Mode (0-4)", "Machine from", "Machine to", "Run (S)", "Wait (S)", "Period (S)", "Loops", "Height" };
            for (int i = 0; i < nud.Length; i++)
            {
                Label lb = new Label();
                lb.Text = names[i];
                lb.Location = new Point(12, 15 + 28 * i);
                lb.AutoSize = true;
                nud[i] = new NumericUpDown();
                nud[i].Location = new Point(120, 12 + 28 * i);
                nud[i].Maximum = 9999;
                this.Controls.Add(lb);
                this.Controls.Add(nud[i]);
            }
            nud[0].DecimalPlaces = 3;
            nud[1].Maximum = 4;
            // Bounds must be set before any Value is assigned, because NumericUpDown throws
            // ArgumentOutOfRangeException for a value outside Minimum–Maximum. wav.cs1 must
            // therefore hold addresses of 0–254 and a mode of 0–4.
            nud[2].Minimum = nud[3].Minimum = 1;
            nud[2].Maximum = nud[3].Maximum = nud[8].Maximum = 255;
            for (int i = 4; i < 7; i++)
            {
                nud[i].DecimalPlaces = 2;
                nud[i].Increment = 0.05m;
            }
            // Mono: 文本不变时 ChangingText 不复位, 第一次输入被忽略; 先让每个文本变一次
            foreach (NumericUpDown n in nud) n.Value = n.Maximum;
            nud[0].Value = (decimal)wav.cs1.NO_;
            nud[1].Value = wav.cs1.Mode;
            nud[2].Value = wav.cs1.addr_start + 1;
            nud[3].Value = wav.cs1.addr_end + 1;
            nud[4].Value = (decimal)wav.cs1.Time_Run;
            nud[5].Value = (decimal)wav.cs1.Time_Wait;
            nud[6].Value = (decimal)wav.cs1.Time_ZhouQi;
            nud[7].Value = wav.cs1.Loop_Cnt;
            nud[8].Value = wav.cs1.Speed;

            button_OK.Text = "OK";
            button_OK.Location = new Point(12, 270);
            button_OK.Click += new EventHandler(button_OK_Click);
            button_Cancel.Text = "Cancel";
            button_Cancel.Location = new Point(145, 270);
            button_Cancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(button_OK);
            this.Controls.Add(button_Cancel);
            this.AcceptButton = button_OK;
            this.CancelButton = button_Cancel;
            this.ClientSize = new Size(260, 305);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            // A tv_index of 2 gives the title "Edit T03", the same label Form_tv puts on that row.
            this.Text = mode == "edit" ? "Edit T" + (wav.tv_index + 1).ToString("00") : "Add";
            this.FormClosed += new FormClosedEventHandler(Owner_Deactivate);
        }

        /// <summary>
        /// Mono: 模态对话框打开时主窗体已被禁用, 收不到 Deactivate, 关闭后也就没有 Activated
        /// (Form1_Activated 刷新树、时间线和 DOWN); 关闭时把主窗体标为非活动, Activated 照常发生
        /// </summary>
        public static void Owner_Deactivate(object sender, FormClosedEventArgs e)
        {
            Form owner = ((Form)sender).Owner;
            PropertyInfo active = typeof(Form).GetProperty("IsActive", BindingFlags.Instance | BindingFlags.NonPublic);
            // Without Mono.Runtime, as on .NET Framework, nothing happens; if IsActive cannot be
            // found, the handler also does nothing.
            if (Type.GetType("Mono.Runtime") != null && owner != null && active != null) active.SetValue(owner, false, null);
        }

        Class_Stru Read_Set()
        {
            Class_Stru cs = new Class_Stru();
            cs.NO_ = (double)nud[0].Value;
            cs.Mode = (int)nud[1].Value;
            cs.addr_start = (int)nud[2].Value - 1;
            cs.addr_end = (int)nud[3].Value - 1;
            cs.Time_Run = (double)nud[4].Value;
            cs.Time_Wait = (double)nud[5].Value;
            cs.Time_ZhouQi = (double)nud[6].Value;
            cs.Loop_Cnt = (int)nud[7].Value;
            cs.Speed = (byte)nud[8].Value;
            // Play_Time has no box, so the value loaded from wav.cs1 is carried over unchanged.
            cs.Play_Time = wav.cs1.Play_Time;
            return cs;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            if (nud[3].Value < nud[2].Value)
            {
                MessageBox.Show("Machine to < Machine from");
                return;
            }
            try
            {
                wav.cs1 = Read_Set();
                // The record is removed first so the edited entry is placed again by its new start
                // time rather than kept at its old slot.
                if (mode == "edit") wav.class_stru.RemoveAt(wav.tv_index);
                int i = 0;
                while (i < wav.class_stru.Count && wav.class_stru[i].NO_ <= wav.cs1.NO_) i++;
                // A second Read_Set call returns a separate object, so later changes to wav.cs1 do
                // not alter this list entry.
                wav.class_stru.Insert(i, Read_Set());
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.ToString());
            }
        }
    }
}
