// Stand-in for the paid Rebex library (Rebex.Common): the log levels, the log-writer interface and
// FileLogWriter, which appends its lines to a file with System.IO.
using System;
using System.IO;

namespace Rebex
{
    public enum LogLevel
    {
        Debug,
        Info
    }

    public interface ILogWriter
    {
        void Write(LogLevel level, Type objectType, int objectId, string area, string message);
    }

    public class FileLogWriter : ILogWriter
    {
        private readonly string _path;
        private readonly LogLevel _level;

        public FileLogWriter(string path, LogLevel level)
        {
            _path = path;
            _level = level;
        }

        public void Write(LogLevel level, Type objectType, int objectId, string area, string message)
        {
            if (level < _level)
                return;
            File.AppendAllText(_path, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}({3}) {4}: {5}{6}",
                DateTime.Now, level, objectType == null ? "" : objectType.Name, objectId, area, message, Environment.NewLine));
        }
    }
}
