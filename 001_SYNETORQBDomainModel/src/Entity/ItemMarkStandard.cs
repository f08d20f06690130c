/*
 * Describes how a set of interactions is scored. Data holds the standard as JSON, Interactions
 * lists the covered interaction sequence numbers as comma-separated text, and StandardType decides
 * which scorer runs. MarkStandardInterface and InteractionSeqList turn those strings into a typed
 * standard and a sorted list on first read and cache them; their setters write the strings back.
 * Mark and GetFullScore cast the typed standard to the rules or file-operation scorer that
 * StandardType names, and manual standards are rejected with NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYNETOR.QB.DomainModel.Converters;
using SYNETOR.QB.DomainModel.Mark;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using SYNETOR.QB.FileOperationItem.Mark.Interface.Ext.CommonData.Ext;
using Newtonsoft.Json;
using WELSAVIO.DomainModel.WELSAVIO.DomainModel.Mark;

namespace SYNETOR.QB.DomainModel.Entity
{
    public class ItemMarkStandard
    {
        /// <summary>
        /// Used both to split and to join Interactions, so changing it changes the stored format.
        /// </summary>
        public const char InteractionSeqSeparator = ',';

        /// <summary>
        /// Caches for the parsed forms of Interactions and Data. They are filled on first read and
        /// are not refreshed when those strings are later assigned directly.
        /// </summary>
        private List<int> _interactionSeqList;
        private IMarkStandard _markStandardInterface;

        public string Sid { get; set; }
        public string SubItemId { get; set; }
        public Item Owner { get; set; }
        public MarkStandardType StandardType { get; set; }
        [JsonConverter(typeof(ToStringJsonConverter))] public string Data { get; set; }
        public string Interactions { get; set; }
        public string Explain { get; set; }
        public List<Resource> Resource { get; set; }



        [JsonIgnore]
        public IMarkStandard MarkStandardInterface
        {
            get
            {
                // 如果！=null说明已经解析完毕，不用重复解析。
                if (this._markStandardInterface != null)
                {
                    return this._markStandardInterface;
                }

                // Deserialization goes through MarkStandardJsonConverter.Instance to build the
                // IMarkStandard, while the setter below serializes with default settings.
                this._markStandardInterface =
                    JsonConvert.DeserializeObject<IMarkStandard>(this.Data,
                        MarkStandardJsonConverter.Instance);

                this._markStandardInterface.Owner = this;
                return this._markStandardInterface;
            }
            set
            {
                this._markStandardInterface = value;
                this.Data = JsonConvert.SerializeObject(this._markStandardInterface);
            }
        }

        [JsonIgnore]
        public List<int> InteractionSeqList
        {
            get
            {
                if (this._interactionSeqList == null)
                {
                    if (this.Interactions == null)
                    {
                        // Every standard must name its interactions, so null Interactions throws
                        // here.
                        throw new System.Exception($"必须为评分标准设置关联的交互");
                    }

                    // Parsing example: "3,1,2" gives [1, 2, 3]. "1,,2" throws on the empty piece
                    // and "1,1" throws as a duplicate, so the cached list is never empty and
                    // always ascending.
                    SortedSet<int> interactionSeqSeq = new SortedSet<int>();
                    string[] interactionSeqs = this.Interactions.Split(ItemMarkStandard.InteractionSeqSeparator);
                    foreach (string strSeq in interactionSeqs)
                    {
                        int seq;

                        if (!int.TryParse(strSeq, out seq))
                        {
                            throw new System.Exception($"无效的交互序号：{strSeq}");
                        }

                        if (interactionSeqSeq.Contains(seq))
                        {
                            throw new System.Exception($"重复包含的交互序号：{seq}");
                        }

                        interactionSeqSeq.Add(seq);
                    }

                    this._interactionSeqList = interactionSeqSeq.ToList();
                }

                return this._interactionSeqList;
            }
            set
            {
                // Null or empty input throws ArgumentNullException, which keeps the list non-empty
                // for StartInteraction.
                if (value == null || value.Count == 0)
                {
                    throw new ArgumentNullException();
                }

                // Unlike the getter, this setter merges duplicates silently: [5, 2, 5] is stored
                // as [2, 5] and Interactions becomes "2,5".
                SortedSet<int> interactionSeqSeq = new SortedSet<int>();
                foreach (int i in value)
                {
                    interactionSeqSeq.Add(i);
                }

                this._interactionSeqList = interactionSeqSeq.ToList();

                this.Interactions = string.Join(ItemMarkStandard.InteractionSeqSeparator.ToString(), this._interactionSeqList);
            }
        }

        /// <summary>
        /// 起始交互seq，允许上层根据此字段及交互是否有reply进行校验
        /// </summary>
        [JsonIgnore]
        public int StartInteraction => this.InteractionSeqList[0];

        #region stand 评分接口

        /// <summary>
        /// Same as the overload below, with the per-group results discarded.
        /// </summary>
        public ScoreFeedBack Mark(
            List<string> replies,
            FileOperationMarkOption option = null,
            IProgress<string> progress = null,
            System.Threading.CancellationTokenSource cts = null)
        {
            return this.Mark(replies, out _, option, progress, cts);
        }

        /// <summary>
        ///     client按题型自动调用相应的判分规则进行判分
        /// </summary>
        /// <exception cref="NotSupportedException"> </exception>
        public ScoreFeedBack Mark(
            List<string> replies,
            out List<ScoringPointGroupResult> markResult,
            FileOperationMarkOption option = null,
            IProgress<string> progress = null,
            System.Threading.CancellationTokenSource cts = null)
        {
            // markResult stays null unless the file-operation branch fills it.
            markResult = null;
            switch (this.StandardType)
            {
                case MarkStandardType.Manual:
                    {
                        throw new NotSupportedException("MarkStandardType.Manual类型的评分标准不支持此操作。");
                    }
                case MarkStandardType.Rules:
                    {
                        // If the parsed standard is not a RulesMarkStandard<ScoreFeedBack>, the
                        // result is null rather than an error; replies are passed on as a list of
                        // objects.
                        var rules = this.MarkStandardInterface as RulesMarkStandard<ScoreFeedBack>;
                        return rules?.Mark(replies.ToList<object>());
                    }
                case MarkStandardType.FileOperation:
                    {
                        var fileOperation = this.MarkStandardInterface as FileOperationMarkStandard;
                        // With no option given, marking runs with IgnoreErrors set to 0.
                        option = option ?? new FileOperationMarkOption()
                        {
                            IgnoreErrors = 0
                        };
                        if (fileOperation == null)
                        {
                            return null;
                        }
                        else
                        {
                            // Only the first reply is used for file-operation marking.
                            return fileOperation.Mark(replies[0], out markResult, option, progress, cts);
                        }
                    }
                default:
                    {
                        // Any other standard type yields null.
                        return null;
                    }
            }
        }

        /// <summary>
        ///     获取满分值
        /// </summary>
        public float GetFullScore()
        {
            switch (this.StandardType)
            {
                case MarkStandardType.Manual:
                    {
                        throw new NotSupportedException("MarkStandardType.Manual类型的评分标准不支持此操作。");
                    }
                case MarkStandardType.Rules:
                    {
                        // Unlike Mark, these casts are direct, so Data holding a different
                        // standard class throws InvalidCastException instead of returning null.
                        return ((RulesMarkStandard<ScoreFeedBack>)this.MarkStandardInterface).GetFull().Score;
                    }
                case MarkStandardType.FileOperation:
                    {
                        return ((FileOperationMarkStandard)this.MarkStandardInterface).GetFullScore();
                    }
                default:
                    {
                        // Other standard types report a full score of 0.
                        return 0;
                    }
            }
        }
        #endregion
    }
}
