/*
 * A closed range from Start to End; a value is in range when Start <= value <= End.
 */
using System;

namespace SYNETOR.Infrastructure.Basic
{
    public class Range<T> where T : struct, IComparable<T>
    {
        public T Start { get; private set; }

        public T End { get; private set; }

        public Range(T start, T end)
        {
            Start = start;
            End = end;
        }

        public bool InRange(T value)
        {
            return Start.CompareTo(value) <= 0 && value.CompareTo(End) <= 0;
        }
    }
}
