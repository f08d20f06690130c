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
        OnlyExclude = 2
    }
}
