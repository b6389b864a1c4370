using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Dorrezo.Common.Modules.Configuration;

namespace Dorrezo.Evlerio.ServiceHostCore
{
    /// <summary>
    /// The back-end host process (Dorrezo.HausarztPlus.Servicehost.exe): serves the services of
    /// the server modules named in its configuration until Enter is pressed, its input pipe closes
    /// or it is interrupted.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length > 0)
            {
                bool help = args.Length == 1 && (args[0] == "-?" || args[0] == "/?" || args[0] == "-h" || args[0] == "--help");
                TextWriter usage = help ? Console.Out : Console.Error;
                usage.WriteLine("Usage: Dorrezo.HausarztPlus.Servicehost.exe");
                usage.WriteLine("Serves the web services of the server modules named in the section dorrezo.modules of");
                usage.WriteLine("Dorrezo.HausarztPlus.Servicehost.exe.config, at urn:Name on WseServerScheme://");
                usage.WriteLine("System/Server/Address:System/Server/PortNo/ (app settings), until Enter or Ctrl+C.");
                return help ? 0 : 1;
            }

            using (ServiceHost host = ServiceHost.FromConfiguration())
            {
                host.LoadModules(ModulesConfigurationSection.GetSection().Modules);
                Console.WriteLine("Serving {0} at {1}: {2}", host.ServiceNames.Count, host.Via, string.Join(", ", host.ServiceNames));
                Console.WriteLine("Press Enter to stop.");

                ManualResetEvent stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) =>
                {
                    e.Cancel = true;
                    stop.Set();
                };
                Thread input = new Thread(() =>
                {
                    // The end of a pipe's or terminal's input stops it too (the process that started
                    // it is gone: a crashed or killed test run); without a console (input at its end
                    // from the start: /dev/null, a file) only an interrupt stops the host.
                    if (Console.In.ReadLine() != null || !InputSeekable())
                        stop.Set();
                });
                input.IsBackground = true;
                input.Start();
                stop.WaitOne();
            }
            return 0;
        }

        [DllImport("libc")]
        private static extern long lseek(int fd, long offset, int whence);

        /// <summary>Whether the standard input is a file or a device (/dev/null), not a pipe or terminal.</summary>
        private static bool InputSeekable()
        {
            try
            {
                return lseek(0, 0, 1) >= 0;
            }
            catch (DllNotFoundException)
            {
                return true; // no libc (Windows)
            }
        }
    }
}
