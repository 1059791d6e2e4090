/*
 * Polls for the USB HID device on a timer and keeps the form's connection state and controls in
 * step with it. The same tick runs again after the E2Prom update switches the device between its
 * bootloader and app product IDs. DecodeEDID reads a 256-byte EDID from the hex grid, then fills
 * the EDID fields and marks any matching preset. Other handlers pack control values into
 * USBClass.OutputReport03 and send it. They check USBGetSuccess and FormUpdating first, so nothing
 * is sent while the form is being filled.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.IO.Ports;

namespace GUI
{
    public partial class Form1 : Form
    {
        //================================================================
        //$FUNCTION      Monitor connection - Timer1
        //================================================================
       private void timer1_Tick(object sender, EventArgs e)
        {
            // Holds the product ID to query once a mode is known: 0x344B for bootloader mode,
            // 0x8C3D for app mode.
            UInt16 DevDetected = 0;

            // If not currently connected, check both device modes for USB Devices attached!
            if (USBClass.LastUSBDevicesFound == 0)    // Check both!
            {
                // With nothing connected, the bootloader-mode ID is queried first and wins if both
                // IDs are present.
                USBClass.USBDevicesAttached = SLAB_HID_DEVICE.Hid.GetNumHidDevices(USBClass.VID, 0x344B);

                // Mode is set to 1 even when this second query also returns 0. The not-connected
                // branch below resets it to 0 once the status strip is hidden.
                if (USBClass.USBDevicesAttached == 0)   // Missed it - try the application mode
                {
                    USBClass.USBDevicesAttached = SLAB_HID_DEVICE.Hid.GetNumHidDevices(USBClass.VID, 0x8C3D);
                    USBClass.USBDeviceMode = 1;     // App mode
                }
                else
                    USBClass.USBDeviceMode = 0;     // Bootloader mode

            }
            else    // Already selected check each one! 
            {
                // Once connected, only the ID of the current mode is counted. A device that
                // re-enumerates under the other ID reads as 0 attached and goes through the
                // disconnect path.
                switch (USBClass.USBDeviceMode)
                {
                    case 1:                                         // app mode
                        DevDetected = 0x8C3D;  
                        break;
                    default:                                        // bootloader
                        DevDetected = 0x344B;   
                        break;
                }

                // The count from this query is compared with LastUSBDevicesFound below to detect a
                // device being added or removed.
                USBClass.USBDevicesAttached = SLAB_HID_DEVICE.Hid.GetNumHidDevices(USBClass.VID, DevDetected);
            }

            // Just checks for a connected device!
            try
            {
                // Any count above zero is treated as connected. The reconnect block runs only when
                // the count differs from the last one seen.
                if (USBClass.USBDevicesAttached > 0)          // some connect? do some processing
                {
                    // LastUSBDevicesFound is 0 after a disconnect or a forced reset, so the first
                    // tick that sees a device always enters this block.
                    if (USBClass.USBDevicesAttached != USBClass.LastUSBDevicesFound)	// New device check again!
                    {
                        // The handle is closed before re-selecting, so later reports go to the
                        // device chosen below rather than a stale one.
                        USBClass.USBCloseDevice(); // Need to close it - Ugly but need to reconnect after each new device!

                        SerialNumber.Text = "";
                        // Storing the new count here stops the block from repeating on later ticks
                        // until the count changes again.
                        USBClass.LastUSBDevicesFound = USBClass.USBDevicesAttached;

                        // With several devices, the per-device name, serial and factory-default
                        // controls are disabled and the selector combo is used instead.
                        if (USBClass.USBDevicesAttached > 1)      // More than one device
                        {
                            DeviceName.Enabled = false;
                            SerialNumber.Enabled = false;
                            FactoryDefaultMenuItem.Enabled = false;

                            RefreshDevSelector();   // Re-populate combo box!

                            // Converts the 1-based SelectedUSBDevice into the combo's 0-based
                            // index, so device 1 becomes index 0.
                            DevSelector.SelectedIndex = (int)USBClass.SelectedUSBDevice - 1;   // Picks first one found if nothing selected above (updates USBClass.SelectedUSBDevice!)
                        }
                        else // One device only - no group stuff for you!
                        {
                            DeviceName.Enabled = true;
                            SerialNumber.Enabled = true;
                            FactoryDefaultMenuItem.Enabled = true;
                            DevSelector.Visible = false;

                            // Only one device is present on this path, so the selection becomes
                            // device number 1.
                            USBClass.SelectedUSBDevice = USBClass.USBDevicesAttached;   // Update it!
                        }

                        // load up Serial #
                        USBClass.FormUpdating = true;
                        // FormUpdating is raised around this write so that change handlers, which
                        // check it, do not send reports back to the device.
                        SerialNumber.Text = (GetSerialNumber(USBClass.SelectedUSBDevice)).ToString();
                        USBClass.FormUpdating = false;

                        // Update there first thing!
                        LabelUSBStatus.Text = "Connected - " + USBClass.USBDevicesAttached.ToString();
                        // Resets any red error colour left by an earlier failed tick.
                        LabelUSBError.BackColor = SystemColors.Control;


                    }

                    // The hidden status strip marks the first connected tick since start-up or
                    // since the last disconnect, so this one-time form setup runs once per
                    // connection.
                    if (LabelStatusStrip.Visible == false)
                    {
                        LabelUSBStatus.Text = "Connected - " + USBClass.USBDevicesAttached.ToString();
                        LabelUSBError.Text = "";
                        LabelUSBError.BackColor = SystemColors.Control;
                        LabelStatusStrip.Visible = true;

                        // The controls group is enabled only in app mode and is never enabled
                        // while in bootloader mode.
                        if (USBClass.USBDeviceMode == 1)    // Group Control (only app mode has summing!)
                            ControlsGroup.Enabled = true;

                        GetInputReportButton.Enabled = true;

                        FormAccess(true);

                        dataGridViewCoreAStatus.Visible = true;
                        dataGridViewCoreBStatus.Visible = true;
                        // Row 0 of each core status grid is blanked so results from a previous
                        // connection are not shown.
                        dataGridViewCoreAStatus.Rows[0].Cells[0].Value = "";  // Clear last results
                        dataGridViewCoreAStatus.Rows[0].Cells[1].Value = "";  // Clear last results

                        dataGridViewCoreBStatus.Rows[0].Cells[0].Value = "";  // Clear last results
                        dataGridViewCoreBStatus.Rows[0].Cells[1].Value = "";  // Clear last results
                        
                        // Reads the device's string descriptors once per connection.
                        USBClass.USBGetStringInfo(USBClass.SelectedUSBDevice);
                    }


                    // Runs on every connected tick, so the firmware-version report is polled at
                    // the timer interval.
                    USBClass.USBGetReport(USBClass.SelectedUSBDevice, FIRMWARE_VER);   // Inerrupt to avoid update issues
                    
                }

                else    // Not connected
                {
                    // Teardown runs only on the first tick after removal, because the visible
                    // status strip is the flag that it has not yet run.
                    if (LabelStatusStrip.Visible == true)
                    {
                        LabelStatusStrip.Visible = false;
                        ControlsGroup.Enabled = false;
                        GetInputReportButton.Enabled = false;
                        FormAccess(false);
                        DevSelector.Visible = false;
                        // Setting both SelectedUSBDevice and LastUSBDevicesFound to 0 makes the
                        // next detection take the scanning branch at the top of the tick.
                        USBClass.SelectedUSBDevice = 0;         // always clear it!
                        USBClass.LastUSBDevicesFound = 0;       // clear it out - reset!
                        // Clearing USBGetSuccess makes the report-sending handlers return at once
                        // until a report succeeds again.
                        USBClass.USBGetSuccess = false;
                        // Resets to bootloader mode, matching the order used by the scanning
                        // branch.
                        USBClass.USBDeviceMode = 0;

                        SerialNumber.Text = "";

                        // clear stuff

                        LabelCoreAVersion.Text = "";
                        LabelCoreBVersion.Text = "";
                        LabelFirmwareVersion.Text = "";
                        LabelUSBStatus.Text = "Scanning for Hardware...";
                        LabelUSBError.Text = "";
                        LabelUSBError.BackColor = SystemColors.Control;

                        dataGridViewCoreAStatus.Visible = false;
                        dataGridViewCoreBStatus.Visible = false;

                        // Logs the removal once, because this block is guarded by the strip's
                        // visibility.
                        Debug("Device Removed\n-----------------------------\n");
                    }
                }
            }
            catch (Exception excpt)
            {
                // Any exception from the device calls or the control updates is shown only as a
                // generic red error. The tick returns normally, so the timer keeps polling.
                LabelUSBError.BackColor = Color.Red;
                LabelUSBError.Text = "Unexpected Error";

                Console.WriteLine(excpt.Message);
            }
        }

        /// <summary>
        /// Changes the poll rate while the timer runs. The value is in milliseconds, as
        /// Timer.Interval expects.
        /// </summary>
        private void TimerInterval_ValueChanged(object sender, EventArgs e)
        {
            timer1.Interval = (int)TimerInterval.Value;
        }

        /// <summary>
        /// Chooses one of two fixed poll rates, 100 ms when unchecked and 500 ms when checked, and
        /// keeps the numeric box showing the same value.
        /// </summary>
        private void OutputEnabled_Click(object sender, EventArgs e)
        {
            if (OutputEnabled.Checked == false)    // Setting to 100
            {
                timer1.Interval = 100;
                // Setting the box also raises its ValueChanged handler above, which writes the
                // same interval to the timer again.
                TimerInterval.Value = 100;
            }

            else                    // Setting to 500
            {
                timer1.Interval = 500;
                TimerInterval.Value = 500;
            }

        }

        //================================================================
        //$FUNCTION      Decode the EDID Information
        //================================================================
        public void DecodeEDID()
        {
            // Holds both 128-byte EDID blocks at offsets 0x00 and 0x80, taken from the BinInfo
            // grid.
            byte[] Edid;
            // Minor is set only for EDID 1.x and holds 0x0a to 0x0e, that is 10 to 14, for
            // revisions up to 1.4. The later branches compare against these values.
            byte InterfaceError, Minor;
            bool Valid;
            byte EdidSum;
            bool CSFail;
            // Each grid row holds 16 bytes in columns 1 to 16, so byte n is in column n % 16 + 1.
            int CurrentRow, CurrentCell;

            InterfaceError = 0;
            Minor = 0;
            Valid = true;
            EdidSum = 0;
            CSFail = false;

            // Sized for the base block plus one extension block.
            Edid = new byte[256];      // Max size

            // Pass 0 reads the base block and pass 1 reads the extension block, summing each
            // separately so that each block's checksum can be checked.
            for (int EdidEntry = 0; EdidEntry < 2; EdidEntry++)     // Process Edid!
            {
                // EDID requires the 128 bytes of each block to add up to 0 modulo 256. As a byte,
                // EdidSum wraps, so a value of 0 means the block is correct.
                EdidSum = 0;

                // Starts at row 7 for the extension because the first multiple of 16 in the loop,
                // 0x80, moves it to row 8, so the extension fills rows 8 to 15.
                CurrentRow = (EdidEntry == 0) ? 0 : 7;
                CurrentCell = (EdidEntry == 0) ? 0x00 : 0x80;
                while (CurrentCell < ((EdidEntry == 0) ? 0x80 : 0x100))
                {
                    if (CurrentCell != 0 && CurrentCell % 16 == 0)
                        CurrentRow++;

                    // An empty grid cell makes the whole EDID incomplete, and every decoded field
                    // is cleared below.
                    if (Convert.ToString(BinInfo.Rows[CurrentRow].Cells[CurrentCell % 16 + 1].Value) == "")
                    {
                        Valid = false;
                        break;
                    }

                    // Parses the cell as hex, stores it, and adds it to the running sum in one
                    // step.
                    EdidSum += (Edid[CurrentCell] = Byte.Parse(BinInfo.Rows[CurrentRow].Cells[CurrentCell % 16 + 1].Value.ToString(), NumberStyles.HexNumber));

                    CurrentCell++;
                }

                if (Valid == true)
                {
                    if (EdidEntry == 0 || EdidEntry == 1)
                    {
                        // Edid[0x7e] is the base block's extension count. When it is 0, a non-zero
                        // sum in the extension area is not reported, for example for a grid padded
                        // with FF.
                        if ((EdidEntry != 0) && (EdidSum != 0) && (Edid[0x7e] == 0))           // Special case for no ext - Checksum is ignored if non-zero zero ext cnt
                            EdidSum = 0;

                        if (EdidSum != 0)
                        {
                            // Colours the last cell of the block's final row, which is the
                            // checksum byte 0x7F or 0xFF.
                            BinInfo.Rows[(EdidEntry == 0) ? 7 : 15].Cells[16].Style.BackColor = Color.Red;
                            // A failure in either block sets the overall result to FAIL.
                            CSFail = true;                         // Primary checksum - Very important!
                        }
                        else
                            BinInfo.Rows[(EdidEntry == 0) ? 7 : 15].Cells[16].Style.BackColor = Color.Gainsboro;

                    }
                }
            }

            // If not valid set everything to empty!
            if (Valid == false)
            {
                // Blanks the text fields when any cell was empty. The check lists and colours keep
                // what they showed before.
                ImageSize.Text = EDIDVersion.Text = "";
                LabelSize.Text = SN.Text = ColorDepth.Text = MFGYear.Text = LabelColorDepth.Text = MFGWeek.Text = "";
                LabelInterface.Text = Interface.Text = MFGName.Text = HeaderPF.Text = Checksum.Text = Model.Text = "";

                return;
            }

            Checksum.Text = (CSFail == true) ? "FAIL" : "PASS";
            Checksum.ForeColor = (CSFail == true) ? Color.Red : Color.Black;

            // Edid header processing!
            byte[] EdidHeader = new byte[] { 0x00, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0x00 };

            // Valid is reused here with the opposite meaning: it becomes true when any of the
            // eight header bytes differs, which shows FAIL.
            Valid = false;

            for (int CurrentCompare = 0; CurrentCompare < EdidHeader.Length; CurrentCompare++)
            {
                if (Edid[CurrentCompare] != EdidHeader[CurrentCompare])
                    Valid = true;
            }

            HeaderPF.Text = (Valid == false) ? "PASS" : "FAIL";
            HeaderPF.ForeColor = (Valid == false) ? Color.Black : Color.Red;

            // Model Number!!!!
            Model.Text = (Edid[0x0a] + (Edid[0x0b] << 8)).ToString("X2");
            

            // Bytes 0x0C to 0x0F hold a little-endian 32-bit serial number. All zeros means no
            // serial is given.
            if (Edid[0x0c] == 0x00 && Edid[0x0d] == 0x00 && (Edid[0x0e] == 0x00 && Edid[0x0f] == 0x00))
                SN.Text = "None";
            else
            {
                // Builds the serial number from the low byte upwards. For example, 01 00 00 00
                // gives 1.
                uint tempuint = ((uint)Edid[0x0c]) + (((uint)Edid[0x0d]) << 8) + (((uint)Edid[0x0e]) << 16) + (((uint)Edid[0x0f]) << 24);
                SN.Text = tempuint.ToString("D");
            
            }

            // Bytes 0x08 and 0x09 pack three 5-bit letter codes, where 1 means 'A'. Adding 64
            // turns each code into its letter, so the bytes 0x04 0x21 give 1, 1, 1 and the text
            // "AAA".
            MFGName.Text = (Convert.ToChar(((Edid[0x08] & 0x7c) / 4) + 64)).ToString() +
                (Convert.ToChar((((Edid[0x08] & 0x03) * 8) + ((Edid[0x09] & 0xe0) / 32)) + 64)).ToString() +
                (Convert.ToChar((Edid[0x09] & 0x1f) + 64)).ToString();

            // A code of 0 or above 26 gives a character outside A to Z, which is shown in red.
            if (Char.IsUpper(MFGName.Text[0]) && Char.IsUpper(MFGName.Text[1]) && Char.IsUpper(MFGName.Text[2]))
                MFGName.ForeColor = Color.Black;
            else
                MFGName.ForeColor = Color.Red;

           // Byte 0x10 is accepted as a week from 1 to 53 (0x36 is 54), or as 0xFF, which marks
           // the year as a model year with no week. Byte 0x11 counts years from 1990.
           if ((Edid[0x10] > 0 && Edid[0x10] < 0x36) || Edid[0x10] == 0xff)
            {
                if (Edid[0x10] == 0xff)
                {
                    MFGWeek.Text = "N/A";
                    MFGYear.Text = ((Edid[0x11] + 1990)).ToString();
                }
                else
                {
                    MFGWeek.Text = Edid[0x10].ToString();
                    MFGYear.Text = ((Edid[0x11] + 1990)).ToString();
                }
            }

            else
            {
                MFGWeek.Text = "Invalid";
                MFGYear.Text = "";
            }

            // Bytes 18 and 19 are the EDID version and revision, shown in decimal, for example
            // "1.4".
            EDIDVersion.Text = Edid[18].ToString() + "." + Edid[19].ToString();

            // Revisions above 4 under version 1 are shown in red. Any version other than 1 is red
            // and leaves Minor at 0.
            if (Edid[18] == 0x01)
            {
                if (Edid[19] > 0x04)
                    EDIDVersion.ForeColor = Color.Red;
                else
                    EDIDVersion.ForeColor = Color.Black;

                switch (Edid[19])
                {
                    case 0x04:
                        Minor = 0x0e;
                        break;

                    case 0x03:
                        Minor = 0x0d;
                        break;

                    case 0x02:
                        Minor = 0x0c;
                        break;

                    case 0x01:
                        Minor = 0x0b;
                        break;

                    default:
                        Minor = 0x0a;
                        break;
                }
            }
            else
                EDIDVersion.ForeColor = Color.Red;


            // Bytes 0x23 to 0x25 are established-timing bitmaps, read from the most significant
            // bit first. For example, item 9 reads byte 0x24 bit 6.
            for (int IndexEst = 0; IndexEst < EstTimingList.Items.Count; IndexEst++)                                         // cover each established timing defined
            {
                EstTimingList.SetItemCheckState(IndexEst, CheckState.Unchecked);

                if ((Edid[0x23 + (IndexEst / 8)] & (1 << (7 - (IndexEst % 8)))) != 0)
                    EstTimingList.SetItemCheckState(IndexEst, CheckState.Checked);
            }

            // Bit 7 of byte 0x14 chooses between the digital and the analog layout of the input
            // byte.
            Valid = (Edid[0x14] & 0x80) != 0x00;

            if (Valid == true) // digital
            {
                LabelInterface.Text = "Digital";

                byte Interface_Mask_1;

                // EDID 1.4 defines the colour depth and interface fields. Earlier revisions use
                // the mask below to flag reserved bits that are set.
                if (Minor == 0x0e)
                {
                    Interface_Mask_1 = 0;
                    LabelColorDepth.Text = "Depth";

                    // In a 1.4 digital input, bits 6-4 give the colour depth. 0 means undefined
                    // and 7 is reserved, which counts as an interface error and also shows "?".
                    // The other values map as value*2+4 bits: 0x10 gives 6, and 0x20 gives 8.
                    if (((Edid[0x14] & 0x70)) == 0x00)
                        ColorDepth.Text = "?";
                    else if ((Edid[0x14] & 0x70) == 0x70)
                    {
                        ColorDepth.Text = "?";
                        InterfaceError = 1;
                    }
                    else
                        ColorDepth.Text = (((Edid[0x14] & 0x70) >> 3) + 4).ToString("D");

                    // The low nibble is the digital interface type. Values 6 to 15 are not listed
                    // and count as an interface error.
                    switch (Edid[0x14] & 0x0F)
                    {
                        case 0x00:
                            Interface.Text = "?";
                            break;
                        case 0x01:
                            Interface.Text = "DVI";
                            break;
                        case 0x02:
                            Interface.Text = "HDMI-a";
                            break;
                        case 0x03:
                            Interface.Text = "HDMI-b";
                            break;
                        case 0x04:
                            Interface.Text = "MDDI";
                            break;
                        case 0x05:
                            Interface.Text = "DPort";
                            break;                        
                        default:
                            Interface.Text = "?";
                            InterfaceError = 1;
                            break;
                    }
                }
                else
                {
                    LabelColorDepth.Text = "";
                    ColorDepth.Text = "";

                    // For 1.2 and 1.3, bit 0 is the DFP flag and bits 1 to 6 must be zero (mask
                    // 0x7e). Before 1.2, bits 0 to 6 must all be zero (mask 0x7f).
                    if (Minor >= 12)
                    {
                        Interface_Mask_1 = 0x7e;

                        if ((Edid[0x14] & 0x01) == 0x01)
                            Interface.Text = "DFP 1.x";
                        else
                            Interface.Text = "";
                    }
                    else
                        Interface_Mask_1 = 0x7f;
                }

                // A colour-depth or interface error already found is kept. Otherwise, any reserved
                // bit that is set becomes the error value.
                if (InterfaceError == 0)
                    InterfaceError = (byte)(Edid[0x14] & Interface_Mask_1);
            }
            else // analog
            {
                LabelInterface.Text = "Analog";
                Interface.Text = "";
                LabelColorDepth.Text = "Level";
                // Bits 6 and 5 choose one of four video white/sync level pairs. For example, 0x40
                // gives the value 2 and "1.000:0.400".
                ColorDepth.Text = ((Edid[0x14] & 0x60) >> 5) == 0x03 ? "0.700:0.000" : ((Edid[0x14] & 0x60) >> 5) == 0x02 ? "1.000:0.400" : ((Edid[0x14] & 0x60) >> 5) == 0x01 ? "0.714:0.286" : "0.700:0.300";

                // In 1.4, the first analog item is relabelled to show the meaning of bit 4. Before
                // 1.4, it keeps one label and only its check state follows bit 4.
                if (Minor == 0x0e)
                {
                    if ((Edid[0x14] & 0x10) != 0)
                    {
                        AnalogList.SetItemCheckState(0, CheckState.Checked);
                        AnalogList.Items[0] = "Blnk/Blk";
                    }
                    else
                    {
                        AnalogList.SetItemCheckState(0, CheckState.Unchecked);
                        AnalogList.Items[0] = "Blnk=Blk";
                    }
                }
                else
                {
                    AnalogList.Items[0] = "Configurable";

                    if ((Edid[0x14] & 0x10) != 0)
                        AnalogList.SetItemCheckState(0, CheckState.Checked);
                    else
                        AnalogList.SetItemCheckState(0, CheckState.Unchecked);
                }

                // Bits 3 to 0 of byte 0x14 check analog items 1 to 4, from the most significant
                // bit down.
                AnalogList.SetItemCheckState(1, (((Edid[0x14] & 0x0f) & 0x08) == 0x00) ? CheckState.Unchecked : CheckState.Checked);
                AnalogList.SetItemCheckState(2, (((Edid[0x14] & 0x0f) & 0x04) == 0x00) ? CheckState.Unchecked : CheckState.Checked);
                AnalogList.SetItemCheckState(3, (((Edid[0x14] & 0x0f) & 0x02) == 0x00) ? CheckState.Unchecked : CheckState.Checked);
                AnalogList.SetItemCheckState(4, (((Edid[0x14] & 0x0f) & 0x01) == 0x00) ? CheckState.Unchecked : CheckState.Checked);
            }

            // Both fields share one colour, so an error in either one turns both red.
            Interface.ForeColor = ColorDepth.ForeColor = (InterfaceError != 0) ? Color.Red : Color.Black;

            // Bytes 0x15 and 0x16 are the horizontal and vertical size in centimetres. Both must
            // be non-zero to be shown as a size.
            if ((Edid[0x15] != 0) && (Edid[0x16] != 0))
            {
                LabelSize.Text = "Img Size"; ImageSize.Text = Edid[0x15].ToString("D") + " x " + Edid[0x16].ToString("D");
            }
            else
            {
                if (Minor == 0x0e)
                {
                    if ((Edid[0x15] != 0) || (Edid[0x16] != 0))
                    {
                        if (Edid[0x15] != 0)
                        {
                            // In 1.4, only horizontal set gives a landscape aspect ratio of (value
                            // + 99) / 100. For example, 79 gives 1.78.
                            LabelSize.Text = "AR(L)"; ImageSize.Text = ((Edid[0x15] + 99) / 100.0).ToString("F2");
                        }
                        else
                        {
                            // Only vertical set gives the portrait ratio in the same way. For
                            // example, 79 gives 1.78.
                            LabelSize.Text = "AR(P)"; ImageSize.Text = ((Edid[0x16] + 99) / 100.0).ToString("F2");
                        }
                    }
                    else
                    {
                        LabelSize.Text = "Size"; ImageSize.Text = "Variable";
                    }
                }
                else
                {
                    LabelSize.Text = "Size"; ImageSize.Text = "Variable";
                }
            }

            // Gamma is stored as gamma × 100 − 100, so 120 becomes 2.20. 0xFF means the value is
            // defined elsewhere (1.4) or is shown as 1.0 for older revisions.
            Gamma.Text = (Edid[0x17] == 0xff) ? ((Minor == 0x0e) ? "Extension" : "1.0") : ((Edid[0x17] + 100) / 100.0).ToString("F2");

            // Bits 7 to 5 of byte 0x18 are the standby, suspend and active-off flags. In this
            // branch, only items whose bit is set are changed.
            if ((Edid[0x18] & 0xe0) != 0)
            {
                if ((Edid[0x18] & 0x80) != 0) DPMSList.SetItemCheckState(0, ((Edid[0x18] & 0x80) == 0x00) ? CheckState.Unchecked : CheckState.Checked);
                if ((Edid[0x18] & 0x40) != 0) DPMSList.SetItemCheckState(1, ((Edid[0x18] & 0x40) == 0x00) ? CheckState.Unchecked : CheckState.Checked);
                if ((Edid[0x18] & 0x20) != 0) DPMSList.SetItemCheckState(2, ((Edid[0x18] & 0x20) == 0x00) ? CheckState.Unchecked : CheckState.Checked);
            }
            else
            {
                DPMSList.SetItemCheckState(0, CheckState.Unchecked);
                DPMSList.SetItemCheckState(1, CheckState.Unchecked);
                DPMSList.SetItemCheckState(2, CheckState.Unchecked);
            }

            if ((Edid[0x14] & 0x80) != 0) // digital
            {
                LabelColorType.Text = "";
                ColorType.Text = "";

                // For a digital input, item 0 is always checked. Bits 3 and 4 of byte 0x18 check
                // the other two encodings.
                ColorEncoding.SetItemCheckState(0, CheckState.Checked);
                ColorEncoding.SetItemCheckState(1, ((Edid[0x18] & 0x08) == 0x00) ? CheckState.Unchecked : CheckState.Checked);
                ColorEncoding.SetItemCheckState(2, ((Edid[0x18] & 0x10) == 0x00) ? CheckState.Unchecked : CheckState.Checked);
            }
            else // analog
            {
                LabelColorType.Text = "Type";

                // For analog, bits 4 and 3 of byte 0x18 give the display colour type. All four
                // values are covered.
                switch (Edid[0x18] & 0x18)
                {
                    case 0x00:
                        ColorType.Text = "Mono/Gray";
                        break;
                    case 0x08:
                        ColorType.Text = "RGB";
                        break;
                    case 0x10:
                        ColorType.Text = "Non-RGB";
                        break;
                    case 0x18:
                        ColorType.Text = "?";
                        break;
                }
            }

            // Refresh radio button list!
            if (ByteArrayCompare(Edid, FHDEDID) == true)
            {
                radioButtonFHD.ImageIndex = 1; radioButtonQHD.ImageIndex = 0;
                radioButtonWQXGA.ImageIndex = 0; radioButtonUHD.ImageIndex = 0;
                radioButtonCustom.ImageIndex = 0;
              

            }
            else if (ByteArrayCompare(Edid, QHDEDID) == true)
            {
                radioButtonFHD.ImageIndex = 0; radioButtonQHD.ImageIndex = 1;
                radioButtonWQXGA.ImageIndex = 0; radioButtonUHD.ImageIndex = 0;
                radioButtonCustom.ImageIndex = 0;

            }
            else if (ByteArrayCompare(Edid, UHDEDID) == true)
            {
                radioButtonFHD.ImageIndex = 0; radioButtonQHD.ImageIndex = 0;
                radioButtonWQXGA.ImageIndex = 0; radioButtonUHD.ImageIndex = 1;
                radioButtonCustom.ImageIndex = 0;

            }
            else if (ByteArrayCompare(Edid, WQXGAEDID) == true)
            {
                radioButtonFHD.ImageIndex = 0; radioButtonQHD.ImageIndex = 0;
                radioButtonWQXGA.ImageIndex = 1; radioButtonUHD.ImageIndex = 0;
                radioButtonCustom.ImageIndex = 0;

            }
            else
            {
                    radioButtonFHD.ImageIndex = 0; radioButtonQHD.ImageIndex = 0;
                    radioButtonWQXGA.ImageIndex = 0; radioButtonUHD.ImageIndex = 0;
                    radioButtonCustom.ImageIndex = 1;

            }
            
        }

        /// <summary>
        /// Returns true only for equal lengths and equal bytes at every index. A preset with a
        /// different length never matches.
        /// </summary>
        private static bool ByteArrayCompare(Byte[] b1, Byte[] b2)
        {
            // Validate buffers are the same length.
            // This also ensures that the count does not exceed the length of either buffer.  
            if (b1.Length != b2.Length)
                return false; 

            for (int ByteIndex = 0; ByteIndex < b1.Length; ByteIndex++)
            {
                if (b1[ByteIndex] != b2[ByteIndex])
                    return false;
            }

            return true;
            
        }

        //================================================================
        //$FUNCTION      Hex only key down event handler
        //================================================================
        private void HexOnlyKeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue is the virtual-key code. For letter keys it is the uppercase code, whatever
            // the shift state, so 'a' is accepted as 'A'.
            char ch = (char)e.KeyValue;

            // Back and Delete are let through so that hex cells can still be edited.
            if ((e.KeyCode == Keys.Back) || (e.KeyCode == Keys.Delete))
                return;

            // Suppresses every key whose code falls outside '0' to '9' and 'A' to 'F'.
            if ((ch < '0') || (ch > '9'))
            {
                if ((ch < 'A') || (ch > 'F'))
                    e.SuppressKeyPress = true;
            }
        }

        //================================================================
        //$FUNCTION      Elapsed timer tick
        //================================================================
        private void timerElapsed_Tick(object sender, EventArgs e)
        {

        }

        //================================================================
        //$FUNCTION      E2Prom Update
        //================================================================
        private void E2PUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int TimeOut;

            // Does nothing until the device has answered a report.
            if (USBClass.USBGetSuccess == false)                                // No comms working!
                return;

            // Button2, No, is the default, so pressing Enter does not start programming.
            if (MessageBox.Show("Do you want to program the E2Prom?",           // Don't do it!
                    "E2Prom Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();

                // Defaults to .bin files, with an all-files option.
                openFileDialog1.Filter = "E2Prom files (*.bin;)|*.bin;|All files (*.*)|*.*";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.RestoreDirectory = false;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                                // Fill the array with information from the bin file!
                         for (int i = 0; i < 1024; i++)
                            USBClass.Memory[i] = 0xFF;

                         // Whether the file is accepted is decided by ReadBinImage. If it returns
                         // false, the invalid-file message is shown.
                         if  (USBClass.ReadBinImage(openFileDialog1.FileName) == true)     // Checks for logic
                         {
                         FormAccess(false);
                         
                         // Command 127 makes the device leave the bus. It is expected to
                         // re-enumerate under the bootloader ID.
                         USBClass.OutputReport03[1] = 127;  // Disconnect prom from USB
                         USBClass.USBSendReport(USBClass.SelectedUSBDevice);

                         // Forcing LastUSBDevicesFound to 0 before the manual tick makes the tick
                         // rescan both IDs.
                         USBClass.LastUSBDevicesFound = 0;
                         WaitMessage.Text = "One moment .... Waiting for driver to load!";
                         WaitMessage.Visible = true;
                         WaitMessage.Enabled = true;

                         Thread.Sleep(100);
                         timer1_Tick(sender,e);

                         TimeOut = 0;
                         // Sleeps 1 ms per pass and adds a dot every 100 passes. After about 3000
                         // passes it asks whether to keep waiting; answering No ends the loop.
                         while (SLAB_HID_DEVICE.Hid.GetNumHidDevices(USBClass.VID, 0x344B) == 0)   // Wait for the bootloader mode
                         {
                                    Thread.Sleep(1);
                                    if (TimeOut++ % 100 == 0)
                                        WaitMessage.Text += ".";

                            if (TimeOut > 3000)     // Correct for each ms
                            {
                                if (MessageBox.Show("Click YES to continue waiting for driver?\n", "Continue Waiting?",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button2) == DialogResult.No)
                                {
                                    WaitMessage.Text = "Aborted waiting. Try again later after driver finishes loading.";
                                    // DoEvents keeps the form painting and responsive, since this
                                    // loop runs on the UI thread.
                                    Application.DoEvents();
                                    break;      // Exit normaly
                                }

                                TimeOut = 0;
                                WaitMessage.Text = "One moment .... Waiting for driver to load!";
                            }

                            Application.DoEvents();
                         }

                        FormAccess(false);
                        LabelUSBError.Text = "";
                        Application.DoEvents();
                            
                       // Continues only if the bootloader ID is present now. After an abort or a
                       // late device, this step is skipped.
                       if (SLAB_HID_DEVICE.Hid.GetNumHidDevices(USBClass.VID, 0x344B) > 0)   // Bootloader mode found
                       {
                           WaitMessage.Text = "Entering Bootloader Mode";
                           WaitMessage.Visible = true;

                           USBClass.USBDeviceMode = 0;      // Clue that we are already in bootloader mode?
                           // Uses the current count as the device number, which is 1 when a single
                           // device is attached.
                           USBClass.SelectedUSBDevice = USBClass.USBDevicesAttached;

                           Thread.Sleep(500);
                           // Command 1 is sent after a 500 ms pause and puts the device into
                           // bootloader mode.
                           USBClass.OutputReport03[1] = 1;  // Enter Bootloader Mode
                           USBClass.USBSendReport(USBClass.SelectedUSBDevice);

                           // Reads the version report into InputReport01. Byte 6 is split into the
                           // current firmware's high and low nibbles.
                           USBClass.USBGetReport1(USBClass.SelectedUSBDevice, FIRMWARE_VER); //Read Bootloader version  - Interrupt will not conflict

                           USBClass.Current_FW_HB = USBClass.InputReport01[6] >> 4;
                           USBClass.Current_FW_LB = USBClass.InputReport01[6] & 0x0f;
                           
                           WaitMessage.Text = "";
                           // Byte 4 of the report gives the bootloader version as two hex nibbles,
                           // so 0x12 is shown as "V1.2".
                           using (frmUpgrade dialog = new frmUpgrade("Software - " + SOFTWARE_VERSION,
                                                  "Bootloader - V" + (USBClass.InputReport01[4] >> 4).ToString("X") + "." +
                                                  (USBClass.InputReport01[4] & 0x0f).ToString("X"),
                                                   "", "E2Prom"))
                            {
                                dialog.ShowDialog();
                            }
                       }

                        WaitMessage.Visible = false;
                    }

                    else
                    {
                        Application.DoEvents();
                        MessageBox.Show("Invalid file not supported!", "Bin File Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    }
                    catch (DataException excpt)
                    {
                        // Data errors and format errors show their message in the red error label.
                        LabelUSBError.BackColor = Color.Red;
                        LabelUSBError.Text = excpt.Message;
                    }
                    catch (FormatException excpt)
                    {
                        LabelUSBError.BackColor = Color.Red;
                        LabelUSBError.Text = excpt.Message;
                    }
                    catch (ArgumentOutOfRangeException excpt)
                    {
                        LabelUSBError.BackColor = Color.Red;
                        // For index errors, only the parameter name is shown.
                        LabelUSBError.Text = excpt.ParamName;
                    }
                    catch (Exception excpt)
                    {
                        // Any other failure gives both a red label and an error box.
                        LabelUSBError.BackColor = Color.Red;
                        LabelUSBError.Text = "Could not read file";

                        Console.WriteLine(excpt.Message);
                        MessageBox.Show("Unable to Read File!", "Bin File Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }


            // Runs after the prompt and file dialog whether or not programming took place,
            // whenever the mode is bootloader (0). It sends reset command 5 to restart the main
            // code.
            if (USBClass.USBDeviceMode == 0)        // in bootloader mode
            {
                USBClass.OutputReport03[1] = 5;   // Reset and reload main code
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);

                USBClass.LastUSBDevicesFound = 0;
                USBClass.USBDeviceMode = 1;

                Thread.Sleep(100);
                TimeOut = 0;
                // Waits up to about 1000 one-millisecond passes for the app-mode ID, then carries
                // on whether or not it appeared.
                while (SLAB_HID_DEVICE.Hid.GetNumHidDevices(USBClass.VID, 0x8C3D) == 0)   // Wait for the application mode
                {
                    Thread.Sleep(1);
                    Application.DoEvents();

                    if (TimeOut++ > 1000)
                        break;
                }

            }

            // A final forced rescan updates the form for whichever mode the device is now in.
            USBClass.LastUSBDevicesFound = 0;
            timer1_Tick(sender, e);
            FormAccess(true);

        }

        private void numericUpDownGroup_ValueChanged(object sender, EventArgs e)
        {

            if (USBClass.USBGetSuccess == false)                              // No comms working!
                return;
            
            // FormUpdating is true while the device is filling the form. Skipping the send then
            // stops values from being echoed back.
            if (USBClass.FormUpdating == false)
            {
                Debug("Group Changed\n");
                // Command 28 sets a group value. Byte 2 is 1 for the control tagged "1" and 0 for
                // any other.
                USBClass.OutputReport03[1] = 28;

                switch ((string)(((NumericUpDown)sender).Tag))
                {
                    case "1": USBClass.OutputReport03[2] = 1;
                        break;
                    default: USBClass.OutputReport03[2] = 0;
                        break;

                }

                // Send 16 bit version
                USBClass.OutputReport03[3] = (byte)(Convert.ToInt16(((NumericUpDown)sender).Value) >> 8);
                // The value is sent high byte first. For example, 300 is sent as 0x01, then 0x2C.
                USBClass.OutputReport03[4] = (byte)(Convert.ToInt16(((NumericUpDown)sender).Value) & 0xff);

                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }

        }

        private void buttonCoreAUSBPolicy_Click(object sender, EventArgs e)
        {
            if (USBClass.USBGetSuccess == false)                              // No comms working!
                return;

            if (USBClass.FormUpdating == false)
            {
                byte[] Data = new byte[3];
                // Only the second half of the list is sent. With 48 items, items 24 to 47 become
                // bits 0 to 23.
                int ArrayLength = checkedListBoxCoreAUSBPolicy.Items.Count;

                Debug("Core A USB Policy Updated\n");

                for (int IndexB = (ArrayLength / 2); IndexB < ArrayLength; IndexB++)
                {
                    // An unchecked item sets its bit, and a checked item leaves it at 0. Item k of
                    // the half goes to byte k / 8, bit k % 8.
                    if (checkedListBoxCoreAUSBPolicy.GetItemCheckState(IndexB).ToString() != "Checked")
                        Data[(IndexB - (ArrayLength / 2)) / 8] |= (byte)(1 << ((IndexB - (ArrayLength / 2)) % 8));
                }

                // Command 29 sends a USB policy. Byte 2 picks the core, and bytes 3 to 5 carry the
                // 24-bit mask.
                USBClass.OutputReport03[1] = 29;
                USBClass.OutputReport03[2] = 0;                           // Core A
                USBClass.OutputReport03[3] = Data[0];
                USBClass.OutputReport03[4] = Data[1];
                USBClass.OutputReport03[5] = Data[2];

                USBClass.USBSendReport(USBClass.SelectedUSBDevice);

                // Hiding the button and setting the list's Tag to 0 marks the change as sent.
                buttonCoreAUSBPolicy.Visible = false;
                checkedListBoxCoreAUSBPolicy.Tag = 0;
                }
        }

        //================================================================
        //$FUNCTION      Core B USB Policy
        //================================================================
        private void buttonCoreBUSBPolicy_Click(object sender, EventArgs e)
        {
            if (USBClass.USBGetSuccess == false)                              // No comms working!
                return;

            if (USBClass.FormUpdating == false)
            {
                byte[] Data = new byte[3];
                int ArrayLength = checkedListBoxCoreBUSBPolicy.Items.Count;

                Debug("Core B USB Policy Updated\n");

                // Builds the same 24-bit mask as for core A, from the second half of core B's
                // list, with each unchecked item setting its bit.
                for (int IndexB = (ArrayLength / 2); IndexB < ArrayLength; IndexB++)
                {
                    if (checkedListBoxCoreBUSBPolicy.GetItemCheckState(IndexB).ToString() != "Checked")
                        Data[(IndexB - (ArrayLength / 2)) / 8] |= (byte)(1 << ((IndexB - (ArrayLength / 2)) % 8));
                }

                USBClass.OutputReport03[1] = 29;
                // A core value of 1 sends this policy to core B rather than core A.
                USBClass.OutputReport03[2] = 1;                           // Core B
                USBClass.OutputReport03[3] = Data[0];
                USBClass.OutputReport03[4] = Data[1];
                USBClass.OutputReport03[5] = Data[2];
          
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);

                // The button is hidden and the Tag cleared to 0 once the Core B policy is sent, as
                // for core A.
                buttonCoreBUSBPolicy.Visible = false;
                checkedListBoxCoreBUSBPolicy.Tag = 0;
            }

        }

    }
}
