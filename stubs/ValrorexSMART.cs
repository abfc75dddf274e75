// Stand-in for the vendor's native SMART/SPTI library (ValrorexSMART) and the drives behind it.
// No drive is read here: every physical drive is one [drive] section of the text file named by the
// environment variable VALROREX_DEVICES, read again at each open. "Name=" is the drive's name in
// HDD_Template; any other "Field=value" (or "Struct.Field=value") sets that field of the struct a
// call fills; "Attribute=ID FLAGS VALUE WORST RAW" and "Threshold=ID VALUE" lines build the drive's
// 512-byte SMART tables. A call answers false when the section carries nothing for it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace AJBauer
{
    public static class ValrorexSMART
    {
        static List<Dictionary<string, List<string>>> Drives = new List<Dictionary<string, List<string>>>();
        // Per drive: which SMART table ("Attribute" or "Threshold") and which 128-byte page the
        // last 5S command asked for.
        static Dictionary<int, KeyValuePair<string, int>> Request = new Dictionary<int, KeyValuePair<string, int>>();

        static void Load()
        {
            Drives = new List<Dictionary<string, List<string>>>();
            string path = Environment.GetEnvironmentVariable("VALROREX_DEVICES");
            if (path == null || !File.Exists(path))
                return;
            foreach (string line in File.ReadAllLines(path))
            {
                string text = line.TrimStart();
                int equal = text.IndexOf('=');
                if (text.TrimEnd() == "[drive]")
                    Drives.Add(new Dictionary<string, List<string>>());
                else if (equal > 0 && !text.StartsWith("#") && Drives.Count > 0)
                {
                    string key = text.Substring(0, equal).Trim();
                    Dictionary<string, List<string>> section = Drives[Drives.Count - 1];
                    if (!section.ContainsKey(key))
                        section[key] = new List<string>();
                    section[key].Add(text.Substring(equal + 1));
                }
            }
        }

        static Dictionary<string, List<string>> Section(IntPtr handle)
        {
            int drive = handle.ToInt32() - 1;
            return drive >= 0 && drive < Drives.Count ? Drives[drive] : new Dictionary<string, List<string>>();
        }

        static ulong Number(string text)
        {
            text = text.Trim();
            return text.StartsWith("0x") ? Convert.ToUInt64(text.Substring(2), 16) : Convert.ToUInt64(text);
        }

        // Allocates every array field at its SizeConst, as the native marshaller would, then sets
        // the fields the section names.
        static bool Fill<T>(IntPtr handle, ref T target)
        {
            Dictionary<string, List<string>> section = Section(handle);
            object boxed = target;
            bool found = false;
            foreach (FieldInfo field in typeof(T).GetFields())
            {
                Type type = field.FieldType;
                if (type.IsArray)
                {
                    MarshalAsAttribute size = (MarshalAsAttribute)Attribute.GetCustomAttribute(field, typeof(MarshalAsAttribute));
                    field.SetValue(boxed, Array.CreateInstance(type.GetElementType(), size.SizeConst));
                }
                List<string> values;
                if (!section.TryGetValue(typeof(T).Name + "." + field.Name, out values) && !section.TryGetValue(field.Name, out values))
                    continue;
                string value = values[values.Count - 1];
                found = true;
                if (type == typeof(char[]))
                {
                    char[] chars = (char[])field.GetValue(boxed);
                    value.CopyTo(0, chars, 0, Math.Min(value.Length, chars.Length));
                }
                else if (type.IsArray)
                {
                    Array array = (Array)field.GetValue(boxed);
                    string[] parts = value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < parts.Length && i < array.Length; i++)
                        array.SetValue(Convert.ChangeType(Number(parts[i]), type.GetElementType()), i);
                }
                else
                    field.SetValue(boxed, Convert.ChangeType(Number(value), type));
            }
            target = (T)boxed;
            return found;
        }

        // The drive's SMART table in its ATA layout: a 2-byte revision, then 12-byte entries.
        static byte[] Table(IntPtr handle, string kind)
        {
            List<string> lines;
            if (!Section(handle).TryGetValue(kind, out lines))
                return null;
            byte[] table = new byte[512];
            for (int i = 0; i < lines.Count && i < 30; i++)
            {
                string[] parts = lines[i].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                int entry = 2 + 12 * i;
                table[entry] = (byte)Number(parts[0]);
                if (kind == "Threshold")
                {
                    table[entry + 1] = (byte)Number(parts[1]);
                    continue;
                }
                BitConverter.GetBytes((ushort)Number(parts[1])).CopyTo(table, entry + 1);
                table[entry + 3] = (byte)Number(parts[2]);
                table[entry + 4] = (byte)Number(parts[3]);
                Array.Copy(BitConverter.GetBytes(Number(parts[4])), 0, table, entry + 5, 6);
            }
            return table;
        }

        static bool CopyTable(IntPtr handle, string kind, IntPtr buffer)
        {
            byte[] table = Table(handle, kind);
            if (table != null)
                Marshal.Copy(table, 0, buffer, 512);
            return table != null;
        }

        static bool Ask(IntPtr handle, string kind, int page)
        {
            Request[handle.ToInt32()] = new KeyValuePair<string, int>(kind, page);
            return Table(handle, kind) != null;
        }

        public static byte OpenDeviceHANDLEp(char drive, ref IntPtr handle)
        {
            Load();
            if (drive >= Drives.Count)
                return 0;
            handle = new IntPtr(drive + 1);
            return 1;
        }

        public static bool CloseDeviceHANDLE(IntPtr handle)
        {
            return handle != IntPtr.Zero;
        }

        public static int GetPhysicalCountS(ref HDD_Template names)
        {
            Load();
            Fill(IntPtr.Zero, ref names);
            object boxed = names;
            for (int i = 0; i < Drives.Count && i < 10; i++)
            {
                List<string> name;
                if (Drives[i].TryGetValue("Name", out name))
                    name[0].CopyTo(0, (char[])typeof(HDD_Template).GetField("D" + i + "_Name").GetValue(boxed), 0, Math.Min(name[0].Length, 64));
            }
            names = (HDD_Template)boxed;
            return Drives.Count;
        }

        public static bool ChangeATAPI_init(IntPtr handle, int drive, IntPtr buffer, ref HDD_INFO info)
        {
            return Fill(handle, ref info);
        }

        public static bool EnableSMART(IntPtr handle, int drive, bool enable)
        {
            return Table(handle, "Attribute") != null;
        }

        public static bool ReadSMARTAttributes(IntPtr handle, int drive, IntPtr buffer)
        {
            return CopyTable(handle, "Attribute", buffer);
        }

        public static bool ReadSMARTThreshold(IntPtr handle, int drive, IntPtr buffer)
        {
            return CopyTable(handle, "Threshold", buffer);
        }

        public static bool IsValrorex_SPTI(IntPtr handle, IntPtr buffer, ref Garrarix_Template template)
        {
            return Fill(handle, ref template);
        }

        public static bool IsValrorexDualSMART_SPTI(IntPtr handle, IntPtr buffer, ref Garrarix_Template template)
        {
            return Fill(handle, ref template);
        }

        public static bool Valrorex_INFO(IntPtr handle, IntPtr buffer, ref Garrarix_Template template, ref Garrarix_INFO info)
        {
            Fill(handle, ref template);
            return Fill(handle, ref info);
        }

        public static bool Valrorex_5S_SET_CAPABILITIES(IntPtr handle)
        {
            VALROREX_5S_CAPABILITIES reply = new VALROREX_5S_CAPABILITIES();
            return Fill(handle, ref reply);
        }

        public static bool Valrorex_5S_SET_RAID_STATUS(IntPtr handle)
        {
            VALROREX_5S_RAID_STATUS reply = new VALROREX_5S_RAID_STATUS();
            return Fill(handle, ref reply);
        }

        public static bool Valrorex_5S_SET_DISKS_STATUS(IntPtr handle)
        {
            VALROREX_5S_DISKS_STATUS reply = new VALROREX_5S_DISKS_STATUS();
            return Fill(handle, ref reply);
        }

        public static bool Valrorex_5S_GET_CAPABILITIES(IntPtr handle, IntPtr buffer, ref Garrarix_Template template, ref VALROREX_5S_CAPABILITIES reply)
        {
            return Fill(handle, ref reply);
        }

        public static bool Valrorex_5S_GET_RAID_STATUS(IntPtr handle, IntPtr buffer, ref Garrarix_Template template, ref VALROREX_5S_RAID_STATUS reply)
        {
            return Fill(handle, ref reply);
        }

        public static bool Valrorex_5S_GET_DISKS_STATUS(IntPtr handle, IntPtr buffer, ref Garrarix_Template template, ref VALROREX_5S_DISKS_STATUS reply)
        {
            return Fill(handle, ref reply);
        }

        public static bool Valrorex_5S_smart_set_read_data(IntPtr handle, int disk)
        {
            return Ask(handle, "Attribute", 0);
        }

        public static bool Valrorex_5S_smart_set_thresholds(IntPtr handle, int disk)
        {
            return Ask(handle, "Threshold", 0);
        }

        public static bool Valrorex_5S_smart_get_read_data(IntPtr handle, int disk, int page)
        {
            return Ask(handle, "Attribute", page);
        }

        public static bool Valrorex_5S_smart_get_thresholds(IntPtr handle, int disk, int page)
        {
            return Ask(handle, "Threshold", page);
        }

        // Hands out, through g_data, the 128-byte page (1 to 4) of the table last asked for.
        public static bool Valrorex_5S_set_data_IDENTIFY(IntPtr handle, IntPtr buffer, ref Garrarix_Template template, ref VALROREX_5S_set_data_info reply)
        {
            Fill(handle, ref reply);
            KeyValuePair<string, int> request;
            if (!Request.TryGetValue(handle.ToInt32(), out request))
                return false;
            byte[] table = Table(handle, request.Key);
            if (table != null && request.Value >= 1 && request.Value <= 4)
                Array.Copy(table, 128 * (request.Value - 1), reply.g_data, 0, 128);
            return table != null;
        }
    }
}
