/*
 * Saves objects to files with BinaryFormatter, reads them back, and appends timestamped lines to a
 * log. FileWrite serializes any object graph and replaces the file. FileRead opens the file
 * read-only and resolves each type through the nested Types binder. A file can therefore come back
 * only as a cue list, a single cue or a path settings object, and any other type name ends the
 * read with a SerializationException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using TestDataGridViewRowStyle;

namespace My_Base
{
    public class My_File
    {
        /// <summary>
        /// 读文件(BinaryFormatter), 只读 .tv 与 xwdz.xw 的类型
        /// </summary>
        public static object FileRead(string file)
        {
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                BinaryFormatter bf = new BinaryFormatter();
                // Without a binder the formatter resolves whatever type the stream names; with it,
                // every type lookup goes through BindToType.
                bf.Binder = new Types();
                return bf.Deserialize(fs);
            }
        }

        /// <summary>
        /// .tv (List&lt;Class_Stru&gt;) 与 xwdz.xw (Class_Path) 之外的类型一律不建
        /// </summary>
        class Types : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                foreach (Type t in new Type[] { typeof(List<Class_Stru>), typeof(Class_Stru), typeof(Class_Path) })
                {
                    // Only the full type name is compared; the assembly name read from the stream
                    // is ignored.
                    if (t.FullName == typeName) return t;
                }
                throw new SerializationException("not a .tv or xwdz.xw type: " + typeName);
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
