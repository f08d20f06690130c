/*
 * Records and applies a reordering of a list of at most as many items as the symbol alphabet has
 * characters. The order is stored as a string whose character at each position names, by its place
 * in the alphabet, the original item shown at that position. Shuffle produces such a string,
 * optionally reordering the list at the same time; ParseValue accepts one from storage after
 * checking that it is a permutation of the alphabet's leading symbols; and ReArrange reapplies it
 * to a list in original order. TransString and RestoreString use the same string to translate
 * answer strings between original-item symbols and display-position symbols. A null or empty
 * string, or one equal to the alphabet's prefix of the same length, counts as the original order,
 * and ReArrange and both translations then leave their input unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SYNETOR.QB.DomainModel.Exception;

namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 选项排序自适应参数处理
    /// </summary>
    public class OrderAdaptiveParameter : IAdaptiveParameter
    {
        #region 变量
        /// <summary>
        /// Null after the parameterless constructor, which counts as original order. Otherwise it
        /// holds each of the alphabet's first n symbols exactly once.
        /// </summary>
        private string _data;

        /// <summary>
        /// 支持的长度
        /// </summary>
        private static string _MaxString = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789~!@#$%^&*()_+";

        /// <summary>
        /// 打乱时使用的随机数序号
        /// </summary>
        private static Random _rand = new Random();
        #endregion


        public OrderAdaptiveParameter() { }
        /// <summary>
        /// 根据数据串生成实例
        /// </summary>
        /// <param name="data"></param>
        public OrderAdaptiveParameter(string data)
        {
            // A null or empty string leaves the instance in original order instead of failing
            // ParseValue's check.
            if(!string.IsNullOrEmpty(data))
                ParseValue(data);
        }

        /// <summary>
        /// 生成一个指定数据长度的数据串
        /// </summary>
        /// <param name="length"></param>
        public OrderAdaptiveParameter(int length)
        {
            // Starts in original order at the given length, so 3 gives "ABC". A negative length,
            // or one beyond the alphabet, throws from Substring.
            this._data = _MaxString.Substring(0, length);
        }
        #region IAdaptiveParameter Member

        /// <summary>
        /// 将参数串化为字符串
        /// </summary>
        /// <returns></returns>
        public string ConvertToString()
        {
            return this._data;
        }

        #endregion

        public override string ToString()
        {
            return this._data;
        }

        /// <summary>
        /// 获取指定长度的原始选项顺序参数
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string GetOriginalOrderString(int length)
        {
            return _MaxString.Substring(0, length);
        }

        /// <summary>
        /// 当前选项排序是否为原始顺序
        /// </summary>
        /// <returns></returns>
        public bool IsOriginalOrder()
        {
            // Compares against the alphabet prefix of the same length: "ABC" is the original order
            // and "ACB" is not.
            return string.IsNullOrEmpty(_data) || _data == _MaxString.Substring(0, _data.Length);
        }

        /// <summary>
        /// 当前选项排序是否与指定的列表兼容（数据长度一致）
        /// </summary>
        /// <returns></returns>
        public bool IsCompatible(int listCount)
        {
            // Empty data fits a list of any size, since no reordering will be applied to it.
            return string.IsNullOrEmpty(_data) || _data.Length == listCount;
        }

        /// <summary>
        /// 当前选项排序是否与指定的列表兼容（数据长度一致）
        /// </summary>
        /// <returns></returns>
        public bool IsCompatible<T>(IList<T> list)
        {
            // A null list is compatible only when the data is empty.
            return string.IsNullOrEmpty(_data) || (list != null && _data.Length == list.Count);
        }

        /// <summary>
        /// 两个答案排序信息数据串是否兼容（数据串长度是否一致）
        /// </summary>
        /// <param name="data1"></param>
        /// <param name="data2"></param>
        /// <returns></returns>
        public static bool IsCompatible(string data1, string data2)
        {
            // Either string being empty makes the pair compatible. Otherwise only the lengths are
            // compared, not the characters.
            return string.IsNullOrEmpty(data1) || string.IsNullOrEmpty(data2) || data1.Length == data2.Length;
        }

        /// <summary>
        /// 解析数据串
        /// </summary>
        /// <param name="data"></param>
        public void ParseValue(string data)
        {
            // A string longer than the alphabet cannot be a permutation of its prefix, so it is
            // rejected before the character check.
            if (string.IsNullOrEmpty(data) || data.Length > _MaxString.Length)
            {
                var error = QBErrorInfoManager.GetError("{F276DEAD-E17E-445F-B96B-58DF462DC3F1}", "无效的选项重排字符串：{0}", "");
                error.info = string.Format(error.info, data);
                throw new QBException(error);
            }

            //检测数据准确性
            int i = 0;
            // Sorting the characters and matching them one by one against the start of the
            // alphabet confirms that each leading symbol appears exactly once. "CAB" sorts to
            // "ABC" and passes; "AAB" fails at its second character.
            foreach (char c in data.OrderBy(x => x))
            {
                if (c != _MaxString[i])
                {
                    var error = QBErrorInfoManager.GetError("{F276DEAD-E17E-445F-B96B-58DF462DC3F1}", "无效的选项重排字符串：{0}", "");
                    error.info = string.Format(error.info, data);
                    throw new QBException(error);
                }
                i++;
            }
            // The value is stored only after the whole check passes, so a rejected string leaves
            // the previous order in place.
            _data = data;
        }

        /// <summary>
        /// 对指定的从零开始的原始列表进行重排
        /// </summary>
        /// <param name="list"></param>
        public void ReArrange<T>(IList<T> list)
        {
            if (list == null)
                throw new QBException(QBErrorInfoManager.GetError("{DBE6BC0A-8936-450C-A645-93BE336B13E2}", "无效的调用参数", ""));

            // Original order needs no work, and the length check below is skipped too, so empty
            // data accepts a list of any size.
            if (this.IsOriginalOrder())
                return;

            if (list.Count != this._data.Length)
            {
                var error = QBErrorInfoManager.GetError("{FB250B93-7C77-4726-AD48-CD823815E8CB}", "交换列表的对象数量{0}与交换标识字符串的长度{1}不一致", "");
                error.info = string.Format(error.info, list.Count, _data.Length);
                throw new QBException(error);
            }

            // Builds the result from a separate list so that every source item is read from the
            // unchanged list, then writes it back into the caller's list in place.
            List<T> newList = new List<T>();

            foreach (char c in this._data)
            {
                // Position k takes the original item whose alphabet index is the k-th data
                // character, so data "CAB" turns [x, y, z] into [z, x, y].
                newList.Add(list[_MaxString.IndexOf(c)]);
            }
            //将新列表数据复制到旧列表
            for (int i = 0; i < list.Count; i++)
                list[i] = newList[i];
        }
        /// <summary>
        /// 用指定的选项排序算法进度打乱处理，之后解析排列配置参数
        /// </summary>
        /// <param name="list"></param>
        /// <param name="shuffleSetting">选项顺序打乱算法</param>
        /// <param name="doShuffleAction">是否执行打乱处理</param>
        public void Shuffle<T>(IList<T> list, string shuffleSetting, bool doShuffleAction = true)
        {
            List<int> shuffle = null;

            if (!string.IsNullOrEmpty(shuffleSetting))
            {
                // Each character's offset from '0' becomes the group number of the item at the
                // same position. "1102" puts items 0 and 1 in group 1, item 2 in group 0 and item
                // 3 in group 2; a null or empty setting is passed on as null.
                shuffle = new List<int>();
                foreach (char c in shuffleSetting)
                    shuffle.Add(c - '0');
            }
            this.Shuffle(list, shuffle, doShuffleAction);
        }
        /// <summary>
        /// 用指定的选项排序算法进度打乱处理，之后解析排列配置参数
        /// </summary>
        /// <param name="list"></param>
        /// <param name="shuffleSetting">选项顺序打乱算法</param>
        /// <param name="doShuffleAction">是否执行打乱处理</param>
        public void Shuffle<T>(IList<T> list, IList<int> shuffleSetting = null, bool doShuffleAction = true)
        {
            // The alphabet supplies one symbol per item, so a longer list could not be recorded.
            if (list.Count > _MaxString.Length)
            {
                var error = QBErrorInfoManager.GetError("{E21B2D3B-2633-4DFE-81FA-3FF0B6D32146}", "列表的对象数量超出允许的最大值{0}", "");
                error.info = string.Format(error.info, _MaxString.Length);
                throw new QBException(error);
            }

            if (shuffleSetting == null)
            {
                // Without a setting every item gets group 1, so the whole list is shuffled as a
                // single group.
                shuffleSetting = new List<int>(list.Count);
                for (int i = 0; i < list.Count; i++)
                {
                    shuffleSetting.Add(1);
                }
            }

            Dictionary<int, List<int>> sameKindIndexDictionary = new Dictionary<int, List<int>>();

            // Only positions covered by both the list and the setting are grouped. Positions past
            // the end of a shorter setting join no group and keep their place.
            for (int i = 0; i < Math.Min(list.Count, shuffleSetting.Count); i++)
            {
                List<int> sameKindIndexList = null;

                if (sameKindIndexDictionary.TryGetValue(shuffleSetting[i], out sameKindIndexList))
                    sameKindIndexList.Add(i);
                else
                {
                    sameKindIndexList = new List<int>();
                    sameKindIndexList.Add(i);
                    sameKindIndexDictionary.Add(shuffleSetting[i], sameKindIndexList);
                }
            }

            // Starts from the original order, such as "ABCD" for four items, and receives the same
            // swaps as the list, so it ends up describing the list's new order.
            StringBuilder orderSb = new StringBuilder(_MaxString.Substring(0, list.Count));

            foreach (var kv in sameKindIndexDictionary)
            {
                if (kv.Key == 0)//默认情况下，索引值为0的选项不参与打乱
                    continue;

                // A Fisher-Yates pass within the group: for i from the group size down to 1, a
                // random slot below i is swapped with slot i - 1. A group with one member swaps
                // with itself and stays put.
                for (int i = kv.Value.Count; i > 0; i--)
                {
                    var post1 = _rand.Next(i);

                    var a = kv.Value[post1];
                    var b = kv.Value[i - 1];

                    // With doShuffleAction false the list is left alone and only the recorded
                    // order changes, so ReArrange can apply that order later.
                    if (doShuffleAction)
                    {
                        //交换列表数据
                        var temp = list[b];
                        list[b] = list[a];
                        list[a] = temp;
                    }

                    //交换排序存储数据
                    var temp2 = orderSb[b];
                    orderSb[b] = orderSb[a];
                    orderSb[a] = temp2;
                }
            }
            this._data = orderSb.ToString();
        }

        /// <summary>
        /// 将字母序列考生答题转换成数字序列
        /// </summary>
        /// <param name="answerString"></param>
        public string TransString(string answerString)
        {
            // In original order every symbol maps to itself, so the answer is returned as given;
            // so is a null or empty answer.
            if (this.IsOriginalOrder() || string.IsNullOrEmpty(answerString))
                return answerString;

            StringBuilder sb = new StringBuilder();
            foreach(char c in answerString)
            {
                // Finds where the original item named by c sits in the shown order and emits that
                // position's symbol. Under "CAB", "A" becomes "B" and "C" becomes "A"; a character
                // not in the data throws.
                var index = this._data.IndexOf(c);
                if(index == -1)
                {
                    var error = QBErrorInfoManager.GetError("{62505B6E-4C98-4FCC-A26F-47AC65F3533B}", "无效的答案字符串字符：{0}", "");
                    error.info = string.Format(error.info, c);
                    throw new QBException(error);
                }
                sb.Append(_MaxString[index]);
            }
            var i = 0;
            // The output characters are rewritten in ascending order, duplicates kept. Under
            // "CAB", "AC" maps to "BA" and is returned as "AB".
            foreach (char c in sb.ToString().OrderBy(x => x))
            {
                sb[i] = c;
                i++;
            }
            return sb.ToString();
        }
        /// <summary>
        /// 将数字序列顺序转换成字母序列
        /// </summary>
        /// <param name="replyString"></param>
        public string RestoreString(string replyString)
        {
            if (this.IsOriginalOrder() || string.IsNullOrEmpty(replyString))
                return replyString;

            StringBuilder sb = new StringBuilder();

            foreach (char c in replyString)
            {
                var index = _MaxString.IndexOf(c);
                // Works as the reverse of TransString: the position symbol's alphabet index has to
                // fall inside the data, and the original-item symbol stored at that index is
                // emitted. Under "CAB", "B" gives "A".
                if(index == -1 || index >= _data.Length)
                {
                    var error = QBErrorInfoManager.GetError("{E693313F-5295-4C64-BAEA-BAF97E69B5A8}", "无效的作答字符串字符：{0}", "");
                    error.info = string.Format(error.info, c);
                    throw new QBException(error);
                }
                sb.Append(this._data[index]);
            }

            // Sorted the same way as TransString's output, so both directions return their
            // characters in ascending order.
            var i = 0;
            foreach (char c in sb.ToString().OrderBy(x => x))
            {
                sb[i] = c;
                i++;
            }

            return sb.ToString();
        }
    }
}
