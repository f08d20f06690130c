/*
 * Standard answer for one key/value pair. ToString, GetStdAnswerToString and GetKsAnswerDesc all
 * return the same text built by GetAnswerInfo, and GetKsAnswerInfo returns Description. Because
 * ToString gives that text, KeyPairListStdAnswer can join pairs through it.
 */
using System;

using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
namespace TALVEVEX.DorsaLin.DorsaLinRule.StdAnswer
{
    public class KeyPairStdAnswer:IStdAnswer,IKsAnswer
    {

        public string KeyStdAns { get; set; }

        public string ValueStdAns { get; set; }

        public int ValueType { get; set; }

        /// <summary>
        /// 标准答案的描述
        /// </summary>
        public string Description { get; set; }


        public override string ToString()
        {
            return GetAnswerInfo();
        }

        public string GetStdAnswerToString()
        {
            return GetAnswerInfo();
        }

        private string GetAnswerInfo()
        {
            // For example, key "bold" with value "1" gives "[Key=Value]:bold=1". A null key or
            // value is joined as empty text.
            return "[Key=Value]:" + this.KeyStdAns + "=" + ValueStdAns;
        }

        #region IKsAnswer 成员

        public string GetKsAnswerDesc()
        {
            return GetAnswerInfo();
        }

        public string GetKsAnswerInfo()
        {
            return this.Description;
        }

        #endregion
    }
}
