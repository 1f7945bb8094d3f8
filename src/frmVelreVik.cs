/*
 * Stores encrypted rich-text notes in one XML file in the home directory, as note elements under a
 * notes root with id, updated and caption attributes and the ciphertext as inner text. On load the
 * form asks for a master key, which Encrypt and Decrypt pass to clsRijndaelSimple along with the
 * fixed salt, hash name, iteration count, init vector and key size. Saving encrypts the editor's
 * RTF and then either creates the file, appends a note, or updates the note whose id is in txtID;
 * GetNote then reads that note back. The list tab binds a DataSet read from the file to the grid,
 * and double-click and Delete both go through GetNote. m_xmlDoc is shared, and each method that
 * uses it reloads it from disk first.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.Security.Cryptography;
	
namespace VelreVik
{
    public partial class frmVelreVik : Form
    {
        /// <summary>
        /// Set by SetMasterKey at load and again on restore from the tray; a note only decrypts
        /// while the key it was saved under is set.
        /// </summary>
        public string m_strMasterkey  ="";
        /// <summary>
        /// These fixed values go unchanged, together with the master key, into every
        /// clsRijndaelSimple call made by Encrypt and Decrypt.
        /// </summary>
        public readonly string m_sSaltValue = "$#@@#*&@#@dfhg65SFGSD&&$@#@&$SDGSKDBbdkwe^*&^$)*";
        public readonly string m_sHashAlgorithm = "SHA1";
        public readonly int m_nPasswordIterations = 16;
        public readonly string m_sInitVector = "ASGH1234567YThjv7";
        public readonly int m_nKeySize = 256;

        /// <summary>
        /// Joined to the home directory in the constructor to give m_sXmlPath.
        /// </summary>
        private string m_sXml = "Prirobex.xml";
        private string m_sXmlPath = "";
        /// <summary>
        /// XmlResolver is null so that loading the file does not resolve external references; Save,
        /// GetNote and Delete each call Load on it before use, so it mirrors the file rather than
        /// any earlier in-memory edit.
        /// </summary>
        XmlDocument m_xmlDoc = new XmlDocument() { XmlResolver = null };

        private frmErrorHandler m_oErrorHdlr = null;

        public string m_sHomeDir;
        /// <summary>
        /// The path is built by plain concatenation, e.g. a home of C:\Data gives
        /// C:\Data\Prirobex.xml; no file is opened here.
        /// </summary>
        public frmVelreVik(string sHome)
        {
            try
            {
                InitializeComponent();
                m_sHomeDir = sHome;
                m_sXmlPath = m_sHomeDir + "\\" + m_sXml;
                
                m_oErrorHdlr = new frmErrorHandler(m_sHomeDir);              
            }
            catch (Exception e)
            {
                m_oErrorHdlr.ShowMessage("Error 106: Application startup failure. Reason:- " + e.Message, 2);
            }
        }        

        private void tbPgEditNote_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns the ciphertext from clsRijndaelSimple; for empty input, or if the helper throws,
        /// it shows a message and returns "" instead of throwing, so the caller always gets a
        /// string.
        /// </summary>
        public string Encrypt(string sText)
        {
            try
            {

                if (sText == "")
                    m_oErrorHdlr.ShowMessage("Empty string cannot be encrypted.", 2);
                else
                {
                    clsRijndaelSimple oRijndaelSimple = new clsRijndaelSimple();
                    
                    string sEncryptedText = oRijndaelSimple.Encrypt(sText, m_strMasterkey, m_sSaltValue, m_sHashAlgorithm, m_nPasswordIterations, m_sInitVector, m_nKeySize);
                                 
                    return sEncryptedText;    
                }
                
            }
            catch (Exception e)
            {
                m_oErrorHdlr.ShowMessage("Error 101: Encrypting data failed." + e.Message, 2); 
            }
                return "";
        }


        /// <summary>
        /// Empty input returns "" with a message; otherwise the helper's result is returned as is.
        /// An empty result is reported as a wrong key, and GetNote and Delete detect an unreadable
        /// note by the editor staying empty after this "" is loaded.
        /// </summary>
        public string Decrypt(string sEncryptedText)
        {
            try
            {
                if (sEncryptedText == "")
                {
                    m_oErrorHdlr.ShowMessage("Empty string cannot be decrypted.", 2);
                    return "";
                }
                    
                // the same arguments used to encrypt the text must be used to decrypt

                clsRijndaelSimple oRijndaelSimple = new clsRijndaelSimple();
                string sDecryptedText = oRijndaelSimple.Decrypt(sEncryptedText, m_strMasterkey, m_sSaltValue, m_sHashAlgorithm, m_nPasswordIterations, m_sInitVector, m_nKeySize);

                if (sDecryptedText == "")
                {
                    m_oErrorHdlr.ShowMessage("Either a wrong key or an empty text was provided. Note could not be read - decryption failed. To read a note, exactly the same masterkey that was used to save the note must be provided.", 2);
                }

                return sDecryptedText;

            }
            catch (Exception e)
            {
                m_oErrorHdlr.ShowMessage("Error  105: Decrypting data failed."+ e.Message, 2);
                return "";
            }
        }

        /// <summary>
        /// Exiting the message loop here makes closing this window end the whole application.
        /// </summary>
        private void frmVelreVik_FormClosing(object sender, FormClosingEventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// The tray icon is hidden while the window is shown, and the master key is requested
        /// before any note can be read or saved.
        /// </summary>
        private void frmVelreVik_Load(object sender, EventArgs e)
        {
            tsNoteList.Visible = true;
            tsbtnDelete.Visible = true;
            tsbtnRefresh.Visible = true;
            notifyIcon1.Visible = false;

            SetMasterKey();
                    
        }

        /// <summary>
        /// Shows a masked prompt and calls itself again on Cancel or empty text, so it returns only
        /// once a non-empty key is stored or an exception is caught.
        /// </summary>
        private void SetMasterKey()
        {
            try
            {
                InputBoxResult iBox = InputBox.Show("Enter a string of text to use as your masterkey. This will be used to encrypt your data and is NOT recoverable if you lose it!", "Input Master Key", '*', "");
                if (iBox.ReturnCode == DialogResult.OK && iBox.Text != "")
                {
                    m_strMasterkey = iBox.Text;
                }
                else
                    SetMasterKey();
            }
            catch (Exception e)
            {
                m_oErrorHdlr.ShowMessage("Error 104: Loading application failed. Reason:- "+ e.Message, 2);
            }


        }
            
        private void btnNew_Click(object sender, EventArgs e)
        {
            ClearFields();
        }

        /// <summary>
        /// Clearing txtID matters: an empty ID makes the next save append a new note instead of
        /// updating one.
        /// </summary>
        private void ClearFields()
        {
            try
            {
                
        
                txtCaption.Text = "";
                txtID.Text = "";
                rtbNotes.Text = "";
                rtbNotes.Focus();
                lblUpdated.Text = "";
                
            }
            catch (Exception e)
            {
                m_oErrorHdlr.ShowMessage("Error 102: Decrypting data failed." + e.Message, 2);
            }

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {

                // Trim means a note of only whitespace is rejected too.
                if (rtbNotes.Text.Trim().Length <= 0)
                {
                    m_oErrorHdlr.ShowMessage("Note cannot be empty.", 1);
                    return;
                }
                
                this.Cursor = Cursors.WaitCursor;
                
                string sEncryptedText = "";               
                if (rtbNotes.Text.Trim().Length > 0)
                {
                    // The RTF markup is encrypted, not the plain text, so formatting survives;
                    // GetNote assigns the decrypted string back to rtbNotes.Rtf.
                    sEncryptedText = Encrypt(rtbNotes.Rtf);
                }
                else
                {
                    sEncryptedText = "";
                }

                // A fresh GUID is made on every save but is written only when a new note is
                // created.
                string guid = Guid.NewGuid().ToString();
                
                if (File.Exists(m_sXmlPath))
                {
                     m_xmlDoc.Load(m_sXmlPath);

                    //new record
                    if (txtID.Text == "")
                    {
                        // New notes are appended as the last child of the root; updated is the
                        // local time from DateTime.Now.ToString in the current culture's format.
                        XmlElement xmlEl = m_xmlDoc.CreateElement("note");
                        m_xmlDoc.DocumentElement.AppendChild(xmlEl);


                        xmlEl.SetAttribute("id", guid);
                        xmlEl.SetAttribute("updated", DateTime.Now.ToString());
                        xmlEl.SetAttribute("caption", txtCaption.Text);
                        xmlEl.InnerText = sEncryptedText;

                    }
                    else //update the node
                    {
                        // Finds the note being edited by the id held in txtID, e.g. id "x1" gives
                        // /notes/note[@id='x1'].
                        string xPath = "/notes/note[@id='" + txtID.Text + "']";
                        XmlNode oNode = m_xmlDoc.SelectSingleNode(xPath);
                        oNode.Attributes["updated"].Value = DateTime.Now.ToString();
                        oNode.Attributes["caption"].Value = txtCaption.Text;
                        
                        // The first child of the note element is its text node, which holds the
                        // ciphertext.
                        oNode.ChildNodes[0].InnerText = sEncryptedText;
                    }

                    m_xmlDoc.Save(m_sXmlPath);

                }
                else
                {
                    // The first save creates the file with the same notes/note shape that later
                    // saves load and append to.
                    XmlTextWriter oWriter;
                    oWriter = new XmlTextWriter(m_sXmlPath, null);

                    //custom indentation
                    oWriter.Formatting = Formatting.Indented;
                    oWriter.Indentation = 6;
                    
                    oWriter.Namespaces = false;
                    oWriter.WriteStartDocument();
                    oWriter.WriteStartElement("notes");

                    oWriter.WriteStartElement("note");

                    oWriter.WriteAttributeString("id", guid);
                    oWriter.WriteAttributeString("updated", DateTime.Now.ToString());
                    oWriter.WriteAttributeString("caption", txtCaption.Text);

                    oWriter.WriteString(sEncryptedText);
                    oWriter.WriteEndElement();
                    oWriter.WriteEndElement();
                    oWriter.WriteEndDocument();
                    oWriter.Flush();
                    oWriter.Close();
                }
                
                // After a new note's first save, txtID takes its GUID so that the next save
                // updates this note instead of adding another.
                if(txtID.TextLength <= 0)
                    txtID.Text = guid;

                // Re-reads the saved note from disk, refreshing the updated label and checking
                // that it decrypts with the current key.
                GetNote(txtID.Text);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                m_oErrorHdlr.ShowMessage("Error 103: Saving note failed."+ ex.Message, 2);
            }
        }

        private void tsbtnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;


                // A new DataSet is made on each refresh so that tables inferred from an earlier
                // read do not pile up with the new rows.
                VelreVikDataSet = null;
                dgvwNotes.DataSource = null;
                VelreVikDataSet = new DataSet();
                // ReadXml infers a note table from the repeated elements, with the attributes as
                // columns; DtdProcessing.Prohibit makes a file with a DTD fail here rather than be
                // processed.
                using (XmlReader oReader = XmlReader.Create(m_sXmlPath, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
                    VelreVikDataSet.ReadXml(oReader);


                // Only the three designer columns are shown; they match the inferred columns
                // through their DataPropertyName values id, caption and updated.
                dgvwNotes.AutoGenerateColumns = false;
                dgvwNotes.DataSource = VelreVikDataSet;
                dgvwNotes.DataMember = "note"; // after DataSource: Mono fills no cells the other way round

                dgvwNotes.AutoResizeColumns();

               this.Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                m_oErrorHdlr.ShowMessage("Error 110: Refreshing note list failed."+ ex.Message, 2);
            }
        }

        private void tsbtnDelete_Click(object sender, EventArgs e)
        {
            
            try
            {
                
                if (dgvwNotes.SelectedRows.Count <= 0)
                {
                    m_oErrorHdlr.ShowMessage("Select a note to be deleted.", 1);
                    return;
                }
                // A row with no ID value is ignored without a message.
                if (dgvwNotes.SelectedRows[0].Cells["colID"].Value == null)
                    return;

                if(MessageBox.Show("Are you sure you want to delete the note -" + dgvwNotes.SelectedRows[0].Cells["colCaption"].Value + "?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Loading the note first works as a key check: with the wrong key Decrypt
                    // yields "", the editor stays empty, and the deletion is refused below.
                    GetNote(dgvwNotes.SelectedRows[0].Cells["colID"].Value.ToString());

                    if (rtbNotes.TextLength <= 0)
                    {
                        this.Cursor = Cursors.Default;
                        m_oErrorHdlr.ShowMessage("Note cannot be deleted with a wrong masterkey.", 2);
                        return;
                    }
                    // Reloads the file so that the node is removed from the current file contents.
                    m_xmlDoc.Load(m_sXmlPath);
                    

                    string xPath = "/notes/note[@id='" + dgvwNotes.SelectedRows[0].Cells["colID"].Value.ToString() + "']";
                    

                    XmlNode oNode = m_xmlDoc.SelectSingleNode(xPath);
                    XmlNode oParentNode = oNode.ParentNode;
                    oParentNode.RemoveChild(oNode);
                    
                    m_xmlDoc.Save(m_sXmlPath);
                    dgvwNotes.Rows.Remove(dgvwNotes.CurrentRow);
                    ClearFields();

                    // Rebinds the list from the file just saved, so the grid shows the notes that
                    // remain.
                    tsbtnRefresh_Click(sender,e);
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                m_oErrorHdlr.ShowMessage("Error 111: Deleting note failed." + ex.Message, 2);
            }
                            
        }

        private void dgvwNotes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            // Clears the editor first, so that a note that fails to load does not leave the
            // previous note's text and ID in place.
            btnNew_Click(sender, e);
            if (dgvwNotes.SelectedRows.Count > 0)
            {
                if (dgvwNotes.SelectedRows[0].Cells["colID"].Value == null)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }

                string sElementID = dgvwNotes.SelectedRows[0].Cells["colID"].Value.ToString();
                GetNote(sElementID);
            
                // Switches to the edit tab to show the loaded note.
                tbCtrlVelreVik.SelectedIndex = 0;
            }
            
        }

        /// <summary>
        /// Loads the note with the given id into the editor; only the first match is used because
        /// of the break, and if no note matches, the fields are left unchanged.
        /// </summary>
        private void GetNote(string strID)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                
                XPathNavigator odocNav;
                XPathNodeIterator oNodeItr;
            
                XmlNode oNodeSave = null;
                string sSelect = "";
                
                m_xmlDoc.Load(m_sXmlPath);
                                 
                odocNav = m_xmlDoc.CreateNavigator();

                sSelect = "/notes/note[@id='" + strID + "']";
                
                oNodeItr = odocNav.Select(sSelect);
                
                
                while (oNodeItr.MoveNext())
                {
                    oNodeSave = null;
                    oNodeSave = (XmlNode)oNodeItr.Current.UnderlyingObject;

                    // Value of a navigator on an element is its text content, which here is the
                    // ciphertext.
                    rtbNotes.Rtf = Decrypt(oNodeItr.Current.Value);
                    txtCaption.Text = oNodeSave.Attributes["caption"].Value;
                    txtID.Text = rtbNotes.TextLength > 0 ? oNodeSave.Attributes["id"].Value : ""; // a note that could not be read is not saved over
                    lblUpdated.Text = "Updated on " + oNodeSave.Attributes["updated"].Value;
                    break;
                }
                

                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                m_oErrorHdlr.ShowMessage("Error 108: Retrieving note failed."+ e.Message, 2);

            }
        }

        private void tbCtrlVelreVik_Click(object sender, EventArgs e)
        {
            try
            {

                 // The list loads on its own only on a visit to the list tab while the grid is
                 // empty; after that, the rows stay until Refresh or Delete reloads them.
                 if (tbCtrlVelreVik.SelectedIndex == 1 && dgvwNotes.Rows.Count <= 0)
                {
                      tsbtnRefresh_Click(sender, e);
                }
              

            }
            catch (Exception ex)
            {
                m_oErrorHdlr.ShowMessage("Error 108: Retrieving note failed." + ex.Message, 2);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (rtbNotes.TextLength <= 0)
                {
                    m_oErrorHdlr.ShowMessage("Empty notes cannot be printed.", 1);
                return;
                }

                // Prints plain text, not RTF, with the caption on the first line.
                string sNote = txtCaption.Text + "\r\n" +rtbNotes.Text;
                frmPrint oPrint = new frmPrint(sNote);
                oPrint.PrintNote();
            }
            catch (Exception ex)
            {
                m_oErrorHdlr.ShowMessage("Error 121: Sending to printer failed." + ex.Message, 2);
            }
        }


        /// <summary>
        /// Restoring from the tray asks for the master key again before the window is shown.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            SetMasterKey();
            this.Show();
            WindowState = FormWindowState.Normal;
            notifyIcon1.Visible = false;
        }

        /// <summary>
        /// Minimizing hides the window and shows the tray icon with a 400 ms balloon tip;
        /// double-clicking the icon brings the window back.
        /// </summary>
        private void frmVelreVik_Resize(object sender, EventArgs e)
        {
            
                if(WindowState == FormWindowState.Minimized && !notifyIcon1.Visible) // Mono raises Resize, still minimized, when Show brings the form back from the tray
                { 
                    notifyIcon1.Visible = true; //show tray icon
                    notifyIcon1.ShowBalloonTip(400);
                    this.Hide(); //hide application
                }
                
        }


        private void tsbtnHelp_Click(object sender, EventArgs e)
        {
            string sHelp= "";

            sHelp ="GalleLin is a simple to use and the most efficient lightweight software available to securely store information \r\nsuch as personal details, passwords, bank info etc. \r\n";
            sHelp += "\r\n";
            sHelp += "Start using by clicking New, type a note and press 'Save'. \r\nALL the notes are encrypted by default using the masterkey you provide - i.e, notes can be read ONLY if the right masterkey is provided.\r\n";
            sHelp += "\r\n";
            sHelp += "All the saved notes have a universally-unique ID. Double-click on any note in the Note List to read it with the right masterkey.\r\n";
            sHelp += "\r\n";
            sHelp += "GalleLin is a virtually unbreakable software - to read notes in another computer,copy the .xml file present in the Home directory\r\n and open it via GalleLin providing the correct masterkey.\r\n";
            sHelp += "\r\n";
            sHelp += "Email contact@securepad.example, if any questions. ©2013 GalleLin. All rights reserved.\r\n";

            // The help text is shown through the same handler as errors, with a level of 0 where
            // error paths pass 2 and warnings pass 1.
            m_oErrorHdlr.ShowMessage(sHelp, 0);
           
            
        }
    }
}
