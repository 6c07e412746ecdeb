/*
 * Appends timestamped lines to ef-sql.log in the working directory, opening the file on first use
 * and keeping one writer for the rest of the process.
 */
using System;
using System.IO;

namespace Shared.DB.Util
{
    public static class EfSqlFileLogger
    {
        private static readonly object _lock = new();
        private static StreamWriter? _writer;

        public static TextWriter Writer
        {
            get
            {
                lock (_lock)
                {
                    // FileShare.ReadWrite lets other readers open the log while it stays open
                    // here.
                    _writer ??= new StreamWriter(File.Open("ef-sql.log", FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                    {
                        AutoFlush = true
                    };

                    return TextWriter.Synchronized(_writer);
                }
            }
        }

        public static void WriteLine(string line)
        {
            // The "O" format gives an ISO 8601 local time with its UTC offset.
            Writer.WriteLine($"{DateTime.Now:O} {line}");
        }
    }
}
