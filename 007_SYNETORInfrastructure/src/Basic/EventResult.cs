/*
 * Holds the outcome of a raised event. The base type carries only an exception, and the generic
 * subtype adds a return value. The one-argument generic constructor leaves the exception null.
 */
using System;

namespace SYNETOR.Infrastructure.Basic
{
    public class EventResult
    {
        readonly Exception _eventException;
        public Exception EventException
        {
            get { return _eventException; }
        }

        /// <summary>
        /// Leaves EventException null, which marks a result with no error.
        /// </summary>
        public EventResult()
        {
        }

        public EventResult(Exception eventException)
        {
            _eventException = eventException;
        }
    }

    public class EventResult<TReturn> : EventResult
    {
        readonly TReturn _returnValue;
        public TReturn ReturnValue
        {
            get { return _returnValue; }
        }

        public EventResult(TReturn returnValue)
            : this(returnValue, null)
        {
        }

        public EventResult(TReturn returnValue, Exception eventException)
            : base(eventException)
        {
            _returnValue = returnValue;
        }
    }
}
