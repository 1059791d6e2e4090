namespace GUI
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class Form1
    {
        /// <summary>The placeholder art of the button and LED image lists: off, on and pending.</summary>
        private static Image Art(string name)
        {
            return Image.FromStream(typeof(Form1).Assembly.GetManifestResourceStream("GUI.Resources." + name + ".png"));
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolBar = new ToolStrip();
            this.StatusStrip = new StatusStrip();
            this.ToolBarOpenButton = new ToolStripButton();
            this.ToolBarSaveButton = new ToolStripButton();
            this.ToolBarToolsButton = new ToolStripDropDownButton();
            this.FactoryDefaultMenuItem = new ToolStripMenuItem();
            this.ImportEDIDMenuItem = new ToolStripMenuItem();
            this.ExportEDIDMenuItem = new ToolStripMenuItem();
            this.writeEDIDToolStripMenuItem = new ToolStripMenuItem();
            this.firmwareUpdateToolStripMenuItem = new ToolStripMenuItem();
            this.E2PUpdateToolStripMenuItem = new ToolStripMenuItem();
            this.extenderUpdateToolStripMenuItem = new ToolStripMenuItem();
            this.DeviceName = new ToolStripTextBox();
            this.SerialNumber = new ToolStripTextBox();
            this.DevSelector = new ToolStripComboBox();
            this.ToolBarHelpButton = new ToolStripButton();
            this.ToolBarExitButton = new ToolStripButton();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.LabelUSBStatus = new ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new ToolStripStatusLabel();
            this.LabelStatusStrip = new ToolStripStatusLabel();
            this.LabelUSBError = new ToolStripStatusLabel();
            this.LabelTITLE = new Label();
            this.WaitMessage = new Label();
            this.CustomLogo = new PictureBox();
            this.SystemTabs = new TabControl();
            this.StatusTab = new TabPage();
            this.EDIDTab = new TabPage();
            this.EDIDPresetsTab = new TabPage();
            this.USBTab = new TabPage();
            this.DebugTab = new TabPage();
            this.ControlGroup = new GroupBox();
            this.LabelVideoEDID = new Label();
            this.BypassPB = new RadioButton();
            this.LabelBypassPB = new Label();
            this.EmulatePB = new RadioButton();
            this.LabelEmulatePB = new Label();
            this.LearnEDIDPB = new RadioButton();
            this.LabelLearnEDIDPB = new Label();
            this.SrcHPDPB = new RadioButton();
            this.LabelSrcHPD = new Label();
            this.SinkHPDEnable = new RadioButton();
            this.LabelSinkHPDEnableButton = new Label();
            this.MiscGroupBox = new GroupBox();
            this.LabelMisc = new Label();
            this.USBPairPB = new RadioButton();
            this.labelUSBPair = new Label();
            this.buttonCoreAScalerMode = new RadioButton();
            this.labelCoreAScalerMode = new Label();
            this.buttonCoreBScalerMode = new RadioButton();
            this.labelCoreBScalerMode = new Label();
            this.checkBoxReset = new CheckBox();
            this.LabelEncryption = new Label();
            this.Encryption = new CheckBox();
            this.StatusBoxGroup = new GroupBox();
            this.LabelSoftwareVersion = new Label();
            this.LabelFirmwareVersion = new Label();
            this.LabelCoreAVersion = new Label();
            this.LabelCoreBVersion = new Label();
            this.ControlsGroup = new GroupBox();
            this.numericUpDownGroupA = new NumericUpDown();
            this.numericUpDownGroupB = new NumericUpDown();
            this.GroupBoxControls = new GroupBox();
            this.LabelRS232BaudRate = new Label();
            this.LabelRS232Parity = new Label();
            this.labelRS232Delay = new Label();
            this.RS232BaudRate = new ComboBox();
            this.RS232Parity = new ComboBox();
            this.numericUpRS232Delay = new NumericUpDown();
            this.LabelSerialDelay = new Label();
            this.LabelCommand = new Label();
            this.LabelFunctionList = new Label();
            this.labelButtonInfo = new Label();
            this.labelIRProtocol = new Label();
            this.ADGroup = new GroupBox();
            this.labelHDMIA = new Label();
            this.labelLoopOutA = new Label();
            this.labelCoreOutA = new Label();
            this.labelSplitter1HPD = new Label();
            this.labelHDMIB = new Label();
            this.labelLoopOutB = new Label();
            this.labelCoreOutB = new Label();
            this.labelSplitter2HPD = new Label();
            this.Node0 = new Label();
            this.Node1 = new Label();
            this.Node2 = new Label();
            this.Node3 = new Label();
            this.Node4 = new Label();
            this.Node5 = new Label();
            this.radioButtonSplitter1Video = new RadioButton();
            this.radioButtonSplitter1CoreHPD = new RadioButton();
            this.radioButtonSplitter1LoopOutHPD = new RadioButton();
            this.radioButtonSplitter2Video = new RadioButton();
            this.radioButtonSplitter2CoreHPD = new RadioButton();
            this.radioButtonSplitter2LoopOutHPD = new RadioButton();
            this.label1 = new Label();
            this.labelNode0State = new Label();
            this.labelNode0Flags = new Label();
            this.label2 = new Label();
            this.labelNode1State = new Label();
            this.labelNode1Flags = new Label();
            this.label3 = new Label();
            this.labelLinkAMode = new Label();
            this.labelLinkAState = new Label();
            this.labelLinkBMode = new Label();
            this.labelLinkBState = new Label();
            this.EdidGroup = new GroupBox();
            this.BinInfo = new DataGridView();
            this.LabelHeader = new Label();
            this.HeaderPF = new Label();
            this.LabelChecksum = new Label();
            this.Checksum = new Label();
            this.LabelMFGName = new Label();
            this.MFGName = new Label();
            this.LabelModel = new Label();
            this.Model = new Label();
            this.LabelSN = new Label();
            this.SN = new Label();
            this.LabelMFGWeek = new Label();
            this.MFGWeek = new Label();
            this.LabelMFGYear = new Label();
            this.MFGYear = new Label();
            this.LabelEDIDVersion = new Label();
            this.EDIDVersion = new Label();
            this.LabelInterface = new Label();
            this.Interface = new Label();
            this.LabelColorDepth = new Label();
            this.ColorDepth = new Label();
            this.LabelSize = new Label();
            this.ImageSize = new Label();
            this.LabelGamma = new Label();
            this.Gamma = new Label();
            this.LabelColorType = new Label();
            this.ColorType = new Label();
            this.LabelDPMS = new Label();
            this.DPMSList = new CheckedListBox();
            this.ColorEncoding = new CheckedListBox();
            this.AnalogList = new CheckedListBox();
            this.LabelEstTimingList = new Label();
            this.EstTimingList = new CheckedListBox();
            this.labelSelectedEdid = new Label();
            this.radioButtonFHD = new RadioButton();
            this.radioButtonQHD = new RadioButton();
            this.radioButtonWQXGA = new RadioButton();
            this.radioButtonUHD = new RadioButton();
            this.radioButtonCustom = new RadioButton();
            this.groupBoxUSBPolicy = new GroupBox();
            this.label4 = new Label();
            this.checkedListBoxCoreAUSBPolicy = new CheckedListBox();
            this.buttonCoreAUSBPolicy = new Button();
            this.label6 = new Label();
            this.labelCoreAPolicyBits = new Label();
            this.label5 = new Label();
            this.checkedListBoxCoreBUSBPolicy = new CheckedListBox();
            this.buttonCoreBUSBPolicy = new Button();
            this.label7 = new Label();
            this.labelCoreBPolicyBits = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.LabelCoreAResetCount = new Label();
            this.LabelCoreAResetsSinceBoot = new Label();
            this.labelCoreAErrors = new Label();
            this.labelErrorASinceReset = new Label();
            this.labelRXAClock = new Label();
            this.labelCOREAHPDErrors = new Label();
            this.dataGridViewCoreAStatus = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.label12 = new Label();
            this.LabelCoreBResetCount = new Label();
            this.LabelCoreBResetsSinceBoot = new Label();
            this.labelCoreBErrors = new Label();
            this.labelErrorBSinceReset = new Label();
            this.labelRXBClock = new Label();
            this.labelCOREBHPDErrors = new Label();
            this.dataGridViewCoreBStatus = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.labelHPDAErrorCount = new Label();
            this.SystemGroup = new GroupBox();
            this.SystemLog = new RichTextBox();
            this.SystemLogClearButton = new Button();
            this.GetInputReportButton = new Button();
            this.LabelOutputEnabled = new Label();
            this.OutputEnabled = new CheckBox();
            this.LabelTimerInterval = new Label();
            this.TimerInterval = new NumericUpDown();
            this.LabelRST = new Label();
            this.ResetSource = new Label();
            this.checkBoxLogErrors = new CheckBox();
            this.LEDImageList = new ImageList(this.components);
            this.PowerLedImageList = new ImageList(this.components);
            this.PBImageList = new ImageList(this.components);
            this.timer1 = new Timer(this.components);
            this.timerElapsed = new Timer(this.components);
            this.ToolBar.SuspendLayout();
            this.StatusStrip.SuspendLayout();
            this.SystemTabs.SuspendLayout();
            this.StatusTab.SuspendLayout();
            this.EDIDTab.SuspendLayout();
            this.EDIDPresetsTab.SuspendLayout();
            this.USBTab.SuspendLayout();
            this.DebugTab.SuspendLayout();
            this.ControlGroup.SuspendLayout();
            this.MiscGroupBox.SuspendLayout();
            this.StatusBoxGroup.SuspendLayout();
            this.ControlsGroup.SuspendLayout();
            this.GroupBoxControls.SuspendLayout();
            this.ADGroup.SuspendLayout();
            this.EdidGroup.SuspendLayout();
            this.groupBoxUSBPolicy.SuspendLayout();
            this.SystemGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGroupA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGroupB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpRS232Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BinInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCoreAStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCoreBStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimerInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolBar
            // 
            this.ToolBar.Items.AddRange(new ToolStripItem[] {
            this.ToolBarOpenButton,
            this.ToolBarSaveButton,
            this.ToolBarToolsButton,
            this.DeviceName,
            this.SerialNumber,
            this.DevSelector,
            this.ToolBarHelpButton,
            this.ToolBarExitButton});
            this.ToolBar.Location = new Point(0, 0);
            this.ToolBar.Name = "ToolBar";
            // 
            // StatusStrip
            // 
            this.StatusStrip.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.LabelUSBStatus,
            this.toolStripStatusLabel2,
            this.LabelStatusStrip,
            this.LabelUSBError});
            this.StatusStrip.Location = new Point(0, 568);
            this.StatusStrip.Name = "StatusStrip";
            // 
            // ToolBarOpenButton
            // 
            this.ToolBarOpenButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ToolBarOpenButton.Name = "ToolBarOpenButton";
            this.ToolBarOpenButton.Text = "Open";
            this.ToolBarOpenButton.Click += new System.EventHandler(this.ToolBarOpenButton_Click);
            // 
            // ToolBarSaveButton
            // 
            this.ToolBarSaveButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ToolBarSaveButton.Name = "ToolBarSaveButton";
            this.ToolBarSaveButton.Text = "Save";
            this.ToolBarSaveButton.Click += new System.EventHandler(this.ToolBarSaveButton_Click);
            // 
            // ToolBarToolsButton
            // 
            this.ToolBarToolsButton.DropDownItems.AddRange(new ToolStripItem[] {
            this.FactoryDefaultMenuItem,
            this.ImportEDIDMenuItem,
            this.ExportEDIDMenuItem,
            this.writeEDIDToolStripMenuItem,
            this.firmwareUpdateToolStripMenuItem,
            this.E2PUpdateToolStripMenuItem,
            this.extenderUpdateToolStripMenuItem});
            this.ToolBarToolsButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ToolBarToolsButton.Name = "ToolBarToolsButton";
            this.ToolBarToolsButton.Text = "Tools";
            // 
            // FactoryDefaultMenuItem
            // 
            this.FactoryDefaultMenuItem.Name = "FactoryDefaultMenuItem";
            this.FactoryDefaultMenuItem.Text = "Factory Defaults";
            this.FactoryDefaultMenuItem.Click += new System.EventHandler(this.FactoryDefaultButton_Click);
            // 
            // ImportEDIDMenuItem
            // 
            this.ImportEDIDMenuItem.Name = "ImportEDIDMenuItem";
            this.ImportEDIDMenuItem.Text = "Import EDID...";
            this.ImportEDIDMenuItem.Click += new System.EventHandler(this.ImportEDIDButton_Click);
            // 
            // ExportEDIDMenuItem
            // 
            this.ExportEDIDMenuItem.Name = "ExportEDIDMenuItem";
            this.ExportEDIDMenuItem.Text = "Export EDID...";
            this.ExportEDIDMenuItem.Click += new System.EventHandler(this.ExportEDIDButton_Click);
            // 
            // writeEDIDToolStripMenuItem
            // 
            this.writeEDIDToolStripMenuItem.Name = "writeEDIDToolStripMenuItem";
            this.writeEDIDToolStripMenuItem.Text = "Write EDID to Output Device";
            this.writeEDIDToolStripMenuItem.Click += new System.EventHandler(this.EDIDWrite_Click);
            // 
            // firmwareUpdateToolStripMenuItem
            // 
            this.firmwareUpdateToolStripMenuItem.Name = "firmwareUpdateToolStripMenuItem";
            this.firmwareUpdateToolStripMenuItem.Text = "Firmware Update...";
            this.firmwareUpdateToolStripMenuItem.Click += new System.EventHandler(this.firmwareUpdateToolStripMenuItem_Click);
            // 
            // E2PUpdateToolStripMenuItem
            // 
            this.E2PUpdateToolStripMenuItem.Name = "E2PUpdateToolStripMenuItem";
            this.E2PUpdateToolStripMenuItem.Text = "E2Prom Update...";
            this.E2PUpdateToolStripMenuItem.Click += new System.EventHandler(this.E2PUpdateToolStripMenuItem_Click);
            // 
            // extenderUpdateToolStripMenuItem
            // 
            this.extenderUpdateToolStripMenuItem.Name = "extenderUpdateToolStripMenuItem";
            this.extenderUpdateToolStripMenuItem.Text = "Extender Update...";
            this.extenderUpdateToolStripMenuItem.Click += new System.EventHandler(this.extenderUpdateToolStripMenuItem_Click);
            // 
            // DeviceName
            // 
            this.DeviceName.Name = "DeviceName";
            this.DeviceName.Size = new Size(80, 25);
            this.DeviceName.TextBox.MinimumSize = new Size(80, 0);
            this.DeviceName.ToolTipText = "Device name";
            this.DeviceName.TextChanged += new System.EventHandler(this.DeviceName_TextChanged);
            this.DeviceName.KeyPress += new KeyPressEventHandler(this.DeviceName_KeyPress);
            this.DeviceName.Leave += new System.EventHandler(this.DeviceName_Leave);
            // 
            // SerialNumber
            // 
            this.SerialNumber.Name = "SerialNumber";
            this.SerialNumber.Size = new Size(90, 25);
            this.SerialNumber.TextBox.MinimumSize = new Size(90, 0);
            this.SerialNumber.ToolTipText = "Serial number";
            this.SerialNumber.Visible = false;
            this.SerialNumber.Click += new System.EventHandler(this.SerialNumber_Click);
            this.SerialNumber.KeyDown += new KeyEventHandler(this.SerialNumber_KeyDown);
            this.SerialNumber.TextBox.TextChanged += new System.EventHandler(this.SerialNumber_TextChanged);
            // 
            // DevSelector
            // 
            this.DevSelector.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DevSelector.Name = "DevSelector";
            this.DevSelector.Size = new Size(260, 25);
            this.DevSelector.Visible = false;
            this.DevSelector.SelectedIndexChanged += new System.EventHandler(this.DevSelector_SelectedIndexChanged);
            // 
            // ToolBarHelpButton
            // 
            this.ToolBarHelpButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ToolBarHelpButton.Name = "ToolBarHelpButton";
            this.ToolBarHelpButton.Text = "About";
            this.ToolBarHelpButton.Click += new System.EventHandler(this.ToolBarHelpButton_Click);
            // 
            // ToolBarExitButton
            // 
            this.ToolBarExitButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ToolBarExitButton.Name = "ToolBarExitButton";
            this.ToolBarExitButton.Text = "Exit";
            this.ToolBarExitButton.Click += new System.EventHandler(this.ToolBarExitButton_Click);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "USB:";
            // 
            // LabelUSBStatus
            // 
            this.LabelUSBStatus.Name = "LabelUSBStatus";
            this.LabelUSBStatus.Text = "";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Text = "|";
            // 
            // LabelStatusStrip
            // 
            this.LabelStatusStrip.Name = "LabelStatusStrip";
            this.LabelStatusStrip.Text = "Ready";
            this.LabelStatusStrip.Visible = false;
            // 
            // LabelUSBError
            // 
            this.LabelUSBError.Name = "LabelUSBError";
            this.LabelUSBError.Text = "";
            // 
            // LabelTITLE
            // 
            this.LabelTITLE.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            this.LabelTITLE.Location = new Point(10, 30);
            this.LabelTITLE.Name = "LabelTITLE";
            this.LabelTITLE.Size = new Size(300, 24);
            this.LabelTITLE.Text = "";
            // 
            // WaitMessage
            // 
            this.WaitMessage.ForeColor = Color.Blue;
            this.WaitMessage.Location = new Point(320, 34);
            this.WaitMessage.Name = "WaitMessage";
            this.WaitMessage.Size = new Size(430, 20);
            this.WaitMessage.Text = "";
            this.WaitMessage.Visible = false;
            // 
            // CustomLogo
            // 
            this.CustomLogo.Location = new Point(760, 28);
            this.CustomLogo.Name = "CustomLogo";
            this.CustomLogo.Size = new Size(32, 32);
            // 
            // SystemTabs
            // 
            this.SystemTabs.Controls.Add(this.StatusTab);
            this.SystemTabs.Controls.Add(this.EDIDTab);
            this.SystemTabs.Controls.Add(this.EDIDPresetsTab);
            this.SystemTabs.Controls.Add(this.USBTab);
            this.SystemTabs.Controls.Add(this.DebugTab);
            this.SystemTabs.Location = new Point(8, 60);
            this.SystemTabs.Name = "SystemTabs";
            this.SystemTabs.Size = new Size(784, 500);
            this.SystemTabs.SelectedIndexChanged += new System.EventHandler(this.SystemTabs_SelectedIndexChanged);
            // 
            // StatusTab
            // 
            this.StatusTab.Controls.Add(this.ControlGroup);
            this.StatusTab.Controls.Add(this.MiscGroupBox);
            this.StatusTab.Controls.Add(this.StatusBoxGroup);
            this.StatusTab.Controls.Add(this.ControlsGroup);
            this.StatusTab.Controls.Add(this.GroupBoxControls);
            this.StatusTab.Controls.Add(this.ADGroup);
            this.StatusTab.Name = "StatusTab";
            this.StatusTab.Text = "Status";
            // 
            // EDIDTab
            // 
            this.EDIDTab.Controls.Add(this.EdidGroup);
            this.EDIDTab.Name = "EDIDTab";
            this.EDIDTab.Text = "EDID";
            // 
            // EDIDPresetsTab
            // 
            this.EDIDPresetsTab.Controls.Add(this.labelSelectedEdid);
            this.EDIDPresetsTab.Controls.Add(this.radioButtonFHD);
            this.EDIDPresetsTab.Controls.Add(this.radioButtonQHD);
            this.EDIDPresetsTab.Controls.Add(this.radioButtonWQXGA);
            this.EDIDPresetsTab.Controls.Add(this.radioButtonUHD);
            this.EDIDPresetsTab.Controls.Add(this.radioButtonCustom);
            this.EDIDPresetsTab.Name = "EDIDPresetsTab";
            this.EDIDPresetsTab.Text = "EDID Presets";
            // 
            // USBTab
            // 
            this.USBTab.Controls.Add(this.groupBoxUSBPolicy);
            this.USBTab.Name = "USBTab";
            this.USBTab.Text = "USB";
            // 
            // DebugTab
            // 
            this.DebugTab.Controls.Add(this.label11);
            this.DebugTab.Controls.Add(this.LabelCoreAResetCount);
            this.DebugTab.Controls.Add(this.LabelCoreAResetsSinceBoot);
            this.DebugTab.Controls.Add(this.labelCoreAErrors);
            this.DebugTab.Controls.Add(this.labelErrorASinceReset);
            this.DebugTab.Controls.Add(this.labelRXAClock);
            this.DebugTab.Controls.Add(this.labelCOREAHPDErrors);
            this.DebugTab.Controls.Add(this.dataGridViewCoreAStatus);
            this.DebugTab.Controls.Add(this.label12);
            this.DebugTab.Controls.Add(this.LabelCoreBResetCount);
            this.DebugTab.Controls.Add(this.LabelCoreBResetsSinceBoot);
            this.DebugTab.Controls.Add(this.labelCoreBErrors);
            this.DebugTab.Controls.Add(this.labelErrorBSinceReset);
            this.DebugTab.Controls.Add(this.labelRXBClock);
            this.DebugTab.Controls.Add(this.labelCOREBHPDErrors);
            this.DebugTab.Controls.Add(this.dataGridViewCoreBStatus);
            this.DebugTab.Controls.Add(this.labelHPDAErrorCount);
            this.DebugTab.Name = "DebugTab";
            this.DebugTab.Text = "Debug";
            // 
            // ControlGroup
            // 
            this.ControlGroup.Controls.Add(this.LabelVideoEDID);
            this.ControlGroup.Controls.Add(this.BypassPB);
            this.ControlGroup.Controls.Add(this.LabelBypassPB);
            this.ControlGroup.Controls.Add(this.EmulatePB);
            this.ControlGroup.Controls.Add(this.LabelEmulatePB);
            this.ControlGroup.Controls.Add(this.LearnEDIDPB);
            this.ControlGroup.Controls.Add(this.LabelLearnEDIDPB);
            this.ControlGroup.Controls.Add(this.SrcHPDPB);
            this.ControlGroup.Controls.Add(this.LabelSrcHPD);
            this.ControlGroup.Controls.Add(this.SinkHPDEnable);
            this.ControlGroup.Controls.Add(this.LabelSinkHPDEnableButton);
            this.ControlGroup.Location = new Point(6, 6);
            this.ControlGroup.Name = "ControlGroup";
            this.ControlGroup.Size = new Size(250, 200);
            this.ControlGroup.Text = "Video";
            // 
            // LabelVideoEDID
            // 
            this.LabelVideoEDID.Location = new Point(10, 18);
            this.LabelVideoEDID.Name = "LabelVideoEDID";
            this.LabelVideoEDID.Size = new Size(230, 18);
            this.LabelVideoEDID.Text = "Video and EDID control";
            // 
            // BypassPB
            // 
            this.BypassPB.Appearance = Appearance.Button;
            this.BypassPB.AutoCheck = false;
            this.BypassPB.ImageIndex = 0;
            this.BypassPB.ImageList = this.PBImageList;
            this.BypassPB.Location = new Point(10, 40);
            this.BypassPB.Name = "BypassPB";
            this.BypassPB.Size = new Size(26, 26);
            this.BypassPB.Click += new System.EventHandler(this.BypassPB_Click);
            // 
            // LabelBypassPB
            // 
            this.LabelBypassPB.Location = new Point(42, 44);
            this.LabelBypassPB.Name = "LabelBypassPB";
            this.LabelBypassPB.Size = new Size(190, 18);
            this.LabelBypassPB.Text = "Bypass";
            // 
            // EmulatePB
            // 
            this.EmulatePB.Appearance = Appearance.Button;
            this.EmulatePB.AutoCheck = false;
            this.EmulatePB.ImageIndex = 0;
            this.EmulatePB.ImageList = this.PBImageList;
            this.EmulatePB.Location = new Point(10, 70);
            this.EmulatePB.Name = "EmulatePB";
            this.EmulatePB.Size = new Size(26, 26);
            this.EmulatePB.Click += new System.EventHandler(this.EmulatePB_Click);
            // 
            // LabelEmulatePB
            // 
            this.LabelEmulatePB.Location = new Point(42, 74);
            this.LabelEmulatePB.Name = "LabelEmulatePB";
            this.LabelEmulatePB.Size = new Size(190, 18);
            this.LabelEmulatePB.Text = "Emulate";
            // 
            // LearnEDIDPB
            // 
            this.LearnEDIDPB.Appearance = Appearance.Button;
            this.LearnEDIDPB.AutoCheck = false;
            this.LearnEDIDPB.ImageIndex = 0;
            this.LearnEDIDPB.ImageList = this.PBImageList;
            this.LearnEDIDPB.Location = new Point(10, 100);
            this.LearnEDIDPB.Name = "LearnEDIDPB";
            this.LearnEDIDPB.Size = new Size(26, 26);
            this.LearnEDIDPB.Click += new System.EventHandler(this.LearnEDIDButton_Click);
            // 
            // LabelLearnEDIDPB
            // 
            this.LabelLearnEDIDPB.Location = new Point(42, 104);
            this.LabelLearnEDIDPB.Name = "LabelLearnEDIDPB";
            this.LabelLearnEDIDPB.Size = new Size(190, 18);
            this.LabelLearnEDIDPB.Text = "Learn EDID";
            // 
            // SrcHPDPB
            // 
            this.SrcHPDPB.Appearance = Appearance.Button;
            this.SrcHPDPB.AutoCheck = false;
            this.SrcHPDPB.ImageIndex = 0;
            this.SrcHPDPB.ImageList = this.PBImageList;
            this.SrcHPDPB.Location = new Point(10, 130);
            this.SrcHPDPB.Name = "SrcHPDPB";
            this.SrcHPDPB.Size = new Size(26, 26);
            this.SrcHPDPB.Click += new System.EventHandler(this.SrcHPDPB_Click);
            // 
            // LabelSrcHPD
            // 
            this.LabelSrcHPD.Location = new Point(42, 134);
            this.LabelSrcHPD.Name = "LabelSrcHPD";
            this.LabelSrcHPD.Size = new Size(190, 18);
            this.LabelSrcHPD.Text = "Source HPD";
            // 
            // SinkHPDEnable
            // 
            this.SinkHPDEnable.Appearance = Appearance.Button;
            this.SinkHPDEnable.AutoCheck = false;
            this.SinkHPDEnable.ImageIndex = 0;
            this.SinkHPDEnable.ImageList = this.PBImageList;
            this.SinkHPDEnable.Location = new Point(10, 160);
            this.SinkHPDEnable.Name = "SinkHPDEnable";
            this.SinkHPDEnable.Size = new Size(26, 26);
            this.SinkHPDEnable.Click += new System.EventHandler(this.SinkHPDEnable_Click);
            // 
            // LabelSinkHPDEnableButton
            // 
            this.LabelSinkHPDEnableButton.Location = new Point(42, 164);
            this.LabelSinkHPDEnableButton.Name = "LabelSinkHPDEnableButton";
            this.LabelSinkHPDEnableButton.Size = new Size(190, 18);
            this.LabelSinkHPDEnableButton.Text = "Sink HPD Enable";
            // 
            // MiscGroupBox
            // 
            this.MiscGroupBox.Controls.Add(this.LabelMisc);
            this.MiscGroupBox.Controls.Add(this.USBPairPB);
            this.MiscGroupBox.Controls.Add(this.labelUSBPair);
            this.MiscGroupBox.Controls.Add(this.buttonCoreAScalerMode);
            this.MiscGroupBox.Controls.Add(this.labelCoreAScalerMode);
            this.MiscGroupBox.Controls.Add(this.buttonCoreBScalerMode);
            this.MiscGroupBox.Controls.Add(this.labelCoreBScalerMode);
            this.MiscGroupBox.Controls.Add(this.checkBoxReset);
            this.MiscGroupBox.Controls.Add(this.LabelEncryption);
            this.MiscGroupBox.Controls.Add(this.Encryption);
            this.MiscGroupBox.Location = new Point(262, 6);
            this.MiscGroupBox.Name = "MiscGroupBox";
            this.MiscGroupBox.Size = new Size(250, 200);
            this.MiscGroupBox.Text = "Misc";
            // 
            // LabelMisc
            // 
            this.LabelMisc.Location = new Point(10, 18);
            this.LabelMisc.Name = "LabelMisc";
            this.LabelMisc.Size = new Size(230, 18);
            this.LabelMisc.Text = "Extender options";
            // 
            // USBPairPB
            // 
            this.USBPairPB.Appearance = Appearance.Button;
            this.USBPairPB.AutoCheck = false;
            this.USBPairPB.ImageIndex = 0;
            this.USBPairPB.ImageList = this.PBImageList;
            this.USBPairPB.Location = new Point(10, 40);
            this.USBPairPB.Name = "USBPairPB";
            this.USBPairPB.Size = new Size(26, 26);
            this.USBPairPB.Click += new System.EventHandler(this.USBPairPB_Click);
            // 
            // labelUSBPair
            // 
            this.labelUSBPair.Location = new Point(42, 44);
            this.labelUSBPair.Name = "labelUSBPair";
            this.labelUSBPair.Size = new Size(190, 18);
            this.labelUSBPair.Text = "USB Pair";
            // 
            // buttonCoreAScalerMode
            // 
            this.buttonCoreAScalerMode.Appearance = Appearance.Button;
            this.buttonCoreAScalerMode.AutoCheck = false;
            this.buttonCoreAScalerMode.ImageIndex = 0;
            this.buttonCoreAScalerMode.ImageList = this.PBImageList;
            this.buttonCoreAScalerMode.Location = new Point(10, 70);
            this.buttonCoreAScalerMode.Name = "buttonCoreAScalerMode";
            this.buttonCoreAScalerMode.Size = new Size(26, 26);
            this.buttonCoreAScalerMode.Click += new System.EventHandler(this.buttonCoreAScalerMode_Click);
            // 
            // labelCoreAScalerMode
            // 
            this.labelCoreAScalerMode.Location = new Point(42, 74);
            this.labelCoreAScalerMode.Name = "labelCoreAScalerMode";
            this.labelCoreAScalerMode.Size = new Size(190, 18);
            this.labelCoreAScalerMode.Text = "Core A Scaler";
            // 
            // buttonCoreBScalerMode
            // 
            this.buttonCoreBScalerMode.Appearance = Appearance.Button;
            this.buttonCoreBScalerMode.AutoCheck = false;
            this.buttonCoreBScalerMode.ImageIndex = 0;
            this.buttonCoreBScalerMode.ImageList = this.PBImageList;
            this.buttonCoreBScalerMode.Location = new Point(10, 100);
            this.buttonCoreBScalerMode.Name = "buttonCoreBScalerMode";
            this.buttonCoreBScalerMode.Size = new Size(26, 26);
            this.buttonCoreBScalerMode.Click += new System.EventHandler(this.buttonCoreBScalerMode_Click);
            // 
            // labelCoreBScalerMode
            // 
            this.labelCoreBScalerMode.Location = new Point(42, 104);
            this.labelCoreBScalerMode.Name = "labelCoreBScalerMode";
            this.labelCoreBScalerMode.Size = new Size(190, 18);
            this.labelCoreBScalerMode.Text = "Core B Scaler";
            // 
            // checkBoxReset
            // 
            this.checkBoxReset.Location = new Point(14, 132);
            this.checkBoxReset.Name = "checkBoxReset";
            this.checkBoxReset.Size = new Size(200, 20);
            this.checkBoxReset.Text = "Power Reset";
            this.checkBoxReset.Click += new System.EventHandler(this.checkBoxReset_Click);
            // 
            // LabelEncryption
            // 
            this.LabelEncryption.Location = new Point(10, 164);
            this.LabelEncryption.Name = "LabelEncryption";
            this.LabelEncryption.Size = new Size(110, 18);
            this.LabelEncryption.Text = "HDCP Encryption";
            this.LabelEncryption.Visible = false;
            // 
            // Encryption
            // 
            this.Encryption.Location = new Point(124, 162);
            this.Encryption.Name = "Encryption";
            this.Encryption.Size = new Size(100, 20);
            this.Encryption.Text = "Enabled";
            this.Encryption.Visible = false;
            this.Encryption.CheckedChanged += new System.EventHandler(this.Encryption_CheckChanged);
            // 
            // StatusBoxGroup
            // 
            this.StatusBoxGroup.Controls.Add(this.LabelSoftwareVersion);
            this.StatusBoxGroup.Controls.Add(this.LabelFirmwareVersion);
            this.StatusBoxGroup.Controls.Add(this.LabelCoreAVersion);
            this.StatusBoxGroup.Controls.Add(this.LabelCoreBVersion);
            this.StatusBoxGroup.Location = new Point(518, 6);
            this.StatusBoxGroup.Name = "StatusBoxGroup";
            this.StatusBoxGroup.Size = new Size(250, 100);
            this.StatusBoxGroup.Text = "Versions";
            // 
            // LabelSoftwareVersion
            // 
            this.LabelSoftwareVersion.Location = new Point(10, 18);
            this.LabelSoftwareVersion.Name = "LabelSoftwareVersion";
            this.LabelSoftwareVersion.Size = new Size(230, 18);
            this.LabelSoftwareVersion.Text = "";
            // 
            // LabelFirmwareVersion
            // 
            this.LabelFirmwareVersion.Location = new Point(10, 37);
            this.LabelFirmwareVersion.Name = "LabelFirmwareVersion";
            this.LabelFirmwareVersion.Size = new Size(230, 18);
            this.LabelFirmwareVersion.Text = "";
            // 
            // LabelCoreAVersion
            // 
            this.LabelCoreAVersion.Location = new Point(10, 56);
            this.LabelCoreAVersion.Name = "LabelCoreAVersion";
            this.LabelCoreAVersion.Size = new Size(230, 18);
            this.LabelCoreAVersion.Text = "";
            // 
            // LabelCoreBVersion
            // 
            this.LabelCoreBVersion.Location = new Point(10, 75);
            this.LabelCoreBVersion.Name = "LabelCoreBVersion";
            this.LabelCoreBVersion.Size = new Size(230, 18);
            this.LabelCoreBVersion.Text = "";
            // 
            // ControlsGroup
            // 
            this.ControlsGroup.Controls.Add(this.numericUpDownGroupA);
            this.ControlsGroup.Controls.Add(this.numericUpDownGroupB);
            this.ControlsGroup.Location = new Point(518, 110);
            this.ControlsGroup.Name = "ControlsGroup";
            this.ControlsGroup.Size = new Size(250, 96);
            this.ControlsGroup.Text = "Group A / Group B";
            // 
            // numericUpDownGroupA
            // 
            this.numericUpDownGroupA.Location = new Point(10, 24);
            this.numericUpDownGroupA.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownGroupA.Name = "numericUpDownGroupA";
            this.numericUpDownGroupA.Size = new Size(100, 20);
            this.numericUpDownGroupA.Tag = "0";
            this.numericUpDownGroupA.ValueChanged += new System.EventHandler(this.numericUpDownGroup_ValueChanged);
            // 
            // numericUpDownGroupB
            // 
            this.numericUpDownGroupB.Location = new Point(130, 24);
            this.numericUpDownGroupB.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownGroupB.Name = "numericUpDownGroupB";
            this.numericUpDownGroupB.Size = new Size(100, 20);
            this.numericUpDownGroupB.Tag = "1";
            this.numericUpDownGroupB.ValueChanged += new System.EventHandler(this.numericUpDownGroup_ValueChanged);
            // 
            // GroupBoxControls
            // 
            this.GroupBoxControls.Controls.Add(this.LabelRS232BaudRate);
            this.GroupBoxControls.Controls.Add(this.LabelRS232Parity);
            this.GroupBoxControls.Controls.Add(this.labelRS232Delay);
            this.GroupBoxControls.Controls.Add(this.RS232BaudRate);
            this.GroupBoxControls.Controls.Add(this.RS232Parity);
            this.GroupBoxControls.Controls.Add(this.numericUpRS232Delay);
            this.GroupBoxControls.Controls.Add(this.LabelSerialDelay);
            this.GroupBoxControls.Controls.Add(this.LabelCommand);
            this.GroupBoxControls.Controls.Add(this.LabelFunctionList);
            this.GroupBoxControls.Controls.Add(this.labelButtonInfo);
            this.GroupBoxControls.Controls.Add(this.labelIRProtocol);
            this.GroupBoxControls.Location = new Point(518, 210);
            this.GroupBoxControls.Name = "GroupBoxControls";
            this.GroupBoxControls.Size = new Size(250, 260);
            this.GroupBoxControls.Text = "RS232 / IR";
            // 
            // LabelRS232BaudRate
            // 
            this.LabelRS232BaudRate.Location = new Point(10, 24);
            this.LabelRS232BaudRate.Name = "LabelRS232BaudRate";
            this.LabelRS232BaudRate.Size = new Size(90, 18);
            this.LabelRS232BaudRate.Text = "Baud Rate";
            // 
            // LabelRS232Parity
            // 
            this.LabelRS232Parity.Location = new Point(10, 52);
            this.LabelRS232Parity.Name = "LabelRS232Parity";
            this.LabelRS232Parity.Size = new Size(90, 18);
            this.LabelRS232Parity.Text = "Parity";
            // 
            // labelRS232Delay
            // 
            this.labelRS232Delay.Location = new Point(10, 80);
            this.labelRS232Delay.Name = "labelRS232Delay";
            this.labelRS232Delay.Size = new Size(90, 18);
            this.labelRS232Delay.Text = "Delay";
            // 
            // RS232BaudRate
            // 
            this.RS232BaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.RS232BaudRate.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
            this.RS232BaudRate.Location = new Point(110, 20);
            this.RS232BaudRate.Name = "RS232BaudRate";
            this.RS232BaudRate.Size = new Size(120, 21);
            this.RS232BaudRate.SelectionChangeCommitted += new System.EventHandler(this.RS232BaudRate_SelectedIndexCommitted);
            // 
            // RS232Parity
            // 
            this.RS232Parity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.RS232Parity.Items.AddRange(new object[] { "None", "Odd", "Even" });
            this.RS232Parity.Location = new Point(110, 48);
            this.RS232Parity.Name = "RS232Parity";
            this.RS232Parity.Size = new Size(120, 21);
            this.RS232Parity.SelectionChangeCommitted += new System.EventHandler(this.RS232Parity_SelectedIndexCommitted);
            // 
            // numericUpRS232Delay
            // 
            this.numericUpRS232Delay.Location = new Point(110, 76);
            this.numericUpRS232Delay.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpRS232Delay.Name = "numericUpRS232Delay";
            this.numericUpRS232Delay.Size = new Size(70, 20);
            this.numericUpRS232Delay.ValueChanged += new System.EventHandler(this.numericUpDownRS232Delay_ValueChanged);
            // 
            // LabelSerialDelay
            // 
            this.LabelSerialDelay.Location = new Point(186, 80);
            this.LabelSerialDelay.Name = "LabelSerialDelay";
            this.LabelSerialDelay.Size = new Size(50, 18);
            this.LabelSerialDelay.Text = "ms";
            // 
            // LabelCommand
            // 
            this.LabelCommand.Location = new Point(10, 110);
            this.LabelCommand.Name = "LabelCommand";
            this.LabelCommand.Size = new Size(230, 18);
            this.LabelCommand.Text = "Commands pass through the extender";
            // 
            // LabelFunctionList
            // 
            this.LabelFunctionList.Location = new Point(10, 132);
            this.LabelFunctionList.Name = "LabelFunctionList";
            this.LabelFunctionList.Size = new Size(230, 18);
            this.LabelFunctionList.Text = "Functions: baud, parity, delay";
            // 
            // labelButtonInfo
            // 
            this.labelButtonInfo.Location = new Point(10, 154);
            this.labelButtonInfo.Name = "labelButtonInfo";
            this.labelButtonInfo.Size = new Size(230, 18);
            this.labelButtonInfo.Text = "Settings apply at once";
            // 
            // labelIRProtocol
            // 
            this.labelIRProtocol.Location = new Point(10, 176);
            this.labelIRProtocol.Name = "labelIRProtocol";
            this.labelIRProtocol.Size = new Size(230, 18);
            this.labelIRProtocol.Text = "IR passes through unchanged";
            // 
            // ADGroup
            // 
            this.ADGroup.Controls.Add(this.labelHDMIA);
            this.ADGroup.Controls.Add(this.labelLoopOutA);
            this.ADGroup.Controls.Add(this.labelCoreOutA);
            this.ADGroup.Controls.Add(this.labelSplitter1HPD);
            this.ADGroup.Controls.Add(this.labelHDMIB);
            this.ADGroup.Controls.Add(this.labelLoopOutB);
            this.ADGroup.Controls.Add(this.labelCoreOutB);
            this.ADGroup.Controls.Add(this.labelSplitter2HPD);
            this.ADGroup.Controls.Add(this.Node0);
            this.ADGroup.Controls.Add(this.Node1);
            this.ADGroup.Controls.Add(this.Node2);
            this.ADGroup.Controls.Add(this.Node3);
            this.ADGroup.Controls.Add(this.Node4);
            this.ADGroup.Controls.Add(this.Node5);
            this.ADGroup.Controls.Add(this.radioButtonSplitter1Video);
            this.ADGroup.Controls.Add(this.radioButtonSplitter1CoreHPD);
            this.ADGroup.Controls.Add(this.radioButtonSplitter1LoopOutHPD);
            this.ADGroup.Controls.Add(this.radioButtonSplitter2Video);
            this.ADGroup.Controls.Add(this.radioButtonSplitter2CoreHPD);
            this.ADGroup.Controls.Add(this.radioButtonSplitter2LoopOutHPD);
            this.ADGroup.Controls.Add(this.label1);
            this.ADGroup.Controls.Add(this.labelNode0State);
            this.ADGroup.Controls.Add(this.labelNode0Flags);
            this.ADGroup.Controls.Add(this.label2);
            this.ADGroup.Controls.Add(this.labelNode1State);
            this.ADGroup.Controls.Add(this.labelNode1Flags);
            this.ADGroup.Controls.Add(this.label3);
            this.ADGroup.Controls.Add(this.labelLinkAMode);
            this.ADGroup.Controls.Add(this.labelLinkAState);
            this.ADGroup.Controls.Add(this.labelLinkBMode);
            this.ADGroup.Controls.Add(this.labelLinkBState);
            this.ADGroup.Location = new Point(6, 210);
            this.ADGroup.Name = "ADGroup";
            this.ADGroup.Size = new Size(506, 260);
            this.ADGroup.Text = "Connections";
            // 
            // labelHDMIA
            // 
            this.labelHDMIA.ImageAlign = ContentAlignment.MiddleLeft;
            this.labelHDMIA.ImageIndex = 0;
            this.labelHDMIA.ImageList = this.LEDImageList;
            this.labelHDMIA.Location = new Point(10, 20);
            this.labelHDMIA.Name = "labelHDMIA";
            this.labelHDMIA.Size = new Size(104, 20);
            this.labelHDMIA.Text = "HDMI A In";
            this.labelHDMIA.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelLoopOutA
            // 
            this.labelLoopOutA.ImageAlign = ContentAlignment.MiddleLeft;
            this.labelLoopOutA.ImageIndex = 0;
            this.labelLoopOutA.ImageList = this.LEDImageList;
            this.labelLoopOutA.Location = new Point(134, 20);
            this.labelLoopOutA.Name = "labelLoopOutA";
            this.labelLoopOutA.Size = new Size(104, 20);
            this.labelLoopOutA.Text = "Loop Out A";
            this.labelLoopOutA.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelCoreOutA
            // 
            this.labelCoreOutA.ImageAlign = ContentAlignment.MiddleLeft;
            this.labelCoreOutA.ImageIndex = 0;
            this.labelCoreOutA.ImageList = this.LEDImageList;
            this.labelCoreOutA.Location = new Point(258, 20);
            this.labelCoreOutA.Name = "labelCoreOutA";
            this.labelCoreOutA.Size = new Size(104, 20);
            this.labelCoreOutA.Text = "Core Out A";
            this.labelCoreOutA.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelSplitter1HPD
            // 
            this.labelSplitter1HPD.ImageAlign = ContentAlignment.MiddleLeft;
            this.labelSplitter1HPD.ImageIndex = 0;
            this.labelSplitter1HPD.ImageList = this.LEDImageList;
            this.labelSplitter1HPD.Location = new Point(382, 20);
            this.labelSplitter1HPD.Name = "labelSplitter1HPD";
            this.labelSplitter1HPD.Size = new Size(104, 20);
            this.labelSplitter1HPD.Text = "Splitter 1 HPD";
            this.labelSplitter1HPD.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelHDMIB
            // 
            this.labelHDMIB.ImageAlign = ContentAlignment.MiddleLeft;
            this.labelHDMIB.ImageIndex = 0;
            this.labelHDMIB.ImageList = this.LEDImageList;
            this.labelHDMIB.Location = new Point(10, 44);
            this.labelHDMIB.Name = "labelHDMIB";
            this.labelHDMIB.Size = new Size(104, 20);
            this.labelHDMIB.Text = "HDMI B In";
            this.labelHDMIB.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelLoopOutB
            // 
            this.labelLoopOutB.ImageAlign = ContentAlignment.MiddleLeft;
            this.labelLoopOutB.ImageIndex = 0;
            this.labelLoopOutB.ImageList = this.LEDImageList;
            this.labelLoopOutB.Location = new Point(134, 44);
            this.labelLoopOutB.Name = "labelLoopOutB";
            this.labelLoopOutB.Size = new Size(104, 20);
            this.labelLoopOutB.Text = "Loop Out B";
            this.labelLoopOutB.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelCoreOutB
            // 
            this.labelCoreOutB.ImageAlign = ContentAlignment.MiddleLeft;
            this.labelCoreOutB.ImageIndex = 0;
            this.labelCoreOutB.ImageList = this.LEDImageList;
            this.labelCoreOutB.Location = new Point(258, 44);
            this.labelCoreOutB.Name = "labelCoreOutB";
            this.labelCoreOutB.Size = new Size(104, 20);
            this.labelCoreOutB.Text = "Core Out B";
            this.labelCoreOutB.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelSplitter2HPD
            // 
            this.labelSplitter2HPD.ImageAlign = ContentAlignment.MiddleLeft;
            this.labelSplitter2HPD.ImageIndex = 0;
            this.labelSplitter2HPD.ImageList = this.LEDImageList;
            this.labelSplitter2HPD.Location = new Point(382, 44);
            this.labelSplitter2HPD.Name = "labelSplitter2HPD";
            this.labelSplitter2HPD.Size = new Size(104, 20);
            this.labelSplitter2HPD.Text = "Splitter 2 HPD";
            this.labelSplitter2HPD.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Node0
            // 
            this.Node0.ImageAlign = ContentAlignment.MiddleLeft;
            this.Node0.ImageIndex = 0;
            this.Node0.ImageList = this.LEDImageList;
            this.Node0.Location = new Point(10, 72);
            this.Node0.Name = "Node0";
            this.Node0.Size = new Size(66, 20);
            this.Node0.Text = "Node 0";
            this.Node0.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Node1
            // 
            this.Node1.ImageAlign = ContentAlignment.MiddleLeft;
            this.Node1.ImageIndex = 0;
            this.Node1.ImageList = this.LEDImageList;
            this.Node1.Location = new Point(90, 72);
            this.Node1.Name = "Node1";
            this.Node1.Size = new Size(66, 20);
            this.Node1.Text = "Node 1";
            this.Node1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Node2
            // 
            this.Node2.ImageAlign = ContentAlignment.MiddleLeft;
            this.Node2.ImageIndex = 0;
            this.Node2.ImageList = this.LEDImageList;
            this.Node2.Location = new Point(170, 72);
            this.Node2.Name = "Node2";
            this.Node2.Size = new Size(66, 20);
            this.Node2.Text = "Node 2";
            this.Node2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Node3
            // 
            this.Node3.ImageAlign = ContentAlignment.MiddleLeft;
            this.Node3.ImageIndex = 0;
            this.Node3.ImageList = this.LEDImageList;
            this.Node3.Location = new Point(250, 72);
            this.Node3.Name = "Node3";
            this.Node3.Size = new Size(66, 20);
            this.Node3.Text = "Node 3";
            this.Node3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Node4
            // 
            this.Node4.ImageAlign = ContentAlignment.MiddleLeft;
            this.Node4.ImageIndex = 0;
            this.Node4.ImageList = this.LEDImageList;
            this.Node4.Location = new Point(330, 72);
            this.Node4.Name = "Node4";
            this.Node4.Size = new Size(66, 20);
            this.Node4.Text = "Node 4";
            this.Node4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Node5
            // 
            this.Node5.ImageAlign = ContentAlignment.MiddleLeft;
            this.Node5.ImageIndex = 0;
            this.Node5.ImageList = this.LEDImageList;
            this.Node5.Location = new Point(410, 72);
            this.Node5.Name = "Node5";
            this.Node5.Size = new Size(66, 20);
            this.Node5.Text = "Node 5";
            this.Node5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // radioButtonSplitter1Video
            // 
            this.radioButtonSplitter1Video.AutoCheck = false;
            this.radioButtonSplitter1Video.Location = new Point(10, 100);
            this.radioButtonSplitter1Video.Name = "radioButtonSplitter1Video";
            this.radioButtonSplitter1Video.Size = new Size(150, 20);
            this.radioButtonSplitter1Video.Text = "Splitter 1 Video";
            // 
            // radioButtonSplitter1CoreHPD
            // 
            this.radioButtonSplitter1CoreHPD.AutoCheck = false;
            this.radioButtonSplitter1CoreHPD.Location = new Point(170, 100);
            this.radioButtonSplitter1CoreHPD.Name = "radioButtonSplitter1CoreHPD";
            this.radioButtonSplitter1CoreHPD.Size = new Size(150, 20);
            this.radioButtonSplitter1CoreHPD.Text = "Core HPD";
            // 
            // radioButtonSplitter1LoopOutHPD
            // 
            this.radioButtonSplitter1LoopOutHPD.AutoCheck = false;
            this.radioButtonSplitter1LoopOutHPD.Location = new Point(330, 100);
            this.radioButtonSplitter1LoopOutHPD.Name = "radioButtonSplitter1LoopOutHPD";
            this.radioButtonSplitter1LoopOutHPD.Size = new Size(150, 20);
            this.radioButtonSplitter1LoopOutHPD.Text = "Loop Out HPD";
            // 
            // radioButtonSplitter2Video
            // 
            this.radioButtonSplitter2Video.AutoCheck = false;
            this.radioButtonSplitter2Video.Location = new Point(10, 124);
            this.radioButtonSplitter2Video.Name = "radioButtonSplitter2Video";
            this.radioButtonSplitter2Video.Size = new Size(150, 20);
            this.radioButtonSplitter2Video.Text = "Splitter 2 Video";
            // 
            // radioButtonSplitter2CoreHPD
            // 
            this.radioButtonSplitter2CoreHPD.AutoCheck = false;
            this.radioButtonSplitter2CoreHPD.Location = new Point(170, 124);
            this.radioButtonSplitter2CoreHPD.Name = "radioButtonSplitter2CoreHPD";
            this.radioButtonSplitter2CoreHPD.Size = new Size(150, 20);
            this.radioButtonSplitter2CoreHPD.Text = "Core HPD";
            // 
            // radioButtonSplitter2LoopOutHPD
            // 
            this.radioButtonSplitter2LoopOutHPD.AutoCheck = false;
            this.radioButtonSplitter2LoopOutHPD.Location = new Point(330, 124);
            this.radioButtonSplitter2LoopOutHPD.Name = "radioButtonSplitter2LoopOutHPD";
            this.radioButtonSplitter2LoopOutHPD.Size = new Size(150, 20);
            this.radioButtonSplitter2LoopOutHPD.Text = "Loop Out HPD";
            // 
            // label1
            // 
            this.label1.Location = new Point(10, 154);
            this.label1.Name = "label1";
            this.label1.Size = new Size(150, 18);
            this.label1.Text = "Core A state / flags";
            // 
            // labelNode0State
            // 
            this.labelNode0State.Location = new Point(170, 154);
            this.labelNode0State.Name = "labelNode0State";
            this.labelNode0State.Size = new Size(40, 18);
            this.labelNode0State.Text = "00";
            // 
            // labelNode0Flags
            // 
            this.labelNode0Flags.Location = new Point(216, 154);
            this.labelNode0Flags.Name = "labelNode0Flags";
            this.labelNode0Flags.Size = new Size(40, 18);
            this.labelNode0Flags.Text = "00";
            // 
            // label2
            // 
            this.label2.Location = new Point(10, 176);
            this.label2.Name = "label2";
            this.label2.Size = new Size(150, 18);
            this.label2.Text = "Core B state / flags";
            // 
            // labelNode1State
            // 
            this.labelNode1State.Location = new Point(170, 176);
            this.labelNode1State.Name = "labelNode1State";
            this.labelNode1State.Size = new Size(40, 18);
            this.labelNode1State.Text = "00";
            // 
            // labelNode1Flags
            // 
            this.labelNode1Flags.Location = new Point(216, 176);
            this.labelNode1Flags.Name = "labelNode1Flags";
            this.labelNode1Flags.Size = new Size(40, 18);
            this.labelNode1Flags.Text = "00";
            // 
            // label3
            // 
            this.label3.Location = new Point(10, 198);
            this.label3.Name = "label3";
            this.label3.Size = new Size(150, 18);
            this.label3.Text = "Link A / B mode, state";
            // 
            // labelLinkAMode
            // 
            this.labelLinkAMode.Location = new Point(170, 198);
            this.labelLinkAMode.Name = "labelLinkAMode";
            this.labelLinkAMode.Size = new Size(40, 18);
            this.labelLinkAMode.Text = "00";
            // 
            // labelLinkAState
            // 
            this.labelLinkAState.Location = new Point(216, 198);
            this.labelLinkAState.Name = "labelLinkAState";
            this.labelLinkAState.Size = new Size(40, 18);
            this.labelLinkAState.Text = "00";
            // 
            // labelLinkBMode
            // 
            this.labelLinkBMode.Location = new Point(262, 198);
            this.labelLinkBMode.Name = "labelLinkBMode";
            this.labelLinkBMode.Size = new Size(40, 18);
            this.labelLinkBMode.Text = "00";
            // 
            // labelLinkBState
            // 
            this.labelLinkBState.Location = new Point(308, 198);
            this.labelLinkBState.Name = "labelLinkBState";
            this.labelLinkBState.Size = new Size(40, 18);
            this.labelLinkBState.Text = "00";
            // 
            // EdidGroup
            // 
            this.EdidGroup.Controls.Add(this.BinInfo);
            this.EdidGroup.Controls.Add(this.LabelHeader);
            this.EdidGroup.Controls.Add(this.HeaderPF);
            this.EdidGroup.Controls.Add(this.LabelChecksum);
            this.EdidGroup.Controls.Add(this.Checksum);
            this.EdidGroup.Controls.Add(this.LabelMFGName);
            this.EdidGroup.Controls.Add(this.MFGName);
            this.EdidGroup.Controls.Add(this.LabelModel);
            this.EdidGroup.Controls.Add(this.Model);
            this.EdidGroup.Controls.Add(this.LabelSN);
            this.EdidGroup.Controls.Add(this.SN);
            this.EdidGroup.Controls.Add(this.LabelMFGWeek);
            this.EdidGroup.Controls.Add(this.MFGWeek);
            this.EdidGroup.Controls.Add(this.LabelMFGYear);
            this.EdidGroup.Controls.Add(this.MFGYear);
            this.EdidGroup.Controls.Add(this.LabelEDIDVersion);
            this.EdidGroup.Controls.Add(this.EDIDVersion);
            this.EdidGroup.Controls.Add(this.LabelInterface);
            this.EdidGroup.Controls.Add(this.Interface);
            this.EdidGroup.Controls.Add(this.LabelColorDepth);
            this.EdidGroup.Controls.Add(this.ColorDepth);
            this.EdidGroup.Controls.Add(this.LabelSize);
            this.EdidGroup.Controls.Add(this.ImageSize);
            this.EdidGroup.Controls.Add(this.LabelGamma);
            this.EdidGroup.Controls.Add(this.Gamma);
            this.EdidGroup.Controls.Add(this.LabelColorType);
            this.EdidGroup.Controls.Add(this.ColorType);
            this.EdidGroup.Controls.Add(this.LabelDPMS);
            this.EdidGroup.Controls.Add(this.DPMSList);
            this.EdidGroup.Controls.Add(this.ColorEncoding);
            this.EdidGroup.Controls.Add(this.AnalogList);
            this.EdidGroup.Controls.Add(this.LabelEstTimingList);
            this.EdidGroup.Controls.Add(this.EstTimingList);
            this.EdidGroup.Location = new Point(6, 6);
            this.EdidGroup.Name = "EdidGroup";
            this.EdidGroup.Size = new Size(764, 462);
            this.EdidGroup.Text = "EDID";
            // 
            // BinInfo
            // 
            this.BinInfo.AllowUserToAddRows = false;
            this.BinInfo.AllowUserToDeleteRows = false;
            this.BinInfo.AllowUserToResizeRows = false;
            this.BinInfo.Location = new Point(10, 20);
            this.BinInfo.Name = "BinInfo";
            this.BinInfo.RowHeadersVisible = false;
            this.BinInfo.Size = new Size(476, 360);
            this.BinInfo.KeyDown += new KeyEventHandler(this.HexOnlyKeyDown);
            // 
            // LabelHeader
            // 
            this.LabelHeader.Location = new Point(496, 20);
            this.LabelHeader.Name = "LabelHeader";
            this.LabelHeader.Size = new Size(60, 18);
            this.LabelHeader.Text = "Header";
            // 
            // HeaderPF
            // 
            this.HeaderPF.Location = new Point(558, 20);
            this.HeaderPF.Name = "HeaderPF";
            this.HeaderPF.Size = new Size(70, 18);
            this.HeaderPF.Text = "";
            // 
            // LabelChecksum
            // 
            this.LabelChecksum.Location = new Point(628, 20);
            this.LabelChecksum.Name = "LabelChecksum";
            this.LabelChecksum.Size = new Size(60, 18);
            this.LabelChecksum.Text = "Checksum";
            // 
            // Checksum
            // 
            this.Checksum.Location = new Point(690, 20);
            this.Checksum.Name = "Checksum";
            this.Checksum.Size = new Size(70, 18);
            this.Checksum.Text = "";
            // 
            // LabelMFGName
            // 
            this.LabelMFGName.Location = new Point(496, 40);
            this.LabelMFGName.Name = "LabelMFGName";
            this.LabelMFGName.Size = new Size(60, 18);
            this.LabelMFGName.Text = "Maker";
            // 
            // MFGName
            // 
            this.MFGName.Location = new Point(558, 40);
            this.MFGName.Name = "MFGName";
            this.MFGName.Size = new Size(70, 18);
            this.MFGName.Text = "";
            // 
            // LabelModel
            // 
            this.LabelModel.Location = new Point(628, 40);
            this.LabelModel.Name = "LabelModel";
            this.LabelModel.Size = new Size(60, 18);
            this.LabelModel.Text = "Model";
            // 
            // Model
            // 
            this.Model.Location = new Point(690, 40);
            this.Model.Name = "Model";
            this.Model.Size = new Size(70, 18);
            this.Model.Text = "";
            // 
            // LabelSN
            // 
            this.LabelSN.Location = new Point(496, 60);
            this.LabelSN.Name = "LabelSN";
            this.LabelSN.Size = new Size(60, 18);
            this.LabelSN.Text = "Serial #";
            // 
            // SN
            // 
            this.SN.Location = new Point(558, 60);
            this.SN.Name = "SN";
            this.SN.Size = new Size(70, 18);
            this.SN.Text = "";
            // 
            // LabelMFGWeek
            // 
            this.LabelMFGWeek.Location = new Point(628, 60);
            this.LabelMFGWeek.Name = "LabelMFGWeek";
            this.LabelMFGWeek.Size = new Size(60, 18);
            this.LabelMFGWeek.Text = "Week";
            // 
            // MFGWeek
            // 
            this.MFGWeek.Location = new Point(690, 60);
            this.MFGWeek.Name = "MFGWeek";
            this.MFGWeek.Size = new Size(70, 18);
            this.MFGWeek.Text = "";
            // 
            // LabelMFGYear
            // 
            this.LabelMFGYear.Location = new Point(496, 80);
            this.LabelMFGYear.Name = "LabelMFGYear";
            this.LabelMFGYear.Size = new Size(60, 18);
            this.LabelMFGYear.Text = "Year";
            // 
            // MFGYear
            // 
            this.MFGYear.Location = new Point(558, 80);
            this.MFGYear.Name = "MFGYear";
            this.MFGYear.Size = new Size(70, 18);
            this.MFGYear.Text = "";
            // 
            // LabelEDIDVersion
            // 
            this.LabelEDIDVersion.Location = new Point(628, 80);
            this.LabelEDIDVersion.Name = "LabelEDIDVersion";
            this.LabelEDIDVersion.Size = new Size(60, 18);
            this.LabelEDIDVersion.Text = "Version";
            // 
            // EDIDVersion
            // 
            this.EDIDVersion.Location = new Point(690, 80);
            this.EDIDVersion.Name = "EDIDVersion";
            this.EDIDVersion.Size = new Size(70, 18);
            this.EDIDVersion.Text = "";
            // 
            // LabelInterface
            // 
            this.LabelInterface.Location = new Point(496, 100);
            this.LabelInterface.Name = "LabelInterface";
            this.LabelInterface.Size = new Size(60, 18);
            this.LabelInterface.Text = "Interface";
            // 
            // Interface
            // 
            this.Interface.Location = new Point(558, 100);
            this.Interface.Name = "Interface";
            this.Interface.Size = new Size(70, 18);
            this.Interface.Text = "";
            // 
            // LabelColorDepth
            // 
            this.LabelColorDepth.Location = new Point(628, 100);
            this.LabelColorDepth.Name = "LabelColorDepth";
            this.LabelColorDepth.Size = new Size(60, 18);
            this.LabelColorDepth.Text = "Depth";
            // 
            // ColorDepth
            // 
            this.ColorDepth.Location = new Point(690, 100);
            this.ColorDepth.Name = "ColorDepth";
            this.ColorDepth.Size = new Size(70, 18);
            this.ColorDepth.Text = "";
            // 
            // LabelSize
            // 
            this.LabelSize.Location = new Point(496, 120);
            this.LabelSize.Name = "LabelSize";
            this.LabelSize.Size = new Size(60, 18);
            this.LabelSize.Text = "Size";
            // 
            // ImageSize
            // 
            this.ImageSize.Location = new Point(558, 120);
            this.ImageSize.Name = "ImageSize";
            this.ImageSize.Size = new Size(70, 18);
            this.ImageSize.Text = "";
            // 
            // LabelGamma
            // 
            this.LabelGamma.Location = new Point(628, 120);
            this.LabelGamma.Name = "LabelGamma";
            this.LabelGamma.Size = new Size(60, 18);
            this.LabelGamma.Text = "Gamma";
            // 
            // Gamma
            // 
            this.Gamma.Location = new Point(690, 120);
            this.Gamma.Name = "Gamma";
            this.Gamma.Size = new Size(70, 18);
            this.Gamma.Text = "";
            // 
            // LabelColorType
            // 
            this.LabelColorType.Location = new Point(496, 140);
            this.LabelColorType.Name = "LabelColorType";
            this.LabelColorType.Size = new Size(60, 18);
            this.LabelColorType.Text = "Type";
            // 
            // ColorType
            // 
            this.ColorType.Location = new Point(558, 140);
            this.ColorType.Name = "ColorType";
            this.ColorType.Size = new Size(70, 18);
            this.ColorType.Text = "";
            // 
            // LabelDPMS
            // 
            this.LabelDPMS.Location = new Point(496, 164);
            this.LabelDPMS.Name = "LabelDPMS";
            this.LabelDPMS.Size = new Size(120, 18);
            this.LabelDPMS.Text = "DPMS / Colour";
            // 
            // DPMSList
            // 
            this.DPMSList.Items.AddRange(new object[] { "Standby", "Suspend", "Active Off" });
            this.DPMSList.Location = new Point(496, 184);
            this.DPMSList.Name = "DPMSList";
            this.DPMSList.Size = new Size(120, 52);
            // 
            // ColorEncoding
            // 
            this.ColorEncoding.Items.AddRange(new object[] { "RGB 4:4:4", "YCrCb 4:4:4", "YCrCb 4:2:2" });
            this.ColorEncoding.Location = new Point(626, 184);
            this.ColorEncoding.Name = "ColorEncoding";
            this.ColorEncoding.Size = new Size(130, 52);
            // 
            // AnalogList
            // 
            this.AnalogList.Items.AddRange(new object[] { "Blank to Black", "Separate Sync", "Composite Sync", "Sync on Green", "Serration" });
            this.AnalogList.Location = new Point(496, 244);
            this.AnalogList.Name = "AnalogList";
            this.AnalogList.Size = new Size(260, 84);
            // 
            // LabelEstTimingList
            // 
            this.LabelEstTimingList.Location = new Point(10, 386);
            this.LabelEstTimingList.Name = "LabelEstTimingList";
            this.LabelEstTimingList.Size = new Size(200, 18);
            this.LabelEstTimingList.Text = "Established Timings";
            // 
            // EstTimingList
            // 
            this.EstTimingList.ColumnWidth = 120;
            this.EstTimingList.Items.AddRange(new object[] { "720x400@70", "720x400@88", "640x480@60", "640x480@67", "640x480@72", "640x480@75", "800x600@56", "800x600@60", "800x600@72", "800x600@75", "832x624@75", "1024x768@87i", "1024x768@60", "1024x768@70", "1024x768@75", "1280x1024@75", "1152x870@75" });
            this.EstTimingList.Location = new Point(10, 406);
            this.EstTimingList.MultiColumn = true;
            this.EstTimingList.Name = "EstTimingList";
            this.EstTimingList.Size = new Size(746, 52);
            // 
            // labelSelectedEdid
            // 
            this.labelSelectedEdid.Location = new Point(20, 16);
            this.labelSelectedEdid.Name = "labelSelectedEdid";
            this.labelSelectedEdid.Size = new Size(300, 18);
            this.labelSelectedEdid.Text = "Selected EDID";
            // 
            // radioButtonFHD
            // 
            this.radioButtonFHD.AutoCheck = false;
            this.radioButtonFHD.ImageAlign = ContentAlignment.MiddleLeft;
            this.radioButtonFHD.ImageIndex = 0;
            this.radioButtonFHD.ImageList = this.PBImageList;
            this.radioButtonFHD.Location = new Point(20, 44);
            this.radioButtonFHD.Name = "radioButtonFHD";
            this.radioButtonFHD.Size = new Size(220, 30);
            this.radioButtonFHD.Tag = "FHD";
            this.radioButtonFHD.Text = "1920x1080 (FHD)";
            this.radioButtonFHD.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.radioButtonFHD.Click += new System.EventHandler(this.radioButtonEDID_Click);
            // 
            // radioButtonQHD
            // 
            this.radioButtonQHD.AutoCheck = false;
            this.radioButtonQHD.ImageAlign = ContentAlignment.MiddleLeft;
            this.radioButtonQHD.ImageIndex = 0;
            this.radioButtonQHD.ImageList = this.PBImageList;
            this.radioButtonQHD.Location = new Point(20, 80);
            this.radioButtonQHD.Name = "radioButtonQHD";
            this.radioButtonQHD.Size = new Size(220, 30);
            this.radioButtonQHD.Tag = "QHD";
            this.radioButtonQHD.Text = "2560x1440 (QHD)";
            this.radioButtonQHD.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.radioButtonQHD.Click += new System.EventHandler(this.radioButtonEDID_Click);
            // 
            // radioButtonWQXGA
            // 
            this.radioButtonWQXGA.AutoCheck = false;
            this.radioButtonWQXGA.ImageAlign = ContentAlignment.MiddleLeft;
            this.radioButtonWQXGA.ImageIndex = 0;
            this.radioButtonWQXGA.ImageList = this.PBImageList;
            this.radioButtonWQXGA.Location = new Point(20, 116);
            this.radioButtonWQXGA.Name = "radioButtonWQXGA";
            this.radioButtonWQXGA.Size = new Size(220, 30);
            this.radioButtonWQXGA.Tag = "WQXGA";
            this.radioButtonWQXGA.Text = "2560x1600 (WQXGA)";
            this.radioButtonWQXGA.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.radioButtonWQXGA.Click += new System.EventHandler(this.radioButtonEDID_Click);
            // 
            // radioButtonUHD
            // 
            this.radioButtonUHD.AutoCheck = false;
            this.radioButtonUHD.ImageAlign = ContentAlignment.MiddleLeft;
            this.radioButtonUHD.ImageIndex = 0;
            this.radioButtonUHD.ImageList = this.PBImageList;
            this.radioButtonUHD.Location = new Point(20, 152);
            this.radioButtonUHD.Name = "radioButtonUHD";
            this.radioButtonUHD.Size = new Size(220, 30);
            this.radioButtonUHD.Tag = "UHD";
            this.radioButtonUHD.Text = "3840x2160 (UHD)";
            this.radioButtonUHD.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.radioButtonUHD.Click += new System.EventHandler(this.radioButtonEDID_Click);
            // 
            // radioButtonCustom
            // 
            this.radioButtonCustom.AutoCheck = false;
            this.radioButtonCustom.ImageAlign = ContentAlignment.MiddleLeft;
            this.radioButtonCustom.ImageIndex = 0;
            this.radioButtonCustom.ImageList = this.PBImageList;
            this.radioButtonCustom.Location = new Point(20, 188);
            this.radioButtonCustom.Name = "radioButtonCustom";
            this.radioButtonCustom.Size = new Size(220, 30);
            this.radioButtonCustom.Tag = "CUSTOM";
            this.radioButtonCustom.Text = "Custom...";
            this.radioButtonCustom.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.radioButtonCustom.Click += new System.EventHandler(this.radioButtonEDID_Click);
            // 
            // groupBoxUSBPolicy
            // 
            this.groupBoxUSBPolicy.Controls.Add(this.label4);
            this.groupBoxUSBPolicy.Controls.Add(this.checkedListBoxCoreAUSBPolicy);
            this.groupBoxUSBPolicy.Controls.Add(this.buttonCoreAUSBPolicy);
            this.groupBoxUSBPolicy.Controls.Add(this.label6);
            this.groupBoxUSBPolicy.Controls.Add(this.labelCoreAPolicyBits);
            this.groupBoxUSBPolicy.Controls.Add(this.label5);
            this.groupBoxUSBPolicy.Controls.Add(this.checkedListBoxCoreBUSBPolicy);
            this.groupBoxUSBPolicy.Controls.Add(this.buttonCoreBUSBPolicy);
            this.groupBoxUSBPolicy.Controls.Add(this.label7);
            this.groupBoxUSBPolicy.Controls.Add(this.labelCoreBPolicyBits);
            this.groupBoxUSBPolicy.Controls.Add(this.label8);
            this.groupBoxUSBPolicy.Controls.Add(this.label9);
            this.groupBoxUSBPolicy.Controls.Add(this.label10);
            this.groupBoxUSBPolicy.Location = new Point(6, 6);
            this.groupBoxUSBPolicy.Name = "groupBoxUSBPolicy";
            this.groupBoxUSBPolicy.Size = new Size(764, 300);
            this.groupBoxUSBPolicy.Text = "USB Policy";
            // 
            // label4
            // 
            this.label4.Location = new Point(10, 20);
            this.label4.Name = "label4";
            this.label4.Size = new Size(200, 18);
            this.label4.Text = "Core A";
            // 
            // checkedListBoxCoreAUSBPolicy
            // 
            this.checkedListBoxCoreAUSBPolicy.CheckOnClick = true;
            this.checkedListBoxCoreAUSBPolicy.Items.AddRange(new object[] { "Allow HID", "Allow Storage", "Allow Audio", "Allow Other", "Block HID", "Block Storage", "Block Audio", "Block Other" });
            this.checkedListBoxCoreAUSBPolicy.Location = new Point(10, 40);
            this.checkedListBoxCoreAUSBPolicy.Name = "checkedListBoxCoreAUSBPolicy";
            this.checkedListBoxCoreAUSBPolicy.Size = new Size(200, 140);
            this.checkedListBoxCoreAUSBPolicy.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxCoreAUSBPolicy_SelectedIndexChanged);
            // 
            // buttonCoreAUSBPolicy
            // 
            this.buttonCoreAUSBPolicy.Location = new Point(220, 40);
            this.buttonCoreAUSBPolicy.Name = "buttonCoreAUSBPolicy";
            this.buttonCoreAUSBPolicy.Size = new Size(75, 23);
            this.buttonCoreAUSBPolicy.Text = "Apply";
            this.buttonCoreAUSBPolicy.Visible = false;
            this.buttonCoreAUSBPolicy.Click += new System.EventHandler(this.buttonCoreAUSBPolicy_Click);
            // 
            // label6
            // 
            this.label6.Location = new Point(10, 190);
            this.label6.Name = "label6";
            this.label6.Size = new Size(80, 18);
            this.label6.Text = "Policy bits";
            // 
            // labelCoreAPolicyBits
            // 
            this.labelCoreAPolicyBits.Location = new Point(100, 190);
            this.labelCoreAPolicyBits.Name = "labelCoreAPolicyBits";
            this.labelCoreAPolicyBits.Size = new Size(80, 18);
            this.labelCoreAPolicyBits.Text = "";
            // 
            // label5
            // 
            this.label5.Location = new Point(390, 20);
            this.label5.Name = "label5";
            this.label5.Size = new Size(200, 18);
            this.label5.Text = "Core B";
            // 
            // checkedListBoxCoreBUSBPolicy
            // 
            this.checkedListBoxCoreBUSBPolicy.CheckOnClick = true;
            this.checkedListBoxCoreBUSBPolicy.Items.AddRange(new object[] { "Allow HID", "Allow Storage", "Allow Audio", "Allow Other", "Block HID", "Block Storage", "Block Audio", "Block Other" });
            this.checkedListBoxCoreBUSBPolicy.Location = new Point(390, 40);
            this.checkedListBoxCoreBUSBPolicy.Name = "checkedListBoxCoreBUSBPolicy";
            this.checkedListBoxCoreBUSBPolicy.Size = new Size(200, 140);
            this.checkedListBoxCoreBUSBPolicy.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxCoreBUSBPolicy_SelectedIndexChanged);
            // 
            // buttonCoreBUSBPolicy
            // 
            this.buttonCoreBUSBPolicy.Location = new Point(600, 40);
            this.buttonCoreBUSBPolicy.Name = "buttonCoreBUSBPolicy";
            this.buttonCoreBUSBPolicy.Size = new Size(75, 23);
            this.buttonCoreBUSBPolicy.Text = "Apply";
            this.buttonCoreBUSBPolicy.Visible = false;
            this.buttonCoreBUSBPolicy.Click += new System.EventHandler(this.buttonCoreBUSBPolicy_Click);
            // 
            // label7
            // 
            this.label7.Location = new Point(390, 190);
            this.label7.Name = "label7";
            this.label7.Size = new Size(80, 18);
            this.label7.Text = "Policy bits";
            // 
            // labelCoreBPolicyBits
            // 
            this.labelCoreBPolicyBits.Location = new Point(480, 190);
            this.labelCoreBPolicyBits.Name = "labelCoreBPolicyBits";
            this.labelCoreBPolicyBits.Size = new Size(80, 18);
            this.labelCoreBPolicyBits.Text = "";
            // 
            // label8
            // 
            this.label8.Location = new Point(10, 220);
            this.label8.Name = "label8";
            this.label8.Size = new Size(700, 18);
            this.label8.Text = "Check Allow or Block for each class of USB device.";
            // 
            // label9
            // 
            this.label9.Location = new Point(10, 240);
            this.label9.Name = "label9";
            this.label9.Size = new Size(700, 18);
            this.label9.Text = "Apply sends the policy to its core.";
            // 
            // label10
            // 
            this.label10.Location = new Point(10, 260);
            this.label10.Name = "label10";
            this.label10.Size = new Size(700, 18);
            this.label10.Text = "Policy bits show what the core holds.";
            // 
            // label11
            // 
            this.label11.Location = new Point(10, 16);
            this.label11.Name = "label11";
            this.label11.Size = new Size(560, 18);
            this.label11.Text = "Core A - resets, since boot, errors, since reset, RX clock, HPD errors";
            // 
            // LabelCoreAResetCount
            // 
            this.LabelCoreAResetCount.BorderStyle = BorderStyle.FixedSingle;
            this.LabelCoreAResetCount.Location = new Point(10, 38);
            this.LabelCoreAResetCount.Name = "LabelCoreAResetCount";
            this.LabelCoreAResetCount.Size = new Size(74, 18);
            this.LabelCoreAResetCount.Text = "0";
            // 
            // LabelCoreAResetsSinceBoot
            // 
            this.LabelCoreAResetsSinceBoot.BorderStyle = BorderStyle.FixedSingle;
            this.LabelCoreAResetsSinceBoot.Location = new Point(90, 38);
            this.LabelCoreAResetsSinceBoot.Name = "LabelCoreAResetsSinceBoot";
            this.LabelCoreAResetsSinceBoot.Size = new Size(74, 18);
            this.LabelCoreAResetsSinceBoot.Text = "0";
            // 
            // labelCoreAErrors
            // 
            this.labelCoreAErrors.BorderStyle = BorderStyle.FixedSingle;
            this.labelCoreAErrors.Location = new Point(170, 38);
            this.labelCoreAErrors.Name = "labelCoreAErrors";
            this.labelCoreAErrors.Size = new Size(74, 18);
            this.labelCoreAErrors.Text = "0";
            // 
            // labelErrorASinceReset
            // 
            this.labelErrorASinceReset.BorderStyle = BorderStyle.FixedSingle;
            this.labelErrorASinceReset.Location = new Point(250, 38);
            this.labelErrorASinceReset.Name = "labelErrorASinceReset";
            this.labelErrorASinceReset.Size = new Size(74, 18);
            this.labelErrorASinceReset.Text = "0";
            // 
            // labelRXAClock
            // 
            this.labelRXAClock.BorderStyle = BorderStyle.FixedSingle;
            this.labelRXAClock.Location = new Point(330, 38);
            this.labelRXAClock.Name = "labelRXAClock";
            this.labelRXAClock.Size = new Size(74, 18);
            this.labelRXAClock.Text = "0";
            // 
            // labelCOREAHPDErrors
            // 
            this.labelCOREAHPDErrors.BorderStyle = BorderStyle.FixedSingle;
            this.labelCOREAHPDErrors.Location = new Point(410, 38);
            this.labelCOREAHPDErrors.Name = "labelCOREAHPDErrors";
            this.labelCOREAHPDErrors.Size = new Size(74, 18);
            this.labelCOREAHPDErrors.Text = "0";
            // 
            // dataGridViewCoreAStatus
            // 
            this.dataGridViewCoreAStatus.AllowUserToAddRows = false;
            this.dataGridViewCoreAStatus.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2 });
            this.dataGridViewCoreAStatus.Location = new Point(500, 38);
            this.dataGridViewCoreAStatus.Name = "dataGridViewCoreAStatus";
            this.dataGridViewCoreAStatus.ReadOnly = true;
            this.dataGridViewCoreAStatus.RowHeadersVisible = false;
            this.dataGridViewCoreAStatus.Size = new Size(240, 50);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Resolution";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Refresh";
            this.Column2.Name = "Column2";
            // 
            // label12
            // 
            this.label12.Location = new Point(10, 106);
            this.label12.Name = "label12";
            this.label12.Size = new Size(560, 18);
            this.label12.Text = "Core B - resets, since boot, errors, since reset, RX clock, HPD errors";
            // 
            // LabelCoreBResetCount
            // 
            this.LabelCoreBResetCount.BorderStyle = BorderStyle.FixedSingle;
            this.LabelCoreBResetCount.Location = new Point(10, 128);
            this.LabelCoreBResetCount.Name = "LabelCoreBResetCount";
            this.LabelCoreBResetCount.Size = new Size(74, 18);
            this.LabelCoreBResetCount.Text = "0";
            // 
            // LabelCoreBResetsSinceBoot
            // 
            this.LabelCoreBResetsSinceBoot.BorderStyle = BorderStyle.FixedSingle;
            this.LabelCoreBResetsSinceBoot.Location = new Point(90, 128);
            this.LabelCoreBResetsSinceBoot.Name = "LabelCoreBResetsSinceBoot";
            this.LabelCoreBResetsSinceBoot.Size = new Size(74, 18);
            this.LabelCoreBResetsSinceBoot.Text = "0";
            // 
            // labelCoreBErrors
            // 
            this.labelCoreBErrors.BorderStyle = BorderStyle.FixedSingle;
            this.labelCoreBErrors.Location = new Point(170, 128);
            this.labelCoreBErrors.Name = "labelCoreBErrors";
            this.labelCoreBErrors.Size = new Size(74, 18);
            this.labelCoreBErrors.Text = "0";
            // 
            // labelErrorBSinceReset
            // 
            this.labelErrorBSinceReset.BorderStyle = BorderStyle.FixedSingle;
            this.labelErrorBSinceReset.Location = new Point(250, 128);
            this.labelErrorBSinceReset.Name = "labelErrorBSinceReset";
            this.labelErrorBSinceReset.Size = new Size(74, 18);
            this.labelErrorBSinceReset.Text = "0";
            // 
            // labelRXBClock
            // 
            this.labelRXBClock.BorderStyle = BorderStyle.FixedSingle;
            this.labelRXBClock.Location = new Point(330, 128);
            this.labelRXBClock.Name = "labelRXBClock";
            this.labelRXBClock.Size = new Size(74, 18);
            this.labelRXBClock.Text = "0";
            // 
            // labelCOREBHPDErrors
            // 
            this.labelCOREBHPDErrors.BorderStyle = BorderStyle.FixedSingle;
            this.labelCOREBHPDErrors.Location = new Point(410, 128);
            this.labelCOREBHPDErrors.Name = "labelCOREBHPDErrors";
            this.labelCOREBHPDErrors.Size = new Size(74, 18);
            this.labelCOREBHPDErrors.Text = "0";
            // 
            // dataGridViewCoreBStatus
            // 
            this.dataGridViewCoreBStatus.AllowUserToAddRows = false;
            this.dataGridViewCoreBStatus.Columns.AddRange(new DataGridViewColumn[] { this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn2 });
            this.dataGridViewCoreBStatus.Location = new Point(500, 128);
            this.dataGridViewCoreBStatus.Name = "dataGridViewCoreBStatus";
            this.dataGridViewCoreBStatus.ReadOnly = true;
            this.dataGridViewCoreBStatus.RowHeadersVisible = false;
            this.dataGridViewCoreBStatus.Size = new Size(240, 50);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Resolution";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Refresh";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // labelHPDAErrorCount
            // 
            this.labelHPDAErrorCount.BorderStyle = BorderStyle.FixedSingle;
            this.labelHPDAErrorCount.Location = new Point(10, 220);
            this.labelHPDAErrorCount.Name = "labelHPDAErrorCount";
            this.labelHPDAErrorCount.Size = new Size(74, 18);
            this.labelHPDAErrorCount.Text = "0";
            // 
            // SystemGroup
            // 
            this.SystemGroup.Controls.Add(this.SystemLog);
            this.SystemGroup.Controls.Add(this.SystemLogClearButton);
            this.SystemGroup.Controls.Add(this.GetInputReportButton);
            this.SystemGroup.Controls.Add(this.LabelOutputEnabled);
            this.SystemGroup.Controls.Add(this.OutputEnabled);
            this.SystemGroup.Controls.Add(this.LabelTimerInterval);
            this.SystemGroup.Controls.Add(this.TimerInterval);
            this.SystemGroup.Controls.Add(this.LabelRST);
            this.SystemGroup.Controls.Add(this.ResetSource);
            this.SystemGroup.Controls.Add(this.checkBoxLogErrors);
            this.SystemGroup.Location = new Point(810, 28);
            this.SystemGroup.Name = "SystemGroup";
            this.SystemGroup.Size = new Size(300, 530);
            this.SystemGroup.Text = "System";
            // 
            // SystemLog
            // 
            this.SystemLog.Location = new Point(10, 20);
            this.SystemLog.Name = "SystemLog";
            this.SystemLog.Size = new Size(280, 380);
            this.SystemLog.Text = "";
            // 
            // SystemLogClearButton
            // 
            this.SystemLogClearButton.Location = new Point(10, 408);
            this.SystemLogClearButton.Name = "SystemLogClearButton";
            this.SystemLogClearButton.Size = new Size(80, 23);
            this.SystemLogClearButton.Text = "Clear";
            this.SystemLogClearButton.Click += new System.EventHandler(this.SystemLogClearButton_Click);
            // 
            // GetInputReportButton
            // 
            this.GetInputReportButton.Location = new Point(100, 408);
            this.GetInputReportButton.Name = "GetInputReportButton";
            this.GetInputReportButton.Size = new Size(130, 23);
            this.GetInputReportButton.Text = "Get Input Report";
            this.GetInputReportButton.Click += new System.EventHandler(this.GetInputReportButton_Click);
            // 
            // LabelOutputEnabled
            // 
            this.LabelOutputEnabled.Location = new Point(10, 442);
            this.LabelOutputEnabled.Name = "LabelOutputEnabled";
            this.LabelOutputEnabled.Size = new Size(90, 18);
            this.LabelOutputEnabled.Text = "Output";
            // 
            // OutputEnabled
            // 
            this.OutputEnabled.Location = new Point(110, 440);
            this.OutputEnabled.Name = "OutputEnabled";
            this.OutputEnabled.Size = new Size(100, 20);
            this.OutputEnabled.Text = "Enabled";
            this.OutputEnabled.Click += new System.EventHandler(this.OutputEnabled_Click);
            // 
            // LabelTimerInterval
            // 
            this.LabelTimerInterval.Location = new Point(10, 468);
            this.LabelTimerInterval.Name = "LabelTimerInterval";
            this.LabelTimerInterval.Size = new Size(90, 18);
            this.LabelTimerInterval.Text = "Timer (ms)";
            // 
            // TimerInterval
            // 
            this.TimerInterval.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.TimerInterval.Location = new Point(110, 466);
            this.TimerInterval.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.TimerInterval.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            this.TimerInterval.Name = "TimerInterval";
            this.TimerInterval.Size = new Size(80, 20);
            this.TimerInterval.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.TimerInterval.ValueChanged += new System.EventHandler(this.TimerInterval_ValueChanged);
            // 
            // LabelRST
            // 
            this.LabelRST.Location = new Point(10, 494);
            this.LabelRST.Name = "LabelRST";
            this.LabelRST.Size = new Size(90, 18);
            this.LabelRST.Text = "Reset Source";
            // 
            // ResetSource
            // 
            this.ResetSource.Location = new Point(110, 494);
            this.ResetSource.Name = "ResetSource";
            this.ResetSource.Size = new Size(60, 18);
            this.ResetSource.Text = "00";
            // 
            // checkBoxLogErrors
            // 
            this.checkBoxLogErrors.Location = new Point(180, 492);
            this.checkBoxLogErrors.Name = "checkBoxLogErrors";
            this.checkBoxLogErrors.Size = new Size(110, 20);
            this.checkBoxLogErrors.Text = "Log Errors";
            // 
            // LEDImageList
            // 
            this.LEDImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.LEDImageList.Images.AddRange(new Image[] { Art("off"), Art("on") });
            this.LEDImageList.ImageSize = new Size(16, 16);
            // 
            // PowerLedImageList
            // 
            this.PowerLedImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.PowerLedImageList.Images.AddRange(new Image[] { Art("off"), Art("on") });
            this.PowerLedImageList.ImageSize = new Size(16, 16);
            // 
            // PBImageList
            // 
            this.PBImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.PBImageList.Images.AddRange(new Image[] { Art("off"), Art("on"), Art("off"), Art("off"), Art("off"), Art("pending") });
            this.PBImageList.ImageSize = new Size(16, 16);
            // 
            // timer1
            // 
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timerElapsed
            // 
            this.timerElapsed.Interval = 1000;
            this.timerElapsed.Tick += new System.EventHandler(this.timerElapsed_Tick);
            // 
            // Form1
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(800, 590);
            this.Controls.Add(this.ToolBar);
            this.Controls.Add(this.StatusStrip);
            this.Controls.Add(this.LabelTITLE);
            this.Controls.Add(this.WaitMessage);
            this.Controls.Add(this.CustomLogo);
            this.Controls.Add(this.SystemTabs);
            this.Controls.Add(this.SystemGroup);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "HDMI Extender Setup";
            this.FormClosed += new FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SystemGroup.ResumeLayout(false);
            this.groupBoxUSBPolicy.ResumeLayout(false);
            this.EdidGroup.ResumeLayout(false);
            this.ADGroup.ResumeLayout(false);
            this.GroupBoxControls.ResumeLayout(false);
            this.ControlsGroup.ResumeLayout(false);
            this.StatusBoxGroup.ResumeLayout(false);
            this.MiscGroupBox.ResumeLayout(false);
            this.ControlGroup.ResumeLayout(false);
            this.DebugTab.ResumeLayout(false);
            this.DebugTab.PerformLayout();
            this.USBTab.ResumeLayout(false);
            this.USBTab.PerformLayout();
            this.EDIDPresetsTab.ResumeLayout(false);
            this.EDIDPresetsTab.PerformLayout();
            this.EDIDTab.ResumeLayout(false);
            this.EDIDTab.PerformLayout();
            this.StatusTab.ResumeLayout(false);
            this.StatusTab.PerformLayout();
            this.SystemTabs.ResumeLayout(false);
            this.StatusStrip.ResumeLayout(false);
            this.StatusStrip.PerformLayout();
            this.ToolBar.ResumeLayout(false);
            this.ToolBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGroupA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGroupB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpRS232Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BinInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCoreAStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCoreBStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimerInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
