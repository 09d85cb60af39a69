/*
 * Tests WindowLogger by driving a real dialog. LogAndClose hooks Application.Idle, which fires in
 * the modal dialog's message loop while LogError waits. That lets the handler inspect the open
 * frmException and close it so LogError returns. The tests then check the dialog's modality, its
 * owner and the text box styling.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LoggingUtilities.Tests
{
    public class WindowLoggerTests
    {
        // Runs LogError and closes the dialog it opens from the UI loop; returns that dialog.
        private static frmException LogAndClose(LoggerImplementation logger, string error, Action<frmException> whileOpen)
        {
            frmException seen = null;
            EventHandler close = (sender, e) =>
            {
                // The dialog is found through Application.OpenForms because LogError does not hand
                // it back.
                frmException dialog = Application.OpenForms.OfType<frmException>().FirstOrDefault();
                // Idle fires repeatedly, and the seen check makes the callback and Close run only
                // for the first dialog found.
                if (dialog != null && seen == null)
                {
                    seen = dialog;
                    whileOpen(dialog);
                    dialog.Close();
                }
            };
            Application.Idle += close;
            try
            {
                logger.LogError(error);
            }
            finally
            {
                // Removed in finally, so the static Idle handler does not outlive this call even
                // when LogError throws.
                Application.Idle -= close;
            }
            Assert.NotNull(seen);
            return seen;
        }

        [Fact]
        public void LogErrorShowsTheReportInAModalReadOnlyDialog()
        {
            bool modal = false;
            // Modal is captured through the callback while the dialog is still showing.
            frmException dialog = LogAndClose(new WindowLogger("errors.log", "."), "disk full", d => modal = d.Modal);

            Assert.True(modal);
            Assert.False(dialog.Visible);
            Assert.Equal("disk full", dialog.errorBox.Text);
            Assert.True(dialog.errorBox.ReadOnly);
            Assert.False(dialog.errorBox.WordWrap);
            Assert.Equal(RichTextBoxScrollBars.ForcedBoth, dialog.errorBox.ScrollBars);
            Assert.Equal(10f, dialog.errorBox.Font.Size);
            Assert.Equal("Courier New", dialog.errorBox.Font.OriginalFontName);
        }

        [Fact]
        public void LogErrorOpensTheDialogOwnedByMainFormHandle()
        {
            using (Form main = new Form())
            {
                main.Show();
                WindowLogger logger = new WindowLogger("errors.log", ".");
                logger.MainFormHandle = main;
                Form owner = null;

                LogAndClose(logger, "disk full", d => owner = d.Owner);

                Assert.Same(main, owner);
            }
        }
    }
}
