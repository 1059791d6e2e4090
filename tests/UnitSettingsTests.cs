/*
 * Checks that settings changed on the form reach the simulated unit's report 1 and EDID: name,
 * serial, the flag buttons, RS-232 and group values, the USB policy and factory default. Each
 * change is read back through app.State, whose report1 array holds the flags at byte 2, RS-232 and
 * group A at 3 to 7, the name at 9 to 16, group B at 17 and 18, the serial at 19 to 28 and the
 * policy at 29 to 31.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GUI.Tests
{
    public class UnitSettingsTests
    {
        [Fact]
        public void RenamesTheUnitAndMarksANinthCharacterRed()
        {
            using (var app = new App())
            {
                app.Unit("a.unit");
                app.Start();
                app.Connected();
                app.Do(f => f.DeviceName.Text = "KITCHEN");
                // The seven-letter name is padded with a space to fill eight bytes.
                Assert.Equal("KITCHEN ", Encoding.ASCII.GetString(app.State()["report1"], 9, 8));

                var key = new KeyPressEventArgs('X');
                // At eight characters the field is full, so the next key press is swallowed and
                // the box turns red while the stored name stays KITCHEN2.
                app.Do(f => { f.DeviceName.Text = "KITCHEN2"; App.Raise(f.DeviceName.TextBox, "OnKeyPress", key); });
                Assert.True(key.Handled);
                Assert.Equal(System.Drawing.Color.Red, app.Ui(f => f.DeviceName.BackColor));
                Assert.Equal("KITCHEN2", Encoding.ASCII.GetString(app.State()["report1"], 9, 8));
            }
        }

        [Fact]
        public void ProStampsANewSerialAndSendsATypedOne()
        {
            using (var app = new App())
            {
                app.Unit("a.unit");
                app.Expect("OK");
                app.Start("PRO");
                app.Answered();
                app.Connected();
                string stamp = Encoding.ASCII.GetString(app.State()["report1"], 19, 10).Trim();
                // The stamp must be a positive count no greater than the current Unix time plus
                // one day (86400 s) of slack.
                Assert.InRange(long.Parse(stamp), 1, (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds + 86400);
                Assert.StartsWith("ULTRA-4K Serial # Updated", app.Seen[0]);

                app.Do(f => f.SerialNumber.Text = "AB-123");
                // A typed serial is right-aligned in the 10-byte field: four spaces, then AB-123.
                Assert.Equal("    AB-123", Encoding.ASCII.GetString(app.State()["report1"], 19, 10));
            }
        }

        [Fact]
        public void TheUnitsButtonsReachTheUnit()
        {
            using (var app = new App())
            {
                // QHDEDID is given to the unit as its sink, distinct from the FHD EDID it starts
                // with, so learning and writing can be told apart.
                byte[] sink = Form1.QHDEDID;
                app.Unit("a.unit", App.Report1("OFFICE", "0000000042"), Form1.FHDEDID, "sink " + App.Hex(sink) + "\n");
                app.Start("WRITE");
                app.Connected();
                Func<byte> flags = () => app.State()["report1"][2];

                app.Do(f => f.EmulatePB.PerformClick());
                Assert.Equal(0x01, flags());
                app.WaitFor(f => f.EmulatePB.ImageIndex == 1 && f.BypassPB.ImageIndex == 0, "emulate to show");
                app.Do(f => f.BypassPB.PerformClick());
                Assert.Equal(0x00, flags());
                app.Do(f => f.SrcHPDPB.PerformClick());
                // Source HPD is checked through the last command sent, whose second byte must be
                // 06.
                Assert.EndsWith("06", app.Sent.Last().Substring(0, 4));
                app.Do(f => f.SinkHPDEnable.PerformClick());
                app.Do(f => f.USBPairPB.PerformClick());
                app.Do(f => f.buttonCoreAScalerMode.PerformClick());
                app.Do(f => f.buttonCoreBScalerMode.PerformClick());
                app.Do(f => App.Raise(f.checkBoxReset, "OnClick", EventArgs.Empty));
                app.WaitFor(f => f.Encryption.Visible, "WRITE to show encryption");
                app.Do(f => f.Encryption.Checked = true);
                // Bypass cleared 0x01, and the six settings clicked after it set 0x7E (126) in
                // byte 2.
                Assert.Equal(0x02 | 0x04 | 0x20 | 0x40 | 0x10 | 0x08, flags());
                app.WaitFor(f => f.SinkHPDEnable.ImageIndex == 1 && f.checkBoxReset.Checked && f.buttonCoreBScalerMode.ImageIndex == 1, "the flags to show");

                app.Do(f => f.LearnEDIDPB.PerformClick(), "Yes");
                Assert.Equal(sink, app.State()["edid"]);
                // Model 1440 is decoded from the learnt QHD EDID.
                app.WaitFor(f => app.Get<Label>("Model").Text == "1440", "the learnt EDID");
                // Answering No leaves the sink untouched; the write is repeated after Emulate,
                // answered Yes.
                app.Click("writeEDIDToolStripMenuItem", "No");
                Assert.Equal(sink, app.State()["sink"]);
                app.Do(f => f.EmulatePB.PerformClick());
                app.Click("writeEDIDToolStripMenuItem", "Yes");
                Assert.Equal(app.State()["edid"], app.State()["sink"]);

                app.Click("FactoryDefaultMenuItem", "Yes");
                app.WaitFor(f => f.LabelUSBStatus.Text == "Scanning for Hardware...", "the restart");
                app.Connected();
                // Bytes 2 to 60 must match a fresh report named NEW UNIT with the old serial, so
                // the reset restores defaults but keeps the serial.
                Assert.Equal(App.Report1("NEW UNIT", "0000000042").Skip(2).Take(59), app.State()["report1"].Skip(2).Take(59));
                Assert.True(app.Ui(f => app.Get<GroupBox>("ControlGroup").Enabled));
            }
        }

        [Fact]
        public void SendsTheRS232SettingsAndTheGroups()
        {
            using (var app = new App())
            {
                app.Unit("a.unit");
                app.Start();
                app.Connected();
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
                // event is raised by hand.
                app.Do(f => { f.RS232BaudRate.SelectedIndex = 4; App.Raise(f.RS232BaudRate, "OnSelectionChangeCommitted", EventArgs.Empty); });
                app.Do(f => { f.RS232Parity.SelectedIndex = 1; App.Raise(f.RS232Parity, "OnSelectionChangeCommitted", EventArgs.Empty); });
                app.Do(f => f.numericUpRS232Delay.Value = 200);
                app.Do(f => f.numericUpDownGroupA.Value = 300);
                app.Do(f => f.numericUpDownGroupB.Value = 32767);
                byte[] r1 = app.State()["report1"];
                // Baud index 4 is stored as 5, parity index 1 as 1, the delay 200 as is, and group
                // A 300 as 0x01, 0x2C.
                Assert.Equal(new byte[] { 5, 1, 200, 0x01, 0x2C }, new[] { r1[3], r1[4], r1[5], r1[6], r1[7] });
                // 32767 is stored big-endian as 0x7F, 0xFF.
                Assert.Equal(new byte[] { 0x7F, 0xFF }, new[] { r1[17], r1[18] });
            }
        }

        [Fact]
        public void UsbPolicyKeepsPairsExclusiveAndApplySendsTheBits()
        {
            using (var app = new App())
            {
                app.Unit("a.unit");
                app.Start();
                app.Connected();
                var list = app.Ui(f => f.checkedListBoxCoreAUSBPolicy);
                Func<bool[]> checks = () => app.Ui(f => Enumerable.Range(0, 8).Select(list.GetItemChecked).ToArray());
                app.WaitFor(f => list.GetItemChecked(4), "the policy to show");
                app.Do(f => f.SystemTabs.SelectedIndex = 3);

                // A person checks Allow HID, then unchecks Block Audio.
                app.Do(f => { list.SetItemChecked(0, true); list.SelectedIndex = 0; });
                app.Do(f => { list.SetItemChecked(6, false); list.SelectedIndex = 6; });
                Assert.Equal(new[] { true, false, true, false, false, true, false, true }, checks());
                Assert.True(app.Ui(f => f.buttonCoreAUSBPolicy.Visible));
                // The half-second pause gives any refresh from the unit time to run; the unsent
                // edits must still be shown afterwards.
                Thread.Sleep(500);
                Assert.Equal(new[] { true, false, true, false, false, true, false, true }, checks());

                app.Do(f => f.buttonCoreAUSBPolicy.PerformClick());
                // Apply writes 0x05 to byte 29 and zeros to bytes 30 and 31, then hides the
                // button.
                Assert.Equal(new byte[] { 0x05, 0, 0 }, app.State()["report1"].Skip(29).Take(3));
                Assert.False(app.Ui(f => f.buttonCoreAUSBPolicy.Visible));
                app.WaitFor(f => f.labelCoreAPolicyBits.Text == "050000", "the unit's policy bits");

                app.Do(f => { list.SetItemChecked(3, true); list.SelectedIndex = 3; });
                app.Do(f => f.SystemTabs.SelectedIndex = 1);
                // Switching away from the tab hides Apply and brings back the unit's policy,
                // dropping the check on item 3.
                Assert.False(app.Ui(f => f.buttonCoreAUSBPolicy.Visible));
                app.WaitFor(f => !list.GetItemChecked(3), "the unit's policy to show again");
            }
        }
    }
}
