using System;

namespace SYNETOR.Infrastructure.Time
{
    /// <summary>
    /// Represents a clock.
    /// </summary>
    public interface IClock
    {
        /// <summary>
        /// Gets a <see cref="DateTimeOffset"/> that is the current local date and time, expressed as the local time, together with the local time's offset.
        /// </summary>
        DateTimeOffset Now { get; }
    }
}
