// Stand-in for the two converter programs that job 3 starts beside the add-in; what they do to
// the file is not known here. Built once and copied under both file names, it says which one
// it is and the path it was given, and exits 1 when that file does not exist.
using System;
using System.IO;
using System.Reflection;

static class Program
{
    static int Main(string[] args)
    {
        string path = args.Length > 0 ? args[0] : "";
        Console.WriteLine(Path.GetFileName(Assembly.GetEntryAssembly().Location) + " " + path);
        return File.Exists(path) ? 0 : 1;
    }
}
