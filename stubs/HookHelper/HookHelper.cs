/*
 * Stand-in for tppcli_hook.exe, the Windows keyboard-hook helper that tpp2 starts with two named pipes
 * (Form1.StartHookProcess). Windows hooks don't exist here, so a line typed on its standard input stands
 * for the hot key: it writes CAPTURE to the capture pipe. Each config line tpp2 sends (Form1.SendConfig)
 * is printed as "CONFIG <json>". It ends when tpp2 closes the config pipe.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;

namespace HookHelper
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: tppcli_hook <config pipe> <capture pipe> [parent pid]");
                return 1;
            }
            var config = new NamedPipeClientStream(".", args[0], PipeDirection.In);
            config.Connect();
            var capture = new NamedPipeClientStream(".", args[1], PipeDirection.Out);
            capture.Connect();
            var captureWriter = new StreamWriter(capture) { AutoFlush = true };
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                    captureWriter.WriteLine("CAPTURE");
            }) { IsBackground = true }.Start();
            var reader = new StreamReader(config);
            string cfg;
            while ((cfg = reader.ReadLine()) != null)
                Console.WriteLine("CONFIG " + cfg);
            return 0;
        }
    }
}
