using System;
using System.Collections.Generic;

namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 试做模拟，每一个 Page 包含一个序次号，和一串原始 xml 内容
    /// </summary>
    public class ItemTestingPage
    {
        /// <summary>
        /// 序次号
        /// </summary>
        public int Seq { get; set; }
        /// <summary>
        /// 原始 xml 字符串
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 所有的交互
        /// </summary>
        public SortedList<int, Entity.Interaction> Interactions { get { return _interactions.Value; } }

        /// <summary>
        /// 所有的交互，延迟加载
        /// </summary>
        private Lazy<SortedList<int, Entity.Interaction>> _interactions = new Lazy<SortedList<int, Entity.Interaction>>(() =>
        {
            return new SortedList<int, Entity.Interaction>();
        });
    }
}
