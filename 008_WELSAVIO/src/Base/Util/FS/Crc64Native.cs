/*
 * Computes 64-bit CRC values through functions exported by crc64.dll, for byte arrays, files and
 * streams. The array overloads end in the range version, which copies the bytes into unmanaged
 * memory and passes them to aos_crc64. The file and stream versions call that range version on
 * each chunk they read, feeding each chunk's result in as the starting value of the next, so the
 * total equals one pass over all the bytes.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace WELSAVIO.Base.Util.FS
{
    public class Crc64Native
    {
        [DllImport("crc64.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt64 aos_crc64(UInt64 crc, IntPtr buf, uint len);

        [DllImport("crc64.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt64 aos_crc64_combine(UInt64 crc1,UInt64 crc2, UInt64 len2);

        [DllImport("crc64.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 aos_crc32(UInt32 crc, IntPtr buf, uint bufLen);

        public static UInt64 ComputeCrc64(byte[] data)
        {
            // Starts from 0, the same seed the file and stream overloads use, so all of them give
            // the same result for the same bytes.
            return ComputeCrc64(0, data, 0, data.Length);
        }

        public static UInt64 ComputeCrc64(UInt64 initCrc, byte[] data)
        {
            return ComputeCrc64(initCrc, data, 0, data.Length);
        }

        public static UInt64 ComputeCrc64(UInt64 initCrc, byte[] data, int startIndex, int len)
        {
            // Marshal.Copy throws if startIndex plus len reaches past the end of the array.
            IntPtr ptr = Marshal.AllocHGlobal(len);
            Marshal.Copy(data,startIndex,ptr,len);

            UInt64 crc = aos_crc64(initCrc, ptr, (uint) len);
            Marshal.FreeHGlobal(ptr);
            return crc;
        }

        /// <summary>
        /// A missing path throws a plain Exception before any read, and an empty file skips the
        /// loop and returns 0.
        /// </summary>
        public static UInt64 ComputeCrc64(string path, int bufferSize = 8 * 1024 * 1024)
        {
            if (!File.Exists(path))
            {
                throw new Exception("文件不存在");
            }

            byte[] buff = new byte[bufferSize];
            int readLen;
            UInt64 crc = 0;

            using(FileStream file = File.OpenRead(path))
            {
                while ((readLen = file.Read(buff,0,bufferSize))>0)
                {
                    crc = ComputeCrc64(crc,buff,0,readLen);
                }
            }
            return crc;
        }

        /// <summary>
        /// Reads from the stream's current position to its end and does not rewind first.
        /// </summary>
        public static UInt64 ComputeCrc64(Stream stream)
        {
            if (stream == null)
            {
                throw new Exception("计算CRC的流不能为空");
            }

            byte[] buff = new byte[8 * 1024 * 1024];
            int readSize;
            UInt64 crc = 0;

            while ((readSize = stream.Read(buff,0,buff.Length))>0)
            {
                crc = ComputeCrc64(crc,buff,0,readSize);
            }

            return crc;
        }
    }
}
