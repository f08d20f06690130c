/*
 * Guesses a text file's encoding from its bytes: a byte order mark names UTF-8, UTF-16 LE/BE or
 * UTF-32 LE; bytes that form valid UTF-8 with no mark are UTF-8 without a mark; anything else is
 * taken as the system's default (ANSI) encoding. The result is meant for reading the file and
 * writing it back in the same encoding.
 */
using System.IO;
using System.Text;

namespace SYNETOR.Infrastructure.IO
{
    public static class FileEncodingDetect
    {
        public static Encoding GetType(string fileName)
        {
            byte[] data = File.ReadAllBytes(fileName);
            if (data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF)
            {
                return Encoding.UTF8;
            }
            if (data.Length >= 4 && data[0] == 0xFF && data[1] == 0xFE && data[2] == 0 && data[3] == 0)
            {
                return Encoding.UTF32;
            }
            if (data.Length >= 2 && data[0] == 0xFF && data[1] == 0xFE)
            {
                return Encoding.Unicode;
            }
            if (data.Length >= 2 && data[0] == 0xFE && data[1] == 0xFF)
            {
                return Encoding.BigEndianUnicode;
            }
            return IsUtf8(data) ? new UTF8Encoding(false) : Encoding.Default;
        }

        private static bool IsUtf8(byte[] data)
        {
            int i = 0;
            while (i < data.Length)
            {
                byte b = data[i];
                int follow;
                if (b < 0x80) follow = 0;
                else if (b >= 0xC2 && b <= 0xDF) follow = 1;
                else if (b >= 0xE0 && b <= 0xEF) follow = 2;
                else if (b >= 0xF0 && b <= 0xF4) follow = 3;
                else return false;
                if (i + follow >= data.Length)
                {
                    return false;
                }
                for (int k = 1; k <= follow; k++)
                {
                    if ((data[i + k] & 0xC0) != 0x80)
                    {
                        return false;
                    }
                }
                i += follow + 1;
            }
            return true;
        }
    }
}
