// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.Exceptions
{
    /// <summary>The root of the exceptions the API throws.</summary>
    public class ApplicationException : System.ApplicationException
    {
        public ApplicationException()
        {
        }

        public ApplicationException(string message)
            : base(message)
        {
        }

        public ApplicationException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class InvalidOperationException : ApplicationException
    {
        public InvalidOperationException()
        {
        }

        public InvalidOperationException(string message)
            : base(message)
        {
        }
    }

    /// <summary>Thrown when an object (an element that was deleted, say) is used after it stopped being valid.</summary>
    public class InvalidObjectException : InvalidOperationException
    {
        public InvalidObjectException()
        {
        }

        public InvalidObjectException(string message)
            : base(message)
        {
        }
    }

    public class ArgumentException : ApplicationException
    {
        public ArgumentException()
        {
        }

        public ArgumentException(string message)
            : base(message)
        {
        }

        public ArgumentException(string message, string paramName)
            : base(message)
        {
            ParamName = paramName;
        }

        public string ParamName { get; }
    }

    /// <summary>Thrown when the user cancels an operation (Escape during a pick, say).</summary>
    public class OperationCanceledException : ApplicationException
    {
        public OperationCanceledException()
        {
        }

        public OperationCanceledException(string message)
            : base(message)
        {
        }
    }
}
