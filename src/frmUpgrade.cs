/*
 * A modal dialog that writes the image in USBClass.Memory to the unit through output report 3,
 * with 32 data bytes per report. For the kind "Firmware", each page flagged in PageFlags gets
 * command 2 and then sixteen command 3 blocks, which together cover its 512 bytes. Any other kind
 * sends thirty-two command 4 blocks, the first 1024 bytes of Memory. FormInit has to run before an
 * update, because each block writes a debug line to the main form.
 */
namespace GUI
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Sends a firmware or E2Prom image from USBClass.Memory to the unit in its bootloader. The
    /// caller starts the application again (command 5) once the dialog closes.
    /// </summary>
    public class frmUpgrade : Form
    {
        /// <summary>
        /// Set by FormInit and shared by every instance; null until then.
        /// </summary>
        private static Form1 MainForm;
        /// <summary>
        /// Compared with "Firmware" exactly; every other value takes the E2Prom path.
        /// </summary>
        private string Kind;

        private Label LabelInfo;
        private ProgressBar UpdateProgress;
        private Button UpdateButton;
        private Button CancelUpdateButton;

        public static void FormInit(Form1 form)
        {
            MainForm = form;
        }

        public frmUpgrade(string software, string bootloader, string serial, string kind)
        {
            InitializeComponent();
            Kind = kind;
            Text = kind + " Update";
            LabelInfo.Text = string.Join("\n", software, bootloader, serial, kind,
                "Unit firmware - V" + USBClass.Current_FW_HB + "." + USBClass.Current_FW_LB);
            if (kind == "Firmware")
                LabelInfo.Text += "\nFile firmware - V" + USBClass.New_FW_HB + "." + USBClass.New_FW_LB;
        }

        private void UpdateButton_Click(object sender, EventArgs e)
        {
            UpdateButton.Enabled = false;
            CancelUpdateButton.Enabled = false;
            if (Kind == "Firmware")
            {
                // One progress step per command 3 block, and none for command 2: 3 flagged pages
                // give a maximum of 48.
                UpdateProgress.Maximum = USBClass.PageFlags.Count(flag => flag != 0) * 16;
                for (int page = 0; page < USBClass.PageFlags.Length; page++)
                {
                    if (USBClass.PageFlags[page] == 0)
                        continue;
                    // Sent with block 0 and the page's first 32 bytes as its data, before that
                    // page's blocks.
                    SendBlock(2, page, 0, page * 512);
                    for (int block = 0; block < 16; block++)
                        SendBlock(3, page, block, page * 512 + block * 32);
                    MainForm.Debug("Firmware page " + page + " written\n");
                }
            }
            else
            {
                UpdateProgress.Maximum = 32;
                for (int block = 0; block < 32; block++)
                {
                    // Byte 2 carries the block number and byte 3 the length, 32.
                    SendBlock(4, block, 32, block * 32);
                    MainForm.Debug("E2Prom block " + block + " written\n");
                }
            }
            // Setting DialogResult closes the dialog with OK. A failed send shows only on the main
            // form's error label.
            DialogResult = DialogResult.OK;
        }

        /// <summary>Bootloader command: [2] page or block, [3] block or length, [4..35] data from Memory.</summary>
        private void SendBlock(byte command, int address, int block, int memoryIndex)
        {
            // The command goes in byte 1; USBSendReport then puts report ID 3 in byte 0.
            USBClass.OutputReport03[1] = command;
            USBClass.OutputReport03[2] = (byte)address;
            USBClass.OutputReport03[3] = (byte)block;
            // Always copies 32 bytes, starting at memoryIndex.
            Array.Copy(USBClass.Memory, memoryIndex, USBClass.OutputReport03, 4, 32);
            USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            if (command != 2)
                UpdateProgress.Value++;
            // Lets the dialog repaint between blocks while the loop holds the UI thread.
            Application.DoEvents();
        }

        private void InitializeComponent()
        {
            this.LabelInfo = new System.Windows.Forms.Label();
            this.UpdateProgress = new System.Windows.Forms.ProgressBar();
            this.UpdateButton = new System.Windows.Forms.Button();
            this.CancelUpdateButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.LabelInfo.Location = new Point(12, 12);
            this.LabelInfo.Name = "LabelInfo";
            this.LabelInfo.Size = new Size(300, 100);
            this.UpdateProgress.Location = new Point(12, 118);
            this.UpdateProgress.Maximum = 0;
            this.UpdateProgress.Name = "UpdateProgress";
            this.UpdateProgress.Size = new Size(300, 20);
            this.UpdateButton.Location = new Point(156, 148);
            this.UpdateButton.Name = "UpdateButton";
            this.UpdateButton.Size = new Size(75, 23);
            this.UpdateButton.Text = "Update";
            this.UpdateButton.Click += new System.EventHandler(this.UpdateButton_Click);
            this.CancelUpdateButton.DialogResult = DialogResult.Cancel;
            this.CancelUpdateButton.Location = new Point(237, 148);
            this.CancelUpdateButton.Name = "CancelUpdateButton";
            this.CancelUpdateButton.Size = new Size(75, 23);
            this.CancelUpdateButton.Text = "Cancel";
            this.CancelButton = this.CancelUpdateButton;
            this.ClientSize = new Size(324, 183);
            this.ControlBox = false;
            this.Controls.Add(this.LabelInfo);
            this.Controls.Add(this.UpdateProgress);
            this.Controls.Add(this.UpdateButton);
            this.Controls.Add(this.CancelUpdateButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmUpgrade";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
