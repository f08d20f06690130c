using System;
using System.IO;

namespace WELSAVIO.Base.Util
{
    /// <summary>
    /// 按大端字节序在流中读写基本类型（资源包的读写用同一字节序）
    /// </summary>
    public static class Bits
    {
        public static void putByte(Stream stream, byte value)
        {
            stream.WriteByte(value);
        }

        public static void putChar(Stream stream, char value)
        {
            stream.WriteByte((byte) (value >> 8));
            stream.WriteByte((byte) value);
        }

        public static char getChar(Stream stream)
        {
            return (char) ((readByte(stream) << 8) | readByte(stream));
        }

        public static void putInt(Stream stream, int value)
        {
            stream.WriteByte((byte) (value >> 24));
            stream.WriteByte((byte) (value >> 16));
            stream.WriteByte((byte) (value >> 8));
            stream.WriteByte((byte) value);
        }

        public static int getInt(Stream stream)
        {
            return (readByte(stream) << 24) | (readByte(stream) << 16) | (readByte(stream) << 8) | readByte(stream);
        }

        private static int readByte(Stream stream)
        {
            var b = stream.ReadByte();
            if (b < 0)
            {
                throw new EndOfStreamException();
            }

            return b;
        }
    }
}
