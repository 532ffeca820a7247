/*
 * Main editor window: it loads a wav file and a cue list (wav.class_stru), draws a waveform, a
 * time ruler and the cue bars into three stacked picture boxes, drives playback through the
 * embedded media player, and sends play and pause frames and a download block over a serial port.
 * Most state is shared through static members of wav plus this form's fields. q_stime is the time
 * at the left pixel and q_eve the seconds per pixel, and the drawing routines and mouse handlers
 * convert between pixels and seconds with those two. Two 200 ms timers drive the view: one redraws
 * the waveform and ruler at redtime, the other copies the player position into redtime, toggles
 * the buttons and restarts the LED preview thread. Form1_Load runs before either timer ticks: it
 * lists the ports, starts the serial poll and restores the wav and tv paths saved in xwdz.xw.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO.Ports;
using System.IO;
using System.Management;
using System.Threading;
using System.Reflection;


namespace TestDataGridViewRowStyle
{
    public partial class Form1 : Form
    {

        #region variable initialization
        /// <summary>
        /// Written into wav.wav_para.secondInt by Form1_Load; 180 over cWidth gives the 0.18
        /// seconds per pixel the constructor uses before any wav is loaded.
        /// </summary>
        const int cInitTimes = 180;
        /// <summary>
        /// Pixel width of the drawing area. Both q_eve formulas divide the duration by it, and
        /// huatu_Brush uses q_eve * cWidth as the visible span.
        /// </summary>
        const int cWidth = 1000;
        const string cfont = "宋体";
        /// <summary>
        /// Zoom factors indexed by SecChange. The zoom buttons keep SecChange at 1 or above, so
        /// entry 0 is not reached through them.
        /// </summary>
        int[] ratio = new int[] { 1, 1, 2, 5, 10, 20, 50, 100, 200, 500, 1000, 2000, 5000, 10000, 20000, 50000, 100000 };
        const int jiqi_geshu = 204;
        /// <summary>
        /// Safe name of the last opened file; toolStripLabel7_Click later overwrites it with the
        /// truncated download name.
        /// </summary>
        string fileName = "";
        int wheel = 0;
        /// <summary>
        /// Index into wav.class_stru of the cue drawn red by huatu_Brush; -1 means none.
        /// </summary>
        int Order_HighLight = -1;
        /// <summary>
        /// Position in seconds sent in play (0xf1) and pause (0xf0) frames; timerProgress_Tick sets
        /// it to redtime on every tick.
        /// </summary>
        double Pot_time = 0d;
        bool play_state = false;
        /// <summary>
        /// Raised by the LED thread when it catches an exception, then reported and cleared on the
        /// UI thread by timer200ms_Tick.
        /// </summary>
        bool Flag_siji = false;
        bool play_state_A = false;
        /// <summary>
        /// Set by timerProgress_Tick while the player is playing; it decides whether a new LED
        /// preview thread is started.
        /// </summary>
        bool play_state_A1 = false;
        bool play_state_A2 = false;
        /// <summary>
        /// Current zoom level, an index into ratio; 1 is the widest view.
        /// </summary>
        int SecChange = 1;
        /// <summary>
        /// Time in seconds at the left edge (pixel 0) of the waveform, ruler and cue views.
        /// </summary>
        double q_stime = 0d;
        double q_eve = 0d;
        /// <summary>
        /// Copy of the scroll bar value; huatu_Wav uses it as the first index into wav.list_wavYs.
        /// </summary>
        int hScrollBar1_Value = 0;
        /// <summary>
        /// Red cursor time in seconds. A click on the waveform sets it, and while playing it
        /// follows the player position.
        /// </summary>
        double redtime = 0d;
        /// <summary>
        /// Time under the mouse at the last move; the insert menu items use it as the start (NO_)
        /// of a new cue.
        /// </summary>
        double tn_time = 0d;
        /// <summary>
        /// Replaced by a new SerialPort on every OPEN, so code that holds an older reference must
        /// reread this field.
        /// </summary>
        SerialPort Uart = new SerialPort();
        /// <summary>
        /// Written by Uart_DataReceived on the serial event thread and read by the download thread.
        /// It holds "R_con_OK", "R_rec_OK", "R_rec_Fail" or is cleared before a download.
        /// </summary>
        string uart_flag = "";
        /// <summary>
        /// Root "CUE" node. Trig_tv_Play rebuilds its children in list order, so a child's Index is
        /// also its index in wav.class_stru.
        /// </summary>
        TreeNode tn1;
        /// <summary>
        /// LED preview thread. timerProgress_Tick aborts it and starts a new one on each tick while
        /// the player is playing.
        /// </summary>
        System.Threading.Thread thread_Led;
        #endregion
        //系统初始化
        #region system function
        public Form1()
        {
            // Creates every control, so it must come before anything below touches pictureBox1,
            // pictureBox2 or treeView1.
            InitializeComponent();
            // The designer does not wire MouseWheel, so it is attached here.
            this.pictureBox1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseWheel);
            // 0.18 s per pixel spreads 180 s over the 1000-pixel ruler drawn next, before any wav
            // sets the real duration.
            q_eve = 0.18;
            huatu_zuobiao(0);
            // Root that all cue nodes hang under; 删除 and the double-click editor use its text and
            // identity to skip it.
            tn1=treeView1.Nodes.Add("CUE");
        }

        /// <summary>
        /// Only the sign of Delta counts: each wheel event moves wheel by exactly one, however
        /// large Delta is.
        /// </summary>
        public void pictureBox1_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Delta > 0)          //Delta大于0,因为鼠标向上滚动时返回的是一个为120的整数值
            {
                wheel++;
            }
            else
            {
                wheel--;
            }
        }

        /// <summary>
        /// Swaps captions for the texts held by Form1_String_China; Form1_Load calls it only when
        /// Form1_String_China.fyi is set. A few menu items get literal texts instead.
        /// </summary>
        void Change_KJ_Name()
        {
            Form1_String_China fsc = new Form1_String_China();
            this.toolStripLabel1.Text = fsc.KJ_button1;
            this.toolStripLabel3.Text = fsc.KJ_button3;
            this.toolStripLabel4.Text = fsc.KJ_label4;
            this.toolStripLabel5.Text = fsc.KJ_button5;
            this.toolStripLabel6.Text = fsc.KJ_button6;
            this.toolStripLabel7.Text = fsc.KJ_button7;
            button2.Text = fsc.KJ_button2;
            button4.Text = fsc.KJ_button4;
            button8.Text = fsc.KJ_button8;
            toolStripLabel9.Text = fsc.KJ_button9;
            toolStripLabel10.Text = fsc.KJ_toolStripLabel10;
            toolStripLabel20.Text = fsc.KJ_toolStripLabel20;

            this.groupBox2.Text = fsc.KJ_groupBox2;
            this.toolStripLabel4.Text = fsc.KJ_label4;
            this.toolStripStatusLabel1.Text = fsc.KJ_toolStripStatusLabel1;
            this.toolStripStatusLabel3.Text = fsc.KJ_toolStripStatusLabel3;
            this.toolStripMenuItem7.Text = fsc.KJ_toolStripLabel10;
            this.全部删除ToolStripMenuItem.Text = "全部删除";
            this.删除ToolStripMenuItem.Text = "删除";
            this.加载tvToolStripMenuItem.Text = fsc.KJ_toolStripLabel20;
            this.保存tvToolStripMenuItem.Text = "保存tv";
            this.displayTvToolStripMenuItem.Text = "显示tv";
        }

        void Form1_Load(object sender, EventArgs e)
        {
            this.toolStripComboBox1.Items.Clear();
            // Fills the port combo from the device names found by GetComNum.
            GetComNum();
            // The thread is created but not started. timerProgress_Tick reads thread_Led.IsAlive
            // on its first tick, which would fail on a null field.
            thread_Led = new System.Threading.Thread(Play_Led_Flash);
            // The cue tree menu stays off until a wav or a tv file is loaded.
            this.contextMenuStrip1.Enabled = false;
            // Download stays off until Form1_Activated finds wav.data2 and a download name longer
            // than 3 characters.
            this.toolStripLabel7.Enabled = false;
            wav.wav_para.secondInt = cInitTimes;
            // Applies only to this first port object; toolStripLabel6_Click replaces it with one
            // using 4096-byte buffers.
            Uart.WriteBufferSize = 7200;
            // Starts the polling thread that raises DataReceived on Mono; on other runtimes it
            // returns at once.
            Uart_Poll();
            hScrollBar1_Value = 0;
            if (Form1_String_China.fyi) Change_KJ_Name();
            
            try
            {
                // Without the file it shows Err-11 and returns early, so nothing is restored and
                // the "Apply Open" log line below is not written.
                if(!File.Exists("xwdz.xw"))
                {
                    MessageBox.Show("Err-11:no find xwdz.xw file");
                    return;
                }
                // Deserializes the saved paths object that Form1_FormClosing writes back on exit.
                wav.c_Path = (Class_Path)My_Base.My_File.FileRead("xwdz.xw");
               
                // A length of 0 or 1 is taken as no saved wav.
                if (wav.c_Path.Path_wav.Length > 1)
                {
                    Load_Wav(wav.c_Path.Path_wav);
                    this.groupBox4.Text = wav.c_Path.Path_wav;
                }

                if(wav.c_Path.Path_tv.Length>1)
                {
                    this.contextMenuStrip1.Enabled = true;
                    // Restores the saved cue list, and Trig_tv_Play then rebuilds the tree and the
                    // cue bars from it.
                    wav.class_stru = (List<Class_Stru>)My_Base.My_File.FileRead(wav.c_Path.Path_tv);
                    Trig_tv_Play();
                    this.groupBox5.Text = wav.c_Path.Name_tv;
                }
            }
            catch (Exception i2)
            {
                // Any failure while restoring is shown as Err-12; loading then goes on to the log
                // line.
                MessageBox.Show("Err-12:" + i2.ToString());
            }
            My_Base.My_File.WriteLog("LengYanHuo.hLog", "Apply Open");
        }

        void Load_Wav(string Path)
        {
            // GetWavProperty fills the static wav fields that the following lines read:
            // wav_para.secondInt2 and list_wavBu.
            wav mywav = new wav();
            mywav.GetWavProperty(Path);
            // A new wav always opens at zoom level 1 with the view starting at 0 s.
            SecChange = 1;
            q_stime = 0.00d;
            q_eve = ((double)wav.wav_para.secondInt2 / cWidth);
            this.axWindowsMediaPlayer1.URL = Path;
            // Setting URL can start playback on its own; stop keeps the player idle until Play or
            // RePlay.
            this.axWindowsMediaPlayer1.Ctlcontrols.stop();
            mywav.yasuo_wav(wav.list_wavBu, 1, cWidth, wav.list_wavYs);
            // Recomputes q_eve, rebuilds list_wavYs and resets the scroll bar for the new file.
            SecChange_Is_Change();
        }


        void SecChange_Is_Change()
        {
            // Example: secondInt2 = 100 and SecChange = 3 give ratio 5, so q_eve = 100 / 5 / 1000
            // = 0.02 s per pixel and 20 s are visible.
            q_eve = ((double)wav.wav_para.secondInt2 / ratio[SecChange] / cWidth);        //0.10->0.01->0.001
            q_stime = 0d;
            wav mywav = new wav();
            // Rebuilds list_wavYs from the full sample list at the new ratio; huatu_Wav draws from
            // it.
            mywav.yasuo_wav(wav.list_wavBu, ratio[SecChange], cWidth, wav.list_wavYs);
            // One scroll position per list_wavYs entry. hScrollBar1_ValueChanged divides by
            // Maximum + 1 to turn a position back into seconds.
            this.hScrollBar1.Maximum = wav.list_wavYs.Count - 1;
            this.hScrollBar1.LargeChange = wav.list_wavYs.Count / ratio[SecChange]; 		// 与LargeChage的值的关系。一般是水平方向的滚动条的范围除与scrollBar宽度，再加1。
            // Example: at level 3 (ratio 5) an arrow click moves 50 positions.
            this.hScrollBar1.SmallChange = ratio[SecChange]*10;	 		// 单击微调按钮或键盘的向下方向键时的变化值的大小，一般为1。
            // Returns to the start. ValueChanged fires only if the value was not already 0.
            this.hScrollBar1.Value = 0;
        }

        /// <summary>
        /// Tests the current level before stepping. For a 100 s file: level 1 gives 0.1, 2 gives
        /// 0.05, 3 gives 0.02, 4 gives 0.01 and 5 gives 0.005, all at least 0.005, so it stops at
        /// level 6 (0.002); the next click disables the button.
        /// </summary>
        private void toolStripLabel1_Click(object sender, EventArgs e)
        {
            if ((SecChange >= 1) && (((double)wav.wav_para.secondInt2 / ratio[SecChange] / cWidth) >= 0.005))
            {
                SecChange = SecChange + 1;
                SecChange_Is_Change();
                this.toolStripLabel3.Enabled = true;
            }
            else
            {
                toolStripLabel1.Enabled = false;
            }
            // Cue bars are redrawn for the new scale even when the zoom did not change.
            Trig_tv_Play();
        }

        /// <summary>
        /// Level 1 is the floor. Reaching it disables zoom out; any higher level re-enables zoom
        /// in.
        /// </summary>
        private void toolStripLabel3_Click(object sender, EventArgs e)
        {
            if (SecChange >= 2)
            {
                SecChange = SecChange - 1;
                SecChange_Is_Change();
                if (SecChange != 1)
                {
                    this.toolStripLabel1.Enabled = true;
                }
                else
                {
                    this.toolStripLabel3.Enabled = false;
                }
            }
            Trig_tv_Play();
        }

        /// <summary>
        /// Builds a 9-byte frame: the flag, four digit values of the whole seconds, byte 46 (ASCII
        /// '.'), and three digit values of the fraction. Example: 73 whole seconds give 0,0,7,3,
        /// and a fraction value of 250 gives 2,5,0. The digits are values, not ASCII, and whole
        /// seconds above 9999 put a value over 9 in the first digit byte.
        /// </summary>
        byte[] get_Play_Data(byte flag, double pot)
        {
            byte[] Play_Data = new byte[9];
            int zhengshu, xiaoshu;
            zhengshu = TypeChange.I_double_Zhengshu(pot);
            xiaoshu = TypeChange.I_double_xiaoshu50(pot);
            int i = 0;
            Play_Data[i++] = flag;
            Play_Data[i++] = (byte)(zhengshu / 1000);
            Play_Data[i++] = (byte)(zhengshu % 1000 / 100);
            Play_Data[i++] = (byte)(zhengshu % 1000 % 100 / 10);
            Play_Data[i++] = (byte)(zhengshu % 1000 % 100 % 10);

            Play_Data[i++] = 46;
            Play_Data[i++] = (byte)(xiaoshu / 100);
            Play_Data[i++] = (byte)(xiaoshu % 100 / 10);
            Play_Data[i++] = (byte)(xiaoshu % 100 % 10);
            return Play_Data;
        }

        /// <summary>
        /// Forces zoom level 1 and greys both zoom buttons before playback; timerProgress_Tick
        /// turns them back on once the player stops.
        /// </summary>
        private void play_init()
        {
            SecChange = 1;
            SecChange_Is_Change();
            this.toolStripLabel1.Enabled = false;
            this.toolStripLabel3.Enabled = false;
        }

        /// <summary>
        /// 播放按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // Marks the root node red when Play is pressed.
            treeView1.Nodes[0].ForeColor = Color.Red;
            if (axWindowsMediaPlayer1.playState != WMPLib.WMPPlayState.wmppsPlaying)
            {
                play_init();
                // Resumes from the player's current position, which a waveform click may have
                // moved.
                Pot_time = axWindowsMediaPlayer1.Ctlcontrols.currentPosition;
                axWindowsMediaPlayer1.Ctlcontrols.play();
                toolStripLabel5.Enabled = false;
                play_state = true;
                Order_HighLight = -1;
                // Redraws the cue bars with no highlight, matching the reset of Order_HighLight.
                huatu_Brush(Order_HighLight);
            }
            // The play frame is sent even if the player was already playing, so the device can be
            // resynced.
            if (Uart.IsOpen)
            {
                byte[] Play_Data = get_Play_Data(0xf1, this.Pot_time);
                Uart.Write(Play_Data, 0, Play_Data.Length);
            }
        }

        private void button8_Click(object sender, EventArgs e)
        {
            if (axWindowsMediaPlayer1.playState != WMPLib.WMPPlayState.wmppsPlaying)
            {
                play_init();
                // RePlay differs from Play by rewinding both Pot_time and the player to 0 first.
                Pot_time = 0;
                axWindowsMediaPlayer1.Ctlcontrols.currentPosition = 0.000d;
                axWindowsMediaPlayer1.Ctlcontrols.play();
                toolStripLabel5.Enabled = false;
                play_state = true;
                Order_HighLight = -1;
                huatu_Brush(Order_HighLight);
            }
            if (Uart.IsOpen)
            {
                // Sends the player's own position, which is 0 after the rewind, or the live
                // position if it was already playing.
                byte[] Play_Data = get_Play_Data(0xf1, this.axWindowsMediaPlayer1.Ctlcontrols.currentPosition);
                Uart.Write(Play_Data, 0, Play_Data.Length);
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            if (axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsPlaying)
            {
                axWindowsMediaPlayer1.Ctlcontrols.pause();
                play_state = false;
            }
                // The zoom in and dot picture buttons are re-enabled whether or not the player was
                // actually playing.
                toolStripLabel1.Enabled = true;
            
                toolStripLabel5.Enabled = true;
            if (Uart.IsOpen)
            {
                // The pause frame carries Pot_time, which timerProgress_Tick keeps equal to
                // redtime.
                byte[] Play_Data = get_Play_Data(0xf0, this.Pot_time);
                Uart.Write(Play_Data, 0, Play_Data.Length);
            }
        }
        #endregion
        //图形显示处理
        #region display processing

        void huatu_zuobiao(double Red_cur_Time)
        {
            // Draws the time ruler into pictureBox2, with a short tick every 25 px, a labelled
            // tick every 100 px, and a red line at the cursor time.
            int i;
            double t;
            string t1_M="", t1_S, t1_ms;
            int step = 25, cur;

            int Xlen =cWidth;
                // Example: q_stime = 10, q_eve = 0.02 and a cursor time of 12 give pixel 100; a
                // time outside the view lands off the bitmap.
                cur = (int)((Red_cur_Time - q_stime) / q_eve);
            Bitmap mymap = new Bitmap(this.pictureBox2.Width, this.pictureBox2.Height);
            Graphics gr = Graphics.FromImage(mymap);
            try
            {
                for (i = 0; i < Xlen; i += step)
                {
                    // t1_M is set only once the minutes are non-zero and is never cleared, so
                    // later labels keep the minute prefix and two-digit seconds. Example: 75.5 s
                    // reads "1:15.50", 5.25 s reads "5.25".
                    t = q_stime+i * q_eve;
                    if ((int)t / 60 != 0) t1_M =((int)t / 60).ToString("0") + ":";
                    if (t1_M == "") t1_S = ((int)t % 60).ToString("0"); else t1_S = ((int)t % 60).ToString("00");
                    t1_ms = ((t - (int)t) * 100).ToString("00");
                    if (i % 100 == 0)
                    {
                        // The font size is the integer height / 4; the 47-pixel box gives 11. The
                        // text sits at a third of the height.
                        gr.DrawString(t1_M + t1_S + "." + t1_ms,
                            new System.Drawing.Font(cfont, pictureBox2.Height / 4, FontStyle.Regular), new System.Drawing.SolidBrush(Color.Blue),
                            i - 10, pictureBox2.Height / 3);
                        gr.DrawLine(new Pen(Color.Blue, 2), i, pictureBox2.Height, i, pictureBox2.Height - 8);
                        gr.DrawLine(new Pen(Color.Blue, 2), i, 0, i, 0 + 6);

                    }
                    else
                    {
                        gr.DrawLine(new Pen(Color.Black, 1), i, pictureBox2.Height, i, pictureBox2.Height - 4);
                        gr.DrawLine(new Pen(Color.Black, 1), i, 0, i, 0 + 2);
                    }
                }
                gr.DrawLine(new Pen(Color.Red, 3), cur, 0, cur, pictureBox2.Height);
                // A new bitmap replaces the image on every call.
                this.pictureBox2.Image = mymap;
            }
            catch (Exception e)
            {
                this.toolStripStatusLabel10.Text="ERR:zb";
            }
        }

        /// <summary>
        /// Draws each cue whose start NO_ falls inside [q_stime, q_stime + q_eve * 1000] as a bar
        /// at x = (NO_ - q_stime) / q_eve, with width Play_Time / q_eve (at least 1 px) and row y =
        /// 12 * Mode + 10, so Mode 0 sits at y 10 and Mode 4 at y 58.
        /// </summary>
        void huatu_Brush(int High_Light)
        {
            int i, ii;
            int Xlen, Xs, Xl;
            Xlen =cWidth;
            int Rect_Y=0, Rect_H=0;
            Bitmap mymap = new Bitmap(this.pictureBox3.Width, this.pictureBox3.Height);
            Graphics gr = Graphics.FromImage(mymap);
            Brush mybrush = new SolidBrush(Color.FromArgb(255, 0,   0));
            double d1 = q_stime;
            double d2 = q_eve;
            double d3 = Xlen;
            try
            {
                for (i = 0; i < wav.class_stru.Count; i++)
                {
                    if ((wav.class_stru[i].NO_ >= d1) && wav.class_stru[i].NO_ <= (d1 + d2 * d3))
                    {
                        Xs = (int)((wav.class_stru[i].NO_ - d1) / d2);
                        Rect_Y = 12 * wav.class_stru[i].Mode+10;
                        Rect_H = 10;
                        Xl = (int)(wav.class_stru[i].Play_Time / d2);
                        if (Xl < 1) Xl=1;
                        // FromArgb with three ints takes red, green, blue: Mode 0 gives
                        // (255,250,20) and Mode 4 gives (255,50,220). Mode 5 pushes blue to 270,
                        // FromArgb throws, and the catch ends the drawing with "ERR:Bursh".
                        if (i != High_Light)
                            mybrush = new SolidBrush(Color.FromArgb(255, 250-50*wav.class_stru[i].Mode, 20+50*wav.class_stru[i].Mode));
                        else
                            mybrush = new SolidBrush(Color.FromArgb(255, 0, 0));
                        gr.FillRectangle(mybrush, Xs, Rect_Y, Xl, Rect_H);
                    }
                }

                // Second pass: each data2_M row with a non-zero sum is marked as a 2 px blue tick
                // at y 70.
                int rowSum=0;
                if(wav.data2_M!=null)
                for(i=0;i< wav.data2_M.GetLength(0);i++)
                {
                    rowSum=0;
                    for(ii=0;ii<wav.data2_M.GetLength(1);ii++)
                    {
                        rowSum += wav.data2_M[i, ii];
                    }
                    if(rowSum>0)
                    {
                        // Rows are 1/20 s apart, so row 40 is drawn at 2.0 s.
                        double d9 = i/20.00;
                        Xs = (int)((d9 - d1) / d2);
                        Rect_Y = 70;
                        Rect_H = 10;
                        Xl = 2;
                        mybrush = new SolidBrush(Color.FromArgb(0, 0, 255));
       
                        gr.FillRectangle(mybrush, Xs, Rect_Y, Xl, Rect_H);
              
                    }
                    
                }
                this.pictureBox3.Image = mymap;
            }
            catch (Exception e)
            {
                this.toolStripStatusLabel10.Text = "ERR:Bursh";
            }
        }
        /// <summary>
        /// Draws a Balken of the sequences in a picturebox
        /// </summary>
        void huatu_Wav(List<Int16> listdata, int start, int Width, double Red_cur_Time)
        {

            int i;
            int Red;
            // Cursor pixel from the same formula as the ruler.
            Red = (int)((Red_cur_Time - q_stime) / q_eve);
            Bitmap mymap = new Bitmap(this.pictureBox1.Width, this.pictureBox1.Height);
            Graphics gr = Graphics.FromImage(mymap);

            // With under 10 samples, or a window that would run past the list end, it returns
            // before assigning, so the previous waveform stays on screen.
            if (listdata.Count < 10) return;
            if (start + Width >= listdata.Count)
            {
                return;
            }
            try
            {
                for (i = start; i < start + Width; i++)
                {
                    // Each sample is drawn as a vertical line of its own value above and below the
                    // middle row (100 in the 201-pixel box).
                    gr.DrawLine(new Pen(Color.Blue, 1), i - start, pictureBox1.Height / 2 - listdata[i], i - start, pictureBox1.Height / 2);
                    gr.DrawLine(new Pen(Color.Blue, 1), i - start, pictureBox1.Height / 2, i - start, pictureBox1.Height / 2 + listdata[i]);
                }
                // The cursor is drawn only up to the window width; times before q_stime give a
                // negative x that falls off the bitmap.
                if (Red <= Width)
                {
                    gr.DrawLine(new Pen(Color.Red, 3), Red, 0, Red, pictureBox1.Height);
                }
                this.pictureBox1.Image = mymap;

            }
            catch (Exception e1)
            {
                // Shows only the first 30 characters of the exception text.
                this.toolStripStatusLabel10.Text="Wav"+e1.ToString().Substring(0,30);
            }

        }

        void huatu_at_time100(double red_cur, int value)
        {
            // Called every 200 ms with 999 columns from the scroll position, then redraws the
            // ruler at the same cursor.
            huatu_Wav(wav.list_wavYs, value, 999, red_cur);
            huatu_zuobiao(red_cur);
        }

        double GetMediaTime(int cnt)
        {
            // Pixel to seconds. Example: q_stime 10, q_eve 0.02, x 250 gives 15.0 s.
            return (q_stime + q_eve * cnt);
        }
        double GetMediaPosition(int sec2, int cnt, double x)
        {
            return (x * cnt / sec2);
        }
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            double t1 =GetMediaTime(e.X);
            // Shows the time under the mouse without moving the cursor.
            toolStripStatusLabel4.Text = TypeChange.sec_time50ms(t1);
            // The value is rebuilt as "whole.fff" and parsed with the invariant culture, so the
            // '.' is read the same under any system locale.
            tn_time = Convert.ToDouble(TypeChange.S_double_Zhengshu(t1) + "." + (TypeChange.I_double_Xiaoshu(t1) * 50 / 50).ToString("000"), System.Globalization.CultureInfo.InvariantCulture);
        }

        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            // The clicked time is passed through TypeChange.double_time50ms before it becomes the
            // cursor.
            redtime = TypeChange.double_time50ms(GetMediaTime(e.X));
            string tt =TypeChange.sec_time50ms(redtime);
            toolStripStatusLabel2.Text = tt + "S";
            // In the paused, stopped or playing state the click also becomes the frame position,
            // but a frame is sent only while playing so the device jumps with the player.
            if (axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsPaused
                || axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsStopped
                || axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsPlaying)
            {
                this.Pot_time = redtime;
                if (Uart.IsOpen&&axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsPlaying)
                {
                    byte[] Play_Data = get_Play_Data(0xf1, this.Pot_time);
                    Uart.Write(Play_Data, 0, Play_Data.Length);
                }
            }
            // The player seeks to the click in every state.
            axWindowsMediaPlayer1.Ctlcontrols.currentPosition = redtime;
            this.pictureBox1.Focus();
            play_state = true;

        }
        #endregion
        private void axWindowsMediaPlayer1_StatusChange(object sender, EventArgs e)
        {
            
        }


        /// <summary>
        /// 显示帧
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer200ms_Tick(object sender, EventArgs e)
        {
            try
            {
                // Redraws waveform and ruler at the cursor from the current scroll position.
                huatu_at_time100(redtime,hScrollBar1_Value);
                // Reports an LED thread failure once and clears the flag so the next failure is
                // reported again.
                if(Flag_siji)
                {
                    Flag_siji = false;
                    this.toolStripStatusLabel10.Text="ERR:siji";
                }
            }
            catch (Exception e1)
            {
                this.toolStripStatusLabel10.Text = "ERR:time";
            }

        }
        /// <summary>
        /// 显示播放进度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerProgress_Tick(object sender, EventArgs e)
        {
            // Stops the previous preview before deciding whether to start a new one.
            if(thread_Led.IsAlive) thread_Led.Abort();


            this.toolStripStatusLabel2.Text = TypeChange.sec_time50ms(axWindowsMediaPlayer1.Ctlcontrols.currentPosition) + "S";
            if (axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsPlaying)
            {
                // While playing, the cursor follows the player, so the waveform timer draws the
                // red line at the play head.
                redtime = axWindowsMediaPlayer1.Ctlcontrols.currentPosition;
                this.toolStripLabel1.Enabled = false;
                this.toolStripLabel3.Enabled = false;
                this.toolStripLabel5.Enabled = false;
                play_state_A1=true;
                this.button2.Enabled = false;
                this.button8.Enabled = false;
                this.button4.Enabled = true;
            }
            else
            {
                this.toolStripLabel1.Enabled = true;
                // Zoom out comes back only above level 1, matching toolStripLabel3_Click.
                if (SecChange>1)this.toolStripLabel3.Enabled = true;
                this.toolStripLabel5.Enabled = true;
                play_state_A1=false;
                this.button2.Enabled = true;
                this.button8.Enabled = true;
                this.button4.Enabled = false;
            }

            // Keeps the pause frame position equal to the cursor.
            Pot_time = redtime;

            if (play_state_A1)
            {
                // A fresh preview starts at redtime every tick while playing, so the LED view
                // restarts from the play head five times a second.
                thread_Led = new System.Threading.Thread(Play_Led_Flash);
                thread_Led.Start();
            }
        
        }

        private void hScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            this.hScrollBar1_Value = this.hScrollBar1.Value;
            if (hScrollBar1_Value < 0) hScrollBar1_Value = 0;
                // Example: a 100 s file with Maximum + 1 = 5000 and value 1000 gives q_stime = 20
                // s and q_eve = 0.02.
                q_stime = (double)this.hScrollBar1_Value / (hScrollBar1.Maximum + 1) * wav.wav_para.secondInt2;
            // Replaces the zoom formula of SecChange_Is_Change with one scroll position per pixel.
            q_eve = (double)wav.wav_para.secondInt2 / (hScrollBar1.Maximum + 1);
        }

        private void toolStripLabel5_Click(object sender, EventArgs e)
        {
            // Modal, so this window waits; Form1_Activated redraws when it closes.
            Form_dgv fd = new Form_dgv();
            fd.ShowDialog();
        }

        /// <summary>
        /// Writes the buffer to a fixed path, overwriting any file there, and reports the result in
        /// a message box; the finally closes writer and stream whatever happened.
        /// </summary>
        public void make_fir(byte[] buf)
        {
            FileStream fs = new FileStream(@"F:\wav3.fir", FileMode.Create);
            BinaryWriter writers = new BinaryWriter(fs);
            try
            {
                writers.Write(buf, 0, buf.Length);
                writers.Close();
                fs.Close();
                MessageBox.Show("写文件成功！");

            }
            catch (Exception ee)
            {
                MessageBox.Show("数据转换失败,原因：" + ee.ToString());
            }
            finally
            {
                writers.Close();
                fs.Close();
            }

        }
        public void make_excel(byte[,] data)
        {
        }
 
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selnode = treeView1.SelectedNode;
            // Child Index matches the cue list index because Trig_tv_Play adds the nodes in list
            // order.
            int selindex = selnode != null ? selnode.Index : -1;
            // The root is kept; only a selected cue node is removed.
            if (selnode != null&&selnode.Text!="CUE")
            {
                selnode.Remove();
                // The bound check keeps a tree and list that are out of step from throwing. The
                // remaining node labels keep their old numbers until Trig_tv_Play runs.
                if(selindex<wav.class_stru.Count)wav.class_stru.RemoveAt(selindex);
                huatu_Brush(-1);
            }
        }

        private void 全部删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no cue nodes it returns without asking.
            if (tn1.Nodes.Count == 0) return;
            DialogResult dr3 = MessageBox.Show("All Delete？", "All Delete？", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr3 == DialogResult.OK)
            {
                // Removes from the last index down so the indexes still to visit do not shift.
                for (int i=tn1.Nodes.Count-1;i>=0;i--)
                {
                    tn1.Nodes.RemoveAt(i);
                }
                wav.class_stru.Clear();
                huatu_Brush(-1);
             }
            else { }
        }

        private void 加载tvToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFile = new OpenFileDialog();
                openFile.Filter = "tv(*.tv)|*.tv";
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    string file = openFile.FileName;
                    // The path goes into wav.c_Path, which Form1_FormClosing saves so the next
                    // start reloads this file.
                    wav.c_Path.Path_tv = file;
                    fileName = openFile.SafeFileName;
                    wav.class_stru = (List<Class_Stru>)My_Base.My_File.FileRead(file);
                    groupBox5.Text = fileName;
                    wav.c_Path.Name_tv = fileName;

                    // Rebuilds the tree and the cue bars from the newly read list.
                    Trig_tv_Play();
                }

            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.ToString());
            }
        }
        private void 保存tvToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog savefile = new SaveFileDialog();
                savefile.Filter = "tv(*.tv)|*.tv";
                if (savefile.ShowDialog() == DialogResult.OK)
                {
                    string file = savefile.FileName;
                    wav.c_Path.Path_tv = file;
                    // The name is the text after the last backslash, and it is also stored as the
                    // tv name in wav.c_Path.
                    groupBox5.Text = file.Substring(file.LastIndexOf("\\") + 1);
                    wav.c_Path.Name_tv = groupBox5.Text;
                    My_Base.My_File.FileWrite(file, wav.class_stru);
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show("数据转换失败,原因：" + e1.ToString());
            }
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
             try
            {
                OpenFileDialog openFile = new OpenFileDialog();
                openFile.Filter = "wav(*.wav)|*.wav";
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    string file = openFile.FileName;
                    fileName = openFile.SafeFileName;
                    // Loads before recording the path, so a file that fails to load is not
                    // remembered.
                    Load_Wav(file);


                    wav.c_Path.Path_wav = file;
                    this.groupBox4.Text = file;
                    // The cue tree menu is enabled once a wav is loaded.
                    this.contextMenuStrip1.Enabled = true;
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.ToString());
            }
        }

        private void 暂停ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (axWindowsMediaPlayer1.playState != WMPLib.WMPPlayState.wmppsPaused)
            {
                axWindowsMediaPlayer1.Ctlcontrols.pause();
                // Stopping the progress timer freezes the button states and redtime until
                // 播放ToolStripMenuItem_Click turns it on again.
                timerProgress.Enabled = false;
            }
        }

        private void 播放ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (axWindowsMediaPlayer1.playState != WMPLib.WMPPlayState.wmppsPlaying)
            {
                axWindowsMediaPlayer1.Ctlcontrols.play();
                timerProgress.Enabled = true;
            }
        }

        /// <summary>
        /// Thread led flashing
        /// </summary>
        /// 
        void Play_Led_Flash()
        {
            // Runs on a background thread and plays wav.data2_Flash from the cursor: one row per
            // 50 ms sleep, so 20 rows per second, each drawn on the UI thread through Invoke.
            int i, j, x;
            // Without flash data there is nothing to show and the thread ends at once.
            if (wav.data2_Flash == null) return;
            Bitmap mymap = new Bitmap(this.pictureBox4.Width, this.pictureBox4.Height);
            Graphics gr = Graphics.FromImage(mymap);
            try
            {
                // Example: redtime 12.5 starts at row 250.
                for (j = (int)(redtime * 20); j < wav.data2_Flash.GetLength(0); j++)
                {
                    this.Invoke((setText)delegate
                    {
                        gr.Clear(Color.Black);
                        // The last 4 columns are skipped. Column i sits at x = 16 * i, the same
                        // pitch as the numbers from Trig_Picture_Machine_Cnt.
                        for (i = 0; i < wav.data2_Flash.GetLength(1) - 4; i++)
                        {
                            Brush mybrush = new SolidBrush(Color.White);
                            x = 10 * i+6*i;
                            // Levels stack from the bottom: 1 or more fills y 58, 3 or more y 46,
                            // 5 or more y 34, 7 or more y 22, 9 or more y 10. Example: a value of
                            // 6 lights three squares.
                            if (wav.data2_Flash[j, i] >=1)
                            {
                                gr.FillRectangle(mybrush, x, 58, 10, 10);	// 19.42/33.3=0.58
                            }
                            if (wav.data2_Flash[j, i] >= 3)
                            {
                                gr.FillRectangle(mybrush, x, 46, 10, 10);	// 15.98/33.3=0.48
                            }
                            if (wav.data2_Flash[j, i] >= 5)
                            {
                                gr.FillRectangle(mybrush, x, 34, 10, 10);	// 12.46/33.3=0.38
                            }
                            if (wav.data2_Flash[j, i] >= 7)
                            {
                                gr.FillRectangle(mybrush, x, 22, 10, 10);	//  8.99/33.3=0.27
                            }
                            if (wav.data2_Flash[j, i] >= 9)
                            {
                                gr.FillRectangle(mybrush, x, 10, 10, 10);	//  5.55/33.3=0.17
                            }
                        }
                        pictureBox4.Image = mymap;
                    });
                System.Threading.Thread.Sleep(50);// 50
                }
                // At the natural end the preview is blanked.
                if (j >= wav.data2_Flash.GetLength(0))
                {
                    this.Invoke((setText)delegate
                    {
                        gr.Clear(Color.Black);
                        pictureBox4.Image = mymap;
                    });
                }
            }
            catch (Exception e)
            {
                // Also reached when timerProgress_Tick aborts the thread, since the abort surfaces
                // inside this try; timer200ms_Tick then shows "ERR:siji".
                Flag_siji = true;
            }
        }

        private void toolStripLabel9_Click(object sender, EventArgs e)
        {
            // Clears the combo first so rescanning does not duplicate entries.
            this.toolStripComboBox1.Items.Clear();
            GetComNum();
        }

        private void toolStripLabel6_Click(object sender, EventArgs e)
        {
            try
            {
                if (Uart.IsOpen)
                {
                    // On close only the port combo is re-enabled; the baud combo keeps its
                    // disabled state.
                    Uart.Close();
                    if (Form1_String_China.fyi) toolStripLabel6.Text = "打开"; else this.toolStripLabel6.Text = "OPEN";
                    this.toolStripComboBox1.Enabled = true;
                }
                else
                {
                    // A new port object is built on each open from the chosen name and baud text;
                    // Uart_Poll picks it up because it rereads the field.
                    Uart = new SerialPort(toolStripComboBox1.Text, Convert.ToInt32(toolStripComboBox2.Text));
                    Uart.WriteBufferSize = 4096;
                    Uart.ReadBufferSize = 4096;
                    Uart.Open();
                    // Attached after Open. The handler runs off the UI thread and only writes
                    // uart_flag.
                    Uart.DataReceived += new SerialDataReceivedEventHandler(Uart_DataReceived);

                    if (Form1_String_China.fyi) toolStripLabel6.Text = "关闭"; else this.toolStripLabel6.Text = "CLOSE";
                    this.toolStripComboBox1.Enabled = false;
                    this.toolStripComboBox2.Enabled = false;
                }
            }
            catch (System.Exception e1)
            {
                MessageBox.Show(e1.ToString());
            }
        }

        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Ignores the root and an empty list, then copies each field of the chosen cue into
            // wav.cs1 instead of sharing the object, and records its index in wav.tv_index for
            // Form_Set's edit mode.
            if (wav.class_stru.Count > 0 && treeView1.SelectedNode != tn1)
            {
                wav.cs1.addr_end = wav.class_stru[treeView1.SelectedNode.Index].addr_end;
                wav.cs1.addr_start = wav.class_stru[treeView1.SelectedNode.Index].addr_start;
                wav.cs1.Loop_Cnt = wav.class_stru[treeView1.SelectedNode.Index].Loop_Cnt;
                wav.cs1.Mode = wav.class_stru[treeView1.SelectedNode.Index].Mode;
                wav.cs1.NO_ = wav.class_stru[treeView1.SelectedNode.Index].NO_;
                wav.cs1.Play_Time = wav.class_stru[treeView1.SelectedNode.Index].Play_Time;
                wav.cs1.Speed = wav.class_stru[treeView1.SelectedNode.Index].Speed;
                wav.cs1.Time_Run = wav.class_stru[treeView1.SelectedNode.Index].Time_Run;
                wav.cs1.Time_Wait = wav.class_stru[treeView1.SelectedNode.Index].Time_Wait;
                wav.cs1.Time_ZhouQi = wav.class_stru[treeView1.SelectedNode.Index].Time_ZhouQi;
                wav.tv_index = treeView1.SelectedNode.Index;
                Form_Set w = new Form_Set("edit");
                w.ShowDialog();
            }
        }

        void Trig_Picture_Machine_Cnt()
        {
            int i, x, Arr_len;
            try
            {
                Bitmap mymap = new Bitmap(this.pictureBox5.Width, this.pictureBox5.Height);
                Graphics gr = Graphics.FromImage(mymap);
                // Without data2 it numbers 54 columns; otherwise it numbers the data columns minus
                // 4, as Play_Led_Flash does.
                if (wav.data2 == null) Arr_len = 54; else Arr_len = wav.data2.GetLength(1) - 4;
                
                for (i = 0; i < Arr_len; i++)
                {
                    // From the tenth label on, x moves 3 px left to make room for two digits.
                    if (i < 9) x = 16 * i; else x = 16 * i - 3;
                    Brush mybrush = new SolidBrush(Color.White);
                    System.Drawing.Font f1 = new System.Drawing.Font(cfont, 8, FontStyle.Regular);
                    gr.DrawString((i + 1).ToString(), f1, mybrush, x, 3);
                }
                this.pictureBox5.Image = mymap;
            }
            catch (Exception e)
            {
                this.toolStripStatusLabel10.Text="ERR:Cnt";
            }
        }

        /// <summary>
        /// Fires whenever this window regains focus, including after Form_Set, Form_tv or Form_dgv
        /// close, so edits made in those dialogs are redrawn here.
        /// </summary>
        private void Form1_Activated(object sender, EventArgs e)
        {

            Order_HighLight = -1;
            Trig_Picture_Machine_Cnt();
            Trig_Play_Time();
            Trig_tv_Play();
            // Download is enabled only when data2 exists and the download name is longer than 3
            // characters.
            if(wav.data2!=null&&wav.Down_File_Name.Length>3)
            this.toolStripLabel7.Enabled = true;
            this.toolStripStatusLabel10.Text = "OK";
        }

        void Trig_Play_Time()
        {
            int len = 0;
            try
            {
                for(int i=0;i<wav.class_stru.Count;i++)
                {
                    // len ends as the largest addr_end. Example: end addresses 3 and 10 pass 11 to
                    // make_2arr, one more than the highest 0-based address.
                    if (len < wav.class_stru[i].addr_end) len = wav.class_stru[i].addr_end;
                }
                // Any failure here is swallowed, leaving the earlier arrays in place.
                TypeChange.make_2arr(wav.class_stru, len+1);
           }
            catch (System.Exception e)
            {
            }
        } 

        void Trig_tv_Play()
        {
            // The tree is rebuilt from scratch, so node order and the list order match.
            this.tn1.Nodes.Clear();
            if (wav.class_stru.Count>0)
            {
                for (int i = 0; i < wav.class_stru.Count; i++)
                {
                    string Tst = TypeChange.sec_time50ms(wav.class_stru[i].NO_);
                    // Example: the third cue with Mode 2, Speed 5 and addresses 0 to 9 reads "T03
                    // <time> M:2 H:05 A:1-10"; addresses are shown 1-based.
                    TreeNode node = new TreeNode("T" + (i + 1).ToString("00") + " " + Tst + " M:" + wav.class_stru[i].Mode.ToString() +
                        " H:" + wav.class_stru[i].Speed.ToString("00") + " A:" + (wav.class_stru[i].addr_start+1).ToString("") + "-" + (wav.class_stru[i].addr_end+1).ToString(""));
                    this.tn1.Nodes.Add(node);
                }
                this.treeView1.ExpandAll();
                this.contextMenuStrip1.Enabled = true;
                // With an empty list this count is not updated.
                toolStripStatusLabel9.Text = " Count: " + tn1.Nodes.Count;
            }
            // Cue bars are redrawn even when the list is empty, which clears them.
            huatu_Brush(-1);
        }

        //串口接收消息操作
        public void Uart_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Reads every byte waiting, but only a chunk that begins 0x5a 0x5b followed by 0x3a,
            // 0xb1 or 0x1f changes uart_flag; other chunks leave it as it was.
            byte[] rec=new byte[Uart.BytesToRead];
            Uart.Read(rec, 0, rec.Length);
            if (rec.Length >= 3)
            {
                if (rec[0] == 0x5a && rec[1] == 0x5b && rec[2] == 0x3a) uart_flag = "R_con_OK";
                else if (rec[0] == 0x5a && rec[1] == 0x5b && rec[2] == 0xb1) uart_flag = "R_rec_Fail";
                else if (rec[0] == 0x5a && rec[1] == 0x5b && rec[2] == 0x1f) uart_flag = "R_rec_OK";
            }
        }

        /// <summary>
        /// Mono: SerialPort 从不发 DataReceived; 后台线程在有数据时替它发出, 如 Windows
        /// (Uart 每次 OPEN 都是新对象, 故每次都读字段; 端口在此期间关闭的异常不管)
        /// </summary>
        void Uart_Poll()
        {
            // Looks up the protected OnDataReceived that takes the event args, so it can be called
            // on any port instance.
            MethodInfo raise = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
            // Only under the Mono runtime, and only if that method exists; otherwise no thread is
            // started.
            if (Type.GetType("Mono.Runtime") == null || raise == null) return;
            Thread poll = new Thread(() =>
            {
                while (!IsDisposed)
                {
                    Thread.Sleep(20);
                    // Reads the field once per pass, so a port replaced by OPEN during the wait is
                    // polled from the next pass on.
                    SerialPort u = Uart;
                    try { if (u.IsOpen && u.BytesToRead > 0) raise.Invoke(u, new object[] { null }); }
                    catch (Exception) { }
                }
            });
            // Background, so it does not keep the process alive after the window closes.
            poll.IsBackground = true;
            poll.Start();
        }

        /// <summary>
        /// Parameterless delegate type used to cast the anonymous methods passed to Control.Invoke,
        /// which needs a concrete delegate type.
        /// </summary>
        private delegate void setText();
        //射频下载 (在本线程下载, 控件经 Invoke 在界面线程更新, 等待时窗口不冻结)
        public void Threadp()
        {
            try
            {
                uart_down();
            }
            catch (Exception e1)
            {
                if (IsHandleCreated) this.Invoke((setText)delegate { MessageBox.Show("Err-3:" + e1.ToString()); this.toolStripLabel7.Enabled = true; });//窗口已关则不报
            }
        }

        void uart_down()
        {
            int i;
            byte sum = 0;
            int l2 = 0;
            int cnt = 0;
            byte[] ok = new byte[] { 0x5a, 0x5b, 0x38 };
            int percent = 0;
            // The first 32 bytes go alone; bytes 16 to 31 hold the name that toolStripLabel7_Click
            // copied in.
            Uart.Write(wav.data_Down, 0, 32);
            cnt = 32;
            this.Invoke((setText)delegate
            {
                this.toolStripStatusLabel6.Text = "  S:" + cnt.ToString();
                this.toolStripProgressBar3.Value = 7;
            });
            // Waits up to 10 times 500 ms for the connect reply; without it by the tenth check the
            // download is reported as "LOAD FAIL 1" and ends.
            for (i = 0; i < 10; i++)
            {
                Thread.Sleep(500);
                if (uart_flag == "R_con_OK") { } else if (i >= 9) { this.Invoke((setText)delegate { MessageBox.Show("DOWN FAIL"); toolStripLabel8.Text = "LOAD FAIL 1"; this.toolStripLabel7.Enabled = true; }); return; }
                else continue;
                break;
            }
            // Sends 1024-byte blocks after the header. Example: 3032 bytes send blocks at 32 and
            // 1056, stop at 2080, and leave 952 bytes for the tail write.
            for (i = 32; i <= wav.data_Down.Length - 1024; i = i + 1024)
            {
                Uart.Write(wav.data_Down, i, 1024);
                cnt += 1024;
                // Measured at the start of each block, so the bar stays below 100 until the final
                // update.
                percent = 100 * (i - 32) / (wav.data_Down.Length);
                this.Invoke((setText)delegate
                {
                    this.toolStripProgressBar3.Value = percent;
                    this.toolStripStatusLabel6.Text = "S:" + cnt.ToString();
                });
                Thread.Sleep(10);
            }
            // When the payload is an exact multiple of 1024 the tail is 0 and no extra write
            // happens.
            l2 = ((wav.data_Down.Length - 32) % 1024);
            if (l2 != 0)
            {
                Uart.Write(wav.data_Down, i, l2);
                cnt += l2;
                this.Invoke((setText)delegate { this.toolStripStatusLabel6.Text = "S:" + cnt.ToString(); });
            }
            Thread.Sleep(10);
            // A byte sum of the whole buffer, header included, wrapping modulo 256; it replaces
            // the third byte of the closing 0x5a 0x5b frame.
            for (i = 0; i < wav.data_Down.Length; i++) sum += wav.data_Down[i];
            ok[2] = sum;
            Uart.Write(ok, 0, 3);
            this.Invoke((setText)delegate { this.toolStripStatusLabel8.Text = "   SUM=" + sum.ToString("X"); });
            cnt += 3;
            this.Invoke((setText)delegate
            {
                this.toolStripStatusLabel6.Text = "S:" + cnt.ToString();
                this.toolStripProgressBar3.Value = 100;
            });
            // Gives the device 2 s to answer before uart_flag is read for the result.
            Thread.Sleep(2000);
            this.Invoke((setText)delegate
            {
                if (uart_flag == "R_rec_OK") this.toolStripLabel8.Text = "SUCCESS"; 
                else if (uart_flag == "R_rec_Fail") this.toolStripLabel8.Text = "FAIL"; 
                else this.toolStripLabel8.Text = "LOAD FAIL2";
                this.toolStripLabel7.Enabled = true;
            });
        }

        private void toolStripLabel7_Click(object sender, EventArgs e)
        {
            if (Uart.IsOpen)
            {
                try
                {
                    // At most 16 characters are copied, one per byte into offsets 16 to 31; each
                    // char is cast to a byte, keeping only its low 8 bits. Shorter names leave the
                    // rest of that range unchanged.
                    if (wav.Down_File_Name.Length >= 16) fileName = wav.Down_File_Name.Substring(0, 16); else fileName = wav.Down_File_Name;
                    char[] a = fileName.ToCharArray();
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        wav.data_Down[i + 16] = (byte)a[i];
                    }
                    // Cleared so a reply left over from an earlier run cannot count as this run's
                    // answer.
                    uart_flag = "";
                    toolStripLabel8.Text = "Loading";
                    toolStripLabel7.Enabled = false;
                    // Background, so closing the window does not wait for a download in progress.
                    Thread th = new Thread(Threadp);
                    th.IsBackground = true;
                    th.Start();
                }
                catch (System.Exception e1)
                {
                    MessageBox.Show("Err-3:" + e1.ToString());
                }
            }
            else
            {
                toolStripLabel8.Text = "FAIL";
                MessageBox.Show("open SerialPort");
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Offers to save the cue list before closing; the close itself is not cancelled here.
            DialogResult dr = MessageBox.Show("Save?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                try
                {
                    SaveFileDialog savefile = new SaveFileDialog();
                    savefile.Filter = "tv(*.tv)|*.tv";	
                    if (savefile.ShowDialog() == DialogResult.OK)
                    {
                        string file = savefile.FileName;
                        wav.c_Path.Path_tv = file;
                        groupBox5.Text = file.Substring(file.LastIndexOf("\\") + 1);
                        wav.c_Path.Name_tv = groupBox5.Text;
                        My_Base.My_File.FileWrite(file, wav.class_stru);
                    }
                }
                catch (Exception e1)
                {
                    MessageBox.Show("数据转换失败,原因：" + e1.ToString());
                }
            }

            // When paused, the player is left as it is and the LED thread is not aborted.
            if (axWindowsMediaPlayer1.playState != WMPLib.WMPPlayState.wmppsPaused)
            {
                Pot_time = axWindowsMediaPlayer1.Ctlcontrols.currentPosition;
                axWindowsMediaPlayer1.Ctlcontrols.stop();
                play_state = false;

                if (thread_Led.IsAlive) thread_Led.Abort();
            }
            try
            {
                // Saves the wav and tv paths so the next Form1_Load restores them.
                My_Base.My_File.FileWrite("xwdz.xw", wav.c_Path);
                this.contextMenuStrip1.Enabled = true;
                My_Base.My_File.WriteLog("LengYanHuo.hLog", "Apply Close \n");
            }
            catch (Exception e1)
            {
                MessageBox.Show("Err-13:" + e1.ToString());
            }
        }

        #region 检查串口是否存在
        // 枚举
        public enum HardwareEnum
        {
            // 硬件
            Win32_Processor, // CPU 处理器
            Win32_PhysicalMemory, // 物理内存条
            Win32_Keyboard, // 键盘
            Win32_PointingDevice, // 点输入设备，包括鼠标。
            Win32_FloppyDrive, // 软盘驱动器
            Win32_DiskDrive, // 硬盘驱动器
            Win32_CDROMDrive, // 光盘驱动器
            Win32_BaseBoard, // 主板
            Win32_BIOS, // BIOS 芯片
            Win32_ParallelPort, // 并口
            Win32_SerialPort, // 串口
            Win32_SerialPortConfiguration, // 串口配置
            Win32_SoundDevice, // 多媒体设置，一般指声卡。
            Win32_SystemSlot, // 主板插槽 (ISA & PCI & AGP)
            Win32_USBController, // USB 控制器
            Win32_NetworkAdapter, // 网络适配器
            Win32_NetworkAdapterConfiguration, // 网络适配器设置
            Win32_Printer, // 打印机
            Win32_PrinterConfiguration, // 打印机设置
            Win32_PrintJob, // 打印机任务
            Win32_TCPIPPrinterPort, // 打印机端口
            Win32_POTSModem, // MODEM
            Win32_POTSModemToSerialPort, // MODEM 端口
            Win32_DesktopMonitor, // 显示器
            Win32_DisplayConfiguration, // 显卡
            Win32_DisplayControllerConfiguration, // 显卡设置
            Win32_VideoController, // 显卡细节。
            Win32_VideoSettings, // 显卡支持的显示模式。

            // 操作系统
            Win32_TimeZone, // 时区
            Win32_SystemDriver, // 驱动程序
            Win32_DiskPartition, // 磁盘分区
            Win32_LogicalDisk, // 逻辑磁盘
            Win32_LogicalDiskToPartition, // 逻辑磁盘所在分区及始末位置。
            Win32_LogicalMemoryConfiguration, // 逻辑内存配置
            Win32_PageFile, // 系统页文件信息
            Win32_PageFileSetting, // 页文件设置
            Win32_BootConfiguration, // 系统启动配置
            Win32_ComputerSystem, // 计算机信息简要
            Win32_OperatingSystem, // 操作系统信息
            Win32_StartupCommand, // 系统自动启动程序
            Win32_Service, // 系统安装的服务
            Win32_Group, // 系统管理组
            Win32_GroupUser, // 系统组帐号
            Win32_UserAccount, // 用户帐号
            Win32_Process, // 系统进程
            Win32_Thread, // 系统线程
            Win32_Share, // 共享
            Win32_NetworkClient, // 已安装的网络客户端
            Win32_NetworkProtocol, // 已安装的网络协议
            Win32_PnPEntity //all device
        }

        /// <summary>
        /// 获取硬件信息
        /// </summary>
        /// <param name="hardType">要获取信息的类型</param>
        /// <param name="propKey">要获取属性的名字</param>
        /// <returns>要返回的信息</returns>
        private static string[] GetHardwareInfo(HardwareEnum hardType, string propKey)
        {
            List<string> strs = new List<string>();
            try
            {
                // The enum member's name becomes the WMI class in the query string.
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from " + hardType))
                {
                    var hardInfos = searcher.Get();
                    foreach (var hardInfo in hardInfos)
                    {
                        // Objects without the property are skipped; any failure returns an empty
                        // array.
                        if (hardInfo.Properties[propKey].Value != null)
                        {
                            string str = hardInfo.Properties[propKey].Value.ToString();
                            strs.Add(str);
                        }
                    }
                }
                return strs.ToArray();
            }
            catch (Exception)
            {
                return new string[0];
            }
            finally
            {
                strs = null;
            }
        }
        public void GetComNum() // 得到virtul com口？
        {

            int Comnumber = -1;
            // Scans the names of all Plug and Play devices.
            string[] strusb = GetHardwareInfo(HardwareEnum.Win32_PnPEntity, "Name");
            foreach (string s in strusb)
            {
                // Only names of at least 23 characters that contain the fixed substring are
                // parsed.
                if (s.Length >= 23)
                {
                    if (s.Contains("CH340"))
                    {
                        // The number runs from 4 characters after "(" up to ")". Example: "...
                        // (COM12)" gives 12.
                        int x1 = s.IndexOf("(") + 3;
                        int x2 = s.IndexOf(")");
                        Comnumber = Convert.ToInt32(s.Substring(x1 + 1, x2 - x1 - 1));
                        toolStripComboBox1.Items.Add(("COM" + Comnumber));
                        // Selecting index 0 after each add keeps the first port found selected.
                        toolStripComboBox1.SelectedIndex = 0;
                    }
                }
            } 
        }
        #endregion

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }

        private void displayTvToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_tv w = new Form_tv();
            w.ShowDialog();
        }

        private void synchronize0ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The new cue starts at the time under the mouse from the last move, with the mode
            // number shown in the menu text; Form_Set then adds it in "add" mode.
            wav.cs1.NO_ = this.tn_time;
            wav.cs1.Mode = 0;
            Form_Set w = new Form_Set("add");
            w.ShowDialog();
        }

        private void fromRightToLeft2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wav.cs1.NO_ = this.tn_time;
            wav.cs1.Mode = 2;
            Form_Set w = new Form_Set("add");
            w.ShowDialog();
        }

        private void fromMiddleToSide3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wav.cs1.NO_ = this.tn_time;
            wav.cs1.Mode = 3;
            Form_Set w = new Form_Set("add");
            w.ShowDialog();
        }

        private void fromSideToMiddle4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wav.cs1.NO_ = this.tn_time;
            wav.cs1.Mode = 4;
            Form_Set w = new Form_Set("add");
            w.ShowDialog();
        }

        /// <summary>
        /// Same as the other insert items, with Mode 1 for this entry.
        /// </summary>
        private void fromLeftToRight1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wav.cs1.NO_ = this.tn_time;
            wav.cs1.Mode = 1;
            Form_Set w = new Form_Set("add");
            w.ShowDialog();
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The root gives -1, so no bar is highlighted.
            int selindex = treeView1.SelectedNode != tn1 ? treeView1.SelectedNode.Index : -1;
            Order_HighLight = selindex;
            huatu_Brush(selindex);
            // The cost time is shown only for an index that exists in the cue list.
            if(selindex >= 0 && selindex < wav.class_stru.Count)
            toolStripStatusLabel9.Text = "T" + (selindex + 1).ToString("00") + " Cost Time:" + wav.class_stru[selindex].Play_Time.ToString("0.00")+"S";
        }

        private void axWindowsMediaPlayer1_Enter(object sender, EventArgs e)
        {

        }

        private void toolStripLabel10_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFile = new OpenFileDialog();
                openFile.Filter = "wav(*.wav)|*.wav";
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    string file = openFile.FileName;
                    fileName = openFile.SafeFileName;
                    // Same steps as the context menu's Load_Wav: load first, then record the path.
                    Load_Wav(file);

                    wav.c_Path.Path_wav = file;
                    this.groupBox4.Text = file;
                    this.contextMenuStrip1.Enabled = true;
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.ToString());
            }
        }

        private void toolStripLabel20_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFile = new OpenFileDialog();
                openFile.Filter = "tv(*.tv)|*.tv";
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    string file = openFile.FileName;
                    wav.c_Path.Path_tv = file;
                    fileName = openFile.SafeFileName;
                    // Same as 加载tv: the list is replaced and the tv path stored for the next
                    // start.
                    wav.class_stru = (List<Class_Stru>)My_Base.My_File.FileRead(file);
                    groupBox5.Text = fileName;
                    wav.c_Path.Name_tv = fileName;

                    Trig_tv_Play();
                }

            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.ToString());
            }
        }




    }
}
