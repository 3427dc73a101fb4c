using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlveTor;
using Xunit;

namespace RenneRex.Tests
{
    // AlveTor's Scheduler form ("RenneRex UI") created under the display, its buttons clicked as a user clicks them.
    public class SchedulerTests
    {
        private static Func<Form, bool> Enter(string name, List<string> captions)
        {
            return dialog =>
            {
                captions.Add(dialog.Text);
                dialog.Controls["txtName"].Text = name;
                ((Button)dialog.Controls["btnOk"]).PerformClick();
                return true;
            };
        }

        private static string Arguments(Gui gui)
        {
            return (string)typeof(Scheduler).GetMethod("GetCommandArguments", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(gui.Form, null);
        }

        [Fact]
        public void WindowOpensWithImagesTooltipsAndLogLevel()
        {
            Gui.Run(gui =>
            {
                Assert.Equal("RenneRex UI", gui.Form.Text);
                Assert.NotNull(gui.Form.Icon);
                Assert.Equal(25, gui.Get<ImageList>("imageList1").Images.Count);
                Assert.Equal(23, gui.Get<ImageList>("imageList2").Images.Count);
                Assert.NotNull(gui.Get<Button>("btnSource").Image);
                Assert.Contains("(source)", gui.Get<ToolTip>("appToolTip").GetToolTip(gui.Get<Control>("txtSource")));
                Assert.Equal("Errors, Warnings and List command used", gui.Text("cmbLogLevel"));

                MethodInfo alreadyRunning = typeof(Scheduler).Assembly.GetType("AlveTor.Program").GetMethod("IsApplicationAlreadyRunning");
                Assert.False((bool)alreadyRunning.Invoke(null, null));
                Assert.True((bool)alreadyRunning.Invoke(null, null));
            });
        }

        [Fact]
        public void FolderButtonsFillSourceAndDestination()
        {
            using (Workspace ws = new Workspace())
            {
                Directory.CreateDirectory(ws.PathOf("src"));
                Directory.CreateDirectory(ws.PathOf("dst"));
                Gui.Run(gui =>
                {
                    FolderBrowserDialog browser = gui.Get<FolderBrowserDialog>("folderBrowserDialog1");
                    browser.SelectedPath = ws.PathOf("src");
                    gui.Click("btnSource", Gui.Press("OK"));
                    browser.SelectedPath = ws.PathOf("dst");
                    gui.Click("btnDestination", Gui.Press("Cancel"));
                    Assert.Equal("", gui.Text("txtDestination"));
                    gui.Click("btnDestination", Gui.Press("OK"));

                    Assert.Equal(ws.PathOf("src"), gui.Text("txtSource"));
                    Assert.Equal(ws.PathOf("dst"), gui.Text("txtDestination"));
                });
            }
        }

        [Fact]
        public void CopyModeAndChangedFileOptions()
        {
            Gui.Run(gui =>
            {
                GroupBox changed = gui.Get<GroupBox>("gbCopyOnFileOptionChanged");
                foreach (string mode in new[] { "rbMIRROR", "rbMove", "rbDIR", "rbCopyAll" })
                {
                    gui.Check(mode, true);
                    Assert.Equal(mode == "rbCopyAll", changed.Visible);
                    Assert.Contains(" " + gui.Get<RadioButton>(mode).Tag + " ", Arguments(gui));
                }
            });
        }

        [Fact]
        public void FileAndFolderPatterns()
        {
            List<string> captions = new List<string>();
            Gui.Run(gui =>
            {
                DataGridView files = gui.Get<DataGridView>("dgvFileExt");
                gui.Click("btnFileAdd", Enter("*.tmp", captions));
                gui.Click("btnFileAdd", Enter("*.TMP", captions));
                gui.Click("btnFileAdd", Gui.Press("Cancel"));
                Assert.Equal(1, files.Rows.Count);
                gui.Check("rbExcludeFile", true);
                Assert.Contains("/XF:\"*.tmp\"", Arguments(gui));

                gui.Click("btnFolderAdd", Enter(" cache ", captions));
                Assert.Contains("/ID:\"cache\"", Arguments(gui));

                files.Rows[0].Selected = true;
                gui.Click("btnFileDel");
                Assert.Equal(0, files.Rows.Count);
            });
            Assert.Equal(new[] { "File", "File", "Folder" }, captions);
        }

        [Fact]
        public void LogOptions()
        {
            using (Workspace ws = new Workspace())
            {
                Gui.Run(gui =>
                {
                    string[] fields = { "txtLogFileName", "btnLogLocation", "chkLogApp", "chkLogSize", "txtLogSize", "cmbLogLevel" };
                    Assert.All(fields, field => Assert.False(gui.Get<Control>(field).Enabled));
                    gui.Check("chkLog", true);
                    Assert.All(fields, field => Assert.True(gui.Get<Control>(field).Enabled));
                    Assert.Equal(4, gui.Get<ComboBox>("cmbLogLevel").Items.Count);

                    gui.Click("btnLogLocation", Gui.FileName(ws.PathOf("copy.log")));
                    Assert.Equal(ws.PathOf("copy.log"), gui.Text("txtLogFileName"));

                    MethodInfo keyPress = typeof(Scheduler).GetMethod("txtLogSize_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
                    KeyPressEventArgs letter = new KeyPressEventArgs('k');
                    KeyPressEventArgs digit = new KeyPressEventArgs('7');
                    keyPress.Invoke(gui.Form, new object[] { null, letter });
                    keyPress.Invoke(gui.Form, new object[] { null, digit });
                    Assert.True(letter.Handled);
                    Assert.False(digit.Handled);

                    gui.Check("chkLog", false);
                    Assert.Equal("", gui.Text("txtLogFileName"));
                    Assert.All(fields, field => Assert.False(gui.Get<Control>(field).Enabled));
                });
            }
        }

        [Fact]
        public void TestEmailIsDelivered()
        {
            using (SmtpServer smtp = new SmtpServer())
            {
                Gui.Run(gui =>
                {
                    Assert.False(gui.Get<Control>("txtMailServer").Enabled);
                    gui.Check("chkSmtpMail", true);
                    Assert.True(gui.Get<Control>("txtMailServer").Enabled);
                    Assert.Equal("RenneRex Job Completed", gui.Text("txtMailSubject"));

                    gui.Type("txtMailServer", "127.0.0.1");
                    gui.Type("txtMailPort", smtp.Port.ToString());
                    gui.Type("txtMailFrom", "ui@example.com");
                    gui.Type("txtMailTo", "admin@example.com");
                    gui.Check("chkMailUseDefaultCredentials", true);
                    Assert.False(gui.Get<Control>("txtMailUser").Enabled);
                    gui.Click("btnTestEmail");
                    Assert.Contains("To: admin@example.com", smtp.Messages(1));

                    gui.Check("chkMailUseDefaultCredentials", false);
                    gui.Type("txtMailUser", "user");
                    gui.Type("txtMailPassword", "secret");
                    gui.Click("btnTestEmail");
                    Assert.Contains("Subject: test mail AlveTor", smtp.Messages(2));

                    gui.Type("txtMailPort", "1");
                    gui.Click("btnTestEmail");
                    Assert.Equal(new[] { "Test email sent successfully.", "Test email sent successfully." }, gui.Messages.GetRange(0, 2));
                    Assert.StartsWith(" Email failed to sent error - ", gui.Messages[2]);
                });
            }
        }

        private static void FillForm(Gui gui, Workspace ws)
        {
            gui.Type("txtSource", ws.PathOf("src"));
            gui.Type("txtDestination", ws.PathOf("dst"));
            gui.Check("chkLength", true);
            gui.Check("chkLastWrittenTime", true);
            gui.Check("chkPreserveDateTimeStamp", true);
            gui.Get<NumericUpDown>("numericUpDown1").Value = 3;
            gui.Check("rbMaxAge", true);
            gui.Check("chkLog", true);
            gui.Type("txtLogFileName", ws.PathOf("run"));
            gui.Check("chkLogApp", true);
            gui.Type("txtLogSize", "100");
            gui.Check("chkLogSize", true);
            gui.Get<ComboBox>("cmbLogLevel").SelectedIndex = 3;
            gui.Check("chkSmtpMail", true);
            gui.Check("chkSmtpLog", true);
            gui.Type("txtMailServer", "127.0.0.1");
            gui.Type("txtMailPort", "2525");
            gui.Type("txtMailFrom", "ui@example.com");
            gui.Type("txtMailTo", "admin@example.com");
            gui.Check("chkMailUseDefaultCredentials", true);
            gui.Type("txtMailSubject", "Nightly copy");
        }

        [Fact]
        public void GenerateSavesTheCommandLine()
        {
            using (Workspace ws = new Workspace())
            {
                Gui.Run(gui =>
                {
                    FillForm(gui, ws);
                    gui.Click("btnGenerate", Gui.FileName(ws.PathOf("job.bat")));
                });
                string expected = "RenneRex.exe \"" + ws.PathOf("src") + "\" \"" + ws.PathOf("dst") + "\"  /COPYALL  /CH:L,T  /DATE  /MAXAGE:3 "
                    + "/LOG:\"" + ws.PathOf("run.log") + "\" /LOGAPP /LOGLEN:100 /LOGLEVEL:3 "
                    + "/SMTPLOG: 127.0.0.1 2525 ui@example.com admin@example.com unsecure   /MAILSUBJECT: \"Nightly copy\" ";
                Assert.Equal(expected, File.ReadAllText(ws.PathOf("job.bat")));
            }
        }

        [Fact]
        public void ImportReadsTheBatchFileBackIntoTheForm()
        {
            using (Workspace ws = new Workspace())
            {
                Gui.Run(gui =>
                {
                    FillForm(gui, ws);
                    gui.Check("rbExcludeFile", true);
                    gui.Click("btnFileAdd", Enter("*.tmp", new List<string>()));
                    gui.Click("btnGenerate", Gui.FileName(ws.PathOf("first.bat")));
                });
                Gui.Run(gui =>
                {
                    gui.Click("btnImportBatch", Gui.FileName(ws.PathOf("first.bat")));
                    Assert.Equal(ws.PathOf("first.bat"), gui.Text("txtBatchFile"));
                    Assert.Equal(ws.PathOf("src"), gui.Text("txtSource"));
                    Assert.Equal(ws.PathOf("run.log"), gui.Text("txtLogFileName"));
                    Assert.Equal("Nightly copy", gui.Text("txtMailSubject"));
                    Assert.True(gui.Get<CheckBox>("chkSmtpLog").Checked);
                    Assert.True(gui.Get<RadioButton>("rbExcludeFile").Checked);
                    Assert.Equal(3, gui.Get<NumericUpDown>("numericUpDown1").Value);
                    gui.Click("btnGenerate", Gui.FileName(ws.PathOf("second.bat")));
                });
                Assert.Equal(File.ReadAllText(ws.PathOf("first.bat")), File.ReadAllText(ws.PathOf("second.bat")));
            }
        }

        [Theory]
        [InlineData("RenneRex.exe \"a\" \"b\" /COPYALL /DIR", "Error in global parameters.")]
        [InlineData("RenneRex.exe \"a\" \"b\" /COPYALL /?", "Invalid arguments.")]
        [InlineData("RenneRex.exe \"a\" \"b\" /COPYALL /XF:\"*.a\" /IF:\"*.b\"", "Both XF and IF options are enabled. That is not supported.")]
        [InlineData("RenneRex.exe \"a\" \"b\" /COPYALL /SMTP: host 25", "Not enough information for SMTP command.")]
        public void ImportRefusesWhatRenneRexRefuses(string command, string message)
        {
            using (Workspace ws = new Workspace())
            {
                string batch = ws.Write("bad.bat", command);
                Gui.Run(gui =>
                {
                    gui.Click("btnImportBatch", Gui.FileName(batch));
                    Assert.Equal(new[] { message }, gui.Messages);
                });
            }
        }

        [Fact]
        public void RunCopiesThroughRenneRex()
        {
            string stubs = Path.GetFullPath(Path.Combine(Workspace.BinDir, "..", "stubs", "bin"));
            Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            using (Workspace ws = new Workspace())
            {
                ws.Write("src/a.txt", "alpha");
                ws.Write("src/sub/b.txt", "beta");

                string output = ws.Run("mono", "\"" + Path.Combine(Workspace.BinDir, "RenneRex.Tests.exe") + "\" \"" + ws.PathOf("src") + "\" \"" + ws.PathOf("dst") + "\"");

                Assert.Contains("Total files copied: 2", output);
                Assert.Equal("beta", File.ReadAllText(ws.PathOf("dst/sub/b.txt")));
                Assert.Equal("alpha", File.ReadAllText(ws.PathOf("dst/a.txt")));
                Assert.Equal("\"" + Path.Combine(Workspace.BinDir, "RenneRex.exe") + "\" \"" + ws.PathOf("src") + "\" \"" + ws.PathOf("dst") + "\"  /COPYALL ",
                    File.ReadAllText(Path.Combine(Workspace.BinDir, "test.bat")));
            }
        }

        [Fact]
        public void FormChecksListEveryProblemAndSaveNothing()
        {
            using (Workspace ws = new Workspace())
            {
                Gui.Run(gui =>
                {
                    gui.Check("chkLog", true);
                    gui.Type("txtLogSize", "0");
                    gui.Check("chkLogSize", true);
                    gui.Check("rbMinAge", true);
                    gui.Check("chkSmtpMail", true);
                    gui.Click("btnGenerate", Gui.FileName(ws.PathOf("never.bat")));

                    gui.Type("txtSource", ws.PathOf("same"));
                    gui.Type("txtDestination", ws.PathOf("SAME"));
                    gui.Click("btnGenerate", Gui.FileName(ws.PathOf("never.bat")));

                    Assert.Equal(2, gui.Messages.Count);
                    foreach (string problem in new[] { "Source path is invalid.", "Destination path is invalid.", "Log file name is invalid.",
                        "Log file size is invalid.", "Invalid Age.", "Invalid Mail Server.", "Invalid mail Credentials.", "Invalid mail port.",
                        "Invalid From Mail Address.", "Invalid Mail To Address." })
                    {
                        Assert.Contains(problem, gui.Messages[0]);
                    }
                    Assert.Contains("Source and Destination folder can not be same.", gui.Messages[1]);
                });
                Assert.False(File.Exists(ws.PathOf("never.bat")));
            }
        }
    }
}
