// Stand-in for the maker's shared Common library (Classes), which can't be had here.
using System;

namespace Galretix.Common.Classes
{
    /// <summary>
    /// Writes each message as one line to the console.
    /// </summary>
    public static class QuickLogger
    {
        public static void Log(string message)
        {
            Console.WriteLine(message);
        }
    }
}
