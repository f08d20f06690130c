/*
 * Picks uniformly among a section's non-excluded sets: it gives each usable set weight 1 and each
 * excluded set weight 0, then hands the draw to SelectSetIndex, which throws when every set is
 * excluded.
 */
namespace SYNETOR.QB.DomainModel.PaperBind
{
    /// <summary>
    /// 均匀抽取
    /// </summary>
    public class RandomSectionSetSelector : SectionSetSelector
    {
        public RandomSectionSetSelector(PaperBindAlgorithm.Section section) : base(section)
        {
        }

        public override int SelectSet()
        {
            int[] probability = new int[section.Sets.Length];
            for (int i = 0; i < probability.Length; i++)
            {
                probability[i] = section.IsExcluded(i) ? 0 : 1;
            }
            return SelectSetIndex(section.Sets.Length, probability);
        }
    }
}
