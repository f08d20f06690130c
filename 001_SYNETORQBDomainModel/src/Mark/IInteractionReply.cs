using SYNETOR.QB.DomainModel.Entity;
using System;

namespace SYNETOR.QB.DomainModel.Mark
{
    /// <summary>
    /// 作答回应
    /// </summary>
    public interface IInteractionReply
    {
        /// <summary>
        /// 交互
        /// </summary>
        IConcreteInteraction Interaction { get; }

        /// <summary>
        /// 回答数据
        /// </summary>
        string Data{ get; }

        [Obsolete]
        string ConvertToString();

        /// <summary>
        /// 解析
        /// </summary>
        /// <param name="data"></param>
        void ParseValue(string data);


        /// <summary>
        /// 是否为空
        /// </summary>
        /// <returns></returns>
        bool IsEmpty();

        /// <summary>
        /// 指定作答是否有修改
        /// </summary>
        /// <param name="reply"></param>
        /// <returns></returns>
        bool IsModified(IInteractionReply reply);

        /// <summary>
        /// 签名
        /// </summary>
        /// <param name="salt"></param>
        /// <returns></returns>
        string Sign(string salt);      

        
    }

}
