/*
 * Picks a set index for a section with probability proportional to integer weights, one per set.
 * Excluded sets get weight 0 at every call, so exclusions made after construction are honoured.
 * For example, weights [1,3] with nothing excluded choose index 1 three times in four.
 */
using System;

namespace SYNETOR.QB.DomainModel.PaperBind
{
    /// <summary>
    /// 按设定概率抽取题组
    /// </summary>
    public class ProbabilitySectionSetSelector : SectionSetSelector
    {
        int[] setProbability;
        public ProbabilitySectionSetSelector(PaperBindAlgorithm.Section section, int[] setProbability) : base(section)
        {
            // There must be exactly one weight per set at construction. If every usable set has
            // weight 0, SelectSetIndex throws.
            if (setProbability.Length != section.Sets.Length)
            {
                throw new ArgumentException();
            }
            this.setProbability = setProbability;
        }


        public override int SelectSet()
        {
            int[] probability = new int[section.Sets.Length];
            for (int i = 0; i < probability.Length; i++)
            {
                probability[i] = section.IsExcluded(i) ? 0 : setProbability[i];
            }
            return SelectSetIndex(section.Sets.Length, probability);
        }
    }
}
