/*
 * Covers EDID import from .bin and .xml files, export of the grid, decoding of bytes typed into
 * the grid, and the preset buttons. Imports and presets are checked through the unit's stored
 * edid, and refusals through the error label and an unchanged count of sent commands. The grid
 * holds byte i at row i / 16, column i % 16 + 1.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GUI.Tests
{
    public class EdidTests
    {
        [Fact]
        public void ImportsAnEdidFromBinAndXmlAndRefusesAShortBin()
        {
            using (var app = new App())
            {
                app.Unit("a.unit");
                app.Start();
                app.Connected();
                string bin = Path.Combine(app.Dir, "edid.bin");
                File.WriteAllBytes(bin, Form1.UHDEDID);
                app.Click("ImportEDIDMenuItem", bin);
                Assert.Equal(Form1.UHDEDID, app.State()["edid"]);

                string xml = Path.Combine(app.Dir, "edid.xml");
                // Each Block element carries 128 bytes as hex, and two blocks together make the
                // full 256-byte EDID.
                File.WriteAllText(xml, "<EDID>\n <Block>" + App.Hex(Form1.QHDEDID.Take(128).ToArray()) + "</Block>\n <Block>" + App.Hex(Form1.QHDEDID.Skip(128).ToArray()) + "</Block>\n</EDID>\n");
                app.Click("ImportEDIDMenuItem", xml);
                Assert.Equal(Form1.QHDEDID, app.State()["edid"]);

                // One block is only 128 bytes, so the import is refused and nothing is sent.
                File.WriteAllText(xml, "<EDID><Block>" + App.Hex(Form1.FHDEDID.Take(128).ToArray()) + "</Block></EDID>");
                int sent = app.Sent.Length;
                app.Click("ImportEDIDMenuItem", xml);
                Assert.Equal("Insufficient BlockSize", app.Ui(f => f.LabelUSBError.Text));
                Assert.Equal(sent, app.Sent.Length);

                // A 100-byte bin falls short of the 256 bytes accepted above and is refused the
                // same way.
                File.WriteAllBytes(bin, new byte[100]);
                app.Click("ImportEDIDMenuItem", bin);
                Assert.Equal("Insufficient BinSize", app.Ui(f => f.LabelUSBError.Text));
                Assert.Equal(sent, app.Sent.Length);
            }
        }

        [Fact]
        public void ExportsTheGridAsA256ByteFile()
        {
            using (var app = new App())
            {
                app.Unit("a.unit", edid: Form1.WQXGAEDID);
                app.Start();
                app.Connected();
                // Waits for byte 255 to reach the grid, since the export writes what the grid
                // holds.
                app.WaitFor(f => (string)f.BinInfo.Rows[15].Cells[16].Value == Form1.WQXGAEDID[255].ToString("X2"), "the EDID grid");
                string file = Path.Combine(app.Dir, "out.bin");
                app.Click("ExportEDIDMenuItem", file);
                Assert.Equal(Form1.WQXGAEDID, File.ReadAllBytes(file));
            }
        }

        [Fact]
        public void DecodesAnEdidTypedIntoTheGridAndFailsAChangedByte()
        {
            using (var app = new App())
            {
                // No unit is registered; the grid is filled by hand and DecodeEDID is called
                // directly.
                app.Start();
                byte[] edid = (byte[])Form1.FHDEDID.Clone();
                edid[0x0C] = 7;                        // serial 7
                // Week 0xFF marks a model year, shown as N/A for the week; the year byte is an
                // offset from 1990, so 35 gives 2025.
                edid[0x10] = 0xFF; edid[0x11] = 35;    // model year 2025
                edid[0x13] = 4;                        // EDID 1.4
                edid[0x14] = 0xA2;                     // digital, 8 bits, HDMI-a
                edid[0x15] = edid[0x16] = 0;           // variable size
                edid[0x17] = 0xFF;                     // gamma in an extension
                edid[127] = 0;
                // With byte 127 zeroed, it is set to minus the sum of the first 128 bytes
                // truncated to a byte, so the block sums to 0 mod 256; a sum of 0x1234 gives 0xCC.
                edid[127] = (byte)-edid.Take(128).Sum(b => b);
                app.Do(f => { for (int i = 0; i < 256; i++) f.BinInfo.Rows[i / 16].Cells[i % 16 + 1].Value = edid[i].ToString("X2"); f.DecodeEDID(); });
                string[] fields = { "HeaderPF", "Checksum", "MFGName", "Model", "SN", "MFGWeek", "MFGYear", "EDIDVersion", "Interface", "ColorDepth", "ImageSize", "Gamma" };
                Assert.Equal(new[] { "PASS", "PASS", "EXT", "1080", "7", "N/A", "2025", "1.4", "HDMI-a", "8", "Variable", "Extension" }, app.Ui(f => fields.Select(n => app.Get<Label>(n).Text).ToArray()));
                // The edited EDID is expected to light Custom rather than a preset.
                Assert.Equal(1, app.Ui(f => f.radioButtonCustom.ImageIndex));

                // Row 1, column 5 is byte 0x14; 0xF7 keeps the digital bit but sets depth code 7
                // and interface code 7, both reserved, which decode to ? in red.
                app.Do(f => { f.BinInfo.Rows[1].Cells[5].Value = "F7"; f.DecodeEDID(); });   // reserved depth and interface
                Assert.Equal(new[] { "?", "?" }, app.Ui(f => new[] { app.Get<Label>("Interface").Text, app.Get<Label>("ColorDepth").Text }));
                Assert.Equal(System.Drawing.Color.Red, app.Ui(f => app.Get<Label>("Interface").ForeColor));

                // Row 0, column 2 is byte 1 of the fixed header; FE breaks the header and, with
                // byte 127 unchanged, the checksum too.
                app.Do(f => { f.BinInfo.Rows[0].Cells[2].Value = "FE"; f.DecodeEDID(); });
                Assert.Equal(new[] { "FAIL", "FAIL" }, app.Ui(f => new[] { app.Get<Label>("HeaderPF").Text, app.Get<Label>("Checksum").Text }));
            }
        }

        [Fact]
        public void PresetSendsItsEdidAndLightsAlone()
        {
            using (var app = new App())
            {
                app.Unit("a.unit", edid: Form1.UHDEDID);
                app.Start();
                app.Connected();
                app.WaitFor(f => f.radioButtonUHD.ImageIndex == 1, "UHD to light");
                // The click is answered Yes before the FHD EDID reaches the unit.
                app.Do(f => f.radioButtonFHD.PerformClick(), "Yes");
                Assert.Equal(Form1.FHDEDID, app.State()["edid"]);
                app.WaitFor(f => f.radioButtonFHD.ImageIndex == 1, "FHD to light");
                Assert.Equal(new[] { 0, 0, 0, 0 }, app.Ui(f => new[] { f.radioButtonQHD, f.radioButtonWQXGA, f.radioButtonUHD, f.radioButtonCustom }.Select(r => r.ImageIndex).ToArray()));
                Assert.Equal("PASS", app.Ui(f => app.Get<Label>("Checksum").Text));
            }
        }
    }
}
