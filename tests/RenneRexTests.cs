using System;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenneRex.Tests
{
    // RenneRex.exe driven as a child process: mono RenneRex.exe <source> <destination> /ACTION [/options]
    public class RenneRexTests
    {
        private static readonly string[] Options =
        {
            "/COPYALL", "/MIR", "/MOVE", "/DIR", "/CH:", "/SEC", "/DATE", "/FL", "/VSSONLY", "/XF:", "/XD:", "/IF:", "/ID:",
            "/MAXAGE:", "/MINAGE:", "/LOG:", "/LOGAPP", "/LOGLEN:", "/LOGLEVEL:", "/SMTP:", "/SMTPLOG:", "/MAILSUBJECT:"
        };

        [Fact]
        public void HelpListsEveryOption()
        {
            using (Workspace ws = new Workspace())
            {
                foreach (string[] args in new[] { new string[0], new[] { "src" }, new[] { "src", "dst", "/?" } })
                {
                    string output = ws.RenneRex(args);
                    Assert.Contains("RenneRex <source> <destination>", output);
                    foreach (string option in Options)
                    {
                        Assert.Contains(option, output);
                    }
                    Assert.Contains("5 files", output);
                }
            }
        }

        [Theory]
        [InlineData("Error Source not exists!", "missing", "dst", "/COPYALL")]
        [InlineData("Error Source = Destination!", "src", "SRC", "/COPYALL")]
        [InlineData("Error in global parameters!", "src", "dst", "/DATE")]
        [InlineData("Error in global parameters!", "src", "dst", "/COPYALL", "/DIR")]
        [InlineData("MIR is not supported with COPYALL", "src", "dst", "/MIR", "/COPYALL:")]
        [InlineData("MIR is not supported with CH", "src", "dst", "/MIR", "/CH:L")]
        [InlineData("Both VSSONLY and FL options are enabled", "src", "dst", "/COPYALL", "/FL", "/VSSONLY")]
        [InlineData("Maxage and minage can't exist together", "src", "dst", "/COPYALL", "/MAXAGE:2", "/MINAGE:1")]
        [InlineData("CH option require argument", "src", "dst", "/COPYALL", "/CH:")]
        [InlineData("Error in parameter LOGLEN!", "src", "dst", "/COPYALL", "/LOGLEN:big")]
        [InlineData("Error in setting up options. Unknown log level 9", "src", "dst", "/COPYALL", "/LOGLEVEL:9")]
        [InlineData("Error in parameter maxage!", "src", "dst", "/COPYALL", "/MAXAGE:x")]
        [InlineData("Error in parameter minage!", "src", "dst", "/COPYALL", "/MINAGE:x")]
        [InlineData("MailSubject must be used in conjunction with /smtp", "src", "dst", "/COPYALL", "/MAILSUBJECT:", "Hello")]
        public void ArgumentChecksCopyNothing(string message, params string[] args)
        {
            using (Workspace ws = new Workspace())
            {
                ws.Write("src/a.txt", "a");
                string output = ws.RenneRex(args);
                Assert.Contains(message, output);
                Assert.DoesNotContain("Copy started", output);
                Assert.False(Directory.Exists(ws.PathOf("dst")));
            }
        }

        [Fact]
        public void TrialLimits()
        {
            using (Workspace ws = new Workspace())
            {
                for (int i = 1; i <= 7; i++)
                {
                    ws.Write("src/f" + i + ".txt", "root " + i);
                    ws.Write("src/sub/f" + i + ".txt", "sub " + i);
                }

                Assert.Contains("XF/IF/XD These options are disabled", ws.RenneRex("src", "dst", "/COPYALL", "/XF:\"*.txt\""));
                Assert.Contains("Move option is disabled", ws.RenneRex("src", "dst", "/MOVE"));
                Assert.False(Directory.Exists(ws.PathOf("dst")));

                string output = ws.RenneRex("src", "dst", "/COPYALL");
                Assert.Contains("trial version will copy only 5 files from every folder", output);
                Assert.Equal(5, ws.Files("dst").Length);
                Assert.Equal(5, ws.Files("dst/sub").Length);
                Assert.Contains("Total files copied: 10", output);
            }
        }

        [Fact]
        public void CopyAllCopiesTheTree()
        {
            using (Workspace ws = new Workspace())
            {
                ws.Write("src/a.txt", "alpha");
                ws.Write("src/sub/b.txt", "beta");
                string readOnly = ws.Write("src/sub/ro.txt", "read only");
                File.SetAttributes(readOnly, FileAttributes.ReadOnly);
                byte[] big = new byte[6 * 1024 * 1024];
                new Random(4).NextBytes(big);
                File.WriteAllBytes(ws.PathOf("src/sub/big.bin"), big);
                Directory.CreateDirectory(ws.PathOf("src/sub/deep/empty"));

                string output = ws.RenneRex("src", "dst", "/COPYALL");

                Assert.Equal("alpha", File.ReadAllText(ws.PathOf("dst/a.txt")));
                Assert.Equal("beta", File.ReadAllText(ws.PathOf("dst/sub/b.txt")));
                Assert.Equal(big, File.ReadAllBytes(ws.PathOf("dst/sub/big.bin")));
                Assert.True(Directory.Exists(ws.PathOf("dst/sub/deep/empty")));
                Assert.Equal("444", ws.Mode("dst/sub/ro.txt"));
                Assert.Equal(File.GetLastWriteTimeUtc(ws.PathOf("src/sub/b.txt")), File.GetLastWriteTimeUtc(ws.PathOf("dst/sub/b.txt")));
                Assert.Contains("Progress 100%", output);
                Assert.Contains("Total directory count: 4", output);
                Assert.Contains("Total files copied: 4", output);
                Assert.Contains("Total errors: 0", output);
                Assert.Contains("Total copied: 6.00MB", output);
            }
        }

        [Fact]
        public void AFileThatCannotBeCopiedIsCountedAsAnError()
        {
            using (Workspace ws = new Workspace())
            {
                ws.Write("src/a.txt", "a");
                ws.Write("src/b.txt", "b");
                Directory.CreateDirectory(ws.PathOf("dst/b.txt"));

                string output = ws.RenneRex("src", "dst", "/COPYALL");

                Assert.Contains("Error: ", output);
                Assert.Contains("Total files copied: 1", output);
                Assert.Contains("Total errors: 1", output);
            }
        }

        [Fact]
        public void ChangedOptionCopiesOnlyWhatChanged()
        {
            using (Workspace ws = new Workspace())
            {
                ws.Write("src/same.txt", "same");
                ws.Write("src/longer.txt", "short");
                ws.Write("src/touched.txt", "touched");
                ws.RenneRex("src", "dst", "/COPYALL", "/CH:L,T,A");

                string again = ws.RenneRex("src", "dst", "/COPYALL", "/CH:L,T,A");
                Assert.Contains("Skipped: src/same.txt", again);
                Assert.Contains("Total files copied: 0", again);

                ws.Write("src/longer.txt", "much longer");
                File.SetLastWriteTime(ws.PathOf("dst/longer.txt"), File.GetLastWriteTime(ws.PathOf("src/longer.txt")));
                File.SetLastWriteTime(ws.PathOf("src/touched.txt"), DateTime.Now.AddHours(-5));
                string changed = ws.RenneRex("src", "dst", "/COPYALL", "/CH:L,T,A");
                Assert.Contains("Skipped: src/same.txt", changed);
                Assert.Contains("Copy replace: src/longer.txt", changed);
                Assert.Contains("Copy replace: src/touched.txt", changed);
                Assert.Contains("Total files copied: 2", changed);
                Assert.Equal("much longer", File.ReadAllText(ws.PathOf("dst/longer.txt")));
            }
        }

        [Fact]
        public void MirrorDeletesWhatTheSourceNoLongerHas()
        {
            using (Workspace ws = new Workspace())
            {
                ws.Write("src/keep.txt", "keep");
                ws.Write("src/gone.txt", "gone");
                ws.Write("src/old/x.txt", "x");
                ws.Write("src/sub/gone.txt", "gone");
                ws.RenneRex("src", "dst", "/MIR");
                Assert.True(File.Exists(ws.PathOf("dst/old/x.txt")));

                File.Delete(ws.PathOf("src/gone.txt"));
                File.Delete(ws.PathOf("src/sub/gone.txt"));
                Directory.Delete(ws.PathOf("src/old"), true);
                ws.Write("src/new.txt", "new");
                string output = ws.RenneRex("src", "dst", "/MIR");

                Assert.Equal(new[] { "keep.txt", "new.txt" }, ws.Files("dst").Select(Path.GetFileName).OrderBy(n => n));
                Assert.Empty(ws.Files("dst/sub"));
                Assert.False(Directory.Exists(ws.PathOf("dst/old")));
                Assert.Contains("Total files copied: 1", output);
                Assert.Contains("Total files Delete: 3", output);
                Assert.Contains("Total Dir Delete: 1", output);
            }
        }

        [Fact]
        public void DirCreatesTheFolderTreeOnly()
        {
            using (Workspace ws = new Workspace())
            {
                ws.Write("src/a.txt", "a");
                ws.Write("src/one/two/b.txt", "b");
                ws.RenneRex("src", "dst", "/DIR");

                Assert.True(Directory.Exists(ws.PathOf("dst/one/two")));
                Assert.Empty(Directory.GetFiles(ws.PathOf("dst"), "*", SearchOption.AllDirectories));
            }
        }

        [Fact]
        public void DateGivesTheFoldersTheSourceTimestamps()
        {
            using (Workspace ws = new Workspace())
            {
                ws.Write("src/sub/a.txt", "a");
                DateTime then = new DateTime(2020, 1, 2, 3, 4, 5);
                Directory.SetLastWriteTime(ws.PathOf("src/sub"), then);
                Directory.SetLastWriteTime(ws.PathOf("src"), then.AddDays(1));

                ws.RenneRex("src", "dst", "/COPYALL", "/DATE");

                Assert.Equal(then, Directory.GetLastWriteTime(ws.PathOf("dst/sub")));
                Assert.Equal(then.AddDays(1), Directory.GetLastWriteTime(ws.PathOf("dst")));
            }
        }

        [Fact]
        public void MaxAgeAndMinAgeCountCalendarDays()
        {
            using (Workspace ws = new Workspace())
            {
                ws.Write("src/new.txt", "new");
                string old = ws.Write("src/old.txt", "old");
                File.SetLastWriteTime(old, DateTime.Today.AddDays(-10));

                ws.RenneRex("src", "young", "/COPYALL", "/MAXAGE:3");
                ws.RenneRex("src", "aged", "/COPYALL", "/MINAGE:3");

                Assert.Equal(new[] { "new.txt" }, ws.Files("young").Select(Path.GetFileName));
                Assert.Equal(new[] { "old.txt" }, ws.Files("aged").Select(Path.GetFileName));
            }
        }

        [Fact]
        public void LogFileLevelsAppendAndLength()
        {
            using (Workspace ws = new Workspace())
            {
                ws.Write("src/a.txt", "a");
                ws.Write("src/b.txt", "b");

                ws.RenneRex("src", "dst", "/COPYALL", "/LOG:run.log", "/LOGLEVEL:0");
                string errorsOnly = File.ReadAllText(ws.PathOf("run.log"));
                Assert.Contains("Total files copied: 2", errorsOnly);
                Assert.DoesNotContain("Start Command", errorsOnly);
                Assert.DoesNotContain("Copy new", errorsOnly);

                ws.RenneRex("src", "dst", "/COPYALL", "/LOG:run.log", "/LOGAPP", "/LOGLEVEL:3");
                string appended = File.ReadAllText(ws.PathOf("run.log"));
                Assert.StartsWith(errorsOnly, appended);
                Assert.Contains("=== Start Command:", appended);
                Assert.Contains("Copy replace: src/a.txt", appended);

                File.AppendAllText(ws.PathOf("run.log"), new string('.', 3000));
                ws.RenneRex("src", "dst", "/COPYALL", "/LOG:run.log", "/LOGAPP", "/LOGLEN:1");
                string restarted = File.ReadAllText(ws.PathOf("run.log"));
                Assert.Single(restarted.Split(new[] { "LOG FILE STARTED" }, StringSplitOptions.None).Skip(1));

                ws.RenneRex("src", "dst", "/COPYALL", "/LOG:run.log");
                Assert.DoesNotContain(restarted, File.ReadAllText(ws.PathOf("run.log")));
            }
        }

        [Fact]
        public void MailsTheTotals()
        {
            using (Workspace ws = new Workspace())
            using (SmtpServer smtp = new SmtpServer())
            {
                ws.Write("src/a.txt", "a");
                string port = smtp.Port.ToString();
                ws.RenneRex("src", "dst", "/COPYALL", "/SMTP:", "127.0.0.1", port, "from@example.com", "to@example.com", "unsecure");
                string first = smtp.Messages(1);
                Assert.Contains("Subject: RenneRex Job Completed", first);
                Assert.Contains("To: to@example.com", first);
                Assert.Contains("Total files copied: 1", first);

                ws.RenneRex("src", "dst2", "/COPYALL", "/LOG:run.log", "/SMTPLOG:", "127.0.0.1", port, "from@example.com", "to@example.com", "unsecure", "/MAILSUBJECT:", "Nightly copy");
                string second = smtp.Messages(2).Substring(first.Length);
                Assert.Contains("Subject: Nightly copy", second);
                Assert.Contains("filename=run.log", second);
            }
        }

        [Fact]
        public void SecurityReachesThePlatformRefusal()
        {
            using (Workspace ws = new Workspace())
            {
                ws.Write("src/a.txt", "a");
                ws.Write("src/b.txt", "b");
                string output = ws.RenneRex("src", "dst", "/COPYALL", "/SEC");

                Assert.Equal(2, output.Split(new[] { "SEC Error: " }, StringSplitOptions.None).Length - 1);
                Assert.Contains("Total files copied: 2", output);
            }
        }

        [Fact]
        public void ShadowCopyReportsTheUnsupportedSystem()
        {
            using (Workspace ws = new Workspace())
            {
                ws.Write("src/a.txt", "a");
                string locked = ws.RenneRex("src", "dst", "/COPYALL", "/FL");
                Assert.Contains("Volume Shadow Copy not supported on this O/S.", locked);
                Assert.Contains("Total files copied: 1", locked);

                string vssOnly = ws.RenneRex("src", "dst2", "/COPYALL", "/VSSONLY");
                Assert.Contains("Volume Shadow Copy not supported on this O/S.", vssOnly);
                Assert.Contains("Total files copied: 0", vssOnly);
            }
        }
    }
}
