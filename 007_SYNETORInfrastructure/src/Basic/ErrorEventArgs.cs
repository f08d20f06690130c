/*
 * Event arguments that carry one exception to handlers; the exception is stored as given and
 * exposed read-only through a virtual property.
 */
using System;

namespace SYNETOR.Infrastructure.Basic
{
    public class ErrorEventArgs : EventArgs
    {
        readonly Exception _exception;

        public ErrorEventArgs(Exception exception)
        {
            _exception = exception;
        }

        public virtual Exception Exception
        {
            get { return _exception; }
        }
    }
}
