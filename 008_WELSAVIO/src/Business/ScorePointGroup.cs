/*
 * A group of scoring points whose full score is held as text.
 */
using System.Collections.Generic;

namespace WELSAVIO.Business
{
    public class ScorePointGroup
    {
        public string FullScore { get; set; }

        public List<ScorePoint> ScorePoints { get; set; }
    }
}
