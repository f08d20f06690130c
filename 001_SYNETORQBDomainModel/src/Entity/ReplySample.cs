/*
 * Keeps a sample reply to an item for automatic marking, with a reference score, and records how
 * the auto-marker scored it. IsSuccess and both UpdateByAutoMarkResult overloads require
 * AutomarkFlag. The score overload and IsSuccess pass a result whose score lies within 0.0001 of
 * RefScore. Both overloads stamp the time, outcome and details onto the sample.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 用在考评自动机阅中存储当前题目的作答样本。
    /// 类型：样本
    /// </summary>
    public class ReplySample : BaseEntity, IAddUserInfo, IModifyUserInfo
    {
        /// <summary>
        /// Collects JSON members that match no property.
        /// </summary>
        [Newtonsoft.Json.JsonExtensionData]
        public IDictionary<string, object> DynamicProperties { get; set; }

        public virtual SYNETOR.QB.DomainModel.Entity.Item Item { get; set; }
        public virtual SYNETOR.QB.DomainModel.Entity.ItemMarkStandard MarkStandard { get; set; }
        public virtual Attach Attach { get; set; }

        public string Sid { get; set; }
        public string ItemSid { get; set; }
        public string MarkstandardSid { get; set; }
        public string ReplyText { get; set; }
        public string ReplyFile { get; set; }
        public string ReplyMemo { get; set; }
        public decimal RefScore { get; set; }
        public string RefMarkinfo { get; set; }
        public bool AutomarkFlag { get; set; }
        public Nullable<System.DateTime> AutomarkTime { get; set; }
        public bool AutomarkResult { get; set; }
        public string AutomarkResultinfo { get; set; }
        public System.DateTime CreateTime { get; set; }
        public string CreatorSid { get; set; }
        public string CreatorCode { get; set; }
        public System.DateTime ModifyTime { get; set; }
        public string ModifierSid { get; set; }
        public string ModifierCode { get; set; }

        public List<Interaction> InteractionList { get; set; }

        public List<string> Replys
        {
            // ReplyText is parsed on every read, so changing the returned list does not update
            // ReplyText; assign the property to store a list.
            get { return Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(this.ReplyText); }
            set { this.ReplyText = Newtonsoft.Json.JsonConvert.SerializeObject(value); }
        }

        public bool IsSuccess(ScoreFeedBack sfb)
        {
            if (!this.AutomarkFlag) throw new NotSupportedException();
            // RefScore is cast to float before comparing. A RefScore of 2.5 passes a score of 2.5
            // but not 2.49, whose gap of 0.01 exceeds the tolerance.
            return (Math.Abs(sfb.Score - (float)this.RefScore) < 0.0001);
        }

        public bool UpdateByAutoMarkResult(Exception e)
        {
            if (!this.AutomarkFlag) throw new NotSupportedException();
            this.AutomarkTime = DateTime.Now;
            this.AutomarkResult = false;
            // Marks the sample as failed and keeps the exception message as the result details.
            this.AutomarkResultinfo = string.Format("ExceptionMessage:{0}", e.Message);
            return this.AutomarkResult;
        }

        public bool UpdateByAutoMarkResult(ScoreFeedBack sfb)
        {
            if (!this.AutomarkFlag) throw new NotSupportedException();
            this.AutomarkTime = DateTime.Now;
            this.AutomarkResult = (Math.Abs(sfb.Score - (float)this.RefScore) < 0.0001);
            var x = new System.Text.StringBuilder();
            // The details hold one line each for score, description and return code.
            x.AppendLine(string.Format("{0}:{1}", "Score", sfb.Score));
            x.AppendLine(string.Format("{0}:{1}", "MarkDescription", sfb.MarkDescription));
            x.AppendLine(string.Format("{0}:{1}", "MarkReturnCode", sfb.MarkReturnCode));
            this.AutomarkResultinfo = x.ToString();
            return this.AutomarkResult;
        }
    }
}
