using System.Threading.Tasks;

namespace SYNETOR.QB.DomainModel.Entity
{
    /// <summary>
    /// 目录类型 取值 与 枚举 BizObjectType 的对应值数值一样
    /// </summary>
    public enum DirType
    {
        /// <summary>
        /// 601  任务
        /// </summary>
        Task = (int)BizObjectType.Task,

        /// <summary>
        /// 301 试卷
        /// </summary>
        Paper = (int)BizObjectType.Paper,

        /// <summary>
        /// 302 试卷模板
        /// </summary>
        PaperTemplate = (int)BizObjectType.PaperTemplate,

        /// <summary>
        /// 3021  试卷包
        /// </summary>
        PaperPackage = (int)BizObjectType.PaperPackage
    }
}
