// Stands in for the Windows command interpreter cmd.exe as the signing calls use it: "/c" or "/k" and a command line of
// commands joined by "&" (run next) and "&&" (run next if this one succeeded); "cd [/d] <dir>" changes the directory,
// "exit" ends, any other command runs the program (from the current directory, else from PATH) and waits for it.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace CmdStandIn
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // The caller may repeat the program name ("cmd /k ..."); the switch starts the command line.
            int start = Array.FindIndex(args, a => a.Equals("/c", StringComparison.OrdinalIgnoreCase) || a.Equals("/k", StringComparison.OrdinalIgnoreCase));
            var tokens = args.Skip(start + 1).ToList();
            string directory = Environment.CurrentDirectory;
            int code = 0;
            bool run = true;
            while (tokens.Count > 0)
            {
                int end = tokens.FindIndex(t => t == "&" || t == "&&");
                var command = (end < 0 ? tokens : tokens.Take(end)).ToList();
                string separator = end < 0 ? null : tokens[end];
                tokens = end < 0 ? new System.Collections.Generic.List<string>() : tokens.Skip(end + 1).ToList();
                if (run && command.Count > 0)
                {
                    string name = command[0];
                    if (name.Equals("exit", StringComparison.OrdinalIgnoreCase))
                        return code;
                    if (name.Equals("cd", StringComparison.OrdinalIgnoreCase))
                    {
                        string target = command.Skip(1).FirstOrDefault(a => !a.Equals("/d", StringComparison.OrdinalIgnoreCase));
                        if (target != null && Directory.Exists(Path.Combine(directory, target)))
                        {
                            directory = Path.GetFullPath(Path.Combine(directory, target));
                            code = 0;
                        }
                        else
                        {
                            Console.Error.WriteLine("The system cannot find the path specified.");
                            code = 1;
                        }
                    }
                    else
                        code = Run(directory, name, command.Skip(1).ToArray());
                }
                run = separator != "&&" || code == 0;
            }
            return code;
        }

        private static int Run(string directory, string name, string[] arguments)
        {
            string program = File.Exists(Path.Combine(directory, name)) ? Path.Combine(directory, name) : name;
            var start = new ProcessStartInfo(program, string.Join(" ", arguments.Select(Quote)))
            {
                UseShellExecute = false,
                WorkingDirectory = directory
            };
            try
            {
                using (var process = Process.Start(start))
                {
                    process.WaitForExit();
                    return process.ExitCode;
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("'" + name + "' is not recognized as an internal or external command: " + e.Message);
                return 9009;
            }
        }

        /// <summary>Mono splits a command line by shell rules on Linux, so each argument goes in single quotes (backslashes stay).</summary>
        private static string Quote(string argument) => "'" + argument.Replace("'", "'\\''") + "'";
    }
}
