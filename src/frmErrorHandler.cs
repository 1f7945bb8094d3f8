/*
 * Shows an exception in a modal dialog and appends error and activity entries to a text log in the
 * data directory. The constructor that takes a directory builds the log path and opens an append
 * stream through ResetStreams(true). That writer stays open for every later LogMessage call until
 * ResetStreams(false) closes it. ShowException stores the exception, fills the label and details
 * box from it, waits for the dialog to close and then writes the same details to the log.
 * ShowMessage does not use the log and only shows a message box chosen by level.
 */
namespace VelreVik
{
	using System.Windows.Forms;

	public class frmErrorHandler : Form
	{
		//--- local variables --------------
		private string m_sDataDir;

		/// <summary>
		/// Set by ShowException and read by GetExceptionDetails, so the copy button and the log
		/// both use the exception that was last shown.
		/// </summary>
		private System.Exception m_exErrorException;
		public string m_sLogFilePath;
		/// <summary>
		/// Opened together by ResetStreams(true) and closed together by ResetStreams(false); both
		/// are null before the first open and after a close.
		/// </summary>
		private System.IO.FileStream m_fsLog;
		private System.IO.StreamWriter m_swLogWriter;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblErrorInfo;
		private System.Windows.Forms.TextBox txtErrorDescr;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnCopyErrorInfo;
		private System.Windows.Forms.ToolTip toolTip1;



