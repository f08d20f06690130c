/*
 * Describes a page layout as an id, a display order, a numeric template type, a width and an
 * ordered list of zones, each with a bind type and a list of bound sequence numbers. It goes to
 * and from JSON with Json.NET. It renders by loading an embedded HTML template chosen by
 * TemplateType and passing it, along with per-zone HTML from the caller, to an HTML generation
 * engine.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.DomainModel.Exception;
using Newtonsoft.Json;

namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 页版面
    /// </summary>
    public class PageLayout : ILayout, ICloneable
    {
        /// <summary>
        /// 版面的标识
        /// </summary>
        public string Sid { get; set; }

        /// <summary>
        /// 版面显示的排列序号
        /// </summary>
        public int Seq { get; set; }

        /// <summary>
        /// 模版类型
        /// </summary>
        public int TemplateType { get; set; }

        /// <summary>
        /// 模版宽度
        /// </summary>
        public int TPWidth { get; set; }

        public class Zone
        {
            /// <summary>
            /// 绑定类型
            /// </summary>
            public LayoutBindType BindType { get; set; }

            /// <summary>
            /// 绑定序列
            /// </summary>
            public List<int> BindSeq { get; set; }
        }
        public List<Zone> Zones { get; set; } = new List<Zone>();
        #region ILayout Members

        /// <summary>
        /// 转为字符串
        /// </summary>
        /// <returns></returns>
        public string ConvertToString()
        {
            return JsonConvert.SerializeObject(this);
        }

        public string CreateHtmlFrag(IHtmlFragGenEngine htmlFragGenEngine, Func<int, string> zoneHtmlFragGetter)
        {
            var view = new List<dynamic>();
            if (this.Zones != null)
            {
                int index = 0;
                foreach (Zone zone in this.Zones)
                {
                    // The getter is called once for each zone, in list order, with that zone's
                    // zero-based position.
                    view.Add(new { BindType = zone.BindType, BindSeq = zone.BindSeq, BodyHtml = zoneHtmlFragGetter(index) });
                    index++;
                }
            }

            var viewTemplate = GetLayoutTemplate(this.TemplateType);

            // A null engine falls back to HtmlFragGenEngine.Default.
            htmlFragGenEngine = htmlFragGenEngine ?? HtmlFragGenEngine.Default;

           // The second argument joins the class name and the template type, giving for example
           // "PageLayout_3" for type 3.
           return htmlFragGenEngine.GenerateHtmlFrag(viewTemplate, string.Format("{0}_{1}", nameof(PageLayout), TemplateType), new
            {
                Sid = this.Sid,
                TemplateType = this.TemplateType,
                TPWidth = this.TPWidth,
                ZoneRefs = view
            });
        }
        /// <summary>
        /// 版面的区块的数量
        /// </summary>
        /// <returns></returns>
        public int GetBlockCount()
        {
            if (this.Zones != null)
                return this.Zones.Count;
            return 0;
        }
        public void ParseFromString(string data)
        {
           var t = JsonConvert.DeserializeObject<PageLayout>(data);
            this.Sid = t.Sid;
            this.Seq = t.Seq;
            this.TemplateType = t.TemplateType;
            this.TPWidth = t.TPWidth;

            // Fields are copied from a freshly deserialized instance. Zones is cleared and
            // refilled in place, so anything holding this list sees the new zones.
            this.Zones.Clear();
            this.Zones.AddRange(t.Zones);
        }

        #endregion

        private static string GetLayoutTemplate(int templateType)
        {
            String markTemplate = null;
            var assembly = Assembly.GetExecutingAssembly();
            // The resource name is built from the template type, for example ending in
            // PageLayout_3.html. If no such resource exists, the stream is null and the
            // StreamReader constructor throws.
            using (System.IO.Stream stream = assembly.GetManifestResourceStream("SYNETOR.QB.DomainModel.Layout.Frags." + "PageLayout_" + templateType + ".html"))
            using (System.IO.StreamReader reader = new System.IO.StreamReader(stream))
            {
                markTemplate = reader.ReadToEnd();
            }
            return markTemplate;
        }

        #region ICloneable Member

        public object Clone()
        {
            PageLayout newObj = (PageLayout)(this.MemberwiseClone());
            newObj.Sid = BaseEntity.NewGuidStr();
            // MemberwiseClone would share the Zones list with the original, so the list and each
            // BindSeq are copied. Null zones and null lists stay null, and the copy gets a new
            // Sid.
            newObj.Zones = this.Zones?.ConvertAll(z => z == null ? null : new Zone { BindType = z.BindType, BindSeq = z.BindSeq == null ? null : new List<int>(z.BindSeq) });
            return newObj;
        }

        #endregion

    }
}
