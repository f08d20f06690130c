using System;
using WELSAVIO.Base.Util;
using Xunit;

namespace WELSAVIO.Tests.Program
{
    /// <summary>J4: the user session store in the local SQLite database, and the installer's serial file.</summary>
    [Collection("ProgramProbe")]
    public class UserMgrTests
    {
        private static UserMgr Restart()
        {
            return (UserMgr) Activator.CreateInstance(typeof(UserMgr), true);
        }

        [Fact]
        public void Values_SurviveARestart_AndTheLastValueWins()
        {
            var account = "stu" + Guid.NewGuid().ToString("N").Substring(0, 8);
            UserMgr.Instance.SetLoginAccount("old");
            UserMgr.Instance.SetLoginAccount(account);
            UserMgr.Instance.SetRoleName("教师");
            UserMgr.Instance.SetRememberPassword(true);

            var restarted = Restart();
            Assert.Equal(account, restarted.GetLoginAccount());
            Assert.True(restarted.IsTeacher());
            Assert.False(restarted.IsStudent());
            Assert.True(restarted.IsRememberPassword());

            UserMgr.Instance.SetRoleName("学生");
            Assert.True(Restart().IsStudent());
        }

        [Fact]
        public void UserAuthInfo_SetsTheUserIdFromIt()
        {
            UserMgr.Instance.SetUserAuthInfo("{\"userid\":7,\"killProcessList\":\"[]\"}");
            Assert.Equal("7", Restart().GetUserId());
            Assert.Equal("{\"userid\":7,\"killProcessList\":\"[]\"}", Restart().GetUserAuthInfo());
        }

        [Fact]
        public void MissingSerialFile_ShowsTheDamagedMessage_AndEndsTheProgram()
        {
            var probe = ProgramKit.StartProbe(ProgramKit.TempDir(), "serial");
            try
            {
                Assert.Equal("程序已损坏，清尝试重新安装程序！", ProgramKit.WaitLine(probe, "MESSAGE "));
                Assert.Null(ProgramKit.WaitLine(probe, "INSTID "));
                Assert.True(probe.WaitForExit(10000));
            }
            finally
            {
                if (!probe.HasExited) probe.Kill();
            }
        }
    }
}
