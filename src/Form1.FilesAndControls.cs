/*
 * Handles the main window's file and device work for a USB HID unit. It loads a configuration file
 * and writes it to the device, imports and exports a 256-byte EDID image, updates firmware through
 * a bootloader, builds the form and its hex grid, and sends single commands from buttons and
 * lists. Each command sent to the device fills the shared USBClass.OutputReport03 buffer, with the
 * command code in byte 1 and arguments from byte 2, then calls USBSendReport for
 * USBClass.SelectedUSBDevice; bytes a command does not write keep their earlier values. Handlers
 * that react to control changes first check USBClass.USBGetSuccess and USBClass.FormUpdating, so
 * code that sets controls while FormUpdating is true sends nothing. Form1_Load must run first: it
 * initialises USBClass, builds the BinInfo grid that ExportEDIDButton_Click reads, and starts
 * timer1, which the long operations stop or call directly.
 */
using System;
using System.Drawing;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Xml;

namespace GUI
{
    public partial class Form1 : Form
    {        

        private void ToolBarOpenButton_Click(object sender, System.EventArgs e)
        {
            
            string line;
            int iterator = 0;
            int count = 0;
            // Staging buffer: file line n, for n of 2 or more, lands at TempByte[n - 2]. A file
            // with more than 318 lines runs past the array, and the IndexOutOfRangeException ends
            // in the general catch as "Could Not Read File".
            byte[] TempByte = new byte[316];
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "cfg files (*.cfg)|*.cfg|All files (*.*)|*.*" ;
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = false;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                WaitMessage.Visible = true;
                Thread.Sleep(500);
                WaitMessage.Text = "Loading Configuration. One moment please....";
                
                
                try
                {
                    using (StreamReader theReader = new StreamReader(dialog.FileName))
                    {
                        while ((line = theReader.ReadLine()) != null)
                        {
                            switch (iterator)
                            {
                                case 0:  //Check Product
                                    if (!line.Equals(PRODUCT_NAME))
                                    {
                                        // ArgumentOutOfRangeException(string) stores its argument
                                        // as ParamName, not Message, which is why the matching
                                        // catch below shows err.ParamName.
                                        throw new ArgumentOutOfRangeException("Invalid Product String - Expected " + PRODUCT_NAME);                                        
                                    }
                                    break;
				                case 1:  //Check Version
                                    // Any version line is accepted.
                                    break;
                                case 2:  //Check HW Ver & Options
                                    // TempByte[0] ends up holding the value computed from byte 1
                                    // of USBClass.InputReport01 in both branches: a differing file
                                    // value is replaced by it, and an equal one is the same
                                    // number. A non-hex line here throws an unwrapped
                                    // FormatException, which the outer FormatException catch still
                                    // handles.
                                    if (Convert.ToInt32(line, 16) != (USBClass.InputReport01[1] | (USBClass.InputReport01[1] & 0x0F)))
                                    {
                                        TempByte[count] = (byte)(USBClass.InputReport01[1] | (USBClass.InputReport01[1] & 0x0F));
                                    }
                                    else
                                    {
                                        TempByte[count] = (byte)Convert.ToInt32(line, 16);
                                    }
                                    count++;
                                    
                                    break;
                                default:  //Read Eeprom and Edid Data
                                    // Each data line is parsed as base 16, so "1F" gives 31.
                                    // Non-hex text becomes FormatException "Invalid Data", and
                                    // more than eight hex digits overflows Int32 and becomes
                                    // DataException. A value that fits Int32 but not a byte, such
                                    // as "1FF", is kept by the cast as its low eight bits, 0xFF.
                                    try
                                    {
                                        TempByte[count] = (byte)Convert.ToInt32(line, 16);
                                    }
                                    catch (FormatException)
                                    {
                                        throw new FormatException("Invalid Data");
                                    }
                                    catch (OverflowException)
                                    {
                                        throw new DataException("Data Out of Range");
                                    }
                                    count++;
                                    break;

                            }
                            iterator ++;
                        }
                        // At least TempByte.Length - 1 = 315 data bytes are required, so a file
                        // needs at least 317 lines. An empty or short file stops here, before
                        // anything is sent.
                        if (count < TempByte.Length - 1)
                        {
                            throw new ArgumentOutOfRangeException("Insufficient Data");
                        }

                        //Preserve Name and Serial Number
                        for (int i = 0; i < MAXDEVNAMELENGTH; i++)
                        {
                            // The name shown on the form replaces TempByte[8] onward, one byte per
                            // character with the low eight bits kept. The text must have at least
                            // MAXDEVNAMELENGTH characters, or indexing it throws and the general
                            // catch reports the file as unreadable.
                            TempByte[i + 9 - 1] = (byte)DeviceName.Text[i];
                        }

                        // The serial number text replaces TempByte[18] onward, under the same
                        // length rule with MAXSERIALNUMBERLENGTH.
                        for (int i = 0; i < MAXSERIALNUMBERLENGTH; i++)
                        {
                            TempByte[i + 19 - 1] = (byte)SerialNumber.Text[i];
                        }

                        // timer1 stays off for the whole transfer. The finally block turns it back
                        // on for every exit path, including errors and the return below.
                        timer1.Enabled = false;
                        Application.DoEvents();
                        Thread.Sleep(250);
                        
                        // Command 30 carries the length CFGDATASIZE in byte 2 and the first
                        // CFGDATASIZE staged bytes from byte 3 on. USBWaitReport1 then waits for
                        // the reply to command 30 before the block writes begin.
                        USBClass.OutputReport03[1] = 30;
                        USBClass.OutputReport03[2] = CFGDATASIZE;
                        for (count = 0; count < CFGDATASIZE; count++)
                        {
                            USBClass.OutputReport03[count+3] = TempByte[count];
                        }

                        USBClass.USBSendReport(USBClass.SelectedUSBDevice);

                        //After writing EE data get message return before continuing;
                        USBClass.USBWaitReport1(USBClass.SelectedUSBDevice, 30, 30);

                        WaitMessage.Text = "Writing Configuraton Data...";
                        Application.DoEvents();
                        Thread.Sleep(250);
                        
                        // The next 256 bytes start right after the configuration bytes: the block
                        // at offset iByteBlk copies TempByte[CFGDATASIZE + iByteBlk] through the
                        // 31 bytes after it. Eight blocks go out at offsets 0, 32, ..., 224. Each
                        // is command 3 with the offset in byte 2, length 32 in byte 3 and data
                        // from byte 4, the same layout ImportEDIDButton_Click uses.
                        count = (CFGDATASIZE);
                        for (int iByteBlk = 0; iByteBlk < 256; iByteBlk += (32))
                        {
                            USBClass.OutputReport03[1] = 3;
                            USBClass.OutputReport03[2] = (byte)iByteBlk;
                            USBClass.OutputReport03[3] = 32;
                            for (int i = 0; i < 32; i++)
                            {
                                USBClass.OutputReport03[i + 4] = TempByte[count + i + iByteBlk];
                            }

                            USBClass.USBSendReport(USBClass.SelectedUSBDevice);
                            Thread.Sleep(250);
                        }

                        // Command 5 follows the last block and its reply is awaited; the report's
                        // other bytes still hold the last block's values.
                        USBClass.OutputReport03[1] = 5;
                        WaitMessage.Text = "Writing EDID Data...";
                        Application.DoEvents();
                        USBClass.USBSendReport(USBClass.SelectedUSBDevice);
                        USBClass.USBWaitReport1(USBClass.SelectedUSBDevice, 5, 5);

                        Thread.Sleep(250);
                                       
                        WaitMessage.Text = "Rebooting...";
                        Application.DoEvents();
                        // Command 129 is sent last. The tracked device count is then cleared and
                        // USBDeviceMode set to 1, the mode in which RefreshDevSelector queries
                        // devices with id 35901.
                        USBClass.OutputReport03[1]=129;
                        USBClass.USBSendReport(USBClass.SelectedUSBDevice);

                        USBClass.LastUSBDevicesFound = 0;
                        USBClass.USBDeviceMode = 1;                                              

                        WaitMessage.Visible = false;
                    }
                    // Returning inside try still runs the finally block, so timer1 restarts and
                    // the wait text clears.
                    return;
                }
                catch (DataException err)
                {
                    LabelUSBError.BackColor = System.Drawing.Color.Red;
                    LabelUSBError.Text = err.Message;
                    MessageBox.Show(err.Message, err.Message, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    return;
                }
                catch (FormatException err)
                {
                    LabelUSBError.BackColor = System.Drawing.Color.Red;
                    LabelUSBError.Text = err.Message;
                    MessageBox.Show(err.Message, err.Message, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    return;
                }
                catch (ArgumentOutOfRangeException err)
                {
                    // ParamName carries the text given to the constructors above, such as
                    // "Insufficient Data" or the product-name message.
                    LabelUSBError.BackColor = System.Drawing.Color.Red;
                    LabelUSBError.Text = err.ParamName;
                    MessageBox.Show(err.ParamName, err.ParamName, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    return;
                }
                catch (Exception err)
                {
                    // Any other error, such as an unopenable file or an index past the end of
                    // TempByte, is written to the console and shown as full exception text.
                    LabelUSBError.BackColor = System.Drawing.Color.Red;
                    LabelUSBError.Text = "Could Not Read File";
                    Console.WriteLine(err.ToString());
                    MessageBox.Show(err.ToString(), err.ToString(), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    return;
                }
                finally
                {
                    timer1.Enabled = true;
                    WaitMessage.Text="";
                }

            }
        }

        /// <summary>
        /// Reads a 256-byte EDID image from an XML or binary file into myImage. It writes the image
        /// to the selected device as eight 32-byte command-3 blocks followed by command 5, with a
        /// waiting form shown meanwhile. Errors appear in LabelUSBError; only the general catch
        /// also opens a message box.
        /// </summary>
        private void ImportEDIDButton_Click(object sender, System.EventArgs e)
        {

            byte[] myImage = new byte [256];


            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "EDID files (*.bin;*.hex;*.xml)|*.bin;*.hex;*.xml|All files (*.*)|*.*";
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = false;

            if (dialog.ShowDialog() == DialogResult.OK)
            {

                try
                {   
                    // The extension check ignores case, so "Edid.XML" takes the XML path; any
                    // other name is read as raw bytes.
                    if (dialog.FileName.ToLower().EndsWith("xml"))
                    {
                        XmlTextReader XmlText = new XmlTextReader(dialog.FileName);
                        // With no resolver set, external resources named in the XML are not
                        // fetched while reading.
                        XmlText.XmlResolver = null;
                        int j = 0, Blocks = 0;
                        using (XmlText)
                        while (XmlText.Read())
                        {
                            switch (XmlText.NodeType)
                            {
                                case XmlNodeType.Text:
                                   
                                    // Each text node must hold exactly 256 hex characters, which
                                    // is 128 bytes. The first node fills myImage[0..127] and every
                                    // later node fills myImage[128..255]. A file with fewer than
                                    // two nodes is refused below. Whitespace between elements is
                                    // reported as a separate node type and is skipped.
                                    if (XmlText.Value.Length != 256)
                                        throw new ArgumentOutOfRangeException("Insufficient BlockSize");
                                    else
                                    {
                                        // Character pair i becomes byte i + j: text starting
                                        // "00FF" gives myImage[j] = 0x00 and myImage[j + 1] =
                                        // 0xFF. A non-hex pair throws FormatException, shown by
                                        // its message.
                                        for (int i = 0; i < XmlText.Value.Length / 2; i++)
                                        {
                                            myImage[i + j] = Convert.ToByte(XmlText.Value.Substring(i * 2, 2), 16);
                                        }
                                        
                                    }
                                    
                                    j = 128;
                                    Blocks++;
                                    break;
                                case XmlNodeType.Element:
                                    break;
                                case XmlNodeType.EndElement:
                                    break;

                            }

                        }

                        // With only one text node, myImage[128..255] would stay zero, so such a
                        // file is refused before anything is sent.
                        if (Blocks < 2)
                            throw new ArgumentOutOfRangeException("Insufficient BlockSize");
                    }
                    else
                    {
                        // Only the first 256 bytes are used, and longer files are accepted. A
                        // shorter or empty file is refused with ParamName "Insufficient BinSize".
                        using (BinaryReader BinRead = new BinaryReader(File.Open(dialog.FileName, FileMode.Open, FileAccess.Read)))
                        {
                            int bytesRead = BinRead.Read(myImage, 0, 256);
                            if (bytesRead != 256)
                            {
                                throw new ArgumentOutOfRangeException("Insufficient BinSize");
                            }

                        }
                    }

                    // The waiting form is centred on the active form: X is the active form's left
                    // edge plus half its width minus half the waiting form's width, and Y
                    // likewise. DoEvents lets it paint before the blocking sends begin.
                    using (frmOneMoment f= new frmOneMoment())
                    {
                        f.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                        f.Location = new System.Drawing.Point(Form.ActiveForm.Location.X + Form.ActiveForm.Width / 2 - (f.Width / 2), Form.ActiveForm.Location.Y + Form.ActiveForm.Height / 2 - (f.Height / 2));
                        f.Show();
                        Application.DoEvents();
                        {   //Show waiting dialog

                            // Each of the eight blocks is followed by a 500 ms pause; the block at
                            // offset 64, for example, carries myImage[64..95].
                            for (int iByteBlk = 0; iByteBlk < 256; iByteBlk += (32))
                            {
                                USBClass.OutputReport03[1] = 3;
                                USBClass.OutputReport03[2] = (byte)iByteBlk;
                                USBClass.OutputReport03[3] = 32;
                                for (int i = 0; i < 32; i++)
                                    USBClass.OutputReport03[i + 4] = myImage[i + iByteBlk];
                                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
                                Thread.Sleep(500);
                            }
                            // Command 5 follows the last block, with bytes 2 onward left from that
                            // block; unlike the configuration load, no reply is awaited.
                            USBClass.OutputReport03[1] = 5;
                            USBClass.USBSendReport(USBClass.SelectedUSBDevice);
                            f.Hide();//Hide waiting dialog

                        }
                    }

                    


                }
                catch (DataException err)
                {
                    LabelUSBError.BackColor = System.Drawing.Color.Red;
                    LabelUSBError.Text = err.Message;
                }
                catch (FormatException err)
                {
                    LabelUSBError.BackColor = System.Drawing.Color.Red;
                    LabelUSBError.Text = err.Message;
                }
                catch (ArgumentOutOfRangeException err)
                {
                    LabelUSBError.BackColor = System.Drawing.Color.Red;
                    LabelUSBError.Text = err.ParamName;
                }
                catch (Exception err)
                {
                    LabelUSBError.BackColor = System.Drawing.Color.Red;
                    LabelUSBError.Text = "Could not read file";
                    MessageBox.Show(err.ToString(), "File Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }

        }

        /// <summary>
        /// Builds a 256-byte image from the BinInfo grid and writes it as a binary file, replacing
        /// any existing file of that name. Errors are only shown in LabelUSBError.
        /// </summary>
        private void ExportEDIDButton_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "bin files (*.bin)|*.bin|All files (*.*)|*.*";
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = false;
            
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                byte[] myImage = new byte[256];
                int j = 0;
                try
                {
                    // Byte i comes from row i / 16 and column i % 16 + 1, since column 0 holds row
                    // labels; i = 37 reads row 2, column 6. The row index j is stepped up at each
                    // multiple of 16 after 0 instead of being divided out.
                    for (int i = 0; i < 256; i++)
                    {
                        if ((i != 0) && ((i % 16) == 0))
                            j++;
                        // Each cell must hold hex text; "A5" gives 0xA5. Non-hex text throws
                        // FormatException, shown as its message. A cell with no value, or a value
                        // above FF, ends in the general catch.
                        myImage[i] = byte.Parse(BinInfo.Rows[j].Cells[i % 16 + 1].Value.ToString(), NumberStyles.HexNumber);
                    }

                    using (BinaryWriter BinWrite = new BinaryWriter(File.Open(dialog.FileName, FileMode.Create)))
                    {
                        BinWrite.Write(myImage);
                        
                    }


                }
                catch (DataException err)
                {
                    LabelUSBError.BackColor = System.Drawing.Color.Red;
                    LabelUSBError.Text = err.Message;
                }
                catch (FormatException err)
                {
                    LabelUSBError.BackColor = System.Drawing.Color.Red;
                    LabelUSBError.Text = err.Message;
                }
                catch (ArgumentOutOfRangeException err)
                {
                    LabelUSBError.BackColor = System.Drawing.Color.Red;
                    LabelUSBError.Text = err.ParamName;
                }
                catch (Exception)
                {
                    LabelUSBError.BackColor = System.Drawing.Color.Red;
                    LabelUSBError.Text = "Could not save file";                  
                    
                    
                }

            }
        }
        
        /// <summary>
        /// Updates device firmware from a .hex file. USBClass.ReadHexImage loads it into
        /// USBClass.Memory, and the trailer of its highest page is checked. The serial number is
        /// stamped into that page, then command 0x7F is sent and the code waits for a device with
        /// id 13387, where frmUpgrade runs the transfer. Unless USBGetSuccess is false at the
        /// start, the end of the method returns a device still in mode 0 to mode 1, runs
        /// timer1_Tick and calls FormAccess(true).
        /// </summary>
        private void firmwareUpdateToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            string UpgradeSerNumString;
            if (USBClass.USBGetSuccess == false)
                return;

            if (MessageBox.Show("Update Firmware?", "Firmware Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {   
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "Firmware files (*.hex;)|*.hex;|All files (*.*)|*.*";
                dialog.FilterIndex = 1;
                dialog.RestoreDirectory = false;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Memory is reset to 0xFF over (256 + 4) × 512 = 133120 bytes and all 258
                        // PageFlags are cleared, so nothing from an earlier file remains before
                        // ReadHexImage runs.
                        for (int i = 0; i < (256 + 4) * 512; i++)
                        {
                            USBClass.Memory[i] = 0xFF;
                        }
                        for (int i = 0; i < 256 + 2; i++)
                        {
                            USBClass.PageFlags[i] = 0;
                        }

                        if (USBClass.ReadHexImage(dialog.FileName))
                        {
                            int x;
                            // Finds the highest index from 257 down to 1 whose PageFlags entry is
                            // nonzero; if none is, the loop ends with x = 0. Only a file whose
                            // highest flagged page is 122 goes further.
                            for (x = 257; x > 0; x--)
                            {
                                if (USBClass.PageFlags[x] != 0)
                                    break;
                            }
                            if ((122) == x)
                            {

                                // The last four bytes of page x form a trailer; for x = 122 these
                                // are Memory[62972..62975]. They hold a device code, a version
                                // byte split into nibbles (0x23 gives New_FW_HB 2 and New_FW_LB
                                // 3), and a big-endian 16-bit value in FileSig.
                                USBClass.DevCode = USBClass.Memory[(x + 1) * 512 - 4];
                                USBClass.New_FW_HB = USBClass.Memory[(x + 1) * 512 - 3] >> 4;
                                USBClass.New_FW_LB = USBClass.Memory[(x + 1) * 512 - 3] & 0x0F;
                                USBClass.FileSig = (USBClass.Memory[(x + 1) * 512 - 2] * 256) + (USBClass.Memory[(x + 1) * 512 - 1]);
                                // The file is used only if the device code is 132 and FileSig is
                                // 35901; otherwise it is refused and nothing is sent.
                                if ((USBClass.DevCode != 132) || (USBClass.FileSig != 35901))
                                {
                                    MessageBox.Show("The selected file is not recognized!", "Hex File Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }
                                else
                                {
                                    try
                                    {

                                        
                                        // The serial number text is read as seconds since the Unix
                                        // epoch: "60" becomes the epoch plus one minute, shown as
                                        // that date followed by " - (60)". Text that is not a
                                        // number, or is too large to add, falls back to the raw
                                        // text.
                                        DateTime MyDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                                        MyDateTime = MyDateTime.AddSeconds(Convert.ToDouble(SerialNumber.Text));
                                        UpgradeSerNumString = MyDateTime.ToString() + " - (" + SerialNumber.Text + ")";
                                        
                                    }
                                    catch
                                    {
                                        UpgradeSerNumString = SerialNumber.Text;
                                    }
                                    // The serial characters are written into page x from offset
                                    // 496, followed by one zero byte; for x = 122 the first
                                    // character lands at Memory[62960]. The text must have at
                                    // least MAXSERIALNUMBERLENGTH characters.
                                    for (int i = 0; i < MAXSERIALNUMBERLENGTH; i++)
                                    {
                                        USBClass.Memory[(x * 512) + 496 + i] = (byte)SerialNumber.Text[i];
                                    }
                                    USBClass.Memory[(x * 512) + 496 + MAXSERIALNUMBERLENGTH] = 0;

                                    FormAccess(false);
                                    // With the controls locked, command 0x7F is sent, the tracked
                                    // count cleared, and timer1_Tick run at once instead of
                                    // waiting for the timer.
                                    USBClass.OutputReport03[1] = 0x7F;
                                    USBClass.USBSendReport(USBClass.SelectedUSBDevice);

                                    USBClass.LastUSBDevicesFound = 0;

                                    WaitMessage.Text = "One moment .... Waiting for driver to load!";
                                    WaitMessage.Visible = true;
                                    WaitMessage.Enabled = true;
                                    Thread.Sleep(100);
                                    timer1_Tick(sender, e);

                                    // Polls for a device with id 13387, each pass sleeping at
                                    // least 1 ms and pumping messages, and adds a dot every 100
                                    // passes. After more than 3000 passes the user is asked
                                    // whether to keep going: No leaves the loop, and Yes resets
                                    // the count for another round.
                                    int Waiting = 0;
                                    while (SLAB_HID_DEVICE.Hid.GetNumHidDevices(USBClass.VID, 13387) == 0)
                                    {
                                        Thread.Sleep(1);

                                        if ((Waiting++ % 100) == 0)
                                            WaitMessage.Text += ".";
                                        if (Waiting > 3000) //Did we wait long enough -- cancel wait?
                                        {
                                            if (MessageBox.Show("Click YES to continue waiting for driver?\n", "Continue Waiting?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                            {
                                                WaitMessage.Text = "Aborted waiting. Try again later after driver finishes loading.";
                                                Application.DoEvents();

                                                break;
                                            }
                                            else
                                            {
                                                Waiting = 0;
                                                WaitMessage.Text = "One moment .... Waiting for driver to load!";
                                            }
                                        }
                                        Application.DoEvents();
                                    }

                                    FormAccess(false);
                                    LabelUSBError.Text = "";

                                    Application.DoEvents();
                                    // The update continues only if such a device is present, which
                                    // also covers the user stopping the wait before it appeared.
                                    if (SLAB_HID_DEVICE.Hid.GetNumHidDevices(USBClass.VID, 13387) > 0) 
                                    {

                                        WaitMessage.Text = "Entering Bootloader Mode";
                                        WaitMessage.Visible = true;
                                        // Mode 0 is recorded and the highest-numbered attached
                                        // device selected, then command 1 is sent and the
                                        // FIRMWARE_VER report read. Byte 6 gives the current
                                        // firmware nibbles, and byte 4 gives the bootloader
                                        // version as two hex digits, so 0x1A reads "V1.A".
                                        USBClass.USBDeviceMode = 0;
                                        USBClass.SelectedUSBDevice = USBClass.USBDevicesAttached;
                                        Thread.Sleep(500);

                                        USBClass.OutputReport03[1] = 1;
                                        USBClass.USBSendReport(USBClass.SelectedUSBDevice);
                                        
                                        USBClass.USBGetReport1(USBClass.SelectedUSBDevice, FIRMWARE_VER);
                                        USBClass.Current_FW_HB = USBClass.InputReport01[6] >> 4;
                                        USBClass.Current_FW_LB = USBClass.InputReport01[6] & 0x0F;

                                        WaitMessage.Text = "";

                                        frmUpgrade frmUpgrade = new frmUpgrade("Software - " + SOFTWARE_VERSION, "Bootloader - V" +
                                            Convert.ToString(USBClass.InputReport01[4] >> 4, 16).ToUpper() + "." + Convert.ToString(USBClass.InputReport01[4] & 0x0F,16).ToUpper(),
                                            "Serial # - " + UpgradeSerNumString, "Firmware");
                                        try
                                        {
                                            // ShowDialog blocks until the upgrade form closes, and
                                            // Dispose runs even if it throws.
                                            frmUpgrade.ShowDialog();
                                        }
                                        finally
                                        {
                                            frmUpgrade.Dispose();
                                        }
                                        
                                    }
                                    WaitMessage.Visible = false;
                                }
                            }
                            else
                            {
                                Application.DoEvents();
                                MessageBox.Show("Invalid file not supported!", "Hex File Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                        else
                        {
                            Application.DoEvents();
                            MessageBox.Show("Invalid File!", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                    catch (DataException err)
                    {
                        LabelUSBError.BackColor = System.Drawing.Color.Red;
                        LabelUSBError.Text = err.Message;
                    }
                    catch (FormatException err)
                    {
                        LabelUSBError.BackColor = System.Drawing.Color.Red;
                        LabelUSBError.Text = err.Message;
                    }
                    catch (ArgumentOutOfRangeException err)
                    {
                        LabelUSBError.BackColor = System.Drawing.Color.Red;
                        LabelUSBError.Text = err.ParamName;
                    }
                    catch (Exception)
                    {
                        LabelUSBError.BackColor = System.Drawing.Color.Red;
                        LabelUSBError.Text = "Could not read file";
                        
                        
                    }

                }
            }
            // Reached on every path past the first check, including a declined prompt, a refused
            // file or a caught error. Command 5 is sent and mode 1 recorded, then the loop waits
            // up to about 1000 passes of at least 1 ms for a device with id 35901. If none
            // appears, it stops with no message.
            if (USBClass.USBDeviceMode == 0)  //Send Init Command if device still in boot mode
            {
                USBClass.OutputReport03[1] = 5;
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
                USBClass.LastUSBDevicesFound = 0;
                USBClass.USBDeviceMode = 1;

                Thread.Sleep(100);
                int Waiting = 0;
                while (SLAB_HID_DEVICE.Hid.GetNumHidDevices(USBClass.VID, 35901) == 0)
                {
                    Thread.Sleep(1);
                    Application.DoEvents();
                    if (Waiting++ > 1000)
                        break;
                }

            }

            // The count is cleared and timer1_Tick run directly before the controls are unlocked.
            USBClass.LastUSBDevicesFound = 0;
            timer1_Tick(sender, e);
            FormAccess(true);
        }

        private void ToolBarExitButton_Click(System.Object sender, System.EventArgs e)
        {
            Application.Exit();
        }

        public void CheckInstance()
        {
            //Retrieve the list of processes that have the same name as the current one.
            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(Path.GetFileNameWithoutExtension(System.Diagnostics.Process.GetCurrentProcess().MainModule.ModuleName.ToString()));
        }


        /// <summary>
        /// Builds BinInfo as a 16 × 16 hex grid for 256 bytes. Column 0 holds row labels "00" to
        /// "0F", and columns 1 to 16 carry headers "00" to "0F", so byte r × 16 + c sits in row r,
        /// column c + 1, the layout ExportEDIDButton_Click reads. Any failure is shown in
        /// LabelUSBError with the exception text.
        /// </summary>
        public void InitializeTable()
        {
            try
            {
                DataGridViewCellStyle FHeader = new DataGridViewCellStyle();
                System.Drawing.Font InfoFont = new System.Drawing.Font(this.Font, FontStyle.Bold);
                System.Drawing.Font NameFont = new System.Drawing.Font(this.Font.Name, this.Font.Size-1, this.Font.Style, this.Font.Unit, this.Font.GdiCharSet, this.Font.GdiVerticalFont);

                FHeader.Font = InfoFont;

                BinInfo.SuspendLayout();
                
                // Columns and rows are cleared first, so a second call rebuilds the grid instead
                // of adding columns.
                BinInfo.Columns.Clear();
                BinInfo.Rows.Clear();
                BinInfo.ColumnCount = 0;
                BinInfo.Columns.Add("", "");
                // Each of the 17 columns takes Width / 17, so a 340-pixel grid gives 20-pixel
                // columns.
                BinInfo.Columns[0].Width = BinInfo.Width / 17;
                BinInfo.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                BinInfo.Columns[0].DefaultCellStyle.BackColor = SystemColors.Control;
                              
                BinInfo.Font = FHeader.Font;
                for (int i = 1; i < 17; i++)
                {
                    BinInfo.Columns.Add("", ((i - 1).ToString("X2")));
                    BinInfo.Columns[i].Width = BinInfo.Width / 17;
                    BinInfo.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                BinInfo.RowCount = 16;                
                BinInfo.CurrentCell = BinInfo[1, 0];
                BinInfo.BeginEdit(true);
                for (int j = 0; j < 16; j++)
                {
                    // Every row label cell is given the same FHeader style object, so WrapMode and
                    // BackColor set through any row apply to all of them.
                    BinInfo.Rows[j].Cells[0].Style = FHeader;
                    BinInfo.Rows[j].Cells[0].Value = (j).ToString("X2");
                    BinInfo.Rows[j].Cells[0].Style.WrapMode = DataGridViewTriState.False;
                    BinInfo.Rows[j].Cells[0].Style.BackColor = SystemColors.Control;
                    BinInfo.Rows[j].DefaultCellStyle.Font = NameFont;
                    // Row height is Height / 17, leaving one share for the column header row; a
                    // 340-pixel grid gives 20-pixel rows.
                    BinInfo.Rows[j].Height = (int)(BinInfo.Height / 17.0F);
                }
                BinInfo.ClearSelection();
                BinInfo.EndEdit();
                BinInfo.ResumeLayout(true);
            }
            catch (Exception err)
            {
                LabelUSBError.BackColor = System.Drawing.Color.Red;
                LabelUSBError.Text = "EDID Init Error" + err.ToString();
            }


        }


       
        /// <summary>
        /// Sets up the form in order: it passes this form to USBClass and frmUpgrade, locks the
        /// controls, and applies the debug, serial-number and encryption flags. It then checks for
        /// devices, builds the grid, and finally starts timer1.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {                        

            CheckInstance();
            USBClass.USBInit(this);
            frmUpgrade.FormInit(this);
            LabelSoftwareVersion.Text = "Software - " + SOFTWARE_VERSION;
            ControlsGroup.Enabled = false;
		    GetInputReportButton.Enabled = false;
            FormAccess(false);
            DevSelector.Visible = false;
            SerialNumber.Visible = false;
            
            HideSystemLog();
            // Each core status grid gets a single row.
            dataGridViewCoreAStatus.Rows.Add(1);
            dataGridViewCoreBStatus.Rows.Add(1);

 
            
            if (DebugActive == false) {
                SystemGroup.Visible = false;
            } else {
                ShowSystemLog(); }
            
            if (DebugActive == true && DebugEnable == true) {
                OutputEnabled.Checked = true;
                TimerInterval.Value=500; }
            
            if (SerialNumberEnable==true){
                SerialNumber.Visible=true; }
            
            if (HDCPEncryptionEnable==true) {
                LabelEncryption.Visible=true;
                Encryption.Visible=true;
            }

            USBClass.USBConnectionCheck();
		    
			// With more than one device, editing of the name, serial number and factory defaults
			// is turned off and the selector is filled. LastUSBDevicesFound is set to the current
			// count before SelectedIndex. Setting SelectedIndex to SelectedUSBDevice - 1 raises
			// DevSelector_SelectedIndexChanged whenever the index changes.
			if (USBClass.USBDevicesAttached > 1)  //More than one device so allow user to select which to view
            {
                DeviceName.Enabled = false;
                SerialNumber.Enabled = false;
                FactoryDefaultMenuItem.Enabled = false;
                RefreshDevSelector();

                USBClass.LastUSBDevicesFound = USBClass.USBDevicesAttached;
                DevSelector.SelectedIndex = (int)USBClass.SelectedUSBDevice - 1;
            }
            InitializeTable();
          
            timer1.Enabled = true;		    
	 		
            LabelUSBStatus.Text = "Scanning for Hardware...";
            LabelTITLE.Text = PRODUCT_NAME;
        }

        /// <summary>
        /// Fills DevSelector with one entry per attached device, numbered from 1.
        /// </summary>
        private void RefreshDevSelector()
        {
            DevSelector.Visible = true;
            DevSelector.Items.Clear();

            var serTemp = new System.Text.StringBuilder(261);
            for (uint i = 0x0001; i <= USBClass.USBDevicesAttached; i++)
            {
                serTemp.Clear();
                // HID string 4 is read from the zero-based index i - 1, using id 35901 in mode 1
                // and 13387 otherwise. A nonzero return or an empty result gives "Unknown". Tabs,
                // newlines and carriage returns are removed, so the third device reads like "text
                // - device string - #03".
                if (SLAB_HID_DEVICE.SLABHIDDevice_DLL.HidDevice_GetHidString(i - 1,USBClass.VID,(ushort)((USBClass.USBDeviceMode == 1)?35901:13387),4,serTemp, 260) != 0)
                    serTemp.Append("Unknown");
                serTemp.Replace("\t", "");
                serTemp.Replace("\n", "");
                serTemp.Replace("\r", "");
                if (serTemp.Length == 0)
                    serTemp.Append("Unknown");
                DevSelector.Items.Add(serTemp + " - " + GetDeviceString(i) + " - #" + i.ToString("00"));
            }
        }

        /// <summary>
        /// Switches to the device chosen in DevSelector: the open device is closed, the 1-based
        /// index stored, the system log cleared, and the EDID and string data reloaded. The serial
        /// number text is set while FormUpdating is true, so handlers that check it send nothing;
        /// the error label colour is then reset.
        /// </summary>
        private void DevSelector_SelectedIndexChanged(Object sender, System.EventArgs e)
        {
            USBClass.USBCloseDevice();
            USBClass.SelectedUSBDevice = (uint)(DevSelector.SelectedIndex + 1);
          
            SystemLogClearButton_Click( sender, e);

            DecodeEDID();
            USBClass.USBGetStringInfo(USBClass.SelectedUSBDevice);

            USBClass.FormUpdating = true;
            SerialNumber.Text = GetSerialNumber((uint)(DevSelector.SelectedIndex + 1)).ToString();
            LabelUSBStatus.Text = "Connected - " + USBClass.USBDevicesAttached;
            LabelUSBError.BackColor = System.Drawing.SystemColors.Control;
            USBClass.FormUpdating = false;
        }

        /// <summary>
        /// Sends command 4. Like the handlers below, it does nothing when the last USB get failed
        /// or the form is being filled by code. Both mode labels are set back to regular weight.
        /// </summary>
        private void BypassPB_Click(object sender, System.EventArgs e)
        {
            if (USBClass.USBGetSuccess == false)
                return;

            if (USBClass.FormUpdating == false)
            {
                Debug("Bypass Selected" + "\n");
                LabelBypassPB.Font = new Font(LabelBypassPB.Font, FontStyle.Regular);
                LabelEmulatePB.Font = new Font(LabelEmulatePB.Font, FontStyle.Regular);
                
                USBClass.OutputReport03[1] = 4;
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }

        }

        /// <summary>
        /// Sends command 8, with the same guards and label reset as BypassPB_Click.
        /// </summary>
        private void EmulatePB_Click(object sender, System.EventArgs e)
        {
            if (USBClass.USBGetSuccess == false)
                return;

            if (USBClass.FormUpdating == false)
            {
                Debug("Emulate Selected" + "\n");
                LabelBypassPB.Font = new Font(LabelBypassPB.Font, FontStyle.Regular);
                LabelEmulatePB.Font = new Font(LabelEmulatePB.Font, FontStyle.Regular);
                USBClass.OutputReport03[1] = 8;
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }
        }

        /// <summary>
        /// Sends command 6 after setting the button's image to index 0.
        /// </summary>
        private void SrcHPDPB_Click(object sender, System.EventArgs e)
        {
            if (USBClass.USBGetSuccess == false)
                return;

            if (USBClass.FormUpdating == false)
            {
                Debug("Hot Plug Selected" + "\n");
                SrcHPDPB.ImageIndex = 0;                
                USBClass.OutputReport03[1] = 6;
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
                
            }
        }

        /// <summary>
        /// Toggles the button's Checked state and image (1 when checked, 0 when not) on the form,
        /// then sends command 27; only the command byte is set in the report.
        /// </summary>
        private void USBPairPB_Click(object sender, System.EventArgs e)
        {
            if (USBClass.USBGetSuccess == false)
                return;

            if (USBClass.FormUpdating == false)
            {
                Debug("USB Pair ButtonSelected" + "\n");

                if (USBPairPB.Checked == true)
                {
                    USBPairPB.ImageIndex = 0;
                    USBPairPB.Checked = false;
                }
                else
                {
                    USBPairPB.ImageIndex = 1;
                    USBPairPB.Checked = true;
                }

                USBClass.OutputReport03[1] = 27;
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }
        }

        /// <summary>
        /// Sends command 13; only the command byte is set.
        /// </summary>
        private void SinkHPDEnable_Click(object sender, System.EventArgs e)
        {

            if (USBClass.USBGetSuccess == false)
                return;

            if (USBClass.FormUpdating == false)
            {
                Debug("Sink HPD Enable/Disable Selected" + "\n");
                USBClass.OutputReport03[1] = 13;
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
                
            }
        }

        /// <summary>
        /// Sends command 9 unless FormUpdating is set, so changes made by code while filling the
        /// form send nothing.
        /// </summary>
        private void Encryption_CheckChanged(object sender, System.EventArgs e)
        {
            if (USBClass.USBGetSuccess == false)
                return;

            if (USBClass.FormUpdating == false)
            {
                Debug("Encryption Selected" + "\n");
                USBClass.OutputReport03[1] = 9;
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);                
            }           
        }
               
        /// <summary>
        /// Sends command 11 only after the user answers Yes, with No as the default button. Unlike
        /// the handlers around it, it does not check FormUpdating.
        /// </summary>
        private void EDIDWrite_Click(object sender, System.EventArgs e)
        {
            if (USBClass.USBGetSuccess == false)
                return;
            
            Debug("EDID Write Selected" + "\n");
            if (MessageBox.Show("Overwrite EDID on output device?\n\nWarning: CyleZa is not responsible for\nany damage that may occur to the output device.\n\nAlways save the output device EDIDs before changing them.\n\nSome EDIDs are write protected and can not be changed.", "Write EDID?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {

                USBClass.OutputReport03[1] = 11; 
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }
        }
        
        /// <summary>
        /// Sends command 15 with the selected parity index in byte 2, so the first item sends 0.
        /// </summary>
        private void RS232Parity_SelectedIndexCommitted(System.Object sender, System.EventArgs e)
        {
            if (USBClass.USBGetSuccess == false)
                return;

            if (USBClass.FormUpdating == false)
            {
                Debug("RS232 Parity Changed" + "\n");
                USBClass.OutputReport03[1] = 15;
                USBClass.OutputReport03[2] = (byte)RS232Parity.SelectedIndex;
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }
        }

        /// <summary>
        /// Sends command 26 with the control's value in byte 2; the decimal-to-byte conversion
        /// requires a value from 0 to 255.
        /// </summary>
        private void numericUpDownRS232Delay_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (USBClass.USBGetSuccess == false)
                return;

            if (USBClass.FormUpdating == false)
            {
                Debug("RS232 Delay Changed" + "\n");
                USBClass.OutputReport03[1] = 26;
                USBClass.OutputReport03[2] = (byte)numericUpRS232Delay.Value;
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }
        }
        

        /// <summary>
        /// Sends command 14 with the baud index plus one in byte 2: the first item sends 1, the
        /// fourth sends 4.
        /// </summary>
        private void RS232BaudRate_SelectedIndexCommitted(System.Object sender, System.EventArgs e)
        {
            if (USBClass.USBGetSuccess == false)
                return;

            if (USBClass.FormUpdating == false)
            {
                Debug("RS232 Baud Changed" + "\n");
                USBClass.OutputReport03[1] = 14;
                USBClass.OutputReport03[2] = (byte)(RS232BaudRate.SelectedIndex + 1);
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }
        }
        
    }
}
