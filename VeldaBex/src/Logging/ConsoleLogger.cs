/*
 * Writes log entries to a console window that the constructor requests through the Win32
 * AllocConsole call and that Dispose releases with FreeConsole. Each entry is printed with a
 * foreground colour chosen from its level, preceded by the logger's source name and followed by a
 * separator line in gray. WriteLog is the override the base class calls for each entry.
 */
using System;
using System.Runtime.InteropServices;

namespace VeldaBex.Logging
{
    public class ConsoleLogger : LoggerBase, IDisposable
    {
        private string source;
        
        [DllImport("kernel32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        static extern bool AllocConsole();

        [DllImport("kernel32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        static extern bool FreeConsole();
                
        public ConsoleLogger(string source)
        {
            // The result is not checked, so construction goes on whether a new console was created
            // or the process already had one.
            AllocConsole();
            this.source = source;
            Console.BackgroundColor = ConsoleColor.Black;
        }
                
        protected override void WriteLog(LogEntity log)
        {
           UpdateConsoleColour(log.Level);
            Console.WriteLine(source);
            Console.WriteLine(log.ToString());
            // Resets the colour so the separator and later output are not printed in the level
            // colour.
            Console.ForegroundColor = ConsoleColor.Gray;
            Console.WriteLine("\r\n-------------------------------------------");
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {                
                // Detaches the process from its console; with no finalizer, this happens only on
                // an explicit Dispose.
                FreeConsole();
            }
        }

        public void UpdateConsoleColour(Level level)
        {
            var colour = ConsoleColor.White;

            switch (level)
            {
                case Level.Debug:
                    colour = ConsoleColor.White;
                    break;

                case Level.Information:
                    colour = ConsoleColor.Gray;
                    break;

                case Level.Warning:
                    colour = ConsoleColor.Yellow;
                    break;

                case Level.Error:
                case Level.Critical:
                case Level.Fatal:
                    colour = ConsoleColor.Red;
                    break;

                // Any other level keeps the initial White.
                default:
                    break;
            }

            Console.ForegroundColor = colour;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
    }
}
