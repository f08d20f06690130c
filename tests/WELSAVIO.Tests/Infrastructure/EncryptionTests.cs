using System;
using System.Linq;
using System.Security.Cryptography;
using SYNETOR.Infrastructure.EncriptAndCompress;
using Xunit;

namespace WELSAVIO.Tests.Infrastructure
{
    public class EncryptionTests
    {
        private const string Iv = "0123456789abcdef";

        [Fact]
        public void AES_RoundTrip_OnlyWithTheSamePassword()
        {
            var cipher = AES.AESEncrypt("考试 answer 1", Iv, "secret");
            Assert.NotEqual("考试 answer 1", cipher);
            Assert.Equal("考试 answer 1", AES.AESDecrypt(cipher, Iv, "secret"));
            // Only the first 16 bytes of the password make the key.
            Assert.Equal("考试 answer 1", AES.AESDecrypt(AES.AESEncrypt("考试 answer 1", Iv, "0123456789abcdefXYZ"), Iv, "0123456789abcdef"));
            Assert.Throws<CryptographicException>(() => AES.AESDecrypt(cipher, Iv, "other"));
        }

        [Fact]
        public void Base32_RoundTrip_ForEveryLength_IgnoringCase()
        {
            var rnd = new Random(7);
            for (var len = 1; len <= 21; len++)
            {
                var bytes = new byte[len];
                rnd.NextBytes(bytes);
                var text = Base32.ToBase32String(bytes);
                Assert.Equal((len * 8 + 4) / 5, text.Length);
                Assert.Equal(bytes, Base32.FromBase32String(text));
                Assert.Equal(bytes, Base32.FromBase32String(text.ToLowerInvariant()));
            }
        }
    }
}
