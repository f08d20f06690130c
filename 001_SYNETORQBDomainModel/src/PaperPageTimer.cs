namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 大题计时器
    /// </summary>
    public class PaperPageTimer
    {
        /// <summary>
        /// 展示顺序
        /// </summary>
        public int Seq { get; set; }

        /// <summary>
        /// 计时器名字
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 时间表最小毫秒数
        /// </summary>
        public int MinTime { get; set; }

        /// <summary>
        /// 时间表最大毫秒数
        /// </summary>
        public int MaxTime { get; set; }
        
        /// <summary>
        /// 需要计时器的页最小序号
        /// </summary>
        public int MinPageSeq { get; set; }

        /// <summary>
        /// 需要计时器的页最大序号
        /// </summary>
        public int MaxPageSeq { get; set; }

        public PaperPageTimer Clone()
        {
            return this.MemberwiseClone() as PaperPageTimer;
            
        }

    }
}
