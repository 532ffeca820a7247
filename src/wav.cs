/*
 * Reads a WAV file's format fields and sample data into shared static state and reduces samples to
 * a short list of peak values. GetWavProperty parses the header at fixed offsets into the static
 * wav_para, scans the chunks for the data chunk, and passes its bytes to getSample. getSample
 * fills the instance list_wav and the static list_wavBu with one channel's samples. Both lists are
 * then zero-padded to whole seconds, and list_wavBu further to a multiple of ten seconds.
 * yasuo_wav is called separately with a sample list and turns it into rate*PlayWidth points.
 */
using System.IO.Ports;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Management;
using System.Timers;
using TimerTask = System.Threading.Timer;
using AxWMPLib;
using WMPLib;
using TestDataGridViewRowStyle;

namespace TestDataGridViewRowStyle
{
	/// <summary>
	/// Format fields from the WAV header plus derived durations: second is data bytes divided by
	/// ByteRate, secondInt the whole seconds after padding, secondInt2 that value rounded up to a
	/// multiple of 10.
	/// </summary>
	public class wavPara
	{
        public double second;
        public int secondInt;
        public int secondInt2;
        private UInt32 subchunk1Size;
        public UInt32 Subchunk1Size
        { 
            get { return subchunk1Size; } 
            set { subchunk1Size = value; } 
        }
        private UInt16 audioFormat;
        public UInt16 AudioFormat
        {
            get { return audioFormat; }
            set { audioFormat = value; }
        }
        private UInt16 numChannels;
        public UInt16 NumChannels
        {
            get { return numChannels; }
            set { numChannels = value; }
        }
        private UInt32 sampleRate;
        public UInt32 SampleRate
        {
            get { return sampleRate; }
            set { sampleRate = value; }
        }
        private UInt32 byteRate;
        public UInt32 ByteRate
        {
            get { return byteRate; }
            set { byteRate = value; }
        }
        private UInt16 blockAlign;
        public UInt16 BlockAlign
        {
            get { return blockAlign; }
            set { blockAlign = value; }
        }
        private UInt16 bitsPerSample;
        public UInt16 BitsPerSample
        {
            get { return bitsPerSample; }
            set { bitsPerSample = value; }
        }
        private UInt32 subchunk2Size;
        public UInt32 Subchunk2Size
        {
            get { return subchunk2Size; }
            set { subchunk2Size = value; }
        }
	}
	/// <summary>
	/// Only list_wav belongs to an instance; the rest is static, so each GetWavProperty call
	/// overwrites wav_para and list_wavBu for every instance, and class_stru is the list make_2arr
	/// writes Play_Time into.
	/// </summary>
	public class wav{

		public static int tv_index=0;
		public static byte[,] data2;
		public static byte[] data;
		public static byte[,] data2_M;
		public static byte[] data_M;
		public static byte[,] data2_Flash;
		public static byte[] data_Down;

        public static wavPara wav_para = new wavPara();

		private System.Collections.Generic.List<Int16> list_wav=new System.Collections.Generic.List<Int16>();
        public static System.Collections.Generic.List<Int16> list_wavBu = new System.Collections.Generic.List<Int16>();

		public static System.Collections.Generic.List<Int16> list_wavYs = new System.Collections.Generic.List<Int16>();

        public static Class_Stru cs1 = new Class_Stru();
        public static Class_Stru cs_B = new Class_Stru();
        public static System.Collections.Generic.List<Class_Stru> class_stru = new System.Collections.Generic.List<Class_Stru>();

        public static Class_Path c_Path = new Class_Path();

        public static string Down_File_Name = "";

    

		public wav()
		{
		}

        /// <summary>
        /// Treats the bytes as little-endian: hex digits are built from the last byte to the first
        /// and parsed, e.g. {0x10,0,0,0} gives "00000010" = 16. Four bytes with the top bit set
        /// parse as a negative int.
        /// </summary>
        public static int getHexToInt(byte[] x)
        {

            string s = "";
            for (int i = x.Length - 1; i >= 0; i--)
            {
                s += x[i].ToString("X2");
            }
            return Convert.ToInt32(s, 16);
        }

