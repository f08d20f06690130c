using System.IO;
using System.Text;
using WELSAVIO.Base.Util;
using Xunit;

namespace WELSAVIO.Tests.Program
{
    /// <summary>J11: the resource package: written by Packager.pkg, read by unPkg and ResourceMgr.</summary>
    [Collection("ProgramProbe")]
    public class PackagerTests
    {
        private static string Pack(string root, string target, int encrypt)
        {
            Directory.CreateDirectory(Path.Combine(root, "html", "account"));
            File.WriteAllText(Path.Combine(root, "html", "account", "login.html"), "<p>登录</p>");
            File.WriteAllBytes(Path.Combine(root, "big.bin"), new byte[300]);
            using (var output = new FileStream(target, FileMode.Create))
            {
                Packager.pkg(output, root, root, encrypt);
            }

            return target;
        }

        [Theory]
        [InlineData(0)]
        [InlineData(Packager.ENCRYPT_TYPE_XOR)]
        public void Pkg_IsReadBackByUnPkg_InEitherEncryptMode(int encrypt)
        {
            var root = ProgramKit.TempDir();
            var package = Pack(root, Path.Combine(ProgramKit.TempDir(), "res.pkg"), encrypt);

            var entries = Packager.unPkg(package, out var mode);
            Assert.Equal(encrypt, mode);
            Assert.Equal(2, entries.Count);
            var login = entries["html/account/login.html"];
            var bytes = File.ReadAllBytes(package);
            var content = new byte[login.contentEndIndex - login.contentStartIndex];
            System.Array.Copy(bytes, login.contentStartIndex, content, 0, content.Length);
            Assert.Equal("<p>登录</p>", Encoding.UTF8.GetString(Packager.decrypt(content, mode)));
            Assert.Equal(300, entries["big.bin"].contentEndIndex - entries["big.bin"].contentStartIndex);
        }

        [Fact]
        public void ResourceMgr_ReadsThePackageBesideTheProgram()
        {
            var dir = ProgramKit.TempDir();
            Pack(ProgramKit.TempDir(), Path.Combine(dir, "msvc114.dll"), Packager.ENCRYPT_TYPE_XOR);
            var probe = ProgramKit.StartProbe(dir, "resource", "/html/account/login.html");
            Assert.Equal("<p>登录</p>", ProgramKit.WaitLine(probe, "RESOURCE "));
            probe.WaitForExit(10000);
            probe = ProgramKit.StartProbe(dir, "resource", "html/none.html");
            Assert.Equal("none", ProgramKit.WaitLine(probe, "RESOURCE "));
            probe.WaitForExit(10000);
        }
    }
}
