/*
 * Holds a candidate answer made of key/value records, each with an optional description. Both
 * IKsAnswer text methods return an empty string whatever the list holds, so scoring details built
 * from this answer show no answer text.
 */
using System.Collections.Generic;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.ScoringRule;
namespace TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer
{
    /// <summary>
    /// 键值对列表数据。
    /// </summary>
    public class KsAnswerOfKeyValueList:IKsAnswer
    {
        public KsAnswerOfKeyValueList()
        {
        }

        public List<KeyValuePairData> KvpDataLst { get; set; }

        public string GetKsAnswerDesc()
        {
            return string.Empty;
        }

        public string GetKsAnswerInfo()
        {
            return string.Empty;
        }
    }

    public class KeyValuePairData
    {
        public string Key { get; set; }

        public string Value { get; set; }

        public string Description { get; set; }
    }

}
