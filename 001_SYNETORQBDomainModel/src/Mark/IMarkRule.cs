using SYNETOR.QB.DomainModel.Entity;
using System;
using System.Collections.Generic;

namespace SYNETOR.QB.DomainModel.Mark
{
    /// <summary>
    /// （评分标准）规则
    /// 不支持序列化
    /// </summary>
    public interface IMarkRule
    {
        /// <summary>
        ///  执行计算
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        bool Evaluate(List<Object> data);

        /// <summary>
        /// 转换成HTML描述
        /// </summary>
        /// <param name="startInteraction">相对于子题的序号</param>
        /// <param name="owner"></param>
        /// <returns></returns>
        string GetHtmlDescription(int startInteraction, IMarkRule owner);

        /// <summary>
        /// 转换成文本描述
        /// </summary>
        /// <param name="startInteraction"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        string GetTextDescription(int startInteraction, IMarkRule owner);

        /// <summary>
        /// 转换成简短描述
        /// 目前只被 规则 使用
        /// </summary>
        /// <param name="startInteraction"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        string GetShortTextDescription(int startInteraction, IMarkRule owner = null);
       
    }
}
