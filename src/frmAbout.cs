/*
 * A fixed-size dialog that shows the five strings given to its constructor, one per line, and
 * closes with OK or Enter.
 */
namespace GUI
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>The About box: software, firmware, serial and core versions.</summary>
    public class frmAbout : Form
    {
        private Label LabelAbout;
        private Button OKButton;

        public frmAbout(string software, string firmware, string serial, string coreA, string coreB)
        {
            InitializeComponent();
            // Each argument takes its own line, in the order the constructor receives them.
            LabelAbout.Text = string.Join("\n", software, firmware, serial, coreA, coreB);
        }

        private void InitializeComponent()
        {
            this.LabelAbout = new System.Windows.Forms.Label();
            this.OKButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.LabelAbout.Location = new Point(12, 12);
            this.LabelAbout.Name = "LabelAbout";
            this.LabelAbout.Size = new Size(300, 90);
            this.OKButton.DialogResult = DialogResult.OK;
            this.OKButton.Location = new Point(237, 110);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new Size(75, 23);
            this.OKButton.Text = "OK";
            this.AcceptButton = this.OKButton;
            this.ClientSize = new Size(324, 145);
            this.Controls.Add(this.LabelAbout);
            this.Controls.Add(this.OKButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }
    }
}
