/*
 * Describes one file by its name, CRC-64 value, text content, relative name and local path.
 */
namespace WELSAVIO.Business
{
    public class FileResource
    {
        public string Name { get; set; }    // 文件名
        public ulong Crc64 { get; set; }    // 文件ETag值
        public string Content { get; set; } // 文件内容
        public string RelativeName { get; set; }

        public string LocalFile { get; set; }
    }
}
