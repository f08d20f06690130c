using System;

namespace SYNETOR.Infrastructure.Basic
{
    /// <summary>
    /// Extension methods that invoke a delegate only when it is non-null, so callers can raise
    /// events without checking for subscribers themselves. The synchronous forms run the supplied
    /// lambda directly on the caller's thread. The asynchronous forms run it on a thread-pool
    /// thread through delegate BeginInvoke and report the return value or exception to an optional
    /// callback. The Action-based asynchronous overloads wrap the action in a Func and funnel into
    /// the Func-based overload.
    /// </summary>
    public static class EventUtils
    {
        public static void Raise<TDelegate>(this TDelegate del, Action<TDelegate> raise) where TDelegate : class
        {
            if (del != null)
            {
                raise(del);
            }
        }

        public static void Raise<TEventArgs>(this EventHandler<TEventArgs> del, object sender, TEventArgs args) where TEventArgs : EventArgs
        {
            if (del != null)
            {
                del(sender, args);
            }
        }

        /// <summary>
        /// Returns default(TReturn) when del is null, such as 0 for int, so a caller cannot tell
        /// "no subscribers" apart from a handler that returned 0.
        /// </summary>
        public static TReturn Raise<TDelegate, TReturn>(this TDelegate del, Func<TDelegate, TReturn> raise) where TDelegate : class
        {
            if (del != null)
            {
                return raise(del);
            }
            return default(TReturn);
        }

        public static void RaiseAsync<TDelegate>(this TDelegate del, Action<TDelegate> raise) where TDelegate : class
        {
            RaiseAsync(del, raise, null);
        }

        public static void RaiseAsync<TDelegate>(this TDelegate del, Action<TDelegate> raise, EventCallBack callback) where TDelegate : class
        {
            // The action is wrapped in a Func returning null so that completion and exceptions go
            // through the same EndInvoke path; the callback therefore always sees a ReturnValue of
            // null.
            RaiseAsync(
                del,
                d =>
                    {
                        raise(d);
                        return null;
                    },
                (EventResult<object> result) =>
                    {
                        if (callback != null)
                        {
                            callback(result);
                        }
                    });
        }

        public static void RaiseAsync<TDelegate, TReturn>(this TDelegate del, Func<TDelegate, TReturn> raise) where TDelegate : class
        {
            RaiseAsync(del, raise, null);
        }

        public static void RaiseAsync<TDelegate, TReturn>(this TDelegate del, Func<TDelegate, TReturn> raise, EventCallBack<TReturn> callback) where TDelegate : class
        {
            // When del is null nothing is queued and the callback is never invoked.
            if (del != null)
            {
                // Both raise and the completion lambda run on a thread-pool thread, so a callback
                // must marshal to the UI thread before touching Windows Forms controls.
                raise.BeginInvoke(
                    del,
                    r =>
                        {
                            Exception eventException = null;
                            TReturn eventReturn = default(TReturn);
                            try
                            {
                                // EndInvoke rethrows any exception the handler threw; catching it
                                // here keeps it off the pool thread and hands it to the callback,
                                // with eventReturn left at its default.
                                eventReturn = raise.EndInvoke(r);
                            }
                            catch (Exception ex)
                            {
                                eventException = ex;
                            }
                            // Without a callback, both the result and any exception are discarded.
                            if (callback != null)
                            {
                                callback(new EventResult<TReturn>(eventReturn, eventException));
                            }
                        },
                    null);
            }
        }
    }
}
