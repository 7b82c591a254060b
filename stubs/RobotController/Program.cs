// STAND-IN: the robot controller that ZalriTec talks to through ixnotec.dll (IxnoTec.Commu). A device can't be had
// here, so this console program plays its terminal on 127.0.0.1: login "as", the commands of the program, LOAD and SAVE
// of AS files, answered from the programs, points and variables it holds. It moves no robot and runs no program.
// Start: mono RobotController.exe <port> [file.as]
using System;
using System.IO;
using System.Threading;

namespace RobotController
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: RobotController.exe <port> [file.as]");
                return 2;
            }
            Controller controller = new Controller();
            if (args.Length > 1)
            {
                controller.Load(File.ReadAllText(args[1]), null, new ConsoleTerminal());
            }
            Server server = new Server(controller);
            port = server.Start(port);
            Console.WriteLine("Robot controller stand-in listening on 127.0.0.1:{0}", port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>
        /// Prints the messages of the start file's load; its robot data is loaded whatever robot type it names.
        /// </summary>
        private class ConsoleTerminal : ITerminal
        {
            public void WriteLine(string text)
            {
                Console.WriteLine(text);
            }

            public string Ask(string question)
            {
                Console.WriteLine(question);
                return question.StartsWith("ROBOT TYPE") ? "9" : "";
            }
        }
    }
}