		//-------------------------------------------
		//
		//             main methods
		//
		//-------------------------------------------
		public frmErrorHandler(string sDataDir)
		{
			try
			{
				InitializeComponent();
				//
				m_sDataDir = sDataDir;
				// Joins the parts with a fixed backslash and does no check: "C:\Data" gives
				// "C:\Data\Log.txt", while a directory that already ends in a backslash gives a
				// doubled one.
				m_sLogFilePath = m_sDataDir + "\\Log.txt";
				//
				ResetStreams(true);
			}
			catch (System.Exception ex)
			{
				// A failure while building the form or opening the log is only shown, not
				// rethrown, so the object still exists and its log writer may be unset.
				string sMsg = "1253: " + ex.Message;
				System.Windows.Forms.MessageBox.Show(sMsg, "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		//--
		public void ResetStreams(bool bInit)
		{
			try
			{
				if (bInit == true)
				{
					// Append creates the file if it is missing and writes at its end, so entries
					// from earlier runs are kept; ReadWrite sharing lets other handles open the
					// file while this one holds it.
					m_fsLog = new System.IO.FileStream(m_sLogFilePath, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
					m_swLogWriter = new System.IO.StreamWriter(m_fsLog);
				}
				else
				{
					// Closing the writer first flushes its buffer into the stream before the
					// stream itself is closed; if the streams were never opened, this call throws
					// and the catch below shows the message.
					m_swLogWriter.Close();
					m_swLogWriter.Dispose();
					m_fsLog.Close();
					m_fsLog.Dispose();
					m_swLogWriter = null;
					m_fsLog = null;
				}
			}
			catch (System.Exception ex)
			{
				string sMsg = "1254: " + ex.Message;
				System.Windows.Forms.MessageBox.Show(sMsg, "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Opens no log; frmPrint creates its instances this way and calls only ShowMessage on
		/// them.
		/// </summary>
		public frmErrorHandler()
		{
			InitializeComponent();
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Close();
			}
			catch (System.Exception ex)
			{
				string sMsg = "1022: " + ex.Message;
				MessageBox.Show(sMsg, "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}


  		//-- show log error
      //--
      public void ShowException(string sErrorName, System.Exception exError)
      {
         try
         {
            // Stored first because GetExceptionDetails reads this field to fill the details box.
            m_exErrorException = exError;
            //
            lblErrorInfo.Text = sErrorName;
            //
            this.txtErrorDescr.Text = GetExceptionDetails();
            this.txtErrorDescr.Text += "To report this error, write to support@notes-vendor.example with the error details.\r\n";
            //
            this.txtErrorDescr.Select(0, 0);
            this.btnOk.Focus();
            // The dialog is modal, so this call returns only after the user closes it, and the log
            // entry below is written then, with the label text still set.
            this.ShowDialog();
            //
            LogErrorInfo();
         }
         catch (System.Exception ex)
         {
            string sMsg = "1019: " + "Analyzing error failed. Reason: - " + ex.Message;
            MessageBox.Show(sMsg, "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }
      //--
      public void LogActivityInfo(string sMsg)
      {
         try
         {
            // Example: "Opened note" becomes "[INFO] Opened note", followed by five spaces and the
            // local short date and time.
            sMsg = "[INFO] " + sMsg + "     " + System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString();
            LogMessage(sMsg);
         }
         catch (System.Exception ex)
         {
            string sMsg2 = "1020: " + "Logging user activity failed. Reason: - " + ex.Message;
            MessageBox.Show(sMsg2, "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }
      //--
      private void LogErrorInfo()
      {
         try
         {
            string sMsg = "";
            // Each error entry spans several lines: a header with date and time, the error name
            // taken from the label, the details block and the report line.
            sMsg = "[ERROR] " + System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString() + "\r\n";
            sMsg += this.lblErrorInfo.Text + "\r\n";
            sMsg += GetExceptionDetails();
            sMsg += "To report this error, write to support@notes-vendor.example with the error details.\r\n";
            //
            LogMessage(sMsg);
         }
         catch (System.Exception ex)
         {
            string sMsg = "1021: " + "Logging error details failed. Reason: - " + ex.Message;
            MessageBox.Show(sMsg, "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }
      //--
      private void LogMessage(string sMsg)
      {
         try
         {
           // Flushing after each line puts every entry in the file at once rather than only when
           // the writer is closed.
           this.m_swLogWriter.WriteLine(sMsg);
           this.m_swLogWriter.Flush();
         }
         catch (System.Exception ex)
         {
            string sMsg2 = "1023: " + "Writing to log file failed. Reason: - " + ex.Message;
            MessageBox.Show(sMsg2, "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }
      //--
      private string GetExceptionDetails()
      {
         try
         {
            // Example: message "Disk full" with one Data value "path" gives "Disk
            // full\r\npath\r\n\r\n", and the final blank line separates this block from the text
            // that follows. If no exception is stored, the code lands in the catch and returns an
            // empty string.
            string sDetails = m_exErrorException.Message + "\r\n";
            foreach (object oValue in m_exErrorException.Data.Values)
               sDetails += oValue + "\r\n";
            sDetails += "\r\n";
            return sDetails;
         }
         catch (System.Exception ex)
         {
            string sMsg = "1024: " + "Could not analyze error. Reason: - " + ex.Message;
            MessageBox.Show(sMsg, "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return "";
         }
      }



		//-------------------------------------------
		//
		//             show message box
		//
		//-------------------------------------------
		//-- error code: 0 information
		//               1 warning
		//               2 error
		//--
		public void ShowMessage(string sMsg, int nErrorCode)
		{
			try
			{
				// Only codes 0, 1 and 2 show a box; any other code returns without showing
				// anything.
				if (nErrorCode == 0)
				{
					MessageBox.Show(sMsg, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else if (nErrorCode == 1)
				{
					MessageBox.Show(sMsg, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else if (nErrorCode == 2)
				{
					MessageBox.Show(sMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (System.Exception ex)
			{
				string sMsg2 = "1025: " + "Displaying message box failed. Reason: - " + ex.Message;
				MessageBox.Show(sMsg2, "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}


		private void frmErrorHandler_Load(object sender, System.EventArgs e)
		{
		}
		//-- Button copy clicked
		private void btnCopyErrorInfo_Click(object sender, System.EventArgs e)
		{
			try
			{
				string sMsg = "";
				// Copies the error name and details, but not the report line that the details box
				// and the log add.
				sMsg = this.lblErrorInfo.Text + "\r\n";
				sMsg += GetExceptionDetails();
				//--
        System.Windows.Forms.Clipboard.SetText(sMsg, TextDataFormat.Text);
				// The confirmation is shown only if the clipboard call did not throw.
				ShowMessage("Error details copied.", 0);
			}
			catch (System.Exception ex)
			{
				string sMsg = "1355: " + "Copying error details failed. Reason: - " + ex.Message;
				MessageBox.Show(sMsg, "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases only the designer components, such as the tooltip; the log streams are
			// closed only through ResetStreams(false).
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmErrorHandler));
			this.lblErrorInfo = new System.Windows.Forms.Label();
			this.txtErrorDescr = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnCopyErrorInfo = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblErrorInfo
			// 
			this.lblErrorInfo.AutoSize = true;
			this.lblErrorInfo.Location = new System.Drawing.Point(10, 13);
			this.lblErrorInfo.Name = "lblErrorInfo";
			this.lblErrorInfo.Size = new System.Drawing.Size(0, 13);
			this.lblErrorInfo.TabIndex = 3;
			// 
			// txtErrorDescr
			// 
			this.txtErrorDescr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtErrorDescr.Location = new System.Drawing.Point(12, 60);
			this.txtErrorDescr.Multiline = true;
			this.txtErrorDescr.Name = "txtErrorDescr";
			this.txtErrorDescr.ReadOnly = true;
			this.txtErrorDescr.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtErrorDescr.Size = new System.Drawing.Size(381, 116);
			this.txtErrorDescr.TabIndex = 0;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOk.Image = global::VelreVik.Properties.Resources._33;
			this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOk.Location = new System.Drawing.Point(152, 188);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(87, 48);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "     C&lose";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 44);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(42, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Details:";
			// 
			// toolTip1
			// 
			this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			// 
			// btnCopyErrorInfo
			// 
			this.btnCopyErrorInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCopyErrorInfo.Image = global::VelreVik.Properties.Resources.Copy;
			this.btnCopyErrorInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCopyErrorInfo.Location = new System.Drawing.Point(13, 188);
			this.btnCopyErrorInfo.Name = "btnCopyErrorInfo";
			this.btnCopyErrorInfo.Size = new System.Drawing.Size(86, 48);
			this.btnCopyErrorInfo.TabIndex = 1;
			this.btnCopyErrorInfo.Text = "&Copy";
			this.btnCopyErrorInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.btnCopyErrorInfo, "Copy error details to clipboard.");
			this.btnCopyErrorInfo.UseVisualStyleBackColor = true;
			this.btnCopyErrorInfo.Click += new System.EventHandler(this.btnCopyErrorInfo_Click);
			// 
			// frmErrorHandler
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(403, 248);
			this.Controls.Add(this.btnCopyErrorInfo);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.txtErrorDescr);
			this.Controls.Add(this.lblErrorInfo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmErrorHandler";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Application Error";
			this.Load += new System.EventHandler(this.frmErrorHandler_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
