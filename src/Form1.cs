/*
 * Runs the main window of a desktop tool that talks to a USB HID device through the shared buffers
 * and flags of USBClass. Command-line switches set feature flags, then edit and button handlers
 * put a command code in byte 1 of USBClass.OutputReport03, fill its payload and send the whole
 * buffer. Values are read back from USBClass.InputReport01. Most handlers return early until
 * USBClass.USBGetSuccess is true, and the edit handlers also skip sending while
 * USBClass.FormUpdating is set. FormAccess enables or hides controls by connection state and
 * USBClass.USBDeviceMode, and the save handler writes report bytes plus a 256-byte grid table to a
 * text file.
 */
namespace GUI
{
    using System;
    using System.Text;
    using System.Data;
    using System.Threading;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using System.Resources;
    using System.Drawing;
    using System.ComponentModel;
    using SLAB_HID_DEVICE;

    public partial class Form1 : Form
    {

        /// <summary>
        /// Passed to USBClass.USBGetReport when the input-report button is pressed.
        /// </summary>
        public const int FIRMWARE_VER = 34;

        /// <summary>
        /// Written as the second line of every saved .cfg file and shown in the About dialog.
        /// </summary>
        private string SOFTWARE_VERSION = "V2.2";
        /// <summary>
        /// Written as the first line of saved .cfg files and used in the serial-update message
        /// title.
        /// </summary>
        private string PRODUCT_NAME = "ULTRA-4K";

        /// <summary>
        /// Fixed device-name length: typing past it is blocked, shorter names are space-padded to
        /// it, and GetDeviceString reads exactly this many bytes.
        /// </summary>
        public const int MAXDEVNAMELENGTH = 8;
        /// <summary>
        /// Serial numbers are left-padded with spaces to this length before being sent.
        /// </summary>
        private const int MAXSERIALNUMBERLENGTH = 10;
        /// <summary>
        /// Count of input-report bytes, starting at InputReport01[1], saved at the head of a
        /// configuration file ahead of the 256 grid bytes.
        /// </summary>
        private const int CFGDATASIZE = 60;

        /// <summary>
        /// Set only by the constructor from command-line switches; DebugActive gates Debug output
        /// together with the OutputEnabled box, and SerialNumberEnable lets GetSerialNumber replace
        /// the placeholder serial.
        /// </summary>
        public bool DebugActive;
        public bool DebugEnable;
        public bool SerialNumberEnable;
        public bool HDCPEncryptionEnable;

