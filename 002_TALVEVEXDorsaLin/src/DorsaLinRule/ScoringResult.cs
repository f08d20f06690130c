/*
 * Simple holder for a score and a match flag, starting at 0 and false.
 */
namespace TALVEVEX.DorsaLin.DorsaLinRule
{
    /// <summary>
    /// 评分结果
    /// </summary>
    public class ScoringResult
    {
        public ScoringResult()
        {
            Score = 0d;
            IsMatch = false;
        }

        public double Score { get; set; }

        public bool IsMatch { get; set; }
    }
}
