using System.IO;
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
                Assert.Equal("LOUNGE  ", app.Ui(f => f.DeviceName.Text));
                Assert.Equal("1234567890", app.Ui(f => f.SerialNumber.Text));
                Assert.Equal("Firmware - V2.2", app.Ui(f => f.LabelFirmwareVersion.Text));
                Assert.Equal("Core A - V1.0", app.Ui(f => f.LabelCoreAVersion.Text));
                app.WaitFor(f => (string)f.BinInfo.Rows[15].Cells[16].Value == Form1.UHDEDID[255].ToString("X2"), "the EDID grid");
                Assert.Equal("PASS", app.Ui(f => app.Get<Label>("Checksum").Text));
                Assert.Equal("EXT", app.Ui(f => app.Get<Label>("MFGName").Text));

                File.Delete(Path.Combine(app.Dir, "a.unit"));
                app.WaitFor(f => f.LabelUSBStatus.Text == "Scanning for Hardware...", "the scan");
            }
        }
    }
}
