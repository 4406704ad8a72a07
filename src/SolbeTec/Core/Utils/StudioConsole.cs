using System;

namespace SolbeTec.Core.Utils {
    public static class StudioConsole {
        /// <summary>
        /// Writes the formatted line to the console.
        /// </summary>
        public static void WriteLine(string _format, params object[] _args) {
            Console.WriteLine(_format, _args);
        }
    }
}
