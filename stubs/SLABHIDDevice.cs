// Stand-in for the Silicon Labs HID library (SLABHIDDevice.dll and its C# wrapper) and for the
// HDMI extender unit behind it, a device that can't be had here. It simulates the units as text
// files, one a unit, in the folder that HID_UNITS names (../shared/UNIT.md fixes the reports).
namespace SLAB_HID_DEVICE
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    public static class Hid
    {
        private const ushort VID = 0x10C4, APP_PID = 0x8C3D, BOOT_PID = 0x344B;

        private static string OpenUnit;

        public static uint GetNumHidDevices(ushort vid, ushort pid)
        {
            return (uint)Units(vid, pid).Length;
        }

        /// <summary>
        /// numInputBuffers is ignored in this stub; the Silicon Labs library's Open uses it to set
        /// the number of input report buffers.
        /// </summary>
        public static byte Open(uint index, ushort vid, ushort pid, uint numInputBuffers)
        {
            Close();
            string[] units = Units(vid, pid);
            if (index >= units.Length)
                return 1;
            OpenUnit = units[index];
            return 0;
        }

        /// <summary>
        /// Does nothing in this stub; in the Silicon Labs library it sets the timeouts for getting
        /// and setting reports.
        /// </summary>
        public static void SetTimeouts(uint getReportTimeout, uint setReportTimeout)
        {
        }

        public static byte GetInputReport_Control(byte[] buffer, uint size)
        {
            Dictionary<string, byte[]> unit = Present(OpenUnit);
            if (unit == null)
                return 2;

            byte[] report = new byte[64];
            byte[] report1 = unit["report1"];
            if (unit["mode"][0] == 0)
            {
                report[4] = unit["bootloader"][0];
                report[6] = report1[1];
                report[61] = report1[61];
            }
            else if (buffer[0] == 1)
                report = report1;
            else if (buffer[0] == 2)
                report = unit["report2"];
            else if (buffer[0] >= 3 && buffer[0] <= 10)
                Array.Copy(unit["edid"], (buffer[0] - 3) * 32, report, 1, 32);
            Array.Copy(report, 1, buffer, 1, Math.Min(size, 64) - 1);
            return 0;
        }

        public static byte SetOutputReport_Interrupt(byte[] buffer, uint size)
        {
            Dictionary<string, byte[]> unit = Present(OpenUnit);
            if (unit == null)
                return 2;

            File.AppendAllText(Path.Combine(Folder(), "commands.log"), ToHex(buffer, 0, (int)size) + Environment.NewLine);
            byte[] r1 = unit["report1"], r2 = unit["report2"];
            byte command = buffer[1];
            r1[61] = command;
            if (unit["mode"][0] == 0)
                BootloaderCommand(unit, command, buffer);
            else
            {
                switch (command)
                {
                    case 0x01:
                        byte[] defaults = NewUnit()["report1"];
                        Array.Copy(r1, 19, defaults, 19, 10);
                        defaults[1] = r1[1];
                        defaults[61] = command;
                        unit["report1"] = defaults;
                        Restart(unit);
                        break;
                    case 0x02: unit["edid"] = (byte[])unit["sink"].Clone(); break;
                    case 0x03: Array.Copy(buffer, 4, unit["pending"], buffer[2], buffer[3]); break;
                    case 0x04: r1[2] &= 0xFE; break;
                    case 0x08: r1[2] |= 0x01; break;
                    case 0x05: unit["edid"] = (byte[])unit["pending"].Clone(); break;
                    case 0x09: r1[2] ^= 0x08; break;
                    case 0x0D: r1[2] ^= 0x02; break;
                    case 0x1B: r1[2] ^= 0x04; break;
                    case 0x1F: r1[2] ^= 0x20; break;
                    case 0x20: r1[2] ^= 0x40; break;
                    case 0x22: r1[2] ^= 0x10; break;
                    case 0x0B: unit["sink"] = (byte[])unit["edid"].Clone(); break;
                    case 0x0E: r1[3] = buffer[2]; break;
                    case 0x0F: r1[4] = buffer[2]; break;
                    case 0x1A: r1[5] = buffer[2]; break;
                    case 0x1C: Array.Copy(buffer, 3, r1, buffer[2] == 0 ? 6 : 17, 2); break;
                    case 0x1D: Array.Copy(buffer, 3, r1, buffer[2] == 0 ? 29 : 32, 3); break;
                    case 0x1E:
                        byte firmware = r1[1];
                        Array.Copy(buffer, 3, r1, 1, buffer[2]);
                        r1[1] = firmware;
                        break;
                    case 0x40: Array.Copy(buffer, 2, r1, 9, 8); break;
                    case 0x7F: unit["mode"][0] = 0; break;
                    case 0x80: Array.Copy(buffer, 2, r1, 19, 10); break;
                    case 0x81:
                        foreach (int counter in new[] { 14, 18, 26, 30 })
                            r2[counter] = r2[counter + 1] = 0;
                        Restart(unit);
                        break;
                }
            }
            Save(OpenUnit, unit);
            return 0;
        }

        public static byte Close()
        {
            OpenUnit = null;
            return 0;
        }

        private static void BootloaderCommand(Dictionary<string, byte[]> unit, byte command, byte[] buffer)
        {
            string page = "page" + buffer[2].ToString("X2");
            switch (command)
            {
                case 0x02:
                    unit[page] = Enumerable.Repeat((byte)0xFF, 512).ToArray();
                    break;
                case 0x03:
                    if (!unit.ContainsKey(page))
                        unit[page] = Enumerable.Repeat((byte)0xFF, 512).ToArray();
                    Array.Copy(buffer, 4, unit[page], buffer[3] * 32, 32);
                    break;
                case 0x04:
                    Array.Copy(buffer, 4, unit["e2prom"], buffer[2] * 32, buffer[3]);
                    break;
                case 0x05:
                    unit["mode"][0] = 1;
                    if (unit.ContainsKey("page7A"))
                        unit["report1"][1] = unit["page7A"][509];
                    break;
            }
        }

        private static void Restart(Dictionary<string, byte[]> unit)
        {
            unit["away"] = BitConverter.GetBytes(DateTime.UtcNow.AddSeconds(1).Ticks);
        }

        /// <summary>The units' files in the mode that pid names, sorted by name; a restarting unit is left out.</summary>
        internal static string[] Units(ushort vid, ushort pid)
        {
            if (vid != VID || (pid != APP_PID && pid != BOOT_PID))
                return new string[0];
            return Directory.GetFiles(Folder(), "*.unit").OrderBy(f => f, StringComparer.Ordinal)
                .Where(f => { var unit = Present(f); return unit != null && unit["mode"][0] == (pid == APP_PID ? 1 : 0); })
                .ToArray();
        }

        /// <summary>The unit's state, or null when it is not on the bus.</summary>
        internal static Dictionary<string, byte[]> Present(string path)
        {
            if (path == null || !File.Exists(path))
                return null;
            Dictionary<string, byte[]> unit = NewUnit();
            foreach (string line in File.ReadAllLines(path))
            {
                string[] field = line.Split(new[] { ' ' }, 2);
                if (field.Length == 2)
                    unit[field[0]] = Enumerable.Range(0, field[1].Trim().Length / 2).Select(i => Convert.ToByte(field[1].Trim().Substring(i * 2, 2), 16)).ToArray();
            }
            if (unit.ContainsKey("away") && BitConverter.ToInt64(unit["away"], 0) > DateTime.UtcNow.Ticks)
                return null;
            return unit;
        }

        private static void Save(string path, Dictionary<string, byte[]> unit)
        {
            File.WriteAllLines(path, unit.Select(field => field.Key + " " + ToHex(field.Value, 0, field.Value.Length)));
        }

        internal static string Folder()
        {
            string folder = Environment.GetEnvironmentVariable("HID_UNITS");
            if (!string.IsNullOrEmpty(folder))
                return folder;
            folder = Path.Combine(Path.GetTempPath(), "hid-units");
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
                Save(Path.Combine(folder, "unit1.unit"), NewUnit());
            }
            return folder;
        }

        /// <summary>A new unit: firmware 0x22, bootloader 0x10, core versions 0x10, name "NEW UNIT", serial "NOTSET-YET", baud 1.</summary>
        private static Dictionary<string, byte[]> NewUnit()
        {
            byte[] report1 = new byte[64];
            report1[0] = 1;
            report1[1] = 0x22;
            report1[3] = 1;
            Encoding.ASCII.GetBytes("NEW UNIT").CopyTo(report1, 9);
            Encoding.ASCII.GetBytes("NOTSET-YET").CopyTo(report1, 19);
            report1[35] = report1[36] = 0x10;
            byte[] report2 = new byte[64];
            report2[0] = 2;
            return new Dictionary<string, byte[]>
            {
                { "mode", new byte[] { 1 } }, { "bootloader", new byte[] { 0x10 } },
                { "report1", report1 }, { "report2", report2 },
                { "edid", new byte[256] }, { "sink", new byte[256] }, { "pending", new byte[256] },
                { "e2prom", new byte[1024] },
            };
        }

        private static string ToHex(byte[] data, int start, int length)
        {
            return BitConverter.ToString(data, start, length).Replace("-", "");
        }
    }

    public class SLABHIDDevice_DLL
    {
        public static byte HidDevice_GetHidString(uint deviceIndex, ushort vid, ushort pid, byte hidStringType, StringBuilder deviceString, uint deviceStringLength)
        {
            string[] units = Hid.Units(vid, pid);
            if (hidStringType != 4 || deviceIndex >= units.Length)
                return 1;
            deviceString.Append(Encoding.ASCII.GetString(Hid.Present(units[deviceIndex])["report1"], 19, 10));
            return 0;
        }
    }
}
