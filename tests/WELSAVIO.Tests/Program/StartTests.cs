using System;
using Xunit;

namespace WELSAVIO.Tests.Program
{
    /// <summary>J1: the program starts into the login window; a second start replaces the first.</summary>
    [Collection("ProgramProbe")]
    public class StartTests
    {
        [Fact]
        public void Start_OpensTheLoginWindow_AndASecondStartEndsTheFirst()
        {
            var dir = ProgramKit.TempDir();
            var first = ProgramKit.StartProbe(dir, "start");
            try
            {
                Assert.Equal("登录 430x336 " + dir + "/Resource/html/account/login.html", ProgramKit.WaitLine(first, "WINDOW "));

                var second = ProgramKit.StartProbe(dir, "start");
                try
                {
                    Assert.NotNull(ProgramKit.WaitLine(second, "WINDOW "));
                    Assert.True(first.WaitForExit(30000), "the first start still runs");
                    Assert.False(second.HasExited);
                }
                finally
                {
                    if (!second.HasExited) second.Kill();
                }
            }
            finally
            {
                if (!first.HasExited) first.Kill();
            }
        }
    }
}
