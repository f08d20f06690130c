using System.Collections.Generic;
using SYNETOR.QB.DomainModel.Entity;

namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 试卷Part的结构信息
    /// </summary>
    public class PaperPart
    {
        /// <summary>
        /// 标识
        /// </summary>
        public string Sid { get; set; }

        /// <summary>
        /// 展示顺序
        /// </summary>
        public int Seq { get; set; }

        /// <summary>
        /// 名字
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 在这个Part中的题目列表
        /// </summary>
        public List<Item> Items { get; set; }
    }
}
