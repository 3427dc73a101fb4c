using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RenneRex.Tests
{
    // Debian's aiosmtpd on 127.0.0.1 and a free port; it prints every message it receives.
    class SmtpServer : IDisposable
    {
        public readonly int Port;
        private readonly Process process;
        private readonly StringBuilder received = new StringBuilder();

        public SmtpServer()
        {
            // a port below 32768: AlveTor reads the port with Convert.ToInt16
            for (Port = 2525; ; Port++)
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, Port);
                try
                {
                    listener.Start();
                    listener.Stop();
                    break;
                }
                catch (SocketException)
                {
                }
            }

            ProcessStartInfo info = new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l 127.0.0.1:" + Port);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            process = Process.Start(info);
            process.OutputDataReceived += (sender, e) => { lock (received) received.AppendLine(e.Data); };
            process.BeginOutputReadLine();

            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", Port))
                    {
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException("aiosmtpd did not start");
        }

        // the messages received so far, once as many as expected are complete
        public string Messages(int count)
        {
            for (int i = 0; i < 100; i++)
            {
                lock (received)
                {
                    string text = received.ToString();
                    if ((text.Length - text.Replace("END MESSAGE", "").Length) / "END MESSAGE".Length >= count)
                        return text;
                }
                Thread.Sleep(100);
            }
            lock (received) return received.ToString();
        }

        public void Dispose()
        {
            try
            {
                process.Kill();
            }
            catch (Exception)
            {
            }
            process.Dispose();
        }
    }
}
