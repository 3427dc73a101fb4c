namespace AlveTor
{
    partial class Scheduler
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Scheduler));
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.lblSource = new System.Windows.Forms.Label();
            this.txtSource = new System.Windows.Forms.TextBox();
            this.txtDestination = new System.Windows.Forms.TextBox();
            this.lblDestination = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.gbOption = new System.Windows.Forms.GroupBox();
            this.tbSettings = new System.Windows.Forms.TabControl();
            this.tbFile = new System.Windows.Forms.TabPage();
            this.rbExcludeFile = new System.Windows.Forms.RadioButton();
            this.rbIncludeFile = new System.Windows.Forms.RadioButton();
            this.btnFileAdd = new System.Windows.Forms.Button();
            this.btnFileDel = new System.Windows.Forms.Button();
            this.dgvFileExt = new System.Windows.Forms.DataGridView();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbFolder = new System.Windows.Forms.TabPage();
            this.rbExcludeFolder = new System.Windows.Forms.RadioButton();
            this.rbIncludeFolder = new System.Windows.Forms.RadioButton();
            this.dgvFolder = new System.Windows.Forms.DataGridView();
            this.FDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnFolderAdd = new System.Windows.Forms.Button();
            this.btnFolderDelete = new System.Windows.Forms.Button();
            this.tbEmail = new System.Windows.Forms.TabPage();
            this.btnTestEmail = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.grpSmtp = new System.Windows.Forms.GroupBox();
            this.txtMailSubject = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMailFrom = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMailTo = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.chkSmtpLog = new System.Windows.Forms.CheckBox();
            this.chkSmtpMail = new System.Windows.Forms.CheckBox();
            this.chkMailEnableSsl = new System.Windows.Forms.CheckBox();
            this.chkMailUseDefaultCredentials = new System.Windows.Forms.CheckBox();
            this.txtMailPort = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMailPassword = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtMailUser = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtMailServer = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.gbMisc = new System.Windows.Forms.GroupBox();
            this.cmbLogLevel = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnLogLocation = new System.Windows.Forms.Button();
            this.txtLogFileName = new System.Windows.Forms.TextBox();
            this.lblLogSize = new System.Windows.Forms.Label();
            this.txtLogSize = new System.Windows.Forms.TextBox();
            this.chkLogSize = new System.Windows.Forms.CheckBox();
            this.chkLogApp = new System.Windows.Forms.CheckBox();
            this.chkLog = new System.Windows.Forms.CheckBox();
            this.gbCopyOnFileOptionChanged = new System.Windows.Forms.GroupBox();
            this.chkAttribute = new System.Windows.Forms.CheckBox();
            this.chkLength = new System.Windows.Forms.CheckBox();
            this.chkLastWrittenTime = new System.Windows.Forms.CheckBox();
            this.gbCopyFlag = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.rbMaxAge = new System.Windows.Forms.RadioButton();
            this.rbMinAge = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbDonotCopyLock = new System.Windows.Forms.RadioButton();
            this.rbVSSOnly = new System.Windows.Forms.RadioButton();
            this.rbLocked = new System.Windows.Forms.RadioButton();
            this.chkPreserveDateTimeStamp = new System.Windows.Forms.CheckBox();
            this.chkCopyWithSecurity = new System.Windows.Forms.CheckBox();
            this.gbCopyOption = new System.Windows.Forms.GroupBox();
            this.rbDIR = new System.Windows.Forms.RadioButton();
            this.rbMove = new System.Windows.Forms.RadioButton();
            this.rbMIRROR = new System.Windows.Forms.RadioButton();
            this.rbCopyAll = new System.Windows.Forms.RadioButton();
            this.txtBatchFile = new System.Windows.Forms.TextBox();
            this.lblTaskName = new System.Windows.Forms.Label();
            this.btnDestination = new System.Windows.Forms.Button();
            this.btnSource = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.btnImportBatch = new System.Windows.Forms.Button();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.gbOption.SuspendLayout();
            this.tbSettings.SuspendLayout();
            this.tbFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFileExt)).BeginInit();
            this.tbFolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFolder)).BeginInit();
            this.tbEmail.SuspendLayout();
            this.grpSmtp.SuspendLayout();
            this.gbMisc.SuspendLayout();
            this.gbCopyOnFileOptionChanged.SuspendLayout();
            this.gbCopyFlag.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.panel1.SuspendLayout();
            this.gbCopyOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSource.Location = new System.Drawing.Point(56, 33);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(47, 13);
            this.lblSource.TabIndex = 0;
            this.lblSource.Text = "Source :";
            // 
            // txtSource
            // 
            this.txtSource.Location = new System.Drawing.Point(107, 30);
            this.txtSource.Name = "txtSource";
            this.txtSource.Size = new System.Drawing.Size(316, 20);
            this.txtSource.TabIndex = 3;
            // 
            // txtDestination
            // 
            this.txtDestination.Location = new System.Drawing.Point(107, 51);
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Size = new System.Drawing.Size(316, 20);
            this.txtDestination.TabIndex = 5;
            // 
            // lblDestination
            // 
            this.lblDestination.AutoSize = true;
            this.lblDestination.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDestination.Location = new System.Drawing.Point(37, 54);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(66, 13);
            this.lblDestination.TabIndex = 3;
            this.lblDestination.Text = "Destination :";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "backup.png");
            this.imageList1.Images.SetKeyName(1, "cancel.png");
            this.imageList1.Images.SetKeyName(2, "config.png");
            this.imageList1.Images.SetKeyName(3, "delete.png");
            this.imageList1.Images.SetKeyName(4, "edit.png");
            this.imageList1.Images.SetKeyName(5, "folderinfo.png");
            this.imageList1.Images.SetKeyName(6, "green.png");
            this.imageList1.Images.SetKeyName(7, "grey.png");
            this.imageList1.Images.SetKeyName(8, "log.png");
            this.imageList1.Images.SetKeyName(9, "new.png");
            this.imageList1.Images.SetKeyName(10, "ok.png");
            this.imageList1.Images.SetKeyName(11, "orange.png");
            this.imageList1.Images.SetKeyName(12, "recurrence.png");
            this.imageList1.Images.SetKeyName(13, "red.png");
            this.imageList1.Images.SetKeyName(14, "removesch.png");
            this.imageList1.Images.SetKeyName(15, "restore.png");
            this.imageList1.Images.SetKeyName(16, "schedule.png");
            this.imageList1.Images.SetKeyName(17, "SecureDataPro.ico");
            this.imageList1.Images.SetKeyName(18, "start.png");
            this.imageList1.Images.SetKeyName(19, "stop.png");
            this.imageList1.Images.SetKeyName(20, "user.png");
            this.imageList1.Images.SetKeyName(21, "warning.png");
            this.imageList1.Images.SetKeyName(22, "yello.png");
            this.imageList1.Images.SetKeyName(23, "email.png");
            this.imageList1.Images.SetKeyName(24, "defragmentation-icon.png");
            // 
            // gbOption
            // 
            this.gbOption.Controls.Add(this.tbSettings);
            this.gbOption.Controls.Add(this.gbMisc);
            this.gbOption.Controls.Add(this.gbCopyOnFileOptionChanged);
            this.gbOption.Controls.Add(this.gbCopyFlag);
            this.gbOption.Controls.Add(this.gbCopyOption);
            this.gbOption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbOption.Location = new System.Drawing.Point(15, 77);
            this.gbOption.Name = "gbOption";
            this.gbOption.Size = new System.Drawing.Size(624, 490);
            this.gbOption.TabIndex = 13;
            this.gbOption.TabStop = false;
            this.gbOption.Text = "Options";
            // 
            // tbSettings
            // 
            this.tbSettings.Controls.Add(this.tbFile);
            this.tbSettings.Controls.Add(this.tbFolder);
            this.tbSettings.Controls.Add(this.tbEmail);
            this.tbSettings.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSettings.ImageList = this.imageList1;
            this.tbSettings.Location = new System.Drawing.Point(3, 241);
            this.tbSettings.Margin = new System.Windows.Forms.Padding(0);
            this.tbSettings.Name = "tbSettings";
            this.tbSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbSettings.SelectedIndex = 0;
            this.tbSettings.Size = new System.Drawing.Size(618, 246);
            this.tbSettings.TabIndex = 37;
            this.tbSettings.Click += new System.EventHandler(this.tbSettings_Click);
            // 
            // tbFile
            // 
            this.tbFile.BackColor = System.Drawing.SystemColors.Control;
            this.tbFile.Controls.Add(this.rbExcludeFile);
            this.tbFile.Controls.Add(this.rbIncludeFile);
            this.tbFile.Controls.Add(this.btnFileAdd);
            this.tbFile.Controls.Add(this.btnFileDel);
            this.tbFile.Controls.Add(this.dgvFileExt);
            this.tbFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFile.ImageKey = "log.png";
            this.tbFile.Location = new System.Drawing.Point(4, 23);
            this.tbFile.Margin = new System.Windows.Forms.Padding(0);
            this.tbFile.Name = "tbFile";
            this.tbFile.Size = new System.Drawing.Size(610, 219);
            this.tbFile.TabIndex = 0;
            this.tbFile.Text = "File";
            // 
            // rbExcludeFile
            // 
            this.rbExcludeFile.AutoSize = true;
            this.rbExcludeFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbExcludeFile.Location = new System.Drawing.Point(516, 101);
            this.rbExcludeFile.Name = "rbExcludeFile";
            this.rbExcludeFile.Size = new System.Drawing.Size(63, 17);
            this.rbExcludeFile.TabIndex = 45;
            this.rbExcludeFile.Text = "Exclude";
            this.rbExcludeFile.UseVisualStyleBackColor = true;
            // 
            // rbIncludeFile
            // 
            this.rbIncludeFile.AutoSize = true;
            this.rbIncludeFile.Checked = true;
            this.rbIncludeFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbIncludeFile.Location = new System.Drawing.Point(516, 70);
            this.rbIncludeFile.Name = "rbIncludeFile";
            this.rbIncludeFile.Size = new System.Drawing.Size(60, 17);
            this.rbIncludeFile.TabIndex = 44;
            this.rbIncludeFile.TabStop = true;
            this.rbIncludeFile.Text = "Include";
            this.rbIncludeFile.UseVisualStyleBackColor = true;
            // 
            // btnFileAdd
            // 
            this.btnFileAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFileAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnFileAdd.Image")));
            this.btnFileAdd.Location = new System.Drawing.Point(513, 3);
            this.btnFileAdd.Name = "btnFileAdd";
            this.btnFileAdd.Size = new System.Drawing.Size(74, 23);
            this.btnFileAdd.TabIndex = 39;
            this.btnFileAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFileAdd.UseVisualStyleBackColor = true;
            this.btnFileAdd.Click += new System.EventHandler(this.btnFileAdd_Click);
            // 
            // btnFileDel
            // 
            this.btnFileDel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFileDel.ImageKey = "cancel.png";
            this.btnFileDel.ImageList = this.imageList1;
            this.btnFileDel.Location = new System.Drawing.Point(513, 30);
            this.btnFileDel.Name = "btnFileDel";
            this.btnFileDel.Size = new System.Drawing.Size(74, 23);
            this.btnFileDel.TabIndex = 38;
            this.btnFileDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFileDel.UseVisualStyleBackColor = true;
            this.btnFileDel.Click += new System.EventHandler(this.btnFileDel_Click);
            // 
            // dgvFileExt
            // 
            this.dgvFileExt.AllowUserToAddRows = false;
            this.dgvFileExt.AllowUserToDeleteRows = false;
            this.dgvFileExt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFileExt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Description});
            this.dgvFileExt.Location = new System.Drawing.Point(0, 0);
            this.dgvFileExt.Name = "dgvFileExt";
            this.dgvFileExt.RowHeadersVisible = false;
            this.dgvFileExt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFileExt.Size = new System.Drawing.Size(511, 211);
            this.dgvFileExt.TabIndex = 40;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Description.FillWeight = 350F;
            this.Description.HeaderText = "File Name or Pattern";
            this.Description.Name = "Description";
            // 
            // tbFolder
            // 
            this.tbFolder.BackColor = System.Drawing.SystemColors.Control;
            this.tbFolder.Controls.Add(this.rbExcludeFolder);
            this.tbFolder.Controls.Add(this.rbIncludeFolder);
            this.tbFolder.Controls.Add(this.dgvFolder);
            this.tbFolder.Controls.Add(this.btnFolderAdd);
            this.tbFolder.Controls.Add(this.btnFolderDelete);
            this.tbFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFolder.ImageKey = "folderinfo.png";
            this.tbFolder.Location = new System.Drawing.Point(4, 23);
            this.tbFolder.Margin = new System.Windows.Forms.Padding(0);
            this.tbFolder.Name = "tbFolder";
            this.tbFolder.Size = new System.Drawing.Size(610, 219);
            this.tbFolder.TabIndex = 1;
            this.tbFolder.Text = "Folder";
            // 
            // rbExcludeFolder
            // 
            this.rbExcludeFolder.AutoSize = true;
            this.rbExcludeFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbExcludeFolder.Location = new System.Drawing.Point(516, 101);
            this.rbExcludeFolder.Name = "rbExcludeFolder";
            this.rbExcludeFolder.Size = new System.Drawing.Size(63, 17);
            this.rbExcludeFolder.TabIndex = 43;
            this.rbExcludeFolder.Text = "Exclude";
            this.rbExcludeFolder.UseVisualStyleBackColor = true;
            // 
            // rbIncludeFolder
            // 
            this.rbIncludeFolder.AutoSize = true;
            this.rbIncludeFolder.Checked = true;
            this.rbIncludeFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbIncludeFolder.Location = new System.Drawing.Point(516, 70);
            this.rbIncludeFolder.Name = "rbIncludeFolder";
            this.rbIncludeFolder.Size = new System.Drawing.Size(60, 17);
            this.rbIncludeFolder.TabIndex = 42;
            this.rbIncludeFolder.TabStop = true;
            this.rbIncludeFolder.Text = "Include";
            this.rbIncludeFolder.UseVisualStyleBackColor = true;
            // 
            // dgvFolder
            // 
            this.dgvFolder.AllowUserToAddRows = false;
            this.dgvFolder.AllowUserToDeleteRows = false;
            this.dgvFolder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFolder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FDescription});
            this.dgvFolder.Location = new System.Drawing.Point(0, 0);
            this.dgvFolder.Name = "dgvFolder";
            this.dgvFolder.RowHeadersVisible = false;
            this.dgvFolder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFolder.Size = new System.Drawing.Size(511, 211);
            this.dgvFolder.TabIndex = 41;
            // 
            // FDescription
            // 
            this.FDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FDescription.FillWeight = 350F;
            this.FDescription.HeaderText = "Folder Path or Pattern";
            this.FDescription.Name = "FDescription";
            // 
            // btnFolderAdd
            // 
            this.btnFolderAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFolderAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnFolderAdd.Image")));
            this.btnFolderAdd.Location = new System.Drawing.Point(513, 3);
            this.btnFolderAdd.Name = "btnFolderAdd";
            this.btnFolderAdd.Size = new System.Drawing.Size(74, 23);
            this.btnFolderAdd.TabIndex = 22;
            this.btnFolderAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFolderAdd.UseVisualStyleBackColor = true;
            this.btnFolderAdd.Click += new System.EventHandler(this.btnFolderAdd_Click);
            // 
            // btnFolderDelete
            // 
            this.btnFolderDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFolderDelete.ImageKey = "cancel.png";
            this.btnFolderDelete.ImageList = this.imageList1;
            this.btnFolderDelete.Location = new System.Drawing.Point(513, 30);
            this.btnFolderDelete.Name = "btnFolderDelete";
            this.btnFolderDelete.Size = new System.Drawing.Size(74, 23);
            this.btnFolderDelete.TabIndex = 22;
            this.btnFolderDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFolderDelete.UseVisualStyleBackColor = true;
            this.btnFolderDelete.Click += new System.EventHandler(this.btnFolderDelete_Click);
            // 
            // tbEmail
            // 
            this.tbEmail.BackColor = System.Drawing.SystemColors.Control;
            this.tbEmail.Controls.Add(this.btnTestEmail);
            this.tbEmail.Controls.Add(this.grpSmtp);
            this.tbEmail.ImageKey = "email.png";
            this.tbEmail.Location = new System.Drawing.Point(4, 23);
            this.tbEmail.Margin = new System.Windows.Forms.Padding(0);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(610, 219);
            this.tbEmail.TabIndex = 2;
            this.tbEmail.Text = "Email";
            // 
            // btnTestEmail
            // 
            this.btnTestEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTestEmail.ImageKey = "email.png";
            this.btnTestEmail.ImageList = this.imageList2;
            this.btnTestEmail.Location = new System.Drawing.Point(509, 192);
            this.btnTestEmail.Name = "btnTestEmail";
            this.btnTestEmail.Size = new System.Drawing.Size(94, 23);
            this.btnTestEmail.TabIndex = 40;
            this.btnTestEmail.Text = "Test Email";
            this.btnTestEmail.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTestEmail.UseVisualStyleBackColor = true;
            this.btnTestEmail.Click += new System.EventHandler(this.btnTestEmail_Click);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "backup.png");
            this.imageList2.Images.SetKeyName(1, "delete.png");
            this.imageList2.Images.SetKeyName(2, "edit.png");
            this.imageList2.Images.SetKeyName(3, "green.png");
            this.imageList2.Images.SetKeyName(4, "grey.png");
            this.imageList2.Images.SetKeyName(5, "new.png");
            this.imageList2.Images.SetKeyName(6, "orange.png");
            this.imageList2.Images.SetKeyName(7, "red.png");
            this.imageList2.Images.SetKeyName(8, "restore.png");
            this.imageList2.Images.SetKeyName(9, "Restore_data_database.png");
            this.imageList2.Images.SetKeyName(10, "start.png");
            this.imageList2.Images.SetKeyName(11, "stop.png");
            this.imageList2.Images.SetKeyName(12, "user.png");
            this.imageList2.Images.SetKeyName(13, "warning.png");
            this.imageList2.Images.SetKeyName(14, "yello.png");
            this.imageList2.Images.SetKeyName(15, "folderinfo.png");
            this.imageList2.Images.SetKeyName(16, "config.png");
            this.imageList2.Images.SetKeyName(17, "log.png");
            this.imageList2.Images.SetKeyName(18, "cancel.png");
            this.imageList2.Images.SetKeyName(19, "ok.png");
            this.imageList2.Images.SetKeyName(20, "removesch.png");
            this.imageList2.Images.SetKeyName(21, "email.png");
            this.imageList2.Images.SetKeyName(22, "save.png");
            // 
            // grpSmtp
            // 
            this.grpSmtp.Controls.Add(this.txtMailSubject);
            this.grpSmtp.Controls.Add(this.label3);
            this.grpSmtp.Controls.Add(this.txtMailFrom);
            this.grpSmtp.Controls.Add(this.label2);
            this.grpSmtp.Controls.Add(this.txtMailTo);
            this.grpSmtp.Controls.Add(this.label15);
            this.grpSmtp.Controls.Add(this.chkSmtpLog);
            this.grpSmtp.Controls.Add(this.chkSmtpMail);
            this.grpSmtp.Controls.Add(this.chkMailEnableSsl);
            this.grpSmtp.Controls.Add(this.chkMailUseDefaultCredentials);
            this.grpSmtp.Controls.Add(this.txtMailPort);
            this.grpSmtp.Controls.Add(this.label7);
            this.grpSmtp.Controls.Add(this.txtMailPassword);
            this.grpSmtp.Controls.Add(this.label8);
            this.grpSmtp.Controls.Add(this.txtMailUser);
            this.grpSmtp.Controls.Add(this.label9);
            this.grpSmtp.Controls.Add(this.txtMailServer);
            this.grpSmtp.Controls.Add(this.label10);
            this.grpSmtp.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpSmtp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSmtp.Location = new System.Drawing.Point(0, 0);
            this.grpSmtp.Name = "grpSmtp";
            this.grpSmtp.Size = new System.Drawing.Size(610, 186);
            this.grpSmtp.TabIndex = 55;
            this.grpSmtp.TabStop = false;
            // 
            // txtMailSubject
            // 
            this.txtMailSubject.Enabled = false;
            this.txtMailSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMailSubject.Location = new System.Drawing.Point(131, 157);
            this.txtMailSubject.Name = "txtMailSubject";
            this.txtMailSubject.Size = new System.Drawing.Size(260, 20);
            this.txtMailSubject.TabIndex = 36;
            this.txtMailSubject.Validating += new System.ComponentModel.CancelEventHandler(this.txtMailSubject_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(57, 160);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 34;
            this.label3.Text = "Mail Subject";
            // 
            // txtMailFrom
            // 
            this.txtMailFrom.Enabled = false;
            this.txtMailFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMailFrom.Location = new System.Drawing.Point(131, 111);
            this.txtMailFrom.Name = "txtMailFrom";
            this.txtMailFrom.Size = new System.Drawing.Size(260, 20);
            this.txtMailFrom.TabIndex = 34;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(70, 114);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 32;
            this.label2.Text = "Mail From";
            // 
            // txtMailTo
            // 
            this.txtMailTo.Enabled = false;
            this.txtMailTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMailTo.Location = new System.Drawing.Point(131, 134);
            this.txtMailTo.Name = "txtMailTo";
            this.txtMailTo.Size = new System.Drawing.Size(260, 20);
            this.txtMailTo.TabIndex = 35;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(80, 137);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(42, 13);
            this.label15.TabIndex = 30;
            this.label15.Text = "Mail To";
            // 
            // chkSmtpLog
            // 
            this.chkSmtpLog.AutoSize = true;
            this.chkSmtpLog.Enabled = false;
            this.chkSmtpLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSmtpLog.Location = new System.Drawing.Point(463, 63);
            this.chkSmtpLog.Name = "chkSmtpLog";
            this.chkSmtpLog.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkSmtpLog.Size = new System.Drawing.Size(109, 17);
            this.chkSmtpLog.TabIndex = 39;
            this.chkSmtpLog.Text = "Send Log on Mail";
            this.chkSmtpLog.UseVisualStyleBackColor = true;
            // 
            // chkSmtpMail
            // 
            this.chkSmtpMail.AutoSize = true;
            this.chkSmtpMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSmtpMail.Location = new System.Drawing.Point(6, 2);
            this.chkSmtpMail.Name = "chkSmtpMail";
            this.chkSmtpMail.Size = new System.Drawing.Size(118, 17);
            this.chkSmtpMail.TabIndex = 29;
            this.chkSmtpMail.Text = "Notification Mail";
            this.chkSmtpMail.UseVisualStyleBackColor = true;
            this.chkSmtpMail.CheckedChanged += new System.EventHandler(this.chkSmtpMail_CheckedChanged);
            // 
            // chkMailEnableSsl
            // 
            this.chkMailEnableSsl.AutoSize = true;
            this.chkMailEnableSsl.Enabled = false;
            this.chkMailEnableSsl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMailEnableSsl.Location = new System.Drawing.Point(491, 21);
            this.chkMailEnableSsl.Name = "chkMailEnableSsl";
            this.chkMailEnableSsl.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkMailEnableSsl.Size = new System.Drawing.Size(82, 17);
            this.chkMailEnableSsl.TabIndex = 37;
            this.chkMailEnableSsl.Text = "Enable SSL";
            this.chkMailEnableSsl.UseVisualStyleBackColor = true;
            // 
            // chkMailUseDefaultCredentials
            // 
            this.chkMailUseDefaultCredentials.AutoSize = true;
            this.chkMailUseDefaultCredentials.Enabled = false;
            this.chkMailUseDefaultCredentials.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMailUseDefaultCredentials.Location = new System.Drawing.Point(416, 42);
            this.chkMailUseDefaultCredentials.Name = "chkMailUseDefaultCredentials";
            this.chkMailUseDefaultCredentials.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkMailUseDefaultCredentials.Size = new System.Drawing.Size(157, 17);
            this.chkMailUseDefaultCredentials.TabIndex = 38;
            this.chkMailUseDefaultCredentials.Text = "No Authentication Required";
            this.chkMailUseDefaultCredentials.UseVisualStyleBackColor = true;
            this.chkMailUseDefaultCredentials.CheckedChanged += new System.EventHandler(this.chkMailUseDefaultCredentials_CheckedChanged);
            // 
            // txtMailPort
            // 
            this.txtMailPort.Enabled = false;
            this.txtMailPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMailPort.Location = new System.Drawing.Point(131, 88);
            this.txtMailPort.Name = "txtMailPort";
            this.txtMailPort.Size = new System.Drawing.Size(260, 20);
            this.txtMailPort.TabIndex = 33;
            this.txtMailPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMailPort_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(96, 91);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(26, 13);
            this.label7.TabIndex = 25;
            this.label7.Text = "Port";
            // 
            // txtMailPassword
            // 
            this.txtMailPassword.Enabled = false;
            this.txtMailPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMailPassword.Location = new System.Drawing.Point(131, 65);
            this.txtMailPassword.Name = "txtMailPassword";
            this.txtMailPassword.PasswordChar = '*';
            this.txtMailPassword.Size = new System.Drawing.Size(260, 20);
            this.txtMailPassword.TabIndex = 32;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(69, 68);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 13);
            this.label8.TabIndex = 23;
            this.label8.Text = "Password";
            // 
            // txtMailUser
            // 
            this.txtMailUser.Enabled = false;
            this.txtMailUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMailUser.Location = new System.Drawing.Point(131, 42);
            this.txtMailUser.Name = "txtMailUser";
            this.txtMailUser.Size = new System.Drawing.Size(260, 20);
            this.txtMailUser.TabIndex = 31;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(71, 45);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(51, 13);
            this.label9.TabIndex = 21;
            this.label9.Text = "Mail User";
            // 
            // txtMailServer
            // 
            this.txtMailServer.Enabled = false;
            this.txtMailServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMailServer.Location = new System.Drawing.Point(131, 19);
            this.txtMailServer.Name = "txtMailServer";
            this.txtMailServer.Size = new System.Drawing.Size(260, 20);
            this.txtMailServer.TabIndex = 30;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(62, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 13);
            this.label10.TabIndex = 19;
            this.label10.Text = "Mail Server";
            // 
            // gbMisc
            // 
            this.gbMisc.Controls.Add(this.cmbLogLevel);
            this.gbMisc.Controls.Add(this.label1);
            this.gbMisc.Controls.Add(this.btnLogLocation);
            this.gbMisc.Controls.Add(this.txtLogFileName);
            this.gbMisc.Controls.Add(this.lblLogSize);
            this.gbMisc.Controls.Add(this.txtLogSize);
            this.gbMisc.Controls.Add(this.chkLogSize);
            this.gbMisc.Controls.Add(this.chkLogApp);
            this.gbMisc.Controls.Add(this.chkLog);
            this.gbMisc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbMisc.Location = new System.Drawing.Point(57, 136);
            this.gbMisc.Name = "gbMisc";
            this.gbMisc.Size = new System.Drawing.Size(558, 97);
            this.gbMisc.TabIndex = 14;
            this.gbMisc.TabStop = false;
            this.gbMisc.Text = "Misc";
            // 
            // cmbLogLevel
            // 
            this.cmbLogLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogLevel.Enabled = false;
            this.cmbLogLevel.FormattingEnabled = true;
            this.cmbLogLevel.Items.AddRange(new object[] {
            "Error",
            "Error and Warnings",
            "Errors, Warnings and List command used",
            "Verbose"});
            this.cmbLogLevel.Location = new System.Drawing.Point(93, 49);
            this.cmbLogLevel.Name = "cmbLogLevel";
            this.cmbLogLevel.Size = new System.Drawing.Size(275, 21);
            this.cmbLogLevel.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(21, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Log Level :";
            // 
            // btnLogLocation
            // 
            this.btnLogLocation.Enabled = false;
            this.btnLogLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogLocation.Image = ((System.Drawing.Image)(resources.GetObject("btnLogLocation.Image")));
            this.btnLogLocation.Location = new System.Drawing.Point(319, 22);
            this.btnLogLocation.Name = "btnLogLocation";
            this.btnLogLocation.Size = new System.Drawing.Size(49, 23);
            this.btnLogLocation.TabIndex = 24;
            this.btnLogLocation.Text = "...";
            this.btnLogLocation.UseVisualStyleBackColor = true;
            this.btnLogLocation.Click += new System.EventHandler(this.btnLogLocation_Click);
            // 
            // txtLogFileName
            // 
            this.txtLogFileName.Enabled = false;
            this.txtLogFileName.Location = new System.Drawing.Point(93, 23);
            this.txtLogFileName.Name = "txtLogFileName";
            this.txtLogFileName.Size = new System.Drawing.Size(210, 20);
            this.txtLogFileName.TabIndex = 23;
            // 
            // lblLogSize
            // 
            this.lblLogSize.AutoSize = true;
            this.lblLogSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogSize.Location = new System.Drawing.Point(270, 74);
            this.lblLogSize.Name = "lblLogSize";
            this.lblLogSize.Size = new System.Drawing.Size(21, 13);
            this.lblLogSize.TabIndex = 18;
            this.lblLogSize.Text = "KB";
            // 
            // txtLogSize
            // 
            this.txtLogSize.Enabled = false;
            this.txtLogSize.Location = new System.Drawing.Point(199, 71);
            this.txtLogSize.MaxLength = 8;
            this.txtLogSize.Name = "txtLogSize";
            this.txtLogSize.Size = new System.Drawing.Size(65, 20);
            this.txtLogSize.TabIndex = 28;
            this.txtLogSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLogSize_KeyPress);
            this.txtLogSize.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLogSize_KeyUp);
            // 
            // chkLogSize
            // 
            this.chkLogSize.AutoSize = true;
            this.chkLogSize.Enabled = false;
            this.chkLogSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLogSize.Location = new System.Drawing.Point(130, 74);
            this.chkLogSize.Name = "chkLogSize";
            this.chkLogSize.Size = new System.Drawing.Size(67, 17);
            this.chkLogSize.TabIndex = 27;
            this.chkLogSize.Text = "Log Size";
            this.chkLogSize.UseVisualStyleBackColor = true;
            this.chkLogSize.CheckedChanged += new System.EventHandler(this.chkLogSize_CheckedChanged);
            // 
            // chkLogApp
            // 
            this.chkLogApp.AutoSize = true;
            this.chkLogApp.Enabled = false;
            this.chkLogApp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLogApp.Location = new System.Drawing.Point(24, 71);
            this.chkLogApp.Name = "chkLogApp";
            this.chkLogApp.Size = new System.Drawing.Size(66, 17);
            this.chkLogApp.TabIndex = 26;
            this.chkLogApp.Text = "Log App";
            this.chkLogApp.UseVisualStyleBackColor = true;
            // 
            // chkLog
            // 
            this.chkLog.AutoSize = true;
            this.chkLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLog.Location = new System.Drawing.Point(24, 25);
            this.chkLog.Name = "chkLog";
            this.chkLog.Size = new System.Drawing.Size(44, 17);
            this.chkLog.TabIndex = 22;
            this.chkLog.Text = "Log";
            this.chkLog.UseVisualStyleBackColor = true;
            this.chkLog.CheckedChanged += new System.EventHandler(this.chkLog_CheckedChanged);
            // 
            // gbCopyOnFileOptionChanged
            // 
            this.gbCopyOnFileOptionChanged.Controls.Add(this.chkAttribute);
            this.gbCopyOnFileOptionChanged.Controls.Add(this.chkLength);
            this.gbCopyOnFileOptionChanged.Controls.Add(this.chkLastWrittenTime);
            this.gbCopyOnFileOptionChanged.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCopyOnFileOptionChanged.Location = new System.Drawing.Point(57, 74);
            this.gbCopyOnFileOptionChanged.Name = "gbCopyOnFileOptionChanged";
            this.gbCopyOnFileOptionChanged.Size = new System.Drawing.Size(197, 60);
            this.gbCopyOnFileOptionChanged.TabIndex = 13;
            this.gbCopyOnFileOptionChanged.TabStop = false;
            this.gbCopyOnFileOptionChanged.Text = "Copy On File Option Changed";
            // 
            // chkAttribute
            // 
            this.chkAttribute.AutoSize = true;
            this.chkAttribute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAttribute.Location = new System.Drawing.Point(111, 19);
            this.chkAttribute.Name = "chkAttribute";
            this.chkAttribute.Size = new System.Drawing.Size(70, 17);
            this.chkAttribute.TabIndex = 20;
            this.chkAttribute.Tag = "A";
            this.chkAttribute.Text = "Attributes";
            this.chkAttribute.UseVisualStyleBackColor = true;
            // 
            // chkLength
            // 
            this.chkLength.AutoSize = true;
            this.chkLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLength.Location = new System.Drawing.Point(17, 19);
            this.chkLength.Name = "chkLength";
            this.chkLength.Size = new System.Drawing.Size(59, 17);
            this.chkLength.TabIndex = 19;
            this.chkLength.Tag = "L";
            this.chkLength.Text = "Length";
            this.chkLength.UseVisualStyleBackColor = true;
            // 
            // chkLastWrittenTime
            // 
            this.chkLastWrittenTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLastWrittenTime.Location = new System.Drawing.Point(17, 37);
            this.chkLastWrittenTime.Name = "chkLastWrittenTime";
            this.chkLastWrittenTime.Size = new System.Drawing.Size(122, 20);
            this.chkLastWrittenTime.TabIndex = 21;
            this.chkLastWrittenTime.Tag = "T";
            this.chkLastWrittenTime.Text = "Last Written Time";
            this.chkLastWrittenTime.UseVisualStyleBackColor = true;
            // 
            // gbCopyFlag
            // 
            this.gbCopyFlag.Controls.Add(this.panel2);
            this.gbCopyFlag.Controls.Add(this.panel1);
            this.gbCopyFlag.Controls.Add(this.chkPreserveDateTimeStamp);
            this.gbCopyFlag.Controls.Add(this.chkCopyWithSecurity);
            this.gbCopyFlag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCopyFlag.Location = new System.Drawing.Point(260, 8);
            this.gbCopyFlag.Name = "gbCopyFlag";
            this.gbCopyFlag.Size = new System.Drawing.Size(355, 126);
            this.gbCopyFlag.TabIndex = 12;
            this.gbCopyFlag.TabStop = false;
            this.gbCopyFlag.Text = "Copy Flag";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.numericUpDown1);
            this.panel2.Controls.Add(this.rbMaxAge);
            this.panel2.Controls.Add(this.rbMinAge);
            this.panel2.Location = new System.Drawing.Point(9, 85);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(318, 30);
            this.panel2.TabIndex = 21;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(158, 4);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(73, 20);
            this.numericUpDown1.TabIndex = 18;
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // rbMaxAge
            // 
            this.rbMaxAge.AutoSize = true;
            this.rbMaxAge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbMaxAge.Location = new System.Drawing.Point(73, 6);
            this.rbMaxAge.Name = "rbMaxAge";
            this.rbMaxAge.Size = new System.Drawing.Size(67, 17);
            this.rbMaxAge.TabIndex = 17;
            this.rbMaxAge.TabStop = true;
            this.rbMaxAge.Text = "Max Age";
            this.rbMaxAge.UseVisualStyleBackColor = true;
            // 
            // rbMinAge
            // 
            this.rbMinAge.AutoSize = true;
            this.rbMinAge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbMinAge.Location = new System.Drawing.Point(3, 6);
            this.rbMinAge.Name = "rbMinAge";
            this.rbMinAge.Size = new System.Drawing.Size(64, 17);
            this.rbMinAge.TabIndex = 16;
            this.rbMinAge.TabStop = true;
            this.rbMinAge.Text = "Min Age";
            this.rbMinAge.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbDonotCopyLock);
            this.panel1.Controls.Add(this.rbVSSOnly);
            this.panel1.Controls.Add(this.rbLocked);
            this.panel1.Location = new System.Drawing.Point(9, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(341, 27);
            this.panel1.TabIndex = 19;
            // 
            // rbDonotCopyLock
            // 
            this.rbDonotCopyLock.AutoSize = true;
            this.rbDonotCopyLock.Checked = true;
            this.rbDonotCopyLock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDonotCopyLock.Location = new System.Drawing.Point(191, 6);
            this.rbDonotCopyLock.Name = "rbDonotCopyLock";
            this.rbDonotCopyLock.Size = new System.Drawing.Size(140, 17);
            this.rbDonotCopyLock.TabIndex = 15;
            this.rbDonotCopyLock.TabStop = true;
            this.rbDonotCopyLock.Text = "Don't Copy Locked Files";
            this.rbDonotCopyLock.UseVisualStyleBackColor = true;
            // 
            // rbVSSOnly
            // 
            this.rbVSSOnly.AutoSize = true;
            this.rbVSSOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbVSSOnly.Location = new System.Drawing.Point(118, 6);
            this.rbVSSOnly.Name = "rbVSSOnly";
            this.rbVSSOnly.Size = new System.Drawing.Size(70, 17);
            this.rbVSSOnly.TabIndex = 14;
            this.rbVSSOnly.Text = "VSS Only";
            this.rbVSSOnly.UseVisualStyleBackColor = true;
            // 
            // rbLocked
            // 
            this.rbLocked.AutoSize = true;
            this.rbLocked.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbLocked.Location = new System.Drawing.Point(3, 6);
            this.rbLocked.Name = "rbLocked";
            this.rbLocked.Size = new System.Drawing.Size(112, 17);
            this.rbLocked.TabIndex = 13;
            this.rbLocked.Text = "Copy Locked Files";
            this.rbLocked.UseVisualStyleBackColor = true;
            // 
            // chkPreserveDateTimeStamp
            // 
            this.chkPreserveDateTimeStamp.AutoSize = true;
            this.chkPreserveDateTimeStamp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPreserveDateTimeStamp.Location = new System.Drawing.Point(9, 23);
            this.chkPreserveDateTimeStamp.Name = "chkPreserveDateTimeStamp";
            this.chkPreserveDateTimeStamp.Size = new System.Drawing.Size(150, 17);
            this.chkPreserveDateTimeStamp.TabIndex = 11;
            this.chkPreserveDateTimeStamp.Text = "Preserve DateTime Stamp";
            this.chkPreserveDateTimeStamp.UseVisualStyleBackColor = true;
            // 
            // chkCopyWithSecurity
            // 
            this.chkCopyWithSecurity.AutoSize = true;
            this.chkCopyWithSecurity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCopyWithSecurity.Location = new System.Drawing.Point(164, 23);
            this.chkCopyWithSecurity.Name = "chkCopyWithSecurity";
            this.chkCopyWithSecurity.Size = new System.Drawing.Size(113, 17);
            this.chkCopyWithSecurity.TabIndex = 12;
            this.chkCopyWithSecurity.Text = "Copy with Security";
            this.chkCopyWithSecurity.UseVisualStyleBackColor = true;
            // 
            // gbCopyOption
            // 
            this.gbCopyOption.Controls.Add(this.rbDIR);
            this.gbCopyOption.Controls.Add(this.rbMove);
            this.gbCopyOption.Controls.Add(this.rbMIRROR);
            this.gbCopyOption.Controls.Add(this.rbCopyAll);
            this.gbCopyOption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCopyOption.Location = new System.Drawing.Point(57, 8);
            this.gbCopyOption.Name = "gbCopyOption";
            this.gbCopyOption.Size = new System.Drawing.Size(197, 60);
            this.gbCopyOption.TabIndex = 11;
            this.gbCopyOption.TabStop = false;
            this.gbCopyOption.Tag = "";
            this.gbCopyOption.Text = "Copy Options";
            // 
            // rbDIR
            // 
            this.rbDIR.AutoSize = true;
            this.rbDIR.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDIR.Location = new System.Drawing.Point(110, 37);
            this.rbDIR.Name = "rbDIR";
            this.rbDIR.Size = new System.Drawing.Size(43, 17);
            this.rbDIR.TabIndex = 10;
            this.rbDIR.Tag = "/DIR";
            this.rbDIR.Text = "DIR";
            this.rbDIR.UseVisualStyleBackColor = true;
            this.rbDIR.CheckedChanged += new System.EventHandler(this.rbDIR_CheckedChanged);
            // 
            // rbMove
            // 
            this.rbMove.AutoSize = true;
            this.rbMove.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbMove.Location = new System.Drawing.Point(16, 37);
            this.rbMove.Name = "rbMove";
            this.rbMove.Size = new System.Drawing.Size(56, 17);
            this.rbMove.TabIndex = 9;
            this.rbMove.Tag = "/MOVE";
            this.rbMove.Text = "MOVE";
            this.rbMove.UseVisualStyleBackColor = true;
            this.rbMove.CheckedChanged += new System.EventHandler(this.rbMove_CheckedChanged);
            // 
            // rbMIRROR
            // 
            this.rbMIRROR.AutoSize = true;
            this.rbMIRROR.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbMIRROR.Location = new System.Drawing.Point(110, 18);
            this.rbMIRROR.Name = "rbMIRROR";
            this.rbMIRROR.Size = new System.Drawing.Size(66, 17);
            this.rbMIRROR.TabIndex = 8;
            this.rbMIRROR.Tag = "/MIR";
            this.rbMIRROR.Text = "MIRROR";
            this.rbMIRROR.UseVisualStyleBackColor = true;
            this.rbMIRROR.CheckedChanged += new System.EventHandler(this.rbMIR_CheckedChanged);
            // 
            // rbCopyAll
            // 
            this.rbCopyAll.AutoSize = true;
            this.rbCopyAll.Checked = true;
            this.rbCopyAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCopyAll.Location = new System.Drawing.Point(16, 19);
            this.rbCopyAll.Name = "rbCopyAll";
            this.rbCopyAll.Size = new System.Drawing.Size(76, 17);
            this.rbCopyAll.TabIndex = 7;
            this.rbCopyAll.TabStop = true;
            this.rbCopyAll.Tag = "/COPYALL";
            this.rbCopyAll.Text = "COPY ALL";
            this.rbCopyAll.UseVisualStyleBackColor = true;
            this.rbCopyAll.CheckedChanged += new System.EventHandler(this.rbCopyAll_CheckedChanged);
            // 
            // txtBatchFile
            // 
            this.txtBatchFile.Enabled = false;
            this.txtBatchFile.Location = new System.Drawing.Point(107, 9);
            this.txtBatchFile.Name = "txtBatchFile";
            this.txtBatchFile.ReadOnly = true;
            this.txtBatchFile.Size = new System.Drawing.Size(316, 20);
            this.txtBatchFile.TabIndex = 1;
            // 
            // lblTaskName
            // 
            this.lblTaskName.AutoSize = true;
            this.lblTaskName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaskName.Location = new System.Drawing.Point(11, 12);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Size = new System.Drawing.Size(92, 13);
            this.lblTaskName.TabIndex = 19;
            this.lblTaskName.Text = "Import Batch File :";
            // 
            // btnDestination
            // 
            this.btnDestination.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDestination.Image = ((System.Drawing.Image)(resources.GetObject("btnDestination.Image")));
            this.btnDestination.Location = new System.Drawing.Point(433, 51);
            this.btnDestination.Name = "btnDestination";
            this.btnDestination.Size = new System.Drawing.Size(49, 23);
            this.btnDestination.TabIndex = 6;
            this.btnDestination.Text = "...";
            this.btnDestination.UseVisualStyleBackColor = true;
            this.btnDestination.Click += new System.EventHandler(this.btnDestination_Click);
            // 
            // btnSource
            // 
            this.btnSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSource.Image = ((System.Drawing.Image)(resources.GetObject("btnSource.Image")));
            this.btnSource.Location = new System.Drawing.Point(433, 29);
            this.btnSource.Name = "btnSource";
            this.btnSource.Size = new System.Drawing.Size(49, 23);
            this.btnSource.TabIndex = 4;
            this.btnSource.Text = "...";
            this.btnSource.UseVisualStyleBackColor = true;
            this.btnSource.Click += new System.EventHandler(this.btnSource_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.RestoreDirectory = true;
            // 
            // btnImportBatch
            // 
            this.btnImportBatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportBatch.ImageKey = "restore.png";
            this.btnImportBatch.ImageList = this.imageList1;
            this.btnImportBatch.Location = new System.Drawing.Point(433, 7);
            this.btnImportBatch.Name = "btnImportBatch";
            this.btnImportBatch.Size = new System.Drawing.Size(49, 23);
            this.btnImportBatch.TabIndex = 2;
            this.btnImportBatch.Text = "...";
            this.btnImportBatch.UseVisualStyleBackColor = true;
            this.btnImportBatch.Click += new System.EventHandler(this.btnImportBatch_Click);
            // 
            // btnRun
            // 
            this.btnRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRun.ImageKey = "start.png";
            this.btnRun.ImageList = this.imageList2;
            this.btnRun.Location = new System.Drawing.Point(557, 573);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(75, 23);
            this.btnRun.TabIndex = 42;
            this.btnRun.Text = "Run";
            this.btnRun.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnGenerate
            // 
            this.btnGenerate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerate.ImageKey = "save.png";
            this.btnGenerate.ImageList = this.imageList2;
            this.btnGenerate.Location = new System.Drawing.Point(461, 573);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(91, 23);
            this.btnGenerate.TabIndex = 41;
            this.btnGenerate.Text = "Generate";
            this.btnGenerate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // Scheduler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 599);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.btnImportBatch);
            this.Controls.Add(this.txtBatchFile);
            this.Controls.Add(this.lblTaskName);
            this.Controls.Add(this.gbOption);
            this.Controls.Add(this.btnDestination);
            this.Controls.Add(this.txtDestination);
            this.Controls.Add(this.lblDestination);
            this.Controls.Add(this.btnSource);
            this.Controls.Add(this.txtSource);
            this.Controls.Add(this.lblSource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Scheduler";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RenneRex UI";
            this.Load += new System.EventHandler(this.Scheduler_Load);
            this.gbOption.ResumeLayout(false);
            this.tbSettings.ResumeLayout(false);
            this.tbFile.ResumeLayout(false);
            this.tbFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFileExt)).EndInit();
            this.tbFolder.ResumeLayout(false);
            this.tbFolder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFolder)).EndInit();
            this.tbEmail.ResumeLayout(false);
            this.grpSmtp.ResumeLayout(false);
            this.grpSmtp.PerformLayout();
            this.gbMisc.ResumeLayout(false);
            this.gbMisc.PerformLayout();
            this.gbCopyOnFileOptionChanged.ResumeLayout(false);
            this.gbCopyOnFileOptionChanged.PerformLayout();
            this.gbCopyFlag.ResumeLayout(false);
            this.gbCopyFlag.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbCopyOption.ResumeLayout(false);
            this.gbCopyOption.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.TextBox txtSource;
        private System.Windows.Forms.Button btnSource;
        private System.Windows.Forms.Button btnDestination;
        private System.Windows.Forms.TextBox txtDestination;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.GroupBox gbOption;
        private System.Windows.Forms.GroupBox gbMisc;
        private System.Windows.Forms.GroupBox gbCopyOnFileOptionChanged;
        private System.Windows.Forms.GroupBox gbCopyFlag;
        private System.Windows.Forms.GroupBox gbCopyOption;
        private System.Windows.Forms.RadioButton rbDIR;
        private System.Windows.Forms.RadioButton rbMove;
        private System.Windows.Forms.RadioButton rbMIRROR;
        private System.Windows.Forms.RadioButton rbCopyAll;
        private System.Windows.Forms.Label lblLogSize;
        private System.Windows.Forms.TextBox txtLogSize;
        private System.Windows.Forms.CheckBox chkLogSize;
        private System.Windows.Forms.CheckBox chkLogApp;
        private System.Windows.Forms.CheckBox chkLog;
        private System.Windows.Forms.CheckBox chkAttribute;
        private System.Windows.Forms.CheckBox chkLength;
        private System.Windows.Forms.CheckBox chkLastWrittenTime;
        private System.Windows.Forms.CheckBox chkCopyWithSecurity;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TextBox txtBatchFile;
        private System.Windows.Forms.Label lblTaskName;
        private System.Windows.Forms.CheckBox chkPreserveDateTimeStamp;
        private System.Windows.Forms.TabControl tbSettings;
        private System.Windows.Forms.TabPage tbFile;
        private System.Windows.Forms.TabPage tbFolder;
        private System.Windows.Forms.TabPage tbEmail;
        private System.Windows.Forms.Button btnFolderAdd;
        private System.Windows.Forms.Button btnFolderDelete;
        private System.Windows.Forms.Button btnFileAdd;
        private System.Windows.Forms.Button btnFileDel;
        private System.Windows.Forms.DataGridView dgvFileExt;
        private System.Windows.Forms.DataGridView dgvFolder;
        private System.Windows.Forms.TextBox txtLogFileName;
        private System.Windows.Forms.Button btnLogLocation;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Button btnImportBatch;
        private System.Windows.Forms.ComboBox cmbLogLevel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnTestEmail;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.GroupBox grpSmtp;
        private System.Windows.Forms.CheckBox chkMailEnableSsl;
        private System.Windows.Forms.CheckBox chkMailUseDefaultCredentials;
        private System.Windows.Forms.TextBox txtMailPort;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtMailPassword;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtMailUser;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtMailServer;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.RadioButton rbMaxAge;
        private System.Windows.Forms.RadioButton rbMinAge;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbVSSOnly;
        private System.Windows.Forms.RadioButton rbLocked;
        private System.Windows.Forms.RadioButton rbExcludeFile;
        private System.Windows.Forms.RadioButton rbIncludeFile;
        private System.Windows.Forms.RadioButton rbExcludeFolder;
        private System.Windows.Forms.RadioButton rbIncludeFolder;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.CheckBox chkSmtpLog;
        private System.Windows.Forms.CheckBox chkSmtpMail;
        private System.Windows.Forms.RadioButton rbDonotCopyLock;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.TextBox txtMailTo;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtMailFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn FDescription;
        private System.Windows.Forms.TextBox txtMailSubject;
        private System.Windows.Forms.Label label3;
    }
}
