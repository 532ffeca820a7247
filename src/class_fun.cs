/*
 * Converts times held as doubles into 50 ms steps and builds byte tables of per-address values
 * over time. The numeric helpers all format the value with three decimals in invariant culture and
 * split on the point, so each works on whole-second and millisecond text. make_2arr turns a list
 * of Class_Stru steps into a table with one row per 50 ms and one column per address plus four
 * extra columns. It also writes each step's Play_Time into the shared wav.class_stru list.
 * make_arr2Toarr1 flattens such a table behind a 32-byte header, and Class_Path carries file paths
 * and names plus the address count, 12 by default.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;


namespace TestDataGridViewRowStyle
{
    public class TypeChange
    {
        /// <summary>
        /// 技术0.005秒时间，换算double(00.00)
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        static public double double_time50ms(double data)
        {
            double d1 = 0;
            string ss1 = S_double_Zhengshu(data);
            string ss2 = S_double_Xiaoshu(data);
            // Integer division floors the milliseconds to a multiple of 50, e.g. 12.378 gives
            // "378", 378/50*50 = 350 and a result of 12.350; invariant culture on the way back
            // keeps the point as the decimal separator.
            int vv = Convert.ToInt32(ss2) / 50 * 50;
            d1 = Convert.ToDouble(ss1 + "." + vv.ToString("000"), CultureInfo.InvariantCulture);
            return d1;
        }
        /// <summary>
        /// double前2位,double后2位变50ms，+double如0.000(xxxx.xxx)
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        static public string sec_time50ms(double data)
        {
            // Builds mm:ss.ff text with the milliseconds floored to 50 ms, e.g. 75.378 gives
            // minutes 01, seconds 15 and "350", so "01:15.350" is cut to "01:15.35" by the final
            // Substring; minutes are not wrapped at 60.
            string ss1 = data.ToString("0.000", CultureInfo.InvariantCulture);
            string[] ss;
            ss = ss1.Split('.');
            string s1 = "";
            string s2 = "";
            string s3 = "";
            // s3 is assigned only after every conversion succeeds, so any exception leaves it
            // empty and the method returns an empty string instead of throwing.
            try
            {
                ss1 = (Convert.ToInt32(ss[1]) / 50 * 50).ToString("000");
                s1 = (Convert.ToInt32(ss[0]) / 60).ToString("00");
                s2 = (Convert.ToInt32(ss[0]) % 60).ToString("00");
                s3 = s1 + ":" + s2 + "." + ss1;
            }
            catch (Exception)
            { 
            
            }
            return s3.Length > 0 ? s3.Substring(0, s3.Length - 1) : s3;
        }
        /// <summary>
        /// 小数位 50ms 换算 int
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        static public int I_double_xiaoshu50(double data)
        {
            // Returns the three rounded decimals as an integer, e.g. 2.378 gives 378; no 50 ms
            // flooring is applied here.
            string ss1 = data.ToString("0.000", CultureInfo.InvariantCulture);
            string[] ss;
            ss = ss1.Split('.');
            int vv = Convert.ToInt32(ss[1]);
            return vv;
        }
        /// <summary>
        /// 正整数
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        static public string S_double_Zhengshu(double data)
        {
            // Formatting with "0.000" rounds before splitting, so 1.9996 becomes "2.000" and the
            // whole part is "2"; the Xiaoshu helpers below see the same rounded value.
            string ss1 = data.ToString("0.000", CultureInfo.InvariantCulture);
            string[] ss;
            ss = ss1.Split('.');
            return (ss[0]);
        }
        /// <summary>
        /// 正整数
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        static public int I_double_Zhengshu(double data)
        {
            string ss1 = data.ToString("0.000", CultureInfo.InvariantCulture);
            string[] ss;
            ss = ss1.Split('.');
            return Convert.ToInt32(ss[0]);
        }
        /// <summary>
        /// 小数
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        static public string S_double_Xiaoshu(double data)
        {
            string ss1 = data.ToString("0.000", CultureInfo.InvariantCulture);
            string[] ss;
            ss = ss1.Split('.');
            return ss[1];
        }
        /// <summary>
        /// 小数
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        static public int I_double_Xiaoshu(double data)
        {
            string ss1 = data.ToString("0.000", CultureInfo.InvariantCulture);
            string[] ss;
            ss = ss1.Split('.');
            return Convert.ToInt32(ss[1]);
        }
        /// <summary>
        /// Copies a row-by-column table into one byte array after a 32-byte header; a null table
        /// returns null, and header bytes 16 to 31 stay zero.
        /// </summary>
        static public byte[] make_arr2Toarr1(byte[,] data,int TCnt)
        {
            int i, j, iCnt, jCnt;
            int cnt;
            if (data == null) { return null; }
            byte[] b1 = new byte[data.GetLength(0) * data.GetLength(1)+32 ];
            iCnt = data.GetLength(0);
            jCnt = data.GetLength(1);
            // Header starts with four ASCII marker bytes, two bytes set to 1, TCnt truncated to a
            // byte, then a zero.
            b1[0] = (byte)'X';
            b1[1] = (byte)'W';
            b1[2] = (byte)'Z';
            b1[3] = (byte)'K';
            b1[4] = 1;
            b1[5] = 1;
            b1[6] = (byte)TCnt;
            b1[7] = 0;
            // Bytes 8-11 hold 32 + rows*(TCnt+4) little-endian, which matches the array length
            // only when the table has TCnt+4 columns, as make_2arr builds with Match_cnt+4; e.g. 3
            // rows and TCnt 12 give 80, stored as 0x50, 0, 0, 0.
            cnt = 32 + iCnt * (TCnt + 4);
            b1[8] = (byte)(cnt & 0xFF);
            b1[9] = (byte)((cnt >> 8) & 0xFF);
            b1[10] = (byte)((cnt >> 16) & 0xFF);
            b1[11] = (byte)((cnt >> 24) & 0xFF);
            // Bytes 12-15 hold the row count, little-endian.
            cnt = iCnt;
            b1[12] = (byte)(cnt&0xFF);
            b1[13] = (byte)((cnt >> 8) & 0xFF);
            b1[14] = (byte)((cnt >> 16) & 0xFF);
            b1[15] = (byte)((cnt >> 24) & 0xFF);
            cnt = 32;
            // Rows are copied in order, each row's columns contiguous, starting right after the
            // header.
            for (i = 0; i < iCnt; i++)
            {
                for (j = 0; j < jCnt; j++)
                {
                    b1[cnt++] = data[i, j];

                }

            }
            return b1;
        }
        /// <summary>
        /// 从执行动作表生成2_维闪光表
        /// </summary>
        static public byte[,] make_2arr(System.Collections.Generic.List<Class_Stru> class_stru, int Match_cnt)
        {
            // Needs at least one entry, since class_stru[0] is read unconditionally below. Times
            // are in seconds and become rows by multiplying by 20, one row per 50 ms.
            int k1;
            int i, j, iJump, jMax;
            i = 0;
            iJump = 0;
            jMax = 0;
            // jMax is an upper bound on rows over all entries: start, run, one wait per address
            // and (period+2) for each of Loop_Cnt+2 loops, all times 20; the scratch table is
            // sized by it and trimmed at the end.
            for (k1 = 0; k1 < class_stru.Count; k1++)
                jMax = Math.Max(jMax, (int)((class_stru[k1].NO_ + class_stru[k1].Time_Run + class_stru[k1].Time_Wait * (class_stru[k1].addr_end - class_stru[k1].addr_start + 1) + (class_stru[k1].Time_ZhouQi + 2.0) * (class_stru[k1].Loop_Cnt + 2)) * 20));
            byte[,] data2 = new byte[jMax, Match_cnt + 4];
            int cnt1 = 0;
            int row = 0;
            int Address_start;
            int cnt1_zhouqi;
            int cnt1_run, cnt1_wait;
            int cnt21, cnt22;
            int matchcnt2;
            int jump, pulseStart;
            int iEnd = 0;
            int Pulse_Cnt, jMaxIndex1, col;

            i = (int)(class_stru[0].NO_ * 20);
            for (jMaxIndex1 = 0; jMaxIndex1 < i; jMaxIndex1++)
            {
                for (col = 0; col < Match_cnt; col++)
                {
                    data2[i, col] = 0;
                }
            }

            i = 0;
            for (; i < class_stru.Count; i++)
            {

                // iJump is the entry's first row; period, run and wait become row counts,
                // truncated. row starts at iJump-1, so an entry that writes nothing gets Play_Time
                // -1/20+0.05 = 0.
                iJump = (int)(class_stru[i].NO_ * 20);
                cnt1_zhouqi = (int)(class_stru[i].Time_ZhouQi * 20);
                cnt1_run = (int)(class_stru[i].Time_Run * 20);
                cnt1_wait = (int)(class_stru[i].Time_Wait * 20);
                row = iJump - 1;
                j = 0;
                for (; j < class_stru[i].Loop_Cnt; j++)
                {
                    // Each loop repetition is shifted by j periods from the entry's start.
                    cnt1 = j * cnt1_zhouqi;
                    Pulse_Cnt = class_stru[i].addr_end - class_stru[i].addr_start + 1;
                    // Mode 0 lights every address in [addr_start, addr_end] that is below
                    // Match_cnt together for the run rows.
                    if (class_stru[i].Mode == 0)
                    {
                        jump = iJump + cnt1;
                        cnt21 = 0;
                        for (; cnt21 < cnt1_run; cnt21++)
                        {
                            row = jump + cnt21;
                            col = 0;
                            for (; col < Match_cnt; col++)
                            {
                                if (col >= class_stru[i].addr_start && col <= class_stru[i].addr_end)
                                    data2[row, col] = class_stru[i].Speed;
                            }

                        }
                    }
                    else if (class_stru[i].Mode == 1 || class_stru[i].Mode == 2)
                    {
                        // Modes 1 and 2 light one address at a time, each starting wait rows after
                        // the previous: mode 1 from addr_start upward, mode 2 from addr_end
                        // downward. E.g. addresses 0-2, wait 2 rows, run 1 row: mode 1 lights
                        // columns 0, 1, 2 at rows iJump, iJump+2, iJump+4.
                        cnt21 = 0;
                        for (; cnt21 < Pulse_Cnt; cnt21++)
                        {
                            jump = cnt21 * cnt1_wait;
                            pulseStart = iJump + jump + cnt1;
                            cnt22 = 0;
                            for (; cnt22 < cnt1_run; cnt22++)
                            {
                                row = pulseStart + cnt22;
                                if (class_stru[i].Mode == 1)
                                    data2[row, cnt21 + class_stru[i].addr_start] = class_stru[i].Speed;
                                else
                                    data2[row, class_stru[i].addr_end - cnt21] = class_stru[i].Speed;
                            }
                        }
                    }
                    else if (class_stru[i].Mode == 3 || class_stru[i].Mode == 4)
                    {
                        // Modes 3 and 4 light addresses in pairs over ceil(count/2) steps. Mode 3
                        // starts in the middle and moves outward: for addresses 0-4 (odd 1,
                        // Address_start 3) steps give columns 2 and 2, then 1 and 3, then 0 and 4;
                        // for 0-3 (odd 0, Address_start 2) they give 1 and 2, then 0 and 3.
                        matchcnt2 = Pulse_Cnt % 2;
                        Pulse_Cnt = Pulse_Cnt / 2 + Pulse_Cnt % 2;
                        Address_start = Pulse_Cnt + class_stru[i].addr_start;
                        cnt21 = 0;
                        for (; cnt21 < Pulse_Cnt; cnt21++)
                        {
                            jump = cnt21 * cnt1_wait;
                            pulseStart = iJump + jump + cnt1;
                            cnt22 = 0;
                            for (; cnt22 < cnt1_run; cnt22++)
                            {
                                row = pulseStart + cnt22;
                                if (class_stru[i].Mode == 3)
                                {
                                    data2[row, Address_start - cnt21 - 1] = class_stru[i].Speed;
                                    data2[row, Address_start + cnt21 - matchcnt2] = class_stru[i].Speed;
                                }
                                else
                                {
                                    // Mode 4 starts at both ends and moves inward: step k lights
                                    // addr_start+k and addr_end-k, so with an odd count the last
                                    // step lights the middle column twice.
                                    data2[row, cnt21 + class_stru[i].addr_start] = class_stru[i].Speed;
                                    data2[row, class_stru[i].addr_end - cnt21] = class_stru[i].Speed;

                                }

                            }
                        }
                    }


                }
                // row holds the last row written for this entry (iJump-1 for other Mode values),
                // and iEnd keeps the largest over all entries.
                if (iEnd < row) iEnd = row;
                Pulse_Cnt = row - iJump;
                // The 0.05 counts the last row's own 50 ms, e.g. a 1 s mode 0 run ends at
                // iJump+19, giving 19/20+0.05 = 1.0. The value goes to the static wav.class_stru
                // at the same index, not to the passed list, so that list needs at least as many
                // entries.
                wav.class_stru[i].Play_Time = Pulse_Cnt / 20.0 + 0.05;
            }
            // Output keeps every row up to iEnd plus two more.
            jMaxIndex1 = iEnd + 3;
            byte[,] data3 = new byte[jMaxIndex1, Match_cnt + 4];
            i = 0;
            // Column Match_cnt is set to 5 in every scratch row before the copy; the other three
            // extra columns stay zero.
            for (; i < jMax; i++)
            {
                data2[i, Match_cnt] = 5;
            }
            for (i = 0; i < jMaxIndex1; i++)
            {
                for (col = 0; col < Match_cnt + 4; col++)
                    data3[i, col] = data2[i, col];
            }
            return data3;
        }
    
    }
    /// <summary>
    /// One timed step for make_2arr; its times are in seconds and become 50 ms rows.
    /// </summary>
    [Serializable]
    public class Class_Stru
    {
        /// <summary>
        /// Start time of the step.
        /// </summary>
        public double NO_;//开始
        /// <summary>
        /// Values 0 to 4 choose the lighting pattern in make_2arr; other values write nothing.
        /// </summary>
        public int Mode; //模式00位固定模式， 
        /// <summary>
        /// Inclusive range of columns used as addresses.
        /// </summary>
        public int addr_start; //地址始
        public int addr_end;  //地址终
        /// <summary>
        /// Time_Run is how long each address stays lit, Time_Wait the delay between successive
        /// addresses in modes 1-4, Time_ZhouQi the spacing between Loop_Cnt repetitions.
        /// </summary>
        public double Time_Run;
        public double Time_Wait;
        public double Time_ZhouQi;
        public int Loop_Cnt;
        /// <summary>
        /// Byte written into every lit cell.
        /// </summary>
        public byte Speed;//速度
        /// <summary>
        /// Computed by make_2arr.
        /// </summary>
        public double Play_Time;//总时间
    }

    [Serializable]
    public class Class_Path
    {
        public string Path_tv;
        public string Path_dot;
        public string Path_wav;
        public string Name_dot;
        public string Name_tv;
        public int Match_Cnt;
        /// <summary>
        /// Defaults are empty paths and names and 12 addresses.
        /// </summary>
        public Class_Path()
        {
            Path_tv = "";
            Path_dot = "";
            Path_wav = "";
            Name_tv = "";
            Name_dot = "";
            Match_Cnt = 12;

        }


    }
}
