/*
 * Parameters written out with ConvertToString and read back with ParseValue;
 * IConcreteInteraction.Adaptive produces them.
 */
using SYNETOR.QB.DomainModel;
namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 适配参数
    /// 用于SubItem的对象数量自动适配
    /// </summary>
    public interface IAdaptiveParameter
    {
        string ConvertToString();

        void ParseValue(string data);

    }
}
