/*
 * A fixed dialog without a control box that shows only "One moment please...."; nothing here
 * closes it.
 */
namespace GUI
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>Shown while an EDID goes to the unit.</summary>
    public class frmOneMoment : Form
    {
        private Label LabelOneMoment;

        public frmOneMoment()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.LabelOneMoment = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.LabelOneMoment.Dock = DockStyle.Fill;
            this.LabelOneMoment.Name = "LabelOneMoment";
            this.LabelOneMoment.Text = "One moment please....";
            this.LabelOneMoment.TextAlign = ContentAlignment.MiddleCenter;
            this.ClientSize = new Size(240, 60);
            this.ControlBox = false;
            this.Controls.Add(this.LabelOneMoment);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmOneMoment";
            this.ShowInTaskbar = false;
            this.Text = "Updating EDID";
            this.ResumeLayout(false);
        }
    }
}
