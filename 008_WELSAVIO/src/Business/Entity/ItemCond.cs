namespace WELSAVIO.Business.Entity
{
    /// <summary>
    /// 作答记录的条件：记录中带有实际的作答文件
    /// </summary>
    public static class ItemCond
    {
        public const Type RealFiles = Type.FileOp;
    }
}
