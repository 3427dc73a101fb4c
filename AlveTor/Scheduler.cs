/*
 * Builds a command line of switches for an external copy executable from the form's controls, and
 * saves it as a batch file or runs it through a batch file in the startup folder. It can also read
 * such a batch file back into the controls. For that, ParseBatchFile splits the file text with the
 * shell's CommandLineToArgvW and again on " /", then sets controls from each switch, using GetArg
 * to pull positional values. ValidateForm runs before generating or running and may rewrite the
 * path and log name fields it checks. CheckedChanged handlers keep dependent controls enabled or
 * cleared, and ClearAllControls resets everything before an import.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AlveTor
{
    public partial class Scheduler : Form
    {
        /// <summary>
        /// Set to true only when an imported batch file contains a LOG: switch; the SMTP pass of
        /// ParseBatchFile reads it to decide whether SMTPLOG may tick the send-log box.
        /// </summary>
        private bool p_log;
        /// <summary>
        /// Set when an imported file contains a switch starting with SEC, alongside ticking the
        /// security checkbox.
        /// </summary>
        private bool p_sec;
        /// <summary>
        /// Holds the number parsed from an imported LOGLEN switch before it is copied into the log
        /// size box.
        /// </summary>
        private int p_sizelog;
        /// <summary>
        /// Set when an imported file contains a switch starting with LOGAPP.
        /// </summary>
        private bool p_logapp;

        /// <summary>
        /// Splits one string by Windows command-line quoting rules and returns a pointer to an
        /// array of string pointers, with the count in pNumArgs; wrapped by CommandLineToArgs.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "CommandLineToArgvW", SetLastError = true)]
        private static extern IntPtr CommandLineToArgvW([MarshalAs(UnmanagedType.LPWStr)] string lpCmdLine, out int pNumArgs);

        private ToolTip appToolTip = new ToolTip();
        private string _messageBoxTitle = "AlveTor";
        /// <summary>
        /// Raw value of the last imported XF switch, joined by GetArg; ParseBatchFile rejects the
        /// file when both this and IF_str are non-empty.
        /// </summary>
        private string XF_str = "";
        /// <summary>
        /// Raw value of the last imported XD switch; empty when the file has none.
        /// </summary>
        private string XD_str = "";
        /// <summary>
        /// Raw value of the last imported IF switch, checked against XF_str after the main parsing
        /// pass.
        /// </summary>
        private string IF_str = "";
        /// <summary>
        /// Raw value of the last imported ID switch; empty when the file has none.
        /// </summary>
        private string ID_str = "";
        /// <summary>
        /// -1 means the file had no MINAGE switch; any parsed value, including 0, counts as present
        /// when checking that MINAGE and MAXAGE are not both given.
        /// </summary>
        private int minage = -1;
        /// <summary>
        /// -1 means the file had no MAXAGE switch; reset to -1 at the start of every import.
        /// </summary>
        private int maxage = -1;
        /// <summary>
        /// Argument of the last imported CH switch, such as "L,T"; an empty value after parsing
        /// makes the import fail.
        /// </summary>
        private string CH = "";

        public Scheduler()
        {
            InitializeComponent();

            // Replaces the provider made in InitializeComponent, so the help string below is
            // attached to this new instance.
            helpProvider1 = new HelpProvider();
            helpProvider1.SetShowHelp(rbLocked, true);
            helpProvider1.SetHelpString(rbLocked, "Select to copy locked or opened file by other process");
        }

        private void Scheduler_Load(object sender, EventArgs e)
        {
            appToolTip.SetToolTip(txtSource, "Enter or Browse the path of the folder you would like to copy (source).");
            appToolTip.SetToolTip(txtDestination, "Enter or Browse the path of the folder you would like to file(s)/folder to be copied (destination).");
            appToolTip.SetToolTip(rbCopyAll, "Copy all files and folders from source to destination (Overwrite files and folders that exist in the destination).");
            appToolTip.SetToolTip(rbMove, "Move files from source to destination. This will not be able to move files that are locked.");
            appToolTip.SetToolTip(rbMIRROR, "Mirror the target to the source. Please note that if a file is deleted from the source, it will be deleted from the target.");
            appToolTip.SetToolTip(rbDIR, "Copy the directory tree structure only ");
            appToolTip.SetToolTip(btnFileAdd, "Specify file name that you would like to include/exclude. You have the choice to use wildcards, \"?\" for wild character, and absolute name or path.");
            appToolTip.SetToolTip(btnFileDel, "Delete selected entry");
            appToolTip.SetToolTip(btnFolderAdd, "Specify folder name that you would like to include/exclude. You have the choice to use wildcards, \"?\" for wild character, and absolute name or path.");
            appToolTip.SetToolTip(btnFolderDelete, "Delete selected entry");
            appToolTip.SetToolTip(txtLogFileName, "Specify log file location");
            appToolTip.SetToolTip(chkLog, "Output status to LOG file (rewrite if the file exists)");
            appToolTip.SetToolTip(chkLogApp, "Does not overwrite logs upon subsequent re-runs");
            appToolTip.SetToolTip(chkLogSize, "Once the size is reached, log will stop collecting (to avoid running out of space or getting a large file).");
            appToolTip.SetToolTip(txtLogSize, "Once the size is reached, log will stop collecting (to avoid running out of space or getting a large file).");
            appToolTip.SetToolTip(chkSmtpLog, "Log will be attached if it is less than 10 MB.");
            appToolTip.SetToolTip(chkCopyWithSecurity, "Copy files and directories with security. Copies all of the NTFS security permissions, including inheritance blocking and advanced ACL settings.");
            appToolTip.SetToolTip(rbLocked, "Copy locked and open files. In order for the open file copy to work properly, the source has to be on the local computer.");
            appToolTip.SetToolTip(rbVSSOnly, "Use shadow copying for all files. This feature should only used in scenarios where it is needed (copying hyper-v disks). Use /FL instead of locked files otherwise.");
            appToolTip.SetToolTip(gbCopyOnFileOptionChanged, "Copy only changed files (L-Length, T-LastWriteTime, A-Attributes)");
            appToolTip.SetToolTip(cmbLogLevel, "Sets the level of logging. 0 - means log-only errors, 1 - errors and warnings, 2 - errors, warnings, list command used, 3 - verbose");
            appToolTip.SetToolTip(chkPreserveDateTimeStamp, "Folders in the destination will have their timestamps copied from the source");
            appToolTip.SetToolTip(rbMaxAge, "Copy files which were last modified in digit days. Last modified timestamp is used. Difference in days is not taking into account difference in time;  i.e., difference between 10/10 00:01 and 09/10 23:59 is 1 day (while actually is just 2 minutes). Don't apply to folders");
            appToolTip.SetToolTip(rbMinAge, "Copy files which are NOT modified in digit days. Last modified timestamp is used. Difference in days is not taking into account difference in time - i.e. difference between 10/10 00:01 and 09/10 23:59 - is 1 day (while actual is just 2 min). Don't apply to folders");

            // Index 2 is the third entry, which GetCommandArguments writes as /LOGLEVEL:2;
            // ClearAllControls restores the same default before an import.
            cmbLogLevel.SelectedIndex = 2;
            cmbLogLevel.Text = "Errors, Warnings and List command used";
        }

        private void rbCopyAll_CheckedChanged(object sender, EventArgs e)
        {
            // Each of the four mode buttons passes its own caption, and only that caption decides
            // the visibility of the change-detection group.
            EnableDisableTaskOption(((RadioButton)sender).Text);
        }

        private void rbMIR_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableTaskOption(((RadioButton)sender).Text);
        }

        private void rbMove_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableTaskOption(((RadioButton)sender).Text);
        }

        private void rbDIR_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableTaskOption(((RadioButton)sender).Text);
        }

        public void EnableDisableTaskOption(string taskOption)
        {
            // Spaces are removed so the caption "COPY ALL" compares equal to "COPYALL"; the
            // change-detection group is shown only for that mode, matching GetCommandArguments,
            // which writes /CH only under COPYALL.
            taskOption = taskOption.Replace(" ", "");
            gbCopyOnFileOptionChanged.Visible = taskOption.Equals("COPYALL");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSource_Click(object sender, EventArgs e)
        {
            string folder = ShowFolderDialogBox();
            if (!string.IsNullOrEmpty(folder))
            {
                txtSource.Text = folder;
            }
        }

        private void btnDestination_Click(object sender, EventArgs e)
        {
            string folder = ShowFolderDialogBox();
            if (!string.IsNullOrEmpty(folder))
            {
                txtDestination.Text = folder;
            }
        }

        /// <summary>
        /// Returns an empty string when the dialog is cancelled, so the browse buttons leave the
        /// existing path untouched.
        /// </summary>
        private string ShowFolderDialogBox()
        {
            DialogResult result = folderBrowserDialog1.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                return folderBrowserDialog1.SelectedPath;
            }
            return "";
        }

        private void txtLogSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true swallows the key, so only digits and backspace reach the
            // box.
            e.Handled = IsNotNumeric(e);
        }

        private void txtLogSize_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs after each key release: any text ticks the size checkbox and an empty box
            // unticks it, so the checkbox follows what was typed.
            chkLogSize.Checked = txtLogSize.Text.Length > 0;
        }

        private void btnFolderAdd_Click(object sender, EventArgs e)
        {
            // The dialog is shown modally and its FileName is read after it closes but before
            // Dispose; a whitespace-only entry trims to empty and nothing is added.
            FileForm fileForm = new FileForm();
            fileForm.DialogBoxType = Enums.DialogType.Folder;
            fileForm.ShowDialog(this);

            string folderName = fileForm.FileName.Trim();
            fileForm.Dispose();
            if (folderName.Length > 0)
            {
                bool exists = false;
                for (int i = 0; i < dgvFolder.Rows.Count; i++)
                {
                    // The duplicate check compares upper-cased text, so "C:\Temp" and "c:\temp"
                    // count as the same entry and the second is ignored.
                    if (Convert.ToString(dgvFolder.Rows[i].Cells[0].Value).ToUpper() == folderName.ToUpper())
                    {
                        exists = true;
                        break;
                    }
                }

                if (!exists)
                {
                    // New entries go to the top, so the grid lists the newest first and
                    // GetCommandArguments emits them in that order.
                    dgvFolder.Rows.Insert(0, new object[] { folderName });
                }
            }
        }

        private void btnFolderDelete_Click(object sender, EventArgs e)
        {
            // Removes every selected row by its current index.
            foreach (DataGridViewRow row in dgvFolder.SelectedRows)
            {
                dgvFolder.Rows.RemoveAt(row.Index);
            }
        }

        private void btnFileAdd_Click(object sender, EventArgs e)
        {
            FileForm fileForm = new FileForm();
            fileForm.DialogBoxType = Enums.DialogType.File;
            fileForm.ShowDialog(this);

            // Unlike the folder path, this name is not trimmed before the length and duplicate
            // checks; GetCommandArguments trims each cell when it builds the switch.
            string fileName = fileForm.FileName;
            fileForm.Dispose();
            if (fileName.Length > 0)
            {
                bool exists = false;
                for (int i = 0; i < dgvFileExt.Rows.Count; i++)
                {
                    if (Convert.ToString(dgvFileExt.Rows[i].Cells[0].Value).ToUpper() == fileName.ToUpper())
                    {
                        exists = true;
                        break;
                    }
                }

                if (!exists)
                {
                    dgvFileExt.Rows.Insert(0, new object[] { fileName });
                }
            }
        }

        private void btnFileDel_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvFileExt.SelectedRows)
            {
                dgvFileExt.Rows.RemoveAt(row.Index);
            }
        }

        public void LoadGrid()
        {
            dgvFileExt.AutoGenerateColumns = false;
            dgvFileExt.RowHeadersVisible = false;
            dgvFileExt.DataSource = null;
            dgvFileExt.Columns["ID"].DataPropertyName = "ID";
            dgvFileExt.Columns["Description"].DataPropertyName = "Description";
            dgvFileExt.Columns["Inc_Exc"].DataPropertyName = "Include_Exclude";
            dgvFileExt.ClearSelection();

            dgvFolder.AutoGenerateColumns = false;
            dgvFolder.RowHeadersVisible = false;
            dgvFolder.DataSource = null;
            dgvFolder.Columns["FID"].DataPropertyName = "ID";
            dgvFolder.Columns["FDescription"].DataPropertyName = "Description";
            dgvFolder.Columns["FInc_Exc"].DataPropertyName = "Include_Exclude";
            dgvFolder.ClearSelection();
        }

        private void tbSettings_Click(object sender, EventArgs e)
        {
            // Selection is cleared only when a data source is bound; rows added by the buttons or
            // by an import leave DataSource null, so they are not affected.
            if (dgvFileExt.DataSource != null)
            {
                dgvFileExt.ClearSelection();
            }
            if (dgvFolder.DataSource != null)
            {
                dgvFolder.ClearSelection();
            }
        }

        private void btnLogLocation_Click(object sender, EventArgs e)
        {
            // The same dialog is reused by the batch import, which sets its filter and title, so
            // they are blanked here first.
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "";
            openFileDialog1.Title = "";
            // Turned off so a log file that does not exist yet can be named, then turned back on
            // after the dialog closes.
            openFileDialog1.CheckFileExists = false;
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                txtLogFileName.Text = openFileDialog1.FileName;
            }
            openFileDialog1.CheckFileExists = true;
        }

        private void btnTestEmail_Click(object sender, EventArgs e)
        {
            // Uses the current field values as typed; SendMail returns an empty string on success
            // and the exception message otherwise.
            string message = SendMail(txtMailServer.Text, txtMailUser.Text, txtMailPassword.Text, txtMailPort.Text, chkMailUseDefaultCredentials.Checked, chkMailEnableSsl.Checked, txtMailFrom.Text, txtMailTo.Text);
            message = string.IsNullOrEmpty(message) ? "Test email sent successfully." : " Email failed to sent error - " + Environment.NewLine + message;
            MessageBox.Show(message, _messageBoxTitle);
        }

        private void chkMailUseDefaultCredentials_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMailUseDefaultCredentials.Checked)
            {
                // Ticking no-authentication wipes and disables user and password; unticking
                // re-enables them but does not restore the old text.
                txtMailUser.Text = txtMailPassword.Text = string.Empty;
                txtMailUser.Enabled = txtMailPassword.Enabled = false;
                return;
            }
            txtMailUser.Enabled = txtMailPassword.Enabled = true;
        }

        public static bool IsNotNumeric(KeyPressEventArgs e)
        {
            // The pattern is matched against a single character, so it accepts one digit;
            // character 8 is backspace, which must stay allowed so the user can delete.
            return !Regex.IsMatch(e.KeyChar.ToString(), "\\d+") && !(e.KeyChar == 8);
        }

        /// <summary>
        /// Sends one fixed plain-text test message and reports failure as text instead of throwing,
        /// so the test button can show either outcome in a message box.
        /// </summary>
        private string SendMail(string _mailServer, string _mailUser, string _mailPassword, string _mailPort, bool _mailUseDefaultCredentials, bool _mailEnableSsl, string from, string to)
        {
            string error = "";
            MailMessage mail = null;
            SmtpClient client = null;
            try
            {
                mail = new MailMessage();
                mail.From = new MailAddress(from);
                if (to.Length > 0)
                {
                    // Semicolon lists are turned into comma lists because
                    // MailAddressCollection.Add splits on commas; "a;b" becomes "a,b".
                    to = to.Replace(';', ',');
                    mail.To.Add(to);
                }
                mail.Subject = "test mail AlveTor";
                mail.IsBodyHtml = false;
                mail.Body = "test mail AlveTor";

                client = new SmtpClient(_mailServer);
                // Default credentials are always off; credentials are attached only when both user
                // and password are non-empty, otherwise the message is sent without
                // authentication.
                client.UseDefaultCredentials = false;
                if (_mailUser.Length > 0 && _mailPassword.Length > 0)
                {
                    client.Credentials = new NetworkCredential(_mailUser, _mailPassword);
                }
                if (_mailPort.Length > 0)
                {
                    // Convert.ToInt16 throws for values above 32767, such as "70000"; that
                    // exception is caught below and returned as the error text.
                    client.Port = Convert.ToInt16(_mailPort);
                }
                client.DeliveryMethod = SmtpDeliveryMethod.Network;
                client.EnableSsl = _mailEnableSsl;
                client.Send(mail);
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            finally
            {
                // The message and client are disposed whether sending succeeded or failed.
                if (mail != null)
                {
                    mail.Dispose();
                }
                if (client != null)
                {
                    client.Dispose();
                }
            }
            return error;
        }

        private void chkSmtpMail_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableSmtpControls();
        }

        /// <summary>
        /// Toggling notification mail always wipes every mail field and option first, then enables
        /// or disables them all to match the checkbox.
        /// </summary>
        private void EnableDisableSmtpControls()
        {
            chkMailEnableSsl.Checked = chkSmtpLog.Checked = chkMailUseDefaultCredentials.Checked = false;
            txtMailFrom.Text = txtMailPassword.Text = txtMailPort.Text = txtMailServer.Text = txtMailTo.Text = txtMailUser.Text = txtMailSubject.Text = "";
            chkSmtpLog.Enabled = chkMailEnableSsl.Enabled = chkMailUseDefaultCredentials.Enabled = btnTestEmail.Enabled = txtMailPassword.Enabled = txtMailPort.Enabled = txtMailServer.Enabled = txtMailFrom.Enabled = txtMailTo.Enabled = txtMailUser.Enabled = txtMailSubject.Enabled = chkSmtpMail.Checked;
            // Send-log needs logging too, so it stays disabled while the log checkbox is clear
            // even when mail is on.
            if (!chkLog.Checked)
            {
                chkSmtpLog.Enabled = false;
            }
            // The default subject is filled in only when mail is enabled, so turning mail off
            // leaves the subject empty.
            if (txtMailSubject.Enabled)
            {
                txtMailSubject.Text = "RenneRex Job Completed";
            }
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // An age of 0 clears both age radio buttons; a positive value does not tick either
            // one, so the user still has to choose min or max.
            if (numericUpDown1.Value <= 0)
            {
                rbMaxAge.Checked = false;
                rbMinAge.Checked = false;
            }
        }

        /// <summary>
        /// Builds the switch string with quoted source and destination first and then mode, flags,
        /// age, log, mail, folder and file switches in that order. Extra spaces between switches
        /// are left in, since ParseBatchFile splits on " /" and trims each piece. Example: C:\A to
        /// D:\B, COPY ALL with Length and Last Written Time ticked gives "\"C:\A\" \"D:\B\"
        /// /COPYALL  /CH:L,T ".
        /// </summary>
        private string GetCommandArguments()
        {
            StringBuilder args = new StringBuilder();
            args.Append("\"" + txtSource.Text + "\" \"" + txtDestination.Text + "\" ");

            if (rbCopyAll.Checked)
            {
                args.Append(" " + rbCopyAll.Tag.ToString() + " ");
                // The letter order is fixed per combination: all three give L,T,A, Attributes with
                // Last Written Time gives A,T; ParseBatchFile only tests which letters are
                // present, so the order does not matter on import.
                if (rbCopyAll.Checked && (chkLength.Checked || chkAttribute.Checked || chkLastWrittenTime.Checked))
                {
                    if (chkLength.Checked && chkAttribute.Checked && chkLastWrittenTime.Checked)
                    {
                        args.Append(" /CH:L,T,A ");
                    }
                    else if (chkLength.Checked && chkAttribute.Checked)
                    {
                        args.Append(" /CH:L,A ");
                    }
                    else if (chkLength.Checked && chkLastWrittenTime.Checked)
                    {
                        args.Append(" /CH:L,T ");
                    }
                    else if (chkAttribute.Checked && chkLastWrittenTime.Checked)
                    {
                        args.Append(" /CH:A,T ");
                    }
                    else if (chkLength.Checked)
                    {
                        args.Append(" /CH:L ");
                    }
                    else if (chkLastWrittenTime.Checked)
                    {
                        args.Append(" /CH:T ");
                    }
                    else if (chkAttribute.Checked)
                    {
                        args.Append(" /CH:A ");
                    }
                }
            }
            else if (rbMIRROR.Checked)
            {
                args.Append(" " + rbMIRROR.Tag.ToString() + " ");
            }
            else if (rbDIR.Checked)
            {
                args.Append(" " + rbDIR.Tag.ToString() + " ");
            }
            else if (rbMove.Checked)
            {
                args.Append(" " + rbMove.Tag.ToString() + " ");
            }

            if (chkPreserveDateTimeStamp.Checked)
            {
                args.Append(" /DATE ");
            }
            if (chkCopyWithSecurity.Checked)
            {
                args.Append(" /SEC ");
            }
            // The third lock choice, "Don't Copy Locked Files", writes no switch at all.
            if (rbLocked.Checked)
            {
                args.Append(" /FL ");
            }
            if (rbVSSOnly.Checked)
            {
                args.Append(" /VSSONLY ");
            }
            // Min and max age share the one numeric box; ValidateForm rejects a chosen age of 0
            // before this runs.
            if (rbMinAge.Checked)
            {
                args.Append(" /MINAGE:" + numericUpDown1.Value.ToString() + " ");
            }
            if (rbMaxAge.Checked)
            {
                args.Append(" /MAXAGE:" + numericUpDown1.Value.ToString() + " ");
            }

            if (chkLog.Checked)
            {
                // The log path is quoted so a path containing spaces survives; the level is the
                // combobox index 0 to 3.
                args.Append("/LOG:\"" + txtLogFileName.Text + "\" ");
                if (chkLogApp.Checked)
                {
                    args.Append("/LOGAPP ");
                }
                if (chkLogSize.Checked)
                {
                    args.Append("/LOGLEN:" + txtLogSize.Text.Trim() + " ");
                }
                args.Append("/LOGLEVEL:" + cmbLogLevel.SelectedIndex + " ");
            }

            if (chkSmtpMail.Checked)
            {
                if (chkSmtpLog.Checked)
                {
                    args.Append("/SMTPLOG: ");
                }
                else
                {
                    args.Append("/SMTP: ");
                }
                // Writes seven space-separated positional values: server, port, from, to, secure
                // or unsecure, user and password, which ParseBatchFile reads back with GetArg
                // indexes 1 to 7. With no-authentication the last two are empty, so positions 6
                // and 7 are absent on import.
                args.Append(txtMailServer.Text.Trim() + " " + txtMailPort.Text.Trim() + " " + txtMailFrom.Text + " " + txtMailTo.Text + " "
                    + (chkMailEnableSsl.Checked ? "secure " : "unsecure ") + txtMailUser.Text + " " + txtMailPassword.Text + " ");
                args.Append("/MAILSUBJECT: \"" + txtMailSubject.Text + "\" ");
            }

            string folderArgs = "";
            // All non-empty rows share one switch whose include or exclude prefix comes from the
            // radio button; rows "bin" and "obj" with Exclude give /XD:"bin","obj".
            foreach (DataGridViewRow row in dgvFolder.Rows)
            {
                if (Convert.ToString(row.Cells[0].Value).Trim() != "")
                {
                    if (folderArgs == "")
                    {
                        folderArgs = (rbIncludeFolder.Checked ? "/ID:" : "/XD:") + "\"" + Convert.ToString(row.Cells[0].Value).Trim() + "\"";
                    }
                    else
                    {
                        folderArgs = folderArgs + ",\"" + Convert.ToString(row.Cells[0].Value).Trim() + "\"";
                    }
                }
            }
            if (!string.IsNullOrEmpty(folderArgs))
            {
                args.Append(folderArgs + " ");
            }

            string fileArgs = "";
            // File rows are joined the same way, into one /IF: or /XF: switch.
            foreach (DataGridViewRow row in dgvFileExt.Rows)
            {
                if (Convert.ToString(row.Cells[0].Value).Trim() != "")
                {
                    if (fileArgs == "")
                    {
                        fileArgs = (rbIncludeFile.Checked ? "/IF:" : "/XF:") + "\"" + Convert.ToString(row.Cells[0].Value).Trim() + "\"";
                    }
                    else
                    {
                        fileArgs = fileArgs + ",\"" + Convert.ToString(row.Cells[0].Value).Trim() + "\"";
                    }
                }
            }
            if (!string.IsNullOrEmpty(fileArgs))
            {
                args.Append(fileArgs + " ");
            }

            return args.ToString();
        }

        /// <summary>
        /// Collects every problem into one message so the user sees them all at once, and returns
        /// true only when the list is empty. It also edits the form: trailing backslashes are
        /// removed from the paths and ".log" is added to a log name that has no extension.
        /// </summary>
        private bool ValidateForm()
        {
            string errors = "";

            try
            {
                // Path.GetFullPath throws for malformed paths, including an empty string, so an
                // empty source is reported as invalid here.
                Path.GetFullPath(txtSource.Text);
                if (txtSource.Text != "" && txtSource.Text.Substring(txtSource.Text.Length - 1) == "\\")
                {
                    // One trailing backslash is removed, so "C:\Data\" becomes "C:\Data" before
                    // the same-path comparison and before it is written into the command.
                    txtSource.Text = txtSource.Text.Remove(txtSource.Text.Length - 1);
                }
            }
            catch (Exception)
            {
                errors = errors + "Source path is invalid." + Environment.NewLine;
            }

            try
            {
                Path.GetFullPath(txtDestination.Text);
                if (txtDestination.Text != "" && txtDestination.Text.Substring(txtDestination.Text.Length - 1) == "\\")
                {
                    txtDestination.Text = txtDestination.Text.Remove(txtDestination.Text.Length - 1);
                }
            }
            catch (Exception)
            {
                errors = errors + "Destination path is invalid." + Environment.NewLine;
            }

            // Compared case-insensitively after trimming, so "C:\Data" and "c:\data " count as the
            // same folder.
            if (txtSource.Text.Trim() != "" && txtSource.Text.Trim().ToUpper() == txtDestination.Text.Trim().ToUpper())
            {
                errors = errors + "Source and Destination folder can not be same." + Environment.NewLine;
            }

            if (chkLog.Checked && string.IsNullOrEmpty(txtLogFileName.Text))
            {
                errors = errors + "Log file name is invalid." + Environment.NewLine;
            }

            if (chkLogSize.Checked)
            {
                int logSize;
                // The box accepts only digits and at most 8 characters, so a parse failure here
                // mostly means an empty box; zero is rejected as well.
                if (txtLogSize.Text == "" || !int.TryParse(txtLogSize.Text, out logSize) || logSize <= 0)
                {
                    errors = errors + "Log file size is invalid." + Environment.NewLine;
                }
            }

            if (rbMinAge.Checked || rbMaxAge.Checked)
            {
                if (numericUpDown1.Value <= 0)
                {
                    errors = errors + "Invalid Age." + Environment.NewLine;
                }
            }

            if (chkLog.Checked && txtLogFileName.Text != "")
            {
                // A log name without an extension gets ".log": "C:\logs\run" becomes
                // "C:\logs\run.log".
                string extension = Path.GetExtension(txtLogFileName.Text);
                if (string.IsNullOrEmpty(extension))
                {
                    txtLogFileName.Text = txtLogFileName.Text + ".log";
                }
            }

            if (chkSmtpMail.Checked)
            {
                if (string.IsNullOrEmpty(txtMailServer.Text.Trim()))
                {
                    errors = errors + "Invalid Mail Server." + Environment.NewLine;
                }
                if (!chkMailUseDefaultCredentials.Checked)
                {
                    if (string.IsNullOrEmpty(txtMailUser.Text.Trim()) || string.IsNullOrEmpty(txtMailPassword.Text.Trim()))
                    {
                        errors = errors + "Invalid mail Credentials." + Environment.NewLine;
                    }
                }
                int port;
                // Any text that int.TryParse accepts passes here, including an empty port only if
                // it parses, so an empty port box is reported as invalid.
                if (!int.TryParse(txtMailPort.Text, out port))
                {
                    errors = errors + "Invalid mail port." + Environment.NewLine;
                }
                if (!chkMailUseDefaultCredentials.Checked)
                {
                    // This check repeats the credential condition above without trimming and
                    // appends a longer hint with no trailing newline.
                    if (string.IsNullOrEmpty(txtMailUser.Text) || string.IsNullOrEmpty(txtMailPassword.Text))
                    {
                        errors += "Either select \"No Authentication Required\" option or Please enter Mail User and Password.";
                    }
                }
                if (string.IsNullOrEmpty(txtMailFrom.Text))
                {
                    errors = errors + "Invalid From Mail Address." + Environment.NewLine;
                }
                if (string.IsNullOrEmpty(txtMailTo.Text.Trim()))
                {
                    errors = errors + "Invalid Mail To Address." + Environment.NewLine;
                }
            }

            if (!string.IsNullOrEmpty(errors))
            {
                // Shown once with every collected error; the caller sees false and stops.
                MessageBox.Show(errors, _messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return string.IsNullOrEmpty(errors);
        }

        private void txtMailPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = IsNotNumeric(e);
        }

        private void chkLog_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkLog.Checked)
            {
                // Turning logging off clears the log path, size and append options, so a later
                // re-enable starts from empty fields.
                chkSmtpLog.Checked = false;
                txtLogFileName.Text = "";
                txtLogSize.Text = "";
                chkLogApp.Checked = false;
            }
            // All log controls follow the log checkbox, and send-log also needs notification mail.
            txtLogFileName.Enabled = btnLogLocation.Enabled = chkLogApp.Enabled = chkLogSize.Enabled = txtLogSize.Enabled = cmbLogLevel.Enabled = chkLog.Checked;
            chkSmtpLog.Enabled = chkLog.Checked && chkSmtpMail.Checked;
            if (!chkLog.Checked || !chkSmtpMail.Checked)
            {
                chkSmtpLog.Checked = false;
            }
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            if (ValidateForm())
            {
                // The command starts with the bare executable name, so the saved batch file relies
                // on the executable being found from the folder the batch file runs in.
                string command = "RenneRex.exe " + GetCommandArguments();
                if (!string.IsNullOrEmpty(command))
                {
                    SaveFileDialog saveDialog = new SaveFileDialog();
                    saveDialog.Filter = "Batch File|*.bat";
                    saveDialog.InitialDirectory = Application.StartupPath;
                    saveDialog.Title = "Save as RenneRex Batch File";
                    // The dialog result is not read; a cancelled dialog leaves FileName empty, so
                    // nothing is written. An existing file is overwritten.
                    saveDialog.ShowDialog();

                    string fileName = saveDialog.FileName;
                    if (fileName != "")
                    {
                        File.WriteAllText(fileName, command);
                    }
                }
            }
        }

        private void btnImportBatch_Click(object sender, EventArgs e)
        {
            // The shared dialog's filter and title are set for batch files here; the log-location
            // button resets them before its own use.
            openFileDialog1.Filter = "Batch File|*.bat";
            openFileDialog1.Title = "Open RenneRex Batch File";
            openFileDialog1.InitialDirectory = Application.StartupPath;
            if (openFileDialog1.ShowDialog() == DialogResult.OK && openFileDialog1.FileName != "")
            {
                txtBatchFile.Text = openFileDialog1.FileName;
                ParseBatchFile(txtBatchFile.Text);
            }
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            try
            {
                // The executable must sit in the application's startup folder, because the
                // generated batch file calls it by full path from there.
                if (!File.Exists(Path.Combine(Application.StartupPath, "RenneRex.exe")))
                {
                    MessageBox.Show("RENNEREX.exe file not found in current directory, so not able to execute the command.", _messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                try
                {
                    // A failed delete is ignored; WriteAllText below overwrites the file anyway.
                    if (File.Exists(Path.Combine(Application.StartupPath, "test.bat")))
                    {
                        File.Delete(Path.Combine(Application.StartupPath, "test.bat"));
                    }
                }
                catch (Exception)
                {
                }

                if (ValidateForm())
                {
                    // The security switch is refused unless the current user is in the
                    // Administrators role.
                    if (chkCopyWithSecurity.Checked && !IsUserAdministrator())
                    {
                        MessageBox.Show("SEC option requires application to run with Admin privilege, exiting.", _messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    string args = GetCommandArguments();
                    File.WriteAllText(Path.Combine(Application.StartupPath, "test.bat"), "\"" + Path.Combine(Application.StartupPath, "RenneRex.exe") + "\" " + args);
                    // cmd /k keeps the console window open after the batch file finishes so its
                    // output stays visible; Process.Start returns at once and the form does not
                    // wait.
                    Process.Start("cmd.exe", "/k \"" + Path.Combine(Application.StartupPath, "test.bat") + "\"");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error in executing command", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void chkLogSize_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking the size option wipes the typed size so it is not written later.
            if (!chkLogSize.Checked)
            {
                txtLogSize.Text = "";
            }
        }

        private bool IsUserAdministrator()
        {
            bool isAdmin;
            try
            {
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                // Any failure while reading the current identity counts as not an administrator.
                isAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (UnauthorizedAccessException)
            {
                isAdmin = false;
            }
            catch (Exception)
            {
                isAdmin = false;
            }
            return isAdmin;
        }

        /// <summary>
        /// Returns the 1-based index'th value after the first colon in st, where quoted text counts
        /// as one value and unquoted text splits on spaces. Index -1 joins all values with no
        /// separator. "SMTP: host 25 f t secure u p" with index 5 gives "secure"; an index past the
        /// end gives "".
        /// </summary>
        private string GetArg(string st, int index)
        {
            List<string> parts = new List<string>();

            string value = st;
            if (st.IndexOf(':') != -1)
            {
                value = st.Substring(st.IndexOf(':') + 1);
            }

            // Splitting on quotes makes even-numbered pieces lie outside quotes and odd-numbered
            // pieces inside them; for XD:"bin","obj" the pieces are "", "bin", ",", "obj", "", so
            // the parts are bin, the comma and obj.
            string[] quoted = value.Split(new char[] { '"' });
            for (int i = 0; i < quoted.Length; i++)
            {
                if (i % 2 == 0)
                {
                    string[] words = quoted[i].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int j = 0; j < words.Length; j++)
                    {
                        parts.Add(words[j]);
                    }
                }
                else
                {
                    parts.Add(quoted[i]);
                }
            }

            if (index == -1)
            {
                string joined = "";
                for (int i = 0; i < parts.Count; i++)
                {
                    // Joining with no separator keeps the commas that lay between quoted entries,
                    // so the XD example above becomes "bin,obj", ready for the comma split in
                    // ParseBatchFile.
                    joined += parts[i];
                }
                return joined;
            }

            if (parts.Count > index - 1)
            {
                return parts[index - 1];
            }
            return "";
        }

        /// <summary>
        /// Resets the form and all import state, then fills the controls from a batch file in
        /// several passes over the switches. It returns false after showing a message on the first
        /// problem, and the controls may then be only partly filled. The mode comes first because
        /// the CH letters are applied only under COPYALL. The log pass comes before the mail pass
        /// because SMTPLOG depends on p_log.
        /// </summary>
        private bool ParseBatchFile(string batchFilePath)
        {
            ClearAllControls();
            XF_str = XD_str = IF_str = ID_str = CH = "";
            minage = maxage = -1;
            p_log = false;

            bool result = false;
            string mailSubject = "";

            try
            {
                string content = "";
                if (File.Exists(batchFilePath))
                {
                    content = File.ReadAllText(batchFilePath);
                }
                else
                {
                    MessageBox.Show("Batch file does not exists", _messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                // The whole file text is split with Windows quoting rules; the result is used only
                // for the first three arguments (program, source, destination) and the "/?" check.
                string[] cmdArgs = CommandLineToArgs(content);
                if (cmdArgs.Length == 0)
                {
                    return false;
                }

                for (int i = 0; i < cmdArgs.Length; i++)
                {
                    if (cmdArgs[i] == "/?")
                    {
                        MessageBox.Show("Invalid arguments.", _messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }

                // The text after the first argument and one separator is split on " /", so each
                // piece after index 0 is one switch without its slash. For X "C:\A" "D:\B"
                // /COPYALL /CH:L,T the pieces are the two paths, "COPYALL" and "CH:L,T".
                string rest = content.Substring(cmdArgs[0].Length + 1);
                string[] options = rest.Split(new string[] { " /" }, StringSplitOptions.None);

                List<string> argList = new List<string>(cmdArgs);
                argList.RemoveAt(0);
                cmdArgs = argList.ToArray();

                List<string> parts = new List<string>();
                // Source and destination come from the unquoted command-line arguments; the
                // switches come from the " /" split, giving parts such as C:\A, D:\B, COPYALL,
                // CH:L,T.
                parts.Add(cmdArgs[0]);
                parts.Add(cmdArgs[1]);
                for (int i = 1; i < options.Length; i++)
                {
                    parts.Add(options[i]);
                }
                for (int i = 0; i < parts.Count; i++)
                {
                    parts[i] = parts[i].Trim();
                }

                // At least one switch after the two paths is needed, because exactly one mode
                // switch is required below.
                if (parts.Count < 3)
                {
                    MessageBox.Show("Invalid arguments.", _messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                txtSource.Text = parts[0];
                txtDestination.Text = parts[1];

                int modeCount = 0;
                for (int i = 2; i < parts.Count; i++)
                {
                    string option = parts[i].ToUpper();
                    // Mode switches must match exactly, not by prefix, and exactly one must
                    // appear; none or two, such as COPYALL and MIR, is an error.
                    if (option == "COPYALL" || option == "MIR" || option == "MOVE" || option == "DIR")
                    {
                        modeCount++;
                        switch (option)
                        {
                            case "COPYALL":
                                rbCopyAll.Checked = true;
                                break;
                            case "MIR":
                                rbMIRROR.Checked = true;
                                break;
                            case "MOVE":
                                rbMove.Checked = true;
                                break;
                            case "DIR":
                                rbDIR.Checked = true;
                                break;
                        }
                    }
                }

                if (modeCount != 1)
                {
                    MessageBox.Show("Error in global parameters.", _messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                for (int i = 2; i < parts.Count; i++)
                {
                    // Prefix tests here and below are done on upper-cased text, so "/logapp" is
                    // also recognised.
                    if (parts[i].ToUpper().IndexOf("LOGAPP") == 0)
                    {
                        p_logapp = true;
                        chkLogApp.Checked = true;
                    }
                    else if (parts[i].ToUpper().IndexOf("LOGLEN") == 0)
                    {
                        try
                        {
                            // int.Parse throws for a missing or non-numeric size, and the catch
                            // turns that into a LOGLEN error.
                            p_sizelog = int.Parse(GetArg(parts[i], 1));
                            chkLogSize.Checked = true;
                            txtLogSize.Text = p_sizelog.ToString();
                        }
                        catch
                        {
                            MessageBox.Show("Error in parameter LOGLEN.", _messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                }

                for (int i = 2; i < parts.Count; i++)
                {
                    if (parts[i].ToUpper().IndexOf("LOGLEVEL") == 0)
                    {
                        string levelText = GetArg(parts[i], 1);
                        int level = int.MaxValue;
                        if (int.TryParse(levelText, out level))
                        {
                            // An index outside 0 to 3 makes SelectedIndex throw, which the outer
                            // catch reports as a parsing error; non-numeric text is silently
                            // ignored.
                            cmbLogLevel.SelectedIndex = level;
                        }
                    }
                }

                bool vssOnly = false;
                bool copyLocked = false;

                for (int i = 2; i < parts.Count; i++)
                {
                    string option = parts[i].ToUpper();
                    // The colon distinguishes LOG: from LOGAPP, LOGLEN and LOGLEVEL, which were
                    // handled in the earlier passes.
                    if (option.IndexOf("LOG:") == 0)
                    {
                        p_log = true;
                        chkLog.Checked = true;
                        txtLogFileName.Text = GetArg(parts[i], 1);
                    }
                    else if (option.IndexOf("XF") == 0)
                    {
                        XF_str = GetArg(parts[i], -1);
                        foreach (string item in XF_str.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            // Each entry is inserted at the top, so "bin,obj" ends up as obj above
                            // bin. The last file or folder switch seen decides the include or
                            // exclude radio button.
                            dgvFileExt.Rows.Insert(0, new object[] { item });
                        }
                        rbExcludeFile.Checked = true;
                    }
                    else if (option.IndexOf("XD") == 0)
                    {
                        XD_str = GetArg(parts[i], -1);
                        foreach (string item in XD_str.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            dgvFolder.Rows.Insert(0, new object[] { item });
                        }
                        rbExcludeFolder.Checked = true;
                    }
                    else if (option.IndexOf("ID") == 0)
                    {
                        ID_str = GetArg(parts[i], -1);
                        foreach (string item in ID_str.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            dgvFolder.Rows.Insert(0, new object[] { item });
                        }
                        rbIncludeFolder.Checked = true;
                    }
                    else if (option.IndexOf("IF") == 0)
                    {
                        IF_str = GetArg(parts[i], -1);
                        foreach (string item in IF_str.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            dgvFileExt.Rows.Insert(0, new object[] { item });
                        }
                        rbIncludeFile.Checked = true;
                    }
                    else if (option.IndexOf("MAXAGE") == 0)
                    {
                        try
                        {
                            maxage = int.Parse(GetArg(parts[i], 1));
                            // The numeric box allows 0 to 1000, so a larger age makes this throw
                            // and the file is rejected as a MAXAGE error. An age of 0 still sets
                            // maxage but leaves the radio unticked.
                            numericUpDown1.Value = maxage;
                            if (maxage > 0)
                            {
                                rbMaxAge.Checked = true;
                            }
                        }
                        catch
                        {
                            MessageBox.Show("Error in parameter maxage!", _messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                    else if (option.IndexOf("MINAGE") == 0)
                    {
                        try
                        {
                            minage = int.Parse(GetArg(parts[i], 1));
                            numericUpDown1.Value = minage;
                            if (minage > 0)
                            {
                                rbMinAge.Checked = true;
                            }
                        }
                        catch
                        {
                            MessageBox.Show("Error in parameter minage!", _messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                    else if (option.IndexOf("MIR") != 0 && option.IndexOf("COPYALL") != 0)
                    {
                        if (option.IndexOf("CH") == 0)
                        {
                            CH = GetArg(parts[i], 1);
                            if (CH == "")
                            {
                                MessageBox.Show("CH option require argument.", _messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                            // The change letters are applied only when COPYALL was chosen,
                            // matching GetCommandArguments, which writes /CH only in that mode.
                            if (rbCopyAll.Checked)
                            {
                                if (CH.Contains("A"))
                                {
                                    chkAttribute.Checked = true;
                                }
                                if (CH.Contains("L"))
                                {
                                    chkLength.Checked = true;
                                }
                                if (CH.Contains("T"))
                                {
                                    chkLastWrittenTime.Checked = true;
                                }
                            }
                        }
                        else if (option.IndexOf("SEC") == 0)
                        {
                            p_sec = true;
                            chkCopyWithSecurity.Checked = true;
                        }
                        else if (option.IndexOf("DATE") == 0)
                        {
                            chkPreserveDateTimeStamp.Checked = true;
                        }
                        else if (option.IndexOf("FL") == 0)
                        {
                            rbLocked.Checked = true;
                            // The lock radio buttons share a panel, so ticking one unticks the
                            // other; separate flags are kept so that a file with both FL and
                            // VSSONLY can still be detected below.
                            copyLocked = true;
                        }
                        else if (option.IndexOf("VSSONLY") == 0)
                        {
                            rbVSSOnly.Checked = true;
                            vssOnly = true;
                        }
                        else if (option.IndexOf("MAILSUBJECT") == 0)
                        {
                            mailSubject = GetArg(parts[i], 1);
                        }
                    }
                }

                if (vssOnly && copyLocked)
                {
                    MessageBox.Show("Both VSSONLY and FL options are enabled. That is not supported.", _messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                // Any parsed age, even 0, counts as present, so MINAGE:0 together with MAXAGE:5 is
                // still rejected.
                if (maxage != -1 && minage != -1)
                {
                    MessageBox.Show("Maxage and minage can't exist together. That is not supported.", _messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                if (XF_str != "" && IF_str != "")
                {
                    Console.WriteLine("Both XF and IF options are enabled. That is not supported, exiting.");
                    MessageBox.Show("Both XF and IF options are enabled. That is not supported.", _messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                for (int i = 2; i < parts.Count; i++)
                {
                    string option = parts[i].ToUpper();
                    if (option.IndexOf("SMTP") == 0 || option.IndexOf("SMTPLOG") == 0)
                    {
                        // Ticking the mail box runs EnableDisableSmtpControls, which wipes every
                        // mail field, so the fields must be filled after this line and not before.
                        chkSmtpMail.Checked = true;
                        if (option.IndexOf("SMTPLOG") == 0 && p_log)
                        {
                            chkSmtpLog.Checked = true;
                        }

                        // The file is accepted when position 7 (password) exists, or else when
                        // position 4 (to address) exists; fewer values mean the switch is
                        // incomplete.
                        string check = GetArg(parts[i], 7);
                        if (check == "")
                        {
                            check = GetArg(parts[i], 4);
                            if (check == "")
                            {
                                MessageBox.Show("Not enough information for SMTP command.", _messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                        }

                        try
                        {
                            // MailAddress throws for a missing or malformed from or to value, and
                            // the catch reports it as missing SMTP information.
                            MailAddress fromAddress = new MailAddress(GetArg(parts[i], 3));
                            MailAddress toAddress = new MailAddress(GetArg(parts[i], 4));

                            string security = GetArg(parts[i], 5);
                            // The comparison is case-sensitive on the original text, so only
                            // lowercase "secure" turns SSL on.
                            if (security == "secure")
                            {
                                chkMailEnableSsl.Checked = true;
                            }

                            string mailUser = GetArg(parts[i], 6);
                            txtMailUser.Text = mailUser;
                            txtMailPassword.Text = GetArg(parts[i], 7);

                            txtMailFrom.Text = Convert.ToString(fromAddress);
                            txtMailTo.Text = Convert.ToString(toAddress);

                            // With no user the no-authentication box is ticked, and its handler
                            // then clears and disables the user and password just set. With a
                            // user, it stays unticked.
                            if (mailUser != "")
                            {
                                txtMailServer.Text = GetArg(parts[i], 1);
                                txtMailPort.Text = int.Parse(GetArg(parts[i], 2)).ToString();
                                chkMailUseDefaultCredentials.Checked = false;
                            }
                            else
                            {
                                txtMailServer.Text = GetArg(parts[i], 1);
                                txtMailPort.Text = int.Parse(GetArg(parts[i], 2)).ToString();
                                chkMailUseDefaultCredentials.Checked = true;
                            }
                            // Only the first SMTP or SMTPLOG switch that parses is used.
                            break;
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Not enough information for SMTP command.", _messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                }

                // Reached for every import, so a file without mail settings also ends with
                // no-authentication ticked.
                if (txtMailUser.Text == "" && txtMailPassword.Text == "")
                {
                    chkMailUseDefaultCredentials.Checked = true;
                }

                if (chkSmtpMail.Checked)
                {
                    // An empty or missing MAILSUBJECT falls back to the default subject, but only
                    // when mail is on.
                    txtMailSubject.Text = mailSubject.Trim();
                    if (txtMailSubject.Text == "")
                    {
                        txtMailSubject.Text = "RenneRex Job Completed";
                    }
                }

                result = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in file parsing : " + Environment.NewLine + ex.Message, _messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return result;
        }

        /// <summary>
        /// Wraps CommandLineToArgvW: reads argc pointers spaced IntPtr.Size apart from the returned
        /// array and converts each from UTF-16 to a string. A null result throws Win32Exception,
        /// built from the last Win32 error.
        /// </summary>
        private string[] CommandLineToArgs(string commandLine)
        {
            int argc;
            IntPtr argv = CommandLineToArgvW(commandLine, out argc);
            if (argv == IntPtr.Zero)
            {
                throw new Win32Exception();
            }

            try
            {
                string[] args = new string[argc];
                for (int i = 0; i < args.Length; i++)
                {
                    IntPtr arg = Marshal.ReadIntPtr(argv, i * IntPtr.Size);
                    args[i] = Marshal.PtrToStringUni(arg);
                }
                return args;
            }
            finally
            {
                Marshal.FreeHGlobal(argv);
            }
        }

        private void ClearAllControls()
        {
            // Setting Checked to its current value raises no event, so it is ticked and then
            // unticked to make chkLog_CheckedChanged clear and disable the log controls every
            // time.
            chkLog.Checked = true;
            chkLog.Checked = false;
            txtMailSubject.Text = txtSource.Text = txtDestination.Text = txtLogFileName.Text = txtLogSize.Text = txtMailFrom.Text = txtMailPassword.Text = txtMailPort.Text = txtMailServer.Text = txtMailTo.Text = txtMailUser.Text = "";
            chkAttribute.Checked = chkCopyWithSecurity.Checked = chkLastWrittenTime.Checked = chkLength.Checked = chkLog.Checked = chkLogApp.Checked = chkLogSize.Checked = chkMailEnableSsl.Checked = chkMailUseDefaultCredentials.Checked = chkPreserveDateTimeStamp.Checked = chkSmtpLog.Checked = chkSmtpMail.Checked = false;
            // COPY ALL and "Don't Copy Locked Files" are the form's starting choices, and ticking
            // COPY ALL also shows the change-detection group again.
            rbCopyAll.Checked = true;
            rbDonotCopyLock.Checked = true;
            // Set before the age radios are cleared; the value-changed handler unticks both age
            // radios for 0 anyway.
            numericUpDown1.Value = 0;
            rbMaxAge.Checked = rbMinAge.Checked = false;
            cmbLogLevel.SelectedIndex = 2;
            dgvFileExt.Rows.Clear();
            dgvFolder.Rows.Clear();
            // Runs last with mail unticked, so every mail control ends disabled and empty.
            EnableDisableSmtpControls();
        }

        private void txtMailSubject_Validating(object sender, CancelEventArgs e)
        {
            // Leaving the subject box empty while it is enabled puts the default subject back
            // instead of cancelling focus change.
            if (txtMailSubject.Enabled && string.IsNullOrEmpty(txtMailSubject.Text.Trim()))
            {
                txtMailSubject.Text = "RenneRex Job Completed";
            }
        }
    }
}
