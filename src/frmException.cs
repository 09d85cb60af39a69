using System.Drawing;
using System.Windows.Forms;

namespace LoggingUtilities
{
    /// <summary>
    /// The modal dialog that WindowLogger shows a report in; the user closes it as any window.
    /// </summary>
    public class frmException : Form
    {
        public RichTextBox errorBox;

        public frmException(WindowLogger logger)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.errorBox = new RichTextBox();
            this.SuspendLayout();
            //
            // errorBox
            //
            this.errorBox.Dock = DockStyle.Fill;
            //
            // frmException
            //
            this.ClientSize = new Size(640, 400);
            this.Controls.Add(this.errorBox);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Error";
            this.ResumeLayout(false);
        }
    }
}
