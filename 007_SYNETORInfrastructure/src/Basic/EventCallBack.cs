namespace SYNETOR.Infrastructure.Basic
{
    /// <summary>
    /// Receives the outcome of an event raised asynchronously by EventUtils.RaiseAsync.
    /// </summary>
    public delegate void EventCallBack(EventResult result);

    /// <summary>
    /// Receives the return value or the exception of an event raised asynchronously by
    /// EventUtils.RaiseAsync.
    /// </summary>
    public delegate void EventCallBack<TReturn>(EventResult<TReturn> result);
}
