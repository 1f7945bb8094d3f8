namespace VelreVik
{
    partial class frmVelreVik
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVelreVik));
            this.tbCtrlVelreVik = new System.Windows.Forms.TabControl();
            this.tbPgEditNote = new System.Windows.Forms.TabPage();
            this.btnPrint = new System.Windows.Forms.Button();
            this.lblUpdated = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.lblSaveStatus = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkEncrypt = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.rtbNotes = new System.Windows.Forms.RichTextBox();
            this.txtCaption = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbPgNoteList = new System.Windows.Forms.TabPage();
            this.tsNoteList = new System.Windows.Forms.ToolStrip();
            this.tsbtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbtnHelp = new System.Windows.Forms.ToolStripButton();
            this.dgvwNotes = new System.Windows.Forms.DataGridView();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCaption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.VelreVikDataSet = new System.Data.DataSet();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.tbCtrlVelreVik.SuspendLayout();
            this.tbPgEditNote.SuspendLayout();
            this.tbPgNoteList.SuspendLayout();
            this.tsNoteList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvwNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VelreVikDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // tbCtrlVelreVik
            // 
            this.tbCtrlVelreVik.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tbCtrlVelreVik.Controls.Add(this.tbPgEditNote);
            this.tbCtrlVelreVik.Controls.Add(this.tbPgNoteList);
            this.tbCtrlVelreVik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlVelreVik.Location = new System.Drawing.Point(0, 0);
            this.tbCtrlVelreVik.Name = "tbCtrlVelreVik";
            this.tbCtrlVelreVik.SelectedIndex = 0;
            this.tbCtrlVelreVik.Size = new System.Drawing.Size(685, 510);
            this.tbCtrlVelreVik.TabIndex = 0;
            this.tbCtrlVelreVik.Click += new System.EventHandler(this.tbCtrlVelreVik_Click);
            // 
            // tbPgEditNote
            // 
            this.tbPgEditNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPgEditNote.Controls.Add(this.btnPrint);
            this.tbPgEditNote.Controls.Add(this.lblUpdated);
            this.tbPgEditNote.Controls.Add(this.txtID);
            this.tbPgEditNote.Controls.Add(this.lblSaveStatus);
            this.tbPgEditNote.Controls.Add(this.label2);
            this.tbPgEditNote.Controls.Add(this.chkEncrypt);
            this.tbPgEditNote.Controls.Add(this.btnSave);
            this.tbPgEditNote.Controls.Add(this.btnNew);
            this.tbPgEditNote.Controls.Add(this.rtbNotes);
            this.tbPgEditNote.Controls.Add(this.txtCaption);
            this.tbPgEditNote.Controls.Add(this.label1);
            this.tbPgEditNote.Location = new System.Drawing.Point(4, 25);
            this.tbPgEditNote.Name = "tbPgEditNote";
            this.tbPgEditNote.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgEditNote.Size = new System.Drawing.Size(677, 481);
            this.tbPgEditNote.TabIndex = 0;
            this.tbPgEditNote.Text = "Edit note";
            this.tbPgEditNote.UseVisualStyleBackColor = true;
            this.tbPgEditNote.Click += new System.EventHandler(this.tbPgEditNote_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Image = global::VelreVik.Properties.Resources.print_icon;
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrint.Location = new System.Drawing.Point(288, 391);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(114, 68);
            this.btnPrint.TabIndex = 11;
            this.btnPrint.Text = "Print";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lblUpdated
            // 
            this.lblUpdated.AutoSize = true;
            this.lblUpdated.Location = new System.Drawing.Point(455, 391);
            this.lblUpdated.Name = "lblUpdated";
            this.lblUpdated.Size = new System.Drawing.Size(0, 13);
            this.lblUpdated.TabIndex = 10;
            // 
            // txtID
            // 
            this.txtID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtID.Location = new System.Drawing.Point(458, 8);
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new System.Drawing.Size(143, 20);
            this.txtID.TabIndex = 9;
            this.txtID.Visible = false;
            // 
            // lblSaveStatus
            // 
            this.lblSaveStatus.AutoSize = true;
            this.lblSaveStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaveStatus.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblSaveStatus.Location = new System.Drawing.Point(464, 446);
            this.lblSaveStatus.Name = "lblSaveStatus";
            this.lblSaveStatus.Size = new System.Drawing.Size(0, 13);
            this.lblSaveStatus.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(383, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "(optional)";
            // 
            // chkEncrypt
            // 
            this.chkEncrypt.AutoSize = true;
            this.chkEncrypt.Checked = true;
            this.chkEncrypt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEncrypt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkEncrypt.Location = new System.Drawing.Point(606, 418);
            this.chkEncrypt.Name = "chkEncrypt";
            this.chkEncrypt.Size = new System.Drawing.Size(59, 17);
            this.chkEncrypt.TabIndex = 5;
            this.chkEncrypt.Text = "&Encrypt";
            this.toolTip1.SetToolTip(this.chkEncrypt, "All the notes are encrypted and saved by default.");
            this.chkEncrypt.UseVisualStyleBackColor = true;
            this.chkEncrypt.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = global::VelreVik.Properties.Resources._7;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(149, 391);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(114, 68);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNew
            // 
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNew.Image = global::VelreVik.Properties.Resources._131;
            this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.Location = new System.Drawing.Point(12, 391);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(115, 68);
            this.btnNew.TabIndex = 3;
            this.btnNew.Text = "New";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // rtbNotes
            // 
            this.rtbNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtbNotes.Location = new System.Drawing.Point(11, 39);
            this.rtbNotes.Name = "rtbNotes";
            this.rtbNotes.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.rtbNotes.Size = new System.Drawing.Size(654, 329);
            this.rtbNotes.TabIndex = 2;
            this.rtbNotes.Text = "";
            // 
            // txtCaption
            // 
            this.txtCaption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCaption.Location = new System.Drawing.Point(65, 6);
            this.txtCaption.Name = "txtCaption";
            this.txtCaption.Size = new System.Drawing.Size(312, 20);
            this.txtCaption.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Caption";
            // 
            // tbPgNoteList
            // 
            this.tbPgNoteList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPgNoteList.Controls.Add(this.tsNoteList);
            this.tbPgNoteList.Controls.Add(this.dgvwNotes);
            this.tbPgNoteList.Location = new System.Drawing.Point(4, 25);
            this.tbPgNoteList.Name = "tbPgNoteList";
            this.tbPgNoteList.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgNoteList.Size = new System.Drawing.Size(677, 481);
            this.tbPgNoteList.TabIndex = 1;
            this.tbPgNoteList.Text = "Note list";
            this.tbPgNoteList.UseVisualStyleBackColor = true;
            // 
            // tsNoteList
            // 
            this.tsNoteList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnRefresh,
            this.tsbtnDelete,
            this.tsbtnHelp});
            this.tsNoteList.Location = new System.Drawing.Point(3, 3);
            this.tsNoteList.Name = "tsNoteList";
            this.tsNoteList.Size = new System.Drawing.Size(669, 25);
            this.tsNoteList.TabIndex = 8;
            // 
            // tsbtnRefresh
            // 
            this.tsbtnRefresh.Image = global::VelreVik.Properties.Resources._48;
            this.tsbtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRefresh.Name = "tsbtnRefresh";
            this.tsbtnRefresh.Size = new System.Drawing.Size(65, 22);
            this.tsbtnRefresh.Text = "Refresh";
            this.tsbtnRefresh.Click += new System.EventHandler(this.tsbtnRefresh_Click);
            // 
            // tsbtnDelete
            // 
            this.tsbtnDelete.Image = global::VelreVik.Properties.Resources._118;
            this.tsbtnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDelete.Name = "tsbtnDelete";
            this.tsbtnDelete.Size = new System.Drawing.Size(58, 22);
            this.tsbtnDelete.Text = "Delete";
            this.tsbtnDelete.Click += new System.EventHandler(this.tsbtnDelete_Click);
            // 
            // tsbtnHelp
            // 
            this.tsbtnHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnHelp.Image = global::VelreVik.Properties.Resources.Actions_help_about_icon;
            this.tsbtnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnHelp.Name = "tsbtnHelp";
            this.tsbtnHelp.Size = new System.Drawing.Size(48, 22);
            this.tsbtnHelp.Text = "Help";
            this.tsbtnHelp.Click += new System.EventHandler(this.tsbtnHelp_Click);
            // 
            // dgvwNotes
            // 
            this.dgvwNotes.AllowUserToAddRows = false;
            this.dgvwNotes.AllowUserToDeleteRows = false;
            this.dgvwNotes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvwNotes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colCaption,
            this.colDate});
            this.dgvwNotes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvwNotes.Location = new System.Drawing.Point(5, 32);
            this.dgvwNotes.MultiSelect = false;
            this.dgvwNotes.Name = "dgvwNotes";
            this.dgvwNotes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvwNotes.Size = new System.Drawing.Size(670, 445);
            this.dgvwNotes.TabIndex = 6;
            this.toolTip1.SetToolTip(this.dgvwNotes, "Double click on a row to open the note.");
            this.dgvwNotes.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvwNotes_CellDoubleClick);
            // 
            // colID
            // 
            this.colID.DataPropertyName = "id";
            this.colID.HeaderText = "ID";
            this.colID.Name = "colID";
            this.colID.ReadOnly = true;
            this.colID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colID.Visible = false;
            this.colID.Width = 5;
            // 
            // colCaption
            // 
            this.colCaption.DataPropertyName = "caption";
            this.colCaption.HeaderText = "Caption";
            this.colCaption.Name = "colCaption";
            this.colCaption.Width = 300;
            // 
            // colDate
            // 
            this.colDate.DataPropertyName = "updated";
            this.colDate.HeaderText = "Updated";
            this.colDate.Name = "colDate";
            this.colDate.Width = 60;
            // 
            // VelreVikDataSet
            // 
            this.VelreVikDataSet.DataSetName = "NewDataSet";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.BalloonTipText = "Double-click to open GalleLin again.";
            this.notifyIcon1.BalloonTipTitle = "GalleLin still running...";
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // frmVelreVik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(685, 510);
            this.Controls.Add(this.tbCtrlVelreVik);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmVelreVik";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GalleLin V1.5";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVelreVik_FormClosing);
            this.Load += new System.EventHandler(this.frmVelreVik_Load);
            this.Resize += new System.EventHandler(this.frmVelreVik_Resize);
            this.tbCtrlVelreVik.ResumeLayout(false);
            this.tbPgEditNote.ResumeLayout(false);
            this.tbPgEditNote.PerformLayout();
            this.tbPgNoteList.ResumeLayout(false);
            this.tbPgNoteList.PerformLayout();
            this.tsNoteList.ResumeLayout(false);
            this.tsNoteList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvwNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VelreVikDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tbCtrlVelreVik;
        private System.Windows.Forms.TabPage tbPgEditNote;
        private System.Windows.Forms.TabPage tbPgNoteList;
        private System.Windows.Forms.RichTextBox rtbNotes;
        private System.Windows.Forms.TextBox txtCaption;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvwNotes;
        private System.Windows.Forms.ToolStrip tsNoteList;
        private System.Windows.Forms.ToolStripButton tsbtnRefresh;
        private System.Windows.Forms.ToolStripButton tsbtnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.CheckBox chkEncrypt;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblSaveStatus;
        private System.Windows.Forms.TextBox txtID;
        private System.Data.DataSet VelreVikDataSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCaption;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.Label lblUpdated;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ToolStripButton tsbtnHelp;

    }


    
}
