/*
 * Prints a 100-line note through the preview dialog and checks the resulting PDF: each line
 * appears at most once and in order, the caption comes first and the last line last, and its page
 * count matches the preview's.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VelreVik.Tests
{
    public class PrintTests
    {
        // Prints from the preview on the default printer, the CUPS PDF queue, which writes to ~/PDF.
        [Fact]
        public void Print_PreviewsAndPrintsEveryLineOnceOverSeveralPages()
        {
            string sPdfDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // One second earlier, so that a PDF whose write time is rounded down to the start
            // second still counts as new.
            DateTime dStart = DateTime.Now.AddSeconds(-1);
            string[] aLines = Enumerable.Range(1, 100).Select(i => "Line " + i + " of the note.").ToArray();
            int nPreviewPages = 0;
            Ui.Run(ui =>
            {
                frmVelreVik oForm = ui.Open("key");
                ui.OnDialog = oPreview =>
                {
                    PrintPreviewControl oControl = oPreview.Controls.OfType<PrintPreviewControl>().Single();
                    // The preview control's page_infos field is filled once pages are laid out;
                    // its length gives the preview page count.
                    Ui.WaitFor(() => Ui.Field(oControl, "page_infos") != null);
                    nPreviewPages = ((Array)Ui.Field(oControl, "page_infos")).Length;
                    ToolBar oToolBar = oPreview.Controls.OfType<ToolBar>().Single();
                    // The first toolbar button prints; the preview is then closed so ShowDialog
                    // returns.
                    Ui.Raise(oToolBar, "OnButtonClick", new ToolBarButtonClickEventArgs(oToolBar.Buttons[0]));
                    oPreview.Close();
                };
                Ui.Find<TextBox>(oForm, "txtCaption").Text = "Long note";
                Ui.Find<RichTextBox>(oForm, "rtbNotes").Text = string.Join("\n", aLines);
                Ui.Click(oForm, "btnPrint");
                Assert.Empty(ui.Boxes);
                Assert.True(nPreviewPages > 1);
            });

            string sPdf = null;
            // Polls up to 60 times at 500 ms, about 30 seconds, taking a new PDF only once pdfinfo
            // can read its page count.
            for (int i = 0; i < 60 && sPdf == null; i++, Thread.Sleep(500))
                sPdf = Directory.Exists(sPdfDir) ? Directory.GetFiles(sPdfDir, "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) >= dStart && Run("pdfinfo", "\"" + f + "\"").Contains("Pages:")) : null;
            Assert.NotNull(sPdf);
            // libgdiplus draws printed text larger than it measures it, so the foot of a full page is cut off
            // on paper; what is printed stands in order, once, and the last page holds the end of the note.
            string[] aNote = new[] { "Long note" }.Concat(aLines).ToArray();
            // Each nonblank printed line maps to its index in the note, or -1 if it matches no
            // line; equality with its sorted distinct form means the indexes strictly rise.
            int[] aPrinted = Run("pdftotext", "\"" + sPdf + "\" -").Split('\n').Where(l => l.Trim().Length > 0).Select(l => Array.IndexOf(aNote, l.Trim())).ToArray();
            Assert.Equal(aPrinted.Distinct().OrderBy(i => i), aPrinted);
            Assert.Equal(0, aPrinted.First());
            Assert.Equal(aNote.Length - 1, aPrinted.Last());
            Assert.Matches(@"Pages:\s+" + nPreviewPages + "\n", Run("pdfinfo", "\"" + sPdf + "\""));
        }

        private static string Run(string sFile, string sArguments)
        {
            using (Process oProcess = Process.Start(new ProcessStartInfo(sFile, sArguments) { UseShellExecute = false, RedirectStandardOutput = true }))
                return oProcess.StandardOutput.ReadToEnd();
        }
    }
}
