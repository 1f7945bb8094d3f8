/*
 * Shows a fixed-size, screen-centred dialog with a prompt, one text field and OK and Cancel
 * buttons, and returns which button closed it along with the typed text. The constructor is
 * private, so callers go through Show, which builds the form, runs it modally and disposes of it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VelreVik
{
    /// <summary>
    /// Text holds the field's content whichever button was pressed, so callers check ReturnCode
    /// before using it.
    /// </summary>
    public class InputBoxResult
    {
        public DialogResult ReturnCode;
        public string Text;
    }

    // A modal box that asks for one line of text.
    public class InputBox : Form
    {
        private Label lblPrompt;
        private TextBox txtInput;
        private Button btnOK;
        private Button btnCancel;

        private InputBox(string sPrompt, string sTitle, char cPasswordChar, string sDefaultResponse)
        {
            this.lblPrompt = new Label() { Name = "lblPrompt", Text = sPrompt, Location = new Point(12, 9), Size = new Size(360, 45) };
            // A PasswordChar of '\0' leaves the text readable; any other character masks each
            // typed character.
            this.txtInput = new TextBox() { Name = "txtInput", Text = sDefaultResponse, PasswordChar = cPasswordChar, Location = new Point(12, 60), Size = new Size(360, 20) };
            this.btnOK = new Button() { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(216, 92) };
            this.btnCancel = new Button() { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(297, 92) };
            this.Controls.AddRange(new Control[] { this.lblPrompt, this.txtInput, this.btnOK, this.btnCancel });
            // Enter clicks OK and Escape clicks Cancel; each button's DialogResult then ends
            // ShowDialog with that code.
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(384, 127);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = sTitle;
        }

        public static InputBoxResult Show(string sPrompt, string sTitle, char cPasswordChar, string sDefaultResponse)
        {
            using (InputBox oInputBox = new InputBox(sPrompt, sTitle, cPasswordChar, sDefaultResponse))
            {
                DialogResult oReturnCode = oInputBox.ShowDialog();
                return new InputBoxResult() { ReturnCode = oReturnCode, Text = oInputBox.txtInput.Text };
            }
        }
    }
}
