// STAND-IN (see Program.cs): the controller's terminal over TCP, one session per client.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace RobotController
{
    /// <summary>
    /// Where the controller writes its output and asks its questions.
    /// </summary>
    public interface ITerminal
    {
        void WriteLine(string text);

        /// <summary>
        /// Shows the question without a line end and returns the line typed in answer.
        /// </summary>
        string Ask(string question);
    }

    /// <summary>
    /// Listens on 127.0.0.1. A session asks "login:" (only "as" is taken), then shows the prompt ">" after each command.
    /// Lines end with CR LF. "LOAD n [prog]" is followed by n bytes of an AS file; SAVE answers with "DATA n" and n bytes.
    /// </summary>
    public class Server
    {
        public const string Login = "as";
        private static readonly Regex LoadLine = new Regex(@"^LOAD\s+([0-9]+)(?:\s+(\S+))?\s*$", RegexOptions.IgnoreCase);
        private static readonly Regex SaveLine = new Regex(@"^SAVE(\S*)\s*(.*)$", RegexOptions.IgnoreCase);
        private static readonly Encoding Text = new UTF8Encoding(false);

        private readonly Controller controller;
        private readonly List<TcpClient> clients = new List<TcpClient>();
        private TcpListener listener;

        public Server(Controller controller)
        {
            this.controller = controller;
        }

        /// <summary>
        /// Starts listening on the port (0 picks a free one) and returns the port.
        /// </summary>
        public int Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Thread accept = new Thread(Accept) { IsBackground = true };
            accept.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        public void Stop()
        {
            listener.Stop();
            lock (clients)
            {
                foreach (TcpClient c in clients) c.Close();
            }
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (clients) clients.Add(client);
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
                // Stop() ends the listener.
            }
        }

        private void Serve(TcpClient client)
        {
            Session session = new Session(client.GetStream());
            try
            {
                string user = session.Ask("login: ");
                if (user == null) return;
                if (user.Trim() != Login)
                {
                    session.WriteLine("Login incorrect");
                    return;
                }
                session.WriteLine("");
                session.WriteLine("Robot controller stand-in " + controller.RobotType);
                while (true)
                {
                    string line = session.Ask(">");
                    if (line == null) return;
                    Match load = LoadLine.Match(line.Trim());
                    Match save = SaveLine.Match(line.Trim());
                    if (load.Success)
                    {
                        byte[] data = session.ReadBytes(int.Parse(load.Groups[1].Value));
                        if (data == null) return;
                        controller.Load(Text.GetString(data), load.Groups[2].Success ? load.Groups[2].Value : null, session);
                    }
                    else if (save.Success)
                    {
                        byte[] data = Text.GetBytes(controller.Save(save.Groups[1].Value, save.Groups[2].Value));
                        session.WriteLine("DATA " + data.Length);
                        session.Write(data);
                        session.WriteLine("File save completed.");
                    }
                    else
                    {
                        controller.Execute(line, session);
                    }
                }
            }
            catch (Exception)
            {
                // The client went away.
            }
            finally
            {
                lock (clients) clients.Remove(client);
                client.Close();
            }
        }

        private class Session : ITerminal
        {
            private readonly NetworkStream stream;
            private readonly List<byte> input = new List<byte>();
            private readonly byte[] buffer = new byte[4096];

            public Session(NetworkStream stream)
            {
                this.stream = stream;
            }

            public void Write(byte[] data)
            {
                stream.Write(data, 0, data.Length);
            }

            public void WriteLine(string text)
            {
                Write(Text.GetBytes(text + "\r\n"));
            }

            public string Ask(string question)
            {
                Write(Text.GetBytes(question));
                int end;
                while ((end = input.IndexOf((byte)'\n')) < 0)
                {
                    if (!Fill()) return null;
                }
                string line = Text.GetString(input.GetRange(0, end).ToArray()).TrimEnd('\r');
                input.RemoveRange(0, end + 1);
                return line;
            }

            public byte[] ReadBytes(int count)
            {
                while (input.Count < count)
                {
                    if (!Fill()) return null;
                }
                byte[] data = input.GetRange(0, count).ToArray();
                input.RemoveRange(0, count);
                return data;
            }

            private bool Fill()
            {
                int n = stream.Read(buffer, 0, buffer.Length);
                for (int i = 0; i < n; i++) input.Add(buffer[i]);
                return n > 0;
            }
        }
    }
}
