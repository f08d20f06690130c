using WELSAVIO.Base.Util;
using Xunit;

namespace WELSAVIO.Tests.Program
{
    /// <summary>J5: values shared between page windows.</summary>
    public class ShareableTests
    {
        [Fact]
        public void PutGetRemoveClear()
        {
            var shared = Shareable.Instance;
            shared.Put("paperId", "P1");
            shared.Put("paperId", "P2");
            shared.Put("classId", "C1");
            Assert.Equal("P2", shared.Get("paperId"));

            shared.Remove("paperId");
            Assert.Null(shared.Get("paperId"));
            Assert.Equal("C1", shared.Get("classId"));

            shared.Clear();
            Assert.Null(shared.Get("classId"));
        }
    }
}
