/*
 * Defines five exception types: NoSuchVariableException, Function_NoSuch, ParentMismatch,
 * ParseCouldNotExpression and AlreadyDefine. They differ only by type, so catch blocks can tell
 * them apart. Each has the three standard constructors: message only, message with an inner
 * exception that keeps the original cause, and a protected serialization constructor. Together
 * with [Serializable], that constructor lets the runtime's serializers rebuild an instance, for
 * instance across an AppDomain boundary. Every constructor only forwards its arguments to
 * System.Exception, so no extra state is stored.
 */
using System;

namespace Quavevia.Proc.McParser.Exceptions
{
    /// <summary>
    /// Serializable is repeated on each exception type because the attribute is not inherited from
    /// System.Exception.
    /// </summary>
    [Serializable()]
    public class NoSuchVariableException : System.Exception
    {
        public NoSuchVariableException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// The inner exception keeps the underlying error and its stack trace reachable through
        /// InnerException.
        /// </summary>
        public NoSuchVariableException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Called by the serializer rather than by user code; protected so derived types can chain
        /// to it.
        /// </summary>
        protected NoSuchVariableException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
    [Serializable()]
    public class Function_NoSuch : System.Exception
    {
        public Function_NoSuch(string message)
            : base(message)
        {
        }

        public Function_NoSuch(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected Function_NoSuch(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
    [Serializable()]
    public class ParentMismatch : System.Exception
    {
        public ParentMismatch(string message)
            : base(message)
        {
        }

        public ParentMismatch(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected ParentMismatch(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
    [Serializable()]
    public class ParseCouldNotExpression : System.Exception
    {
        public ParseCouldNotExpression(string message)
            : base(message)
        {
        }

        public ParseCouldNotExpression(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected ParseCouldNotExpression(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    [Serializable()]
    public class AlreadyDefine : System.Exception
    {
        public AlreadyDefine(string message)
            : base(message)
        {
        }

        public AlreadyDefine(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected AlreadyDefine(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }


    }
}