        private IContainer components;
        internal StatusStrip StatusStrip;
        private ToolStrip ToolBar;
        private ToolStripButton ToolBarHelpButton;
        public ToolStripStatusLabel LabelStatusStrip;
        public ToolStripStatusLabel LabelUSBStatus;
        public ToolStripStatusLabel LabelUSBError;
        private ToolStripComboBox DevSelector;
        internal ToolStripTextBox SerialNumber;
        private ToolStripButton ToolBarExitButton;
        private ImageList LEDImageList;
        private ImageList PowerLedImageList;
        internal ToolStripMenuItem FactoryDefaultMenuItem;
        internal ToolStripButton ToolBarOpenButton;
        internal ToolStripButton ToolBarSaveButton;
        internal DataGridView BinInfo;
        private ToolStripMenuItem ImportEDIDMenuItem;
        private ToolStripMenuItem ExportEDIDMenuItem;
        internal ToolStripTextBox DeviceName;
        private ImageList PBImageList;
        internal ToolStripDropDownButton ToolBarToolsButton;
        internal ToolStripMenuItem writeEDIDToolStripMenuItem;
        internal ToolStripMenuItem firmwareUpdateToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Label WaitMessage;
        private GroupBox EdidGroup;
        private GroupBox ControlGroup;
        internal Label LabelSinkHPDEnableButton;
        internal Label LabelLearnEDIDPB;
        internal Label LabelEmulatePB;
        internal Label LabelBypassPB;
        internal Label LabelSrcHPD;
        internal Label LabelMisc;
        internal Label LabelVideoEDID;
        internal RadioButton SinkHPDEnable;
        internal RadioButton LearnEDIDPB;
        internal RadioButton EmulatePB;
        internal RadioButton BypassPB;
        internal RadioButton SrcHPDPB;
        private GroupBox StatusBoxGroup;
        internal Label LabelSoftwareVersion;
        private GroupBox SystemGroup;
        private Label LabelRS232Parity;
        private Label LabelRS232BaudRate;
        internal ComboBox RS232Parity;
        internal ComboBox RS232BaudRate;
        private GroupBox MiscGroupBox;
        private GroupBox ADGroup;
        internal Label Node1;
        internal Label Node0;
        internal Button GetInputReportButton;
        public CheckBox Encryption;
        internal Button SystemLogClearButton;
        private Label LabelEncryption;
        private Label LabelOutputEnabled;
        private Label LabelRST;
        internal Label ResetSource;
        private Label LabelTimerInterval;
        private NumericUpDown TimerInterval;
        public CheckBox OutputEnabled;
        internal RichTextBox SystemLog;
        private Label ImageSize;
        private Label LabelSize;
        private Label LabelHeader;
        private Label LabelInterface;
        private Label MFGWeek;
        private Label Interface;
        private Label LabelSN;
        private Label LabelMFGWeek;
        private Label SN;
        private Label MFGYear;
        private Label LabelModel;
        private Label LabelMFGYear;
        private Label LabelChecksum;
        private Label Model;
        private Label MFGName;
        private Label EDIDVersion;
        private Label Checksum;
        private Label LabelMFGName;
        private Label HeaderPF;
        private Label LabelEDIDVersion;
        internal Label LabelTITLE;
        internal GroupBox ControlsGroup;
        internal System.Windows.Forms.Timer timerElapsed;
        private Label labelRS232Delay;
        internal NumericUpDown numericUpRS232Delay;
        internal GroupBox GroupBoxControls;
        internal ToolStripMenuItem E2PUpdateToolStripMenuItem;
        private Label LabelCommand;
        private Label LabelFunctionList;
        private Label LabelSerialDelay;
        private Label labelButtonInfo;
        private Label labelIRProtocol;
        internal System.Windows.Forms.Timer timer1;
        internal Label labelSplitter2HPD;
        internal Label labelSplitter1HPD;
        internal Label labelNode1State;
        internal Label labelNode1Flags;
        internal Label labelNode0Flags;
        private Label label3;
        private Label label2;
        private Label label1;
        internal RadioButton radioButtonSplitter2CoreHPD;
        internal RadioButton radioButtonSplitter2LoopOutHPD;
        internal RadioButton radioButtonSplitter1CoreHPD;
        internal RadioButton radioButtonSplitter1LoopOutHPD;
        internal RadioButton radioButtonSplitter2Video;
        internal RadioButton radioButtonSplitter1Video;
        internal Label labelNode0State;
        internal Label Node3;
        internal Label Node5;
        internal Label Node2;
        internal Label Node4;
        internal Label labelCoreOutB;
        internal Label labelLoopOutB;
        internal Label labelHDMIB;
        internal Label labelCoreOutA;
        internal Label labelLoopOutA;
        internal Label labelHDMIA;
        internal TabControl SystemTabs;
        internal TabPage DebugTab;
        internal TabPage EDIDPresetsTab;
        internal TabPage StatusTab;
        internal TabPage EDIDTab;
        internal Label labelUSBPair;
        internal RadioButton USBPairPB;
        internal NumericUpDown numericUpDownGroupA;
        internal NumericUpDown numericUpDownGroupB;
        internal Label labelLinkAMode;
        internal Label labelLinkBMode;
        internal Label labelLinkAState;
        internal Label labelLinkBState;
        internal Label labelCoreAPolicyBits;
        private TabPage USBTab;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label10;
        internal Label labelCoreBPolicyBits;
        private Label label9;
        private Label label7;
        private Label label8;
        internal GroupBox groupBoxUSBPolicy;
        internal CheckedListBox checkedListBoxCoreBUSBPolicy;
        internal CheckedListBox checkedListBoxCoreAUSBPolicy;
        internal Button buttonCoreBUSBPolicy;
        internal Button buttonCoreAUSBPolicy;
        internal Label labelCoreAScalerMode;
        internal RadioButton buttonCoreAScalerMode;
        internal RadioButton radioButtonCustom;
        internal RadioButton radioButtonUHD;
        internal RadioButton radioButtonFHD;
        internal RadioButton radioButtonQHD;
        internal Label labelSelectedEdid;
        internal RadioButton radioButtonWQXGA;
        private PictureBox CustomLogo;
        internal Label labelCoreBScalerMode;
        internal RadioButton buttonCoreBScalerMode;
        internal Label LabelFirmwareVersion;
        internal Label LabelCoreBVersion;
        internal Label LabelCoreAVersion;
        private ToolStripMenuItem extenderUpdateToolStripMenuItem;
        internal Label LabelCoreBResetCount;
        internal Label LabelCoreAResetCount;
        public CheckBox checkBoxReset;
        internal Label LabelCoreBResetsSinceBoot;
        internal Label LabelCoreAResetsSinceBoot;
        internal Label labelErrorBSinceReset;
        internal Label labelCoreBErrors;
        internal Label labelErrorASinceReset;
        internal Label labelCoreAErrors;
        public CheckBox checkBoxLogErrors;
        private ToolStripStatusLabel toolStripStatusLabel2;
        internal Label labelRXBClock;
        internal Label labelRXAClock;
        internal Label labelCOREBHPDErrors;
        internal Label labelCOREAHPDErrors;
        private Label LabelColorType;
        private Label ColorType;
        private Label Gamma;
        private Label LabelGamma;
        private Label LabelColorDepth;
        private Label ColorDepth;
        private CheckedListBox ColorEncoding;
        private Label LabelDPMS;
        private CheckedListBox DPMSList;
        private Label LabelEstTimingList;
        private CheckedListBox AnalogList;
        private CheckedListBox EstTimingList;
        internal Label label11;
        internal Label labelHPDAErrorCount;
        internal Label label12;
        internal DataGridView dataGridViewCoreBStatus;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        internal DataGridView dataGridViewCoreAStatus;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;


