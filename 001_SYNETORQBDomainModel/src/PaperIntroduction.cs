/*
 * Holds one introduction text of a paper, tied to a section by id and ordered by Seq, and tells
 * whether its body mentions a given key or resource file.
 */
using System;
using System.Linq;
using SYNETOR.QB.DomainModel.Entity;

namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 试卷引导语信息
    /// </summary>
    public class PaperIntroduction
    {
        /// <summary>
        /// 标识
        /// </summary>
        public string Sid { get; set; }

        /// <summary>
        /// 章标识
        /// </summary>
        public string SectionSid { get; set; }

        /// <summary>
        /// 展示顺序
        /// </summary>
        public int Seq { get; set; }

        /// <summary>
        /// 正文内容
        /// </summary>
        public string Body { get; set; }
        public PaperIntroduction Clone()
        {
            // A shallow copy; every member is a string or an int, so the copy shares nothing that
            // can be changed.
            return this.MemberwiseClone() as PaperIntroduction;
            
        }

        /// <summary>
        /// 检测正文中是否引用了相关的资源
        /// </summary>
        /// <param name="keyString"></param>
        /// <returns></returns>
        public bool HasRef(string keyString)
        {
            return this.Body != null && this.Body.Contains(keyString);
        }

        public bool HasRef(PaperResource resource)
        {
            // Looks for FileName and FileExt joined with nothing between them, as a case-sensitive
            // substring of Body; a null Body never matches.
            return HasRef(resource.FileName + resource.FileExt);
        }
    }
}
