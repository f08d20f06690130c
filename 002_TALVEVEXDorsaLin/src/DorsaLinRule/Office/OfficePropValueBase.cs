/*
 * Describes one document property as a key with its enum number, a value, two descriptions, a
 * free-form info string and a sequence number for ordered properties. Clone makes a
 * member-by-member copy. Every member is a string or an int, so setting a property on the copy
 * leaves the original untouched. SetStdAnswer in the rule parser fills only the key and its
 * description.
 */
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;

namespace TALVEVEX.DorsaLin.DorsaLinRule.Office
{
    public class OfficePropValueBase
    {
        public string PropKey { get; set; }
        /// <summary>
        /// 属性的描述
        /// </summary>
        public string PropDesc { get; set; }
        /// <summary>
        /// 对应的枚举值
        /// </summary>
        public int PropKeyEnuValue { get; set; }
        /// <summary>
        /// 属性具体的值
        /// </summary>
        public string PropVal { get; set; }
        /// <summary>
        /// 属性的值的描述
        /// </summary>
        public string PropValDesc { get; set; }
        /// <summary>
        /// 属性的其他信息，可以扩展
        /// </summary>
        public string Info { get; set; }
        /// <summary>
        /// doc、ppt文件的属性存在一定的顺序
        /// </summary>
        public int Seq { get; set; }

        public OfficePropValueBase Clone()
        {
            OfficePropValueBase newItem = new OfficePropValueBase()
            {
                PropKey = this.PropKey,
                PropKeyEnuValue = this.PropKeyEnuValue,
                PropVal = this.PropVal,
                PropDesc = this.PropDesc,
                PropValDesc = this.PropValDesc,
                Info = this.Info,
                Seq = this.Seq
            };

            return newItem;
        }
    }
}
