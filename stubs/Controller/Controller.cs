// Stand-in for the show controller, the device at the other end of the RF serial dongle.
// It runs on one end of a pseudo-terminal pair made by socat; SparkularEdit opens the other end.
// It prints each frame it gets and answers as Form1.uart_down expects:
//   a 32-byte header starting "XWZK"   -> 5A 5B 3A; then the data (its length from header bytes 8-11)
//   the data, then 5A 5B sum           -> 5A 5B 1F when the sum of every byte got matches, else 5A 5B B1
//   F1 + 8 bytes (play), F0 + 8 bytes  -> prints "play 0012.350", "pause"
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using System.Threading;

class Controller
{
    static BlockingCollection<byte> got = new BlockingCollection<byte>();

    static void Main(string[] args)
    {
        FileStream input = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
        FileStream output = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
        Thread reader = new Thread(() =>
        {
            int b;
            while ((b = input.ReadByte()) >= 0) got.Add((byte)b);
            got.CompleteAdding();
        });
        reader.IsBackground = true;
        reader.Start();
        Console.WriteLine("controller on " + args[0]);
        byte[] first;
        while ((first = Take(1, Timeout.Infinite)) != null)
        {
            if (first[0] == 0xF1 || first[0] == 0xF0) Play(first[0]);
            else if (first[0] == 'X') Download(output);
            else Console.WriteLine("? " + first[0].ToString("X2"));
        }
    }

    /// n bytes, or null when one does not come within timeout ms
    static byte[] Take(int n, int timeout)
    {
        byte[] b = new byte[n];
        for (int i = 0; i < n; i++)
        {
            if (!got.TryTake(out b[i], timeout)) return null;
        }
        return b;
    }

    static void Play(byte flag)
    {
        byte[] t = Take(8, 1000);
        if (t == null) Console.WriteLine("short play frame");
        else Console.WriteLine(flag == 0xF1 ? "play " + t[0] + t[1] + t[2] + t[3] + "." + t[5] + t[6] + t[7] : "pause");
    }

    static void Download(FileStream output)
    {
        byte[] rest = Take(31, 1000);
        if (rest == null) { Console.WriteLine("short header"); return; }
        byte[] head = new byte[32];
        head[0] = (byte)'X';
        Array.Copy(rest, 0, head, 1, 31);
        Console.WriteLine("header " + BitConverter.ToString(head));
        if (Encoding.ASCII.GetString(head, 0, 4) != "XWZK") return;
        int length = BitConverter.ToInt32(head, 8);
        Console.WriteLine("  machines " + head[6] + ", length " + length + ", rows " + BitConverter.ToInt32(head, 12)
            + ", name " + Encoding.ASCII.GetString(head, 16, 16).TrimEnd('\0'));
        Answer(output, 0x3A);

        byte[] data = Take(length - 32 + 3, 3000);
        if (data == null) { Console.WriteLine("no data after the header"); return; }
        byte sum = 0;
        foreach (byte b in head) sum += b;
        for (int i = 0; i < data.Length - 3; i++) sum += data[i];
        bool ok = data[data.Length - 3] == 0x5A && data[data.Length - 2] == 0x5B && data[data.Length - 1] == sum;
        Console.WriteLine("data " + (length - 32) + " bytes, sum " + data[data.Length - 1].ToString("X2") + (ok ? " matches" : " does not match " + sum.ToString("X2")));
        Answer(output, ok ? (byte)0x1F : (byte)0xB1);
    }

    static void Answer(FileStream output, byte code)
    {
        output.Write(new byte[] { 0x5A, 0x5B, code }, 0, 3);
        output.Flush();
        Console.WriteLine("answer 5A 5B " + code.ToString("X2"));
    }
}
