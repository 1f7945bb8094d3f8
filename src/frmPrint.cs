namespace VelreVik
{
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public partial class frmPrint : Form
    {
        public string m_strToPrint = "";
        private frmErrorHandler m_oErrorHdlr;
        //-- main constructor
        public frmPrint(string strPrint)
        {
            InitializeComponent();
            //
            m_strToPrint = strPrint;
            // The parameterless constructor opens no log file; it is used only for message boxes.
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

                // Measure with the same font, margin box and format as DrawString so that x, the
                // characters that fit, matches what is drawn on this page; y is the line count.
                e.Graphics.MeasureString(this.m_strToPrint, this.Font, e.MarginBounds.Size, StringFormat.GenericTypographic, out x, out y);
                e.Graphics.DrawString(this.m_strToPrint, this.Font, System.Drawing.Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
                // Drop the printed characters; for example, if 1200 of 3000 fit, 1800 remain for
                // the next page.
                this.m_strToPrint = this.m_strToPrint.Substring(x);
        
                // True makes PrintPage fire again for another page.
                e.HasMorePages = (this.m_strToPrint.Length > 0);

            }
            catch (System.Exception ex)
            {
                this.m_oErrorHdlr.ShowMessage("Error 201: Printing note failed." + ex.Message, 2);
            }
        }


        public void PrintNote()
        {
            try
            {
                 this.printPreviewControl1.Document = this.printDocument1;
                 this.printPreviewDialog1.ShowDialog();
            }
            catch (System.Exception ex)
            {
                this.m_oErrorHdlr.ShowMessage("Error 202: Print preview failed." + ex.Message, 2);
            }

        }
    }
}
