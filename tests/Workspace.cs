using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace RenneRex.Tests
{
    // A folder of its own for a test; RenneRex.exe runs in it with relative paths, as a user runs it.
    class Workspace : IDisposable
    {
        public readonly string Root;

        public Workspace()
        {
            Root = Path.Combine(Path.GetTempPath(), "rennerex-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
        }

        public static string BinDir
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        public string PathOf(string relative)
        {
            return Path.Combine(Root, relative);
        }

        public string Write(string relative, string text)
        {
            string path = PathOf(relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        public string[] Files(string relative)
        {
            return Directory.GetFiles(PathOf(relative));
        }

        // mono RenneRex.exe args..., with a key fed to "Press any key for continue..."; returns what it printed
        public string RenneRex(params string[] args)
        {
            string line = "\"" + Path.Combine(BinDir, "RenneRex.exe") + "\"";
            foreach (string arg in args)
            {
                line += " " + (arg.Contains(" ") ? "\"" + arg + "\"" : arg);
            }
            return Run("mono", line);
        }

        public string Run(string program, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, arguments);
            info.WorkingDirectory = Root;
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process process = Process.Start(info))
            {
                process.StandardInput.WriteLine();
                process.StandardInput.Close();
                Task<string> error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output + error.Result;
            }
        }

        public string Mode(string relative)
        {
            return Run("stat", "-c %a \"" + PathOf(relative) + "\"").Trim();
        }

        public void Dispose()
        {
            try
            {
                Directory.Delete(Root, true);
            }
            catch (Exception)
            {
            }
        }
    }
}
