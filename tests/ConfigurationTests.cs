/*
 * Drives the About box and the saving and loading of configuration files against a simulated unit.
 * Each test registers a unit with Unit, then calls Start and Connected before clicking any toolbar
 * button, and the using block disposes the App when the test ends. A saved file holds the product
 * string, a version line, then one two-digit hex byte per line.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GUI.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void AboutBoxShowsTheUnitsVersionsAndSerial()
        {
            using (var app = new App())
            {
                byte[] r1 = App.Report1("OFFICE", "SN-0000042");
                // The expected About text pairs this 0x21 with Core B - V2.1, while Core A shows
                // the V1.0 that the untouched report gives.
                r1[36] = 0x21;
                app.Unit("a.unit", r1);
                app.Start();
                app.Connected();
                app.Click("ToolBarHelpButton", "OK");
                Assert.Equal("About|Software - V2.2\nFirmware - V2.2\nSerial # - SN-0000042\nCore A - V1.0\nCore B - V2.1", app.Seen.Single());
            }
        }

        [Fact]
        public void SavesTheConfigurationAndRefusesAnIncompleteEdid()
        {
            using (var app = new App())
            {
                byte[] r1 = App.Report1("OFFICE", "0000000042");
                r1[3] = 2; r1[6] = 0x12;
                app.Unit("a.unit", r1, Form1.QHDEDID);
                app.Start();
                app.Connected();
                // Waits for the last grid cell, byte 255 at row 15 column 16, so the save reads a
                // fully loaded grid.
                app.WaitFor(f => (string)f.BinInfo.Rows[15].Cells[16].Value == Form1.QHDEDID[255].ToString("X2"), "the EDID grid");
                string file = Path.Combine(app.Dir, "unit.cfg");
                app.Click("ToolBarSaveButton", file);
                // Report bytes 1 to 60 follow the two header lines, then every EDID byte; a
                // 256-byte EDID gives 2 + 60 + 256 = 318 lines.
                var expected = new[] { "ULTRA-4K", "V2.2" }.Concat(r1.Skip(1).Take(60).Concat(Form1.QHDEDID).Select(b => b.ToString("X2")));
                Assert.Equal(expected, File.ReadAllLines(file));

                File.Delete(file);
                // Row 9, column 3 is EDID byte 146 (9 × 16 + 2); one blank cell is enough for the
                // save to refuse, and the earlier delete lets the Exists check prove no file was
                // written.
                app.Do(f => f.BinInfo.Rows[9].Cells[3].Value = null);
                app.Click("ToolBarSaveButton", file);
                Assert.Equal("Insufficient Data in EDID", app.Ui(f => f.LabelUSBError.Text));
                Assert.False(File.Exists(file));
            }
        }

        [Fact]
        public void LoadsAConfigurationKeepingNameAndSerialAndRefusesAnotherProduct()
        {
            using (var app = new App())
            {
                app.Unit("a.unit", App.Report1("OFFICE", "0000000042"), Form1.FHDEDID);
                app.Start();
                app.Connected();
                byte[] cfg = App.Report1("FILENAME", "FILESERIAL");
                cfg[1] = 0x99; cfg[3] = 4; cfg[4] = 2; cfg[5] = 9; cfg[6] = 2; cfg[7] = 3;
                string file = Path.Combine(app.Dir, "load.cfg");
                File.WriteAllLines(file, new[] { "ULTRA-4K", "V2.2" }.Concat(cfg.Skip(1).Take(60).Concat(Form1.WQXGAEDID).Select(b => b.ToString("X2"))));
                app.Click("ToolBarOpenButton", file);
                app.WaitFor(f => app.State() != null, "the unit to restart");

                byte[] r1 = app.State()["report1"];
                // Bytes 3 to 7 come from the file, but byte 1 keeps the unit's 0x22 rather than
                // the file's 0x99.
                Assert.Equal(new byte[] { 0x22, 4, 2, 9, 2, 3 }, new[] { r1[1], r1[3], r1[4], r1[5], r1[6], r1[7] });
                // Bytes 9 to 28 span the name at 9 and the serial at 19, so the unit's own OFFICE
                // and 0000000042 survive the load.
                Assert.Equal(App.Report1("OFFICE", "0000000042").Skip(9).Take(20), r1.Skip(9).Take(20));
                Assert.Equal(Form1.WQXGAEDID, app.State()["edid"]);
                Assert.EndsWith("81", app.Sent.Last().Substring(0, 4));
                app.Connected();

                int sent = app.Sent.Length;
                File.WriteAllLines(file, new[] { "OTHER-BOX", "V2.2", "22" });
                app.Click("ToolBarOpenButton", file, "OK");
                Assert.Equal("Invalid Product String - Expected ULTRA-4K", app.Ui(f => f.LabelUSBError.Text));
                Assert.StartsWith("Invalid Product String", app.Seen.Last());
                // The product check fails before anything is sent, even though this three-line
                // file is far too short for a configuration.
                Assert.Equal(sent, app.Sent.Length);
            }
        }
    }
}
