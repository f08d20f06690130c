/*
 * Encrypts and decrypts UTF-8 text with AES-128 in CBC mode with PKCS7 padding, carrying the
 * ciphertext as Base64. It also turns bytes into text and back in a Base32 scheme with its own
 * 32-character alphabet. AESEncrypt and AESDecrypt build the key and IV in the same way, so text
 * from one decrypts in the other only with the same iv and password. ToBase32String and
 * FromBase32String pack bits in matching order and use no padding characters.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using SYNETOR.Infrastructure.IO;
using SYNETOR.Infrastructure.Text;
namespace SYNETOR.Infrastructure.EncriptAndCompress
{
    /// <summary>
    /// AES加密算法
    /// </summary>
    /// <remarks>
    /// DotNet 中默认支持128，192和256位的密钥格式. 
    /// 一般位数的密钥已经足够安全，但是如果你想使用DotNet中不支持的密钥格式，则必须要自定义类，
    /// 并继 承SymmetricAlgorithm类.
    /// </remarks>
    public static class AES
    {

        public static string AESEncrypt(string src, string iv, string password = null)
        {
            RijndaelManaged rm = new RijndaelManaged
            {
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7,
                KeySize = 128,
                BlockSize = 128
            };

            // The key is the password's UTF-8 bytes, cut to 16 or padded with zero bytes, so only
            // the first 16 bytes of a password count.
            byte[] keys = new byte[16]; // AES密钥,必须是128位
            if (!password.IsNullOrEmpty())
            {
                byte[] pwd = Encoding.UTF8.GetBytes(password);
                int len = pwd.Length;
                if (len > keys.Length) len = keys.Length;
                Array.Copy(pwd, keys, len);
            }
            rm.Key = keys;
            // The IV must encode to exactly 16 UTF-8 bytes to match the 128-bit block size;
            // otherwise setting IV throws.
            byte[] ivs = Encoding.UTF8.GetBytes(iv); //偏移向量
            rm.IV = ivs;
            ICryptoTransform ct = rm.CreateEncryptor();
            byte[] data = Encoding.UTF8.GetBytes(src);
            return Convert.ToBase64String(ct.TransformFinalBlock(data, 0, data.Length));//Base64加密
        }


        public static string AESDecrypt(string src, string iv, string password = null)
        {
            RijndaelManaged rm = new RijndaelManaged
            {
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7,
                KeySize = 128,
                BlockSize = 128
            };
            // src must be Base64 text from AESEncrypt. A different iv or password normally makes
            // TransformFinalBlock throw on the padding check, or else yields garbled text.
            byte[] encryptedData = Convert.FromBase64String(src);
            byte[] keys = new byte[16]; // AES密钥,必须是128位
            if (!password.IsNullOrEmpty())
            {
                byte[] pwd = Encoding.UTF8.GetBytes(password);
                int len = pwd.Length;
                if (len > keys.Length) len = keys.Length;
                Array.Copy(pwd, keys, len);
            }
            rm.Key = keys;

            byte[] ivs = Encoding.UTF8.GetBytes(iv);
            rm.IV = ivs;
            ICryptoTransform ct = rm.CreateDecryptor();
            byte[] returnData = ct.TransformFinalBlock(encryptedData, 0, encryptedData.Length);
            return Encoding.UTF8.GetString(returnData);
        }

    }

    /// <summary>
    /// Base32算法编码(Google认证要求的，故添加)
    /// </summary>
    public class Base32
    {
        //Base32编码,Base32编码表验证，Google验证码貌似用这个编码
        //算法：取五个字节（40位，正好是8的倍数）按5位一组，得到8组，在编码表寻找而成（不可能为Pad）
        //最后如果剩余的位数到不了五个字节，剩余部分用0补充成5个字节，这样得出的结果到编码表寻找时对应的可能性为Pad。
        //一般Base32的编码表为:A...Z，后面跟2,3,4,5,6,7.
        //查看网上的Google验证码，上面有类似这样的信息过来：STBLFEA5KAWD5FJY6QVRXX77LBR7L4NC这样的东西。那应该就是Base32的编码了
        //google也有对应的实现方式，如google-guava等，貌似比较复杂。参考相关：
        //http://en.wikipedia.org/wiki/Base32
        //http://code.google.com/p/google-authenticator/

        private const string ValidChars = "QAZ2WSX3EDC4RFV5TGB6YHN7UJM8K9LP";

        /// <summary>
        /// Base32编码  
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string ToBase32String(byte[] bytes)
        {
            // Each character takes 5 bits, starting from the low bits of each byte, so 5 bytes
            // give 8 characters, and n bytes give 8n/5 rounded up; for example, 1 byte gives 2. hi
            // tracks where the next group ends in the current byte. Below 8 the group fits inside
            // this byte; at 8 it takes the byte's top 5 bits; above 8 it takes the byte's
            // remaining top bits and fills the rest from the low bits of the next byte.
            var sb = new StringBuilder();
            byte index;
            int hi = 5;
            int currentByte = 0;
            while (currentByte < bytes.Length)
            {
                if (hi > 8)
                {
                    // The shift is by hi - 5, because subtraction binds tighter than >>. For hi 10
                    // this keeps the top 3 bits, and the next byte's low 2 bits are ORed in above
                    // them; at the last byte nothing is added, so the final group is short.
                    index = (byte)(bytes[currentByte++] >> hi - 5);
                    if (currentByte != bytes.Length)
                        index = (byte)(((byte)(bytes[currentByte] << (16 - hi))) >> 3 | index);
                    hi -= 3;
                }
                else if (hi == 8)
                {
                    index = (byte)(bytes[currentByte++] >> 3);
                    hi -= 3;
                }
                else
                {
                    index = (byte)(((byte)(bytes[currentByte] << (8 - hi))) >> 3);
                    hi += 5;
                }
                sb.Append(ValidChars[index]);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Base32解码
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static byte[] FromBase32String(string str)
        {
            // Each character carries 5 bits and leftover bits are dropped, so 8 characters give 5
            // bytes and 2 characters give 1.
            int numBytes = str.Length * 5 / 8;//可以转换成字符的Byte数
            var bytes = new Byte[numBytes];

            // all UPPERCASE chars
            str = str.ToUpper();

            // if just one buwei, return it  
            if (str.Length < 2)
                return bytes;
            if (str.Length < 3)
            {
                // << binds tighter than |, so the second character supplies the bits above the
                // first character's 5.
                bytes[0] = (byte)(ValidChars.IndexOf(str[0]) | ValidChars.IndexOf(str[1]) << 5);
                return bytes;
            }

            // 第一个buwei, store in this
            int buwei = ValidChars.IndexOf(str[0]) | ValidChars.IndexOf(str[1]) << 5;
            int next = 10;
            int nextChar = 2;

            // decode each byte  
            for (int i = 0; i < bytes.Length; i++)
            {
                // 这个其实是取40个bit，从左到右
                bytes[i] = (byte)buwei;
                buwei >>= 8;

                // throw away used bits  
                next -= 8;

                // 遍历下一串四个五个的bits，直到取完，每5个bit，都是用int存储的，所以bits不足的右补0.
                for (; next < 8 && nextChar < str.Length; next += 5)
                {
                    buwei |= ValidChars.IndexOf(str[nextChar++]) << next;
                }
            }

            return bytes;
        }
    }
}
