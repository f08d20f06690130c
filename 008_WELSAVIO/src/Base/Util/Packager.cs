using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WELSAVIO.Base.Util
{
    public class Packager
    {
        private static readonly byte[] Magic = {0x70, 0x6b, 0x67};
        public const Int32 ENCRYPT_TYPE_XOR = 1;

        public static void pkg(Stream outStream, String root, String file, Int32 encrypt)
        {
            outStream.Write(Magic, 0, Magic.Length);

            //writeHeader
            Bits.putChar(outStream, (Char) 1); // 版本号1
            Bits.putChar(outStream, (Char) encrypt); // 加密类型

            Bits.putByte(outStream, 1); //是否包含Body
            write(outStream, collectFileInfo(root, file), encrypt);
        }

        public static Dictionary<String, PackagedFileInfo> unPkg(String pkgFile, out Int32 encryptMode)
        {
            var res = new Dictionary<String, PackagedFileInfo>();
            using (Stream raf = new FileStream(pkgFile, FileMode.Open, FileAccess.Read))
            {
                var magicBuffer = new byte[Magic.Length];
                raf.Read(magicBuffer, 0, magicBuffer.Length);

                Bits.getChar(raf);

                var encrypt = encryptMode = Bits.getChar(raf); //加密类型
                raf.ReadByte();
                raf.Seek(-4, SeekOrigin.End);
                var offsetBodyAddr = Bits.getInt(raf);
                raf.Seek(offsetBodyAddr, SeekOrigin.Begin);
                Stream inputStream = new MemoryStream(readHeaderBytes(raf, (Int32) (raf.Length - 4L - offsetBodyAddr)));
                while (inputStream.Length - inputStream.Position > 0)
                {
                    var pkgFileInfo = new PackagedFileInfo();
                    char len = Bits.getChar(inputStream);
                    var bytes = new byte[len];
                    if (inputStream.Read(bytes, 0, bytes.Length) != len)
                        throw new Exception();
                    pkgFileInfo.relativePath = Encoding.UTF8.GetString(decrypt(bytes, encrypt));
                    pkgFileInfo.contentStartIndex = Bits.getInt(inputStream);
                    pkgFileInfo.contentEndIndex = Bits.getInt(inputStream);
                    res.Add(pkgFileInfo.relativePath, pkgFileInfo);
                }
            }

            return res;
        }

        private static Byte[] readHeaderBytes(Stream raf, Int32 len)
        {
            var buf = new Byte[len];
            raf.Read(buf, 0, buf.Length);
            return buf;
        }

        private static void write(Stream outputStream, List<UnPkgFileInfo> fileInfos, Int32 encryptMode)
        {
            foreach (var fileInfo in fileInfos)
            {
                fileInfo.contentStartIndex = (Int32) outputStream.Position;
                encrypt(new FileStream(fileInfo.refFile, FileMode.Open), outputStream, encryptMode);
                fileInfo.contentEndIndex = (Int32) outputStream.Position;
            }

            var offsetBodyAddr = (Int32) outputStream.Position;
            foreach (var fileInfo in fileInfos)
            {
                var chars = encrypt(Encoding.UTF8.GetBytes(fileInfo.relativePath), encryptMode);
                Bits.putChar(outputStream, (Char) (chars.Length & 0xffff));
                outputStream.Write(chars, 0, chars.Length);
                Bits.putInt(outputStream, fileInfo.contentStartIndex);
                Bits.putInt(outputStream, fileInfo.contentEndIndex);
            }

            Bits.putInt(outputStream, offsetBodyAddr);
        }

        private static void encrypt(Stream input, Stream outputStream, Int32 encrypt)
        {
            var buf = new Byte[0x800000];
            Int32 len;
            while ((len = input.Read(buf, 0, buf.Length)) > 0)
            {
                outputStream.Write(Packager.encrypt(buf, encrypt), 0, len);
            }
        }

        public static Byte[] encrypt(Byte[] buf, Int32 encrypt)
        {
            if (encrypt == ENCRYPT_TYPE_XOR)
            {
                for (var i = 0; i < buf.Length; i++)
                {
                    buf[i] = (Byte) ~buf[i];
                }
            }

            return buf;
        }

        public static Byte[] decrypt(Byte[] buf, Int32 encrypt)
        {
            if (encrypt == ENCRYPT_TYPE_XOR)
            {
                for (var i = 0; i < buf.Length; i++)
                {
                    buf[i] = (Byte) ~buf[i];
                }
            }

            return buf;
        }

        private static List<UnPkgFileInfo> collectFileInfo(String root, String file)
        {
            var res = new List<UnPkgFileInfo>();
            collectFileInfo(res, root, file);
            return res;
        }

        private static void collectFileInfo(List<UnPkgFileInfo> outFilesInfos, string root, string file)
        {
            if (File.Exists(file))
            {
                var fileInfo = new UnPkgFileInfo
                {
                    relativePath = resolveRelativePath(root, file),
                    refFile = file
                };
                outFilesInfos.Add(fileInfo);
            }
            else if (Directory.Exists(file))
            {
                string[] filesArray = Directory.GetFiles(file);
                foreach (var target in filesArray)
                {
                    collectFileInfo(outFilesInfos, root, target);
                }

                string[] dirArray = Directory.GetDirectories(file);
                foreach (var target in dirArray)
                {
                    collectFileInfo(outFilesInfos, root, target);
                }
            }
        }

        private static String resolveRelativePath(String root, String absolutePath)
        {
            if (absolutePath.StartsWith(root))
            {
                var relativePath = absolutePath.Substring(root.Length);
                if (relativePath.StartsWith("/"))
                {
                    return relativePath.Substring(1);
                }
                else
                {
                    return relativePath;
                }
            }
            else
            {
                throw new Exception("File path is not owned root path.");
            }
        }
    }

    public class UnPkgFileInfo
    {
        public string relativePath { get; set; }
        public string refFile { get; set; }
        public Int32 contentStartIndex { get; set; }
        public Int32 contentEndIndex { get; set; }
    }

    /// <summary>
    /// 已经解压的资源信息,资源访问不在使用完后就会被清理掉
    /// </summary>
    public class PackagedFileInfo
    {
        public string relativePath { get; set; }
        public Int32 contentStartIndex { get; set; }
        public Int32 contentEndIndex { get; set; }
    }

    /// <summary>
    /// 应用程序资源管理器
    /// </summary>
    public class ResourceMgr
    {
        private static readonly ResourceMgr InstanceMgr = new ResourceMgr();

        private readonly Dictionary<string, PackagedFileInfo> _resources;
        private readonly FileStream _pkgStream;
        private readonly Int32 _encrypt;

        private ResourceMgr()
        {
            var pkgFile = Application.StartupPath + "/msvc114.dll";
            Int32 encryptMode;
            _resources = Packager.unPkg(pkgFile, out encryptMode);
            _encrypt = encryptMode;

            _pkgStream = File.Open(pkgFile, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        public static ResourceMgr Instance()
        {
            return InstanceMgr;
        }

        public Stream GetResource(String name)
        {
            name = name.Replace("\\", "/");
            var packedFileInfo = _resources.ContainsKey(name) ? _resources[name] : null;
            if (packedFileInfo == null && name.StartsWith("/"))
            {
                //处理开头/错误
                name = name.Substring(1);
                packedFileInfo = _resources.ContainsKey(name) ? _resources[name] : null;
            }

            if (packedFileInfo == null)
                return null;
            var buf = new Byte[packedFileInfo.contentEndIndex - packedFileInfo.contentStartIndex];
            Int32 res;
            lock (this)
            {
                _pkgStream.Seek(packedFileInfo.contentStartIndex, SeekOrigin.Begin);
                res = _pkgStream.Read(buf, 0, buf.Length);
            }

            if (res != buf.Length)
                throw new Exception();

            return new MemoryStream(Packager.decrypt(buf, _encrypt), 0, res);
        }
    }
}
