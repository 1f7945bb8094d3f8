using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelreVik.Tests
{
    // Runs a test on a UI thread of its own and answers the modal boxes that the program opens, as a user would.
    internal sealed class Ui
    {
        public readonly string Home = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "VelreVik-" + Guid.NewGuid())).FullName;
        public readonly Queue<string> Keys = new Queue<string>();   // master keys to type, in order; null clicks Cancel
        public readonly List<string> Boxes = new List<string>();    // "Caption: message" of each message box, answered Answer or OK
        public string Answer = "Yes";                               // the button that answers a Yes/No box
        public Action<Form> OnDialog = oForm => oForm.Close();       // any other modal form
        private readonly HashSet<Form> m_oHandled = new HashSet<Form>();

        public string XmlPath { get { return Path.Combine(Home, "Prirobex.xml"); } }

        public static void Run(Action<Ui> body)
        {
            Exception oError = null;
            Thread oThread = new Thread(() =>
            {
                Ui oUi = new Ui();
                using (System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer() { Interval = 50 })
                {
                    oTimer.Tick += oUi.Tick;
                    oTimer.Start();
                    try { body(oUi); }
                    catch (Exception e) { oError = e; }
                    foreach (Form oForm in Application.OpenForms.Cast<Form>().ToList())
                        oForm.Dispose();
                }
            }) { IsBackground = true };
            oThread.SetApartmentState(ApartmentState.STA);
            oThread.Start();
            Assert.True(oThread.Join(TimeSpan.FromMinutes(3)), "the test hung");
            if (oError != null)
                ExceptionDispatchInfo.Capture(oError).Throw();
        }

        // Shows the main form as Program does; its Load asks for the master key.
        public frmVelreVik Open(string sKey)
        {
            Keys.Enqueue(sKey);
            frmVelreVik oForm = new frmVelreVik(Home);
            oForm.Show();
            return oForm;
        }

        // Lets the program handle its window messages until the condition holds, for three seconds at most.
        public static void WaitFor(Func<bool> bDone)
        {
            for (int i = 0; i < 30 && !bDone(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
        }

        public static T Find<T>(Control oParent, string sName) where T : Control
        {
            return (T)oParent.Controls.Find(sName, true).Single();
        }

        public static void Click(Control oParent, string sName)
        {
            Find<Button>(oParent, sName).PerformClick();
        }

        public static void ClickTool(Control oParent, string sName)
        {
            Find<ToolStrip>(oParent, "tsNoteList").Items[sName].PerformClick();
        }

        // Raises an event that no public member reaches, through the object's own On... method.
        public static void Raise(object oTarget, string sMethod, EventArgs oArgs)
        {
            oTarget.GetType().GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { oArgs.GetType() }, null).Invoke(oTarget, new object[] { oArgs });
        }

        public static object Field(object oTarget, string sName)
        {
            return oTarget.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(oTarget);
        }

        // Types a note into the Edit tab and saves it.
        public static void Save(frmVelreVik oForm, string sCaption, string sText)
        {
            Find<TextBox>(oForm, "txtCaption").Text = sCaption;
            Find<RichTextBox>(oForm, "rtbNotes").Text = sText;
            Click(oForm, "btnSave");
        }

        // Shows the Note list tab and clicks Refresh.
        public static DataGridView List(frmVelreVik oForm)
        {
            Find<TabControl>(oForm, "tbCtrlVelreVik").SelectedIndex = 1;
            ClickTool(oForm, "tsbtnRefresh");
            return Find<DataGridView>(oForm, "dgvwNotes");
        }

        // Lists the notes and double-clicks the row with the caption.
        public static void OpenFromList(frmVelreVik oForm, string sCaption)
        {
            DataGridView oGrid = List(oForm);
            DataGridViewRow oRow = oGrid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["colCaption"].Value == sCaption);
            oGrid.CurrentCell = oRow.Cells["colCaption"];
            Raise(oGrid, "OnCellDoubleClick", new DataGridViewCellEventArgs(oRow.Cells["colCaption"].ColumnIndex, oRow.Index));
        }

        private void Tick(object sender, EventArgs e)
        {
            Form oDialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !m_oHandled.Contains(f));
            if (oDialog == null)
                return;
            m_oHandled.Add(oDialog);
            oDialog.BeginInvoke(new Action(() => Handle(oDialog)));
        }

        private void Handle(Form oDialog)
        {
            if (oDialog is InputBox)
            {
                string sKey = Keys.Dequeue();
                Find<TextBox>(oDialog, "txtInput").Text = sKey ?? "";
                Click(oDialog, sKey == null ? "btnCancel" : "btnOK");
            }
            else if (oDialog.GetType().Name == "MessageBoxForm")
            {
                Boxes.Add(oDialog.Text + ": " + Field(oDialog, "msgbox_text"));
                Button[] aButtons = oDialog.Controls.OfType<Button>().ToArray();
                (aButtons.FirstOrDefault(b => b.Text == Answer) ?? aButtons.First(b => b.Text == "OK")).PerformClick();
            }
            else
                OnDialog(oDialog);
        }
    }
}
