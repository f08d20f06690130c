/*
 * Plain holder for one original resource file: its location, name with and without extension,
 * extension, size and id.
 */
namespace WELSAVIO.Business.Entity
{
    public class OriginalResource
    {
        public string Path { get; set; }
        public string FileNameWithOutExt { get; set; }
        public string FileName { get; set; }

        public string Ext { get; set; }

        public long Length { get; set; }
        public int Id { get; set; }
    }
}
