/*
 * Returns the text of a mail data file stored either as plain text or as Base64 of UTF-8 text. The
 * file is first read as UTF-8 and returned unchanged if it contains both 'outlook' and 'receive'
 * in any case. Otherwise the bytes are reread and Base64-decoded into UTF-8 text. An empty file or
 * a failed decode raises Exception.
 */
using TALVEVEX.DorsaLin.CommonUtils;
using System;
using System.IO;
using System.Text;

namespace TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.Utils
{
    /// <summary>
    ///Ks 仿真配置工具
    /// </summary>
    public class OeUtils
    {
        public static string ReadFileBase64Decode(string srcFullFilePath)
        {
            //  OE文件为多种编码形式，传时用base64编码
            UTF8Encoding utF8 = new UTF8Encoding();
            string resultTxt = ReadFileUtils.ReadFileContent(srcFullFilePath, utF8);
            if (string.IsNullOrEmpty(resultTxt))
            {
                // Empty content is an error here, whereas IeUtils.ReadFileBase64Decode returns an
                // empty array.
                throw new Exception("考生OE文件为空!");
            }

            // 按Unicode编码格式读文本内容
            if (!string.IsNullOrEmpty(resultTxt) && resultTxt.ToLower().Contains("outlook") && resultTxt.ToLower().Contains("receive"))
            {
                return resultTxt;
            }

            string base64Str;
            try
            {
                using (FileStream fc = File.OpenRead(srcFullFilePath))
                using (BinaryReader reader = new BinaryReader(fc, Encoding.UTF8))
                {
                    base64Str = Encoding.UTF8.GetString(reader.ReadBytes((int)fc.Length));

                    fc.Close();
                    fc.Close();
                }

                // 获取UTF8编码的解码器
                Decoder de = utF8.GetDecoder();

                // 将以base64编码方式传输的数据解码为字节数组
                byte[] b = Convert.FromBase64String(base64Str);

                // 测算解码后的数据包含多少字符
                int charCount = de.GetCharCount(b, 0, b.Length);

                // 定义一个字符数组用于容纳解码后的字符
                char[] c = new char[charCount];

                // 解码
                de.GetChars(b, 0, b.Length, c, 0);

                // 按Unicode编码格式复制到字符串变量中
                string result = new string(c);

                return result;
            }
            catch (Exception exp)
            {
                throw new Exception("Base64Decode:" + exp.Message);
            }
        }
    }
}
