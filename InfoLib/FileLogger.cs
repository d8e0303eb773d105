/*
 * Keeps one logger per file name in a static map, created on first request; each appends messages
 * as millisecond-timestamped lines, serializing its writes with a lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using InfoLib.Loggers;

namespace InfoLib
{
    /// <summary>
    /// One logger per file name; each message is appended to the file as a timestamped line.
    /// </summary>
    public class FileLogger : ILogged
    {
        private static readonly Dictionary<string, FileLogger> Instances = new Dictionary<string, FileLogger>();

        private readonly string FileName;

        private FileLogger(string fileName)
        {
            this.FileName = fileName;
        }

        public static FileLogger GetInstance(string fileName)
        {
            // Lookup and insertion happen under one lock, so threads asking for the same name at
            // once share one instance instead of racing to add it.
            lock (Instances)
            {
                if (!Instances.TryGetValue(fileName, out var logger))
                {
                    logger = new FileLogger(fileName);
                    Instances.Add(fileName, logger);
                }

                return logger;
            }
        }

        public void Log(string message)
        {
            lock (this)
            {
                File.AppendAllText(this.FileName, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {message}{Environment.NewLine}");
            }
        }
    }
}
