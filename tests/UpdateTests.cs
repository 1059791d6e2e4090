/*
 * Exercises the firmware, E2PROM and extender update menu items against a simulated unit. Each
 * test creates a unit, starts and connects the app, answers the dialogs through Click, and then
 * checks the unit's stored state, the dialog texts in Seen and the commands in Sent. The helpers
 * compute each record's checksum, so a HEX file is malformed only through the extra text passed to
 * HexFile.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace GUI.Tests
{
    public class UpdateTests
    {
        /// <summary>An Intel HEX record: length, address, type 00, data, checksum.</summary>
        static string Record(int address, params byte[] data)
        {
            // The checksum byte is the negated byte sum. For Record(0, 1, 2, 3, 4) the bytes 04 00
            // 00 00 01 02 03 04 sum to 0x0E, so the line ends in F2.
            byte[] record = new byte[] { (byte)data.Length, (byte)(address >> 8), (byte)address, 0 }.Concat(data).ToArray();
            return ":" + App.Hex(record) + ((byte)-record.Sum(b => b)).ToString("X2");
        }

        /// <summary>
        /// The second record starts at 122*512+508 = 0xF5FC, the last four bytes of page 0x7A. That
        /// is past the ten serial bytes at offset 496 that the first test expects to survive. The
        /// final :00000001FF is the end-of-file record.
        /// </summary>
        static void HexFile(string path, byte devCode, string extra = "") =>
            File.WriteAllText(path, Record(0x0000, 1, 2, 3, 4) + "\n" + Record(122 * 512 + 508, devCode, 0x23, 0x8C, 0x3D) + "\n" + extra + ":00000001FF\n");

        [Fact]
        public void FirmwareUpdateGoesThroughTheBootloaderAndBack()
        {
            using (var app = new App())
            {
                app.Unit("a.unit", App.Report1("OFFICE", "0000000042"));
                app.Start();
                app.Connected();
                string hex = Path.Combine(app.Dir, "fw.hex");
                HexFile(hex, 132);
                app.Click("firmwareUpdateToolStripMenuItem", "Yes", hex, "Update");
                app.Connected();

                var unit = app.State();
                Assert.Equal(1, unit["mode"][0]);
                // The 0x23 carried by the file's second record is what the unit reports in
                // report1[1], and the dialog shows it as V2.3.
                Assert.Equal(0x23, unit["report1"][1]);
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, unit["page00"].Take(4));
                Assert.Equal("0000000042", System.Text.Encoding.ASCII.GetString(unit["page7A"], 496, 10));
                Assert.Contains("Unit firmware - V2.2\nFile firmware - V2.3", app.Seen.Last());
                app.WaitFor(f => USBClass.InputReport01[1] == 0x23, "the new version");
            }
        }

        [Fact]
        public void FirmwareUpdateRefusesAnotherDeviceOrABadRecord()
        {
            using (var app = new App())
            {
                app.Unit("a.unit");
                app.Start();
                app.Connected();
                string hex = Path.Combine(app.Dir, "fw.hex");
                // Device code 133 is refused here, where the first test accepts 132.
                HexFile(hex, 133);
                app.Click("firmwareUpdateToolStripMenuItem", "Yes", hex, "OK");
                // This record ends in FF, but Record would compute E2 for these bytes.
                HexFile(hex, 132, ":0400100001020304FF\n");
                app.Click("firmwareUpdateToolStripMenuItem", "Yes", hex, "OK");
                Assert.StartsWith("Hex File Error|", app.Seen[2]);
                Assert.StartsWith("File Error|", app.Seen[5]);
                // Neither rejected file sends anything to the unit.
                Assert.Empty(app.Sent);
            }
        }

        [Fact]
        public void E2PromUpdateWritesTheImageAndRefusesAnOversizedFile()
        {
            using (var app = new App())
            {
                app.Unit("a.unit");
                app.Start();
                app.Connected();
                // A 1024-byte image is written in full; the 1025-byte file below is refused.
                byte[] image = Enumerable.Range(0, 1024).Select(i => (byte)(i * 7)).ToArray();
                string bin = Path.Combine(app.Dir, "e2.bin");
                File.WriteAllBytes(bin, image);
                app.Click("E2PUpdateToolStripMenuItem", "Yes", bin, "Update");
                app.Connected();
                Assert.Equal(image, app.State()["e2prom"]);
                Assert.Equal(1, app.State()["mode"][0]);

                File.WriteAllBytes(bin, new byte[1025]);
                int sent = app.Sent.Length;
                app.Click("E2PUpdateToolStripMenuItem", "Yes", bin, "OK");
                Assert.StartsWith("Bin File Error|", app.Seen.Last());
                Assert.Equal(sent, app.Sent.Length);
            }
        }

        [Fact]
        public void ExtenderUpdateSendsItsCommandsThenReboots()
        {
            using (var app = new App())
            {
                app.Unit("a.unit");
                app.Start();
                app.Connected();
                app.Click("extenderUpdateToolStripMenuItem", "OK", "OK");
                // The extender update sends exactly these two commands, in this order.
                Assert.Equal(new[] { "0321", "0381" }, app.Sent.Select(c => c.Substring(0, 4)));
            }
        }
    }
}
