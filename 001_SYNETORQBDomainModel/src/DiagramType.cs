using System.ComponentModel;
using SYNETOR.Infrastructure.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 图表类别
    /// </summary>
    public enum DiagramType
    {
        /// <summary>
        /// ER图
        /// </summary>
        [Description("ER图")]
        ER = 1,

        /// <summary>
        /// 程序流程图
        /// </summary>
        [Description("程序流程图")]
        ProgramFlow = 2,
        
        /// <summary>
        /// 控制流程图
        /// </summary>
        [Description("控制流程图")]
        ControlFlow = 3,
        
        /// <summary>
        /// 状态转换图
        /// </summary>
        [Description("状态转换图")]
        StateTrans = 4,
        
        /// <summary>
        /// 活动图
        /// </summary>
        [Description("活动图")]
        Activity = 5,
    }
}
