/*
 * Enumerations for papers: type, status, marking mode and lead reference type. PaperType.Template
 * is 0, so an unset PaperType reads as a template.
 */
using System.ComponentModel;

namespace SYNETOR.QB.DomainModel.Entity
{
    /// <summary>
    /// 试卷-试卷类型
    /// </summary>
    public enum PaperType
    {
        [Description("试卷模板")]
        Template = 0,

        [Description("试卷")]
        Paper =1
    }

    /// <summary>
    /// 试卷-状态
    /// </summary>
    public enum PaperStatus
    {
        /// <summary>
        /// 1
        ///  正常
        /// </summary>
        Normal =1

    }


    /// <summary>
    /// NotMark is 0, so a default PaperMarkMode means no marking.
    /// </summary>
    public enum PaperMarkMode
    {
        NotMark = 0,

        MarkBackground=1,

        MarkPerPaper =2,

        MarkPerPage =3
    }

    public enum PaperLeadReferType
    {
        Default=0
    }

}