		public void getSample(byte[] x,System.Collections.Generic.List<Int16> list)
		{   
            // Takes only the first channel of each frame, stepping NumChannels*bytePerSample bytes
            // and stopping NumChannels*10 bytes before the end. 16-bit samples are read as signed
            // little-endian; 8-bit samples keep their raw 0-255 value; for other widths outS is
            // never set and zeros are added. Each sample goes into both list and list_wavBu.
            int bytePerSample = 0;
            Int16 outS = 0;
            bytePerSample = wav_para.BitsPerSample / 8;
            for (int i = 0; i < x.Length - wav_para.NumChannels * 10; i += wav_para.NumChannels * bytePerSample)
            {
                if (bytePerSample == 2) outS = (Int16)((x[i]) | (x[i + 1] << 8));
                if (bytePerSample == 1) outS = (Int16)(x[i]);
                list.Add(outS);
                list_wavBu.Add(outS);
            }
		}
		/// <summary>
		/// 压缩wav数据 一秒生成pixel点
		/// </summary>
		/// <param name="list"></param>
		/// <param name="rate"></param>
		/// <param name="PlayWidth"></param>
		/// <param name="listys"></param>
		public void yasuo_wav(System.Collections.Generic.List<Int16> list,int rate,int PlayWidth,System.Collections.Generic.List<Int16> listys)
		{

            // Splits list into rate*PlayWidth buckets of len samples each (integer division),
            // starting at i*Count/(rate*PlayWidth) rounded down, and emits one value per bucket.
            int i = 0, j = 0,i8=0;
            int len = list.Count / rate / PlayWidth;
            Int16 max = 1, min = 1,cur=0;
            listys.Clear();
            for (i = 0; i < rate * PlayWidth; i++)
			{
				// min starts at 1, so a bucket with no value below 1 keeps min at 1.
				max = 1; min = 1;
                i8 = (int)(i * ((double)list.Count / rate / PlayWidth));
                j = i8;
				for (; j < i8 + len; j++)
                {
                    if (j >= list.Count ) break;
					cur = list[j];
					if (cur > max) max = cur;
					if (cur < min) min = cur;
				}
                // Emits 1 - min/500 with integer division, so the value tracks the deepest
                // negative swing: min -12000 gives 24+1 = 25, while min 1 or an empty bucket gives
                // 1.
                cur = (Int16)(0 - min / 500);

                cur++;
                listys.Add(cur);

            }
		}

