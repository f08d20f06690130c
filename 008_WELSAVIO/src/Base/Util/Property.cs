using SqlSugar;

namespace WELSAVIO.Base.Util
{
    /// <summary>
    /// 本地设置项（键值对）
    /// </summary>
    [SugarTable("Property")]
    public class Property
    {
        [SugarColumn(IsPrimaryKey = true)]
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
