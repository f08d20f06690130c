/*
 * SHA-1 digests as 40 upper-case hex digits, the form in which the server carries a resource's
 * DataHash. A string is hashed over its UTF-8 bytes.
 */
using System.Security.Cryptography;
using System.Text;

namespace SYNETOR.Infrastructure.EncriptAndCompress
{
    public static class EncryptHelper
    {
        public static string EncryptSHA1(string text)
        {
            return EncryptSHA1(Encoding.UTF8.GetBytes(text));
        }

        public static string EncryptSHA1(byte[] data)
        {
            using (var sha1 = SHA1.Create())
            {
                var hash = sha1.ComputeHash(data);
                var sb = new StringBuilder(hash.Length * 2);
                foreach (var b in hash)
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }
}
