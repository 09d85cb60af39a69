/*
 * Shows each logged error to the user in a modal frmException dialog. LogError passes the logger
 * itself to the form, puts the error text into the form's errorBox, shows it modally, and disposes
 * the form and its font once the dialog closes. The form is owned by MainFormHandle when that has
 * been set before the call.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout.Utils;
using System.Drawing;

namespace LoggingUtilities
{
    public class WindowLogger : LoggerImplementation
    {
        private string logFileName;
        private string logFilePath;
        /// <summary>
        /// Optional owner window for the dialog; null leaves the dialog without an explicit owner.
        /// </summary>
        private IWin32Window mainFormHandle;

        public WindowLogger(string logFileName, string logFilePath)
        {
            this.LogFileName = logFileName;
            this.LogFilePath = logFilePath;
        }

        public string LogFileName
        {
            get
            {
                return this.logFileName;
            }
            set
            {
                this.logFileName = value;
            }
        }

        public string LogFilePath
        {
            get
            {
                return this.logFilePath;
            }
            set
            {
                this.logFilePath = value;
            }
        }

        public IWin32Window MainFormHandle
        {
            get
            {
                return this.mainFormHandle;
            }
            set
            {
                this.mainFormHandle = value;
            }
        }

        public override void LogError(string error)
        {
            //The Real error logging code 
            frmException objEL = new frmException(this);

            objEL.errorBox.Text = error;
            // A fixed-width font keeps the columns of multi-line error text aligned.
            objEL.errorBox.Font = new Font("Courier New", 10);
            objEL.errorBox.ReadOnly = true;
            // With wrapping off and both scroll bars forced, long lines stay whole and scroll
            // sideways.
            objEL.errorBox.WordWrap = false;
            objEL.errorBox.ScrollBars = RichTextBoxScrollBars.ForcedBoth;

            if (mainFormHandle == null)
            {
                objEL.ShowDialog();
            }
            else
            {
                // Owning the dialog keeps it above the main form.
                objEL.ShowDialog(mainFormHandle);
            }

            // A form shown with ShowDialog is not disposed when closed, nor is the font it was given.
            objEL.Dispose();
            objEL.errorBox.Font.Dispose();
        }
    }
}
