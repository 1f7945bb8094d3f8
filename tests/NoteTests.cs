/*
 * Drives the main form through Ui as a user would, covering the master-key prompt, saving,
 * reopening, listing, deleting, help and the tray icon. Each test opens one or more frmVelreVik
 * instances on the same temporary home folder, so a note saved by one form is seen by the next
 * through the shared XML file. Message boxes are answered automatically and recorded in ui.Boxes,
 * so most tests end by checking which boxes appeared.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using Xunit;

namespace VelreVik.Tests
{
    public class NoteTests
    {
        [Fact]
        public void Start_AsksForTheMasterKeyUntilOneIsGiven()
        {
            Ui.Run(ui =>
            {
                // The empty key and then Cancel (null) come before the key that Open queues, so
                // the form must ask three times before it stays open; an empty Keys queue
                // afterwards shows all three prompts were used.
                ui.Keys.Enqueue("");
                ui.Keys.Enqueue(null);
                frmVelreVik oForm = ui.Open("first key");

                Assert.Empty(ui.Keys);
                Assert.True(oForm.Visible);
                Assert.Equal("first key", oForm.m_strMasterkey);
            });
        }

        [Fact]
        public void Save_StoresTheNoteEncryptedAndItOpensAgainUnderTheSameKey()
        {
            Ui.Run(ui =>
            {
                frmVelreVik oForm = ui.Open("key");
                Ui.Save(oForm, "Bank", "PIN 4711");

                Assert.StartsWith("Updated on ", Ui.Find<Label>(oForm, "lblUpdated").Text);
                // The caption is stored as plain text in the XML, but the note body is not, so the
                // PIN must not appear.
                string sXml = File.ReadAllText(ui.XmlPath);
                Assert.Contains("caption=\"Bank\"", sXml);
                Assert.DoesNotContain("4711", sXml);

                frmVelreVik oNext = ui.Open("key");
                Ui.OpenFromList(oNext, "Bank");
                Assert.Equal("PIN 4711", Ui.Find<RichTextBox>(oNext, "rtbNotes").Text.Trim());
                Assert.Equal("Bank", Ui.Find<TextBox>(oNext, "txtCaption").Text);
                Assert.Empty(ui.Boxes);
            });
        }

        [Fact]
        public void Open_UnderAnotherKeyShowsNothing()
        {
            Ui.Run(ui =>
            {
                Ui.Save(ui.Open("key"), "Bank", "PIN 4711");

                frmVelreVik oOther = ui.Open("other key");
                Ui.OpenFromList(oOther, "Bank");
                // Decrypting under the wrong key yields an empty note and one error box instead of
                // an exception.
                Assert.Equal("", Ui.Find<RichTextBox>(oOther, "rtbNotes").Text);
                Assert.StartsWith("Error: Either a wrong key", Assert.Single(ui.Boxes));

                // Saving under the other key adds a second entry rather than replacing the first,
                // so the list then shows two rows.
                Ui.Save(oOther, "Bank", "PIN 1234");
                Assert.Equal(2, Ui.List(oOther).Rows.Count);
            });
        }

        [Fact]
        public void New_ClearsTheNote()
        {
            Ui.Run(ui =>
            {
                frmVelreVik oForm = ui.Open("key");
                Ui.Save(oForm, "Bank", "PIN 4711");
                Ui.Click(oForm, "btnNew");

                Assert.Equal("", Ui.Find<TextBox>(oForm, "txtCaption").Text);
                Assert.Equal("", Ui.Find<RichTextBox>(oForm, "rtbNotes").Text);
                Assert.Equal("", Ui.Find<TextBox>(oForm, "txtID").Text);
                Assert.Equal("", Ui.Find<Label>(oForm, "lblUpdated").Text);
            });
        }

        [Fact]
        public void Save_UpdatesAnOpenedNoteInPlaceAndRefusesAnEmptyOne()
        {
            Ui.Run(ui =>
            {
                frmVelreVik oForm = ui.Open("key");
                // With empty fields, Save warns and writes nothing, not even an empty file.
                Ui.Click(oForm, "btnSave");
                Assert.Equal(new[] { "Warning: Note cannot be empty." }, ui.Boxes);
                Assert.False(File.Exists(ui.XmlPath));

                Ui.Save(oForm, "Bank", "PIN 4711");
                // Since the first save left its note open, the second save rewrites that note: one
                // note element remains, now captioned Bank 2.
                Ui.Save(oForm, "Bank 2", "PIN 1234");

                XmlDocument oXml = new XmlDocument();
                oXml.Load(ui.XmlPath);
                Assert.Equal("Bank 2", ((XmlElement)oXml.SelectSingleNode("/notes/note")).GetAttribute("caption"));
                Assert.Equal(1, oXml.SelectNodes("/notes/note").Count);
                Assert.Equal("PIN 1234", Ui.Find<RichTextBox>(oForm, "rtbNotes").Text.Trim());
            });
        }

        [Fact]
        public void NoteList_ListsEachNotesCaptionAndDate()
        {
            Ui.Run(ui =>
            {
                frmVelreVik oWriter = ui.Open("key");
                Ui.Save(oWriter, "Bank", "PIN 4711");

                frmVelreVik oForm = ui.Open("key");
                TabControl oTabs = Ui.Find<TabControl>(oForm, "tbCtrlVelreVik");
                // Selecting the list tab and then raising its click fills the grid with no
                // Refresh.
                oTabs.SelectedIndex = 1;
                Ui.Raise(oTabs, "OnClick", EventArgs.Empty);
                DataGridView oGrid = Ui.Find<DataGridView>(oForm, "dgvwNotes");
                Assert.Equal("Bank", Assert.Single(oGrid.Rows.Cast<DataGridViewRow>()).Cells["colCaption"].Value);
                Assert.NotEmpty((string)oGrid.Rows[0].Cells["colDate"].Value);

                // A note saved by the other form shows up here after Refresh, listed after the
                // existing one.
                Ui.Click(oWriter, "btnNew");
                Ui.Save(oWriter, "Mail", "password");
                Ui.ClickTool(oForm, "tsbtnRefresh");
                Assert.Equal(new[] { "Bank", "Mail" }, oGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colCaption"].Value));
            });
        }

        [Fact]
        public void Delete_RemovesTheSelectedNoteAfterConfirmation()
        {
            Ui.Run(ui =>
            {
                frmVelreVik oForm = ui.Open("key");
                Ui.Save(oForm, "Bank", "PIN 4711");
                Ui.Click(oForm, "btnNew");
                Ui.Save(oForm, "Mail", "password");
                Ui.OpenFromList(oForm, "Bank");

                DataGridView oGrid = Ui.List(oForm);
                // Row 1 is Mail while Bank stays open in the editor, so delete acts on the grid
                // selection, not on the open note.
                oGrid.CurrentCell = oGrid.Rows[1].Cells["colCaption"];
                Ui.Find<RichTextBox>(oForm, "rtbNotes").Text = "PIN 4711 unsaved";
                // Answering No keeps both notes and leaves the unsaved edit untouched.
                ui.Answer = "No";
                Ui.ClickTool(oForm, "tsbtnDelete");
                Assert.Equal(2, oGrid.Rows.Count);
                Assert.Equal("PIN 4711 unsaved", Ui.Find<RichTextBox>(oForm, "rtbNotes").Text);

                ui.Answer = "Yes";
                Ui.ClickTool(oForm, "tsbtnDelete");
                // Both confirmations name the selected note Mail, and Yes removes it from the file
                // and from the grid.
                Assert.Equal(Enumerable.Repeat("Confirm: Are you sure you want to delete the note -Mail?", 2), ui.Boxes);
                Assert.DoesNotContain("Mail", File.ReadAllText(ui.XmlPath));
                Assert.Equal("Bank", Assert.Single(oGrid.Rows.Cast<DataGridViewRow>()).Cells["colCaption"].Value);
            });
        }

        [Fact]
        public void Delete_IsRefusedWithoutASelectedNoteOrUnderAnotherKey()
        {
            Ui.Run(ui =>
            {
                Ui.Save(ui.Open("key"), "Bank", "PIN 4711");

                frmVelreVik oOther = ui.Open("other key");
                DataGridView oGrid = Ui.List(oOther);
                // With no row selected, delete only warns.
                oGrid.ClearSelection();
                Ui.ClickTool(oOther, "tsbtnDelete");
                Assert.Equal(new[] { "Warning: Select a note to be deleted." }, ui.Boxes);

                // Selecting the note under a key that cannot decrypt it makes delete refuse with
                // an error and keep the note in the file.
                oGrid.CurrentCell = oGrid.Rows[0].Cells["colCaption"];
                Ui.ClickTool(oOther, "tsbtnDelete");
                Assert.Equal("Error: Note cannot be deleted with a wrong masterkey.", ui.Boxes.Last());
                Assert.Contains("Bank", File.ReadAllText(ui.XmlPath));
            });
        }

        [Fact]
        public void Help_ShowsTheHelpText()
        {
            Ui.Run(ui =>
            {
                Ui.ClickTool(ui.Open("key"), "tsbtnHelp");
                Assert.StartsWith("Information: ", Assert.Single(ui.Boxes));
                Assert.Contains("masterkey", ui.Boxes[0]);
            });
        }

        [Fact]
        public void Tray_MinimizingHidesTheWindowAndADoubleClickAsksForTheKeyAgain()
        {
            Ui.Run(ui =>
            {
                frmVelreVik oForm = ui.Open("key");
                NotifyIcon oIcon = (NotifyIcon)Ui.Field(oForm, "notifyIcon1");
                oForm.WindowState = FormWindowState.Minimized;
                // The form hides once the minimize has been processed, so WaitFor pumps messages
                // until then.
                Ui.WaitFor(() => !oForm.Visible);
                Assert.False(oForm.Visible);
                Assert.True(oIcon.Visible);

                ui.Keys.Enqueue("key 2");
                // A left double-click on the tray icon prompts for the key again, takes key 2 from
                // the queue and restores the window.
                Ui.Raise(oIcon, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Ui.WaitFor(() => oForm.WindowState == FormWindowState.Normal);
                Assert.True(oForm.Visible);
                Assert.False(oIcon.Visible);
                Assert.Equal(FormWindowState.Normal, oForm.WindowState);
                Assert.Equal("key 2", oForm.m_strMasterkey);
            });
        }
    }
}
