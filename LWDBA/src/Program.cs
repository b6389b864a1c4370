/*
 * Console entry point that turns command-line arguments into one call on ManagementTools and
 * returns that call's ErrorStates value as the process exit code. Switches set the server,
 * database name and data path, and a command word chooses attach, detach or verify. With no
 * arguments, or without a command that can run, it prints the help text, waits for a key and exits
 * with 0.
 */
using System;
using LWDBA;

namespace LWDBA
{
    class Program
    {

        /// <summary>
        /// The returned int becomes the process exit code.
        /// </summary>
        public static int Main(string[] args)
        {
            // 0 Switches -> Hilfe ausgeben
            if (args.Length == 0)
            {
                return PrintHelpScreen();
            }

            // ansonsten Schalter/Parameter analysieren
            return AnalyseArgsAndStartFunction(args);

        }


        /// <summary>
        /// ReadKey blocks until a key is pressed, so a run that ends here cannot finish unattended;
        /// the exit code is 0 even when help is shown because of incomplete arguments.
        /// </summary>
        private static int PrintHelpScreen()
        {
            System.Console.WriteLine("LightWeight DBAdmin");
            System.Console.WriteLine();
            System.Console.WriteLine("Syntax: LWDBA.exe [-s:DataSource] [-n:DatabaseName] [-p:Databasepath] Kommando ");
            System.Console.WriteLine();
            System.Console.WriteLine("-s:DataSource          optional, Default: (local)\\P4M");
            System.Console.WriteLine("-n:DatabaseName        optional, Default: Evlerio");
            System.Console.WriteLine("-p:Databasepath        halb optional, wird zwingend zum Anhängen einer DB benötigt");
            System.Console.WriteLine();
            System.Console.WriteLine("Gültige Kommandos:");
            System.Console.WriteLine("a(dd)                  hängt die Datenbank an. Benötigt zwingend den Switch -p:Databasepath");
            System.Console.WriteLine("d(etach)               trennt die Datenbank ab");
            System.Console.WriteLine("v(erify)               prüft, ob eine gültige Datenbank angehängt ist");
            System.Console.WriteLine("Hinweis: Die Kommandos sind nicht kumulierbar, das erste Kommando wird priorisiert");
            System.Console.WriteLine();
            System.Console.WriteLine("Beliebige Taste zum Beenden...");
            System.Console.ReadKey();
            return 0;
        }

        private static int AnalyseArgsAndStartFunction(string[] args)
        {
            // Defaults match those in ManagementTools, so omitting a switch behaves like passing
            // the default.
            string _DataSource = @"(local)\P4M";
            string _DbName = "Evlerio";
            string _dbPath = string.Empty;
            int function = 0; // 0: no function
            // 3: verify, 2: detach, 1: add
            foreach (string opt in args)
            {
                // Prefix matching ignores case, and a repeated switch overwrites the earlier
                // value. A bare -s: fails the length test, matches no command below and is
                // ignored, keeping the default server.
                if (opt.ToLower().StartsWith("-s:") && (opt.Length > 3))
                {
                    _DataSource = opt.Substring(3);
                    continue;
                }
                else if (opt.ToLower().StartsWith("-n:"))
                {
                    // An empty value from a bare -n: is replaced with Evlerio inside
                    // ManagementTools.
                    _DbName = opt.Substring(3);
                    continue;
                }
                else if (opt.ToLower().StartsWith("-p:"))
                {
                    // A bare -p: leaves the path empty, which makes the add command show help
                    // instead.
                    _dbPath = opt.Substring(3);
                    continue;
                }


                // Tokens that are neither switches nor known commands are ignored. Each match
                // overwrites function, so with several commands the last one is run: "add v"
                // verifies.
                switch (opt.ToLower())
                {
                    case "add":
                    case "a":
                        function = 1;
                        break;

                    case "d":
                    case "detach":
                        function = 2;
                        break;

                    case "v":
                    case "verify":
                        function = 3;
                        break;

                }
            }


            // Funktionsaufruf, wenn gültige Funktion angegeben
            if (function != 0)
            {
                // Created only once a command has been found.
                ManagementTools mgmt = new ManagementTools();

                switch (function)
                {
                    case 1:
                        // AttachDB
                        if (string.IsNullOrEmpty(_dbPath))
                        {
                            // Attaching needs -p:, so without it help is printed and the exit code
                            // is 0.
                            return PrintHelpScreen();
                        }
                        else
                        {
                            return mgmt.AttachEvlerioDatabase(_DataSource, _DbName, _dbPath);
                        }
                    case 2:
                        // DetachDB
                        return mgmt.DetachEvlerioDatabase(_DataSource, _DbName);

                    // Only 3 reaches this branch, since function is 0 to 3 and 0 is excluded
                    // above.
                    default:
                        // VerifyDB
                        return mgmt.CheckForValidDatabase(_DataSource, _DbName);
                }

            }

            // Fehler -> Hilfe ausgeben
            return PrintHelpScreen();
        }


    }
}
