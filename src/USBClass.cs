/*
 * Finds the units on the HID bus, keeps at most one of them open through Hid, exchanges 64-byte
 * reports with it, and writes what those reports hold into the controls of the main form given to
 * USBInit. USBConnectionCheck picks the mode: 0 for product ID 0x344B, which is tried first,
 * otherwise 1 for 0x8C3D. Every read or send then opens the selected unit in that mode, and reuses
 * the open handle while the device and mode stay the same. In mode 1, USBGetReport also reads
 * report 2 and eight 32-byte EDID reports; in mode 0 it reads only report 1. ReadHexImage and
 * ReadBinImage fill the shared Memory and PageFlags buffers, which frmUpgrade then sends to the
 * unit.
 */
namespace GUI
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using SLAB_HID_DEVICE;

    /// <summary>
    /// The program's link to the unit: the reports it sends and reads over HID, and what they show
    /// on the main form.
    /// </summary>
    static class USBClass
    {
        /// <summary>
        /// Vendor ID used in every Hid call here, together with one of the two product IDs chosen
        /// by USBDeviceMode.
        /// </summary>
        public const ushort VID = 0x10C4;

        /// <summary>
        /// Filled by each read of report 1; byte 61 holds the command that USBWaitReport1 polls
        /// for.
        /// </summary>
        public static byte[] InputReport01 = new byte[64];
        /// <summary>
        /// Callers fill bytes 1 onward and USBSendReport sets byte 0. Bytes that a caller does not
        /// set keep the values from the previous send, because the buffer is shared.
        /// </summary>
        public static byte[] OutputReport03 = new byte[64];
        /// <summary>
        /// 260 pages of 512 bytes, 133120 bytes in all. Intel HEX addresses are 16-bit, so
        /// ReadHexImage can reach at most 0xFFFF + 255 = 65790, which is inside page 128.
        /// </summary>
        public static byte[] Memory = new byte[(256 + 4) * 512];
        /// <summary>
        /// One flag per 512-byte page of Memory, indexed by address / 512. ReadHexImage sets a flag
        /// to 1, and frmUpgrade sends only the pages whose flag is nonzero.
        /// </summary>
        public static byte[] PageFlags = new byte[256 + 2];

        /// <summary>
        /// frmUpgrade shows each FW pair as "V" + HB + "." + LB, with both numbers in decimal.
        /// </summary>
        public static int DevCode, FileSig, New_FW_HB, New_FW_LB, Current_FW_HB, Current_FW_LB;
        /// <summary>
        /// USBGetSuccess is the result of the latest read of report 1. FormUpdating is true only
        /// while report data is being written into controls.
        /// </summary>
        public static bool USBGetSuccess, FormUpdating;
        /// <summary>
        /// SelectedUSBDevice is 1-based. USBDeviceMode is 0 for product ID 0x344B and 1 for 0x8C3D.
        /// </summary>
        public static uint SelectedUSBDevice, USBDevicesAttached, LastUSBDevicesFound, USBDeviceMode;

        /// <summary>
        /// -1 means no count has been seen yet, so LogChange only stores the first value it
        /// receives and logs nothing for it.
        /// </summary>
        public static int CoreAResets = -1, CoreAErrors = -1, CoreBResets = -1, CoreBErrors = -1;
        /// <summary>
        /// The time of each count's latest change; LogChange measures the "since the last" interval
        /// from it.
        /// </summary>
        public static DateTime CoreALastTimeStamp = DateTime.Now, CoreAErrorsLastTimeStamp = DateTime.Now,
            CoreBLastTimeStamp = DateTime.Now, CoreBErrorsLastTimeStamp = DateTime.Now;

        /// <summary>
        /// Null until USBInit runs. USBStatusCheck and the Show methods dereference it, so USBInit
        /// has to come first.
        /// </summary>
        private static Form1 MainForm;
        // The unit that Hid holds open (1-based, 0 for none) and the mode it was opened in.
        private static uint OpenDevice, OpenMode;
        // The EDID read last; null until read, and after a close or a command.
        private static byte[] LastEDID;

        public static void USBInit(Form1 form)
        {
            MainForm = form;
        }

        /// <summary>
        /// Units in mode 0 are counted first; 0x8C3D is counted only when none are found. When no
        /// unit is found at all, SelectedUSBDevice keeps its earlier value.
        /// </summary>
        public static void USBConnectionCheck()
        {
            USBDevicesAttached = Hid.GetNumHidDevices(VID, 0x344B);
            USBDeviceMode = 0;
            // Only reached when no 0x344B unit was found, so when both kinds are attached only the
            // mode 0 units are seen.
            if (USBDevicesAttached == 0)
            {
                USBDevicesAttached = Hid.GetNumHidDevices(VID, 0x8C3D);
                USBDeviceMode = 1;
            }
            if (USBDevicesAttached > 0)
                SelectedUSBDevice = 1;
        }

        /// <summary>
        /// Returns the status unchanged so callers can test it. A nonzero value turns the error
        /// label red, for example status 2 gives "USB Error 0x02"; nothing here clears the label
        /// after a later success.
        /// </summary>
        public static int USBStatusCheck(byte status)
        {
            if (status != 0)
            {
                MainForm.LabelUSBError.BackColor = Color.Red;
                MainForm.LabelUSBError.Text = "USB Error 0x" + status.ToString("X2");
            }
            return status;
        }

        public static void USBCloseDevice()
        {
            Hid.Close();
            OpenDevice = 0;
            // Clearing LastEDID makes the next USBGetReport redraw the EDID grid even if the bytes
            // have not changed.
            LastEDID = null;
        }

        /// <summary>Opens the unit unless it is the one open in the current mode; 0 on success.</summary>
        private static int USBOpenDevice(uint device)
        {
            // A change of mode forces a reopen even when the device number is the same.
            if (OpenDevice == device && OpenMode == USBDeviceMode)
                return 0;
            USBCloseDevice();
            // Hid.Open takes a 0-based index, so device 1 is opened as index 0. The product ID
            // follows the current mode.
            int status = USBStatusCheck(Hid.Open(device - 1, VID, (ushort)(USBDeviceMode == 1 ? 0x8C3D : 0x344B), 512));
            if (status == 0)
            {
                // OpenDevice and OpenMode are recorded only after a successful open, so a failed
                // open leaves OpenDevice at 0 and the next call tries again.
                Hid.SetTimeouts(1000, 1000);
                OpenDevice = device;
                OpenMode = USBDeviceMode;
            }
            return status;
        }

        public static void USBSendReport(uint device)
        {
            // Cleared before the open, so any command, even one that fails to send, makes the next
            // report read redraw the EDID.
            LastEDID = null;
            if (USBOpenDevice(device) != 0)
                return;
            // Report ID 3 goes in byte 0; the command and its data are already in bytes 1 and up.
            OutputReport03[0] = 3;
            // A failed send only shows on the error label; the debug line below is written either
            // way.
            USBStatusCheck(Hid.SetOutputReport_Interrupt(OutputReport03, 64));
            MainForm.Debug("Output Report #3 - " + Hex(OutputReport03) + "\n");
        }

        /// <summary>Reads input report `id` into `report`, with `version` in byte 1 of the request.</summary>
        private static bool USBReadReport(uint device, int version, byte id, byte[] report)
        {
            if (USBOpenDevice(device) != 0)
                return false;
            // The request carries the report ID in byte 0 and the version in byte 1; the reply
            // overwrites the buffer.
            report[0] = id;
            report[1] = (byte)version;
            return USBStatusCheck(Hid.GetInputReport_Control(report, 64)) == 0;
        }

        public static void USBGetReport1(uint device, int version)
        {
            // A failed open also gives false here.
            USBGetSuccess = USBReadReport(device, version, 1, InputReport01);
        }

        /// <summary>
        /// Reads report 1 up to `tries` times, 100 ms apart, until byte 61 equals `command`; tries
        /// = 10 sleeps for at most about one second. Nothing is returned either way, so the caller
        /// checks InputReport01[61] to know whether the command was seen.
        /// </summary>
        public static void USBWaitReport1(uint device, int command, int tries)
        {
            for (int i = 0; i < tries; i++)
            {
                // Asks with Form1.FIRMWARE_VER and not with a version passed in.
                USBGetReport1(device, Form1.FIRMWARE_VER);
                if (InputReport01[61] == command)
                    return;
                Thread.Sleep(100);
            }
        }

        public static void USBGetStringInfo(uint device)
        {
            USBGetReport1(device, Form1.FIRMWARE_VER);
            if (!USBGetSuccess)
                return;
            FormUpdating = true;
            // Version splits the byte into two hex digits: 0x22 becomes "V2.2" and 0x1A becomes
            // "V1.A".
            MainForm.LabelFirmwareVersion.Text = "Firmware - " + Version(InputReport01[1]);
            MainForm.LabelCoreAVersion.Text = "Core A - " + Version(InputReport01[35]);
            MainForm.LabelCoreBVersion.Text = "Core B - " + Version(InputReport01[36]);
            // Takes MAXDEVNAMELENGTH bytes starting at byte 9, one char per byte; zero bytes stay
            // in the text as '\0' characters.
            MainForm.DeviceName.Text = new string(InputReport01.Skip(9).Take(Form1.MAXDEVNAMELENGTH).Select(b => (char)b).ToArray());
            FormUpdating = false;
        }

        /// <summary>
        /// In mode 1, report 2 and then reports 3 to 10 are read before any control changes, so a
        /// read that fails stops the method before anything is shown and the form never holds a mix
        /// of old and new data.
        /// </summary>
        public static void USBGetReport(uint device, int version)
        {
            USBGetReport1(device, version);
            if (!USBGetSuccess)
                return;
            MainForm.Debug("Input Report #1 - " + Hex(InputReport01) + "\n");
            if (USBDeviceMode == 0)
                return;

            // New arrays on each call: LastEDID keeps a reference to `edid`, so reusing the array
            // would make the comparison below always equal.
            byte[] report2 = new byte[64];
            byte[] edid = new byte[256];
            byte[] block = new byte[64];
            if (!USBReadReport(device, version, 2, report2))
                return;
            for (byte id = 3; id <= 10; id++)
            {
                if (!USBReadReport(device, version, id, block))
                    return;
                // Each EDID report carries 32 bytes starting at byte 1: report 3 fills bytes 0 to
                // 31 and report 10 fills bytes 224 to 255.
                Array.Copy(block, 1, edid, (id - 3) * 32, 32);
            }

            // The finally clears FormUpdating even when a control throws, for example when a
            // report value is outside a control's range.
            FormUpdating = true;
            try
            {
                ShowReport1(MainForm);
                ShowReport2(MainForm, report2);
                // The grid and DecodeEDID run only when the EDID differs from the one shown last,
                // or after LastEDID has been cleared.
                if (LastEDID == null || !LastEDID.SequenceEqual(edid))
                {
                    LastEDID = edid;
                    for (int i = 0; i < 256; i++)
                        MainForm.BinInfo.Rows[i / 16].Cells[i % 16 + 1].Value = edid[i].ToString("X2");
                    MainForm.DecodeEDID();
                }
            }
            finally
            {
                FormUpdating = false;
            }
        }

        private static void ShowReport1(Form1 f)
        {
            byte[] r = InputReport01;
            // Byte 2 holds flags: bit 0 emulate (clear means bypass), bit 1 sink HPD, bit 2 USB
            // pair, bit 3 encryption, bit 4 reset, and bits 5 and 6 the core A and core B scaler
            // modes.
            bool emulate = (r[2] & 0x01) != 0;
            f.BypassPB.ImageIndex = emulate ? 0 : 1;
            f.EmulatePB.ImageIndex = emulate ? 1 : 0;
            f.LabelBypassPB.Font = new Font(f.LabelBypassPB.Font, emulate ? FontStyle.Regular : FontStyle.Bold);
            f.LabelEmulatePB.Font = new Font(f.LabelEmulatePB.Font, emulate ? FontStyle.Bold : FontStyle.Regular);
            f.SinkHPDEnable.ImageIndex = (r[2] >> 1) & 1;
            f.USBPairPB.Checked = (r[2] & 0x04) != 0;
            f.USBPairPB.ImageIndex = (r[2] >> 2) & 1;
            f.Encryption.Checked = (r[2] & 0x08) != 0;
            f.checkBoxReset.Checked = (r[2] & 0x10) != 0;
            f.buttonCoreAScalerMode.ImageIndex = (r[2] >> 5) & 1;
            f.buttonCoreBScalerMode.ImageIndex = (r[2] >> 6) & 1;

            // The baud index is one below the byte, so 0 gives -1, which is no selection. Values
            // past the item count, or outside a numeric control's range, throw.
            f.RS232BaudRate.SelectedIndex = r[3] - 1;
            f.RS232Parity.SelectedIndex = r[4];
            f.numericUpRS232Delay.Value = r[5];
            // Word reads two bytes big-endian: r[6] = 0x01 and r[7] = 0x2C give 300.
            f.numericUpDownGroupA.Value = Word(r, 6);
            f.numericUpDownGroupB.Value = Word(r, 17);

            // Each policy takes 3 bytes: core A uses bytes 29 to 31 and core B uses 32 to 34.
            ShowPolicy(f.labelCoreAPolicyBits, f.checkedListBoxCoreAUSBPolicy, r, 29);
            ShowPolicy(f.labelCoreBPolicyBits, f.checkedListBoxCoreBUSBPolicy, r, 32);
        }

        private static void ShowPolicy(Label bits, CheckedListBox list, byte[] r, int start)
        {
            // The three bytes are shown as six hex digits, for example 01 02 0A gives "01020A".
            bits.Text = r[start].ToString("X2") + r[start + 1].ToString("X2") + r[start + 2].ToString("X2");
            // Equals(object, object) matches only a boxed int 1, so a Tag holding the string "1"
            // does not skip the list.
            if (Equals(list.Tag, 1))
                return;
            // The first half of the items follows the bits and the second half holds the same
            // items inverted.
            int half = list.Items.Count / 2;
            for (int k = 0; k < half; k++)
            {
                // Bit k comes from byte start + k / 8, lowest bit first: k = 9 is bit 1 of byte
                // start + 1.
                bool allow = (r[start + k / 8] & (1 << (k % 8))) != 0;
                list.SetItemChecked(k, allow);
                list.SetItemChecked(k + half, !allow);
            }
        }

        /// <summary>
        /// Report 2 layout: byte 1 holds 8 LED bits, byte 2 holds 6 node bits, byte 3 holds 6
        /// splitter bits, bytes 4 to 11 are shown in hex, then come 13 words at bytes 12 to 37, the
        /// reset source at byte 38, and video at 39 and 44.
        /// </summary>
        private static void ShowReport2(Form1 f, byte[] r)
        {
            Label[] leds = { f.labelHDMIA, f.labelLoopOutA, f.labelCoreOutA, f.labelHDMIB, f.labelLoopOutB, f.labelCoreOutB, f.labelSplitter1HPD, f.labelSplitter2HPD };
            // Bit i of the byte picks image 0 or 1 for the i-th label.
            for (int i = 0; i < leds.Length; i++)
                leds[i].ImageIndex = (r[1] >> i) & 1;
            Label[] nodes = { f.Node0, f.Node1, f.Node2, f.Node3, f.Node4, f.Node5 };
            for (int i = 0; i < nodes.Length; i++)
                nodes[i].ImageIndex = (r[2] >> i) & 1;
            RadioButton[] splitters = { f.radioButtonSplitter1Video, f.radioButtonSplitter1CoreHPD, f.radioButtonSplitter1LoopOutHPD, f.radioButtonSplitter2Video, f.radioButtonSplitter2CoreHPD, f.radioButtonSplitter2LoopOutHPD };
            for (int i = 0; i < splitters.Length; i++)
                splitters[i].Checked = ((r[3] >> i) & 1) != 0;

            Label[] hex = { f.labelNode0State, f.labelNode0Flags, f.labelNode1State, f.labelNode1Flags, f.labelLinkAMode, f.labelLinkAState, f.labelLinkBMode, f.labelLinkBState };
            for (int i = 0; i < hex.Length; i++)
                hex[i].Text = r[4 + i].ToString("X2");

            Label[] counts = { f.LabelCoreAResetCount, f.LabelCoreAResetsSinceBoot, f.labelCoreAErrors, f.labelErrorASinceReset, f.labelRXAClock, f.labelCOREAHPDErrors,
                               f.LabelCoreBResetCount, f.LabelCoreBResetsSinceBoot, f.labelCoreBErrors, f.labelErrorBSinceReset, f.labelRXBClock, f.labelCOREBHPDErrors, f.labelHPDAErrorCount };
            // Word i sits at bytes 12 + 2i: i = 1 (core A resets since boot) is bytes 14 and 15,
            // and i = 8 (core B errors) is bytes 28 and 29. Only the two clock words get " MHz".
            for (int i = 0; i < counts.Length; i++)
                counts[i].Text = Word(r, 12 + 2 * i) + (counts[i] == f.labelRXAClock || counts[i] == f.labelRXBClock ? " MHz" : "");
            // The reset source is one byte shown as two hex digits.
            f.ResetSource.Text = r[38].ToString("X2");

            // Each video block is 5 bytes, so core A uses 39 to 43 and core B uses 44 to 48.
            ShowVideo(f.dataGridViewCoreAStatus, r, 39);
            ShowVideo(f.dataGridViewCoreBStatus, r, 44);

            // The offsets 14, 16, 26 and 28 are the same words shown in the resets-since-boot and
            // error labels above.
            LogChange(ref CoreAResets, ref CoreALastTimeStamp, Word(r, 14), "Core A resets");
            LogChange(ref CoreAErrors, ref CoreAErrorsLastTimeStamp, Word(r, 16), "Core A errors");
            LogChange(ref CoreBResets, ref CoreBLastTimeStamp, Word(r, 26), "Core B resets");
            LogChange(ref CoreBErrors, ref CoreBErrorsLastTimeStamp, Word(r, 28), "Core B errors");
        }

        /// <summary>
        /// Width and height are big-endian words followed by a refresh byte: 07 80 04 38 3C gives
        /// "1920x1080" and "60Hz".
        /// </summary>
        private static void ShowVideo(DataGridView grid, byte[] r, int start)
        {
            grid.Rows[0].Cells[0].Value = Word(r, start) + "x" + Word(r, start + 2);
            grid.Rows[0].Cells[1].Value = r[start + 4] + "Hz";
        }

        /// <summary>Logs a count that changed from one seen before, then keeps it and the time.</summary>
        private static void LogChange(ref int last, ref DateTime timeStamp, int count, string what)
        {
            // The count and time change only when the value does, so the interval covers the time
            // between changes, not between reads.
            if (count == last)
                return;
            // Logs only when a value was seen before and the log box is ticked. "hh" in the
            // TimeSpan format is the hours component, so whole days are not shown.
            if (last != -1 && MainForm.checkBoxLogErrors.Checked)
                MainForm.SystemLog.AppendText(DateTime.Now.ToString("T") + " - " + what + ": " + count + " (" + (DateTime.Now - timeStamp).ToString(@"hh\:mm\:ss") + " since the last)\n");
            // The count and time are stored even when nothing is logged.
            last = count;
            timeStamp = DateTime.Now;
        }

        /// <summary>Intel HEX (record types 00 and 01) into Memory, flagging each page written.</summary>
        public static bool ReadHexImage(string path)
        {
            // Memory and PageFlags are not cleared first. Records written before a line that fails
            // stay in place.
            foreach (string text in File.ReadAllLines(path))
            {
                string line = text.Trim();
                // A record line is ':' followed by an even number of hex digits, at least 10 of
                // them. A blank line also fails this test.
                if (!line.StartsWith(":") || line.Length < 11 || line.Length % 2 == 0)
                    return false;
                // Record bytes are count, address high, address low, type, the data, and a
                // checksum.
                byte[] record = new byte[line.Length / 2];
                byte sum = 0;
                for (int i = 0; i < record.Length; i++)
                {
                    if (!byte.TryParse(line.Substring(1 + 2 * i, 2), System.Globalization.NumberStyles.HexNumber, null, out record[i]))
                        return false;
                    // The byte sum wraps at 256, and a valid record, checksum included, sums to 0.
                    sum += record[i];
                }
                int address = (record[1] << 8) + record[2];
                // For example ":0300300002337A1E" has count 3, address 0x0030, type 00 and data 02
                // 33 7A; its bytes add up to 256, which wraps to 0, and its 8 bytes equal 3 + 5.
                if (sum != 0 || record.Length != record[0] + 5 || address + record[0] > Memory.Length)
                    return false;
                // Type 01 ends the load with success, and any lines after it are not read.
                if (record[3] == 1)
                    return true;
                // Any other type, such as an extended address record, fails the whole load.
                if (record[3] != 0)
                    return false;
                for (int i = 0; i < record[0]; i++)
                {
                    Memory[address + i] = record[4 + i];
                    // Address 0x0030 flags page 0, and address 0x0400 (1024) flags page 2.
                    PageFlags[(address + i) / 512] = 1;
                }
            }
            // A file without an end record also counts as loaded.
            return true;
        }

        /// <summary>The file's bytes into Memory from 0; false when it is empty or over 1024 bytes.</summary>
        public static bool ReadBinImage(string path)
        {
            // PageFlags is left untouched. frmUpgrade's E2Prom path sends the first 1024 bytes of
            // Memory, whatever remains in the bytes after the file's length.
            byte[] image = File.ReadAllBytes(path);
            if (image.Length == 0 || image.Length > 1024)
                return false;
            image.CopyTo(Memory, 0);
            return true;
        }

        private static int Word(byte[] r, int index)
        {
            return (r[index] << 8) + r[index + 1];
        }

        private static string Version(byte b)
        {
            return "V" + (b >> 4).ToString("X") + "." + (b & 0x0F).ToString("X");
        }

        private static string Hex(byte[] data)
        {
            // Bytes are separated by spaces, for example "01 22 00".
            return BitConverter.ToString(data).Replace("-", " ");
        }
    }
}
