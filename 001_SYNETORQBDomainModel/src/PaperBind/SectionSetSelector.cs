/*
 * Base class for strategies that pick a set index for one section. Subclasses implement SelectSet
 * using the stored section and the shared weighted draw in SelectSetIndex. ReadStatusData and
 * RestoreStatus have no effect here, and ReadStatusData returns null.
 */
using System;

namespace SYNETOR.QB.DomainModel.PaperBind
{
    public abstract class SectionSetSelector
    {
        public abstract int SelectSet();
        protected PaperBindAlgorithm.Section section;

        public SectionSetSelector(PaperBindAlgorithm.Section section)
        {
            this.section = section;
        }
        public virtual string ReadStatusData()
        {
            return null;
        }
        public virtual void RestoreStatus(string data)
        {
        }

        /// <summary>
        /// A single static Random serves every selector.
        /// </summary>
        private static Random seed = new Random();
        /// <summary>
        /// A null weight array means equal weights for all sets. The weights must cover setCount
        /// entries, none may be negative, and the total must be above 0; otherwise
        /// ArgumentOutOfRangeException is thrown. For weights [2,0,3], the total is 5: a draw of
        /// 0–1 returns 0 and a draw of 2–4 returns 2, and a zero-weight set is never chosen.
        /// </summary>
        public static int SelectSetIndex(int setCount, int[] probability = null)
        {
            if (probability == null)
            {
                probability = new int[setCount];
                for (int i = 0; i < probability.Length; i++)
                {
                    probability[i] = 1;
                }
            }
            int totalProbability = 0;
            for (int i = 0; i < setCount; i++)
            {
                if (probability[i] < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                totalProbability += probability[i];
            }
            if (totalProbability == 0)
            {
                throw new ArgumentOutOfRangeException();
            }
            int index = seed.Next(totalProbability);
            totalProbability = 0;
            for (int i = 0; i < setCount; i++)
            {
                totalProbability += probability[i];
                // This returns the first index whose running total of weights exceeds the random
                // draw.
                if (index < totalProbability)
                {
                    return i;
                }
            }
            return 0;
        }
    }
}