        /// <summary>
        /// Fields are read at fixed offsets 16 to 35, so the fmt chunk must start at offset 12. b4
        /// is cleared after each read so a 2-byte field leaves its upper two bytes zero for
        /// getHexToInt.
        /// </summary>
        public string GetWavProperty(string filename)
        {
            byte[] b4 = new byte[4];
            string sta = "";
            int i = 16;
            FileStream f = new FileStream(filename, FileMode.Open, FileAccess.Read);
            f.Position = i;//4Subchunk1Size
            f.Read(b4, 0, 4);
            wav_para.Subchunk1Size = (UInt32)getHexToInt(b4);
            sta = "文件属性：Subchunk1Size：" + getHexToInt(b4).ToString();
            Array.Clear(b4, 0, b4.Length);

            i += 4;
            f.Position = i;//2;AudioFormat
            f.Read(b4, 0, 2);
            wav_para.AudioFormat = (UInt16)getHexToInt(b4);
            sta += " ;AudioFormat：" + getHexToInt(b4).ToString();
            Array.Clear(b4, 0, b4.Length);

            i += 2;
            f.Position = i;//2;NumChannels
            f.Read(b4, 0, 2);
            wav_para.NumChannels = (UInt16)getHexToInt(b4);
            sta += " ;NumChannels：" + getHexToInt(b4).ToString();
            Array.Clear(b4, 0, b4.Length);

            i += 2;
            f.Position = i;//4;SampleRate
            f.Read(b4, 0, 4);
            wav_para.SampleRate = (UInt32)getHexToInt(b4);
            sta += " ;SampleRate：" + getHexToInt(b4).ToString();
            Array.Clear(b4, 0, b4.Length);

            i += 4;
            f.Position = i;//4;ByteRate
            f.Read(b4, 0, 4);
            wav_para.ByteRate = (UInt32)getHexToInt(b4);
            sta += " ;ByteRate：" + getHexToInt(b4).ToString();
            Array.Clear(b4, 0, b4.Length);

            i += 4;
            f.Position = i;//2;BlockAlign
            f.Read(b4, 0, 2);
            wav_para.BlockAlign = (UInt16)getHexToInt(b4);
            sta += " ;BlockAlign：" + getHexToInt(b4).ToString();
            Array.Clear(b4, 0, b4.Length);

            i += 2;
            f.Position = i;//2;BitsPerSample
            f.Read(b4, 0, 2);
            wav_para.BitsPerSample = (UInt16)getHexToInt(b4);
            sta += " ;BitsPerSample：" + getHexToInt(b4).ToString();
            Array.Clear(b4, 0, b4.Length);

            i = 0;
            // Scans chunks from the end of the fmt chunk at 20+Subchunk1Size. Each 4-byte id is
            // compared with the data chunk id; otherwise its length is read and the next header
            // lies 8+length bytes on, plus one pad byte when the length is odd. The first pass
            // sees b4 cleared, so it starts at offset 0.
            for (; getHexToInt(b4) >= 0 && 20 + wav_para.Subchunk1Size + i + 8 <= f.Length; i += 8 + getHexToInt(b4) + getHexToInt(b4) % 2)//跳过其它块(LIST等)
            {
                f.Position = 20 + wav_para.Subchunk1Size + i;//;Sign
                f.Read(b4, 0, 4);
                if (b4[0] == 0x64 && b4[1] == 0x61 && b4[2] == 0x74 && b4[3] == 0x61)
                {
                    // On a match b4 takes the data length and the stream is left at the first
                    // sample byte, which the read below needs; second is length/ByteRate, e.g.
                    // 882000/176400 = 5.0.
                    f.Position = 20 + wav_para.Subchunk1Size + i + 4;//Subchunk2Size
                    f.Read(b4, 0, 4);
                    wav_para.Subchunk2Size = (UInt32)getHexToInt(b4);
                    sta += " ;DataLeng：" + getHexToInt(b4).ToString();
                    wav_para.second =(float)(wav_para.Subchunk2Size)/(float)(wav_para.ByteRate);

                    break;


                }
                f.Read(b4, 0, 4);//块长
            }
            // After the data chunk is found, b4 still holds its length, so the whole chunk is read
            // into one array.
            byte[] data = new byte[getHexToInt(b4)];
            f.Read(data, 0, data.Length);
            f.Close();

            list_wav.Clear();
            list_wavBu.Clear();
            getSample(data, list_wav);
            // Zeros pad both lists to whole seconds: with SampleRate 44100 and 100000 samples,
            // 100000 % 44100 = 11800, so 32300 zeros make 132300 = 3 s; an exact multiple adds
            // none.
            Int64 yu = list_wav.Count % wav_para.SampleRate;
            yu = (wav_para.SampleRate - yu) % wav_para.SampleRate;
            int j = 0;
            int yu2 = 0;
            for (j = 0; j < yu; j++)
            {
                list_wav.Add((Int16)0);
                list_wavBu.Add((Int16)0);
            }

            wav_para.secondInt = (int)(list_wav.Count / wav_para.SampleRate);
            sta += "  secondInt:" + wav_para.secondInt.ToString();

            // yu2 is the gap to the next multiple of 10 seconds, e.g. 3 s gives 7 and secondInt2
            // 10; only lengths up to 1790 s are checked, and beyond that yu2 stays 0.
            for (j = 0; j < 180; j++)
            {
                if (wav_para.secondInt <= j * 10)
                {
                    yu2 = j * 10 - wav_para.secondInt;
                    break;
                }
            }
            wav_para.secondInt2 = wav_para.secondInt + yu2;
            // Only list_wavBu gets this extra padding, so it ends secondInt2 seconds long while
            // list_wav stays at secondInt.
            for (j = 0; j < yu2 * wav_para.SampleRate; j++)
            {
                list_wavBu.Add((Int16)0);
            }

            sta += "  secondIntBu:" + wav_para.secondInt2.ToString();

            // Returns the text built from each parsed field and the two second counts.
            return sta;
        }
	}
}
