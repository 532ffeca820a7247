using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace My_Base
{
    public class My_File
    {
        /// <summary>
        /// 读文件(BinaryFormatter)
        /// </summary>
        public static object FileRead(string file)
        {
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                return new BinaryFormatter().Deserialize(fs);
            }
        }
        /// <summary>
        /// 写文件(BinaryFormatter)
        /// </summary>
        public static void FileWrite(string file, object data)
        {
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                new BinaryFormatter().Serialize(fs, data);
            }
        }
        /// <summary>
        /// 写日志: 日期时间 + 文本
        /// </summary>
        public static void WriteLog(string file, string text)
        {
            File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + Environment.NewLine);
        }
    }
}