        /// <summary>
        /// Each argument is upper-cased before comparison, so matching ignores case; unknown
        /// arguments are ignored and repeats are harmless. For example, args { "debug", "Pro" } set
        /// DebugActive and SerialNumberEnable.
        /// </summary>
        public Form1(string[] args)
        {
            //
            // Parse passed arguments
            //
            foreach (string s in args)
                if (s.ToUpper() == "DEBUG")
                    DebugActive = true;
                else if (s.ToUpper() == "ENABLE")
                    DebugEnable = true;
                else if (s.ToUpper() == "PRO")
                    SerialNumberEnable = true;
                else if (s.ToUpper() == "WRITE")
                    HDCPEncryptionEnable = true;

            InitializeComponent();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closes the device through USBClass when the window goes away.
            USBClass.USBCloseDevice();
        }

        //
        // Text has changed in Device Name Box
        //

        private void DeviceName_TextChanged(object sender, EventArgs e)
        {
            // Nothing is written until a device read has succeeded, so edits made with no device
            // are not sent.
            if (USBClass.USBGetSuccess == false) return;

            // Text set while FormUpdating is true is not written back to the device.
            if (USBClass.FormUpdating == false)
            {
                DeviceName.BackColor = System.Drawing.SystemColors.Window;

                // Padding overwrites all 8 payload bytes, so "AB" becomes "AB" plus six spaces and
                // leaves no characters from a longer earlier name. Pasted text longer than 8 is
                // cut to its first 8 characters by the loop.
                string TempDevName = DeviceName.Text.PadRight(MAXDEVNAMELENGTH, ' ');

                // Each character is cast straight to a byte into payload bytes 2 to 9; byte 0 is
                // not set here.
                for (int i = 0; i < MAXDEVNAMELENGTH; i++)
                    USBClass.OutputReport03[i + 2] = (byte)TempDevName[i];

                // Byte 1 holds the command code that goes with the name payload. USBSendReport
                // sends the whole shared buffer, so the payload must be in place before this call.
                USBClass.OutputReport03[1] = 0x40;
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }
        }

