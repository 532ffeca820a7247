// Stand-in for WMI (System.Management), whose Mono build throws NotImplementedException.
// For "select * from Win32_PnPEntity" it lists this machine's serial devices: each tty under
// /sys/class/tty that has a device driver (DRIVER= in device/uevent), with Name = "driver (ttyname)". Other queries list nothing.
using System;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        readonly string query;

        public ManagementObjectSearcher(string query)
        {
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            ManagementObjectCollection list = new ManagementObjectCollection();
            if (!query.EndsWith("Win32_PnPEntity", StringComparison.OrdinalIgnoreCase) || !Directory.Exists("/sys/class/tty")) return list;
            foreach (string tty in Directory.GetDirectories("/sys/class/tty"))
            {
                string uevent = Path.Combine(tty, "device/uevent");
                if (!File.Exists(uevent)) continue;
                foreach (string line in File.ReadAllLines(uevent))
                {
                    if (!line.StartsWith("DRIVER=") || line.Length == 7) continue;
                    ManagementObject mo = new ManagementObject();
                    mo.Properties["Name"] = new PropertyData(line.Substring(7) + " (" + Path.GetFileName(tty) + ")");
                    list.Add(mo);
                }
            }
            return list;
        }

        public void Dispose() { }
    }

    public class ManagementObjectCollection : List<ManagementObject> { }

    public class ManagementObject
    {
        public Dictionary<string, PropertyData> Properties = new Dictionary<string, PropertyData>();
    }

    public class PropertyData
    {
        public PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }
}
