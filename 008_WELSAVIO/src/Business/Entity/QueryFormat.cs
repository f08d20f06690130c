/*
 * Declares an empty Account type and PaperHolder, which pairs a paper id with its name.
 */
using Newtonsoft.Json;

namespace WELSAVIO.Business.Entity
{
    /// <summary>
    /// 获取状态查询格式
    /// </summary>
    public class Account
    {
    }

    public class PaperHolder
    {
        public string PaperId { get; set; }
        
        public string PaperName { get; set; }
    }
}
