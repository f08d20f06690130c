/*
 * A named scoring point whose full score is held as text.
 */
namespace WELSAVIO.Business
{
    public class ScorePoint
    {
        public string Name { get; set; }
        public string FullScore { get; set; }
    }
}
