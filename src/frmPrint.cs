/*
 * Prints a note's text over as many pages as it needs and shows it in a print preview dialog.
 * PrintNote attaches a handler to the dialog's tool bar and opens the dialog modally. The shared
 * print document then raises PrintPage once for each page, and each call removes the text that fit
 * and restores the full note after the last page. The tool bar handler starts a real print on the
 * same document, which runs the page loop again from the full note.
 */
namespace VelreVik
{
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public partial class frmPrint : Form
    {
        /// <summary>
        /// Holds the text still to print; it shrinks page by page and is restored from m_strNote
        /// after the last page.
        /// </summary>
        public string m_strToPrint = "";
        private string m_strNote = "";
        private frmErrorHandler m_oErrorHdlr;
        //-- main constructor
        public frmPrint(string strPrint)
        {
            InitializeComponent();
            //
            m_strToPrint = strPrint;
            m_strNote = strPrint;
            // Created without a data directory, so it serves only to show ShowMessage boxes.
            m_oErrorHdlr = new frmErrorHandler();
        }
        //-- form loading
        private void frmPrint_Load(object sender, System.EventArgs e)
        {
        }
        //-- print page event
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                int x = 0;
                int y = 0;

                // x receives how many characters fit inside the margin rectangle and y how many
                // lines; only x is used. Example: a 5000-character note where 1800 characters fit
                // leaves 3200 for the next page.
                e.Graphics.MeasureString(this.m_strToPrint, this.Font, e.MarginBounds.Size, StringFormat.GenericTypographic, out x, out y);
                // Uses the same rectangle and format as the measurement above, so what is drawn
                // lines up with the characters counted.
                e.Graphics.DrawString(this.m_strToPrint, this.Font, System.Drawing.Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
                this.m_strToPrint = this.m_strToPrint.Substring(x);
        
                // True makes PrintPage fire again for another page; after the last one the whole note is
                // there again for the next run, as the preview and the printer each print it.
                e.HasMorePages = (this.m_strToPrint.Length > 0);
                if (!e.HasMorePages)
                    this.m_strToPrint = this.m_strNote;

            }
            catch (System.Exception ex)
            {
                this.m_oErrorHdlr.ShowMessage("Error 201: Printing note failed." + ex.Message, 2);
            }
        }

        //-- Mono's preview dialog leaves the Print button, the first on its tool bar, without work: it prints here
        private void printToolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            try
            {
                if (((ToolBar)sender).Buttons.IndexOf(e.Button) == 0)
                {
                    // StandardPrintController sends pages to the printer without the progress
                    // dialog that WinForms shows by default.
                    this.printDocument1.PrintController = new StandardPrintController();
                    this.printDocument1.Print();
                }
            }
            catch (System.Exception ex)
            {
                this.m_oErrorHdlr.ShowMessage("Error 203: Printing note failed." + ex.Message, 2);
            }
        }

        public void PrintNote()
        {
            try
            {
                 this.printPreviewControl1.Document = this.printDocument1;
                 // Hooks every ToolBar found among the dialog's own controls, so its button clicks
                 // reach printToolBar_ButtonClick.
                 foreach (Control oControl in this.printPreviewDialog1.Controls)
                     if (oControl is ToolBar)
                         ((ToolBar)oControl).ButtonClick += new ToolBarButtonClickEventHandler(this.printToolBar_ButtonClick);
                 this.printPreviewDialog1.ShowDialog();
            }
            catch (System.Exception ex)
            {
                this.m_oErrorHdlr.ShowMessage("Error 202: Print preview failed." + ex.Message, 2);
            }

        }
    }
}
