using SYNETOR.QB.DomainModel;
using Xunit;

namespace WELSAVIO.Tests.DomainModel
{
    /// <summary>J20: score feedback encryption (reply signing is in ReplyStateTests).</summary>
    public class ScoreFeedBackTests
    {
        [Fact]
        public void ScoreAndDescription_RoundTripWithTheirKeysOnly()
        {
            int code = ScoreFeedBack.EncryptScore(12.5f, "paper", "item");
            Assert.Equal(12.5f, ScoreFeedBack.DecryptScore(code, "paper", "item"));
            Assert.NotEqual(12.5f, ScoreFeedBack.DecryptScore(code, "paper", "other"));
            Assert.NotEqual(code, ScoreFeedBack.EncryptScore(12.5f, "paper", "other"));

            var cipher = ScoreFeedBack.EncryptMarkDescription("第1题 正确", "k1", "k2");
            Assert.NotEqual("第1题 正确", cipher);
            Assert.Equal("第1题 正确", ScoreFeedBack.DecryptMarkDescription(cipher, "k1", "k2"));
            Assert.Equal("12.500", new ScoreFeedBack { Score = 12.5f }.ScoreString);
        }
    }
}
