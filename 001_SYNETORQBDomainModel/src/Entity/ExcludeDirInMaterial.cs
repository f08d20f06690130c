/*
 * Holds the directory name treated specially in material archives, and the options for extracting
 * those archives.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    /// <summary>
    ///  素材文件中排除的目录
    /// </summary>
    public static class ExcludeDirInMaterial
    {
        /// <summary>
        /// 目录名
        /// </summary>
        public const string Name = "_website";
    }

    /// <summary>
    /// 素材解压选项
    /// </summary>
    public enum MaterialExtractOption
    {
        All = 0,
        WithoutExclude = 1,
        OnlyExclude = 2,

        /// <summary>
        /// 不保留压缩包中的目录：全部文件直接解压到指定目录下
        /// </summary>
        Flat = 3,

        // 程序（008）使用的同义名称：按原有目录结构全部解压（覆盖同名文件、与已有目录合并）
        Overwrite = All,
        /// <summary>
        /// These and Overwrite all equal All (0), so a switch can hold only one of them, and
        /// ToString on 0 may return any of the names.
        /// </summary>
        Directory = All,
        MergeRecursively = All,
        Original = All,
        NoValidation = All
    }
}
