// Stands in for the maker's PopcornUpdater.exe: records how it was started, updates nothing.
namespace PopcornUpdater
{
    using System;
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// Plain updater stand-in
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Appends the time and the arguments as one line to PopcornUpdater.log beside this file.
        /// </summary>
        public static void Main(string[] args)
        {
            string log = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "PopcornUpdater.log");
            File.AppendAllText(log, DateTime.Now.ToString("s") + "\t" + string.Join(" ", args) + Environment.NewLine);
        }
    }
}
