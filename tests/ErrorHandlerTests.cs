/*
 * Checks that frmErrorHandler.ShowException shows the exception message in its dialog, copies the
 * heading and details to the clipboard on request, and appends both, plus a later activity entry,
 * to Log.txt in the home folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace VelreVik.Tests
{
    public class ErrorHandlerTests
    {
        [Fact]
        public void ShowException_ShowsTheErrorCopiesItAndWritesItToTheLog()
        {
            Ui.Run(ui =>
            {
                frmErrorHandler oErrorHdlr = new frmErrorHandler(ui.Home);
                string sShown = null;
                ui.OnDialog = oDialog =>
                {
                    sShown = Ui.Find<TextBox>(oDialog, "txtErrorDescr").Text;
                    Ui.Click(oDialog, "btnCopyErrorInfo");
                    Ui.Click(oDialog, "btnOk");
                };
                oErrorHdlr.ShowException("Error 999: Test failure", new IOException("disk is full"));
                oErrorHdlr.LogActivityInfo("note saved");

                Assert.StartsWith("disk is full", sShown);
                Assert.Equal(new[] { "Information: Error details copied." }, ui.Boxes);
                // The clipboard holds the heading, a CRLF, then the dialog's description up to
                // where its "To report" part begins.
                Assert.Equal("Error 999: Test failure\r\n" + sShown.Substring(0, sShown.IndexOf("To report")), Clipboard.GetText());
                // FileShare.ReadWrite lets the read open the log even if another handle still
                // holds it for writing.
                using (StreamReader oReader = new StreamReader(new FileStream(Path.Combine(ui.Home, "Log.txt"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    string sLog = oReader.ReadToEnd();
                    Assert.Matches(@"^\[ERROR\] .*\r\nError 999: Test failure\r\ndisk is full\r\n", sLog);
                    Assert.Contains("[INFO] note saved", sLog);
                }
            });
        }
    }
}