        private void DeviceName_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;
            // At 8 characters every key except Backspace is swallowed and the box turns red; below
            // the limit the key passes and the colour resets.
            if (DeviceName.Text.Length < (MAXDEVNAMELENGTH) || key == (char)(Keys.Back))
            {
                e.Handled = false;
                DeviceName.BackColor = System.Drawing.SystemColors.Window;
            }
            else
            {
                e.Handled = true;
                DeviceName.BackColor = System.Drawing.Color.Red;
            }
        }

        private void DeviceName_Leave(object sender, EventArgs e)
        {
            // Clears the red limit warning when focus moves away.
            DeviceName.BackColor = System.Drawing.SystemColors.Window;
        }

        private void SerialNumber_Click(object sender, EventArgs e)
        {
            // Selecting all lets the next typing replace the whole serial.
            SerialNumber.SelectAll();
        }

        private void SerialNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace has to be let through first, because its key code is below Keys.Space and
            // the test below would suppress it.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                return;

            // Suppresses the comma key, codes below Space and codes from Oemtilde upward; letters,
            // digits, numpad digits and arrow keys lie between and pass.
            if ((e.KeyCode == Keys.Oemcomma) ||
                    (e.KeyCode < Keys.Space) ||
                    (e.KeyCode >= Keys.Oemtilde))
                e.SuppressKeyPress = true; // Disabled;
        }

        private void SerialNumber_TextChanged(object sender, EventArgs e)
        {
            if (USBClass.USBGetSuccess == false) return;

            if (USBClass.FormUpdating == false)
            {
                // An empty box sends nothing, so clearing the text before retyping does not write
                // a blank serial.
                if (SerialNumber.Text.Length == 0) return;

                // PadLeft right-aligns the text: "12345" becomes five spaces then "12345" in
                // payload bytes 2 to 11, and longer text is cut to its first 10 characters by the
                // loop.
                string TempString = SerialNumber.Text.PadLeft(MAXSERIALNUMBERLENGTH, ' ');

                for (int i = 0; i < MAXSERIALNUMBERLENGTH; i++)
                    USBClass.OutputReport03[i + 2] = (byte)TempString[i];

                // Command code that goes with the serial payload; the buffer is sent only after
                // all 10 bytes are filled.
                USBClass.OutputReport03[1] = 0x80;
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }
        }

        /// <summary>
        /// idx is 1-based, hence idx - 1 in the call. The product id comes from USBDeviceMode, and
        /// a nonzero return counts as failure and adds "Unknown" to whatever the buffer holds.
        /// </summary>
        public StringBuilder GetSerialNumber(uint idx)
        {
            StringBuilder tempStr = new StringBuilder(260 + 1); // + 1 for trailing NULL
            if (0 != SLABHIDDevice_DLL.HidDevice_GetHidString(idx - 1, USBClass.VID, (ushort)(USBClass.USBDeviceMode == 1 ? 0x8C3D : 0x344B), 4, tempStr, 260))
                tempStr.Append("Unknown");

            // Tab, CR and LF are stripped so the serial fits one line of the toolbar text box.
            tempStr.Replace("\t", "");// remove whitespace characters
            tempStr.Replace("\r", "");
            tempStr.Replace("\n", "");
            //
            // Convert Generic Serial Number to Actual Timestamp
            //
            if ((SerialNumberEnable) && (tempStr.ToString().CompareTo("NOTSET-YET") == 0) && (USBClass.USBDevicesAttached == 1))
            {
                // The placeholder is replaced only with the PRO switch and exactly one attached
                // device, so the new value can't go to the wrong unit. It is the whole number of
                // seconds since the Unix epoch as the code computes it; about 1.7 billion seconds
                // gives a ten-digit string that exactly fills MAXSERIALNUMBERLENGTH.
                tempStr.Replace("NOTSET-YET", ((int)(DateTime.Now - new System.DateTime(1970, 1, 1).ToLocalTime()).TotalSeconds).ToString());
                // SerialNumber_TextChanged checks these two flags, so once they are set a later
                // change to the serial box is sent to the device.
                USBClass.FormUpdating = false;
                USBClass.USBGetSuccess = true;
                MessageBox.Show("Serial # Updated.\nCycle POWER ON DEVICE", PRODUCT_NAME + " Serial # Updated", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            }
            // Also covers a successful read that returned an empty or whitespace-only string.
            if (tempStr.Length == 0) tempStr.Append("Unknown");

            return (tempStr);
        }

        public StringBuilder GetDeviceString(uint idx)
        {
            StringBuilder tempStr = new StringBuilder(MAXDEVNAMELENGTH);

            Debug("GetDeviceString - ");
            // Device idx (1-based) is opened only for this read and closed right after it, before
            // any decoding, so no handle stays open; a status of 0 means success.
            if ((USBClass.USBStatusCheck(Hid.Open(idx - 1, USBClass.VID, (ushort)(USBClass.USBDeviceMode == 1 ? 0x8C3D : 0x344B), 512)) == 0))
            {
                // One-second timeouts keep an unresponsive device from blocking the window.
                Hid.SetTimeouts(1000, 1000);
                // Byte 0 holds the report id being asked for.
                USBClass.InputReport01[0] = 1;
                int ReadStatus = USBClass.USBStatusCheck(SLAB_HID_DEVICE.Hid.GetInputReport_Control(USBClass.InputReport01, 63));
                Hid.Close();
                // The device name is the 8 bytes at InputReport01[9..16], the same length as
                // MAXDEVNAMELENGTH. A failed read decodes nothing, so "Unknown" is returned.
                for (int i = 0; ReadStatus == 0 && i < MAXDEVNAMELENGTH; i++)
                    tempStr.Append(Convert.ToChar(USBClass.InputReport01[i + 9]));

                // The raw 63 bytes are written in hex to the log; Debug shows nothing unless
                // DebugActive and OutputEnabled are both true. The dump runs even when the read
                // failed.
                Debug("Input Report #1 - ");
                for (int i = 0; i < 63; i++)
                    Debug(USBClass.InputReport01[i].ToString("X2") + " ");
                Debug("\n");
            }
            tempStr.Replace("\t", "");// remove whitespace characters
            tempStr.Replace("\r", "");
            tempStr.Replace("\n", "");
            // Covers a failed open or read, and a name made only of stripped characters.
            if (tempStr.Length == 0) tempStr.Append("Unknown");
            Debug(tempStr + "\n");
            return tempStr;
        }
        //
        //---------------------------------------------------------------------------------------
        //
        public void FormAccess(bool type)
        {
            // The false branch leaves ADGroup and the menu items as they were. The true branch
            // chooses by USBDeviceMode: nonzero enables everything, while mode 0 keeps the device
            // controls off and leaves only firmware update, ADGroup and Tools usable.
            if (type == false) // Disable Controls when connecting and awaiting device information packet
            {
                ControlGroup.Enabled = false;
                ToolBarOpenButton.Enabled = false;
                ToolBarSaveButton.Enabled = false;
                ToolBarToolsButton.Enabled = false;
                EdidGroup.Visible = false;
                StatusBoxGroup.Enabled = false;
                MiscGroupBox.Enabled = false;
            }
            else
            {
                if (USBClass.USBDeviceMode != 0)
                {
                    ControlGroup.Enabled = true;
                    ToolBarOpenButton.Enabled = true;
                    ToolBarSaveButton.Enabled = true;
                    EdidGroup.Visible = true;
                    StatusBoxGroup.Enabled = true;
                    writeEDIDToolStripMenuItem.Enabled = true;
                    ExportEDIDMenuItem.Enabled = true;
                    ImportEDIDMenuItem.Enabled = true;
                    FactoryDefaultMenuItem.Enabled = true;
                    SinkHPDEnable.Enabled = true;
                    LabelSinkHPDEnableButton.Enabled = true;
                    firmwareUpdateToolStripMenuItem.Enabled = true;
                    MiscGroupBox.Enabled = true;
                }
                else
                {
                    ControlGroup.Enabled = false;
                    ToolBarOpenButton.Enabled = false;
                    ToolBarSaveButton.Enabled = false;
                    EdidGroup.Visible = false;
                    StatusBoxGroup.Enabled = false;
                    writeEDIDToolStripMenuItem.Enabled = false;
                    ExportEDIDMenuItem.Enabled = false;
                    ImportEDIDMenuItem.Enabled = false;
                    FactoryDefaultMenuItem.Enabled = false;
                    SinkHPDEnable.Enabled = false;
                    LabelSinkHPDEnableButton.Enabled = false;
                    firmwareUpdateToolStripMenuItem.Enabled = true;
                    MiscGroupBox.Enabled = false;
                }

                // Set for both modes, so in mode 0 the Tools menu can still reach firmware update.
                ADGroup.Enabled = true;
                ToolBarToolsButton.Enabled = true;
            }
        }

        public void ShowSystemLog()
        {
            // Changes only the form's AutoSize; the log control itself is not touched.
            AutoSize = true;
        }

        public void HideSystemLog()
        {
            AutoSize = false;
        }

        private void SystemLogClearButton_Click(object sender, EventArgs e)
        {
            // All four counters go to -1 and all four timestamps to now, so reset and error
            // tracking for both cores restarts along with the cleared log.
            USBClass.CoreAResets = -1;
            USBClass.CoreAErrors = -1;
            USBClass.CoreBResets = -1;
            USBClass.CoreBErrors = -1;
            USBClass.CoreALastTimeStamp = DateTime.Now;
            USBClass.CoreAErrorsLastTimeStamp = DateTime.Now;
            USBClass.CoreBLastTimeStamp = DateTime.Now;
            USBClass.CoreBErrorsLastTimeStamp = DateTime.Now;
            SystemLog.Clear();
            InitializeTable();
        }

        public void Debug(string msg)
        {
            // Both the DEBUG switch and the Output Enabled box must be on; otherwise messages are
            // dropped, not queued.
            if (DebugActive && OutputEnabled.Checked)
            {
                SystemLog.AppendText(msg);
            }
        }

        private void GetInputReportButton_Click(object sender, EventArgs e)
        {
            // FIRMWARE_VER goes with the request.
            USBClass.USBGetReport(USBClass.SelectedUSBDevice, FIRMWARE_VER);
        }

        private void LearnEDIDButton_Click(object sender, EventArgs e)
        {
            if (USBClass.USBGetSuccess == false) return;

            // Button2 makes No the default, so pressing Enter does not overwrite the EDID.
            DialogResult result = MessageBox.Show("Overwrite EDID?", "LEARN EDID?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                // The learn command needs no payload; only byte 1 is set before sending.
                USBClass.OutputReport03[1] = 0x02;
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }
        }

        private void FactoryDefaultButton_Click(object sender, EventArgs e)
        {
            if (USBClass.USBGetSuccess == false) return;

            DialogResult result = MessageBox.Show("Set Unit to Factory Defaults?", "Factory Defaults?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                // Controls are locked before the reset is sent, the same as while awaiting device
                // information. Zeroing LastUSBDevicesFound afterwards drops the remembered device
                // count.
                FormAccess(false);
                USBClass.OutputReport03[1] = 0x01;
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
                USBClass.LastUSBDevicesFound = 0;
            }
        }

        private void ToolBarHelpButton_Click(object sender, EventArgs e)
        {
            string SN, UpperNibble, LowerNibble;
            DateTime dateTime;
            try
            {
                dateTime = new DateTime(1970, 1, 1, 0, 0, 0);
                dateTime = dateTime.AddSeconds((System.Convert.ToDouble(SerialNumber.Text)));
                SN = (dateTime.ToString() + " - (" + SerialNumber.Text + ")");
            }
            catch
            {
                SN = SerialNumber.Text;
            }
            // The firmware version is one byte, at index 1 when USBDeviceMode is nonzero and index
            // 6 in mode 0, shown as its two hex nibbles. For example, 0x22 gives 2 and 2 and shows
            // as "V2.2".
            uint mode = USBClass.USBDeviceMode;
            if (mode != 0)
            {
                UpperNibble = (USBClass.InputReport01[1] / 16).ToString("X");
                LowerNibble = (USBClass.InputReport01[1] % 16).ToString("X");
            }
            else
            {
                UpperNibble = (USBClass.InputReport01[6] / 16).ToString("X");
                LowerNibble = (USBClass.InputReport01[6] % 16).ToString("X");
            }

            using (frmAbout dialog = new frmAbout("Software - " + SOFTWARE_VERSION,
                "Firmware - V" + UpperNibble + "." + LowerNibble,
                "Serial # - " + SN,
                LabelCoreAVersion.Text, LabelCoreBVersion.Text))
            {
                dialog.ShowDialog();
            }
        }

        private void ToolBarSaveButton_Click(object sender, EventArgs e)
        {
            int CFGByte = 0;
            // Room for the report bytes followed by the 256 bytes from the grid.
            byte[] CFGData = new byte[CFGDATASIZE + 256];

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "cfg files (*.cfg)|*.cfg|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = false;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    CFGByte = 0;

                    // Report byte 0 is skipped; bytes 1 to 60 are copied in order.
                    for (int i = 0; i < CFGDATASIZE; i++)
                        CFGData[CFGByte++] = USBClass.InputReport01[i + 1];

                    int RowNumber = 0;
                    // Byte i comes from row i/16, column i%16 + 1, so column 0 is never read. For
                    // example, byte 35 is row 2, column 4.
                    for (int i = 0; i < 256; i++)
                    {
                        if (i != 0 && (i % 16) == 0)
                        {
                            RowNumber++;
                        }
                        // An empty cell aborts before the file is opened, so a partial table never
                        // creates or truncates the file. The single-string constructor puts the
                        // message in ParamName, which the matching catch shows. A grid with fewer
                        // than 16 rows throws the same exception type from Rows.
                        if (BinInfo.Rows[RowNumber].Cells[(i % 16) + 1].Value == null)
                            throw new ArgumentOutOfRangeException("Insufficient Data in EDID");

                        // Cells hold hex text: "FF" parses to 255, non-hex text throws
                        // FormatException, and values above FF throw OverflowException, which
                        // lands in the general catch.
                        CFGData[CFGByte++] = byte.Parse((BinInfo.Rows[RowNumber].Cells[(i % 16) + 1].Value.ToString()), NumberStyles.HexNumber);
                    }

                    // StreamWriter replaces any existing file of that name.
                    using (StreamWriter outputFile = new StreamWriter(saveFileDialog1.FileName))
                    {
                        outputFile.WriteLine(PRODUCT_NAME);
                        outputFile.WriteLine(SOFTWARE_VERSION);
                        // Reset so the file is written from the start of CFGData.
                        CFGByte = 0;

                        for (int i = 0; i < CFGDATASIZE; i++)
                            outputFile.WriteLine(CFGData[CFGByte++].ToString("X2"));


                        for (int i = 0; i < 256; i++)
                        {
                            outputFile.WriteLine(CFGData[CFGByte].ToString("X2"));
                            CFGByte++;
                        }

                    }
                }
                catch (System.Data.DataException ex)
                {
                    // Every failure is shown in red in the status bar instead of being thrown out
                    // of the handler.
                    LabelUSBError.BackColor = System.Drawing.Color.Red;
                    LabelUSBError.Text = ex.Message;
                }
                catch (System.FormatException ex)
                {
                    LabelUSBError.BackColor = System.Drawing.Color.Red;
                    LabelUSBError.Text = ex.Message;
                }
                catch (System.ArgumentOutOfRangeException Aex)
                {

                    LabelUSBError.BackColor = System.Drawing.Color.Red;
                    // ParamName carries the message set above, or the index name when a grid row
                    // is missing.
                    LabelUSBError.Text = Aex.ParamName;
                }
                catch (Exception)
                {
                    // Catches everything else, including file access errors and hex values out of
                    // byte range.
                    LabelUSBError.BackColor = System.Drawing.Color.Red;
                    LabelUSBError.Text = "Could Not Save File";
                }
            }
        }
    }
}
