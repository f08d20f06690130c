/*
 * Picks one element of a list at random, each with the same chance.
 */
using System;
using System.Collections.Generic;

namespace SYNETOR.Infrastructure.SupportFunction
{
    public static class ProbabilitySelector<T>
    {
        private static readonly Random Rnd = new Random();

        public static T SelectOne(IList<T> candidates)
        {
            lock (Rnd)
            {
                return candidates[Rnd.Next(candidates.Count)];
            }
        }
    }
}
