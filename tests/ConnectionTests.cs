/*
 * Checks what the form shows after connecting to simulated units: device details, the decoded
 * EDID, live status from a second report, several units in the selector, and the debug log. A unit
 * is described by a report 1 byte array, an optional EDID and extra lines such as report2 passed
 * through more. Calling Unit again for the same name while connected is how a test feeds the form
 * new values. The tests also read and set static members of USBClass.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace GUI.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void ConnectsShowsTheUnitAndScansAgainWhenItIsRemoved()
        {
            using (var app = new App())
            {
                app.Unit("a.unit", App.Report1("LOUNGE", "1234567890"), Form1.UHDEDID);
                app.Start();
                app.Connected();
                // The name is padded with spaces to its 8-byte field.
                Assert.Equal("LOUNGE  ", app.Ui(f => f.DeviceName.Text));
                Assert.Equal("1234567890", app.Ui(f => f.SerialNumber.Text));
                Assert.Equal("Firmware - V2.2", app.Ui(f => f.LabelFirmwareVersion.Text));
                Assert.Equal("Core A - V1.0", app.Ui(f => f.LabelCoreAVersion.Text));
                app.WaitFor(f => (string)f.BinInfo.Rows[15].Cells[16].Value == Form1.UHDEDID[255].ToString("X2"), "the EDID grid");
                // Checksum and MFGName are found by control name with Get; EXT is the manufacturer
                // decoded from UHDEDID.
                Assert.Equal("PASS", app.Ui(f => app.Get<Label>("Checksum").Text));
                Assert.Equal("EXT", app.Ui(f => app.Get<Label>("MFGName").Text));

                // Removing the unit's file takes the unit away, and the status must fall back to
                // scanning.
                File.Delete(Path.Combine(app.Dir, "a.unit"));
                app.WaitFor(f => f.LabelUSBStatus.Text == "Scanning for Hardware...", "the scan");
            }
        }

        [Fact]
        public void ShowsTheLiveStatusAndLogsAChangedErrorCount()
        {
            using (var app = new App())
            {
                byte[] r1 = App.Report1();
                r1[2] = 0x01 | 0x04 | 0x20;             // emulate, USB pair, scaler A
                r1[3] = 3; r1[4] = 2; r1[5] = 7;        // 38400, Even, 7
                r1[6] = 0x01; r1[7] = 0x2C;             // group A 300
                r1[29] = 0x05;                          // core A: allow HID and audio
                byte[] r2 = new byte[64];
                // Each set bit lights the matching control in the lists asserted below: 0x05 sets
                // bits 0 and 2, 0x21 bits 0 and 5, 0x0A bits 1 and 3.
                r2[1] = 0x05; r2[2] = 0x21; r2[3] = 0x0A;
                // Bytes 4 and 9 appear verbatim as the hex labels A4 and 3C.
                r2[4] = 0xA4; r2[9] = 0x3C;
                r2[14] = 0x01; r2[15] = 0x02;           // core A resets since boot 258
                r2[16] = 0; r2[17] = 4;                 // core A errors 4
                r2[20] = 0x02; r2[21] = 0x52;           // 594 MHz
                r2[38] = 0x5A;
                // Width and height are big-endian pairs, 0x0F00 = 3840 and 0x0870 = 2160, followed
                // by the refresh rate 60.
                r2[39] = 0x0F; r2[40] = 0x00; r2[41] = 0x08; r2[42] = 0x70; r2[43] = 60;
                app.Unit("a.unit", r1, more: "report2 " + App.Hex(r2) + "\n");
                app.Start();
                app.Connected();
                // 594 is 0x02 × 256 + 0x52 (82), so this label only matches once report 2 has been
                // decoded.
                app.WaitFor(f => f.labelRXAClock.Text == "594 MHz", "report 2");

                Assert.Equal(new[] { 1, 0, 1, 0, 0, 0, 0, 0 }, app.Ui(f => new[] { f.labelHDMIA, f.labelLoopOutA, f.labelCoreOutA, f.labelHDMIB, f.labelLoopOutB, f.labelCoreOutB, f.labelSplitter1HPD, f.labelSplitter2HPD }.Select(l => l.ImageIndex).ToArray()));
                Assert.Equal(new[] { 1, 0, 0, 0, 0, 1 }, app.Ui(f => new[] { f.Node0, f.Node1, f.Node2, f.Node3, f.Node4, f.Node5 }.Select(l => l.ImageIndex).ToArray()));
                Assert.Equal(new[] { false, true, false, true, false, false }, app.Ui(f => new[] { f.radioButtonSplitter1Video, f.radioButtonSplitter1CoreHPD, f.radioButtonSplitter1LoopOutHPD, f.radioButtonSplitter2Video, f.radioButtonSplitter2CoreHPD, f.radioButtonSplitter2LoopOutHPD }.Select(r => r.Checked).ToArray()));
                Assert.Equal("A4", app.Ui(f => f.labelNode0State.Text));
                Assert.Equal("3C", app.Ui(f => f.labelLinkAState.Text));
                // The reset count is the big-endian pair 0x01, 0x02: 1 × 256 + 2.
                Assert.Equal("258", app.Ui(f => f.LabelCoreAResetsSinceBoot.Text));
                Assert.Equal("5A", app.Ui(f => f.ResetSource.Text));
                Assert.Equal("3840x2160", app.Ui(f => f.dataGridViewCoreAStatus.Rows[0].Cells[0].Value));
                Assert.Equal("60Hz", app.Ui(f => f.dataGridViewCoreAStatus.Rows[0].Cells[1].Value));

                Assert.Equal(new[] { 0, 1 }, app.Ui(f => new[] { f.BypassPB.ImageIndex, f.EmulatePB.ImageIndex }));
                Assert.True(app.Ui(f => f.LabelEmulatePB.Font.Bold && !f.LabelBypassPB.Font.Bold));
                Assert.True(app.Ui(f => f.USBPairPB.Checked && f.buttonCoreAScalerMode.ImageIndex == 1 && f.buttonCoreBScalerMode.ImageIndex == 0));
                Assert.Equal("38400", app.Ui(f => f.RS232BaudRate.Text));
                Assert.Equal("Even", app.Ui(f => f.RS232Parity.Text));
                Assert.Equal(7m, app.Ui(f => f.numericUpRS232Delay.Value));
                // Group A is big-endian too: 0x01 × 256 + 0x2C = 300.
                Assert.Equal(300m, app.Ui(f => f.numericUpDownGroupA.Value));
                // The policy label prints report 1 bytes 29 to 31 as hex, so 0x05 and two zero
                // bytes read 050000.
                Assert.Equal("050000", app.Ui(f => f.labelCoreAPolicyBits.Text));
                Assert.Equal(new[] { true, false, true, false, false, true, false, true }, app.Ui(f => Enumerable.Range(0, 8).Select(f.checkedListBoxCoreAUSBPolicy.GetItemChecked).ToArray()));

                app.Do(f => f.checkBoxLogErrors.Checked = true);
                // Only the error count changes, so the log gets the error line and no resets line.
                r2[17] = 5;
                app.Unit("a.unit", r1, more: "report2 " + App.Hex(r2) + "\n");
                app.WaitFor(f => f.labelCoreAErrors.Text == "5", "the new error count");
                Assert.Contains("Core A errors: 5", app.Ui(f => f.SystemLog.Text));
                Assert.DoesNotContain("resets", app.Ui(f => f.SystemLog.Text));
            }
        }

        [Fact]
        public void ListsTwoUnitsAndSwitchesToTheSecond()
        {
            using (var app = new App())
            {
                app.Unit("a.unit", App.Report1("FIRST", "0000000001"));
                byte[] second = App.Report1("SECOND", "0000000002");
                second[1] = 0x21;
                app.Unit("b.unit", second);
                app.Start();
                app.Connected(2);
                var selector = app.Get<ToolStripComboBox>("DevSelector");
                // Each entry shows the serial, the name padded to eight characters and a numbered
                // suffix.
                Assert.Equal(new[] { "0000000001 - FIRST    - #01", "0000000002 - SECOND   - #02" }, app.Ui(f => selector.Items.Cast<string>().ToArray()));

                app.Do(f => selector.SelectedIndex = 1);
                Assert.Equal("0000000002", app.Ui(f => f.SerialNumber.Text));
                Assert.Equal("SECOND  ", app.Ui(f => f.DeviceName.Text));
                Assert.Equal("Firmware - V2.1", app.Ui(f => f.LabelFirmwareVersion.Text));
                app.WaitFor(f => USBClass.USBGetSuccess, "the second unit");
                app.Do(f => f.EmulatePB.PerformClick());
                // Emulate reaches only the selected unit: bit 0 of byte 2 is set on b.unit and
                // stays clear on a.unit.
                Assert.Equal(1, app.State("b.unit")["report1"][2] & 1);
                Assert.Equal(0, app.State("a.unit")["report1"][2] & 1);

                // A configuration loaded onto the second unit keeps each unit's name; when the first
                // unit restarts, the second keeps its serial and no serial goes out.
                string file = Path.Combine(app.Dir, "load.cfg");
                File.WriteAllLines(file, new[] { "ULTRA-4K", "V2.2" }.Concat(App.Report1("FILENAME").Skip(1).Take(60).Concat(Form1.FHDEDID).Select(b => b.ToString("X2"))));
                app.Click("ToolBarOpenButton", file);
                // Loading restarts the target unit, so the test waits for its state to return and
                // for the status to count two units again.
                app.WaitFor(f => app.State("b.unit") != null && f.LabelUSBStatus.Text == "Connected - 2", "the second unit to restart");
                // Bytes 9 to 16 hold the name and bytes 19 to 28 the serial.
                Assert.Equal("SECOND  ", Encoding.ASCII.GetString(app.State("b.unit")["report1"], 9, 8));
                Assert.Equal("FIRST   ", Encoding.ASCII.GetString(app.State("a.unit")["report1"], 9, 8));
                app.Do(f => selector.SelectedIndex = 0);
                app.Click("ToolBarOpenButton", file);
                app.WaitFor(f => app.State("a.unit") != null && f.LabelUSBStatus.Text == "Connected - 2", "the first unit to restart");
                Assert.Equal("0000000002", Encoding.ASCII.GetString(app.State("b.unit")["report1"], 19, 10));
                Assert.Equal("0000000001", Encoding.ASCII.GetString(app.State("a.unit")["report1"], 19, 10));
                Assert.DoesNotContain(app.Sent, c => c.StartsWith("0380"));
            }
        }

        [Fact]
        public void DebugLogShowsTheInputReportAndClearEmptiesIt()
        {
            using (var app = new App())
            {
                app.Unit("a.unit");
                app.Start("DEBUG", "ENABLE");
                app.Connected();
                // Started with DEBUG and ENABLE, the form must show output enabled and a 500 ms
                // timer.
                Assert.True(app.Ui(f => f.OutputEnabled.Checked && f.timer1.Interval == 500));
                app.Do(f => f.SystemLog.Clear());
                app.Do(f => f.GetInputReportButton.PerformClick());
                // The log is cleared first so the report line is the first text in it.
                Assert.StartsWith("Input Report #1 - 01 22 00 01", app.Ui(f => f.SystemLog.Text));

                // CoreAErrors is static, so the value set here outlives the form; Clear must reset
                // it to -1 as well as emptying the log.
                USBClass.CoreAErrors = 3;
                Assert.Equal("", app.Ui(f => { f.SystemLogClearButton.PerformClick(); return f.SystemLog.Text; }));
                Assert.Equal(-1, USBClass.CoreAErrors);
            }
        }
    }
}
