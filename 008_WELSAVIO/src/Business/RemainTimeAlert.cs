/*
 * Pairs a remaining duration with an alert flag and orders instances by that duration, so sorting
 * puts them in ascending order.
 */
using System;

namespace WELSAVIO.Business
{
    public class RemainTimeAlert : IComparable<RemainTimeAlert>
    {
        public ulong RemainDuration { get; set; }
        public bool Alert { get; set; }

        /// <summary>
        /// Alert plays no part in the order; for example, 3000 compared with 5000 gives -1.
        /// </summary>
        public int CompareTo(RemainTimeAlert other)
        {
            if (this.RemainDuration > other.RemainDuration)
            {
                return 1;
            }

            if (this.RemainDuration < other.RemainDuration)
            {
                return -1;
            }

            return 0;
        }
    }
}
