using System;
using System.IO;
using SYNETOR.Infrastructure.IO;

namespace WELSAVIO.Base.VFS
{
    /// <summary>
    /// 虚拟文件：以 "/" 分隔的虚拟路径，映射到用户本地应用数据目录下的同名路径
    /// </summary>
    public class VFile
    {
        /// <summary>
        /// 虚拟根目录对应的本地目录
        /// </summary>
        public static readonly string Root =
            System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WELSAVIO");

        private readonly string _virtualPath;

        public VFile(string virtualPath)
        {
            _virtualPath = virtualPath.Replace("\\", "/");
        }

        public VFile(VFile parent, string name) : this(parent._virtualPath.TrimEnd('/') + "/" + name.Replace("\\", "/").TrimStart('/'))
        {
        }

        /// <summary>
        /// 本地文件路径
        /// </summary>
        public string Path()
        {
            return System.IO.Path.Combine(Root, _virtualPath.TrimStart('/'));
        }

        public bool Exists()
        {
            return File.Exists(Path());
        }

        public byte[] ReadAllBytes()
        {
            return File.ReadAllBytes(Path());
        }

        /// <summary>
        /// 新建（或清空）文件并返回写入流，所在目录不存在时先创建
        /// </summary>
        public Stream CreateStream()
        {
            return FileUtils.EnsureFileCreate(Path());
        }

        public static implicit operator string(VFile file)
        {
            return file.Path();
        }
    }
}
