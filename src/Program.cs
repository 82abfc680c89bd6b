/*
 * Reads the first argument as a job name and hands the remaining arguments to MainObject; any
 * dispatched job returns exit code 0, and a usage error returns 1.
 */
using System;
using System.Linq;
using Pritavan.ViewBox.Startup.Framework;

namespace Pritavan.ViewBox.Startup
{
    /// <summary>
    /// Hands the command line to one of the jobs of MainObject: open, tip or excel.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var main = new MainObject();
            string job = args.FirstOrDefault();

            // open needs a format plus at least one file: "open FEPA a.xml" has length 3, giving
            // format FEPA and files {a.xml}.
            if (job == "open" && args.Length > 2)
                main.Open(args[1], args.Skip(2).ToArray());
            else if (job == "tip" && args.Length > 1)
                foreach (string filename in args.Skip(1))
                    Console.WriteLine(main.Tip(filename));
            else if (job == "excel" && args.Length > 1)
                main.Excel(args.Skip(1).ToArray());
            else
            {
                Console.Error.WriteLine("usage: Pritavan.ViewBox.Startup.exe open FORMAT FILE... | tip FILE... | excel FILE...");
                // An unknown job, or a known job given no file, ends here.
                return 1;
            }

            return 0;
        }
    }
}
