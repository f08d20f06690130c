/*
 * Encrypts and decrypts text, streams and files with Rijndael, using a key and IV given as ASCII
 * strings. The string pair turns UTF-8 text into Base64 ciphertext and back. The file pair deletes
 * the target, opens both files and hands them to the stream pair. The stream pair pumps the source
 * through a CryptoStream in 1 KB chunks and then disposes both streams. An instance only carries a
 * Key and IV and forwards them to the static string methods.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace TALVEVEX.DorsaLin.CommonUtils
{
    //AES加密算法
    //秘钥由32个英文或数字字符（a,b,c,...A,B,C,...1,2,3...)组成
    //itialization Vector 即IV由16个英文或数字字符组成.字符集同上。
    public class AES
    {

        /// <summary>
        /// Process-wide defaults read only by MakeDefault; MakeDefault copies their values when it
        /// is called, so later changes do not reach AES objects already built.
        /// </summary>
        public static string DefaultKey { get; set; }
        public static string DefaultIV { get; set; }
        /// <summary>
        /// The strings are stored as they are; their length is checked only when a method assigns
        /// them to the cipher.
        /// </summary>
        public AES(string key, string iv)
        {
            this.Key = key;
            this.IV = iv;
        }

        public static AES MakeDefault()
        {
            return new AES(DefaultKey, DefaultIV);
        }

        /// <summary>  
        /// AES加密  
        /// </summary>  
        /// <param name="encryptText">要加密的文本</param>
        /// <param name="key">秘钥，由32位字符组成，用ASCII编码解析</param>
        /// <param name="iv">初始值由16位字符组成，用ASCII编码解析</param>
        /// <returns>加密后的密文</returns>
        public static string EncryptFromString(string encryptText, string key, string iv)
        {
            // Rijndael.Create defaults to CBC mode, PKCS7 padding and a 128-bit block, so
            // ciphertext is always a whole number of 16-byte blocks.
            using (Rijndael aes = Rijndael.Create())
            {
                byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptText);
                // ASCII gives one byte per character, so the 32-character key described above
                // becomes a 256-bit key. Only 16, 24 or 32 bytes are accepted; any other length
                // throws CryptographicException on this assignment.
                aes.Key = Encoding.ASCII.GetBytes(key);
                // The IV must come out at exactly 16 bytes, one block.
                aes.IV = Encoding.ASCII.GetBytes(iv);
                using (var memoryStream = new MemoryStream())
                {
                    using (var transform = aes.CreateEncryptor())
                    {
                        using (CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write))
                        {
                            cryptoStream.Write(inputByteArray, 0, inputByteArray.Length);
                            // FlushFinalBlock pads and writes the last block. For example, 20
                            // input bytes become 32 cipher bytes, which Base64 turns into 44
                            // characters; empty input still yields one 16-byte block, or 24
                            // characters.
                            cryptoStream.FlushFinalBlock();
                            cryptoStream.Close();
                        }
                    }
                    var encryptString = Convert.ToBase64String(memoryStream.ToArray());
                    memoryStream.Close();
                    return encryptString;
                }
            }
        }

        /// <summary>  
        /// AES加密 将源文件指向内容加密后输出到加密文件中
        /// </summary>  
        /// <param name="srcStream">要加密的内容流</param>
        /// <param name="destStream">加密后输出流</param>
        /// <param name="key">秘钥，由32位字符组成，用ASCII编码解析</param>
        /// <param name="iv">初始值由16位字符组成，用ASCII编码解析</param>
        public static void EncryptToStreamFromStream(Stream srcStream,Stream destStream, string key, string iv)
        {
            using (Rijndael aes = Rijndael.Create())
            {
                // The finally disposes both caller-supplied streams on success and on failure, so
                // callers must not use srcStream or destStream afterwards.
                try
                {
                    aes.Key = Encoding.ASCII.GetBytes(key);
                    aes.IV = Encoding.ASCII.GetBytes(iv);
                    using (var transform = aes.CreateEncryptor())
                    {
                        using (CryptoStream cryptoStream = new CryptoStream(destStream, transform, CryptoStreamMode.Write))
                        {
                            // Reads 1024 bytes at a time until Read returns 0, so the source is
                            // never held in memory as a whole.
                            var buffer = new byte[1024];
                            int bytesRead;
                            while ((bytesRead = srcStream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                cryptoStream.Write(buffer, 0, bytesRead);
                            }
                            cryptoStream.FlushFinalBlock();
                            cryptoStream.Close();
                        }
                    } 
                }
                finally
                {
                    destStream?.Dispose();
                    srcStream?.Dispose();
                }
                  
            }
        }

        /// <summary>  
        /// AES加密 将源文件指向内容加密后输出到加密文件中
        /// </summary>  
        /// <param name="srcFilePath">要加密的文件绝路径</param>
        /// <param name="destFilePath">加密后的写入文件全路径</param>
        /// <param name="key">秘钥，由32位字符组成，用ASCII编码解析</param>
        /// <param name="iv">初始值由16位字符组成，用ASCII编码解析</param>
        public static void EncryptToFileFromFile(string srcFilePath,string destFilePath, string key, string iv)
        {
            // Deleting an existing target first means OpenOrCreate always starts from an empty
            // file, so no bytes of a longer old file remain after the ciphertext.
            if (File.Exists(destFilePath)) {
                File.Delete(destFilePath);
            }
            FileStream fsSrc = File.Open(srcFilePath, FileMode.Open);
            FileStream fsDest= File.Open(destFilePath, FileMode.OpenOrCreate);
            // Both FileStreams are handed over here and are disposed by EncryptToStreamFromStream.
            EncryptToStreamFromStream(fsSrc, fsDest, key, iv);

        }

        /// <summary>  
        /// AES解密  
        /// </summary>  
        /// <param name="decryptText">要解密的文本</param>
        /// <param name="key">秘钥，由32位字符组成，用ASCII编码解析</param>
        /// <param name="iv">初始值由16位字符组成，用ASCII编码解析</param>
        /// <returns>解密后的明文</returns>
        public static string DecryptFromString(string decryptText, string key, string iv)
        {
            using (Rijndael aes = Rijndael.Create())
            {
                // The input must be valid Base64; otherwise FormatException is thrown before any
                // decryption.
                byte[] inputByteArray = Convert.FromBase64String(decryptText);
                aes.Key = Encoding.ASCII.GetBytes(key);
                aes.IV = Encoding.ASCII.GetBytes(iv);
                using (var memoryStream = new MemoryStream())
                {
                    using (var transform = aes.CreateDecryptor())
                    {
                        using (CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write))
                        {
                            cryptoStream.Write(inputByteArray, 0, inputByteArray.Length);
                            // This is where the padding of the last block is checked and removed.
                            // A wrong key or IV, or truncated ciphertext, usually throws
                            // CryptographicException here.
                            cryptoStream.FlushFinalBlock();
                            cryptoStream.Close();
                        }
                        transform.Dispose();
                    }
                    // Bytes are read back as UTF-8, mirroring EncryptFromString, so text
                    // round-trips when both sides use the same key and IV.
                    var decryptString = Encoding.UTF8.GetString(memoryStream.ToArray());
                    memoryStream.Close();
                    return decryptString;
                }
            }
        }

        /// <summary>  
        /// AES解密  
        /// </summary>  
        /// <param name="srcStream">要解密的内容流</param>
        /// <param name="destStream">解密后的输出流</param>
        /// <param name="key">秘钥，由32位字符组成，用ASCII编码解析</param>
        /// <param name="iv">初始值由16位字符组成，用ASCII编码解析</param>
        public static void DecryptToStreamFromStream(Stream srcStream,Stream destStream, string key, string iv)
        {
            using (Rijndael aes = Rijndael.Create())
            {
                aes.Key = Encoding.ASCII.GetBytes(key);
                aes.IV = Encoding.ASCII.GetBytes(iv);
                // As in the encrypt path, the finally disposes both streams whatever happens
                // inside.
                try
                {
                    using (var transform = aes.CreateDecryptor())
                    {
                        using (CryptoStream cryptoStream = new CryptoStream(destStream, transform, CryptoStreamMode.Write))
                        {
                            var buffer = new byte[1024];
                            int bytesRead;
                            while ((bytesRead = srcStream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                cryptoStream.Write(buffer, 0, bytesRead);
                            }
                            // The source is closed once it has been fully read; FlushFinalBlock
                            // then strips the padding from the last block before destStream is
                            // closed.
                            srcStream.Close();
                            cryptoStream.FlushFinalBlock();
                            cryptoStream.Close();
                        }
                        transform.Dispose();
                    }
                    destStream.Close();
                }
                finally
                {
                    destStream?.Dispose();
                    srcStream?.Dispose();
                }
            }
        }

        /// <summary>  
        /// AES解密  
        /// </summary>  
        /// <param name="srcFilePath">要加密的文件绝路径</param>
        /// <param name="destFilePath">加密后的写入文件全路径</param>
        /// <param name="key">秘钥，由32位字符组成，用ASCII编码解析</param>
        /// <param name="iv">初始值由16位字符组成，用ASCII编码解析</param>
        public static void DecryptToFileFromFile(string srcFilePath, string destFilePath, string key, string iv)
        {
            if (File.Exists(destFilePath))
            {
                File.Delete(destFilePath);
            }
            FileStream fsSrc = File.Open(srcFilePath, FileMode.Open);
            FileStream fsDest = File.Open(destFilePath, FileMode.OpenOrCreate);
            // Both FileStreams pass to DecryptToStreamFromStream, which disposes them.
            DecryptToStreamFromStream(fsSrc, fsDest, key, iv);

        }

        /// <summary>
        /// 加密秘钥
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 初始值
        /// </summary>
        public string IV { get; set; }

        /// <summary>
        /// AES加密文本
        /// </summary> 
        /// <param name="encryptText">要加密的明文</param>
        /// <returns>加密后的密文</returns> 
        public string EncryptString(string encryptText)
        {
            // Uses this instance's Key and IV as they stand at call time.
            return EncryptFromString(encryptText, Key, IV);
        }

        /// <summary>
        /// AES解密文本
        /// </summary> 
        /// <param name="decryptText">要解密的密文</param>
        /// <returns>解密后的明文</returns>
        public string DecryptString(string decryptText)
        {
            return DecryptFromString(decryptText, Key, IV);
        }

    }
}
