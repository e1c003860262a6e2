using System.Collections.Generic;

namespace RalnoZa
{
    /// <summary>
    /// One problem found while reading a file: where, how bad, what and why.
    /// </summary>
    public class ErrorEntry
    {
        public enum ErrorType { Info, Warning, Error, Failure, Fatal, BackwardCompatVersion, MajorVersionMismatch, ERROR = Error }

        public ErrorEntry(string file, ErrorType type, string name, string message)
        {
            File = file;
            Type = type;
            Name = name;
            Message = message;
        }

        public string File { get; private set; }
        public ErrorType Type { get; private set; }
        public string Name { get; private set; }
        public string Message { get; private set; }

        public override string ToString()
        {
            return File + ": " + Type + ": " + Name + ": " + Message;
        }
    }

    /// <summary>
    /// The problems collected while loading files, in the order they were found.
    /// </summary>
    public class ErrorList : List<ErrorEntry>
    {
        public void Add(string file, ErrorEntry.ErrorType type, string name, string message)
        {
            Add(new ErrorEntry(file, type, name, message));
        }

        public void Add(ErrorList errors)
        {
            if (errors != null)
                AddRange(errors);
        }
    }
}
