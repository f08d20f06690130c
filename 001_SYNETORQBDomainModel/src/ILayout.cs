using System;

namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 布控层
    /// </summary>
    public interface ILayout
    {
        string ConvertToString();

        void ParseFromString(string data);


        int GetBlockCount();

        /// <summary>
        /// 创建  HTML 片段
        /// </summary>
        /// <param name="htmlFragGenEngine">模块生成中的引擎</param>
        /// <param name="funcGetZoneHtmlFrag">获取每个Zone的HTML片段的方法</param>
        /// <returns></returns> 
        string CreateHtmlFrag(IHtmlFragGenEngine htmlFragGenEngine, Func<int, string> funcGetZoneHtmlFrag);
    }

    /// <summary>
    /// 绑定方式
    /// </summary>
    public enum LayoutBindType
    {
        None=0,
        Introduction=1,
        Item=2,
        SubItem=3
    }
}
